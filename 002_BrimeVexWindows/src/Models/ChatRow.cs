using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml;
using uniffi.matrix_sdk_ffi;

namespace BrimeVex.Windows.Models;

/// <summary>One chat in the sidebar. ChatList edits the rows in place, so each change is notified.</summary>
public sealed partial class ChatRow : ObservableObject
{
    public required string RoomId { get; init; }

    [ObservableProperty, NotifyPropertyChangedFor(nameof(Initial))]
    public partial string Name { get; set; } = "";
    [ObservableProperty] public partial string Preview { get; set; } = "";
    [ObservableProperty] public partial string Time { get; set; } = "";
    [ObservableProperty, NotifyPropertyChangedFor(nameof(IsUnread))]
    public partial bool HasUnread { get; set; }
    [ObservableProperty] public partial string UnreadText { get; set; } = "";
    [ObservableProperty] public partial ulong UnreadCount { get; set; }
    [ObservableProperty] public partial bool IsInvite { get; set; }
    [ObservableProperty] public partial bool IsChannel { get; set; }
    [ObservableProperty] public partial bool IsDirect { get; set; }
    [ObservableProperty] public partial string? DirectUserId { get; set; }
    [ObservableProperty, NotifyPropertyChangedFor(nameof(PinVisible))]
    public partial bool Pinned { get; set; }
    [ObservableProperty] public partial bool Archived { get; set; }
    [ObservableProperty, NotifyPropertyChangedFor(nameof(MuteVisible))]
    public partial bool Muted { get; set; }
    [ObservableProperty, NotifyPropertyChangedFor(nameof(IsUnread))]
    public partial bool MarkedUnread { get; set; }

    public bool IsUnread => HasUnread || MarkedUnread;
    public string Initial => Format.Initial(Name);
    public Visibility MuteVisible => Muted ? Visibility.Visible : Visibility.Collapsed;
    public Visibility PinVisible => Pinned ? Visibility.Visible : Visibility.Collapsed;
}

/// <summary>A status room in the list: whose it is and when it last changed.</summary>
public sealed record StatusData(string RoomId, string OwnerId, string OwnerName, ulong LastTs, bool Invite);

/// <summary>A community (space) in the list, with its room when one is at hand.</summary>
internal sealed record SpaceData(string RoomId, string Name, ulong Members, bool Invite, Room? Room = null);
