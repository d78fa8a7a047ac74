using System.Text.Json.Nodes;
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Xunit;

namespace BrimeVex.Tests;

/// <summary>Rules the services rest on that run without WinRT or DPAPI.</summary>
[Collection("Accounts token")]
public class ServicesRulesTests
{
    static ulong Ago(TimeSpan t) => (ulong)DateTimeOffset.UtcNow.Subtract(t).ToUnixTimeMilliseconds();

    [Fact]
    public void A_message_expires_only_past_a_positive_room_timer_and_listeners_hear_of_a_new_timer()
    {
        Assert.True(Retention.IsExpired(60_000, Ago(TimeSpan.FromMinutes(2))));
        Assert.False(Retention.IsExpired(60_000, Ago(TimeSpan.FromSeconds(10))));
        Assert.False(Retention.IsExpired(null, Ago(TimeSpan.FromDays(400))));
        Assert.False(Retention.IsExpired(0, Ago(TimeSpan.FromDays(400))));
        Assert.False(Retention.IsExpired(60_000, 0));

        var retention = new Retention(null!);   // Set and Known never reach the server
        var changes = 0;
        retention.Changed += () => changes++;
        retention.Set("!a:x", null);             // unknown and "no timer" read the same: no news
        retention.Set("!a:x", 60_000);
        retention.Set("!a:x", 60_000);
        Assert.Equal(1, changes);
        Assert.True(retention.IsExpired("!a:x", Ago(TimeSpan.FromMinutes(2))));
        Assert.False(retention.IsExpired("!b:x", Ago(TimeSpan.FromMinutes(2))));
    }

    [Fact]
    public void The_text_size_scales_the_message_font_and_is_saved_on_the_device()
    {
        TextSize.Set(TextSize.Size.Large);
        Assert.Equal(18, TextSize.Message);
        Assert.Equal("large", File.ReadAllText(Path.Combine(AppConfig.DataDir, "text-size.txt")));
        TextSize.Set(TextSize.Size.Small);
        Assert.Equal(13, TextSize.Message);
        TextSize.Set(TextSize.Size.Medium);
        Assert.Equal(15, TextSize.Message);
    }

    [Fact]
    public void Raw_account_and_room_ids_never_show_as_names()
    {
        Assert.Null(Format.Usable("@ann:hs.test"));
        Assert.Null(Format.Usable("  "));
        Assert.Equal("Ann (work)", Format.Usable("Ann (work)"));
        Assert.Equal("G", Format.Initial("#general"));
        Assert.Equal("?", Format.Initial("@"));
    }

    [Fact]
    public void Network_json_reads_only_strings_as_strings()
    {
        var o = JsonNode.Parse("""{"a":"x","n":5,"list":["r1",2,null,"r2"]}""")!;
        Assert.Equal("x", Json.Str(o["a"]));
        Assert.Null(Json.Str(o["n"]));
        Assert.Null(Json.Str(o["missing"]));
        Assert.Equal(["r1", "r2"], Json.Strings(o["list"]));
        Assert.Empty(Json.Strings(o["a"]));
        Assert.Equal("""["r1","r2"]""", Json.Array(["r1", "r2"]).ToJsonString());
    }

    [Fact]
    public void Kept_media_is_named_by_its_kind_and_type_never_by_the_senders_file_name()
    {
        Assert.Equal(".png", MediaCache.SafeExtension(new MessageRow { Media = MediaKind.Image, MediaName = "cat.exe", MediaMime = "image/png" }));
        Assert.Equal(".jpg", MediaCache.SafeExtension(new MessageRow { Media = MediaKind.Image, MediaName = "cat.png", MediaMime = "application/x-msdownload" }));
        Assert.Equal(".m4a", MediaCache.SafeExtension(new MessageRow { Media = MediaKind.Voice, MediaMime = "audio/mp4; codecs=aac" }));
        Assert.Equal("", MediaCache.SafeExtension(new MessageRow { Media = MediaKind.File, MediaName = "a.txt", MediaMime = "text/plain" }));
    }

    [Fact]
    public async Task A_lookup_by_email_without_an_accounts_session_fails_as_not_signed_in()
    {
        var e = await Assert.ThrowsAsync<AccountsApi.LookupException>(
            () => new AccountsApi().LookupAsync(new Contacts.Contact("ann@example.org", null, "ann@example.org")));
        Assert.Equal(AccountsApi.LookupFailure.NotSignedIn, e.Failure);
    }
}
