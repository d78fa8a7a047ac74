/*
 * Defines three records passed across the FFI boundary, each paired with a converter that turns it
 * into bytes on a big-endian stream and back. Each converter reads, sizes and writes the record's
 * fields in declaration order. It hands each field to that field type's converter, so the encoding
 * is simply those field encodings placed one after another, with no tags or lengths of its own.
 * AllocationSize adds up the field sizes so a buffer can be sized before Write fills it. Read must
 * consume the fields in exactly the order Write emits them, or values land in the wrong fields.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
namespace uniffi.matrix_sdk_ffi;

/// <summary>
/// RoomMember must be present, while SenderInfo may be null; that difference is why the converter
/// below uses the optional converter for SenderInfo only.
/// </summary>
internal record RoomMemberWithSenderInfo (
    RoomMember RoomMember, 
    RoomMember? SenderInfo
) {
}

internal class FfiConverterTypeRoomMemberWithSenderInfo: FfiConverterRustBuffer<RoomMemberWithSenderInfo> {
    /// <summary>
    /// One shared instance that other converters and callers reuse; the converter keeps no per-call
    /// state, so sharing it is enough.
    /// </summary>
    public static FfiConverterTypeRoomMemberWithSenderInfo INSTANCE = new FfiConverterTypeRoomMemberWithSenderInfo();

    /// <summary>
    /// Consumes RoomMember first and SenderInfo second, matching Write; the optional converter
    /// handles whichever encoding it used for a null SenderInfo.
    /// </summary>
    public override RoomMemberWithSenderInfo Read(BigEndianStream stream) {
        return new RoomMemberWithSenderInfo(
            RoomMember: FfiConverterTypeRoomMember.INSTANCE.Read(stream),
            SenderInfo: FfiConverterOptionalTypeRoomMember.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The optional converter also sizes the null case, so this sum is correct whether or not
    /// SenderInfo is set.
    /// </summary>
    public override int AllocationSize(RoomMemberWithSenderInfo value) {
        return 
            FfiConverterTypeRoomMember.INSTANCE.AllocationSize(value.RoomMember) +
            FfiConverterOptionalTypeRoomMember.INSTANCE.AllocationSize(value.SenderInfo);
    }

    /// <summary>
    /// Field order here must match Read; swapping these two calls would make Read decode the sender
    /// into RoomMember.
    /// </summary>
    public override void Write(RoomMemberWithSenderInfo value, BigEndianStream stream) {
            FfiConverterTypeRoomMember.INSTANCE.Write(value.RoomMember, stream);
            FfiConverterOptionalTypeRoomMember.INSTANCE.Write(value.SenderInfo, stream);
    }
}




internal record RoomNotificationSettings (
    RoomNotificationMode Mode, 
    bool IsDefault
) {
}

internal class FfiConverterTypeRoomNotificationSettings: FfiConverterRustBuffer<RoomNotificationSettings> {
    public static FfiConverterTypeRoomNotificationSettings INSTANCE = new FfiConverterTypeRoomNotificationSettings();

    /// <summary>
    /// Mode is read before IsDefault because that is the order Write emits them.
    /// </summary>
    public override RoomNotificationSettings Read(BigEndianStream stream) {
        return new RoomNotificationSettings(
            Mode: FfiConverterTypeRoomNotificationMode.INSTANCE.Read(stream),
            IsDefault: FfiConverterBoolean.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Total size is the Mode encoding plus one Boolean encoding, each taken from its own
    /// converter.
    /// </summary>
    public override int AllocationSize(RoomNotificationSettings value) {
        return 
            FfiConverterTypeRoomNotificationMode.INSTANCE.AllocationSize(value.Mode) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.IsDefault);
    }

    public override void Write(RoomNotificationSettings value, BigEndianStream stream) {
            FfiConverterTypeRoomNotificationMode.INSTANCE.Write(value.Mode, stream);
            FfiConverterBoolean.INSTANCE.Write(value.IsDefault, stream);
    }
}




/// <summary>
/// Thirteen long fields, each encoded the same way, so only their position in the stream tells them
/// apart.
/// </summary>
internal record RoomPowerLevelsValues (
    long Ban, 
    long Invite, 
    long Kick, 
    long Redact, 
    long EventsDefault, 
    long StateDefault, 
    long UsersDefault, 
    long RoomName, 
    long RoomAvatar, 
    long RoomTopic, 
    long SpaceChild, 
    long Beacon, 
    long BeaconInfo
) {
}

internal class FfiConverterTypeRoomPowerLevelsValues: FfiConverterRustBuffer<RoomPowerLevelsValues> {
    public static FfiConverterTypeRoomPowerLevelsValues INSTANCE = new FfiConverterTypeRoomPowerLevelsValues();

    /// <summary>
    /// Named arguments do not change the reading order; C# evaluates them left to right, so this
    /// list must stay in Write's order.
    /// </summary>
    public override RoomPowerLevelsValues Read(BigEndianStream stream) {
        return new RoomPowerLevelsValues(
            Ban: FfiConverterInt64.INSTANCE.Read(stream),
            Invite: FfiConverterInt64.INSTANCE.Read(stream),
            Kick: FfiConverterInt64.INSTANCE.Read(stream),
            Redact: FfiConverterInt64.INSTANCE.Read(stream),
            EventsDefault: FfiConverterInt64.INSTANCE.Read(stream),
            StateDefault: FfiConverterInt64.INSTANCE.Read(stream),
            UsersDefault: FfiConverterInt64.INSTANCE.Read(stream),
            RoomName: FfiConverterInt64.INSTANCE.Read(stream),
            RoomAvatar: FfiConverterInt64.INSTANCE.Read(stream),
            RoomTopic: FfiConverterInt64.INSTANCE.Read(stream),
            SpaceChild: FfiConverterInt64.INSTANCE.Read(stream),
            Beacon: FfiConverterInt64.INSTANCE.Read(stream),
            BeaconInfo: FfiConverterInt64.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The result is thirteen Int64 sizes added together; if each Int64 takes 8 bytes, the total is
    /// 13 × 8 = 104 bytes.
    /// </summary>
    public override int AllocationSize(RoomPowerLevelsValues value) {
        return 
            FfiConverterInt64.INSTANCE.AllocationSize(value.Ban) +
            FfiConverterInt64.INSTANCE.AllocationSize(value.Invite) +
            FfiConverterInt64.INSTANCE.AllocationSize(value.Kick) +
            FfiConverterInt64.INSTANCE.AllocationSize(value.Redact) +
            FfiConverterInt64.INSTANCE.AllocationSize(value.EventsDefault) +
            FfiConverterInt64.INSTANCE.AllocationSize(value.StateDefault) +
            FfiConverterInt64.INSTANCE.AllocationSize(value.UsersDefault) +
            FfiConverterInt64.INSTANCE.AllocationSize(value.RoomName) +
            FfiConverterInt64.INSTANCE.AllocationSize(value.RoomAvatar) +
            FfiConverterInt64.INSTANCE.AllocationSize(value.RoomTopic) +
            FfiConverterInt64.INSTANCE.AllocationSize(value.SpaceChild) +
            FfiConverterInt64.INSTANCE.AllocationSize(value.Beacon) +
            FfiConverterInt64.INSTANCE.AllocationSize(value.BeaconInfo);
    }

    /// <summary>
    /// Adding, removing or reordering a field means changing Read, AllocationSize and Write
    /// together, or the stream falls out of step.
    /// </summary>
    public override void Write(RoomPowerLevelsValues value, BigEndianStream stream) {
            FfiConverterInt64.INSTANCE.Write(value.Ban, stream);
            FfiConverterInt64.INSTANCE.Write(value.Invite, stream);
            FfiConverterInt64.INSTANCE.Write(value.Kick, stream);
            FfiConverterInt64.INSTANCE.Write(value.Redact, stream);
            FfiConverterInt64.INSTANCE.Write(value.EventsDefault, stream);
            FfiConverterInt64.INSTANCE.Write(value.StateDefault, stream);
            FfiConverterInt64.INSTANCE.Write(value.UsersDefault, stream);
            FfiConverterInt64.INSTANCE.Write(value.RoomName, stream);
            FfiConverterInt64.INSTANCE.Write(value.RoomAvatar, stream);
            FfiConverterInt64.INSTANCE.Write(value.RoomTopic, stream);
            FfiConverterInt64.INSTANCE.Write(value.SpaceChild, stream);
            FfiConverterInt64.INSTANCE.Write(value.Beacon, stream);
            FfiConverterInt64.INSTANCE.Write(value.BeaconInfo, stream);
    }
}
