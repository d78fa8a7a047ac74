/*
 * Loads the parts of the chats page that must wait on network or user input: GIF preview tiles,
 * the info pane's about line or member list, older messages, the locked-chats view, and media
 * opening. Each loader captures the open conversation first and checks it again after its awaits,
 * dropping results if another chat was opened meanwhile. The loaders write failures to the log
 * instead of throwing them. They share page state such as _open, _members, _myLevel, _atStart and
 * _loadingOlder with the rest of the partial class.
 */
using BrimeVex.Windows.Services;
using BrimeVex.Windows.Models;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Text.Json.Nodes;
using System.Threading;
using uniffi.matrix_sdk_ffi;
using Windows.Media.Playback;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.System;
using JsonValue = System.Text.Json.Nodes.JsonValue;

namespace BrimeVex.Windows.Views;

public sealed partial class ChatsPage : Page
{
    /// <summary>Loads a GIF's preview into its tile, one download at a time, unless the tile has moved on meanwhile.</summary>
    async Task LoadImage(SemaphoreSlim gate, Func<bool> current, Gif g, Image tile)
    {
        // The caller's semaphore sets how many previews download at once. The release in finally
        // also runs on the early returns and on failure, so a skipped tile never keeps the gate
        // held.
        await gate.WaitAsync();
        try
        {
            if (!current()) return;             // left the conversation while queued
            var bytes = await GifApi.FileAsync(g.Preview);
            if (!current()) return;             // left it while the preview downloaded
            var image = new BitmapImage();
            using var stream = new InMemoryRandomAccessStream();
            await stream.WriteAsync(bytes.AsBuffer());
            // The stream is rewound after writing because SetSourceAsync reads from the current
            // position, which would otherwise be at the end.
            stream.Seek(0);
            await image.SetSourceAsync(stream);
            tile.Source = image;
        }
        catch (Exception e) { Log.Write("A GIF preview failed: " + e.Message); }
        finally { gate.Release(); }
    }

    /// <summary>Shows <paramref name="content"/> in a dialog that only closes.</summary>
    async Task ShowInfoDialog(string title, UIElement content)
    {
        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            Title = title,
            Content = content,
            CloseButtonText = L.T("Close"),
        };
        await dialog.ShowAsync();
    }

    /// <summary>
    /// Fetches what the info pane shows for the open chat: the other side's about line in a direct chat,
    /// otherwise the joined and invited members, admins first.
    /// </summary>
    async Task LoadInfoAsync()
    {
        // Captured so that the checks after each await can tell whether a different chat was
        // opened in the meantime.
        var conversation = _open;
        if (conversation is null || _openRow is not { } row) return;
        try
        {
            if (OpenDirect is { } direct)
            {
                var profile = await _engine.Api.GetAsync("/profile/" + ServerApi.Esc(direct.Item1) + "/com.brimevex.about", "/_matrix/client/v3");
                // _aboutFor records which user _about belongs to.
                _aboutFor = direct.Item1;
                // _about becomes null unless the field holds a non-empty string: a missing field,
                // a number and "" all give null.
                _about = profile?[AboutField] is JsonValue value && value.TryGetValue<string>(out var about) && about.Length > 0 ? about : null;
            }
            else if (!row.IsDirect && _list.Room(row.RoomId) is { } room)
            {
                var service = await AccountsApi.ServiceUserIdAsync();
                var members = new List<MemberRow>();
                using var iterator = await room.Members();
                // Members are read in chunks of 200 until NextChunk returns null, and the using
                // disposes the iterator afterwards.
                for (var chunk = iterator.NextChunk(200); chunk is not null; chunk = iterator.NextChunk(200))
                    foreach (var member in chunk)
                    {
                        var invited = member.Membership is MembershipState.Invite;
                        // Only joined and invited members are kept, and every other membership
                        // state is skipped.
                        if (member.Membership is not (MembershipState.Join or MembershipState.Invite)) continue;
                        if (member.IsServiceMember || member.UserId == service) continue;
                        // A member without a numeric power level, such as one with
                        // PowerLevel.Infinite, gets long.MaxValue and so ranks above any numeric
                        // level.
                        var level = member.PowerLevel is PowerLevel.Value power ? power.ValueValue : long.MaxValue;
                        members.Add(new MemberRow
                        {
                            UserId = member.UserId,
                            Name = string.IsNullOrWhiteSpace(member.DisplayName) ? L.T("Someone") : member.DisplayName,
                            IsMe = member.UserId == _engine.UserId,
                            Invited = invited,
                            IsAdmin = member.SuggestedRoleForPowerLevel is uniffi.matrix_sdk.RoomMemberRole.Creator or uniffi.matrix_sdk.RoomMemberRole.Administrator,
                            IsCreator = member.PowerLevel is PowerLevel.Infinite,
                            Level = level,
                        });
                        // Keeps the current user's own level for use elsewhere on the page.
                        if (member.UserId == _engine.UserId) _myLevel = level;
                    }
                // Descending order on a bool puts admins (true) first. Within each group, names
                // sort case-insensitively in the current culture, so "alice" comes before "Bob".
                members = members.OrderByDescending(m => m.IsAdmin)
                    .ThenBy(m => m.Name, StringComparer.CurrentCultureIgnoreCase).ToList();
                // The list is discarded if another chat was opened while members were loading.
                if (_open != conversation) return;
                _members = members;
            }
        }
        catch (Exception e)
        {
            Log.Write("Loading chat info failed: " + e.Message);
            return;
        }
        // The pane is refilled only for the same chat and only while it is visible. A failure has
        // already returned, so the pane keeps its old content.
        if (_open == conversation && InfoPane.Visibility == Visibility.Visible)
        {
            FillInfo();
            UpdateBusinessInfo();
        }
    }

    /// <summary>Pulls in older messages once the list is scrolled near its top, keeping the first visible one in place.</summary>
    async Task LoadOlderIfAtTop(ScrollViewer sv)
    {
        // Stops overlapping loads while scroll events keep arriving. Because the flag is cleared
        // in finally, a failed load does not block later ones.
        if (_loadingOlder) return;
        var conversation = _open;
        // Nothing is loaded if this conversation already reached its start or the list is more
        // than 120 units from the top.
        if (conversation is null || _atStart == conversation || sv.VerticalOffset > 120) return;
        _loadingOlder = true;
        try
        {
            // The first visible item becomes the anchor only when the panel is an ItemsStackPanel
            // and the index is in range. Otherwise the anchor is null and the position is not
            // restored.
            object? anchor = Messages.ItemsPanelRoot is ItemsStackPanel panel
                && panel.FirstVisibleIndex is var first && first >= 0 && first < Messages.Items.Count
                ? Messages.Items[first] : null;
            var reachedStart = await conversation.LoadOlderAsync();
            // The pause lets the list take in the new items before ScrollIntoView moves back to
            // the anchor.
            await Task.Delay(250);
            if (_open != conversation) return;
            // Remembering this conversation makes later calls for it return early.
            if (reachedStart) _atStart = conversation;
            if (anchor is not null) Messages.ScrollIntoView(anchor, ScrollIntoViewAlignment.Leading);
        }
        catch (Exception e) { Log.Write("Loading older messages failed: " + e.Message); }
        finally { _loadingOlder = false; }
    }

    /// <summary>Switches between the locked chats and the rest, asking first before they are shown.</summary>
    async void ToggleLockedChats()
    {
        // Only showing the locked chats asks for confirmation, and hiding them happens at once.
        // Cancel or a dismissed dialog leaves everything unchanged.
        if (!_showLocked)
        {
            var dialog = new ContentDialog
            {
                XamlRoot = XamlRoot,
                Title = L.T("Show your locked chats?"),
                Content = L.T("On a computer they are only hidden, not protected by a fingerprint or face lock."),
                PrimaryButtonText = L.T("Show"),
                CloseButtonText = L.T("Cancel"),
                DefaultButton = ContentDialogButton.Close,
            };
            if (await dialog.ShowAsync() != ContentDialogResult.Primary) return;
        }
        _showLocked = !_showLocked;
        LockedEntryText.Text = _showLocked ? L.T("Back to chats") : L.T("Locked chats");
        // The entry stays visible while locked chats are shown, so there is a way back, or
        // whenever locked rows exist.
        LockedEntry.Visibility = _showLocked || _list.LockedRows.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        BuildChips();
        UpdateArchivedEntry();
        ApplySearch();
        StartMessageSearch();
    }

    /// <summary>Saves a file, plays a voice note, and hands any other media to its default app.</summary>
    internal async void OpenMedia(MessageRow row)
    {
        // View-once messages are not opened here.
        if (row.ViewOnce) return;
        try
        {
            if (row.Media == MediaKind.File)
            {
                SaveMedia(row);
                return;
            }
            var path = await MediaCache.FileAsync(_engine.Client, row);
            if (row.Media == MediaKind.Voice)
            {
                // Disposing the previous player stops any voice note already playing, so only one
                // plays at a time.
                _voice?.Dispose();
                _voice = new MediaPlayer { Source = global::Windows.Media.Core.MediaSource.CreateFromUri(new Uri(path)) };
                _voice.MediaFailed += (_, e) => Log.Write("Playing a voice note failed: " + e.ErrorMessage);
                _voice.Play();
                return;
            }
            // Media that is neither a file nor a voice note opens in its default app.
            var file = await StorageFile.GetFileFromPathAsync(path);
            await Launcher.LaunchFileAsync(file);
        }
        catch (Exception e)
        {
            Log.Write("Opening media failed: " + e.Message);
            // Any failure, including the media download into the cache, is also shown to the user.
            ShowSendError(L.T("This couldn't be opened."));
        }
    }
}
