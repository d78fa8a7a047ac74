/*
 * Defines a set of plain record types and a serializer class for some of them. Each serializer
 * turns a record into bytes in a BigEndianStream and reads it back. In each converter, Read,
 * AllocationSize and Write handle the same fields in the same order by handing each field to that
 * field type's own converter. The encoded form is just the field encodings placed one after
 * another, with no tags or lengths of its own. AllocationSize lets a caller size the buffer before
 * Write fills it, and Read must consume exactly the bytes Write produced.
 */
using System;

namespace uniffi.matrix_sdk_ffi;

/// <summary>
/// Encodes a NoticeMessageContent as its Body string followed by its optional Formatted value.
/// </summary>
internal class FfiConverterTypeNoticeMessageContent: FfiConverterRustBuffer<NoticeMessageContent> {
    /// <summary>
    /// A single shared instance; the converter has no fields, so one object can serve every caller.
    /// </summary>
    public static FfiConverterTypeNoticeMessageContent INSTANCE = new FfiConverterTypeNoticeMessageContent();

    
    public override NoticeMessageContent Read(BigEndianStream stream) {
        
        // C# evaluates arguments left to right, so Body is read before Formatted, which matches
        // the order in Write; swapping the two calls would read the stream out of step.
        return new NoticeMessageContent(FfiConverterString.INSTANCE.Read(stream), FfiConverterOptionalTypeFormattedBody.INSTANCE.Read(stream));
    }

    /// <summary>
    /// The size is the sum of the two field sizes, because the record adds no header or padding of
    /// its own.
    /// </summary>
    public override int AllocationSize(NoticeMessageContent value) {
        
            return FfiConverterString.INSTANCE.AllocationSize(value.Body) +
                FfiConverterOptionalTypeFormattedBody.INSTANCE.AllocationSize(value.Formatted);
    }

    public override void Write(NoticeMessageContent value, BigEndianStream stream) {
        
            FfiConverterString.INSTANCE.Write(value.Body, stream);
            FfiConverterOptionalTypeFormattedBody.INSTANCE.Write(value.Formatted, stream);
    }

    
}





/// <summary>
/// Five timeout values, each held as a TimeSpan and encoded through the duration converter.
/// </summary>
internal record NotificationClientTimeouts(
    TimeSpan SyncPollTimeout, TimeSpan SyncNetworkTimeout, TimeSpan DecryptionDeadline, TimeSpan EncryptionSyncPollTimeout, TimeSpan EncryptionSyncNetworkTimeout
): System.IEquatable<NotificationClientTimeouts> {
}

internal class FfiConverterTypeNotificationClientTimeouts: FfiConverterRustBuffer<NotificationClientTimeouts> {
    public static FfiConverterTypeNotificationClientTimeouts INSTANCE = new FfiConverterTypeNotificationClientTimeouts();

    
    public override NotificationClientTimeouts Read(BigEndianStream stream) {
        
        // All five reads use the same converter, so they are matched to fields purely by position;
        // reordering these calls would still compile but would silently assign values to the wrong
        // timeouts.
        return new NotificationClientTimeouts(FfiConverterDuration.INSTANCE.Read(stream), FfiConverterDuration.INSTANCE.Read(stream), FfiConverterDuration.INSTANCE.Read(stream), FfiConverterDuration.INSTANCE.Read(stream), FfiConverterDuration.INSTANCE.Read(stream));
    }

    public override int AllocationSize(NotificationClientTimeouts value) {
        
            // For example, if each duration encodes to n bytes, the total here is 5n.
            return FfiConverterDuration.INSTANCE.AllocationSize(value.SyncPollTimeout) +
                FfiConverterDuration.INSTANCE.AllocationSize(value.SyncNetworkTimeout) +
                FfiConverterDuration.INSTANCE.AllocationSize(value.DecryptionDeadline) +
                FfiConverterDuration.INSTANCE.AllocationSize(value.EncryptionSyncPollTimeout) +
                FfiConverterDuration.INSTANCE.AllocationSize(value.EncryptionSyncNetworkTimeout);
    }

    /// <summary>
    /// Must use the same field order as Read and the constructor: SyncPollTimeout,
    /// SyncNetworkTimeout, DecryptionDeadline, EncryptionSyncPollTimeout,
    /// EncryptionSyncNetworkTimeout.
    /// </summary>
    public override void Write(NotificationClientTimeouts value, BigEndianStream stream) {
        
            FfiConverterDuration.INSTANCE.Write(value.SyncPollTimeout, stream);
            FfiConverterDuration.INSTANCE.Write(value.SyncNetworkTimeout, stream);
            FfiConverterDuration.INSTANCE.Write(value.DecryptionDeadline, stream);
            FfiConverterDuration.INSTANCE.Write(value.EncryptionSyncPollTimeout, stream);
            FfiConverterDuration.INSTANCE.Write(value.EncryptionSyncNetworkTimeout, stream);
    }

    
}





/// <summary>
/// The nullable fields are encoded through the Optional converters, while Event, RawEvent,
/// SenderInfo and RoomInfo are always present.
/// </summary>
internal record NotificationItem(
    NotificationEvent Event, string RawEvent, NotificationSenderInfo SenderInfo, NotificationRoomInfo RoomInfo, bool? IsNoisy, bool? HasMention, string? ThreadId, Action[]? Actions
): System.IDisposable, System.IEquatable<NotificationItem> {
    
        /// <summary>
        /// Passes all eight fields to FFIObjectUtil.DisposeAll at once, including the strings,
        /// booleans and the nullable ones; that helper decides what each field needs.
        /// </summary>
        public void Dispose() {
            FFIObjectUtil.DisposeAll(Event, RawEvent, SenderInfo, RoomInfo, IsNoisy, HasMention, ThreadId, Actions);
        }
    
    
}

internal class FfiConverterTypeNotificationItem: FfiConverterRustBuffer<NotificationItem> {
    public static FfiConverterTypeNotificationItem INSTANCE = new FfiConverterTypeNotificationItem();

    
    public override NotificationItem Read(BigEndianStream stream) {
        
        // Reads eight fields in this order: event, raw event string, sender, room, IsNoisy,
        // HasMention, thread id, then actions. IsNoisy and HasMention share one converter, so only
        // their position tells them apart.
        return new NotificationItem(FfiConverterTypeNotificationEvent.INSTANCE.Read(stream), FfiConverterString.INSTANCE.Read(stream), FfiConverterTypeNotificationSenderInfo.INSTANCE.Read(stream), FfiConverterTypeNotificationRoomInfo.INSTANCE.Read(stream), FfiConverterOptionalBoolean.INSTANCE.Read(stream), FfiConverterOptionalBoolean.INSTANCE.Read(stream), FfiConverterOptionalString.INSTANCE.Read(stream), FfiConverterOptionalSequenceTypeAction.INSTANCE.Read(stream));
    }

    /// <summary>
    /// The byte count is the sum of all eight field sizes; optional fields count whatever their
    /// converter reports for a null value.
    /// </summary>
    public override int AllocationSize(NotificationItem value) {
        
            return FfiConverterTypeNotificationEvent.INSTANCE.AllocationSize(value.Event) +
                FfiConverterString.INSTANCE.AllocationSize(value.RawEvent) +
                FfiConverterTypeNotificationSenderInfo.INSTANCE.AllocationSize(value.SenderInfo) +
                FfiConverterTypeNotificationRoomInfo.INSTANCE.AllocationSize(value.RoomInfo) +
                FfiConverterOptionalBoolean.INSTANCE.AllocationSize(value.IsNoisy) +
                FfiConverterOptionalBoolean.INSTANCE.AllocationSize(value.HasMention) +
                FfiConverterOptionalString.INSTANCE.AllocationSize(value.ThreadId) +
                FfiConverterOptionalSequenceTypeAction.INSTANCE.AllocationSize(value.Actions);
    }

    /// <summary>
    /// Must mirror the order in Read exactly, or the next Read will misassign fields and may
    /// misalign the stream.
    /// </summary>
    public override void Write(NotificationItem value, BigEndianStream stream) {
        
            FfiConverterTypeNotificationEvent.INSTANCE.Write(value.Event, stream);
            FfiConverterString.INSTANCE.Write(value.RawEvent, stream);
            FfiConverterTypeNotificationSenderInfo.INSTANCE.Write(value.SenderInfo, stream);
            FfiConverterTypeNotificationRoomInfo.INSTANCE.Write(value.RoomInfo, stream);
            FfiConverterOptionalBoolean.INSTANCE.Write(value.IsNoisy, stream);
            FfiConverterOptionalBoolean.INSTANCE.Write(value.HasMention, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.ThreadId, stream);
            FfiConverterOptionalSequenceTypeAction.INSTANCE.Write(value.Actions, stream);
    }

    
}





/// <summary>
/// Pairs one room id with the list of event ids asked for in that room.
/// </summary>
internal record NotificationItemsRequest(
    string RoomId, string[] EventIds
): System.IEquatable<NotificationItemsRequest> {
}

internal class FfiConverterTypeNotificationItemsRequest: FfiConverterRustBuffer<NotificationItemsRequest> {
    public static FfiConverterTypeNotificationItemsRequest INSTANCE = new FfiConverterTypeNotificationItemsRequest();

    
    public override NotificationItemsRequest Read(BigEndianStream stream) {
        
        // Reads RoomId first, then the string sequence, which its own converter decodes as a unit.
        return new NotificationItemsRequest(FfiConverterString.INSTANCE.Read(stream), FfiConverterSequenceString.INSTANCE.Read(stream));
    }

    /// <summary>
    /// The EventIds size comes from the sequence converter, so it depends on how many ids there are
    /// and how long each one is.
    /// </summary>
    public override int AllocationSize(NotificationItemsRequest value) {
        
            return FfiConverterString.INSTANCE.AllocationSize(value.RoomId) +
                FfiConverterSequenceString.INSTANCE.AllocationSize(value.EventIds);
    }

    public override void Write(NotificationItemsRequest value, BigEndianStream stream) {
        
            FfiConverterString.INSTANCE.Write(value.RoomId, stream);
            FfiConverterSequenceString.INSTANCE.Write(value.EventIds, stream);
    }

    
}





/// <summary>
/// Holds a single int named Room.
/// </summary>
internal record NotificationPowerLevels(
    int Room
): System.IEquatable<NotificationPowerLevels> {
}

internal class FfiConverterTypeNotificationPowerLevels: FfiConverterRustBuffer<NotificationPowerLevels> {
    public static FfiConverterTypeNotificationPowerLevels INSTANCE = new FfiConverterTypeNotificationPowerLevels();

    
    public override NotificationPowerLevels Read(BigEndianStream stream) {
        
        // The whole record is one Int32, so its encoding is the same as that integer's.
        return new NotificationPowerLevels(FfiConverterInt32.INSTANCE.Read(stream));
    }

    public override int AllocationSize(NotificationPowerLevels value) {
        
            return FfiConverterInt32.INSTANCE.AllocationSize(value.Room);
    }

    /// <summary>
    /// Writes only the Room value; no other bytes belong to this record.
    /// </summary>
    public override void Write(NotificationPowerLevels value, BigEndianStream stream) {
        
            FfiConverterInt32.INSTANCE.Write(value.Room, stream);
    }

    
}
