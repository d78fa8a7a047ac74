/*
 * Defines five immutable records, each with a converter built on FfiConverterRustBuffer that moves
 * it through a BigEndianStream. Every record implements value equality over its backing fields
 * plus an EqualityContract type check, a multiply-and-add hash, a ToString listing its properties,
 * a copy constructor used by `with`, and mostly Deconstruct. Each converter delegates field by
 * field to a per-field converter instance. Its Read, AllocationSize and Write visit the fields in
 * the same order, and that order must match on both sides. The converters keep no state and are
 * reached through their static INSTANCE fields.
 */
using Timer = System.Threading.Timer;

namespace uniffi.matrix_sdk_ffi;

/// <summary>
/// Four optional values describing a gallery upload; any of them may be null, and a null field
/// still takes part in equality and serialization.
/// </summary>
internal record GalleryUploadParameters : System.IEquatable<GalleryUploadParameters>
{
    /// <summary>
    /// Readonly backing field; the init accessor below is the only way it changes after
    /// construction, and only while an object initializer or `with` runs.
    /// </summary>
    private readonly string? caption;
    private readonly FormattedBody? formattedCaption;
    private readonly Mentions? mentions;
    private readonly string? inReplyTo;

    /// <summary>
    /// Stores each argument as given, with no null checks or validation.
    /// </summary>
    public GalleryUploadParameters(string? Caption, FormattedBody? FormattedCaption, Mentions? Mentions, string? InReplyTo)
    {
        caption = Caption;
        formattedCaption = FormattedCaption;
        mentions = Mentions;
        inReplyTo = InReplyTo;
    }

    /// <summary>
    /// Equals compares this between both sides, so an instance of a derived record never equals a
    /// base instance with the same field values.
    /// </summary>
    protected virtual System.Type EqualityContract => typeof(GalleryUploadParameters);
    public string? Caption { get => caption; init => caption = value; }
    public FormattedBody? FormattedCaption { get => formattedCaption; init => formattedCaption = value; }
    public Mentions? Mentions { get => mentions; init => mentions = value; }
    public string? InReplyTo { get => inReplyTo; init => inReplyTo = value; }

    /// <summary>
    /// Produces "GalleryUploadParameters { Caption = hi, FormattedCaption = , ... }"; a null
    /// property appends nothing after its "=".
    /// </summary>
    public override string ToString()
    {
        var s = new System.Text.StringBuilder();
        s.Append("GalleryUploadParameters");
        s.Append(" { ");
        // PrintMembers returns true when it wrote members, which adds the space before the closing
        // brace.
        if (PrintMembers(s))
        {
            s.Append(' ');
        }
        s.Append('}');
        return s.ToString();
    }

    protected virtual bool PrintMembers(System.Text.StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException instead of overflowing the stack when member
        // ToString calls nest very deeply.
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();

        builder.Append("Caption = ");
        builder.Append(Caption);
        builder.Append(", FormattedCaption = ");
        builder.Append(FormattedCaption);
        builder.Append(", Mentions = ");
        builder.Append(Mentions);
        builder.Append(", InReplyTo = ");
        builder.Append(InReplyTo);
        return true;
    }

    /// <summary>
    /// Starts at 0 and, for each value in turn, multiplies the running hash by the constant and
    /// adds the value's hash, wrapping on overflow in the default unchecked context. The result
    /// depends on field order, so it must visit the same fields that Equals compares.
    /// </summary>
    public override int GetHashCode()
    {
        var hash = 0;
        // Folding in the type's hash keeps the result consistent with the EqualityContract check
        // in Equals.
        hash = hash * -1521134295 + System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract);
        hash = hash * -1521134295 + System.Collections.Generic.EqualityComparer<string?>.Default.GetHashCode(caption);
        hash = hash * -1521134295 + System.Collections.Generic.EqualityComparer<FormattedBody?>.Default.GetHashCode(formattedCaption);
        hash = hash * -1521134295 + System.Collections.Generic.EqualityComparer<Mentions?>.Default.GetHashCode(mentions);
        hash = hash * -1521134295 + System.Collections.Generic.EqualityComparer<string?>.Default.GetHashCode(inReplyTo);
        return hash;
    }

    /// <summary>
    /// Returns true at once for the same reference and false for null. Otherwise it checks the
    /// contract type, then each field through the default comparer, stopping at the first mismatch.
    /// </summary>
    public virtual bool Equals(GalleryUploadParameters? other)
    {
        return (object)this == other || (other is not null
            && EqualityContract == other.EqualityContract
            && System.Collections.Generic.EqualityComparer<string?>.Default.Equals(caption, other.caption)
            && System.Collections.Generic.EqualityComparer<FormattedBody?>.Default.Equals(formattedCaption, other.formattedCaption)
            && System.Collections.Generic.EqualityComparer<Mentions?>.Default.Equals(mentions, other.mentions)
            && System.Collections.Generic.EqualityComparer<string?>.Default.Equals(inReplyTo, other.inReplyTo));
    }

    /// <summary>
    /// Copy constructor that `with` expressions call; it copies references, so FormattedCaption and
    /// Mentions objects are shared with the original.
    /// </summary>
    protected GalleryUploadParameters(GalleryUploadParameters original)
    {
        caption = original.caption;
        formattedCaption = original.formattedCaption;
        mentions = original.mentions;
        inReplyTo = original.inReplyTo;
    }

    /// <summary>
    /// Supports positional deconstruction such as `var (caption, formatted, mentions, replyTo) =
    /// p;`, returning the properties in constructor order.
    /// </summary>
    public void Deconstruct(out string? Caption, out FormattedBody? FormattedCaption, out Mentions? Mentions, out string? InReplyTo)
    {
        Caption = this.Caption;
        FormattedCaption = this.FormattedCaption;
        Mentions = this.Mentions;
        InReplyTo = this.InReplyTo;
    }
}

internal class FfiConverterTypeGalleryUploadParameters : FfiConverterRustBuffer<GalleryUploadParameters> {
    /// <summary>
    /// The argument order fixes the read order: caption, formatted caption, mentions, reply target.
    /// The two optional strings use the same converter, so swapping their positions would compile
    /// yet assign the wrong values.
    /// </summary>
    public override GalleryUploadParameters Read(BigEndianStream stream)
    {
        return new GalleryUploadParameters(
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalTypeFormattedBody.INSTANCE.Read(stream),
            FfiConverterOptionalTypeMentions.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Byte count needed to write the value, computed as the sum of each field converter's size for
    /// the same four fields that Write emits.
    /// </summary>
    public override int AllocationSize(GalleryUploadParameters value)
    {
        return 
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.Caption)
            + FfiConverterOptionalTypeFormattedBody.INSTANCE.AllocationSize(value.FormattedCaption)
            + FfiConverterOptionalTypeMentions.INSTANCE.AllocationSize(value.Mentions)
            + FfiConverterOptionalString.INSTANCE.AllocationSize(value.InReplyTo);
    }

    /// <summary>
    /// Writes in exactly the order Read consumes; adding a field means changing Read,
    /// AllocationSize and Write together.
    /// </summary>
    public override void Write(GalleryUploadParameters value, BigEndianStream stream)
    {
            FfiConverterOptionalString.INSTANCE.Write(value.Caption, stream);
            FfiConverterOptionalTypeFormattedBody.INSTANCE.Write(value.FormattedCaption, stream);
            FfiConverterOptionalTypeMentions.INSTANCE.Write(value.Mentions, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.InReplyTo, stream);
    }
    
    /// <summary>
    /// Single shared converter used the same way this file uses the field converters, through
    /// INSTANCE.
    /// </summary>
    public static FfiConverterTypeGalleryUploadParameters INSTANCE = new FfiConverterTypeGalleryUploadParameters();
}




/// <summary>
/// Pusher settings: a URL that is always present, plus an optional format and an optional default
/// payload.
/// </summary>
internal record HttpPusherData : System.IEquatable<HttpPusherData>
{
    private readonly string url;
    private readonly PushFormat? format;
    private readonly string? defaultPayload;

    /// <summary>
    /// Url is declared non-nullable, but nothing here rejects a null argument.
    /// </summary>
    public HttpPusherData(string Url, PushFormat? Format, string? DefaultPayload)
    {
        url = Url;
        format = Format;
        defaultPayload = DefaultPayload;
    }

    protected virtual System.Type EqualityContract => typeof(HttpPusherData);
    public string Url { get => url; init => url = value; }
    public PushFormat? Format { get => format; init => format = value; }
    public string? DefaultPayload { get => defaultPayload; init => defaultPayload = value; }

    /// <summary>
    /// With Format and DefaultPayload null, the output is "HttpPusherData { Url = u, Format = ,
    /// DefaultPayload =  }".
    /// </summary>
    public override string ToString()
    {
        var s = new System.Text.StringBuilder();
        s.Append("HttpPusherData");
        s.Append(" { ");
        if (PrintMembers(s))
        {
            s.Append(' ');
        }
        s.Append('}');
        return s.ToString();
    }

    protected virtual bool PrintMembers(System.Text.StringBuilder builder)
    {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();

        builder.Append("Url = ");
        builder.Append(Url);
        builder.Append(", Format = ");
        builder.Append(Format);
        builder.Append(", DefaultPayload = ");
        builder.Append(DefaultPayload);
        return true;
    }

    /// <summary>
    /// Same combining scheme as the other records, over the contract type, url, format and default
    /// payload, in that order.
    /// </summary>
    public override int GetHashCode()
    {
        var hash = 0;
        hash = hash * -1521134295 + System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract);
        hash = hash * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(url);
        hash = hash * -1521134295 + System.Collections.Generic.EqualityComparer<PushFormat?>.Default.GetHashCode(format);
        hash = hash * -1521134295 + System.Collections.Generic.EqualityComparer<string?>.Default.GetHashCode(defaultPayload);
        return hash;
    }

    /// <summary>
    /// Format is compared through the nullable comparer, so two null formats count as equal.
    /// </summary>
    public virtual bool Equals(HttpPusherData? other)
    {
        return (object)this == other || (other is not null
            && EqualityContract == other.EqualityContract
            && System.Collections.Generic.EqualityComparer<string>.Default.Equals(url, other.url)
            && System.Collections.Generic.EqualityComparer<PushFormat?>.Default.Equals(format, other.format)
            && System.Collections.Generic.EqualityComparer<string?>.Default.Equals(defaultPayload, other.defaultPayload));
    }

    /// <summary>
    /// Used by `with`; it copies the three fields as they are.
    /// </summary>
    protected HttpPusherData(HttpPusherData original)
    {
        url = original.url;
        format = original.format;
        defaultPayload = original.defaultPayload;
    }

    public void Deconstruct(out string Url, out PushFormat? Format, out string? DefaultPayload)
    {
        Url = this.Url;
        Format = this.Format;
        DefaultPayload = this.DefaultPayload;
    }
}

internal class FfiConverterTypeHttpPusherData : FfiConverterRustBuffer<HttpPusherData> {
    /// <summary>
    /// Url is read with the plain string converter and the other two fields with optional
    /// converters; the order and the kind of converter must both match Write.
    /// </summary>
    public override HttpPusherData Read(BigEndianStream stream)
    {
        return new HttpPusherData(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterOptionalTypePushFormat.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Sums the plain string size for Url with the optional sizes for Format and DefaultPayload.
    /// </summary>
    public override int AllocationSize(HttpPusherData value)
    {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.Url)
            + FfiConverterOptionalTypePushFormat.INSTANCE.AllocationSize(value.Format)
            + FfiConverterOptionalString.INSTANCE.AllocationSize(value.DefaultPayload);
    }

    /// <summary>
    /// Emits Url, then Format, then DefaultPayload, the order Read expects.
    /// </summary>
    public override void Write(HttpPusherData value, BigEndianStream stream)
    {
            FfiConverterString.INSTANCE.Write(value.Url, stream);
            FfiConverterOptionalTypePushFormat.INSTANCE.Write(value.Format, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.DefaultPayload, stream);
    }
    
    public static FfiConverterTypeHttpPusherData INSTANCE = new FfiConverterTypeHttpPusherData();
}




/// <summary>
/// Pairs a user id with the identity state from uniffi.matrix_sdk_crypto that the user changed to;
/// neither field is optional.
/// </summary>
internal record IdentityStatusChange : System.IEquatable<IdentityStatusChange>
{
    private readonly string userId;
    private readonly uniffi.matrix_sdk_crypto.IdentityState changedTo;

    /// <summary>
    /// Takes the state as a value from the other namespace's type and stores it unchanged.
    /// </summary>
    public IdentityStatusChange(string UserId, uniffi.matrix_sdk_crypto.IdentityState ChangedTo)
    {
        userId = UserId;
        changedTo = ChangedTo;
    }

    protected virtual System.Type EqualityContract => typeof(IdentityStatusChange);
    public string UserId { get => userId; init => userId = value; }
    public uniffi.matrix_sdk_crypto.IdentityState ChangedTo { get => changedTo; init => changedTo = value; }

    /// <summary>
    /// Yields "IdentityStatusChange { UserId = ..., ChangedTo = ... }", with ChangedTo formatted by
    /// its own ToString.
    /// </summary>
    public override string ToString()
    {
        var s = new System.Text.StringBuilder();
        s.Append("IdentityStatusChange");
        s.Append(" { ");
        if (PrintMembers(s))
        {
            s.Append(' ');
        }
        s.Append('}');
        return s.ToString();
    }

    protected virtual bool PrintMembers(System.Text.StringBuilder builder)
    {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();

        builder.Append("UserId = ");
        builder.Append(UserId);
        builder.Append(", ChangedTo = ");
        builder.Append(ChangedTo);
        return true;
    }

    /// <summary>
    /// Combines the contract type, userId and changedTo, so two changes for the same user with
    /// different states usually hash differently.
    /// </summary>
    public override int GetHashCode()
    {
        var hash = 0;
        hash = hash * -1521134295 + System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract);
        hash = hash * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(userId);
        hash = hash * -1521134295 + System.Collections.Generic.EqualityComparer<uniffi.matrix_sdk_crypto.IdentityState>.Default.GetHashCode(changedTo);
        return hash;
    }

    /// <summary>
    /// Equal only when both the user id and the new state match, and both instances have the same
    /// contract type.
    /// </summary>
    public virtual bool Equals(IdentityStatusChange? other)
    {
        return (object)this == other || (other is not null
            && EqualityContract == other.EqualityContract
            && System.Collections.Generic.EqualityComparer<string>.Default.Equals(userId, other.userId)
            && System.Collections.Generic.EqualityComparer<uniffi.matrix_sdk_crypto.IdentityState>.Default.Equals(changedTo, other.changedTo));
    }

    protected IdentityStatusChange(IdentityStatusChange original)
    {
        userId = original.userId;
        changedTo = original.changedTo;
    }

    public void Deconstruct(out string UserId, out uniffi.matrix_sdk_crypto.IdentityState ChangedTo)
    {
        UserId = this.UserId;
        ChangedTo = this.ChangedTo;
    }
}

internal class FfiConverterTypeIdentityStatusChange : FfiConverterRustBuffer<IdentityStatusChange> {
    /// <summary>
    /// Reads the user id string first and then the state through FfiConverterTypeIdentityState, the
    /// order Write uses.
    /// </summary>
    public override IdentityStatusChange Read(BigEndianStream stream)
    {
        return new IdentityStatusChange(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterTypeIdentityState.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Total size is the string's size plus the state converter's size.
    /// </summary>
    public override int AllocationSize(IdentityStatusChange value)
    {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.UserId)
            + FfiConverterTypeIdentityState.INSTANCE.AllocationSize(value.ChangedTo);
    }

    public override void Write(IdentityStatusChange value, BigEndianStream stream)
    {
            FfiConverterString.INSTANCE.Write(value.UserId, stream);
            FfiConverterTypeIdentityState.INSTANCE.Write(value.ChangedTo, stream);
    }
    
    public static FfiConverterTypeIdentityStatusChange INSTANCE = new FfiConverterTypeIdentityStatusChange();
}




/// <summary>
/// A record with no fields, so every IgnoredUser of this exact type equals every other.
/// </summary>
internal record IgnoredUser : System.IEquatable<IgnoredUser>
{
    
    public IgnoredUser() {
    }

    /// <summary>
    /// With no fields, this contract type is the only thing Equals and GetHashCode look at.
    /// </summary>
    protected virtual System.Type EqualityContract => typeof(IgnoredUser);

    /// <summary>
    /// Since PrintMembers returns false, no extra space is added and the result is "IgnoredUser {
    /// }".
    /// </summary>
    public override string ToString()
    {
        var s = new System.Text.StringBuilder();
        s.Append("IgnoredUser");
        s.Append(" { ");
        if (PrintMembers(s))
        {
            s.Append(' ');
        }
        s.Append('}');
        return s.ToString();
    }

    /// <summary>
    /// Returning false tells ToString there were no members to print.
    /// </summary>
    protected virtual bool PrintMembers(System.Text.StringBuilder builder)
    {
        return false;
    }

    /// <summary>
    /// Trace: 0 times the constant is 0, plus the type's hash, so the result is just the hash of
    /// typeof(IgnoredUser).
    /// </summary>
    public override int GetHashCode()
    {
        var hash = 0;
        hash = hash * -1521134295 + System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract);
        return hash;
    }

    public virtual bool Equals(IgnoredUser? other)
    {
        return (object)this == other || (other is not null
            && EqualityContract == other.EqualityContract);
    }

    /// <summary>
    /// Nothing to copy; it exists so `with` works on this record.
    /// </summary>
    protected IgnoredUser(IgnoredUser original)
    {
    }
}

/// <summary>
/// Serializes IgnoredUser as zero bytes, so it adds nothing to the stream in either direction.
/// </summary>
internal class FfiConverterTypeIgnoredUser : FfiConverterRustBuffer<IgnoredUser> {
    /// <summary>
    /// Consumes nothing from the stream and returns a fresh instance.
    /// </summary>
    public override IgnoredUser Read(BigEndianStream stream)
    {
        return new IgnoredUser();
    }

    /// <summary>
    /// Matches Write, which emits no bytes.
    /// </summary>
    public override int AllocationSize(IgnoredUser value)
    {
        return 0;
    }

    public override void Write(IgnoredUser value, BigEndianStream stream)
    {
    }
    
    public static FfiConverterTypeIgnoredUser INSTANCE = new FfiConverterTypeIgnoredUser();
}




/// <summary>
/// Optional metadata for an image: dimensions, MIME type, size, thumbnail info and source, blurhash
/// and an animation flag. It is also disposable.
/// </summary>
internal record ImageInfo : System.IDisposable, System.IEquatable<ImageInfo>
{
    private readonly ulong? height;
    private readonly ulong? width;
    private readonly string? mimetype;
    private readonly ulong? size;
    private readonly ThumbnailInfo? thumbnailInfo;
    private readonly MediaSource? thumbnailSource;
    private readonly string? blurhash;
    /// <summary>
    /// Nullable bool, so "unknown" (null) is distinct from false in equality and on the stream.
    /// </summary>
    private readonly bool? isAnimated;

    public ImageInfo(ulong? Height, ulong? Width, string? Mimetype, ulong? Size, ThumbnailInfo? ThumbnailInfo, MediaSource? ThumbnailSource, string? Blurhash, bool? IsAnimated)
    {
        height = Height;
        width = Width;
        mimetype = Mimetype;
        size = Size;
        thumbnailInfo = ThumbnailInfo;
        thumbnailSource = ThumbnailSource;
        blurhash = Blurhash;
        isAnimated = IsAnimated;
    }

    protected virtual System.Type EqualityContract => typeof(ImageInfo);
    public ulong? Height { get => height; init => height = value; }
    public ulong? Width { get => width; init => width = value; }
    public string? Mimetype { get => mimetype; init => mimetype = value; }
    public ulong? Size { get => size; init => size = value; }
    public ThumbnailInfo? ThumbnailInfo { get => thumbnailInfo; init => thumbnailInfo = value; }
    public MediaSource? ThumbnailSource { get => thumbnailSource; init => thumbnailSource = value; }
    public string? Blurhash { get => blurhash; init => blurhash = value; }
    public bool? IsAnimated { get => isAnimated; init => isAnimated = value; }

    /// <summary>
    /// Disposes through FFIObjectUtil.DisposeAll with all eight properties. A `with` copy shares
    /// the ThumbnailInfo and MediaSource references, so disposing either instance reaches the same
    /// objects.
    /// </summary>
    public void Dispose()
    {
        FFIObjectUtil.DisposeAll(Height, Width, Mimetype, Size, ThumbnailInfo, ThumbnailSource, Blurhash, IsAnimated);
    }

    public override string ToString()
    {
        var s = new System.Text.StringBuilder();
        s.Append("ImageInfo");
        s.Append(" { ");
        if (PrintMembers(s))
        {
            s.Append(' ');
        }
        s.Append('}');
        return s.ToString();
    }

    /// <summary>
    /// Same format as the other records, over the eight properties in declaration order; null
    /// values print as empty.
    /// </summary>
    protected virtual bool PrintMembers(System.Text.StringBuilder builder)
    {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();

        builder.Append("Height = ");
        builder.Append(Height);
        builder.Append(", Width = ");
        builder.Append(Width);
        builder.Append(", Mimetype = ");
        builder.Append(Mimetype);
        builder.Append(", Size = ");
        builder.Append(Size);
        builder.Append(", ThumbnailInfo = ");
        builder.Append(ThumbnailInfo);
        builder.Append(", ThumbnailSource = ");
        builder.Append(ThumbnailSource);
        builder.Append(", Blurhash = ");
        builder.Append(Blurhash);
        builder.Append(", IsAnimated = ");
        builder.Append(IsAnimated);
        return true;
    }

    /// <summary>
    /// Folds in eight field hashes after the contract type, in declaration order, matching the
    /// fields Equals compares.
    /// </summary>
    public override int GetHashCode()
    {
        var hash = 0;
        hash = hash * -1521134295 + System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract);
        hash = hash * -1521134295 + System.Collections.Generic.EqualityComparer<ulong?>.Default.GetHashCode(height);
        hash = hash * -1521134295 + System.Collections.Generic.EqualityComparer<ulong?>.Default.GetHashCode(width);
        hash = hash * -1521134295 + System.Collections.Generic.EqualityComparer<string?>.Default.GetHashCode(mimetype);
        hash = hash * -1521134295 + System.Collections.Generic.EqualityComparer<ulong?>.Default.GetHashCode(size);
        hash = hash * -1521134295 + System.Collections.Generic.EqualityComparer<ThumbnailInfo?>.Default.GetHashCode(thumbnailInfo);
        hash = hash * -1521134295 + System.Collections.Generic.EqualityComparer<MediaSource?>.Default.GetHashCode(thumbnailSource);
        hash = hash * -1521134295 + System.Collections.Generic.EqualityComparer<string?>.Default.GetHashCode(blurhash);
        hash = hash * -1521134295 + System.Collections.Generic.EqualityComparer<bool?>.Default.GetHashCode(isAnimated);
        return hash;
    }

    /// <summary>
    /// Thumbnail info and source are compared through their default comparers, so the outcome
    /// depends on those types' own Equals.
    /// </summary>
    public virtual bool Equals(ImageInfo? other)
    {
        return (object)this == other || (other is not null
            && EqualityContract == other.EqualityContract
            && System.Collections.Generic.EqualityComparer<ulong?>.Default.Equals(height, other.height)
            && System.Collections.Generic.EqualityComparer<ulong?>.Default.Equals(width, other.width)
            && System.Collections.Generic.EqualityComparer<string?>.Default.Equals(mimetype, other.mimetype)
            && System.Collections.Generic.EqualityComparer<ulong?>.Default.Equals(size, other.size)
            && System.Collections.Generic.EqualityComparer<ThumbnailInfo?>.Default.Equals(thumbnailInfo, other.thumbnailInfo)
            && System.Collections.Generic.EqualityComparer<MediaSource?>.Default.Equals(thumbnailSource, other.thumbnailSource)
            && System.Collections.Generic.EqualityComparer<string?>.Default.Equals(blurhash, other.blurhash)
            && System.Collections.Generic.EqualityComparer<bool?>.Default.Equals(isAnimated, other.isAnimated));
    }

    /// <summary>
    /// Shallow copy used by `with`: value fields are copied, and reference fields point at the same
    /// objects.
    /// </summary>
    protected ImageInfo(ImageInfo original)
    {
        height = original.height;
        width = original.width;
        mimetype = original.mimetype;
        size = original.size;
        thumbnailInfo = original.thumbnailInfo;
        thumbnailSource = original.thumbnailSource;
        blurhash = original.blurhash;
        isAnimated = original.isAnimated;
    }

    public void Deconstruct(out ulong? Height, out ulong? Width, out string? Mimetype, out ulong? Size, out ThumbnailInfo? ThumbnailInfo, out MediaSource? ThumbnailSource, out string? Blurhash, out bool? IsAnimated)
    {
        Height = this.Height;
        Width = this.Width;
        Mimetype = this.Mimetype;
        Size = this.Size;
        ThumbnailInfo = this.ThumbnailInfo;
        ThumbnailSource = this.ThumbnailSource;
        Blurhash = this.Blurhash;
        IsAnimated = this.IsAnimated;
    }
}

internal class FfiConverterTypeImageInfo : FfiConverterRustBuffer<ImageInfo> {
    /// <summary>
    /// Three optional UInt64 reads fill Height, Width and Size by position alone. Reordering them
    /// or the Write calls would silently swap the dimensions and the size without any error.
    /// </summary>
    public override ImageInfo Read(BigEndianStream stream)
    {
        return new ImageInfo(
            FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            FfiConverterOptionalTypeThumbnailInfo.INSTANCE.Read(stream),
            FfiConverterOptionalTypeMediaSource.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalBoolean.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Sum of the eight optional field sizes, in the same order Write uses.
    /// </summary>
    public override int AllocationSize(ImageInfo value)
    {
        return 
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.Height)
            + FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.Width)
            + FfiConverterOptionalString.INSTANCE.AllocationSize(value.Mimetype)
            + FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.Size)
            + FfiConverterOptionalTypeThumbnailInfo.INSTANCE.AllocationSize(value.ThumbnailInfo)
            + FfiConverterOptionalTypeMediaSource.INSTANCE.AllocationSize(value.ThumbnailSource)
            + FfiConverterOptionalString.INSTANCE.AllocationSize(value.Blurhash)
            + FfiConverterOptionalBoolean.INSTANCE.AllocationSize(value.IsAnimated);
    }

    /// <summary>
    /// Write order: height, width, MIME type, size, thumbnail info, thumbnail source, blurhash,
    /// animation flag.
    /// </summary>
    public override void Write(ImageInfo value, BigEndianStream stream)
    {
            FfiConverterOptionalUInt64.INSTANCE.Write(value.Height, stream);
            FfiConverterOptionalUInt64.INSTANCE.Write(value.Width, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.Mimetype, stream);
            FfiConverterOptionalUInt64.INSTANCE.Write(value.Size, stream);
            FfiConverterOptionalTypeThumbnailInfo.INSTANCE.Write(value.ThumbnailInfo, stream);
            FfiConverterOptionalTypeMediaSource.INSTANCE.Write(value.ThumbnailSource, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.Blurhash, stream);
            FfiConverterOptionalBoolean.INSTANCE.Write(value.IsAnimated, stream);
    }
    
    /// <summary>
    /// Shared converter instance for ImageInfo.
    /// </summary>
    public static FfiConverterTypeImageInfo INSTANCE = new FfiConverterTypeImageInfo();
}
