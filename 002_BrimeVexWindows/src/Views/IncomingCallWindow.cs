/*
 * Shows a small always-on-top window for a ringing call, alongside a toast raised through
 * Notifier; its buttons close the window and then run the answer or decline callback. A static
 * dictionary keyed on room id tracks open windows. The constructor registers each window, the
 * Closed handler unregisters it, and Ring returns early while a room already has one. So a repeat
 * ring for the same room is ignored, but other rooms still ring. CloseAll closes every tracked
 * window. After 40 seconds, a window that is still open closes itself and leaves a missed-call
 * notice.
 */
using System;
using System.IO;
using System.Linq;
using BrimeVex.Windows.Services;
using Microsoft.UI;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.Graphics;

namespace BrimeVex.Windows.Views;

/// <summary>
/// A small always-on-top window for an incoming call — answer, or decline — alongside a toast, so a ringing call
/// is actionable from wherever the user happens to be. Only one per call **at a time**, keyed on the call's room
/// id so a fresh incoming call for a *different* room is never blocked.
/// </summary>
internal sealed class IncomingCallWindow : Window
{
    /// <summary>
    /// Room id to its open window; read and written by Ring, CloseAll, the Closed handler and the
    /// timeout check.
    /// </summary>
    private static readonly System.Collections.Generic.Dictionary<string, IncomingCallWindow> Showing = new();

    private readonly string _roomId;

    public static void Ring(string roomId, string name, bool video, Action onAnswer, Action onDecline)
    {
        // A repeat ring for a room whose window is still open raises neither a second window nor a
        // second toast.
        if (Showing.ContainsKey(roomId)) return;
        Notifier.Show(roomId, name, video ? L.T("Incoming video call") : L.T("Incoming voice call"), false);
        new IncomingCallWindow(roomId, name, video, onAnswer, onDecline).Activate();
    }

    public static void CloseAll()
    {
        // The values are copied first because closing a window runs the Closed handler, which
        // removes its entry from Showing.
        foreach (var w in Showing.Values.ToList()) w.Close();
    }

    private IncomingCallWindow(string roomId, string name, bool video, Action onAnswer, Action onDecline)
    {
        _roomId = roomId;
        // Registered in the constructor, before Activate, so a ring for the same room arriving
        // meanwhile is already turned away.
        Showing[roomId] = this;

        Title = "BrimeVex call";

        var nameText = new TextBlock
        {
            Text = name,
            FontSize = 22,
            FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
            TextTrimming = TextTrimming.CharacterEllipsis,
            HorizontalAlignment = HorizontalAlignment.Center
        };
        var kindText = new TextBlock
        {
            Text = video ? L.T("Incoming video call") : L.T("Incoming voice call"),
            Opacity = 0.75,
            HorizontalAlignment = HorizontalAlignment.Center
        };

        var answer = new Button
        {
            Content = video ? L.T("Answer with video") : L.T("Answer"),
            Background = new SolidColorBrush(ColorHelper.FromArgb(255, 0x16, 0xA3, 0x4A)),
            Foreground = new SolidColorBrush(Colors.White),
            MinWidth = 150
        };
        var decline = new Button
        {
            Content = L.T("Decline"),
            Background = new SolidColorBrush(ColorHelper.FromArgb(255, 0xDC, 0x26, 0x26)),
            Foreground = new SolidColorBrush(Colors.White),
            MinWidth = 120
        };

        // Once the window has closed, its entry leaves Showing, so the 40-second check later finds
        // nothing and raises no missed-call notice.
        answer.Click += (_, _) => { Close(); onAnswer(); };
        decline.Click += (_, _) => { Close(); onDecline(); };

        var buttons = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 12,
            HorizontalAlignment = HorizontalAlignment.Center
        };
        // Decline is added first, so it sits to the left of Answer.
        buttons.Children.Add(decline);
        buttons.Children.Add(answer);

        var root = new StackPanel
        {
            Padding = new Thickness(24),
            Spacing = 14,
            VerticalAlignment = VerticalAlignment.Center
        };
        root.Children.Add(new FontIcon
        {
            Glyph = video ? "\uE714" : "\uE717",
            FontSize = 34,
            HorizontalAlignment = HorizontalAlignment.Center
        });
        root.Children.Add(nameText);
        root.Children.Add(kindText);
        root.Children.Add(buttons);

        Content = root;

        AppWindow.Resize(new SizeInt32(380, 260));
        AppWindow.SetIcon(Path.Combine(AppContext.BaseDirectory, "Assets", "BrimeVex.ico"));
        if (AppWindow.Presenter is OverlappedPresenter presenter)
        {
            presenter.IsAlwaysOnTop = true;
            presenter.IsResizable = false;
            presenter.IsMaximizable = false;
            presenter.IsMinimizable = false;
        }

        // Top-right of the display's work area (falling back to the primary display).
        var workArea = Microsoft.UI.Windowing.DisplayArea
            .GetFromWindowId(AppWindow.Id, Microsoft.UI.Windowing.DisplayAreaFallback.Primary).WorkArea;
        // Example: for a work area at X 0 and width 1920, X is 1920 − 380 − 20 = 1520. That leaves
        // a 20-pixel margin from the right edge for the 380-wide window set above.
        AppWindow.Move(new PointInt32(workArea.X + workArea.Width - 380 - 20, workArea.Y + 20));

        Closed += (_, _) => Showing.Remove(_roomId);

        // A call nobody answers or declines stops ringing after 40 seconds: close the window then and leave a
        // missed-call notice.
        _ = System.Threading.Tasks.Task.Delay(TimeSpan.FromSeconds(40)).ContinueWith(_ =>
            DispatcherQueue.TryEnqueue(() =>
            {
                // Does nothing unless this same window is still registered for the room. If it was
                // answered, declined or closed, or a newer window took the key, no missed-call
                // notice appears.
                if (!Showing.TryGetValue(_roomId, out var w) || w != this) return;
                Close();
                Notifier.Show(_roomId, name, video ? L.T("Missed video call") : L.T("Missed voice call"));
            }));
    }
}
