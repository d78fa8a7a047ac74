using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.System;

namespace BrimeVex.Windows.Views;

/// <summary>
/// The "who?" half of group / poll / share: your friends to tick, plus a direct way to pick a person you haven't added,
/// so choosing them never has to detour through the friends list. Friends are listed rather than searched (a form with
/// at most a handful of people in it shouldn't need a box to find someone in). <see cref="Changed"/> fires whenever the
/// choice changes.
/// </summary>
internal sealed class PeoplePicker : StackPanel
{
    private readonly AccountsApi _accounts = new();
    private readonly FriendList _friends;
    private readonly ChatList _chats;
    private readonly HashSet<string> _exclude;
    private readonly int _max;

    private readonly StackPanel _friendRows = new() { Spacing = 0 };
    private readonly TextBox _find = new() { PlaceholderText = L.T("Add by email, phone number or @username") };
    private readonly TextBlock _error = UiKit.Error();
    private readonly TextBlock _count = UiKit.Text("", 13, true, true, true);
    /// <summary>
    /// A people picker that can't look up people we don't know: every candidate is a friend already, so a lookup
    /// bar is dead weight beside the friends list just below it.
    /// </summary>
    public bool FriendsOnly { get; init; }
    /// <summary>Everyone ticked so far, named from wherever the name is already known (a chosen person might not be a friend).</summary>
    private readonly Dictionary<string, string> _picked = new();

    public PeoplePicker(FriendList friends, ChatList chats, IEnumerable<string>? exclude = null, IEnumerable<string>? initial = null, int max = int.MaxValue, bool friendsOnly = false)
    {
        _friends = friends;
        _chats = chats;
        // Copied into a set of our own, so the caller's sequence is read once and later changes to
        // it don't reach the picker.
        _exclude = exclude is null ? new HashSet<string>() : new HashSet<string>(exclude);
        _max = max;
        FriendsOnly = friendsOnly;
        Spacing = 10;

        // Initial picks are named before any rows exist, from the direct chat or the friend entry,
        // falling back to a generic name.
        foreach (var id in initial ?? [])
            _picked[id] = NameOf(id);

        if (!friendsOnly)
        {
            var find = new Button { Content = L.T("Add person") };
            find.Click += async (_, _) => await FindAsync();
            _find.KeyDown += async (_, e) => { if (e.Key == VirtualKey.Enter) await FindAsync(); };
            Children.Add(_find);
            Children.Add(find);
            Children.Add(_error);
        }
        Children.Add(_count);
        Children.Add(UiKit.Text(L.T("YOUR FRIENDS"), 13, true, true, true));
        Children.Add(_friendRows);

        friends.Changed += OnFriends;
        // Unhooked on unload so the friend list, which outlives this form, doesn't keep the picker
        // alive or rebuild a detached one.
        Unloaded += (_, _) => friends.Changed -= OnFriends;
        Rebuild();
    }

    /// <summary>The people now ticked, for every request body that takes a list of who's in it.</summary>
    public IReadOnlyList<(string Id, string Name)> Picked
        => _picked.Select(kv => (kv.Key, kv.Value)).ToList();

    /// <summary>Fires after the ticked set changes, so the owning form can react to it.</summary>
    public event Action? Changed;

    private void OnFriends()
        => DispatcherQueue?.TryEnqueue(Rebuild);

    private string NameOf(string id)
        => Format.Usable(_chats.DirectRow(id)?.Name)
           ?? Format.Usable(_friends.Entries.FirstOrDefault(e => e.Id == id).E?.Name)
           ?? Format.Someone;

    /// <summary>
    /// Everyone in the list worth showing: your friends (minus anyone already in the group — adding them again would be
    /// a no-op the user can't see) and anyone chosen this time whom you don't (yet) have as a friend.
    /// </summary>
    private void Rebuild()
    {
        _friendRows.Children.Clear();

        var people = _friends.Entries
            .Where(f => !_exclude.Contains(f.Id))
            .Select(f => (f.Id, Name: _chats.DirectRow(f.Id)?.Name ?? f.E.Name ?? L.T("Someone")))
            .Concat(_picked.Where(p => !_exclude.Contains(p.Key) && _friends.Entries.All(f => f.Id != p.Key))
                           .Select(p => (p.Key, p.Value)))
            .OrderBy(p => p.Item2, StringComparer.CurrentCultureIgnoreCase)
            .ToList();

        foreach (var (id, name) in people)
        {
            // Ticking a box here raises Checked, so the picked set has to be settled before the
            // rows are built.
            var box = new CheckBox { Content = name, IsChecked = _picked.ContainsKey(id) };
            box.Checked += (_, _) => Toggle(id, name, true, box);
            box.Unchecked += (_, _) => Toggle(id, name, false, box);
            _friendRows.Children.Add(box);
        }

        if (people.Count == 0)
            _friendRows.Children.Add(UiKit.Text(
                _friends.IsFriend("") is null ? L.T("Loading…") : L.T("You haven’t added any friends yet."),
                14, false, true, true));

        _count.Text = L.T("{n} chosen", ("n", _picked.Count));
    }

    private void Toggle(string id, string name, bool on, CheckBox box)
    {
        if (on)
        {
            // With max = 3 and three already picked, a fourth tick is undone at once and the limit
            // is shown.
            if (_picked.Count >= _max)
            {
                // Resetting the box raises Unchecked, which calls Remove on an id that was never
                // added and changes nothing.
                box.IsChecked = false;
                UiKit.Say(_error, L.T("At most {_max} people.", ("_max", _max)));
                return;
            }
            _picked[id] = name;
        }
        else
            _picked.Remove(id);

        _count.Text = L.T("{n} chosen", ("n", _picked.Count));
        Changed?.Invoke();
    }

    /// <summary>Looks the typed email, phone or @username up and, when BrimeVex knows them, ticks them straight away.</summary>
    private async Task FindAsync()
    {
        UiKit.Say(_error, null);

        // Anything that doesn't parse as an email, phone number or @username is rejected here
        // without a network call.
        if (Contacts.Clean(_find.Text) is not { } contact)
        {
            UiKit.Say(_error, L.T("Enter an email address, a US or Canadian phone number with its area code, or a full @username."));
            return;
        }

        try
        {
            if (await _accounts.LookupAsync(contact) is not { } person)
            {
                UiKit.Say(_error, L.T("No one on BrimeVex has {label} yet. They can sign up at messenger.example.", ("label", contact.Label)));
                return;
            }
            if (person.IsMe)
            {
                UiKit.Say(_error, L.T("That’s you."));
                return;
            }
            // Checked before picking so someone already in the group is never offered twice.
            if (_exclude.Contains(person.MatrixUserId))
            {
                UiKit.Say(_error, L.T("{n} is in the group already.", ("n", person.DisplayName ?? contact.Label)));
                return;
            }

            // A lookup skips the limit check in Toggle, so the picked count can go above max this
            // way.
            _picked[person.MatrixUserId] = person.DisplayName ?? contact.Label;
            _find.Text = "";
            // Rebuilt rather than adding one row, so the new person lands in sorted order with
            // their box already ticked.
            Rebuild();
            Changed?.Invoke();
        }
        catch (AccountsApi.LookupException ex)
        {
            // Any failure not named here is shown as a connection problem.
            UiKit.Say(_error, ex.Failure switch
            {
                AccountsApi.LookupFailure.NotSignedIn =>
                    L.T("To find people from this computer, sign out of it (Settings) and link it again from your phone."),
                AccountsApi.LookupFailure.TooMany =>
                    L.T("That’s a lot of searches. Please try again in a little while."),
                AccountsApi.LookupFailure.Invalid =>
                    L.T("Enter an email address, a US or Canadian phone number with its area code, or a full @username."),
                _ => L.T("Can’t reach BrimeVex. Check your internet connection."),
            });
        }
    }
}
