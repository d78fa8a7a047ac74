/*
 * Group and conversation actions on the chats page: the context menu for a member row, the media
 * overlay, and helpers that turn messages into plain-text export lines with file-safe names. The
 * member menu shows only the actions the current user's level and rights allow for that member.
 */
using System;
using System.Linq;
using Windows.Storage.Pickers;
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.Storage;
using Windows.Storage.Streams;

namespace BrimeVex.Windows.Views;

public sealed partial class ChatsPage
{
    // Every member menu item talks about THEM, not about "you".
    private void MemberMenu_Click(object sender, RoutedEventArgs e)
    {
        if (sender is not FrameworkElement fe || fe.Tag is not MemberRow m || m.IsMe) return;
        if (_openRow is not { } row || _list.Room(row.RoomId) is not { } room) return;
        // Removal needs the member not to be the creator and the current user's level to be
        // strictly higher. At equal levels, such as 50 and 50, it is refused.
        var kick = !m.IsCreator && _myLevel > m.Level;
        var menu = new MenuFlyout();
        Item(L.T("Message {name}", ("name", m.Name)), "\uE8BD", () => OpenDirectChatAsync(m));
        // The item appears only when IsFriend reports false.
        if (_friends.IsFriend(m.UserId) == false)
            Item(L.T("Add to friends"), "\uE8FA", () => AddFriendAsync(m));
        // The admin toggle is offered in groups to an admin for a joined member, either when the
        // current user outranks them or, for a non-admin, when the current user's level is at
        // least 100.
        if (!row.IsDirect && _canAdmin && !m.Invited && (kick || (!m.IsAdmin && _myLevel >= 100)))
            Item(m.IsAdmin ? L.T("Remove as admin") : L.T("Make group admin"), "\uEA18",
                 () => { MemberAdmin_Click(fe, e); return Task.CompletedTask; });
        if (!row.IsDirect && _canKick && kick)
            Item(m.Invited ? L.T("Cancel the invitation") : L.T("Remove from group"), "\uE74D",
                 () => { MemberRemove_Click(fe, e); return Task.CompletedTask; }, danger: true);
        menu.ShowAt(fe);
        return;

        // The local function captures menu, so each item is added to the flyout built above.
        void Item(string text, string glyph, Func<Task> run, bool danger = false)
        {
            AddMemberItem(menu, text, glyph, run, danger);
        }
    }

    private void ShowMedia(Conversation convo, ChatRow row)
    {
        var grid = new MediaView(convo, row.Name);
        // Closing the media grid removes the overlay and refills the info panel.
        grid.Closed += () => { CloseOverlay(); FillInfo(); };
        OverlayHost.Children.Add(grid);
        OverlayHost.Visibility = Visibility.Visible;
        ApplyWallpaper();
    }

    private static string SafeName(string name)
    {
        // Each character that is invalid in a file name becomes an underscore. On Windows, "a/b:c"
        // becomes "a_b_c".
        foreach (var c in System.IO.Path.GetInvalidFileNameChars()) name = name.Replace(c, '_');
        return name;
    }

    private static string ExportLine(MessageRow m)
    {
        var when = Format.Local(m.Ts);
        var ts = $"{when:d} {when:t}";
        // The caption is appended only when it differs from the media name, so a file whose text
        // is just its name isn't written twice.
        var note = m.Text.Length > 0 && m.Text != m.MediaName ? " " + m.Text : "";
        // The checks run in order: deleted, then unreadable, then view-once, whose content is
        // never exported, then each media kind, contact cards, and finally plain text.
        var what = m.Deleted ? L.T("This message was deleted")
            : m.Waiting ? L.T("(a message this device couldn’t read)")
            : m.ViewOnce ? "<message sent as view once: not included>"
            : m.Media == MediaKind.Image ? $"<photo{(m.MediaName.Length > 0 ? ": " + m.MediaName : "")}>" + note
            : m.Media == MediaKind.Video ? $"<video{(m.MediaName.Length > 0 ? ": " + m.MediaName : "")}>" + note
            : m.Media == MediaKind.Voice ? "<voice message>"
            : m.Media == MediaKind.File ? "<file: " + (m.MediaName.Length > 0 ? m.MediaName : "file") + ">" + note
            : m.Contact is { } card ? $"<contact: {card.Name}>"
            : m.Text;
        // Each line takes the form "[date time] Sender: content", with the user's own messages
        // shown as "You" and " (edited)" appended when needed.
        return $"[{ts}] {(m.IsOwn ? "You" : m.Sender)}: {what}{(m.Edited ? " (edited)" : "")}";
    }

}
