/*
 * Holds one row of a chat timeline: a message, a day separator or a notice. Almost all of its data
 * is init-only, and many members are computed Visibility, brush, alignment or text values that
 * XAML bindings read to show or hide parts of the row. Only Badge, Flash, Picture, CallText and
 * Expired raise change notifications. Each of them also notifies the computed members that depend
 * on it, so those stay current after the row is bound.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Windows.UI;
using BrimeVex.Windows.Services;
using uniffi.matrix_sdk_ffi;

namespace BrimeVex.Windows.Models;

// What a message carries besides its text.
public enum MediaKind { None, Image, Video, File, Voice }

public sealed partial class MessageRow : ObservableObject
{
    /// <summary>
    /// Kind picks the template: DayVisible and NoticeVisible test it directly, and Message rows
    /// split further on IsOwn into OwnVisible and OtherVisible.
    /// </summary>
    public enum Kinds
    {
        Message,
        Day,
        Notice
    }

    /// <summary>
    /// Backing field for Expired, whose hand-written setter also notifies the row layout members.
    /// </summary>
    private bool _expired;
    /// <summary>
    /// Static, so every row shares the two brushes; each is created on the first FlashBrush read
    /// that needs it.
    /// </summary>
    private static SolidColorBrush? _flashOn, _flashOff;

    public Kinds Kind { get; init; }
    public bool ViewOnce { get; init; }
    public string Text { get; init; } = "";
    public bool IsOwn { get; init; }
    public string Sender { get; init; } = "";
    public bool ShowSender { get; init; }
    public string SenderId { get; init; } = "";
    public string Time { get; init; } = "";
    public string Status { get; init; } = "";
    public bool Waiting { get; init; }
    public bool Hidden { get; init; }
    public ulong Ts { get; init; }
    public bool Forwarded { get; init; }
    public MessageExtra? Extra { get; init; }
    /// <summary>
    /// A null Extra, or one whose HasCard is false, collapses the extra card.
    /// </summary>
    public Visibility ExtraVisible => Extra is { HasCard: true } ? Visibility.Visible : Visibility.Collapsed;
    public string StatusBg { get; init; }
    public ContactCard? Contact { get; init; }
    [ObservableProperty, NotifyPropertyChangedFor(nameof(BadgeVisible))] public partial string Badge { get; set; } = "";
    public Visibility BadgeVisible => Badge.Length > 0 ? Visibility.Visible : Visibility.Collapsed;
    public Visibility ForwardedVisible => Forwarded ? Visibility.Visible : Visibility.Collapsed;
    public Visibility ContactVisible => Contact != null ? Visibility.Visible : Visibility.Collapsed;
    /// <summary>
    /// Text is hidden for contact cards, when Extra reports HidesText (a null Extra does not hide),
    /// or for media without a caption. For example, an image with Text "" is collapsed, while the
    /// same image with Text "hi" shows.
    /// </summary>
    public Visibility PlainTextVisible => Contact == null &&
        (Extra?.HidesText != true) &&
        !(HasMedia && Text.Length == 0)
        ? Visibility.Visible : Visibility.Collapsed;
    public bool HasMedia => Media != MediaKind.None;

    public string ContactName => Contact?.Name ?? "";
    /// <summary>
    /// A phone number wins; without one the label depends only on whether the contact has a user
    /// id.
    /// </summary>
    public string ContactDetail => Contact == null ? "" :
        Contact.Phone ?? (Contact.UserId != null ? L.T("On BrimeVex") : L.T("Contact"));
    /// <summary>
    /// IsOwnContact has a plain setter that raises no notification, so it must be set before the
    /// row is bound for this to reflect it.
    /// </summary>
    public Visibility ContactActionsVisible =>
        Contact?.UserId != null && !IsOwnContact ? Visibility.Visible : Visibility.Collapsed;
    public bool IsOwnContact { get; set; }

    internal EventOrTransactionId? ItemId { get; init; }
    internal uniffi.matrix_sdk_ffi.QueueWedgeError? SendFailure { get; init; }
    internal uniffi.matrix_sdk_ffi.SendHandle? SendHandle { get; init; }
    /// <summary>
    /// Null unless ItemId is the event-id case, for example while ItemId still holds a transaction
    /// id.
    /// </summary>
    public string? EventId => (ItemId as EventOrTransactionId.EventId)?.EventIdValue;
    public bool CanEdit { get; init; }
    public bool CanDelete { get; init; }
    public bool CanReply { get; init; }
    public bool Edited { get; init; }
    public bool Deleted { get; init; }
    public bool HasReply => ReplySender.Length > 0 || ReplyText.Length > 0;
    public Visibility ReplyVisible => HasReply ? Visibility.Visible : Visibility.Collapsed;
    public Visibility EditedVisible => Edited ? Visibility.Visible : Visibility.Collapsed;

    public Visibility ReactionsVisible => Reactions.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
    public HorizontalAlignment ReactionAlign => IsOwn ? HorizontalAlignment.Right : HorizontalAlignment.Left;

    public MediaKind Media { get; init; }
    public ulong MediaSize { get; init; }
    public TimeSpan? MediaDuration { get; init; }
    public string MediaName { get; init; } = "";
    public string MediaMime { get; init; } = "";
    internal MediaSource? MediaSource { get; init; }
    internal MediaSource? ThumbSource { get; init; }

    public bool IsRound { get; init; }
    public Microsoft.UI.Xaml.CornerRadius PictureCorner => IsRound
        ? new Microsoft.UI.Xaml.CornerRadius(120) : new Microsoft.UI.Xaml.CornerRadius(8);
    public Visibility MediaVisible => HasMedia ? Visibility.Visible : Visibility.Collapsed;
    public Visibility PictureVisible => Media is MediaKind.Image or MediaKind.Video
        ? Visibility.Visible : Visibility.Collapsed;
    public Visibility PlayVisible => Media == MediaKind.Video ? Visibility.Visible : Visibility.Collapsed;
    public Visibility CardVisible => Media is MediaKind.File or MediaKind.Voice
        ? Visibility.Visible : Visibility.Collapsed;
    public string CardGlyph => Media == MediaKind.Voice ? "\uE768" : "\uE8A5";
    /// <summary>
    /// Minutes are truncated and seconds padded to two digits: 75 seconds gives n=1 and seconds
    /// "15". Voice without a duration gets the plain label, and files show MediaName.
    /// </summary>
    public string CardTitle => Media == MediaKind.Voice
        ? (MediaDuration is {} d ? L.T("Voice message {n}:{seconds}", ("n", (int)d.TotalMinutes), ("seconds", d.Seconds.ToString("00"))) : L.T("Voice message"))
        : MediaName;
    public string CardDetail => Media == MediaKind.Voice ? L.T("Tap to play") :
        L.T("{n}  ·  tap to save", ("n", SizeText(MediaSize)));
    /// <summary>
    /// Zero gives an empty string. Below 1048576 bytes the size is whole KB rounded down with a
    /// floor of 1, so 500 bytes and 1536 bytes both give "1 KB". From there on it is MB with at
    /// most one decimal: 1572864 gives "1.5 MB" and 2097152 gives "2 MB".
    /// </summary>
    public string SizeText(ulong n) => n == 0 ? "" :
        n < 1048576 ? $"{Math.Max(1UL, n / 1024)} KB" : $"{n / 1024.0 / 1024:0.#} MB";
    public Visibility CaptionVisible => HasMedia && Text.Length == 0 ? Visibility.Collapsed : Visibility.Visible;

    [ObservableProperty] public partial bool Flash { get; set; }
    /// <summary>
    /// FlashBrush is computed, so this generated hook raises its change whenever Flash flips.
    /// </summary>
    partial void OnFlashChanged(bool value) => OnPropertyChanged(nameof(FlashBrush));
    public Brush FlashBrush => Flash
        ? _flashOn ??= new SolidColorBrush(Color.FromArgb(0x46, 0xFF, 0xC4, 0x00))
        : _flashOff ??= new SolidColorBrush(Color.FromArgb(0, 0, 0, 0));
    [ObservableProperty] public partial ImageSource? Picture { get; set; }

    public IReadOnlyList<string> Readers { get; init; } = [];
    public IReadOnlyList<ReactionChip> Reactions { get; init; } = [];
    public string ReplySender { get; init; } = "";
    public string ReplyText { get; init; } = "";
    /// <summary>
    /// Changing CallText can turn a hidden row visible and swap the notice for the call line, so
    /// all dependent members are notified.
    /// </summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(RowVisible), nameof(RowMargin),
        nameof(PlainNoticeVisible), nameof(CallVisible), nameof(CallBrush))]
    public partial string CallText { get; set; } = "";
    /// <summary>
    /// Setting CallGood raises nothing; CallBrush is only re-read when CallText changes, so set
    /// CallGood first. CallBrush builds a new brush on each read.
    /// </summary>
    public bool CallGood { get; set; }
    /// <summary>
    /// &amp;&amp; binds tighter than ||, so the row collapses when it is Hidden without call text,
    /// or when it is Expired. A hidden row with CallText "Missed call" stays visible unless it has
    /// expired.
    /// </summary>
    public Visibility RowVisible => Hidden && CallText.Length == 0 || Expired ? Visibility.Collapsed : Visibility.Visible;
    public Thickness RowMargin => Hidden && CallText.Length == 0 || Expired ? new Thickness(0) : new Thickness(0, 2, 0, 2);
    public Visibility CallVisible => CallText.Length > 0 ? Visibility.Visible : Visibility.Collapsed;
    public Visibility PlainNoticeVisible => CallText.Length > 0 ? Visibility.Collapsed : Visibility.Visible;
    public Brush CallBrush => new SolidColorBrush(CallGood
        ? Color.FromArgb(0xFF, 0x3F, 0xAE, 0x5A) : Color.FromArgb(0xFF, 0xE5, 0x48, 0x4D));
    internal CallEvent? Call { get; init; }
    public bool Expired
    {
        get => _expired;
        set
        {
            // The equality check keeps repeated writes of the same value from raising layout
            // notifications.
            if (_expired == value) return;
            _expired = value;
            OnPropertyChanged(nameof(Expired));
            OnPropertyChanged(nameof(RowVisible));
            OnPropertyChanged(nameof(RowMargin));
        }
    }

    public global::Windows.UI.Text.FontStyle TextStyle => Waiting
        ? global::Windows.UI.Text.FontStyle.Italic : global::Windows.UI.Text.FontStyle.Normal;

    public Visibility DayVisible => Kind == Kinds.Day ? Visibility.Visible : Visibility.Collapsed;
    public Visibility NoticeVisible => Kind == Kinds.Notice ? Visibility.Visible : Visibility.Collapsed;
    public Visibility OwnVisible => Kind == Kinds.Message && IsOwn ? Visibility.Visible : Visibility.Collapsed;
    public Visibility OtherVisible => Kind == Kinds.Message && !IsOwn ? Visibility.Visible : Visibility.Collapsed;
    public Visibility SenderVisible => ShowSender ? Visibility.Visible : Visibility.Collapsed;
    public double TextSizeNow => TextSize.Message;
}
