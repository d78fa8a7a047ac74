namespace BrimeVex.Windows.Services;

/// <summary>A contact's business, contact-safe.</summary>
internal sealed record RoomBusiness(
    string BusinessId, string Name, bool Verified, string? MyRole, KaraState Kara,
    string? SupportState, string? NotesRoomId)
{
    /// The team view (staff or admin).
    public bool IsTeam => MyRole is not null;

    /// Owner or admin of the business.
    public bool IsAdmin => MyRole is "owner" or "admin";
}

/// A room on the operator inbox (list view).
internal sealed record InboxRoom(
    string RoomId, string BusinessName, string State, long Since,
    long? LastActivity, bool OpenAlert);

/// One of my own staffed businesses with my role in it.
internal sealed record MyBusiness(
    string BusinessId, string Name, string Plan, string Role,
    bool KaraAvailable, bool KaraEnabled, string? NotesRoomId, bool Verified)
{
    /// <summary>
    /// Same owner-or-admin rule as RoomBusiness.IsAdmin; matching is exact and case-sensitive, so
    /// any other role string, including "Owner", counts as plain staff. Keep both checks in step
    /// when adding roles.
    /// </summary>
    public bool IsAdmin => Role is "owner" or "admin";
}

/// One staff member of a business.
internal sealed record Staff(string UserId, string Role);
