namespace BrimeVex.Windows.Models;

/// <summary>How strongly the chrome glows over the wallpaper.</summary>
public enum Glow { Subtle, Balanced, Vivid }

/// <summary>A chat's own wallpaper, one per scheme.</summary>
public sealed record ChatWallpaper(string Light, string Dark)
{
    public string For(Scheme scheme) => scheme == Scheme.Light ? Light : Dark;
}

/// <summary>
/// A wallpaper each way, plus how it moves and glows, and the chats that have chosen their own.
/// </summary>
public sealed record WallpaperPreferences(
    string Light,
    string Dark,
    bool Motion,
    Glow Glow)
{
    public static readonly WallpaperPreferences Default =
        new("none", "none", true, Glow.Balanced);

    /// <summary>
    /// The chats that keep their own wallpaper, most recently set first, at most
    /// <see cref="MaxChatWallpapers" /> of them.
    /// </summary>
    public IReadOnlyList<KeyValuePair<string, ChatWallpaper>> Chats { get; init; } =
        [];

    public string For(Scheme scheme) => scheme == Scheme.Light ? Light : Dark;

    public WallpaperPreferences With(Scheme scheme, string id) =>
        scheme == Scheme.Light ? this with { Light = id } : this with { Dark = id };

    /// <summary>
    /// FirstOrDefault on a missing key yields a default pair whose Value is null.
    /// </summary>
    public ChatWallpaper? OwnFor(string? roomId) =>
        roomId is null ? null : Chats.FirstOrDefault(c => c.Key == roomId).Value;

    /// <summary>
    /// A chat's own choice wins for both schemes; an unknown or null room falls back to the
    /// scheme-wide wallpaper.
    /// </summary>
    public string For(Scheme scheme, string? roomId) =>
        OwnFor(roomId)?.For(scheme) ?? For(scheme);

    public WallpaperPreferences WithChat(string roomId, ChatWallpaper own)
    {
        // Drops any earlier entry for this room before capping, so a chat never appears twice and
        // re-setting one moves it to the front. Taking one less than the cap leaves room for the
        // new entry, so the list never grows past 500.
        var rest = Chats.Where(c => c.Key != roomId).Take(MaxChatWallpapers - 1);
        return this with
        {
            Chats =
                [
                    new KeyValuePair<string, ChatWallpaper>(roomId, own),
                    .. rest,
                ],
        };
    }

    public WallpaperPreferences WithoutChat(string roomId) =>
        this with { Chats = [.. Chats.Where(c => c.Key != roomId)] };

    public const int MaxChatWallpapers = 500;
}
