/*
 * Builds the quick-replies dialog and the extra cards on the open conversation's details panel.
 * BuildInfoExtrasAsync cancels any earlier build and reads the room's topic and power levels into
 * the _canEdit, _canInvite, _canKick and _canAdmin fields. If the same row is still open, it then
 * adds cards whose contents and visibility depend on those rights. Cards that load data in the
 * background take the build's cancellation token, so a later build stops their updates. Edits
 * redraw through BuildInfoExtrasAsync or FillInfo, and errors go either to a card's own error text
 * or to the shared InfoError line.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.Storage;
using Windows.Storage.Pickers;
using Micon = Microsoft.UI.Xaml.Controls.Image;
using HAlign = Microsoft.UI.Xaml.HorizontalAlignment;
using Visibility = Microsoft.UI.Xaml.Visibility;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Shapes;
using Windows.System;
using RumaEvents = global::uniffi.ruma_events;
using Windows.ApplicationModel.DataTransfer;
using Windows.UI;
using Windows.Globalization;

namespace BrimeVex.Windows.Views;

public sealed partial class ChatsPage : Page
{
    // ------------------------------------------------------- Quick replies

    /// <summary>Browse, add, or delete quick replies. A shortcut is
    /// what you type in the composer after a slash to pull one out.</summary>
    async Task QuickRepliesAsync()
    {
        var panel = new StackPanel { Spacing = 8, MinWidth = 380 };
        var list = new StackPanel { Spacing = 6 };

        var shortcut = new TextBox { PlaceholderText = L.T("Shortcut (letters and numbers)"), MaxLength = 24 };
        var text = new TextBox { PlaceholderText = L.T("Message"), AcceptsReturn = true, TextWrapping = TextWrapping.Wrap, MaxHeight = 100 };
        var save = new Button { Content = L.T("Save quick reply") };
        // The list and both inputs are handed to BindQuickReplies before they are placed in the
        // panel, so the binding is in place when the dialog opens.
        BindQuickReplies(list, shortcut, text, save);

        panel.Children.Add(list);
        panel.Children.Add(shortcut);
        panel.Children.Add(text);
        panel.Children.Add(save);

        // The panel sits in a ScrollViewer capped at 480 pixels, so a long list scrolls inside the
        // dialog instead of stretching it.
        await InfoDialogAsync(L.T("Quick replies"), new ScrollViewer { Content = panel, MaxHeight = 480 });
    }

    // --------------------------------------------- Conversation details

    async Task BuildInfoExtrasAsync()
    {
        // Cancelling the previous source stops an earlier, still-running build and its background
        // cards from writing into the panel. Clearing the cards and collapsing the add-people
        // button first means an early return leaves an empty panel, not the previous
        // conversation's cards.
        _infoCts?.Cancel();
        var cts = _infoCts = new CancellationTokenSource();
        InfoExtras.Children.Clear();
        InfoAddPeople.Visibility = Visibility.Collapsed;

        // The row is captured before the await so it can be compared with _openRow afterwards.
        var row = _openRow;
        // Nothing is built unless a row is open, its room is found in the list, and a conversation
        // is open.
        if (row == null || _list.Room(row.RoomId) is not { } room || _open is not { } convo) return;
        bool group = !row.IsDirect;

        string topic = null;
        try
        {
            var roomInfo = await room.RoomInfo();
            topic = roomInfo.Topic;
            var levels = roomInfo.PowerLevels;
            // Each right is taken from the power levels, and a missing power-levels object counts
            // as no right.
            _canEdit = levels?.CanOwnUserSendState(new RumaEvents.StateEventType.RoomName()) ?? false;
            _canInvite = levels?.CanOwnUserInvite() ?? false;
            _canKick = levels?.CanOwnUserKick() ?? false;
            _canAdmin = levels?.CanOwnUserSendState(new RumaEvents.StateEventType.RoomPowerLevels()) ?? false;
        }
        catch (Exception ex)
        {
            Log.Write("Reading the room's rights failed: " + ex.Message);
            // If reading fails, all four rights drop to false, so only the cards that need no
            // rights are shown.
            _canEdit = _canInvite = _canKick = _canAdmin = false;
        }
        // During the await, the user may have opened another chat, or a newer build may have
        // cancelled this one. Either way, this build stops before adding cards for the wrong
        // conversation.
        if (cts.IsCancellationRequested || _openRow != row) return;     // moved on

        var children = InfoExtras.Children;
        if (group)
        {
            // The description, and the editing of it for those who can.
            children.Add(DescriptionCard(row, room, topic));

            if (_canEdit)
            {
                var edit = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8, HorizontalAlignment = HAlign.Center };
                var rename = new Button { Content = row.IsChannel ? L.T("Rename channel") : L.T("Rename group") };
                rename.Click += async (_, _) => await RenameAsync(row, room);
                var picture = new Button { Content = L.T("Change photo") };
                picture.Click += async (_, _) => await UploadGroupPhotoAsync(room);
                edit.Children.Add(rename);
                edit.Children.Add(picture);
                children.Insert(0, edit);   // above the description
            }

            // Channels get their public link ahead of the invite card.
            if (row.IsChannel) children.Add(ChannelLinkCard(row));

            children.Add(InviteCard(row));

            // The join-requests card needs both invite and kick rights, and inside the card
            // _canEdit decides whether it is visible, so it shows only when all three hold.
            if (_canInvite && _canKick) children.Add(JoinRequestsCard(row, cts.Token));
        }

        // The remaining cards are added for direct chats as well as groups.
        children.Add(DisappearingCard(room, cts.Token));
        children.Add(MuteRow(row, room));
        children.Add(UiKit.Row("\uEB9F", L.T("Media, links and docs"), null, () => ShowMedia(convo, row)));
        // The export task is discarded, so this row's action does not wait for it.
        children.Add(UiKit.Row("\uE74E", L.T("Export chat"), L.T("A text file of this chat"), () => _ = ExportChatAsync(convo, row)));

        // The add-people button is set last, after the cancellation check, and only groups where
        // the user can invite get it.
        InfoAddPeople.Visibility = group && _canInvite ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>The topic, and for those who can edit it a button to change it.</summary>
    UIElement DescriptionCard(ChatRow row, global::uniffi.matrix_sdk_ffi.Room room, string topic)
    {
        var stack = new StackPanel { Spacing = 6 };
        // A topic that is only whitespace counts as no topic.
        if (!string.IsNullOrWhiteSpace(topic))
        {
            var text = UiKit.Text(topic, 14, wrap: true);
            text.IsTextSelectionEnabled = true;
            stack.Children.Add(text);
        }
        if (_canEdit)
        {
            var link = new HyperlinkButton
            {
                Content = string.IsNullOrWhiteSpace(topic)
                    ? row.IsChannel ? L.T("Add a channel description") : L.T("Add a group description")
                    : L.T("Edit description"),
                Padding = new Thickness(0),
            };
            link.Click += async (_, _) =>
            {
                // The prompt starts from the current topic, allows up to 500 characters and
                // several lines, and a null answer leaves the topic unchanged.
                var answer = await UiKit.AskAsync(XamlRoot, L.T("Description"),
                    row.IsChannel ? L.T("Channel description") : L.T("Group description"),
                    topic ?? "", 500, multiline: true);
                if (answer == null) return;
                try
                {
                    await room.SetTopic(answer.Trim());
                    // After a successful save the whole panel is rebuilt, so the new topic shows
                    // and the link's label switches between adding and editing.
                    await BuildInfoExtrasAsync();
                }
                catch (Exception ex)
                {
                    Log.Write("Setting the description failed: " + ex.Message);
                    ShowInfoError(L.T("That didn’t save. Only the group’s admins can change it."));
                }
            };
            stack.Children.Add(link);
        }
        // With no topic and no right to edit, the card collapses so it leaves no empty gap.
        stack.Visibility = stack.Children.Count == 0 ? Visibility.Collapsed : Visibility.Visible;
        return stack;
    }

    /// <summary>One message at the top of the details panel - an error is shown
    /// in place and nothing else on the panel changes.</summary>
    void ShowInfoError(string text)
    {
        InfoError.Text = text;
        InfoError.Visibility = Visibility.Visible;
    }

    /// <summary>Rename the conversation. Refreshed afterwards.</summary>
    async Task RenameAsync(ChatRow row, global::uniffi.matrix_sdk_ffi.Room room)
    {
        var answer = await UiKit.AskAsync(XamlRoot,
            row.IsChannel ? L.T("Rename channel") : L.T("Rename group"), L.T("Name"), row.Name, 80);
        if (answer == null) return;
        // A blank or whitespace-only name is rejected before any call to the room.
        if (answer.Trim().Length == 0) { ShowInfoError(L.T("Give the group a name.")); return; }
        try
        {
            await room.SetName(answer.Trim());
            _list.Refresh();
            await Task.Delay(500);      // give the room ticker a beat to land it
            // The title and panel are updated only if the same row is still open after the wait.
            if (_openRow == row)
            {
                ConversationTitle.Text = row.Name;
                FillInfo();
            }
        }
        catch (Exception ex)
        {
            Log.Write("Renaming failed: " + ex.Message);
            ShowInfoError(L.T("That didn’t save. Only the group’s admins can change it."));
        }
    }

    /// <summary>Copy the room's alias, for sharing a channel on its own.</summary>
    UIElement ChannelLinkCard(ChatRow row)
    {
        // The link is worked out once, when the card is built, and reused on each click.
        var link = RoomTools.ChannelLink(row.RoomId);
        var copy = new Button { Content = L.T("Copy the channel’s link"), HorizontalAlignment = HAlign.Stretch };
        copy.Click += (_, _) =>
        {
            var data = new DataPackage();
            data.SetText(L.T("Follow {name} on BrimeVex: {link}", ("name", row.Name), ("link", link)));
            Clipboard.SetContent(data);
            // The label change confirms the copy and stays until the card is rebuilt.
            copy.Content = L.T("Link copied");
        };
        return copy;
    }

    // -------------------------------------------------------- Invite links

    /// <summary>The card that mints a join-by-invite link, copies it, and can
    /// turn the room's invite links off.</summary>
    UIElement InviteCard(ChatRow row)
    {
        // Each card gets its own AccountsApi instance, shared by its two click handlers.
        var accounts = new AccountsApi();
        var stack = new StackPanel { Spacing = 8 };
        stack.Children.Add(UiKit.Text(L.T("Invite with a link"), 15, bold: true, wrap: true));
        stack.Children.Add(UiKit.Text(L.T("Anyone with the link can join after signing in. Links work for 7 days."), 12, false, true, wrap: true));

        var url = new TextBlock { IsTextSelectionEnabled = true, TextWrapping = TextWrapping.Wrap, FontSize = 13, Foreground = UiKit.Brush("KxBlueText"), Visibility = Visibility.Collapsed };
        var note = UiKit.Text("", 12, false, true, wrap: true);
        var error = UiKit.Error();

        var make = new Button { Content = L.T("Copy invite link"), HorizontalAlignment = HAlign.Stretch };
        var off = new HyperlinkButton { Content = L.T("Turn off invite links"), Visibility = Visibility.Collapsed };
        // Holds the link minted by this card. Revoking clears it, so the next click mints a new
        // one.
        string current = null;

        // The link is made once and copied again on each later click.
        make.Click += async (_, _) =>
        {
            // The button stays disabled while a request runs, so double clicks can't mint two
            // links, and the finally block turns it back on.
            make.IsEnabled = false;
            UiKit.Say(error, null);
            try
            {
                // The service is called only when no link is cached. The first click mints and
                // copies a link, and a second click copies the same link without a request.
                current ??= await accounts.CreateInviteAsync(row.RoomId);
                url.Text = current;
                url.Visibility = off.Visibility = Visibility.Visible;
                var data = new DataPackage();
                data.SetText(L.T("Join {name} on BrimeVex: {current}", ("name", row.Name), ("current", current)));
                Clipboard.SetContent(data);
                note.Text = L.T("Link copied.");
            }
            catch (AccountsApi.ApiException ex) { UiKit.Say(error, AccountsApi.Explain(ex)); }
            catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
            { UiKit.Say(error, L.T("Can’t reach BrimeVex. Check your internet connection.")); }
            finally { make.IsEnabled = true; }
        };

        off.Click += async (_, _) =>
        {
            UiKit.Say(error, null);
            try
            {
                // After a successful revoke, the cached link is forgotten and the URL and the
                // turn-off link are hidden.
                await accounts.RevokeInvitesAsync(row.RoomId);
                current = null;
                url.Visibility = off.Visibility = Visibility.Collapsed;
                note.Text = L.T("Old links no longer work. Make a new one to invite more people.");
            }
            catch (Exception ex)
            {
                Log.Write("Revoking invites failed: " + ex.Message);
                UiKit.Say(error, L.T("That didn’t work. Check your connection and try again."));
            }
        };

        stack.Children.Add(url);
        stack.Children.Add(make);
        stack.Children.Add(off);
        stack.Children.Add(note);
        stack.Children.Add(error);
        return UiKit.Card(stack);
    }

    // ---------------------------------------------------- Join requests

    /// <summary>The approval switch for joining by invite link, and the list of
    /// people waiting to be let in. Shown only to those who can edit the room.</summary>
    UIElement JoinRequestsCard(ChatRow row, CancellationToken ct)
    {
        var stack = new StackPanel { Spacing = 8 };

        // The switch starts disabled and is handed to BindJoinRequests with the list. Users
        // without _canEdit get neither the switch nor its explanation.
        var toggle = new ToggleSwitch { Header = L.T("Approve new members"), Visibility = _canEdit ? Visibility.Visible : Visibility.Collapsed, IsEnabled = false };
        var explain = UiKit.Text(L.T("People who open the invite link ask to join, and an admin lets them in."), 12, false, true, wrap: true);
        explain.Visibility = toggle.Visibility;

        var pending = new StackPanel { Spacing = 6 };
        var error = UiKit.Error();
        stack.Children.Add(toggle);
        stack.Children.Add(explain);
        stack.Children.Add(pending);
        stack.Children.Add(error);
        var card = UiKit.Card(stack);
        // Card visibility also follows _canEdit, so without edit rights the whole card stays
        // hidden even when invite and kick rights hold.
        card.Visibility = _canEdit ? Visibility.Visible : Visibility.Collapsed;

        // The build's token goes to the binding so its work can be cut off when the panel is
        // rebuilt.
        BindJoinRequests(row, pending, card, error, toggle, ct);
        return card;
    }

    /// <summary>Disappearing messages for this room. The choices stay disabled
    /// until the current setting is read; a setting that isn't one of the
    /// choices is added to the list.</summary>
    UIElement DisappearingCard(global::uniffi.matrix_sdk_ffi.Room room, CancellationToken ct)
    {
        var stack = new StackPanel { Spacing = 8 };
        stack.Children.Add(UiKit.Text(L.T("Disappearing messages"), 15, bold: true, wrap: true));
        stack.Children.Add(UiKit.Text(L.T("Messages in this chat are deleted for everyone, from the server and every device, once they’re older than this."), 12, false, true, wrap: true));

        var options = new RadioButtons { IsEnabled = false };
        foreach (var (label, _) in RoomTools.DisappearOptions) options.Items.Add(label);
        var error = UiKit.Error();
        stack.Children.Add(options);
        stack.Children.Add(error);

        // While true, this makes the SelectionChanged handler ignore the selection set in code
        // once the setting is read, so loading never writes the value back.
        bool loading = true;
        // The setting is read on a worker thread, and the result is applied through
        // DispatcherQueue.TryEnqueue because the controls may only be touched on their UI thread.
        _ = Task.Run(async () =>
        {
            long? current = null;
            // A failed read leaves current null, which is then matched like an unset value.
            try { current = await _engine.Retention.GetAsync(room.Id()); }
            catch (Exception ex) { Log.Write("Reading disappearing messages failed: " + ex.Message); }
            if (ct.IsCancellationRequested) return;
            DispatcherQueue.TryEnqueue(() =>
            {
                // The stored milliseconds are matched against each option's value. A value found
                // in no option, such as one set elsewhere, gets its own entry at the end, and that
                // entry's index is selected.
                int match = Array.FindIndex(RoomTools.DisappearOptions, o => o.Item2 == current);
                if (match < 0 && current is { } ms)
                {
                    options.Items.Add(DisappearLabel(ms));
                    match = options.Items.Count - 1;
                }
                // When nothing matches, for example null with no null option, the first option is
                // selected.
                options.SelectedIndex = Math.Max(match, 0);
                loading = false;
                options.IsEnabled = true;
            });
        });

        options.SelectionChanged += async (_, _) =>
        {
            // The appended custom entry has an index equal to DisappearOptions.Length, so choosing
            // it saves nothing. Out-of-range indexes and loading-time changes are ignored too.
            if (loading || options.SelectedIndex < 0 || options.SelectedIndex >= RoomTools.DisappearOptions.Length) return;
            UiKit.Say(error, null);
            try { await RoomTools.SetDisappearingAsync(room, RoomTools.DisappearOptions[options.SelectedIndex].Item2, _engine.Retention); }
            catch (Exception ex)
            {
                Log.Write("Setting disappearing messages failed: " + ex.Message);
                UiKit.Say(error, L.T("That didn’t save. Only the group’s admins can change this."));
            }
        };
        return UiKit.Card(stack);
    }

    /// <summary>The mute row. For a muted chat a click unmutes it; otherwise it
    /// opens a menu of how long to mute for.</summary>
    UIElement MuteRow(ChatRow row, global::uniffi.matrix_sdk_ffi.Room room)
    {
        // The row is built with an empty action, and its behaviour comes from the Click handler or
        // the flyout attached below.
        var button = UiKit.Row(row.Muted ? "\uE7ED" : "\uE74F",
            row.Muted ? L.T("Unmute notifications") : L.T("Mute notifications"),
            row.Muted ? L.T("This chat is muted") : L.T("8 hours, 1 week or always"),
            () => { });
        var menu = new MenuFlyout();
        if (row.Muted)
        {
            // Only a muted row gets a direct click handler, and an unmuted row opens the flyout
            // instead.
            button.Click += async (_, _) =>
            {
                // Unmuting clears the expiry. The list refresh updates the row's icon and state.
                try { await ChatActions.SetMutedAsync(_engine, room, false, null, row.IsDirect); await room.SetUnreadFlag(false); _list.Refresh(); }
                catch (Exception ex) { Log.Write("Unmuting failed: " + ex.Message); }
            };
        }
        else
        {
            foreach (var (label, forMs) in MuteTimer.Choices)
            {
                var item = new MenuFlyoutItem { Text = L.T("Mute for {label}", ("label", label.ToLowerInvariant())) };
                // A choice with no duration mutes with no end, so its label is replaced rather
                // than built from the template.
                if (forMs is null) item.Text = L.T("Mute always");
                item.Click += async (_, _) =>
                {
                    // Muting also clears the room's unread flag before the list refresh redraws
                    // the row.
                    try { await ChatActions.SetMutedAsync(_engine, room, true, forMs, row.IsDirect); await room.SetUnreadFlag(false); _list.Refresh(); }
                    catch (Exception ex) { Log.Write("Muting failed: " + ex.Message); }
                };
                menu.Items.Add(item);
            }
            button.Flyout = menu;
        }
        return button;
    }

    void InfoAddPeople_Click(object sender, RoutedEventArgs e)
    {
        // Nothing opens unless a row is open and its room is in the list.
        if (_openRow is not { } r ||
            _list.Room(r.RoomId) is not { } room) return;

        // Friends are loaded without waiting, so the panel opens at once while they load.
        _friends.LoadAsync();
        // The panel is given the user IDs of the members currently loaded for this conversation.
        var panel = new AddPeopleView(room, _list, _friends,
            _members.Select(m => m.UserId));
        // Closing the panel removes the overlay and reloads the info, so the newly added members
        // appear.
        panel.Closed += () =>
        {
            CloseOverlay();
            // The new members appear asynchronously; re-read them.
            LoadInfoAsync();
        };
        OverlayHost.Children.Add(panel);
        OverlayHost.Visibility = Visibility.Visible;
        ApplyWallpaper();
    }
}
