/*
 * Models global account data event kinds as a record hierarchy: the base record plus thirteen
 * nested variant records, only two of which carry a payload. Equality and hashing go to the native
 * library. The base converter lowers each value and hands it to a native function through
 * _UniffiHelpers.RustCall, then lifts the result back. Each variant builds its own ToString text
 * in managed code. Dispose walks the same variants and releases only the payloads of
 * SecretStorageKey and Custom.
 */
using System;
using System.Collections.Generic;

namespace uniffi.ruma_events {
    /// <summary>
    /// Base of the variant set; callers branch on the nested record type, and any type not named in
    /// Dispose makes that method throw.
    /// </summary>
    internal record GlobalAccountDataEventType: IDisposable, IEquatable<GlobalAccountDataEventType>
{
    /// <summary>
    /// Each variant overrides this with its own type; the explicit Equals methods shown here do not
    /// read it.
    /// </summary>
    protected virtual Type EqualityContract
    {
        get
        {
            return typeof(GlobalAccountDataEventType);
        }
    }

    /// <summary>
    /// Releases what the value owns. Payload-free variants own nothing, so their cases only break;
    /// a nested variant that is subclassed further would still match its parent's case here.
    /// </summary>
    public void Dispose()
    {
        switch (this)
        {
            case Direct _:

                break;
            case IdentityServer _:

                break;
            case InvitePermissionConfig _:

                break;
            case IgnoredUserList _:

                break;
            case ImagePackRooms _:

                break;
            case PushRules _:

                break;
            case SecretStorageDefaultKey _:

                break;
            // The string payload is passed to FFIObjectUtil.DisposeAll, the same helper Custom
            // uses for its PrivateString payload.
            case SecretStorageKey k:
                FFIObjectUtil.DisposeAll(k.V1);
                break;
            case MediaPreviewConfig _:

                break;
            case UnstableMediaPreviewConfig _:

                break;
            case RecentEmoji _:

                break;
            case KeyBackup _:

                break;
            // Custom's PrivateString payload is released the same way as SecretStorageKey's
            // string.
            case Custom k:
                FFIObjectUtil.DisposeAll(k.V1);
                break;
            // Reached by a plain instance of the base record built through its public constructor,
            // since it matches none of the variant cases.
            default:
                throw new InternalException($"invalid enum value '{this}' in GlobalAccountDataEventType.Dispose()");
        }
    }
    
    /// <summary>
    /// Lowers this value through the type's converter and asks the native side for display text,
    /// which is lifted back into a C# string. Every variant overrides ToString, so only a plain
    /// base instance takes this path.
    /// </summary>
    public override string ToString() =>
        FfiConverterString.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_ruma_events_fn_method_globalaccountdataeventtype_uniffi_trait_display(
        FfiConverterTypeGlobalAccountDataEventType.INSTANCE.Lower(this),ref _status)
));

    public virtual bool Equals(GlobalAccountDataEventType? other)
    {
        // A null argument is answered here without lowering anything or calling native code.
        if (other is null) return false;
        // Both sides are lowered separately and the native equality result is lifted back as a
        // bool, so the comparison rule lives in native code, not in C#.
        return FfiConverterBoolean.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_ruma_events_fn_method_globalaccountdataeventtype_uniffi_trait_eq_eq(
        FfiConverterTypeGlobalAccountDataEventType.INSTANCE.Lower(this),
        FfiConverterTypeGlobalAccountDataEventType.INSTANCE.Lower(other),ref _status)
));
    }
    /// <summary>
    /// The native hash comes back as a 64-bit unsigned value; the explicit cast to int keeps only
    /// its low 32 bits in the default unchecked context, so equal values still hash alike.
    /// </summary>
    public override int GetHashCode() =>
        (int)FfiConverterUInt64.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_ruma_events_fn_method_globalaccountdataeventtype_uniffi_trait_hash(
        FfiConverterTypeGlobalAccountDataEventType.INSTANCE.Lower(this),ref _status)
));
    
    /// <summary>
    /// Copy constructor used by with-expressions; the base record has no state to copy.
    /// </summary>
    protected GlobalAccountDataEventType(GlobalAccountDataEventType original)
    {
    }
    /// <summary>
    /// Creates a bare base value, which Dispose rejects in its default case.
    /// </summary>
    public GlobalAccountDataEventType()
    {
    }
    /// <summary>
    /// Variant with no payload; its behaviour rests entirely on the base record's native equality
    /// and hashing.
    /// </summary>
    public record Direct: GlobalAccountDataEventType, IEquatable<Direct>
{
    protected override Type EqualityContract
    {
        get
        {
            return typeof(Direct);
        }
    }

    /// <summary>
    /// With PrintMembers returning false this yields "Direct { }": the name, " { ", no members and
    /// no extra space, then "}".
    /// </summary>
    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("Direct");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    /// <summary>
    /// The base record declares no printable properties, so its compiler-generated PrintMembers
    /// writes nothing and returns false.
    /// </summary>
    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <summary>
    /// Uses the native hash from the base record unchanged, since the variant adds no fields.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <summary>
    /// ReferenceEquals short-circuits identical instances; otherwise base.Equals calls the base
    /// implementation directly, so the native comparison decides, and a null argument yields false.
    /// </summary>
    public virtual bool Equals(Direct? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }
    
    /// <summary>
    /// Used by with-expressions; nothing beyond the base needs copying.
    /// </summary>
    protected Direct(Direct original) : base(original)
    {
    }

    public Direct()
    {
    }
}
    /// <summary>
    /// Payload-free variant built exactly like Direct; ToString gives "IdentityServer { }".
    /// </summary>
    public record IdentityServer: GlobalAccountDataEventType, IEquatable<IdentityServer>
{
    protected override Type EqualityContract
    {
        get
        {
            return typeof(IdentityServer);
        }
    }

    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("IdentityServer");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <summary>
    /// Same rule as Direct: identical reference, else the native comparison through the base
    /// record.
    /// </summary>
    public virtual bool Equals(IdentityServer? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }
    
    protected IdentityServer(IdentityServer original) : base(original)
    {
    }

    public IdentityServer()
    {
    }
}
    /// <summary>
    /// Payload-free variant; ToString gives "InvitePermissionConfig { }" and equality and hashing
    /// defer to native code.
    /// </summary>
    public record InvitePermissionConfig: GlobalAccountDataEventType, IEquatable<InvitePermissionConfig>
{
    protected override Type EqualityContract
    {
        get
        {
            return typeof(InvitePermissionConfig);
        }
    }

    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("InvitePermissionConfig");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public virtual bool Equals(InvitePermissionConfig? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }
    
    protected InvitePermissionConfig(InvitePermissionConfig original) : base(original)
    {
    }

    public InvitePermissionConfig()
    {
    }
}
    /// <summary>
    /// Payload-free variant; ToString gives "IgnoredUserList { }".
    /// </summary>
    public record IgnoredUserList: GlobalAccountDataEventType, IEquatable<IgnoredUserList>
{
    protected override Type EqualityContract
    {
        get
        {
            return typeof(IgnoredUserList);
        }
    }

    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("IgnoredUserList");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public virtual bool Equals(IgnoredUserList? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }
    
    protected IgnoredUserList(IgnoredUserList original) : base(original)
    {
    }

    public IgnoredUserList()
    {
    }
}
    /// <summary>
    /// Payload-free variant; ToString gives "ImagePackRooms { }".
    /// </summary>
    public record ImagePackRooms: GlobalAccountDataEventType, IEquatable<ImagePackRooms>
{
    protected override Type EqualityContract
    {
        get
        {
            return typeof(ImagePackRooms);
        }
    }

    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("ImagePackRooms");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public virtual bool Equals(ImagePackRooms? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }
    
    protected ImagePackRooms(ImagePackRooms original) : base(original)
    {
    }

    public ImagePackRooms()
    {
    }
}
    /// <summary>
    /// Payload-free variant; ToString gives "PushRules { }".
    /// </summary>
    public record PushRules: GlobalAccountDataEventType, IEquatable<PushRules>
{
    protected override Type EqualityContract
    {
        get
        {
            return typeof(PushRules);
        }
    }

    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("PushRules");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public virtual bool Equals(PushRules? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }
    
    protected PushRules(PushRules original) : base(original)
    {
    }

    public PushRules()
    {
    }
}
    /// <summary>
    /// Payload-free variant, distinct from SecretStorageKey, which carries a string.
    /// </summary>
    public record SecretStorageDefaultKey: GlobalAccountDataEventType, IEquatable<SecretStorageDefaultKey>
{
    protected override Type EqualityContract
    {
        get
        {
            return typeof(SecretStorageDefaultKey);
        }
    }

    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("SecretStorageDefaultKey");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public virtual bool Equals(SecretStorageDefaultKey? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }
    
    protected SecretStorageDefaultKey(SecretStorageDefaultKey original) : base(original)
    {
    }

    public SecretStorageDefaultKey()
    {
    }
}
    /// <summary>
    /// Variant carrying a string payload V1, which takes part in printing, equality and hashing,
    /// and which Dispose releases.
    /// </summary>
    public record SecretStorageKey(String V1): GlobalAccountDataEventType, IEquatable<SecretStorageKey>
{
    /// <summary>
    /// The backing field is set from the primary constructor parameter; the property below reads
    /// and writes this field.
    /// </summary>
    private readonly String _v1 = V1;
    protected override Type EqualityContract
    {
        get
        {
            return typeof(SecretStorageKey);
        }
    }

    /// <summary>
    /// The init accessor lets a with-expression or object initializer replace the payload after the
    /// copy constructor has run.
    /// </summary>
    public String V1 { get => _v1; init => _v1 = value; }
    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("SecretStorageKey");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    /// <summary>
    /// The base writes nothing and returns false, so no leading ", " is added. For V1 = "abc" the
    /// full ToString is "SecretStorageKey { V1 = abc }", and the trailing space comes from
    /// returning true. A null V1 appends nothing.
    /// </summary>
    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        builder.Append("V1 = ");
        builder.Append(this.V1);
        return true;
    }

    /// <summary>
    /// Combines the native base hash with the string's hash; the multiplication wraps on overflow
    /// in the default unchecked context, and a null V1 contributes 0.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode() * -1521134295 + EqualityComparer<String>.Default.GetHashCode(this.V1);
    }

    public virtual bool Equals(SecretStorageKey? other)
    {
        // && binds tighter than ||, so after the reference check both the native base comparison
        // and V1 must match. When other is null, base.Equals returns false first and other.V1 is
        // never read.
        return ReferenceEquals(this, other) || base.Equals(other) && EqualityComparer<String>.Default.Equals(this.V1, other.V1);
    }
    
    /// <summary>
    /// Copies the payload field so that a with-expression keeps V1 unless the initializer replaces
    /// it.
    /// </summary>
    protected SecretStorageKey(SecretStorageKey original) : base(original)
    {
        this._v1 = original._v1;
    }

    /// <summary>
    /// Supports positional patterns and deconstruction such as var (v) = key.
    /// </summary>
    public void Deconstruct(out String V1)
    {
        V1 = this.V1;
    }
}
    /// <summary>
    /// Payload-free variant; ToString gives "MediaPreviewConfig { }".
    /// </summary>
    public record MediaPreviewConfig: GlobalAccountDataEventType, IEquatable<MediaPreviewConfig>
{
    protected override Type EqualityContract
    {
        get
        {
            return typeof(MediaPreviewConfig);
        }
    }

    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("MediaPreviewConfig");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public virtual bool Equals(MediaPreviewConfig? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }
    
    protected MediaPreviewConfig(MediaPreviewConfig original) : base(original)
    {
    }

    public MediaPreviewConfig()
    {
    }
}
    /// <summary>
    /// Payload-free variant, separate from MediaPreviewConfig; ToString gives
    /// "UnstableMediaPreviewConfig { }".
    /// </summary>
    public record UnstableMediaPreviewConfig: GlobalAccountDataEventType, IEquatable<UnstableMediaPreviewConfig>
{
    protected override Type EqualityContract
    {
        get
        {
            return typeof(UnstableMediaPreviewConfig);
        }
    }

    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("UnstableMediaPreviewConfig");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public virtual bool Equals(UnstableMediaPreviewConfig? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }
    
    protected UnstableMediaPreviewConfig(UnstableMediaPreviewConfig original) : base(original)
    {
    }

    public UnstableMediaPreviewConfig()
    {
    }
}
    /// <summary>
    /// Payload-free variant; ToString gives "RecentEmoji { }".
    /// </summary>
    public record RecentEmoji: GlobalAccountDataEventType, IEquatable<RecentEmoji>
{
    protected override Type EqualityContract
    {
        get
        {
            return typeof(RecentEmoji);
        }
    }

    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("RecentEmoji");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public virtual bool Equals(RecentEmoji? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }
    
    protected RecentEmoji(RecentEmoji original) : base(original)
    {
    }

    public RecentEmoji()
    {
    }
}
    /// <summary>
    /// Payload-free variant; ToString gives "KeyBackup { }".
    /// </summary>
    public record KeyBackup: GlobalAccountDataEventType, IEquatable<KeyBackup>
{
    protected override Type EqualityContract
    {
        get
        {
            return typeof(KeyBackup);
        }
    }

    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("KeyBackup");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public virtual bool Equals(KeyBackup? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }
    
    protected KeyBackup(KeyBackup original) : base(original)
    {
    }

    public KeyBackup()
    {
    }
}
    /// <summary>
    /// Variant for event kinds outside the named set, carrying a PrivateString payload that Dispose
    /// releases.
    /// </summary>
    public record Custom(PrivateString V1): GlobalAccountDataEventType, IEquatable<Custom>
{
    /// <summary>
    /// Initialized from the primary constructor parameter and read and written by the V1 property.
    /// </summary>
    private readonly PrivateString _v1 = V1;
    protected override Type EqualityContract
    {
        get
        {
            return typeof(Custom);
        }
    }

    public PrivateString V1 { get => _v1; init => _v1 = value; }
    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("Custom");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    /// <summary>
    /// Same layout as SecretStorageKey: no leading separator, then "V1 = " followed by the payload
    /// as StringBuilder.Append(object) renders it.
    /// </summary>
    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        builder.Append("V1 = ");
        builder.Append(this.V1);
        return true;
    }

    public override int GetHashCode()
    {
        // Mixes the native base hash with the default comparer's hash of the PrivateString,
        // wrapping on overflow.
        return base.GetHashCode() * -1521134295 + EqualityComparer<PrivateString>.Default.GetHashCode(this.V1);
    }

    public virtual bool Equals(Custom? other)
    {
        // Requires the native base comparison to succeed and the default comparer to find both
        // payloads equal; a null other stops at base.Equals.
        return ReferenceEquals(this, other) || base.Equals(other) && EqualityComparer<PrivateString>.Default.Equals(this.V1, other.V1);
    }
    
    /// <summary>
    /// Carries the payload reference over to the copy made by a with-expression.
    /// </summary>
    protected Custom(Custom original) : base(original)
    {
        this._v1 = original._v1;
    }

    /// <summary>
    /// Enables positional deconstruction of the PrivateString payload.
    /// </summary>
    public void Deconstruct(out PrivateString V1)
    {
        V1 = this.V1;
    }
}
}
}
