using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Windows.Storage.Streams;
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Assets;
using BrimeVex.Windows.Services;
using BrimeVex.MatrixSdk;
using D = BrimeVex.Windows.MainWindow.Designs;
using W = Microsoft.UI.Windowing.AppWindow;

namespace BrimeVex.Windows.Views;

public sealed partial class ChatsPage : Page
{
    async void Search_Changed(object sender, TextChangedEventArgs e)
    {
        // Each change cancels the pending delay, so only the last keystroke within 400 ms starts a
        // search.
        _searchCts?.Cancel();
        _searchCts = new CancellationTokenSource();
        var token = _searchCts.Token;
        try { await Task.Delay(400, token); } catch (TaskCanceledException) { return; }
        // The delay can finish just as a newer keystroke cancels it, so the token is checked once
        // more before searching.
        if (token.IsCancellationRequested) return;
        // One-character queries fall back to the loaded timeline instead of searching.
        if (search.Text.Trim() is { Length: >= 2 } query) _ = SearchAsync(query, token);
        else RenderTimeline(); // back to the loaded window
    }

    void InChatSearch_Click(object s, Microsoft.UI.Xaml.RoutedEventArgs e)
        => _ = FindInChatAsync(null);

    async System.Threading.Tasks.Task FindInChatAsync(string start)
    {
        if (_open is not { } chat) return;
        var box = new Microsoft.UI.Xaml.Controls.TextBox { PlaceholderText = L.T("Search this chat"), Text = start ?? "" };
        var list = new Microsoft.UI.Xaml.Controls.StackPanel { Spacing = 6 };
        string chosen = "";
        CancellationTokenSource cts = null;
        Microsoft.UI.Xaml.Controls.ContentDialog dialog = null;
        async void Run(object a, Microsoft.UI.Xaml.Controls.TextChangedEventArgs b)
        {
            // Every keystroke cancels the previous search, so only the latest term can fill the
            // list.
            cts?.Cancel();
            var term = box.Text.Trim();
            list.Children.Clear();
            // Terms shorter than two characters clear the list and start no search, which also
            // leaves the old token cancelled.
            if (term.Length < 2) return;
            cts = new CancellationTokenSource();
            // Captured locally because cts is replaced by the next keystroke; checks below must
            // test this search's own source.
            var t = cts;
            try
            {
                await System.Threading.Tasks.Task.Delay(300, t.Token);
                // The chat's own search index, plus the loaded page merged in.
                var hits = await Finder.RunAsync(term, new HashSet<string> { chat.RoomId }, chat.RoomId, t.Token);
                // Checked again after the index call, because a search that finished after the
                // next keystroke must not overwrite the newer results.
                if (t.IsCancellationRequested) return;
                // Hits already returned by the index are keyed by event id, so a loaded row that
                // the index also found is added only once.
                var seen = hits.Select(h => h.EventId).ToHashSet();
                // Snapshot the rows with ToList so the loop reads a fixed copy while the
                // await-free filter runs. Only plain text rows qualify; view-once and deleted
                // messages never show up as hits, and rows without an event id are skipped because
                // a hit must be jumpable.
                foreach (var r in chat.Rows.ToList())
                    if (r is { Kind: MessageKind.Text, ViewOnce: false, Deleted: false } m
                        && m.EventId is { } id && !seen.Contains(id)
                        && m.Text.Contains(term, StringComparison.CurrentCultureIgnoreCase))
                        hits.Add(new SearchHit(chat.RoomId, id, m.Sender, m.IsOwn, m.Text, (long)m.Ts));
                // Index hits and loaded-row hits arrive in different orders; sorting by timestamp
                // puts the newest first across both sources.
                hits = hits.OrderByDescending(h => h.Ts).ToList();
                list.Children.Clear();
                if (hits.Count == 0) list.Children.Add(Muted(L.T("No messages found"), 13));
                foreach (var h in hits) list.Children.Add(HitButton(HitContent(h, term), null,
                    () => { chosen = h.EventId; dialog.Hide(); }));
            }
            catch (OperationCanceledException) { } // the next keystroke replaced this search
            catch (Exception ex) { Log.Write($"Search in chat failed: {ex.Message}"); }
        }
        box.TextChanged += Run;
        var panel = new Microsoft.UI.Xaml.Controls.StackPanel { Width = 380, Spacing = 10 };
        panel.Children.Add(box);
        panel.Children.Add(new Microsoft.UI.Xaml.Controls.ScrollViewer
            { MaxHeight = 340, Content = list });
        dialog = new Microsoft.UI.Xaml.Controls.ContentDialog
        {
            Title = L.T("Search this chat"),
            Content = panel,
            CloseButtonText = L.T("Close"),
            XamlRoot = XamlRoot,
        };
        await dialog.ShowAsync();
        // Detach and cancel once the dialog closes, so a pending delay or index call cannot write
        // into the discarded list.
        box.TextChanged -= Run;
        cts?.Cancel();
        // The jump runs only after the dialog has closed; chosen stays empty when the dialog was
        // dismissed without picking a hit.
        if (chosen != "") await _jumpTo(_open, chosen);
    }
    void ConvMore_Click(object s, Microsoft.UI.Xaml.RoutedEventArgs e) => OpenConvMenu();
    void OpenConvMenu()
    {
        if (_open is not { } conv) return;
        var menu = new Microsoft.UI.Xaml.Controls.MenuFlyout { Placement = Microsoft.UI.Xaml.Controls.Primitives.FlyoutPlacementMode.BottomEdgeAlignedRight };
        void Item(string glyph, string text, Func<System.Threading.Tasks.Task> run)
        {
            var item = new Microsoft.UI.Xaml.Controls.MenuFlyoutItem
            {
                Text = text,
                Icon = new Microsoft.UI.Xaml.Controls.FontIcon { Glyph = glyph },
            };
            item.Click += async (_, _) =>
            {
                // Any failure in a menu action is logged under the item's text and shown as a send
                // error, rather than escaping the async click handler.
                try { await run(); }
                catch (Exception e) { Log.Write($"{text} failed: {e.Message}"); ShowSendError(L.T("That didn't send. Please try again.")); }
            };
            menu.Items.Add(item);
        }
        // The at-a-glance chat details, at the top of the menu, with nothing to tap.
        menu.Items.Add(new Microsoft.UI.Xaml.Controls.MenuFlyoutItem { Text = ConvInfoLine(conv), IsEnabled = false });
        // The security code item appears only when a signed-in user id is present.
        if (org.auth.user is { Length: > 0 } me) Item("", L.T("Change security code"), () => ShowSecurityCode(me, conv.RoomId));
        menu.ShowAt(convMore);
    }

    void AddRoom_Click(object s, Microsoft.UI.Xaml.RoutedEventArgs e) => OpenAddRoomDialog();

    async void Poll_Click(object s, RoutedEventArgs e)
    {
        if (_open is not { } conv) return;
        var question = new TextBox { PlaceholderText = L.T("Ask something"), MaxLength = 300 };
        var answers = new List<TextBox>();
        var list = new StackPanel { Spacing = 6 };
        var more = new Button { Content = L.T("Add an option") };
        TextBox Answer()
        {
            var t = new TextBox { PlaceholderText = L.T("Option {n}", ("n", answers.Count + 1)), MaxLength = 100 };
            answers.Add(t); list.Children.Add(t); return t;
        }
        // Options are capped at eight; the button disables itself once the eighth box exists.
        more.Click += (_, _) => { if (answers.Count < 8) Answer(); if (answers.Count >= 8) more.IsEnabled = false; };
        // A poll starts with two option boxes, the minimum that is accepted on send.
        Answer(); Answer();
        var pick = new ComboBox { Header = L.T("Votes per person"), HorizontalAlignment = HorizontalAlignment.Left };
        foreach (var count in new[] { 1, 2 })
            pick.Items.Add(count == 1 ? L.T("One") : L.T("Several"));
        pick.SelectedIndex = 0;

        var panel = new StackPanel { Spacing = 10, Padding = new Thickness(0, 8, 0, 0) };
        panel.Children.Add(new TextBlock { Text = L.T("Question"), Opacity = .75 });
        panel.Children.Add(question);
        panel.Children.Add(new TextBlock { Text = L.T("Options"), Opacity = .75 });
        panel.Children.Add(list);
        panel.Children.Add(more);
        panel.Children.Add(pick);
        if (!await ShowDialogAsync(L.T("Poll"), panel)) return;

        var q = question.Text.Trim();
        // Blank options are dropped, so a poll is sent only with a question and at least two
        // filled options.
        var options = answers.Select(a => a.Text.Trim()).Where(a => a.Length > 0).ToList();
        if (q.Length == 0 || options.Count < 2) return;
        // Index 0 is "One", so any later index allows several votes per person.
        var many = pick.SelectedIndex > 0;
        await BeginCompose(temp => Bridge.CreatePollAsync(conv, temp, q, options, many, _replyTo));
    }

    // Location: read the device sensor when it's allowed, type the coordinates otherwise.

    async void Location_Click(object s, RoutedEventArgs e)
    {
        if (_open is not { } conv) return;
        var coords = new TextBox { PlaceholderText = "40.41678, -3.70379" };
        var status = new TextBlock { Opacity = .7, FontSize = 13 };
        double acc = 0;
        var locate = new Button { Content = L.T("Find me"), HorizontalAlignment = HorizontalAlignment.Left };
        locate.Click += async (_, _) =>
        {
            status.Text = L.T("Finding you...");
            try
            {
                var access = await global::Windows.Devices.Geolocation.Geolocator.RequestAccessAsync();
                if (access != global::Windows.Devices.Geolocation.GeolocationAccessStatus.Allowed)
                { status.Text = L.T("Allow location for desktop apps in Windows Settings > Privacy > Location, or type the coordinates."); return; }
                var pos = await new global::Windows.Devices.Geolocation.Geolocator
                    { DesiredAccuracyInMeters = 50 }.GetGeopositionAsync();
                var c = pos.Coordinate.Point.Position;
                // Accuracy is kept only when the device sensor supplied the coordinates; typed
                // coordinates are sent with zero.
                acc = pos.Coordinate.Accuracy;
                // Invariant culture keeps the decimal point and comma separator, matching the
                // invariant parse on send; five decimals is about one metre.
                coords.Text = c.Latitude.ToString("0.#####", System.Globalization.CultureInfo.InvariantCulture) + ", "
                    + c.Longitude.ToString("0.#####", System.Globalization.CultureInfo.InvariantCulture);
                status.Text = "";
            }
            catch (Exception ex) { Log.Write($"Reading the location failed: {ex.Message}"); status.Text = L.T("Couldn't read your location. Type the coordinates instead."); }
        };

        var panel = new StackPanel { Spacing = 8 };
        panel.Children.Add(new TextBlock { Text = L.T("Where") });
        panel.Children.Add(coords);
        panel.Children.Add(locate);
        panel.Children.Add(status);
        if (!await ShowDialogAsync(L.T("Send your location"), panel)) return;

        // Input must be exactly "lat, lon" with invariant numbers inside -90..90 and -180..180,
        // for example "40.41678, -3.70379".
        var parts = coords.Text.Split(',', StringSplitOptions.TrimEntries);
        if (parts.Length != 2 || !double.TryParse(parts[0], System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture, out var lat) || lat is < -90 or > 90
            || !double.TryParse(parts[1], System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture, out var lon) || lon is < -180 or > 180)
        { ShowError(L.T("Those coordinates didn't look right.")); return; }
        await BeginCompose(temp => Bridge.CreateLocationAsync(conv, temp,
            $"https://www.openstreetmap.org/?mlat={lat.ToString(System.Globalization.CultureInfo.InvariantCulture)}&mlon={lon.ToString(System.Globalization.CultureInfo.InvariantCulture)}#map=17/{lat.ToString(System.Globalization.CultureInfo.InvariantCulture)}/{lon.ToString(System.Globalization.CultureInfo.InvariantCulture)}",
            acc, _replyTo));
    }

    // --- Emoji and GIF panel. ------

    void Emoji_Click(object sender, RoutedEventArgs e) => EmojiPanelOpen = !EmojiPanelOpen;

    void CancelContext(bool clearDrafts = true)
    {
        // The draft is saved only when asked, before the compose box is emptied.
        if (clearDrafts && _open is { } conv) conv.Draft = compose.Text;
        compose.Text = "";
        _replyTo = null; _editing = null;
        replyBar.Visibility = Visibility.Collapsed;
        pendingPreview.Visibility = Visibility.Collapsed;
        btnLink.Background = new SolidColorBrush(MainWindow.Tok.Bubble);
    }

    async void Gif_Click(object sender, RoutedEventArgs e)
    {
        if (_open is not { } conv) return;
        var holder = new Grid { Height = 360, Width = 440 };
        var tabs = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4, HorizontalAlignment = HorizontalAlignment.Left };
        foreach (var (key, label) in new[] { ("emoji", L.T("Emojis")), ("gifs", L.T("GIFs")), ("stickers", L.T("Stickers")) })
        {
            var button = new Microsoft.UI.Xaml.Controls.Primitives.ToggleButton { Content = label, Tag = key, FontSize = 13,
                Padding = new Thickness(14, 6, 14, 6) };
            tabs.Children.Add(button);
            button.Click += (_, _) => Select(key);
        }
        void Select(string tab)
        {
            holder.Children.Clear();
            // Switching tabs rebuilds the panel, so an earlier GIF search panel is discarded.
            holder.Children.Add(tab == "emoji" ? EmojiPanel() : GifPanel(tab == "stickers"));
            foreach (var existing in tabs.Children.OfType<Microsoft.UI.Xaml.Controls.Primitives.ToggleButton>())
                existing.IsChecked = (string)existing.Tag == tab;
        }
        Select("emoji");
        _emojiFlyout = new Microsoft.UI.Xaml.Controls.Primitives.Flyout
        {
            Content = new Microsoft.UI.Xaml.Controls.StackPanel { Spacing = 8, Children = { tabs, holder } },
        };
        _emojiFlyout.ShowAt(emojiBn);
        _emojiOpen = true;
        btnEmoji.IsChecked = true;
    }

    FrameworkElement GifPanel(bool stickers)
    {
        var root = new Grid { Width = 440, Height = 360 };
        var search = new TextBox { PlaceholderText = stickers ? L.T("Search stickers") : L.T("Search GIFs") };
        var results = new GridView { SelectionMode = ListViewSelectionMode.None, IsItemClickEnabled = true,
            Padding = new Thickness(8) };
        var note = new TextBlock { Opacity = .6, HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center };
        root.Children.Add(results);
        root.Children.Add(note);
        var panel = new Grid();
        panel.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        panel.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        Grid.SetRow(search, 0);
        Grid.SetRow(root, 1);
        panel.Children.Add(search);
        panel.Children.Add(root);

        CancellationTokenSource debounce = null;
        async void Search(string q)
        {
            // Each search takes a new id; results and error text are applied only while the id is
            // still the latest, so a slow older request cannot replace a newer one.
            var id = ++_gifSearchId;
            note.Text = L.T("Loading...");
            results.Items.Clear();
            try
            {
                var batch = await GifApi.SearchAsync(q, stickers);
                if (id != _gifSearchId) return; // a newer search won
                // A null batch means the server has no GIF search; an empty batch means nothing
                // matched, and the two get different notes.
                if (batch == null) { note.Text = L.T("GIF search isn't set up on the server yet."); return; }
                note.Text = batch.Value.Gifs.Count == 0 ? L.T("Nothing found.") : "";
                // At most four tiles load their images at the same time, and only the first 30
                // results get a tile.
                var slots = new SemaphoreSlim(4);
                foreach (var gif in batch.Value.Gifs.Take(30))
                {
                    var image = new Microsoft.UI.Xaml.Controls.Image { Width = 104, Height = 104,
                        Stretch = Microsoft.UI.Xaml.Media.Stretch.UniformToFill };
                    var cell = new Border { Width = 108, Height = 108, Margin = new Thickness(2), Child = image, Tag = gif,
                        Background = new SolidColorBrush(global::Windows.UI.Color.FromArgb(34, 128, 128, 128)) };
                    results.Items.Add(cell);
                    // The predicate lets tile loads stop filling images once another search has
                    // started.
                    _ = FillTileAsync(image, gif, slots, () => id == _gifSearchId); // a fresh search retires these
                }
            }
            catch (Exception ex)
            {
                Log.Write($"GIF search failed: {ex.Message}");
                if (id == _gifSearchId) note.Text = L.T("Couldn't load GIFs. Check your connection.");
            }
        }

        search.TextChanged += async (_, _) =>
        {
            debounce?.Cancel();
            debounce = new CancellationTokenSource();
            var token = debounce.Token;
            // Typing restarts a 400 ms wait, so one search runs per pause rather than per
            // character.
            try { await Task.Delay(400, token); } catch (TaskCanceledException) { return; }
            Search(search.Text.Trim());
        };
        results.ItemClick += async (_, args) =>
        {
            if (args.ClickedItem is not Border b || b.Tag is not Gif gif || _open is not { } conv) return;
            _emojiFlyout?.Hide();
            string path = null;
            try
            {
                path = await GifApi.DownloadAsync(gif);
                // The reply target is read before CancelContext clears it; false keeps the current
                // draft from being saved over.
                var reply = _replyTo; CancelContext(false);
                await conv.SendMediaAsync(path, null, reply);
                // The downloaded file is temporary; a failure to delete it is ignored so the send
                // still counts as done.
                try { File.Delete(path); } catch (IOException) { }
                path = null;
            }
            catch (Exception e)
            {
                Log.Write($"Sending a GIF failed: {e.Message}");
                ShowSendError(L.T("The GIF didn't send. Please try again."));
            }
        };
        // An empty query fills the panel as soon as it opens, before any typing.
        Search("");
        return panel;
    }
}
