using Microsoft.Windows.AppLifecycle;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using System.Security.Cryptography;
using System.Text;
using BrimeVex.Windows.Services;
using Velopack;

namespace BrimeVex.Windows;

public static class Program
{
    // Single-instance key derived from the data directory: the first 12
    // lowercase hex characters of its SHA-256 hash.
    private static string AppKey() =>
        "BrimeVex-" + Convert.ToHexStringLower(
            SHA256.HashData(Encoding.UTF8.GetBytes(AppConfig.DataDir.ToLowerInvariant())))[..12];

    [STAThread]
    static int Main(string[] args)
    {
        // Velopack must run first, because install and update hooks may exit the process before
        // any UI starts.
        VelopackApp.Build().Run();
        WinRT.ComWrappersSupport.InitializeComWrappers();
        L.Init();

        // Keep WebView2's user data inside this instance's data directory so
        // separate copies of the app don't share one profile.
        Environment.SetEnvironmentVariable("WEBVIEW2_USER_DATA_FOLDER",
            System.IO.Path.Combine(AppConfig.DataDir, "webview"));

        // The dataDir is the account slot's real identity (session + room
        // caches), so the guard follows it: a second instance of the same
        // slot hands its activation to the first and exits, while a launch
        // from another folder gets its own process and its own tray.
        var key = AppInstance.FindOrRegisterForKey(AppKey());
        if (!key.IsCurrent)
        {
            // The call blocks until the redirect has been handed over, since the process exits
            // immediately after.
            key.RedirectActivationToAsync(AppInstance.GetCurrent().GetActivatedEventArgs()).AsTask().Wait();
            return 0;
        }
        // Redirected activations bring the existing window forward.
        key.Activated += (_, _) => App.Window?.DispatcherQueue.TryEnqueue(
            () => App.Window.ShowFromTray());

        Application.Start(p =>
        {
            // Installing the dispatcher context makes awaits in UI code resume on the UI thread.
            SynchronizationContext.SetSynchronizationContext(
                new DispatcherQueueSynchronizationContext(DispatcherQueue.GetForCurrentThread()));
            _ = new App();
        });
        return 0;
    }
}
