/*
 * Provides two pieces of the chat page: a search dialog for the open chat and a GIF or sticker
 * picker panel. In the search dialog, each keystroke cancels the previous search, waits 300 ms,
 * then queries the message search index for the open room only. It merges in matching loaded
 * messages and lists the hits newest first. Picking a hit closes the dialog, and the message is
 * focused afterwards. The GIF panel debounces typing and uses the shared `_gifSearchId` counter so
 * stale results and image loads are dropped. Clicking a cell downloads the GIF and sends it with
 * the current reply target.
 */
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
using BrimeVex.Windows.Services;
using W = Microsoft.UI.Windowing.AppWindow;

namespace BrimeVex.Windows.Views;

public sealed partial class ChatsPage : Page
{
    void InChatSearch_Click(object s, Microsoft.UI.Xaml.RoutedEventArgs e)
        => _ = FindInChatAsync(null);

    /// <summary>
    /// `start` prefills the search box; nothing happens when no chat is open.
    /// </summary>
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
            cts?.Cancel();
            var term = box.Text.Trim();
            list.Children.Clear();
            // Terms under two characters leave the list empty, and the previous search has already
            // been cancelled.
            if (term.Length < 2) return;
            cts = new CancellationTokenSource();
            // Keeps this search's own source, because `cts` is replaced by the next keystroke and
            // later checks must test this run's token.
            var t = cts;
            try
            {
                await System.Threading.Tasks.Task.Delay(300, t.Token);
                // The chat's own search index, plus the loaded page merged in.
                var hits = await _messageSearch.RunAsync(term, new HashSet<string> { chat.RoomId }, chat.RoomId, t.Token);
                if (t.IsCancellationRequested) return;
                var seen = hits.Select(h => h.EventId).ToHashSet();
                // Merges loaded rows that the index missed: only undeleted, non-view-once plain
                // messages with an event id, matched case-insensitively. Example: if the index
                // returns A and B and loaded rows matching the term are B and C, only C is added.
                foreach (var r in chat.Rows.ToList())
                    if (r is { Kind: MessageRow.Kinds.Message, Media: MediaKind.None, ViewOnce: false, Deleted: false } m
                        && m.EventId is { } id && !seen.Contains(id)
                        && m.Text.Contains(term, StringComparison.CurrentCultureIgnoreCase))
                        hits.Add(new SearchHit(chat.RoomId, id, m.Sender, m.IsOwn, m.Text, (long)m.Ts));
                hits = hits.OrderByDescending(h => h.Ts).ToList();
                list.Children.Clear();
                if (hits.Count == 0) list.Children.Add(Muted(L.T("No messages found"), 13));
                // `dialog` is assigned before `ShowAsync`, so this closure sees it set whenever a
                // hit can be clicked.
                foreach (var h in hits) list.Children.Add(HitButton(HitContent(h, term, null), null,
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
        // Once the dialog closes, pending searches are stopped; `chosen` stays empty if the dialog
        // was closed with Close.
        box.TextChanged -= Run;
        cts?.Cancel();
        if (chosen != "") await FocusMessageAsync(_open, chosen);
    }

    // --- Emoji and GIF panel. ------

    void CancelContext(bool clearDrafts = true)
    {
        // The composer text is saved as the conversation's draft only when `clearDrafts` is true;
        // the composer, reply and edit targets are always cleared.
        if (clearDrafts && _open is { } conv) conv.Draft = Composer.Text;
        Composer.Text = "";
        _replyTo = null; _editing = null;
        ContextBar.Visibility = Visibility.Collapsed;
    }

    FrameworkElement GifPanel(bool stickers)
    {
        var root = new Grid { Width = 440, Height = 360 };
        var search = new TextBox { PlaceholderText = stickers ? L.T("Search stickers") : L.T("Search GIFs") };
        var results = new GridView { SelectionMode = ListViewSelectionMode.None, IsItemClickEnabled = true,
            Padding = new Thickness(8) };
        var note = new TextBlock { Opacity = .6, HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center };
        // `note` is added after `results` in the same cell, so the status text draws over the
        // grid.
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
            // Incrementing the counter marks every earlier search and its thumbnail loads as
            // stale.
            var id = ++_gifSearchId;
            note.Text = L.T("Loading...");
            results.Items.Clear();
            try
            {
                var batch = await GifApi.SearchAsync(q, stickers);
                if (id != _gifSearchId) return; // a newer search won
                // A null batch means the server has no GIF search, which is different from an
                // empty result.
                if (batch == null) { note.Text = L.T("GIF search isn't set up on the server yet."); return; }
                note.Text = batch.Value.Gifs.Count == 0 ? L.T("Nothing found.") : "";
                // Thumbnail loads for this batch run at most four at a time, for the first 30
                // results.
                var slots = new SemaphoreSlim(4);
                foreach (var gif in batch.Value.Gifs.Take(30))
                {
                    var image = new Microsoft.UI.Xaml.Controls.Image { Width = 104, Height = 104,
                        Stretch = Microsoft.UI.Xaml.Media.Stretch.UniformToFill };
                    var cell = new Border { Width = 108, Height = 108, Margin = new Thickness(2), Child = image, Tag = gif,
                        Background = new SolidColorBrush(global::Windows.UI.Color.FromArgb(34, 128, 128, 128)) };
                    results.Items.Add(cell);
                    _ = LoadImage(slots, () => id == _gifSearchId, gif, image); // a fresh search retires these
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
            // Each keystroke cancels the previous delay, so only text left unchanged for 400 ms
            // triggers a search; typing "cat" quickly runs one search.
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
                // The reply target is read before `CancelContext(false)` clears it; `false` clears
                // the composer without saving it as a draft.
                var reply = _replyTo; CancelContext(false);
                await conv.SendMediaAsync(path, null, reply);
                // The downloaded file is deleted only after a successful send, and an
                // `IOException` from deleting is ignored.
                try { File.Delete(path); } catch (IOException) { }
                path = null;
            }
            catch (Exception e)
            {
                Log.Write($"Sending a GIF failed: {e.Message}");
                ShowSendError(L.T("The GIF didn't send. Please try again."));
            }
        };
        // An empty query fills the panel as soon as it is built.
        Search("");
        return panel;
    }
}
