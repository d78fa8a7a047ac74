using System.Diagnostics;
using BrimeVex.Windows.Models;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Shapes;

namespace BrimeVex.Windows.Views;

/// <summary>
/// The background behind the conversation, drawn from <see cref="Wallpapers.All"/>: wax as its
/// masses from <see cref="WaxGeometry"/> in the <see cref="VeilStyle"/> colours, moving while motion
/// is on; drifts, stills and scenes as their bundled picture. "none" leaves the theme's own background.
/// </summary>
internal sealed class ChatWallpaper : Grid
{
    private readonly Image _picture = new() { Stretch = Stretch.UniformToFill };
    // Wax is laid out on a 100 × 100 canvas stretched over the whole element, so it holds at any size.
    private readonly Canvas _wax = new() { Width = 100, Height = 100 };
    private readonly DispatcherTimer _timer = new() { Interval = TimeSpan.FromMilliseconds(50) };
    private readonly Stopwatch _clock = Stopwatch.StartNew();
    private Wallpaper? _shown;

    public ChatWallpaper()
    {
        IsHitTestVisible = false;
        Children.Add(_picture);
        Children.Add(new Viewbox { Stretch = Stretch.Fill, Child = _wax });
        _timer.Tick += (_, _) => DrawWax();
        Unloaded += (_, _) => _timer.Stop();
    }

    /// <summary>Shows the wallpaper <paramref name="id"/> made for <paramref name="scheme"/>; the glow sets
    /// how strongly it shows, and wax moves only with <paramref name="motion"/>.</summary>
    public void Show(string id, Scheme scheme, Glow glow, bool motion)
    {
        var wallpaper = Wallpapers.Find(id);
        _timer.Stop();
        _shown = wallpaper;
        _wax.Children.Clear();
        Background = null;
        _picture.Source = wallpaper is not null && wallpaper.Kind != Kind.Wax && wallpaper.PicturePath is { } path
            ? new BitmapImage(new Uri(path)) : null;
        if (wallpaper is null) return;

        Opacity = glow switch { Glow.Subtle => 0.6, Glow.Vivid => 1.0, _ => 0.8 };
        if (wallpaper.Veil is { } veil)
        {
            // No background of its own: the scheme's background shows through.
            if (veil.Background is { } background) Background = new SolidColorBrush(Hex(background));
            DrawWax();
            if (motion) _timer.Start();
        }
    }

    /// <summary>The masses at this point of the loop, each with its second colour drawn larger behind it.</summary>
    private void DrawWax()
    {
        if (_shown?.Veil is not { } veil) return;
        var phase = _clock.ElapsedMilliseconds / (double)veil.DurationMs;
        var bodies = WaxGeometry.Bodies(_wax.Width, _wax.Height, phase);
        var shadow = new SolidColorBrush(Hex(veil.Shadow));
        var color = new SolidColorBrush(Hex(veil.Color));
        _wax.Children.Clear();
        foreach (var body in bodies) _wax.Children.Add(Mass(body, 1.25, shadow));
        foreach (var body in bodies) _wax.Children.Add(Mass(body, 1, color));
    }

    private static Ellipse Mass(WaxGeometry.Body body, double scale, Brush fill)
    {
        var mass = new Ellipse { Width = body.Rx * 2 * scale, Height = body.Ry * 2 * scale, Fill = fill };
        Canvas.SetLeft(mass, body.X - body.Rx * scale);
        Canvas.SetTop(mass, body.Y - body.Ry * scale);
        return mass;
    }

    /// <summary>A "#RRGGBB" colour, opaque.</summary>
    internal static global::Windows.UI.Color Hex(string hex) => global::Windows.UI.Color.FromArgb(255,
        Convert.ToByte(hex.Substring(1, 2), 16), Convert.ToByte(hex.Substring(3, 2), 16), Convert.ToByte(hex.Substring(5, 2), 16));
}
