using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Nodes;
using H.NotifyIcon.EfficiencyMode;
using BrimeVex.MatrixSdk;
using BrimeVex.Windows;
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Microsoft.UI.Input;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Navigation;
using Windows.Foundation;
using Windows.System;

namespace BrimeVex.Windows.Views;

public sealed partial class ChatsPage : Page
{
    private UIElement GifPanel(bool stickers)
    {
        var stack = new Grid { RowSpacing = 6 };
        stack.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        stack.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        var bar = new Grid { ColumnSpacing = 8 };
        bar.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        bar.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        var search = new TextBox { PlaceholderText = stickers ? L.T("Search stickers") : L.T("Search GIFs") };
        var credit = new Border {
            Background = new SolidColorBrush(global::Windows.UI.Color.FromArgb(0xE6, 0xFF, 0xFF, 0xFF)),
            CornerRadius = new CornerRadius(4), Padding = new Thickness(6, 3, 6, 3),
            Child = new Image {
                Source = new BitmapImage(new Uri("ms-appx:///Assets/giphy/powered-by-giphy.png")),
                Height = 12,
            },
        };
        AutomationProperties.SetName(credit.Child, L.T("Powered by GIPHY"));
        Grid.SetColumn(credit, 1);
        bar.Children.Add(search); bar.Children.Add(credit);
        GridView results = new GridView { SelectionMode = ListViewSelectionMode.None, IsItemClickEnabled = true };
        var note = Muted("", 12);
        note.Margin = new Thickness(4, 40, 4, 0);
        var input = new Grid();
        input.Children.Add(results);
        input.Children.Add(note);
        Grid.SetRow(input, 1);
        stack.Children.Add(bar);
        stack.Children.Add(input);
        System.Threading.CancellationTokenSource? debounce = null;

        void Fill(string q)
        {
            if (string.IsNullOrEmpty(q)) FillTrending(results, note);
            else if (stickers) FillStickers(q, results, note);
            else FillGifs(q, results, note);
        }

        search.TextChanged += (_, _) =>
        {
            debounce?.Cancel();
            var q = search.Text.Trim();
            // An empty query shows trending at once, without waiting out the debounce; the earlier
            // pending search was already cancelled above, so it cannot overwrite this.
            if (string.IsNullOrEmpty(q)) { FillTrending(results, note); return; }
            debounce = new System.Threading.CancellationTokenSource();
            var tok = debounce.Token;
            // The 350 ms delay debounces typing: each keystroke cancels the previous token, so
            // only the last query pauses long enough to reach Fill, and the continuation runs on
            // the UI thread because it touches the GridView.
            _ = Task.Delay(350, tok).ContinueWith(_ =>
            {
                // Cancel can land after Delay completes but before this continuation runs, so the
                // token is checked again here rather than relying on the delay throwing.
                if (!tok.IsCancellationRequested)
                    Fill(q);
            }, TaskScheduler.FromCurrentSynchronizationContext());
        };
        results.ItemClick += (_, e) =>
        {
            if (e.ClickedItem is not string mediaId) return;
            if (stickers)
                _ = SendStickerIdAsync(mediaId);
            else
                _ = SendGifIdAsync(mediaId);
            bar.Visibility = Visibility.Collapsed;
            stack.Visibility = Visibility.Collapsed;
            Composer.Focus(FocusState.Programmatic);
        };
        Fill("");

        return stack;
    }

    private async Task FillTileAsync(Image tile, Gif g, SemaphoreSlim gate, Func<bool> current)
    {
        // The semaphore caps how many previews decode at once; Release sits in finally so a failed
        // fetch never leaks a slot.
        await gate.WaitAsync();
        try
        {
            // current() is checked before and after each await because the tile may have been
            // recycled for another result, and a late image must not land on it.
            if (!current()) return;
            var png = await _gifs.ImageAsync(g.Preview, true, asThumb: false, frames: 1);
            if (png is null || !current()) return;
            using var ms = new MemoryStream(png);
            var bmp = new BitmapImage();
            await bmp.SetSourceAsync(ms.AsRandomAccessStream());
            if (current()) tile.Source = bmp;
        }
        catch { }
        finally { gate.Release(); }
    }

    private async void Mic_Click(object sender, RoutedEventArgs e)
    {
        if (_open is not { CanPost: true }) return;
        if (_recorder is null) await StartRecordingAsync();
        else await StopRecordingAsync(send: true);
    }

    private async void RecordCancel_Click(object sender, RoutedEventArgs e) => await StopRecordingAsync(send: false);

    private async Task StartRecordingAsync()
    {
        try
        {
            var mic = global::Windows.Media.Devices.MediaDevice.GetDefaultAudioCaptureId(
                global::Windows.Media.Devices.AudioDeviceRole.Default);
            _recorder = new global::Windows.Media.Capture.MediaCapture();
            await _recorder.InitializeAsync(new global::Windows.Media.Capture.MediaCaptureInitializationSettings
            {
                StreamingCaptureMode = global::Windows.Media.Capture.StreamingCaptureMode.Audio,
                AudioDeviceId = mic,
            });
            MediaEncodingProfile = global::Windows.Media.MediaProperties.MediaEncodingProfile
                .CreateM4a(global::Windows.Media.MediaProperties.AudioEncodingQuality.Medium);
            StorageFile = await global::Windows.Storage.ApplicationData.Current.TemporaryFolder
                .CreateFileAsync("voice.m4a", global::Windows.Storage.CreationCollisionOption.ReplaceExisting);
            RecordDirty = DateTime.UtcNow;

            await RecordStart();
            ComposerStack.Visibility = Visibility.Collapsed;
            RecordBar.Visibility = Visibility.Visible;
            RecordText.Text = L.T("Recording…");
            _recordStarted = DateTimeOffset.UtcNow;
            _recordTimer = DateTimeOffset.UtcNow;
            AutomationProperties.SetName(Record, L.T("Stop recording"));
        }
        catch (Exception ex)
        {
            Log.Write("Recording failed: " + ex.Message);
            // On any failure during setup the half-made capture is disposed and the fields reset,
            // so the next Mic click starts fresh instead of trying to stop.
            _recorder?.Dispose();
            _recorder = null;
            StorageFile = null;
        }
    }

    private async Task StopRecordingAsync(bool send)
    {
        if (_recorder is null) return;
        var recorder = _recorder;
        var file = StorageFile;
        // The duration is taken before any awaits so the stop handling does not count towards the
        // recorded length.
        long ms = (long)(DateTimeOffset.UtcNow - _recordStarted).TotalMilliseconds;
        // The recorder field is cleared before awaiting RecordStop, so a second click during the
        // stop sees null and returns instead of stopping twice.
        _recorder = null;
        _recordTimer = null;
        ComposerStack.Visibility = Visibility.Visible;
        RecordBar.Visibility = Visibility.Collapsed;
        AutomationProperties.SetName(Record, L.T("Record a voice message"));
        try
        {
            await RecordStop();
            recorder.Dispose();
        }
        catch { }
        // A cancelled recording deletes its temp file; when no file exists there is nothing to
        // clean up.
        if (!send || file is null) { if (file is not null) await file.DeleteAsync(); return; }
        // Recordings under one second are dropped without sending.
        if (ms < 1_000) return;
        if (_open is not { CanPost: true }) return;

        await file.DeleteAsync();
    }
    void EnsureSuggestBar()
    {
        if (_suggest is not null) return;
        _suggestList = new StackPanel { Spacing = 0 };
        _suggest = new Border
        {
            Visibility = Visibility.Collapsed,
            Margin = new Thickness(12, 6, 12, 0),
            Padding = new Thickness(4),
            CornerRadius = new CornerRadius(8),
            Background = Application.Current.Resources["KxPanel"] as Brush,
            Child = _suggestList,
        };
        // The suggestion bar is created once and inserted at the top of the composer stack, above
        // the input.
        ComposerStack.Children.Insert(0, _suggest);
    }

    async void UpdateSuggestions()
    {
        EnsureSuggestBar();
        var caret = Composer.SelectionStart;
        // SelectionStart can exceed the text length after the text is replaced, so the slice falls
        // back to the whole text instead of throwing.
        var upto = caret <= Composer.Text.Length ? Composer.Text[..caret] : Composer.Text;
        var items = new List<(string Label, Action Apply)>();

        // An @-mention, only where people begin one (composer at a word boundary)…
        if (_open is { } group && _openRow is { IsDirect: false } && upto.LastIndexOf('@') is var at && at >= 0
            && (at == 0 || char.IsWhiteSpace(upto[at - 1])))
        {
            var query = upto[(at + 1)..];
            if (query.Length <= 24 && !query.Contains('\n'))
            {
                var people = await group.PeopleAsync();
                // PeopleAsync awaits, and the user may switch rooms meanwhile; the captured group
                // is compared by reference so stale members are never offered for the new room.
                if (!ReferenceEquals(_open, group)) return; // the room changed while we waited
                foreach (var (uid, name) in people.Where(p => p.Name.Contains(query, StringComparison.CurrentCultureIgnoreCase)).Take(5))
                {
                    // Copies are taken so each Apply lambda keeps its own person rather than
                    // sharing the loop variables.
                    var pid = uid; var pname = name;
                    items.Add((pname, () =>
                    {
                        // The tail is re-read from the current text at pick time, clamped to its
                        // length, since the composer may have changed since the suggestions were
                        // built.
                        var tail = Composer.Text[Math.Min(caret, Composer.Text.Length)..];
                        Composer.Text = upto[..at] + "@" + pname + " " + tail;
                        // The caret lands after "@", the name and the trailing space, hence the
                        // extra 2; for "@ann" picking "Anna" at index 0 gives 0 + 4 + 2 = 6.
                        Composer.SelectionStart = at + pname.Length + 2;
                        // A duplicate (name, id) pair is added only once, so the mention list sent
                        // later holds each person a single time.
                        if (!_mentions.Contains((pname, pid))) _mentions.Add((pname, pid));
                    }));
                }
            }
        }
        // …or a quick reply the moment the message starts with '/'.
        else if (upto.StartsWith('/') && !upto.Contains(' ') && !upto.Contains('\n'))
        {
            var query = QuickReplies.CleanShortcut(upto);
            foreach (var qr in Quick.All().Where(q => q.Shortcut.StartsWith(query, StringComparison.Ordinal)).Take(5))
            {
                var r = qr;
                items.Add(("/" + r.Shortcut + "  " + r.Text, () =>
                {
                    Composer.Text = r.Text;
                    Composer.SelectionStart = Composer.Text.Length;
                }));
            }
        }

        _suggestList.Children.Clear();
        foreach (var (label, pick) in items)
        {
            var b = Flat(new TextBlock { Text = label, TextTrimming = TextTrimming.CharacterEllipsis, MaxWidth = 520 }, 14);
            b.Click += (_, _) => { pick(); _suggest.Visibility = Visibility.Collapsed; Composer.Focus(FocusState.Programmatic); };
            _suggestList.Children.Add(b);
        }
        _suggest.Visibility = items.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>Word-style shortcuts in the composer: Ctrl+B bolds and Ctrl+I italicises the
    /// selection (or inserts the markers at the caret) as Markdown.</summary>
    private bool FormatShortcut(KeyRoutedEventArgs e)
    {
        if (e.Key != VirtualKey.B && e.Key != VirtualKey.I) return false;
        var ctrl = InputKeyboardSource.GetKeyStateForCurrentThread(VirtualKey.Control);
        if (!ctrl.HasFlag(global::Windows.UI.Core.CoreVirtualKeyStates.Down)) return false;
        e.Handled = true;
        var marker = e.Key == VirtualKey.B ? "**" : "_";
        var start = Composer.SelectionStart;
        var selected = Composer.SelectedText;
        Composer.SelectedText = marker + selected + marker;
        // With no selection the caret sits between the two markers; with "hi" selected and "**" it
        // moves past both markers and the text, start + 2 + 4.
        Composer.SelectionStart = selected.Length == 0 ? start + marker.Length : start + selected.Length + 2 * marker.Length;
        Composer.SelectionLength = 0;
        return true;
    }

    async Task SendPlainAsync(string text, MessageRow? reply)
    {
        if (_open is null) return;
        // A pending private quote only applies when the open room is the DM it was prepared for;
        // in any other room it is left in place and the send goes out normally.
        if (_privateQuote is var (qRoom, qGroup, qSender, qBody) && qRoom == _open.RoomId)
        {
            _privateQuote = null; // one-shot, like the quote bar it came from
            await _open.SendPrivateReplyAsync(text, qGroup, qSender, qBody);
            return;
        }
        // Only mentions whose "@Name" still appears in the final text are sent, and the list is
        // cleared every send so picks never leak into the next message.
        var mentions = _mentions.Where(m => text.Contains("@" + m.Name)).ToList();
        _mentions.Clear();
        if (mentions.Count > 0)
            await _open.SendMentionAsync(text, mentions, reply);
        else if (reply is not null)
            await _open.ReplyAsync(text, reply);
        else
            await _open.SendAsync(text);
    }

    void AddMessageMenuItems(Action<string, string, Func<Task>, bool> item, MessageRow row)
    {
        var conversation = _open!;
        // Star and pin state are read once when the menu is built, so the labels reflect the state
        // at that moment.
        var starred = row.EventId is { } sid && Stars.Has(conversation.RoomId, sid);
        var pinned = row.EventId is { } pid && conversation.Pinned.Contains(pid);
        item("\uE8CA", L.T("Reply privately"), () => ReplyPrivatelyAsync(row),
            row.CanReply && !row.IsOwn && _openRow is { IsDirect: false } && row.SenderId.Length > 0 && !row.ViewOnce);
        item("\uE72A", L.T("Forward"), () => ForwardAsync([row]), !row.ViewOnce && !row.Waiting);
        item(starred ? "\uE735" : "\uE734", starred ? L.T("Unstar") : L.T("Star"),
            () =>
            {
                Star(row);
                return Task.CompletedTask;
            }, row.EventId is not null && !row.ViewOnce);
        item("\uE840", pinned ? L.T("Unpin") : L.T("Pin"), () => PinAsync(row, !pinned),
            conversation.CanPin && row.EventId is not null && !row.ViewOnce);
        item("\uE946", L.T("Message info"), () => InfoAsync(row), true);
        item("\uE762", L.T("Select"),
            () =>
            {
                BeginSelect(row);
                return Task.CompletedTask;
            }, true);
    }

    private async Task ReplyPrivatelyAsync(MessageRow row)
    {
        if (_openRow is not { IsDirect: false } group) return;
        try
        {
            var roomId = await _list.RoomWithAsync(row.SenderId);
            // The quoted text falls back from the body to the media name, then the poll question,
            // then a generic label, so the quote is never empty.
            var text = row.Text.Length > 0 ? row.Text : (row.HasMedia ? row.MediaName : (row.Extra?.Poll?.Question ?? L.T("Message")));
            OpenRoomWhenListed(roomId);
            // Waits up to 40 × 250 ms, about 10 seconds, for the DM to open; if it never does the
            // private reply is silently abandoned.
            for (var tries = 0; tries < 40 && _open?.RoomId != roomId; tries++) await Task.Delay(250);
            if (_open?.RoomId != roomId) return;
            // The next send goes to the DM, quoting the group message.
            CancelContext(false);
            _privateQuote = (roomId, group.Name, row.Sender, text);
            ContextTitle.Text = L.T("{sender} in {group}", ("sender", row.Sender), ("group", group.Name));
            ContextText.Text = text;
            ContextBar.Visibility = Visibility.Visible;
            Composer.Focus(FocusState.Programmatic);
        }
        catch (Exception ex)
        {
            Log.Write("Reply privately failed: " + ex.Message);
            await TellAsync(L.T("Couldn’t start the chat"), L.T("Please try again."));
        }
    }

    private void Star(MessageRow row)
    {
        if (_open is null || row.EventId is not { } event_id) return;
        var text = Conversation.StarText(row);
        Stars.Toggle(new StarredItem(_open.RoomId, event_id, _openRow?.Name ?? "",
            row.IsOwn ? L.T("You") : row.Sender, row.IsOwn, text, (long)row.Ts,
            DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()));
    }

    private async Task PinAsync(MessageRow row, bool pin)
    {
        try
        {
            if (_open is null || !await _open.SetPinnedAsync(row, pin))
                ShowSendError(pin ? L.T("The message couldn't be pinned.") : L.T("The message couldn't be unpinned."));
        }
        catch (Exception ex)
        {
            Log.Write("Pinning failed: " + ex.Message);
            ShowSendError(L.T("That didn't work. Please try again."));
        }
    }

    private async Task InfoAsync(MessageRow row)
    {
        if (_open is null) return;
        var panel = new StackPanel { Spacing = 6, MinWidth = 320 };
        panel.Children.Add(new TextBlock { Text = row.Text.Length > 0 ? row.Text : (row.HasMedia ? row.MediaName : (row.Extra?.Poll?.Question ?? "")), TextWrapping = TextWrapping.Wrap, MaxLines = 4 });
        panel.Children.Add(Muted($"{(row.IsOwn ? "Sent" : "From " + row.Sender)}: {Format.Local(row.Ts):f}", 13));
        if (row.IsOwn)
            panel.Children.Add(Muted(row.Status == "✓" ? L.T("Delivered to the server") : row.Status.Length > 0 ? row.Status : "", 13));
        var readers = row.Extra?.Readers ?? Array.Empty<ReaderRow>();
        panel.Children.Add(new TextBlock { Text = readers.Count > 0 ? L.T("Read by") : L.T("Read by: nobody yet (or they have read receipts off)"), FontWeight = FontWeights.SemiBold, Margin = new Thickness(0, 8, 0, 0), TextWrapping = TextWrapping.Wrap });
        foreach (var reader in readers)
            panel.Children.Add(new TextBlock { Text = reader.Ts is { } read ? $"{_open.DisplayNameOf(reader.UserId)}  ·  {Format.Local(read):g}" : _open.DisplayNameOf(reader.UserId) });

        await InfoDialogAsync(L.T("Message info"), panel);
    }

    private async Task ForwardAsync(IReadOnlyList<MessageRow> rows)
    {
        if (_open is null) return;
        // The source conversation is captured so all content is read from the same room even if
        // the user switches while the dialog is open.
        var source = _open;
        var contents = new List<JsonObject>();
        var skipped = 0;
        foreach (var row in rows)
        {
            if (await source.ForwardContentAsync(row) is { } content) contents.Add(content);
            else skipped++;
        }
        // If every row was view-once or unavailable nothing is offered, so the picker never opens
        // with nothing to send.
        if (contents.Count == 0)
        {
            ShowSendError(L.T("View-once and unavailable messages can’t be forwarded."));
            return;
        }

        var search = new TextBox { PlaceholderText = L.T("Search chats") };
        var listView = new ListView { SelectionMode = ListViewSelectionMode.Multiple, MaxHeight = 340, MinWidth = 340 };

        void Fill() => FillForwardTargets(listView, search.Text);

        search.TextChanged += (_, _) => Fill();
        Fill();
        var content_stack = new StackPanel { Spacing = 8 };
        content_stack.Children.Add(search);
        content_stack.Children.Add(listView);
        if (skipped > 0)
            content_stack.Children.Add(Muted(skipped == 1
                ? L.T("1 view-once or unavailable message won’t be sent.")
                : L.T("{n} view-once or unavailable messages won’t be sent.", ("n", skipped)), 12));

        if (!await AskAsync(L.T("Forward to"), content_stack, L.T("Send"), suggested: true)) return;
        var failed = 0;
        foreach (var room_id in listView.SelectedItems.OfType<ListViewItem>().Select(i => (string)i.Tag!))
        {
            // A selected chat that is no longer in the list counts as one failure rather than
            // stopping the rest.
            if (_list.Room(room_id) is not { } target) { failed++; continue; }
            foreach (var json in contents)
            {
                // Each message goes out as its own raw m.room.message event, in the order the rows
                // were given; a failure is counted per message and the loop carries on.
                try { await target.SendRaw("m.room.message", json.ToJsonString()); }
                catch (Exception ex) { Log.Write("Forwarding failed: " + ex.Message); failed++; }
            }
        }
        if (failed > 0) ShowSendError(L.T("Some messages didn't forward. Please try again."));
    }
}
