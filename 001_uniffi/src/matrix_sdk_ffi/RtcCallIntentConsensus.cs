/*
 * Defines tagged-union records for call-intent consensus, push-rule kinds and search results, plus
 * converters that move consensus values, rule kinds and a notification enum through a big-endian
 * byte stream. Each union is a base record whose variants are nested records. Equality and hashing
 * first compare the runtime variant through EqualityContract and then fold in that variant's
 * payload fields. Each converter writes an integer tag counted as 4 bytes and then the variant's
 * fields in a fixed order, and Read consumes the same tag and fields in that same order.
 * AllocationSize reports the byte count Write will produce for the same value, so Read, Write and
 * AllocationSize have to change together. SearchServiceResult adds a Dispose that releases a
 * Message variant's two fields.
 */
namespace uniffi.matrix_sdk_ffi;

using System.Runtime.InteropServices;

/// <summary>
/// Base of the consensus union. It carries no fields, so any identity it has comes from
/// EqualityContract: two values compare equal only when they are the same variant and, for variants
/// with fields, their fields match.
/// </summary>
internal record RtcCallIntentConsensus : System.IEquatable<RtcCallIntentConsensus>
{
    /// <summary>
    /// Each variant overrides this to return its own type. Equals and GetHashCode both start from
    /// it, so a Full and a Partial never compare equal, even if their intents match.
    /// </summary>
    protected virtual System.Type EqualityContract
    {
        get
        {
            return typeof(RtcCallIntentConsensus);
        }
    }

    /// <summary>
    /// The output has the form "Name { members }". The base has no members, so a bare instance
    /// prints "RtcCallIntentConsensus { }".
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder s = new System.Text.StringBuilder();
        s.Append("RtcCallIntentConsensus");
        s.Append(" { ");
        // PrintMembers returns true only when it wrote something. The extra space then balances "{
        // " before the closing brace, and when nothing was written the result stays "{ }".
        if (PrintMembers(s)) { s.Append(' '); }
        s.Append('}');
        return s.ToString();
    }

    /// <summary>
    /// Returns false because the base writes nothing. Overrides check this result to decide whether
    /// to put ", " before their own members.
    /// </summary>
    protected virtual bool PrintMembers(System.Text.StringBuilder builder)
    {
        return false;
    }

    /// <summary>
    /// The hash is built from the variant type alone. Variants with fields multiply this value and
    /// add their field hashes to it.
    /// </summary>
    public override int GetHashCode()
    {
        return System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract);
    }

    /// <summary>
    /// A reference match returns true at once. Otherwise other must be non-null and of exactly the
    /// same runtime type, so null yields false.
    /// </summary>
    public virtual bool Equals(RtcCallIntentConsensus? other)
    {
        return ((object?)(this) == other) || ((object?)other != null && EqualityContract == other.EqualityContract);
    }

    /// <summary>
    /// Nothing to copy at this level. Each variant's copy constructor chains here, and
    /// with-expressions clone a value through that variant's copy constructor.
    /// </summary>
    protected RtcCallIntentConsensus(RtcCallIntentConsensus original)
    {
    }

    public RtcCallIntentConsensus()
    {
    }
    /// <summary>
    /// Variant holding a single agreed intent in V1. Two Full values are equal when their intents
    /// are equal under the default comparer for RtcCallIntent.
    /// </summary>
    public record Full : RtcCallIntentConsensus, System.IEquatable<Full>
    {
        
        private readonly RtcCallIntent _v1;

        /// <summary>
        /// Stores the intent unchanged. The converter's Read builds this variant for tag 1.
        /// </summary>
        public Full(RtcCallIntent V1) : base()
        {
            _v1 = V1;
        }
        protected override System.Type EqualityContract
        {
            get
            {
                return typeof(Full);
            }
        }
        /// <summary>
        /// The init accessor lets object initializers and with-expressions set the readonly backing
        /// field after construction.
        /// </summary>
        public RtcCallIntent V1
        {
            get
            {
                return _v1;
            }
            init
            {
                _v1 = value;
            }
        }

        public override string ToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.Append("Full");
            s.Append(" { ");
            if (PrintMembers(s)) { s.Append(' '); }
            s.Append('}');
            return s.ToString();
        }

        /// <summary>
        /// The base writes nothing and returns false, so no leading comma is added. The result is
        /// "Full { V1 = … }", where the intent is rendered by StringBuilder.Append.
        /// </summary>
        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            if (base.PrintMembers(builder)) { builder.Append(", "); }
            builder.Append("V1 = ");
            builder.Append(V1);
            return true;
        }

        public override int GetHashCode()
        {
            // Takes the type-based base hash, multiplies it by the constant and adds the intent's
            // hash. Because the base part differs per variant, Full and Partial values with the
            // same intent usually hash differently.
            return base.GetHashCode() * -1521134295 + System.Collections.Generic.EqualityComparer<RtcCallIntent>.Default.GetHashCode(_v1);
        }

        public virtual bool Equals(Full? other)
        {
            // If other is null, base.Equals returns false and && short-circuits, so other._v1 is
            // never read on a null argument.
            return ((object?)(this) == other) || (base.Equals((RtcCallIntentConsensus?)other) && System.Collections.Generic.EqualityComparer<RtcCallIntent>.Default.Equals(_v1, other._v1));
        }

        /// <summary>
        /// Used by with-expressions: it chains to the base copy constructor, then carries the
        /// intent across.
        /// </summary>
        protected Full(Full original) : base(original)
        {
            _v1 = original._v1;
        }
        /// <summary>
        /// Enables positional patterns such as "is RtcCallIntentConsensus.Full(var intent)".
        /// </summary>
        public void Deconstruct(out RtcCallIntent V1)
        {
            V1 = this.V1;
        }
    }
    /// <summary>
    /// Variant for an intent held by only some participants, with the number agreeing and the
    /// total. Both counts are ulong, so neither can be negative.
    /// </summary>
    public record Partial : RtcCallIntentConsensus, System.IEquatable<Partial>
    {
        
        private readonly RtcCallIntent _intent;
        
        private readonly ulong _agreeingCount;
        
        private readonly ulong _totalCount;

        /// <summary>
        /// Stores all three values unchanged and does not compare the two counts. The converter's
        /// Read builds this variant for tag 2.
        /// </summary>
        public Partial(RtcCallIntent Intent, ulong AgreeingCount, ulong TotalCount) : base()
        {
            _intent = Intent;
            _agreeingCount = AgreeingCount;
            _totalCount = TotalCount;
        }
        protected override System.Type EqualityContract
        {
            get
            {
                return typeof(Partial);
            }
        }
        public RtcCallIntent Intent
        {
            get
            {
                return _intent;
            }
            init
            {
                _intent = value;
            }
        }
        public ulong AgreeingCount
        {
            get
            {
                return _agreeingCount;
            }
            init
            {
                _agreeingCount = value;
            }
        }
        public ulong TotalCount
        {
            get
            {
                return _totalCount;
            }
            init
            {
                _totalCount = value;
            }
        }

        public override string ToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.Append("Partial");
            s.Append(" { ");
            if (PrintMembers(s)) { s.Append(' '); }
            s.Append('}');
            return s.ToString();
        }

        /// <summary>
        /// Example: Partial(i, 2, 5) prints "Partial { Intent = &lt;i&gt;, AgreeingCount = 2,
        /// TotalCount = 5 }". The base adds nothing, so Intent comes first with no leading comma.
        /// </summary>
        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            if (base.PrintMembers(builder)) { builder.Append(", "); }
            builder.Append("Intent = ");
            builder.Append(Intent);
            builder.Append(", AgreeingCount = ");
            builder.Append(AgreeingCount);
            builder.Append(", TotalCount = ");
            builder.Append(TotalCount);
            return true;
        }

        public override int GetHashCode()
        {
            // Folds, in declaration order, the type hash, then the intent, AgreeingCount and
            // TotalCount. Each step multiplies the running value before adding, so Partial(i, 2,
            // 5) and Partial(i, 5, 2) usually hash differently. Equals tells them apart in any
            // case.
            return ((base.GetHashCode() * -1521134295 + System.Collections.Generic.EqualityComparer<RtcCallIntent>.Default.GetHashCode(_intent)) * -1521134295 + System.Collections.Generic.EqualityComparer<ulong>.Default.GetHashCode(_agreeingCount)) * -1521134295 + System.Collections.Generic.EqualityComparer<ulong>.Default.GetHashCode(_totalCount);
        }

        public virtual bool Equals(Partial? other)
        {
            // Requires the same variant and all three fields to be equal. A null other stops at
            // base.Equals before any field is read.
            return ((object?)(this) == other) || (base.Equals((RtcCallIntentConsensus?)other) && System.Collections.Generic.EqualityComparer<RtcCallIntent>.Default.Equals(_intent, other._intent) && System.Collections.Generic.EqualityComparer<ulong>.Default.Equals(_agreeingCount, other._agreeingCount) && System.Collections.Generic.EqualityComparer<ulong>.Default.Equals(_totalCount, other._totalCount));
        }

        /// <summary>
        /// Copy constructor for with-expressions. It carries over all three fields so a copy with
        /// one changed count keeps the other two.
        /// </summary>
        protected Partial(Partial original) : base(original)
        {
            _intent = original._intent;
            _agreeingCount = original._agreeingCount;
            _totalCount = original._totalCount;
        }
        /// <summary>
        /// Enables positional patterns such as "is RtcCallIntentConsensus.Partial(var intent, var
        /// agreeing, var total)". The outputs come in constructor order.
        /// </summary>
        public void Deconstruct(out RtcCallIntent Intent, out ulong AgreeingCount, out ulong TotalCount)
        {
            Intent = this.Intent;
            AgreeingCount = this.AgreeingCount;
            TotalCount = this.TotalCount;
        }
    }
    /// <summary>
    /// Payload-free variant. Every None equals every other None and they all share one hash, since
    /// only the type feeds Equals and GetHashCode.
    /// </summary>
    public record None : RtcCallIntentConsensus, System.IEquatable<None>
    {
        protected override System.Type EqualityContract
        {
            get
            {
                return typeof(None);
            }
        }

        public override string ToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.Append("None");
            s.Append(" { ");
            if (PrintMembers(s)) { s.Append(' '); }
            s.Append('}');
            return s.ToString();
        }

        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            // Delegates to the base, which writes nothing, so ToString yields "None { }".
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public virtual bool Equals(None? other)
        {
            return ((object?)(this) == other) || (base.Equals((RtcCallIntentConsensus?)other));
        }

        protected None(None original) : base(original)
        {
        }

        /// <summary>
        /// The converter's Read builds this variant for tag 3.
        /// </summary>
        public None()
        {
        }
    }
}



/// <summary>
/// Wire format: an integer tag (Full 1, Partial 2, None 3) followed by the variant's fields in
/// constructor order. The same numbering appears in Read, AllocationSize and Write and must stay
/// aligned across all three.
/// </summary>
internal class FfiConverterTypeRtcCallIntentConsensus: FfiConverterRustBuffer<RtcCallIntentConsensus>
{
    /// <summary>
    /// Shared instance, typed as the base converter, for callers that serialize this union.
    /// </summary>
    public static FfiConverterRustBuffer<RtcCallIntentConsensus> INSTANCE = new FfiConverterTypeRtcCallIntentConsensus();

    /// <summary>
    /// Reads the tag first and then only the fields that tag's variant owns. For tag 3 nothing more
    /// is read.
    /// </summary>
    public override RtcCallIntentConsensus Read(BigEndianStream stream)
    {
        var value = stream.ReadInt();
        switch(value) {
            case 1: return new RtcCallIntentConsensus.Full(
                FfiConverterTypeRtcCallIntent.INSTANCE.Read(stream)
                );
            // C# evaluates arguments left to right, so the stream is consumed as Intent,
            // AgreeingCount, TotalCount. That matches the order Write emits them.
            case 2: return new RtcCallIntentConsensus.Partial(
                FfiConverterTypeRtcCallIntent.INSTANCE.Read(stream),
                FfiConverterUInt64.INSTANCE.Read(stream),
                FfiConverterUInt64.INSTANCE.Read(stream)
                );
            case 3: return new RtcCallIntentConsensus.None(
                );
            // Any other tag, such as 0 or 4, throws InternalException after the tag has been read.
            default:
                throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeRtcCallIntentConsensus.Read()", value));
        }
    }
    
    /// <summary>
    /// Returns 4 for the tag plus each field's size as reported by its own converter. None is just
    /// the 4-byte tag. Full adds the intent's size, and Partial adds the intent and both counts.
    /// </summary>
    public override int AllocationSize(RtcCallIntentConsensus value)
    {
        switch(value) {
            case RtcCallIntentConsensus.Full variant_value: {
                return 4
                    + FfiConverterTypeRtcCallIntent.INSTANCE.AllocationSize(variant_value.V1);
            }
            case RtcCallIntentConsensus.Partial variant_value: {
                return 4
                    + FfiConverterTypeRtcCallIntent.INSTANCE.AllocationSize(variant_value.Intent)
                    + FfiConverterUInt64.INSTANCE.AllocationSize(variant_value.AgreeingCount)
                    + FfiConverterUInt64.INSTANCE.AllocationSize(variant_value.TotalCount);
            }
            case RtcCallIntentConsensus.None _: {
                return 4;
            }
            // Reached for null, since type patterns do not match null, and for a bare
            // RtcCallIntentConsensus made through its public constructor.
            default:
                throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeRtcCallIntentConsensus.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Writes the tag and then the fields in the order Read consumes them. The byte count must
    /// equal what AllocationSize returned for the same value.
    /// </summary>
    public override void Write(RtcCallIntentConsensus value, BigEndianStream stream)
    {
        switch(value) {
            case RtcCallIntentConsensus.Full variant_value: {
                stream.WriteInt(1);
                FfiConverterTypeRtcCallIntent.INSTANCE.Write(variant_value.V1, stream);
                break;
            }
            case RtcCallIntentConsensus.Partial variant_value: {
                stream.WriteInt(2);
                FfiConverterTypeRtcCallIntent.INSTANCE.Write(variant_value.Intent, stream);
                FfiConverterUInt64.INSTANCE.Write(variant_value.AgreeingCount, stream);
                FfiConverterUInt64.INSTANCE.Write(variant_value.TotalCount, stream);
                break;
            }
            case RtcCallIntentConsensus.None _: {
                stream.WriteInt(3);
                break;
            }
            default:
                throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeRtcCallIntentConsensus.Write()", value));
        }
    }
}

/// <summary>
/// Converter for a plain enum with no payload: Ring is tag 1 and Notification is tag 2.
/// </summary>
internal class FfiConverterTypeRtcNotificationType: FfiConverterRustBuffer<RtcNotificationType> {
    /// <summary>
    /// Shared instance, typed as the concrete converter.
    /// </summary>
    public static FfiConverterTypeRtcNotificationType INSTANCE = new FfiConverterTypeRtcNotificationType();
    
    public override RtcNotificationType Read(BigEndianStream stream)
    {
        var value = stream.ReadInt();
        switch(value) {
            case 1: return RtcNotificationType.Ring;
            case 2: return RtcNotificationType.Notification;
            // Tags other than 1 and 2 throw InternalException.
            default:
                throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeRtcNotificationType.Read()", value));
        }
    }
    
    /// <summary>
    /// Always 4, the tag alone, and the value is not checked here. An undefined enum value passes
    /// sizing and only fails in Write.
    /// </summary>
    public override int AllocationSize(RtcNotificationType value)
    {
        return 4;
    }

    public override void Write(RtcNotificationType value, BigEndianStream stream)
    {
        switch(value) {
            case RtcNotificationType.Ring: {
                stream.WriteInt(1);
                break;
            }
            case RtcNotificationType.Notification: {
                stream.WriteInt(2);
                break;
            }
            // Catches numeric values cast into the enum that match neither named member.
            default:
                throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeRtcNotificationType.Write()", value));
        }
    }
}




/// <summary>
/// Base of the rule-kind union. Five variants carry no data, and Custom carries a free-form string.
/// Equality follows the same type-first scheme as the consensus union.
/// </summary>
internal record RuleKind : System.IEquatable<RuleKind>
{
    protected virtual System.Type EqualityContract
    {
        get
        {
            return typeof(RuleKind);
        }
    }

    public override string ToString()
    {
        System.Text.StringBuilder s = new System.Text.StringBuilder();
        s.Append("RuleKind");
        s.Append(" { ");
        if (PrintMembers(s)) { s.Append(' '); }
        s.Append('}');
        return s.ToString();
    }

    protected virtual bool PrintMembers(System.Text.StringBuilder builder)
    {
        return false;
    }

    /// <summary>
    /// The hash comes from the variant type alone, so instances of each payload-free variant all
    /// share one hash.
    /// </summary>
    public override int GetHashCode()
    {
        return System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract);
    }

    public virtual bool Equals(RuleKind? other)
    {
        return ((object?)(this) == other) || ((object?)other != null && EqualityContract == other.EqualityContract);
    }

    protected RuleKind(RuleKind original)
    {
    }

    public RuleKind()
    {
    }
    /// <summary>
    /// Override, Underride, Sender, Room and Content have no fields. Any two instances of the same
    /// one are equal, and ToString prints only the name with empty braces, such as "Override { }".
    /// </summary>
    public record Override : RuleKind, System.IEquatable<Override>
    {
        protected override System.Type EqualityContract
        {
            get
            {
                return typeof(Override);
            }
        }

        public override string ToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.Append("Override");
            s.Append(" { ");
            if (PrintMembers(s)) { s.Append(' '); }
            s.Append('}');
            return s.ToString();
        }

        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public virtual bool Equals(Override? other)
        {
            return ((object?)(this) == other) || (base.Equals((RuleKind?)other));
        }

        protected Override(Override original) : base(original)
        {
        }

        public Override()
        {
        }
    }
    public record Underride : RuleKind, System.IEquatable<Underride>
    {
        protected override System.Type EqualityContract
        {
            get
            {
                return typeof(Underride);
            }
        }

        public override string ToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.Append("Underride");
            s.Append(" { ");
            if (PrintMembers(s)) { s.Append(' '); }
            s.Append('}');
            return s.ToString();
        }

        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public virtual bool Equals(Underride? other)
        {
            return ((object?)(this) == other) || (base.Equals((RuleKind?)other));
        }

        protected Underride(Underride original) : base(original)
        {
        }

        public Underride()
        {
        }
    }
    public record Sender : RuleKind, System.IEquatable<Sender>
    {
        protected override System.Type EqualityContract
        {
            get
            {
                return typeof(Sender);
            }
        }

        public override string ToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.Append("Sender");
            s.Append(" { ");
            if (PrintMembers(s)) { s.Append(' '); }
            s.Append('}');
            return s.ToString();
        }

        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public virtual bool Equals(Sender? other)
        {
            return ((object?)(this) == other) || (base.Equals((RuleKind?)other));
        }

        protected Sender(Sender original) : base(original)
        {
        }

        public Sender()
        {
        }
    }
    public record Room : RuleKind, System.IEquatable<Room>
    {
        protected override System.Type EqualityContract
        {
            get
            {
                return typeof(Room);
            }
        }

        public override string ToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.Append("Room");
            s.Append(" { ");
            if (PrintMembers(s)) { s.Append(' '); }
            s.Append('}');
            return s.ToString();
        }

        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public virtual bool Equals(Room? other)
        {
            return ((object?)(this) == other) || (base.Equals((RuleKind?)other));
        }

        protected Room(Room original) : base(original)
        {
        }

        public Room()
        {
        }
    }
    public record Content : RuleKind, System.IEquatable<Content>
    {
        protected override System.Type EqualityContract
        {
            get
            {
                return typeof(Content);
            }
        }

        public override string ToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.Append("Content");
            s.Append(" { ");
            if (PrintMembers(s)) { s.Append(' '); }
            s.Append('}');
            return s.ToString();
        }

        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public virtual bool Equals(Content? other)
        {
            return ((object?)(this) == other) || (base.Equals((RuleKind?)other));
        }

        protected Content(Content original) : base(original)
        {
        }

        public Content()
        {
        }
    }
    /// <summary>
    /// Variant for a rule kind outside the five named ones, carrying its name in Value.
    /// </summary>
    public record Custom : RuleKind, System.IEquatable<Custom>
    {
        
        private readonly string _value;

        /// <summary>
        /// Stores the string unchanged. The converter's Read builds this variant for tag 6.
        /// </summary>
        public Custom(string Value) : base()
        {
            _value = Value;
        }
        protected override System.Type EqualityContract
        {
            get
            {
                return typeof(Custom);
            }
        }
        public string Value
        {
            get
            {
                return _value;
            }
            init
            {
                _value = value;
            }
        }

        public override string ToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.Append("Custom");
            s.Append(" { ");
            if (PrintMembers(s)) { s.Append(' '); }
            s.Append('}');
            return s.ToString();
        }

        /// <summary>
        /// Example: Custom("abc") prints "Custom { Value = abc }". A null Value appends nothing,
        /// giving "Custom { Value =  }".
        /// </summary>
        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            if (base.PrintMembers(builder)) { builder.Append(", "); }
            builder.Append("Value = ");
            builder.Append(Value);
            return true;
        }

        public override int GetHashCode()
        {
            // The default string comparer hashes by content and returns 0 for null, so a null
            // Value does not throw here.
            return base.GetHashCode() * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(_value);
        }

        public virtual bool Equals(Custom? other)
        {
            // Strings compare by ordinal, case-sensitive content. Two Customs with null Value are
            // equal, and "Abc" differs from "abc".
            return ((object?)(this) == other) || (base.Equals((RuleKind?)other) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(_value, other._value));
        }

        protected Custom(Custom original) : base(original)
        {
            _value = original._value;
        }
        public void Deconstruct(out string Value)
        {
            Value = this.Value;
        }
    }
}


/// <summary>
/// Wire tags run from 1 to 6 in the order Override, Underride, Sender, Room, Content, Custom. Only
/// Custom writes anything after its tag.
/// </summary>
internal class FfiConverterTypeRuleKind: FfiConverterRustBuffer<RuleKind>
{
    public static FfiConverterRustBuffer<RuleKind> INSTANCE = new FfiConverterTypeRuleKind();

    /// <summary>
    /// Reads the tag and, for tag 6 only, a string that follows it. Any other value throws.
    /// </summary>
    public override RuleKind Read(BigEndianStream stream)
    {
        var value = stream.ReadInt();
        switch(value) {
            case 1: return new RuleKind.Override(
                );
            case 2: return new RuleKind.Underride(
                );
            case 3: return new RuleKind.Sender(
                );
            case 4: return new RuleKind.Room(
                );
            case 5: return new RuleKind.Content(
                );
            case 6: return new RuleKind.Custom(
                FfiConverterString.INSTANCE.Read(stream)
                );
            default:
                throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeRuleKind.Read()", value));
        }
    }
    
    /// <summary>
    /// The five payload-free variants cost 4 bytes for the tag alone. Custom adds whatever the
    /// string converter reports for Value.
    /// </summary>
    public override int AllocationSize(RuleKind value)
    {
        switch(value) {
            case RuleKind.Override _: {
                return 4;
            }
            case RuleKind.Underride _: {
                return 4;
            }
            case RuleKind.Sender _: {
                return 4;
            }
            case RuleKind.Room _: {
                return 4;
            }
            case RuleKind.Content _: {
                return 4;
            }
            case RuleKind.Custom variant_value: {
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.Value);
            }
            // Reached for null or for a bare RuleKind made through its public constructor.
            default:
                throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeRuleKind.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Must stay byte-for-byte consistent with AllocationSize and with the tag order Read expects.
    /// </summary>
    public override void Write(RuleKind value, BigEndianStream stream)
    {
        switch(value) {
            case RuleKind.Override _: {
                stream.WriteInt(1);
                break;
            }
            case RuleKind.Underride _: {
                stream.WriteInt(2);
                break;
            }
            case RuleKind.Sender _: {
                stream.WriteInt(3);
                break;
            }
            case RuleKind.Room _: {
                stream.WriteInt(4);
                break;
            }
            case RuleKind.Content _: {
                stream.WriteInt(5);
                break;
            }
            // The string follows its tag directly, which is where Read looks for it.
            case RuleKind.Custom variant_value: {
                stream.WriteInt(6);
                FfiConverterString.INSTANCE.Write(variant_value.Value, stream);
                break;
            }
            default:
                throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeRuleKind.Write()", value));
        }
    }
}


/// <summary>
/// Union of search hits that is also disposable. Message is its only variant.
/// </summary>
internal record SearchServiceResult : System.IDisposable, System.IEquatable<SearchServiceResult>
{
    protected virtual System.Type EqualityContract
    {
        get
        {
            return typeof(SearchServiceResult);
        }
    }

    /// <summary>
    /// Dispatches on the runtime type. For a Message it passes RoomId and Result to
    /// FFIObjectUtil.DisposeAll. The method is not virtual, so Message uses this same body.
    /// </summary>
    public void Dispose()
    {
            switch (this) {
                case Message e:
                    FFIObjectUtil.DisposeAll(
                    e.RoomId,
                    e.Result
                );
                    break;
            // A bare SearchServiceResult, made through the public constructor, matches no case and
            // throws from Dispose.
            default:
                throw new InternalException(string.Format("invalid enum value '{0}' in SearchServiceResult.Dispose()", this));
            }
    }

    public override string ToString()
    {
        System.Text.StringBuilder s = new System.Text.StringBuilder();
        s.Append("SearchServiceResult");
        s.Append(" { ");
        if (PrintMembers(s)) { s.Append(' '); }
        s.Append('}');
        return s.ToString();
    }

    protected virtual bool PrintMembers(System.Text.StringBuilder builder)
    {
        return false;
    }

    public override int GetHashCode()
    {
        return System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract);
    }

    /// <summary>
    /// Same type-first equality as the other unions: a null other or a different runtime type
    /// yields false.
    /// </summary>
    public virtual bool Equals(SearchServiceResult? other)
    {
        return ((object?)(this) == other) || ((object?)other != null && EqualityContract == other.EqualityContract);
    }

    protected SearchServiceResult(SearchServiceResult original)
    {
    }

    public SearchServiceResult()
    {
    }
    /// <summary>
    /// A hit in one room: the room id and the matching message result.
    /// </summary>
    public record Message : SearchServiceResult, System.IEquatable<Message>
    {
        
        private readonly string _roomId;
        
        private readonly MessageSearchResult _result;

        /// <summary>
        /// Stores both values unchanged.
        /// </summary>
        public Message(string RoomId, MessageSearchResult Result) : base()
        {
            _roomId = RoomId;
            _result = Result;
        }
        protected override System.Type EqualityContract
        {
            get
            {
                return typeof(Message);
            }
        }
        public string RoomId
        {
            get
            {
                return _roomId;
            }
            init
            {
                _roomId = value;
            }
        }
        public MessageSearchResult Result
        {
            get
            {
                return _result;
            }
            init
            {
                _result = value;
            }
        }

        public override string ToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.Append("Message");
            s.Append(" { ");
            if (PrintMembers(s)) { s.Append(' '); }
            s.Append('}');
            return s.ToString();
        }

        /// <summary>
        /// Example: a Message with RoomId "r1" prints "Message { RoomId = r1, Result = … }". Result
        /// is rendered by StringBuilder.Append.
        /// </summary>
        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            if (base.PrintMembers(builder)) { builder.Append(", "); }
            builder.Append("RoomId = ");
            builder.Append(RoomId);
            builder.Append(", Result = ");
            builder.Append(Result);
            return true;
        }

        public override int GetHashCode()
        {
            // Folds the type hash, then RoomId, then Result. Each step multiplies the running
            // value by the constant before adding the next hash.
            return (base.GetHashCode() * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(_roomId)) * -1521134295 + System.Collections.Generic.EqualityComparer<MessageSearchResult>.Default.GetHashCode(_result);
        }

        public virtual bool Equals(Message? other)
        {
            // Requires the same variant, an ordinal match on RoomId, and equality of Result under
            // its type's default comparer.
            return ((object?)(this) == other) || (base.Equals((SearchServiceResult?)other) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(_roomId, other._roomId) && System.Collections.Generic.EqualityComparer<MessageSearchResult>.Default.Equals(_result, other._result));
        }

        /// <summary>
        /// Copy constructor for with-expressions. It carries over both fields so a copy with a new
        /// RoomId keeps the same Result.
        /// </summary>
        protected Message(Message original) : base(original)
        {
            _roomId = original._roomId;
            _result = original._result;
        }
        /// <summary>
        /// Enables positional patterns such as "is SearchServiceResult.Message(var roomId, var
        /// result)".
        /// </summary>
        public void Deconstruct(out string RoomId, out MessageSearchResult Result)
        {
            RoomId = this.RoomId;
            Result = this.Result;
        }
    }
}
