/*
 * Adds three chat tools to the chat page: a multi-select mode with a bar of bulk actions over the
 * message list, a per-chat menu, and the dialogs that menu opens for disappearing messages, pinned
 * messages and starred messages. The selection bar is built on first use, put at the top of the
 * composer area and reused afterwards, and each of its actions works on SelectedRows and then
 * leaves selection mode through EndSelect. The menu and its dialogs act on the currently open chat
 * in `_open`. Starred messages come from the Stars store across all chats and are first filtered
 * by WithoutGoneStarsAsync, which checks each chat's retention timer and looks up each event.
 */
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.Windows.ApplicationModel.Resources;
using uniffi.matrix_sdk_ffi;
using Rect = Windows.Foundation.Rect;
using Path = System.IO.Path;
using Windows.ApplicationModel.DataTransfer;
using Windows.Graphics;
using Windows.Media.Core;
using Windows.Security.Cryptography;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.Storage.Streams;
using WinRT.Interop;

namespace BrimeVex.Windows.Views;

public sealed partial class ChatsPage : Page
{
    /// <summary>
    /// Turns on multi-select, optionally with `first` already selected. The bar and its
    /// SelectionChanged handler are created only while `_selectBar` is null, so later calls just
    /// show the existing bar and don't stack extra handlers. Pass null to start with nothing
    /// selected.
    /// </summary>
    void BeginSelect(MessageRow first)
    {
        // Forward, star, copy, delete for everyone.
        Button B(string glyph, string tip, Func<IReadOnlyList<MessageRow>, Task> run)
        {
            var b = new Button { Content = new FontIcon { Glyph = glyph, FontSize = 16 }, Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent), BorderThickness = new Thickness(0) };
            ToolTipService.SetToolTip(b, tip);
            Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(b, tip);
            // A click with nothing selected does nothing and stays in selection mode. Otherwise
            // the action runs on the filtered, time-ordered rows and selection mode then ends.
            b.Click += async (_, _) =>
            {
                var rows = SelectedRows();
                if (rows.Count == 0) return;
                await run(rows);
                EndSelect();
            };
            return b;
        }

        if (_selectBar == null)
        {
            _selectCount = new TextBlock { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(8, 0, 12, 0) };
            var bar = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4 };
            bar.Children.Add(_selectCount);
            bar.Children.Add(B("\uE72A", L.T("Forward"), ForwardAsync));
            bar.Children.Add(B("\uE734", L.T("Star"), rows =>
            {
                // Rows without an event id and view-once rows are skipped, so they are never
                // starred.
                foreach (var row in rows.Where(r => r.EventId != null && !r.ViewOnce))
                    Star(row);
                return Task.CompletedTask;
            }));
            bar.Children.Add(B("\uE8C8", L.T("Copy"), rows =>
            {
                // Empty texts and view-once rows are dropped before joining. For example, texts
                // "hi", "" and "ok" copy as "hi\nok".
                Copy(string.Join("\n", rows.Where(r => r.Text.Length > 0 && !r.ViewOnce).Select(r => r.Text)));
                return Task.CompletedTask;
            }));
            bar.Children.Add(B("\uE74D", L.T("Delete for everyone"), DeleteSelectedAsync));
            var done = new Button { Content = L.T("Cancel"), Margin = new Thickness(12, 0, 0, 0) };
            done.Click += (_, _) => EndSelect();
            bar.Children.Add(done);
            _selectBar = new Border
            {
                Visibility = Visibility.Collapsed,
                Padding = new Thickness(12, 6, 12, 6),
                Background = (Brush)Application.Current.Resources["KxPanel"],
                Child = bar
            };
            // Inserted at index 0, so the bar sits above the other composer children.
            ComposerStack.Children.Insert(0, _selectBar);
            Messages.SelectionChanged += (_, _) =>
            {
                if (_selectCount != null)
                    _selectCount.Text = L.T("{n} selected", ("n", SelectedRows().Count));
            };
        }
        Messages.SelectionMode = ListViewSelectionMode.Multiple;
        _selectBar!.Visibility = Visibility.Visible;
        if (first != null) Messages.SelectedItems.Add(first);
        // Set directly because nothing may have been added to the selection, and then
        // SelectionChanged would not refresh the count.
        _selectCount!.Text = L.T("{n} selected", ("n", SelectedRows().Count));
    }

    /// <summary>
    /// Clears the selection before switching the mode to None, then hides the bar. It is safe to
    /// call before the bar has ever been built.
    /// </summary>
    void EndSelect()
    {
        Messages.SelectedItems.Clear();
        Messages.SelectionMode = ListViewSelectionMode.None;
        if (_selectBar != null) _selectBar.Visibility = Visibility.Collapsed;
    }

    /// <summary>
    /// Only real, undeleted messages count, sorted by timestamp. Forward and copy therefore follow
    /// chat order, not the order the rows were clicked.
    /// </summary>
    IReadOnlyList<MessageRow> SelectedRows() =>
        Messages.SelectedItems.OfType<MessageRow>()
            .Where(r => r.Kind == MessageRow.Kinds.Message && !r.Deleted)
            .OrderBy(r => r.Ts)
            .ToList();

    /// <summary>
    /// Only rows with CanDelete are deleted. For example, with 5 selected and 3 of them the user's
    /// own, the prompt asks "Delete 3 messages?" and adds the note that the others stay.
    /// </summary>
    async Task DeleteSelectedAsync(IReadOnlyList<MessageRow> rows)
    {
        var mine = rows.Where(r => r.CanDelete).ToList();
        if (mine.Count == 0)
        {
            ShowSendError(L.T("You can only delete your own messages."));
            return;
        }
        if (!await AskAsync(mine.Count == 1 ? L.T("Delete 1 message?") : L.T("Delete {n} messages?", ("n", mine.Count)),
                new TextBlock
                {
                    Text = L.T("They are removed for everyone in this chat.")
                        + (mine.Count < rows.Count ? L.T(" Messages from other people stay.") : ""),
                    TextWrapping = TextWrapping.Wrap
                },
                L.T("Delete for everyone"))) return;
        // Deletes one message at a time. A failure is logged and reported, and the loop goes on
        // with the rest, so the error can be shown more than once.
        foreach (var r in mine)
            try { await _open!.DeleteAsync(r); }
            catch (Exception e)
            {
                Log.Write("Delete failed: " + e.Message);
                ShowSendError(L.T("Some messages couldn't be deleted. Please try again."));
            }
    }

    async void ChatMenu_Click(object sender, RoutedEventArgs e)
    {
        if (_open is not { } open) return;
        // Pins are refreshed first so the count shown in the menu is current.
        await open.RefreshPinsAsync();
        var timer = L.T("Off");
        // If reading the timer fails, the label stays "Off".
        try { timer = DisappearLabel(await open.GetRetentionAsync()); }
        catch (Exception ex) { Log.Write("Reading disappearing messages failed: " + ex.Message); }
        if (!ReferenceEquals(_open, open)) return;  // switched chats while waiting
        var menu = new MenuFlyout();
        void Item(string glyph, string text, Func<Task> run)
        {
            var m = new MenuFlyoutItem { Text = text, Icon = null };
            m.Icon = new FontIcon { Glyph = glyph, FontSize = 15 };
            // An item with no glyph gets an invisible icon, so it still takes up icon space next
            // to the items that have one.
            if (glyph.Length == 0) m.Icon = new FontIcon { Glyph = "\uE721", FontSize = 15, Opacity = 0 };
            m.Click += async (_, _) => await run();
            menu.Items.Add(m);
        }
        Item("", L.T("Search"), () => FindInChatAsync(null));
        Item("\uE840", L.T("Pinned messages ({n})", ("n", open.Pinned.Count)), PinnedAsync);
        Item("\uE734", L.T("Starred messages"), StarredAsync);
        Item("\uE823", L.T("Disappearing messages: {timer}", ("timer", timer)), DisappearAsync);
        Item("\uE8BD", L.T("Quick replies"), QuickRepliesAsync);
        // Null here means selection starts empty.
        Item("\uE762", L.T("Select messages"), () => { BeginSelect(null!); return Task.CompletedTask; });
        menu.ShowAt((FrameworkElement)sender);
    }

    /// <summary>
    /// Turns a retention time in milliseconds into a label. Null means Off, and a value that
    /// matches an option uses that option's label. Otherwise whole days are tried first, then
    /// rounded hours, then rounded minutes, then rounded seconds with a minimum of 1. For example,
    /// 172,800,000 gives "2 days", 90,000,000 (25 hours) gives "25 hours", and 400 rounds to 0 and
    /// is raised to "1 second".
    /// </summary>
    static string DisappearLabel(long? ms)
    {
        if (ms is not { } t) return L.T("Off");
        // When no option matches, the default entry's Label is null, and the computed labels below
        // are used.
        var named = DisappearOptions.FirstOrDefault(o => o.Ms == t).Label;
        if (named != null) return named;
        if (t >= 86_400_000 && t % 86_400_000 == 0) return t / 86_400_000 == 1 ? L.T("1 day") : L.T("{n} days", ("n", t / 86_400_000));
        // Math.Round rounds halves to even. For example, 150,000 ms is 2.5 minutes and shows "2
        // minutes", while 90,000 ms is 1.5 minutes and also shows "2 minutes".
        if (t >= 3_600_000) { var n = (long)Math.Round(t / 3_600_000.0); return n == 1 ? L.T("1 hour") : L.T("{n} hours", ("n", n)); }
        if (t >= 60_000) { var n = (long)Math.Round(t / 60_000.0); return n == 1 ? L.T("1 minute") : L.T("{n} minutes", ("n", n)); }
        var s = Math.Max(1L, (long)Math.Round(t / 1000.0));
        return s == 1 ? L.T("1 second") : L.T("{n} seconds", ("n", s));
    }

    async Task DisappearAsync()
    {
        if (_open is not { } open) return;
        long? current = null;
        try { current = await open.GetRetentionAsync(); }
        catch (Exception ex) { Log.Write("Reading disappearing messages failed: " + ex.Message); }
        var options = new RadioButtons();
        foreach (var (label, _) in DisappearOptions) options.Items.Add(label);
        // FindIndex gives -1 when the current value is not one of the options, or could not be
        // read. Math.Max then preselects the first option.
        options.SelectedIndex = Math.Max(0, Array.FindIndex(DisappearOptions, o => o.Ms == current));
        var body = new StackPanel { Spacing = 10, MinWidth = 340 };
        body.Children.Add(options);
        body.Children.Add(Muted(L.T("New and old messages in this chat disappear after this time. Everyone in the chat is told when it changes."), 12));
        // Nothing is saved if the dialog is cancelled or no option is selected.
        if (!await AskAsync(L.T("Disappearing messages"), body, L.T("Save")) || options.SelectedIndex < 0) return;
        try { await open.SetRetentionAsync(DisappearOptions[options.SelectedIndex].Ms); }
        catch (Exception ex)
        {
            Log.Write("Setting disappearing messages failed: " + ex.Message);
            ShowSendError(L.T("Couldn't change it. Only people who may change chat settings can."));
        }
    }

    async Task PinnedAsync()
    {
        if (_open is not { } open) return;
        var body = new StackPanel { Spacing = 6, MinWidth = 360 };
        if (open.Pinned.Count == 0)
            body.Children.Add(Muted(L.T("Nothing is pinned. Right-click a message and choose Pin."), 14));
        foreach (var id in open.Pinned)
        {
            // A pinned event that isn't among the loaded rows is labelled just "Message" and gets
            // no Unpin button.
            var row = open.Rows.FirstOrDefault(r => r.EventId == id);
            var line = new Grid { ColumnSpacing = 8 };
            line.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            line.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            // The label falls back in order from the text to the media name, then the poll
            // question, then the event name, then "Message".
            var label = row != null
                ? $"{(row.IsOwn ? "You" : row.Sender)}: {(row.Text.Length > 0 ? row.Text : (row.HasMedia ? row.MediaName : (row.Extra?.Poll?.Question ?? row.Extra?.Event?.Name ?? "Message")))}"
                : L.T("Message");
            line.Children.Add(new TextBlock { Text = label, TextWrapping = TextWrapping.Wrap, MaxLines = 3, VerticalAlignment = VerticalAlignment.Center });
            if (open.CanPin && row != null)
            {
                var un = new Button { Content = L.T("Unpin") };
                Grid.SetColumn(un, 1);
                var target = row;
                // The button is disabled before awaiting so a second click can't start another
                // unpin. The line is hidden once PinAsync returns.
                un.Click += async (_, _) => { un.IsEnabled = false; await PinAsync(target, false); line.Visibility = Visibility.Collapsed; };
                line.Children.Add(un);
            }
            body.Children.Add(line);
        }
        await InfoDialogAsync(L.T("Pinned messages"), new ScrollViewer { Content = body, MaxHeight = 420 });
    }

    /// Leave out stars whose message is gone. Only when they're looked at; a slow network seems gone, so neither hide nor mark them.
    async Task<List<StarredItem>> WithoutGoneStarsAsync(List<StarredItem> items)
    {
        var kept = new List<StarredItem>();
        // Caches each room's timer, so retention is asked only once per room.
        var timers = new Dictionary<string, long?>();
        foreach (var s in items)
        {
            if (!timers.TryGetValue(s.RoomId, out var t))
            {
                var ask = _engine!.Retention.GetAsync(s.RoomId);
                // Waits at most 3 seconds for the room's timer and otherwise uses the value
                // Retention already knows.
                t = await Task.WhenAny(ask, Task.Delay(3000)) == ask ? await ask : _engine!.Retention.Known(s.RoomId);
                timers[s.RoomId] = t;
            }
            // Negative timestamps are clamped to 0 before the cast to ulong.
            if (Services.Retention.IsExpired(t, (ulong)Math.Max(0, s.Ts))) continue;  // the timer deleted it
            try
            {
                if (_engine!.Client.GetRoom(s.RoomId) is { } r)
                {
                    var fetch = r.LoadOrFetchEvent(s.EventId);
                    // If the fetch takes over 3 seconds, the star is kept.
                    if (await Task.WhenAny(fetch, Task.Delay(3000)) != fetch)
                    {
                        // The fetch still runs to the end; dispose what it brings so it isn't leaked.
                        _ = fetch.ContinueWith(t =>
                        {
                            if (t.IsCompletedSuccessfully) t.Result.Dispose();
                        }, TaskScheduler.Default);
                    }
                    else using (var ev = await fetch)
                    {
                        // A star whose event is a redaction is removed from the store and left out
                        // of the result.
                        if (ev.Content() is TimelineEventContent.MessageLike m && m.Content is MessageLikeEventContent.RoomRedaction)
                        { Stars.Update(s.RoomId, s.EventId, null); continue; }
                    }
                }
            }
            catch (Exception ex) { Log.Write("Checking a starred message failed (kept): " + ex.Message); }
            // Stars are kept when the check throws, times out or finds no room.
            kept.Add(s);
        }
        return kept;
    }

    async Task StarredAsync()
    {
        // Until the locked chats are known, stars can't be filtered, so only a wait message is
        // shown.
        if (!_list!.LockedKnown)
        {
            await InfoDialogAsync(L.T("Starred messages"), Muted(L.T("Still loading your chats. Try again in a moment."), 14));
            return;
        }
        var locked = _list.LockedRows.Select(r => r.RoomId).ToHashSet();
        // Stars from locked chats are left out before the slower per-event checks run.
        var items = Stars.All().Where(s => !locked.Contains(s.RoomId)).ToList();
        items = await WithoutGoneStarsAsync(items);
        var body = new StackPanel { Spacing = 8, MinWidth = 380 };
        if (items.Count == 0)
            body.Children.Add(Muted(L.T("No starred messages. Right-click a message and choose Star."), 14));
        foreach (var s in items)
        {
            var line = new Grid { ColumnSpacing = 8 };
            line.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            line.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            string Origin(StarredItem s)
            {
                var name = s.RoomName;
                var time = Format.Local((ulong)s.Ts).ToString("g");
                return name.Length > 0 ? L.T("{name} · {t}", ("name", name), ("t", time)) : time;
            }
            var text = new StackPanel();
            text.Children.Add(Muted($"{s.SenderName}  ·  {Origin(s)}  ·  {Format.Local((ulong)s.Ts):g}", 12));
            text.Children.Add(new TextBlock { Text = s.Text, TextWrapping = TextWrapping.Wrap, MaxLines = 4 });
            line.Children.Add(text);
            var un = new Button { Content = L.T("Unstar"), VerticalAlignment = VerticalAlignment.Top };
            Grid.SetColumn(un, 1);
            var item = s;
            // Unstarring updates the store at once and hides the line without rebuilding the
            // dialog.
            un.Click += (_, _) => { Stars.Update(item.RoomId, item.EventId, null); line.Visibility = Visibility.Collapsed; };
            line.Children.Add(un);
            body.Children.Add(line);
        }
        await InfoDialogAsync(L.T("Starred messages"), new ScrollViewer { Content = body, MaxHeight = 460 });
    }
}
