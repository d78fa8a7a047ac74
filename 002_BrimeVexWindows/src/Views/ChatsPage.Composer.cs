/*
 * Builds the chat page's composer actions: poll votes and poll ending, event RSVPs and
 * cancellation, and the attach and emoji menus. Each picker makes its own controls in code, shows
 * them through AskAsync, checks the input after confirmation, and then passes it to the open
 * conversation in _open. The async void entry points and menu handlers catch failures themselves.
 * They log each one and show it with ShowSendError, so an error never leaves the handler. File
 * sending shares the composer's caption, reply and edit state, and clears it as it goes.
 */
using System.Globalization;
using BrimeVex.Windows;
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.Devices.Geolocation;

namespace BrimeVex.Windows.Views;

public sealed partial class ChatsPage : Page
{
    // Your answer to someone else's poll. Selections are the full set you
    // want: the one you last marked stays marked and the new one joins it,
    // unless the poll only allows one answer, in which case it replaces it.
    internal async void Vote(MessageRow row, PollData p, string answerId)
    {
        // With no conversation open there is nothing to vote in, so the click is ignored.
        if (_open is null) return;

        // Starts from the answers already marked as mine, in the poll's answer order, so index 0
        // below is the earliest answer in that order.
        var chosen = p.Answers.Where(a => a.Mine).Select(a => a.Id).ToList();
        // Single-answer polls ignore the previous choice. On multi-answer polls, clicking an
        // answer that is already marked removes it. Clicking an unmarked one adds it and drops the
        // earliest in answer order until the limit holds. For example, with a limit of 2, marked
        // [a, b] plus c gives [a, b, c] and then [b, c].
        if (p.MaxSelections <= 1)
        {
            chosen = new List<string> { answerId };
        }
        else if (!chosen.Remove(answerId))
        {
            chosen.Add(answerId);
            while (chosen.Count > p.MaxSelections) chosen.RemoveAt(0);
        }

        try
        {
            // The whole selection is sent, not just the clicked answer.
            await _open.VoteAsync(row, chosen.ToArray());
        }
        catch (Exception ex)
        {
            Log.Write($"Vote failed: {ex.Message}");
            ShowSendError(L.T("Your vote didn't send. Please try again."));
        }
    }

    internal async void EndPoll(MessageRow row)
    {
        if (_open is null) return;
        // Ending a poll happens only after the user confirms; declining the dialog returns without
        // calling the conversation.
        if (!await AskAsync(L.T("End this poll?"),
                new TextBlock { Text = L.T("No one can vote after it ends. The results stay."), TextWrapping = TextWrapping.Wrap },
                L.T("End poll"))) return;
        try
        {
            await _open.EndPollAsync(row);
        }
        catch (Exception ex)
        {
            Log.Write($"Ending a poll failed: {ex.Message}");
            ShowSendError(L.T("The poll couldn't be ended. Please try again."));
        }
    }

    // Going / Not going. Picking one changes your previous answer (the app
    // keeps a single RSVP per person), so the old reaction comes off first.
    internal async void Rsvp(MessageRow row, string key)
    {
        if (_open is null) return;
        try
        {
            // If there is no earlier answer, or it matches the picked key, only the picked key is
            // sent. For example, going plus ❌ sends ✅ first and then ❌.
            var mine = row.Extra?.MyAnswer;
            if (mine == "going" && key == "❌") await _open.ReactAsync(row, "✅");
            if (mine == "notGoing" && key == "✅") await _open.ReactAsync(row, "❌");
            await _open.ReactAsync(row, key);
        }
        catch (Exception ex)
        {
            Log.Write($"Answering an event failed: {ex.Message}");
            ShowSendError(L.T("Your answer didn't send. Please try again."));
        }
    }

    internal async void CancelEvent(MessageRow row)
    {
        if (_open is null) return;
        if (!await AskAsync(L.T("Cancel this event?"),
                new TextBlock { Text = L.T("It stays in the chat marked as canceled."), TextWrapping = TextWrapping.Wrap },
                L.T("Cancel event"))) return;
        try
        {
            await _open.CancelEventAsync(row);
        }
        catch (Exception ex)
        {
            Log.Write($"Canceling an event failed: {ex.Message}");
            ShowSendError(L.T("The event couldn't be canceled. Please try again."));
        }
    }

    private void Attach_Click(object sender, RoutedEventArgs e)
    {
        // The menu opens only when a conversation is open and allows posting; otherwise the click
        // does nothing.
        if (_open is not { CanPost: true }) return;

        var menu = new MenuFlyout();

        // Local helper that adds one menu item with a Segoe-style glyph and binds its click to the
        // given async action.
        void Add(string glyph, string text, Func<Task> action)
        {
            var item = new MenuFlyoutItem { Text = text, Icon = new FontIcon { Glyph = glyph } };
            // The menu actions are awaited inside an async void handler, so an exception not
            // caught in an action is caught and reported here.
            item.Click += async (_, _) =>
            {
                try
                {
                    await action();
                }
                catch (Exception ex)
                {
                    Log.Write($"Sending an attachment failed: {ex.Message}");
                    ShowSendError(L.T("That didn't send. Please try again."));
                }
            };
            menu.Items.Add(item);
        }

        // Items appear in the order they are added here.
        Add("\uE722", L.T("Photo, video or file"), PickAndAttachAsync);
        Add("\uE8FD", L.T("Poll"), NewPollAsync);
        Add("\uE787", L.T("Event"), NewEventAsync);
        Add("\uE81D", L.T("Location"), NewLocationAsync);
        Add("\uE77B", L.T("Contact"), NewContactAsync);

        menu.ShowAt((FrameworkElement)sender);
    }

    // A poll starts with two answer boxes; more can be added.
    private async Task NewPollAsync()
    {
        var question = new TextBox { PlaceholderText = L.T("Question"), MaxLength = 200 };
        var answers = new List<TextBox>();
        var list = new StackPanel { Spacing = 6 };

        void AddAnswer()
        {
            // At most 12 answer boxes; further clicks on "Add an option" do nothing.
            if (answers.Count >= 12) return;
            // Placeholders are numbered from the current count, so the first two boxes read Option
            // 1 and Option 2.
            var box = new TextBox { PlaceholderText = L.T("Option {n}", ("n", answers.Count + 1)), MaxLength = 200 };
            answers.Add(box);
            list.Children.Add(box);
        }

        AddAnswer();
        AddAnswer();

        var more = new Button { Content = L.T("Add an option") };
        more.Click += (_, _) => AddAnswer();

        var multiple = new CheckBox { Content = L.T("Allow several answers") };

        var panel = new StackPanel { Spacing = 10, MinWidth = 360 };
        panel.Children.Add(question);
        panel.Children.Add(list);
        panel.Children.Add(more);
        panel.Children.Add(multiple);

        if (!await AskAsync(L.T("New poll"), panel, L.T("Send"))) return;

        // Answers are trimmed and blank boxes dropped before the count check. For example, "Yes",
        // " ", "No" gives two options and passes.
        var options = answers.Select(a => a.Text.Trim()).Where(a => a.Length > 0).ToList();
        if (string.IsNullOrWhiteSpace(question.Text) || options.Count < 2)
        {
            ShowSendError(L.T("A poll needs a question and at least two options."));
            return;
        }

        await _open!.CreatePollAsync(question.Text, options, multiple.IsChecked == true);
    }

    // A dated event with a name and, if the sender likes, a place and a
    // description.
    private async Task NewEventAsync()
    {
        var name = new TextBox { PlaceholderText = L.T("Event name"), MaxLength = 120 };
        // Defaults to tomorrow at 18:00, with minutes in steps of 5.
        var date = new CalendarDatePicker { PlaceholderText = L.T("Date"), Date = DateTimeOffset.Now.AddDays(1) };
        var time = new TimePicker { Time = new TimeSpan(18, 0, 0), MinuteIncrement = 5 };
        var place = new TextBox { PlaceholderText = L.T("Place (optional)"), MaxLength = 200 };
        var description = new TextBox
        {
            PlaceholderText = L.T("Description (optional)"), MaxLength = 1000,
            AcceptsReturn = true, TextWrapping = TextWrapping.Wrap, MinHeight = 60
        };

        var panel = new StackPanel { Spacing = 10, MinWidth = 360 };
        panel.Children.Add(name);
        var when = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 10 };
        when.Children.Add(date);
        when.Children.Add(time);
        panel.Children.Add(when);
        panel.Children.Add(place);
        panel.Children.Add(description);

        if (!await AskAsync(L.T("New event"), panel, L.T("Send"))) return;

        // The date picker can be cleared, so a missing date is rejected along with a blank name.
        if (string.IsNullOrWhiteSpace(name.Text) || date.Date is not { } day)
        {
            ShowSendError(L.T("An event needs a name and a date."));
            return;
        }

        // First builds the chosen local wall time using today's offset.
        var startsAt = new DateTimeOffset(day.Year, day.Month, day.Day, time.Time.Hours, time.Time.Minutes, 0, DateTimeOffset.Now.Offset);
        // Then replaces the offset with the one the local time zone has on the event's own date.
        // For example, an event set in winter (UTC+1) for a summer date (UTC+2) gets +2, so the
        // wall time stays 18:00.
        startsAt = new DateTimeOffset(startsAt.DateTime, TimeZoneInfo.Local.GetUtcOffset(startsAt.DateTime));
        await _open!.SendEventAsync(new EventData(
            name.Text.Trim(), startsAt.ToUnixTimeMilliseconds(), place.Text, description.Text, false));
    }

    private async Task NewLocationAsync()
    {
        var place = new TextBox { PlaceholderText = L.T("Name of the place (optional)"), MaxLength = 100 };
        var coords = new TextBox { PlaceholderText = L.T("Latitude, longitude (for example 47.6062, -122.3321)") };
        var status = Muted("", 12);
        var locate = new Button { Content = L.T("Use my current location") };
        // Accuracy used when the coordinates are typed by hand; a successful lookup overwrites it.
        double accuracy = 30;
        locate.Click += async (_, _) =>
        {
            try
            {
                var position = await new Geolocator().GetGeopositionAsync();
                var point = position.Coordinate.Point.Position;
                // Written with the invariant culture, so the decimal point and the comma separator
                // always match the parsing below, whatever the system locale.
                coords.Text = FormattableString.Invariant($"{point.Latitude:0.######}, {point.Longitude:0.######}");
                accuracy = position.Coordinate.Accuracy;
                status.Text = "";
            }
            catch (Exception ex)
            {
                Log.Write($"Finding the location failed: {ex.Message}");
                status.Text = L.T("Your location isn't available.");
            }
        };

        var panel = new StackPanel { Spacing = 10, MinWidth = 380 };
        panel.Children.Add(place);
        panel.Children.Add(locate);
        panel.Children.Add(coords);
        panel.Children.Add(status);
        panel.Children.Add(Muted(L.T("It is sent once. Live location is shared from the phone."), 12));

        if (!await AskAsync(L.T("Send location"), panel, L.T("Send"))) return;

        // Expects exactly two comma-separated numbers in invariant form, with latitude within ±90
        // and longitude within ±180. Anything else is rejected.
        var parts = coords.Text.Split(',', StringSplitOptions.TrimEntries);
        var invariant = CultureInfo.InvariantCulture;
        if (parts.Length != 2
            || !double.TryParse(parts[0], NumberStyles.Float, invariant, out var latitude)
            || !double.TryParse(parts[1], NumberStyles.Float, invariant, out var longitude)
            || Math.Abs(latitude) > 90 || Math.Abs(longitude) > 180)
        {
            ShowSendError(L.T("Those coordinates don't look right."));
            return;
        }

        await _open!.SendLocationAsync(latitude, longitude, accuracy, place.Text);
    }

    private async Task NewContactAsync()
    {
        // With no friends there is nothing to pick, so an explanation is shown instead of the
        // list.
        var entries = _friends.Entries;
        if (entries.Count == 0)
        {
            await InfoDialogAsync(L.T("Contact"),
                new TextBlock { Text = L.T("Add friends first. You can share a friend as a contact card."), TextWrapping = TextWrapping.Wrap });
            return;
        }

        var listView = new ListView { SelectionMode = ListViewSelectionMode.Single, MaxHeight = 360, MinWidth = 340 };
        foreach (var (userId, entry) in entries)
        {
            // The tag carries both the id and the display name, which falls back to the id when
            // the friend has no name. The send step then needs nothing but the selected item.
            listView.Items.Add(new ListViewItem { Content = entry.Name ?? userId, Tag = (userId, entry.Name ?? userId) });
        }

        if (!await AskAsync(L.T("Send a contact"), listView, L.T("Send"))) return;
        // Confirming without selecting a row sends nothing and shows no error.
        if (listView.SelectedItem is not ListViewItem { Tag: (string id, string displayName) }) return;

        await _open!.SendContactAsync(displayName, id);
    }

    // One dialog for everything picked: a preview of the first image, a
    // caption taken over from the composer, and the quality and view-once
    // switches where they apply. The caption and the reply go with the first
    // file only.
    private async Task SendFilesPreviewAsync(IEnumerable<string> paths)
    {
        var list = paths.Where(p => !string.IsNullOrEmpty(p)).ToList();
        // Empty paths are dropped. Nothing is shown if none remain or the conversation can't take
        // posts.
        if (list.Count == 0 || _open is not { CanPost: true } conversation) return;

        var kinds = list.Select(Attachments.KindOf).ToList();
        // View once is offered only when every file is an image or video; HD is offered when at
        // least one image is present.
        bool allMedia = kinds.All(k => k is MediaKind.Image or MediaKind.Video);
        bool anyImage = kinds.Contains(MediaKind.Image);

        var panel = new StackPanel { Spacing = 10, MinWidth = 380 };
        var firstImage = list.FirstOrDefault(p => Attachments.KindOf(p) == MediaKind.Image);
        // Only the first image is previewed, decoded at 600 pixels wide. A failed preview is
        // logged and the dialog still opens without it.
        if (firstImage != null)
        {
            try
            {
                panel.Children.Add(new Image
                {
                    Source = new BitmapImage(new Uri(firstImage)) { DecodePixelWidth = 600 },
                    MaxHeight = 280,
                    Stretch = Stretch.Uniform
                });
            }
            catch (Exception ex)
            {
                Log.Write($"Preview failed: {ex.Message}");
            }
        }

        panel.Children.Add(new TextBlock
        {
            Text = list.Count == 1 ? Path.GetFileName(list[0]) : L.T("{n} files", ("n", list.Count)),
            TextTrimming = TextTrimming.CharacterEllipsis
        });

        var caption = new TextBox
        {
            PlaceholderText = L.T("Add a caption…"), AcceptsReturn = true, TextWrapping = TextWrapping.Wrap,
            MaxHeight = 100
        };
        // While a message is being edited, the composer text belongs to that edit and is not used
        // as a caption.
        caption.Text = _editing is null ? Composer.Text : "";

        var hd = new ToggleSwitch
        {
            Header = L.T("Quality"), OffContent = L.T("Standard"), OnContent = L.T("HD (original, uses more data)"), IsOn = false,
            Visibility = anyImage ? Visibility.Visible : Visibility.Collapsed
        };
        var once = new ToggleSwitch
        {
            Header = L.T("View once"), OffContent = L.T("Off"), OnContent = L.T("On: opened once on the phone, no caption"), IsOn = false,
            Visibility = allMedia ? Visibility.Visible : Visibility.Collapsed
        };
        // View-once media goes without a caption, so the box is disabled while the switch is on.
        once.Toggled += (_, _) => caption.IsEnabled = !once.IsOn;

        panel.Children.Add(caption);
        panel.Children.Add(hd);
        panel.Children.Add(once);

        if (!await AskAsync(L.T("Send"), panel, L.T("Send"))) return;

        // Sending files ends any edit in progress.
        if (_editing is not null) CancelContext(true);
        // The composer is cleared only when its text went out unchanged as the caption. An edited
        // caption leaves the draft in place.
        if (!string.IsNullOrWhiteSpace(Composer.Text) && Composer.Text == caption.Text) Composer.Text = "";

        var text = once.IsOn ? null : caption.Text;
        var reply = _replyTo;
        bool first = true;
        foreach (var path in list)
        {
            string? temp = null;
            try
            {
                var send = path;
                var kind = Attachments.KindOf(path);
                // Unless HD is on, images are first converted by MediaPrep.StandardAsync. A null
                // result falls back to the original, so temp can equal path. The temp != path
                // checks keep the original from being deleted.
                if (kind == MediaKind.Image && !hd.IsOn)
                {
                    send = temp = await MediaPrep.StandardAsync(path) ?? path;
                }
                if (once.IsOn && (kind is MediaKind.Image or MediaKind.Video))
                {
                    // The marked copy replaces any standard-quality temp file, which is deleted at
                    // once so only one temp file is left to clean up.
                    var marked = MediaPrep.MarkedCopy(send, "view-once-");
                    if (temp != null && temp != path) File.Delete(temp);
                    send = temp = marked;
                }

                // The send is started before CancelContext clears the reply state, then awaited.
                // The caption and reply go to the first file. If that file fails before first is
                // cleared, the next file gets them.
                var sending = conversation.SendMediaAsync(send, first ? text : null, first ? reply : null);
                if (first) CancelContext(false);
                first = false;
                await sending;
            }
            catch (Exception ex)
            {
                Log.Write($"Sending a file failed: {ex.Message}");
                // A failure affects only this file; the loop goes on with the rest.
                ShowSendError(L.T("The file didn't send. Please try again."));
            }
            finally
            {
                // Temp files are removed after each attempt, whether it worked or not. A deletion
                // that fails with IOException is ignored.
                if (temp != null && temp != path)
                {
                    try { File.Delete(temp); } catch (IOException) { }
                }
            }
        }
    }

    private void Emoji_Click(object sender, RoutedEventArgs e)
    {
        if (_open is not { CanPost: true }) return;

        // The flyout is also kept in _emojiFlyout.
        var flyout = _emojiFlyout = new Flyout { Placement = FlyoutPlacementMode.TopEdgeAlignedLeft };
        var grid = new Grid { Width = 360, Height = 380 };
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        // Row 0 sizes to the tab strip and row 1 takes the remaining height for the active panel.
        grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

        var panel = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6, Margin = new Thickness(0, 0, 0, 8) };
        var holder = new Grid();
        Grid.SetRow(holder, 1);
        grid.Children.Add(panel);
        grid.Children.Add(holder);

        // Checks only the tab whose Tag matches the key and rebuilds the content panel on every
        // switch. Any key other than "emoji" or "gifs" gets the sticker panel.
        void Show(string key)
        {
            foreach (var child in panel.Children)
            {
                if (child is ToggleButton tab) tab.IsChecked = Equals(tab.Tag, key);
            }
            holder.Children.Clear();
            holder.Children.Add(key switch
            {
                "emoji" => EmojiPanel(),
                "gifs" => GifPanel(false),
                _ => GifPanel(true)
            });
        }

        foreach (var (key, label) in new[] { ("emoji", L.T("Emoji")), ("gifs", L.T("GIF")), ("stickers", L.T("Stickers")) })
        {
            var button = new ToggleButton { Content = label, Tag = key };
            button.Click += (_, _) => Show(key);
            panel.Children.Add(button);
        }
        // The flyout always opens on the emoji tab.
        Show("emoji");

        flyout.Content = grid;
        flyout.ShowAt((FrameworkElement)sender);
    }

    private UIElement EmojiPanel()
    {
        var picker = new GridView { SelectionMode = ListViewSelectionMode.None, IsItemClickEnabled = true };
        foreach (var moji in MoreEmoji)
            picker.Items.Add(new TextBlock { Text = moji, FontSize = 24 });

        picker.ItemClick += (_, args) =>
        {
            if (args.ClickedItem is not TextBlock { Text: { } moji }) return;
            // Replaces the current selection with the emoji, or inserts it at the caret. The caret
            // then moves past it by its length in UTF-16 units and focus returns to the composer.
            Composer.SelectedText = moji;
            Composer.SelectionStart += moji.Length;
            Composer.SelectionLength = 0;
            Composer.Focus(FocusState.Programmatic);
        };
        return picker;
    }
}
