/*
 * Builds the right-click menu for a chat row and the action flyout for a message. Every chat-menu
 * item except Leave runs its work through RunChatAction, which refreshes the chat list on success
 * or logs and shows a notice on failure. Leave goes through DeleteChatAsync, which asks first and
 * closes the conversation if it is open. The message flyout starts with a row of reaction buttons,
 * then shows only the actions that apply to that message, and each one closes the flyout before it
 * runs.
 */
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
    /// <summary>
    /// Each toggle label reflects the row's state when the menu is built, and its click sends the
    /// opposite value. For example, a pinned row shows "Unpin" and passes !row.Pinned, which is
    /// false.
    /// </summary>
    private void FillChatMenu(MenuFlyout menu, Room room, ChatRow row, bool unread)
    {
        // Local helper that sends every click through RunChatAction, so all of these items share
        // the same refresh and error handling.
        MenuFlyoutItem Item(string text, string glyph, Func<Task> action, bool danger = false)
        {
            var item = new MenuFlyoutItem
            {
                Text = text,
                Icon = new FontIcon { Glyph = glyph },
            };
            if (danger) item.Foreground = UiKit.Brush("KxRed");
            item.Click += async (_, _) => await RunChatAction(action);
            return item;
        }

        menu.Items.Add(Item(row.Pinned ? "Unpin" : "Pin", "\uE718", () => ChatActions.SetPinnedAsync(room, !row.Pinned)));
        menu.Items.Add(Item(unread ? "Mark as Read" : "Mark as Unread", "\uE7BA", () => ChatActions.SetUnreadAsync(_engine, room, !unread)));
        // Favourite membership is read from _chatLists.Value when the menu is built, so the label
        // shows the state at that moment.
        menu.Items.Add(Item(_chatLists.Value.Favorites.Contains(row.RoomId) ? "Remove from Favourites" : "Add to Favourites", "\uE734", () => _chatLists.ToggleFavoriteAsync(row.RoomId)));

        menu.Items.Add(new MenuFlyoutSeparator());
        // A muted chat gets a single Unmute item, while an unmuted one gets a submenu with one
        // entry per duration in MuteTimer.Choices.
        if (row.Muted)
        {
            // Unmuting passes a null duration, while each mute option below passes the forMs value
            // from its MuteTimer.Choices entry.
            menu.Items.Add(Item("Unmute", "\uE767", () => ChatActions.SetMutedAsync(_engine, room, false, null, row.IsDirect)));
        }
        else
        {
            var mute = new MenuFlyoutSubItem { Text = "Mute", Icon = new FontIcon { Glyph = "\uE74F" } };
            foreach (var (label, forMs) in MuteTimer.Choices)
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
        // Each list is captured when the menu is built. If the room is absent it is appended, so
        // [a, b] becomes [a, b, c]. If it is present it is filtered out. With no lists, the
        // submenu is empty.
        foreach (var list in _chatLists.Value.Lists)
        {
            var option = new MenuFlyoutItem { Text = list.Name };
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
        // Leave does not go through RunChatAction, because DeleteChatAsync asks for confirmation
        // before anything happens.
        leave.Click += async (_, _) => await DeleteChatAsync(row, room);
        menu.Items.Add(leave);
    }

    /// <summary>Runs a chat-menu action; a failure is logged and told.</summary>
    private async Task RunChatAction(Func<Task> action)
    {
        try
        {
            await action();
            // The list is refreshed only after the action succeeds, so it shows the new state.
            _list.Refresh();
        }
        catch (Exception ex)
        {
            // Only the exception message is logged. The user then sees a general notice.
            Log.Write("A chat action failed: " + ex.Message);
            await TellAsync(L.T("That didn’t work"), L.T("Check your connection and try again."));
        }
    }

    /// <summary>Leaves the chat and forgets it, after asking; an open one is closed.</summary>
    private async Task DeleteChatAsync(ChatRow row, Room room)
    {
        // Direct chats get a generic question and group chats are named. If the user declines, the
        // method returns and nothing changes.
        if (!await ConfirmAsync(row.IsDirect ? L.T("Leave this chat?") : L.T("Leave {name}?", ("name", (object)row.Name)),
                L.T("You won’t get its messages any more."), L.T("Leave")))
            return;
        await ChatActions.DeleteAsync(room);
        // The conversation is closed only when the deleted row is the one currently open, compared
        // by reference with _openRow.
        if (_openRow == row) await CloseConversationAsync();
    }

    private void FillMessageActions(StackPanel content, Flyout flyout, MessageRow row)
    {
        // The same panel is refilled each time the flyout opens, so the old buttons are removed
        // first.
        content.Children.Clear();
        // When the panel leaves the visual tree, its buttons are dropped along with the handlers
        // they capture.
        content.Unloaded += (_, _) => content.Children.Clear();
        // Local helper. When show is false, no button is added, so hidden actions leave no gap in
        // the list.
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
                // The flyout is hidden before the action is awaited, so it closes at once even
                // while a slow action is still running.
                flyout.Hide();
                await action();
            };
            content.Children.Add(button);
        }

        var reactions = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 2 };
        // One 44×44 button is added for each emoji in QuickReactions, laid out in a single
        // horizontal row.
        foreach (var emoji in QuickReactions)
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
        // This button does not hide the flyout. It replaces the panel contents with the emoji
        // picker inside the same flyout.
        more.Click += (_, _) => FillEmojiPicker(content, flyout, row);
        reactions.Children.Add(more);
        content.Children.Add(reactions);

        Action("\uE72B", L.T("Reply"), () => { StartReply(row); return Task.CompletedTask; });
        Action("\uE70F", L.T("Edit"), () => { StartEdit(row); return Task.CompletedTask; }, row.CanEdit);
        // Copy appears only when the message is not hidden and has non-empty text.
        Action("\uE8C8", L.T("Copy"), () => { Copy(row.Text); return Task.CompletedTask; }, !row.Hidden && row.Text.Length != 0);
        Action("\uE845", L.T("Save to Photos"), () => { SaveMedia(row); return Task.CompletedTask; }, row.Media == MediaKind.Image);
        // Retry is shown only for a failed send, which keeps the handle to send it again.
        Action("\uE7A7", L.T("Retry sending"), () => RetryAsync(row), row.SendHandle is not null);
        Action("\uE74D", L.T("Delete"), () => DeleteMessageAsync(row), row.CanDelete);
        // Action is passed on so that any further items get the same look and the same
        // hide-then-run behaviour.
        AddMessageMenuItems(Action, row);
    }
}
