/*
 * Lists a conversation's messages under three tabs: pictures and videos, links found in message
 * text, and file attachments. Fill rebuilds the list from the conversation's current rows each
 * time a tab is picked, after the page loads, and after the older-messages button finishes. On
 * load, the page pages back through the history up to five times, and the button pages further on
 * request. Link rows open their URL in the system browser, and other rows are plain.
 */
using System.Text.RegularExpressions;
using BrimeVex.Windows.Models;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace BrimeVex.Windows.Views;

/// <summary>The conversation's media library: every photo, video, link, and file - fetched on
/// demand from the store, so older ones still show.</summary>
internal sealed class MediaView : OverlayPage
{
    private readonly Conversation _convo;
    private readonly StackPanel _items = new() { Spacing = 6.0 };
    private readonly TextBlock _count = UiKit.Text("", 13.0, bold: true, secondary: true, wrap: true);
    /// <summary>
    /// Holds "media", "links" or "docs"; any other value falls through to the docs branch in Fill.
    /// </summary>
    private string _tab = "media";

    public MediaView(Conversation convo, string name) : base(name, 640.0)
    {
        _convo = convo;
        var tabs = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6.0 };
        foreach (var (key, label) in new[] { ("media", L.T("Media")), ("links", L.T("Links")), ("docs", L.T("Docs")) })
        {
            var tab = key;
            var button = new Button { Content = label, CornerRadius = new CornerRadius(16.0), Padding = new Thickness(14.0, 4.0, 14.0, 4.0) };
            button.Click += (_, _) => { _tab = tab; Fill(); };
            tabs.Children.Add(button);
        }
        var older = new Button { Content = L.T("Load older messages") };
        older.Click += async (_, _) =>
        {
            older.IsEnabled = false;
            // A true result from LoadOlderAsync is read as history being exhausted and relabels
            // the button; finally re-enables it even if the call throws, and in that case the
            // refill below is skipped.
            try { if (await convo.LoadOlderAsync()) older.Content = L.T("No older messages"); }
            finally { older.IsEnabled = true; }
            // The list is rebuilt after a 300 ms pause, not immediately.
            await Task.Delay(300);
            Fill();
        };
        Add(tabs, _count, _items, older);

        // More than just what has loaded: page back a few times into the history.
        Loaded += async (_, _) =>
        {
            Fill();
            // Up to five pages are requested, stopping at the first true result; if the second
            // call returns true, only two loads run before the final refill.
            for (var i = 0; i < 5; i++) if (await convo.LoadOlderAsync()) break;
            Fill();
        };
    }

    private void Fill()
    {
        _items.Children.Clear();
        // Only live messages that are not view-once are kept, newest first, so every tab puts the
        // latest item at the top.
        var all = _convo.Rows.Where(r => r.Kind == MessageRow.Kinds.Message && !r.Deleted && !r.ViewOnce)
            .OrderByDescending(r => r.Ts).ToList();
        IEnumerable<UIElement> rows;
        int count;
        if (_tab == "media")
        {
            var media = all.Where(r => r.Media is MediaKind.Image or MediaKind.Video).ToList();
            count = media.Count;
            _count.Text = L.T("Media ({n})", ("n", count));
            // The title falls back to the media kind's name when there is no file name, and a
            // message picture replaces the glyph as a thumbnail.
            rows = media.Select(r => (UIElement)Line(r.Media == MediaKind.Video ? "\xE714" : "\xEB9F",
                r.MediaName.Length > 0 ? r.MediaName : r.Media.ToString(), r, r.Picture));
        }
        else if (_tab == "links")
        {
            // Each URL match becomes its own row, so a message with two links adds two rows, and
            // the count tallies links, not messages.
            var links = all.SelectMany(r => Url.Matches(r.Text).Select(m => (r, m.Value))).ToList();
            count = links.Count;
            _count.Text = L.T("Links ({n})", ("n", count));
            rows = links.Select(l => (UIElement)Line("\xE71B", l.Value, l.r, null, l.Value));
        }
        else
        {
            var docs = all.Where(r => r.Media == MediaKind.File).ToList();
            count = docs.Count;
            _count.Text = L.T("Docs ({n})", ("n", count));
            rows = docs.Select(r => (UIElement)Line("\xE8A5", r.MediaName.Length > 0 ? r.MediaName : L.T("File"), r, null));
        }
        foreach (var row in rows) _items.Children.Add(row);
        // count is zero exactly when no rows were added, so the empty-state text never appears
        // beside items.
        if (count == 0)
            _items.Children.Add(UiKit.Text(_tab == "media" ? L.T("No photos or videos yet")
                : _tab == "links" ? L.T("No links yet") : L.T("No documents yet"), 14.0, secondary: true, wrap: true));
    }

    /// <summary>A media row, plain or, when it carries a link, tappable to open it in the
    /// browser.</summary>
    private static UIElement Line(string glyph, string title, MessageRow row, ImageSource? picture,
        string? link = null)
    {
        var grid = new Grid { ColumnSpacing = 12.0, Padding = new Thickness(0.0, 6.0, 0.0, 6.0) };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) });
        // Both icon kinds are 56 pixels wide, which keeps the titles aligned in the star column.
        FrameworkElement icon = picture is null
            ? new FontIcon { Glyph = glyph, FontSize = 20.0, Width = 56.0 }
            : new Image { Source = picture, Width = 56.0, Height = 56.0, Stretch = Stretch.UniformToFill };
        grid.Children.Add(icon);
        var text = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
        text.Children.Add(UiKit.Text(title));
        text.Children.Add(UiKit.Text($"{(row.IsOwn ? L.T("You") : row.Sender)} · {Format.Local(row.Ts):g}", 12.0, secondary: true));
        Grid.SetColumn(text, 1);
        grid.Children.Add(text);
        // Without a link, the bare grid is returned; with one, the grid becomes the content of a
        // HyperlinkButton.
        if (link is null) return grid;
        var button = new HyperlinkButton { Content = grid, Padding = new Thickness(0.0), HorizontalContentAlignment = HorizontalAlignment.Stretch };
        // A link that does not parse as an absolute URI does nothing when clicked.
        button.Click += async (_, _) => { if (Uri.TryCreate(link, UriKind.Absolute, out var uri)) await global::Windows.System.Launcher.LaunchUriAsync(uri); };
        return button;
    }

    private static readonly Regex Url = new("https?://[^\\s<>\"]+", RegexOptions.IgnoreCase);
}
