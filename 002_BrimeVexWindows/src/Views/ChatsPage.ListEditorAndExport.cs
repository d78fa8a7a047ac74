/*
 * Handles three confirmed user actions on the chats page: deleting a message for everyone,
 * creating, editing or deleting a chat list or the favorites set, and exporting a conversation to
 * a text file. Each one first waits on a dialog or file picker and does nothing unless the user
 * confirms. The code works on page state shared with the rest of the class: the open conversation
 * in _open, the list store in _chatLists, the chat rows in _list and the current filter in
 * _filter. Exceptions are caught, logged and shown to the user.
 */
using System.Collections.Concurrent;
using System.IO;
using System.Text;
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.Storage.Streams;
using WinRT.Interop;

namespace BrimeVex.Windows.Views;

public sealed partial class ChatsPage : Page
{
    private async Task DeleteMessageAsync(MessageRow row)
    {
        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            Title = L.T("Delete this message?"),
            Content = L.T("It is removed for everyone in this chat."),
            PrimaryButtonText = L.T("Delete for everyone"),
            CloseButtonText = L.T("Cancel"),
            DefaultButton = ContentDialogButton.Close,
        };
        // Close is the default button, so pressing Enter cancels; any result other than Primary
        // leaves the message untouched.
        if (await dialog.ShowAsync() != ContentDialogResult.Primary)
            return;

        try
        {
            // With no open conversation, the confirmed delete does nothing and shows no error.
            if (_open != null)
                await _open.DeleteAsync(row);
        }
        catch (Exception ex)
        {
            Log.Write("Delete failed: " + ex.Message);
            ShowSendError(L.T("The message couldn't be deleted. Please try again."));
        }
    }

    private async Task EditListAsync(UserChatList? existing, bool favorites)
    {
        var name = new TextBox { Header = L.T("List name"), Text = existing?.Name ?? "", MaxLength = 40 };
        // The set starts from the saved favorites or the list's rooms, and the checkbox handlers
        // below update it live. Saved rooms that have no checkbox, such as invites, stay in the
        // set and are saved again.
        var picked = new HashSet<string>(favorites ? _chatLists.Value.Favorites : existing?.Rooms ?? new List<string>());

        var rows = new StackPanel { Spacing = 2 };
        // Invite rows are left out, and the rest are sorted by name without regard to case, using
        // current culture rules.
        foreach (var row in _list.Rows.Where(r => !r.IsInvite).OrderBy(r => r.Name, StringComparer.CurrentCultureIgnoreCase))
        {
            var box = new CheckBox { Content = row.Name, IsChecked = picked.Contains(row.RoomId) };
            box.Checked += (_, _) => picked.Add(row.RoomId);
            box.Unchecked += (_, _) => picked.Remove(row.RoomId);
            rows.Children.Add(box);
        }

        var error = UiKit.Error();
        var body = new StackPanel { Spacing = 10, MinWidth = 340 };
        // Favorites have no name, so the name box is only added for ordinary lists.
        if (!favorites)
            body.Children.Add(name);
        body.Children.Add(UiKit.Text(L.T("Chats in this list"), 14, true, false, true, null));
        body.Children.Add(new ScrollViewer { MaxHeight = 300, Content = rows });
        body.Children.Add(error);

        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            Title = favorites ? L.T("Favorites") : existing == null ? L.T("New list") : L.T("Edit list"),
            Content = body,
            PrimaryButtonText = L.T("Save"),
            CloseButtonText = L.T("Cancel"),
            DefaultButton = ContentDialogButton.Primary,
        };
        // Only an existing ordinary list can be deleted; new lists and favorites get no Delete
        // button.
        if (existing != null && !favorites)
            dialog.SecondaryButtonText = L.T("Delete list");

        var result = await dialog.ShowAsync();
        try
        {
            if (result == ContentDialogResult.Primary)
            {
                if (favorites)
                    await _chatLists.SetFavoritesAsync(picked.ToList());
                else
                    await _chatLists.SaveListAsync(existing?.Id, name.Text, picked.ToList());
            }
            else if (result == ContentDialogResult.Secondary && existing != null)
            {
                // A second confirmation is needed; declining it returns with the list unchanged.
                if (!await ConfirmAsync(L.T("Delete list?"), L.T("The chats stay; only the list goes."), L.T("Delete")))
                    return;
                // If the chat view is filtered to this list, for example "list:abc" for id abc,
                // the filter is reset to "all" before the list is removed.
                if (_filter == "list:" + existing.Id)
                    _filter = "all";
                await _chatLists.DeleteListAsync(existing.Id);
            }
        }
        catch (Exception ex)
        {
            Log.Write("Saving the list failed: " + ex.Message);
            await TellAsync(L.T("Couldn’t save the list"), L.T("Check your connection and try again."));
        }
    }

    private async Task ExportChatAsync(Conversation convo, ChatRow row)
    {
        try
        {
            InfoError.Visibility = Visibility.Collapsed;
            // Older history is loaded at most 100 times, stopping early as soon as LoadOlderAsync
            // returns true. Anything still unloaded after that is left out of the file.
            for (var i = 0; i < 100; i++)
            {
                if (await convo.LoadOlderAsync())
                    break;
            }

            // Only real messages are kept, sorted by timestamp so the file reads oldest first.
            var messages = convo.Rows
                .Where(r => r.Kind == MessageRow.Kinds.Message)
                .OrderBy(r => r.Ts)
                .ToList();

            var picker = new FileSavePicker
            {
                SuggestedFileName = L.T("BrimeVex with {n}", ("n", SafeName(row.Name))),
                SuggestedStartLocation = PickerLocationId.DocumentsLibrary,
            };
            picker.FileTypeChoices.Add(L.T("Text file"), new List<string> { ".txt" });
            // In a desktop WinUI app, the picker must be tied to the main window's handle before
            // it is shown.
            InitializeWithWindow.Initialize(picker, WindowNative.GetWindowHandle(App.Window));

            var file = await picker.PickSaveFileAsync();
            // A null file means the picker was cancelled, so nothing is written and no message is
            // shown.
            if (file == null)
                return;

            var text = new StringBuilder();
            text.AppendLine(L.T("BrimeVex with {name}", ("name", row.Name)));
            text.AppendLine(L.T("Exported {now}", ("now", DateTime.Now.ToString("g"))));
            text.AppendLine();
            foreach (var message in messages)
                text.AppendLine(ExportLine(message));

            // The true argument writes a UTF-8 byte order mark, and any existing content at that
            // path is replaced.
            await File.WriteAllTextAsync(file.Path, text.ToString(), new UTF8Encoding(true));
            await TellAsync(L.T("Chat exported"),
                L.T("{n} messages saved. Anyone you send the file to can read it: it isn’t encrypted like your chats.", ("n", messages.Count)));
        }
        catch (Exception ex)
        {
            Log.Write("Export failed: " + ex.Message);
            ShowInfoError(L.T("Couldn’t make the file. Please try again."));
        }
    }
}
