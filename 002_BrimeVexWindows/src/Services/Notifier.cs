using Microsoft.Windows.AppNotifications;
using Microsoft.Windows.AppNotifications.Builder;
using System.Security.Cryptography;
using System.Text;

namespace BrimeVex.Windows.Services;

/// Notifications the app raises itself while it is running.
public static class Notifier
{
    /// Raised with the room id when a toast is clicked.
    public static event Action<string>? Opened;

    /// Sends a reply typed into a toast. While it is null, toasts offer no Reply button and
    /// replies wait; setting it sends what waited.
    public static Func<string, string, Task>? Reply
    {
        get => _reply;
        set
        {
            _reply = value;
            if (value is null) return;
            (string Room, string Text)[] replies;
            // The queue is copied and emptied under the lock, so the one-minute check in
            // QueueReply finds nothing and warns for none of them.
            lock (Waiting) { replies = [.. Waiting]; Waiting.Clear(); }
            // These sends are not awaited; SendReplyAsync reports its own failures.
            foreach (var (room, text) in replies) SendReplyAsync(value, room, text);
        }
    }

    static bool _registered;
    static Func<string, string, Task>? _reply;
    // Toast buttons run without waiting for the loader, so a reply can beat the first room load.
    // Hold only this session's replies and only briefly, then tell the person it did not send.
    static readonly List<(string Room, string Text)> Waiting = [];

    public static void Register()
    {
        // Registering twice would attach the handler twice, so each click would act twice.
        if (_registered) return;
        try
        {
            AppNotificationManager.Default.NotificationInvoked += (_, args) =>
            {
                // A toast without a room argument is ignored.
                if (!args.Arguments.TryGetValue("room", out var room)) return;
                if (args.Arguments.TryGetValue("action", out var action) && action == "reply")
                {
                    if (args.UserInput.TryGetValue("reply", out var text) && !string.IsNullOrWhiteSpace(text))
                    {
                        // The value is copied once so it cannot change to null between the check
                        // and the call.
                        var reply = Reply;
                        if (reply is not null) SendReplyAsync(reply, room, text);
                        else QueueReply(room, text);
                    }
                    return;
                }
                Opened?.Invoke(room);
            };
            AppNotificationManager.Default.Register();
            // The flag is set only after registration succeeds, so Show stays silent when
            // notifications are unavailable.
            _registered = true;
        }
        catch (Exception e)
        {
            Log.Write("Notifications unavailable: " + e.Message);
        }
    }

    /// Single-line title; a long message is cut here.
    public static void Show(string roomId, string title, string body, bool canReply = false)
    {
        if (!_registered) return;
        try
        {
            var builder = new AppNotificationBuilder()
                .AddArgument("room", roomId)
                .AddText(title, new AppNotificationTextProperties().SetMaxLines(1))
                .AddText(body.Length > 200 ? body[..200] + "..." : body);
            // Reply is never offered without a room id or without a sender.
            if (canReply && roomId.Length > 0 && Reply is not null)
                builder.AddTextBox("reply", L.T("Reply"), "")
                    .AddButton(new AppNotificationButton(L.T("Reply"))
                        .AddArgument("action", "reply")
                        .AddArgument("room", roomId)
                        .SetInputId("reply"));
            var notification = builder.BuildNotification();
            notification.Group = "room";
            // One tag per room means a newer toast replaces that room's older one, and Clear can
            // remove it.
            notification.Tag = TagOf(roomId);
            AppNotificationManager.Default.Show(notification);
        }
        catch (Exception e)
        {
            Log.Write("Notification failed: " + e.Message);
        }
    }

    /// Matrix room ids are opaque; a tag has tighter character rules, so hash it.
    static string TagOf(string roomId) =>
        Convert.ToHexStringLower(SHA256.HashData(Encoding.UTF8.GetBytes(roomId)))[..16];

    static void QueueReply(string room, string text)
    {
        // The text is trimmed on the way in, so the later match uses the trimmed text as well.
        lock (Waiting) Waiting.Add((room, text.Trim()));
        // Setting Reply in the meantime may have sent it already.
        Task.Delay(TimeSpan.FromMinutes(1)).ContinueWith(_ =>
        {
            bool unsent;
            // An identical second reply to the same room is removed by the first timer too, so
            // only one warning shows.
            lock (Waiting) unsent = Waiting.RemoveAll(w => w.Room == room && w.Text == text.Trim()) > 0;
            if (unsent) Show(room, "BrimeVex", L.T("Your reply didn’t send. Open the chat and try again."));
        });
    }

    static async Task SendReplyAsync(Func<string, string, Task> send, string room, string text)
    {
        try { await send.Invoke(room, text.Trim()); }
        catch (Exception e)
        {
            Log.Write("Reply from a notification failed: " + e.Message);
            Show(room, "BrimeVex", L.T("Your reply didn’t send. Open the chat and try again."));
        }
    }

    /// Withdraws what is shown for one room.
    public static void Clear(string roomId)
    {
        if (!_registered) return;
        // Not awaited; a failure here is not caught here.
        AppNotificationManager.Default.RemoveByTagAndGroupAsync(TagOf(roomId), "room");
    }

    /// Withdraws everything shown.
    public static void ClearAll()
    {
        try { if (_registered) AppNotificationManager.Default.RemoveAllAsync(); }
        catch (Exception e) { Log.Write("Clearing notifications failed: " + e.Message); }
    }

    public static void Unregister()
    {
        if (_registered) AppNotificationManager.Default.Unregister();
    }
}
