using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.RegularExpressions;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace BrimeVex.Windows.Services;

/// <summary>Call links: a private, encrypted room per link, with an invite
/// code issued by the account service. Codes are kept on the device and in
/// the account data; links can be revoked, previewed and joined.</summary>
sealed class CallLinks(ChatEngine engine)
{
    /// <summary>
    /// One client for every request to the account service; a call waits at most 20 seconds before
    /// it is cancelled.
    /// </summary>
    static readonly HttpClient Http = new() { Timeout = TimeSpan.FromSeconds(20) };
    // The shape a call link code must have.
    static readonly Regex CodeShape = new("^[A-Za-z0-9_-]{16,64}$", RegexOptions.Compiled);

    /// <summary>Where the link reads, and the code's place in it.</summary>
    public const string Base = "https://brimevex.com/call/";
    /// <summary>
    /// A room whose name starts with this is a call link room; the rest of the name is "video" or
    /// "voice".
    /// </summary>
    public const string RoomPrefix = "com.brimevex.calllink:";

    // The account data type the list is stored under.
    const string AccountData = "com.brimevex.call_links";

    // The device file the codes are kept in.
    const string CodesFile = "call-link-codes";

    // How long an invite lasts, in days.
    public const int Days = 30;

    ServerApi Api => engine.Api;
    /// <summary>
    /// The user id is escaped because it holds characters such as "@" and ":" that cannot stand raw
    /// in a path.
    /// </summary>
    string DataPath => "/user/" + ServerApi.Esc(engine.UserId) + "/account_data/" + AccountData;

    public static string UrlOf(string code) => Base + code;

    public static string RoomName(bool video) => RoomPrefix + (video ? "video" : "voice");

    public static string? KindOf(string? roomName)
    {
        // Any other room name, or a kind other than the two known ones, reads as no call link at
        // all.
        if (roomName is null || !roomName.StartsWith(RoomPrefix, StringComparison.Ordinal)) return null;
        var kind = roomName[RoomPrefix.Length..];
        return kind is "video" or "voice" ? kind : null;
    }

    /// <summary>A pasted link or a bare code.</summary>
    public static string? CodeFrom(string text)
    {
        text = text.Trim();
        // Only the text after "/call/" is kept, so a full link from any host or scheme yields its
        // code; 6 is the length of "/call/".
        var at = text.IndexOf("/call/", StringComparison.OrdinalIgnoreCase);
        if (at >= 0) text = text[(at + 6)..];
        // Anything after a query, fragment, further path or space is dropped, so
        // "…/call/abcd…?x=1" still gives the bare code.
        text = text.Split('?', '#', '/', ' ')[0];
        return CodeShape.IsMatch(text) ? text : null;
    }

    // --- the account data ---

    // The codes live on the device, keyed by room id.
    Dictionary<string, string> ReadCodes()
    {
        try
        {
            // A missing file gives an empty map; an unreadable JSON file is treated the same way
            // rather than failing the load.
            var stored = DeviceFiles.Read(CodesFile, engine.UserId);
            return stored is null
                ? new Dictionary<string, string>()
                : System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, string>>(stored) ?? new();
        }
        catch (System.Text.Json.JsonException) { return new(); }
    }

    void WriteCodes(Dictionary<string, string> codes) =>
        DeviceFiles.Write(CodesFile, engine.UserId, System.Text.Json.JsonSerializer.Serialize(codes));

    // The links a list holds, with the fields this client knows.
    static List<(string RoomId, bool Video, long Created, string? Code)> Parse(JsonNode? doc)
    {
        var list = new List<(string, bool, long, string?)>();
        if (doc?["links"] is not JsonArray arr) return list;
        foreach (var node in arr)
        {
            if (node is not JsonObject o) continue;
            // An entry without a string room id, or with one of 256 characters or more, is skipped
            // rather than failing the whole list.
            if (o["roomId"] is not JsonValue rv || !rv.TryGetValue(out string roomId) || roomId.Length >= 256) continue;
            // A missing or non-boolean "video" counts as video, so only an explicit false makes a
            // voice link.
            var video = o["video"] is not JsonValue vv || !vv.TryGetValue(out bool v) || v;
            // A missing creation time is 0, which sorts the entry last in the newest-first list.
            var created = o["created"] is JsonValue cv && cv.TryGetValue(out long ts) ? ts : 0;
            // A code that does not have the code shape is dropped, so a malformed code never
            // reaches the device file or a link.
            var code = o["code"] is JsonValue kv && kv.TryGetValue(out string? s) && CodeShape.IsMatch(s) ? s : null;
            list.Add((roomId, video, created, code));
        }
        return list;
    }

    /// <summary>The links, off the account data, newest first. Codes found in
    /// the account data are moved to the device and the list is saved again
    /// without them.</summary>
    public async Task<List<CallLinkEntry>> LoadAsync()
    {
        var (status, doc) = await Api.SendAsync(HttpMethod.Get, DataPath);
        // Account data that was never written reads as an empty list, not as an error.
        if (status == HttpStatusCode.NotFound) return new();
        if (doc is null) throw new HttpRequestException($"call links {(int)status}");
        var saved = Parse(doc);

        var codes = ReadCodes();
        // Codes still found in account data are moved to the device and the list is resaved
        // without them.
        var withCodes = saved.Where(l => l.Code is not null).ToList();
        if (withCodes.Count > 0)
        {
            foreach (var l in withCodes) codes[l.RoomId] = l.Code!;
            var written = false;
            try { WriteCodes(codes); written = true; }
            catch (Exception e) when (e is System.IO.IOException or System.UnauthorizedAccessException) { }
            // The account data is rewritten only once the codes are safely on the device;
            // otherwise stripping them would lose them.
            if (written)
                try { await SaveAsync(saved.Select(l => new CallLinkEntry(l.RoomId, l.Video, l.Created, null)).ToList()); }
                catch (Exception e) when (e is HttpRequestException or TaskCanceledException) { }
        }

        // The device's codes win over the account data's.
        return saved.Select(l => new CallLinkEntry(l.RoomId, l.Video, l.Created,
                codes.GetValueOrDefault(l.RoomId) ?? l.Code))
            .OrderByDescending(l => l.Created).ToList();
    }

    async Task SaveAsync(List<CallLinkEntry> links)
    {
        // Codes are not written to the account data.
        var entry = new JsonObject
        {
            ["links"] = new JsonArray(links.Select(l => (JsonNode)new JsonObject
            {
                ["roomId"] = l.RoomId,
                ["video"] = l.Video,
                ["created"] = l.Created,
            }).ToArray()),
        };
        // The whole list is replaced each time, so callers must pass every link that should
        // remain.
        await Api.PutAsync(DataPath, entry);
    }

    // A request to the account service, signed in with the stored token.
    static async Task<JsonObject> AccountsAsync(HttpMethod method, string path, object? body)
    {
        // No stored token, or a 401 reply, both surface as NotSignedIn so the caller can ask the
        // user to sign in again.
        var bearer = AccountsApi.LoadToken() ?? throw new AccountsApi.LookupException(AccountsApi.LookupFailure.NotSignedIn);
        using var req = new HttpRequestMessage(method, AppConfig.AccountsUrl + path);
        req.Headers.Authorization = new AuthenticationHeaderValue("Bearer", bearer);
        if (body is not null) req.Content = JsonContent.Create(body);
        using var res = await Http.SendAsync(req);
        if (res.StatusCode == HttpStatusCode.Unauthorized)
            throw new AccountsApi.LookupException(AccountsApi.LookupFailure.NotSignedIn);
        res.EnsureSuccessStatusCode();
        return (await res.Content.ReadFromJsonAsync<JsonObject>())!;
    }

    /// <summary>A link for one kind of call: a new room, a code from the
    /// account service, the code kept on the device and the link saved to
    /// the account data.</summary>
    public async Task<CallLinkEntry> CreateAsync(bool video)
    {
        // The list is read before the room is made, so the new entry is prepended to what was
        // already saved.
        var old = await LoadAsync();
        var service = await AccountsApi.ServiceUserIdAsync()
            ?? throw new HttpRequestException("no chat config");
        var (status, room) = await Api.SendAsync(HttpMethod.Post, "/createRoom", new JsonObject
        {
            ["name"] = RoomName(video),
            ["preset"] = "private_chat",
            ["visibility"] = "private",
            ["invite"] = new JsonArray(JsonValue.Create(service)),
            ["initial_state"] = new JsonArray
            {
                new JsonObject { ["type"] = "m.room.encryption", ["state_key"] = "", ["content"] = new JsonObject { ["algorithm"] = "m.megolm.v1.aes-sha2" } },
                new JsonObject { ["type"] = "io.element.functional_members", ["state_key"] = "",
                    ["content"] = new JsonObject { ["service_members"] = new JsonArray(JsonValue.Create(service)) } },
            },
        });
        if (room?["room_id"] is not JsonValue v || !v.TryGetValue(out string roomId))
            throw new HttpRequestException($"making the call link failed ({(int)status})");

        // Power levels are set before a code is requested, so the service can invite on the code's
        // behalf.
        await OnlyOwnerInvitesAsync(roomId, service);
        var code = Json.Str((await AccountsAsync(HttpMethod.Post, "/v1/invites", new { roomId, days = Days }))["token"])
            ?? throw new InvalidOperationException("no invite token");

        var entry = new CallLinkEntry(roomId, video, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), code);
        // A failure to keep the code on the device is only logged; the link is still saved, but
        // without its code on this device.
        try { var codes = ReadCodes(); codes[roomId] = code; WriteCodes(codes); }
        catch (Exception e) when (e is System.IO.IOException or System.UnauthorizedAccessException)
        {
            Log.Write("Call link code not kept: " + e.Message);
        }

        var doc = new List<CallLinkEntry>(1 + old.Count) { entry };
        doc.AddRange(old);
        await SaveAsync(doc);
        return entry;
    }

    // The power level given to the service and required to invite.
    const int InviteLevel = 100;

    /// <summary>Raises the service to the invite level and sets that level,
    /// waiting for the room's power levels to be readable first.</summary>
    async Task OnlyOwnerInvitesAsync(string roomId, string service)
    {
        var path = $"/rooms/{ServerApi.Esc(roomId)}/state/m.room.power_levels";
        JsonObject? pl = null;
        // Up to 10 tries 300 ms apart, about 3 seconds, since a freshly created room's state may
        // not be readable yet.
        for (var tries = 0; tries < 10 && pl is null; tries++)
        {
            pl = await Api.GetAsync(path);   // the room may still be syncing in
            if (pl is null) await Task.Delay(300);
        }
        if (pl is null) throw new HttpRequestException("call link room not ready");
        var users = pl["users"] as JsonObject ?? new JsonObject();
        // The service is raised to the same level needed to invite, so it can invite while others
        // below that level cannot.
        users[service] = InviteLevel;
        pl["users"] = users;
        pl["invite"] = InviteLevel;
        await Api.PutAsync(path, pl);
    }

    /// <summary>Turned off: the invite is revoked, the link dropped from the
    /// list and the device, the room emptied and then left.</summary>
    public async Task RevokeAsync(CallLinkEntry entry)
    {
        // The invite is revoked first and its failure stops the whole turn-off; each later step
        // fails on its own without undoing it.
        await AccountsAsync(HttpMethod.Post, "/v1/invites/revoke", new { roomId = entry.RoomId });
        try
        {
            var list = await LoadAsync();
            await SaveAsync(list.Where(l => l.RoomId != entry.RoomId).ToList());
        }
        catch (Exception e) when (e is HttpRequestException or TaskCanceledException) { }
        try
        {
            var codes = ReadCodes();
            codes.Remove(entry.RoomId);
            WriteCodes(codes);
        }
        catch (Exception e) when (e is System.IO.IOException or System.UnauthorizedAccessException) { }
        // The room is emptied before it is left, since after leaving this account could no longer
        // kick anyone.
        try { var r = entry.RoomId; var s = await AccountsApi.ServiceUserIdAsync(); await KickEveryoneAsync(r, s); }
        catch (Exception e) when (e is HttpRequestException or TaskCanceledException)
        {
            Log.Write("Emptying the call room failed: " + e.Message);
        }
        try
        {
            // Leaving is attempted last and any error is only logged, so revocation still counts
            // as done.
            var room = engine.Client.GetRoom(entry.RoomId);
            if (room is not null) await room.Leave();
        }
        catch (Exception e) { Log.Write("Leaving the call room failed: " + e.Message); }
    }

    // Kicks every joined or invited member other than this account and the
    // service.
    async Task KickEveryoneAsync(string roomId, string? service)
    {
        var members = await Api.GetAsync($"/rooms/{ServerApi.Esc(roomId)}/members");
        if (members?["chunk"] is not JsonArray chunk) return;
        foreach (var node in chunk)
        {
            var state = Json.Str(node?["state_key"]);
            var membership = (string?)node?["content"]?["membership"];
            // Only joined or invited members are kicked; this account and the service stay so the
            // room can still be left cleanly.
            if (state is null || (membership is not ("join" or "invite")) || state == engine.UserId || state == service) continue;
            await Api.SendAsync(HttpMethod.Post, $"/rooms/{ServerApi.Esc(roomId)}/kick",
                new JsonObject { ["user_id"] = state, ["reason"] = "Call link turned off" });
        }
    }

    // --- holding a link someone handed out ---

    /// <summary>The kind of call a code is for and how many members its room
    /// has, as the account service reports them.</summary>
    public static async Task<(string? Kind, int Members)> PreviewAsync(string code)
    {
        using var res = await Http.GetAsync(AppConfig.AccountsUrl + "/v1/invites/" + Uri.EscapeDataString(code));
        if (!res.IsSuccessStatusCode) throw new HttpRequestException($"preview {(int)res.StatusCode}");
        var doc = (await res.Content.ReadFromJsonAsync<JsonObject>())!;
        // A room name that is not a call link name gives a null kind.
        var kind = KindOf(doc["groupName"] as JsonValue is JsonValue g && g.TryGetValue(out string? s) ? s : null);
        // A missing or non-integer member count reads as 0.
        var members = doc["members"] as JsonValue is JsonValue m && m.TryGetValue(out int n) ? n : 0;
        return (kind, members);
    }

    /// <summary>Accepts a code with the account service and joins its room
    /// unless already a member.</summary>
    public async Task<string> JoinAsync(string code)
    {
        var doc = await AccountsAsync(HttpMethod.Post, "/v1/invites/" + Uri.EscapeDataString(code) + "/accept", new { });
        var roomId = Json.Str(doc["roomId"]) ?? throw new InvalidOperationException("no room id");
        // The room is joined unless the service says plainly that this account is already a
        // member.
        if (doc["alreadyMember"] is not JsonValue a || !a.TryGetValue(out bool already) || !already)
            await engine.Client.JoinRoomById(roomId);
        return roomId;
    }
}
