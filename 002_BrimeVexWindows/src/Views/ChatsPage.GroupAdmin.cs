/*
 * Handles the group-admin and composer actions on the chat page. A group photo is picked with a
 * file picker and uploaded. Members are promoted, demoted or removed in the open room, and the
 * info panel is reloaded afterwards. An event is written to a temporary .ics file and opened in
 * the default calendar app. Clipboard files or bare images are routed to the send preview.
 * Failures are logged and shown through the page's inline error helpers; the member handlers read
 * the current room from _open.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using H.NotifyIcon;
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Shapes;
using uniffi.matrix_sdk_ffi;
using UiImage = Microsoft.UI.Xaml.Controls.Image;

namespace BrimeVex.Windows.Views;

public sealed partial class ChatsPage : Page
{
    private async Task UploadGroupPhotoAsync(Room room)
    {
        var picker = new global::Windows.Storage.Pickers.FileOpenPicker
        {
            SuggestedStartLocation = global::Windows.Storage.Pickers.PickerLocationId.PicturesLibrary,
        };
        foreach (var ext in new[] { ".jpg", ".jpeg", ".png", ".webp" })
        {
            picker.FileTypeFilter.Add(ext);
        }
        // In a desktop WinUI app the picker must be tied to a window handle before it is shown;
        // this assumes App.Window is already set.
        WinRT.Interop.InitializeWithWindow.Initialize(
            picker, WinRT.Interop.WindowNative.GetWindowHandle(App.Window!));

        var file = await picker.PickSingleFileAsync();
        // Cancelling the picker yields null, so nothing is uploaded and no error is shown.
        if (file is null)
        {
            return;
        }
        try
        {
            var bytes = await System.IO.File.ReadAllBytesAsync(file.Path);
            // The MIME type comes from the lower-cased extension, so ".PNG" maps to image/png;
            // ".jpg", ".jpeg" and any other extension fall through to image/jpeg.
            var mime = file.FileType.ToLowerInvariant() switch
            {
                ".png" => "image/png",
                ".webp" => "image/webp",
                _ => "image/jpeg",
            };
            await room.UploadAvatar(mime, bytes, null);
        }
        catch (Exception ex)
        {
            Log.Write("Uploading the group photo failed: " + ex.Message);
            ShowInfoError(L.T("The photo didn’t upload. Please try again."));
        }
    }

    // Toggle admin for a member.
    private async void MemberAdmin_Click(object sender, RoutedEventArgs e)
    {
        var room = _open?.Room;
        // The member comes from the clicked button's Tag; a missing room or a Tag that is not a
        // MemberRow makes the click do nothing.
        if (room is null || sender is not Button { Tag: MemberRow m })
        {
            return;
        }
        // Hides any earlier error so that only the outcome of this attempt is shown.
        InfoError.Visibility = Visibility.Collapsed;
        try
        {
            // Passes the opposite of the member's current flag, so an admin is demoted and anyone
            // else is promoted.
            await RoomTools.SetAdminAsync(room, m.UserId, !m.IsAdmin);
            // Waits 600 ms before reloading the info panel, so the reload comes after the change
            // is sent.
            await Task.Delay(600);
            await LoadInfoAsync();
        }
        catch (Exception ex)
        {
            Log.Write("Member action failed: " + ex.Message);
            ShowInfoError(L.T("That didn’t work. Check your connection, and that you’re an admin of the group."));
        }
    }

    // Remove a member — they can be added back later.
    private async void MemberRemove_Click(object sender, RoutedEventArgs e)
    {
        var room = _open?.Room;
        if (room is null || sender is not Button { Tag: MemberRow m })
        {
            return;
        }
        InfoError.Visibility = Visibility.Collapsed;
        try
        {
            var go = await ConfirmAsync(
                L.T("Remove {name}?", ("name", m.Name)),
                L.T("They leave the group and stop getting its messages. You can add them again later."),
                L.T("Remove"));
            // Declining the confirmation leaves the member in place and skips the reload.
            if (!go)
            {
                return;
            }
            await room.KickUser(m.UserId, null);
            await Task.Delay(600);
            await LoadInfoAsync();
        }
        catch (Exception ex)
        {
            Log.Write("Member action failed: " + ex.Message);
            ShowInfoError(L.T("That didn’t work. Check your connection, and that you’re an admin of the group."));
        }
    }

    // Writes the event to an .ics file and opens it with the default calendar app.
    internal async void AddToCalendar(EventData e, MessageRow row)
    {
        try
        {
            var dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "BrimeVex", "media");
            System.IO.Directory.CreateDirectory(dir);
            // The name is "event-" plus the first 8 hex digits of a GUID, for example
            // event-3f2a9c1b.ics, placed under the temp folder's BrimeVex\media directory.
            var path = System.IO.Path.Combine(
                dir, "event-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".ics");
            await System.IO.File.WriteAllTextAsync(
                path, MessageExtras.Ics(e, row.EventId ?? Guid.NewGuid().ToString("N")));
            MediaCache.MarkDownloaded(path);
            var file = await global::Windows.Storage.StorageFile.GetFileFromPathAsync(path);
            await global::Windows.System.Launcher.LaunchFileAsync(file);
        }
        catch (Exception ex)
        {
            Log.Write("Adding to the calendar failed: " + ex.Message);
            ShowSendError(L.T("The event couldn't be added to your calendar."));
        }
    }

    // A prompt whose content is real UI rather than a yes/no question.
    private async Task<bool> ConfirmFormAsync(
        string title, UIElement content, string primary, bool primaryEnabled,
        Action<ContentDialog>? tweak = null)
    {
        // Returns true only when the primary button closes the dialog; Cancel or Escape give
        // false.
        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            Title = title,
            Content = content,
            PrimaryButtonText = primary,
            CloseButtonText = L.T("Cancel"),
            DefaultButton = ContentDialogButton.Primary,
            IsPrimaryButtonEnabled = primaryEnabled,
        };
        // The tweak runs after the defaults are set and before the dialog shows, so a caller can
        // override them or attach handlers, for example to enable the primary button once the form
        // is valid.
        tweak?.Invoke(dialog);
        return await dialog.ShowAsync() == ContentDialogResult.Primary;
    }

    // Files or a bare image on the clipboard go to the send preview instead of
    // being pasted as text.
    private async void Composer_Paste(object sender, TextControlPasteEventArgs e)
    {
        var content = global::Windows.ApplicationModel.DataTransfer.Clipboard.GetContent();
        if (content.Contains(global::Windows.ApplicationModel.DataTransfer.StandardDataFormats.StorageItems))
        {
            // Marking the paste handled before the first await stops the text box from also
            // inserting clipboard text; only StorageFile items are passed on, so folders are
            // dropped.
            e.Handled = true;
            var items = await content.GetStorageItemsAsync();
            await SendFilesPreviewAsync(
                items.OfType<global::Windows.Storage.StorageFile>().Select(f => f.Path));
        }
        else if (content.Contains(global::Windows.ApplicationModel.DataTransfer.StandardDataFormats.Bitmap)
            && !content.Contains(global::Windows.ApplicationModel.DataTransfer.StandardDataFormats.Text))
        {
            e.Handled = true;
            var path = await Attachments.SaveClipboardBitmapAsync(content);
            // A null path means no image was saved; the paste stays handled, so nothing is
            // inserted.
            if (path != null)
            {
                await SendFilesPreviewAsync([path]);
            }
        }
    }
}
