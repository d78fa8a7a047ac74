namespace BrimeVex.Windows.Services;

/// <summary>
/// One message search result.
/// </summary>
internal sealed record SearchHit(string RoomId, string EventId, string SenderName,
    bool IsOwn, string Text, long Ts);
