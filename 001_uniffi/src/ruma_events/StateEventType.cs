/*
 * Represents a closed set of state event kinds as a record hierarchy: the base record
 * StateEventType has one nested record per kind, and every kind has no fields except Custom, which
 * carries a PrivateString. Text, equality and hashing on the base are not computed in managed
 * code. Each one lowers the value through FfiConverterTypeStateEventType, calls an exported native
 * function through _UniffiHelpers.RustCall, and lifts the result back with the matching
 * FfiConverter. The nested records override ToString with a managed builder and chain Equals and
 * GetHashCode to the base, so the native comparison and hash decide the outcome for two values of
 * the same kind, with Custom also comparing its payload. Dispose releases only the payload that
 * Custom holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using uniffi.ruma_events;
using ITPChecked = System.Int16;
using ITPUnchecked = System.Int32;
using u16 = System.UInt16;
namespace uniffi.ruma_events {
    /// <summary>
    /// The runtime type of the nested record selects the kind, so code branches with type patterns,
    /// as Dispose does. The base declares no properties of its own, so its synthesized PrintMembers
    /// writes nothing and returns false. Every nested ToString override depends on that to print an
    /// empty body.
    /// </summary>
    internal record StateEventType : IDisposable, IEquatable<StateEventType> {
        /// <summary>
        /// Fieldless kinds hold nothing to release, so their cases are empty. Listing each of them
        /// explicitly means the default branch catches any other runtime type, such as an instance
        /// of the base record itself, and reports it instead of silently doing nothing.
        /// </summary>
        public void Dispose() {
            switch (this) {
                case PolicyRuleRoom: break;
                case PolicyRuleServer: break;
                case PolicyRuleUser: break;
                case RoomAvatar: break;
                case RoomCanonicalAlias: break;
                case RoomCreate: break;
                case RoomEncryption: break;
                case RoomGuestAccess: break;
                case RoomHistoryVisibility: break;
                case RoomImagePack: break;
                case RoomJoinRules: break;
                case RoomLanguage: break;
                case RoomMember: break;
                case RoomName: break;
                case RoomPinnedEvents: break;
                case RoomPolicy: break;
                case RoomPowerLevels: break;
                case RoomRetention: break;
                case RoomServerAcl: break;
                case RoomThirdPartyInvite: break;
                case RoomTombstone: break;
                case RoomTopic: break;
                case SpaceChild: break;
                case SpaceParent: break;
                case BeaconInfo: break;
                case CallMember: break;
                case MemberHints: break;
                // Custom is the only case with a payload, so it is the only one that passes
                // anything to FFIObjectUtil.DisposeAll. Its PrivateString V1 goes through that
                // helper when the enclosing value is disposed.
                case Custom _Custom:
                    FFIObjectUtil.DisposeAll(
                    _Custom.V1
                    );
                    break;
                default:
                    // Reached for any runtime type not matched above. string.Format calls ToString
                    // on this value to build the message, so the kind's text appears in the
                    // exception.
                    throw new InternalException(string.Format("invalid enum value '{0}' in StateEventType.Dispose()", this));
            }
        }

        /// <summary>
        /// The result comes from the native display function. The value is lowered to its FFI form,
        /// the call runs with a status passed by reference through RustCall, and the returned
        /// RustBuffer is lifted to a string by FfiConverterString. Every nested record overrides
        /// ToString, so this path runs only when the runtime type is StateEventType itself.
        /// </summary>
        public override string ToString() =>
            FfiConverterString.INSTANCE.Lift(
            _UniffiHelpers.RustCall<RustBuffer>((ref UniffiRustCallStatus _status) => _UniFFILib.uniffi_ruma_events_fn_method_stateeventtype_uniffi_trait_display(
                FfiConverterTypeStateEventType.INSTANCE.Lower(this),
            ref _status)));

        /// <summary>
        /// Equality is decided by the native eq function, not by comparing record members. Both
        /// sides are lowered and passed to it, and FfiConverterBoolean lifts its sbyte result to
        /// bool. Because this overload is declared by hand, none of the record's usual generated
        /// member or EqualityContract checks run here. Nested records reach it through base.Equals,
        /// which calls this implementation directly.
        /// </summary>
        public virtual bool Equals(StateEventType? other)
        {
            // A null argument returns false before anything is lowered, so null never reaches
            // native code. The nested Equals overloads rely on this when their argument is null.
            if (other is null) {
               return false;
            }
            return FfiConverterBoolean.INSTANCE.Lift(
                _UniffiHelpers.RustCall<sbyte>((ref UniffiRustCallStatus _status) => _UniFFILib.uniffi_ruma_events_fn_method_stateeventtype_uniffi_trait_eq_eq(
                    FfiConverterTypeStateEventType.INSTANCE.Lower(this), FfiConverterTypeStateEventType.INSTANCE.Lower(other),
                ref _status)));
        }

        /// <summary>
        /// The native hash is a 64-bit value narrowed to int. Unless the project turns on checked
        /// arithmetic, the cast keeps only the low 32 bits, so a native hash of 0x1_0000_0005
        /// becomes 5. Two values whose native hashes differ only in the high 32 bits therefore get
        /// the same int hash.
        /// </summary>
        public override int GetHashCode() =>
            (int)FfiConverterUInt64.INSTANCE.Lift(
            _UniffiHelpers.RustCall<ulong>((ref UniffiRustCallStatus _status) => _UniFFILib.uniffi_ruma_events_fn_method_stateeventtype_uniffi_trait_hash(
                FfiConverterTypeStateEventType.INSTANCE.Lower(this),
            ref _status)));
        /// <summary>
        /// Fieldless kind. This record and each fieldless kind declared after it follow one
        /// pattern: ToString prints the kind's name with an empty body, PrintMembers adds nothing,
        /// and hashing and equality defer to the native base implementations.
        /// </summary>
        public record PolicyRuleRoom() : StateEventType {

            /// <summary>
            /// Replaces the synthesized record text so the output starts with the kind's own name.
            /// PrintMembers returns false here, so the output is "PolicyRuleRoom { }".
            /// </summary>
            public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("PolicyRuleRoom");
            sb.Append(" { ");
            // The space before the closing brace is added only when members were written. An empty
            // body therefore stays "{ }" rather than "{  }".
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

            /// <summary>
            /// Has no fields of its own, so it only forwards to the base, which writes nothing and
            /// returns false.
            /// </summary>
            protected override bool PrintMembers(
            System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            /// <summary>
            /// Adds nothing to the base hash, so two PolicyRuleRoom values hash alike exactly when
            /// the native hash function returns the same low 32 bits for both lowered forms.
            /// </summary>
            public override int GetHashCode() => base.GetHashCode();

            /// <summary>
            /// A same-reference argument returns true without crossing into native code. Otherwise
            /// the base overload runs its null check and then the native comparison. When this is
            /// reached through Equals(object), the record's type cast turns a value of another kind
            /// into null, which compares false.
            /// </summary>
            public virtual bool Equals(PolicyRuleRoom? other) => ReferenceEquals(this, other) || base.Equals((StateEventType)other);
        }
        public record PolicyRuleServer() : StateEventType {

            /// <summary>
            /// Produces "PolicyRuleServer { }". Unlike the base ToString, this never calls the
            /// native display function.
            /// </summary>
            public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("PolicyRuleServer");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

            protected override bool PrintMembers(
            System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            /// <summary>
            /// Inherits the base value unchanged, so this hash depends only on the native hash of
            /// the lowered value.
            /// </summary>
            public override int GetHashCode() => base.GetHashCode();

            public virtual bool Equals(PolicyRuleServer? other) => ReferenceEquals(this, other) || base.Equals((StateEventType)other);
        }
        public record PolicyRuleUser() : StateEventType {

            public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("PolicyRuleUser");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

            protected override bool PrintMembers(
            System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override int GetHashCode() => base.GetHashCode();

            /// <summary>
            /// The cast to StateEventType selects the base's hand-written overload, so base.Equals
            /// performs the native comparison instead of another type-level check.
            /// </summary>
            public virtual bool Equals(PolicyRuleUser? other) => ReferenceEquals(this, other) || base.Equals((StateEventType)other);
        }
        public record RoomAvatar() : StateEventType {

            /// <summary>
            /// Produces "RoomAvatar { }". The name is a fixed literal here, so renaming the record
            /// does not change this text.
            /// </summary>
            public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("RoomAvatar");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

            protected override bool PrintMembers(
            System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override int GetHashCode() => base.GetHashCode();

            public virtual bool Equals(RoomAvatar? other) => ReferenceEquals(this, other) || base.Equals((StateEventType)other);
        }
        public record RoomCanonicalAlias() : StateEventType {

            public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("RoomCanonicalAlias");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

            protected override bool PrintMembers(
            System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override int GetHashCode() => base.GetHashCode();

            public virtual bool Equals(RoomCanonicalAlias? other) => ReferenceEquals(this, other) || base.Equals((StateEventType)other);
        }
        /// <summary>
        /// Fieldless kind. Its Dispose case is empty, and its equality with another RoomCreate is
        /// decided by the native eq function.
        /// </summary>
        public record RoomCreate() : StateEventType {

            public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("RoomCreate");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

            protected override bool PrintMembers(
            System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override int GetHashCode() => base.GetHashCode();

            /// <summary>
            /// Two distinct RoomCreate instances are equal when the native function reports their
            /// lowered forms as equal. No managed member is compared.
            /// </summary>
            public virtual bool Equals(RoomCreate? other) => ReferenceEquals(this, other) || base.Equals((StateEventType)other);
        }
        public record RoomEncryption() : StateEventType {

            public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("RoomEncryption");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

            protected override bool PrintMembers(
            System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override int GetHashCode() => base.GetHashCode();

            public virtual bool Equals(RoomEncryption? other) => ReferenceEquals(this, other) || base.Equals((StateEventType)other);
        }
        public record RoomGuestAccess() : StateEventType {

            public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("RoomGuestAccess");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

            protected override bool PrintMembers(
            System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override int GetHashCode() => base.GetHashCode();

            public virtual bool Equals(RoomGuestAccess? other) => ReferenceEquals(this, other) || base.Equals((StateEventType)other);
        }
        public record RoomHistoryVisibility() : StateEventType {

            public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("RoomHistoryVisibility");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

            protected override bool PrintMembers(
            System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override int GetHashCode() => base.GetHashCode();

            public virtual bool Equals(RoomHistoryVisibility? other) => ReferenceEquals(this, other) || base.Equals((StateEventType)other);
        }
        public record RoomImagePack() : StateEventType {

            public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("RoomImagePack");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

            protected override bool PrintMembers(
            System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override int GetHashCode() => base.GetHashCode();

            public virtual bool Equals(RoomImagePack? other) => ReferenceEquals(this, other) || base.Equals((StateEventType)other);
        }
        /// <summary>
        /// Fieldless kind whose text is "RoomJoinRules { }". Its hash and equality come from the
        /// native base.
        /// </summary>
        public record RoomJoinRules() : StateEventType {

            public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("RoomJoinRules");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

            protected override bool PrintMembers(
            System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override int GetHashCode() => base.GetHashCode();

            public virtual bool Equals(RoomJoinRules? other) => ReferenceEquals(this, other) || base.Equals((StateEventType)other);
        }
        public record RoomLanguage() : StateEventType {

            public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("RoomLanguage");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

            protected override bool PrintMembers(
            System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override int GetHashCode() => base.GetHashCode();

            public virtual bool Equals(RoomLanguage? other) => ReferenceEquals(this, other) || base.Equals((StateEventType)other);
        }
        /// <summary>
        /// Fieldless kind. Like the others, it holds no data, so constructing it with new
        /// RoomMember() is its only form.
        /// </summary>
        public record RoomMember() : StateEventType {

            public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("RoomMember");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

            protected override bool PrintMembers(
            System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override int GetHashCode() => base.GetHashCode();

            /// <summary>
            /// The reference check spares a native call when an instance is compared with itself.
            /// </summary>
            public virtual bool Equals(RoomMember? other) => ReferenceEquals(this, other) || base.Equals((StateEventType)other);
        }
        public record RoomName() : StateEventType {

            public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("RoomName");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

            protected override bool PrintMembers(
            System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override int GetHashCode() => base.GetHashCode();

            public virtual bool Equals(RoomName? other) => ReferenceEquals(this, other) || base.Equals((StateEventType)other);
        }
        public record RoomPinnedEvents() : StateEventType {

            public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("RoomPinnedEvents");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

            protected override bool PrintMembers(
            System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override int GetHashCode() => base.GetHashCode();

            public virtual bool Equals(RoomPinnedEvents? other) => ReferenceEquals(this, other) || base.Equals((StateEventType)other);
        }
        public record RoomPolicy() : StateEventType {

            public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("RoomPolicy");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

            protected override bool PrintMembers(
            System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override int GetHashCode() => base.GetHashCode();

            public virtual bool Equals(RoomPolicy? other) => ReferenceEquals(this, other) || base.Equals((StateEventType)other);
        }
        /// <summary>
        /// Fieldless kind whose text is "RoomPowerLevels { }". Dispose treats it as owning nothing.
        /// </summary>
        public record RoomPowerLevels() : StateEventType {

            public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("RoomPowerLevels");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

            protected override bool PrintMembers(
            System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override int GetHashCode() => base.GetHashCode();

            public virtual bool Equals(RoomPowerLevels? other) => ReferenceEquals(this, other) || base.Equals((StateEventType)other);
        }
        public record RoomRetention() : StateEventType {

            public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("RoomRetention");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

            protected override bool PrintMembers(
            System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override int GetHashCode() => base.GetHashCode();

            public virtual bool Equals(RoomRetention? other) => ReferenceEquals(this, other) || base.Equals((StateEventType)other);
        }
        /// <summary>
        /// Fieldless kind. Its ToString is built from a literal, so "RoomServerAcl { }" does not
        /// depend on the native display function.
        /// </summary>
        public record RoomServerAcl() : StateEventType {

            public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("RoomServerAcl");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

            protected override bool PrintMembers(
            System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override int GetHashCode() => base.GetHashCode();

            public virtual bool Equals(RoomServerAcl? other) => ReferenceEquals(this, other) || base.Equals((StateEventType)other);
        }
        public record RoomThirdPartyInvite() : StateEventType {

            public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("RoomThirdPartyInvite");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

            protected override bool PrintMembers(
            System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override int GetHashCode() => base.GetHashCode();

            public virtual bool Equals(RoomThirdPartyInvite? other) => ReferenceEquals(this, other) || base.Equals((StateEventType)other);
        }
        public record RoomTombstone() : StateEventType {

            public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("RoomTombstone");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

            protected override bool PrintMembers(
            System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override int GetHashCode() => base.GetHashCode();

            public virtual bool Equals(RoomTombstone? other) => ReferenceEquals(this, other) || base.Equals((StateEventType)other);
        }
        /// <summary>
        /// Fieldless kind. Equality with another RoomTopic and its hash both come from the native
        /// base.
        /// </summary>
        public record RoomTopic() : StateEventType {

            public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("RoomTopic");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

            protected override bool PrintMembers(
            System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override int GetHashCode() => base.GetHashCode();

            public virtual bool Equals(RoomTopic? other) => ReferenceEquals(this, other) || base.Equals((StateEventType)other);
        }
        public record SpaceChild() : StateEventType {

            public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("SpaceChild");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

            protected override bool PrintMembers(
            System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override int GetHashCode() => base.GetHashCode();

            public virtual bool Equals(SpaceChild? other) => ReferenceEquals(this, other) || base.Equals((StateEventType)other);
        }
        public record SpaceParent() : StateEventType {

            public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("SpaceParent");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

            protected override bool PrintMembers(
            System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override int GetHashCode() => base.GetHashCode();

            public virtual bool Equals(SpaceParent? other) => ReferenceEquals(this, other) || base.Equals((StateEventType)other);
        }
        /// <summary>
        /// Fieldless kind whose text is "BeaconInfo { }". Dispose has an explicit empty case for
        /// it.
        /// </summary>
        public record BeaconInfo() : StateEventType {

            public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("BeaconInfo");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

            protected override bool PrintMembers(
            System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override int GetHashCode() => base.GetHashCode();

            public virtual bool Equals(BeaconInfo? other) => ReferenceEquals(this, other) || base.Equals((StateEventType)other);
        }
        public record CallMember() : StateEventType {

            public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("CallMember");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

            protected override bool PrintMembers(
            System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override int GetHashCode() => base.GetHashCode();

            public virtual bool Equals(CallMember? other) => ReferenceEquals(this, other) || base.Equals((StateEventType)other);
        }
        /// <summary>
        /// Last fieldless kind. Any new fieldless kind needs its own empty case in Dispose, or
        /// Dispose throws for it from the default branch.
        /// </summary>
        public record MemberHints() : StateEventType {

            public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("MemberHints");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

            protected override bool PrintMembers(
            System.Text.StringBuilder builder) {
                return base.PrintMembers(builder);
            }

            public override int GetHashCode() => base.GetHashCode();

            /// <summary>
            /// The pattern is the same as in every fieldless kind above: a reference check, then
            /// the base's null check and native comparison.
            /// </summary>
            public virtual bool Equals(MemberHints? other) => ReferenceEquals(this, other) || base.Equals((StateEventType)other);
        }
        /// <summary>
        /// The only kind carrying data. V1 is the PrivateString that Dispose in the base passes to
        /// FFIObjectUtil.DisposeAll. The positional syntax generates the V1 property and a
        /// constructor taking it.
        /// </summary>
        public record Custom(PrivateString V1) : StateEventType {
            /// <summary>
            /// Builds "Custom { V1 = ... }". The text after "V1 = " is whatever V1 itself renders
            /// as.
            /// </summary>
            public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("Custom");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

            protected override bool PrintMembers(
            System.Text.StringBuilder builder) {
                // A comma is added only if the base wrote members first. Here the base returns
                // false, so the body starts directly with "V1 = ".
                if (base.PrintMembers(builder)) {
                    builder.Append(", ");
                }
                builder.Append("V1 = ");
                // StringBuilder.Append(object) calls V1.ToString(). If V1 is null, it appends
                // nothing and leaves "V1 = ".
                builder.Append(V1);

                // Returns true because a member was written, which makes ToString add a space
                // before the closing brace.
                return true;
            }

            /// <summary>
            /// Combines the native base hash with the payload hash. For example, a base hash of 1
            /// and a V1 hash of 2 give 1 * -1521134295 + 2 = -1521134293. Larger products wrap
            /// around under unchecked arithmetic.
            /// </summary>
            public override int GetHashCode() => base.GetHashCode() * -1521134295 + EqualityComparer<PrivateString>.Default.GetHashCode(V1!);

            /// <summary>
            /// Two Custom values are equal only when the native comparison agrees and their V1
            /// values are also equal under the default comparer. The &amp;&amp; operator evaluates
            /// the base call first, so a null other returns false before other.V1 is read.
            /// </summary>
            public virtual bool Equals(Custom? other) => ReferenceEquals(this, other) || base.Equals((StateEventType)other) && EqualityComparer<PrivateString>.Default.Equals(V1!, other.V1!);

            /// <summary>
            /// Lets a Custom be unpacked, as in var (v1) = value, or matched with a positional
            /// pattern, as in Custom(var v1).
            /// </summary>
            public void Deconstruct(out PrivateString V1)
            {
                V1 = this.V1;
            }
        }
    }
}
