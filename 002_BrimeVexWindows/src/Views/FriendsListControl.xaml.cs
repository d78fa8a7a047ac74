using System;
using System.Collections.Specialized;
using System.Linq;
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace BrimeVex.Windows.Views;

/// <summary>
/// The shared list of BrimeVex contacts. A person's name is that of the direct chat with them when there is
/// one, else their own name from `FriendList.Entry`.
/// <see cref="Filter"/> narrows the list by that name.
/// </summary>
internal sealed partial class FriendsListControl : UserControl
{
    public event Action<string>? Picked;

    private FriendList? _friends;
    private ChatList? _chats;
    private string _filter = "";

    public FriendsListControl()
    {
        InitializeComponent();
        Unloaded += (_, _) =>
        {
            // Unhooks both sources on unload so a removed control no longer reloads on their
            // changes; Init hooks them again if it is called after a reload.
            if (_friends != null) _friends.Changed -= OnChanged;
            if (_chats != null) _chats.Rows.CollectionChanged -= OnRowsChanged;
        };
    }

    /// <summary>
    /// Must be called once before Filter is set or a row is picked: ToItem reads _chats without a
    /// null check.
    /// </summary>
    public void Init(FriendList friends, ChatList chats)
    {
        _friends = friends;
        _chats = chats;
        friends.Changed += OnChanged;
        chats.Rows.CollectionChanged += OnRowsChanged;
        Reload();
    }

    public string Filter
    {
        get => _filter;
        set
        {
            _filter = value;
            Reload();
        }
    }

    /// <summary>
    /// Friend list changes may arrive off the UI thread, so the reload is queued onto this
    /// control's dispatcher.
    /// </summary>
    private void OnChanged() => DispatcherQueue.TryEnqueue(Reload);
    private void OnRowsChanged(object? sender, NotifyCollectionChangedEventArgs e) => Reload();

    /// <summary>Rebuilds the rows from the friend list, newest friend first, narrowed by <see cref="Filter"/>.</summary>
    public void Reload()
    {
        var items = _friends!.Entries.Select(ToItem).Where(Matches).ToList();
        List.ItemsSource = items;
        Empty.Visibility = _friends.Entries.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
    }

    private FriendItem ToItem((string Id, FriendList.Entry Entry) f)
    {
        var room = _chats!.DirectRow(f.Id);
        return new FriendItem(f.Id, room?.Name ?? f.Entry.Name ?? L.T("Someone"), L.T("Friend"));
    }

    /// <summary>
    /// A blank or whitespace-only filter matches everyone; otherwise the trimmed text is a
    /// case-insensitive substring match, so "  an " matches "Dana".
    /// </summary>
    private bool Matches(FriendItem i) =>
        _filter.Trim().Length == 0
            || i.Name.Contains(_filter.Trim(), StringComparison.CurrentCultureIgnoreCase);

    private void List_ItemClick(object sender, ItemClickEventArgs e)
    {
        if (e.ClickedItem is FriendItem item) Picked?.Invoke(item.UserId);
    }
}
