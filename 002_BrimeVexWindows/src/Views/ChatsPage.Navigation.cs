using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Text.Json.Nodes;
using Microsoft.UI.Input;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.System;
using Windows.UI.ViewManagement;
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using MSDict = System.Collections.Generic.Dictionary<string, object?>;

namespace BrimeVex.Windows.Views;

public sealed partial class ChatsPage : Page
{
    async Task MarkSolvedAsync(Conversation conversation)
    {
        try
        {
            await _biz.SetSupportStateAsync(conversation.RoomId, "green");
        }
        catch (Exception ex) when (ex is System.Net.Http.HttpRequestException or TaskCanceledException)
        {
            Log.Write("Mark solved failed: " + ex.Message);
            await TellAsync(L.T("Couldn’t mark it solved"), L.T("Check your connection and try again."));
        }
        // The business data is reloaded whether or not the change went through, so the view
        // matches the server.
        await ReloadBusinessAsync();
    }

    // A quick problem drops a message in the support chat without touching what
    // the visitor types.
    async Task SendQuickAsync(Conversation conversation, string text)
    {
        try
        {
            await conversation.SendAsync(text);
        }
        catch (Exception ex)
        {
            Log.Write("Quick problem not sent: " + ex.Message);
            await TellAsync(L.T("That didn’t send"), L.T("Please try again."));
        }
    }

    /// <summary>Shows a business room's details: contact, website, status and,
    /// for owners, how it answers. Ordinary chats show nothing.</summary>
    void UpdateBusinessInfo()
    {
        BusinessInfoHost.Children.Clear();
        var row = _openRow;
        // Direct chats and pending invites never get a business card.
        if (row is null || row.IsDirect || row.IsInvite) return;
        // The viewer counts as owner when their own member entry is an admin.
        var amOwner = _members.Any(m => m.IsMe && m.IsAdmin);
        var card = new BusinessCard(_biz, row.RoomId, _roomBusiness, _myBusinesses,
            amOwner, () => _ = ReloadBusinessAsync(), OpenRoomWhenListed);
        // The card is added only when it has something to show.
        if (card.Content is not null) BusinessInfoHost.Children.Add(card);
    }

    // ----- Calling support -----

    /// <summary>Calls the business chat's person of contact — an agent when one
    /// is signed in, otherwise the business's own account — in the same window as
    /// any other call.</summary>
    async void CallSupport_Click(object sender, RoutedEventArgs e)
    {
        var row = _openRow;
        if (row is null) return;
        try
        {
            var person = await _biz.SupportContactAsync(row.RoomId);
            if (person is null)
            {
                await TellAsync(L.T("No one from support is available"),
                    L.T("No one from support is available to call right now. Write here and they’ll see it."));
                return;
            }
            var dm = await _list.RoomWithAsync(person);
            uniffi.matrix_sdk_ffi.Room? room = null;
            // The direct chat with the contact can take a moment to appear in the list. This polls
            // up to 30 times, 500 ms apart, which is about 15 seconds, before giving up with an
            // error.
            for (var i = 0; i < 30; i++)
            {
                room = _list.Room(dm);
                if (room is not null) break;
                await Task.Delay(500);
            }
            if (room is null) throw new InvalidOperationException("the chat hasn't arrived yet");
            await CallWindow.StartAsync(_engine, room, L.T("Support"), true, true, false, false);
        }
        catch (Exception ex)
        {
            Log.Write("Call support failed: " + ex.Message);
            await TellAsync(L.T("Couldn’t call support"), L.T("Check your connection and try again."));
        }
    }

    readonly List<(string Name, string Id)> _mentions = new();
    string _filter = "all";
    readonly ObservableCollection<ChatRow> _shown = new();
    List<MyBusiness> _myBusinesses = new();
    List<MemberRow> _members = new();
    int _openVersion;

    /// <summary>The page on screen, for the message parts and other views that act through it.</summary>
    internal static ChatsPage? Current { get; private set; }

    public ChatsPage()
    {
        InitializeComponent();
        InitMessages();
    }

    // The page stays alive while the window hides behind the tray, so switching
    // accounts has to release everything the last session left running.
    protected override void OnNavigatedFrom(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        // OpenAsync checks this flag after each await so that a chat still loading doesn't attach
        // to a page that has been left.
        _left = true;
        if (Current == this) Current = null;
        if (_wallpaperChanged is not null)
            Wallpapers.Changed -= _wallpaperChanged;
        if (_appWindowChanged is not null && App.Window is { } window)
            window.AppWindow.Changed -= _appWindowChanged;
        _wallpaperChanged = null;
        _appWindowChanged = null;
        // The page outlives sign-in sessions, so the list stops listening here. Otherwise it would
        // keep raising DataChanged into a stale page.
        _list?.Detach();
        StopPresenceLine();
        // _open is cleared before it is released, so nothing on the page picks up a conversation
        // that is being disposed. The release itself is not awaited.
        var open = _open;
        _open = null;
        _openRow = null;
        WatchTitle(null);
        if (open is not null) _ = open.DisposeAsync().AsTask();
    }

    protected override void OnNavigatedTo(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        Current = this;
        _engine = App.Window.Engine!;
        ResetExtras();
        ShowSection(false);
        // Without a signed-in engine the page shows only the rail and settings, and no list is
        // attached.
        if (_engine is null) return;
        _privacy = _engine.Privacy;
        _list = new ChatList(_engine, DispatcherQueue);
        _messageSearch = new MessageSearch(_engine);
        _list.Refreshed += () =>
        {
            UpdateFriendUi();
            UpdateBusinessInfo();
        };
        StartWithWindowsToggle.IsOn = StartWithWindows.IsOn;
        // Wallpaper changes can arrive off the UI thread, so the rebuild is queued onto the
        // dispatcher.
        _wallpaperChanged = () => DispatcherQueue.TryEnqueue(ApplyWallpaper);
        Wallpapers.Changed += _wallpaperChanged;
        _friends = new FriendList(_engine);
        _friends.Changed += RefreshIncoming;
        _list.Friends = _friends;
        _list.Watching = ActiveConversationId;
        _list.IncomingCall += RingCall;
        _list.LockedChanged += UpdateLockedEntry;
        _engine.SyncStateChanged += OnSyncState;
        _engine.WatchDeviceConfirmed(RefreshVerificationBanner);
        Unconfirmed.Title = L.T("This computer isn't confirmed");
        RefreshVerificationBanner();
        InitList();
        InitSupport();
        // Starts the chat list.
        WireThemeReactive();
        _friends.LoadAsync();
    }

    void Search_TextChanged(AutoSuggestBox sender, AutoSuggestBoxTextChangedEventArgs args)
    {
        ApplySearch();
        StartMessageSearch();
    }

    void ApplySearch() => RefreshShown();

    void LockedEntry_Click(object sender, RoutedEventArgs e) => ToggleLockedChats();

    // ----- Rail -----

    // Chat list vs. Settings. The settings pane takes over the sidebar (account,
    // logout) rather than replacing the conversation.
    void ChatsRail_Click(object sender, RoutedEventArgs e) => ShowSection(false);
    void SettingsRail_Click(object sender, RoutedEventArgs e) => ShowSection(true);

    void ShowSection(bool settings)
    {
        ChatsRail.IsChecked = !settings;
        FriendsRail.IsChecked = false;
        StatusRail.IsChecked = false;
        SettingsRail.IsChecked = settings;
        SettingsPane.Visibility = settings ? Visibility.Visible : Visibility.Collapsed;
        CloseOverlay();
        if (!settings) return;
        var backgrounds = Wallpapers.Current;
        BackgroundsSummary.Text = L.T("Light: {light} · Dark: {dark}",
            ("light", Wallpapers.Find(backgrounds.Light)?.Name ?? L.T("Plain")),
            ("dark", Wallpapers.Find(backgrounds.Dark)?.Name ?? L.T("Plain")));
        _ = ShowAccountAsync();
        BuildSettingsExtras();
        StartWithWindowsToggle.IsOn = StartWithWindows.IsOn;
        // The close choice sits in the same shape as the startup one.
        if (CloseChoice.Items.Count == 2 && CloseChoice.Items[0] is string)
        {
            CloseChoice.Items[0] = L.T("Keep running in the system tray");
            CloseChoice.Items[1] = L.T("Quit BrimeVex");
        }
        // While this flag is set, CloseChoice_Changed ignores the change. Showing the stored
        // choice therefore doesn't write it straight back.
        _settingClose = true;
        CloseChoice.SelectedIndex = MainWindow.CloseToTray ? 0 : 1;
        _settingClose = false;
        _ = RefreshSupportAsync();
        VersionText.Text = L.T("BrimeVex for Windows {n}",
            ("n", typeof(ChatsPage).Assembly.GetName().Version?.ToString(3))!);
    }

    void CloseChoice_Changed(object sender, SelectionChangedEventArgs e)
    {
        if (!_settingClose && CloseChoice.SelectedIndex >= 0)
            MainWindow.CloseToTray = CloseChoice.SelectedIndex == 0;
    }

    /// <summary>Looks for — or, once found, installs — an update.</summary>
    async void CheckUpdates_Click(object sender, RoutedEventArgs e)
    {
        // After a check finds an update, the same button restarts into it instead of checking
        // again.
        if (_updateReady)
        {
            AppUpdates.RestartNow();
            return;
        }
        UpdateButton.IsEnabled = false;
        UpdateText.Text = L.T("Checking…");
        var (state, detail) = await AppUpdates.CheckNowAsync();
        UpdateButton.IsEnabled = true;
        UpdateText.Text = state switch
        {
            AppUpdates.State.UpToDate => L.T("You’re up to date"),
            AppUpdates.State.Ready => L.T("Version {n} is ready", ("n", detail!)),
            AppUpdates.State.NotInstalled => L.T("This copy wasn’t installed from brimevex.com, so it can’t update itself"),
            _ => L.T("Couldn’t check for updates. Check your connection."),
        };
        if (state == AppUpdates.State.Ready)
        {
            _updateReady = true;
            UpdateButton.Content = L.T("Restart to update");
        }
    }

    async Task ShowAccountAsync()
    {
        ShowIdentity();
        try
        {
            var me = await new AccountsApi().MeAsync();
            var name = Json.Str(me["displayName"]);
            // The handle is the username with an @ in front when one exists, otherwise the email
            // address.
            var handle = Json.Str(me["username"]) is { Length: > 0 } u ? "@" + u : Json.Str(me["email"]);
            _accountName = !string.IsNullOrWhiteSpace(name) ? name : handle ?? L.T("Your account");
            // When the name fell back to the handle, the handle isn't shown a second time
            // underneath.
            _accountHandle = _accountName == handle ? null : handle;
        }
        catch (Exception ex) when (ex is AccountsApi.ApiException or System.Net.Http.HttpRequestException or TaskCanceledException)
        {
            // Settings still shows the Matrix name below; it just lacks the line
            // above it that identifies this as a BrimeVex account.
            Log.Write("Reading your account for Settings failed: " + ex.Message);
            // A name already read earlier is kept; only a missing one becomes the placeholder.
            _accountName ??= L.T("Your account");
        }
        ShowIdentity();
    }

    void Backgrounds_Click(object sender, RoutedEventArgs e)
    {
        var view = new BackgroundsPicker();
        view.Closed += () => ShowSection(true);
        OverlayHost.Children.Add(view);
        OverlayHost.Visibility = Visibility.Visible;
        SettingsPane.Visibility = Visibility.Collapsed;
        ApplyWallpaper();
    }

    /// <summary>Opens the backup-lock screen, over Settings so it closes back
    /// into Settings rather than switching sections.</summary>
    void Privacy_Click(object sender, RoutedEventArgs e)
    {
        var view = new PrivacyView(_privacy);
        view.Closed += () => ShowSection(true);
        ShowOverlay(view);
    }

    void Blocked_Click(object sender, RoutedEventArgs e)
    {
        var view = new BlockedView(_engine!);
        view.Closed += () => ShowSection(true);
        ShowOverlay(view);
    }

    /// <summary>Opens a full-width screen over the chat list. Both the call and
    /// the support inbox close back through <see cref="CloseOverlay"/>; a caller
    /// that opened from Settings sets its rail toggles afterwards.</summary>
    void ShowOverlay(UserControl view)
    {
        OverlayHost.Children.Clear();
        OverlayHost.Children.Add(view);
        OverlayHost.Visibility = Visibility.Visible;
        SettingsPane.Visibility = Visibility.Collapsed;
        CallsRail.IsChecked = view is CallsView;
        SupportRail.IsChecked = view is SupportInboxView;
        ApplyWallpaper();
    }

    // The friends list and how to add one, in the chat-list column.
    void FriendsRail_Click(object sender, RoutedEventArgs e) => ShowFriends();

    void ShowFriends()
    {
        ChatsRail.IsChecked = false;
        StatusRail.IsChecked = false;
        FriendsRail.IsChecked = true;
        SettingsRail.IsChecked = false;
        var view = new FriendsView(_friends!, _list!);
        view.OpenRoom += OpenRoomWhenListed;
        view.AddFriend += ShowNewChat;
        _friends!.LoadAsync();
        ShowOverlay(view);
    }

    void NewChat_Click(object sender, RoutedEventArgs e) => ShowNewMenu((FrameworkElement)sender);

    void ShowNewChat()
    {
        ChatsRail.IsChecked = true;
        FriendsRail.IsChecked = false;
        StatusRail.IsChecked = false;
        SettingsRail.IsChecked = false;
        var view = new NewChatView(_friends!, _list!);
        view.Closed += () => ShowSection(false);
        view.OpenRoom += OpenRoomWhenListed;
        _friends!.LoadAsync();
        ShowOverlay(view);
    }

    /// <summary>A new chat arrives a moment after the room is created. Waits for
    /// it, makes sure the filter or search isn't hiding it, then opens it.</summary>
    async void OpenRoomWhenListed(string roomId)
    {
        ShowSection(false);
        Search.Text = "";
        // Same wait as a support call, up to 30 tries at 500 ms, about 15 seconds. When the room
        // is listed but the filter hides it, the filters are reset before it is selected.
        // Selecting it then opens it through the selection handler.
        for (var i = 0; i < 30; i++)
        {
            if (_list!.Rows.Any(r => r.RoomId == roomId))
            {
                // The search was cleared above, so only the chat filter can still be hiding the
                // row.
                if (!_shown.Any(r => r.RoomId == roomId)) ResetFilters();
            }
            var row = _list.Rows.FirstOrDefault(r => r.RoomId == roomId);
            if (row is not null)
            {
                ChatListView.SelectedItem = row;
                ChatListView.ScrollIntoView(row);
                return;
            }
            await Task.Delay(500);
        }
        Log.Write("A new chat didn't show in the list in time");
    }

    // ----- My status -----

    void StatusRail_Click(object sender, RoutedEventArgs e)
    {
        ChatsRail.IsChecked = false;
        FriendsRail.IsChecked = false;
        SettingsRail.IsChecked = false;
        StatusRail.IsChecked = true;
        _friends!.LoadAsync();
        ShowOverlay(new StatusView(_engine!, _list!, _friends!));
    }

    /// <summary>Hides whatever overlay is open — calls or the support inbox.</summary>
    void CloseOverlay()
    {
        var pausing = _open;
        // Closing the status screen while a chat is open subscribes to that room again.
        if (pausing is not null && OverlayHost.Children.OfType<StatusView>().Any())
            _engine!.SubscribeRoomAsync(pausing.RoomId);
        OverlayHost.Children.Clear();
        OverlayHost.Visibility = Visibility.Collapsed;
        // Both overlay toggles are cleared together because any overlay closing here leaves
        // neither open.
        CallsRail.IsChecked = SupportRail.IsChecked = false;
        ApplyWallpaper();
    }

    void ApplyWallpaper()
    {
        var prefs = Wallpapers.Current;
        var scheme = ActualTheme == ElementTheme.Light ? Scheme.Light : Scheme.Dark;
        var visible = App.Window is { AppWindow.IsVisible: true } window
            && window.AppWindow.Presenter is not OverlappedPresenter { State: OverlappedPresenterState.Minimized };
        // Animated wallpaper runs only when the setting and the system animations are both on, the
        // window is shown and not minimized, and the conversation is visible with no overlay
        // covering it.
        var motion = prefs.Motion && new UISettings().AnimationsEnabled && visible
            && ConversationPane.Visibility == Visibility.Visible && OverlayHost.Visibility == Visibility.Collapsed;
        ChatWallpaper.Show(prefs.For(scheme, _open?.RoomId), scheme, prefs.Glow, motion);
    }

    void StartWithWindowsToggle_Toggled(object sender, RoutedEventArgs e)
    {
        // The setting is written only when it differs. Setting the toggle from code to mirror the
        // stored value therefore doesn't write it again.
        if (StartWithWindowsToggle.IsOn != StartWithWindows.IsOn)
            StartWithWindows.Set(StartWithWindowsToggle.IsOn);
    }

    /// <summary>Called by MainWindow when the window is active again — the user has
    /// just looked at what's in front of them, so the open chat is read now.</summary>
    public void WindowFocused()
    {
        if (_open is not null)
            _open.MarkReadAsync().ContinueWith(_ => DispatcherQueue.TryEnqueue(_list!.Refresh));
    }

    /// <summary>A notification was clicked: take the user straight to that chat.</summary>
    public void OpenRoom(string roomId)
    {
        ShowSection(false);
        var row = _list!.Rows.FirstOrDefault(r => r.RoomId == roomId);
        if (row is null) return;
        Search.Text = "";
        // The search is cleared just above, so only a filter can hide the row. Selecting it then
        // opens it through the selection handler.
        if (!_shown.Contains(row)) ResetFilters();
        ChatListView.SelectedItem = row;
    }

    async void ChatListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Reselecting the chat that is already open does nothing, so clicking it again never tears
        // down and rebuilds the same conversation.
        if (ChatListView.SelectedItem is not ChatRow row || row.RoomId == _open?.RoomId) return;
        await OpenAsync(row);
    }

    async Task OpenAsync(ChatRow row)
    {
        // The previous conversation is released before the new one is built, so only one
        // conversation is ever live in _open.
        var version = ++_openVersion;
        var previous = _open;
        _open = null;
        if (previous is not null) await previous.DisposeAsync();

        // The page can be navigated away while the previous conversation is still
        // being released.
        if (_left || version != _openVersion) return;
        // Releasing the previous conversation is awaited, so the page may have been left in the
        // meantime. Without this check a conversation would be opened on a page nobody sees and
        // never released.
        ClearBusiness();

        var room = _list!.Room(row.RoomId);
        if (room is null) return;

        bool isGroup;
        // If reading the room info fails, the room is treated as a group rather than a direct
        // chat.
        try { isGroup = !(await room.RoomInfo()).IsDirect; }
        catch { isGroup = true; }
        // Reading the room info awaited too, so leaving the page is checked again before anything
        // is built.
        if (_left || version != _openVersion) return;

        var conversation = new Conversation(_engine!, DispatcherQueue, room, isGroup)
        {
            Privacy = _privacy,
            IsStarred = (roomId, eventId) => Stars.Has(roomId, eventId),
            StarredChanged = (roomId, eventId, text) => Stars.Update(roomId, eventId, text),
        };
        _open = conversation;
        _openRow = row;
        CancelContext(false);
        ResetExtras();
        InfoPane.Visibility = Visibility.Collapsed;
        NotFriendError.Visibility = Visibility.Collapsed;
        _members = new();
        _about = _aboutFor = null;
        ConversationTitle.Text = row.Name;
        ConversationInitial.Text = row.Initial;
        WatchTitle(row);
        ConversationSub.Visibility = Visibility.Collapsed;
        ComposerStack.Visibility = Visibility.Visible;
        ReadOnlyBar.Visibility = Visibility.Collapsed;
        StartPresenceLine(row);
        Messages.ItemsSource = conversation.Rows;

        conversation.Rows.CollectionChanged += (_, _) =>
        {
            // The handler is never unhooked. Because an older conversation can still raise events
            // after another chat has opened, only the conversation that is still open may mark
            // read or change the bar.
            if (!ReferenceEquals(_open, conversation)) return;
            // New messages land at the bottom of the chat. They're counted as read
            // only while the window is in front of the user — otherwise a message
            // arriving behind the tray would be marked read before the user saw it.
            if (App.Window.IsFocused) WindowFocused();
            UpdateNotFriendBar();
        };
        UpdateNotFriendBar();
        _friends!.LoadAsync();

        EmptyPane.Visibility = Visibility.Collapsed;
        ConversationPane.Visibility = Visibility.Visible;
        ApplyWallpaper();
        LoadBusinessAsync(conversation, row);

        Notifier.Clear(row.RoomId);
        try
        {
            await conversation.OpenAsync();
            await conversation.RefreshPinsAsync();
            // A different chat may have opened while this one loaded, so the composer state is
            // applied only to the conversation still showing.
            if (ReferenceEquals(_open, conversation)) ApplyComposerState(conversation);
            _list.Refresh();
        }
        catch (Exception ex)
        {
            Log.Write($"Open chat failed: {ex}");
        }
        // A pending jump to a message is used up here either way. It only scrolls when it targets
        // this room and the room is still open; otherwise it is dropped and the composer does not
        // take focus either.
        if (_pendingFocus is { } target)
        {
            _pendingFocus = null;
            if (target.Room == row.RoomId && ReferenceEquals(_open, conversation))
                await FocusMessageAsync(conversation, target.Id);
        }
        else if (ReferenceEquals(_open, conversation) && conversation.CanPost)
            Composer.Focus(FocusState.Programmatic);
    }

    async void Send_Click(object sender, RoutedEventArgs e) => await SendAsync();

    void Composer_PreviewKeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e)
    {
        // Formatting shortcuts are checked first, so a shortcut that uses Enter is not treated as
        // a send.
        if (FormatShortcut(e)) return;
        if (e.Key != VirtualKey.Enter) return;
        // Shift+Enter is a hard line break; plain Enter sends.
        if (InputKeyboardSource.GetKeyStateForCurrentThread(VirtualKey.Shift).HasFlag(global::Windows.UI.Core.CoreVirtualKeyStates.Down))
            return;
        e.Handled = true;
        _ = SendAsync();
    }

    void Composer_KeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e) { }

    void Composer_TextChanged(object sender, TextChangedEventArgs e)
    {
        UpdateSuggestions();
        // Typing notices go out at most once every 4 seconds, and never for an empty composer or
        // with no chat open.
        if (_open is null || Composer.Text.Length == 0 ||
            DateTime.UtcNow - _lastTyping < TimeSpan.FromSeconds(4))
            return;

        _lastTyping = DateTime.UtcNow;
        _open.TypingAsync(true);
    }

    async Task SendAsync()
    {
        var text = Composer.Text;
        // Whitespace-only text is never sent.
        if (_open is null || string.IsNullOrWhiteSpace(text)) return;
        Composer.Text = "";
        // Resetting the throttle means the first keystroke after a send reports typing again right
        // away.
        _lastTyping = DateTime.MinValue;
        try
        {
            await SendTextAsync(text);
            _open.TypingAsync(false);
        }
        catch (Exception ex)
        {
            Log.Write("Send failed: " + ex.Message);
            // The composer was cleared before sending, so a failed send puts the text back.
            Composer.Text = text; // keep what the user typed
        }
    }

    void SignOut_Click(object sender, RoutedEventArgs e) => OnSignOutAsync();

    /// <summary>A chat with a friend — not your own Notes, not a group. The only
    /// chat that can be refused.</summary>
    (string UserId, string Name)? OpenDirect
        => _openRow is { IsDirect: true, IsInvite: false } row && row.DirectUserId is { } id
            ? (id, row.Name) : null;

    void UpdateFriendUi()
    {
        UpdateNotFriendBar();
        // The info pane is refilled only while it is visible. A hidden pane fills when it opens.
        if (InfoPane.Visibility == Visibility.Visible) FillInfo();
    }

    /// <summary>Keeps the "not your friend" bar honest. It stays up only while
    /// the conversation is genuinely one-sided.</summary>
    void UpdateNotFriendBar()
    {
        bool show;
        // The bar shows only for a direct chat with someone known not to be a friend. A friend
        // check that returns null shows no bar. There must also be at least one message, and none
        // of them sent by the viewer.
        show = _open is { } conversation && OpenDirect is { } open
            && _friends!.IsFriend(open.UserId) == false
            && conversation.Rows.Any(r => r.Kind == MessageRow.Kinds.Message)
            && !conversation.Rows.Any(r => r.Kind == MessageRow.Kinds.Message && r.IsOwn);
        if (show) NotFriendText.Text = L.T("{name} isn’t in your friends. Be careful with messages from people you don’t know.", ("name", OpenDirect!.Value.Name));
        NotFriendBar.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
    }
}
