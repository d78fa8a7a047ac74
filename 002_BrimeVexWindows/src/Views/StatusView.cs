/*
 * Shows contacts' recent status posts, plays one contact's posts in a timed viewer, sends replies
 * and reactions to them, and posts the user's own text, photo or video status. On load, Refresh
 * builds the list from the chat list's statuses, and the user's own status room is looked up and
 * its members synced. Picking an item runs WatchAsync, which opens a Conversation, filters its
 * rows with Posts and hands them to Show; the timer then calls Next until the index runs past the
 * end and the viewer closes. _watching, _posts and _index are shared by every handler. Async work
 * checks them again after each await, so results from a status the user has already left are
 * dropped.
 */
using System.ComponentModel;
using Windows.Storage.Pickers;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using WinRT.Interop;
using uniffi.matrix_sdk_ffi;
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;

namespace BrimeVex.Windows.Views;

sealed partial class StatusView : UserControl
{
    /// <summary>
    /// Seconds a non-video post stays on screen. It is also the timer interval, so each restart of
    /// the timer gives the current post the full time.
    /// </summary>
    const int ShowSeconds = 6;

    readonly ChatEngine _engine;
    readonly ChatList _chats;
    readonly FriendList _friends;
    readonly StatusRooms _rooms;
    /// <summary>
    /// Each tick advances to the next post. The timer is only started while the window is focused
    /// and the post is not a video.
    /// </summary>
    readonly DispatcherTimer _timer = new() { Interval = TimeSpan.FromSeconds(ShowSeconds) };

    /// <summary>
    /// The Conversation open in the viewer, or null when nothing is being watched. After an await,
    /// WatchAsync compares it with its own local copy to tell whether a newer watch has replaced
    /// it.
    /// </summary>
    Conversation? _watching;
    string _watchingRoom = "";
    string _watchingName = "";
    /// <summary>
    /// Posts of the watched status, oldest first. _index may equal _posts.Count, and Show treats
    /// that as past the end and closes the viewer.
    /// </summary>
    List<MessageRow> _posts = [];
    int _index;
    /// <summary>
    /// Room id of the user's own status room. It stays null until MineAsync finds the room or
    /// PostAsync creates it.
    /// </summary>
    string? _mine;
    /// <summary>
    /// Stops a second reply from starting while one is in flight, for example Enter pressed and
    /// then the Send button clicked.
    /// </summary>
    bool _replying;

    public StatusView(ChatEngine engine, ChatList chats, FriendList friends)
    {
        _engine = engine; _chats = chats; _friends = friends;
        _rooms = new StatusRooms(engine);
        InitializeComponent();

        _timer.Tick += (_, _) => Next();
        // Subscriptions are added on Loaded and removed on Unloaded, so a view that is loaded
        // again does not handle each event twice.
        Loaded += (_, _) => { _chats.StatusesChanged += Refresh; if (App.Window is { } w) w.Activated += OnWindowActivated; };
        Unloaded += async (_, _) =>
        {
            if (App.Window is { } w) w.Activated -= OnWindowActivated;
            _chats.StatusesChanged -= Refresh;
            _timer.Stop();
            await StopWatchingAsync();
        };

        // Refresh runs before the own room id is known and again after it. The list filter also
        // drops statuses owned by the current user, so the own room stays out of the list during
        // the first pass.
        Loaded += async (_, _) =>
        {
            Refresh();
            try
            {
                _mine = await _rooms.MineAsync();               // local only, never makes a room
                Refresh();
                if (_mine != null
                    && await _friends.EnsureLoadedAsync())     // join for real only once friends are read,
                {                                              // or everyone gets removed behind your back
                    // The audience is worked out from the friend ids and then applied as the
                    // member set of the own status room.
                    var audience = await _rooms.AudienceAsync(_friends.Entries.Select(f => f.Id));
                    await _rooms.SyncMembersAsync(_mine, audience);
                }
            }
            catch (Exception ex) { Log.Write("Reading my status failed: " + ex.Message); }
        };
    }

    void Refresh()
    {
        // The cutoff is the current time minus the status lifetime, in Unix milliseconds. A status
        // counts only if its LastTs is strictly greater than the cutoff.
        var now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        var cutoff = (ulong)(now - (long)StatusRooms.Lifetime.TotalMilliseconds);
        var seen = StatusRooms.ReadSeen(_engine.UserId);

        // The own-status subtitle shows the time of the latest own update, but only while that
        // update is newer than the cutoff.
        var mine = _chats.Statuses.FirstOrDefault(s => s.RoomId == _mine);
        MySub.Text = mine is { LastTs: var ts } && ts > cutoff
            ? Format.ListTime(ts)
            : L.T("Tap to add a status update");

        // The list excludes the own room by id and by owner, invites and expired statuses. A
        // status is unseen when it has no seen mark or its mark is older than LastTs. Unseen items
        // sort first, then newest first.
        StatusList.ItemsSource = _chats.Statuses
            .Where(s => s.RoomId != _mine && s.OwnerId != _engine.UserId && !s.Invite && s.LastTs > cutoff)
            .Select(s => new StatusItem
            {
                RoomId = s.RoomId, Name = s.OwnerName, LastTs = s.LastTs,
                Time = Format.ListTime(s.LastTs),
                Unseen = !seen.TryGetValue(s.RoomId, out var t) || t < s.LastTs
            })
            .OrderByDescending(s => s.Unseen).ThenByDescending(s => s.LastTs).ToList();
    }

    void StatusList_ItemClick(object sender, ItemClickEventArgs e)
    {
        if (e.ClickedItem is StatusItem item) _ = WatchAsync(item.RoomId, item.Name);
    }

    void MyStatus_Tapped(object? sender, Microsoft.UI.Xaml.Input.TappedRoutedEventArgs e)
    {
        // With no own room yet, tapping the own-status row opens the text composer instead of the
        // viewer.
        if (_mine == null) { AddText_Click(sender, e); return; }
        _ = WatchAsync(_mine, L.T("My status"), own: true);
    }

    async Task StopWatchingAsync()
    {
        // _watching is cleared before the dispose is awaited, so any WatchAsync still running sees
        // the change at its next check and stops.
        _timer.Stop();
        var old = _watching;
        _watching = null;
        if (old != null) await old.DisposeAsync();
    }

    async Task WatchAsync(string roomId, string name, bool own = false)
    {
        await StopWatchingAsync();
        // An unknown room id returns with the previous viewer already stopped.
        if (_chats.Room(roomId) is not { } room) return;

        ErrorText.Visibility = Visibility.Collapsed;
        EmptyText.Text = L.T("Opening...");
        EmptyText.Visibility = Visibility.Visible;
        ShowNothing();

        var convo = new Conversation(_engine, DispatcherQueue, room, isGroup: false) { Privacy = _engine.Privacy };
        _watching = convo;
        _watchingRoom = roomId;
        _watchingName = name;
        // The loop waits at most 12 × 250 ms = 3 s. Even when posts appear at the first check, it
        // breaks only at i = 3, after 1 s, which leaves time for a late item to arrive.
        _index = 0;
        try
        {
            await convo.OpenAsync();
            // One late item can arrive but be hidden by timeline filtering. Wait briefly, then stop.
            for (var i = 0; i < 12; i++)
            {
                await Task.Delay(250);
                // Another watch has started; that one now owns the viewer, so this one leaves the
                // UI alone.
                if (_watching != convo) return;
                if (Posts(convo).Count > 0 && i >= 3) break;
            }
        }
        catch (Exception ex) { Log.Write("Opening a status failed: " + ex.Message); }
        if (_watching != convo) return;

        _posts = Posts(convo);
        // With no posts, Show is never called and only the empty message is shown.
        if (_posts.Count == 0) { EmptyText.Text = L.T("No updates in the last 24 hours"); return; }

        // Start your own status at the oldest update. Other contacts resume after your last view.
        var seen = StatusRooms.ReadSeen(_engine.UserId);
        seen.TryGetValue(roomId, out var mark);
        // FindIndex gives the first post newer than the seen mark. For posts at 10, 20 and 30 with
        // a mark of 20 it returns 2. A mark of 30 gives -1, which Math.Max turns into 0, so a
        // fully seen status replays from the start. With no mark, mark keeps its default of 0, and
        // because Posts requires Ts > 0 this yields index 0.
        _index = own ? 0 : Math.Max(0, _posts.FindIndex(p => p.Ts > mark));
        Show();
    }

    /// <summary>
    /// Keeps only plain, undeleted, non-contact messages with a timestamp inside the lifetime that
    /// are an image, a video or non-empty text, sorted oldest first. The cutoff is taken from the
    /// current time on every call.
    /// </summary>
    static List<MessageRow> Posts(Conversation c)
    {
        var cutoff = (ulong)(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() - (long)StatusRooms.Lifetime.TotalMilliseconds);
        return [.. c.Rows.Where(r => r is
        {
            Kind: MessageRow.Kinds.Message, Deleted: false, Contact: null, Ts: > 0
        } && r.Ts > cutoff &&
            (r.Media is MediaKind.Image or MediaKind.Video ||
             (r.Media == MediaKind.None && r.Text.Length > 0))).OrderBy(r => r.Ts)];
    }

    /// <summary>
    /// Clears the viewer's parts but leaves EmptyText and ErrorText to the caller.
    /// </summary>
    void ShowNothing()
    {
        ReplyPanel.Visibility = SeenText.Visibility = Visibility.Collapsed;
        PostText.Text = "";
        PostImage.Source = null;
        TextBackground.Visibility = Visibility.Collapsed;
        Bars.Children.Clear();
        WhoText.Text = WhenText.Text = "";
        PrevButton.Visibility = NextButton.Visibility = Visibility.Collapsed;
    }

    void Show()
    {
        if (_index >= _posts.Count) { _ = CloseViewerAsync(); return; }
        var post = _posts[_index];
        EmptyText.Visibility = Visibility.Collapsed;
        PrevButton.Visibility = NextButton.Visibility = Visibility.Visible;

        Bars.Children.Clear();
        // Splits the width left after fixed offsets of 380 and 32 and a 4 px gap between bars. For
        // ActualWidth 1000 and 5 posts, (1000 − 380 − 32 − 16) / 5 = 114.4. Each bar is at least
        // 10 wide.
        var width = Math.Max(10, (ActualWidth - 380 - 32 - 4 * (_posts.Count - 1)) / _posts.Count);
        for (var i = 0; i < _posts.Count; i++)
            Bars.Children.Add(new Border
            {
                Width = width, Height = 3, CornerRadius = new(2),
                Background = new SolidColorBrush(i <= _index ? Colors.White : ColorHelper.FromArgb(90, 255, 255, 255))
            });

        WhoText.Text = _watchingName;
        WhenText.Text = Format.ListTime(post.Ts);
        if (post.Media == MediaKind.None)
        {
            PostImage.Source = null;
            PostText.Text = post.Text;
            // StatusBg is read as "#RRGGBB": substrings at 1, 3 and 5 give the red, green and blue
            // bytes. A fixed value is used when it is null.
            var hex = post.StatusBg ?? "#2563eb";
            TextBackground.Background = new SolidColorBrush(ColorHelper.FromArgb(255,
                Convert.ToByte(hex.Substring(1, 2), 16), Convert.ToByte(hex.Substring(3, 2), 16),
                Convert.ToByte(hex.Substring(5, 2), 16)));
            TextBackground.Visibility = Visibility.Visible;
            PostText.Visibility = Visibility.Visible;
        }
        else
        {
            TextBackground.Visibility = Visibility.Collapsed;
            PostText.Text = post.Text;
            PostText.FontSize = 20;
            PostText.VerticalAlignment = VerticalAlignment.Bottom;
            PostImage.Source = post.Picture;
            // The picture may still be loading. The handler sets the image when Picture changes,
            // but only if this same post is still the one on screen.
            if (post.Picture == null)
            {
                void pictureLoaded(object? _, PropertyChangedEventArgs args)
                {
                    if (args.PropertyName == nameof(post.Picture) && _posts.Count > _index
                        && ReferenceEquals(_posts[_index], post))
                        PostImage.Source = post.Picture;
                }
                post.PropertyChanged += pictureLoaded;
            }
        }
        // Keep captions positioned over the image, but give text-only posts a balanced caption.
        if (post.Media == MediaKind.None)
        {
            // PostText is reused for every post. Text posts set size and alignment here, after the
            // media branch, so every post sets both properties.
            PostText.FontSize = 34;
            PostText.VerticalAlignment = VerticalAlignment.Center;
        }
        // Video posts never auto-advance; a tap on the viewer opens them. Other posts restart the
        // timer, but only when the window is in front. Otherwise OnWindowActivated starts it
        // later.
        if (post.Media == MediaKind.Video)
        {
            _timer.Stop();
            WhenText.Text += L.T("  ·  click to play");
        }
        else
        {
            _timer.Stop();
            if (WindowInFront) _timer.Start();
        }
        ShowReplyOrSeen(post);
        MarkCurrentSeen(post);
    }

    static bool WindowInFront => App.Window?.IsFocused == true;

    void MarkCurrentSeen(MessageRow post)
    {
        // Own posts are never marked seen. Posts shown while the window is unfocused are marked
        // when it is activated again. MarkReadAsync is not awaited.
        if (post.SenderId == _engine.UserId || !WindowInFront) return;
        StatusRooms.MarkSeen(_engine.UserId, _watchingRoom, post.Ts);
        _watching?.MarkReadAsync();
        Refresh();
    }

    void OnWindowActivated(object sender, WindowActivatedEventArgs args)
    {
        // Deactivation pauses the timer. Activation marks the current post seen, which was skipped
        // while the window was unfocused. It restarts the timer unless the post is a video or the
        // reply box has focus.
        DispatcherQueue.TryEnqueue(() =>
        {
            if (_watching == null || _index >= _posts.Count) return;
            if (args.WindowActivationState == WindowActivationState.Deactivated)
            {
                _timer.Stop();
                return;
            }
            var post = _posts[_index];
            MarkCurrentSeen(post);
            if (post.Media != MediaKind.Video && ReplyBox.FocusState == FocusState.Unfocused)
            {
                _timer.Stop();
                _timer.Start();
            }
        });
    }

    /// <summary>
    /// Can move _index to _posts.Count, which makes Show close the viewer.
    /// </summary>
    void Next() { _index++; Show(); }

    void Viewer_Tapped(object? sender, Microsoft.UI.Xaml.Input.TappedRoutedEventArgs _)
    {
        if (_watching != null && _index < _posts.Count && _posts[_index].Media == MediaKind.Video)
            ChatsPage.Current?.OpenMedia(_posts[_index]);
    }
    void Next_Click(object sender, RoutedEventArgs _) => Next();
    /// <summary>
    /// Going back stops at the first post. Show then restarts the timer and marks that post seen
    /// again.
    /// </summary>
    void Prev_Click(object sender, RoutedEventArgs _) { _index = Math.Max(0, _index - 1); Show(); }

    async Task CloseViewerAsync()
    {
        await StopWatchingAsync();
        ShowNothing();
        EmptyText.Text = L.T("Choose a status to watch");
        EmptyText.Visibility = Visibility.Visible;
    }

    void ShowReplyOrSeen(MessageRow post)
    {
        // Others' posts get the reply panel; own posts get the list of viewers instead.
        var mine = post.SenderId == _engine.UserId;
        ReplyPanel.Visibility = mine ? Visibility.Collapsed : Visibility.Visible;
        SeenText.Visibility = mine ? Visibility.Visible : Visibility.Collapsed;
        ReplyNote.Text = "";
        ReplyBox.Text = "";

        // The reaction buttons are built once and reused for every post. SendReplyAsync reads
        // _posts[_index] when clicked, so a reaction goes to the post on screen at that moment.
        if (ReactionRow.Children.Count == 0) foreach (var emoji in StatusRooms.Reactions)
        {
            var button = new Button
            {
                Content = emoji,
                FontSize = 22,
                Padding = new(8, 2, 8, 2),
                Background = new SolidColorBrush(ColorHelper.FromArgb(85, 0, 0, 0)),
                BorderThickness = new(0)
            };
            AutomationProperties.SetName(button, L.T("React {emoji}", ("emoji", emoji)));
            button.Click += (_, _) => SendReplyAsync(L.T("Reacted to your status {emoji}", ("emoji", emoji)),
                reaction: emoji);
            ReactionRow.Children.Add(button);
        }

        if (mine) _ = ShowSeenByAsync(post);
    }

    /// <summary>
    /// Reader names come from the friends list first and otherwise from a room member lookup. The
    /// lookups run one after another, and a failed or blank lookup shows as "Someone".
    /// </summary>
    async Task ShowSeenByAsync(MessageRow post)
    {
        SeenText.Text = "";
        var readers = post.Readers;
        if (readers.Count == 0) { SeenText.Text = L.T("👁  No views yet"); return; }

        var names = new List<string>();
        var room = _chats.Room(_watchingRoom);
        foreach (var id in readers)
        {
            // Names from the friends list do not require a room member fetch.
            var known = _friends.Entries.FirstOrDefault(f => f.Id == id).E?.Name;
            var name = string.IsNullOrWhiteSpace(known) ? null : known;
            try { if (name == null && room != null) name = await room.MemberDisplayName(id); }
            catch (Exception) { }
            names.Add(string.IsNullOrWhiteSpace(name) ? L.T("Someone") : name);
        }
        // Do not show names from the previous status if the viewer moved before the lookup finished.
        if (_index < _posts.Count && ReferenceEquals(_posts[_index], post))
            SeenText.Text = L.T("👁  Seen by {names}", ("names", string.Join(", ", names)));
    }

    /// <summary>
    /// Focus in the reply box pauses playback. Losing focus resumes it under the same conditions
    /// used by Show.
    /// </summary>
    void ReplyBox_GotFocus(object sender, RoutedEventArgs e) => _timer.Stop();
    void ReplyBox_LostFocus(object sender, RoutedEventArgs e)
    {
        if (_watching != null && _index < _posts.Count && _posts[_index].Media != MediaKind.Video
            && WindowInFront)
        { _timer.Stop(); _timer.Start(); }
    }

    void ReplyBox_KeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e)
    {
        if (e.Key == global::Windows.System.VirtualKey.Enter) _ = SendReplyAsync(ReplyBox.Text);
    }

    void SendReply_Click(object sender, RoutedEventArgs e) => _ = SendReplyAsync(ReplyBox.Text);

    async Task SendReplyAsync(string? body, string? reaction = null)
    {
        // Blank text, no open viewer, a viewer past the end or a send already in flight all return
        // without doing anything.
        if (_replying || _watching == null || _index >= _posts.Count || string.IsNullOrWhiteSpace(body)) return;
        var post = _posts[_index];
        // Posts with an empty sender or from the user get no reply.
        if (post.SenderId.Length == 0 || post.SenderId == _engine.UserId) return;
        _replying = true;
        _timer.Stop();
        try
        {
            var kind = post.Media == MediaKind.Video ? "video" : post.Media == MediaKind.Image ? "image" : "text";
            var previewText = post.Text.Length > 0 ? post.Text : null;
            // The quote carries the post kind, its text, the background only for text posts, and
            // the reaction if any.
            var quote = new StatusQuote(kind, previewText, kind == "text" ? post.StatusBg : null, reaction);

            var roomId = await _chats.RoomWithAsync(post.SenderId);
            Room? room = null;
            // After RoomWithAsync returns the id, the room is polled up to 30 × 500 ms = 15 s
            // before the send gives up.
            for (var i = 0; i < 30 && (room = _chats.Room(roomId)) == null; i++) await Task.Delay(500);
            if (room == null) throw new InvalidOperationException("the chat hasn't arrived yet");

            // A separate Conversation on the direct chat carries the reply, and it is disposed
            // even if the send fails.
            var chat = new Conversation(_engine, DispatcherQueue, room, isGroup: false);
            try
            {
                await chat.OpenAsync();
                await chat.SendStatusReplyAsync(body, quote);
            }
            finally { await chat.DisposeAsync(); }

            ReplyBox.Text = "";
            ReplyNote.Text = reaction != null ? L.T("Reaction sent") : L.T("Reply sent");
        }
        catch (Exception ex)
        {
            Log.Write("Replying to a status failed: " + ex.Message);
            ReplyNote.Text = L.T("Couldn’t send. Please try again.");
        }
        finally { _replying = false; }
        // The confirmation stays for 2.5 s and is then cleared.
        await Task.Delay(2500);
        ReplyNote.Text = "";
        // Resume only if focus didn't return to the field while the confirmation was visible.
        if (_watching != null && _index < _posts.Count && _posts[_index].Media != MediaKind.Video
            && ReplyBox.FocusState == FocusState.Unfocused)
        { _timer.Stop(); _timer.Start(); }
    }

    void StatusPrivacy_Click(object sender, RoutedEventArgs e)
    {
        // Swaps this view's content for the privacy view and puts the previous content back when
        // that view closes.
        var home = Content;
        var privacy = new StatusPrivacyView(_engine, _friends);
        privacy.Closed += () => Content = home;
        Content = privacy;
    }

    async void AddText_Click(object? _, RoutedEventArgs? e)
    {
        var input = new TextBox { PlaceholderText = L.T("Type a status"), AcceptsReturn = true, TextWrapping = TextWrapping.Wrap, MinHeight = 120, MaxLength = 700 };
        // The composer starts with the first colour. Swatch clicks change both the chosen colour
        // and the preview. Nothing is posted unless Post is pressed with non-blank text, which is
        // capped at 700 characters.
        var color = StatusRooms.Colors[0];
        var preview = new Border { Padding = new Thickness(12), CornerRadius = new CornerRadius(10), Child = input };
        void paint(string c) => preview.Background = new SolidColorBrush(ColorHelper.FromArgb(255,
            Convert.ToByte(c.Substring(1, 2), 16), Convert.ToByte(c.Substring(3, 2), 16), Convert.ToByte(c.Substring(5, 2), 16)));
        paint(color);

        var swatches = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        foreach (var c in StatusRooms.Colors)
        {
            var swatch = new Button { Width = 28, Height = 28, CornerRadius = new CornerRadius(14), Padding = new Thickness(0), Background = new SolidColorBrush(ColorHelper.FromArgb(255, Convert.ToByte(c.Substring(1, 2), 16), Convert.ToByte(c.Substring(3, 2), 16), Convert.ToByte(c.Substring(5, 2), 16))) };
            AutomationProperties.SetName(swatch, L.T("Color {c}", ("c", c)));
            swatch.Click += (_, _) => { color = c; paint(c); };
            swatches.Children.Add(swatch);
        }

        var dialog = new ContentDialog { XamlRoot = XamlRoot, Title = L.T("New status"), Content = new StackPanel { Spacing = 12, Width = 420, Children = { preview, swatches } }, PrimaryButtonText = L.T("Post"), CloseButtonText = L.T("Cancel"), DefaultButton = ContentDialogButton.Primary };
        if (await dialog.ShowAsync() != ContentDialogResult.Primary || string.IsNullOrWhiteSpace(input.Text)) return;
        await PostAsync(c => c.SendStatusTextAsync(input.Text, color));
    }

    async void AddPhoto_Click(object? _, RoutedEventArgs? e)
    {
        var picker = new FileOpenPicker { SuggestedStartLocation = PickerLocationId.PicturesLibrary };
        foreach (var type in Attachments.ImageTypes.Concat(Attachments.VideoTypes)) picker.FileTypeFilter.Add(type);
        // Desktop WinUI pickers need the owner window handle before they can open.
        InitializeWithWindow.Initialize(picker, WindowNative.GetWindowHandle(App.Window));
        var file = await picker.PickSingleFileAsync();
        if (file == null) return;
        ErrorText.Visibility = Visibility.Collapsed;
        // Check the video length before posting, so an over-long video is refused without touching anything.
        if (Attachments.KindOf(file.Path) == MediaKind.Video)
            if ((await Attachments.PrepareAsync(file.Path)).Duration is { } span && span.TotalMilliseconds > 60500)
            { ErrorText.Text = L.T("A video status can be up to 60 seconds. Pick a shorter one."); ErrorText.Visibility = Visibility.Visible; return; }
        await PostAsync(c => c.SendMediaAsync(file.Path, null));
    }

    /// <summary>
    /// Posting needs the friends list, because EnsureMineAsync receives the friend ids and sets
    /// _mine. A new room is polled up to 40 × 500 ms = 20 s. The posting Conversation is always
    /// disposed. Refresh runs even after a failure, so the own-status subtitle reflects whatever
    /// was posted.
    /// </summary>
    async Task PostAsync(Func<Conversation, Task> send)
    {
        ErrorText.Visibility = Visibility.Collapsed;
        Conversation? posting = null;
        try
        {
            if (!await _friends.EnsureLoadedAsync())
                throw new InvalidOperationException("your friends list hasn't loaded");
            _mine = await _rooms.EnsureMineAsync([.. _friends.Entries.Select(f => f.Id)]);
            Room? room = null;
            // A newly made room may take a moment to arrive, so wait for it
            // before the first post rather than failing right away.
            for (var i = 0; i < 40 && (room = _chats.Room(_mine)) == null; i++) await Task.Delay(500);
            if (room == null) throw new InvalidOperationException("your status room hasn't arrived yet");
            posting = new Conversation(_engine, DispatcherQueue, room, isGroup: false);
            await posting.OpenAsync(); await send(posting);
        }
        catch (Exception ex) { Log.Write("Posting a status failed: " + ex.Message); ErrorText.Text = L.T("Your status didn't post. Please try again."); ErrorText.Visibility = Visibility.Visible; }
        finally { if (posting != null) await posting.DisposeAsync(); }
        Refresh();
    }
}
