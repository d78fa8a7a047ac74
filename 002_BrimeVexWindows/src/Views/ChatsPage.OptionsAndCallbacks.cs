/*
 * Holds the chat page's fixed option tables and small callbacks: a recording-timer tick that
 * formats elapsed time, a focus-aware lookup of the open room, a UI-thread hop to refresh friend
 * UI, incoming-call ringing that wires answer and decline, and toggling of the locked-chats entry.
 * They share page state such as _recordStart, _open, _list and _showLocked.
 */
using BrimeVex.Windows.Services;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using WinRT.Interop;
using Windows.Storage;
using Windows.Storage.Pickers;
namespace BrimeVex.Windows.Views;

public sealed partial class ChatsPage : Page
{
    /// <summary>
    /// The values are milliseconds: 86400000 is 24 × 3600 × 1000. A null value means disappearing
    /// messages are off.
    /// </summary>
    static readonly (string Label, long? Ms)[] DisappearOptions =
    [
        (L.T("Off"), null),
        (L.T("24 hours"), 86400000L),
        (L.T("7 days"), 604800000L),
        (L.T("90 days"), 7776000000L)
    ];

    static readonly string[] QuickReactions = ["👍", "❤\uFE0F", "😂", "😮", "😢", "🙏"];

    static readonly string[] MoreEmoji =
    [
        "😀", "😃", "😄", "😁", "😆", "😅", "🤣", "🙂", "😉", "😊", "😇", "🥰", "😍", "😘", "😋", "😜",
        "🤔", "🤨", "😐", "🙄", "😏", "😬", "😌", "😴", "🤒", "🥵", "🥶", "🤯", "🥳", "😎", "😕", "😟",
        "😥", "😭", "😱", "😡", "😤", "💀", "💩", "🤡", "👍", "👎", "👏", "🙌", "🙏", "💪", "👋", "✌\uFE0F",
        "🤝", "👉", "❤\uFE0F", "🧡", "💛", "💚", "💙", "💜", "🖤", "💔", "💕", "🔥", "✨", "🎉", "🎊", "🎁",
        "💯", "✅", "❌", "⭐", "🚀", "🍕"
    ];

    void AddRecordTick(object? _, object e)
    {
        var span = DateTime.UtcNow - _recordStart;
        // Minutes are not wrapped at 60, so 125 seconds shows "2:05" and 3661 seconds shows
        // "61:01".
        RecordTime.Text = $"{(int)span.TotalMinutes}:{span.Seconds:00}";
    }

    /// <summary>
    /// Yields null whenever the app window lacks focus, even with a chat open.
    /// </summary>
    private string? ActiveConversationId()
        => App.Window.IsFocused ? _open?.RoomId : null;

    /// <summary>
    /// TryEnqueue queues UpdateFriendUi on this page's dispatcher queue.
    /// </summary>
    void RefreshIncoming() => DispatcherQueue.TryEnqueue(UpdateFriendUi);

    void RingCall(string roomId, string name, bool direct, bool video)
        => IncomingCallWindow.Ring(roomId, name, video,
            onAnswer: () => _ = CallWindow.StartAsync(_engine, _list!.Room(roomId), name, direct, !video, true),
            onDecline: ()
            =>
            {
                _list!.DeclineCallAsync(roomId);
            });

    void UpdateLockedEntry()
    {
        // Stays visible while the locked view is shown, even after the locked list empties.
        LockedEntry.Visibility = _list!.LockedRows.Count > 0 || _showLocked
            ? Visibility.Visible
            : Visibility.Collapsed;
        // Re-runs the search filter only while the locked view is shown.
        if (_showLocked) ApplySearch();
    }
}
