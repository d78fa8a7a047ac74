/*
 * Defines the data types for push-rule conditions and pusher kinds, together with the converters
 * that move them, a push-format value and a QR-code decode error through a BigEndianStream. Each
 * union is a record base with one nested positional record per variant. Equality, hashing and text
 * output are written out by hand and keyed on EqualityContract, so only values of the same variant
 * can compare equal. Each converter reads an int tag, picks the matching variant and reads its
 * fields in declaration order. Write emits the same tag and fields in the same order, and
 * AllocationSize adds 4 bytes for the tag to each field's size. Tags start at 1, and an unknown
 * tag or an unmatched value throws InternalException.
 */
using System.Runtime.CompilerServices;


namespace uniffi.matrix_sdk_ffi;







/// <summary>
/// Base of the condition variants. It carries no data, so its equality and hash depend only on
/// EqualityContract, which every nested variant overrides with its own type.
/// </summary>
internal record PushCondition: System.IEquatable<PushCondition>
{
    /// <summary>
    /// Each subclass returns its own type here, which is what keeps an instance of one variant from
    /// ever equalling an instance of another.
    /// </summary>
    protected virtual System.Type EqualityContract {
        get {
            return typeof(PushCondition);
        }
    }
    /// <summary>
    /// Because the base PrintMembers appends nothing, a bare instance prints as "PushCondition { }"
    /// with no extra space before the brace.
    /// </summary>
    public override string ToString()
    {
        var s = new System.Text.StringBuilder();
        s.Append("PushCondition");
        s.Append(" { ");
        if (PrintMembers(s)) {
            s.Append(' ');
        }
        s.Append('}');
        return s.ToString();
    }
    /// <summary>
    /// Returning false tells an overriding PrintMembers that nothing was written yet, so it must
    /// not put ", " before its own first member.
    /// </summary>
    protected virtual bool PrintMembers(System.Text.StringBuilder builder) { return false; }
    public override int GetHashCode() {
        // Hashes only the runtime type, so all bare instances share one hash, and variants build
        // their field hashes on top of it.
        return System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract);
    }
    public virtual bool Equals(PushCondition? other) {
        // The reference check handles self-comparison cheaply. Otherwise a non-null other must
        // report the same EqualityContract, so a bare base and an EventMatch are never equal.
        return (object)this == other || ((object?)other != null && EqualityContract == other.EqualityContract);
    }

    /// <summary>
    /// Copy constructor that a with-expression clones through; the base has no state, so the body
    /// is empty.
    /// </summary>
    protected PushCondition(PushCondition original)
    {
    }
    /// <summary>
    /// Public, so a bare PushCondition can be constructed, but none of the converter switches below
    /// has a case for it, and each would throw InternalException on it.
    /// </summary>
    public PushCondition() {}
    /// <summary>
    /// Wire tag 1: two strings, Key and then Pattern, in the order the converter reads and writes
    /// them.
    /// </summary>
    public record EventMatch(System.String Key, System.String Pattern) : PushCondition, System.IEquatable<PushCondition.EventMatch>
    {
        protected override System.Type EqualityContract {
            get {
                return typeof(PushCondition.EventMatch);
            }
        }
        public override string ToString()
        {
            var s = new System.Text.StringBuilder();
            s.Append("EventMatch");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }
        /// <summary>
        /// Example: Key "a" and Pattern "b" yield "EventMatch { Key = a, Pattern = b }" once
        /// ToString wraps the result.
        /// </summary>
        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }
            builder.Append("Key = "); builder.Append(Key);
            builder.Append(", ");
            builder.Append("Pattern = "); builder.Append(Pattern);
            return true;
        }
        public override int GetHashCode()
        {
            var hashCode = base.GetHashCode();
            // Each field is folded in by multiplying the running hash by a fixed constant and
            // adding the field's hash. Starting from base.GetHashCode keeps the variant type part
            // of the hash.
            hashCode = hashCode * -1521134295 + System.Collections.Generic.EqualityComparer<System.String>.Default.GetHashCode(Key);
            hashCode = hashCode * -1521134295 + System.Collections.Generic.EqualityComparer<System.String>.Default.GetHashCode(Pattern);
            return hashCode;
        }
        public virtual bool Equals(PushCondition.EventMatch? other) {
            // The default string comparer is ordinal and treats two null strings as equal, so
            // equality here is exact, case-sensitive text matching on both fields.
            return (object)this == other || ((object?)other != null && base.Equals((PushCondition) other) && System.Collections.Generic.EqualityComparer<System.String>.Default.Equals(Key, other.Key) && System.Collections.Generic.EqualityComparer<System.String>.Default.Equals(Pattern, other.Pattern));
        }

        /// <summary>
        /// Called by the record clone, so a with-expression starts from both existing field values
        /// before applying its changes.
        /// </summary>
        protected EventMatch(PushCondition.EventMatch original): base((PushCondition)original)
        {
            Key = original.Key;
            Pattern = original.Pattern;
        }
        /// <summary>
        /// Enables positional deconstruction such as var (key, pattern) = match, with outputs in
        /// declaration order.
        /// </summary>
        public void Deconstruct(out System.String Key, out System.String Pattern)
        {
            Key = this.Key;
            Pattern = this.Pattern;
        }
    }
    /// <summary>
    /// Wire tag 2 with no payload. Because there are no fields, every ContainsDisplayName equals
    /// every other one and they all share one hash.
    /// </summary>
    public record ContainsDisplayName(): PushCondition, System.IEquatable<PushCondition.ContainsDisplayName>
    {
        protected override System.Type EqualityContract {
            get {
                return typeof(PushCondition.ContainsDisplayName);
            }
        }
        public override string ToString()
        {
            var s = new System.Text.StringBuilder();
            s.Append("ContainsDisplayName");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }
        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            // Defers to the base, which appends nothing, so ToString gives "ContainsDisplayName {
            // }".
            return base.PrintMembers(builder);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public virtual bool Equals(PushCondition.ContainsDisplayName? other) {
            return (object)this == other || ((object?)other != null && base.Equals((PushCondition) other));
        }

        protected ContainsDisplayName(PushCondition.ContainsDisplayName original): base((PushCondition)original)
        {
        }
    }
    /// <summary>
    /// Wire tag 3: a ComparisonOperator followed by an unsigned 64-bit count, so negative counts
    /// cannot be represented.
    /// </summary>
    public record RoomMemberCount(ComparisonOperator Prefix, System.UInt64 Count): PushCondition, System.IEquatable<PushCondition.RoomMemberCount>
    {
        protected override System.Type EqualityContract {
            get {
                return typeof(PushCondition.RoomMemberCount);
            }
        }
        public override string ToString()
        {
            var s = new System.Text.StringBuilder();
            s.Append("RoomMemberCount");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }
        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }
            builder.Append("Prefix = "); builder.Append(Prefix);
            builder.Append(", ");
            // Uses the UInt64 overload, so Count 10 prints as "Count = 10".
            builder.Append("Count = "); builder.Append(Count);
            return true;
        }
        public override int GetHashCode()
        {
            var hashCode = base.GetHashCode();
            // Prefix is hashed with the default comparer for ComparisonOperator, so two conditions
            // are equal only when that type's own equality agrees.
            hashCode = hashCode * -1521134295 + System.Collections.Generic.EqualityComparer<ComparisonOperator>.Default.GetHashCode(Prefix);
            hashCode = hashCode * -1521134295 + System.Collections.Generic.EqualityComparer<System.UInt64>.Default.GetHashCode(Count);
            return hashCode;
        }
        public virtual bool Equals(PushCondition.RoomMemberCount? other) {
            return (object)this == other || ((object?)other != null && base.Equals((PushCondition) other) && System.Collections.Generic.EqualityComparer<ComparisonOperator>.Default.Equals(Prefix, other.Prefix) && System.Collections.Generic.EqualityComparer<System.UInt64>.Default.Equals(Count, other.Count));
        }

        protected RoomMemberCount(PushCondition.RoomMemberCount original): base((PushCondition)original)
        {
            Prefix = original.Prefix;
            Count = original.Count;
        }
        public void Deconstruct(out ComparisonOperator Prefix, out System.UInt64 Count)
        {
            Prefix = this.Prefix;
            Count = this.Count;
        }
    }
    /// <summary>
    /// Wire tag 4 with a single Key string.
    /// </summary>
    public record SenderNotificationPermission(System.String Key): PushCondition, System.IEquatable<PushCondition.SenderNotificationPermission>
    {
        protected override System.Type EqualityContract {
            get {
                return typeof(PushCondition.SenderNotificationPermission);
            }
        }
        public override string ToString()
        {
            var s = new System.Text.StringBuilder();
            s.Append("SenderNotificationPermission");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }
        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }
            builder.Append("Key = "); builder.Append(Key);
            return true;
        }
        public override int GetHashCode()
        {
            var hashCode = base.GetHashCode();
            hashCode = hashCode * -1521134295 + System.Collections.Generic.EqualityComparer<System.String>.Default.GetHashCode(Key);
            return hashCode;
        }
        public virtual bool Equals(PushCondition.SenderNotificationPermission? other) {
            // Equal only when both are this variant and the Key strings match ordinally.
            return (object)this == other || ((object?)other != null && base.Equals((PushCondition) other) && System.Collections.Generic.EqualityComparer<System.String>.Default.Equals(Key, other.Key));
        }

        protected SenderNotificationPermission(PushCondition.SenderNotificationPermission original): base((PushCondition)original)
        {
            Key = original.Key;
        }
        public void Deconstruct(out System.String Key)
        {
            Key = this.Key;
        }
    }
    /// <summary>
    /// Wire tag 5: a Key string and a JsonValue.
    /// </summary>
    public record EventPropertyIs(System.String Key, JsonValue Value): PushCondition, System.IEquatable<PushCondition.EventPropertyIs>
    {
        protected override System.Type EqualityContract {
            get {
                return typeof(PushCondition.EventPropertyIs);
            }
        }
        public override string ToString()
        {
            var s = new System.Text.StringBuilder();
            s.Append("EventPropertyIs");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }
        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }
            builder.Append("Key = "); builder.Append(Key);
            builder.Append(", ");
            builder.Append("Value = "); builder.Append(Value);
            return true;
        }
        public override int GetHashCode()
        {
            var hashCode = base.GetHashCode();
            hashCode = hashCode * -1521134295 + System.Collections.Generic.EqualityComparer<System.String>.Default.GetHashCode(Key);
            // The JsonValue goes through its default comparer, so the hash and equality of this
            // variant rest on JsonValue's own GetHashCode and Equals.
            hashCode = hashCode * -1521134295 + System.Collections.Generic.EqualityComparer<JsonValue>.Default.GetHashCode(Value);
            return hashCode;
        }
        public virtual bool Equals(PushCondition.EventPropertyIs? other) {
            return (object)this == other || ((object?)other != null && base.Equals((PushCondition) other) && System.Collections.Generic.EqualityComparer<System.String>.Default.Equals(Key, other.Key) && System.Collections.Generic.EqualityComparer<JsonValue>.Default.Equals(Value, other.Value));
        }

        protected EventPropertyIs(PushCondition.EventPropertyIs original): base((PushCondition)original)
        {
            Key = original.Key;
            Value = original.Value;
        }
        public void Deconstruct(out System.String Key, out JsonValue Value)
        {
            Key = this.Key;
            Value = this.Value;
        }
    }
    /// <summary>
    /// Wire tag 6. It has the same shape as EventPropertyIs, but its separate EqualityContract
    /// means the two are unequal even with identical Key and Value.
    /// </summary>
    public record EventPropertyContains(System.String Key, JsonValue Value): PushCondition, System.IEquatable<PushCondition.EventPropertyContains>
    {
        protected override System.Type EqualityContract {
            get {
                return typeof(PushCondition.EventPropertyContains);
            }
        }
        public override string ToString()
        {
            var s = new System.Text.StringBuilder();
            s.Append("EventPropertyContains");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }
        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }
            builder.Append("Key = "); builder.Append(Key);
            builder.Append(", ");
            builder.Append("Value = "); builder.Append(Value);
            return true;
        }
        public override int GetHashCode()
        {
            var hashCode = base.GetHashCode();
            hashCode = hashCode * -1521134295 + System.Collections.Generic.EqualityComparer<System.String>.Default.GetHashCode(Key);
            hashCode = hashCode * -1521134295 + System.Collections.Generic.EqualityComparer<JsonValue>.Default.GetHashCode(Value);
            return hashCode;
        }
        public virtual bool Equals(PushCondition.EventPropertyContains? other) {
            // Field checks mirror EventPropertyIs: ordinal Key comparison, then JsonValue's
            // default equality.
            return (object)this == other || ((object?)other != null && base.Equals((PushCondition) other) && System.Collections.Generic.EqualityComparer<System.String>.Default.Equals(Key, other.Key) && System.Collections.Generic.EqualityComparer<JsonValue>.Default.Equals(Value, other.Value));
        }

        protected EventPropertyContains(PushCondition.EventPropertyContains original): base((PushCondition)original)
        {
            Key = original.Key;
            Value = original.Value;
        }
        public void Deconstruct(out System.String Key, out JsonValue Value)
        {
            Key = this.Key;
            Value = this.Value;
        }
    }
}




/// <summary>
/// Serializes PushCondition as an int tag followed by the chosen variant's fields.
/// </summary>
internal class FfiConverterTypePushCondition: FfiConverterRustBuffer<PushCondition> {
    /// <summary>
    /// Typed as the base converter, so callers reach it only through the FfiConverterRustBuffer
    /// members.
    /// </summary>
    public static FfiConverterRustBuffer<PushCondition> INSTANCE = new FfiConverterTypePushCondition();


    /// <summary>
    /// The tag comes first, then the fields are read in place. Read and Write must agree on both
    /// tag numbers and field order, or every later value in the stream will be misread.
    /// </summary>
    public override PushCondition Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            // Constructor arguments are evaluated left to right, so Key is read before Pattern,
            // matching the order Write emits them.
            case 1: return new PushCondition.EventMatch(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 2: return new PushCondition.ContainsDisplayName();
            // The ComparisonOperator is read before the UInt64 count, matching Write.
            case 3: return new PushCondition.RoomMemberCount(
                FfiConverterTypeComparisonOperator.INSTANCE.Read(stream),
                FfiConverterUInt64.INSTANCE.Read(stream)
                );
            case 4: return new PushCondition.SenderNotificationPermission(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 5: return new PushCondition.EventPropertyIs(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterTypeJsonValue.INSTANCE.Read(stream)
                );
            case 6: return new PushCondition.EventPropertyContains(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterTypeJsonValue.INSTANCE.Read(stream)
                );
            // Any tag outside 1 to 6, such as 0 or 7, throws. The tag has already been consumed at
            // that point.
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypePushCondition.Read()");
        }
    }

    /// <summary>
    /// Returns the exact byte count Write will produce. For example, ContainsDisplayName needs only
    /// its 4-byte tag, while EventMatch needs 4 plus the sizes of both strings.
    /// </summary>
    public override int AllocationSize(PushCondition value) {
        switch(value) {
            case PushCondition.EventMatch variant_value:
                return (
                    4
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.Key)
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.Pattern)
                );
            case PushCondition.ContainsDisplayName: {
                return 4;
            }
            case PushCondition.RoomMemberCount variant_value:
                return (
                    4
                    + FfiConverterTypeComparisonOperator.INSTANCE.AllocationSize(variant_value.Prefix)
                    + FfiConverterUInt64.INSTANCE.AllocationSize(variant_value.Count)
                );
            case PushCondition.SenderNotificationPermission variant_value:
                return (
                    4
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.Key)
                );
            case PushCondition.EventPropertyIs variant_value:
                return (
                    4
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.Key)
                    + FfiConverterTypeJsonValue.INSTANCE.AllocationSize(variant_value.Value)
                );
            case PushCondition.EventPropertyContains variant_value:
                return (
                    4
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.Key)
                    + FfiConverterTypeJsonValue.INSTANCE.AllocationSize(variant_value.Value)
                );
            // A bare PushCondition or any other type lands here. So does null, because type
            // patterns never match null.
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypePushCondition.AllocationSize()");
        }
    }

    /// <summary>
    /// The tag written for each variant must equal the case number Read uses to rebuild it.
    /// </summary>
    public override void Write(PushCondition value, BigEndianStream stream) {
        switch(value) {
            case PushCondition.EventMatch variant_value:
                stream.WriteInt(1);
                FfiConverterString.INSTANCE.Write(variant_value.Key, stream);
                FfiConverterString.INSTANCE.Write(variant_value.Pattern, stream);
                return;
            case PushCondition.ContainsDisplayName: {
                stream.WriteInt(2);
                return;
            }
            case PushCondition.RoomMemberCount variant_value:
                // The tag is written first, then the fields in the same order Read consumes them.
                stream.WriteInt(3);
                FfiConverterTypeComparisonOperator.INSTANCE.Write(variant_value.Prefix, stream);
                FfiConverterUInt64.INSTANCE.Write(variant_value.Count, stream);
                return;
            case PushCondition.SenderNotificationPermission variant_value:
                stream.WriteInt(4);
                FfiConverterString.INSTANCE.Write(variant_value.Key, stream);
                return;
            case PushCondition.EventPropertyIs variant_value:
                stream.WriteInt(5);
                FfiConverterString.INSTANCE.Write(variant_value.Key, stream);
                FfiConverterTypeJsonValue.INSTANCE.Write(variant_value.Value, stream);
                return;
            case PushCondition.EventPropertyContains variant_value:
                stream.WriteInt(6);
                FfiConverterString.INSTANCE.Write(variant_value.Key, stream);
                FfiConverterTypeJsonValue.INSTANCE.Write(variant_value.Value, stream);
                return;
            default:
                // Unmatched values, including null and a bare PushCondition, throw instead of
                // writing a partial record.
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypePushCondition.Write()");
        }
    }
}





/// <summary>
/// Converter for PushFormat, where only EventIdOnly has a tag (1).
/// </summary>
internal class FfiConverterTypePushFormat: FfiConverterRustBuffer<PushFormat> {
    public static FfiConverterTypePushFormat INSTANCE = new FfiConverterTypePushFormat();


    public override PushFormat Read(BigEndianStream stream) {
        // Any tag other than 1 is rejected, so EventIdOnly is the only value this converter can
        // produce.
        var value = stream.ReadInt();
        switch (value) {
            case 1: return PushFormat.EventIdOnly;
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypePushFormat.Read()");
        }
    }

    public override int AllocationSize(PushFormat value) {
        // Every value is sized at 4 bytes, including values Write would reject, since the format
        // is a bare tag with no payload.
        return 4;
    }

    public override void Write(PushFormat value, BigEndianStream stream) {
        // Only EventIdOnly is written; any other value throws before anything reaches the stream.
        switch(value) {
            case PushFormat.EventIdOnly: {
                stream.WriteInt(1);
                return;
            }
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypePushFormat.Write()");
        }
    }
}





/// <summary>
/// Base of the pusher-kind variants, with the same EqualityContract scheme as PushCondition:
/// equality and hash depend only on the runtime type until a variant adds fields.
/// </summary>
internal record PusherKind: System.IEquatable<PusherKind>
{
    protected virtual System.Type EqualityContract {
        get {
            return typeof(PusherKind);
        }
    }
    public override string ToString()
    {
        var s = new System.Text.StringBuilder();
        s.Append("PusherKind");
        s.Append(" { ");
        if (PrintMembers(s)) {
            s.Append(' ');
        }
        s.Append('}');
        return s.ToString();
    }
    protected virtual bool PrintMembers(System.Text.StringBuilder builder) { return false; }
    public override int GetHashCode() {
        return System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract);
    }
    /// <summary>
    /// Reference check first; otherwise a non-null other must report the same runtime type.
    /// </summary>
    public virtual bool Equals(PusherKind? other) {
        return (object)this == other || ((object?)other != null && EqualityContract == other.EqualityContract);
    }

    protected PusherKind(PusherKind original)
    {
    }
    /// <summary>
    /// Public, so a bare PusherKind can exist, but the converter has no case for it and throws.
    /// </summary>
    public PusherKind() {}
    /// <summary>
    /// Wire tag 1, carrying one HttpPusherData whose own Equals and GetHashCode decide equality for
    /// this variant.
    /// </summary>
    public record Http(HttpPusherData Data): PusherKind, System.IEquatable<PusherKind.Http>
    {
        protected override System.Type EqualityContract {
            get {
                return typeof(PusherKind.Http);
            }
        }
        public override string ToString()
        {
            var s = new System.Text.StringBuilder();
            s.Append("Http");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }
        /// <summary>
        /// No base members are printed, so the output is "Http { Data = ... }" with Data's text
        /// form.
        /// </summary>
        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }
            builder.Append("Data = "); builder.Append(Data);
            return true;
        }
        public override int GetHashCode()
        {
            var hashCode = base.GetHashCode();
            hashCode = hashCode * -1521134295 + System.Collections.Generic.EqualityComparer<HttpPusherData>.Default.GetHashCode(Data);
            return hashCode;
        }
        public virtual bool Equals(PusherKind.Http? other) {
            return (object)this == other || ((object?)other != null && base.Equals((PusherKind) other) && System.Collections.Generic.EqualityComparer<HttpPusherData>.Default.Equals(Data, other.Data));
        }

        /// <summary>
        /// Clone path for with-expressions, copying the Data reference into the new instance.
        /// </summary>
        protected Http(PusherKind.Http original): base((PusherKind)original)
        {
            Data = original.Data;
        }
        public void Deconstruct(out HttpPusherData Data)
        {
            Data = this.Data;
        }
    }
    /// <summary>
    /// Wire tag 2 with no payload; all instances are equal to each other.
    /// </summary>
    public record Email(): PusherKind, System.IEquatable<PusherKind.Email>
    {
        protected override System.Type EqualityContract {
            get {
                return typeof(PusherKind.Email);
            }
        }
        public override string ToString()
        {
            var s = new System.Text.StringBuilder();
            s.Append("Email");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }
        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            return base.PrintMembers(builder);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public virtual bool Equals(PusherKind.Email? other) {
            return (object)this == other || ((object?)other != null && base.Equals((PusherKind) other));
        }

        protected Email(PusherKind.Email original): base((PusherKind)original)
        {
        }
    }
}




/// <summary>
/// Serializes PusherKind as an int tag, followed by the HttpPusherData for Http and nothing for
/// Email.
/// </summary>
internal class FfiConverterTypePusherKind: FfiConverterRustBuffer<PusherKind> {
    public static FfiConverterRustBuffer<PusherKind> INSTANCE = new FfiConverterTypePusherKind();


    /// <summary>
    /// Tag 1 rebuilds Http by reading its data in place; tag 2 needs no further reads.
    /// </summary>
    public override PusherKind Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1: return new PusherKind.Http(
                FfiConverterTypeHttpPusherData.INSTANCE.Read(stream)
                );
            case 2: return new PusherKind.Email();
            // Any other tag throws InternalException after the tag has been read.
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypePusherKind.Read()");
        }
    }

    /// <summary>
    /// Http counts 4 plus the size of its data; Email counts just its 4-byte tag.
    /// </summary>
    public override int AllocationSize(PusherKind value) {
        switch(value) {
            case PusherKind.Http variant_value:
                return (
                    4
                    + FfiConverterTypeHttpPusherData.INSTANCE.AllocationSize(variant_value.Data)
                );
            case PusherKind.Email: {
                return 4;
            }
            // Reached for null, a bare PusherKind or any other unmatched type.
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypePusherKind.AllocationSize()");
        }
    }

    /// <summary>
    /// Tags match Read: 1 for Http, followed by its data, and 2 for Email alone.
    /// </summary>
    public override void Write(PusherKind value, BigEndianStream stream) {
        switch(value) {
            case PusherKind.Http variant_value:
                stream.WriteInt(1);
                FfiConverterTypeHttpPusherData.INSTANCE.Write(variant_value.Data, stream);
                return;
            case PusherKind.Email: {
                stream.WriteInt(2);
                return;
            }
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypePusherKind.Write()");
        }
    }
}

/// <summary>
/// The private constructor lets only nested types derive, so Crypto is the only variant shown, and
/// each carries a message string.
/// </summary>
class QrCodeDecodeException : UniffiException {
    private QrCodeDecodeException(string message): base(message) {
    }
    public class Crypto : QrCodeDecodeException {
        public Crypto(string message) : base(message)
        {
        }
    }
}

/// <summary>
/// Converts QrCodeDecodeException to and from the stream and also serves as this exception's
/// CallStatusErrorHandler.
/// </summary>
internal class FfiConverterTypeQrCodeDecodeError: FfiConverterRustBuffer<QrCodeDecodeException>, CallStatusErrorHandler<QrCodeDecodeException> {
    public static FfiConverterTypeQrCodeDecodeError INSTANCE = new FfiConverterTypeQrCodeDecodeError();

    /// <summary>
    /// Tag 1 builds a Crypto exception from a message string read next. Any other tag throws
    /// InternalException, which is not a QrCodeDecodeException.
    /// </summary>
    public override QrCodeDecodeException Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1: return new QrCodeDecodeException.Crypto(FfiConverterString.INSTANCE.Read(stream));
            default:
                throw new InternalException($"invalid error value '{value}' in FfiConverterTypeQrCodeDecodeError.Read()");
        }
    }

    /// <summary>
    /// The size is 4 for the tag plus the message string's size, whichever subtype is passed.
    /// </summary>
    public override int AllocationSize(QrCodeDecodeException value) {
        return 4 + FfiConverterString.INSTANCE.AllocationSize(value.Message);
    }

    /// <summary>
    /// Crypto maps to tag 1; any other subtype reaches the default and throws.
    /// </summary>
    public override void Write(QrCodeDecodeException value, BigEndianStream stream) {
        switch(value) {
            case QrCodeDecodeException.Crypto:
                stream.WriteInt(1);
                break;
            default:
                throw new InternalException($"invalid error value '{value}' in FfiConverterTypeQrCodeDecodeError.Write()");
        }
    }
}
