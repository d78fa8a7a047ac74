/*
 * Renders the optional extra body of a chat message row beneath its text. Setting Row or Ink
 * rebuilds the whole view. Build creates a new vertical stack from whichever parts of Row.Extra
 * are present, in a fixed order: quote, poll, event, location, live location, link preview. Text
 * colours come from Ink when the stack is built. Poll, RSVP, calendar and cancel buttons call
 * ChatsPage.Current and do nothing when it is null. Map and link tiles open a URI through the
 * system launcher.
 */
using BrimeVex.Windows.Models;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;

using Windows.System;

namespace BrimeVex.Windows.Views;

// A bubble gains a quote/event/poll/location/preview body beneath its normal text.
public sealed class ExtraParts : UserControl
{
    /// <summary>
    /// The row these parts render.
    /// </summary>
    public static readonly DependencyProperty RowProperty =
        DependencyProperty.Register(
            nameof(Row),
            typeof(MessageRow),
            typeof(ExtraParts),
            new PropertyMetadata(null, (d, _) => ((ExtraParts)d).Build()));

    /// <summary>
    /// Assigning a row rebuilds the whole view; a null row, or a row whose Extra is null, leaves
    /// the control empty.
    /// </summary>
    public MessageRow Row
    {
        get => (MessageRow)GetValue(RowProperty);
        set => SetValue(RowProperty, value);
    }

    /// <summary>
    /// The bubble's ink brush so every part follows the bubble's own colours.
    /// </summary>
    public static readonly DependencyProperty InkProperty =
        DependencyProperty.Register(
            nameof(Ink),
            typeof(Brush),
            typeof(ExtraParts),
            new PropertyMetadata(null, (d, _) => ((ExtraParts)d).Build()));

    /// <summary>
    /// Text copies this brush when it creates each block, so a new Ink only takes effect because
    /// the change triggers a full rebuild.
    /// </summary>
    public Brush Ink
    {
        get => (Brush)GetValue(InkProperty);
        set => SetValue(InkProperty, value);
    }

    public ExtraParts()
        => HorizontalContentAlignment = HorizontalAlignment.Stretch;

    /// <summary>
    /// A maxLines of 0 means no line limit in a WinUI TextBlock, so titles and bodies wrap freely
    /// unless a caller caps them.
    /// </summary>
    private TextBlock Text(string text, double size = 14, bool bold = false, double opacity = 1, int maxLines = 0)
        => new()
        {
            Text = text,
            FontSize = size,
            FontWeight = bold ? Microsoft.UI.Text.FontWeights.SemiBold : Microsoft.UI.Text.FontWeights.Normal,
            Foreground = Ink,
            Opacity = opacity,
            TextWrapping = TextWrapping.Wrap,
            IsTextSelectionEnabled = false,
            MaxLines = maxLines,
        };

    /// <summary>
    /// When on is true the button gets a 2px border in the KxBlue resource; otherwise it gets a 1px
    /// border with no brush. The resource is only looked up for active pills.
    /// </summary>
    private static Button Pill(string text, RoutedEventHandler click, bool on = false, bool enabled = true)
    {
        var b = new Button
        {
            Content = text,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            HorizontalContentAlignment = HorizontalAlignment.Left,
            Padding = new Thickness(10, 6, 10, 6),
            IsEnabled = enabled,
            BorderThickness = new Thickness(on ? 2 : 1),
            // Accent border when active.
            BorderBrush = on ? (Brush)Application.Current.Resources["KxBlue"] : null,
        };
        b.Click += click;
        return b;
    }

    /// <summary>
    /// Each call discards the old tree and its button handlers. Setting both Row and Ink runs this
    /// twice, and only the last result is kept.
    /// </summary>
    private void Build()
    {
        var extra = Row?.Extra;
        if (extra is null)
        {
            Content = null;
            return;
        }

        var stack = new StackPanel { Spacing = 6, MinWidth = 240 };
        if (extra.Quote is { } quote)
            stack.Children.Add(QuoteBlock(quote));
        if (extra.Poll is { } poll)
            AddPoll(stack, Row, poll);
        if (extra.Event is { } ev)
            AddEvent(stack, Row, extra, ev);
        if (extra.Location is { } loc)
            AddLocation(stack, loc.Description, loc.Lat, loc.Lng, L.T("Location"), null);
        if (extra.Live is { } live)
            AddLive(stack, live);
        if (extra.Preview is { } preview)
            AddPreview(stack, preview);

        Content = stack;
    }

    /// <summary>
    /// The quote has a translucent grey fill (alpha 34 of 255) and a 3px accent bar on its left
    /// edge only. The quoted text is capped at three lines.
    /// </summary>
    private Border QuoteBlock(QuoteData q)
    {
        var block = new Border
        {
            Padding = new Thickness(8, 4, 8, 4),
            CornerRadius = new CornerRadius(6),
            Background = new SolidColorBrush(global::Windows.UI.Color.FromArgb(34, 128, 128, 128)),
            BorderBrush = (Brush)Application.Current.Resources["KxBlueText"],
            BorderThickness = new Thickness(3, 0, 0, 0),
        };
        var inner = new StackPanel();
        inner.Children.Add(Text(q.Title, 12, bold: true, maxLines: 0));
        inner.Children.Add(Text(q.Text, 13, opacity: 0.85, maxLines: 3));
        block.Child = inner;
        return block;
    }

    private void AddPoll(StackPanel s, MessageRow row, PollData p)
    {
        s.Children.Add(Text("📊 " + p.Question, 15, bold: true));
        s.Children.Add(Text(p.Ended ? L.T("Poll ended")
            : p.MaxSelections > 1 ? L.T("Select up to {maxSelections}", ("maxSelections", p.MaxSelections))
            : L.T("Select one"), 12, opacity: 0.8));

        // The total is clamped to at least 1 so the bar ratios below never divide by zero. With 3
        // and 1 votes, the total is 4 and the bars read 0.75 and 0.25. With no votes the total is
        // 1 and every bar reads 0.
        var total = Math.Max(1, p.Answers.Sum(a => a.Votes));
        foreach (var a in p.Answers)
        {
            var label = a.Mine ? "✓ " + a.Text : a.Text;
            // Counts and bars appear once results are disclosed, once the poll has ended, or when
            // the viewer sent the poll; other viewers see labels only.
            var showCounts = p.Disclosed || p.Ended || row.IsOwn;
            var grid = new Grid { ColumnSpacing = 8 };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.Children.Add(new TextBlock { Text = label, TextWrapping = TextWrapping.Wrap });
            if (showCounts)
            {
                var count = new TextBlock { Text = a.Votes.ToString(), FontWeight = Microsoft.UI.Text.FontWeights.SemiBold };
                Grid.SetColumn(count, 1);
                grid.Children.Add(count);
            }
            // Options are disabled after the poll ends, and the viewer's own choices get the same
            // accent border as an active pill.
            var optionButton = new Button
            {
                Content = grid,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Stretch,
                IsEnabled = !p.Ended,
                BorderThickness = new Thickness(a.Mine ? 2 : 1),
                BorderBrush = a.Mine ? (Brush)Application.Current.Resources["KxBlue"] : null,
            };
            // Each handler captures its own answer, so every button votes for that option's Id.
            var answer = a;
            optionButton.Click += (_, _) => ChatsPage.Current?.Vote(row, p, answer.Id);
            s.Children.Add(optionButton);
            // The vote bar: every option's share of the votes.
            if (showCounts)
                s.Children.Add(new ProgressBar
                {
                    Minimum = 0,
                    Maximum = 1,
                    Value = (double)a.Votes / total,
                    Height = 4,
                    Margin = new Thickness(0, -4, 0, 2),
                });
        }
        // The footer uses the singular form for exactly one voter and the counted form for every
        // other number, including zero.
        s.Children.Add(Text(p.Voters == 1 ? L.T("1 vote") : L.T("{voters} votes", ("voters", p.Voters)), 12, opacity: 0.8));
        // Only the sender of a poll that is still open gets the control to end it.
        if (row.IsOwn && !p.Ended)
            s.Children.Add(Pill(L.T("End poll"), (_, _) => ChatsPage.Current?.EndPoll(row)));
    }

    private void AddEvent(StackPanel s, MessageRow row, MessageExtra x, EventData e)
    {
        // A canceled event shows a different icon and a suffix, and it gets no buttons below.
        s.Children.Add(Text((e.Canceled ? "🚫 " : "📅 ") + e.Name + (e.Canceled ? L.T(" (canceled)") : ""), 15, bold: true));
        s.Children.Add(Text(MessageExtras.When(e.Start), 13));
        if (e.Place is not null)
            s.Children.Add(Text("📍 " + e.Place, 13));
        if (e.Description is not null)
            s.Children.Add(Text(e.Description, 13, opacity: 0.9));
        if (!e.Canceled)
        {
            // RSVP, then calendar, then (host only) cancel.
            var grid = new Grid { ColumnSpacing = 8 };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            // Two equal star columns split the width between the RSVP pills. A click sends an
            // emoji, and the pill is highlighted when MyAnswer holds the matching "going" or
            // "notGoing" string.
            var going = Pill(L.T("Going {going}", ("going", x.Going)), (_, _) => ChatsPage.Current?.Rsvp(row, "✅"), on: x.MyAnswer == "going");
            var notGoing = Pill(L.T("Not going {notGoing}", ("notGoing", x.NotGoing)), (_, _) => ChatsPage.Current?.Rsvp(row, "❌"), on: x.MyAnswer == "notGoing");
            Grid.SetColumn(notGoing, 1);
            grid.Children.Add(going);
            grid.Children.Add(notGoing);
            s.Children.Add(grid);
            s.Children.Add(Pill(L.T("Add to calendar"), (_, _) => ChatsPage.Current?.AddToCalendar(e, row)));
            // Only the sender of the event can cancel it.
            if (row.IsOwn)
                s.Children.Add(Pill(L.T("Cancel event"), (_, _) => ChatsPage.Current?.CancelEvent(row)));
        }
    }

    private void AddLocation(StackPanel s, string description, double lat, double lng, string title, string? status)
    {
        // An empty description falls back to the supplied title, such as the plain location label
        // or the live-location header.
        s.Children.Add(Text("📍 " + (description.Length > 0 ? description : title), 15, bold: true));
        if (status is not null)
            s.Children.Add(Text(status, 12, opacity: 0.8));
        // The "0.####" format keeps at most four decimals and drops trailing zeros, so 51.50001
        // shows as "51.5".
        s.Children.Add(Text($"{lat:0.####}, {lng:0.####}", 12, opacity: 0.8));
        s.Children.Add(Pill(L.T("Open in maps"), async (_, _) => await Launcher.LaunchUriAsync(new Uri(MessageExtras.MapUrl(lat, lng)))));
    }

    private void AddLive(StackPanel s, LiveLocationData l)
    {
        var head = l.LiveNow ? L.T("Live location") : L.T("Live location ended");
        // The map block only appears when both coordinates are present; otherwise only the header
        // is shown. While live, a positive LastTs adds the update time, and a LastTs of 0 gives
        // the bare label. An ended share shows LastTs as the last-seen time.
        if (l.Lat is { } lat && l.Lng is { } lng)
            AddLocation(s, l.Description, lat, lng, head,
                l.LiveNow ? (l.LastTs > 0 ? L.T("Live location · updated {n}", ("n", Format.MessageTime((ulong)l.LastTs))) : L.T("Live location")) : L.T("Live location ended · last seen {n}", ("n", Format.MessageTime((ulong)l.LastTs))));
        else
            s.Children.Add(Text("📍 " + (l.LiveNow ? L.T("Live location") : L.T("Live location ended")), 15, bold: true));
        s.Children.Add(Text(L.T("Live location is shared from the phone. Here it is read-only."), 11, opacity: 0.7));
    }

    private void AddPreview(StackPanel s, LinkPreviewData p)
    {
        var host = new Uri(p.Url).Host.Replace("www.", "", StringComparison.OrdinalIgnoreCase);
        var card = new StackPanel { Spacing = 2 };
        card.Children.Add(Text(p.SiteName ?? host, 11, opacity: 0.8));
        if (p.Title is not null) card.Children.Add(Text(p.Title, 14, bold: true, maxLines: 2));
        if (p.Description is not null) card.Children.Add(Text(p.Description, 12, opacity: 0.9, maxLines: 3));
        var tile = new Button
        {
            Content = card,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            HorizontalContentAlignment = HorizontalAlignment.Left,
            Background = new SolidColorBrush(global::Windows.UI.Color.FromArgb(34, 128, 128, 128)),
            BorderThickness = new Thickness(0),
        };
        // Clicking anywhere on the card opens the full original link, not the shortened host.
        tile.Click += async (_, _) => await Launcher.LaunchUriAsync(new Uri(p.Url));
        s.Children.Add(tile);
    }
}
