using System.IO;
using System.Text.Json;

namespace BrimeVex.Windows.Services;

/// <summary>A saved reply. <see cref="Shortcut"/> is the bare phrase; the composer shows it with a leading <c>/</c>.</summary>
internal sealed record QuickReply(string Id, string Shortcut, string Text);

/// <summary>
/// Shortcuts that expand into full text in the composer.
/// Stored on this device, in the protected per-user store.
/// </summary>
internal sealed class QuickReplies
{
    const string FileName = "quick-replies";
    static readonly JsonSerializerOptions Json = new() { PropertyNameCaseInsensitive = true };
    string uid;
    readonly Lock _gate = new();
    List<QuickReply>? _items;

    public QuickReplies(string userId) => uid = userId;

    List<QuickReply> Load()
    {
        if (_items is not null) return _items;
        try
        {
            // The protected copy wins; the legacy plaintext file is consulted only when nothing
            // protected exists yet.
            var bytes = DeviceFiles.ReadSecure(FileName, uid);
            var legacy = DeviceFiles.LegacyQuickReplies(uid);
            if (bytes is null && File.Exists(legacy))
            {   // One-off move of the old plaintext copy into the protected store, then forget it.
                bytes = File.ReadAllBytes(legacy);
                // Written before the delete, so a crash in between leaves a plaintext copy that is
                // ignored from then on.
                try { DeviceFiles.WriteSecure(FileName, uid, bytes); File.Delete(legacy); }
                catch (Exception ex) when (ex is IOException or UnauthorizedAccessException) { Log.Write("Moving quick replies failed: " + ex.Message); }
            }
            // A file that cannot be read or parsed becomes an empty list, and the next Write
            // replaces it.
            _items = bytes is null ? [] : JsonSerializer.Deserialize<List<QuickReply>>(bytes, Json) ?? [];
        }
        catch (Exception ex) when (ex is IOException or JsonException or UnauthorizedAccessException) { _items = []; }
        return _items;
    }

    /// <summary>Shortcuts are typed after a <c>/</c>, so they are kept to letters/digits and short.</summary>
    public static string CleanShortcut(string s)
    {
        // Example: "  /Hi There! " becomes "hithere"; anything outside a-z, 0-9, '_' and '-' is
        // dropped.
        var t = new string(s.Trim().TrimStart('/').ToLowerInvariant().Where(c => c is (>= 'a' and <= 'z') or (>= '0' and <= '9') or '_' or '-').ToArray());
        // Cut to 24 characters after cleaning, so two long phrases can end up as the same
        // shortcut.
        return t.Length > 24 ? t[..24] : t;
    }

    public IReadOnlyList<QuickReply> All()
    {
        // Returns a sorted copy, so callers never hold the list that Save and Delete change.
        lock (_gate) return Load().OrderBy(i => i.Shortcut, StringComparer.Ordinal).ToList();
    }

    /// <summary>Adds or replaces by shortcut.</summary>
    public bool Save(string shortcut, string text)
    {
        shortcut = CleanShortcut(shortcut);
        text = text.Trim();
        if (shortcut.Length == 0 || text.Length == 0) return false;
        lock (_gate)
        {
            var list = Load();
            // Replacing by shortcut keeps shortcuts unique; the replaced entry gets a new Id.
            list.RemoveAll(i => i.Shortcut == shortcut);
            list.Add(new QuickReply(Guid.NewGuid().ToString("N"), shortcut, text));
            // Write failures are only logged, so the in-memory list can be ahead of storage until
            // the next write.
            Write(list);
        }
        return true;
    }

    public IReadOnlyList<QuickReply> Items => All();

    /// <summary>Adds (<paramref name="id"/> is null) or updates a reply; a shortcut already in use is replaced.</summary>
    public void Upsert(string? id, string shortcut, string text)
    {
        // Delete runs even if Save then rejects empty input, so an invalid edit removes the
        // original reply.
        if (id is not null) Delete(id);
        Save(shortcut, text);
    }

    public void Delete(string id)
    {
        lock (_gate)
        {
            var list = Load();
            list.RemoveAll(i => i.Id == id);
            Write(list);
        }
    }

    void Write(List<QuickReply> list)
    {
        try { DeviceFiles.WriteSecure(FileName, uid, JsonSerializer.SerializeToUtf8Bytes(list, Json)); }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException) { Log.Write("Saving quick replies failed: " + ex.Message); }
    }
}
