using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using uniffi.matrix_sdk_ffi;
using JsonValue = System.Text.Json.Nodes.JsonValue;

namespace BrimeVex.Windows.Services;

/// <summary>
/// Status rooms. A status room is an encrypted Matrix room that only its owner can post in, with the
/// friends who may see it invited to read; its room_id is kept in account data.
/// </summary>
internal sealed class StatusRooms(ChatEngine engine)
{
    /// <summary>How long a status stays up.</summary>
    public static readonly TimeSpan Lifetime = TimeSpan.FromHours(24);

    public static readonly string[] Colors =
        ["#2563eb", "#7c3aed", "#db2777", "#ea580c", "#16a34a", "#0f766e", "#334155", "#111827"];

    public static readonly string[] Reactions = ["😂", "😮", "😢", "🙏", "👍", "❤️"];

    private const string RoomName = "com.brimevex.status";
    private const string AccountData = "com.brimevex.status_room";
    private const string PrivacyData = "com.brimevex.status_privacy";
    public const string ReplyField = "com.brimevex.status_reply";
    public const int MaxQuoteText = 120;

    // A thumbnail is capped to stay far below the event size limit.
    public const int MaxQuoteThumb = 12000;

    /// <summary>Longest video status, in milliseconds.</summary>
    public const long VideoMaxMs = 60_000;

    private ServerApi Api => engine.Api;

    public async Task<string?> MineAsync()
    {
        // Returns null when the account data is missing or room_id isn't a string. It also returns
        // null when the joined list shows the room is no longer joined.
        if ((await Api.GetAsync($"/user/{ServerApi.Esc(engine.UserId)}/account_data/{AccountData}"))?["room_id"]
                is not JsonValue id
            || !id.TryGetValue<string>(out var roomId))
            return null;
        // When the joined list can't be read, the account data is trusted.
        return (await Api.GetAsync("/joined_rooms"))?["joined_rooms"] is not JsonArray list
               || list.Any(r => (string?)r == roomId)
            ? roomId : null;
    }

    /// <summary>
    /// Who sees your status, from <see cref="PrivacyData"/>. "friends" is everyone, "except" and
    /// "only" carry a user list.
    /// </summary>
    public async Task<List<string>> AudienceAsync(IEnumerable<string> friendIds)
    {
        var (status, privacy) = await Api.SendAsync(HttpMethod.Get,
            $"/user/{ServerApi.Esc(engine.UserId)}/account_data/{PrivacyData}");
        var mode = "friends";
        var users = new HashSet<string>();
        // A 404 means privacy was never saved, and everyone in friendIds sees the status. Any
        // other reply without a JSON object is an error.
        if (status != HttpStatusCode.NotFound)
        {
            if (privacy is not JsonObject obj)
                throw new HttpRequestException($"reading your status privacy failed ({(int)status})");
            // Any mode other than "except" or "only" falls back to "friends".
            if (obj["mode"] is JsonValue m
                && m.TryGetValue<string>(out var parsed)
                && parsed is "except" or "only")
                mode = parsed;
            if (obj["users"] is JsonArray arr)
                foreach (var u in arr)
                    if (u is JsonValue v && v.TryGetValue<string>(out var id) && id.Length < 256)
                        users.Add(id);
        }

        // For example, with friends {a,b,c} and users {b}: "except" gives [a,c], "only" gives [b],
        // and "friends" gives all three. Users who aren't friends never get in.
        return mode switch
        {
            "except" => [.. friendIds.Where(id => !users.Contains(id))],
            "only" => [.. friendIds.Where(users.Contains)],
            _ => [.. friendIds],
        };
    }

    /// <summary>The room id, making the status room (invite-only, encrypted) if there isn't one yet.</summary>
    public async Task<string> EnsureMineAsync(IEnumerable<string> friendIds)
    {
        // The audience is cut to its first 100 ids, and this same list is what SyncMembersAsync
        // keeps. Audience members past the hundredth are neither invited nor kept in the room.
        var ids = (await AudienceAsync(friendIds)).Take(100).ToList();
        if (await MineAsync() is { } existing)
        {
            // Hide your status from a friend you removed, or one you only excluded.
            await SyncMembersAsync(existing, ids);
            return existing;
        }

        // events_default 50 above users_default 0 means a plain member can't post. The creator
        // gets the higher level under the private_chat preset.
        var (status, created) = await Api.SendAsync(HttpMethod.Post, "/createRoom", new JsonObject
        {
            ["preset"] = "private_chat",
            ["name"] = RoomName,
            ["creation_content"] = new JsonObject { ["type"] = RoomName },
            ["initial_state"] = new JsonArray
            {
                new JsonObject
                {
                    ["type"] = "m.room.encryption",
                    ["state_key"] = "",
                    ["content"] = new JsonObject { ["algorithm"] = "m.megolm.v1.aes-sha2" },
                },
                new JsonObject
                {
                    ["type"] = "m.room.retention",
                    ["state_key"] = "",
                    // Server retention is the real deletion, enforced by the homeserver even when
                    // nobody is online.
                    ["content"] = new JsonObject { ["max_lifetime"] = (long)Lifetime.TotalMilliseconds },
                },
            },
            // Only you can post, invited friends read.
            ["power_level_content_override"] = new JsonObject
            {
                ["events_default"] = 50,
                ["users_default"] = 0,
            },
            ["invite"] = new JsonArray(ids.Select(i => JsonValue.Create(i)).ToArray<JsonNode?>()),
        });
        // A missing or non-string room_id is an error, whatever the status code was.
        if (created?["room_id"] is not JsonValue v || !v.TryGetValue<string>(out var roomId))
            throw new HttpRequestException($"making your status failed ({(int)status})");
        // The Matrix SDK lags the room list by a sync; the account data line is the fast path.
        await Api.PutAsync($"/user/{ServerApi.Esc(engine.UserId)}/account_data/{AccountData}",
                           new JsonObject { ["room_id"] = roomId });
        return roomId;
    }

    /// <summary>Remaps status visibility: invites whoever should see it, removes whoever shouldn't.</summary>
    public async Task SyncMembersAsync(string roomId, IReadOnlyCollection<string> audienceIds)
    {
        var (status, state) = await Api.SendAsync(HttpMethod.Get,
            $"/rooms/{ServerApi.Esc(roomId)}/members");
        if (state?["chunk"] is not JsonArray chunk)
            throw new HttpRequestException($"reading your status members failed ({(int)status})");
        // Someone who left by themselves isn't invited again.
        var inRoom = new HashSet<string>();
        var leftThemselves = new HashSet<string>();
        foreach (var member in chunk)
        {
            var key = (string?)member?["state_key"];
            var membership = (string?)member?["content"]?["membership"];
            // Member events without a state_key can't be tied to a user, so they are skipped.
            if (key is null)
            {
                continue;
            }
            if (membership is "join" or "invite")
            {
                inRoom.Add(key);
            }
            else if (membership == "leave" && (string?)member?["sender"] == key)
            {
                leftThemselves.Add(key);
            }
        }
        foreach (var id in audienceIds)
            if (!inRoom.Contains(id) && !leftThemselves.Contains(id))
                await Api.SendAsync(HttpMethod.Post, $"/rooms/{ServerApi.Esc(roomId)}/invite",
                                    new JsonObject { ["user_id"] = id });
        var kicked = new List<string>();
        var failedKicks = 0;
        // The owner is never kicked, even when absent from the audience.
        foreach (var id in inRoom)
            if (id != engine.UserId && !audienceIds.Contains(id))
                if ((await Api.SendAsync(HttpMethod.Post, $"/rooms/{ServerApi.Esc(roomId)}/kick",
                                         new JsonObject { ["user_id"] = id })).Item1
                    == HttpStatusCode.OK)
                    kicked.Add(id);
                else
                    failedKicks++;
        // Only kicks the server answered with OK are awaited. Failed ones are counted and reported
        // after the wait.
        if (kicked.Count > 0)
            await WaitForMembersGoneAsync(roomId, kicked);
        // The HTTP kicks go straight past the Matrix SDK and never update its cache, so prepared keys would keep reaching them.
        // A failed kick must be an error, or later statuses could post to people the owner had removed.
        if (failedKicks > 0)
            throw new InvalidOperationException($"removing {failedKicks} from your status failed");
    }

    /// <summary>
    /// Waits for the kicks to reach the SDK before declaring them done: the SDK may still hold a
    /// removed friend's old joined state, and sending during that window would share the keys
    /// with them. A successful HTTP response doesn't mean the SDK has synced it yet.
    /// </summary>
    private async Task WaitForMembersGoneAsync(string roomId, List<string> userIds)
    {
        var gone = userIds.ToHashSet();
        // Polls every 400 ms for up to 8 s, so about 20 rounds at most. A missing room or an SDK
        // error ends the wait early without throwing.
        var end = DateTime.UtcNow.AddSeconds(8);
        while (DateTime.UtcNow < end)
        {
            try
            {
                var room = engine.Client.GetRoom(roomId);
                if (room is null) break;
                var still = false;
                using (var iter = await room.Members())
                {
                    // Chunks of 200 are read until the list runs out or a kicked user still shows
                    // as joined or invited.
                    for (var chunk = iter.NextChunk(200); chunk is not null && !still; chunk = iter.NextChunk(200))
                        foreach (var m in chunk)
                            if (gone.Contains(m.UserId)
                                && m.Membership is MembershipState.Join or MembershipState.Invite)
                                still = true;
                }
                if (!still) break;
            }
            catch (Exception ex)
            {
                Log.Write($"Waiting for status members to leave failed: {ex.Message}");
                break;
            }
            await Task.Delay(400);
        }
    }

    /// <summary>Last seen moment (the origin_server_ts) of each status room, keyed by room id.</summary>
    public static Dictionary<string, ulong> ReadSeen(string userId)
    {
        try
        {
            var text = DeviceFiles.Read("status-seen", userId);
            // The legacy file is deleted before the per-account copy is written. Once deleted it
            // is never read again, so only the first account to read it gets its contents.
            if (text is null && File.Exists(DeviceFiles.LegacySeen))
            {
                // Carries the older shared file over to this account once.
                text = File.ReadAllText(DeviceFiles.LegacySeen);
                File.Delete(DeviceFiles.LegacySeen);
                DeviceFiles.Write("status-seen", userId, text);
            }
            // A file holding JSON null reads as an empty map.
            return text is not null
                && JsonSerializer.Deserialize<Dictionary<string, ulong>>(text) is { } seen
                ? seen
                : [];
        }
        catch (Exception ex) when (ex is IOException or JsonException or UnauthorizedAccessException)
        {
            // Damaged local state only cancels read receipts. It must not stop status sync.
            return [];
        }
    }

    /// <summary>Records the newest seen moment of a room; an older one can't move it backward, and expired entries are dropped.</summary>
    public static void MarkSeen(string userId, string roomId, ulong upTo)
    {
        try
        {
            var seen = ReadSeen(userId);
            // The same cutoff statuses are read with, so a moment this drops was already hidden.
            var cutoff = (ulong)DateTimeOffset.UtcNow.Subtract(Lifetime).ToUnixTimeMilliseconds();
            // Entries older than the status lifetime are pruned on every write. With a 24 h
            // lifetime and now = T ms, any entry below T − 86,400,000 is removed.
            foreach (var key in seen.Where(kv => kv.Value < cutoff).Select(kv => kv.Key).ToList())
                seen.Remove(key);
            // Math.Max keeps each entry moving forward only. If 1700 is stored and 1500 arrives,
            // 1700 stays. A room with no entry starts from 0, so any upTo is taken.
            seen[roomId] = Math.Max(seen.GetValueOrDefault(roomId), upTo);
            DeviceFiles.Write("status-seen", userId, JsonSerializer.Serialize(seen));
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException) { }
    }

    /// <summary>A status's snapshot for a reply's content: kind, text, thumbnail, background and reaction, each capped.</summary>
    public static JsonObject ReplyFieldOf(StatusQuote q)
    {
        // Kinds other than "image" and "video" are stored as "text".
        var field = new JsonObject
        {
            ["kind"] = q.Kind is "image" or "video" ? q.Kind : "text",
        };
        if (!string.IsNullOrEmpty(q.Text))
            field["text"] = q.Text.Length > MaxQuoteText ? q.Text[..MaxQuoteText] : q.Text;
        // A thumbnail over the cap is dropped entirely rather than cut, since a cut base64 image
        // couldn't be decoded.
        if (q.Thumb is { Length: <= MaxQuoteThumb } thumb)
            field["thumb"] = thumb;
        if (q.Bg is not null)
            field["bg"] = q.Bg;
        if (!string.IsNullOrEmpty(q.Reaction))
            field["reaction"] = q.Reaction.Length > 16 ? q.Reaction[..16] : q.Reaction;
        return field;
    }

    /// <summary>Reads a reply's status snapshot: unknown kinds read as text, and fields that fail their checks are dropped.</summary>
    public static StatusQuote? ParseQuote(JsonObject? content)
    {
        // Content without the reply field isn't a status reply, so this returns null.
        if (content?[ReplyField] is not JsonObject f)
            return null;
        var kind = f["kind"] is JsonValue k && k.TryGetValue<string>(out var ks) && ks is "image" or "video" ? ks : "text";
        var text = f["text"] is JsonValue t && t.TryGetValue<string>(out var ts) ? ts.Length > MaxQuoteText ? ts[..MaxQuoteText] : ts : null;
        // The background must be "#" followed by exactly six hex digits, or it is dropped.
        var bg = f["bg"] is JsonValue b && b.TryGetValue<string>(out var bs) && Regex.IsMatch(bs, @"^#[0-9a-fA-F]{6}$") ? bs : null;
        var reaction = f["reaction"] is JsonValue r && r.TryGetValue<string>(out var rs) && rs.Length > 0 ? rs.Length > 16 ? rs[..16] : rs : null;
        // The thumbnail must be a base64 JPEG data URI within the size cap. Anything else is
        // dropped rather than shown.
        var thumb = f["thumb"] is JsonValue h && h.TryGetValue<string>(out var hs) && hs.Length <= MaxQuoteThumb
                    && Regex.IsMatch(hs, @"^data:image/jpeg;base64,[A-Za-z0-9+/=]+$")
            ? hs : null;
        return new StatusQuote(kind, text, bg, reaction, thumb);
    }

    /// <summary>The snapshot a status reply carries, off the timeline event's original content.</summary>
    internal static StatusQuote? QuoteOf(EventTimelineItem e)
    {
        try
        {
            // The original JSON is the same that travelled the wire.
            var json = e.LazyProvider.DebugInfo().OriginalJson;
            // Events with no original JSON carry no snapshot.
            return json is null ? null
                : ParseQuote((JsonNode.Parse(json) as JsonObject)?["content"] as JsonObject);
        }
        catch (Exception ex) when (ex is JsonException or InvalidOperationException) { return null; }
    }

    /// <summary>Reads who sees your status; friends when the data line doesn't exist yet.</summary>
    public async Task<(string Mode, List<string> UserIds)> ReadPrivacyAsync()
    {
        var (status, data) = await Api.SendAsync(HttpMethod.Get,
            $"/user/{ServerApi.Esc(engine.UserId)}/account_data/{PrivacyData}");
        // Unlike AudienceAsync, this keeps list order and removes duplicate ids.
        if (status == HttpStatusCode.NotFound)
            return ("friends", []);
        if (data is not JsonObject obj)
            throw new HttpRequestException($"reading your status privacy failed ({(int)status})");
        var users = new List<string>();
        if (obj["users"] is JsonArray arr)
            foreach (var u in arr)
                if (u is JsonValue v && v.TryGetValue<string>(out var id) && id.Length < 256
                    && !users.Contains(id))
                    users.Add(id);
        // The user list is returned even in "friends" mode, so a saved list survives switching
        // modes.
        return (obj["mode"] is JsonValue m && m.TryGetValue<string>(out var mode)
                && mode is "except" or "only")
                ? (mode, users)
                : ("friends", users);
    }

    /// <summary>Saves who sees your status, then brings the status room's members in line with it.</summary>
    public async Task WritePrivacyAsync(string mode, IEnumerable<string> users, IReadOnlyCollection<string> friendIds)
    {
        // Duplicates are removed before saving. The mode is written as given, and when read back
        // anything other than "except" or "only" counts as "friends".
        var chosen = users.Distinct().ToList();
        await Api.PutAsync($"/user/{ServerApi.Esc(engine.UserId)}/account_data/{PrivacyData}",
            new JsonObject
            {
                ["mode"] = mode,
                ["users"] = new JsonArray(chosen.Select(u => JsonValue.Create(u)).ToArray<JsonNode?>()),
            });
        // With no status room yet, only the setting is saved. The room gets this audience when
        // EnsureMineAsync first creates it.
        if (await MineAsync() is { } roomId)
            await SyncMembersAsync(roomId, (await AudienceAsync(friendIds)).Take(100).ToList());
    }
}

/// <summary>
/// A status's snapshot, attached to a reply: kind, text, background, reaction and thumbnail.
/// </summary>
internal sealed record StatusQuote(string Kind, string? Text, string? Bg, string? Reaction, string? Thumb = null);
