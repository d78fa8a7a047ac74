using BrimeVex.Windows.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace BrimeVex.Windows.Views;

/// <summary>
/// Settings → Privacy: who's shown a last-seen time, a profile photo and a line of "about", who's allowed to add you to
/// a group, and whether your reads show up for other people. Replaces <see cref="SettingsView"/>'s column until the user
/// goes back.
///
/// <para>Each choice saves the moment it's made — the way every other place in this app does it — so a change can't be
/// lost by navigating away rather than pressing a button nothing looked like it needed.</para>
/// </summary>
internal sealed partial class PrivacyView : UserControl
{
    private readonly Privacy _privacy;
    private bool _filling;

    /// <summary>The order the three-way choices are shown in (and therefore the index each one sits at).</summary>
    private static readonly (Who Who, string Label)[] Options =
    [
        (Who.Everyone, L.T("Everyone")),
        (Who.Friends, L.T("My friends")),
        (Who.Nobody, L.T("Nobody")),
    ];

    public event Action? Closed;

    public PrivacyView(Privacy privacy)
    {
        _privacy = privacy;
        InitializeComponent();

        foreach (var combo in new[] { LastSeen, ProfilePhoto, About, GroupAdd })
            foreach (var (_, label) in Options)
                combo.Items.Add(label);

        Fill();

        _privacy.Changed += OnChanged;
        Unloaded += (_, _) => _privacy.Changed -= OnChanged;
        // Not awaited: the constructor can't wait, and the result arrives through Changed, which
        // refills the controls.
        _ = _privacy.LoadAsync();
    }

    private void OnChanged() => DispatcherQueue.TryEnqueue(Fill);

    private void Back_Click(object sender, RoutedEventArgs e) => Closed?.Invoke();

    /// <summary>Shows <see cref="Privacy.Current"/>'s settings, greying the controls out until the real values arrive.</summary>
    private void Fill()
    {
        // Setting SelectedIndex and IsOn raises the change handlers, and this flag is what keeps
        // those calls from saving.
        _filling = true;
        var s = _privacy.Current;
        LastSeen.SelectedIndex = (int)s.LastSeen;
        ProfilePhoto.SelectedIndex = (int)s.ProfilePhoto;
        About.SelectedIndex = (int)s.About;
        GroupAdd.SelectedIndex = (int)s.GroupAdd;
        ReadReceipts.IsOn = s.ReadReceipts;

        // Until the server's own view of the account has been read, what's shown here is a guess that a save would
        // write back — so the controls wait for it.
        foreach (var control in new Control[] { LastSeen, ProfilePhoto, About, GroupAdd, ReadReceipts })
            control.IsEnabled = _privacy.Loaded;
        _filling = false;
    }

    private PrivacySettings FromControls() => new(
        (Who)Math.Max(LastSeen.SelectedIndex, 0),
        (Who)Math.Max(ProfilePhoto.SelectedIndex, 0),
        (Who)Math.Max(About.SelectedIndex, 0),
        (Who)Math.Max(GroupAdd.SelectedIndex, 0),
        ReadReceipts.IsOn);

    /// <summary>Anything was switched to a different answer — save it.</summary>
    private void Choice_Changed(object sender, SelectionChangedEventArgs e) => Save();

    private void Receipts_Toggled(object sender, RoutedEventArgs e) => Save();

    /// <summary>
    /// async void because it is called from event handlers; every exception has to be caught here
    /// or it would escape to the dispatcher.
    /// </summary>
    private async void Save()
    {
        // Fill() itself sets the indexes, and before the real values have arrived there is nothing worth writing back.
        // Neither is the person turning a switch, so neither saves.
        if (_filling || !_privacy.Loaded)
            return;

        ErrorText.Visibility = Visibility.Collapsed;
        try { await _privacy.SaveAsync(FromControls()); }
        catch (Exception ex)
        {
            Log.Write("Saving privacy failed: " + ex.Message);
            ErrorText.Text = L.T("Couldn’t save that just now. Check your connection and try again.");
            ErrorText.Visibility = Visibility.Visible;
            // Refilled from Current, so the controls show what Current holds after the failed
            // save.
            Fill();                                  // wind the switch back to what the server really has
        }
    }
}
