/*
 * Room administration over the Matrix client-server API: most methods build a request path with
 * the room id escaped through R, send it through ServerApi.SendAsync and turn a non-OK status or a
 * non-object reply into an HttpRequestException. A few changes go through the SDK Room instead:
 * retention, power levels and the room id for the retention cache. Community creation chains calls
 * in order. CreateAsync makes the Space, then the announcements room restricted to Space members,
 * then AddToCommunityAsync links the two with child and parent state. CommunityGroupsAsync reads
 * those child links back, and RemoveFromCommunityAsync undoes them.
 */
using System.Net;
using System.Text.Json.Nodes;
using BrimeVex.Windows.Models;
using uniffi.matrix_sdk_ffi;
using JsonValue = System.Text.Json.Nodes.JsonValue;

namespace BrimeVex.Windows.Services;

/// <summary>
/// Room administration beyond what the SDK wraps: retention, membership approval, channels, Spaces and
/// the profile about text. Anything the SDK exposes is preferred; the rest goes raw.
/// </summary>
internal static class RoomTools
{
    /// <summary>
    /// Used twice in each call: as the last profile path segment, and as the key inside the profile
    /// body that GetAboutAsync reads and SetAboutAsync writes.
    /// </summary>
    public const string AboutField = "com.brimevex.about";

    private static string R(string roomId) => ServerApi.Esc(roomId);

    /// Message-retention policy: `null` when the room keeps its messages.
    public static async Task<long?> GetDisappearingAsync(ServerApi api, string roomId)
    {
        // The trailing slash addresses the state event with the empty state key.
        var (status, node) = await api.SendAsync(HttpMethod.Get, "/rooms/" + R(roomId) + "/state/m.room.retention/", null, ServerApi.V3);
        // No retention event at all means messages are kept, so a 404 maps to null rather than an
        // error.
        if (status == HttpStatusCode.NotFound) return null;
        if (node is not JsonObject jo) throw new HttpRequestException("retention " + (int)status);
        var v = jo["max_lifetime"] as JsonValue;
        // Only a positive integer counts. A missing, zero, negative or non-integer max_lifetime
        // all give null, while 86400000 comes back as 86400000.
        return v != null && v.TryGetValue(out long l) && l > 0 ? l : null;
    }

    public static async Task SetDisappearingAsync(Room room, long? ms, Retention? retention = null)
    {
        // With ms null the content stays {}, which replaces any earlier policy with one that has
        // no lifetime.
        var content = new JsonObject();
        if (ms is { } m) content["max_lifetime"] = m;
        await room.SendStateEventRaw("m.room.retention", "", content.ToJsonString());
        // The optional cache is updated only after the state send returns, so a throwing send
        // leaves it unchanged.
        retention?.Set(room.Id(), ms);
    }

    /// <summary>
    /// Both knock variants mean new members need approval.
    /// </summary>
    private static bool IsApproval(string? rule) => rule is "knock" or "knock_restricted";

    /// Knock, rather than join outright: requests wait for an admin instead of going straight in.
    public static async Task<bool> GetApproveNewMembersAsync(ServerApi api, string roomId)
    {
        var (status, node) = await api.SendAsync(HttpMethod.Get, "/rooms/" + R(roomId) + "/state/m.room.join_rules/", null, ServerApi.V3);
        // A missing join_rule gives null, which counts as no approval; a non-object reply throws.
        return node is JsonObject jo ? IsApproval(Json.Str(jo["join_rule"])) : throw new HttpRequestException("join rules " + (int)status);
    }

    public static async Task SetApproveNewMembersAsync(ServerApi api, string roomId, bool on)
    {
        var (status, node) = await api.SendAsync(HttpMethod.Get, "/rooms/" + R(roomId) + "/state/m.room.join_rules/", null, ServerApi.V3);
        if (node is not JsonObject jo) throw new HttpRequestException("join rules " + (int)status);

        // A missing join_rule is treated as invite.
        string current = Json.Str(jo["join_rule"]) ?? "invite";
        bool restricted = current is "restricted" or "knock_restricted";
        // The Space restriction survives the toggle: restricted becomes knock_restricted when on,
        // and knock_restricted becomes restricted when off. Any other rule, public included,
        // becomes knock when on or invite when off.
        var content = new JsonObject { ["join_rule"] = restricted ? (on ? "knock_restricted" : "restricted") : (on ? "knock" : "invite") };
        // The allow list is cloned because a JsonNode already parented in jo cannot be attached to
        // a second object.
        if (restricted && jo["allow"] is { } allow) content["allow"] = allow.DeepClone();

        var (s, _) = await api.SendAsync(HttpMethod.Put, "/rooms/" + R(roomId) + "/state/m.room.join_rules/", content, ServerApi.V3);
        // Anything but 200 is treated as failure.
        if (s != HttpStatusCode.OK) throw new HttpRequestException("saving join rules " + (int)s);
    }

    public static async Task<List<JoinRequest>> ListJoinRequestsAsync(ServerApi api, string roomId)
    {
        // The membership filter returns only members whose current state is a pending knock.
        var (status, node) = await api.SendAsync(HttpMethod.Get, "/rooms/" + R(roomId) + "/members?membership=knock", null, ServerApi.V3);
        if (node is not JsonObject jo) throw new HttpRequestException("join requests " + (int)status);
        var list = new List<JoinRequest>();
        if (jo["chunk"] is JsonArray chunk)
            foreach (var entry in chunk)
            {
                string? id = Json.Str(entry?["state_key"]);
                // Entries without a state_key carry no user id and are skipped.
                if (id is null) continue;
                // The display name is passed through Format.Usable, and Format.Someone stands in
                // when that yields null.
                list.Add(new JoinRequest(id, Format.Usable(Json.Str(entry?["content"]?["displayname"])) ?? Format.Someone));
            }
        return list;
    }

    /// <summary>
    /// Shared by approve, decline and block; the reason field is sent only when one is given.
    /// </summary>
    private static async Task PostAsync(ServerApi api, string roomId, string action, string userId, string? reason)
    {
        var body = new JsonObject { ["user_id"] = userId };
        if (reason != null) body["reason"] = reason;
        var (status, _) = await api.SendAsync(HttpMethod.Post, "/rooms/" + R(roomId) + "/" + action, body, ServerApi.V3);
        if (status != HttpStatusCode.OK) throw new HttpRequestException(action + " " + (int)status);
    }

    /// <summary>
    /// A knock is accepted by inviting the knocking user.
    /// </summary>
    public static Task ApproveAsync(ServerApi api, string roomId, string userId) =>
        PostAsync(api, roomId, "invite", userId, null);

    /// <summary>
    /// Kicking a knocking user withdraws the request, and the reason is sent along.
    /// </summary>
    public static Task DeclineAsync(ServerApi api, string roomId, string userId) =>
        PostAsync(api, roomId, "kick", userId, L.T("Request declined"));

    /// <summary>
    /// Banning both rejects the request and stops the user knocking again.
    /// </summary>
    public static Task DeclineAndBlockAsync(ServerApi api, string roomId, string userId) =>
        PostAsync(api, roomId, "ban", userId, L.T("Request declined"));

    /// <summary>
    /// Power levels for broadcast rooms: posting needs 50, room-wide settings such as power levels,
    /// encryption and ACLs need 100, and reactions, redactions and call membership need 0.
    /// </summary>
    private static JsonObject AnnounceLevels() => new()
    {
        ["events_default"] = 50,
        ["events"] = new JsonObject
        {
            ["m.room.name"] = 50, ["m.room.power_levels"] = 100, ["m.room.history_visibility"] = 100,
            ["m.room.canonical_alias"] = 50, ["m.room.avatar"] = 50, ["m.room.tombstone"] = 100,
            ["m.room.server_acl"] = 100, ["m.room.encryption"] = 100,
            ["org.matrix.msc3401.call.member"] = 0, ["m.reaction"] = 0, ["m.room.redaction"] = 0,
        },
    };

    private static async Task<JsonObject> CreateAsync(ServerApi api, JsonObject body)
    {
        var (status, node) = await api.SendAsync(HttpMethod.Post, "/createRoom", body, ServerApi.V3);
        // A reply without a string room_id is a failure even if the status was OK.
        if (node is not JsonObject jo || Json.Str(jo["room_id"]) is null) throw new HttpRequestException("createRoom " + (int)status);
        return jo;
    }

    /// A public broadcast room: anyone reads it, but only admins post. Returns its id.
    public static async Task<string> CreateChannelAsync(ServerApi api, string name, string description)
    {
        // The public_chat preset makes the room joinable by anyone, and shared history visibility
        // is set as initial state.
        var body = new JsonObject
        {
            ["preset"] = "public_chat", ["name"] = name.Trim(), ["power_level_content_override"] = AnnounceLevels(),
            ["initial_state"] = new JsonArray(new JsonObject
            {
                ["type"] = "m.room.history_visibility", ["state_key"] = "",
                ["content"] = new JsonObject { ["history_visibility"] = "shared" },
            }),
        };
        // A blank description sends no topic.
        if (description.Trim().Length > 0) body["topic"] = description.Trim();
        // CreateAsync already checked that room_id is a string, hence the non-null assertion.
        return Json.Str((await CreateAsync(api, body))["room_id"])!;
    }

    /// <summary>
    /// The whole room id is escaped as one path segment, so ':' becomes %3A.
    /// </summary>
    public static string ChannelLink(string roomId) => "https://brimevex.example/app/channel/" + Uri.EscapeDataString(roomId);

    private static string ServerName(ServerApi api) => string.Join(':', api.UserId.Split(':').Skip(1));

    /// <summary>
    /// A one-entry via list naming this user's homeserver, used by both child and parent links.
    /// </summary>
    private static JsonArray Via(ServerApi api) => new JsonArray(JsonValue.Create(ServerName(api))!);

    /// A Space plus a private announcements room joined to it (MSC3083). Until a spaces module reaches
    /// the FFI, this is raw room create with the type m.space.
    public static async Task<string> CreateCommunityAsync(ServerApi api, string name, string description)
    {
        name = name.Trim();
        // In the Space, ordinary events need level 100, while invite is 0 so any member can
        // invite.
        var space = new JsonObject
        {
            ["preset"] = "private_chat", ["name"] = name,
            ["creation_content"] = new JsonObject { ["type"] = "m.space" },
            ["power_level_content_override"] = new JsonObject { ["events_default"] = 100, ["invite"] = 0 },
        };
        if (description.Trim().Length > 0) space["topic"] = description.Trim();
        // The Space must exist first, because its id goes into the announcements room's allow
        // rule.
        string spaceId = Json.Str((await CreateAsync(api, space))["room_id"])!;

        // For example, "Chess" gives "Chess announcements".
        string title = name + " announcements";
        // the join rule is pinned to the Space at creation; AddToCommunity only lists it
        string roomId = Json.Str((await CreateAsync(api, new JsonObject
        {
            ["preset"] = "private_chat", ["name"] = title,
            ["power_level_content_override"] = AnnounceLevels(),
            ["initial_state"] = new JsonArray(new JsonObject
            {
                ["type"] = "m.room.join_rules", ["state_key"] = "",
                ["content"] = new JsonObject
                {
                    ["join_rule"] = "restricted",
                    ["allow"] = new JsonArray(new JsonObject { ["type"] = "m.room_membership", ["room_id"] = spaceId }),
                },
            }),
        }))["room_id"])!;

        // With announcements set, AddToCommunityAsync flags the child and leaves the join rule set
        // above untouched.
        await AddToCommunityAsync(api, spaceId, roomId, title, announcements: true);
        return spaceId;
    }

    private static async Task PutStateAsync(ServerApi api, string roomId, string type, string key, JsonNode content)
    {
        // The state key is escaped too; an empty key leaves a trailing slash.
        var (status, _) = await api.SendAsync(HttpMethod.Put, $"/rooms/{R(roomId)}/state/{type}/{ServerApi.Esc(key)}",
            content, ServerApi.V3);
        if (status != HttpStatusCode.OK) throw new HttpRequestException(type + " " + (int)status);
    }

    public static async Task AddToCommunityAsync(ServerApi api, string spaceId, string roomId, string name, bool announcements = false)
    {
        // The name is stored on the child link, and CommunityGroupsAsync reads it back from there.
        var child = new JsonObject { ["via"] = Via(api), ["com.brimevex.name"] = name };
        if (announcements) child["com.brimevex.announcements"] = true;
        // The writes run in order (child on the Space, parent on the room, then the join rule),
        // and a failure midway leaves the earlier writes in place.
        await PutStateAsync(api, spaceId, "m.space.child", roomId, child);
        await PutStateAsync(api, roomId, "m.space.parent", spaceId, new JsonObject { ["via"] = Via(api), ["canonical"] = true });
        // Other rooms are restricted to members of the Space.
        if (!announcements)
            await PutStateAsync(api, roomId, "m.room.join_rules", "", new JsonObject
            {
                ["join_rule"] = "restricted",
                ["allow"] = new JsonArray(new JsonObject { ["type"] = "m.room_membership", ["room_id"] = spaceId }),
            });
    }

    public static async Task RemoveFromCommunityAsync(ServerApi api, string spaceId, string roomId)
    {
        // Empty child content unlinks the room; CommunityGroupsAsync skips it because it has no
        // via.
        await PutStateAsync(api, spaceId, "m.space.child", roomId, new JsonObject());
        // fall back to invite-only, since membership of the Space no longer grants entry
        await PutStateAsync(api, roomId, "m.room.join_rules", "", new JsonObject { ["join_rule"] = "invite" });
        // A failure to clear the parent link is ignored, since the child link and the join rule
        // are already reset.
        try { await PutStateAsync(api, roomId, "m.space.parent", spaceId, new JsonObject()); } catch (HttpRequestException) { }
    }

    public static async Task<List<CommunityGroup>> CommunityGroupsAsync(ServerApi api, string spaceId)
    {
        // The full current state comes back as an array of events.
        var (status, node) = await api.SendAsync(HttpMethod.Get, "/rooms/" + R(spaceId) + "/state", null, ServerApi.V3);
        if (node is not JsonArray state) throw new HttpRequestException("state " + (int)status);
        var groups = new List<CommunityGroup>();
        foreach (var ev in state)
        {
            if (Json.Str(ev?["type"]) != "m.space.child") continue;
            if (Json.Str(ev?["state_key"]) is not { } id) continue;
            if (ev?["content"] is not JsonObject c) continue;
            // Children with an empty or missing via list are treated as removed.
            if (c["via"] is not JsonArray via || via.Count == 0) continue;
            groups.Add(new CommunityGroup(id, Json.Str(c["com.brimevex.name"]) ?? L.T("Group"),
                c["com.brimevex.announcements"] is JsonValue v && v.TryGetValue(out bool b) && b));
        }
        // The announcements room sorts first, then the others by name, ignoring case.
        return groups.OrderByDescending(g => g.Announcements).ThenBy(g => g.Name, StringComparer.CurrentCultureIgnoreCase).ToList();
    }

    public static async Task<JsonObject?> RoomSummaryAsync(ServerApi api, string roomId)
    {
        // This uses the V1 prefix. The status is ignored, and any non-object reply gives null.
        var (_, node) = await api.SendAsync(HttpMethod.Get, "/room_summary/" + R(roomId), null, ServerApi.V1);
        return node as JsonObject;
    }

    public static Task SetAdminAsync(Room room, string userId, bool admin) =>
        room.UpdatePowerLevelsForUsers([new UserPowerLevelUpdate(userId, admin ? 100L : 0L)]);

    public static async Task<string?> GetAboutAsync(ServerApi api, string userId)
    {
        var node = await api.GetAsync("/profile/" + ServerApi.Esc(userId) + "/" + AboutField, ServerApi.V3);
        string? text = Json.Str(node?[AboutField]);
        // An empty string is reported as no about text.
        return text is { Length: > 0 } ? text : null;
    }

    public static Task SetAboutAsync(ServerApi api, string text)
    {
        text = text.Trim();
        // After trimming, the text is cut to 140 UTF-16 characters.
        if (text.Length > 140) text = text[..140];
        return api.PutAsync("/profile/" + ServerApi.Esc(api.UserId) + "/" + AboutField, new JsonObject { [AboutField] = text });
    }

    /// Off, otherwise how long a message lives: `null` means keep.
    public static readonly (string Label, long? Ms)[] DisappearOptions =
    [
        (L.T("Off"), null), (L.T("24 hours"), 86400000), (L.T("7 days"), 604800000), (L.T("90 days"), 7776000000),
    ];
}

/// A Space child. `Announcements` marks the community's announcements room.
public sealed record CommunityGroup(string RoomId, string Name, bool Announcements);
