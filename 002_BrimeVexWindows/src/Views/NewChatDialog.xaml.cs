/*
 * Lets the user look up one person by email, phone number or @username, then message them or add
 * them as a friend, or pick someone straight from the friend list. The result of the latest lookup
 * lives in _found and _foundLabel; editing the query clears it, and ShowFound redraws the panel
 * from those two fields whenever the query, a lookup, an add or the friend list changes. Opening a
 * chat is left to whoever handles OpenRoom, which gets the room id; Closed asks the host to
 * dismiss the view.
 */
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Windows.Foundation;

namespace BrimeVex.Windows.Views;

/// <summary>Start a chat by email or number, which is how people are found on BrimeVex.</summary>
internal sealed partial class NewChatView : UserControl
{
    private readonly FriendList _friends;
    private readonly ChatList _chats;
    private readonly AccountsApi _accounts = new AccountsApi();

    /// <summary>
    /// Person from the latest successful lookup; null means the friend list is shown instead of the
    /// found panel.
    /// </summary>
    private AccountsApi.Person? _found;
    /// <summary>
    /// Label of the cleaned contact that found _found, used as the name when the person has no
    /// display name.
    /// </summary>
    private string _foundLabel = "";

    public event Action? Closed;
    public event Action<string>? OpenRoom;

    public NewChatView(FriendList friends, ChatList chats)
    {
        _friends = friends;
        _chats = chats;
        InitializeComponent();

        People.Init(friends, chats);
        // Not awaited: MessageAsync catches its own failures and shows them in ErrorText.
        People.Picked += userId => { _ = MessageAsync(userId); };

        friends.Changed += OnFriendsChanged;
        // Unsubscribing on Unloaded stops the friend list from calling ShowFound on a view that is
        // no longer shown.
        Unloaded += (_, _) => friends.Changed -= OnFriendsChanged;
    }

    private void OnFriendsChanged()
    {
        // ShowFound sets control properties, so it is queued on this view's dispatcher rather than
        // run on whichever thread raised Changed.
        _ = DispatcherQueue.TryEnqueue(ShowFound);
    }

    private void Back_Click(object sender, RoutedEventArgs e) => Closed?.Invoke();

    private void Query_TextChanged(object sender, TextChangedEventArgs e)
    {
        // Clean gives null for text that isn't a usable contact, and Find is enabled only when it
        // isn't null.
        var query = Contacts.Clean(Query.Text);
        FindButton.IsEnabled = query != null;

        // Results belong to one search, so they clear as soon as it's edited.
        _found = null;
        ErrorText.Visibility = NotFoundText.Visibility = Visibility.Collapsed;
        ShowFound();

        // Filtering by name only makes sense while typing a name, not an address.
        People.Filter = query == null ? Query.Text : "";
    }

    private void Query_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        // Find_Click disables FindButton while a lookup runs, so a second Enter during the wait is
        // ignored.
        if (e.Key == global::Windows.System.VirtualKey.Enter && FindButton.IsEnabled)
        {
            Find_Click(sender, e);
        }
    }

    private void ShowFound()
    {
        // Someone found by a search takes the place of the list of friends; otherwise the list is the way to start a chat.
        FoundPanel.Visibility = _found == null ? Visibility.Collapsed : Visibility.Visible;
        FriendsHeading.Visibility = People.Visibility = _found == null ? Visibility.Visible : Visibility.Collapsed;

        var person = _found;
        if (person == null)
        {
            return;
        }

        var name = person.DisplayName ?? _foundLabel;
        // For example "ana" shows "A"; an empty name shows "?".
        FoundInitial.Text = string.IsNullOrEmpty(name) ? "?" : char.ToUpperInvariant(name[0]).ToString();
        FoundName.Text = name;
        FoundLabel.Text = _foundLabel;

        // IsFriend can be null; then both the add button and the in-friends mark stay collapsed.
        var isFriend = _friends.IsFriend(person.MatrixUserId);
        AddFriendButton.Visibility = isFriend == false ? Visibility.Visible : Visibility.Collapsed;
        InFriends.Visibility = isFriend == true ? Visibility.Visible : Visibility.Collapsed;
    }

    private async void Find_Click(object sender, RoutedEventArgs e)
    {
        var contact = Contacts.Clean(Query.Text);
        if (contact == null)
        {
            Say(L.T("Enter an email address, a US or Canadian phone number with its area code, or a full @username."));
            return;
        }

        // Kept disabled during the lookup so clicks or Enter can't start a second one.
        FindButton.IsEnabled = false;
        ErrorText.Visibility = NotFoundText.Visibility = Visibility.Collapsed;
        _found = null;

        try
        {
            var person = await _accounts.LookupAsync(contact);
            if (person == null)
            {
                NotFoundText.Text = L.T("No one on BrimeVex has {label} yet. Ask them to get the BrimeVex app (and add their number in Settings to be found by it), then message them here.", ("label", contact.Label));
                NotFoundText.Visibility = Visibility.Visible;
                return;
            }
            if (person.IsMe)
            {
                Say(L.T("That’s you. Enter someone else’s email or number."));
                return;
            }

            _found = person;
            _foundLabel = contact.Label;
            // Not awaited, so the found panel appears at once from the finally block.
            _ = _friends.LoadAsync();          // make sure the check below is up to date
        }
        catch (AccountsApi.LookupException failure)
        {
            // Any failure kind not listed here, such as a network error, gets the connection
            // message.
            var message = failure.Failure switch
            {
                AccountsApi.LookupFailure.NotSignedIn =>
                    L.T("To find people from this computer, sign out of it (Settings) and link it again from your phone."),
                AccountsApi.LookupFailure.TooMany =>
                    L.T("That’s a lot of searches. Please try again in a little while."),
                AccountsApi.LookupFailure.Invalid =>
                    L.T("Enter an email address, a US or Canadian phone number with its area code, or a full @username."),
                _ => L.T("Can’t reach BrimeVex. Check your internet connection."),
            };
            Say(message);
        }
        finally
        {
            // Recomputed from the current text instead of simply re-enabled, because the query may
            // have been edited while the lookup was awaited.
            FindButton.IsEnabled = Contacts.Clean(Query.Text) != null;
            ShowFound();
        }
    }

    private void Say(string text)
    {
        ErrorText.Text = text;
        ErrorText.Visibility = Visibility.Visible;
    }

    private async void Message_Click(object sender, RoutedEventArgs e)
    {
        if (_found is { } person)
        {
            await MessageAsync(person.MatrixUserId);
        }
    }

    /// <summary>Opens a conversation with someone. Works whether or not they're listed anywhere.</summary>
    private async Task MessageAsync(string userId)
    {
        ErrorText.Visibility = Visibility.Collapsed;

        try
        {
            // With no OpenRoom handler nothing is looked up or created.
            if (OpenRoom is { } open)
            {
                var roomId = await _chats.RoomWithAsync(userId);
                open(roomId);
            }
        }
        catch (Exception error)
        {
            Log.Write("Starting a chat failed: " + error.Message);
            Say(L.T("Couldn’t start the chat. Please try again."));
        }
    }

    private async void AddFriend_Click(object sender, RoutedEventArgs e)
    {
        if (_found is not { } person)
        {
            return;
        }

        AddFriendButton.IsEnabled = false;
        ErrorText.Visibility = Visibility.Collapsed;
        try
        {
            // With no display name the contact label is saved as the name, for example the email
            // that was searched for.
            await _friends.AddAsync(person.MatrixUserId, person.DisplayName ?? _foundLabel);
        }
        catch (Exception error)
        {
            Log.Write("Adding a friend failed: " + error.Message);
            Say(L.T("Couldn’t add them to your friends. Please try again."));
        }
        finally
        {
            // The button comes back even after a success; ShowFound then hides it if IsFriend now
            // reports true.
            AddFriendButton.IsEnabled = true;
            ShowFound();
        }
    }
}
