using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace BrimeVex.Windows.Services;

/// <summary>
/// The friends list kept in the user's account data (com.brimevex.friends): a map
/// of user id → when they were added (epoch millis) and an optional name. A missing
/// event reads as empty.
/// </summary>
sealed class FriendList(ChatEngine engine)
{
    /// <summary>
    /// Shared by every instance so connections are reused; each request waits at most 20 seconds.
    /// </summary>
    private static readonly HttpClient Http = new() { Timeout = TimeSpan.FromSeconds(20) };
    private const string Type = "com.brimevex.friends";
    private readonly SemaphoreSlim _gate = new(1, 1);

    private Dictionary<string, Entry>? _ids;
    /// Missing account data means "unseeded", not empty, and may be adopted from
    /// partners — but never overwrite a saved one.
    private bool _missing;
    private bool _seeded;

    public record Entry(long Since, string? Name);

    /// <summary>Raised after the list loads or changes.</summary>
    public event Action? Changed;

    /// null until the list loads.
    public bool? IsFriend(string userId) => _ids is null ? null : _ids.ContainsKey(userId);
    public bool Loaded => _ids is not null;
    /// Newest first.
    public IReadOnlyList<(string Id, Entry E)> Entries =>
        _ids is null ? [] : _ids.OrderByDescending(kv => kv.Value.Since).Select(kv => (kv.Key, kv.Value)).ToList();

    public async Task<bool> EnsureLoadedAsync()
    {
        if (!Loaded) await LoadAsync();
        return Loaded;
    }

    private string Url
    {
        get
        {
            var s = engine.Client.Session();
            // The user id holds characters such as '@' and ':', so it is escaped to stay a single
            // path segment.
            return $"{s.HomeserverUrl.TrimEnd('/')}/_matrix/client/v3/user/{Uri.EscapeDataString(s.UserId)}/account_data/{Type}";
        }
    }

    /// A GET/PUT against the account-data endpoint.
    private HttpRequestMessage Request(HttpMethod method) =>
        new(method, Url) { Headers = { Authorization = new AuthenticationHeaderValue("Bearer", engine.Client.Session().AccessToken) } };

    public async Task LoadAsync()
    {
        await _gate.WaitAsync();
        try
        {
            await FetchAsync();
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException or JsonException or InvalidOperationException)
        {
            Log.Write("Loading friends failed: " + ex.Message); // leave as-is so a retry tries again
            return;
        }
        finally { _gate.Release(); }
        Changed?.Invoke();
    }

    /// Reload _ids from the server. Caller holds the gate.
    private async Task FetchAsync()
    {
        using var res = await Http.SendAsync(Request(HttpMethod.Get));
        // A 404 means the event was never written, so the list reads as empty but is marked
        // missing, which is the only state in which SeedAsync will adopt partners.
        if (res.StatusCode == System.Net.HttpStatusCode.NotFound) { _ids = new(); _missing = true; return; }
        res.EnsureSuccessStatusCode();
        var root = JsonNode.Parse(await res.Content.ReadAsStringAsync()) as JsonObject;
        var ids = new Dictionary<string, Entry>();
        foreach (var (uid, node) in root?["users"] as JsonObject ?? [])
        {
            var e = node as JsonObject;
            // Since is read as any JSON number and truncated, so 1700000000000.9 becomes
            // 1700000000000. A missing or non-numeric value becomes 0, which sorts last in
            // Entries.
            var since = e?["since"] is JsonValue sv && sv.TryGetValue<double>(out var d) ? (long)d : 0;
            var name = e?["name"] is JsonValue nv && nv.GetValueKind() == JsonValueKind.String ? nv.GetValue<string>() : null;
            ids[uid] = new Entry(since, name);
        }
        _ids = ids;
        _missing = false;
    }

    /// Replace the stored state and mirror it into our cache.
    private async Task SaveAsync(Dictionary<string, Entry> next)
    {
        var users = new JsonObject();
        foreach (var (uid, e) in next)
        {
            var o = new JsonObject { ["since"] = e.Since };
            if (e.Name is not null) o["name"] = e.Name;
            users[uid] = o;
        }
        using var req = Request(HttpMethod.Put);
        req.Content = new StringContent(new JsonObject { ["users"] = users }.ToJsonString(), System.Text.Encoding.UTF8, "application/json");
        using var res = await Http.SendAsync(req);
        res.EnsureSuccessStatusCode();
        // The cache is replaced only after the PUT succeeds. If it throws, _ids keeps the state
        // just fetched.
        _ids = next;
        _missing = false;
    }

    /// The read-modify-write everything else builds on: refetch (other clients may
    /// have changed it), apply the change, and save — keeping what's saved when the
    /// change says it didn't apply.
    private async Task ChangeAsync(Func<Dictionary<string, Entry>, Dictionary<string, Entry>?> change)
    {
        await _gate.WaitAsync();
        try
        {
            await FetchAsync();
            // A null from the change means nothing is written. Changed still fires because the
            // refetch may have altered the cache.
            if (change(_ids!) is { } next) await SaveAsync(next);
        }
        finally { _gate.Release(); }
        // Failures from fetch or save are not caught here: they reach the caller and Changed is
        // not raised.
        Changed?.Invoke();
    }

    public Task AddAsync(string userId, string? name) => ChangeAsync(ids =>
        ids.ContainsKey(userId) ? null : new(ids) { [userId] = new(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), name) });
    public Task RemoveAsync(string userId) => ChangeAsync(ids => ids.ContainsKey(userId) ? new Dictionary<string, Entry>(ids).Also(m => m.Remove(userId)) : null);

    /// Adopt the given partners — once, on an unseeded list, and never over what's
    /// saved: a failure allows the next seeding to try again.
    public async Task SeedAsync(IReadOnlyList<(string UserId, string DisplayName)> partners)
    {
        // This check runs before taking the gate so repeated calls return cheaply. The flag is set
        // before any await so overlapping calls cannot both seed.
        if (_seeded || !_missing || _ids is null || partners.Count == 0) return;
        _seeded = true; // once per run unless a connection failure resets it
        await _gate.WaitAsync();
        try
        {
            await FetchAsync();
            // Rechecked after the refetch because another client may have created the event since
            // the first load.
            if (!_missing || _ids is null) return;
            var now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            var next = new Dictionary<string, Entry>(_ids);
            foreach (var (uid, name) in partners)
                next.TryAdd(uid, new Entry(now, name));
            await SaveAsync(next);
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException or JsonException)
        {
            // Only these failures re-arm seeding. An InvalidOperationException is not caught here
            // and leaves _seeded set.
            _seeded = false;
            Log.Write("Seeding friends failed: " + ex.Message);
            return;
        }
        finally { _gate.Release(); }
        Changed?.Invoke();
    }
}

file static class DictExt
{
    /// <summary>
    /// Returns the same dictionary after running the action, so a mutation can sit inside an
    /// expression lambda.
    /// </summary>
    public static Dictionary<K, V> Also<K, V>(this Dictionary<K, V> d, Action<Dictionary<K, V>> f) where K : notnull { f(d); return d; }
}
