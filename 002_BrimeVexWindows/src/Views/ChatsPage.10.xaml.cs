using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.Media.Core;
using Windows.Media.Playback;
using Windows.Storage;
using Windows.System;
using uniffi.matrix_sdk_ffi;

namespace BrimeVex.Windows.Views;

public sealed partial class ChatsPage : Page
{
    private void FillChatMenu(MenuFlyout menu, Room room, ChatRow row, bool unread)
    {
        MenuFlyoutItem Item(string text, string glyph, Func<Task> action, bool danger = false)
        {
            var item = new MenuFlyoutItem
            {
                Text = text,
                Icon = new FontIcon { Glyph = glyph },
            };
            if (danger) item.Foreground = UiKit.Brush("KxRed");
            // Every menu action goes through RunChatAction, so all items share the same handling
            // for the tasks they start.
            item.Click += async (_, _) => await RunChatAction(action);
            return item;
        }

        menu.Items.Add(Item(row.Pinned ? "Unpin" : "Pin", "\uE718", () => ChatActions.SetPinnedAsync(room, !row.Pinned)));
        menu.Items.Add(Item(unread ? "Mark as Read" : "Mark as Unread", "\uE7BA", () => ChatActions.SetUnreadAsync(_engine, room, !unread)));
        menu.Items.Add(Item(row.Favorite ? "Remove from Favourites" : "Add to Favourites", "\uE734", () => _chatLists.ToggleFavoriteAsync(row.RoomId)));

        menu.Items.Add(new MenuFlyoutSeparator());
        // A muted chat gets a single Unmute item, while an unmuted one gets a submenu with one
        // entry per duration in MuteDurations.
        if (row.Muted)
        {
            menu.Items.Add(Item("Unmute", "\uE767", () => ChatActions.SetMutedAsync(_engine, room, false, null, row.IsDirect)));
        }
        else
        {
            var mute = new MenuFlyoutSubItem { Text = "Mute", Icon = new FontIcon { Glyph = "\uE74F" } };
            foreach (var (label, forMs) in MuteDurations)
            {
                var option = new MenuFlyoutItem { Text = label };
                option.Click += async (_, _) => await RunChatAction(() => ChatActions.SetMutedAsync(_engine, room, true, forMs, row.IsDirect));
                mute.Items.Add(option);
            }
            menu.Items.Add(mute);
        }

        // A chat can sit in any number of user lists, so each entry
        // toggles this chat's membership in that one list.
        var lists = new MenuFlyoutSubItem { Text = "Add to list\u2026", Icon = new FontIcon { Glyph = "\uEB95" } };
        foreach (var list in _chatLists.Lists)
        {
            var option = new MenuFlyoutItem { Text = list.Name };
            // The membership test runs at click time against list.Rooms, so the entry adds the
            // chat when it is absent and removes every copy of it when present. The whole room
            // list is rewritten under the list's existing name.
            option.Click += async (_, _) => await RunChatAction(() => _chatLists.SaveListAsync(list.Id, list.Name, !list.Rooms.Contains(row.RoomId)
                ? [.. list.Rooms, row.RoomId]
                : list.Rooms.Where(x => x != row.RoomId).ToList()));
            lists.Items.Add(option);
        }
        menu.Items.Add(lists);

        menu.Items.Add(new MenuFlyoutSeparator());
        menu.Items.Add(Item(row.Archived ? "Remove from Archive" : "Archive", "\uE7B8", () => ChatActions.SetArchivedAsync(room, !row.Archived)));

        var leave = new MenuFlyoutItem
        {
            Text = "Leave chat",
            Icon = new FontIcon { Glyph = "\uE89B" },
            Foreground = UiKit.Brush("KxRed"),
        };
        // Leave uses DeleteChatAsync directly instead of RunChatAction, and it is red like the
        // items marked danger.
        leave.Click += async (_, _) => await DeleteChatAsync(row, room);
        menu.Items.Add(leave);
    }

    /// Shared list editor: create when <c>list</c> is null, rename/delete when not.
    private async Task ShowListEditorAsync(UserChatList? list, bool favorites)
    {
        var name = new TextBox { Text = list?.Name ?? "", PlaceholderText = L.T("List name") };
        var icon = new FontIcon { FontSize = 14, Glyph = list?.Icon ?? ChatListGlyph.Custom[0] };
        var error = new TextBlock { Visibility = Visibility.Collapsed, Foreground = UiKit.Brush("KxRed"), FontSize = 12 };

        if (favorites)
        {
            name.Text = L.T("Favorites");
            name.IsReadOnly = true;
        }

        // Member picker: all chats, not just the current tab, since a
        // list spans beyond what's visible here.
        var candidates = _engine.Chats
            .Where(c => c.Invited is null && c.Space is null && c.Preview.Kind != ChatPreviewKind.Space)
            .OrderByDescending(c => c.Preview.TimestampMs ?? 0).ToList();
        // picked is a copy, so ticking boxes leaves the stored list untouched until Save.
        var picked = favorites ? new HashSet<string>(_chatLists.Favorites) : new HashSet<string>(list?.Rooms ?? new List<string>());
        var members = new StackPanel { Spacing = 4 };
        foreach (var row in candidates)
        {
            var check = new CheckBox { IsChecked = picked.Contains(row.RoomId), Content = row.Title };
            check.Checked += (_, _) => picked.Add(row.RoomId);
            check.Unchecked += (_, _) => picked.Remove(row.RoomId);
            members.Children.Add(check);
        }

        var iconHost = new Border
        {
            Width = 42, Height = 36, Padding = new Thickness(0), CornerRadius = new CornerRadius(10),
            Child = new Button { Width = 42, Height = 36, Padding = new Thickness(0), Content = icon },
        };
        Grid.SetColumn(iconHost, 1);

        var editor = new StackPanel { Spacing = 10 };
        editor.Children.Add(favorites ? (UIElement)new TextBlock { Text = L.T("Favorites"), Margin = new Thickness { Bottom = 6 } } :
            new Grid
            {
                ColumnDefinitions = { new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }, new ColumnDefinition { Width = GridLength.Auto } },
                ColumnSpacing = 8,
                Children =
                {
                    name,
                    iconHost,
                },
            });
        editor.Children.Add(error);
        editor.Children.Add(new TextBlock { Text = L.T("Conversations"), FontSize = 10, FontWeight = Microsoft.UI.Text.FontWeights.Bold, Foreground = UiKit.Brush("KxMuted") });
        editor.Children.Add(new ScrollViewer { MaxHeight = 380, Content = members });

        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            Title = favorites ? L.T("Favorites") : list is null ? L.T("Custom list") : L.T("Edit list"),
            PrimaryButtonText = L.T("Save"),
            CloseButtonText = L.T("Cancel"),
            DefaultButton = ContentDialogButton.Primary,
            Content = new ScrollViewer { Width = 320, Content = editor },
        };
        dialog.PrimaryButtonClick += (_, args) =>
        {
            // Setting args.Cancel keeps the dialog open, so an empty or whitespace-only name never
            // reaches CreateListAsync or SaveListAsync. Favourites skip this check because their
            // name is fixed.
            if (!favorites && name.Text.Trim().Length == 0) { UiKit.Say(error, L.T("Give the list a name.")); args.Cancel = true; }
        };
        if (!favorites && list is not null) dialog.SecondaryButtonText = L.T("Delete");
        var result = await ShowDialogAsync(dialog);
        // Delete is offered only for an existing custom list, and it returns straight away so the
        // picked members are not saved afterwards.
        if (result == ContentDialogResult.Secondary && list is not null) { await _chatLists.DeleteListAsync(list.Id); return; }
        // Cancel, or closing the dialog any other way, discards every checkbox change, since
        // picked is only a local copy.
        if (result != ContentDialogResult.Primary) return;

        var saved = picked.ToList();
        if (favorites)
        {
            // Favourites are stored as per-chat toggles, not as a saved set, so only candidates
            // whose checked state differs from the current favourites get toggled. A favourite
            // that isn't among the candidates is left as it is.
            foreach (var id in candidates.Select(m => m.RoomId))
            {
                if (picked.Contains(id) != _chatLists.Favorites.Contains(id)) await _chatLists.ToggleFavoriteAsync(id);
            }
        }
        else if (list is null) await _chatLists.CreateListAsync(name.Text.Trim(), icon.Glyph, saved);
        else
        {
            await _chatLists.SaveListAsync(list.Id, name.Text.Trim(), saved);
            await _chatLists.SaveIconAsync(list.Id, icon.Glyph);
        }
    }

    private void FillMessageActions(StackPanel content, Flyout flyout, MessageRow row)
    {
        content.Children.Clear();
        // Clearing on unload drops the buttons and the handlers that capture row and flyout, so a
        // reused content panel doesn't keep them alive.
        content.Unloaded += (_, _) => content.Children.Clear();
        void Action(string glyph, string text, Func<Task> action, bool show = true)
        {
            if (!show) return;
            var button = new Button
            {
                Content = new StackPanel
                {
                    Orientation = Orientation.Horizontal,
                    Spacing = 12,
                    Children =
                    {
                        new FontIcon { Glyph = glyph, FontSize = 14 },
                        new TextBlock { Text = text, FontSize = 14 },
                    },
                },
                HorizontalAlignment = HorizontalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Left,
                Background = new SolidColorBrush(Colors.Transparent),
                BorderThickness = new Thickness(0),
            };
            button.Click += async (_, _) =>
            {
                // The flyout is hidden before the action runs, so a reply or edit box that opens,
                // or a dialog such as delete, doesn't appear beneath an open flyout.
                flyout.Hide();
                await action();
            };
            content.Children.Add(button);
        }

        var reactions = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 2 };
        foreach (var emoji in QuickReactions.All)
        {
            var button = new Button
            {
                Width = 44,
                Height = 44,
                Padding = new Thickness(0),
                Content = new TextBlock { Text = emoji, FontSize = 21, HorizontalAlignment = HorizontalAlignment.Center },
                Background = new SolidColorBrush(Colors.Transparent),
                BorderThickness = new Thickness(0),
            };
            button.Click += async (_, _) =>
            {
                flyout.Hide();
                await ReactAsync(row, emoji);
            };
            reactions.Children.Add(button);
        }
        var more = new Button
        {
            Width = 44,
            Height = 44,
            Padding = new Thickness(0),
            Content = new FontIcon { Glyph = "\uE710", FontSize = 14 },
            Background = new SolidColorBrush(Colors.Transparent),
            BorderThickness = new Thickness(0),
        };
        // The more button refills this same panel with the emoji picker instead of opening a
        // second flyout.
        more.Click += (_, _) => FillEmojiPicker(content, flyout, row);
        reactions.Children.Add(more);
        content.Children.Add(reactions);

        Action("\uE72B", L.T("Reply"), () => { StartReply(row); return Task.CompletedTask; });
        Action("\uE70F", L.T("Edit"), () => { StartEdit(row); return Task.CompletedTask; }, IsOutgoing(row));
        Action("\uE8C8", L.T("Copy"), () => { Copy(row.Text); return Task.CompletedTask; }, !row.Hidden && row.Text.Length != 0);
        Action("\uE845", L.T("Save to Photos"), () => { SaveMedia(row); return Task.CompletedTask; }, row.Kind == MessageKind.Image);
        // Retry is shown only for a send failure marked recoverable; other failures get no retry.
        Action("\uE7A7", L.T("Retry sending"), () => RetryAsync(row), row.GetDeliveryState() is EventSendState.SendingFailed { IsRecoverable: true });
        Action("\uE74D", L.T("Delete"), () => DeleteAsync(row), CanDelete(row));
    }

    private async void PlayVideo_Click(object sender, RoutedEventArgs e)
    {
        // Only a message with a local file path can play, and any other sender or tag does
        // nothing.
        if ((sender as Button)?.Tag is not MessageRow { Local: { } path }) return;
        var player = new MediaPlayer();
        // If the built-in player can't decode the file, hand it to the
        // system's default app instead.
        player.MediaFailed += (_, _) => DispatcherQueue.TryEnqueue(async () =>
        {
            var file = await StorageFile.GetFileFromPathAsync(path);
            await Launcher.LaunchFileAsync(file);
        });
        // The player is wired up and its failure handler attached before Source is set, so a
        // failure raised while loading is still caught.
        player.Source = MediaSource.CreateFromUri(new Uri(path));

        var element = new MediaPlayerElement { AreTransportControlsEnabled = true, MaxHeight = 480 };
        element.SetMediaPlayer(player);
        player.Play();

        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            Content = element,
            CloseButtonText = L.T("Close"),
        };
        await ShowDialogAsync(dialog);
        // The player is paused and disposed once the dialog closes, so playback doesn't go on
        // after it.
        player.Pause();
        player.Dispose();
    }
}
