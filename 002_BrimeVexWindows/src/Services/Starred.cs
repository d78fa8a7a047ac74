using System.Text.Json;

namespace BrimeVex.Windows.Services;

/// <summary>A message worth keeping past its room. The snapshot carries the
/// text so starring won't need another round trip for history that's already
/// been paginated off.</summary>
internal sealed record StarredItem(
    string RoomId, string EventId, string RoomName, string SenderName,
    bool IsOwn, string Text, long Ts, long StarredAt);

/// <summary>Saved messages, per account, kept in a local file so they are
/// available offline.</summary>
internal sealed class Starred
{
    string _userId;
    public Starred(string userId) => _userId = userId;

    public event Action? Changed;

    static readonly JsonSerializerOptions Json = new() { PropertyNameCaseInsensitive = true };
    readonly Lock _gate = new();
    List<StarredItem>? _items;
    const string FileName = "starred";

    List<StarredItem> Load()
    {
        // The list is read once and cached; later calls mutate this same instance, so every caller
        // must hold _gate.
        if (_items is not null) return _items;
        try
        {
            var raw = DeviceFiles.ReadSecure(FileName, _userId);
            var legacy = DeviceFiles.LegacyStarred(_userId);
            if (raw is null && File.Exists(legacy))    // pre-hardening plain JSON
            {
                raw = File.ReadAllBytes(legacy);
                // The old plain file is deleted only after the secure copy is written, so a failed
                // write leaves it for the next start.
                try { DeviceFiles.WriteSecure(FileName, _userId, raw); File.Delete(legacy); }
                catch (Exception e) when (e is IOException or UnauthorizedAccessException) { Log.Write("Moving starred messages failed: " + e.Message); }
            }
            _items = raw is not null
                ? JsonSerializer.Deserialize<List<StarredItem>>(raw, Json) ?? []
                : [];
        }
        catch (Exception e) when (e is IOException or JsonException or UnauthorizedAccessException)
        { _items = []; }
        return _items;
    }

    public IReadOnlyList<StarredItem> All()
    {
        // Returns a sorted copy, newest star first, so callers can iterate it outside the lock.
        lock (_gate) return Load().OrderByDescending(i => i.StarredAt).ToList();
    }

    public bool Has(string roomId, string eventId)
    {
        lock (_gate) return Load().Any(i => i.RoomId == roomId && i.EventId == eventId);
    }

    void Save(List<StarredItem> list)
    {
        // A failed write is only logged: the change stays in memory for this session but is lost
        // on restart.
        try { DeviceFiles.WriteSecure(FileName, _userId, JsonSerializer.SerializeToUtf8Bytes(list, Json)); }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException)
        { Log.Write("Saving starred messages failed: " + e.Message); }
    }

    /// <summary>A save whose message was edited or deleted keeps its text in
    /// sync; a removed original drops the save the same way un-starring does.</summary>
    public void Update(string roomId, string eventId, string? newText)
    {
        lock (_gate)
        {
            var list = Load();
            var i = list.FindIndex(x => x.RoomId == roomId && x.EventId == eventId);
            if (i < 0) return;
            if (newText is null) { list.RemoveAt(i); }
            else
            {
                // An unchanged text returns early, skipping both the write and the Changed event.
                if (list[i].Text == newText) return;
                list[i] = list[i] with { Text = newText };
            }
            Save(list);
        }
        // Raised outside the lock so a handler that calls All or Has cannot deadlock.
        Changed?.Invoke();
    }

    public bool Toggle(StarredItem item)
    {
        bool nowStarred;
        lock (_gate)
        {
            var list = Load();
            var i = list.FindIndex(x => x.RoomId == item.RoomId && x.EventId == item.EventId);
            // The room and event ids are the identity: starring an already saved pair removes it
            // instead of adding a duplicate.
            if (i >= 0) list.RemoveAt(i); else list.Add(item);
            nowStarred = i < 0;
            Save(list);
        }
        Changed?.Invoke();
        return nowStarred;
    }
}
