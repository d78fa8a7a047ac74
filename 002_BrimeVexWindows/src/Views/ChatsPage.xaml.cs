/*
 * Drives the chat page's composer and per-message actions. It toggles voice recording, shows a
 * suggestion bar above the composer for @-mentions and '/' quick replies, applies Markdown
 * shortcuts and sends text. It also builds the message menu entries for private reply, forward,
 * star, pin, info and select. The open conversation `_open` and its list row `_openRow` are shared
 * state. People picked from the suggestion bar go into `_mentions` and a private reply stores
 * `_privateQuote`; SendPlainAsync consumes both on the next send.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Nodes;
using BrimeVex.Windows;
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Microsoft.UI.Input;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Navigation;
using Windows.Foundation;
using Windows.System;

namespace BrimeVex.Windows.Views;

public sealed partial class ChatsPage : Page
{
    /// <summary>
    /// The first click starts recording and the second stops it and sends. Nothing happens unless a
    /// conversation is open and allows posting.
    /// </summary>
    private async void Mic_Click(object sender, RoutedEventArgs e)
    {
        if (_open is not { CanPost: true }) return;
        if (_recorder is null) await StartRecordingAsync();
        else await StopRecordingAsync(send: true);
    }

    /// <summary>
    /// Stops recording without sending the result.
    /// </summary>
    private async void RecordCancel_Click(object sender, RoutedEventArgs e) => await StopRecordingAsync(send: false);

    /// <summary>
    /// Builds the suggestion bar once and reuses it afterwards. It is inserted at index 0, so it
    /// sits above the other composer children.
    /// </summary>
    void EnsureSuggestBar()
    {
        if (_suggest is not null) return;
        _suggestList = new StackPanel { Spacing = 0 };
        _suggest = new Border
        {
            Visibility = Visibility.Collapsed,
            Margin = new Thickness(12, 6, 12, 0),
            Padding = new Thickness(4),
            CornerRadius = new CornerRadius(8),
            Background = Application.Current.Resources["KxPanel"] as Brush,
            Child = _suggestList,
        };
        ComposerStack.Children.Insert(0, _suggest);
    }

    /// <summary>
    /// Looks only at the text before the caret and rebuilds the suggestion list from it on every
    /// call. The @-mention branch takes priority; the '/' branch runs only when the mention
    /// conditions fail.
    /// </summary>
    async void UpdateSuggestions()
    {
        EnsureSuggestBar();
        var caret = Composer.SelectionStart;
        // If the caret is past the end of the text, the whole text is used.
        var upto = caret <= Composer.Text.Length ? Composer.Text[..caret] : Composer.Text;
        var items = new List<(string Label, Action Apply)>();

        // An @-mention, only where people begin one (composer at a word boundary)…
        if (_open is { } group && _openRow is { IsDirect: false } && upto.LastIndexOf('@') is var at && at >= 0
            && (at == 0 || char.IsWhiteSpace(upto[at - 1])))
        {
            // For "hi @an", `at` is 3 and the query is "an".
            var query = upto[(at + 1)..];
            // Queries longer than 24 characters or spanning lines are treated as no longer being a
            // mention.
            if (query.Length <= 24 && !query.Contains('\n'))
            {
                var people = await group.PeopleAsync();
                if (!ReferenceEquals(_open, group)) return; // the room changed while we waited
                foreach (var (uid, name) in people.Where(p => p.DisplayName.Contains(query, StringComparison.CurrentCultureIgnoreCase)).Take(5))
                {
                    // Per-iteration copies keep each item's action bound to its own person.
                    var pid = uid; var pname = name;
                    items.Add((pname, () =>
                    {
                        // Replaces everything from the '@' up to the caret with "@name " and keeps
                        // the text after the caret.
                        var tail = Composer.Text[Math.Min(caret, Composer.Text.Length)..];
                        Composer.Text = upto[..at] + "@" + pname + " " + tail;
                        // The +2 covers the '@' and the trailing space. With `at` = 3 and "Ana",
                        // the caret lands at 8, just after the space.
                        Composer.SelectionStart = at + pname.Length + 2;
                        // Each name and id pair is recorded once, so SendPlainAsync can resolve it
                        // later.
                        if (!_mentions.Contains((pname, pid))) _mentions.Add((pname, pid));
                    }));
                }
            }
        }
        // …or a quick reply the moment the message starts with '/'.
        else if (upto.StartsWith('/') && !upto.Contains(' ') && !upto.Contains('\n'))
        {
            // Prefix match is ordinal and case-sensitive, and at most five replies are offered.
            var query = QuickReplies.CleanShortcut(upto);
            foreach (var qr in Quick.All().Where(q => q.Shortcut.StartsWith(query, StringComparison.Ordinal)).Take(5))
            {
                var r = qr;
                items.Add(("/" + r.Shortcut + "  " + r.Text, () =>
                {
                    // A picked quick reply replaces the whole composer text, and the caret moves
                    // to its end.
                    Composer.Text = r.Text;
                    Composer.SelectionStart = Composer.Text.Length;
                }));
            }
        }

        // The list is cleared even when there are no items, so stale suggestions never remain
        // visible.
        _suggestList.Children.Clear();
        foreach (var (label, pick) in items)
        {
            var b = Flat(new TextBlock { Text = label, TextTrimming = TextTrimming.CharacterEllipsis, MaxWidth = 520 }, 14);
            // Picking an item applies it, hides the bar and returns focus to the composer.
            b.Click += (_, _) => { pick(); _suggest.Visibility = Visibility.Collapsed; Composer.Focus(FocusState.Programmatic); };
            _suggestList.Children.Add(b);
        }
        _suggest.Visibility = items.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>Word-style shortcuts in the composer: Ctrl+B bolds and Ctrl+I italicises the
    /// selection (or inserts the markers at the caret) as Markdown.</summary>
    private bool FormatShortcut(KeyRoutedEventArgs e)
    {
        // Returns false for other keys, or without Ctrl held, so the caller can keep handling the
        // key.
        if (e.Key != VirtualKey.B && e.Key != VirtualKey.I) return false;
        var ctrl = InputKeyboardSource.GetKeyStateForCurrentThread(VirtualKey.Control);
        if (!ctrl.HasFlag(global::Windows.UI.Core.CoreVirtualKeyStates.Down)) return false;
        e.Handled = true;
        var marker = e.Key == VirtualKey.B ? "**" : "_";
        var start = Composer.SelectionStart;
        var selected = Composer.SelectedText;
        Composer.SelectedText = marker + selected + marker;
        // With no selection the caret sits between the markers: Ctrl+B at 5 leaves it at 7. With
        // "abc" selected from 5, it ends at 5+3+4 = 12, after the closing marker.
        Composer.SelectionStart = selected.Length == 0 ? start + marker.Length : start + selected.Length + 2 * marker.Length;
        Composer.SelectionLength = 0;
        return true;
    }

    async Task SendPlainAsync(string text, MessageRow? reply)
    {
        if (_open is null) return;
        // The stored quote applies only while its DM room is the open one. Otherwise the send
        // takes the normal path and the quote is kept.
        if (_privateQuote is var (qRoom, qGroup, qSender, qBody) && qRoom == _open.RoomId)
        {
            _privateQuote = null; // one-shot, like the quote bar it came from
            await _open.SendPrivateReplyAsync(text, qGroup, qSender, qBody);
            return;
        }
        // Only mentions whose "@Name" still appears in the text are sent. The collected list is
        // cleared either way.
        var mentions = _mentions.Where(m => text.Contains("@" + m.Name)).ToList();
        _mentions.Clear();
        // Mentions win over a plain reply, and the reply is passed along with them.
        if (mentions.Count > 0)
            await _open.SendMentionAsync(text, mentions, reply);
        else if (reply is not null)
            await _open.ReplyAsync(text, reply);
        else
            await _open.SendAsync(text);
    }

    /// <summary>
    /// Each entry hands `item` a glyph, a label, an action and, last, a condition computed from the
    /// row and the conversation.
    /// </summary>
    void AddMessageMenuItems(Action<string, string, Func<Task>, bool> item, MessageRow row)
    {
        // Assumes a conversation is open when the menu is built.
        var conversation = _open!;
        var starred = row.EventId is { } sid && Stars.Has(conversation.RoomId, sid);
        var pinned = row.EventId is { } pid && conversation.Pinned.Contains(pid);
        // Private replies are offered only for others' replyable group messages that have a sender
        // id and are not view-once.
        item("\uE8CA", L.T("Reply privately"), () => ReplyPrivatelyAsync(row),
            row.CanReply && !row.IsOwn && _openRow is { IsDirect: false } && row.SenderId.Length > 0 && !row.ViewOnce);
        item("\uE72A", L.T("Forward"), () => ForwardAsync([row]), !row.ViewOnce && !row.Waiting);
        item(starred ? "\uE735" : "\uE734", starred ? L.T("Unstar") : L.T("Star"),
            () =>
            {
                Star(row);
                return Task.CompletedTask;
            }, row.EventId is not null && !row.ViewOnce);
        item("\uE840", pinned ? L.T("Unpin") : L.T("Pin"), () => PinAsync(row, !pinned),
            conversation.CanPin && row.EventId is not null && !row.ViewOnce);
        item("\uE946", L.T("Message info"), () => InfoAsync(row), true);
        item("\uE762", L.T("Select"),
            () =>
            {
                BeginSelect(row);
                return Task.CompletedTask;
            }, true);
    }

    /// <summary>
    /// Finds or creates the DM with the sender and opens it. It then waits for that room to become
    /// the open one before setting up the quote bar.
    /// </summary>
    private async Task ReplyPrivatelyAsync(MessageRow row)
    {
        if (_openRow is not { IsDirect: false } group) return;
        try
        {
            var roomId = await _list.RoomWithAsync(row.SenderId);
            // Quote text falls back to the media name, then the poll question, then a generic
            // label.
            var text = row.Text.Length > 0 ? row.Text : (row.HasMedia ? row.MediaName : (row.Extra?.Poll?.Question ?? L.T("Message")));
            OpenRoomWhenListed(roomId);
            // Polls up to 40 × 250 ms, about 10 seconds. If the room never opens, it returns
            // without a message.
            for (var tries = 0; tries < 40 && _open?.RoomId != roomId; tries++) await Task.Delay(250);
            if (_open?.RoomId != roomId) return;
            // The next send goes to the DM, quoting the group message.
            CancelContext(false);
            _privateQuote = (roomId, group.Name, row.Sender, text);
            ContextTitle.Text = L.T("{sender} in {group}", ("sender", row.Sender), ("group", group.Name));
            ContextText.Text = text;
            ContextBar.Visibility = Visibility.Visible;
            Composer.Focus(FocusState.Programmatic);
        }
        catch (Exception ex)
        {
            Log.Write("Reply privately failed: " + ex.Message);
            await TellAsync(L.T("Couldn’t start the chat"), L.T("Please try again."));
        }
    }

    /// <summary>
    /// Toggles the star and saves the sender name, the message text, the message time and the
    /// current time in milliseconds.
    /// </summary>
    private void Star(MessageRow row)
    {
        if (_open is null || row.EventId is not { } event_id) return;
        var text = Conversation.StarText(row);
        Stars.Toggle(new StarredItem(_open.RoomId, event_id, _openRow?.Name ?? "",
            row.IsOwn ? L.T("You") : row.Sender, row.IsOwn, text, (long)row.Ts,
            DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()));
    }

    private async Task PinAsync(MessageRow row, bool pin)
    {
        try
        {
            // A false result and an exception both end in a visible error message.
            if (_open is null || !await _open.SetPinnedAsync(row, pin))
                ShowSendError(pin ? L.T("The message couldn't be pinned.") : L.T("The message couldn't be unpinned."));
        }
        catch (Exception ex)
        {
            Log.Write("Pinning failed: " + ex.Message);
            ShowSendError(L.T("That didn't work. Please try again."));
        }
    }

    private async Task InfoAsync(MessageRow row)
    {
        if (_open is null) return;
        var panel = new StackPanel { Spacing = 6, MinWidth = 320 };
        // The preview uses the same text fallback as the private reply, ending in an empty string.
        panel.Children.Add(new TextBlock { Text = row.Text.Length > 0 ? row.Text : (row.HasMedia ? row.MediaName : (row.Extra?.Poll?.Question ?? "")), TextWrapping = TextWrapping.Wrap, MaxLines = 4 });
        panel.Children.Add(Muted($"{(row.IsOwn ? "Sent" : "From " + row.Sender)}: {Format.Local(row.Ts):f}", 13));
        if (row.IsOwn)
            panel.Children.Add(Muted(row.Status == "✓" ? L.T("Delivered to the server") : row.Status.Length > 0 ? row.Status : "", 13));
        var readers = row.Extra?.Readers ?? Array.Empty<ReaderRow>();
        panel.Children.Add(new TextBlock { Text = readers.Count > 0 ? L.T("Read by") : L.T("Read by: nobody yet (or they have read receipts off)"), FontWeight = FontWeights.SemiBold, Margin = new Thickness(0, 8, 0, 0), TextWrapping = TextWrapping.Wrap });
        foreach (var reader in readers)
            panel.Children.Add(new TextBlock { Text = reader.Ts is { } read ? $"{_open.DisplayNameOf(reader.UserId)}  ·  {Format.Local(read):g}" : _open.DisplayNameOf(reader.UserId) });

        await InfoDialogAsync(L.T("Message info"), panel);
    }

    /// <summary>
    /// Converts the rows to message content before any dialog appears, counting rows that yield no
    /// content as skipped. If nothing can be forwarded, it stops with an error.
    /// </summary>
    private async Task ForwardAsync(IReadOnlyList<MessageRow> rows)
    {
        if (_open is null) return;
        // Captures the conversation, so later awaits still read from the original room if the user
        // switches chats.
        var source = _open;
        var contents = new List<JsonObject>();
        var skipped = 0;
        foreach (var row in rows)
        {
            if (await source.ForwardContentAsync(row) is { } content) contents.Add(content);
            else skipped++;
        }
        if (contents.Count == 0)
        {
            ShowSendError(L.T("View-once and unavailable messages can’t be forwarded."));
            return;
        }

        var search = new TextBox { PlaceholderText = L.T("Search chats") };
        var listView = new ListView { SelectionMode = ListViewSelectionMode.Multiple, MaxHeight = 340, MinWidth = 340 };

        BindChatSearch(listView, search);
        var content_stack = new StackPanel { Spacing = 8 };
        content_stack.Children.Add(search);
        content_stack.Children.Add(listView);
        if (skipped > 0)
            content_stack.Children.Add(Muted(skipped == 1
                ? L.T("1 view-once or unavailable message won’t be sent.")
                : L.T("{n} view-once or unavailable messages won’t be sent.", ("n", skipped)), 12));

        if (!await AskAsync(L.T("Forward to"), content_stack, L.T("Send"))) return;
        var failed = 0;
        // Each selected list item carries its room id in `Tag`.
        foreach (var room_id in listView.SelectedItems.OfType<ListViewItem>().Select(i => (string)i.Tag!))
        {
            // A room that can't be found counts as one failure and is skipped.
            if (_list.Room(room_id) is not { } target) { failed++; continue; }
            foreach (var json in contents)
            {
                // Every content is sent to every target in order. Each failed send adds one to
                // `failed` without stopping the rest.
                try { await target.SendRaw("m.room.message", json.ToJsonString()); }
                catch (Exception ex) { Log.Write("Forwarding failed: " + ex.Message); failed++; }
            }
        }
        if (failed > 0) ShowSendError(L.T("Some messages didn't forward. Please try again."));
    }
}
