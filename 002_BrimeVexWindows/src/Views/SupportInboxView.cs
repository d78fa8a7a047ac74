/*
 * Shows a support inbox of business rooms fetched through Business, leaving out any room the chat
 * list reports as locked. LoadAsync refreshes the room list and any error text once on Loaded and
 * then every 20 seconds. Render then rebuilds the whole page from those fields and the chat list.
 * The chat list's LockedChanged event also queues a Render. The timer and that event subscription
 * are started on Loaded and released on Unloaded, so refreshing happens only while the view is in
 * the visual tree. Each row raises OpenRoom when tapped, or acknowledges an open alert and
 * reloads.
 */
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using System.Diagnostics.CodeAnalysis;

namespace BrimeVex.Windows.Views;

/// <summary>The support team's business rooms with their state, minus
/// locked ones. Tapping a row opens the room; an urgent room with an
/// open alert offers a button to acknowledge it.</summary>
internal sealed class SupportInboxView : UserControl
{
    private readonly Business _svc;
    private readonly ChatList _list;
    private readonly DispatcherTimer _timer =
        new() { Interval = TimeSpan.FromSeconds(20) };
    private readonly Grid _root = new() { Background = Ui.B("KxBackground") };
    /// <summary>
    /// Stays null until the first successful load, and Render shows a spinner while it is null. A
    /// failed load leaves the previous list in place.
    /// </summary>
    private List<InboxRoom>? _rooms;
    /// <summary>
    /// An empty string means no error, and Ui.Show collapses the error text for it.
    /// </summary>
    private string _error = "";

    public event Action<string>? OpenRoom;
    public event Action? ShowTeam;

    public SupportInboxView(ChatEngine engine, ChatList list)
    {
        _svc = new Business(engine);
        _list = list;
        Content = _root;
        // Rendering before any load shows the spinner at once, because _rooms is still null.
        Render();
        _timer.Tick += async (_, _) => await LoadAsync();
        Loaded += async (_, _) =>
        {
            // The subscription is added on Loaded and removed on Unloaded, so the pairs stay
            // balanced if the view is loaded and unloaded repeatedly.
            _list.LockedChanged += OnLockedChanged;
            _timer.Start();
            await LoadAsync();
        };
        Unloaded += (_, _) =>
        {
            _list.LockedChanged -= OnLockedChanged;
            _timer.Stop();
        };
    }

    private async Task LoadAsync()
    {
        try
        {
            _rooms = await _svc.InboxAsync();
            // The error is cleared only on a successful fetch.
            _error = "";
        }
        catch (Exception e) when (e is HttpRequestException or TaskCanceledException)
        {
            // Only network failures and cancellations become a message. Any rooms from an earlier
            // load stay on screen under it.
            _error = L.T("Couldn’t load the inbox. Check your connection.");
        }
        // Renders after both a successful load and a handled failure, so the message or the new
        // rows appear.
        Render();
    }

    private void Render()
    {
        var teamButton = new Button { Content = L.T("Support team") };
        teamButton.Click += (_, _) => ShowTeam?.Invoke();
        var header = new Grid();
        header.ColumnDefinitions.Add(new ColumnDefinition());
        header.ColumnDefinitions.Add(new ColumnDefinition
        { Width = GridLength.Auto });
        header.Children.Add(Ui.Heading(L.T("Support inbox"), 24));
        Grid.SetColumn(teamButton, 1);
        header.Children.Add(teamButton);

        var msg = Ui.Error();
        msg.Show(_error);

        var body = new StackPanel();
        // Waits until both the inbox and the locked set are known, so locked rooms never flash
        // into the list before being filtered out.
        if (_rooms == null || !_list.LockedKnown)
        {
            body.Children.Add(new ProgressRing { IsActive = true, Width = 28,
                Height = 28, HorizontalAlignment = HorizontalAlignment.Left });
        }
        else
        {
            // For example, if the inbox holds rooms A, B and C and B is locked, rows are built for
            // A and C only.
            var locked = _list.LockedRows.Select(r => r.RoomId).ToHashSet();
            var rooms = _rooms.Where(r => !locked.Contains(r.RoomId)).ToList();
            // The empty note also appears when every fetched room is locked.
            if (rooms.Count == 0)
            {
                body.Children.Add(Ui.Note(L.T("No business groups yet. Link a group to your business in its chat info."), 14));
            }
            foreach (var room in rooms)
                body.Children.Add(Row(room));
        }

        // The whole tree is replaced on each render, so rows and their handlers are rebuilt from
        // scratch every time.
        _root.Children.Clear();
        _root.Children.Add(Ui.Page(header, msg, body));
    }

    private Grid Row(InboxRoom r)
    {
        // The display name and preview come from the chat list. A room missing from it is labelled
        // "Group" and shows no preview.
        var chat = _list.Rows.FirstOrDefault(x => x.RoomId == r.RoomId);
        var name = chat?.Name ?? L.T("Group");
        // Prefers the last activity time and falls back to Since. A value that is not above zero
        // hides the timestamp.
        var since = r.LastActivity ?? r.Since;

        var bold = new Microsoft.UI.Xaml.Documents.Run
        {
            Text = Business.StateLabel(r.State),
            Foreground = new Microsoft.UI.Xaml.Media.SolidColorBrush(Ui.StateColor(r.State)),
        };
        var line = new TextBlock { FontSize = 13,
            Foreground = Ui.B("KxTextSecondary"), TextTrimming = TextTrimming.CharacterEllipsis };
        line.Inlines.Add(new Microsoft.UI.Xaml.Documents.Run { Text = r.BusinessName + " · " });
        line.Inlines.Add(bold);
        if (!string.IsNullOrEmpty(chat?.Preview))
            line.Inlines.Add(new Microsoft.UI.Xaml.Documents.Run
            { Text = " · " + chat!.Preview });

        var text = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
        text.Children.Add(Ui.Label(name, 16));
        text.Children.Add(line);

        var trail = new StackPanel { Spacing = 6, HorizontalAlignment = HorizontalAlignment.Right,
            VerticalAlignment = VerticalAlignment.Center };
        if (since > 0)
            trail.Children.Add(new TextBlock { Text = Format.ListTime((ulong)since),
                FontSize = 12, Foreground = Ui.B("KxTextSecondary"),
                HorizontalAlignment = HorizontalAlignment.Right });
        // The acknowledge button exists only for a red room with an open alert.
        if (r.State == "red" && r.OpenAlert)
        {
            var ack = new Button
            {
                Content = L.T("I’m on it"),
                Background = new Microsoft.UI.Xaml.Media.SolidColorBrush(Ui.StateColor("red")),
                Foreground = new Microsoft.UI.Xaml.Media.SolidColorBrush(Microsoft.UI.Colors.White),
                Padding = new Microsoft.UI.Xaml.Thickness(10, 2, 10, 2), FontSize = 12,
            };
            ack.Click += async (_, _) =>
            {
                try
                {
                    await _svc.AckAlertAsync(r.RoomId);
                    // Reloading fetches the room's new state, and a successful load also clears
                    // any earlier error.
                    await LoadAsync();
                }
                catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
                {
                    _error = L.T("Couldn’t acknowledge it. Try again.");
                    // Renders directly so the message appears without another fetch.
                    Render();
                }
            };
            AutomationProperties.SetName(ack, L.T("Acknowledge: I’m on it"));
            trail.Children.Add(ack);
        }

        var row = new Grid { ColumnSpacing = 12,
            Padding = new Microsoft.UI.Xaml.Thickness(0, 12, 0, 12),
            Background = new Microsoft.UI.Xaml.Media.SolidColorBrush(
                Microsoft.UI.Colors.Transparent),
            BorderBrush = Ui.B("KxLine"),
            BorderThickness = new Microsoft.UI.Xaml.Thickness(0, 0, 0, 1) };
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row.ColumnDefinitions.Add(new ColumnDefinition());
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row.Children.Add(Ui.Dot(r.State));
        Grid.SetColumn(text, 1);
        row.Children.Add(text);
        Grid.SetColumn(trail, 2);
        row.Children.Add(trail);
        row.Tapped += (_, e) =>
        {
            // Ignores taps that start inside a Button, such as the acknowledge button, so pressing
            // it does not also open the room.
            if (e.OriginalSource is FrameworkElement fe &&
                fe.FindParentOfType<Button>() != null) return;
            OpenRoom?.Invoke(r.RoomId);
        };
        AutomationProperties.SetName(row,
            $"{name}. {r.BusinessName}, {Business.StateLabel(r.State)}");
        return row;
    }

    /// <summary>
    /// Render is queued on this control's dispatcher queue rather than called directly, so it runs
    /// on the thread that owns the controls.
    /// </summary>
    private void OnLockedChanged() => DispatcherQueue.TryEnqueue(Render);
}

internal static class VisualTreeExtras
{
    /// <summary>
    /// Walks up from d itself through its visual parents and returns the nearest element of type T,
    /// or null once the root is passed without a match.
    /// </summary>
    public static T? FindParentOfType<T>(this DependencyObject d)
        where T : DependencyObject
    {
        for (DependencyObject? c = d; c != null;
             c = Microsoft.UI.Xaml.Media.VisualTreeHelper.GetParent(c))
        {
            if (c is T hit) return hit;
        }
        return null;
    }
}
