/*
 * Runs the info pane and the person and member actions of the open conversation. Handlers read the
 * shared `_openRow`, `OpenDirect` and `_members` state, call the friends service, the client or
 * the room list, and show failures either as inline error text or as a dialog. Block and leave
 * both end in CloseConversationAsync, which clears the open state before disposing and resets the
 * panes only if nothing reopened meanwhile. A separate cancellable loop keeps the presence line
 * under the title current, and WatchTitle moves one PropertyChanged handler between rows so only
 * the open row updates the title.
 */
using System.Net.Http;
using Microsoft.UI.Dispatching;
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Storage.Pickers;
using WinRT.Interop;

namespace BrimeVex.Windows.Views;

public sealed partial class ChatsPage : Page
{
    /// <summary>Puts someone on your friend list, right where you are.</summary>
    private async void NotFriendAdd_Click(object sender, RoutedEventArgs e)
    {
        // `who` is captured up front, so the user added is the one open at click time, even if
        // OpenDirect changes during the await.
        if (OpenDirect is not { } who) return;
        // Both bar buttons go off together so a block can't start while the add is pending. The
        // finally turns them back on whether the add succeeded or threw.
        NotFriendAdd.IsEnabled = NotFriendBlock.IsEnabled = false;
        NotFriendError.Visibility = Visibility.Collapsed;
        try { await _friends.AddAsync(who.UserId, who.Name); }
        catch (Exception ex)
        {
            Log.Write("Adding a friend failed: " + ex.Message);
            // The user sees only a generic retry message, while the exception text goes to the
            // log.
            NotFriendError.Text = L.T("Couldn’t add them just now. Please try again.");
            NotFriendError.Visibility = Visibility.Visible;
        }
        finally { NotFriendAdd.IsEnabled = NotFriendBlock.IsEnabled = true; }
    }

    /// <summary>Stops messages and calls from someone. They aren’t asked, and aren’t told.</summary>
    private async void NotFriendBlock_Click(object sender, RoutedEventArgs e)
    {
        if (OpenDirect is not { } who) return;
        // Returns unless the dialog's primary button was pressed. ConfirmAsync makes Cancel the
        // default button, so pressing Enter does not block.
        if (!await ConfirmAsync(
                L.T("Block {name}?", ("name", (object)who.Name)),
                L.T("You won’t get their messages or calls. They aren’t told."), L.T("Block")))
            return;
        try
        {
            // The conversation is closed only after IgnoreUser succeeds. If it throws, the chat
            // stays open and a dialog explains. Unlike InfoBlock_Click, this path does not leave
            // the room.
            await _engine.Client.IgnoreUser(who.UserId);
            await CloseConversationAsync();
        }
        catch (Exception ex)
        {
            Log.Write("Block failed: " + ex.Message);
            await TellAsync(L.T("Couldn’t block"),
                L.T("Check your connection and try again."));
        }
    }

    private void ChatInfo_Click(object sender, RoutedEventArgs e)
    {
        // Works as a toggle: a click while the pane is visible only hides it, with no reload.
        if (InfoPane.Visibility == Visibility.Visible) { InfoPane.Visibility = Visibility.Collapsed; return; }
        InfoError.Visibility = Visibility.Collapsed;
        // The pane is filled from what is already held before it becomes visible. The two loads
        // below are started without awaiting, so their exceptions are not observed here.
        FillInfo();
        InfoPane.Visibility = Visibility.Visible;
        UpdateBusinessInfo();
        _ = LoadInfoAsync();
        _ = BuildInfoExtrasAsync();
    }

    private void CloseInfo_Click(object sender, RoutedEventArgs e)
    {
        InfoPane.Visibility = Visibility.Collapsed;
        // Stops the pending cards from filling a pane that has been closed.
        _infoCts?.Cancel();
    }

    private void FillInfo()
    {
        // With no open row this returns at once, and the controls keep whatever they showed
        // before.
        if (_openRow is not { } c) return;
        InfoInitial.Text = c.Initial;
        InfoName.Text = c.Name;
        // The detail line is the peer's user id for a direct chat with a known peer, or empty for
        // a direct row without one. For a group it shows the member count, for example 1 gives
        // "Group · 1 member" and 3 gives "Group · 3 members", and plain "Group" while no members
        // are loaded.
        InfoDetail.Text = OpenDirect is { } direct ? direct.UserId
            : c.IsDirect ? ""
            : _members.Count > 0 ? (_members.Count == 1 ? L.T("Group · 1 member") : L.T("Group · {n} members", ("n", (object)_members.Count)))
            : L.T("Group");
        // The cached about text is used only when it was fetched for this same user, so a previous
        // chat's text never shows here.
        var about = OpenDirect is { } d && _aboutFor == d.UserId ? _about : null;
        InfoAbout.Text = about ?? "";
        InfoAbout.Visibility = about is null ? Visibility.Collapsed : Visibility.Visible;
        InfoMembers.Visibility = !c.IsDirect && _members.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        InfoMembersHeading.Text = L.T("MEMBERS");
        InfoMemberList.ItemsSource = _members;
        UpdateMemberFriendButtons();
        InfoLeave.Content = c.IsDirect ? L.T("Leave chat") : L.T("Leave group");
        // A null OwnFor means this room has no wallpaper of its own.
        InfoBackground.Text = Wallpapers.Current.OwnFor(c.RoomId) is null
            ? L.T("Your default background") : L.T("Its own background");
        InfoDirect.Visibility = OpenDirect is null ? Visibility.Collapsed : Visibility.Visible;
        if (OpenDirect is { } who)
        {
            // IsFriend has three results. True and false pick the label, while null, meaning the
            // state is not known, disables the button.
            var friend = _friends.IsFriend(who.UserId);
            InfoFriend.Content = friend == true ? L.T("Remove from friends") : L.T("Add to friends");
            InfoFriend.IsEnabled = friend is not null;
            InfoBlock.Content = L.T("Block {name}", ("name", (object)who.Name));
        }
    }

    private async void InfoFriend_Click(object sender, RoutedEventArgs e)
    {
        if (OpenDirect is not { } who) return;
        // The friend state is read once and drives the toggle below. When it is unknown, nothing
        // happens.
        if (_friends.IsFriend(who.UserId) is not { } now) return;
        InfoFriend.IsEnabled = false;
        InfoError.Visibility = Visibility.Collapsed;
        try
        {
            // The finally calls FillInfo, so the label shows the new state after success, or the
            // unchanged one after a failure.
            if (now) await _friends.RemoveAsync(who.UserId);
            else await _friends.AddAsync(who.UserId, who.Name);
        }
        catch (Exception ex)
        {
            Log.Write("Changing friends failed: " + ex.Message);
            InfoError.Text = L.T("Couldn’t change your friends just now. Please try again.");
            InfoError.Visibility = Visibility.Visible;
        }
        finally { InfoFriend.IsEnabled = true; FillInfo(); }
    }

    private async void InfoBlock_Click(object sender, RoutedEventArgs e)
    {
        // The row is needed as well as the peer, because its RoomId is used to leave the room
        // after ignoring the user.
        if (OpenDirect is not { } other || _openRow is not { } row) return;
        if (!await ConfirmAsync(
                L.T("Block {name}?", ("name", (object)other.Name)),
                L.T("You won’t get their messages or invites any more. They aren’t told."), L.T("Block")))
            return;
        try
        {
            await _engine.Client.IgnoreUser(other.UserId);
            // If the room list no longer has the room, leaving is skipped and the conversation
            // still closes.
            if (_list.Room(row.RoomId) is { } room) await room.Leave();
            await CloseConversationAsync();
        }
        catch (Exception ex)
        {
            Log.Write("Block failed: " + ex.Message);
            InfoError.Text = L.T("Couldn’t block them just now. Check your connection and try again.");
            InfoError.Visibility = Visibility.Visible;
        }
    }

    /// <summary>
    /// "Online"/"Away"/"Active 4m ago" under the conversation title, kept current while it's open:
    /// fetch once, then quietly every 30s, and not at all while the window is hidden.
    /// Direct rooms only, and not for an invite.
    /// </summary>
    private void StartPresenceLine(ChatRow? row)
    {
        // Any earlier loop is cancelled first, so at most one presence loop runs, and the line
        // stays hidden until a fetch fills it.
        StopPresenceLine();
        // Only non-invite direct rows that carry a DirectUserId get a loop; all others leave the
        // line hidden.
        if (row is not { IsDirect: true, IsInvite: false } || row.DirectUserId is not { } userId) return;
        var cts = new CancellationTokenSource();
        // The source is stored so that StopPresenceLine can cancel it.
        _presenceLoop = cts;
        _ = PresenceLoopAsync(userId, cts.Token);
    }

    private void StopPresenceLine()
    {
        // Cancelling ends the loop's pending delay at once. Clearing the field keeps a later stop
        // from cancelling the same source twice.
        _presenceLoop?.Cancel();
        _presenceLoop = null;
        ConversationSub.Visibility = Visibility.Collapsed;
    }

    private async Task PresenceLoopAsync(string userId, CancellationToken ct)
    {
        // Each pass fetches only while the window is visible and then waits 30 seconds. While
        // hidden it just waits, so updates resume at most 30 seconds after the window is shown
        // again.
        while (!ct.IsCancellationRequested)
        {
            // Hidden is no use to anyone.
            if (App.Window?.AppWindow.IsVisible ?? false)
            {
                // HTTP failures and timeouts are swallowed and retried on the next pass. Any other
                // exception ends the task, which StartPresenceLine discards.
                try
                {
                    var line = await _engine.Presence.LineAsync(userId);
                    if (!ct.IsCancellationRequested)
                        DispatcherQueue.TryEnqueue(() =>
                        {
                            // Checked again on the UI thread, because the chat can change between
                            // the fetch and this queued update running.
                            if (ct.IsCancellationRequested) return;  // the chat changed meanwhile
                            ConversationSub.Text = line ?? "";
                            ConversationSub.Visibility = line is null ? Visibility.Collapsed : Visibility.Visible;
                        });
                }
                catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException) { }
            }
            // A cancelled delay breaks out of the loop at once instead of waiting out the 30
            // seconds.
            try { await Task.Delay(TimeSpan.FromSeconds(30), ct); }
            catch (OperationCanceledException) { break; }
        }
    }

    /// <summary>Where messages can be written at all: nowhere, for a channel's subscribers.</summary>
    private void ApplyComposerState(Conversation c)
    {
        // CanPost switches between the composer and the read-only bar. The bar's text uses channel
        // wording when IsChannel is set and admins-only wording otherwise.
        ComposerStack.Visibility = c.CanPost ? Visibility.Visible : Visibility.Collapsed;
        ReadOnlyBar.Visibility = c.CanPost ? Visibility.Collapsed : Visibility.Visible;
        ReadOnlyText.Text = c.IsChannel
            ? L.T("You follow this channel. Only its admins post.")
            : L.T("Only admins can send messages here.");
    }

    /// <summary>Opens the named person's chat, starting one if there isn't one yet.</summary>
    private async void ContactMessage_Click(object sender, RoutedEventArgs e)
    {
        // Acts only when the sender's Tag is a MessageRow whose Contact has a user id. The room
        // found or created by RoomWithAsync is then handed to OpenRoomWhenListed.
        if (((FrameworkElement)sender).Tag is MessageRow { Contact.UserId: { } userId })
            try { OpenRoomWhenListed(await _list.RoomWithAsync(userId)); }
            catch (Exception ex)
            {
                Log.Write("Starting a chat failed: " + ex.Message);
                await TellAsync(L.T("Couldn’t start the chat"), L.T("Please try again."));
            }
    }

    /// <summary>Adds the named person to your friends, from their card.</summary>
    private async void ContactAddFriend_Click(object sender, RoutedEventArgs e)
    {
        // The sender is cast straight to Button, so this handler suits button senders only.
        var b = (Button)sender;
        if (b.Tag is not MessageRow
            { Contact: { UserId: { } userId } contact }) return;
        // After a success the button stays disabled with its new label, so the same person can't
        // be added twice. It is enabled again only after a failure.
        b.IsEnabled = false;
        try { await _friends.AddAsync(userId, contact.Name); b.Content = L.T("In your friends"); }
        catch (Exception ex)
        {
            Log.Write("Adding a friend failed: " + ex.Message);
            b.IsEnabled = true;
            await TellAsync(L.T("Couldn’t add them to your friends"), L.T("Please try again."));
        }
    }

    /// <summary>The add-friend button shows only for others who aren't your friends yet.</summary>
    private void UpdateMemberFriendButtons()
    {
        // Comparing to false leaves out null, so a member whose friend state is unknown gets no
        // button, and neither does the user's own row.
        foreach (var m in _members)
            m.CanAddFriend = !m.IsMe && _friends.IsFriend(m.UserId) == false
                ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>Puts a conversation member on your friend list.</summary>
    private async void MemberAddFriend_Click(object sender, RoutedEventArgs e)
    {
        if (((FrameworkElement)sender).Tag is not MemberRow m) return;
        InfoError.Visibility = Visibility.Collapsed;
        // This handler does not recompute CanAddFriend itself, so the member's button is not
        // updated here after a successful add.
        try { await _friends.AddAsync(m.UserId, m.Name); }
        catch (Exception ex)
        {
            Log.Write("Adding a friend failed: " + ex.Message);
            InfoError.Text = L.T("Couldn’t add them to your friends. Please try again.");
            InfoError.Visibility = Visibility.Visible;
        }
    }

    private async void InfoLeave_Click(object sender, RoutedEventArgs e)
    {
        if (_openRow is not { } row) return;
        // Direct chats get a generic title in the dialog; groups are named.
        var group = !row.IsDirect;
        if (!await ConfirmAsync(
                group ? L.T("Leave {name}?", ("name", (object)row.Name)) : L.T("Leave this chat?"),
                L.T("You won’t get its messages any more."), L.T("Leave")))
            return;
        try
        {
            // If the room list no longer has the room, leaving is skipped and the conversation
            // still closes.
            if (_list.Room(row.RoomId) is { } room) await room.Leave();
            await CloseConversationAsync();
        }
        catch (Exception ex)
        {
            Log.Write("Leave failed: " + ex.Message);
            InfoError.Text = L.T("Couldn’t leave just now. Check your connection and try again.");
            InfoError.Visibility = Visibility.Visible;
        }
    }

    /// <summary>Picks a wallpaper for just this conversation, or puts it back on the default.</summary>
    private void ChatBackground_Click(object sender, RoutedEventArgs e)
    {
        if (_openRow is not { } row) return;
        // The picker is scoped to this room's id.
        var page = new BackgroundsPicker { RoomId = row.RoomId };
        // When the picker closes, the overlay is removed and the pane refilled, so the background
        // line reflects the choice.
        page.Closed += () => { CloseOverlay(); FillInfo(); };
        OverlayHost.Children.Add(page);
        OverlayHost.Visibility = Visibility.Visible;
        ApplyWallpaper();
    }

    /// <summary>Keeps the conversation title in step when its name arrives or is edited.</summary>
    private void WatchTitle(ChatRow? row)
    {
        // The handler is detached from the previous row before switching, so a row that is no
        // longer open can't rewrite the title.
        if (_titleRow is not null && _titleHandler is not null) _titleRow.PropertyChanged -= _titleHandler;
        _titleRow = row;
        _titleHandler = null;
        if (row is null) return;
        _titleHandler = (_, args) =>
        {
            // Only Name changes count, and only while this row is still the open one.
            if (args.PropertyName != "Name" || _openRow != row) return;
            ConversationTitle.Text = row.Name;
            ConversationInitial.Text = row.Initial;
        };
        row.PropertyChanged += _titleHandler;
    }

    private async Task CloseConversationAsync()
    {
        // The open state is cleared before the await, so code running during disposal sees no open
        // conversation.
        var old = _open;
        _open = null;
        _openRow = null;
        WatchTitle(null);
        StopPresenceLine();
        if (old is not null) await old.DisposeAsync();
        // A non-null `_open` after disposal means another conversation was opened during it, and
        // `_left` means the page was left. In either case the panes are not reset.
        if (_open is not null || _left) return;       // reopened meanwhile, or the page was left
        InfoPane.Visibility = Visibility.Collapsed;
        NotFriendBar.Visibility = Visibility.Collapsed;
        ConversationPane.Visibility = Visibility.Collapsed;
        EmptyPane.Visibility = Visibility.Visible;
        ChatListView.SelectedItem = null;
        _list.Refresh();
    }

    /// <summary>Same choice as the other platforms': keep what you have, or clear it.</summary>
    private async Task<bool> ConfirmAsync(string title, string content, string action) =>
        await new ContentDialog
        {
            XamlRoot = XamlRoot, Title = title, Content = content,
            PrimaryButtonText = action, SecondaryButtonText = L.T("Cancel"),
            DefaultButton = ContentDialogButton.Secondary
        }.ShowAsync() == ContentDialogResult.Primary;

    /// <summary>Something you can't act on and don't lose anything over — no Cancel to offer,
    /// so a single button, which is what "dismisses" means.</summary>
    private async Task TellAsync(string title, string content) =>
        await new ContentDialog
        {
            XamlRoot = XamlRoot, Title = title, Content = content,
            CloseButtonText = L.T("OK"), DefaultButton = ContentDialogButton.Close
        }.ShowAsync();
}
