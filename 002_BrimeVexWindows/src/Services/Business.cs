/*
 * Reads and writes the homeserver's business and support data under one unstable client prefix,
 * with room and business ids escaped into each path. Read methods fetch JSON through the engine's
 * ServerApi and map it into records, dropping entries that lack their required ids. Write methods
 * go through the private SendAsync, which discards the response body and throws on an error
 * status. The Str, Bool and Long helpers give null or false for missing fields or fields of
 * another JSON type, so an odd payload yields defaults rather than a parse exception.
 */
using System.Net.Http;
using System.Text.Json.Nodes;

namespace BrimeVex.Windows.Services;

/// Business and support endpoints on the homeserver.
internal sealed class Business(ChatEngine engine)
{
    /// <summary>
    /// Read through the engine on every use, so calls follow whatever ServerApi the engine holds at
    /// that moment.
    /// </summary>
    private ServerApi Api => engine.Api;
    private static string Room(string id) => "/rooms/" + ServerApi.Esc(id);

    /// <summary>
    /// A number, object, array or missing field gives null here, and Bool is false unless the value
    /// is a JSON true, so the string "true" reads as false.
    /// </summary>
    private static string? Str(JsonNode? n) => n is JsonValue v && v.TryGetValue(out string? s) ? s : null;
    private static bool Bool(JsonNode? n) => n is JsonValue v && v.TryGetValue(out bool b) && b;
    private static long? Long(JsonNode? n) => n is JsonValue v && v.TryGetValue(out long l) ? l : null;
    /// <summary>
    /// A null or missing kara node gives every flag false and a null paused_until.
    /// </summary>
    private static KaraState KaraOf(JsonNode? k) => new(Bool(k?["available"]), Bool(k?["enabled"]),
        Bool(k?["room_enabled"]), Bool(k?["business_enabled"]), Long(k?["paused_until"]));

    private async Task SendAsync(HttpMethod method, string path, JsonNode? body = null)
    {
        // Only the status of the returned tuple is used.
        var status = (await Api.SendAsync(method, path, body, "/_matrix/client/unstable/com.brimevex")).Item1;
        // A 404 becomes an HttpRequestException whose message is the path followed by 404.
        // Statuses below 400, redirects included, count as success.
        if ((int)status >= 400)
            throw new HttpRequestException($"{path} {(int)status}");
    }

    public async Task<RoomBusiness?> RoomAsync(string roomId)
    {
        var o = await Api.GetAsync(Room(roomId) + "/business", "/_matrix/client/unstable/com.brimevex");
        // A missing, non-string or empty business_id means the room has no business, so the result
        // is null rather than a record.
        if (Str(o?["business_id"]) is not { Length: > 0 } id) return null;
        return new RoomBusiness(id, Str(o!["name"]) ?? L.T("Business"), Bool(o["verified"]),
            Str(o["my_role"]), KaraOf(o["kara"]), Str(o["support"]?["state"]),
            Str(o["support"]?["notes_room_id"]));
    }

    public async Task<string?> SupportContactAsync(string roomId)
    {
        var o = await Api.GetAsync(Room(roomId) + "/support_contacts", "/_matrix/client/unstable/com.brimevex");
        // The first string in on_call wins, and the support list is only consulted when on_call
        // has none. The result is null when neither has one.
        return (o?["on_call"] as JsonArray)?.Select(Str).FirstOrDefault(s => s != null)
            ?? (o?["support"] as JsonArray)?.Select(Str).FirstOrDefault(s => s != null);
    }

    public async Task<List<MyBusiness>> MineAsync()
    {
        var o = await Api.GetAsync("/businesses", "/_matrix/client/unstable/com.brimevex");
        var list = new List<MyBusiness>();
        // A missing businesses array gives an empty list. Entries without both business_id and
        // my_role are skipped silently.
        foreach (var n in o?["businesses"] as JsonArray ?? [])
            if (Str(n?["business_id"]) is { } id && Str(n?["my_role"]) is { } role)
                list.Add(new MyBusiness(id, Str(n!["name"]) ?? L.T("Business"), Str(n["plan"]),
                    role, Bool(n["kara_available"]), Bool(n["kara_enabled"]),
                    Str(n["notes_room_id"]), Bool(n["verified"])));
        return list;
    }

    public static readonly string[] QuickProblems =
        [L.T("Music stopped"), L.T("No sound in a room"), L.T("Kiosk / touch screen"),
         L.T("Tablets"), L.T("Something else")];

    public async Task<List<InboxRoom>> InboxAsync()
    {
        var o = await Api.GetAsync("/support/inbox", "/_matrix/client/unstable/com.brimevex");
        var list = new List<InboxRoom>();
        // A missing state counts as "grey" and a missing since as 0. The alert flag is set only
        // when alert is a JSON object.
        foreach (var n in o?["rooms"] as JsonArray ?? [])
            if (Str(n?["room_id"]) is { } roomId)
                list.Add(new InboxRoom(roomId, Str(n!["business_name"]) ?? "",
                    Str(n["state"]) ?? "grey", Long(n["since"]) ?? 0, Long(n["last_activity"]),
                    n["alert"] is JsonObject));
        return list;
    }

    /// <summary>
    /// Shares the PUT /kara endpoint with HandBackToKaraAsync, and only the body field differs.
    /// </summary>
    public Task SetRoomKaraAsync(string roomId, bool enabled) =>
        SendAsync(HttpMethod.Put, Room(roomId) + "/kara", new JsonObject { ["enabled"] = enabled });
    public Task HandBackToKaraAsync(string roomId) =>
        SendAsync(HttpMethod.Put, Room(roomId) + "/kara", new JsonObject { ["hand_back"] = true });

    /// <summary>
    /// Any value StateLabel does not match, grey included, is labelled Quiet.
    /// </summary>
    public static readonly string[] States = ["red", "amber", "green", "grey"];
    public static string StateLabel(string state) => state switch
    {
        "red" => L.T("Needs support"),
        "amber" => L.T("Kara is on it"),
        "green" => L.T("Solved"),
        _ => L.T("Quiet"),
    };

    public Task SetSupportStateAsync(string roomId, string state) =>
        SendAsync(HttpMethod.Put, Room(roomId) + "/support_state", new JsonObject { ["state"] = state });

    public Task AckAlertAsync(string roomId) =>
        SendAsync(HttpMethod.Post, Room(roomId) + "/alert/ack", new JsonObject());

    public Task LinkGroupAsync(string roomId, string businessId) =>
        SendAsync(HttpMethod.Put, Room(roomId) + "/business", new JsonObject { ["business_id"] = businessId });
    public Task UnlinkGroupAsync(string roomId) => SendAsync(HttpMethod.Delete, Room(roomId) + "/business");

    public async Task<List<string>> GetOnCallAsync(string businessId)
    {
        var o = await Api.GetAsync("/businesses/" + ServerApi.Esc(businessId) + "/on_call", "/_matrix/client/unstable/com.brimevex");
        // Non-string entries are dropped by OfType, and a missing array gives an empty list.
        return (o?["user_ids"] as JsonArray)?.Select(Str).OfType<string>().ToList() ?? [];
    }

    /// <summary>
    /// The whole user list is sent in one PUT body.
    /// </summary>
    public Task SetOnCallAsync(string businessId, IEnumerable<string> userIds) =>
        SendAsync(HttpMethod.Put, "/businesses/" + ServerApi.Esc(businessId) + "/on_call",
            new JsonObject { ["user_ids"] = new JsonArray(userIds.Select(u => (JsonNode)u).ToArray()) });

    public async Task<List<Staff>> GetStaffAsync(string businessId)
    {
        var o = await Api.GetAsync("/businesses/" + ServerApi.Esc(businessId), "/_matrix/client/unstable/com.brimevex");
        var list = new List<Staff>();
        if (o?["staff"] is JsonArray arr)
            foreach (var n in arr)
                if (Str(n?["user_id"]) is { } uid)
                    list.Add(new Staff(uid, Str(n!["role"]) ?? "support"));
        return list;
    }

    /// <summary>
    /// A null role removes the staff member with DELETE, and any other role is sent with PUT.
    /// </summary>
    public Task SetStaffAsync(string businessId, string userId, string? role) => role == null
        ? SendAsync(HttpMethod.Delete, "/businesses/" + ServerApi.Esc(businessId) + "/staff/" + ServerApi.Esc(userId))
        : SendAsync(HttpMethod.Put, "/businesses/" + ServerApi.Esc(businessId) + "/staff/" + ServerApi.Esc(userId),
            new JsonObject { ["role"] = role });

    public Task SetBusinessKaraAsync(string businessId, bool enabled) =>
        SendAsync(HttpMethod.Put, "/businesses/" + ServerApi.Esc(businessId) + "/kara",
            new JsonObject { ["enabled"] = enabled });
}
