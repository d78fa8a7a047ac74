using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using uniffi.matrix_sdk_ffi;
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;

namespace BrimeVex.Windows.Views;

public sealed partial class ChatsPage
{
    void InitSettings()
    {
        // Applies everywhere on this computer, like the setting says.
        Composer.FontSize = TextSize.Message;
        // Fires off the UI thread, so the work is queued onto the dispatcher. Rebinding
        // ItemsSource makes the open chat's messages re-render at the new size.
        TextSize.Changed += () => DispatcherQueue.TryEnqueue(() =>
        {
            Composer.FontSize = TextSize.Message;
            if (_open is { } c) { Messages.ItemsSource = null; Messages.ItemsSource = c.Rows; }
        });
    }

    // ---- settings, the rest ---------------------------------------------------

    /// <summary>Everything that is not a root page lives with its root page: this
    /// is where the shortcuts to it are.</summary>
    void BuildSettingsExtras()
    {
        var c = SettingsExtras.Children;
        c.Clear();
        c.Add(UiKit.Row("\uE77B", L.T("Profile"), L.T("Name, About, username and photo"),
            () =>
            {
                var profile = new ProfileView(_engine);
                profile.Changed += () => _ = ShowAccountAsync();
                ShowSettingsPage(profile);
            }));
        c.Add(UiKit.Row("\uE8BD", L.T("Chats"), L.T("Font size"),
            () => ShowSettingsPage(new ChatSettingsView())));
        c.Add(UiKit.Row("\uE945", L.T("Quick replies"), L.T("Saved answers: type / in a chat to use one"),
            () => ShowSettingsPage(new QuickRepliesView(Quick))));
        c.Add(UiKit.Row("\uEDA2", L.T("Storage and data"), L.T("Space used on this computer"),
            () => ShowSettingsPage(new StorageView())));
        c.Add(UiKit.Row("\uE772", L.T("Signed-in devices"), L.T("Devices with your chats, and signing them out"),
            () => ShowSettingsPage(new DevicesView(_engine))));
    }

    /// <summary>A sidebar page over the chat, closing back to wherever Settings was.</summary>
    void ShowSettingsPage(OverlayPage page)
    {
        // Closing a settings page returns to the section it was opened from.
        page.Closed += () => ShowSection(true);
        ShowOverlay(page);
    }

    /// <summary>Connects the business services, the call log and the replies
    /// from notifications.</summary>
    void InitSupport()
    {
        _biz = new Business(_engine);
        // Runs without being awaited. Network failures are swallowed inside, so the support
        // entries stay hidden.
        RefreshSupportAsync();
        // A ringing call goes into the call log, from any page.
        _list.IncomingCall += (roomId, _, _, video) => CallLog.RecordRinging(_engine.UserId, roomId,
            DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), video);
        // A notification's Reply lands here: the chat is sent into from anywhere
        // in the app, unless it is a locked one.
        Notifier.Reply = async (roomId, text) =>
        {
            // Throwing tells the notification that the reply failed.
            if (_left) throw new InvalidOperationException("signed out");
            // On a fresh launch the list could still be fetching; give it a beat.
            for (int i = 0; i < 40 && !_left && (!_list.LockedKnown || _list.Room(roomId) is null); i++)
                await Task.Delay(500);
            var room = !_left && _list.LockedKnown ? _list.Room(roomId) : null;
            // Locked chats never take replies from a notification, even when the room is known.
            if (room is null || _list.LockedRows.Any(r => r.RoomId == roomId))
                throw new InvalidOperationException("chat not available");
            // The timeline is disposed once the send and the read marker are done.
            using var timeline = await room.Timeline();
            await timeline.Send(MatrixSdkFfiMethods.MessageEventContentFromMarkdown(text));
            // Follows the privacy setting: a public receipt only when read receipts are on.
            await timeline.MarkAsRead(_privacy.ReadReceiptsOn ? ReceiptType.Read : ReceiptType.ReadPrivate);
        };
        // Quick answers show only for an empty composer in a chat that wants them; typing hides
        // them.
        Composer.TextChanged += (_, _) => QuickProblemsHost.Visibility =
            _quickWanted && Composer.Text.Length == 0 ? Visibility.Visible : Visibility.Collapsed;
    }

    void CallsRail_Click(object sender, RoutedEventArgs e)
    {
        // No sidebar section stays checked while an overlay covers them.
        ChatsRail.IsChecked = FriendsRail.IsChecked = StatusRail.IsChecked
            = SettingsRail.IsChecked = false;
        var page = new CallsView(_engine, _list);
        page.OpenRoom += OpenRoomWhenListed;
        ShowOverlay(page);
    }

    void SupportRail_Click(object sender, RoutedEventArgs e) => ShowSupportInbox();

    /// <summary>The inbox in its sidebar place, so leaving it returns there.</summary>
    void ShowSupportInbox()
    {
        ChatsRail.IsChecked = FriendsRail.IsChecked = StatusRail.IsChecked
            = SettingsRail.IsChecked = false;
        var page = new SupportInboxView(_engine, _list);
        page.OpenRoom += OpenRoomWhenListed;
        // Connecting your own business is still reachable from the inbox.
        page.ShowTeam += ShowTeam;
        ShowOverlay(page);
    }

    /// <summary>The business and its team, from the inbox's Settings.</summary>
    void ShowTeam()
    {
        var businessTeam = new BusinessTeamView(_engine);
        businessTeam.Closed += () => ShowSection(true);
        ShowOverlay(businessTeam);
    }

    /// <summary>Fetches the businesses of yours and shows the support entries
    /// that fit: the inbox only when there is one.</summary>
    async Task RefreshSupportAsync()
    {
        try { _myBusinesses = await _biz.MineAsync(); }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException) { return; }
        // The UI is touched only on the dispatcher thread, since the await may resume elsewhere.
        DispatcherQueue.TryEnqueue(() =>
        {
            var any = _myBusinesses.Count > 0;
            SupportRail.Visibility = any ? Visibility.Visible : Visibility.Collapsed;
            SupportSettings.Children.Clear();
            if (any)
                SupportSettings.Children.Add(SettingsEntry("\uE715", L.T("Support inbox"),
                    L.T("Every business group of yours, by what needs support"),
                    ShowSupportInbox));
            // The Business entry always shows; only its subtitle changes with whether you own a
            // business.
            SupportSettings.Children.Add(SettingsEntry("\uE821", L.T("Business"),
                any
                    ? L.T("Your support team, who is on call, Kara for the business, your plan")
                    : L.T("Plans for businesses: Kara, your AI assistant, and more"),
                ShowTeam));
        });
    }

    /// <summary>A sidebar-styled row for a Settings button: icon, title, a chevron.</summary>
    Button SettingsEntry(string glyph, string title, string sub, System.Action click)
    {
        var grid = new Grid { ColumnSpacing = 12 };
        grid.ColumnDefinitions.Add(new() { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new());
        grid.ColumnDefinitions.Add(new() { Width = GridLength.Auto });
        grid.Children.Add(new FontIcon
        {
            Glyph = glyph, FontSize = 18, VerticalAlignment = VerticalAlignment.Center,
        });
        var text = new StackPanel { Spacing = 2 };
        text.Children.Add(Ui.Label(title, 15));
        text.Children.Add(Ui.Note(sub, 12));
        ((TextBlock)text.Children[1]).TextTrimming = TextTrimming.CharacterEllipsis;
        ((TextBlock)text.Children[1]).TextWrapping = TextWrapping.Wrap;
        Grid.SetColumn(text, 1);
        grid.Children.Add(text);
        var chevron = new FontIcon
        {
            Glyph = "\uE76C", FontSize = 12, VerticalAlignment = VerticalAlignment.Center,
        };
        Grid.SetColumn(chevron, 2);
        grid.Children.Add(chevron);

        var b = new Button
        {
            HorizontalAlignment = HorizontalAlignment.Stretch,
            HorizontalContentAlignment = HorizontalAlignment.Stretch,
            Padding = new Thickness(16),
            CornerRadius = new CornerRadius(12),
            Background = Ui.B("KxPanel"),
            BorderThickness = new Thickness(0),
            Content = grid,
        };
        Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(b, title);
        b.Click += (_, _) => click();
        return b;
    }

    // ---- a business chat: its bot strip and the quick answers -------------------

    void ClearBusiness()
    {
        _roomBusiness = null;
        _quickWanted = false;
        BusinessHost.Children.Clear();
        BusinessHost.Visibility = Visibility.Collapsed;
        QuickProblemsHost.Content = null;
        QuickProblemsHost.Visibility = Visibility.Collapsed;
        CallSupportButton.Visibility = Visibility.Collapsed;
        BusinessInfoHost.Children.Clear();
    }

    async Task LoadBusinessAsync(Conversation conversation, ChatRow row)
    {
        // Direct chats and invites never carry a business, so no request is made.
        if (row.IsDirect || row.IsInvite) return;
        RoomBusiness? business;
        try { business = await _biz.RoomAsync(row.RoomId); }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException) { return; }
        DispatcherQueue.TryEnqueue(() =>
        {
            // The response may arrive after the user has opened another chat, so a stale one is
            // dropped.
            if (!ReferenceEquals(_open, conversation)) return;    // moved on
            ApplyBusiness(conversation, business);
        });
    }

    void ApplyBusiness(Conversation conversation, RoomBusiness? business)
    {
        _roomBusiness = business;
        BusinessHost.Children.Clear();
        BusinessHost.Visibility = business is null ? Visibility.Collapsed : Visibility.Visible;
        if (business is not null)
            BusinessHost.Children.Add(BusinessUi.Strip(business, () => MarkSolvedAsync(conversation)));
        // The quick answers and "Call support" are for a customer in a business
        // group, not for the team's own room.
        var frontline = business is not null && !business.IsTeam;
        // The quick row also needs permission to post in this chat.
        _quickWanted = frontline && conversation.CanPost;
        QuickProblemsHost.Content = _quickWanted
            ? BusinessUi.QuickRow(q => SendQuickAsync(conversation, q)) : null;
        QuickProblemsHost.Visibility = _quickWanted && Composer.Text.Length == 0
            ? Visibility.Visible : Visibility.Collapsed;
        CallSupportButton.Visibility = frontline ? Visibility.Visible : Visibility.Collapsed;
        // The info pane is refreshed only while it is visible.
        if (InfoPane.Visibility == Visibility.Visible) UpdateBusinessInfo();
    }

    async Task ReloadBusinessAsync()
    {
        // Nothing to reload without both an open conversation and its row.
        if (_open is not { } c || _openRow is not { } row) return;
        await LoadBusinessAsync(c, row);
    }
}
