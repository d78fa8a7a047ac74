/*
 * Builds the chat-backgrounds settings page in code and holds the choices in four fields until
 * Save. When the control loads, Read copies the saved preferences into those fields and Render
 * builds the page. Render asks Choices for a column of cards per scheme, and Card records each
 * card in _cards. Clicking a card or changing the glow or motion controls only edits the fields,
 * and Outline then re-marks the chosen card for each scheme from _cards. Save then writes one of
 * three changes through Wallpapers.Save: the default, this chat's own background, or removing the
 * chat's own.
 */
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;

namespace BrimeVex.Windows.Views;

/// <summary>
/// Settings → Chat backgrounds, or one chat's own background when <see cref="RoomId"/> is set: a
/// background for light mode and one for dark mode from <see cref="Wallpapers.All"/>, and for the
/// default also the glow and motion every chat follows. Nothing is written until Save.
/// </summary>
internal sealed class BackgroundsPicker : UserControl
{
    /// <summary>
    /// Display order of the glow box; SelectedIndex maps straight into this array in both
    /// directions.
    /// </summary>
    private static readonly (Glow Glow, string Label)[] Glows =
        [(Glow.Subtle, L.T("Subtle")), (Glow.Balanced, L.T("Balanced")), (Glow.Vivid, L.T("Vivid"))];

    /// <summary>
    /// Render replaces the single child of this grid each time, so the whole page is rebuilt rather
    /// than patched.
    /// </summary>
    private readonly Grid _root = new() { Background = Ui.B("KxBackground") };
    /// <summary>
    /// Every card with the scheme and wallpaper id it stands for, so Outline can compare it with
    /// _light or _dark without looking at its content.
    /// </summary>
    private readonly List<(Scheme Scheme, string Id, Button Card)> _cards = [];
    /// <summary>
    /// _said carries the success note and _error the failure text; Save clears one before showing
    /// the other, so both never show together.
    /// </summary>
    private readonly TextBlock _said = Ui.Note("");
    private readonly TextBlock _error = Ui.Error();
    /// <summary>
    /// Stays null when picking the default, because Render creates this button only for a chat.
    /// </summary>
    private Button? _useDefault;
    /// <summary>
    /// "none" is the id of the Plain card; these starting values are replaced by Read once the
    /// control loads.
    /// </summary>
    private string _light = "none", _dark = "none";
    /// <summary>
    /// Read fills glow and motion for a chat as well, but only the default save writes them back.
    /// </summary>
    private Glow _glow;
    private bool _motion;

    /// <summary>The chat whose own background this picks; null picks the default for every chat.</summary>
    public string? RoomId { get; init; }

    /// <summary>
    /// Raised by the back action of the page header; the picker does not remove itself.
    /// </summary>
    public event Action? Closed;

    /// <summary>
    /// Holds no page until loaded; if Loaded fires again, the saved choices are read afresh and the
    /// page rebuilt.
    /// </summary>
    public BackgroundsPicker()
    {
        Content = _root;
        // RoomId is set by the initializer after the constructor, so the choices are read once shown.
        Loaded += (_, _) => { Read(); Render(); };
    }

    /// <summary>What is saved now: for a chat, the backgrounds it shows, its own or the default.</summary>
    private void Read()
    {
        // For a chat, For gives the background it shows now, whether its own or the default, so
        // the cards open on what the user sees.
        var prefs = Wallpapers.Current;
        _light = prefs.For(Scheme.Light, RoomId);
        _dark = prefs.For(Scheme.Dark, RoomId);
        _glow = prefs.Glow;
        _motion = prefs.Motion;
    }

    private void Render()
    {
        // Cleared before rebuilding so Outline never walks cards from an earlier Render that are
        // no longer on screen.
        _cards.Clear();
        var page = new List<UIElement>
        {
            Ui.Header(RoomId is null ? L.T("Chat backgrounds") : L.T("This chat’s background"), () => Closed?.Invoke()),
            Ui.Note(RoomId is null
                ? L.T("Your default for every chat on this computer; a chat can have its own in its chat info. Your chats follow Windows light or dark mode; pick a background for each.")
                : L.T("Only this chat, on this computer. Glow and motion follow Settings > Chat backgrounds.")),
            Ui.Label(L.T("Light")),
            Choices(Scheme.Light),
            Ui.Label(L.T("Dark")),
            Choices(Scheme.Dark),
        };

        // Glow and motion are global, so only the default picker offers them.
        if (RoomId is null)
        {
            var glow = new ComboBox { Header = L.T("Glow intensity"), MinWidth = 200 };
            foreach (var (_, label) in Glows) glow.Items.Add(label);
            // If _glow matches none of the three, FindIndex gives -1 and the box opens with
            // nothing selected.
            glow.SelectedIndex = Array.FindIndex(Glows, g => g.Glow == _glow);
            // Subscribed after the initial selection so setting SelectedIndex doesn't fire it; a
            // cleared selection (-1) falls back to index 0, Subtle.
            glow.SelectionChanged += (_, _) => _glow = Glows[Math.Max(glow.SelectedIndex, 0)].Glow;
            var motion = new ToggleSwitch { Header = L.T("Gentle motion"), IsOn = _motion };
            motion.Toggled += (_, _) => _motion = motion.IsOn;
            page.Add(glow);
            page.Add(motion);
            page.Add(Ui.Note(L.T("For animated designs (marked with a sparkle). Pauses while the window is hidden.")));
        }

        // Both save paths go through Save; only the flag differs.
        var save = new Button { Content = RoomId is null ? L.T("Save backgrounds") : L.T("Save for this chat") };
        save.Click += (_, _) => Save(useDefault: false);
        var buttons = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8, Children = { save } };
        if (RoomId is not null)
        {
            // Offered only while the chat has its own background.
            _useDefault = new Button
            {
                Content = L.T("Use my default background"),
                Visibility = Wallpapers.Current.OwnFor(RoomId) is null ? Visibility.Collapsed : Visibility.Visible,
            };
            _useDefault.Click += (_, _) => Save(useDefault: true);
            buttons.Children.Add(_useDefault);
        }
        page.Add(buttons);
        page.Add(_said);
        page.Add(_error);

        _root.Children.Clear();
        _root.Children.Add(Ui.Page([.. page]));
        // Run once the cards exist, so the saved choices show outlined as soon as the page
        // appears.
        Outline();
    }

    /// <summary>Plain, then the scheme's wallpapers under their family headings.</summary>
    private StackPanel Choices(Scheme scheme)
    {
        var column = new StackPanel { Spacing = 8 };
        var plain = new VariableSizedWrapGrid { Orientation = Orientation.Horizontal };
        // Plain is offered for both schemes, ahead of any family, with the id that means no
        // wallpaper.
        plain.Children.Add(Card(scheme, "none", L.T("Plain"), L.T("The familiar simplicity of your theme."), null));
        column.Children.Add(plain);
        // GroupBy keeps families in the order they first appear in Wallpapers.All, and wallpapers
        // in their listed order within each.
        foreach (var family in Wallpapers.All.Where(w => w.Scheme == scheme).GroupBy(w => w.Family))
        {
            column.Children.Add(Ui.Note(family.Key));
            var cards = new VariableSizedWrapGrid { Orientation = Orientation.Horizontal };
            foreach (var w in family)
                cards.Children.Add(Card(scheme, w.Id, w.Animated ? "✦ " + w.Name : w.Name, w.Description, Preview(w)));
            column.Children.Add(cards);
        }
        return column;
    }

    private Button Card(Scheme scheme, string id, string name, string description, Brush? preview)
    {
        var card = new Button
        {
            Width = 140,
            Margin = new Thickness(0, 0, 8, 8),
            Padding = new Thickness(6),
            Content = new StackPanel
            {
                Spacing = 4,
                Children =
                {
                    new Border { Height = 72, CornerRadius = new CornerRadius(6), Background = preview, BorderBrush = Ui.B("KxLine"), BorderThickness = new Thickness(1) },
                    new TextBlock { Text = name, FontSize = 12, TextTrimming = TextTrimming.CharacterEllipsis },
                },
            },
        };
        // The description shows only as a tooltip, while the visible name is trimmed to fit the
        // 140-wide card.
        ToolTipService.SetToolTip(card, description);
        AutomationProperties.SetName(card, name);
        card.Click += (_, _) =>
        {
            // A click changes only the field for this card's scheme; nothing is saved until a Save
            // button.
            if (scheme == Scheme.Light) _light = id; else _dark = id;
            Outline();
        };
        _cards.Add((scheme, id, card));
        return card;
    }

    /// <summary>Outlines the card chosen for each scheme.</summary>
    private void Outline()
    {
        foreach (var (scheme, id, card) in _cards)
        {
            // Plain is outlined when the choice is "none"; an id matching no card leaves that
            // scheme with no outline.
            var chosen = id == (scheme == Scheme.Light ? _light : _dark);
            card.BorderThickness = new Thickness(chosen ? 2 : 1);
            card.BorderBrush = chosen ? Ui.B("KxBlue") : Ui.B("KxLine");
        }
    }

    /// <summary>Wax as its two colours; every other kind as its bundled picture.</summary>
    private static Brush? Preview(Wallpaper w) => w.Veil is { } veil
        ? new LinearGradientBrush
        {
            StartPoint = new(0, 0),
            EndPoint = new(1, 1),
            GradientStops =
            {
                new GradientStop { Color = ChatWallpaper.Hex(veil.Color), Offset = 0 },
                new GradientStop { Color = ChatWallpaper.Hex(veil.Shadow), Offset = 1 },
            },
        }
        : w.PicturePath is { } path ? new ImageBrush { ImageSource = new BitmapImage(new Uri(path)), Stretch = Stretch.UniformToFill } : null;

    private void Save(bool useDefault)
    {
        var prefs = Wallpapers.Current;
        _error.Show("");
        try
        {
            // Default mode rewrites all four fields on the record copy; useDefault drops the
            // chat's entry; otherwise the chat gets its own light and dark only, so glow and
            // motion stay shared.
            Wallpapers.Save(RoomId is null ? prefs with { Light = _light, Dark = _dark, Glow = _glow, Motion = _motion }
                : useDefault ? prefs.WithoutChat(RoomId)
                : prefs.WithChat(RoomId, new Models.ChatWallpaper(_light, _dark)));
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            Log.Write("Saving backgrounds failed: " + ex.Message);
            // A note from an earlier successful save is cleared so it doesn't contradict the
            // error.
            _said.Show("");
            _error.Show(L.T("Your backgrounds couldn't be saved. Try again."));
            return;
        }

        // The cards stay in place, so re-reading and re-outlining is enough; no Render is needed.
        if (useDefault)
        {
            // Back on the default: show the default's choices.
            Read();
            Outline();
        }
        // The revert button shows after saving a chat's own background and hides once the chat is
        // back on the default.
        if (_useDefault is not null)
            _useDefault.Visibility = useDefault ? Visibility.Collapsed : Visibility.Visible;
        _said.Show(RoomId is null ? L.T("Backgrounds saved on this computer.")
            : useDefault ? L.T("This chat uses your default background again.")
            : L.T("This chat’s background is saved on this computer."));
    }
}
