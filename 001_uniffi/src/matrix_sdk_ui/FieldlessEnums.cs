using System;

namespace uniffi.matrix_sdk_ui {

// Fieldless enums of matrix_sdk_ui. Members are declared in wire order: the converter for each
// type writes the first member as tag 1, the next as 2, and so on.

/// <summary>
/// Where a timeline event item came from.
/// </summary>
internal enum EventItemOrigin {
    Local,
    Sync,
    Pagination,
    Cache,
}

/// <summary>
/// Send state of a room's latest event while it is still local.
/// </summary>
internal enum LatestEventValueLocalState {
    IsSending,
    HasBeenSent,
    CannotBeSent,
}

/// <summary>
/// Kind of membership change a timeline event condition matches.
/// </summary>
internal enum MembershipChangeFilter {
    Any,
    Join,
    Leave,
    Invite,
    Ban,
    Knock,
}

/// <summary>
/// Whether a room list filter keeps group rooms or people (direct) rooms.
/// </summary>
internal enum RoomListFilterCategory {
    Group,
    People,
}

/// <summary>
/// Which unread counts a room list filter looks at.
/// </summary>
internal enum RoomListFilterReadReceipts {
    Mentions,
    Notifications,
    Messages,
}

/// <summary>
/// How the pinned events of a room changed.
/// </summary>
internal enum RoomPinnedEventsChange {
    Added,
    Removed,
    Changed,
}

/// <summary>
/// Machine-readable reason for a shield on a timeline event; extends the SDK's ShieldStateCode with SentInClear.
/// </summary>
internal enum TimelineEventShieldStateCode {
    AuthenticityNotGuaranteed,
    UnknownDevice,
    UnsignedDevice,
    UnverifiedIdentity,
    VerificationViolation,
    MismatchedSender,
    SentInClear,
}

/// <summary>
/// The level of read receipt tracking for a timeline.
/// </summary>
internal enum TimelineReadReceiptTracking {
    AllEvents,
    MessageLikeEvents,
    Disabled,
}


internal class FfiConverterTypeTimelineEventShieldStateCode: FfiConverterRustBuffer<TimelineEventShieldStateCode>
{
    public static FfiConverterTypeTimelineEventShieldStateCode INSTANCE = new FfiConverterTypeTimelineEventShieldStateCode();

    public override TimelineEventShieldStateCode Read(BigEndianStream stream)
    {
        // The tags run from 1 to 7 and must stay in step with the switch in Write.
        var value = stream.ReadInt();
        switch (value)
        {
            case 1:
                return TimelineEventShieldStateCode.AuthenticityNotGuaranteed;
            case 2:
                return TimelineEventShieldStateCode.UnknownDevice;
            case 3:
                return TimelineEventShieldStateCode.UnsignedDevice;
            case 4:
                return TimelineEventShieldStateCode.UnverifiedIdentity;
            case 5:
                return TimelineEventShieldStateCode.VerificationViolation;
            case 6:
                return TimelineEventShieldStateCode.MismatchedSender;
            case 7:
                return TimelineEventShieldStateCode.SentInClear;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTimelineEventShieldStateCode.Read()", value));
        }
    }

    public override int AllocationSize(TimelineEventShieldStateCode value)
    {
        return 4;
    }

    public override void Write(TimelineEventShieldStateCode value, BigEndianStream stream)
    {
        switch (value)
        {
            case TimelineEventShieldStateCode.AuthenticityNotGuaranteed:
                stream.WriteInt(1);
                break;
            case TimelineEventShieldStateCode.UnknownDevice:
                stream.WriteInt(2);
                break;
            case TimelineEventShieldStateCode.UnsignedDevice:
                stream.WriteInt(3);
                break;
            case TimelineEventShieldStateCode.UnverifiedIdentity:
                stream.WriteInt(4);
                break;
            case TimelineEventShieldStateCode.VerificationViolation:
                stream.WriteInt(5);
                break;
            case TimelineEventShieldStateCode.MismatchedSender:
                stream.WriteInt(6);
                break;
            case TimelineEventShieldStateCode.SentInClear:
                stream.WriteInt(7);
                break;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTimelineEventShieldStateCode.Write()", value));
        }
    }
}


internal class FfiConverterTypeTimelineReadReceiptTracking: FfiConverterRustBuffer<TimelineReadReceiptTracking>
{
    public static FfiConverterTypeTimelineReadReceiptTracking INSTANCE = new FfiConverterTypeTimelineReadReceiptTracking();

    public override TimelineReadReceiptTracking Read(BigEndianStream stream)
    {
        // The tags run from 1 to 3 and must stay in step with the switch in Write.
        var value = stream.ReadInt();
        switch (value)
        {
            case 1:
                return TimelineReadReceiptTracking.AllEvents;
            case 2:
                return TimelineReadReceiptTracking.MessageLikeEvents;
            case 3:
                return TimelineReadReceiptTracking.Disabled;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTimelineReadReceiptTracking.Read()", value));
        }
    }

    public override int AllocationSize(TimelineReadReceiptTracking value)
    {
        return 4;
    }

    public override void Write(TimelineReadReceiptTracking value, BigEndianStream stream)
    {
        switch (value)
        {
            case TimelineReadReceiptTracking.AllEvents:
                stream.WriteInt(1);
                break;
            case TimelineReadReceiptTracking.MessageLikeEvents:
                stream.WriteInt(2);
                break;
            case TimelineReadReceiptTracking.Disabled:
                stream.WriteInt(3);
                break;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTimelineReadReceiptTracking.Write()", value));
        }
    }
}

}
