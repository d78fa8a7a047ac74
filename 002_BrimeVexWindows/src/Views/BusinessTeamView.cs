/*
 * Shows the businesses the signed-in person belongs to, and lets them manage each team where they
 * are an admin. The outer view shows a spinner page, fetches the person's businesses once it is
 * loaded, and then rebuilds its page. Each business gets either a read-only role card or a
 * TeamCard, followed by a plan line. A TeamCard keeps its own copy of the staff and on-call lists
 * and redraws its whole panel after every change. Each change is sent to the server and then
 * followed by a full reload, so the card always draws what the server last returned.
 */
using BrimeVex.Windows.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace BrimeVex.Windows.Views;

/// <summary>
/// Who manages a business and who answers for it. Owners and admins manage the team here;
/// everyone else sees their role and the business's plan.
/// </summary>
internal sealed class BusinessTeamView : UserControl
{
    private readonly ChatEngine _engine;
    private readonly Business _svc;
    /// <summary>
    /// Single host for whichever page is current; Show swaps its only child.
    /// </summary>
    private readonly Grid _root = new() { Background = Ui.B("KxBackground") };
    public event Action? Closed;

    public BusinessTeamView(ChatEngine engine)
    {
        _engine = engine;
        _svc = new Business(engine);
        Content = _root;
        // Placeholder page until LoadAsync replaces it, so the header and close action work while
        // loading.
        Show(Ui.Page(Ui.Header(L.T("Support team"), () => Closed?.Invoke()),
            new ProgressRing { IsActive = true, Width = 28, Height = 28,
                HorizontalAlignment = HorizontalAlignment.Left }));
        // FrameworkElement.Loaded can fire again if the control is re-added to the tree, and each
        // time it fetches and rebuilds the page again.
        Loaded += async (_, _) => await LoadAsync();
    }

    private void Show(UIElement page) { _root.Children.Clear(); _root.Children.Add(page); }

    private async Task LoadAsync()
    {
        List<MyBusiness> mine;
        // Only network failures and cancellations are caught here; any other exception leaves the
        // spinner page in place and propagates.
        try { mine = await _svc.MineAsync(); }
        catch (Exception e) when (e is HttpRequestException or TaskCanceledException)
        {
            var err = Ui.Error();
            Ui.Show(err, L.T("Couldn’t load your business. Check your connection and try again."));
            // The error page keeps the header so the person can still close the view.
            Show(Ui.Page(Ui.Header(L.T("Support team"), () => Closed?.Invoke()), err));
            return;
        }

        var children = new List<UIElement> { Ui.Header(L.T("Support team"), () => Closed?.Invoke()) };
        // An empty list gets an explanation instead of a blank page; the loop below then adds
        // nothing.
        if (mine.Count == 0)
        {
            children.Add(Ui.Note(L.T("You aren’t on a business’s support team. A business’s plan is managed on the web by its owner."), 14));
        }

        foreach (var b in mine)
        {
            // Only admins get the editable card; everyone else sees their role as plain text.
            if (b.IsAdmin) children.Add(new TeamCard(_engine, _svc, b));
            else
            {
                var p = new StackPanel { Spacing = 6 };
                p.Children.Add(Ui.Label(b.Name, 18));
                p.Children.Add(Ui.Note(L.T("Your role: {role}. Only a business’s owner and admins manage its team.",
                    ("role", (object)b.Role)), 13));
                children.Add(Ui.Card(p));
            }

            // Added for every business, admin or not, because the plan is never changed here.
            children.Add(Ui.Note(L.T("Plan: {n}. Your business’s plan is managed on the web by its owner.",
                ("n", (object)PlanName(b.Plan))), 13));
        }

        Show(Ui.Page(children.ToArray()));
    }

    /// <summary>The plan's name as the web shows it.</summary>
    private static string PlanName(string plan) => plan switch
    {
        "free" => L.T("Free"),
        "business" => L.T("Business"),
        "pro" => L.T("Pro"),
        "enterprise" => L.T("Enterprise"),
        _ => plan ?? L.T("Free"),
    };

    /// <summary>One business this person runs: its name, team and on-call rotation.</summary>
    private sealed class TeamCard : UserControl
    {
        private readonly ChatEngine _engine;
        private readonly Business _svc;
        private readonly MyBusiness _b;
        private readonly StackPanel _panel = new() { Spacing = 10 };
        /// <summary>
        /// Display names learned in this session from AddPerson, keyed by user id; other ids fall
        /// back to the generic name in NameOf.
        /// </summary>
        private readonly Dictionary<string, string> _names = new();
        private List<Staff> _staff = new();
        private List<string> _onCall = new();
        private string _error = "", _add = "";
        /// <summary>
        /// Null until a Kara toggle succeeds. After that it overrides _b.KaraEnabled, because _b is
        /// never refreshed.
        /// </summary>
        private bool? _kara;

        public TeamCard(ChatEngine engine, Business svc, MyBusiness b)
        {
            _engine = engine;
            _svc = svc;
            _b = b;
            Content = Ui.Card(_panel);
            HorizontalContentAlignment = HorizontalAlignment.Stretch;
            Render();
            Loaded += async (_, _) => await ReloadAsync();
        }

        private string NameOf(string u) => _names.TryGetValue(u, out var n)
            && BrimeVex.Windows.Models.Format.Usable(n) is { } use
            ? use : BrimeVex.Windows.Models.Format.Someone;

        private async Task ReloadAsync()
        {
            try
            {
                _staff = await _svc.GetStaffAsync(_b.BusinessId);
                // The two requests run one after the other. If the second fails, _staff is already
                // new while _onCall keeps its previous list.
                _onCall = await _svc.GetOnCallAsync(_b.BusinessId);
            }
            catch (Exception e) when (e is HttpRequestException or TaskCanceledException)
            {
                // ReloadAsync only sets the error; Change and AddPerson clear it before their step
                // so an old message does not outlive a successful retry.
                _error = L.T("Couldn’t load the team. Check your connection and try again.");
            }

            Render();
        }

        /// <summary>
        /// Shared path for every edit: it clears the error, runs the request, and logs and reports
        /// a failure. It reloads in both cases so the card matches the server, which snaps a toggle
        /// or list back if the request failed.
        /// </summary>
        private async void Change(Func<Task> f)
        {
            _error = "";
            try { await f(); }
            catch (Exception e) when (e is HttpRequestException or TaskCanceledException)
            {
                Log.Write("Team change failed: " + e.Message);
                _error = L.T("That didn’t work. Please try again.");
            }

            await ReloadAsync();
        }

        private async void AddPerson()
        {
            _error = "";
            // A null result means the input is not a usable email or phone number, and nothing is
            // sent.
            var contact = BrimeVex.Windows.Models.Contacts.Clean(_add);
            if (contact is null)
            {
                _error = L.T("Enter their email address or phone number.");
                Render();
                return;
            }

            try
            {
                var person = await new AccountsApi().LookupAsync(contact);
                if (person is null)
                {
                    _error = L.T("No one on BrimeVex has {label} yet.", ("label", (object)contact.Label));
                    Render();
                    return;
                }

                // New members always join with the support role.
                await _svc.SetStaffAsync(_b.BusinessId, person.MatrixUserId, "support");
                _names[person.MatrixUserId] = person.DisplayName ?? contact.Label;
                // Clearing _add empties the box on the next render because the TextBox is rebuilt
                // from it.
                _add = "";
            }
            catch (AccountsApi.LookupException e)
            {
                // A sign-in failure gets its own guidance; any other lookup failure reads like a
                // connection problem.
                _error = e.Failure == AccountsApi.LookupFailure.NotSignedIn
                    ? L.T("Finding people needs the account your phone signed this computer in with. Sign out of this computer and link it again.")
                    : L.T("Couldn’t add them. Check your connection and try again.");
                Render();
                return;
            }
            catch (Exception e) when (e is HttpRequestException or TaskCanceledException)
            {
                _error = L.T("Couldn’t add them. Check your connection and try again.");
                Render();
                return;
            }

            await ReloadAsync();
        }

        private void Render()
        {
            // Every render discards and rebuilds all controls, so handlers from earlier renders
            // never fire again.
            _panel.Children.Clear();
            _panel.Children.Add(Ui.Label(_b.Name, 20));
            var id = _b.BusinessId;

            if (_b.KaraAvailable)
            {
                var kara = new ToggleSwitch
                {
                    Header = L.T("Kara answers in this business’s groups"),
                    IsOn = _kara ?? _b.KaraEnabled,
                    OnContent = L.T("On"),
                    OffContent = L.T("Off"),
                };
                // The value when this render was built. Comparing against it skips a request when
                // a Toggled event leaves the switch at its shown value.
                var start = _kara ?? _b.KaraEnabled;
                kara.Toggled += (_, _) =>
                {
                    var on = kara.IsOn;
                    // _kara is set only after the request succeeds, so a failed change keeps the
                    // previous state on the next render.
                    if (on != start) Change(async () => { await _svc.SetBusinessKaraAsync(id, on); _kara = on; });
                };
                _panel.Children.Add(kara);
            }
            else
            {
                _panel.Children.Add(Ui.Note(L.T("Kara comes with the Business plan."), 13));
            }

            _panel.Children.Add(Section(L.T("On call (rung first, in this order)")));
            if (_onCall.Count == 0)
                _panel.Children.Add(Ui.Note(L.T("Nobody: Kara’s alerts ring the whole team at once."), 13));

            for (var i = 0; i < _onCall.Count; i++)
            {
                var u = _onCall[i];
                // Copied per iteration so each button's lambda keeps its own index.
                var at = i;
                var row = Line($"{i + 1}. {NameOf(u)}");

                // The first person has no move-up button.
                if (i > 0)
                {
                    var up = IconButton("\uE74A", L.T("Move {n} up", ("n", (object)NameOf(u))));
                    // Swaps this person with the one above. For example, [a,b,c,d] with at = 2
                    // becomes Take(1)=[a], then c, then b, then Skip(3)=[d], giving [a,c,b,d].
                    up.Click += (_, _) => Change(() => _svc.SetOnCallAsync(id,
                        [.._onCall.Take(at - 1), u, _onCall[at - 1], .._onCall.Skip(at + 1)]));
                    row.Children.Add(up);
                }

                var off = IconButton("\uE711", L.T("Take {n} off call", ("n", (object)NameOf(u))));
                // Sends the list without this user; the filter would remove every copy of the id
                // if it appeared more than once.
                off.Click += (_, _) => Change(() => _svc.SetOnCallAsync(id, _onCall.Where(x => x != u)));
                row.Children.Add(off);
                _panel.Children.Add(row);
            }

            _panel.Children.Add(Section(L.T("Team")));
            foreach (var s in _staff)
            {
                var row = Line(NameOf(s.UserId) + "  (" + s.Role + ")");
                // People already on call get no button; others are appended to the end of the
                // rotation.
                if (!_onCall.Contains(s.UserId))
                {
                    var put = new Button { Content = L.T("On call") };
                    put.Click += (_, _) => Change(() => _svc.SetOnCallAsync(id, [.._onCall, s.UserId]));
                    row.Children.Add(put);
                }
                // Owners and the signed-in user cannot be removed from this card.
                if (s.Role != "owner" && s.UserId != _engine.UserId)
                {
                    var take = IconButton("\uE74D", L.T("Remove {n} from the team", ("n", (object)NameOf(s.UserId))));
                    take.Foreground = Ui.B("KxRed");
                    take.Click += async (_, _) =>
                    {
                        if (await Ui.ConfirmAsync(XamlRoot, L.T("Remove {n}?", ("n", (object)NameOf(s.UserId))),
                                L.T("They leave the support team and can’t see its inbox."),
                                L.T("Remove"))) Change(() => _svc.SetStaffAsync(id, s.UserId, null));
                    };
                    row.Children.Add(take);
                }
                _panel.Children.Add(row);
            }

            var box = new TextBox { Header = L.T("Add someone: email or phone number"), Text = _add };
            // Copying the text into _add lets typed input survive the re-render that any other
            // change triggers.
            box.TextChanged += (_, _) => _add = box.Text;
            var addButton = new Button { Content = L.T("Add to the team"), HorizontalAlignment = HorizontalAlignment.Left };
            addButton.Click += (_, _) => AddPerson();
            // Enter submits like the button.
            box.KeyDown += (_, e) => { if (e.Key == global::Windows.System.VirtualKey.Enter) AddPerson(); };
            _panel.Children.Add(box);
            _panel.Children.Add(addButton);

            // The error block is rebuilt at the end of every render from the current _error.
            var err = Ui.Error();
            Ui.Show(err, _error);
            _panel.Children.Add(err);
        }

        private static TextBlock Section(string text)
        {
            // Section titles are upper-cased, with extra top margin to separate them from the rows
            // above.
            var p = Ui.Note(text.ToUpperInvariant(), 11);
            p.Margin = new Thickness(0, 6, 0, 0);
            return p;
        }

        private static Button IconButton(string glyph, string name)
        {
            var b = new Button
            {
                Background = new Microsoft.UI.Xaml.Media.SolidColorBrush(Microsoft.UI.Colors.Transparent),
                BorderThickness = new Thickness(0),
                Content = new FontIcon { Glyph = glyph, FontSize = 14 },
            };
            // The button content is only an icon, so the same text becomes its accessible name and
            // its tooltip.
            Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(b, name);
            ToolTipService.SetToolTip(b, name);
            return b;
        }

        private static StackPanel Line(string text)
        {
            var line = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
            var label = Ui.Label(text, 14);
            label.VerticalAlignment = VerticalAlignment.Center;
            // The fixed label width lines up the action buttons across rows with different name
            // lengths.
            label.Width = 300;
            line.Children.Add(label);
            return line;
        }
    }
}
