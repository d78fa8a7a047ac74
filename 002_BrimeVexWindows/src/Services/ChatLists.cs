using System.Text.Json.Nodes;

namespace BrimeVex.Windows.Services;

/// <summary>
/// Favourite room ids and the user's own room lists, stored as one account
/// document <c>com.brimevex.chat_lists</c>: <c>{favourites: [roomId],
/// lists: [{id, name, rooms:[roomId]}]}</c>.
/// </summary>
public sealed record ChatListsData(List<string> Favorites, List<UserChatList> Lists);

/// <summary>
/// Favourites and user lists — see <see cref="ChatListsData"/>.
/// </summary>
internal sealed class ChatLists
{
    /// <summary>
    /// All reads and writes go through this one account document; there is no separate favourites
    /// store.
    /// </summary>
    private readonly AccountDoc<ChatListsData> _doc;

    public ChatLists(ServerApi api)
    {
        _doc = new AccountDoc<ChatListsData>(
            api, "com.brimevex.chat_lists", Parse, Write, new ChatListsData([], []));
    }

    public event Action? Changed
    {
        add => _doc.Changed += value;
        remove => _doc.Changed -= value;
    }

    public ChatListsData Value => _doc.Value;

    public Task<bool> LoadAsync() => _doc.LoadAsync();

    /// <summary>
    /// Entries without a string id and name are dropped, and names longer than 40 characters are
    /// cut to 40, the same limit SaveListAsync applies.
    /// </summary>
    private static ChatListsData Parse(JsonObject o)
    {
        var lists = new List<UserChatList>();
        if (o?["lists"] is JsonArray arr)
            foreach (var item in arr)
                if (item is JsonObject l && Json.Str(l["id"]) is { } id
                                        && Json.Str(l["name"]) is { } name)
                    lists.Add(new UserChatList(id, name.Length > 40 ? name[..40] : name,
                        Json.Strings(l["rooms"])));
        // A missing or non-array "favourites" key gives whatever Json.Strings returns for it;
        // lists may come back empty.
        return new ChatListsData(Json.Strings(o?["favourites"]), lists);
    }

    private static JsonObject Write(ChatListsData d) => new()
    {
        ["favourites"] = Json.Array(d.Favorites),
        ["lists"] = new JsonArray([
            .. d.Lists.Select(l => (JsonNode)new JsonObject
            {
                // The key names here must match those read in Parse, or lists vanish on the next
                // load.
                ["id"] = l.Id,
                ["name"] = l.Name,
                ["rooms"] = Json.Array(l.Rooms),
            })]),
    };

    /// <summary>Adds at the top if absent, removes if present (Pin/Unpin).</summary>
    public Task ToggleFavoriteAsync(string roomId) => _doc.UpdateAsync(d => d with
    {
        Favorites = d.Favorites.Contains(roomId)
            ? d.Favorites.Where(x => x != roomId).ToList()
            : [roomId, .. d.Favorites],
    });

    /// <summary>Replaces the whole favourites list.</summary>
    public Task SetFavoritesAsync(List<string> rooms) => _doc.UpdateAsync(d => d with { Favorites = rooms });

    /// <summary>Creates (no <paramref name="id"/>) or renames/updates a user list.</summary>
    public Task SaveListAsync(string? id, string name, List<string> rooms)
    {
        // Trim before the length checks, so "  a  " is stored as "a" and a name of only spaces is
        // rejected.
        name = name.Trim();
        if (name.Length > 40) name = name[..40];
        // Returns without touching the document, so the caller gets no error for an empty name.
        if (name.Length == 0) return Task.CompletedTask; // a list needs a name

        return _doc.UpdateAsync(d =>
        {
            // An unknown id falls through and creates a new list rather than failing.
            if (id is not null && d.Lists.Any(l => l.Id == id))
                return d with { Lists = d.Lists.Select(l => l.Id == id
                    ? l with { Name = name, Rooms = rooms } : l).ToList() };

            // "l" + hex timestamp + 4 hex chars.
            var newId = "l" + DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString("x")
                      + Guid.NewGuid().ToString("N")[..4];
            // New lists go at the end; favourites instead go at the front.
            return d with { Lists = [.. d.Lists, new UserChatList(newId, name, rooms)] };
        });
    }

    /// <summary>
    /// Deleting an id that is absent leaves the lists as they were.
    /// </summary>
    public Task DeleteListAsync(string id) => _doc.UpdateAsync(d => d with
    {
        Lists = d.Lists.Where(l => l.Id != id).ToList(),
    });
}
