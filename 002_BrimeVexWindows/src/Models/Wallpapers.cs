/*
 * Keeps the bundled wallpaper catalogue and the user's saved background choices. `Find` looks up
 * catalogue entries by id. `Current` loads the preferences from a JSON file on first access and
 * caches them. `Load`, `ParseChats` and `ChatSlot` check every stored id against the catalogue and
 * its scheme, so bad input becomes a fallback instead of an error. `Save` writes a temporary file,
 * moves it over the real one, replaces the cache and raises `Changed`. `Clear` drops the cache and
 * deletes the file, so the next read of `Current` loads again.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using BrimeVex.Windows.Services;

namespace BrimeVex.Windows.Models;

/// <summary>
/// The Signature Collection — the bundled wallpapers and their motion values.
///
/// A per-room override supersedes the global choice; its light and
/// dark backgrounds are independent. The saved file keeps older <c>{"light": ..., "dark": ...}</c> values and
/// adds chat backgrounds under a <c>chats</c> object keyed by the Matrix room id. Corrupt or unavailable
/// preferences fall back to the conservative defaults and do not interrupt the app.
/// </summary>
public static class Wallpapers
{
    /// <summary>
    /// Each kind fills a different field, and `PicturePath` relies on this. Wax entries carry a
    /// `VeilStyle`, Drift and Still entries carry `Image`, and Scene entries carry a `SceneStyle`.
    /// A new entry must set the field its kind uses. Dark wax veils leave `Background` null and
    /// light drifts set one.
    /// </summary>
    public static readonly Wallpaper[] All =
    {
        new("blue-veil", L.T("Blue Veil"), L.T("Muted blue wax, slowly rising and settling into near-black."), Scheme.Dark, Kind.Wax, null, new VeilStyle("#385477", "#202e49", null, 96000), null),
        new("violet-veil", L.T("Violet Veil"), L.T("Soft violet wax joining and parting in the dark."), Scheme.Dark, Kind.Wax, null, new VeilStyle("#615074", "#332a46", null, 104000), null),
        new("tidal-veil", L.T("Tidal Veil"), L.T("Subdued teal wax in a slow, gentle convection."), Scheme.Dark, Kind.Wax, null, new VeilStyle("#356562", "#203c43", null, 100000), null),
        new("ember-veil", L.T("Ember Veil"), L.T("Warm amber wax with a faint glow against almost-black."), Scheme.Dark, Kind.Wax, null, new VeilStyle("#79553c", "#463039", null, 108000), null),
        new("silver-veil", L.T("Silver Veil"), L.T("Rounded pewter wax, quietly rising and sinking."), Scheme.Dark, Kind.Wax, null, new VeilStyle("#626c79", "#343f50", null, 112000), null),
        new("midnight-current", L.T("Midnight Current"), L.T("Cobalt ribbons in the quiet of midnight."), Scheme.Dark, Kind.Drift, "midnight-current.png", null, null),
        new("emerald-current", L.T("Emerald Current"), L.T("Deep emerald ribbons flowing through near-black."), Scheme.Dark, Kind.Drift, "emerald-current.png", null, null),
        new("garnet-current", L.T("Garnet Current"), L.T("Burgundy silk ribbons with quiet ruby edges."), Scheme.Dark, Kind.Drift, "garnet-current.png", null, null),
        new("violet-current", L.T("Violet Current"), L.T("Violet ribbons drifting through near-black."), Scheme.Dark, Kind.Drift, "violet-current.png", null, null),
        new("amber-current", L.T("Amber Current"), L.T("Amber ribbons with a quiet golden glow."), Scheme.Dark, Kind.Drift, "amber-current.png", null, null),
        new("arctic-current", L.T("Arctic Current"), L.T("Icy silver ribbons over charcoal-black."), Scheme.Dark, Kind.Drift, "arctic-current.png", null, null),
        new("lagoon-current", L.T("Lagoon Current"), L.T("Turquoise ribbons flowing through deep petrol-black."), Scheme.Dark, Kind.Drift, "lagoon-current.png", null, null),
        new("silver-mist", L.T("Silver Mist"), L.T("Soft silver drifting through charcoal."), Scheme.Dark, Kind.Still, "silver-mist.png", null, null),
        new("amethyst-mist", L.T("Amethyst Mist"), L.T("Soft violet mist drifting around a quiet charcoal center."), Scheme.Dark, Kind.Still, "amethyst-mist.png", null, null),
        new("copper-mist", L.T("Copper Mist"), L.T("Warm copper haze over deep espresso."), Scheme.Dark, Kind.Still, "copper-mist.png", null, null),
        new("deep-orbit", L.T("Deep Orbit"), L.T("A little space between conversations."), Scheme.Dark, Kind.Still, "deep-orbit.png", null, null),
        new("jade-orbit", L.T("Jade Orbit"), L.T("Faint jade arcs and distant stars in the dark."), Scheme.Dark, Kind.Still, "jade-orbit.png", null, null),
        new("rose-orbit", L.T("Rose Orbit"), L.T("Muted rose arcs across a dark plum sky."), Scheme.Dark, Kind.Still, "rose-orbit.png", null, null),
        new("obsidian-dunes", L.T("Obsidian Dunes"), L.T("Sculpted black dunes with faint bronze light."), Scheme.Dark, Kind.Still, "obsidian-dunes.png", null, null),
        new("verdant-stone", L.T("Verdant Stone"), L.T("Deep forest stone with quiet mineral veins."), Scheme.Dark, Kind.Still, "verdant-stone.png", null, null),
        // ── Chromatic Cinema (bundled scenes) ───────────────────────────────────
        new("rainlit-city", L.T("Rainlit City"), L.T("Rain running down the glass over a city at night."),
            Scheme.Dark, Kind.Scene, null, null, new SceneStyle("rainlit", "rainlit-city-render.jpg")),
        new("chromatic-moon", L.T("Chromatic Moon"), L.T("A great moon over dark trees, with drifting clouds and the odd meteor."),
            Scheme.Dark, Kind.Scene, null, null, new SceneStyle("cinematic", "chromatic-moon-render.webp")),
        new("lantern-harbor", L.T("Lantern Harbor"), L.T("Lantern light rippling on a canal at dusk."),
            Scheme.Dark, Kind.Scene, null, null, new SceneStyle("cinematic", "lantern-harbor-render.jpg")),
        new("abyssal-bloom", L.T("Abyssal Bloom"), L.T("Jellyfish drifting through the deep."),
            Scheme.Dark, Kind.Scene, null, null, new SceneStyle("cinematic", "abyssal-jellyfish-render.webp")),
        new("snowfall-retreat", L.T("Snowfall Retreat"), L.T("Snow falling on a lakeside cabin at dusk."),
            Scheme.Dark, Kind.Scene, null, null, new SceneStyle("cinematic", "snowfall-retreat-render.webp")),
        new("moonlit-tides", L.T("Moonlit Tides"), L.T("Moonlight on a slow, rolling sea."),
            Scheme.Dark, Kind.Scene, null, null, new SceneStyle("cinematic", "moonlit-tides-render.jpg")),
        new("firefly-cathedral", L.T("Firefly Cathedral"), L.T("Fireflies among giant trees in a moonlit forest."),
            Scheme.Dark, Kind.Scene, null, null, new SceneStyle("cinematic", "firefly-cathedral-render.webp")),
        new("ember-sanctuary", L.T("Ember Sanctuary"), L.T("A quiet room around a real, flickering hearth."),
            Scheme.Dark, Kind.Scene, null, null, new SceneStyle("cinematic", "ember-sanctuary-render.jpg")),
        new("pearl-drift", L.T("Pearl Drift"), L.T("Pearlescent shapes rise and settle over soft ivory."), Scheme.Light, Kind.Wax, null, new VeilStyle("#d6cec1", "#a99e8e", "#f8f6f1", 112000), null),
        new("sky-drift", L.T("Sky Drift"), L.T("Powder-blue wax with a luminous edge and gentle depth."), Scheme.Light, Kind.Wax, null, new VeilStyle("#b8cee6", "#809cb9", "#f2f6fb", 100000), null),
        new("mint-drift", L.T("Mint Drift"), L.T("Pale sea-glass shapes slowly joining and parting."), Scheme.Light, Kind.Wax, null, new VeilStyle("#b9d6cb", "#7fa69a", "#f2f8f5", 108000), null),
        new("rose-drift", L.T("Rose Drift"), L.T("Blush-pink wax, softly lit against a warm white."), Scheme.Light, Kind.Wax, null, new VeilStyle("#dfc3cd", "#b28c9d", "#fbf4f6", 104000), null),
        new("porcelain-waves", L.T("Porcelain Waves"), L.T("Pearl-white folds and a breath of blue."), Scheme.Light, Kind.Drift, "porcelain-waves.png", null, null),
        new("lavender-waves", L.T("Lavender Waves"), L.T("Pale lavender folds with soft ivory highlights."), Scheme.Light, Kind.Drift, "lavender-waves.png", null, null),
        new("sea-glass-waves", L.T("Sea Glass Waves"), L.T("Sea-glass folds washed with pearl-white light."), Scheme.Light, Kind.Drift, "sea-glass-waves.png", null, null),
        new("blush-waves", L.T("Blush Waves"), L.T("Soft blush folds and warm-white light."), Scheme.Light, Kind.Drift, "blush-waves.png", null, null),
        new("champagne-waves", L.T("Champagne Waves"), L.T("Champagne folds with gentle ivory highlights."), Scheme.Light, Kind.Drift, "champagne-waves.png", null, null),
        new("blue-hour", L.T("Blue Hour"), L.T("A clear sky, softened at the edges."), Scheme.Light, Kind.Still, "blue-hour.png", null, null),
        new("contour", L.T("Contour"), L.T("Fine lines. Room to think."), Scheme.Light, Kind.Still, "contour.png", null, null),
        new("peach-porcelain", L.T("Peach Porcelain"), L.T("Soft peach porcelain folds on warm ivory."), Scheme.Light, Kind.Still, "peach-porcelain.png", null, null),
        new("lavender-linen", L.T("Lavender Linen"), L.T("Pale lavender folds with a softly lit white center."), Scheme.Light, Kind.Still, "lavender-linen.png", null, null),
        new("sage-paper", L.T("Sage Paper"), L.T("Layered sage and ivory paper contours."), Scheme.Light, Kind.Still, "sage-paper.png", null, null),
        new("golden-hour", L.T("Golden Hour"), L.T("Buttercream light and pale golden glass."), Scheme.Light, Kind.Still, "golden-hour.png", null, null),
        new("cloud-observatory", L.T("Cloud Observatory"), L.T("A sunrise above a slowly moving sea of clouds."), Scheme.Light, Kind.Scene, null, null, new SceneStyle("cinematic", "cloud-observatory-render.webp")),
    };

    /// <summary>
    /// This is a linear, case-sensitive scan in catalogue order. An unknown id gives null, and if
    /// two entries shared an id the first would win.
    /// </summary>
    public static Wallpaper? Find(string id) => All.FirstOrDefault(w => w.Id == id);

    /// <summary>
    /// Null means nothing is loaded yet. `Clear` resets it to null and `Save` replaces it with the
    /// preferences just written.
    /// </summary>
    private static WallpaperPreferences? _current;

    /// <summary>The user's two selections and motion preference.</summary>
    public static WallpaperPreferences Current => _current ??= Load();

    /// <summary>
    /// `Save` writes a sibling file with ".tmp" appended and then moves it onto this path.
    /// </summary>
    private static string FilePath => Path.Combine(AppConfig.DataDir, "wallpapers-v1.json");

    /// <summary>
    /// Whole-file problems return the defaults: a missing file, a root that is not an object, or an
    /// I/O, JSON or access error. Otherwise each field is read on its own, with its own fallback.
    /// </summary>
    private static WallpaperPreferences Load()
    {
        try
        {
            // A first run has no file yet, and this is the normal way the defaults are reached.
            if (!File.Exists(FilePath)) return WallpaperPreferences.Default;

            // `JsonNode.Parse` returns null for a literal `null`. That case, an array root and a
            // scalar root all fail the pattern, so they get defaults rather than an exception.
            if (JsonNode.Parse(File.ReadAllText(FilePath)) is not JsonObject root) return WallpaperPreferences.Default;
            // `Resolve` is the local function declared below. It captures `root`. For example,
            // `{"light":"blue-veil"}` gives "none" for light, because blue-veil is a Dark
            // wallpaper.
            var light = Resolve("light", Scheme.Light);
            var dark = Resolve("dark", Scheme.Dark);

            // Motion stays on unless the value is the JSON literal false. A missing key gives
            // null, which is not False, and the string "false" also leaves motion on.
            var motion = root["motion"]?.GetValueKind() != JsonValueKind.False;

            // Chrome material. Unknown or missing preference values fall back to Balanced.
            var glow = root["glow"]?.GetValueKind() == JsonValueKind.String ? (string?)root["glow"] : null;
            // The match is case-sensitive, so "Vivid" falls back to Balanced. `Save` writes
            // lowercase names, so a saved value reads back unchanged.
            var chatGlow = glow switch { "subtle" => Glow.Subtle, "vivid" => Glow.Vivid, _ => Glow.Balanced };

            // `Chats` is set separately from the constructor arguments. An absent "chats" key
            // reaches `ParseChats` as null and gives an empty list.
            return new WallpaperPreferences(light, dark, motion, chatGlow) { Chats = ParseChats(root["chats"]) };

            // A missing, unknown or scheme-mismatched id means no background.
            string Resolve(string key, Scheme scheme)
                => root[key]?.GetValueKind() == JsonValueKind.String && Find((string)root[key]!) is { } w && w.Scheme == scheme ? w.Id : "none";
        }
        // Any unreadable/unparsable/unauthorized file is simply treated as "use the defaults".
        catch (Exception ex) when (ex is IOException or JsonException or UnauthorizedAccessException)
        {
            // Only these three exception types are caught here. Any other exception reaches
            // whoever first reads `Current`.
            return WallpaperPreferences.Default;
        }
    }

    // Per-room backgrounds: a "chats" object keyed by room id, each an entry ({"light":…,"dark":…}) — read
    // leniently: a missing key, unexpected shape, unknown or scheme-mismatched id simply drops that part.
    private static List<KeyValuePair<string, ChatWallpaper>> ParseChats(JsonNode? node)
    {
        // An empty list, not null, is returned when "chats" is missing or is not an object.
        List<KeyValuePair<string, ChatWallpaper>> chats = [];
        if (node is not JsonObject obj) return chats;
        // Bounded, so a hand-edited oversized file can't stall start-up.
        foreach (var (key, value) in obj.Take(500))
        {
            // Matrix room ids begin with '!', so other keys are skipped. `Take(500)` is applied
            // before this filter, so skipped keys still count toward the limit.
            if (!key.StartsWith('!') || value is not JsonObject entry) continue;
            // Each scheme is checked separately. A valid dark id survives even if the light value
            // next to it is rejected.
            var cw = new ChatWallpaper(ChatSlot(entry, "light", Scheme.Light), ChatSlot(entry, "dark", Scheme.Dark));
            // An entry is dropped only when both slots come back null. "none" is non-null, so
            // `{"light":"none"}` is kept as an explicit choice of no light background for that
            // room.
            if (cw.Light is not null || cw.Dark is not null) chats.Add(new(key, cw));
        }
        // The list keeps the file's key order, up to 500 examined keys.
        return chats;
    }

    /// <summary>
    /// Returns the id when it is "none" or a catalogue id of the right scheme, and null otherwise.
    /// This differs from `Resolve`, which turns a bad id into "none". Here null marks an unset
    /// slot, while "none" stays a deliberate choice. For example, `{"dark":"pearl-drift"}` gives
    /// null, because pearl-drift is Light.
    /// </summary>
    internal static string? ChatSlot(JsonObject o, string key, Scheme scheme)
        => o[key]?.GetValueKind() == JsonValueKind.String ? (string?)o[key] is { } id && (id == "none" || (Find(id) is { } w && w.Scheme == scheme)) ? id : null : null;

    /// <summary>Back to the default backgrounds and no chat overrides, and deletes the saved file.</summary>
    public static void Clear()
    {
        // With the cache cleared and the file gone, the next read of `Current` returns
        // `WallpaperPreferences.Default`.
        _current = null;
        // A failed delete is only logged. The cache is already cleared, so the next read of
        // `Current` loads whatever file is still on disk.
        try { if (File.Exists(FilePath)) File.Delete(FilePath); }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        { Log.Write("Deleting the saved backgrounds failed: " + ex.Message); }
    }

    /// <summary>Persist the two backgrounds, the per-room overrides, and the motion and glow choices.</summary>
    public static void Save(WallpaperPreferences prefs)
    {
        // This does nothing if the directory already exists. It is needed before the temporary
        // file can be written.
        Directory.CreateDirectory(AppConfig.DataDir);
        // `Light` and `Dark` are written as given, with no catalogue check; `Load` does that check
        // on the way back in. Glow is stored as the lowercased enum name, for example Subtle
        // becomes "subtle", which is the form `Load` matches.
        var root = new JsonObject
        {
            ["light"] = prefs.Light,
            ["dark"] = prefs.Dark,
            ["motion"] = prefs.Motion,
            ["glow"] = prefs.Glow.ToString().ToLowerInvariant(),
        };
        // The "chats" key is left out when there are no overrides. `Load` then sees null and
        // produces an empty list.
        if (prefs.Chats.Count > 0)
        {
            // Room ids become property names of this object.
            var chats = new JsonObject();
            // If a room appears twice in the list, the indexer assignment below replaces the
            // earlier entry, so the last one wins.
            foreach (var (room, cw) in prefs.Chats)
            {
                // Each room gets its own object holding only the slots that are set.
                var entry = new JsonObject();
                // A null slot is omitted rather than written as JSON null, so `ChatSlot` later
                // reads it as unset.
                if (cw.Light is not null) entry["light"] = cw.Light;
                // If both slots are null the entry is written as `{}`. `ParseChats` drops such an
                // entry on the next load.
                if (cw.Dark is not null) entry["dark"] = cw.Dark;
                // The room id is used unchanged as the key. `ParseChats` reads back only keys that
                // begin with '!'.
                chats[room] = entry;
            }
            // The chats object sits beside the light, dark, motion and glow keys in the same root.
            root["chats"] = chats;
        }
        // The JSON is built in full before anything on disk is touched.
        var json = root.ToJsonString();
        // The temporary file is the real path plus ".tmp", in the same directory.
        var tmp = FilePath + ".tmp";
        // If this write throws, the real file is untouched and the exception goes to the caller.
        File.WriteAllText(tmp, json);
        // Writing elsewhere and then moving means a failed write never leaves a half-written
        // preferences file at `FilePath`. If the write or the move throws, the cache and
        // subscribers below are not updated.
        File.Move(tmp, FilePath, overwrite: true);
        // The cache holds the exact object passed in; the file is not read back.
        _current = prefs;
        // Handlers run synchronously on the calling thread, after the file and the cache are both
        // updated.
        Changed?.Invoke();
    }

    /// <summary>Raised after the choice changes; subscribers refresh their background.</summary>
    public static event Action? Changed;
}

/// <summary>Animation metadata for a live-rendered Signature wallpaper.</summary>
/// <param name="Color">Primary wax color (#RRGGBB).</param>
/// <param name="Shadow">Second wax color (#RRGGBB), drawn behind the primary.</param>
/// <param name="Background">Optional background override, #RRGGBB; null uses the scheme default.</param>
/// <param name="DurationMs">Animation cycle length in milliseconds.</param>
public sealed record VeilStyle(string Color, string Shadow, string? Background, int DurationMs);

/// <summary>Animation metadata for a bundled cinematic scene.</summary>
/// <param name="Renderer">Micro-animation renderer name.</param>
/// <param name="Still">Bundled still-image filename used for static contexts.</param>
public sealed record SceneStyle(string Renderer, string Still);
