/*
 * Builds the overlay that creates either a channel or a community; the channel flag chooses every
 * label and which RoomTools call runs. The create button is enabled only by a non-blank name. On
 * success, Created reports the new id along with the same flag. On failure, the error is logged
 * and shown and the button is re-enabled.
 */
using BrimeVex.Windows.Services;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;

namespace BrimeVex.Windows.Views;

/// <summary>
/// Make a community or a channel from a name and an optional description.
/// </summary>
internal sealed class NewSpaceView : OverlayPage
{
    public event Action<string, bool>? Created;   // room id, and whether it's a channel

    public NewSpaceView(ChatEngine engine, bool channel) : base(channel ? L.T("New channel") : L.T("New community"), 640)
    {
        var name = new TextBox { Header = channel ? L.T("Channel name") : L.T("Community name"), MaxLength = 60 };
        var about = new TextBox { Header = channel ? L.T("Description (optional)") : L.T("About this community (optional)"), MaxLength = 400, AcceptsReturn = true, TextWrapping = TextWrapping.Wrap, MinHeight = 64 };
        var create = new Button { Content = channel ? L.T("Create channel") : L.T("Create community"), IsEnabled = false, Style = (Style)Application.Current.Resources["AccentButtonStyle"], HorizontalAlignment = HorizontalAlignment.Stretch };
        var error = UiKit.Error();

        name.TextChanged += (_, _) => create.IsEnabled = name.Text.Trim().Length > 0;

        create.Click += async (_, _) =>
        {
            // Disabled during the request so a second click cannot submit again, and any earlier
            // error is cleared.
            create.IsEnabled = false; UiKit.Say(error, null);
            try
            {
                // Name and description are passed untrimmed here, unlike the enable check, which
                // trims the name.
                var id = channel
                    ? await RoomTools.CreateChannelAsync(engine.Api, name.Text, about.Text)
                    : await RoomTools.CreateCommunityAsync(engine.Api, name.Text, about.Text);
                Created?.Invoke(id, channel);
            }
            catch (Exception ex)
            {
                Log.Write("Creating failed: " + ex.Message);
                UiKit.Say(error, L.T("Couldn’t make it. Check your connection and try again."));
                // Re-enabled only if the name is still non-blank, matching the TextChanged rule.
                create.IsEnabled = name.Text.Trim().Length > 0;
            }
        };

        Add(name, about, create, error, UiKit.Text(channel
            ? L.T("End-to-end encrypted, like everything in BrimeVex. Everyone in the community gets access to it.")
            : L.T("Communities gather a group, a mosque, or a class together in one menu. End-to-end encrypted, like everything in BrimeVex."), 13, false, true));
    }
}
