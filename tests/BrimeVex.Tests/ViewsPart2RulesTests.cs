using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using BrimeVex.Windows.Views;
using Xunit;

namespace BrimeVex.Tests;

/// <summary>Rules behind the profile, people picker, quick replies and business pages.</summary>
public class ViewsPart2RulesTests
{
    /// <summary>
    /// A leading "@" and surrounding spaces are stripped. When needAt is true, a name typed without
    /// "@" is refused rather than accepted bare.
    /// </summary>
    [Theory]
    [InlineData("ann.b", false, "ann.b")]
    [InlineData(" @ann_b ", false, "ann_b")]
    [InlineData("ann.b", true, null)]
    [InlineData("@ann.b", true, "ann.b")]
    [InlineData("1ann", false, null)]
    [InlineData("an", false, null)]
    public void Username_needs_3_to_30_characters_starting_with_a_letter(string typed, bool needAt, string? expected)
        => Assert.Equal(expected, AccountsApi.CleanUsername(typed, needAt));

    [Fact]
    public void People_are_found_by_email_username_or_phone()
    {
        Assert.Equal("ann@example.com", Contacts.Clean(" Ann@Example.com ")?.Email);
        Assert.Equal(("@ann.b", "ann.b"), Contacts.Clean("@ann.b") is { } u ? (u.Label, u.Username) : default);
        // A ten-digit number with no country code comes back in +1 form, with brackets, spaces and
        // dashes dropped.
        Assert.Equal("+12125550123", Contacts.Clean("(212) 555-0123")?.Phone);
        // A bare word that is neither an email, an @-name nor a phone number finds nobody.
        Assert.Null(Contacts.Clean("ann"));
    }

    /// <summary>
    /// Shortcuts are lowercased, and the slash, spaces and punctuation are removed. They are cut to
    /// 24 characters, so 26 letters keep the first 24. A lone "/" leaves an empty shortcut.
    /// </summary>
    [Theory]
    [InlineData("  /Hi There! ", "hithere")]
    [InlineData("opening_hours-2", "opening_hours-2")]
    [InlineData("/", "")]
    [InlineData("abcdefghijklmnopqrstuvwxyz", "abcdefghijklmnopqrstuvwx")]
    public void Quick_reply_shortcuts_are_cleaned(string typed, string expected)
        => Assert.Equal(expected, QuickReplies.CleanShortcut(typed));

    [Fact]
    public void Kara_line_says_what_Kara_does_here()
    {
        var future = DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeMilliseconds();
        var past = DateTimeOffset.UtcNow.AddHours(-1).ToUnixTimeMilliseconds();
        // With the first flag false there is no line at all, whatever the other flags hold.
        Assert.Null(BusinessUi.KaraLine(new KaraState(false, true, true, true, null)));
        // The whole-business switch outranks a quiet time still in the future.
        Assert.Equal("Kara is off for the whole business", BusinessUi.KaraLine(new KaraState(true, true, true, false, future)));
        Assert.Equal("Kara is off here", BusinessUi.KaraLine(new KaraState(true, true, false, true, null)));
        Assert.StartsWith("Kara is quiet until ", BusinessUi.KaraLine(new KaraState(true, true, true, true, future)));
        // A quiet time already past counts as answering.
        Assert.Equal("Kara is answering", BusinessUi.KaraLine(new KaraState(true, true, true, true, past)));
    }

    [Fact]
    public void Support_states_have_labels_and_unknown_ones_are_quiet()
    {
        Assert.Equal("Needs support", Business.StateLabel("red"));
        Assert.Equal("Solved", Business.StateLabel("green"));
        // Any unrecognised state falls back to "Quiet".
        Assert.Equal("Quiet", Business.StateLabel("purple"));
        Assert.Equal("Quiet", Business.StateLabel("grey"));
    }
}
