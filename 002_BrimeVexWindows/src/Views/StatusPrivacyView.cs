/*
 * Provides a screen for choosing who sees the user's status: all friends, all friends except a
 * picked set, or only a picked set. The current setting is read once the control is loaded, and
 * saving writes it through StatusRooms. Every state change rebuilds the whole page through Render,
 * so the fields are the only state that lasts between redraws. StatusItem is a separate display
 * model for one status entry.
 */
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using WUColors = Microsoft.UI.ColorHelper;
using WUMedia = Microsoft.UI.Xaml.Media;

namespace BrimeVex.Windows.Views;

internal sealed class StatusPrivacyView : UserControl
{
    /// <summary>
    /// The order here sets the order of the radio buttons. The keys are what Render compares _mode
    /// against, and "friends" is the only mode that hides the friend picker.
    /// </summary>
    private static readonly (string mode, string label)[] Modes =
        [("friends", L.T("My friends")), ("except", L.T("My friends except…")), ("only", L.T("Only share with…"))];
    private readonly StatusRooms _rooms;
    private readonly FriendList _friends;
    private readonly Grid _root;
    private string? _mode;                      // loaded mode ("friends"/"except"/"only")
    /// <summary>
    /// Holds the user ids ticked in the picker. It is not cleared when the mode changes, so
    /// switching between "except" and "only" keeps the same selection.
    /// </summary>
    private List<string> _users = new();
    /// <summary>
    /// While _busy is set, the Save button is disabled. Once _loadFailed is set, the screen stays
    /// on the load-error note.
    /// </summary>
    private bool _busy, _loadFailed;
    private string _error = "";
    public event Action? Closed;

    public StatusPrivacyView(ChatEngine engine, FriendList friends)
    {
        _rooms = new StatusRooms(engine);
        _friends = friends;
        UserControl view = this;
        var root = new Grid { Background = Ui.B("KxBackground") };
        _root = root;
        view.Content = root;
        // At this point _mode is still null, so the first render shows only the header and a
        // spinner.
        Render();
        Loaded += async (_, _) =>
        {
            try
            {
                var (mode, users) = await _rooms.ReadPrivacyAsync();
                _mode = mode;
                _users = users;
            }
            catch (Exception e) when (e is System.Net.Http.HttpRequestException or TaskCanceledException)
            {
                // We don't know the saved setup — never Save defaults over it.
                _loadFailed = true;
            }
            // Rendering here on both success and failure replaces the spinner with either the
            // picker or the error note.
            Render();
        };
    }

    private void Render()
    {
        var stack = new List<UIElement> { Ui.Header(L.T("Who sees my status"), () => Closed?.Invoke()) };
        if (_loadFailed)
            stack.Add(Ui.Note(L.T("Couldn’t load who sees your status. Check your connection and try again."), 14));
        else if (_mode is null)
            stack.Add(new ProgressRing
                { IsActive = true, Width = 28, Height = 28, HorizontalAlignment = HorizontalAlignment.Left });
        else
        {
            var radios = new StackPanel { Spacing = 4 };
            foreach (var (mode, label) in Modes)
            {
                var radio = new RadioButton
                {
                    Content = label, GroupName = "statusMode", IsChecked = _mode == mode
                };
                radio.Checked += (_, _) =>
                {
                    // Without this guard, checking the mode that is already selected would redraw
                    // the page for no change.
                    if (_mode == mode) return;
                    _mode = mode;
                    Render();
                };
                radios.Children.Add(radio);
            }

            stack.Add(radios);
            if (_mode != "friends")
            {
                stack.Add(Ui.Note(_mode == "except" ? L.T("HIDE MY STATUS FROM") : L.T("SHARE MY STATUS ONLY WITH"), 11));
                // Entries are pairs of a user id and an entry. They are sorted by display name, or
                // by the id when there is no name, ignoring case.
                var friends = _friends.Entries
                    .OrderBy(f => f.Item2.Name ?? f.Item1, StringComparer.CurrentCultureIgnoreCase).ToList();
                if (friends.Count == 0) stack.Add(Ui.Note(L.T("Add friends first, then pick from them here."), 13));
                foreach (var (user, entry) in friends)
                {
                    var name = Format.Usable(entry.Name) ?? Format.Someone;
                    var check = new CheckBox { Content = name, IsChecked = _users.Contains(user) };
                    // The checkboxes change _users directly, without a redraw. The Contains check
                    // keeps ids from being added twice.
                    check.Checked += (_, _) =>
                    {
                        if (!_users.Contains(user)) _users.Add(user);
                    };
                    check.Unchecked += (_, _) => _users.Remove(user);
                    stack.Add(check);
                }
            }

            stack.Add(Ui.Note(L.T("Changes apply to your status from now on. Someone you take out stops seeing new updates; what they already saw can’t be taken back."), 13));
            var save = new Button
            {
                Content = L.T("Save"), IsEnabled = !_busy, HorizontalAlignment = HorizontalAlignment.Left
            };
            save.Click += async (_, _) => { await SaveAsync(); };
            stack.Add(save);
            var err = Ui.Error();
            Ui.Show(err, _error);
            stack.Add(err);
        }

        // Old controls are dropped on each redraw, and the new handlers capture the current mode
        // and user.
        _root.Children.Clear();
        _root.Children.Add(Ui.Page(stack.ToArray()));
    }

    /// <summary>
    /// Marks the view busy and redraws so Save is disabled during the write. It then makes sure the
    /// friend list is loaded and writes the mode and selection. On success it raises Closed; on a
    /// network failure or cancellation it logs the error, re-enables Save and shows an error
    /// message.
    /// </summary>
    private async Task SaveAsync()
    {
        if (_mode is null) return;
        _busy = true;
        _error = "";
        Render();
        try
        {
            // Rewriting must preserve contacts added on another device since we
            // opened the screen — fail rather than save a possibly partial list.
            if (!await _friends.EnsureLoadedAsync())
                throw new System.Net.Http.HttpRequestException("friends list not loaded");
            // The ids of all current friends are passed along with the selected ids.
            await _rooms.WritePrivacyAsync(_mode, _users, _friends.Entries.Select(f => f.Item1).ToList());
            Closed?.Invoke();
        }
        catch (Exception e) when (e is System.Net.Http.HttpRequestException or TaskCanceledException)
        {
            Log.Write($"Saving status privacy failed: {e.Message}");
            _busy = false;
            _error = L.T("Couldn’t save. Check your connection and try again.");
            Render();
        }
    }
}

/// <summary>
/// Display data for one status entry in a list. The Ring getter returns a new brush on every read,
/// in one colour when Unseen is true and another when it is false.
/// </summary>
public sealed class StatusItem
{
    public required string RoomId { get; init; }
    public required string Name { get; init; }
    public required string Time { get; init; }
    public ulong LastTs { get; init; }
    public bool Unseen { get; init; }
    public string Initial => Format.Initial(Name);

    public WUMedia.Brush Ring => new WUMedia.SolidColorBrush(Unseen
        ? WUColors.FromArgb(255, 0x16, 0xA3, 0x4A)
        : WUColors.FromArgb(255, 0x96, 0x9B, 0xA5));
}
