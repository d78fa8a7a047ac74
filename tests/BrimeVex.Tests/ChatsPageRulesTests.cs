/*
 * Checks chat-page rules that run without any WinUI control: row visibility and unread state, call
 * outcomes, star text, search snippets, mute choices, quick-reply shortcuts, disappearing-timer
 * labels and export lines. The page's private static helpers are reached by reflection through
 * Helper, which throws if a name or its parameters stop matching.
 */
using System.Reflection;
using BrimeVex.Windows;
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using BrimeVex.Windows.Views;
using Microsoft.UI.Xaml;
using Xunit;

namespace BrimeVex.Tests;

/// <summary>Rules behind the chats page: list rows, message rows, search, mute, quick replies,
/// stars, disappearing messages and export. Only logic that needs no WinUI control runs here.</summary>
public class ChatsPageRulesTests
{
    /// <summary>The page's own helpers are private statics; they are called as the page calls them.</summary>
    static T Helper<T>(string name, params object?[] args) =>
        (T)typeof(ChatsPage).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static)!.Invoke(null, args)!;

    [Fact]
    public void A_chat_row_is_unread_with_new_messages_or_when_marked_and_shows_its_pin_and_mute()
    {
        // A new row is neither unread nor marked unread, so IsUnread starts false.
        var row = new ChatRow { RoomId = "!a:x", Name = "anna" };
        Assert.False(row.IsUnread);
        row.MarkedUnread = true;
        Assert.True(row.IsUnread);
        row.MarkedUnread = false;
        row.HasUnread = true;
        Assert.True(row.IsUnread);
        Assert.Equal(Visibility.Collapsed, row.PinVisible);
        row.Pinned = row.Muted = true;
        Assert.Equal(Visibility.Visible, row.PinVisible);
        Assert.Equal(Visibility.Visible, row.MuteVisible);
        Assert.Equal(Format.Initial("anna"), row.Initial);
    }

    [Fact]
    public void A_rejected_call_reads_as_declined_by_whoever_did_not_place_it()
    {
        // Each event shares call id "c1" and time 1000, folded at 2000; index 1 is the entry for
        // the reject.
        CallEvent Ev(string type, bool own, string sender) => new("c1", type, 1000, own, sender, false, null);
        var ours = CallEntries.Fold([Ev(CallEntries.Invite, true, "@me:x"), Ev(CallEntries.Reject, false, "@ana:x")], 2000);
        // The outcome depends on who placed the call: our invite rejected by them reads Declined,
        // their invite rejected by us reads DeclinedByMe.
        Assert.Equal(CallOutcome.Declined, ours[1]!.Outcome);
        var theirs = CallEntries.Fold([Ev(CallEntries.Invite, false, "@ana:x"), Ev(CallEntries.Reject, true, "@me:x")], 2000);
        Assert.Equal(CallOutcome.DeclinedByMe, theirs[1]!.Outcome);
    }

    [Fact]
    public void Message_rows_take_the_side_of_their_kind_and_captionless_media_hides_the_text()
    {
        var own = new MessageRow { Kind = MessageRow.Kinds.Message, IsOwn = true, Text = "hi" };
        Assert.Equal((Visibility.Visible, Visibility.Collapsed), (own.OwnVisible, own.OtherVisible));
        var day = new MessageRow { Kind = MessageRow.Kinds.Day, IsOwn = true };
        // A day row shows only the day divider, even with IsOwn set.
        Assert.Equal((Visibility.Visible, Visibility.Collapsed, Visibility.Collapsed), (day.DayVisible, day.OwnVisible, day.OtherVisible));
        var notice = new MessageRow { Kind = MessageRow.Kinds.Notice };
        Assert.Equal(Visibility.Visible, notice.NoticeVisible);

        var photo = new MessageRow { Kind = MessageRow.Kinds.Message, Media = MediaKind.Image, MediaName = "a.jpg" };
        // An image with no text hides the plain text; adding a caption shows it again.
        Assert.Equal(Visibility.Collapsed, photo.PlainTextVisible);
        var captioned = new MessageRow { Kind = MessageRow.Kinds.Message, Media = MediaKind.Image, Text = "look" };
        Assert.Equal(Visibility.Visible, captioned.PlainTextVisible);

        // A hidden row shows again once it carries a call, and an expired one never does.
        var hidden = new MessageRow { Kind = MessageRow.Kinds.Notice, Hidden = true };
        Assert.Equal(Visibility.Collapsed, hidden.RowVisible);
        hidden.CallText = "Missed call";
        Assert.Equal(Visibility.Visible, hidden.RowVisible);
        hidden.Expired = true;
        Assert.Equal(Visibility.Collapsed, hidden.RowVisible);
    }

    [Fact]
    public void A_star_keeps_the_text_or_else_the_file_name_poll_or_a_plain_label()
    {
        // The fallback order is text, then file name, then poll question, then the plain "Message"
        // label.
        Assert.Equal("hi", Conversation.StarText(new MessageRow { Text = "hi" }));
        Assert.Equal("a.pdf", Conversation.StarText(new MessageRow { Media = MediaKind.File, MediaName = "a.pdf" }));
        var poll = new MessageExtra { Poll = new PollData("Lunch?", [], 0, 1, false, true) };
        Assert.Equal("Lunch?", Conversation.StarText(new MessageRow { Extra = poll }));
        Assert.Equal(L.T("Message"), Conversation.StarText(new MessageRow()));
    }

    [Fact]
    public void A_search_hit_shows_a_line_around_the_match()
    {
        // A newline in the text comes back as a space.
        Assert.Equal("one two", Helper<string>("Snippet", "one\ntwo", "two"));
        var text = new string('a', 300) + "needle" + new string('b', 194);
        // The match ignores case. In the 500-character text the line is 142 long: an ellipsis, 40
        // characters before the match, the 6-letter match, 94 after and a closing ellipsis.
        var line = Helper<string>("Snippet", text, "NEEDLE");
        Assert.StartsWith("…" + new string('a', 40) + "needle", line);
        Assert.EndsWith("…", line);
        Assert.Equal(142, line.Length);
    }

    [Fact]
    public void Mute_offers_eight_hours_a_week_and_always()
    {
        // 8 hours is 28,800,000 ms and a week 604,800,000 ms; null means muted with no end.
        Assert.Equal([8L * 3_600_000, 7L * 86_400_000, null], MuteTimer.Choices.Select(c => c.Ms));
    }

    [Fact]
    public void A_slash_in_the_composer_looks_quick_replies_up_by_their_clean_shortcut()
    {
        // Lowercased, with the slash, spaces and punctuation dropped.
        Assert.Equal("hithere", QuickReplies.CleanShortcut("  /Hi There! "));
        Assert.Equal("he", QuickReplies.CleanShortcut("/he"));
        // A 30-letter shortcut comes back at 24 characters.
        Assert.Equal(24, QuickReplies.CleanShortcut("/" + new string('x', 30)).Length);
    }

    [Fact]
    public void Disappearing_timers_read_as_their_choice_or_as_whole_days_hours_minutes_seconds()
    {
        Assert.Equal(L.T("Off"), Helper<string>("DisappearLabel", (long?)null));
        // Exactly 86,400,000 ms has its own "24 hours" label rather than "1 day".
        Assert.Equal(L.T("24 hours"), Helper<string>("DisappearLabel", (long?)86_400_000));
        Assert.Equal(L.T("{n} days", ("n", 2L)), Helper<string>("DisappearLabel", (long?)172_800_000));
        // 5,400,000 ms is 1.5 hours yet reads as 2 hours, and 400 ms reads as 1 second rather than
        // zero, so short values are not rounded down.
        Assert.Equal(L.T("{n} hours", ("n", 2L)), Helper<string>("DisappearLabel", (long?)5_400_000));
        Assert.Equal(L.T("1 second"), Helper<string>("DisappearLabel", (long?)400));
    }

    [Fact]
    public void An_exported_line_names_the_sender_and_leaves_out_view_once_and_deleted_content()
    {
        // Only the text after "]" is checked; own messages say "You" rather than the sender name,
        // and an edit adds "(edited)".
        Assert.EndsWith("] You: hello (edited)",
            Helper<string>("ExportLine", new MessageRow { IsOwn = true, Sender = "Me", Text = "hello", Edited = true }));
        Assert.EndsWith("] Anna: <message sent as view once: not included>",
            Helper<string>("ExportLine", new MessageRow { Sender = "Anna", Text = "secret", ViewOnce = true }));
        Assert.EndsWith("] Anna: " + L.T("This message was deleted"),
            Helper<string>("ExportLine", new MessageRow { Sender = "Anna", Text = "x", Deleted = true }));
        Assert.EndsWith("] Anna: <photo: a.jpg> look",
            Helper<string>("ExportLine", new MessageRow { Sender = "Anna", Media = MediaKind.Image, MediaName = "a.jpg", Text = "look" }));
    }
}
