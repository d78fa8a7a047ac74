/*
 * Defines an immutable record describing one timeline event, and a converter that reads it from
 * and writes it to a BigEndianStream. Read builds the record by decoding seventeen fields one
 * after another. Write encodes the same seventeen fields in the same order, and AllocationSize
 * adds up the size of each field so a buffer can be sized before writing. That shared field order
 * is the layout all three methods depend on. Any property that is added, removed or moved must
 * therefore change identically in each of them, or later fields are decoded from the wrong bytes.
 * Dispose hands every property to a shared helper for release.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using uniffi;
using uniffi.matrix_sdk;

namespace uniffi.matrix_sdk_ffi {
/// <summary>
/// Record equality compares each property with its default comparer. ReadReceipts is a Dictionary,
/// so two items are equal only when they hold the same dictionary instance. A with-expression
/// copies references, so the copy shares its nested objects with the original.
/// </summary>
internal record EventTimelineItem : IDisposable {
    public EventTimelineItem(bool IsRemote, EventOrTransactionId EventOrTransactionId, string Sender, ProfileDetails SenderProfile, string? Forwarder, ProfileDetails? ForwarderProfile, bool IsOwn, bool IsEditable, TimelineItemContent Content, string? EventTypeRaw, ulong Timestamp, EventSendState? LocalSendState, ulong? LocalCreatedAt, Dictionary<string, Receipt> ReadReceipts, uniffi.matrix_sdk_ui.EventItemOrigin? Origin, bool CanBeRepliedTo, LazyTimelineItemProvider LazyProvider) {
        
        // Arguments are stored exactly as given, with no validation and no copying. The caller's
        // ReadReceipts dictionary becomes this record's dictionary, so later changes to it show
        // through here.
        this.IsRemote = IsRemote;
        this.EventOrTransactionId = EventOrTransactionId;
        this.Sender = Sender;
        this.SenderProfile = SenderProfile;
        this.Forwarder = Forwarder;
        this.ForwarderProfile = ForwarderProfile;
        this.IsOwn = IsOwn;
        this.IsEditable = IsEditable;
        this.Content = Content;
        this.EventTypeRaw = EventTypeRaw;
        this.Timestamp = Timestamp;
        this.LocalSendState = LocalSendState;
        this.LocalCreatedAt = LocalCreatedAt;
        this.ReadReceipts = ReadReceipts;
        this.Origin = Origin;
        this.CanBeRepliedTo = CanBeRepliedTo;
        this.LazyProvider = LazyProvider;
    }

    public bool IsRemote { get; init; }

    public EventOrTransactionId EventOrTransactionId { get; init; }

    public string Sender { get; init; }

    public ProfileDetails SenderProfile { get; init; }

    /// <summary>
    /// Forwarder and ForwarderProfile are separate nullables; the constructor does not require both
    /// to be null or both to be set. Each null is encoded on its own by its optional converter.
    /// </summary>
    public string? Forwarder { get; init; }

    public ProfileDetails? ForwarderProfile { get; init; }

    public bool IsOwn { get; init; }

    public bool IsEditable { get; init; }

    public TimelineItemContent Content { get; init; }

    public string? EventTypeRaw { get; init; }

    /// <summary>
    /// Timestamp always carries a value. By contrast, LocalSendState and LocalCreatedAt below may
    /// be null, and they round-trip as null through their optional converters.
    /// </summary>
    public ulong Timestamp { get; init; }

    public EventSendState? LocalSendState { get; init; }

    public ulong? LocalCreatedAt { get; init; }

    /// <summary>
    /// The key type is a plain string. The dictionary converter encodes whatever entries are
    /// present, including an empty dictionary.
    /// </summary>
    public Dictionary<string, Receipt> ReadReceipts { get; init; }

    public uniffi.matrix_sdk_ui.EventItemOrigin? Origin { get; init; }

    public bool CanBeRepliedTo { get; init; }

    public LazyTimelineItemProvider LazyProvider { get; init; }

    /// <summary>
    /// Every property is passed to FFIObjectUtil.DisposeAll, including the booleans, strings and
    /// numbers. A with-copy shares Content, SenderProfile and LazyProvider with its source, so
    /// disposing either record reaches the same nested objects.
    /// </summary>
    public void Dispose() {
              FFIObjectUtil.DisposeAll(IsRemote, EventOrTransactionId, Sender, SenderProfile, Forwarder, ForwarderProfile, IsOwn, IsEditable, Content, EventTypeRaw, Timestamp, LocalSendState, LocalCreatedAt, ReadReceipts, Origin, CanBeRepliedTo, LazyProvider);
                                }
}

/// <summary>
/// FfiConverter for EventTimelineItem.
/// </summary>
internal
class FfiConverterTypeEventTimelineItem: FfiConverterRustBuffer<EventTimelineItem> {
    /// <summary>
    /// A single shared instance; other converters can use it to nest an EventTimelineItem inside
    /// larger values.
    /// </summary>
    public static FfiConverterTypeEventTimelineItem INSTANCE = new FfiConverterTypeEventTimelineItem();

    /// <summary>
    /// Each Read call consumes that field's bytes and advances the stream. C# evaluates arguments
    /// in the order they are written, even when they are named, so the textual order below is the
    /// read order. Swapping two lines would silently misread the stream.
    /// </summary>
    public override EventTimelineItem Read(BigEndianStream stream) {
        return new EventTimelineItem(
            IsRemote: FfiConverterBoolean.INSTANCE.Read(stream),
            EventOrTransactionId: FfiConverterTypeEventOrTransactionId.INSTANCE.Read(stream),
            Sender: FfiConverterString.INSTANCE.Read(stream),
            SenderProfile: FfiConverterTypeProfileDetails.INSTANCE.Read(stream),
            Forwarder: FfiConverterOptionalString.INSTANCE.Read(stream),
            ForwarderProfile: FfiConverterOptionalTypeProfileDetails.INSTANCE.Read(stream),
            IsOwn: FfiConverterBoolean.INSTANCE.Read(stream),
            IsEditable: FfiConverterBoolean.INSTANCE.Read(stream),
            Content: FfiConverterTypeTimelineItemContent.INSTANCE.Read(stream),
            EventTypeRaw: FfiConverterOptionalString.INSTANCE.Read(stream),
            Timestamp: FfiConverterUInt64.INSTANCE.Read(stream),
            LocalSendState: FfiConverterOptionalTypeEventSendState.INSTANCE.Read(stream),
            LocalCreatedAt: FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            ReadReceipts: FfiConverterDictionaryStringTypeReceipt.INSTANCE.Read(stream),
            Origin: FfiConverterOptionalTypeEventItemOrigin.INSTANCE.Read(stream),
            CanBeRepliedTo: FfiConverterBoolean.INSTANCE.Read(stream),
            LazyProvider: FfiConverterTypeLazyTimelineItemProvider.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The total is the sum of each field's own size. For example, if Content needs 40 bytes, every
    /// other field needs 5, and LazyProvider needs 8, the result is 40 + 15 × 5 + 8 = 123. Write
    /// must then fill exactly that many bytes.
    /// </summary>
    public override int AllocationSize(EventTimelineItem value) {
        return 
            FfiConverterBoolean.INSTANCE.AllocationSize(value.IsRemote) +
            FfiConverterTypeEventOrTransactionId.INSTANCE.AllocationSize(value.EventOrTransactionId) +
            FfiConverterString.INSTANCE.AllocationSize(value.Sender) +
            FfiConverterTypeProfileDetails.INSTANCE.AllocationSize(value.SenderProfile) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.Forwarder) +
            FfiConverterOptionalTypeProfileDetails.INSTANCE.AllocationSize(value.ForwarderProfile) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.IsOwn) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.IsEditable) +
            FfiConverterTypeTimelineItemContent.INSTANCE.AllocationSize(value.Content) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.EventTypeRaw) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.Timestamp) +
            FfiConverterOptionalTypeEventSendState.INSTANCE.AllocationSize(value.LocalSendState) +
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.LocalCreatedAt) +
            FfiConverterDictionaryStringTypeReceipt.INSTANCE.AllocationSize(value.ReadReceipts) +
            FfiConverterOptionalTypeEventItemOrigin.INSTANCE.AllocationSize(value.Origin) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.CanBeRepliedTo) +
            FfiConverterTypeLazyTimelineItemProvider.INSTANCE.AllocationSize(value.LazyProvider);
    }

    /// <summary>
    /// Fields are written in the same sequence that Read consumes them. If one converter throws,
    /// the fields before it have already been written, leaving the stream partly filled.
    /// </summary>
    public override void Write(EventTimelineItem value, BigEndianStream stream) {
            FfiConverterBoolean.INSTANCE.Write(value.IsRemote, stream);
            FfiConverterTypeEventOrTransactionId.INSTANCE.Write(value.EventOrTransactionId, stream);
            FfiConverterString.INSTANCE.Write(value.Sender, stream);
            FfiConverterTypeProfileDetails.INSTANCE.Write(value.SenderProfile, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.Forwarder, stream);
            FfiConverterOptionalTypeProfileDetails.INSTANCE.Write(value.ForwarderProfile, stream);
            FfiConverterBoolean.INSTANCE.Write(value.IsOwn, stream);
            FfiConverterBoolean.INSTANCE.Write(value.IsEditable, stream);
            FfiConverterTypeTimelineItemContent.INSTANCE.Write(value.Content, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.EventTypeRaw, stream);
            FfiConverterUInt64.INSTANCE.Write(value.Timestamp, stream);
            FfiConverterOptionalTypeEventSendState.INSTANCE.Write(value.LocalSendState, stream);
            FfiConverterOptionalUInt64.INSTANCE.Write(value.LocalCreatedAt, stream);
            FfiConverterDictionaryStringTypeReceipt.INSTANCE.Write(value.ReadReceipts, stream);
            FfiConverterOptionalTypeEventItemOrigin.INSTANCE.Write(value.Origin, stream);
            FfiConverterBoolean.INSTANCE.Write(value.CanBeRepliedTo, stream);
            FfiConverterTypeLazyTimelineItemProvider.INSTANCE.Write(value.LazyProvider, stream);
    }
}
}
