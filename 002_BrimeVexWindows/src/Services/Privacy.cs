/*
 * Turns the user's visibility settings into JSON account data and back, and loads and saves them
 * through ServerApi at a per-user path. Unknown or missing values read as Everyone, and a missing
 * read_receipts reads as true. Privacy keeps the last settings it read or saved in _current. It
 * raises Changed after a load that yields settings or a 404, and after each save.
 */
using System.Net;
using System.Net.Http;
using System.Text.Json.Nodes;

namespace BrimeVex.Windows.Services;

/// <summary>Who may see something. Wire values in com.brimevex.privacy.</summary>
public enum Who { Everyone, Friends, Nobody }

/// <summary>The user's visibility settings, stored as account data.</summary>
public sealed record PrivacySettings(Who LastSeen, Who ProfilePhoto, Who About, Who GroupAdd, bool ReadReceipts)
{
    public static readonly PrivacySettings Default = new(Who.Everyone, Who.Everyone, Who.Everyone, Who.Everyone, true);

    static string Name(Who w) => w switch { Who.Friends => "friends", Who.Nobody => "nobody", _ => "everyone" };
    static Who Parse(JsonNode? v) => v is JsonValue j && j.TryGetValue<string>(out var s) ? s switch
    {
        "friends" => Who.Friends,
        "nobody" => Who.Nobody,
        _ => Who.Everyone,
    } : Who.Everyone;

    /// <summary>
    /// For example, {"last_seen":"nobody"} gives LastSeen Nobody, the other three Everyone, and
    /// ReadReceipts true.
    /// </summary>
    public static PrivacySettings From(JsonObject o) => o is null ? Default : new PrivacySettings(
        Parse(o["last_seen"]), Parse(o["profile_photo"]), Parse(o["about"]), Parse(o["group_add"]),
        (o["read_receipts"] as JsonValue)?.TryGetValue<bool>(out var r) == true ? r : true);

    public JsonObject ToJson() => new()
    {
        ["last_seen"] = Name(LastSeen),
        ["profile_photo"] = Name(ProfilePhoto),
        ["about"] = Name(About),
        ["group_add"] = Name(GroupAdd),
        ["read_receipts"] = ReadReceipts,
    };
}

/// <summary>
/// Loads and saves <see cref="PrivacySettings"/> as account data (<c>com.brimevex.privacy</c>).
/// </summary>
internal sealed class Privacy(ServerApi api)
{
    const string Type = "com.brimevex.privacy";
    PrivacySettings? _current;
    string Path => "/user/" + ServerApi.Esc(api.UserId) + "/account_data/" + Type;

    public event Action? Changed;

    public bool Loaded => _current is not null;
    /// <summary>
    /// Unlike Current, which falls back to Default with receipts on, this reports false until
    /// something has been loaded.
    /// </summary>
    public bool ReadReceiptsOn => _current?.ReadReceipts ?? false;
    public PrivacySettings Current => _current ?? PrivacySettings.Default;

    public async Task LoadAsync()
    {
        try
        {
            var (status, body) = await api.SendAsync(HttpMethod.Get, Path);
            if (status == HttpStatusCode.NotFound)
            {
                // Nothing saved yet means the defaults apply, not "unknown".
                _current = PrivacySettings.Default;
                Changed?.Invoke();
                return;
            }
            // A body that is not a JSON object leaves _current untouched and raises no event, so
            // Loaded stays false.
            if (body is JsonObject o)
            {
                _current = PrivacySettings.From(o);
                Changed?.Invoke();
            }
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
        {
            // Only HTTP and cancellation failures are logged here; any other exception reaches the
            // caller.
            Log.Write("Loading privacy failed: " + ex.Message);
        }
    }

    /// <summary>Loads the settings if nothing has been read yet.</summary>
    public async Task EnsureLoadedAsync()
    {
        // A failed first load leaves _current null, so each later call tries again.
        if (_current is null) await LoadAsync();
    }

    /// <summary>Saves the whole set and tells listeners.</summary>
    public async Task SaveAsync(PrivacySettings next)
    {
        // If the PUT throws, the next lines are skipped, so the cached settings and listeners keep
        // the old state.
        await api.PutAsync(Path, next.ToJson());
        _current = next;
        Changed?.Invoke();
    }
}
