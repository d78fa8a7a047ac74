using System.Net;
using System.Net.Http;
using System.Text.Json.Nodes;

namespace BrimeVex.Windows.Services;

/// <summary>
/// Disappearing messages: the room's <c>m.room.retention</c> state says how many milliseconds a
/// message stays readable. The state is read once per room and kept for a few minutes.
/// </summary>
internal sealed partial class Retention(ServerApi api)
{
    static readonly TimeSpan CacheFor = TimeSpan.FromMinutes(5);
    static readonly TimeSpan RetryAfterFailure = TimeSpan.FromSeconds(30);
    readonly Lock _gate = new();
    readonly Dictionary<string, Entry> _rooms = [];
    readonly SemaphoreSlim _warming = new(4);
    readonly HashSet<string> _inFlight = new();

    public event Action? Changed;

    sealed record Entry(long? Ms, DateTime FreshUntil);

    /// <summary>True when a message sent at <paramref name="tsMs"/> is older than the maximum lifetime.</summary>
    public static bool IsExpired(long? maxLifetimeMs, ulong tsMs) =>
        maxLifetimeMs is > 0 and var ms && tsMs > 0 && (long)tsMs < DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() - ms;

    /// <summary>What we currently know for <paramref name="roomId"/>, without a request.</summary>
    public long? Known(string roomId)
    {
        // Returns whatever is cached, stale or not; null covers both "no timer" and "not read
        // yet".
        lock (_gate) return _rooms.TryGetValue(roomId, out var e) ? e.Ms : null;
    }

    public bool IsExpired(string roomId, ulong tsMs) => IsExpired(Known(roomId), tsMs);

    /// <summary>Records a timer already known for <paramref name="roomId"/>.</summary>
    public void Set(string roomId, long? ms) => Store(roomId, new Entry(ms, DateTime.UtcNow + CacheFor));

    /// <summary>
    /// Reads the room's timer; null means messages persist. If the server cannot be read, the last
    /// known value is kept and asked for again shortly.
    /// </summary>
    public async Task<long?> GetAsync(string roomId)
    {
        Entry? old;
        lock (_gate) _rooms.TryGetValue(roomId, out old);
        // A fresh entry answers without a request, including a cached null that means messages
        // persist.
        if (old is not null && DateTime.UtcNow < old.FreshUntil) return old.Ms;

        try
        {
            var (status, body) = await api.SendAsync(HttpMethod.Get, "/rooms/" + ServerApi.Esc(roomId) + "/state/m.room.retention/");
            // 404 means no timer; fractional, non-positive or infinite max_lifetime reads as none;
            // any other non-object body throws so the last value is kept.
            long? ms = status == HttpStatusCode.NotFound ? null
                : body is JsonObject o ? ((o["max_lifetime"] as JsonValue)?.TryGetValue<double>(out var v) == true && v > 0 && !double.IsInfinity(v) ? (long)v : (long?)null)
                : throw new HttpRequestException($"retention {(int)status}");
            Store(roomId, new Entry(ms, DateTime.UtcNow + CacheFor));
            return ms;
        }
        catch (Exception ex)
        {
            Log.Write("Reading disappearing messages failed (keeping the last known timer): " + ex.Message);
            // Keeps the previous timer but marks it fresh for 30 seconds only, so a failing server
            // is asked again soon instead of on every call.
            lock (_gate) _rooms[roomId] = new Entry(old?.Ms, DateTime.UtcNow + RetryAfterFailure);
            return old?.Ms;
        }
    }

    /// <summary>Keeps <paramref name="e"/> for the room; listeners hear only of a timer that changed
    /// (unknown and none both mean messages persist).</summary>
    void Store(string roomId, Entry e)
    {
        bool changed;
        lock (_gate)
        {
            changed = (_rooms.TryGetValue(roomId, out var old) ? old.Ms : null) != e.Ms;
            _rooms[roomId] = e;
        }
        if (changed) Changed?.Invoke();
    }

    /// <summary>Reads the timers of the given rooms in the background, a few at a time.</summary>
    public void Warm(IEnumerable<string> roomIds)
    {
        foreach (var id in roomIds)
        {
            lock (_gate)
            {
                // Skips rooms still fresh or already being fetched; _inFlight stops the same room
                // being queued twice.
                if (_rooms.TryGetValue(id, out var e) && DateTime.UtcNow < e.FreshUntil || !_inFlight.Add(id)) continue;
            }
            _ = Task.Run(async () =>
            {
                // At most four background reads run at once.
                await _warming.WaitAsync();
                try { await GetAsync(id); }
                finally
                {
                    _warming.Release();
                    // Cleared only after the fetch ends, so a later Warm can queue this room again
                    // once it goes stale.
                    lock (_gate) _inFlight.Remove(id);
                }
            });
        }
    }
}
