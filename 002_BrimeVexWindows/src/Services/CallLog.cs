using System.Text.Json;

namespace BrimeVex.Windows.Services;

/// <summary>
/// Qo'ng'iroqlar jurnali: har bir akkaunt uchun alohida fayl, shuning uchun
/// akkauntlar aralashmaydi. Yozuv ikki bosqichda to'ldiriladi: qo'ng'iroq
/// boshlanganda yoziladi, davomiyligi esa keyinroq qo'shiladi.
/// </summary>
internal static partial class CallLog
{
    public static event Action? Changed;

    const string Name = "calls";
    const int Max = 300;
    static readonly object Gate = new();
    static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web);

    public static List<CallEntry> Read(string userId)
    {
        lock (Gate) return ReadLocked(userId);
    }

    static List<CallEntry> ReadLocked(string userId)
    {
        try
        {
            var raw = DeviceFiles.Read(Name, userId);
            // Null entries, entries without a room id and entries with a non-positive timestamp
            // are dropped; malformed JSON yields an empty list.
            return (raw is null ? null : JsonSerializer.Deserialize<List<CallEntry>>(raw, Json)?
                .Where(e => e is not null && e.RoomId is { Length: > 0 } && e.Ts > 0).ToList()) ?? [];
        }
        catch (JsonException) { return []; }
    }

    /// <summary>Qo'ng'iroqni jurnalga yozadi. Qaytarilgan delegat davomiylikni keyinroq qo'shadi.</summary>
    public static Action<long> Start(string userId, string roomId, bool joined, bool video)
    {
        var ts = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        // Hex millisecond timestamp plus five GUID characters, so two calls started in the same
        // millisecond still get distinct ids for the duration callback.
        var id = $"{ts:x}-{Guid.NewGuid().ToString("N")[..5]}";
        Update(userId, list =>
        {
            // Shu xonada 3 daqiqa ichida yozilgan o'tkazib yuborilgan qo'ng'iroq
            // o'rniga shu yozuv qo'yiladi
            list.RemoveAll(e => e.Kind == "missed" && e.RoomId == roomId && ts - e.Ts < 180_000);
            list.Insert(0, new CallEntry { Id = id, RoomId = roomId,
                Kind = joined ? "incoming" : "outgoing", Video = video, Ts = ts });
            return list;
        });
        // The returned delegate finds the entry by id; if the log was cleared or trimmed
        // meanwhile, no entry matches and the duration is dropped.
        return durationMs => Update(userId, list =>
        {
            foreach (var e in list.Where(e => e.Id == id)) e.DurationMs = durationMs;
            return list;
        });
    }

    public static void RecordRinging(string userId, string roomId, long ts, bool video) => Update(userId, list =>
    {
        // Id is built from room and ring timestamp, so reporting the same ring twice adds only one
        // missed entry.
        var id = $"ring-{roomId}-{ts}";
        if (!list.Any(e => e.Id == id))
            list.Insert(0, new CallEntry { Id = id, RoomId = roomId, Kind = "missed", Video = video, Ts = ts });
        return list;
    });

    public static void Clear(string userId) => Update(userId, _ => []);

    /// <summary>Reads the log, applies <paramref name="change"/>, keeps the newest <see cref="Max"/> entries and saves.</summary>
    static void Update(string userId, Func<List<CallEntry>, List<CallEntry>> change)
    {
        lock (Gate)
        {
            var list = change(ReadLocked(userId)).Take(Max).ToList();
            try { DeviceFiles.Write(Name, userId, JsonSerializer.Serialize(list, Json)); }
            catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
            {
                Log.Write("Saving the call log failed: " + ex.Message);
                return;
            }
        }
        Changed?.Invoke();
    }
}
