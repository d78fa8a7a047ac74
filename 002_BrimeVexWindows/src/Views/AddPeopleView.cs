using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using uniffi.matrix_sdk_ffi;

namespace BrimeVex.Windows.Views;

/// <summary>Lets the user pick people and invites them all to a group room. Closes once everyone
/// has been invited; otherwise names those who couldn't be added.</summary>
internal sealed class AddPeopleView : OverlayPage
{
	/// <summary>
	/// <paramref name="members"/> are left out of the picker, as they are in the room already.
	/// </summary>
	public AddPeopleView(Room room, ChatList list, FriendList friends, IEnumerable<string> members,
		string? title = null) : base(title ?? L.T("Add people"), 640)
	{
		var view = this;

		TextBlock error;

		PeoplePicker picker;

		Button add;

		view.Add(new StackPanel
			{
				Spacing = 16,

				Children =
				{
					(picker = new PeoplePicker(friends, list, exclude: members)),

					(error = new TextBlock
					{
						TextWrapping = TextWrapping.Wrap
					}),

					new Grid
					{
						ColumnDefinitions =
						{
							new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
							new ColumnDefinition { Width = GridLength.Auto }
						},

						Children =
						{
							UiKit.Btn(L.T("Cancel"), view.Close),

							(add = UiKit.PrimaryBtn(L.T("Add"), null))
						}
					}
				}
			});
		Grid.SetColumn(add, 1);

		void UpdateAddButton()
		{
			add.IsEnabled = picker.Picked.Count > 0;
			int count = picker.Picked.Count;
			string text;
			switch (count)
			{
				case 0:
					text = L.T("Add");
					break;
				case 1:
					text = L.T("Add 1 person");
					break;
				default:
					text = L.T("Add {n} people", new (string, object)[] { ("n", count) });
					break;
			}
			add.Content = text;
		}

		picker.Changed += UpdateAddButton;

		add.Click += async (object sender, RoutedEventArgs e) =>
		{
			// Disabled before the first await so a second click cannot start another round of
			// invites while this one is still running.
			add.IsEnabled = false;
			UiKit.Say(error, null);
			var failed = new List<string>();
			// Invites run one at a time, and a failure is recorded rather than rethrown, so one
			// refused invite never stops the rest from being tried.
			foreach (var (userId, name) in picker.Picked)
			{
				try
				{
					await room.InviteUserById(userId);
				}
				catch (Exception ex)
				{
					Log.Write("Inviting failed: " + ex.Message);
					failed.Add(name);
				}
			}
			if (failed.Count == 0)
			{
				view.Close();
				return;
			}
			UiKit.Say(error, L.T("Couldn’t add {names}. They may have been removed from the group, or only admins can add people here. Check your connection and try again.", new (string, object)[] { ("names", string.Join(", ", failed)) }));
			// Re-enabled only on failure, and the picked list is left as it is, so a retry invites
			// everyone picked again, including those who already succeeded.
			add.IsEnabled = true;
		};

		// Runs once after building so the button starts disabled and labelled "Add" before any pick
		// is made.
		UpdateAddButton();
	}
}
