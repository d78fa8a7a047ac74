using System.Runtime.CompilerServices;
using System.Text.Json.Nodes;
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Xunit;

namespace BrimeVex.Tests;

/// <summary>Rules behind the backgrounds, friends, status, calls and privacy screens.</summary>
public class ViewsRulesTests
{
    /// <summary>Device files (call log, status seen) go to a folder of the test run, not the user's profile.</summary>
    [ModuleInitializer]
    internal static void UseTestDataDir()
    {
        // A folder set outside the run is kept. The process id keeps parallel runs from sharing
        // files.
        if (Environment.GetEnvironmentVariable("BRIMEVEX_DATA_DIR") is null)
            Environment.SetEnvironmentVariable("BRIMEVEX_DATA_DIR",
                Path.Combine(Path.GetTempPath(), "brimevex-tests-" + Environment.ProcessId));
    }

    [Fact]
    public void Each_wallpaper_has_a_unique_id_and_the_recipe_of_its_kind()
    {
        Assert.Equal(Wallpapers.All.Length, Wallpapers.All.Select(w => w.Id).Distinct().Count());
        foreach (var w in Wallpapers.All)
        {
            // Each kind carries exactly its own recipe: Wax a veil, Scene a scene, Drift and Still
            // an image, and no other kind any of these.
            Assert.Equal(w.Kind == Kind.Wax, w.Veil is not null);
            Assert.Equal(w.Kind == Kind.Scene, w.Scene is not null);
            Assert.Equal(w.Kind is Kind.Drift or Kind.Still, w.Image is not null);
        }
        var veil = Wallpapers.Find("blue-veil")!.Veil!;
        Assert.Equal((0x38, 0x54, 0x77), BrimeVex.Windows.Views.ChatWallpaper.Hex(veil.Color) is var c ? (c.R, c.G, c.B) : default);
        Assert.Equal("Veils", Wallpapers.Find("blue-veil")!.Family);
        // Path.Combine keeps the separator right on any platform.
        Assert.EndsWith(Path.Combine("Scenes", "stills", "rainlit-city.png"), Wallpapers.Find("rainlit-city")!.PicturePath);
    }

    [Fact]
    public void A_chat_background_wins_per_scheme_and_an_empty_slot_follows_the_default()
    {
        // Setting "!a:x" again replaces its entry in place, so the order stays as first added.
        var prefs = WallpaperPreferences.Default.With(Scheme.Dark, "blue-veil")
            .WithChat("!a:x", new BrimeVex.Windows.Models.ChatWallpaper("contour", null!))
            .WithChat("!b:x", new BrimeVex.Windows.Models.ChatWallpaper("none", "none"))
            .WithChat("!a:x", new BrimeVex.Windows.Models.ChatWallpaper("blue-hour", null!));
        Assert.Equal(["!a:x", "!b:x"], prefs.Chats.Select(c => c.Key));
        // A null dark slot is empty, so dark follows the scheme default while light keeps its own
        // choice.
        Assert.Equal("blue-hour", prefs.For(Scheme.Light, "!a:x"));
        Assert.Equal("blue-veil", prefs.For(Scheme.Dark, "!a:x"));
        Assert.Equal("none", prefs.For(Scheme.Dark, "!b:x"));
        // Removing a chat's entry returns it to the scheme default.
        Assert.Equal("blue-veil", prefs.WithoutChat("!b:x").For(Scheme.Dark, "!b:x"));

        var saved = new JsonObject { ["light"] = "blue-veil", ["dark"] = "none" };
        Assert.Null(Wallpapers.ChatSlot(saved, "light", Scheme.Light));
        // "none" is a real choice and is kept, unlike an empty slot.
        Assert.Equal("none", Wallpapers.ChatSlot(saved, "dark", Scheme.Dark));
    }

    [Fact]
    public void Wax_masses_stay_in_their_lanes_and_their_field_peaks_at_the_centre()
    {
        var bodies = WaxGeometry.Bodies(100, 100, 0.3);
        Assert.Equal(6, bodies.Length);
        Assert.All(bodies, b => Assert.InRange(b.X, 0, 100));
        // Every mass centre reaches a field of at least 1, and far outside all masses the field is
        // 0.
        Assert.All(bodies, b => Assert.True(WaxGeometry.Field(b.X, b.Y, bodies) >= 1));
        Assert.Equal(0, WaxGeometry.Field(-1000, -1000, bodies));
    }

    [Fact]
    public void Wax_outline_parts_far_masses_and_joins_close_ones()
    {
        static int Figures(string path) => path.Count(c => c == 'M');
        WaxGeometry.Body[] apart = [new(25, 50, 10, 10), new(75, 50, 10, 10)];
        // Centres 10 apart with size 10 overlap and merge into one figure. Centres 50 apart stay
        // as two.
        WaxGeometry.Body[] close = [new(45, 50, 10, 10), new(55, 50, 10, 10)];
        var parted = WaxGeometry.Outline(100, 100, apart);
        var joined = WaxGeometry.Outline(100, 100, close);
        Assert.Equal(2, Figures(parted));
        Assert.Equal(parted.Count(c => c == 'Z'), Figures(parted));
        Assert.Equal(1, Figures(joined));
        Assert.EndsWith(" Z", joined);
        // A mass cut by the border still closes.
        Assert.Equal(1, Figures(WaxGeometry.Outline(100, 100, [new(50, 98, 10, 10)])));
    }

    [Fact]
    public void Friendship_is_unknown_until_the_list_loads()
    {
        // Before the list loads, friendship is unknown (null), not false.
        var friends = new FriendList(null!);
        Assert.Null(friends.IsFriend("@ann:x"));
        Assert.Empty(friends.Entries);
    }

    [Fact]
    public void Status_colours_and_replies_keep_their_shape()
    {
        Assert.All(StatusRooms.Colors, c => Assert.Matches("^#[0-9a-fA-F]{6}$", c));
        var quote = new StatusQuote("sticker", new string('x', 200), "#2563eb", "👍");
        var read = StatusRooms.ParseQuote(new JsonObject { [StatusRooms.ReplyField] = StatusRooms.ReplyFieldOf(quote) });
        // A sticker quote reads back as text, and its 200 characters are cut to MaxQuoteText.
        Assert.Equal(new StatusQuote("text", new string('x', StatusRooms.MaxQuoteText), "#2563eb", "👍"), read);

        // A fresh user id per run keeps files from earlier runs out of the result.
        var user = "@seen-" + Guid.NewGuid().ToString("N") + ":x";
        var now = (ulong)DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        StatusRooms.MarkSeen(user, "!s:x", now);
        // An older time never lowers the stored one.
        StatusRooms.MarkSeen(user, "!s:x", now - 5000);
        Assert.Equal(now, StatusRooms.ReadSeen(user)["!s:x"]);
    }

    [Theory]
    [InlineData("https://brimevex.com/call/AbCdEfGh_1234567-89?x=1", "AbCdEfGh_1234567-89")]
    [InlineData("  AbCdEfGh12345678 ", "AbCdEfGh12345678")]
    [InlineData("https://brimevex.com/call/short", null)]
    [InlineData("hello there", null)]
    public void Call_links_give_their_code(string text, string? code)
    {
        Assert.Equal(code, CallLinks.CodeFrom(text));
        // UrlOf and CodeFrom must round-trip any accepted code.
        if (code is not null) Assert.Equal(code, CallLinks.CodeFrom(CallLinks.UrlOf(code)));
    }

    [Fact]
    public void Call_link_rooms_are_told_by_their_name()
    {
        Assert.Equal("video", CallLinks.KindOf(CallLinks.RoomName(video: true)));
        // The right prefix with an unknown kind is still not a call-link room.
        Assert.Null(CallLinks.KindOf("com.brimevex.calllink:fax"));
        Assert.Null(CallLinks.KindOf("Team chat"));
    }

    [Fact]
    public void A_call_log_keeps_one_missed_ring_until_a_call_takes_its_place()
    {
        var user = "@calls-" + Guid.NewGuid().ToString("N") + ":x";
        var ts = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() - 60_000;
        CallLog.RecordRinging(user, "!r:x", ts, video: true);
        // Recording the same ring twice still leaves one missed entry.
        CallLog.RecordRinging(user, "!r:x", ts, video: true);
        Assert.Equal(["missed"], CallLog.Read(user).Select(e => e.Kind));

        // Joining replaces the missed ring for that room. The duration passed to finish is in
        // milliseconds.
        var finish = CallLog.Start(user, "!r:x", joined: true, video: false);
        finish(65_000);
        var entry = Assert.Single(CallLog.Read(user));
        Assert.Equal(("incoming", 65_000L), (entry.Kind, entry.DurationMs));
        CallLog.Clear(user);
        Assert.Empty(CallLog.Read(user));
    }

    [Fact]
    public void Privacy_choices_round_trip_and_unknown_values_read_as_everyone()
    {
        // The privacy screen lists Everyone, My friends, Nobody and casts the index to Who.
        Assert.Equal([Who.Everyone, Who.Friends, Who.Nobody], Enum.GetValues<Who>());
        var settings = new PrivacySettings(Who.Friends, Who.Nobody, Who.Everyone, Who.Friends, false);
        Assert.Equal(settings, PrivacySettings.From(settings.ToJson()));
        // A value that cannot be read, together with the missing fields, yields the default
        // settings.
        Assert.Equal(PrivacySettings.Default, PrivacySettings.From(new JsonObject { ["last_seen"] = "aliens" }));
    }
}
