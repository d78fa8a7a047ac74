namespace BrimeVex.Windows.Models;

/// <summary>The theme a wallpaper is made for.</summary>
public enum Scheme { Light, Dark }

/// <summary>How a wallpaper is drawn: moving wax, a drifting picture, a still, or a cinematic scene.</summary>
public enum Kind { Wax, Drift, Still, Scene }

/// <summary>
/// One entry in the curated wallpaper catalogue. <para /> <paramref name="Image" /> points at a bundled file under
/// <c>Assets/Wallpapers/</c>; animated kinds carry their own motion, so their image is just a fallback.
/// <paramref name="Veil" /> and <paramref name="Scene" /> are the authored recipes for those kinds.
/// </summary>
public sealed record Wallpaper(
    string Id,
    string Name,
    string Description,
    Scheme Scheme,
    Kind Kind,
    string? Image = null,
    VeilStyle? Veil = null,
    SceneStyle? Scene = null
)
{
    /// <summary>True for everything that moves; a <see cref="Kind.Still" /> carries only a bundled picture.</summary>
    public bool Animated => Kind != Kind.Still;

    /// <summary>
    /// The section a wallpaper sits under in the picker. Naming the engine teaches the distinction between the
    /// two animated kinds that a run of cards cannot show on its own.
    /// </summary>
    public string Family =>
        (Kind, Scheme) switch
        {
            (Kind.Scene, _) => L.T("Cinematic scenes"),
            (Kind.Wax, Scheme.Dark) => L.T("Veils"),
            (Kind.Wax, Scheme.Light) => L.T("Drifts"),
            (Kind.Drift, Scheme.Dark) => L.T("Currents"),
            (Kind.Drift, Scheme.Light) => L.T("Waves"),
            _ => L.T("Still artwork"),
        };

    /// <summary>A still that really is a frame cut from a render keeps it under a different place, named by kind.</summary>
    public string? PicturePath =>
        Kind switch
        {
            Kind.Still or Kind.Drift => Path.Combine(AppContext.BaseDirectory, "Wallpapers", Image!),
            Kind.Scene => Path.Combine(
                AppContext.BaseDirectory,
                "Scenes",
                "stills",
                System.Text.RegularExpressions.Regex.Replace(Scene!.Still, @"-render\.\w+$", ".png")
            ),
            _ => null,
        };
}
