namespace uniffi.matrix_sdk_ffi;

using System.Collections.Generic;

/// <summary>
/// Content of a state event shown in the timeline, one nested record per event type. Variants are
/// declared in wire order (tag 1 is PolicyRuleRoom, tag 20 is Custom).
/// </summary>
internal record OtherState {
    public record PolicyRuleRoom() : OtherState {}

    public record PolicyRuleServer() : OtherState {}

    public record PolicyRuleUser() : OtherState {}

    public record RoomAvatar(string? Url) : OtherState {}

    public record RoomCanonicalAlias() : OtherState {}

    public record RoomCreate(bool Federate) : OtherState {}

    public record RoomEncryption() : OtherState {}

    public record RoomGuestAccess() : OtherState {}

    public record RoomHistoryVisibility(HistoryVisibility HistoryVisibility) : OtherState {}

    public record RoomJoinRules(JoinRule? JoinRule) : OtherState {}

    public record RoomName(string? Name) : OtherState {}

    public record RoomPinnedEvents(uniffi.matrix_sdk_ui.RoomPinnedEventsChange Change) : OtherState {}

    /// <summary>
    /// Power levels after the change, with the previous ones when the event replaced earlier
    /// content.
    /// </summary>
    public record RoomPowerLevels(
        Dictionary<FfiTimelineEventType, long> Events,
        Dictionary<FfiTimelineEventType, long>? PreviousEvents,
        Dictionary<string, long> Users,
        Dictionary<string, long>? PreviousUsers,
        PowerLevelChanges Thresholds,
        PowerLevelChanges? PreviousThresholds
        ) : OtherState {}

    public record RoomServerAcl() : OtherState {}

    public record RoomThirdPartyInvite(string? DisplayName) : OtherState {}

    public record RoomTombstone() : OtherState {}

    public record RoomTopic(string? Topic) : OtherState {}

    public record SpaceChild() : OtherState {}

    public record SpaceParent() : OtherState {}

    public record Custom(string EventType) : OtherState {}
}
