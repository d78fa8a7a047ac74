/*
 * Models the body of a timeline item as a family of nested records, one per kind of content, all
 * deriving from TimelineItemContent. Dispose is the single cleanup entry point: it matches the
 * runtime variant and passes every positional field of that variant, in one array, to
 * FFIObjectUtil.DisposeAll. Callers dispose the outer value, and the variant decides what is
 * passed on. A value that matches none of the listed variants ends in an InternalException rather
 * than being skipped.
 */
namespace uniffi.matrix_sdk_ffi;

using System;

/// <summary>
/// Typed body of a Matrix room timeline item.
/// </summary>
internal record TimelineItemContent : IDisposable
{
    public void Dispose()
    {
        // The match is on the runtime type. Because no nested record derives from another, the
        // case order does not change which branch runs, and each branch passes exactly that
        // variant's constructor fields.
        switch (this)
        {
            case MsgLike variant:
                FFIObjectUtil.DisposeAll(new object[] { variant.Content });
                break;
            // CallInvite has no fields, so this branch has nothing to pass on and just ends.
            case CallInvite:
                break;
            case RtcNotification variant:
                FFIObjectUtil.DisposeAll(new object[]
                {
                    variant.CallIntent, variant.DeclinedBy, variant.ActiveMembers,
                    variant.CallStartTsMillis, variant.IsJoined,
                });
                break;
            case RoomMembership variant:
                FFIObjectUtil.DisposeAll(new object[]
                {
                    variant.UserId, variant.UserDisplayName, variant.Change, variant.Reason,
                });
                break;
            case ProfileChange variant:
                FFIObjectUtil.DisposeAll(new object[]
                {
                    variant.DisplayName, variant.PrevDisplayName, variant.AvatarUrl, variant.PrevAvatarUrl,
                });
                break;
            case State variant:
                FFIObjectUtil.DisposeAll(new object[] { variant.StateKey, variant.Content });
                break;
            case FailedToParseMessageLike variant:
                FFIObjectUtil.DisposeAll(new object[] { variant.EventType, variant.Error });
                break;
            case FailedToParseState variant:
                FFIObjectUtil.DisposeAll(new object[] { variant.EventType, variant.StateKey, variant.Error });
                break;
            // This branch is reached by any instance that is not one of the eight variants, such
            // as a bare TimelineItemContent, because the base record is not abstract.
            default:
                throw new InternalException($"invalid enum value '{this}' in TimelineItemContent.Dispose()");
        }
    }

    /// <summary>An ordinary message-like body.</summary>
    public record MsgLike(MsgLikeContent Content) : TimelineItemContent;

    /// <summary>Call invitation notice.</summary>
    public record CallInvite : TimelineItemContent;

    /// <summary>An RTC notification.</summary>
    public record RtcNotification(
        string? CallIntent,
        string[] DeclinedBy,
        string[] ActiveMembers,
        ulong? CallStartTsMillis,
        bool IsJoined) : TimelineItemContent;

    /// <summary>A room membership change notice.</summary>
    public record RoomMembership(
        string UserId,
        string? UserDisplayName,
        MembershipChange? Change,
        string? Reason) : TimelineItemContent;

    /// <summary>Profile (display name or avatar) change notice.</summary>
    public record ProfileChange(
        string? DisplayName,
        string? PrevDisplayName,
        string? AvatarUrl,
        string? PrevAvatarUrl) : TimelineItemContent;

    /// <summary>A state event change like <c>m.room.topic</c>.</summary>
    public record State(string StateKey, OtherState Content) : TimelineItemContent;

    /// <summary>A failed-to-parse message-like event.</summary>
    public record FailedToParseMessageLike(string EventType, string Error) : TimelineItemContent;

    /// <summary>A failed-to-parse state event.</summary>
    public record FailedToParseState(string EventType, string StateKey, string Error) : TimelineItemContent;
}
