/*
 * Connects page controls to chat data and room services, giving each control a local refresh
 * routine that rebuilds its contents from the current source whenever that source changes. The
 * chat search, starred lines and quick replies read from `_list.Rows`, `Stars` and `Quick` on the
 * UI thread. Join requests are polled in the background for as long as the token is live, and each
 * UI change is sent back through `DispatcherQueue`. The mute and member actions call room services
 * through `_engine`, then refresh the list and rebuild the info panel.
 */
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using KxMatrix = uniffi.matrix_sdk_ffi;

namespace BrimeVex.Windows.Views;

public sealed partial class ChatsPage : Page
{
    /// <summary>Fills the list with the chats whose name matches the search box, and keeps it matching.</summary>
    private void BindChatSearch(ListView listView, TextBox search)
    {
        // Clears the list and rebuilds it on every call, leaving out invites and channels. An
        // empty search box matches every name, because `Contains("")` is true. Each item's `Tag`
        // holds the room id.
        void Refill()
        {
            listView.Items.Clear();
            foreach (var c in _list.Rows.Where(r => !r.IsInvite && !r.IsChannel
                         && r.Name.Contains(search.Text, StringComparison.CurrentCultureIgnoreCase)))
                listView.Items.Add(new ListViewItem { Content = c.Name, Tag = c.RoomId });
        }

        // Every text change reruns the full filter over `_list.Rows`. The direct call fills the
        // list once before any typing.
        search.TextChanged += (_, _) => Refill();
        Refill();
    }

    /// <summary>One line per starred room that isn't locked; its button unstars it and hides the line.</summary>
    private void AddStarredLines(Panel panel, IEnumerable<StarredItem> items, HashSet<string> locked)
    {
        // Prefers the current name from the chat list. It falls back to the stored `RoomName` when
        // the room isn't listed or its listed name is null or empty.
        string NameOf(StarredItem i)
        {
            string? name = _list.Rows.FirstOrDefault(r => r.RoomId == i.RoomId)?.Name;
            return string.IsNullOrEmpty(name) ? i.RoomName : name;
        }

        // Rooms in `locked` get no line at all, so they can't be unstarred from here.
        foreach (var item in items.Where(i => !locked.Contains(i.RoomId)))
        {
            var line = new Grid { ColumnSpacing = 8 };
            line.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            line.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            line.Children.Add(new TextBlock { Text = NameOf(item), VerticalAlignment = VerticalAlignment.Center });
            var unstar = new Button { Content = new FontIcon { Glyph = "\uE735" } };
            Grid.SetColumn(unstar, 1);
            // Toggling a listed item unstars it. The line is only collapsed, not removed, so the
            // panel is not rebuilt and the other lines stay where they are.
            unstar.Click += (_, _) =>
            {
                Stars.Toggle(item);
                line.Visibility = Visibility.Collapsed;
            };
            line.Children.Add(unstar);
            panel.Children.Add(line);
        }
    }

    /// <summary>The quick replies list with a delete button per reply, and the save button for a new one.</summary>
    private void BindQuickReplies(StackPanel list, TextBox shortcut, TextBox text, Button save)
    {
        // Rebuilds every line from `Quick.All()`. When there are no replies it shows only the hint
        // text. Each line reads as the slash, the shortcut, two spaces and up to three wrapped
        // lines of reply text.
        void Refresh()
        {
            list.Children.Clear();
            var all = Quick.All();
            if (all.Count == 0)
                list.Children.Add(Muted(L.T("No quick replies yet. Type / in a chat to use them."), 14));
            foreach (var reply in all)
            {
                var line = new Grid { ColumnSpacing = 8 };
                line.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                line.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                line.Children.Add(new TextBlock
                {
                    Text = "/" + reply.Shortcut + "  " + reply.Text,
                    TextWrapping = TextWrapping.Wrap,
                    MaxLines = 3
                });
                var delete = new Button { Content = L.T("Delete") };
                Grid.SetColumn(delete, 1);
                string id = reply.Id;
                // Deletes by id and then rebuilds the whole list, which also discards this button.
                delete.Click += (_, _) =>
                {
                    Quick.Delete(id);
                    Refresh();
                };
                line.Children.Add(delete);
                list.Children.Add(line);
            }
        }

        save.Click += (_, _) =>
        {
            // When `Save` refuses the input, both boxes keep what was typed so it can be
            // corrected. Only a successful save clears them and refreshes the list.
            if (!Quick.Save(shortcut.Text, text.Text)) return;
            shortcut.Text = "";
            text.Text = "";
            Refresh();
        };
        Refresh();
    }

    /// <summary>Pending join requests with Block / Decline / Approve, and the "approve new members" switch.</summary>
    private void BindJoinRequests(ChatRow row, StackPanel pending, Border card, TextBlock error, ToggleSwitch toggle, CancellationToken ct)
    {
        // Makes the `Toggled` handler ignore changes while this is true. It stays true until the
        // first read of the setting arrives, and it is set again briefly while a failed change is
        // reverted.
        bool loading = true;

        // Returns before touching the UI if cancelled. Network errors and cancellation are
        // swallowed, so the previous lines stay. The card is only ever made visible here, never
        // hidden.
        async Task LoadRequestsAsync()
        {
            try
            {
                var requests = await RoomTools.ListJoinRequestsAsync(_engine.Api, row.RoomId);
                if (ct.IsCancellationRequested) return;
                pending.Children.Clear();
                if (requests.Count > 0)
                {
                    // The count picks the wording: 1 gives "1 pending request", and 3 gives "3
                    // pending requests".
                    pending.Children.Add(UiKit.Text(requests.Count == 1
                        ? L.T("1 pending request")
                        : L.T("{n} pending requests", ("n", requests.Count)), 15, true, false, true, null));
                    card.Visibility = Visibility.Visible;
                }
                foreach (var req in requests)
                {
                    var line = new Grid { ColumnSpacing = 6 };
                    line.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                    line.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                    line.Children.Add(UiKit.Text(req.Name, 14, false, false, false, null));
                    var actions = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4 };
                    actions.Children.Add(ActionButton(L.T("Block"),
                        () => RoomTools.DeclineAndBlockAsync(_engine.Api, row.RoomId, req.UserId)));
                    actions.Children.Add(ActionButton(L.T("Decline"),
                        () => RoomTools.DeclineAsync(_engine.Api, row.RoomId, req.UserId)));
                    actions.Children.Add(ActionButton(L.T("Approve"),
                        () => RoomTools.ApproveAsync(_engine.Api, row.RoomId, req.UserId), true));
                    Grid.SetColumn(actions, 1);
                    line.Children.Add(actions);
                    pending.Children.Add(line);
                }
            }
            catch (Exception ex) when (ex is HttpRequestException || ex is TaskCanceledException)
            {
            }
        }

        // Each click clears the error, runs the action and then reloads the requests, so an
        // answered request drops out of the list. Any failure is logged and shown in `error`.
        Button ActionButton(string text, Func<Task> act, bool accent = false)
        {
            var button = new Button { Content = text, FontSize = 12, Padding = new Thickness(8, 3, 8, 3) };
            if (accent) button.Style = (Style)Application.Current.Resources["AccentButtonStyle"];
            button.Click += async (_, _) =>
            {
                UiKit.Say(error, null);
                try
                {
                    await act();
                    await LoadRequestsAsync();
                }
                catch (Exception ex)
                {
                    Log.Write("Answering a join request failed: " + ex.Message);
                    UiKit.Say(error, L.T("Couldn’t answer the request. Check your connection and try again."));
                }
            };
            return button;
        }

        // Runs on the thread pool, so every UI change goes through `DispatcherQueue`. If reading
        // the setting fails, `loading` stays true and the switch ignores toggles. The loop then
        // runs until `ct` is cancelled.
        async Task PollAsync()
        {
            try
            {
                bool on = await RoomTools.GetApproveNewMembersAsync(_engine.Api, row.RoomId);
                DispatcherQueue.TryEnqueue(() =>
                {
                    toggle.IsOn = on;
                    loading = false;
                    toggle.IsEnabled = true;
                });
            }
            catch (Exception ex)
            {
                Log.Write("Reading join rules failed: " + ex.Message);
            }

            while (!ct.IsCancellationRequested)
            {
                // The first load is queued right away, and after that a load is queued every 20
                // seconds. Cancelling `ct` ends the delay early and the loop breaks.
                DispatcherQueue.TryEnqueue(() => LoadRequestsAsync());
                try { await Task.Delay(TimeSpan.FromSeconds(20), ct); }
                catch (OperationCanceledException) { break; }
            }
        }

        // The switch is disabled while the write is in flight. On failure, `IsOn` is flipped back
        // with `loading` set, so the `Toggled` event raised by the revert returns early instead of
        // writing again.
        toggle.Toggled += async (_, _) =>
        {
            if (loading) return;
            UiKit.Say(error, null);
            toggle.IsEnabled = false;
            try
            {
                await RoomTools.SetApproveNewMembersAsync(_engine.Api, row.RoomId, toggle.IsOn);
            }
            catch (Exception ex)
            {
                Log.Write("Changing join rules failed: " + ex.Message);
                UiKit.Say(error, L.T("Couldn’t change this. Check your connection and try again."));
                loading = true;
                toggle.IsOn = !toggle.IsOn;
                loading = false;
            }
            finally
            {
                toggle.IsEnabled = true;
            }
        };

        // Discards the task on purpose. Polling lives until `ct` is cancelled.
        _ = Task.Run(PollAsync);
    }

    /// <summary>Unmute and the mute-for-a-while items; the info panel is rebuilt if the room is still open.</summary>
    private void BindMute(ChatRow row, KxMatrix.Room room, MenuFlyoutItem unmute, IEnumerable<(MenuFlyoutItem Item, long? ForMs)> mutes)
    {
        // After the action succeeds, the chat list is refreshed. After a 700 ms wait, the info
        // extras are rebuilt only if this same row object is still the open one. Failures are
        // logged and shown in the info panel.
        async Task RunAsync(Func<Task> act)
        {
            try
            {
                await act();
                _list.Refresh();
                await Task.Delay(700);
                if (ReferenceEquals(_openRow, row)) await BuildInfoExtrasAsync();
            }
            catch (Exception ex)
            {
                Log.Write("Muting failed: " + ex.Message);
                ShowInfoError(L.T("That didn’t work. Check your connection and try again."));
            }
        }

        // Unmute passes `false` with no duration.
        unmute.Click += async (_, _) =>
            await RunAsync(() => ChatActions.SetMutedAsync(_engine, room, false, null, row.IsDirect));
        // Each mute item carries its own duration in milliseconds, and that value is passed as
        // given, null included.
        foreach (var (item, forMs) in mutes)
            item.Click += async (_, _) =>
                await RunAsync(() => ChatActions.SetMutedAsync(_engine, room, true, forMs, row.IsDirect));
    }

    /// <summary>
    /// Danger items use the `KxRed` brush. The click awaits `act` with no handler of its own.
    /// </summary>
    private static void AddMemberItem(MenuFlyout menu, string text, string glyph, Func<Task> act, bool danger = false)
    {
        var item = new MenuFlyoutItem { Text = text, Icon = new FontIcon { Glyph = glyph } };
        if (danger) item.Foreground = UiKit.Brush("KxRed");
        item.Click += async (_, _) => await act();
        menu.Items.Add(item);
    }

    private async Task OpenDirectChatAsync(MemberRow m)
    {
        // Gets the id of the room shared with this member from the chat list, then opens that room
        // once it appears in the list.
        string roomId = await _list.RoomWithAsync(m.UserId);
        OpenRoomWhenListed(roomId);
    }

    /// <summary>
    /// Passes both the member's user id and display name to the friends service.
    /// </summary>
    private Task AddFriendAsync(MemberRow m) => _friends.AddAsync(m.UserId, m.Name);
}
