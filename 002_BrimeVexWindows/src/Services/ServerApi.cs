/*
 * Sends authenticated HTTP requests to the signed-in account's homeserver, reading the URL and
 * access token from the SDK client's session on each call. SendAsync builds the URL, attaches a
 * bearer token and any JSON body, and returns the status with parsed JSON only on success.
 * GetAsync and PutAsync are thin wrappers over it.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json.Nodes;
using uniffi.matrix_sdk_ffi;

namespace BrimeVex.Windows.Services;

/// <summary>Raw Matrix calls against our own server. Matrix data goes through
/// the SDK, but the integrations methods are ours.</summary>
internal sealed class ServerApi
{
    /// <summary>
    /// One client is shared by every instance, and each request gives up after 20 seconds.
    /// </summary>
    static readonly HttpClient Http = new() { Timeout = TimeSpan.FromSeconds(20) };
    public const string Unstable = "/_matrix/client/unstable/com.brimevex";
    public const string V1 = "/_matrix/client/v1", V3 = "/_matrix/client/v3";

    readonly Client _client;
    public ServerApi(Client client) => _client = client;

    public string UserId => _client.Session().UserId;

    public async Task<(HttpStatusCode Status, JsonNode? Json)>
        SendAsync(HttpMethod method, string path, JsonNode? body = null,
                  string basePath = "/_matrix/client/v3",
                  CancellationToken ct = default)
    {
        var s = _client.Session();
        using var req = new HttpRequestMessage(method,
            s.HomeserverUrl.TrimEnd('/') + basePath + path);
        req.Headers.Authorization = new AuthenticationHeaderValue("Bearer", s.AccessToken);
        if (body is not null)
            req.Content = new StringContent(body.ToJsonString(),
                                            Encoding.UTF8, "application/json");
        using var res = await Http.SendAsync(req, ct);
        // A failure returns null JSON instead of throwing, so callers must check the status.
        if (!res.IsSuccessStatusCode) return (res.StatusCode, null);
        var text = await res.Content.ReadAsStringAsync(ct);
        // An empty success body becomes an empty object, so callers still get JSON.
        return (res.StatusCode,
                text.Length == 0 ? new JsonObject() : JsonNode.Parse(text));
    }

    /// <summary>
    /// Yields null on failure or when the body is not a JSON object, such as an array.
    /// </summary>
    public async Task<JsonObject?> GetAsync(string path,
        string basePath = "/_matrix/client/v3")
        => (await SendAsync(HttpMethod.Get, path, basePath: basePath)).Json as JsonObject;

    public async Task PutAsync(string path, JsonNode body)
    {
        var (status, _) = await SendAsync(HttpMethod.Put, path, body);
        // Only 200 counts as success here, so a 204 also throws.
        if (status != HttpStatusCode.OK)
            throw new HttpRequestException($"PUT {path}: {(int)status}");
    }

    /// <summary>
    /// Escapes path segments, so "!a:b" becomes "%21a%3Ab".
    /// </summary>
    public static string Esc(string s) => Uri.EscapeDataString(s);
}
