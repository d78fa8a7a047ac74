/*
 * Mirrors several records as immutable C# records and pairs each with a singleton converter that
 * turns it into a byte layout on a BigEndianStream and back. Each converter's Write emits the
 * record's fields one after another through the per-field converters, and its Read consumes them
 * in that same order to rebuild the record. AllocationSize adds up the per-field sizes, giving the
 * byte count the same Write emits. Only ThreadListItemEvent is disposable, and it hands its fields
 * to FFIObjectUtil.DisposeAll. The other records hold only plain values or references and have no
 * teardown.
 */
using System;

namespace uniffi.matrix_sdk_ffi;

/// <summary>
/// Equality is the record's value equality over its six properties. A `with` copy shares the same
/// SenderProfile and Content references, so disposing either copy passes those same objects to
/// DisposeAll.
/// </summary>
internal record ThreadListItemEvent : IDisposable, IEquatable<ThreadListItemEvent>
{
    public ThreadListItemEvent(string EventId, ulong Timestamp, string Sender, ProfileDetails SenderProfile, bool IsOwn, TimelineItemContent? Content)
    {
        this.EventId = EventId;
        this.Timestamp = Timestamp;
        this.Sender = Sender;
        this.SenderProfile = SenderProfile;
        this.IsOwn = IsOwn;
        this.Content = Content;
    }

    public string EventId { get; init; }
    public ulong Timestamp { get; init; }
    public string Sender { get; init; }
    public ProfileDetails SenderProfile { get; init; }
    public bool IsOwn { get; init; }
    public TimelineItemContent? Content { get; init; }
    /// <summary>
    /// Passes every property, value types included, to FFIObjectUtil.DisposeAll, leaving it to
    /// decide which of them need releasing. After this call the record still holds the same
    /// references and compares equal as before.
    /// </summary>
    public void Dispose()
    {
        FFIObjectUtil.DisposeAll(EventId, Timestamp, Sender, SenderProfile, IsOwn, Content);
    }

    /// <summary>
    /// Lets callers write `var (id, ts, sender, profile, isOwn, content) = item;`, with out
    /// parameters in the same order as the constructor.
    /// </summary>
    public void Deconstruct(out string EventId, out ulong Timestamp, out string Sender, out ProfileDetails SenderProfile, out bool IsOwn, out TimelineItemContent? Content)
    {
        EventId = this.EventId;
        Timestamp = this.Timestamp;
        Sender = this.Sender;
        SenderProfile = this.SenderProfile;
        IsOwn = this.IsOwn;
        Content = this.Content;
    }
}

/// <summary>
/// The field order is the record's constructor order, and Read, AllocationSize and Write must all
/// keep it. If Write put Sender before Timestamp while Read still read a ulong second, the
/// following fields would be decoded from the wrong bytes.
/// </summary>
internal class FfiConverterTypeThreadListItemEvent : FfiConverterRustBuffer<ThreadListItemEvent>
{
    /// <summary>
    /// Shared by all callers; the converter holds no per-call state, so one instance serves every
    /// Read and Write.
    /// </summary>
    public static FfiConverterTypeThreadListItemEvent INSTANCE = new FfiConverterTypeThreadListItemEvent();

    /// <summary>
    /// The constructor arguments are evaluated left to right, which is what makes the stream be
    /// consumed in field order: EventId string, Timestamp ulong, Sender string, profile, IsOwn
    /// bool, then the optional Content.
    /// </summary>
    public override ThreadListItemEvent Read(BigEndianStream stream)
    {
        return new ThreadListItemEvent(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterTypeProfileDetails.INSTANCE.Read(stream),
            FfiConverterBoolean.INSTANCE.Read(stream),
            FfiConverterOptionalTypeTimelineItemContent.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Sums the six field sizes in the same order as Write, so the result equals the bytes Write
    /// will emit for this value. A missing Content is sized by the optional converter, not skipped.
    /// </summary>
    public override int AllocationSize(ThreadListItemEvent value)
    {
        return FfiConverterString.INSTANCE.AllocationSize(value.EventId) + FfiConverterUInt64.INSTANCE.AllocationSize(value.Timestamp) + FfiConverterString.INSTANCE.AllocationSize(value.Sender) + FfiConverterTypeProfileDetails.INSTANCE.AllocationSize(value.SenderProfile) + FfiConverterBoolean.INSTANCE.AllocationSize(value.IsOwn) + FfiConverterOptionalTypeTimelineItemContent.INSTANCE.AllocationSize(value.Content);
    }

    /// <summary>
    /// Each write appends to the stream in turn. Reordering these lines without changing Read in
    /// step breaks decoding.
    /// </summary>
    public override void Write(ThreadListItemEvent value, BigEndianStream stream)
    {
        FfiConverterString.INSTANCE.Write(value.EventId, stream);
        FfiConverterUInt64.INSTANCE.Write(value.Timestamp, stream);
        FfiConverterString.INSTANCE.Write(value.Sender, stream);
        FfiConverterTypeProfileDetails.INSTANCE.Write(value.SenderProfile, stream);
        FfiConverterBoolean.INSTANCE.Write(value.IsOwn, stream);
        // Content is nullable, so it goes through the optional converter, which handles a missing
        // value as well as a present one.
        FfiConverterOptionalTypeTimelineItemContent.INSTANCE.Write(value.Content, stream);
    }
}

/// <summary>
/// Carries a single flag. Two instances are equal exactly when their Automatic values match.
/// </summary>
internal record ThreadSubscription : IEquatable<ThreadSubscription>
{
    public ThreadSubscription(bool Automatic)
    {
        this.Automatic = Automatic;
    }

    public bool Automatic { get; init; }

    public void Deconstruct(out bool Automatic)
    {
        Automatic = this.Automatic;
    }
}

/// <summary>
/// The layout is just the one boolean, so Read, AllocationSize and Write each delegate to
/// FfiConverterBoolean.
/// </summary>
internal class FfiConverterTypeThreadSubscription : FfiConverterRustBuffer<ThreadSubscription>
{
    public static FfiConverterTypeThreadSubscription INSTANCE = new FfiConverterTypeThreadSubscription();

    public override ThreadSubscription Read(BigEndianStream stream)
    {
        return new ThreadSubscription(
            FfiConverterBoolean.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(ThreadSubscription value)
    {
        return FfiConverterBoolean.INSTANCE.AllocationSize(value.Automatic);
    }

    public override void Write(ThreadSubscription value, BigEndianStream stream)
    {
        FfiConverterBoolean.INSTANCE.Write(value.Automatic, stream);
    }
}

/// <summary>
/// Every field is nullable, so a thumbnail with no known dimensions, type or size is still a valid
/// value with all four properties null.
/// </summary>
internal record ThumbnailInfo : IEquatable<ThumbnailInfo>
{
    public ThumbnailInfo(ulong? Height, ulong? Width, string? Mimetype, ulong? Size)
    {
        this.Height = Height;
        this.Width = Width;
        this.Mimetype = Mimetype;
        this.Size = Size;
    }

    public ulong? Height { get; init; }
    public ulong? Width { get; init; }
    public string? Mimetype { get; init; }
    public ulong? Size { get; init; }

    public void Deconstruct(out ulong? Height, out ulong? Width, out string? Mimetype, out ulong? Size)
    {
        Height = this.Height;
        Width = this.Width;
        Mimetype = this.Mimetype;
        Size = this.Size;
    }
}

internal class FfiConverterTypeThumbnailInfo : FfiConverterRustBuffer<ThumbnailInfo>
{
    public static FfiConverterTypeThumbnailInfo INSTANCE = new FfiConverterTypeThumbnailInfo();

    /// <summary>
    /// Reads Height, Width, Mimetype and Size in that order. Height and Width share a converter
    /// type, so swapping them in only one of Read or Write would go unnoticed in the stream and
    /// silently exchange the two values.
    /// </summary>
    public override ThumbnailInfo Read(BigEndianStream stream)
    {
        return new ThumbnailInfo(
            FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalUInt64.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Each nullable field is sized by its optional converter, so the total counts an entry even
    /// for a null field.
    /// </summary>
    public override int AllocationSize(ThumbnailInfo value)
    {
        return FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.Height) + FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.Width) + FfiConverterOptionalString.INSTANCE.AllocationSize(value.Mimetype) + FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.Size);
    }

    public override void Write(ThumbnailInfo value, BigEndianStream stream)
    {
        FfiConverterOptionalUInt64.INSTANCE.Write(value.Height, stream);
        FfiConverterOptionalUInt64.INSTANCE.Write(value.Width, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.Mimetype, stream);
        FfiConverterOptionalUInt64.INSTANCE.Write(value.Size, stream);
    }
}

/// <summary>
/// Groups six settings that travel together. The read-receipt tracking type comes from the
/// uniffi.matrix_sdk_ui namespace, while its converter is referenced here without a namespace
/// prefix.
/// </summary>
internal record TimelineConfiguration : IEquatable<TimelineConfiguration>
{
    public TimelineConfiguration(TimelineFocus Focus, TimelineFilter Filter, string? InternalIdPrefix, DateDividerMode DateDividerMode, uniffi.matrix_sdk_ui.TimelineReadReceiptTracking TrackReadReceipts, bool ReportUtds)
    {
        this.Focus = Focus;
        this.Filter = Filter;
        this.InternalIdPrefix = InternalIdPrefix;
        this.DateDividerMode = DateDividerMode;
        this.TrackReadReceipts = TrackReadReceipts;
        this.ReportUtds = ReportUtds;
    }

    public TimelineFocus Focus { get; init; }
    public TimelineFilter Filter { get; init; }
    /// <summary>
    /// The one nullable setting; it is encoded with FfiConverterOptionalString, so null is a valid
    /// value.
    /// </summary>
    public string? InternalIdPrefix { get; init; }
    public DateDividerMode DateDividerMode { get; init; }
    public uniffi.matrix_sdk_ui.TimelineReadReceiptTracking TrackReadReceipts { get; init; }
    public bool ReportUtds { get; init; }

    public void Deconstruct(out TimelineFocus Focus, out TimelineFilter Filter, out string? InternalIdPrefix, out DateDividerMode DateDividerMode, out uniffi.matrix_sdk_ui.TimelineReadReceiptTracking TrackReadReceipts, out bool ReportUtds)
    {
        Focus = this.Focus;
        Filter = this.Filter;
        InternalIdPrefix = this.InternalIdPrefix;
        DateDividerMode = this.DateDividerMode;
        TrackReadReceipts = this.TrackReadReceipts;
        ReportUtds = this.ReportUtds;
    }
}

internal class FfiConverterTypeTimelineConfiguration : FfiConverterRustBuffer<TimelineConfiguration>
{
    public static FfiConverterTypeTimelineConfiguration INSTANCE = new FfiConverterTypeTimelineConfiguration();

    /// <summary>
    /// Order is Focus, Filter, InternalIdPrefix, DateDividerMode, TrackReadReceipts, ReportUtds.
    /// Write and AllocationSize below follow the same sequence, and each field is delegated to its
    /// own type's converter.
    /// </summary>
    public override TimelineConfiguration Read(BigEndianStream stream)
    {
        return new TimelineConfiguration(
            FfiConverterTypeTimelineFocus.INSTANCE.Read(stream),
            FfiConverterTypeTimelineFilter.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterTypeDateDividerMode.INSTANCE.Read(stream),
            FfiConverterTypeTimelineReadReceiptTracking.INSTANCE.Read(stream),
            FfiConverterBoolean.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(TimelineConfiguration value)
    {
        return FfiConverterTypeTimelineFocus.INSTANCE.AllocationSize(value.Focus) + FfiConverterTypeTimelineFilter.INSTANCE.AllocationSize(value.Filter) + FfiConverterOptionalString.INSTANCE.AllocationSize(value.InternalIdPrefix) + FfiConverterTypeDateDividerMode.INSTANCE.AllocationSize(value.DateDividerMode) + FfiConverterTypeTimelineReadReceiptTracking.INSTANCE.AllocationSize(value.TrackReadReceipts) + FfiConverterBoolean.INSTANCE.AllocationSize(value.ReportUtds);
    }

    public override void Write(TimelineConfiguration value, BigEndianStream stream)
    {
        FfiConverterTypeTimelineFocus.INSTANCE.Write(value.Focus, stream);
        FfiConverterTypeTimelineFilter.INSTANCE.Write(value.Filter, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.InternalIdPrefix, stream);
        FfiConverterTypeDateDividerMode.INSTANCE.Write(value.DateDividerMode, stream);
        FfiConverterTypeTimelineReadReceiptTracking.INSTANCE.Write(value.TrackReadReceipts, stream);
        FfiConverterBoolean.INSTANCE.Write(value.ReportUtds, stream);
    }
}

/// <summary>
/// Wraps a single string. Record equality compares Id with ordinary string equality, which is
/// case-sensitive.
/// </summary>
internal record TimelineUniqueId : IEquatable<TimelineUniqueId>
{
    public TimelineUniqueId(string Id)
    {
        this.Id = Id;
    }

    public string Id { get; init; }

    public void Deconstruct(out string Id)
    {
        Id = this.Id;
    }
}

/// <summary>
/// The layout is only the Id string, so the encoding is exactly what FfiConverterString produces
/// for that string.
/// </summary>
internal class FfiConverterTypeTimelineUniqueId : FfiConverterRustBuffer<TimelineUniqueId>
{
    public static FfiConverterTypeTimelineUniqueId INSTANCE = new FfiConverterTypeTimelineUniqueId();

    public override TimelineUniqueId Read(BigEndianStream stream)
    {
        return new TimelineUniqueId(
            FfiConverterString.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(TimelineUniqueId value)
    {
        return FfiConverterString.INSTANCE.AllocationSize(value.Id);
    }

    public override void Write(TimelineUniqueId value, BigEndianStream stream)
    {
        FfiConverterString.INSTANCE.Write(value.Id, stream);
    }
}
