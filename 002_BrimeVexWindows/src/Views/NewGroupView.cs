/*
 * Builds the overlay that creates an encrypted private group from a name and a set of picked
 * people. Clicking create invites the picked people, plus a service account if one is returned,
 * and creates the room. It then raises Created with the room id. When a service account exists, a
 * background task sends it a member hint once the room appears locally. When a community id is
 * given, the room is also added to that community. Failures are logged and shown, and the button
 * is re-enabled so the user can try again.
 */
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using uniffi.matrix_sdk_ffi;

namespace BrimeVex.Windows.Views;

/// <summary>
/// New group — a normal encrypted private room. <paramref name="communityId"/> set when making a group inside a community.
/// </summary>
internal sealed class NewGroupView : OverlayPage
{
    /// <summary>
    /// Raised with the new room id after creation, even when adding the room to the community
    /// failed.
    /// </summary>
    public event Action<string>? Created;

    public NewGroupView(ChatEngine engine, ChatList list, FriendList friends, string? communityId = null) : base(L.T("New group"), 640)
    {
        var name = new TextBox { Header = L.T("Group name"), MaxLength = 80 };
        var picker = new PeoplePicker(friends, list);
        var create = new Button { Content = L.T("Create group"), IsEnabled = false, Style = (Style)Application.Current.Resources["AccentButtonStyle"], HorizontalAlignment = HorizontalAlignment.Stretch };
        var error = UiKit.Error();

        // Create stays disabled while the name is empty or only whitespace, and picking people is
        // not required.
        name.TextChanged += (_, _) => create.IsEnabled = name.Text.Trim().Length > 0;
        // Only the button label follows the pick count: with three people picked, it uses the {n}
        // form with n = 3.
        picker.Changed += () => create.Content = picker.Picked.Count == 0 ? L.T("Create group")
            : picker.Picked.Count == 1 ? L.T("Create group with 1 person")
            : L.T("Create group with {n} people", ("n", picker.Picked.Count));

        create.Click += async (_, _) =>
        {
            // Disabling the button first stops a double click from creating two rooms, and the old
            // error text is cleared for this attempt.
            create.IsEnabled = false; UiKit.Say(error, null);
            try
            {
                var service = await AccountsApi.ServiceUserIdAsync();
                var invitees = picker.Picked.Select(p => p.Id).ToList();
                if (service != null) invitees.Add(service);

                var roomId = await engine.Client.CreateRoom(new CreateRoomParameters(
                    Name: name.Text.Trim(),
                    IsEncrypted: true,
                    Visibility: new RoomVisibility.Private(),
                    Preset: RoomPreset.PrivateChat,
                    Invite: invitees.ToArray()));

                if (service != null) _ = HelperHintAsync(engine, roomId, service);  // wait for the room to land locally, then drop in the member hint

                if (communityId != null)                                            // a group of ours lives in the community
                    try { await RoomTools.AddToCommunityAsync(engine.Api, communityId, roomId, name.Text.Trim()); }
                    catch (Exception ex) { Log.Write("Adding to the community failed: " + ex.Message); }

                Created?.Invoke(roomId);
            }
            catch (Exception ex)
            {
                Log.Write("Creating a group failed: " + ex.Message);
                UiKit.Say(error, L.T("Couldn’t create the group. Please try again."));
                // Re-enabled by the same name rule rather than set to true, so a name cleared
                // during the request keeps the button off.
                create.IsEnabled = name.Text.Trim().Length > 0;
            }
        };

        Add(name, create, error,
            UiKit.Text(L.T("PEOPLE"), 13, true, true),
            picker,
            UiKit.Text(L.T("Messages in the group are end-to-end encrypted. You can add more people later from the group’s info."), 14, false, true));
    }

    private static async Task HelperHintAsync(ChatEngine engine, string roomId, string service)
    {
        // Polls up to 40 times at 250 ms, about ten seconds, and gives up without logging if the
        // room never shows up locally.
        for (var i = 0; i < 40; i++)
        {
            if (engine.Client.GetRoom(roomId) is { } room)
            {
                try { await room.SendStateEventRaw("io.element.functional_members", "",
                    new System.Text.Json.Nodes.JsonObject { ["service_members"] = new System.Text.Json.Nodes.JsonArray(service) }.ToJsonString()); }
                catch (Exception ex) { Log.Write("Member hints failed: " + ex.Message); }
                return;
            }
            await Task.Delay(250);
        }
    }
}
