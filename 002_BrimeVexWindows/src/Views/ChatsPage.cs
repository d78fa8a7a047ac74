/*
 * Part of the chat page that holds its per-session state and routes the secondary screens for new
 * chats, groups, communities, channels and broadcast lists. Each screen is an overlay page handed
 * to Push, which selects the Chats rail and wires the page's Closed event to a caller-supplied
 * back action, so closing a nested page returns to its parent screen. Helpers for broadcasts,
 * starred messages, GIF search and quick replies are built lazily from the engine on first use, so
 * _engine must be set before they are touched. Two dialog helpers and ResetExtras, which clears
 * composer extras, support the rest of the class.
 */
using System.ComponentModel;
using System.Net.Http;
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Microsoft.UI.Windowing;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;
using Windows.Media.Capture;
using Windows.Media.Playback;

namespace BrimeVex.Windows.Views;

public sealed partial class ChatsPage : Page
{
    Broadcasts? _broadcasts;
    Starred? _starred;
    Gifs? _gifs;
    QuickReplies? _quick;
    (string Id, string Sender, string Body, string Html)? _privateQuote;
    Flyout? _emojiFlyout;
    int _gifSearchId;
    MediaCapture? _recorder;
    string? _recordPath;
    DateTime _recordStart;
    DispatcherTimer? _recordTimer;
    Border? _suggest;
    StackPanel? _suggestList;
    Border? _selectBar;
    TextBlock? _selectCount;
    CancellationTokenSource? _infoCts;

    bool _canEdit;
    bool _canInvite;
    bool _canKick;
    bool _canAdmin;
    long _myLevel;

    ChatLists? _chatLists;
    bool _showArchived;
    StackPanel? _chips;
    Button? _archivedEntry;

    MessageRow? _replyTo;
    MessageRow? _editing;
    bool _loadingOlder;
    Conversation? _atStart; // room whose visible history has reached its beginning

    MediaPlayer? _voice;
    MessageSearch? _messageSearch;

    ScrollViewer? _hitsScroll;
    StackPanel? _hitsPanel;
    CancellationTokenSource? _searchCts;
    (string Room, string Id)? _pendingFocus;
    Business? _biz;
    RoomBusiness? _roomBusiness;
    bool _quickWanted;

    /// <summary>
    /// null! only silences the nullable warning; the methods here dereference these four fields
    /// directly, so they must be assigned before any of them runs.
    /// </summary>
    BrimeVex.Windows.Services.ChatEngine _engine = null!;
    ChatList _list = null!;
    FriendList _friends = null!;
    Privacy _privacy = null!;
    CancellationTokenSource? _presenceLoop;
    Conversation? _open;
    ChatRow? _openRow;
    DateTime _lastTyping;
    Action? _wallpaperChanged;
    TypedEventHandler<AppWindow, AppWindowChangedEventArgs>? _appWindowChanged;
    bool _left;
    bool _showLocked;
    bool _updateReady;
    bool _settingClose;
    string? _accountName;
    string? _accountHandle;

    string? _aboutFor;
    string? _about;
    const string AboutField = "com.brimevex.about";

    ChatRow? _titleRow;
    PropertyChangedEventHandler? _titleHandler;

    /// <summary>
    /// Created on first access and cached, so every broadcast screen below works against the same
    /// Broadcasts instance.
    /// </summary>
    Broadcasts BroadcastsFor => _broadcasts ?? (_broadcasts = new Broadcasts(_engine, _list, _friends));

    void ShowNewMenu(FrameworkElement anchor)
    {
        // Local factory: builds a menu item whose Click runs the given action.
        MenuFlyoutItem Item(string text, string glyph, Action go)
        {
            var item = new MenuFlyoutItem
            {
                Text = text,
                Icon = new FontIcon { Glyph = glyph }
            };
            item.Click += (_, _) => go();
            return item;
        }
        // The flyout is built inline and shown at the anchor; no reference to it is kept.
        new MenuFlyout
        {
            Items =
            {
                Item(L.T("New chat"), "\uE70F", ShowNewChat),
                Item(L.T("New group"), "\uE902", () => ShowNewGroup(null)),
                Item(L.T("New community"), "\uE80F", () => ShowNewSpace(false)),
                Item(L.T("New channel"), "\uE789", () => ShowNewSpace(true)),
                Item(L.T("New broadcast"), "\uE724", ShowNewBroadcast),
                new MenuFlyoutSeparator(),
                Item(L.T("Communities"), "\uE80F", ShowCommunities),
                Item(L.T("Broadcast lists"), "\uE724", ShowBroadcasts),
            }
        }.ShowAt(anchor);
    }

    /// <summary>Everything the old windows did becomes a pushed page with a way back.</summary>
    void Push(OverlayPage page, Action? back = null)
    {
        // Selects Chats and clears the other three rail buttons, whichever tab was active before
        // the push.
        ChatsRail.IsChecked = true;
        FriendsRail.IsChecked = false;
        StatusRail.IsChecked = false;
        SettingsRail.IsChecked = false;
        // With no back action, closing returns to the chats section through ShowSection(false).
        // With one, closing re-shows a parent screen; for example, ShowCommunity passes
        // ShowCommunities, so closing a community returns to the communities list.
        page.Closed += () =>
        {
            if (back is not null) back();
            else ShowSection(false);
        };
        ShowOverlay(page);
    }

    void ShowNewGroup(string? communityId)
    {
        // LoadAsync is not awaited, so the friend list loads in the background while the view is
        // built.
        _friends.LoadAsync();
        var view = new NewGroupView(_engine, _list, _friends, communityId);
        view.Created += OpenRoomWhenListed;
        // Back leads to the communities list only when the group is being created inside a
        // community; otherwise closing returns to chats.
        Push(view, communityId is null ? null : (Action)ShowCommunities);
    }

    void ShowNewSpace(bool channel)
    {
        var view = new NewSpaceView(_engine, channel);
        // A new channel is opened as a room once it is listed. A new community instead returns to
        // the communities list.
        view.Created += (id, isChannel) =>
        {
            if (isChannel) OpenRoomWhenListed(id);
            else ShowCommunities();
        };
        Push(view);
    }

    void ShowCommunities()
    {
        var view = new CommunitiesView(_list);
        view.NewCommunity += () => ShowNewSpace(false);
        view.OpenCommunity += ShowCommunity;
        Push(view);
    }

    void ShowCommunity(SpaceData space)
    {
        _friends.LoadAsync();
        var view = new CommunityView(_engine, _list, _friends, space);
        view.OpenRoom += OpenRoomWhenListed;
        view.NewGroupIn += ShowNewGroup;
        // Any page a community pushes comes back to the same community on close, and the community
        // is rebuilt as a new CommunityView.
        view.ShowPage += page => Push((OverlayPage)page, () => ShowCommunity(space));
        Push(view, ShowCommunities);
    }

    void ShowNewBroadcast()
    {
        _friends.LoadAsync();
        var view = new BroadcastEditView(BroadcastsFor, _list, _friends);
        view.Saved += ShowBroadcasts;
        Push(view);
    }

    void ShowBroadcasts()
    {
        var view = new BroadcastsView(BroadcastsFor);
        view.New += ShowNewBroadcast;
        view.Open += ShowBroadcast;
        Push(view);
    }

    void ShowBroadcast(BroadcastList list)
    {
        _friends.LoadAsync();
        var view = new BroadcastView(BroadcastsFor, list);
        // Editing an existing list: a save goes to all broadcast lists, but closing the editor
        // without saving returns to this list's view.
        view.Edit += l =>
        {
            var editor = new BroadcastEditView(BroadcastsFor, _list, _friends, l);
            editor.Saved += ShowBroadcasts;
            Push(editor, () => ShowBroadcast(l));
        };
        Push(view, ShowBroadcasts);
    }

    /// <summary>
    /// Starred messages and quick replies are keyed by the signed-in user's id. GIF search reuses
    /// the engine's client.
    /// </summary>
    Starred Stars => _starred ?? (_starred = new Starred(_engine.UserId));
    Gifs GifApi => _gifs ?? (_gifs = new Gifs(_engine.Client));
    QuickReplies Quick => _quick ?? (_quick = new QuickReplies(_engine.UserId));

    static Button Flat(object content, double size = 14) => new()
    {
        Content = content,
        HorizontalAlignment = HorizontalAlignment.Stretch,
        HorizontalContentAlignment = HorizontalAlignment.Left,
        Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
        BorderThickness = new Thickness(0),
        FontSize = size
    };

    static TextBlock Muted(string text, double size = 12) => new()
    {
        Text = text,
        FontSize = size,
        TextWrapping = TextWrapping.Wrap,
        Foreground = (Brush)Application.Current.Resources["KxTextSecondary"]
    };

    /// <summary>
    /// Returns true only when the primary button is chosen. Cancel or any other dismissal yields
    /// false. tweak can adjust the dialog before it is shown.
    /// </summary>
    async Task<bool> AskAsync(string title, UIElement content, string primary,
        bool primaryEnabled = true, Action<ContentDialog>? tweak = null)
    {
        var dialog = new ContentDialog
        {
            Title = title,
            Content = content,
            PrimaryButtonText = primary,
            SecondaryButtonText = L.T("Cancel"),
            DefaultButton = ContentDialogButton.Primary,
            IsPrimaryButtonEnabled = primaryEnabled,
            XamlRoot = XamlRoot
        };
        tweak?.Invoke(dialog);
        return await dialog.ShowAsync() == ContentDialogResult.Primary;
    }

    /// <summary>
    /// Single Close button; the result is ignored because there is nothing to decide.
    /// </summary>
    async Task InfoDialogAsync(string title, UIElement content)
    {
        var dialog = new ContentDialog
        {
            Title = title,
            Content = content,
            CloseButtonText = L.T("Close"),
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot
        };
        await dialog.ShowAsync();
    }

    /// <summary>
    /// Clears composer extras, such as a pending private quote and collected mentions, before the
    /// composer is reused.
    /// </summary>
    void ResetExtras()
    {
        _privateQuote = null;
        _mentions.Clear();
        if (_suggest is not null) _suggest.Visibility = Visibility.Collapsed;
        // Leaves selection mode only if its bar was ever created.
        if (_selectBar is not null) EndSelect();
        // The stop is started without awaiting; the returned task is discarded.
        if (_recorder is not null) _ = StopRecordingAsync(false);
    }
}
