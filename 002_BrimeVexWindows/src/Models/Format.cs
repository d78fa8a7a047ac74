using System.Globalization;
using Microsoft.UI.Xaml;
using CommunityToolkit.Mvvm.ComponentModel;
using uniffi.matrix_sdk_ffi;

namespace BrimeVex.Windows.Models;

// Small, stateless display helpers shared across pages.
internal static class Format
{
    public static string Initial(string name)
    {
        var s = (name ?? "").TrimStart('#', '@', '!').Trim();
        // Stripping the sigils first makes "#general" and "@ann" yield their first letter, not the
        // symbol. Whitespace is trimmed after the sigils, so "# x" still gives "X". A null, empty
        // or all-sigil name gives "?". GetNextTextElement keeps a surrogate pair or combining
        // sequence whole, so an emoji or accented letter is never split.
        return s.Length == 0 ? "?" : StringInfo.GetNextTextElement(s).ToUpperInvariant();
    }

    /// <summary>
    /// The value is treated as Unix milliseconds in UTC and converted to the machine's current
    /// offset. For example, 0 becomes 1970-01-01 00:00 UTC shifted to local time.
    /// </summary>
    public static DateTimeOffset Local(ulong ms) => DateTimeOffset.FromUnixTimeMilliseconds((long)ms).ToLocalTime();

    public static string ListTime(ulong ms)
    {
        var t = Local(ms); var now = DateTimeOffset.Now;
        // "t" and "d" use the current culture's short time and date patterns, so the output varies
        // by locale.
        if (t.Date == now.Date) return t.ToString("t");
        if (t.Date == now.Date.AddDays(-1)) return L.T("Yesterday");
        // This compares calendar dates, not elapsed time, so anything from two to six days back
        // shows as a weekday name. Seven days back would repeat today's weekday, so it falls
        // through to the short date.
        if ((now.Date - t.Date).TotalDays < 7) return t.ToString("dddd");
        return t.ToString("d");
    }

    public static string LastSeen(long ms)
    {
        // The value is cast from signed to unsigned. A negative value wraps to a huge number, and
        // the later cast back to long inside Local turns it negative again.
        var t = Local((ulong)ms); var now = DateTimeOffset.Now; var time = t.ToString("t");
        if (t.Date == now.Date) return L.T("today at {time}", ("time", time));
        if (t.Date == now.Date.AddDays(-1)) return L.T("yesterday at {time}", ("time", time));
        // Unlike ListTime, this measures elapsed time from now, not calendar days. For example, a
        // time 6 days and 1 hour ago gets a dated label, while one 5 days and 23 hours ago gets a
        // weekday name.
        if ((now - t).TotalDays < 6) return L.T("{day} at {time}", ("day", t.ToString("dddd")), ("time", time));
        return L.T("{date} at {time}", ("date", t.ToString("MMM d")), ("time", time));
    }

    public static string MessageTime(ulong ms) => Local(ms).ToString("t");

    public static string DayLabel(ulong ms)
    {
        var t = Local(ms); var now = DateTimeOffset.Now;
        if (t.Date == now.Date) return L.T("Today");
        if (t.Date == now.Date.AddDays(-1)) return L.T("Yesterday");
        return t.ToString("D");
    }

    // A view-once file is marked by a filename prefix.
    public static bool HasViewOnceName(string? n) => n != null && n.StartsWith("view-once-", StringComparison.OrdinalIgnoreCase);
    // Round video is marked the same way.
    public static bool HasRoundVideoName(string? n) => n != null && n.StartsWith("round-video-", StringComparison.OrdinalIgnoreCase);
    // The flag may ride the filename OR the visible caption text.
    static bool Once(string? filename, string? body) => HasViewOnceName(filename) || HasViewOnceName(body);

    // A call posted as a plain notice rather than a call event, recognised by its body.
    public static bool IsCallNotice(TimelineItemContent content) =>
        content is TimelineItemContent.MsgLike { Content.Kind: MsgLikeKind.Message { Content: { MsgType: MessageType.Notice } msg } }
        && msg.Body == "BrimeVex call: update the app to answer";

    // A latest-event body worth showing: null when blank or when it carries a raw account or room ID.
    public static string? Usable(string? s) => string.IsNullOrWhiteSpace(s)
        || System.Text.RegularExpressions.Regex.IsMatch(s, @"[@!#][^\s:@!#]+:\S+") ? null : s;

    public static string Someone => L.T("Someone");
    public static string CallPreview => L.T("📞 Call");

    // A one-line preview of a timeline item, as the room list shows it.
    public static string Summary(TimelineItemContent content) => content switch
    {
        _ when IsCallNotice(content) => CallPreview,
        TimelineItemContent.CallInvite or TimelineItemContent.RtcNotification => CallPreview,
        TimelineItemContent.MsgLike { Content.Kind: MsgLikeKind.Message m } => m.Content.MsgType switch
        {
            MessageType.Image(var c) => Once(c.Filename, m.Content.Body) ? L.T("📷 Photo · View once") : L.T("📷 Photo"),
            MessageType.Video(var c) => Once(c.Filename, m.Content.Body) ? L.T("🎥 Video · View once") : HasRoundVideoName(c.Filename) || HasRoundVideoName(m.Content.Body) ? L.T("🎥 Video message") : L.T("🎥 Video"),
            MessageType.Audio(var c) => Once(c.Filename, m.Content.Body) ? L.T("🎤 Voice message · View once") : L.T("🎤 Voice message"),
            MessageType.File => L.T("📎 File"),
            MessageType.Location => L.T("📍 Location"),
            _ => m.Content.Body,
        },
        TimelineItemContent.MsgLike { Content.Kind: MsgLikeKind.Sticker } => L.T("Sticker"),
        TimelineItemContent.MsgLike { Content.Kind: MsgLikeKind.Poll } => L.T("📊 Poll"),
        TimelineItemContent.MsgLike { Content.Kind: MsgLikeKind.Redacted } => L.T("This message was deleted"),
        TimelineItemContent.MsgLike { Content.Kind: MsgLikeKind.UnableToDecrypt } => L.T("Waiting for this message"),
        _ => "",
    };
}

// A member on the People sheet, decorated for the list.
public sealed partial class MemberRow : ObservableObject
{
    public required string UserId { get; init; }
    public required string Name { get; init; }
    public bool IsMe { get; init; }
    public bool Invited { get; init; }
    public bool IsAdmin { get; init; }
    public long Level { get; init; }
    public bool IsCreator { get; init; }

    // Set by the page; raises change notifications so the realised cell updates.
    [ObservableProperty]
    private Visibility canAddFriend = Visibility.Collapsed;

    // The ⋯ menu shows on every row except your own.
    public Visibility MenuVisible => IsMe ? Visibility.Collapsed : Visibility.Visible;
    public string Initial => Format.Initial(Name);
    public string Label => IsMe ? L.T("{name} (you)", ("name", Name)) : Name;
    /// <summary>
    /// Null entries are dropped before joining. An admin who is also invited reads "Admin ·
    /// Invited", and a row with neither flag gives an empty string.
    /// </summary>
    public string Tags => string.Join(" · ", new[] { IsAdmin ? L.T("Admin") : null, Invited ? L.T("Invited") : null }.OfType<string>());
    /// <summary>
    /// This is recomputed from Tags on each read. It raises no change notification, which is fine
    /// only because the flags it depends on are init-only.
    /// </summary>
    public Visibility TagsVisible => Tags.Length > 0 ? Visibility.Visible : Visibility.Collapsed;
}

// A poll as the timeline draws it.
public sealed record PollAnswerRow(string Id, string Text, int Votes, bool Mine);

/// <summary>
/// Answers keep the order the caller supplied. Votes is per answer, while Voters counts distinct
/// voters. With multiple selections allowed, the vote totals can add up to more than Voters.
/// </summary>
public sealed record PollData(string Question, IReadOnlyList<PollAnswerRow> Answers,
    int Voters, int MaxSelections, bool Ended, bool Disclosed);

public sealed record EventData(string Name, long Start, string Place, string Description, bool Canceled);
public sealed record LocationData(double Lat, double Lng, string Description);
