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
/// is on; drifts, stills and scenes as their bundled picture, drifts and scenes drifting slowly while
/// motion is on. "none" leaves the theme's own background.
/// </summary>
internal sealed class ChatWallpaper : Grid
{
    private readonly Image _picture = new() { Stretch = Stretch.UniformToFill };
    // Wax is laid out on a 100 × 100 canvas stretched over the whole element, so it holds at any size.
    private readonly Canvas _wax = new() { Width = 100, Height = 100 };
    private readonly DispatcherTimer _timer = new() { Interval = TimeSpan.FromMilliseconds(50) };
    private readonly Stopwatch _clock = Stopwatch.StartNew();
    // One slow loop of a moving picture: it is drawn a little larger than the element and wanders
    // less than its overhang, so no edge ever shows.
    private const double DriftMs = 60000;
    private const double DriftScale = 1.06;
    private const double DriftReach = 0.02;
    private Wallpaper? _shown;

    public ChatWallpaper()
    {
        IsHitTestVisible = false;
        Children.Add(_picture);
        Children.Add(new Viewbox { Stretch = Stretch.Fill, Child = _wax });
        _picture.RenderTransformOrigin = new global::Windows.Foundation.Point(0.5, 0.5);
        _timer.Tick += (_, _) =>
        {
            DrawWax();
            DrawDrift();
        };
        Unloaded += (_, _) => _timer.Stop();
    }

    /// <summary>Shows the wallpaper <paramref name="id"/> made for <paramref name="scheme"/>; the glow sets
    /// how strongly it shows, and wax, drifts and scenes move only with <paramref name="motion"/>.</summary>
    public void Show(string id, Scheme scheme, Glow glow, bool motion)
    {
        var wallpaper = Wallpapers.Find(id);
        _timer.Stop();
        _shown = wallpaper;
        _wax.Children.Clear();
        Background = null;
        _picture.RenderTransform = null;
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
        else if (motion && wallpaper.Kind is Kind.Drift or Kind.Scene)
        {
            _picture.RenderTransform = new CompositeTransform { ScaleX = DriftScale, ScaleY = DriftScale };
            DrawDrift();
            _timer.Start();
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

    /// <summary>A moving picture at this point of its loop: a slow circle within its overhang.</summary>
    private void DrawDrift()
    {
        if (_picture.RenderTransform is not CompositeTransform drift) return;
        var theta = _clock.ElapsedMilliseconds / DriftMs * 2 * Math.PI;
        drift.TranslateX = Math.Sin(theta) * ActualWidth * DriftReach;
        drift.TranslateY = Math.Cos(theta) * ActualHeight * DriftReach;
    }

    /// <summary>A "#RRGGBB" colour, opaque.</summary>
    internal static global::Windows.UI.Color Hex(string hex) => global::Windows.UI.Color.FromArgb(255,
        Convert.ToByte(hex.Substring(1, 2), 16), Convert.ToByte(hex.Substring(3, 2), 16), Convert.ToByte(hex.Substring(5, 2), 16));
}
