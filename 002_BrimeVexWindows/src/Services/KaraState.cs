/*
 * Immutable snapshot of availability, three enabled flags and an optional pause end.
 */
namespace BrimeVex.Windows.Services;

internal sealed record KaraState(bool Available, bool Enabled, bool RoomEnabled, bool BusinessEnabled, long? PausedUntil);
