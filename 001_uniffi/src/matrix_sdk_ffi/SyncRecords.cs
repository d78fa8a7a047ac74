/*
 * Defines immutable records for sync responses, sync settings, successor rooms, tag info, text
 * message content and thread list items. Each record is paired with a converter that moves it to
 * and from a byte buffer through a BigEndianStream. Every converter reads and writes the record's
 * fields in declaration order, delegating each field to that field's own converter, and sizes a
 * value as the sum of the field sizes. Read must consume fields in exactly the order Write emits
 * them, because the stream carries no field names, so reordering one side alone shifts every later
 * field. The converter for a nested record, such as the rooms inside a sync response, is reused by
 * the outer converter.
 */
namespace uniffi.matrix_sdk_ffi;

using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

/// <summary>
/// Reason may be null, and whether it is present is encoded by the optional string converter rather
/// than by the record.
/// </summary>
internal record SuccessorRoom(
    string RoomId, string? Reason
) {
}

class FfiConverterTypeSuccessorRoom: FfiConverterRustBuffer<SuccessorRoom> {
    /// <summary>
    /// This single shared instance is used by callers and by outer converters, and it holds no
    /// per-call state.
    /// </summary>
    public static FfiConverterTypeSuccessorRoom INSTANCE = new FfiConverterTypeSuccessorRoom();

    /// <summary>
    /// Reads the room id first and then the optional reason, matching the order Write uses.
    /// </summary>
    public override SuccessorRoom Read(BigEndianStream stream) {
        return new SuccessorRoom(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The total is the byte count Write will produce, built field by field; for example, a room id
    /// sized 10 plus a reason sized 5 gives 15.
    /// </summary>
    public override int AllocationSize(SuccessorRoom value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.RoomId) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.Reason);
    }

    public override void Write(SuccessorRoom value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.RoomId, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.Reason, stream);
    }
}
/// <summary>
/// Each array lists room ids for one membership state, and an empty array is still written through
/// the sequence converter.
/// </summary>
internal record SyncResponseRoomsV2(
    string[] Invited, string[] Joined, string[] Left, string[] Knocked
) {
}

class FfiConverterTypeSyncResponseRoomsV2: FfiConverterRustBuffer<SyncResponseRoomsV2> {
    public static FfiConverterTypeSyncResponseRoomsV2 INSTANCE = new FfiConverterTypeSyncResponseRoomsV2();

    /// <summary>
    /// These are four sequence reads in a row, so the order Invited, Joined, Left, Knocked must
    /// match Write exactly or the lists land in the wrong properties.
    /// </summary>
    public override SyncResponseRoomsV2 Read(BigEndianStream stream) {
        return new SyncResponseRoomsV2(
            FfiConverterSequenceString.INSTANCE.Read(stream),
            FfiConverterSequenceString.INSTANCE.Read(stream),
            FfiConverterSequenceString.INSTANCE.Read(stream),
            FfiConverterSequenceString.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Sums the sizes of all four lists, including any that are empty.
    /// </summary>
    public override int AllocationSize(SyncResponseRoomsV2 value) {
        return 
            FfiConverterSequenceString.INSTANCE.AllocationSize(value.Invited) +
            FfiConverterSequenceString.INSTANCE.AllocationSize(value.Joined) +
            FfiConverterSequenceString.INSTANCE.AllocationSize(value.Left) +
            FfiConverterSequenceString.INSTANCE.AllocationSize(value.Knocked);
    }

    public override void Write(SyncResponseRoomsV2 value, BigEndianStream stream) {
        FfiConverterSequenceString.INSTANCE.Write(value.Invited, stream);
        FfiConverterSequenceString.INSTANCE.Write(value.Joined, stream);
        FfiConverterSequenceString.INSTANCE.Write(value.Left, stream);
        FfiConverterSequenceString.INSTANCE.Write(value.Knocked, stream);
    }
}
/// <summary>
/// NextBatch comes before the nested rooms record in the encoding.
/// </summary>
internal record SyncResponseV2(
    string NextBatch, SyncResponseRoomsV2 Rooms
) {
}

class FfiConverterTypeSyncResponseV2: FfiConverterRustBuffer<SyncResponseV2> {
    public static FfiConverterTypeSyncResponseV2 INSTANCE = new FfiConverterTypeSyncResponseV2();

    /// <summary>
    /// Reads the batch token, then hands the same stream to the rooms converter, which consumes the
    /// four lists.
    /// </summary>
    public override SyncResponseV2 Read(BigEndianStream stream) {
        return new SyncResponseV2(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterTypeSyncResponseRoomsV2.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The nested record's size is added as a whole, so a change to the rooms layout flows through
    /// here without edits.
    /// </summary>
    public override int AllocationSize(SyncResponseV2 value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.NextBatch) +
            FfiConverterTypeSyncResponseRoomsV2.INSTANCE.AllocationSize(value.Rooms);
    }

    public override void Write(SyncResponseV2 value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.NextBatch, stream);
        FfiConverterTypeSyncResponseRoomsV2.INSTANCE.Write(value.Rooms, stream);
    }
}
/// <summary>
/// With no arguments, a caller gets settings where TimeoutMs is null and FullState is false.
/// </summary>
internal record SyncSettingsV2(
    ulong? TimeoutMs = default, bool FullState = false
) {
}

class FfiConverterTypeSyncSettingsV2: FfiConverterRustBuffer<SyncSettingsV2> {
    public static FfiConverterTypeSyncSettingsV2 INSTANCE = new FfiConverterTypeSyncSettingsV2();

    /// <summary>
    /// TimeoutMs is read as an optional 64-bit unsigned value before the boolean flag.
    /// </summary>
    public override SyncSettingsV2 Read(BigEndianStream stream) {
        return new SyncSettingsV2(
            FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            FfiConverterBoolean.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(SyncSettingsV2 value) {
        return 
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.TimeoutMs) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.FullState);
    }

    public override void Write(SyncSettingsV2 value, BigEndianStream stream) {
        FfiConverterOptionalUInt64.INSTANCE.Write(value.TimeoutMs, stream);
        FfiConverterBoolean.INSTANCE.Write(value.FullState, stream);
    }
}
/// <summary>
/// Order is an optional double, where null is distinct from zero and is encoded through the
/// optional converter.
/// </summary>
internal record TagInfo(
    double? Order
) {
}

class FfiConverterTypeTagInfo: FfiConverterRustBuffer<TagInfo> {
    public static FfiConverterTypeTagInfo INSTANCE = new FfiConverterTypeTagInfo();

    public override TagInfo Read(BigEndianStream stream) {
        return new TagInfo(
            FfiConverterOptionalDouble.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(TagInfo value) {
        return 
            FfiConverterOptionalDouble.INSTANCE.AllocationSize(value.Order);
    }

    public override void Write(TagInfo value, BigEndianStream stream) {
        FfiConverterOptionalDouble.INSTANCE.Write(value.Order, stream);
    }
}
/// <summary>
/// Formatted may be null when only the plain Body is present.
/// </summary>
internal record TextMessageContent(
    string Body, FormattedBody? Formatted
) {
}

class FfiConverterTypeTextMessageContent: FfiConverterRustBuffer<TextMessageContent> {
    public static FfiConverterTypeTextMessageContent INSTANCE = new FfiConverterTypeTextMessageContent();

    /// <summary>
    /// The plain body is read before the optional formatted body.
    /// </summary>
    public override TextMessageContent Read(BigEndianStream stream) {
        return new TextMessageContent(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterOptionalTypeFormattedBody.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(TextMessageContent value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.Body) +
            FfiConverterOptionalTypeFormattedBody.INSTANCE.AllocationSize(value.Formatted);
    }

    public override void Write(TextMessageContent value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.Body, stream);
        FfiConverterOptionalTypeFormattedBody.INSTANCE.Write(value.Formatted, stream);
    }
}
/// <summary>
/// This is the only record here that implements IDisposable, and its Dispose hands its fields to
/// FFIObjectUtil.DisposeAll.
/// </summary>
internal record ThreadListItem(
    ThreadListItemEvent RootEvent, ThreadListItemEvent? LatestEvent, uint NumReplies
) : IDisposable {
    /// <summary>
    /// Passes every field, including the optional LatestEvent and the reply count, to
    /// FFIObjectUtil.DisposeAll in one call.
    /// </summary>
    public void Dispose() {
        FFIObjectUtil.DisposeAll(
            RootEvent, LatestEvent, NumReplies
        );
    }
}

class FfiConverterTypeThreadListItem: FfiConverterRustBuffer<ThreadListItem> {
    public static FfiConverterTypeThreadListItem INSTANCE = new FfiConverterTypeThreadListItem();

    /// <summary>
    /// Reads the root event, then the optional latest event, then the reply count as a 32-bit
    /// unsigned integer.
    /// </summary>
    public override ThreadListItem Read(BigEndianStream stream) {
        return new ThreadListItem(
            FfiConverterTypeThreadListItemEvent.INSTANCE.Read(stream),
            FfiConverterOptionalTypeThreadListItemEvent.INSTANCE.Read(stream),
            FfiConverterUInt32.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(ThreadListItem value) {
        return 
            FfiConverterTypeThreadListItemEvent.INSTANCE.AllocationSize(value.RootEvent) +
            FfiConverterOptionalTypeThreadListItemEvent.INSTANCE.AllocationSize(value.LatestEvent) +
            FfiConverterUInt32.INSTANCE.AllocationSize(value.NumReplies);
    }

    /// <summary>
    /// Writes the same three fields in the order Read expects.
    /// </summary>
    public override void Write(ThreadListItem value, BigEndianStream stream) {
        FfiConverterTypeThreadListItemEvent.INSTANCE.Write(value.RootEvent, stream);
        FfiConverterOptionalTypeThreadListItemEvent.INSTANCE.Write(value.LatestEvent, stream);
        FfiConverterUInt32.INSTANCE.Write(value.NumReplies, stream);
    }
}
