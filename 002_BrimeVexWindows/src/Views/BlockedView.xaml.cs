/*
 * Shows the accounts this user has blocked as rows with an unblock button, and raises Closed when
 * the user goes back. Loading fetches the ignored ids from the engine's client, then asks for each
 * profile in turn to get a display name, falling back to the id. Unblocking asks for confirmation,
 * calls the client, and then reloads the whole list.
 */
using BrimeVex.Windows.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;

namespace BrimeVex.Windows.Views;

/// <summary>The people the signed-in account has blocked.</summary>
internal sealed partial class BlockedView : UserControl
{
    private readonly ChatEngine _engine;

    public event System.Action? Closed;

    public BlockedView(ChatEngine engine)
    {
        _engine = engine;
        InitializeComponent();
        // Runs on every Loaded event, so each time the control is shown the list is fetched again.
        Loaded += async (_, _) => await LoadAsync();
    }

    private void Back_Click(object sender, RoutedEventArgs e) => Closed?.Invoke();

    private async System.Threading.Tasks.Task LoadAsync()
    {
        StateText.Text = L.T("Loading…");
        try
        {
            var ids = await _engine.Client.IgnoredUsers();
            var people = new System.Collections.Generic.List<BlockedPerson>();
            // Profiles are fetched one after another, so n blocked ids cost n sequential profile
            // requests.
            foreach (var id in ids)
            {
                string? name = null;
                // An unloadable account still gets a row: blocked users
                // deserve an unblock button even when their profile is gone.
                try { name = (await _engine.Client.GetProfile(id)).DisplayName; }
                catch (System.Exception) { }
                // A missing or blank display name falls back to the raw id. For example, a profile
                // named "  " shows its id instead.
                people.Add(new BlockedPerson(id, string.IsNullOrWhiteSpace(name) ? id : name!));
            }
            People.ItemsSource = people;
            StateText.Text = people.Count == 0 ? L.T("You haven’t blocked anyone.") : "";
        }
        catch (System.Exception e)
        {
            Log.Write("Loading blocked people failed: " + e.Message);
            // Clearing the source on failure keeps an old list from showing beside the error
            // message.
            People.ItemsSource = null;
            StateText.Text = L.T("Couldn’t load your blocked people. Check your connection and try again.");
        }
    }

    private async void Unblock_Click(object sender, RoutedEventArgs e)
    {
        // Each row's button carries its BlockedPerson in Tag, and a click from anything else is
        // ignored.
        if ((sender as FrameworkElement)?.Tag is not BlockedPerson person) return;
        // DefaultButton is Close, so Enter cancels, and only the primary button goes on to
        // unblock.
        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            Title = L.T("Unblock {name}?", ("name", person.Name)),
            Content = L.T("You’ll see their messages and invites again."),
            PrimaryButtonText = L.T("Unblock"),
            CloseButtonText = L.T("Cancel"),
            DefaultButton = ContentDialogButton.Close,
        };
        if (await dialog.ShowAsync() != ContentDialogResult.Primary) return;
        // Hides any earlier unblock error before the new attempt.
        ErrorText.Visibility = Visibility.Collapsed;
        try
        {
            await _engine.Client.UnignoreUser(person.UserId);
            // Reloading, instead of removing the row, shows the server's list as it is after the
            // change.
            await LoadAsync();
        }
        catch (System.Exception ex)
        {
            Log.Write("Unblock failed: " + ex.Message);
            ErrorText.Text = L.T("Couldn’t unblock. Check your connection and try again.");
            ErrorText.Visibility = Visibility.Visible;
        }
    }
}

/// <summary>One blocked account as its row shows it: the id to unblock and the name to read.</summary>
public sealed record BlockedPerson(string UserId, string Name);
