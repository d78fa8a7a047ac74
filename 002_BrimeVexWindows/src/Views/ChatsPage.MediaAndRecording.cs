/*
 * Handles the chats page's media actions: picking files to send, saving a received item to disk,
 * recording and sending a voice message, and signing out. Desktop WinUI pickers are bound to the
 * app window handle before they are shown. Recording spreads its state across two calls.
 * StartRecordingAsync creates a temp file and a MediaCapture, stores them in _recorder and
 * _recordPath, and swaps the composer for the record bar. StopRecordingAsync takes those fields,
 * restores the UI, stops capture, optionally sends, and deletes the file. SaveMedia and the
 * recording methods log failures and report them through ShowSendError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Windows.ApplicationModel.DataTransfer;
using WinSize = Windows.Foundation.Size;
using WinImage = Microsoft.UI.Xaml.Controls.Image;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Input;

namespace BrimeVex.Windows.Views
{
    public sealed partial class ChatsPage : Page
    {
        private async Task PickAndAttachAsync()
        {
            var picker = new global::Windows.Storage.Pickers.FileOpenPicker
            {
                SuggestedStartLocation = global::Windows.Storage.Pickers.PickerLocationId.PicturesLibrary
            };
            // FileOpenPicker needs at least one filter entry, and "*" lets any file type be
            // chosen.
            picker.FileTypeFilter.Add("*");
            // Without an owner window handle, a picker created in a desktop app cannot be shown.
            WinRT.Interop.InitializeWithWindow.Initialize(
                picker, WinRT.Interop.WindowNative.GetWindowHandle(App.Window));

            var files = await picker.PickMultipleFilesAsync();
            // A cancelled picker yields no files, so nothing is sent.
            if (files != null && files.Count > 0)
            {
                await SendFilesPreviewAsync(files.Select(f => f.Path));
            }
        }

        private async void SaveMedia(MessageRow row)
        {
            // View-once items are never saved, and no picker is shown for them.
            if (row.ViewOnce)
            {
                return;
            }
            try
            {
                // File attachments keep their own name and extension, while other media get an
                // extension from MediaCache.SafeExtension and the base name "BrimeVex".
                var ext = row.Media == MediaKind.File
                    ? System.IO.Path.GetExtension(row.MediaName)
                    : MediaCache.SafeExtension(row);
                var baseName = row.Media == MediaKind.File
                    ? System.IO.Path.GetFileNameWithoutExtension(row.MediaName)
                    : "BrimeVex";
                var picker = new global::Windows.Storage.Pickers.FileSavePicker
                {
                    // Each character that is invalid in a file name is replaced with '_', so "a:b"
                    // becomes "a_b".
                    SuggestedFileName = new string(baseName
                        .Select(c => System.IO.Path.GetInvalidFileNameChars().Contains(c) ? '_' : c)
                        .ToArray()),
                    SuggestedStartLocation = global::Windows.Storage.Pickers.PickerLocationId.Downloads
                };
                // The extension ".pdf" gives the label "PDF file". With no extension, the label is
                // "File" and the only entry is ".".
                picker.FileTypeChoices.Add(
                    ext.Length > 0 ? L.T("{ext} file", ("ext", ext.TrimStart('.').ToUpperInvariant())) : L.T("File"),
                    new System.Collections.Generic.List<string> { ext.Length > 0 ? ext : "." });
                WinRT.Interop.InitializeWithWindow.Initialize(
                    picker, WinRT.Interop.WindowNative.GetWindowHandle(App.Window));

                var file = await picker.PickSaveFileAsync();
                if (file != null)
                {
                    // The media is fetched through the cache only after a destination is chosen,
                    // then copied over any existing file at that path.
                    var cached = await MediaCache.FileAsync(_engine.Client, row);
                    System.IO.File.Copy(cached, file.Path, overwrite: true);
                    MediaCache.MarkDownloaded(file.Path);
                }
            }
            catch (Exception ex)
            {
                Log.Write("Saving media failed: " + ex.Message);
                ShowSendError(L.T("This couldn't be saved."));
            }
        }

        private async Task StartRecordingAsync()
        {
            try
            {
                var dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "BrimeVex", "media");
                System.IO.Directory.CreateDirectory(dir);
                // The "N" format gives 32 hex digits without hyphens, so each recording gets its
                // own file name.
                _recordPath = System.IO.Path.Combine(dir, $"voice-{Guid.NewGuid():N}.m4a");
                // An empty file is written first because GetFileFromPathAsync can only open a file
                // that already exists.
                await System.IO.File.WriteAllBytesAsync(_recordPath, Array.Empty<byte>());
                var file = await global::Windows.Storage.StorageFile.GetFileFromPathAsync(_recordPath);

                var capture = new global::Windows.Media.Capture.MediaCapture();
                await capture.InitializeAsync(new global::Windows.Media.Capture.MediaCaptureInitializationSettings
                {
                    StreamingCaptureMode = global::Windows.Media.Capture.StreamingCaptureMode.Audio
                });
                await capture.StartRecordToStorageFileAsync(
                    global::Windows.Media.MediaProperties.MediaEncodingProfile.CreateM4a(
                        global::Windows.Media.MediaProperties.AudioEncodingQuality.Medium),
                    file);

                // _recorder is set only once recording has begun, and StopRecordingAsync treats a
                // null _recorder as nothing to stop.
                _recorder = capture;
                _recordStart = DateTime.UtcNow;
                RecordTime.Text = "0:00";
                Composer.Visibility = Visibility.Collapsed;
                RecordBar.Visibility = Visibility.Visible;
                MicIcon.Glyph = "\uE71A";
                _recordTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(500) };
                // The timer ticks every 500 ms and shows minutes and zero-padded seconds, so 75.4
                // s elapsed reads "1:15".
                _recordTimer.Tick += (_, _) =>
                {
                    var elapsed = DateTime.UtcNow - _recordStart;
                    RecordTime.Text = $"{(int)elapsed.TotalMinutes}:{elapsed.Seconds:00}";
                };
                _recordTimer.Start();
            }
            catch (Exception ex)
            {
                Log.Write("Starting a recording failed: " + ex.Message);
                _recorder?.Dispose();
                _recorder = null;
                ShowSendError(L.T("Couldn't use the microphone. Allow it for desktop apps in Windows Settings > Privacy > Microphone."));
            }
        }

        private async Task StopRecordingAsync(bool send)
        {
            // The fields are copied to locals and _recorder is cleared first, so a repeated stop
            // call only resets the UI and then returns.
            var recorder = _recorder;
            var path = _recordPath;
            _recorder = null;
            _recordTimer?.Stop();
            Composer.Visibility = Visibility.Visible;
            RecordBar.Visibility = Visibility.Collapsed;
            MicIcon.Glyph = "\uE720";
            if (recorder == null || path == null)
            {
                return;
            }
            var elapsed = DateTime.UtcNow - _recordStart;
            try
            {
                await recorder.StopRecordAsync();
                recorder.Dispose();
                // Recordings of 700 ms or less are discarded, as is everything when send is false
                // or no chat is open.
                if (send && elapsed > TimeSpan.FromMilliseconds(700) && _open is { } chat)
                {
                    await chat.SendVoiceAsync(path, elapsed, "audio/mp4");
                }
            }
            catch (Exception ex)
            {
                Log.Write("Sending a voice message failed: " + ex.Message);
                ShowSendError(L.T("The voice message didn't send. Please try again."));
            }
            finally
            {
                // The temp file is deleted whether sending succeeded, failed or was skipped, and
                // an IOException from the delete is ignored.
                try
                {
                    System.IO.File.Delete(path);
                }
                catch (System.IO.IOException)
                {
                }
            }
        }

        private async void OnSignOutAsync()
        {
            var confirm = new ContentDialog
            {
                XamlRoot = XamlRoot,
                Title = L.T("Sign out of this computer?"),
                Content = L.T("Your chats stay on your phone. To use BrimeVex here again, link this computer from your phone."),
                PrimaryButtonText = L.T("Sign out"),
                CloseButtonText = L.T("Cancel"),
                DefaultButton = ContentDialogButton.Close
            };
            // Any result other than the primary button, including Cancel, leaves the user signed
            // in.
            if (await confirm.ShowAsync() != ContentDialogResult.Primary)
            {
                return;
            }
            // The presence line is stopped and the open chat disposed before the window performs
            // the sign-out.
            StopPresenceLine();
            if (_open != null)
            {
                await _open.DisposeAsync();
                _open = null;
            }
            await App.Window.SignOutAsync();
        }
    }
}
