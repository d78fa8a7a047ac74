using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json.Nodes;
using uniffi.matrix_sdk_ffi;
using JsonValue = System.Text.Json.Nodes.JsonValue;

namespace BrimeVex.Windows.Services;

/// <summary>
/// A result from the server's GIF endpoint (com.brimevex.gifs);
/// <see cref="Url"/> is the full-size GIF to send.
/// </summary>
sealed record Gif(string Id, string Title, string Preview, string Url, int Width, int Height);

/// <summary>
/// Client for the server's Matrix-native GIF endpoints.
/// <see cref="DownloadAsync"/> stages the full-size GIF under
/// %TEMP%\BrimeVex\media so the normal media-upload send path can take it.
/// </summary>
sealed class Gifs(Client client)
{
    private static readonly HttpClient Http = new() { Timeout = TimeSpan.FromSeconds(30) };
    private const string Base = "/_matrix/client/unstable/com.brimevex/gifs";

    private HttpRequestMessage Request(string pathAndQuery)
    {
        var s = client.Session();
        return new(HttpMethod.Get, s.HomeserverUrl.TrimEnd('/') + pathAndQuery)
        {
            Headers = { Authorization = new AuthenticationHeaderValue("Bearer", s.AccessToken) }
        };
    }

    /// <summary>One page of GIFs or stickers with the offset of the next page;
    /// null when the server has no GIF endpoint.</summary>
    public async Task<(IReadOnlyList<Gif> Gifs, int Next)?> SearchAsync(string q, bool stickers, int offset = 0)
    {
        using var req = Request($"{Base}/search?type={(stickers ? "stickers" : "gifs")}&offset={offset}&q={Uri.EscapeDataString(q)}");
        using var res = await Http.SendAsync(req);
        // A 404 yields null, which callers can tell apart from an empty page.
        if (res.StatusCode == System.Net.HttpStatusCode.NotFound) return null;
        res.EnsureSuccessStatusCode();
        var root = JsonNode.Parse(await res.Content.ReadAsStringAsync()) as JsonObject;
        var list = new List<Gif>();
        foreach (var node in root?["results"] as JsonArray ?? [])
        {
            if (node is not JsonObject o) continue;
            var preview = Str(o, "preview");
            var url = Str(o, "url");
            // Results without both a preview and a full URL cannot be shown and sent, so they are
            // dropped.
            if (preview.Length == 0 || url.Length == 0) continue;
            list.Add(new(Str(o, "id"), Str(o, "title"), preview, url, Int(o, "width"), Int(o, "height")));
        }
        // Without a numeric next, the offset moves by the results kept: offset 20 with 10 kept
        // gives 30. An empty page returns the same offset.
        return (list, root?["next"] is JsonValue nv && nv.TryGetValue<int>(out var n) ? n : offset + list.Count);
    }

    public async Task<byte[]> FileAsync(string url)
    {
        // The file is fetched through the homeserver with the session token, not from the GIF URL
        // directly.
        using var req = Request($"{Base}/file?url=" + Uri.EscapeDataString(url));
        using var res = await Http.SendAsync(req);
        res.EnsureSuccessStatusCode();
        return await res.Content.ReadAsByteArrayAsync();
    }

    /// Stage a picked GIF or sticker for the media-upload send path; returns the
    /// temp file path under %TEMP%\BrimeVex\media.
    public async Task<string> DownloadAsync(Gif g)
    {
        var dir = Path.Combine(Path.GetTempPath(), "BrimeVex", "media");
        Directory.CreateDirectory(dir);
        // Only ASCII letters and digits of the id are kept, so the name is path-safe. The same id
        // overwrites the same file, and an id with none of them always maps to "gif-.gif".
        var path = Path.Combine(dir, "gif-" + new string(g.Id.Where(char.IsAsciiLetterOrDigit).ToArray()) + ".gif");
        await File.WriteAllBytesAsync(path, await FileAsync(g.Url));
        return path;
    }

    /// <summary>
    /// A missing or non-string value reads as empty, which the filter above treats as absent.
    /// </summary>
    private static string Str(JsonObject o, string k) => o[k] is JsonValue v && v.TryGetValue<string>(out var s) ? s : "";
    /// <summary>
    /// A missing value, or a number that is not a whole int, reads as 0.
    /// </summary>
    private static int Int(JsonObject o, string k) => o[k] is JsonValue v && v.TryGetValue<int>(out var i) ? i : 0;
}
