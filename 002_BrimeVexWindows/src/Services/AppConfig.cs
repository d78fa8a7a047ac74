namespace BrimeVex.Windows.Services;

/// <summary>
/// Runtime configuration, read from environment variables so a portable build stays portable:
/// <c>BRIMEVEX_ACCOUNTS_URL</c> selects the accounts endpoint (default: the live one), and
/// <c>BRIMEVEX_DATA_DIR</c> overrides where the profile is stored. Overriding the accounts
/// endpoint makes the app a development build, whose data lives in a separate directory.
/// </summary>
public static class AppConfig
{
    public const string DeviceName = "BrimeVex for Windows";

    public static string AccountsUrl { get; } =
        (Environment.GetEnvironmentVariable("BRIMEVEX_ACCOUNTS_URL")
         ?? "https://chat.example/api").TrimEnd('/');

    /// <summary>True when the accounts endpoint is overridden.</summary>
    public static bool IsDevelopment =>
        Environment.GetEnvironmentVariable("BRIMEVEX_ACCOUNTS_URL") is not null;

    /// <summary>
    /// An explicit BRIMEVEX_DATA_DIR is used as given, even in a development build; only the
    /// default path depends on IsDevelopment.
    /// </summary>
    public static string DataDir { get; } =
        Environment.GetEnvironmentVariable("BRIMEVEX_DATA_DIR")
        ?? Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            IsDevelopment ? "BrimeVex-dev" : "BrimeVex");
}

/// <summary>
/// Application updates from Velopack's feed at <see cref="FeedUrl"/>. A minute after start and
/// then every six hours the updater checks the feed, downloads an update when one exists, and
/// tells the user about a ready update through a notification. The update is applied at the next
/// start, or right away when the user asks to restart.
/// </summary>
public static class AppUpdates
{
    public const string FeedUrl = "https://chat.example/download/windows";

    /// <summary>The notification group the update toast uses (for WithGroup and removal).</summary>
    public const string ToastId = "app-update";

    public enum State { NotInstalled, UpToDate, Ready, Failed }

    /// <summary>
    /// One manual check-and-prepare pass, for the Settings "check for updates" button: downloads a
    /// found update and reports the outcome.
    /// </summary>
    public static async Task<(State State, string? Version)> CheckNowAsync()
    {
        try
        {
            var mgr = new Velopack.UpdateManager(FeedUrl);
            // A build run from a plain folder is not installed through Velopack, so there is
            // nothing to update.
            if (!mgr.IsInstalled) return (State.NotInstalled, null);

            // An update downloaded earlier is reported as Ready without contacting the feed again.
            if (mgr.UpdatePendingRestart is { } pending)
                return (State.Ready, pending.Version.ToString());

            var update = await mgr.CheckForUpdatesAsync();
            if (update is null) return (State.UpToDate, null);

            await mgr.DownloadUpdatesAsync(update);
            return (State.Ready, update.TargetFullRelease.Version.ToString());
        }
        catch (Exception ex)
        {
            // Failures come back as Failed instead of being thrown, so the Settings button never
            // has to catch.
            Log.Write("Update check failed: " + ex.Message);
            return (State.Failed, null);
        }
    }

    private static string? _told;

    private static void TellReady(string version)
    {
        // The same version toasts only once per process; a newer version found later shows a new
        // toast.
        if (_told == version) return;                 // one toast per version, across checks
        _told = version;
        Notifier.Show(ToastId,
            L.T("BrimeVex update ready"),
            L.T("Version {n} is ready. Click here to restart BrimeVex and finish updating.", ("n", version)),
            canReply: false);
    }

    /// <summary>
    /// The user asked to install now: apply the pending update, if any, and restart.
    /// </summary>
    public static void RestartNow()
    {
        var mgr = new Velopack.UpdateManager(FeedUrl);
        // With no pending update this does nothing and the app keeps running without a restart.
        if (mgr.UpdatePendingRestart is { } pending)
            mgr.ApplyUpdatesAndRestart(pending);
    }

    // --- internals --------------------------------------------------------

    private static int _started;

    /// <summary>
    /// Begins the update schedule: the first check a minute after startup and a recurring check
    /// every six hours. Idempotent; call once at app start. Handles its own failures — an update
    /// problem must never touch the app.
    /// </summary>
    public static void Start()
    {
        // Exchange makes the start atomic, so only the first caller, even among concurrent ones,
        // launches the loop and later calls return at once.
        if (Interlocked.Exchange(ref _started, 1) == 1) return;
        _ = Task.Run(async () =>
        {
            await Task.Delay(TimeSpan.FromMinutes(1));   // let startup settle
            for (; ; )
            {
                // CheckOnceAsync catches every exception itself, so a failed check never ends the
                // loop and the next try comes six hours later.
                await CheckOnceAsync();
                await Task.Delay(TimeSpan.FromHours(6));
            }
        });
    }

    private static async Task CheckOnceAsync()
    {
        try
        {
            var mgr = new Velopack.UpdateManager(FeedUrl);
            // Returns quietly here because the background schedule reports nothing when there is
            // no installation.
            if (!mgr.IsInstalled) return;                     // running from a folder, not installed

            if (mgr.UpdatePendingRestart is { } pending)
            {
                TellReady(pending.Version.ToString()); // prepared in an earlier run, waiting to be installed
                return;
            }

            var update = await mgr.CheckForUpdatesAsync();
            if (update is null) return;                        // already on the newest

            await mgr.DownloadUpdatesAsync(update);
            // The download only stages the update; the running version stays until a restart.
            Log.Write($"Update {update.TargetFullRelease.Version} downloaded; it is applied at the next start");
            TellReady(update.TargetFullRelease.Version.ToString());
        }
        catch (Exception ex)
        {
            Log.Write("Update check failed: " + ex.Message);
        }
    }
}

/// <summary>
/// A file prepared for sending: its kind, MIME type and size, the image dimensions, an optional
/// duration and an optional thumbnail with its dimensions.
/// </summary>
internal sealed record PreparedFile(
    Models.MediaKind Kind,
    string Mime,
    ulong Size,
    ulong Width,
    ulong Height,
    TimeSpan? Duration,
    byte[]? Thumbnail,
    ulong ThumbWidth,
    ulong ThumbHeight);
