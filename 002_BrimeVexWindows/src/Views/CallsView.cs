/*
 * The Calls tab shows the signed-in user's call history and the call links they have made. It also
 * lets them create a link, turn one off or join one. Two pages take turns in one root grid through
 * Set. The history page is tagged "history", so log and lock changes redraw it only while it is
 * the one on screen. The links page is rebuilt whole by Render from _myLinks, _busy and _copied,
 * and each action changes those and then calls Render. Joining runs from a paste dialog to a
 * preview, then the join, a wait for the room, and CallWindow.
 */
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using uniffi.matrix_sdk_ffi;
using Windows.ApplicationModel.DataTransfer;
using Windows.System;

namespace BrimeVex.Windows.Views;

internal sealed partial class CallsView : UserControl
{
    /// <summary>
    /// The engine gives the user id that keys the call log, and it is handed on to CallLinks and
    /// CallWindow.
    /// </summary>
    readonly ChatEngine _engine;
    readonly ChatList _list;
    readonly CallLinks _links;
    /// <summary>
    /// Holds exactly one page at a time, because Set clears it before adding the next.
    /// </summary>
    readonly Grid _root = new() { Background = Ui.B("KxBackground") };

    /// <summary>
    /// True while a create or turn-off request is running. Render reads it to disable those
    /// buttons, so a second request can't start on top of the first.
    /// </summary>
    bool _busy;
    /// <summary>
    /// Null means the links are still loading and Render shows a ring. An empty list means there
    /// are none, or loading failed.
    /// </summary>
    List<CallLinkEntry>? _myLinks;
    /// <summary>
    /// RoomId of the link copied or made last. That row shows "Copied" in place of its URL until
    /// another link is copied.
    /// </summary>
    string _copied = "";

    /// <summary>
    /// Raised with a room id when a history row whose chat still exists is tapped.
    /// </summary>
    public event Action<string>? OpenRoom;

    public CallsView(ChatEngine engine, ChatList list)
    {
        _engine = engine;
        _list = list;
        _links = new CallLinks(engine);
        Content = _root;
        ShowHistory();

        // A call that ends is filed by the window that was in it, this page can be open by
        // then. Re-read on either change, both hand the work back to the UI thread.
        CallLog.Changed += OnLogChanged;
        _list.LockedChanged += OnLogChanged;
        // Both handlers come off when the control unloads, so the log and the chat list stop
        // calling into a view that has left the tree.
        Unloaded += (_, _) => { CallLog.Changed -= OnLogChanged; _list.LockedChanged -= OnLogChanged; };
    }

    void OnLogChanged() => DispatcherQueue.TryEnqueue(() =>
    {
        // Only the history page is redrawn. If the links page is showing, a log change leaves it
        // as it is, and it is not swapped out under the user.
        if ((_root.Children.FirstOrDefault() as FrameworkElement)?.Tag is "history") ShowHistory();
    });

    void Set(FrameworkElement page)
    {
        _root.Children.Clear();
        _root.Children.Add(page);
    }

    /// <summary>
    /// Returns null for a missing value or anything under one second. It rounds to whole seconds
    /// and adds an hour field only when needed: 3_725_400 ms gives s = 3725, h = 1 and "1:02:05",
    /// 65_000 ms gives "1:05", and 999 ms gives null.
    /// </summary>
    static string? Duration(long? ms)
    {
        if (ms is not { } m || m < 1_000) return null;
        var s = (int)Math.Round(m / 1000.0);
        var h = s / 3600;
        return h > 0 ? $"{h}:{s % 3600 / 60:00}:{s % 60:00}" : $"{s % 3600 / 60}:{s % 60:00}";
    }

    /// <summary>
    /// Builds the page fresh on each call, so a redraw picks up new entries, locks and chat names.
    /// </summary>
    void ShowHistory()
    {
        var entries = CallLog.Read(_engine.UserId);

        // Start a call or join one, then what has already happened. A user with nothing
        // to do is stuck, so the empty state explains what this page is for.
        var stack = new StackPanel { Spacing = 0 };
        stack.Children.Add(ActionRow("\uE71B", L.T("Create call link"), () => ShowLinks()));
        stack.Children.Add(ActionRow("\uE8A7", L.T("Join a call link"), JoinFromClipboardAsync));

        if (!_list.LockedKnown)
        {
            // Until the list of locked chats is known, this page waits rather than
            // showing calls from chats that may be locked.
            stack.Children.Add(Ui.Note(L.T("Loading…")));
            var loading = Ui.Page(Ui.Heading(L.T("Calls")), stack);
            loading.Tag = "history";
            Set(loading);
            return;
        }

        // Someone else's room kept off this tab, so a call in one can't be read off a title.
        var locked = _list.LockedRows.Select(r => r.RoomId).ToHashSet();
        // Filtering happens on each redraw, so a chat that becomes locked drops its calls the next
        // time LockedChanged fires.
        var shown = entries.Where(e => !locked.Contains(e.RoomId)).ToList();

        // The empty state goes under the two action rows, so creating or joining stays reachable
        // with no history.
        if (shown.Count == 0)
        {
            var empty = stack.Children;
            var col = new StackPanel { Spacing = 8, Margin = new Thickness(0, 40, 0, 0), HorizontalAlignment = HorizontalAlignment.Center };
            col.Children.Add(new FontIcon { Glyph = "\uE717", FontSize = 40, Foreground = Ui.B("KxTextSecondary"), HorizontalAlignment = HorizontalAlignment.Center });
            col.Children.Add(new TextBlock { Text = L.T("No calls yet"), FontSize = 18, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold, Foreground = Ui.B("KxText"), HorizontalAlignment = HorizontalAlignment.Center });
            col.Children.Add(new TextBlock { Text = L.T("Calls you make, answer or miss show here. Start one from a chat with the camera or phone button."), FontSize = 14, TextWrapping = TextWrapping.Wrap, TextAlignment = TextAlignment.Center, MaxWidth = 380, Foreground = Ui.B("KxTextSecondary") });
            empty.Add(col);
        }

        // Rows appear in the order CallLog.Read returns them.
        foreach (var e in shown) stack.Children.Add(HistoryRow(e));

        // The clear button is built in both cases but collapsed when nothing is shown.
        var clear = new Button
        {
            Content = L.T("Clear call history"),
            Visibility = shown.Count == 0 ? Visibility.Collapsed : Visibility.Visible,
            Margin = new Thickness(0, 12, 0, 0),
        };
        clear.Click += async (_, _) =>
        {
            // The log for this user is cleared only after the dialog returns true.
            if (await Ui.ConfirmAsync(XamlRoot, L.T("Clear call history?"), L.T("This clears the list on this computer."), L.T("Clear")))
                CallLog.Clear(_engine.UserId);
        };
        stack.Children.Add(clear);

        var page = Ui.Page(Ui.Heading(L.T("Calls")), stack);
        page.Tag = "history";
        Set(page);
    }

    /// <summary>
    /// A round badge plus a label, and the whole row is the tap target. The transparent background
    /// makes taps on its empty space register, which a null background would not.
    /// </summary>
    Grid ActionRow(string glyph, string text, System.Action click)
    {
        var badge = new Border
        {
            Width = 46, Height = 46, CornerRadius = new CornerRadius(23),
            Background = Ui.B("KxBlue"),
            Child = new FontIcon { Glyph = glyph, FontSize = 20, Foreground = Ui.B("KxOnBlue") },
        };
        var row = new Grid { ColumnSpacing = 14, Padding = new Thickness(0, 8, 0, 8), Background = new SolidColorBrush(Colors.Transparent) };
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row.ColumnDefinitions.Add(new ColumnDefinition());
        row.Children.Add(badge);
        var title = Ui.Label(text);
        title.VerticalAlignment = VerticalAlignment.Center;
        Grid.SetColumn(title, 1);
        row.Children.Add(title);
        row.Tapped += (_, _) => click();
        // Screen readers get the same text that is shown next to the badge.
        AutomationProperties.SetName(row, text);
        return row;
    }

    Grid HistoryRow(CallEntry e)
    {
        // A call whose chat is gone cannot be called back, so there is no button for it.
        var chat = _list.Rows.FirstOrDefault(r => r.RoomId == e.RoomId);
        var name = chat?.Name ?? L.T("Chat");

        // Only "missed" turns the name and arrow red. Any kind other than "outgoing" or
        // "incoming", including an unknown one, is still labelled Missed.
        var missed = e.Kind == "missed";
        var state = e.Kind switch
        {
            "outgoing" => L.T("Outgoing"),
            "incoming" => L.T("Answered"),
            _ => L.T("Missed"),
        };
        var length = Duration(e.DurationMs);
        var when = Format.ListTime((ulong)e.Ts);

        var title = Ui.Label(name);
        if (missed) title.Foreground = Ui.B("KxRed");

        var sub = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
        // Outgoing rises, incoming falls, the two read differently at a glance.
        sub.Children.Add(new FontIcon
        {
            Glyph = e.Kind == "outgoing" ? "\uE70E" : "\uE70D",
            FontSize = 11,
            Foreground = missed ? Ui.B("KxRed") : new SolidColorBrush(Ui.StateColor("green")),
            VerticalAlignment = VerticalAlignment.Center,
        });
        // The line reads, for example, "Video · Answered · <time> · 1:05". The length and its
        // separator are left out when Duration gave null.
        sub.Children.Add(Ui.Note($"{(e.Video ? "Video" : "Voice")} · {state} · {when}{(length is null ? "" : " · " + length)}", 13));

        var text = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
        text.Children.Add(title);
        text.Children.Add(sub);

        // Collapsed when the chat is gone, in line with the rule above.
        var call = new Button
        {
            Background = new SolidColorBrush(Colors.Transparent),
            BorderThickness = new Thickness(0),
            Content = new FontIcon { Glyph = e.Video ? "\uE714" : "\uE717", FontSize = 16 },
            Visibility = chat is null ? Visibility.Collapsed : Visibility.Visible,
        };
        AutomationProperties.SetName(call, L.T("Call {name}", ("name", name)));
        ToolTipService.SetToolTip(call, e.Video ? L.T("Video call") : L.T("Voice call"));
        call.Click += (_, _) =>
        {
            // The room is looked up again at click time, and the call is started without awaiting
            // it. The call kind follows the entry's Video flag.
            if (chat is not null && _list.Room(chat.RoomId) is { } room)
                _ = CallWindow.StartAsync(_engine, room, chat.Name, chat.IsDirect, !e.Video, false);
        };

        // Three columns hold the avatar, the text and the call button. The bottom border separates
        // rows.
        var row = new Grid
        {
            ColumnSpacing = 12,
            Padding = new Thickness(0, 8, 0, 8),
            Background = new SolidColorBrush(Colors.Transparent),
            BorderBrush = Ui.B("KxLine"),
            BorderThickness = new Thickness(0, 0, 0, 1),
        };
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row.ColumnDefinitions.Add(new ColumnDefinition());
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row.Children.Add(Ui.Avatar(name, 46));
        Grid.SetColumn(text, 1);
        row.Children.Add(text);
        Grid.SetColumn(call, 2);
        row.Children.Add(call);
        // A row whose chat is gone has no tap handler, so OpenRoom never gets an id that has no
        // chat.
        if (chat is not null)
            row.Tapped += (_, _) => OpenRoom?.Invoke(e.RoomId);
        // The length part carries its own ", " so it drops out cleanly when null, giving, for
        // example, "<name>. Missed voice call, <when>".
        AutomationProperties.SetName(row, e.Video ? L.T("{name}. {label} video call, {when}{length}", ("name", name), ("label", state), ("when", when), ("length", length is null ? "" : ", " + length)) : L.T("{name}. {label} voice call, {when}{length}", ("name", name), ("label", state), ("when", when), ("length", length is null ? "" : ", " + length)));
        return row;
    }

    /// <summary>
    /// async void, so every exception from loading is caught here. Clearing
    /// _myLinks first makes Render show the spinner while loading.
    /// </summary>
    async void ShowLinks()
    {
        _myLinks = null;
        Render();
        // On failure _myLinks becomes empty rather than staying null, so the spinner stops and the
        // error shows above "No call links yet".
        try { _myLinks = await _links.LoadAsync(); }
        catch (Exception ex)
        {
            Log.Write("Loading call links failed: " + ex.Message);
            _myLinks = []; Render(L.T("Couldn’t load your call links. Check your connection and try again.")); return;
        }
        Render();
    }

    /// <summary>
    /// Rebuilds the whole links page from the current state. The error applies to this render only,
    /// and the next Render without it clears the message.
    /// </summary>
    void Render(string error = "")
    {
        var err = Ui.Error(); Ui.Show(err, error);

        var add = new Button { Content = L.T("Create video call link"), IsEnabled = !_busy };
        var addAudio = new Button { Content = L.T("Create voice call link"), IsEnabled = !_busy };
        add.Click += (_, _) => Make(video: true);
        addAudio.Click += (_, _) => Make(video: false);

        var list = new StackPanel { Spacing = 0 };
        if (_myLinks is null)
            list.Children.Add(new ProgressRing { IsActive = true, Width = 28, Height = 28, HorizontalAlignment = HorizontalAlignment.Left });
        else if (_myLinks.Count == 0)
            list.Children.Add(Ui.Note(L.T("No call links yet")));
        else
            foreach (var l in _myLinks) list.Children.Add(LinkRow(l));

        // The header's back action returns to the history page.
        Set(Ui.Page(
            Ui.Header(L.T("Call links"), () => ShowHistory()),
            Ui.Note(L.T("Anyone with a BrimeVex account can join with the link. The call is end-to-end encrypted. A link works for 30 days.")),
            new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8, Children = { add, addAudio } },
            err,
            list));
    }

    Grid LinkRow(CallLinkEntry l)
    {
        // A link without a code has no URL here, so its row gets only Turn off, without Copy or
        // Email.
        var url = l.Code is null ? null : CallLinks.UrlOf(l.Code);
        // For example, "Copied · <time>" for the link just copied, or the URL and time otherwise.
        var sub = (_copied == l.RoomId ? "Copied" : url ?? "Made on another device") + " · " + Format.ListTime((ulong)l.Created);
        var text = new StackPanel
        {
            VerticalAlignment = VerticalAlignment.Center,
            Children = { Ui.Label(l.Video ? L.T("Video call link") : L.T("Voice call link")), Ui.Note(sub, 13) },
        };
        // The link is cut short rather than run the row off the page.
        ((TextBlock)text.Children[1]).TextTrimming = TextTrimming.CharacterEllipsis;
        ((TextBlock)text.Children[1]).TextWrapping = TextWrapping.NoWrap;

        var actions = new StackPanel
        {
            Orientation = Orientation.Horizontal, Spacing = 4, VerticalAlignment = VerticalAlignment.Center,
        };
        if (url is not null)
        {
            var copy = new Button { Content = L.T("Copy link") };
            // Setting _copied and re-rendering marks this row "Copied", and the row copied before
            // goes back to its URL.
            copy.Click += (_, _) =>
            {
                var package = new DataPackage();
                package.SetText(url);
                Clipboard.SetContent(package);
                _copied = l.RoomId; Render();
            };
            var mail = new Button { Content = L.T("Email") };
            mail.Click += async (_, _) =>
            {
                // Subject and body are escaped separately, so the URL's own characters can't break
                // the mailto query.
                var body = (l.Video ? "Join my video call on BrimeVex" : "Join my voice call on BrimeVex") + ": " + url;
                await Launcher.LaunchUriAsync(new Uri("mailto:?subject=" + Uri.EscapeDataString("BrimeVex call") + "&body=" + Uri.EscapeDataString(body)));
            };
            actions.Children.Add(copy);
            actions.Children.Add(mail);
        }
        var revoke = new Button { Content = L.T("Turn off"), Foreground = Ui.B("KxRed"), IsEnabled = !_busy };
        revoke.Click += async (_, _) =>
        {
            // Nothing changes unless the user confirms.
            if (!await Ui.ConfirmAsync(XamlRoot, L.T("Turn off this call link?"), L.T("People who have it can’t join any more."), L.T("Turn off"))) return;
            _busy = true; Render();
            try
            {
                await _links.RevokeAsync(l);
                // The link is dropped from the local list by RoomId instead of loading the list
                // again.
                _myLinks = (_myLinks ?? []).Where(x => x.RoomId != l.RoomId).ToList();
                _busy = false; Render();
            }
            catch (Exception ex)
            {
                Log.Write("Turning off a call link failed: " + ex.Message);
                // A NotSignedIn lookup failure gets the re-link message, and every other failure
                // gets the generic one.
                _busy = false; Render(ex is AccountsApi.LookupException { Failure: AccountsApi.LookupFailure.NotSignedIn } ? NeedLinkAgain : L.T("Couldn’t turn it off. Check your connection and try again."));
            }
        };
        actions.Children.Add(revoke);

        var row = new Grid
        {
            ColumnSpacing = 12,
            Padding = new Thickness(0, 10, 0, 10),
            BorderBrush = Ui.B("KxLine"),
            BorderThickness = new Thickness(0, 0, 0, 1),
            Children =
            {
                new FontIcon
                {
                    Glyph = l.Video ? "\uE714" : "\uE717",
                    FontSize = 22,
                    Foreground = Ui.B("KxBlueText"),
                    VerticalAlignment = VerticalAlignment.Center,
                },
            },
        };
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row.ColumnDefinitions.Add(new ColumnDefinition());
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        Grid.SetColumn(text, 1);
        row.Children.Add(text);
        Grid.SetColumn(actions, 2);
        row.Children.Add(actions);
        return row;
    }

    /// <summary>
    /// Shared by making, turning off and joining, the three places that map NotSignedIn to it.
    /// </summary>
    static string NeedLinkAgain => L.T("This needs the account your phone signed this computer in with. Sign out of this computer and link it again.");

    /// <summary>
    /// async void, so every exception is caught here. The new link goes to the top of the list, is
    /// put on the clipboard at once and is marked as copied.
    /// </summary>
    async void Make(bool video)
    {
        _busy = true; Render();
        try
        {
            var made = await _links.CreateAsync(video);
            // Prepending keeps the newest link first even while _myLinks is still null from
            // loading.
            _myLinks = new List<CallLinkEntry> { made }.Concat(_myLinks ?? []).ToList();
            _copied = made.RoomId;
            var package = new DataPackage();
            package.SetText(CallLinks.UrlOf(made.Code));
            Clipboard.SetContent(package);
            _busy = false; Render();
        }
        catch (Exception ex)
        {
            Log.Write("Making a call link failed: " + ex.Message);
            _busy = false;
            Render(ex is AccountsApi.LookupException { Failure: AccountsApi.LookupFailure.NotSignedIn } ? NeedLinkAgain : L.T("Couldn’t make the link. Check your connection and try again."));
        }
    }

    async void JoinFromClipboardAsync()
    {
        // The placeholder only shows the shape of a link.
        var box = new TextBox { PlaceholderText = "https://brimevex.example/call/…", MinWidth = 380 };
        try
        {
            var content = global::Windows.ApplicationModel.DataTransfer.Clipboard.GetContent();
            if (content.Contains(global::Windows.ApplicationModel.DataTransfer.StandardDataFormats.Text))
            {
                var text = await content.GetTextAsync();
                // The box is prefilled only when the clipboard text both parses as a code and
                // contains "/call/". Other clipboard text leaves it empty.
                if (CallLinks.CodeFrom(text) is not null && text.Contains("/call/", StringComparison.OrdinalIgnoreCase)) box.Text = text.Trim();
            }
        }
        catch (Exception) { /* clipboard unreadable, start empty */ }

        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            Title = L.T("Join a call link"),
            Content = new StackPanel { Spacing = 8, Children = { Ui.Note(L.T("Paste the link someone shared with you."), 13), box } },
            PrimaryButtonText = L.T("Continue"),
            CloseButtonText = L.T("Cancel"),
            DefaultButton = ContentDialogButton.Primary,
        };
        if (await dialog.ShowAsync() != ContentDialogResult.Primary) return;
        // The code is parsed again from the box, because the user may have edited or replaced the
        // prefilled text.
        var code = CallLinks.CodeFrom(box.Text);
        if (code is null) { await Tell(L.T("This isn’t a call link.")); return; }
        await PreJoinAsync(code);
    }

    /// <summary>
    /// Before joining, what the link is for: the kind of call and how many have joined, as the
    /// account service reports them; then join with or without the camera, or not now.
    /// </summary>
    async Task PreJoinAsync(string code)
    {
        string? kind = null;
        var members = 0;
        // A failed preview leaves kind null, so it ends in the same message as a link the service
        // doesn't know.
        try { (kind, members) = await CallLinks.PreviewAsync(code); }
        catch (Exception ex) { Log.Write("Previewing a call link failed: " + ex.Message); }
        // A code the service no longer knows, or a room that is no call link, can't be joined.
        if (kind is null) { await Tell(L.T("This call link doesn’t work any more, or you’re offline.")); return; }

        // Any kind other than "video" is treated as a voice link.
        var video = kind == "video";
        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            Title = video ? L.T("Video call link") : L.T("Voice call link"),
            Content = new StackPanel
            {
                Spacing = 8,
                Children =
                {
                    Ui.Note(L.T("Someone shared this link to talk with you on BrimeVex."), 13),
                    Ui.Note(members == 0 ? L.T("End-to-end encrypted")
                        : members == 1 ? L.T("End-to-end encrypted · 1 person has joined")
                        : L.T("End-to-end encrypted · {n} people have joined", ("n", members)), 13),
                },
            },
            // A video call offers the camera on or off; a voice call only joins.
            PrimaryButtonText = video ? L.T("Join with camera") : L.T("Join call"),
            SecondaryButtonText = video ? L.T("Join without video") : "",
            CloseButtonText = L.T("Not now"),
            DefaultButton = ContentDialogButton.Primary,
        };
        var answer = await dialog.ShowAsync();
        // Only Close or dismissing the dialog gives None. Both join choices carry on.
        if (answer == ContentDialogResult.None) return;
        // The camera is on only for a video link joined through the primary button. Join without
        // video, and the voice link's only button, both pass false.
        await JoinAsync(code, video && answer == ContentDialogResult.Primary);
    }

    async Task JoinAsync(string code, bool videoOn)
    {
        try
        {
            var roomId = await _links.JoinAsync(code);
            // The room lands when rooms listing sees it, not the instant the server
            // accepted the join, so wait for it (500 ms × 40).
            Room? room = null;
            // The assignment in the condition ends the loop as soon as the room appears, so a
            // quick arrival costs no wait.
            for (var i = 0; i < 40 && (room = _list.Room(roomId)) is null; i++) await Task.Delay(500);
            // After 40 misses this throw lands in the catch below, so the user sees the generic
            // join message.
            if (room is null) throw new InvalidOperationException("the call's room hasn't arrived yet");
            await CallWindow.StartAsync(_engine, room, L.T("Call link"), false, !videoOn, false, true);
        }
        catch (Exception ex)
        {
            Log.Write("Joining a call link failed: " + ex.Message);
            // As in making and turning off, NotSignedIn gets the re-link message.
            await Tell(ex is AccountsApi.LookupException { Failure: AccountsApi.LookupFailure.NotSignedIn } ? NeedLinkAgain : L.T("Couldn’t join. The link may have been turned off or expired."));
        }
    }

    /// <summary>
    /// A one-button dialog used for every message on the join path.
    /// </summary>
    async Task Tell(string text)
    {
        var dialog = new ContentDialog { XamlRoot = XamlRoot, Title = L.T("Call link"), Content = text, CloseButtonText = L.T("OK") };
        await dialog.ShowAsync();
    }
}
