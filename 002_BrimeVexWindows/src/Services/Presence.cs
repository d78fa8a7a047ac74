using System.Net.Http;
using System.Text.Json.Nodes;
using BrimeVex.Windows.Models;

namespace BrimeVex.Windows.Services;

/// Availability beside a Matrix login: online while the app shows, unavailable when it stops.
/// The ping runs on its own timer, apart from sync, so a slow or failed request can never
/// hold up messages.
internal sealed class Presence : IDisposable
{
    ServerApi api;

    bool _online;
    Timer? _timer;

    public Presence(ServerApi api) => this.api = api;

    /// Follows whether the app is showing: online is repeated every minute while it shows,
    /// unavailable is sent once when it stops.
    public void Set(bool showing)
    {
        // Nothing is sent again when the state has not changed.
        if (showing == _online) return;
        _online = showing;
        // The old timer is stopped before anything new starts, so online and unavailable pings
        // never overlap.
        _timer?.Dispose();
        _timer = null;
        if (showing)
        {
            // A due time of zero sends online at once, then every sixty seconds.
            _timer = new Timer(_ => Report("online"), null, 0, 60_000);
            return;
        }
        Report("unavailable");
    }

    /// Reports unavailable once more, waiting at most three seconds.
    public async Task StopAsync()
    {
        _timer?.Dispose();
        _timer = null;
        // When the app was not showing, unavailable was already sent, so it is not sent again.
        if (!_online) return;
        _online = false;
        using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(3));
        await ReportAsync("unavailable", cts.Token);
    }

    /// <summary>
    /// Fire and forget; ReportAsync catches its own network and timeout errors.
    /// </summary>
    void Report(string presence) => ReportAsync(presence, CancellationToken.None);

    async Task ReportAsync(string presence, CancellationToken ct)
    {
        try
        {
            await api.SendAsync(HttpMethod.Put,
                "/presence/" + ServerApi.Esc(api.UserId) + "/status",
                new JsonObject { ["presence"] = presence }, ct: ct);
        }
        catch (Exception e) when (e is HttpRequestException or TaskCanceledException) { }
    }

    /// Another account's presence line — "online", or "last seen …" — or null when
    /// nothing answers.
    public async Task<string?> LineAsync(string userId)
    {
        var obj = await api.GetAsync("/presence/" + ServerApi.Esc(userId) + "/status");
        if (obj is null) return null;
        string? presence = obj["presence"] is JsonValue pv && pv.TryGetValue(out string? p) ? p : null;
        // currently_active wins even when presence says otherwise.
        bool active = obj["currently_active"] is JsonValue av && av.TryGetValue(out bool a) && a;
        if (active || presence == "online") return "online";
        if (obj["last_active_ago"] is JsonValue lv && lv.TryGetValue(out double ago))
            return L.T("last seen ") + Format.LastSeen(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() - (long)ago);
        return null;
    }

    public void Dispose() => _timer?.Dispose();
}
