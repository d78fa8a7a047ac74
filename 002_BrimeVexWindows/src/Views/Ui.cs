/*
 * Builds the controls that screens share. It provides theme brushes, text styles, page, card and
 * header containers, state dots, initial avatars and a yes-or-no confirmation dialog. Most
 * builders take their colors from B, so each key they use must exist in both the Dark and Light
 * theme dictionaries. StateColor maps a state name to a fixed color and is used by Dot as well as
 * by views directly.
 */
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;

namespace BrimeVex.Windows.Views;

/// <summary>Small construction helpers shared by every screen.</summary>
internal static class Ui
{
    /// <summary>
    /// Picks the "Dark" or "Light" theme dictionary from the app's requested theme at the time of
    /// the call, then casts the entry for key to a Brush.
    /// </summary>
    public static Microsoft.UI.Xaml.Media.Brush B(string key) =>
        (Microsoft.UI.Xaml.Media.Brush)
        ((Microsoft.UI.Xaml.ResourceDictionary)
        Microsoft.UI.Xaml.Application.Current.Resources
        .ThemeDictionaries[
            Microsoft.UI.Xaml.Application.Current.RequestedTheme ==
            Microsoft.UI.Xaml.ApplicationTheme.Dark ? "Dark" : "Light"])[key];

    /// <summary>
    /// Reads the semibold font family from the app-wide resources rather than from a theme
    /// dictionary.
    /// </summary>
    private static Microsoft.UI.Xaml.Media.FontFamily SemiBold =>
        (Microsoft.UI.Xaml.Media.FontFamily)
        Microsoft.UI.Xaml.Application.Current.Resources["KxFontSemiBold"];

    public static TextBlock Heading(string text, double size = 24) => new()
    {
        Text = text, FontSize = size, FontWeight = FontWeights.SemiBold,
        FontFamily = SemiBold, Foreground = B("KxText"),
        VerticalAlignment = VerticalAlignment.Center,
    };

    public static TextBlock Label(string text, double size = 15) => new()
    {
        Text = text, FontSize = size, FontWeight = FontWeights.SemiBold,
        FontFamily = SemiBold, Foreground = B("KxText"),
        TextTrimming = TextTrimming.CharacterEllipsis,
    };

    public static TextBlock Note(string text, double size = 13) => new()
    {
        Text = text, FontSize = size, Foreground = B("KxTextSecondary"),
        TextWrapping = TextWrapping.Wrap,
    };

    /// <summary>
    /// Starts collapsed so an empty error takes no space until Show gives it text.
    /// </summary>
    public static TextBlock Error() => new()
    {
        FontSize = 13, TextWrapping = TextWrapping.Wrap,
        Foreground = B("KxRed"), Visibility = Microsoft.UI.Xaml.Visibility.Collapsed,
    };

    public static void Show(this TextBlock t, string text)
    {
        t.Text = text;
        // An empty string collapses the block, so a cleared error leaves no blank gap in a spaced
        // stack. Any other text makes it visible.
        t.Visibility = text.Length == 0
            ? Microsoft.UI.Xaml.Visibility.Collapsed
            : Microsoft.UI.Xaml.Visibility.Visible;
    }

    /// <summary>A back-arrow button plus a title.</summary>
    public static StackPanel Header(string title, Action back)
    {
        var button = new Button
        {
            Background = new Microsoft.UI.Xaml.Media.SolidColorBrush(Microsoft.UI.Colors.Transparent),
            BorderThickness = new Microsoft.UI.Xaml.Thickness(0),
            Content = new FontIcon { Glyph = "\uE72B", FontSize = 16 },
        };
        AutomationProperties.SetName(button, L.T("Back"));
        ToolTipService.SetToolTip(button, L.T("Back"));
        button.Click += (_, _) => back();
        return new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8,
            Children = { button, Heading(title) } };
    }

    /// <summary>A padded, scrollable column of limited width.</summary>
    public static ScrollViewer Page(params UIElement[] children)
    {
        // Caps the content at 640 wide and pins it to the left edge, so wide windows leave empty
        // space on the right.
        var stack = new StackPanel
        {
            MaxWidth = 640, HorizontalAlignment = HorizontalAlignment.Left,
            Margin = new Microsoft.UI.Xaml.Thickness(32, 24, 32, 24), Spacing = 12,
        };
        // Children are added in argument order, top to bottom.
        foreach (var c in children) stack.Children.Add(c);
        return new ScrollViewer { Background = B("KxBackground"), Content = stack };
    }

    public static Border Card(UIElement content) => new()
    {
        Padding = new Microsoft.UI.Xaml.Thickness(14),
        CornerRadius = new Microsoft.UI.Xaml.CornerRadius(12),
        Background = B("KxPanel"), Child = content,
    };

    public static Border Dot(string state, double size = 14) => new()
    {
        Width = size, Height = size,
        CornerRadius = new Microsoft.UI.Xaml.CornerRadius(size / 2),
        VerticalAlignment = VerticalAlignment.Center,
        Background = new Microsoft.UI.Xaml.Media.SolidColorBrush(StateColor(state)),
    };

    /// <summary>
    /// Any state other than the three names, such as an empty string, gets the grey fallback.
    /// </summary>
    public static global::Windows.UI.Color StateColor(string state) => state switch
    {
        "red" => Microsoft.UI.ColorHelper.FromArgb(255, 229, 72, 77),
        "amber" => Microsoft.UI.ColorHelper.FromArgb(255, 245, 158, 11),
        "green" => Microsoft.UI.ColorHelper.FromArgb(255, 22, 163, 74),
        _ => Microsoft.UI.ColorHelper.FromArgb(255, 150, 155, 165),
    };

    public static Border Avatar(string name, double size = 46)
    {
        // Leading '#', '@' and '!' are trimmed before taking the first character. For example,
        // "#general" gives "G", "###" trims to nothing and gives "?", and an empty name gives "?".
        var initial = name.Length > 0
            ? char.ToUpperInvariant(name.TrimStart('#', '@', '!').DefaultIfEmpty('?').First())
                .ToString()
            : "?";
        return new Border
        {
            Width = size, Height = size, CornerRadius = new Microsoft.UI.Xaml.CornerRadius(size / 2),
            Background = B("KxBlue"),
            Child = new TextBlock
            {
                Text = initial, FontSize = size * 0.4,
                FontWeight = FontWeights.SemiBold, Foreground = B("KxOnBlue"),
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
            },
        };
    }

    public static async Task<bool> ConfirmAsync(XamlRoot root, string title,
        string content, string action)
    {
        // Setting DefaultButton to Close makes Cancel the highlighted default, so confirming takes
        // a deliberate press of the action button.
        var dialog = new ContentDialog
        {
            XamlRoot = root, Title = title, Content = content,
            PrimaryButtonText = action, CloseButtonText = L.T("Cancel"),
            DefaultButton = ContentDialogButton.Close,
        };
        // Returns true only for the primary button. Cancel or dismissing the dialog gives false.
        return await dialog.ShowAsync() == ContentDialogResult.Primary;
    }
}
