using System;
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace BrimeVex.Windows.Views;

/// <summary>
/// The People page — every contact (`FriendsListControl` is the list itself). Picking a row starts (or reopens)
/// a direct chat with that person; the Add friend button raises <see cref="AddFriend"/>.
/// </summary>
internal sealed partial class FriendsView : UserControl
{
    public event Action<string>? OpenRoom;
    public event Action? AddFriend;

    private readonly ChatList _chats;

    public FriendsView(FriendList friends, ChatList chats)
    {
        _chats = chats;
        InitializeComponent();
        People.Init(friends, chats);
        // The handler is async void, so any fault from RoomWithAsync must be caught here or it
        // would escape to the dispatcher.
        People.Picked += async userId =>
        {
            // Clears an earlier failure before retrying so a stale message never sits beside a
            // chat that opened.
            ErrorText.Visibility = Visibility.Collapsed;
            try
            {
                // Copies the event to a local so a handler removed during the await cannot turn it
                // into a null call.
                var id = OpenRoom;
                if (id != null) id(await _chats.RoomWithAsync(userId));
            }
            catch (Exception ex)
            {
                Log.Write("Opening a chat failed: " + ex.Message);
                ErrorText.Text = L.T("Couldn’t open the chat. Please try again.");
                ErrorText.Visibility = Visibility.Visible;
            }
        };
    }

    private void Search_TextChanged(object sender, TextChangedEventArgs e) => People.Filter = Search.Text;

    private void AddFriend_Click(object sender, RoutedEventArgs e) => AddFriend?.Invoke();
}
