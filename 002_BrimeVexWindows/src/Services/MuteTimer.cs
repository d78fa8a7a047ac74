using System.Net;
using System.Net.Http;
using System.Text.Json.Nodes;

namespace BrimeVex.Windows.Services;

/// The temporary mute. Stored as one account-data event of type com.brimevex.mute_until,
/// content {"rooms": {"<room id>": <expiry in unix ms>}}. Rooms whose time has run out are
/// dropped on the next write.
internal static class MuteTimer
{
    const string Type = "com.brimevex.mute_until";
    public static readonly (string Label, long? Ms)[] Choices = [
        (L.T("8 hours"), 8L * 3600000), (L.T("1 week"), 7L * 86400000), (L.T("Always"), null)];

    /// <summary>
    /// The user id is escaped because it contains ':' and '@'.
    /// </summary>
    static string Path(ServerApi api) => "/user/" + ServerApi.Esc(api.UserId) + "/account_data/" + Type;

    static async Task<Dictionary<string, long>> ReadAsync(ServerApi api)
    {
        var (code, json) = await api.SendAsync(HttpMethod.Get, Path(api), null,
            "/_matrix/client/v3");
        // Not found means the event was never written, so nothing is muted.
        if (code == HttpStatusCode.NotFound) return [];
        // Any other reply without a JSON object throws, so a failed read never leads to a write
        // that would wipe the other rooms.
        if (json is not JsonObject obj) throw new HttpRequestException("mute times " + (int)code);
        var result = new Dictionary<string, long>();
        if (obj["rooms"] is JsonObject rooms)
            foreach (var (key, value) in rooms)
                if (value is JsonValue jv && jv.TryGetValue(out long ms)) result[key] = ms;
        return result;
    }

    /// null untilMs clears the mute.
    public static async Task SetUntilAsync(ServerApi api, string roomId, long? untilMs)
    {
        // The whole map is read, changed and written back. Two devices writing at once can lose
        // one of the changes.
        var rooms = await ReadAsync(api);
        long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        // An expiry equal to now counts as over, so the mute lapses at that exact millisecond.
        foreach (var expired in rooms.Where(kv => kv.Value <= now).Select(kv => kv.Key).ToList())
            rooms.Remove(expired);
        // A null expiry removes the room, and removing a room that is not listed does nothing.
        if (untilMs is { } until) rooms[roomId] = until; else rooms.Remove(roomId);
        var roomsJson = new JsonObject();
        foreach (var (id, untilThis) in rooms) roomsJson[id] = untilThis;
        await api.PutAsync(Path(api), new JsonObject { ["rooms"] = roomsJson });
    }
}
