using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Windows.UI;

namespace BrimeVex.Windows.Views;

public sealed partial class ChatsPage
{
    // ---- find ---------------------------------------------------------------

    /// <summary>Searches the messages of every chat on this computer, the
    /// matching chats shown alongside.</summary>
    async Task FindMessagesAsync(string q, CancellationTokenSource cts)
    {
        // Cancellation is the normal outcome when a newer keystroke replaces this token, so it is
        // swallowed silently; any other failure still replaces "Searching…" with an empty result.
        try
        {
            // Typing debounce.
            await Task.Delay(300, cts.Token);
            // Invites are left out, so a hit can only come from a chat the user has joined.
            var rooms = _list.Rows.Where(r => !r.IsInvite).Select(r => r.RoomId).ToHashSet();
            var hits = await _messageSearch.RunAsync(q, rooms, null, cts.Token);
            // A query overtaken while the finder ran must not overwrite the panel the newer query
            // owns.
            if (!cts.IsCancellationRequested) FillHits(q, hits);
        }
        catch (OperationCanceledException) { }
        catch (Exception e)
        {
            Log.Write($"Message search failed: {e.Message}");
            // An empty list rather than null, so the panel stops showing "Searching…" after a
            // failure.
            if (!cts.IsCancellationRequested) FillHits(q, []);
        }
    }

    /// <summary>Runs the message search for what the search box holds, or puts the chat list
    /// back when it is empty or the locked chats own the list.</summary>
    void StartMessageSearch()
    {
        _searchCts?.Cancel();
        var q = Search.Text.Trim();
        if (q.Length == 0 || _showLocked) { HideHits(); return; }
        _searchCts = new CancellationTokenSource();
        EnsureHitsPane();
        FillHits(q, null);
        _ = FindMessagesAsync(q, _searchCts);
    }

    void EnsureHitsPane()
    {
        // The hits panel is built once, on first use, and placed in the same grid row as the chat
        // list, so the two take turns in one spot.
        if (_hitsScroll is null)
        {
            // Message hits: the name filter's list swaps for this panel while
            // a query is typed, so the search is one box searching everywhere.
            _hitsPanel = new StackPanel { Spacing = 2, Margin = new Thickness(8, 0, 8, 8) };
            _hitsScroll = new ScrollViewer { Content = _hitsPanel,
                Visibility = Visibility.Collapsed };
            Grid.SetRow(_hitsScroll, Grid.GetRow(ChatListView));
            ((Grid)ChatListView.Parent).Children.Add(_hitsScroll);
        }
        _hitsScroll.Visibility = Visibility.Visible;
        ChatListView.Visibility = Visibility.Collapsed;
        EmptyFilter.Visibility = Visibility.Collapsed;
    }

    void HideHits()
    {
        // Nothing to hide until a search has built the panel.
        if (_hitsScroll is null) return;
        _hitsScroll.Visibility = Visibility.Collapsed;
        ChatListView.Visibility = Visibility.Visible;
    }

    void FillHits(string q, List<SearchHit>? hits)
    {
        // Hits can only be filled after EnsureHitsPane has created the panel.
        if (_hitsPanel is null) return;
        _hitsPanel.Children.Clear();

        // Matching chats first, at most eight.
        var chats = WantedRows().Where(r => !r.IsInvite).Take(8).ToList();
        if (chats.Count > 0)
        {
            _hitsPanel.Children.Add(SectionTitle(L.T("Chats")));
            foreach (var row in chats)
            {
                // Each button gets its own copy of the row to capture.
                var r = row;
                _hitsPanel.Children.Add(HitButton(UiKit.Text(r.Name, 15, bold: true), null,
                    () => OpenFoundAsync(r)));
            }
        }

        _hitsPanel.Children.Add(SectionTitle(L.T("Messages")));
        // Null means the search is still running; an empty list means it finished with no matches.
        // Only one status line is shown, and the index check comes before the empty check.
        if (hits is null)
            _hitsPanel.Children.Add(Muted(L.T("Searching…"), 13));
        else if (!_engine.SearchIndexOn)
            _hitsPanel.Children.Add(Muted(L.T("Message search isn’t available on this computer right now."), 13));
        else if (hits.Count == 0)
            _hitsPanel.Children.Add(Muted(L.T("No messages found"), 13));
        foreach (var hit in hits ?? [])
        {
            var h = hit;
            var chat = _list.Rows.FirstOrDefault(r => r.RoomId == h.RoomId);
            // A hit from a chat that is no longer in the list has nothing to open, so it is
            // dropped.
            if (chat is null) continue;
            var content = HitContent(h, q, chat.Name);
            _hitsPanel.Children.Add(HitButton(content, null,
                () => OpenFoundAsync(chat, h.EventId)));
        }
    }

    static TextBlock SectionTitle(string text)
    {
        var t = UiKit.Text(text.ToUpper(), 12, bold: true, secondary: true);
        t.Margin = new Thickness(8, 8, 0, 4);
        return t;
    }

    static Button HitButton(UIElement content, string? name, Action click)
    {
        var b = new Button { Content = content, HorizontalAlignment = HorizontalAlignment.Stretch,
            HorizontalContentAlignment = HorizontalAlignment.Left,
            Background = new Microsoft.UI.Xaml.Media.SolidColorBrush(Color.FromArgb(0, 0, 0, 0)),
            BorderThickness = new Thickness(0), Padding = new Thickness(8) };
        // Only set when a name is given; otherwise the accessible name comes from the content.
        if (name is not null) AutomationProperties.SetName(b, name);
        b.Click += (_, _) => click();
        return b;
    }

    static StackPanel HitContent(SearchHit h, string q, string? chatName)
    {
        var who = h.IsOwn ? L.T("You") : h.SenderName;
        var from = chatName is null ? who : $"{chatName}  ·  {who}";
        var p = new StackPanel { Spacing = 2 };
        p.Children.Add(UiKit.Text($"{from}  ·  {Format.Local((ulong)h.Ts):g}", 12, bold: true, secondary: true));
        p.Children.Add(new TextBlock { Text = Snippet(h.Text, q), FontSize = 14,
            TextWrapping = TextWrapping.Wrap, MaxLines = 3, TextTrimming = TextTrimming.CharacterEllipsis,
            Foreground = UiKit.Brush("KxText") });
        return p;
    }

    /// <summary>A line around the match.</summary>
    static string Snippet(string text, string q)
    {
        // Line breaks become spaces so the snippet reads as one line.
        text = text.ReplaceLineEndings(" ");
        if (text.Length <= 140) return text;
        var i = text.IndexOf(q, StringComparison.CurrentCultureIgnoreCase);
        // The window opens 40 characters before the match and is at most 140 long. For example, a
        // match at 300 in a 500-character text gives start 260 and length 140, with an ellipsis on
        // both sides. When the query is not found the window starts at 0.
        int start = Math.Max(0, (i < 0 ? 0 : i) - 40);
        int len = Math.Min(140, text.Length - start);
        return (start > 0 ? "…" : "") + text.Substring(start, len) + (start + len < text.Length ? "…" : "");
    }

    async Task OpenFoundAsync(ChatRow row, string? eventId = null)
    {
        // The search clears, so the list comes back and the chat shows.
        Search.Text = "";
        // The focus request is kept for the ordinary open path, which runs once the chat loads.
        if (eventId is not null) _pendingFocus = (row.RoomId, eventId);
        // Already open: only scroll to the message.
        if (_open?.RoomId == row.RoomId)
        {
            // Already open, so the pending request is cleared and the message is scrolled to right
            // here.
            _pendingFocus = null;
            if (eventId is not null && _open is { } open) await FocusMessageAsync(open, eventId);
            return;
        }
        // The current filter may be hiding it; a search always finds what is
        // asked for, so show everything rather than leave the click dead.
        if (!_shown.Contains(row)) ResetFilters();
        // A shown row opens through selection like any click; a row still hidden after the reset
        // opens directly.
        if (_shown.Contains(row)) ChatListView.SelectedItem = row;   // the ordinary open
        else await OpenAsync(row);
    }

    /// <summary>Older messages are fetched until the hit is on screen (bounded:
    /// a long gap is not worth unbounded scrolling through history).</summary>
    async Task FocusMessageAsync(Conversation convo, string eventId)
    {
        MessageRow? target = null;
        // At most 100 rounds, and the loop stops as soon as another chat is opened.
        for (int i = 0; i < 100 && ReferenceEquals(_open, convo); i++)
        {
            target = convo.Rows.FirstOrDefault(r => r.EventId == eventId);
            if (target is not null) break;
            // True means the start of history was reached and no older messages remain.
            if (await convo.LoadOlderAsync()) break;     // the beginning
            await Task.Delay(150);                        // events land a beat after the call
        }
        // One last check, for events that landed after the final load.
        target ??= convo.Rows.FirstOrDefault(r => r.EventId == eventId);
        // The user moved to another chat while loading, so neither a dialog nor a scroll should
        // follow.
        if (!ReferenceEquals(_open, convo)) return;
        if (target is null)
        {
            await TellAsync(L.T("Message not found"),
                L.T("It may have been deleted, or it disappeared from this chat."));
            return;
        }
        Messages.ScrollIntoView(target, ScrollIntoViewAlignment.Leading);
        // listed a moment later, then land there precisely
        await Task.Delay(250);
        // Scrolled twice: the first call brings the row into the list, and the second lands
        // precisely once its layout is known.
        Messages.ScrollIntoView(target, ScrollIntoViewAlignment.Leading);
        // a brief highlight
        target.Flash = true;
        await Task.Delay(2200);
        target.Flash = false;
    }
}
