/*
 * Performs chat-list actions on a Matrix room through the SDK bindings, mapping each to a room
 * tag, notification setting or receipt. Archiving first clears the favourite tag and then sets low
 * priority. Muting stores an optional end time before changing the notification mode. Clearing the
 * unread flag also sends read receipts. Deleting leaves and then forgets the room.
 */
using uniffi.matrix_sdk_ffi;

namespace BrimeVex.Windows.Services;

/// <summary>
/// Chat ro'yxatidagi amallar (Pin = room tag m.favourite, Archive = m.lowpriority,
/// Mute = bildirishnoma sozlamasi, UnreadFlag = m.marked_unread, Delete = Leave + Forget).
/// </summary>
internal static class ChatActions
{
    public static Task SetPinnedAsync(Room room, bool pinned)
        => room.SetIsFavourite(pinned, null);

    /// <summary>
    /// Arxivlashda pin olib tashlanadi: suhbat bir vaqtda ham pin qilingan,
    /// ham arxivda bo'lmaydi.
    /// </summary>
    public static async Task SetArchivedAsync(Room room, bool archived)
    {
        // A failure to clear the favourite tag is ignored, so archiving still goes ahead.
        if (archived) try { await room.SetIsFavourite(false, null); } catch (Exception) { }
        await room.SetIsLowPriority(archived, null);
    }

    public static async Task SetMutedAsync(ChatEngine engine, Room room, bool muted, long? forMs, bool oneToOne)
    {
        var id = room.Id();
        try
        {
            // A null end time means the mute has no set expiry; for example, forMs 3600000 gives
            // an end one hour from now. If saving fails, it is logged and muting continues.
            await MuteTimer.SetUntilAsync(engine.Api, id,
                muted && forMs.HasValue ? DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + forMs.Value : null);
        }
        catch (Exception ex) { Log.Write("Saving the mute end failed: " + ex.Message); }
        var settings = await engine.Client.GetNotificationSettings();
        if (muted)
        {
            await settings.SetRoomNotificationMode(id, RoomNotificationMode.Mute);
            return;
        }
        // Stays true if the encryption check throws.
        var encrypted = true;
        try { encrypted = await room.IsEncrypted(); } catch (Exception) { }
        await settings.UnmuteRoom(id, encrypted, oneToOne);
    }

    public static async Task SetUnreadAsync(ChatEngine engine, Room room, bool unread)
    {
        await room.SetUnreadFlag(unread);
        if (unread) return;
        await engine.Privacy.EnsureLoadedAsync();
        try
        {
            // Sends a public receipt only when read receipts are on, and a private one otherwise,
            // then moves the fully-read marker.
            await room.MarkAsRead(engine.Privacy.ReadReceiptsOn ? ReceiptType.Read : ReceiptType.ReadPrivate);
            await room.MarkAsRead(ReceiptType.FullyRead);
        }
        catch (Exception ex) { Log.Write("Marking as read failed: " + ex.Message); }
    }

    public static async Task DeleteAsync(Room room)
    {
        // Forget is still tried even if Leave fails.
        try { await room.Leave(); }
        catch (Exception ex) { Log.Write("Leaving failed: " + ex.Message); }
        try { await room.Forget(); }
        catch (Exception ex) { Log.Write("Forgetting failed: " + ex.Message); }
    }
}
