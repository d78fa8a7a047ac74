/*
 * Converts three records (room info, a room list loading state paired with a task handle, and room
 * members) to and from a big-endian byte stream used across the foreign function boundary. Each
 * converter reads fields in a fixed order, sizes a value by summing its fields' sizes, and writes
 * the fields in that same order. Read, AllocationSize and Write must all agree field for field, or
 * every later field is decoded from the wrong offset. Nested and optional values are handed to
 * other converters through their shared INSTANCE singletons; for example, RoomInfo's inviter goes
 * through the optional wrapper around the RoomMember converter defined below.
 */
using System;

namespace uniffi.matrix_sdk_ffi;

/// <summary>
/// Serializes RoomInfo as a flat sequence of its fields with no tags or lengths between them, so
/// position alone identifies each field.
/// </summary>
internal class FfiConverterTypeRoomInfo : FfiConverterRustBuffer<RoomInfo>
{
    /// <summary>
    /// C# evaluates constructor arguments left to right, so the stream is consumed in argument
    /// order, which must match both RoomInfo's constructor parameter order and the order used by
    /// Write.
    /// </summary>
    public override RoomInfo Read(BigEndianStream stream)
    {
        return new RoomInfo(FfiConverterString.INSTANCE.Read(stream), FfiConverterTypeEncryptionState.INSTANCE.Read(stream), FfiConverterOptionalSequenceString.INSTANCE.Read(stream), FfiConverterOptionalString.INSTANCE.Read(stream), FfiConverterOptionalString.INSTANCE.Read(stream), FfiConverterOptionalString.INSTANCE.Read(stream), FfiConverterOptionalString.INSTANCE.Read(stream), FfiConverterBoolean.INSTANCE.Read(stream), FfiConverterBoolean.INSTANCE.Read(stream), FfiConverterOptionalBoolean.INSTANCE.Read(stream), FfiConverterBoolean.INSTANCE.Read(stream), FfiConverterOptionalTypeSuccessorRoom.INSTANCE.Read(stream), FfiConverterBoolean.INSTANCE.Read(stream), FfiConverterBoolean.INSTANCE.Read(stream), FfiConverterOptionalString.INSTANCE.Read(stream), FfiConverterSequenceString.INSTANCE.Read(stream), FfiConverterTypeMembership.INSTANCE.Read(stream), FfiConverterOptionalTypeRoomMember.INSTANCE.Read(stream), FfiConverterSequenceTypeRoomHero.INSTANCE.Read(stream), FfiConverterUInt64.INSTANCE.Read(stream), FfiConverterUInt64.INSTANCE.Read(stream), FfiConverterUInt64.INSTANCE.Read(stream), FfiConverterUInt64.INSTANCE.Read(stream), FfiConverterSequenceString.INSTANCE.Read(stream), FfiConverterUInt64.INSTANCE.Read(stream), FfiConverterUInt64.INSTANCE.Read(stream), FfiConverterOptionalTypeRoomNotificationMode.INSTANCE.Read(stream), FfiConverterBoolean.INSTANCE.Read(stream), FfiConverterSequenceString.INSTANCE.Read(stream), FfiConverterTypeRtcCallIntentConsensus.INSTANCE.Read(stream), FfiConverterBoolean.INSTANCE.Read(stream), FfiConverterUInt64.INSTANCE.Read(stream), FfiConverterUInt64.INSTANCE.Read(stream), FfiConverterUInt64.INSTANCE.Read(stream), FfiConverterOptionalString.INSTANCE.Read(stream), FfiConverterSequenceString.INSTANCE.Read(stream), FfiConverterOptionalTypeJoinRule.INSTANCE.Read(stream), FfiConverterTypeRoomHistoryVisibility.INSTANCE.Read(stream), FfiConverterOptionalTypeRoomPowerLevels.INSTANCE.Read(stream), FfiConverterOptionalString.INSTANCE.Read(stream), FfiConverterBoolean.INSTANCE.Read(stream));
    }

    /// <summary>
    /// Returns the exact byte count that Write produces for the same value, computed as the sum of
    /// each field converter's size for that field; a term left out here would make the size too
    /// small for the written data.
    /// </summary>
    public override int AllocationSize(RoomInfo value)
    {
        return FfiConverterString.INSTANCE.AllocationSize(value.Id) +
            FfiConverterTypeEncryptionState.INSTANCE.AllocationSize(value.EncryptionState) +
            FfiConverterOptionalSequenceString.INSTANCE.AllocationSize(value.Creators) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.DisplayName) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.RawName) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.Topic) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.AvatarUrl) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.IsDirect) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.IsDm) +
            FfiConverterOptionalBoolean.INSTANCE.AllocationSize(value.IsPublic) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.IsSpace) +
            FfiConverterOptionalTypeSuccessorRoom.INSTANCE.AllocationSize(value.SuccessorRoom) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.IsFavourite) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.IsLowPriority) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.CanonicalAlias) +
            FfiConverterSequenceString.INSTANCE.AllocationSize(value.AlternativeAliases) +
            FfiConverterTypeMembership.INSTANCE.AllocationSize(value.Membership) +
            FfiConverterOptionalTypeRoomMember.INSTANCE.AllocationSize(value.Inviter) +
            FfiConverterSequenceTypeRoomHero.INSTANCE.AllocationSize(value.Heroes) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.ActiveMembersCount) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.InvitedMembersCount) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.JoinedMembersCount) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.ActiveServiceMembersCount) +
            FfiConverterSequenceString.INSTANCE.AllocationSize(value.ServiceMembers) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.HighlightCount) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.NotificationCount) +
            FfiConverterOptionalTypeRoomNotificationMode.INSTANCE.AllocationSize(value.CachedUserDefinedNotificationMode) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.HasRoomCall) +
            FfiConverterSequenceString.INSTANCE.AllocationSize(value.ActiveRoomCallParticipants) +
            FfiConverterTypeRtcCallIntentConsensus.INSTANCE.AllocationSize(value.ActiveRoomCallConsensusIntent) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.IsMarkedUnread) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.NumUnreadMessages) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.NumUnreadNotifications) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.NumUnreadMentions) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.FullyReadEventId) +
            FfiConverterSequenceString.INSTANCE.AllocationSize(value.PinnedEventIds) +
            FfiConverterOptionalTypeJoinRule.INSTANCE.AllocationSize(value.JoinRule) +
            FfiConverterTypeRoomHistoryVisibility.INSTANCE.AllocationSize(value.HistoryVisibility) +
            FfiConverterOptionalTypeRoomPowerLevels.INSTANCE.AllocationSize(value.PowerLevels) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.RoomVersion) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.PrivilegedCreatorsRole);
    }

    /// <summary>
    /// Emits fields in the same sequence that Read consumes them; inserting, removing or reordering
    /// a line here requires the same change in Read and AllocationSize.
    /// </summary>
    public override void Write(RoomInfo value, BigEndianStream stream)
    {
        // The room id is the only leading field written through the non-optional string converter;
        // the display name, raw name, topic and avatar that follow go through the optional wrapper
        // and may be null.
        FfiConverterString.INSTANCE.Write(value.Id, stream);
        FfiConverterTypeEncryptionState.INSTANCE.Write(value.EncryptionState, stream);
        // Creators is an optional list, so an absent list and an empty list are handled through
        // the optional converter rather than being treated the same way.
        FfiConverterOptionalSequenceString.INSTANCE.Write(value.Creators, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.DisplayName, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.RawName, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.Topic, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.AvatarUrl, stream);
        FfiConverterBoolean.INSTANCE.Write(value.IsDirect, stream);
        FfiConverterBoolean.INSTANCE.Write(value.IsDm, stream);
        // IsPublic is a nullable bool written through the optional converter, unlike the plain
        // booleans on either side of it.
        FfiConverterOptionalBoolean.INSTANCE.Write(value.IsPublic, stream);
        FfiConverterBoolean.INSTANCE.Write(value.IsSpace, stream);
        FfiConverterOptionalTypeSuccessorRoom.INSTANCE.Write(value.SuccessorRoom, stream);
        FfiConverterBoolean.INSTANCE.Write(value.IsFavourite, stream);
        FfiConverterBoolean.INSTANCE.Write(value.IsLowPriority, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.CanonicalAlias, stream);
        FfiConverterSequenceString.INSTANCE.Write(value.AlternativeAliases, stream);
        FfiConverterTypeMembership.INSTANCE.Write(value.Membership, stream);
        // Inviter reuses the RoomMember converter through its optional wrapper, so any layout
        // change to RoomMember also changes the bytes of RoomInfo.
        FfiConverterOptionalTypeRoomMember.INSTANCE.Write(value.Inviter, stream);
        FfiConverterSequenceTypeRoomHero.INSTANCE.Write(value.Heroes, stream);
        // These four member counts share one type, so swapping two of them here would not fail at
        // compile time or at run time; the values would simply arrive under the wrong names on the
        // other side.
        FfiConverterUInt64.INSTANCE.Write(value.ActiveMembersCount, stream);
        FfiConverterUInt64.INSTANCE.Write(value.InvitedMembersCount, stream);
        FfiConverterUInt64.INSTANCE.Write(value.JoinedMembersCount, stream);
        FfiConverterUInt64.INSTANCE.Write(value.ActiveServiceMembersCount, stream);
        FfiConverterSequenceString.INSTANCE.Write(value.ServiceMembers, stream);
        FfiConverterUInt64.INSTANCE.Write(value.HighlightCount, stream);
        FfiConverterUInt64.INSTANCE.Write(value.NotificationCount, stream);
        FfiConverterOptionalTypeRoomNotificationMode.INSTANCE.Write(value.CachedUserDefinedNotificationMode, stream);
        FfiConverterBoolean.INSTANCE.Write(value.HasRoomCall, stream);
        FfiConverterSequenceString.INSTANCE.Write(value.ActiveRoomCallParticipants, stream);
        // The call intent consensus is a required value with its own converter, not an optional
        // one, so it is always present in the stream.
        FfiConverterTypeRtcCallIntentConsensus.INSTANCE.Write(value.ActiveRoomCallConsensusIntent, stream);
        FfiConverterBoolean.INSTANCE.Write(value.IsMarkedUnread, stream);
        FfiConverterUInt64.INSTANCE.Write(value.NumUnreadMessages, stream);
        FfiConverterUInt64.INSTANCE.Write(value.NumUnreadNotifications, stream);
        FfiConverterUInt64.INSTANCE.Write(value.NumUnreadMentions, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.FullyReadEventId, stream);
        FfiConverterSequenceString.INSTANCE.Write(value.PinnedEventIds, stream);
        FfiConverterOptionalTypeJoinRule.INSTANCE.Write(value.JoinRule, stream);
        FfiConverterTypeRoomHistoryVisibility.INSTANCE.Write(value.HistoryVisibility, stream);
        FfiConverterOptionalTypeRoomPowerLevels.INSTANCE.Write(value.PowerLevels, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.RoomVersion, stream);
        // PrivilegedCreatorsRole is the last field, so the stream for a RoomInfo ends with this
        // boolean.
        FfiConverterBoolean.INSTANCE.Write(value.PrivilegedCreatorsRole, stream);
    }
    /// <summary>
    /// Shared converter instance; the converter keeps no per-call state, so one instance serves
    /// every caller.
    /// </summary>
    public static FfiConverterTypeRoomInfo INSTANCE = new FfiConverterTypeRoomInfo();
}

/// <summary>
/// Pairs a loading state with the task handle that produced its stream, so that disposing the
/// result disposes both.
/// </summary>
internal record RoomListLoadingStateResult(RoomListLoadingState State, TaskHandle StateStream) : IDisposable
{
    public void Dispose()
    {
        // Both members go to FFIObjectUtil.DisposeAll in one call instead of being disposed one at
        // a time.
        FFIObjectUtil.DisposeAll(State, StateStream);
    }
}

/// <summary>
/// Serializes the pair as the state followed directly by the task handle, with nothing in between.
/// </summary>
internal class FfiConverterTypeRoomListLoadingStateResult : FfiConverterRustBuffer<RoomListLoadingStateResult>
{
    public override RoomListLoadingStateResult Read(BigEndianStream stream)
    {
        // State is read before StateStream because C# evaluates arguments left to right, matching
        // the order in Write.
        return new RoomListLoadingStateResult(FfiConverterTypeRoomListLoadingState.INSTANCE.Read(stream), FfiConverterTypeTaskHandle.INSTANCE.Read(stream));
    }

    /// <summary>
    /// The size is the state's size plus the task handle's size, each taken from its own converter.
    /// </summary>
    public override int AllocationSize(RoomListLoadingStateResult value)
    {
        return FfiConverterTypeRoomListLoadingState.INSTANCE.AllocationSize(value.State) +
            FfiConverterTypeTaskHandle.INSTANCE.AllocationSize(value.StateStream);
    }

    /// <summary>
    /// The write order of state then handle must stay in step with Read.
    /// </summary>
    public override void Write(RoomListLoadingStateResult value, BigEndianStream stream)
    {
        FfiConverterTypeRoomListLoadingState.INSTANCE.Write(value.State, stream);
        FfiConverterTypeTaskHandle.INSTANCE.Write(value.StateStream, stream);
    }
    /// <summary>
    /// Single shared instance used wherever this result type is converted.
    /// </summary>
    public static FfiConverterTypeRoomListLoadingStateResult INSTANCE = new
        FfiConverterTypeRoomListLoadingStateResult();
}

/// <summary>
/// The string members DisplayName, AvatarUrl and MembershipChangeReason are read through optional
/// converters and can be null despite their non-nullable-looking types; UserId is the only string
/// read as required.
/// </summary>
internal record RoomMember(string UserId, string DisplayName, string AvatarUrl, UserStatus Status, UserCall Call, MembershipState Membership, bool IsNameAmbiguous, PowerLevel PowerLevel, bool IsIgnored, uniffi.matrix_sdk.RoomMemberRole SuggestedRoleForPowerLevel, string MembershipChangeReason, bool IsServiceMember);

/// <summary>
/// Serializes RoomMember as twelve positional fields; the same layout is embedded inside RoomInfo
/// wherever an inviter is present.
/// </summary>
internal class FfiConverterTypeRoomMember : FfiConverterRustBuffer<RoomMember>
{
    public override RoomMember Read(BigEndianStream stream)
    {
        // Arguments are read left to right, so the order of these twelve reads fixes the byte
        // layout and must match Write.
        return new RoomMember(FfiConverterString.INSTANCE.Read(stream), FfiConverterOptionalString.INSTANCE.Read(stream), FfiConverterOptionalString.INSTANCE.Read(stream), FfiConverterOptionalTypeUserStatus.INSTANCE.Read(stream), FfiConverterOptionalTypeUserCall.INSTANCE.Read(stream), FfiConverterTypeMembershipState.INSTANCE.Read(stream), FfiConverterBoolean.INSTANCE.Read(stream), FfiConverterTypePowerLevel.INSTANCE.Read(stream), FfiConverterBoolean.INSTANCE.Read(stream), FfiConverterTypeRoomMemberRole.INSTANCE.Read(stream), FfiConverterOptionalString.INSTANCE.Read(stream), FfiConverterBoolean.INSTANCE.Read(stream));
    }

    /// <summary>
    /// Adds the per-field sizes in declaration order so the total equals the bytes Write emits for
    /// the same member.
    /// </summary>
    public override int AllocationSize(RoomMember value)
    {
        return FfiConverterString.INSTANCE.AllocationSize(value.UserId) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.DisplayName) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.AvatarUrl) +
            FfiConverterOptionalTypeUserStatus.INSTANCE.AllocationSize(value.Status) +
            FfiConverterOptionalTypeUserCall.INSTANCE.AllocationSize(value.Call) +
            FfiConverterTypeMembershipState.INSTANCE.AllocationSize(value.Membership) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.IsNameAmbiguous) +
            FfiConverterTypePowerLevel.INSTANCE.AllocationSize(value.PowerLevel) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.IsIgnored) +
            FfiConverterTypeRoomMemberRole.INSTANCE.AllocationSize(value.SuggestedRoleForPowerLevel) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.MembershipChangeReason) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.IsServiceMember);
    }

    /// <summary>
    /// The write order mirrors Read; the two boolean pairs (IsNameAmbiguous/IsIgnored,
    /// IsServiceMember) sit at fixed positions and cannot be told apart by type alone.
    /// </summary>
    public override void Write(RoomMember value, BigEndianStream stream)
    {
        FfiConverterString.INSTANCE.Write(value.UserId, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.DisplayName, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.AvatarUrl, stream);
        // Status and Call are optional, so a member with no known status or call still serializes
        // through the optional wrappers.
        FfiConverterOptionalTypeUserStatus.INSTANCE.Write(value.Status, stream);
        FfiConverterOptionalTypeUserCall.INSTANCE.Write(value.Call, stream);
        FfiConverterTypeMembershipState.INSTANCE.Write(value.Membership, stream);
        FfiConverterBoolean.INSTANCE.Write(value.IsNameAmbiguous, stream);
        FfiConverterTypePowerLevel.INSTANCE.Write(value.PowerLevel, stream);
        FfiConverterBoolean.INSTANCE.Write(value.IsIgnored, stream);
        // The suggested role is a type from the uniffi.matrix_sdk namespace, written by its own
        // converter right after IsIgnored.
        FfiConverterTypeRoomMemberRole.INSTANCE.Write(value.SuggestedRoleForPowerLevel, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.MembershipChangeReason, stream);
        FfiConverterBoolean.INSTANCE.Write(value.IsServiceMember, stream);
    }
    /// <summary>
    /// Shared instance, also reached indirectly whenever RoomInfo converts its optional inviter.
    /// </summary>
    public static FfiConverterTypeRoomMember INSTANCE = new FfiConverterTypeRoomMember();
}
