/*
 * Keeps named lists of user ids in the account's server data and sends a message to each listed
 * friend in a direct chat. LoadAsync reads and validates the stored document. CreateAsync,
 * UpdateAsync and DeleteAsync each reload it, change it, and write the whole document back.
 * SendAsync messages each friend one at a time, then RecordSent appends the counts and text to a
 * local file that keeps the newest 100 entries per list.
 */
namespace BrimeVex.Windows.Services;

using System.Net.Http;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Nodes;
using BrimeVex.Windows.Models;
using uniffi.matrix_sdk_ffi;
using JsonValue = System.Text.Json.Nodes.JsonValue;

/// <summary>A saved contact list. Members are user ids, and sending to the list
/// writes each person one direct message.</summary>
public sealed record BroadcastList(string Id, string Name, List<string> Members, long Created);

/// <summary>What a broadcast went out as, and how it went.</summary>
public sealed record SentItem(string Id, long Ts, string Text, int Sent, int Failed, int Skipped);

/// <summary>Saved contact lists and the sending itself. The lists live in the
/// account's data on the server, so every signed-in device sees them. What a
/// broadcast contained is kept only on this machine, in its secure files, and
/// is never uploaded.</summary>
internal sealed class Broadcasts(ChatEngine engine, ChatList chats, FriendList friends)
{
    /// <summary>
    /// The cap applies both when saved lists are read and when Clean prepares members for storage.
    /// </summary>
    public const int MaxMembers = 256;
    const string Type = "com.brimevex.broadcasts";
    const string SentFile = "broadcasts-sent";

    /// <summary>
    /// The user id goes through ServerApi.Esc before it is placed in the account-data path.
    /// </summary>
    string Path => "/user/" + ServerApi.Esc(engine.UserId) + "/account_data/" + Type;

    public async Task<List<BroadcastList>> LoadAsync()
    {
        var (status, json) = await engine.Api.SendAsync(HttpMethod.Get, Path);
        // A missing entry just means nothing is saved yet, so it returns empty; any other response
        // that is not an object throws with the status code.
        if (status == System.Net.HttpStatusCode.NotFound) return [];
        if (json is not JsonObject o) throw new HttpRequestException($"broadcasts {(int)status}");
        var lists = new List<BroadcastList>();
        if (o["lists"] is JsonArray arr)
            foreach (var n in arr)
            {
                if (n is not JsonObject w) continue;
                var id = Json.Str(w["id"]);
                // Entries whose id is not 4 to 40 letters, digits, '_' or '-', or that have no
                // name, are skipped rather than failing the load.
                if (id == null || !System.Text.RegularExpressions.Regex.IsMatch(id, @"^[A-Za-z0-9_-]{4,40}$")) continue;
                var name = Json.Str(w["name"]);
                if (name == null) continue;
                // Only ids starting with '@' are kept, and duplicates are removed before the cap,
                // so the first 256 distinct ids survive.
                var members = Json.Strings(w["members"]).Where(m => m.StartsWith('@')).Distinct().Take(MaxMembers).ToList();
                // A missing or non-numeric created value becomes 0.
                var created = w["created"] is JsonValue cv && cv.TryGetValue<long>(out var ct) ? ct : 0;
                lists.Add(new BroadcastList(id, name.Length > 80 ? name[..80] : name, members, created));
            }
        return lists;
    }

    async Task SaveAsync(List<BroadcastList> lists) =>
        await engine.Api.PutAsync(Path, new JsonObject { ["lists"] = new JsonArray(lists.Select(l =>
            (JsonNode)new JsonObject { ["id"] = l.Id, ["name"] = l.Name, ["members"] = Json.Array(l.Members), ["created"] = l.Created }).ToArray()) });

    /// <summary>
    /// Unlike LoadAsync, this does not check the '@' prefix, and it keeps the first occurrence of
    /// each id in order.
    /// </summary>
    static List<string> Clean(IEnumerable<string> members) => [.. members.Distinct().Take(MaxMembers)];

    public async Task<BroadcastList> CreateAsync(string name, IEnumerable<string> members)
    {
        const string alphabet = "abcdefghijklmnopqrstuvwxyz0123456789";
        // Twelve characters from a 36-character alphabet, which passes the id check in LoadAsync.
        var id = new string(Enumerable.Range(0, 12).Select(_ => alphabet[Random.Shared.Next(alphabet.Length)]).ToArray());
        // The name is trimmed and then cut to 80 characters, so "  Team  " is stored as "Team";
        // created is in Unix milliseconds.
        var list = new BroadcastList(id, name.Trim()[..Math.Min(name.Trim().Length, 80)], Clean(members), DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
        var lists = await LoadAsync();
        await SaveAsync([.. lists, list]);
        return list;
    }

    public async Task UpdateAsync(string id, string name, IEnumerable<string> members)
    {
        var lists = await LoadAsync();
        // Id and Created are kept through the with expression; an unknown id changes nothing but
        // the document is still rewritten.
        await SaveAsync(lists.Select(l => l.Id == id
            ? l with { Name = name.Trim()[..Math.Min(name.Trim().Length, 80)], Members = Clean(members) }
            : l).ToList());
    }

    public async Task DeleteAsync(string id)
    {
        var lists = await LoadAsync();
        // The local sent history is not touched here; ForgetSent clears it separately.
        await SaveAsync(lists.Where(l => l.Id != id).ToList());
    }

    // ── what was sent, kept on this device only ────────────────────────────

    public Dictionary<string, List<SentItem>> LoadSent()
    {
        // I/O, cryptographic and JSON errors all return an empty history, so a damaged file reads
        // as having none.
        try
        {
            var bytes = DeviceFiles.ReadSecure(SentFile, engine.UserId);
            if (bytes == null)
            {
                // When the device file is missing, a legacy secure-store entry is copied into it
                // and then deleted, so this migration happens only once.
                var json = SecureStore.Load(DeviceFiles.LegacySentName(engine.UserId));
                if (json != null)
                {
                    bytes = json;
                    DeviceFiles.WriteSecure(SentFile, engine.UserId, json);
                    SecureStore.Delete(DeviceFiles.LegacySentName(engine.UserId));
                }
            }
            return bytes == null ? [] : JsonSerializer.Deserialize<Dictionary<string, List<SentItem>>>(bytes) ?? [];
        }
        catch (Exception ex) when (ex is JsonException or CryptographicException or IOException) { return []; }
    }

    void RecordSent(string listId, SentItem item)
    {
        var all = LoadSent();
        var mine = all.GetValueOrDefault(listId) ?? [];
        mine.Add(item);
        // Adding a 101st entry drops the oldest one.
        all[listId] = [.. mine.TakeLast(100)];
        // The entire dictionary is rewritten, so every list's history is stored together in one
        // file.
        DeviceFiles.WriteSecure(SentFile, engine.UserId, JsonSerializer.SerializeToUtf8Bytes(all));
    }

    public void ForgetSent(string listId)
    {
        var all = LoadSent();
        if (all.Remove(listId))
            DeviceFiles.WriteSecure(SentFile, engine.UserId, JsonSerializer.SerializeToUtf8Bytes(all));
    }

    // ── sending ────────────────────────────────────────────────────────────

    /// <summary>One direct chat per member who is a friend: the room is created
    /// or reused, and the message is sent there. Members who are not friends are
    /// skipped and counted as such.</summary>
    public async Task<SentItem> SendAsync(BroadcastList list, string text, Action<int, int>? onProgress = null)
    {
        await friends.LoadAsync();
        // The sender is left out of both the recipients and the skipped count.
        var others = list.Members.Where(m => m != engine.UserId).ToList();
        // Only an explicit true counts, so members whose friend status is unknown are skipped.
        var receivers = others.Where(m => friends.IsFriend(m) == true).ToList();
        int sent = 0, failed = 0;
        foreach (var member in receivers)
        {
            try
            {
                var roomId = await chats.RoomWithAsync(member);
                Room? room = null;
                // Waits up to 40 × 250 ms, about 10 seconds, for the room to appear before
                // counting this member as failed.
                for (int i = 0; i < 40 && room == null; i++) { room = chats.Room(roomId) ?? engine.Client.GetRoom(roomId); if (room == null) await Task.Delay(250); }
                if (room == null) throw new InvalidOperationException("the chat did not appear");
                var timeline = await room.Timeline();
                await timeline.Send(MatrixSdkFfiMethods.MessageEventContentFromMarkdown(text.Trim()));
                sent++;
            }
            catch (Exception ex)
            {
                // The failure is logged, and the loop moves on to the next member.
                failed++;
                Log.Write("A broadcast to one person failed: " + ex.Message);
            }
            // Reports progress as done and total after each member, for example (3, 10).
            onProgress?.Invoke(sent + failed, receivers.Count);
        }
        var item = new SentItem($"{DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()}-{Random.Shared.Next(1000, 9999)}",
            DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), text.Trim(), sent, failed, others.Count - receivers.Count);
        // The messages have already been sent, so a failure to record history is only logged.
        try { RecordSent(list.Id, item); } catch (Exception ex) { Log.Write("Recording the broadcast failed: " + ex.Message); }
        return item;
    }
}
