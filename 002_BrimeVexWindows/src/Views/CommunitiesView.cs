/*
 * Shows the chat list's communities as tappable tiles above a create button, and rebuilds them
 * whenever the list reports a status change. The constructor subscribes to StatusesChanged and
 * fills the list once, and unloading detaches that same handler. Tapping a tile raises
 * OpenCommunity with that community, and the button raises NewCommunity, so whoever handles the
 * events does the navigation.
 */
using BrimeVex.Windows.Models;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace BrimeVex.Windows.Views;

/// <summary>The communities list: each community, opened by tapping it, plus the button to make
/// one. Pure navigation: the page opens the detail view or the create view.</summary>
internal sealed class CommunitiesView : OverlayPage
{
    private readonly StackPanel _rows = new() { Spacing = 8.0 };
    private readonly ChatList _list;
    /// <summary>
    /// Kept as a field so Unloaded can remove the exact delegate that was added; a fresh lambda
    /// there would not match, and the handler would stay attached.
    /// </summary>
    private readonly Action _changed;

    /// <summary>A community was opened.</summary>
    public event Action<SpaceData>? OpenCommunity;

    /// <summary>The user asked for a new community.</summary>
    public event Action? NewCommunity;

    public CommunitiesView(ChatList list) : base(L.T("Communities"), 640.0)
    {
        _list = list;
        // Fill is queued on the page's dispatcher instead of being called directly; when
        // DispatcherQueue is null, the update is dropped.
        _changed = () => DispatcherQueue?.TryEnqueue(Fill);
        list.StatusesChanged += _changed;
        Unloaded += (_, _) => list.StatusesChanged -= _changed;

        var create = new Button { Content = L.T("New community"), HorizontalAlignment = HorizontalAlignment.Stretch };
        create.Click += (_, _) => NewCommunity?.Invoke();
        Add(_rows, create);
        Fill();
    }

    private void Fill()
    {
        // Each call rebuilds every tile from scratch, so repeated calls never duplicate rows; with
        // no spaces, only the hint text is added.
        _rows.Children.Clear();
        if (_list.Spaces.Count == 0)
            _rows.Children.Add(UiKit.Text(
                L.T("A community brings groups together under one name, with announcements for everyone. Make one, or join one from an invite."),
                15.0, wrap: true, secondary: true));
        foreach (var space in _list.Spaces)
        {
            var tile = new Button
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Left,
                Padding = new Thickness(12.0),
                Background = UiKit.Brush("KxPanel"), BorderThickness = new Thickness(0.0),
                CornerRadius = new CornerRadius(12.0),
            };
            var line = new StackPanel { Spacing = 2.0 };
            line.Children.Add(UiKit.Text(space.Name, 16.0, bold: true));
            // Invited communities show the invite prompt instead of a count; otherwise 1 gives "1
            // member" and 3 gives "3 members".
            line.Children.Add(UiKit.Text(
                space.Invite ? L.T("Invited: tap to see")
                : $"{space.Members} {(space.Members == 1 ? "member" : "members")}",
                13.0, secondary: true));
            var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 12.0 };
            row.Children.Add(UiKit.Avatar(space.Name, 44.0));
            row.Children.Add(line);
            tile.Content = row;
            // Each tile captures its own space, so tapping the third tile raises OpenCommunity
            // with the third space.
            tile.Click += (_, _) => OpenCommunity?.Invoke(space);
            _rows.Children.Add(tile);
        }
    }
}
