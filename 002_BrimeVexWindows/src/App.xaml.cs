using BrimeVex.Windows.Services;
using Microsoft.UI.Xaml;

namespace BrimeVex.Windows;

public partial class App : Application
{
    /// <summary>The main window; null until the app has launched.</summary>
    public static MainWindow? Window { get; private set; }

    public App() => InitializeComponent();

    protected override void OnLaunched(LaunchActivatedEventArgs args)
    {
        StartWithWindows.RepairPath();
        AppUpdates.Start();
        Window = new MainWindow();
        Window.Activate();
        // A start at login (--background, see StartWithWindows) sits in the tray.
        if (Environment.GetCommandLineArgs().Contains("--background")) Window.AppWindow.Hide();
    }
}
