/*
 * Hosts the app's single window: it switches between a linking page and a chats page, owns the
 * tray icon, and holds the current ChatEngine. When the root loads, it creates the tray and tries
 * to restore an engine. A restored or newly signed-in engine gets auth-loss watching and periodic
 * session renewal; with no engine, the link page is shown. Activation, visibility and presenter
 * changes feed a presence flag into the engine. Closing either hides to the tray or quits, and
 * quitting disposes the engine, tray and notifier before exiting.
 */
using CommunityToolkit.Mvvm.Input;
using H.NotifyIcon;
using BrimeVex.Windows.Services;
using BrimeVex.Windows.Views;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace BrimeVex.Windows;

public sealed partial class MainWindow : Window
{
    /// <summary>
    /// Stays null until the root has loaded and CreateTray runs.
    /// </summary>
    private TaskbarIcon? _tray;
    /// <summary>
    /// QuitAsync sets this before calling Close, so the Closing handler lets that final close go
    /// through instead of cancelling it again.
    /// </summary>
    private bool _quitting;
    /// <summary>
    /// Makes the "still running" notice appear at most once per window, and only once an engine
    /// exists.
    /// </summary>
    private bool _toldAboutTray;

    internal ChatEngine? Engine { get; private set; }

    public bool IsFocused { get; private set; }

    public MainWindow()
    {
        InitializeComponent();
        AppWindow.SetIcon(System.IO.Path.Combine(System.AppContext.BaseDirectory, "Assets", "BrimeVex.ico"));
        AppWindow.Resize(new global::Windows.Graphics.SizeInt32(1200, 800));
        AppWindow.TitleBar.PreferredTheme = Microsoft.UI.Windowing.TitleBarTheme.UseDefaultAppMode;
        if (AppWindow.Presenter is OverlappedPresenter presenter)
        {
            presenter.PreferredMinimumWidth = 720;
            presenter.PreferredMinimumHeight = 500;
        }

        Activated += (_, e) =>
        {
            // Every activation state except Deactivated counts as focused.
            IsFocused = e.WindowActivationState != WindowActivationState.Deactivated;
            UpdatePresence();
            if (IsFocused) (Nav.Content as ChatsPage)?.WindowFocused();
        };

        // Closing the window minimizes to the system tray unless close-to-tray is turned off.
        AppWindow.Closing += (window, e) =>
        {
            if (_quitting) return;
            // The close is cancelled on both paths; the window only truly closes from QuitAsync
            // once _quitting is set.
            e.Cancel = true;
            if (!CloseToTray)
            {
                _ = QuitAsync();
                return;
            }
            AppWindow.Hide();
            IsFocused = false;
            UpdatePresence();
            if (!_toldAboutTray && Engine != null)
            {
                _toldAboutTray = true;
                Notifier.Show("", L.T("BrimeVex is still running"), L.T("You'll get notifications for new messages. Right-click the tray icon to quit."), false);
            }
        };

        // Register before ChatEngine.RestoreAsync — engine init can take a
        // while and a notification click during that window would otherwise
        // find no handler.
        Notifier.Register();
        MediaCache.CleanOld();
        ChatEngine.CleanLeftovers();
        // The handler is marshalled onto the UI dispatcher before touching the window. The
        // "app-update" id restarts for an update, and an empty room id only shows the window.
        Notifier.Opened += roomId => DispatcherQueue.TryEnqueue(() =>
        {
            if (roomId == "app-update")
            {
                AppUpdates.RestartNow();
                return;
            }
            ShowFromTray();
            if (Nav.Content is ChatsPage page && roomId.Length > 0) page.OpenRoom(roomId);
        });

        // The tray and the engine restore both wait until the root content has loaded.
        Root.Loaded += async (_, _) =>
        {
            CreateTray();
            await StartAsync();
        };
    }

    private void CreateTray()
    {
        var menu = new MenuFlyout();
        var openItem = new MenuFlyoutItem { Text = L.T("Open BrimeVex"), Command = new RelayCommand(ShowFromTray) };
        var startItem = new ToggleMenuFlyoutItem { Text = L.T("Start with Windows"), IsChecked = StartWithWindows.IsOn };
        startItem.Click += (_, _) => StartWithWindows.Set(startItem.IsChecked);
        var quitItem = new MenuFlyoutItem { Text = L.T("Quit"), Command = new AsyncRelayCommand(QuitAsync) };
        menu.Items.Add(openItem);
        menu.Items.Add(startItem);
        menu.Items.Add(new MenuFlyoutSeparator());
        menu.Items.Add(quitItem);

        _tray = new TaskbarIcon
        {
            ToolTipText = "BrimeVex",
            Icon = new System.Drawing.Icon(System.IO.Path.Combine(System.AppContext.BaseDirectory, "Assets", "BrimeVex.ico")),
            ContextFlyout = menu,
            LeftClickCommand = new RelayCommand(ShowFromTray),
            NoLeftClickDelay = true,
            ContextMenuMode = H.NotifyIcon.ContextMenuMode.ActiveWindow,
        };
        _tray.ForceCreate(enablesEfficiencyMode: true);
    }

    /// <summary>
    /// Show alone leaves a minimized window minimized, so Restore is needed before Activate brings
    /// it forward.
    /// </summary>
    public void ShowFromTray()
    {
        AppWindow.Show();
        if (AppWindow.Presenter is OverlappedPresenter presenter &&
            presenter.State == OverlappedPresenterState.Minimized)
        {
            presenter.Restore();
        }
        Activate();
    }

    internal static bool CloseToTray
    {
        // A missing file, or any content other than "0", counts as on, so closing hides to the
        // tray by default.
        get => Services.DevicePrefs.Read("close-to-tray.txt")?.Trim() != "0";
        set => Services.DevicePrefs.Write("close-to-tray.txt", value ? "1" : "0");
    }

    private async Task QuitAsync()
    {
        // Set first so the Close call below passes through the Closing handler.
        _quitting = true;
        if (Engine != null) await Engine.DisposeAsync();
        _tray?.Dispose();
        Notifier.Unregister();
        Close();
        Application.Current.Exit();
    }

    private async Task StartAsync()
    {
        try
        {
            // Not awaited, so it runs alongside the restore.
            AccountsApi.RetryPendingRevokesAsync();
            Engine = await ChatEngine.RestoreAsync();
            if (Engine != null)
            {
                WatchAuth(Engine);
                StartSessionRenewal(Engine);
            }
        }
        catch (Exception e)
        {
            Log.Write($"Restore failed: {e.Message}");
            // A failed restore is handled like having no saved session, and the link page is
            // shown.
            Engine = null;
        }
        Starting.Visibility = Visibility.Collapsed;
        AppWindow.Changed += (_, args) =>
        {
            if (args.DidVisibilityChange || args.DidPresenterChange) UpdatePresence();
        };
        if (Engine == null) ShowLink();
        else
        {
            ShowChats();
            UpdatePresence();
        }
    }

    private void UpdatePresence()
    {
        // Presence is active only while the window is visible and not minimized; hidden to the
        // tray gives false even if the window still had focus.
        var active = AppWindow.IsVisible
            && AppWindow.Presenter is not OverlappedPresenter { State: OverlappedPresenterState.Minimized };
        Engine?.Presence.Set(active);
    }

    public void ShowLink() => Nav.Navigate(typeof(LinkPage));
    public void ShowChats() => Nav.Navigate(typeof(ChatsPage));

    internal void SignedIn(ChatEngine engine)
    {
        Engine = engine;
        WatchAuth(engine);
        StartSessionRenewal(engine);
        UpdatePresence();
        // Signing in turns start-with-Windows on if it was off and ticks the tray toggle to match.
        if (!StartWithWindows.IsOn)
        {
            StartWithWindows.Set(true);
            if (_tray?.ContextFlyout is MenuFlyout menu)
                foreach (var item in menu.Items.OfType<ToggleMenuFlyoutItem>()) item.IsChecked = true;
        }
        ShowChats();
    }

    // Auth may already have been lost before the handler was attached, so
    // the flag is checked as well as the event.
    private void WatchAuth(ChatEngine engine)
    {
        // The Engine == engine check ignores loss events from an engine that has since been
        // replaced or signed out.
        engine.AuthLost += () => DispatcherQueue.TryEnqueue(async () =>
        {
            if (Engine == engine) await SignOutAsync();
        });
        if (engine.IsAuthLost) DispatcherQueue.TryEnqueue(async () =>
        {
            if (Engine == engine) await SignOutAsync();
        });
    }

    // Renews the session right away and then every 24 hours until cancelled.
    private CancellationTokenSource? _renewal;

    private void StartSessionRenewal(ChatEngine engine)
    {
        // Cancels any earlier renewal loop so only one runs at a time.
        _renewal?.Cancel();
        var cts = _renewal = new CancellationTokenSource();
        // The device id and access token are captured once, so every renewal in this loop sends
        // the values from when it started.
        var deviceId = engine.Client.DeviceId();
        var matrixAccessToken = engine.Client.Session().AccessToken;
        _ = Task.Run(async () =>
        {
            try
            {
                using var timer = new PeriodicTimer(TimeSpan.FromHours(24));
                // Cancellation during the request or the wait surfaces as
                // OperationCanceledException, which ends the loop quietly.
                do
                {
                    await AccountsApi.RenewSessionAsync(deviceId, matrixAccessToken, cts.Token);
                } while (await timer.WaitForNextTickAsync(cts.Token));
            }
            catch (OperationCanceledException) { }
        });
    }

    public async Task SignOutAsync()
    {
        var engine = Engine;
        if (engine == null) return;
        // Clearing Engine first makes repeat calls, and any pending auth-loss callbacks, return
        // early.
        Engine = null;
        _renewal?.Cancel();
        Notifier.Reply = null;
        CallWindow.CloseAll();
        IncomingCallWindow.CloseAll();
        ShowLink();
        Nav.BackStack.Clear();
        StartWithWindows.Set(false);
        // The UI has already switched to the link page, so a failed engine sign-out is only
        // logged.
        try { await engine.SignOutAsync(); }
        catch (Exception e)
        {
            Log.Write($"Sign out failed: {e.Message}");
        }
    }
}
