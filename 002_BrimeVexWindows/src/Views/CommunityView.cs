using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using uniffi.matrix_sdk_ffi;
using uniffi.ruma_events;
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace BrimeVex.Windows.Views;

/// Lists the groups that belong to a community.
/// An admin also gets the buttons at the top: one to invite people to the
/// community itself, one to create a new group for the community, and one
/// to add an existing group to it.
internal sealed class CommunityView : OverlayPage
{
    public event Action<string>? OpenRoom;

    /// The admin asked for a new group in this community.
    public event Action<string>? NewGroupIn;

    /// Asks the window to show another page on top of this one.
    public event Action<UIElement>? ShowPage;

    readonly ChatEngine _engine;
    readonly ChatList _list;
    readonly FriendList _friends;
    readonly SpaceData _space;
    readonly StackPanel _groups = new StackPanel { Spacing = 12 }, _adminButtons;
    readonly TextBlock _error = UiKit.Text("");

    /// Each refresh bumps it. A refresh that finishes after a newer one has
    /// started is thrown away, so the list gets drawn exactly once per change
    /// no matter how many sources report it.
    int _loadGeneration;
    List<CommunityGroup>? _cachedGroups;

    public CommunityView(ChatEngine engine, ChatList list, FriendList friends,
                         SpaceData space) : base(space.Name, 640)
    {
        _engine = engine;
        _list = list;
        _friends = friends;
        _space = space;
        var room = space.Room;

        var invite = UiKit.PrimaryBtn(L.T("Invite people"), null);
        invite.Click += (_, _) =>
            ShowPage?.Invoke(new AddPeopleView(room, list, friends, Array.Empty<string>(),
                L.T("Invite people")));

        var newGroup = UiKit.PrimaryBtn(L.T("New group"), null);
        newGroup.Click += (_, _) => NewGroupIn?.Invoke(space.RoomId);

        var addExisting = UiKit.PrimaryBtn(L.T("Add an existing group"), null);
        addExisting.Click += async (_, _) => await AddOwnAsync();

        _adminButtons = new StackPanel
        {
            Orientation = Orientation.Horizontal, Spacing = 8, Visibility = Visibility.Collapsed,
        };
        _adminButtons.Children.Add(invite);
        _adminButtons.Children.Add(newGroup);
        _adminButtons.Children.Add(addExisting);

        Loaded += async (_, _) =>
        {
            // CanEditAsync returns false on any failure, so a community this account isn't in
            // keeps the admin buttons hidden.
            if (room != null && await CanEditAsync(room)) _adminButtons.Visibility = Visibility.Visible;
        };

        var joinSpace = UiKit.PrimaryBtn(L.T("Join community"), null);
        joinSpace.Click += async (_, _) =>
        {
            try
            {
                if (room != null) await room.Join();
                // The page also closes when there is no room object and so nothing was joined.
                Close();
            }
            catch (Exception e)
            {
                Log.Write("Joining the community failed: " + e.Message);
                UiKit.Say(_error, L.T("Couldn’t join. Try again."));
            }
        };

        // The page scrolls as a whole, so the groups need no scroller of their own.
        Add(joinSpace, _adminButtons, _error, _groups);

        // The groups are loaded when the page is shown, and every refresh of
        // the chat list redraws them, so a change made elsewhere shows up
        // without a restart.
        System.Action onRefreshed = () => DispatcherQueue.TryEnqueue(() =>
        {
            // A failure here is logged so it doesn't escape from the dispatcher callback.
            try { Render(); }
            catch (Exception e) { Log.Write($"Showing the groups failed: {e}"); }
        });
        Loaded += async (_, _) =>
        {
            // The handler is attached on every Loaded and removed on every Unloaded, so the page
            // subscribes at most once while it is shown.
            list.Refreshed += onRefreshed;
            await LoadGroupsSafeAsync();
        };
        // Once the page is unloaded, chat list refreshes no longer redraw it.
        Unloaded += (_, _) => list.Refreshed -= onRefreshed;
    }

    async Task LoadGroupsSafeAsync()
    {
        try { await LoadGroupsAsync(); }
        catch (Exception e) { Log.Write($"Showing the groups failed: {e}"); }
    }

    static async Task<bool> CanEditAsync(Room room)
    {
        try
        {
            // Missing power levels give null, and "== true" turns that into no edit rights.
            return (await room.RoomInfo()).PowerLevels?.CanOwnUserSendState(
                new StateEventType.RoomName()) == true;
        }
        catch (Exception) { return false; }      // not a room this account is in
    }

    async Task LoadGroupsAsync()
    {
        var generation = ++_loadGeneration;
        List<CommunityGroup> groups;
        try
        {
            groups = await RoomTools.CommunityGroupsAsync(_engine.Api, _space.RoomId);
            // A load that was overtaken by a newer one while awaiting drops its result, so an
            // older list never replaces a newer one.
            if (generation != _loadGeneration) return;
        }
        catch (Exception e)
        {
            // A stale failure is dropped too, so it can't show an error over a list that a newer
            // load already drew.
            if (generation != _loadGeneration) return;
            Log.Write("Loading the groups failed: " + e.Message);
            UiKit.Say(_error, L.T("Couldn’t load the groups. Check your connection."));
            return;
        }

        // Keep the groups so a later refresh can re-render with the
        // right "Join"/"Open" labels and the locked filter applied.
        _cachedGroups = groups;
        Render();
    }

    /// Draws the cached groups, using the locked set that is known right now.
    void Render()
    {
        var groups = _cachedGroups;
        if (groups == null) return;

        // Every render rebuilds the rows from scratch, so a refresh never leaves duplicate rows.
        _groups.Children.Clear();
        // Until the locked set is known, nothing is listed, so a locked group never appears
        // briefly before being filtered out.
        if (!_list.LockedKnown)
        {
            _groups.Children.Add(UiKit.Text(L.T("Loading…"), 14, false, true, true));
            return;
        }

        // Only rooms this account has joined count as "mine"; an invited room still shows "Click
        // to join".
        var mine = _list.Rows.Where(r => !r.IsInvite).Select(r => r.RoomId).ToHashSet();
        var locked = _list.LockedRows.Select(r => r.RoomId).ToHashSet();

        foreach (var group in groups)
        {
            // Locked groups are left out of the list entirely.
            if (locked.Contains(group.RoomId)) continue;

            var text = new StackPanel { Spacing = 2 };
            text.Children.Add(UiKit.Text(group.Announcements ? L.T("Announcements") : group.Name, 16, bold: true));
            text.Children.Add(UiKit.Text(mine.Contains(group.RoomId) ? L.T("Open") : L.T("Click to join"),
                13, false, true));

            var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 12 };
            row.Children.Add(group.Announcements
                ? new Border
                {
                    Width = 44, Height = 44, CornerRadius = new CornerRadius(22),
                    Background = UiKit.Brush("KxPanel"),
                    Child = new FontIcon { Glyph = "\uE789", FontSize = 18 },
                }
                : UiKit.Avatar(group.Name, 44));
            row.Children.Add(text);

            var button = new Button
            {
                Content = row, HorizontalAlignment = HorizontalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Left, Padding = new Thickness(12),
                Background = UiKit.Brush("KxPanel"), BorderThickness = new Thickness(0),
                CornerRadius = new CornerRadius(12),
            };
            // The click uses the "mine" set from this render, so a join made elsewhere only
            // changes the label after the next render.
            button.Click += async (_, _) =>
            {
                UiKit.Say(_error, null);
                try
                {
                    // A group that is already joined opens straight away without a join request.
                    if (!mine.Contains(group.RoomId)) await _engine.Client.JoinRoomById(group.RoomId);
                    OpenRoom?.Invoke(group.RoomId);
                }
                catch (Exception e)
                {
                    Log.Write("Joining the group failed: " + e.Message);
                    UiKit.Say(_error, L.T("Couldn’t join that group. Try again."));
                }
            };
            _groups.Children.Add(button);
        }
    }

    /// Lets an admin add one of their existing groups to this community.
    /// The group is added with suggested = false, which lists it without
    /// flagging it as a suggestion.
    async Task AddOwnAsync()
    {
        List<CommunityGroup> current;
        // If the current groups can't be loaded, no dialog is shown and nothing is logged.
        try { current = await RoomTools.CommunityGroupsAsync(_engine.Api, _space.RoomId); }
        catch (Exception) { return; }

        var inCommunity = current.Select(g => g.RoomId).ToHashSet();
        // Direct chats, invites, channels and groups already in the community are left out of the
        // candidates.
        var candidates = _list.Rows.Where(r => !r.IsDirect && !r.IsInvite && !r.IsChannel
                                               && !inCommunity.Contains(r.RoomId)).ToList();

        var list = new StackPanel { Spacing = 4, MinWidth = 320 };
        if (candidates.Count == 0)
            list.Children.Add(UiKit.Text(L.T("None of your groups can be added."), 14, false, true, true));

        ChatRow? chosen = null;
        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot, Title = L.T("Add a group"),
            CloseButtonText = L.T("Cancel"),
        };
        foreach (var row in candidates)
        {
            var button = new Button { Content = row.Name, HorizontalAlignment = HorizontalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Left };
            // The choice is stored before Hide, so after ShowAsync a null value means the dialog
            // was cancelled.
            button.Click += (_, _) => { chosen = row; dialog.Hide(); };
            list.Children.Add(button);
        }
        dialog.Content = new ScrollViewer { Content = list, MaxHeight = 360 };
        await dialog.ShowAsync();

        if (chosen == null) return;
        try
        {
            await RoomTools.AddToCommunityAsync(_engine.Api, _space.RoomId, chosen.RoomId,
                chosen.Name);
            // Reloading starts a new generation, so the added group shows up and any older load
            // still running is dropped.
            await LoadGroupsAsync();
        }
        catch (Exception e)
        {
            Log.Write("Adding to the community failed: " + e.Message);
            // The same message is shown for any failure, which assumes a missing permission is the
            // cause.
            UiKit.Say(_error, L.T("Couldn’t add it: you need to be an admin of that group and of the community."));
        }
    }
}
