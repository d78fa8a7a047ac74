/*
 * Builds the controls that show a chat room's link to a business. BusinessUi makes the header
 * strip, the sentence about Kara's status and a row of one-tap problem messages, while
 * BusinessCard builds a card that either offers to link an unlinked group or shows the linked
 * business, with extra controls for team members. Each change made from the card goes through Act,
 * which awaits a Business service call and then runs the caller's reload callback. The card does
 * not change its own controls after a request. A network failure shows a message in the card's
 * error line.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BrimeVex.Windows.Services;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Automation;

namespace BrimeVex.Windows.Views;

// The pieces that draw a room as a business: the strip under the header and
// the quick problem row. One place keeps the screens consistent.
internal static class BusinessUi {
    // What Kara is doing in this business, in the customer's words — "Kara is off
    // here until 9.20am", not a toggle. Null when Kara isn't in this business's
    // plan at all, so there is nothing to say about her.
    public static string? KaraLine(KaraState k) {
        // The checks run from widest to narrowest, so a business-wide off wins over a room off,
        // which wins over a pause. For example, with both enabled and PausedUntil ten minutes
        // ahead, the result is the "quiet until" text.
        if (!k.Available) return null;
        if (!k.BusinessEnabled) return L.T("Kara is off for the whole business");
        if (!k.RoomEnabled) return L.T("Kara is off here");
        // PausedUntil is Unix milliseconds compared with the current UTC time, so a past value
        // counts as no pause and falls through to "answering". The time is shown in local time
        // with the culture's short time pattern ("t").
        if (k.PausedUntil is long until && until > DateTimeOffset.UtcNow.ToUnixTimeMilliseconds())
            return L.T("Kara is quiet until {n}", ("n", DateTimeOffset.FromUnixTimeMilliseconds(until).ToLocalTime().ToString("t")));
        return L.T("Kara is answering");
    }

    // The strip under the header: the business, its verification tick, and the
    // support state.
    public static UIElement Strip(RoomBusiness b, Action markSolved) {
        var header = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        header.VerticalAlignment = VerticalAlignment.Center;
        header.Children.Add(new FontIcon { Glyph = "\uE821", FontSize = 14, Foreground = Ui.B("KxText"),
            VerticalAlignment = VerticalAlignment.Center });
        header.Children.Add(Ui.Label(b.Name, 14));
        if (b.Verified) {
            var tick = new FontIcon { Glyph = "\uE73E", FontSize = 14, Foreground = Ui.B("KxBlueText"),
                VerticalAlignment = VerticalAlignment.Center };
            AutomationProperties.SetName(tick, L.T("Verified business"));
            ToolTipService.SetToolTip(tick, L.T("Verified business"));
            header.Children.Add(tick);
        }
        var kara = KaraLine(b.Kara);
        // Team members see only the Kara line, which may be null. Everyone else gets one of two
        // group descriptions, and the choice depends on whether KaraLine had anything to say.
        var note = b.IsTeam ? kara
            : kara == null ? L.T("A business group: its support team and Kara help here.")
            : L.T("A business group: its support team and Kara, their assistant, help here.");
        // For a team member whose support state is known, the state label comes first, joined to
        // the Kara line with " · ", as in "<state label> · Kara is answering".
        if (b.IsTeam && b.SupportState is { } state)
            note = Business.StateLabel(state) + (kara == null ? "" : " · " + kara);
        // Note can still be null here, for a team member with no support state when Kara isn't in
        // the plan. In that case the strip shows only the icon, the name and the tick.
        if (note != null) {
            var sub = Ui.Note(note, 12);
            sub.VerticalAlignment = VerticalAlignment.Center;
            // Trimmed to one line with an ellipsis, so a long state plus Kara line can't make the
            // strip taller.
            sub.TextTrimming = TextTrimming.CharacterEllipsis;
            sub.TextWrapping = TextWrapping.NoWrap;
            header.Children.Add(sub);
        }

        var grid = new Grid { Padding = new Thickness(16, 6, 12, 6), Background = Ui.B("KxBackground"),
            BorderBrush = Ui.B("KxLine"), BorderThickness = new Thickness(0, 0, 0, 1) };
        // The header fills the star column, and the auto column holds the Mark solved button at
        // the right edge.
        grid.ColumnDefinitions.Add(new ColumnDefinition());
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.Children.Add(header);

        // A null SupportState is also not "green", so team members see the button even when no
        // state is set.
        if (b.IsTeam && b.SupportState != "green") {
            var solved = new Button { Content = L.T("Mark solved"), Padding = new Thickness(10, 2, 10, 2), FontSize = 12 };
            // The strip calls no service itself; the caller's callback decides what marking as
            // solved does.
            solved.Click += (_, _) => markSolved();
            Grid.SetColumn(solved, 1);
            grid.Children.Add(solved);
        }
        return grid;
    }

    // One tap, one message: the problems this business runs by.
    public static UIElement QuickRow(Action<string> send) {
        var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8,
            Padding = new Thickness(12, 8, 12, 0) };
        // The button text and the message sent are the same string, one button per entry in
        // Business.QuickProblems.
        foreach (var problem in Business.QuickProblems) {
            var b = new Button { Content = problem, CornerRadius = new CornerRadius(16),
                Padding = new Thickness(12, 4, 12, 4), FontSize = 13 };
            ToolTipService.SetToolTip(b, L.T("Sends this to the group"));
            b.Click += (_, _) => send(problem);
            row.Children.Add(b);
        }
        // Vertical scrolling is disabled, so a long row scrolls sideways instead of growing
        // taller.
        return new ScrollViewer { Content = row, HorizontalScrollBarVisibility = Microsoft.UI.Xaml.Controls.ScrollBarVisibility.Auto,
            VerticalScrollBarVisibility = Microsoft.UI.Xaml.Controls.ScrollBarVisibility.Disabled,
            HorizontalScrollMode = Microsoft.UI.Xaml.Controls.ScrollMode.Auto };
    }
}

// What a business is, and its support state. Team members switch Kara and
// support states; everyone else sees the business and its verification tick.
internal sealed class BusinessCard : UserControl {
    private readonly Business _svc;
    private readonly string _roomId;
    private readonly Action _reload;
    private readonly Action<string> _openRoom;
    /// <summary>
    /// There is one error line per card. It is placed last in the content, and Act clears or fills
    /// it.
    /// </summary>
    private readonly TextBlock _error = Ui.Error();

    /// <summary>
    /// canEdit and mine are only read when business is null, which is the unlinked case.
    /// </summary>
    public BusinessCard(Business svc, string roomId, RoomBusiness? business, List<MyBusiness> mine,
        bool canEdit, Action reload, Action<string> openRoom) {
        _svc = svc; _roomId = roomId; _reload = reload; _openRoom = openRoom;
        var content = new StackPanel { Spacing = 10 };

        if (business == null) {
            // a group that isn't linked — only its admins ever see this card
            if (!canEdit || mine.Count == 0) return;
            content.Children.Add(Ui.Label(L.T("Business group"), 16));
            content.Children.Add(Ui.Note(L.T("Link this group to your business: Kara helps here, and your support team sees it in their inbox."), 13));
            foreach (var m in mine) {
                var link = new Button { Content = L.T("Link to {name}", ("name", m.Name)),
                    HorizontalAlignment = HorizontalAlignment.Stretch };
                // Each button captures its own m, so it links the group to that business. On
                // success, Act triggers the reload.
                link.Click += (_, _) => Act(() => _svc.LinkGroupAsync(roomId, m.BusinessId));
                content.Children.Add(link);
            }
        }
        else {
            var head = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
            head.Children.Add(new FontIcon { Glyph = "\uE821", FontSize = 16 });
            head.Children.Add(Ui.Label(business.Name, 16));
            if (business.Verified) head.Children.Add(new FontIcon { Glyph = "\uE73E", FontSize = 14, Foreground = Ui.B("KxBlueText") });
            content.Children.Add(head);

            // Viewers who are not on the team get only the description, with no controls.
            if (!business.IsTeam)
                content.Children.Add(Ui.Note(L.T("A business group: its support team and Kara, their assistant, help here."), 13));
            else
                AddTeamControls(content, business);
        }

        content.Children.Add(_error);
        Content = Ui.Card(content);
    }

    /// <summary>
    /// Adds the team-only controls to panel in this order: the Kara switch and status, the support
    /// state buttons, the notes room button, and unlink for admins.
    /// </summary>
    private void AddTeamControls(StackPanel panel, RoomBusiness b) {
        // Kara here — named plainly, and the states say exactly when she's out of
        // this room and when she comes back.
        var k = b.Kara;
        if (k.Available) {
            var toggle = new ToggleSwitch { Header = L.T("Kara in this chat"), IsOn = k.RoomEnabled,
                OnContent = L.T("On"), OffContent = L.T("Off") };
            toggle.Toggled += (_, _) => {
                // k is the state the card was built with and is not updated here. Only a switch
                // position that differs from it sends a request, so flipping back to the loaded
                // value does nothing.
                if (toggle.IsOn != k.RoomEnabled) Act(() => _svc.SetRoomKaraAsync(_roomId, toggle.IsOn));
            };
            panel.Children.Add(toggle);
            if (BusinessUi.KaraLine(k) is { } line) panel.Children.Add(Ui.Note(line, 13));
            // This is the same future-pause test as KaraLine, taken when the card is built. The
            // hand-back button shows only while that pause is still ahead.
            if (k.PausedUntil is long pausedUntil && pausedUntil > DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()) {
                var back = new Button { Content = L.T("Hand back to Kara"), HorizontalAlignment = HorizontalAlignment.Stretch };
                back.Click += (_, _) => Act(() => _svc.HandBackToKaraAsync(_roomId));
                panel.Children.Add(back);
            }
        }
        else {
            panel.Children.Add(Ui.Note(L.T("Kara isn’t in this business’s plan."), 13));
        }

        panel.Children.Add(Ui.Label(L.T("Support state"), 14));
        var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
        // The four state keys are the strings compared with SupportState and sent to
        // SetSupportStateAsync, and the buttons appear in this order.
        foreach (var (state, label) in new[] {
            ("red", L.T("Needs support")), ("amber", L.T("Working on it")), ("green", L.T("Solved")), ("grey", L.T("Quiet")) }) {
            // The current state gets a thicker blue border and ", selected" in its accessible
            // name. Clicking it still sends a request.
            var selected = b.SupportState == state;
            var btn = new Button {
                Content = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6,
                    Children = { Ui.Dot(state, 10), new TextBlock { Text = label, FontSize = 12 } } },
                Padding = new Thickness(8, 4, 8, 4), CornerRadius = new CornerRadius(14),
                BorderBrush = selected ? Ui.B("KxBlue") : Ui.B("KxLine"),
                BorderThickness = new Thickness(selected ? 2 : 1),
            };
            AutomationProperties.SetName(btn, label + (selected ? L.T(", selected") : ""));
            btn.Click += (_, _) => Act(() => _svc.SetSupportStateAsync(_roomId, state));
            row.Children.Add(btn);
        }
        panel.Children.Add(new ScrollViewer {
            Content = row, HorizontalScrollBarVisibility = Microsoft.UI.Xaml.Controls.ScrollBarVisibility.Auto,
            HorizontalScrollMode = Microsoft.UI.Xaml.Controls.ScrollMode.Auto,
            VerticalScrollMode = Microsoft.UI.Xaml.Controls.ScrollMode.Disabled,
        });

        // This button appears only when a notes room exists. It opens that room through the
        // caller's callback without calling the service.
        if (b.NotesRoomId is { } notes) {
            var openNotes = new Button { Content = L.T("Kara’s notes for support"), HorizontalAlignment = HorizontalAlignment.Stretch };
            openNotes.Click += (_, _) => _openRoom(notes);
            panel.Children.Add(openNotes);
        }

        // Only admins get the unlink button, and other team members don't see it.
        if (b.IsAdmin) {
            var unlink = new Button { Content = L.T("Unlink from {name}", ("name", b.Name)),
                Foreground = Ui.B("KxRed"), HorizontalAlignment = HorizontalAlignment.Stretch };
            unlink.Click += (_, _) => Act(() => _svc.UnlinkGroupAsync(_roomId));
            panel.Children.Add(unlink);
        }
    }

    /// <summary>
    /// This is async void so click handlers can call it directly. The error line is cleared first,
    /// and reload runs only after the action completes without throwing. Only HttpRequestException
    /// and TaskCanceledException are logged and shown; any other exception is not caught here.
    /// </summary>
    private async void Act(Func<Task> action) {
        Ui.Show(_error, "");
        try { await action(); _reload(); }
        catch (Exception ex) when (ex is System.Net.Http.HttpRequestException or TaskCanceledException) {
            Log.Write("Business change failed: " + ex.Message);
            Ui.Show(_error, L.T("That didn’t work. Check your connection and try again."));
        }
    }
}
