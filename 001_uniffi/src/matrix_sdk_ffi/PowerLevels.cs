/*
 * Defines plain records for power levels, a predecessor room, pusher identifiers, reactions with
 * their senders, and receipts, each paired with a singleton converter that moves it across the
 * native boundary as bytes in a BigEndianStream. Each converter works field by field, in
 * declaration order, through a per-type converter for strings, integers, optionals, sequences or
 * dictionaries, and nested records such as ReactionSenderData go through their own converter.
 * Read, AllocationSize and Write must visit the same fields in the same order, because the
 * encoding holds no field names and a reader finds each field only by having consumed every
 * earlier one.
 */
namespace uniffi.matrix_sdk_ffi;


using System.Buffers;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Collections.Concurrent;

/// <summary>
/// A null in any of the seven int? thresholds stays distinct from zero, because each is written
/// through an optional converter. Users and Events hold per-key values as string-to-int maps.
/// </summary>
internal record PowerLevels
{
    public PowerLevels(
        int? UsersDefault,
        int? EventsDefault,
        int? StateDefault,
        int? Ban,
        int? Kick,
        int? Redact,
        int? Invite,
        NotificationPowerLevels? Notifications,
        Dictionary<string, int> Users,
        Dictionary<string, int> Events
        ) {
        this.UsersDefault = UsersDefault;
        this.EventsDefault = EventsDefault;
        this.StateDefault = StateDefault;
        this.Ban = Ban;
        this.Kick = Kick;
        this.Redact = Redact;
        this.Invite = Invite;
        this.Notifications = Notifications;
        this.Users = Users;
        this.Events = Events;
    }

    public int? UsersDefault { get; init; }
    public int? EventsDefault { get; init; }
    public int? StateDefault { get; init; }
    public int? Ban { get; init; }
    public int? Kick { get; init; }
    public int? Redact { get; init; }
    public int? Invite { get; init; }
    public NotificationPowerLevels? Notifications { get; init; }
    public Dictionary<string, int> Users { get; init; }
    public Dictionary<string, int> Events { get; init; }
}

internal class FfiConverterTypePowerLevels: FfiConverterRustBuffer<PowerLevels> {
    /// <summary>
    /// The converter keeps no per-call state, so one shared instance serves every read and write,
    /// just as this file reaches each field converter through its INSTANCE.
    /// </summary>
    public static FfiConverterTypePowerLevels INSTANCE = new FfiConverterTypePowerLevels();

    public override PowerLevels Read(BigEndianStream stream) {
        // C# evaluates constructor arguments left to right, so these ten reads consume the stream
        // in the order Write produced it. Swapping two parameters or two Write calls would
        // misassign fields; for example, the bytes written for Ban would be read back as Kick.
        return new PowerLevels(
            FfiConverterOptionalInt32.INSTANCE.Read(stream),
            FfiConverterOptionalInt32.INSTANCE.Read(stream),
            FfiConverterOptionalInt32.INSTANCE.Read(stream),
            FfiConverterOptionalInt32.INSTANCE.Read(stream),
            FfiConverterOptionalInt32.INSTANCE.Read(stream),
            FfiConverterOptionalInt32.INSTANCE.Read(stream),
            FfiConverterOptionalInt32.INSTANCE.Read(stream),
            FfiConverterOptionalTypeNotificationPowerLevels.INSTANCE.Read(stream),
            FfiConverterDictionaryStringInt32.INSTANCE.Read(stream),
            FfiConverterDictionaryStringInt32.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(PowerLevels value) {
        // Adds up the sizes of the same fields that Write emits, so the buffer can be sized before
        // writing. Any field added to Write needs a matching term here.
        return (
            FfiConverterOptionalInt32.INSTANCE.AllocationSize(value.UsersDefault) +
            FfiConverterOptionalInt32.INSTANCE.AllocationSize(value.EventsDefault) +
            FfiConverterOptionalInt32.INSTANCE.AllocationSize(value.StateDefault) +
            FfiConverterOptionalInt32.INSTANCE.AllocationSize(value.Ban) +
            FfiConverterOptionalInt32.INSTANCE.AllocationSize(value.Kick) +
            FfiConverterOptionalInt32.INSTANCE.AllocationSize(value.Redact) +
            FfiConverterOptionalInt32.INSTANCE.AllocationSize(value.Invite) +
            FfiConverterOptionalTypeNotificationPowerLevels.INSTANCE.AllocationSize(value.Notifications) +
            FfiConverterDictionaryStringInt32.INSTANCE.AllocationSize(value.Users) +
            FfiConverterDictionaryStringInt32.INSTANCE.AllocationSize(value.Events)
        );
    }

    /// <summary>
    /// The order of these calls is the wire layout and must stay identical to the argument order in
    /// Read.
    /// </summary>
    public override void Write(PowerLevels value, BigEndianStream stream) {
            FfiConverterOptionalInt32.INSTANCE.Write(value.UsersDefault, stream);
            FfiConverterOptionalInt32.INSTANCE.Write(value.EventsDefault, stream);
            FfiConverterOptionalInt32.INSTANCE.Write(value.StateDefault, stream);
            FfiConverterOptionalInt32.INSTANCE.Write(value.Ban, stream);
            FfiConverterOptionalInt32.INSTANCE.Write(value.Kick, stream);
            FfiConverterOptionalInt32.INSTANCE.Write(value.Redact, stream);
            FfiConverterOptionalInt32.INSTANCE.Write(value.Invite, stream);
            // Notifications is optional on the native side, so the encoding carries a presence
            // marker ahead of the value.
            FfiConverterOptionalTypeNotificationPowerLevels.INSTANCE.Write(value.Notifications, stream);
            // The two maps are written back to back with the same converter, and Read starts the
            // second map right where the first ends, so the dictionary encoding must mark its own
            // length.
            FfiConverterDictionaryStringInt32.INSTANCE.Write(value.Users, stream);
            FfiConverterDictionaryStringInt32.INSTANCE.Write(value.Events, stream);
    }
}

/// <summary>
/// A single-field record: its encoding is just RoomId as FfiConverterString lays it out, with
/// nothing added around it.
/// </summary>
internal record PredecessorRoom
{
    public PredecessorRoom(
        string RoomId
        ) {
        this.RoomId = RoomId;
    }

    public string RoomId { get; init; }
}

internal class FfiConverterTypePredecessorRoom: FfiConverterRustBuffer<PredecessorRoom> {
    public static FfiConverterTypePredecessorRoom INSTANCE = new FfiConverterTypePredecessorRoom();

    public override PredecessorRoom Read(BigEndianStream stream) {
        return new PredecessorRoom(
            FfiConverterString.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(PredecessorRoom value) {
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.RoomId)
        );
    }

    public override void Write(PredecessorRoom value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.RoomId, stream);
    }
}

/// <summary>
/// Both fields are strings, so swapping Pushkey and AppId in only one of Read or Write would still
/// decode without error but exchange the two values. Only the order Pushkey then AppId keeps them
/// apart.
/// </summary>
internal record PusherIdentifiers
{
    public PusherIdentifiers(
        string Pushkey,
        string AppId
        ) {
        this.Pushkey = Pushkey;
        this.AppId = AppId;
    }

    public string Pushkey { get; init; }
    public string AppId { get; init; }
}

internal class FfiConverterTypePusherIdentifiers: FfiConverterRustBuffer<PusherIdentifiers> {
    public static FfiConverterTypePusherIdentifiers INSTANCE = new FfiConverterTypePusherIdentifiers();

    public override PusherIdentifiers Read(BigEndianStream stream) {
        return new PusherIdentifiers(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(PusherIdentifiers value) {
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.Pushkey) +
            FfiConverterString.INSTANCE.AllocationSize(value.AppId)
        );
    }

    public override void Write(PusherIdentifiers value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.Pushkey, stream);
            FfiConverterString.INSTANCE.Write(value.AppId, stream);
    }
}

internal record Reaction
{
    public Reaction(
        string Key,
        ReactionSenderData[] Senders
        ) {
        this.Key = Key;
        this.Senders = Senders;
    }

    public string Key { get; init; }
    public ReactionSenderData[] Senders { get; init; }
}

internal class FfiConverterTypeReaction: FfiConverterRustBuffer<Reaction> {
    public static FfiConverterTypeReaction INSTANCE = new FfiConverterTypeReaction();

    public override Reaction Read(BigEndianStream stream) {
        return new Reaction(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterSequenceTypeReactionSenderData.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The Senders term grows with the array, and each element adds the SenderId string size plus
    /// the UInt64 term computed by the converter below.
    /// </summary>
    public override int AllocationSize(Reaction value) {
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.Key) +
            FfiConverterSequenceTypeReactionSenderData.INSTANCE.AllocationSize(value.Senders)
        );
    }

    public override void Write(Reaction value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.Key, stream);
            FfiConverterSequenceTypeReactionSenderData.INSTANCE.Write(value.Senders, stream);
    }
}

internal record ReactionSenderData
{
    public ReactionSenderData(
        string SenderId,
        ulong Timestamp
        ) {
        this.SenderId = SenderId;
        this.Timestamp = Timestamp;
    }

    public string SenderId { get; init; }
    /// <summary>
    /// Here Timestamp is a required unsigned 64-bit value. By contrast, Receipt.Timestamp is
    /// nullable and goes through an optional converter.
    /// </summary>
    public ulong Timestamp { get; init; }
}

internal class FfiConverterTypeReactionSenderData: FfiConverterRustBuffer<ReactionSenderData> {
    public static FfiConverterTypeReactionSenderData INSTANCE = new FfiConverterTypeReactionSenderData();

    public override ReactionSenderData Read(BigEndianStream stream) {
        return new ReactionSenderData(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(ReactionSenderData value) {
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.SenderId) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.Timestamp)
        );
    }

    /// <summary>
    /// SenderId comes before Timestamp, matching the argument order in Read.
    /// </summary>
    public override void Write(ReactionSenderData value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.SenderId, stream);
            FfiConverterUInt64.INSTANCE.Write(value.Timestamp, stream);
    }
}

internal record Receipt
{
    public Receipt(
        ulong? Timestamp
        ) {
        this.Timestamp = Timestamp;
    }

    /// <summary>
    /// Null means the receipt has no time. It is carried through the optional converter rather than
    /// turned into 0, so callers should check HasValue.
    /// </summary>
    public ulong? Timestamp { get; init; }
}

internal class FfiConverterTypeReceipt: FfiConverterRustBuffer<Receipt> {
    public static FfiConverterTypeReceipt INSTANCE = new FfiConverterTypeReceipt();

    public override Receipt Read(BigEndianStream stream) {
        return new Receipt(
            FfiConverterOptionalTypeTimestamp.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(Receipt value) {
        return (
            FfiConverterOptionalTypeTimestamp.INSTANCE.AllocationSize(value.Timestamp)
        );
    }

    public override void Write(Receipt value, BigEndianStream stream) {
            FfiConverterOptionalTypeTimestamp.INSTANCE.Write(value.Timestamp, stream);
    }
}
