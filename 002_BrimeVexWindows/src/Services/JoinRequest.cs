namespace BrimeVex.Windows.Services;

/// <summary>A request to join a room: who asked, and the name they go by.</summary>
public sealed record JoinRequest(string UserId, string Name);
