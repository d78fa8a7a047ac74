/*
 * Factory helpers that build themed WinUI controls (text, buttons, rows, avatars and dialogs), all
 * coloured through Brush, which reads theme resources by key. Colours and fonts are looked up once
 * when a control is built, so each element keeps the brush found at that moment. The dialog
 * helpers need a XamlRoot from a shown element and hand back the user's choice as the task result.
 */
using System;
using System.Linq;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace BrimeVex.Windows.Views;

/// <summary>Shared UI building blocks used across all panels so the app looks consistent.</summary>
internal static class UiKit
{
    public static Brush Brush(string key)
    {
        // Dark unless the window content reports Light: with no window or non-FrameworkElement
        // content, the null ActualTheme is not Light, so the Dark dictionary is used.
        var dark = (App.Window?.Content as FrameworkElement)?.ActualTheme != ElementTheme.Light;
        return (Brush)((ResourceDictionary)Application.Current.Resources.ThemeDictionaries[dark ? "Dark" : "Light"])[key];
    }

    /// <summary>
    /// Fonts come from the top-level resources, not the theme dictionaries.
    /// </summary>
    private static FontFamily Font(string key) => (FontFamily)Application.Current.Resources[key];

    /// <summary>
    /// Unwrapped text is trimmed with an ellipsis instead; an explicit color key overrides
    /// secondary, e.g. secondary with color "KxRed" gives KxRed.
    /// </summary>
    public static TextBlock Text(string text, double size = 14, bool bold = false, bool secondary = false,
        bool wrap = true, string? color = null) => new()
    {
        Text = text, FontSize = size,
        FontFamily = bold ? Font("KxFontSemiBold") : Font("KxFont"),
        FontWeight = bold ? Microsoft.UI.Text.FontWeights.SemiBold : Microsoft.UI.Text.FontWeights.Normal,
        Foreground = Brush(color ?? (secondary ? "KxTextSecondary" : "KxText")),
        TextWrapping = wrap ? TextWrapping.Wrap : TextWrapping.NoWrap,
        TextTrimming = wrap ? TextTrimming.None : TextTrimming.CharacterEllipsis,
    };

    /// <summary>
    /// Starts collapsed so it takes no space until Say fills it.
    /// </summary>
    public static TextBlock Error() => new()
    {
        FontSize = 13, TextWrapping = TextWrapping.Wrap, Foreground = Brush("KxRed"),
        Visibility = Visibility.Collapsed,
    };

    public static void Say(TextBlock error, string? text)
    {
        error.Text = text ?? "";
        // Null clears and hides the block; any non-null string, even empty, makes it visible.
        error.Visibility = text == null ? Visibility.Collapsed : Visibility.Visible;
    }

    public static Border Card(UIElement content, double padding = 16) => new()
    {
        Padding = new Thickness(padding),
        CornerRadius = new CornerRadius(12),
        Background = Brush("KxPanel"),
        Child = content,
    };

    /// <summary>A full-width tappable row: icon, title, optional subtitle and a chevron.</summary>
    public static Button Row(string glyph, string title, string subtitle, Action onClick, bool danger = false)
    {
        var text = new StackPanel { Spacing = 2, VerticalAlignment = VerticalAlignment.Center };
        text.Children.Add(Text(title, 15, bold: true, wrap: false, color: danger ? "KxRed" : null));
        // An empty or null subtitle adds nothing, so the title alone sits vertically centred.
        if (!string.IsNullOrEmpty(subtitle)) text.Children.Add(Text(subtitle, 12, secondary: true, wrap: false));

        // Icon and chevron size to their content; the star column gives the text all leftover
        // width, where unwrapped lines trim.
        var grid = new Grid { ColumnSpacing = 12 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        var icon = new FontIcon { Glyph = glyph, FontSize = 18, VerticalAlignment = VerticalAlignment.Center };
        if (danger) icon.Foreground = Brush("KxRed");
        grid.Children.Add(icon);
        Grid.SetColumn(text, 1); grid.Children.Add(text);
        var chev = new FontIcon { Glyph = "\uE76C", FontSize = 12, VerticalAlignment = VerticalAlignment.Center };
        Grid.SetColumn(chev, 2); grid.Children.Add(chev);

        var button = new Button
        {
            HorizontalAlignment = HorizontalAlignment.Stretch,
            HorizontalContentAlignment = HorizontalAlignment.Stretch,
            Padding = new Thickness(16),
            CornerRadius = new CornerRadius(12),
            Background = Brush("KxPanel"),
            BorderThickness = new Thickness(0),
            Content = grid,
        };
        // A bare Button takes its accessible name from content; icon font means nothing
        AutomationProperties.SetName(button, title);
        button.Click += (_, _) => onClick();
        return button;
    }

    /// <summary>A plain button with a text label; a null action leaves the click for the caller to wire.</summary>
    public static Button Btn(string text, Action? onClick)
    {
        var button = new Button { Content = text };
        if (onClick is not null) button.Click += (_, _) => onClick();
        return button;
    }

    /// <summary>The accent-coloured button for a page's main action.</summary>
    public static Button PrimaryBtn(string text, Action? onClick)
    {
        var button = Btn(text, onClick);
        // Replaces any style with the app-level KxPrimary resource; the click wiring from Btn is
        // kept.
        button.Style = (Style)Application.Current.Resources["KxPrimary"];
        return button;
    }

    /// <summary>A round blue avatar showing the initial of a name or ID.</summary>
    public static Border Avatar(string? name, double size = 40)
    {
        // Leading #, @ and ! are trimmed first: "#abc" gives "A", while "@@" trims to empty and
        // falls back to "?".
        var initial = string.IsNullOrEmpty(name) ? "?" : char.ToUpperInvariant(
            (name.TrimStart('#', '@', '!')).DefaultIfEmpty('?').First()).ToString();
        // Half the size as corner radius makes a circle; the initial's font is 0.4 of the size, 16
        // for the default 40.
        return new Border
        {
            Width = size, Height = size,
            CornerRadius = new CornerRadius(size / 2),
            Background = Brush("KxBlue"),
            Child = new TextBlock
            {
                Text = initial, FontSize = size * 0.4,
                FontFamily = Font("KxFontSemiBold"), FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
                Foreground = Brush("KxOnBlue"),
                HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center,
            },
        };
    }

    public static async System.Threading.Tasks.Task<bool> ConfirmAsync(XamlRoot root, string title, string content, string action)
    {
        // Cancel is the default button, so Enter dismisses; only the primary button yields true,
        // while Escape or Cancel give false.
        var dialog = new ContentDialog
        {
            XamlRoot = root, Title = title, Content = content,
            PrimaryButtonText = action, CloseButtonText = L.T("Cancel"),
            DefaultButton = ContentDialogButton.Close,
        };
        return await dialog.ShowAsync() == ContentDialogResult.Primary;
    }

    /// <summary>
    /// Waits until the single OK button closes the dialog; the result is discarded.
    /// </summary>
    public static async System.Threading.Tasks.Task TellAsync(XamlRoot root, string title, string content) =>
        await new ContentDialog
        {
            XamlRoot = root, Title = title, Content = content,
            CloseButtonText = L.T("OK"),
        }.ShowAsync();

    /// <summary>Returns the entered text, or null if cancelled. Errors validate in the caller.</summary>
    public static async System.Threading.Tasks.Task<string?> AskAsync(XamlRoot root, string title, string label,
        string initial = "", int max = 80, bool multiline = false)
    {
        // MaxLength stops typing past max characters; multiline lets Enter insert line breaks and
        // sets a 100 minimum height.
        var box = new TextBox { Header = label, Text = initial, MaxLength = max, AcceptsReturn = multiline,
            TextWrapping = TextWrapping.Wrap, MinWidth = 320 };
        if (multiline) box.MinHeight = 100;
        var dialog = new ContentDialog
        {
            XamlRoot = root, Title = title, Content = box,
            PrimaryButtonText = L.T("Save"), CloseButtonText = L.T("Cancel"), DefaultButton = ContentDialogButton.Primary,
        };
        // Save returns the box text as is, even empty or untrimmed; any other close returns null,
        // so callers can tell a cancel from empty text.
        return await dialog.ShowAsync() == ContentDialogResult.Primary ? box.Text : null;
    }
}
