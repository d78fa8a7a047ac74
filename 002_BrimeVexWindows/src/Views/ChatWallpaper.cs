using System.Diagnostics;
using BrimeVex.Windows.Models;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;

namespace BrimeVex.Windows.Views;

/// <summary>
/// The background behind the conversation, drawn from <see cref="Wallpapers.All"/>: wax as the outline
/// <see cref="WaxGeometry.Outline"/> traces, in the <see cref="VeilStyle"/> colours, moving while motion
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

    /// <summary>The traced wax at this point of the loop, with its second colour traced from the masses
    /// drawn larger behind it.</summary>
    private void DrawWax()
    {
        if (_shown?.Veil is not { } veil) return;
        var phase = _clock.ElapsedMilliseconds / (double)veil.DurationMs;
        var bodies = WaxGeometry.Bodies(_wax.Width, _wax.Height, phase);
        var shadow = new SolidColorBrush(Hex(veil.Shadow));
        var color = new SolidColorBrush(Hex(veil.Color));
        var larger = bodies.Select(b => b with { Rx = b.Rx * 1.25, Ry = b.Ry * 1.25 }).ToArray();
        _wax.Children.Clear();
        _wax.Children.Add(Traced(larger, shadow));
        _wax.Children.Add(Traced(bodies, color));
    }

    private Microsoft.UI.Xaml.Shapes.Path Traced(WaxGeometry.Body[] bodies, Brush fill) => new()
    {
        Fill = fill,
        Data = (Geometry)XamlBindingHelper.ConvertValue(typeof(Geometry),
            WaxGeometry.Outline(_wax.Width, _wax.Height, bodies)),
    };

    /// <summary>A "#RRGGBB" colour, opaque.</summary>
    internal static global::Windows.UI.Color Hex(string hex) => global::Windows.UI.Color.FromArgb(255,
        Convert.ToByte(hex.Substring(1, 2), 16), Convert.ToByte(hex.Substring(3, 2), 16), Convert.ToByte(hex.Substring(5, 2), 16));
}
