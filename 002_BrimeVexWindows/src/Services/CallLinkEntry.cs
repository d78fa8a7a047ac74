namespace BrimeVex.Windows.Services;

/// <summary>A remembered call link.</summary>
internal sealed record CallLinkEntry(string RoomId, bool Video, long Created, string Code);
