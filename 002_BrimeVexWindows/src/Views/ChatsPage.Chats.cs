/*
 * Builds and drives the chat list side of the chats page: a horizontal row of filter chips, an
 * archived-chats toggle button, and the list view bound to _shown. The view state is held in
 * _filter, _showArchived, _showLocked and the search box text, and each control that changes it
 * then calls BuildChips and ApplySearch so the chips and rows are redrawn. WantedRows turns that
 * state into an ordered row list, and RefreshShown brings _shown into line with it in place
 * instead of replacing the collection. InitList creates the chip panel and archived button, and
 * until it runs BuildChips and UpdateArchivedEntry return without doing anything.
 */
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;

namespace BrimeVex.Windows.Views;

public sealed partial class ChatsPage
{
    // _filter: all · unread · groups · direct · fav · list:{id}

    private void InitList()
    {
        _chatLists = new ChatLists(_engine.Api);
        // TryEnqueue runs the reaction on the page's dispatcher queue, so the chips and list are
        // rebuilt on the UI thread whichever thread raised Changed.
        _chatLists.Changed += () => DispatcherQueue.TryEnqueue(() =>
        {
            // If the selected custom list is gone after a reload, the filter falls back to "all".
            // For example, with _filter "list:7" and only lists 3 and 5 left, no list matches and
            // the filter resets.
            if (_filter.StartsWith("list:") && _chatLists.Value.Lists.All(l => "list:" + l.Id != _filter))
                _filter = "all";
            BuildChips();
            ApplySearch();
        });
        // The load is not awaited, so the BuildChips call at the end of this method draws the
        // chips from whatever Value holds now, and Changed redraws them once loading finishes.
        _chatLists.LoadAsync();
        ChatListView.ItemsSource = _shown;
        ChatListView.ContextRequested += ChatList_ContextRequested;
        _list.Refreshed += () => { UpdateArchivedEntry(); ApplySearch(); };
        var scroll = new ScrollViewer { HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden,
            HorizontalScrollMode = ScrollMode.Enabled, VerticalScrollMode = ScrollMode.Disabled,
            VerticalScrollBarVisibility = ScrollBarVisibility.Disabled, Margin = new Thickness(12, 0, 12, 6),
            Content = _chips = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 } };
        _archivedEntry = new Button { Margin = new Thickness(12, 0, 12, 6), HorizontalAlignment = HorizontalAlignment.Stretch,
                                      HorizontalContentAlignment = HorizontalAlignment.Left,
                                      Background = new SolidColorBrush(global::Windows.UI.Color.FromArgb(0,0,0,0)),
                                      BorderThickness = new Thickness(0), Visibility = Visibility.Collapsed };
        // Each click flips between the archived view and the normal list, and BuildChips hides the
        // chip row while the archived view is showing.
        _archivedEntry.Click += (_, _) => { _showArchived = !_showArchived; UpdateArchivedEntry(); BuildChips(); ApplySearch(); };
        FilterHost.Children.Add(scroll);
        FilterHost.Children.Add(_archivedEntry);
        BuildChips();
    }

    private void ResetFilters()
    {
        _filter = "all";
        _showArchived = false;
        // Leaving the locked view restores the entry's label and shows the entry only when there
        // are locked rows to reach.
        if (_showLocked) { _showLocked = false; LockedEntryText.Text = L.T("Locked chats"); LockedEntry.Visibility = _list.LockedRows.Count > 0 ? Visibility.Visible : Visibility.Collapsed; }
        Search.Text = "";
        UpdateArchivedEntry();
        BuildChips();
        ApplySearch();
    }

    private void BuildChips()
    {
        if (_chips is null) return;
        _chips.Children.Clear();
        var data = _chatLists!.Value;
        // The panel is cleared before this check, so in the locked or archived view the chip row
        // is left empty and collapsed.
        if (_showLocked || _showArchived) { _chips.Visibility = Visibility.Collapsed; return; }
        _chips.Visibility = Visibility.Visible;
        _chips.Children.Add(Chip("all", L.T("All")));
        _chips.Children.Add(Chip("unread", L.T("Unread")));
        _chips.Children.Add(Chip("groups", L.T("Groups")));
        _chips.Children.Add(Chip("direct", L.T("One-to-one")));
        // Only Favorites and the custom lists get an edit menu. The built-in filters pass no edit
        // action.
        _chips.Children.Add(Chip("fav", L.T("Favorites"), () => EditListAsync(null, true)));
        foreach (var list in data.Lists)
            _chips.Children.Add(Chip("list:" + list.Id, list.Name, () => EditListAsync(list, false)));
        var add = new Button { Content = new FontIcon { Glyph = "\uE710", FontSize = 12 }, Padding = new Thickness(10, 4, 10, 4),
                               CornerRadius = new CornerRadius(16) };
        AutomationProperties.SetName(add, L.T("New list"));
        ToolTipService.SetToolTip(add, L.T("New list"));
        add.Click += (_, _) => EditListAsync(null, false);
        _chips.Children.Add(add);
    }

    private Button Chip(string key, string label, Action? edit = null)
    {
        // Only the chip whose key equals _filter is highlighted, and clicking a chip rebuilds
        // every chip so the highlight moves to it.
        var on = _filter == key;
        var chip = new Button { Content = label, Padding = new Thickness(12, 4, 12, 4), CornerRadius = new CornerRadius(16),
            Background = UiKit.Brush(on ? "KxBlue" : "KxPanel"), Foreground = UiKit.Brush(on ? "KxOnBlue" : "KxText"),
            BorderThickness = new Thickness(0) };
        chip.Click += (_, _) => { _filter = key; BuildChips(); ApplySearch(); };
        if (edit is not null)
        {
            var menu = new MenuFlyout();
            var item = new MenuFlyoutItem { Text = key == "fav" ? L.T("Edit Favorites") : L.T("Edit list") };
            item.Click += (_, _) => edit();
            menu.Items.Add(item);
            chip.ContextFlyout = menu;
        }
        return chip;
    }

    // Toggles between the normal chat list and the archived chats. Hidden while locked chats owns the list.
    private void UpdateArchivedEntry()
    {
        if (_archivedEntry is null) return;
        // Invites are left out of the archived count even when they are marked archived.
        var archived = _list.Rows.Where(r => r is { Archived: true, IsInvite: false }).ToList();
        var unread = archived.Count(r => r.IsUnread);
        // The button stays visible while the archive is open even if it has emptied, so the way
        // back stays available. In the locked view it is always hidden.
        _archivedEntry.Visibility = archived.Count > 0 || _showArchived
            ? (_showLocked ? Visibility.Collapsed : Visibility.Visible) : Visibility.Collapsed;
        // The label shows the unread count when there is one, and otherwise the total. With 5
        // archived chats and 2 unread it reads "Archived (2)", and with none unread it reads
        // "Archived (5)".
        var name = new TextBlock { Text = _showArchived ? L.T("Back to chats") : L.T("Archived ({n})", ("n", unread > 0 ? unread : archived.Count)) };
        _archivedEntry.Content = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 10,
            Children = { new FontIcon { Glyph = _showArchived ? "\uE72B" : "\uE7B8", FontSize = 14 }, name } };
        AutomationProperties.SetName(_archivedEntry, name.Text);
    }

    private List<ChatRow> WantedRows()
    {
        var q = Search.Text.Trim();
        if (_showLocked)                           // locked chats owns the list, and they can't be found by name
            return _list.LockedRows.ToList();
        var rows = _list.Rows;
        // A search ignores the chip filter and the archive toggle. It matches name or preview
        // across all rows, archived chats and invites included, and keeps the rows' existing
        // order.
        if (q.Length > 0) return rows.Where(r => r.Name.Contains(q, StringComparison.OrdinalIgnoreCase)
            || r.Preview.Contains(q, StringComparison.OrdinalIgnoreCase)).ToList();
        if (_showArchived) return rows.Where(r => r is { Archived: true, IsInvite: false }).ToList();
        var normal = rows.Where(r => !r.IsInvite && !r.Archived).ToList();
        var data = _chatLists!.Value;
        var filtered = _filter switch
        {
            "unread" => rows.Where(r => r.IsUnread && !r.Archived || r.IsInvite).ToList(),
            "groups" => normal.Where(r => !r.IsDirect),
            "direct" => normal.Where(r => r.IsDirect),
            "fav" => normal.Where(r => data.Favorites.Contains(r.RoomId)),
            _ when _filter.StartsWith("list:") && data.Lists.FirstOrDefault(l => "list:" + l.Id == _filter) is { } list =>
                normal.Where(r => list.Rooms.Contains(r.RoomId)),
            _ => normal
        };
        // Invites show only under "all" and "unread" and always come first, followed by pinned
        // rows and then unpinned rows, each group keeping the source order.
        var invites = _filter is "all" or "unread" ? rows.Where(r => r.IsInvite) : [];
        // Invites are removed here because the unread filter includes them and they have already
        // been added at the top.
        var rest = filtered.Where(r => !r.IsInvite).ToList();
        var ordered = new List<ChatRow>();
        ordered.AddRange(invites.Distinct());
        ordered.AddRange(rest.Where(r => r.Pinned));
        ordered.AddRange(rest.Where(r => !r.Pinned));
        return ordered;
    }

    private void RefreshShown()
    {
        // If the open conversation has since become locked and the locked view isn't showing, it
        // is closed so it doesn't stay open outside that view.
        if (_openRow is { } open && !_showLocked && _list.LockedRows.Any(r => r.RoomId == open.RoomId)) CloseConversationAsync();
        var wanted = WantedRows();
        // After step i, the first i+1 entries match wanted, and the tail is trimmed afterwards.
        // For example, _shown [A,B,C] and wanted [C,A]: C moves from 2 to 0 giving [C,A,B], A is
        // already at 1, then B is removed.
        for (var i = 0; i < wanted.Count; i++)                       // stable incremental sync by RoomId
        {
            var at = _shown.IndexOf(wanted[i]);
            if (at < 0) _shown.Insert(i, wanted[i]);
            else if (at != i) _shown.Move(at, i);
        }
        while (_shown.Count > wanted.Count) _shown.RemoveAt(_shown.Count - 1);
        // Reselecting the open row keeps it highlighted after moves and inserts in the list.
        if (_openRow is { } sel && _shown.Contains(sel) && !ReferenceEquals(ChatListView.SelectedItem, sel))
            ChatListView.SelectedItem = sel;
        // The empty message appears only when there are chats at all and the search hits panel
        // isn't visible.
        EmptyFilter.Visibility = wanted.Count == 0 && _list.Rows.Count > 0 && _hitsScroll?.Visibility != Visibility.Visible
            ? Visibility.Visible : Visibility.Collapsed;
        // Favorites and custom lists share the last message, which asks the user to add chats to
        // the list.
        EmptyFilter.Text = Search.Text.Trim().Length > 0 ? L.T("No chats found")
            : _showLocked || _showArchived ? L.T("Nothing here")
            : _filter switch
            {
                "unread" => L.T("No unread chats"),
                "groups" => L.T("No groups"),
                "direct" => L.T("No one-to-one chats"),
                _ => L.T("No chats in this list yet. Right-click its tab to add some.")
            };
    }

    private void ChatList_ContextRequested(UIElement sender, ContextRequestedEventArgs e)
    {
        // Invites get no context menu, and the event is left unhandled for them.
        if ((e.OriginalSource as FrameworkElement)?.DataContext is not ChatRow row || row.IsInvite) return;
        e.Handled = true;
        var menu = new MenuFlyout();
        FillChatMenu(menu, _list.Room(row.RoomId), row, row.IsUnread);
        // A pointer request opens the menu at the pointer, and a request with no position, such as
        // one from the keyboard, anchors it to the element.
        if (e.TryGetPosition(ChatListView, out var p)) menu.ShowAt(ChatListView, new FlyoutShowOptions { Position = p });
        else menu.ShowAt((FrameworkElement)e.OriginalSource);
    }
}
