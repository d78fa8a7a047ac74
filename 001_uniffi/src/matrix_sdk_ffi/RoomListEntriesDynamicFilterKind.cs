/*
 * Represents filters on room list entries as nested records that all derive from one base record.
 * All and Any hold arrays of further filter values, so filters can be nested into trees.
 * Identifiers, ReadReceipts, Category and the two room-name cases each carry one value, and the
 * other cases carry nothing. Each case overrides its equality contract and ToString, and its
 * PrintMembers, GetHashCode and Equals overrides call the base version first and then add their
 * own field. Two values are equal only when their contract types match and their fields are equal
 * under the default comparers, so cases without fields differ only by type.
 */
using System;
using System.Collections.Generic;

namespace uniffi.matrix_sdk_ffi {
    /// <summary>
    /// Base of every filter case. It holds no data of its own. It provides the contract-type check
    /// and the "{ }" text frame that the nested cases build on. A value typed as this record may be
    /// any nested case, so callers tell the cases apart with a type test.
    /// </summary>
    internal record RoomListEntriesDynamicFilterKind : System.IEquatable<RoomListEntriesDynamicFilterKind> {
        /// <summary>
        /// Each case returns its own type here. The base Equals and GetHashCode read this property
        /// virtually, so comparing a Joined with an Invite finds two different types and fails,
        /// even though neither case has fields.
        /// </summary>
        protected virtual System.Type EqualityContract { get => typeof(RoomListEntriesDynamicFilterKind); }

        /// <summary>
        /// Trace for the base: " { " is appended, PrintMembers returns false so no extra space is
        /// added, then "}" closes it, giving "RoomListEntriesDynamicFilterKind { }".
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.Append("RoomListEntriesDynamicFilterKind");
            s.Append(" { ");
            // The extra space goes in only when PrintMembers reports that it wrote member text.
            // The result is "Name { Field = v }" with members and "Name { }" without.
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }

        /// <summary>
        /// Returns false because the base has no members to write. Derived cases use this result to
        /// decide whether to write ", " before their own field.
        /// </summary>
        protected virtual Boolean PrintMembers(System.Text.StringBuilder builder) {
            return false;
        }

        /// <summary>
        /// The hash depends only on the runtime contract type. All instances of a case without
        /// fields therefore share one hash, which matches Equals treating them as equal.
        /// </summary>
        public override Int32 GetHashCode() {
            return EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract);
        }

        /// <summary>
        /// Returns true for the same reference. Otherwise other must be non-null and report the
        /// same contract type. The null test runs before EqualityContract is read, so Equals(null)
        /// returns false instead of throwing.
        /// </summary>
        public virtual Boolean Equals(RoomListEntriesDynamicFilterKind? other) {
            return ((object)this == other) || (other != null && this.EqualityContract == other.EqualityContract);
        }

        /// <summary>
        /// Copy constructor that with-expressions use. The base has nothing to copy, and every
        /// nested case chains to it.
        /// </summary>
        protected RoomListEntriesDynamicFilterKind(RoomListEntriesDynamicFilterKind original) {

        }

        /// <summary>
        /// Lets the cases without fields be created with new, and lets the positional cases chain
        /// to the base without arguments.
        /// </summary>
        public RoomListEntriesDynamicFilterKind() {

        }
        /// <summary>
        /// Holds an array of nested filter values, which may themselves be All or Any, so trees of
        /// any depth can be built. Nothing here checks whether Filters is empty or null.
        /// </summary>
        public record All(RoomListEntriesDynamicFilterKind[] Filters) : RoomListEntriesDynamicFilterKind {
            protected override System.Type EqualityContract { get => typeof(All); }

            /// <summary>
            /// Writes the case name "All" instead of the base name, inside the same brace frame.
            /// </summary>
            public override string ToString() {
                System.Text.StringBuilder s = new System.Text.StringBuilder();
                s.Append("All");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }

            /// <summary>
            /// The base call returns false, so no ", " separator is written, and the text starts
            /// directly with "Filters = ".
            /// </summary>
            protected override Boolean PrintMembers(System.Text.StringBuilder builder) {
                if (base.PrintMembers(builder)) {
                    builder.Append(", ");
                }
                builder.Append("Filters = ");
                // StringBuilder.Append(object) writes the array's ToString result, which for an
                // array is its type name. A non-null Filters therefore prints as
                // "uniffi.matrix_sdk_ffi.RoomListEntriesDynamicFilterKind[]" whatever it contains,
                // and a null one prints nothing.
                builder.Append(this.Filters);
                return true;
            }

            public override Int32 GetHashCode() {
                // Multiplies the base (contract-type) hash by a fixed constant and adds the
                // array's hash. The default comparer hashes an array by its object identity, so
                // two arrays with the same elements usually hash differently. A null Filters adds
                // 0.
                return (((base.GetHashCode() * -1521134295) + EqualityComparer<RoomListEntriesDynamicFilterKind[]>.Default.GetHashCode(this.Filters)));
            }

            public virtual Boolean Equals(All? other) {
                // The default comparer compares arrays by reference. new All(a) equals another new
                // All(a), but two separately built arrays holding the same element x give unequal
                // values. base.Equals returns false for a null other before other.Filters is read.
                return ((object)this == other) || (base.Equals(other) && EqualityComparer<RoomListEntriesDynamicFilterKind[]>.Default.Equals(this.Filters, other.Filters));
            }

            /// <summary>
            /// Copies the array reference, so a with-expression copy shares the same array. An
            /// element replaced through one copy is seen through the other.
            /// </summary>
            protected All(All original) : base(original) {
                this.Filters = original.Filters;
            }
        }

        /// <summary>
        /// Same shape and rules as All: an array of nested filters, reference equality and hashing
        /// for the array, and a shared array on copy. Only the contract type differs, so an All and
        /// an Any over the same array are unequal.
        /// </summary>
        public record Any(RoomListEntriesDynamicFilterKind[] Filters) : RoomListEntriesDynamicFilterKind {
            protected override System.Type EqualityContract { get => typeof(Any); }

            public override string ToString() {
                System.Text.StringBuilder s = new System.Text.StringBuilder();
                s.Append("Any");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }

            protected override Boolean PrintMembers(System.Text.StringBuilder builder) {
                if (base.PrintMembers(builder)) {
                    builder.Append(", ");
                }
                builder.Append("Filters = ");
                builder.Append(this.Filters);
                return true;
            }

            public override Int32 GetHashCode() {
                return (((base.GetHashCode() * -1521134295) + EqualityComparer<RoomListEntriesDynamicFilterKind[]>.Default.GetHashCode(this.Filters)));
            }

            public virtual Boolean Equals(Any? other) {
                return ((object)this == other) || (base.Equals(other) && EqualityComparer<RoomListEntriesDynamicFilterKind[]>.Default.Equals(this.Filters, other.Filters));
            }

            protected Any(Any original) : base(original) {
                this.Filters = original.Filters;
            }
        }

        /// <summary>
        /// Carries a string array in IdentifiersValue. Equality, hashing and copying follow the
        /// same reference rules as the filter arrays above.
        /// </summary>
        public record Identifiers(String[] IdentifiersValue) : RoomListEntriesDynamicFilterKind {
            protected override System.Type EqualityContract { get => typeof(Identifiers); }

            public override string ToString() {
                System.Text.StringBuilder s = new System.Text.StringBuilder();
                s.Append("Identifiers");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }

            protected override Boolean PrintMembers(System.Text.StringBuilder builder) {
                if (base.PrintMembers(builder)) {
                    builder.Append(", ");
                }
                builder.Append("IdentifiersValue = ");
                // A non-null array prints as its type name "System.String[]", not as the strings
                // it holds.
                builder.Append(this.IdentifiersValue);
                return true;
            }

            public override Int32 GetHashCode() {
                // The default comparer hashes the array by identity and does not look at its
                // strings. A null array adds 0.
                return (((base.GetHashCode() * -1521134295) + EqualityComparer<String[]>.Default.GetHashCode(this.IdentifiersValue)));
            }

            public virtual Boolean Equals(Identifiers? other) {
                // Two separate arrays with the same strings do not make the values equal. Only the
                // same array instance does.
                return ((object)this == other) || (base.Equals(other) && EqualityComparer<String[]>.Default.Equals(this.IdentifiersValue, other.IdentifiersValue));
            }

            protected Identifiers(Identifiers original) : base(original) {
                this.IdentifiersValue = original.IdentifiersValue;
            }
        }

        /// <summary>
        /// Case without fields. Every NonSpace equals every other NonSpace because only the
        /// contract type is compared, and ToString gives "NonSpace { }".
        /// </summary>
        public record NonSpace : RoomListEntriesDynamicFilterKind {
            protected override System.Type EqualityContract { get => typeof(NonSpace); }

            public override string ToString() {
                System.Text.StringBuilder s = new System.Text.StringBuilder();
                s.Append("NonSpace");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }

            /// <summary>
            /// Passes on the base result (false), so ToString writes no member text and adds no
            /// extra space.
            /// </summary>
            protected override Boolean PrintMembers(System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            /// <summary>
            /// Just the base contract-type hash, since there is no field to mix in.
            /// </summary>
            public override Int32 GetHashCode() {
                return (base.GetHashCode());
            }

            /// <summary>
            /// Reduces to the base check: the same reference, or a non-null other with the contract
            /// type NonSpace.
            /// </summary>
            public virtual Boolean Equals(NonSpace? other) {
                return ((object)this == other) || (base.Equals(other));
            }

            /// <summary>
            /// Nothing to copy. The chain to the base keeps with-expressions working.
            /// </summary>
            protected NonSpace(NonSpace original) : base(original) {

            }

            public NonSpace() {

            }
        }

        /// <summary>
        /// Same pattern without fields. A Space and a NonSpace differ only by contract type, so
        /// they are unequal and normally hash differently.
        /// </summary>
        public record Space : RoomListEntriesDynamicFilterKind {
            protected override System.Type EqualityContract { get => typeof(Space); }

            public override string ToString() {
                System.Text.StringBuilder s = new System.Text.StringBuilder();
                s.Append("Space");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }

            protected override Boolean PrintMembers(System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override Int32 GetHashCode() {
                return (base.GetHashCode());
            }

            public virtual Boolean Equals(Space? other) {
                return ((object)this == other) || (base.Equals(other));
            }

            protected Space(Space original) : base(original) {

            }

            public Space() {

            }
        }

        /// <summary>
        /// Case without fields. Equality and hashing come only from the contract type NonLeft.
        /// </summary>
        public record NonLeft : RoomListEntriesDynamicFilterKind {
            protected override System.Type EqualityContract { get => typeof(NonLeft); }

            public override string ToString() {
                System.Text.StringBuilder s = new System.Text.StringBuilder();
                s.Append("NonLeft");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }

            protected override Boolean PrintMembers(System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override Int32 GetHashCode() {
                return (base.GetHashCode());
            }

            public virtual Boolean Equals(NonLeft? other) {
                return ((object)this == other) || (base.Equals(other));
            }

            protected NonLeft(NonLeft original) : base(original) {

            }

            public NonLeft() {

            }
        }

        /// <summary>
        /// Case without fields. All Joined instances are equal and share one hash, and ToString
        /// gives "Joined { }".
        /// </summary>
        public record Joined : RoomListEntriesDynamicFilterKind {
            protected override System.Type EqualityContract { get => typeof(Joined); }

            public override string ToString() {
                System.Text.StringBuilder s = new System.Text.StringBuilder();
                s.Append("Joined");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }

            protected override Boolean PrintMembers(System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override Int32 GetHashCode() {
                return (base.GetHashCode());
            }

            public virtual Boolean Equals(Joined? other) {
                return ((object)this == other) || (base.Equals(other));
            }

            protected Joined(Joined original) : base(original) {

            }

            public Joined() {

            }
        }

        /// <summary>
        /// Carries one value of a type from uniffi.matrix_sdk_ui in Expect. Its equality and hash
        /// come from that type's default comparer.
        /// </summary>
        public record ReadReceipts(uniffi.matrix_sdk_ui.RoomListFilterReadReceipts Expect) : RoomListEntriesDynamicFilterKind {
            protected override System.Type EqualityContract { get => typeof(ReadReceipts); }

            public override string ToString() {
                System.Text.StringBuilder s = new System.Text.StringBuilder();
                s.Append("ReadReceipts");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }

            protected override Boolean PrintMembers(System.Text.StringBuilder builder) {
                if (base.PrintMembers(builder)) {
                    builder.Append(", ");
                }
                builder.Append("Expect = ");
                // Append(object) writes the text that Expect's own ToString produces.
                builder.Append(this.Expect);
                return true;
            }

            public override Int32 GetHashCode() {
                // Combines the contract-type hash with Expect's hash in the same way as the array
                // cases: multiply by the constant, then add.
                return (((base.GetHashCode() * -1521134295) + EqualityComparer<uniffi.matrix_sdk_ui.RoomListFilterReadReceipts>.Default.GetHashCode(this.Expect)));
            }

            public virtual Boolean Equals(ReadReceipts? other) {
                // Requires the same contract type and an Expect that is equal under its default
                // comparer. A null other is rejected by the base before other.Expect is read.
                return ((object)this == other) || (base.Equals(other) && EqualityComparer<uniffi.matrix_sdk_ui.RoomListFilterReadReceipts>.Default.Equals(this.Expect, other.Expect));
            }

            protected ReadReceipts(ReadReceipts original) : base(original) {
                // Copies Expect by assignment into the new instance.
                this.Expect = original.Expect;

            }
        }

        /// <summary>
        /// Case without fields. It is told apart from NonFavorite only by its contract type.
        /// </summary>
        public record Favourite : RoomListEntriesDynamicFilterKind {
            protected override System.Type EqualityContract { get => typeof(Favourite); }

            public override string ToString() {
                System.Text.StringBuilder s = new System.Text.StringBuilder();
                s.Append("Favourite");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }

            protected override Boolean PrintMembers(System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override Int32 GetHashCode() {
                return (base.GetHashCode());
            }

            public virtual Boolean Equals(Favourite? other) {
                return ((object)this == other) || (base.Equals(other));
            }

            protected Favourite(Favourite original) : base(original) {

            }

            public Favourite() {

            }
        }

        /// <summary>
        /// Case without fields. It is unequal to NonLowPriority because the contract types differ.
        /// </summary>
        public record LowPriority : RoomListEntriesDynamicFilterKind {
            protected override System.Type EqualityContract { get => typeof(LowPriority); }

            public override string ToString() {
                System.Text.StringBuilder s = new System.Text.StringBuilder();
                s.Append("LowPriority");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }

            protected override Boolean PrintMembers(System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override Int32 GetHashCode() {
                return (base.GetHashCode());
            }

            public virtual Boolean Equals(LowPriority? other) {
                return ((object)this == other) || (base.Equals(other));
            }

            protected LowPriority(LowPriority original) : base(original) {

            }

            public LowPriority() {

            }
        }

        /// <summary>
        /// Case without fields. Equality and hashing come from the contract type alone.
        /// </summary>
        public record NonLowPriority : RoomListEntriesDynamicFilterKind {
            protected override System.Type EqualityContract { get => typeof(NonLowPriority); }

            public override string ToString() {
                System.Text.StringBuilder s = new System.Text.StringBuilder();
                s.Append("NonLowPriority");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }

            protected override Boolean PrintMembers(System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override Int32 GetHashCode() {
                return (base.GetHashCode());
            }

            public virtual Boolean Equals(NonLowPriority? other) {
                return ((object)this == other) || (base.Equals(other));
            }

            protected NonLowPriority(NonLowPriority original) : base(original) {

            }

            public NonLowPriority() {

            }
        }

        /// <summary>
        /// Case without fields. Every NonFavorite instance is equal to every other one.
        /// </summary>
        public record NonFavorite : RoomListEntriesDynamicFilterKind {
            protected override System.Type EqualityContract { get => typeof(NonFavorite); }

            public override string ToString() {
                System.Text.StringBuilder s = new System.Text.StringBuilder();
                s.Append("NonFavorite");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }

            protected override Boolean PrintMembers(System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override Int32 GetHashCode() {
                return (base.GetHashCode());
            }

            public virtual Boolean Equals(NonFavorite? other) {
                return ((object)this == other) || (base.Equals(other));
            }

            protected NonFavorite(NonFavorite original) : base(original) {

            }

            public NonFavorite() {

            }
        }

        /// <summary>
        /// Case without fields. ToString gives "Invite { }".
        /// </summary>
        public record Invite : RoomListEntriesDynamicFilterKind {
            protected override System.Type EqualityContract { get => typeof(Invite); }

            public override string ToString() {
                System.Text.StringBuilder s = new System.Text.StringBuilder();
                s.Append("Invite");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }

            protected override Boolean PrintMembers(System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override Int32 GetHashCode() {
                return (base.GetHashCode());
            }

            public virtual Boolean Equals(Invite? other) {
                return ((object)this == other) || (base.Equals(other));
            }

            protected Invite(Invite original) : base(original) {

            }

            public Invite() {

            }
        }

        /// <summary>
        /// Same pattern as ReadReceipts with a different Expect type. A Category and a ReadReceipts
        /// are never equal, because their contract types differ.
        /// </summary>
        public record Category(uniffi.matrix_sdk_ui.RoomListFilterCategory Expect) : RoomListEntriesDynamicFilterKind {
            protected override System.Type EqualityContract { get => typeof(Category); }

            public override string ToString() {
                System.Text.StringBuilder s = new System.Text.StringBuilder();
                s.Append("Category");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }

            protected override Boolean PrintMembers(System.Text.StringBuilder builder) {
                if (base.PrintMembers(builder)) {
                    builder.Append(", ");
                }
                builder.Append("Expect = ");
                builder.Append(this.Expect);
                return true;
            }

            public override Int32 GetHashCode() {
                // The hash comes from the contract type and Expect, so two Category values with
                // equal Expect hash alike.
                return (((base.GetHashCode() * -1521134295) + EqualityComparer<uniffi.matrix_sdk_ui.RoomListFilterCategory>.Default.GetHashCode(this.Expect)));
            }

            public virtual Boolean Equals(Category? other) {
                return ((object)this == other) || (base.Equals(other) && EqualityComparer<uniffi.matrix_sdk_ui.RoomListFilterCategory>.Default.Equals(this.Expect, other.Expect));
            }

            protected Category(Category original) : base(original) {
                // Copies Expect by assignment, so the copy starts equal to the original.
                this.Expect = original.Expect;

            }
        }

        /// <summary>
        /// A case without fields that is a real, non-null instance. new None() equals any other
        /// None, and its ToString gives "None { }".
        /// </summary>
        public record None : RoomListEntriesDynamicFilterKind {
            protected override System.Type EqualityContract { get => typeof(None); }

            public override string ToString() {
                System.Text.StringBuilder s = new System.Text.StringBuilder();
                s.Append("None");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }

            protected override Boolean PrintMembers(System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override Int32 GetHashCode() {
                return (base.GetHashCode());
            }

            public virtual Boolean Equals(None? other) {
                return ((object)this == other) || (base.Equals(other));
            }

            protected None(None original) : base(original) {

            }

            public None() {

            }
        }

        /// <summary>
        /// Carries a Pattern string. The default string comparer compares by content, ordinal, so
        /// two values built from "abc" are equal and hash the same, unlike the array cases. Two
        /// null patterns also compare equal.
        /// </summary>
        public record NormalizedMatchRoomName(String Pattern) : RoomListEntriesDynamicFilterKind {
            protected override System.Type EqualityContract { get => typeof(NormalizedMatchRoomName); }

            public override string ToString() {
                System.Text.StringBuilder s = new System.Text.StringBuilder();
                s.Append("NormalizedMatchRoomName");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }

            protected override Boolean PrintMembers(System.Text.StringBuilder builder) {
                if (base.PrintMembers(builder)) {
                    builder.Append(", ");
                }
                builder.Append("Pattern = ");
                // Append(string) writes the text without quotes. A null Pattern appends nothing,
                // giving "NormalizedMatchRoomName { Pattern =  }".
                builder.Append(this.Pattern);
                return true;
            }

            public override Int32 GetHashCode() {
                // A null Pattern adds 0 to the combined hash, so the hash then reduces to the base
                // hash times the constant.
                return (((base.GetHashCode() * -1521134295) + EqualityComparer<String>.Default.GetHashCode(this.Pattern)));
            }

            public virtual Boolean Equals(NormalizedMatchRoomName? other) {
                // Matches only another NormalizedMatchRoomName with an ordinally equal Pattern. A
                // FuzzyMatchRoomName with the same text fails the contract check.
                return ((object)this == other) || (base.Equals(other) && EqualityComparer<String>.Default.Equals(this.Pattern, other.Pattern));
            }

            protected NormalizedMatchRoomName(NormalizedMatchRoomName original) : base(original) {
                // Copies the string reference. Strings cannot be changed, so both instances keep
                // the same text.
                this.Pattern = original.Pattern;
            }
        }

        /// <summary>
        /// Same field and rules as NormalizedMatchRoomName. The two are told apart only by contract
        /// type, so the same pattern in each gives unequal values.
        /// </summary>
        public record FuzzyMatchRoomName(String Pattern) : RoomListEntriesDynamicFilterKind {
            protected override System.Type EqualityContract { get => typeof(FuzzyMatchRoomName); }

            public override string ToString() {
                System.Text.StringBuilder s = new System.Text.StringBuilder();
                s.Append("FuzzyMatchRoomName");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }

            protected override Boolean PrintMembers(System.Text.StringBuilder builder) {
                if (base.PrintMembers(builder)) {
                    builder.Append(", ");
                }
                builder.Append("Pattern = ");
                builder.Append(this.Pattern);
                return true;
            }

            public override Int32 GetHashCode() {
                return (((base.GetHashCode() * -1521134295) + EqualityComparer<String>.Default.GetHashCode(this.Pattern)));
            }

            public virtual Boolean Equals(FuzzyMatchRoomName? other) {
                // Compares Pattern by content after the contract check, so case and other
                // differences in the pattern text make values unequal.
                return ((object)this == other) || (base.Equals(other) && EqualityComparer<String>.Default.Equals(this.Pattern, other.Pattern));
            }

            protected FuzzyMatchRoomName(FuzzyMatchRoomName original) : base(original) {
                this.Pattern = original.Pattern;
            }
        }

        /// <summary>
        /// Case without fields. Every instance is equal to every other one and shares one hash.
        /// </summary>
        public record DeduplicateVersions : RoomListEntriesDynamicFilterKind {
            protected override System.Type EqualityContract { get => typeof(DeduplicateVersions); }

            public override string ToString() {
                System.Text.StringBuilder s = new System.Text.StringBuilder();
                s.Append("DeduplicateVersions");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }

            protected override Boolean PrintMembers(System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override Int32 GetHashCode() {
                return (base.GetHashCode());
            }

            public virtual Boolean Equals(DeduplicateVersions? other) {
                return ((object)this == other) || (base.Equals(other));
            }

            protected DeduplicateVersions(DeduplicateVersions original) : base(original) {

            }

            /// <summary>
            /// Lets callers write new DeduplicateVersions(). Together with the protected copy
            /// constructor, these are its only constructors.
            /// </summary>
            public DeduplicateVersions() {

            }
        }
    }
}
