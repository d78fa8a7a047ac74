/*
 * Builds a scrollable full-screen sheet with a header row, made of a back button and title, above
 * a body panel that callers fill with Add and empty with Clear. Neither the back button nor Close
 * hides the page. Both only raise Closed, so whoever shows the sheet must subscribe to it and
 * remove the sheet.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;

namespace BrimeVex.Windows.Views;

/// <summary>
/// A full-screen sheet: a back button and title over a column of content.
/// </summary>
internal class OverlayPage : UserControl
{
    /// <summary>
    /// Raised with no arguments by the back button and by Close; with no subscriber, nothing
    /// happens.
    /// </summary>
    public event Action? Closed;

    private readonly StackPanel _body = new() { Spacing = 12 };

    public OverlayPage(string title, double maxWidth = 640)
    {
        var back = new Button
        {
            Background = UiKit.Brush("KxBackground"), BorderThickness = new Thickness(0),
            Content = new FontIcon { Glyph = "\uE72B", FontSize = 16 },
        };
        AutomationProperties.SetName(back, L.T("Back"));
        ToolTipService.SetToolTip(back, L.T("Back"));
        back.Click += (_, _) => Closed?.Invoke();

        var header = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        header.Children.Add(back);
        var heading = UiKit.Text(title, 24, bold: true, wrap: false);
        heading.VerticalAlignment = VerticalAlignment.Center;
        header.Children.Add(heading);

        // The column keeps to maxWidth and hugs the left edge, so on wide windows the content does
        // not stretch; the ScrollViewer lets long bodies scroll.
        var column = new StackPanel { MaxWidth = maxWidth, HorizontalAlignment = HorizontalAlignment.Left,
            Margin = new Thickness(32, 24, 32, 24), Spacing = 12 };
        column.Children.Add(header);
        column.Children.Add(_body);

        Content = new ScrollViewer { Background = UiKit.Brush("KxBackground"), Content = column };
    }

    public void Add(params UIElement[] items)
    {
        foreach (var item in items) _body.Children.Add(item);
    }

    /// <summary>
    /// Removes only the body items; the header built in the constructor stays.
    /// </summary>
    public void Clear() => _body.Children.Clear();

    public void Close() => Closed?.Invoke();
}
