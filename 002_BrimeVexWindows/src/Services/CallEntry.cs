/*
 * A mutable record of one past call; string fields default to empty, Kind to outgoing, DurationMs
 * to null.
 */
namespace BrimeVex.Windows.Services;

/// <summary>A call in the call history.</summary>
sealed class CallEntry
{
    public string Id { get; set; } = "";
    public bool Video { get; set; }
    public string RoomId { get; set; } = "";
    public string Kind { get; set; } = "outgoing";
    public long Ts { get; set; }
    public long? DurationMs { get; set; }
}
