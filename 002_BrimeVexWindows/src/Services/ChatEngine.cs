using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using uniffi.matrix_sdk_common;
using uniffi.matrix_sdk_crypto;
using uniffi.matrix_sdk_ffi;
using Action = System.Action;

namespace BrimeVex.Windows.Services;

/// <summary>
/// Owns one signed-in account. It holds the client, its sync service and the native handles that
/// must stay alive while the engine is in use.
/// </summary>
internal sealed class ChatEngine : IAsyncDisposable
{
    private const string SessionFile = "session";
    private const string StoreKeyFile = "store-key";
    private const string SearchKeyPrefix = "search-index-";

    public Client Client { get; }
    public SyncService Sync { get; private set; } = null!;
    public RoomListService RoomList => Sync.RoomListService();
    public string UserId { get; }
    public bool SearchIndexOn { get; private set; }

    public ServerApi Api { get; }
    public Privacy Privacy { get; }
    public Retention Retention { get; }
    public Presence Presence { get; }

    private readonly List<object> _keep = new();   // keeps native handles alive
    private bool _authLost;
    private volatile bool _stopping;
    public event Action<SyncServiceState>? SyncStateChanged;
    public event Action? AuthLost;          // the server rejected our token: sign out
    public bool IsAuthLost => _authLost;
    private string? _subscribedRoom;
    private readonly string _storeUserId;   // the id the account folder was keyed by at sign-in

    private ChatEngine(Client client, string userId, string storeUserId)
    {
        Client = client; UserId = userId; _storeUserId = storeUserId;
        Api = new ServerApi(client);
        Privacy = new Privacy(Api); Presence = new Presence(Api); Retention = new Retention(Api);
    }

    // --- Plumbing --------------------------------------------------------

    // The store type is keyed by a hash of the account id, so two accounts can
    // never share one rusqlite instance. Hashing keeps the folder name short and
    // filesystem-safe no matter what the server put in the user id.
    private static string UserDir(string userId) => Path.Combine(
        AppConfig.DataDir, "accounts",
        System.Convert.ToHexStringLower(SHA256.HashData(Encoding.UTF8.GetBytes(userId))).Substring(0, 16));
    /// <summary>
    /// For example, a folder named "0123abcd0123abcd" gives "store-key-0123abcd0123abcd". Each
    /// account has its own key entry.
    /// </summary>
    private static string KeyName(string dir) => StoreKeyFile + '-' + Path.GetFileName(dir);

    // Removes per-account folders nothing can reach any more (a sign-in that
    // never finished, or whose removal lost a race against database handles
    // still being closed).
    public static void CleanLeftovers()
    {
        try
        {
            string accounts = Path.Combine(AppConfig.DataDir, "accounts");
            // WebView profiles from accounts removed before the per-account scheme
            // (one shared folder, whose cookies could outlive the account).
            if (SecureStore.Load(SessionFile) is null)
                TryDeleteDir(Path.Combine(AppConfig.DataDir, "webview"));
            // A folder whose store key is gone can never be opened again, so it is removed.
            if (Directory.Exists(accounts))
                foreach (string dir in Directory.GetDirectories(accounts))
                    if (SecureStore.Load(KeyName(dir)) is null)
                        TryDeleteDir(dir);
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException)
        {
            Log.Write("Cleaning old account folders failed: " + e.Message);
        }
    }

    private static bool TryDeleteDir(string dir)
    {
        for (int tries = 0; tries < 5; tries++)
        {
            try
            {
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
                return true;
            }
            catch (Exception e) when (e is IOException or UnauthorizedAccessException)
            {
                // Five tries 200 ms apart give about one second for late handle closes before the
                // delete gives up.
                Thread.Sleep(200);   // SQLite may have just closed its last handle
            }
        }
        // True only if the folder is gone. A false result leaves it for CleanLeftovers at next
        // start.
        return !Directory.Exists(dir);
    }

    // The homeserver builds its user ids as "{localpart}:{accounts domain}"
    // ("admin:example.com"), which is not a valid Matrix server name, so the SDK's
    // user-id client builder rejects them. Build with no user id (passphrase-keyed
    // store, supported: userId() coming back empty is how the next step decides a
    // login happened) and hand over the discovered server as-is.
    //
    // The encrypted search index (es-compact) is on where the SDK build supports it
    // (the es profile: Windows, desktop Linux, Android); the baseline build opens
    // normally without it (chats show as offline placeholders until old messages
    // have been read once).
    private static async Task<(Client Client, bool SearchIndex)> BuildAsync(string homeserverUrl, string userId)
    {
        string dir = UserDir(userId);
        string data = Path.Combine(dir, "data"), cache = Path.Combine(dir, "cache");
        Directory.CreateDirectory(data); Directory.CreateDirectory(cache);
        // The key comes from SecureStore by name. A missing key makes the existing store
        // unreadable.
        byte[] key = SecureStore.KeyFor(KeyName(dir));

        ClientBuilder Plain() => new ClientBuilder()
            .HomeserverUrl(homeserverUrl)
            .SlidingSyncVersionBuilder(SlidingSyncVersionBuilder.Native)
            .AutoEnableCrossSigning(true)
            .RoomKeyRecipientStrategy(CollectStrategy.IdentityBasedStrategy)
            .UserAgent($"BrimeVex-Windows/{typeof(ChatEngine).Assembly.GetName().Version}")
            .SqliteStore(SqliteStoreBuilder.New(data, cache)
                // Bound to this account's folder: a stolen DB is useless, and an
                // old install's key entry can never open a newer store.
                .Key(key));

        try
        {
            string searchDir = Path.Combine(dir, "search");
            Directory.CreateDirectory(searchDir);
            // The search key is passed as lowercase hex text of the stored key bytes.
            string searchKey = Convert.ToHexStringLower(
                SecureStore.KeyFor(SearchKeyPrefix + Path.GetFileName(dir)));
            var client = await Plain()
                .WithSearchIndexStore(searchDir, searchKey)
                .Build();
            return (client, true);
        }
        catch (Exception e)
        {
            Log.Write("Search index unavailable; chats open without search: " + e.Message);
            // The search folder created above is left in place. A later build may still use it.
            var client = await Plain().Build();
            return (client, false);
        }
    }

    public static async Task<ChatEngine> SignInAsync(string homeserverUrl, string userId, string jwt, string? recoveryKey)
    {
        // Whatever is in this account's folder at sign-in (keys, index) is never
        // reused behind a new token: the verified device becomes ANOTHER device in
        // the same account state. That prefers a lost cross-signing advantage and
        // the query error it causes over a fork, but it only goes that far if the
        // server lets the same device id in twice. Local data first, best effort:
        // if the index is still open the new session runs without search.
        string old = UserDir(userId);
        // The key entries go before the folder. If the delete then fails, whatever stays behind
        // has no key and is removed as a leftover at next start.
        SecureStore.Delete(KeyName(old)); SecureStore.Delete(SearchKeyPrefix + Path.GetFileName(old));
        if (!TryDeleteDir(old))
            throw new IOException("The old account folder is still in use: close other BrimeVex windows and try again.");
        var (client, searchIndex) = await BuildAsync(homeserverUrl, userId);

        ChatEngine? engine = null;
        try
        {
            await client.CustomLoginWithJwt(jwt, "BrimeVex for Windows", null);
            // The id comes from the client after login, not from the caller's userId. The folder
            // was picked from the caller's userId, so that id is kept for restore and sign-out.
            engine = new ChatEngine(client, client.UserId(), userId) { SearchIndexOn = searchIndex };
            await engine.StartSyncAsync();
            // The session is saved only after sync has started. A failure before this point leaves
            // no saved session for RestoreAsync to pick up.
            engine.SaveSession();
        }
        catch (Exception e)
        {
            // Half a sign-in (a token held by a store we are about to discard, or a
            // store that never finished building) is worse than none.
            Log.Write("Signing in failed; removing what it created: " + e.Message);
            // Here old is the same folder BuildAsync just created, so the abandon also removes the
            // new stores.
            await AbandonAsync(client, engine, old);
            throw;
        }

        // The key recovers the whole backup into this new device. A secret that no
        // longer matches the server is logged and ignored: sign-in must not fail
        // just because backup was reset since.
        if (recoveryKey != null)
        {
            try { await client.Encryption().Recover(recoveryKey); }
            catch (Exception e) { Log.Write("Backup restore failed (this computer stays unconfirmed): " + e.Message); }
        }
        else
            Log.Write("No recovery key from the phone: this computer stays unconfirmed (no new messages until linked again)");
        return engine;
    }

    // The dispose-retry-delete dance every exit path needs before its stores
    // may be pulled out from under them (failed sign-in, removed account), plus
    // dropping the server-side device when the session is still there to do it.
    private static async Task AbandonAsync(Client client, ChatEngine? engine, string dir)
    {
        if (engine != null)
        {
            engine._stopping = true;
            // Sync is still unassigned if StartSyncAsync failed early. The resulting exception is
            // swallowed along with any stop error.
            try { await engine.Sync.Stop(); } catch (Exception) { }   // may not have started
        }
        try { await client.Logout(); } catch { }   // server-side device (was never there if sign-in failed before login)
        // All three entries are deleted, even when sign-in never got as far as saving a session.
        SecureStore.Delete(SessionFile); SecureStore.Delete(KeyName(dir)); SecureStore.Delete(SearchKeyPrefix + Path.GetFileName(dir));
        engine?._keep.Clear();
        // Sync is disposed before the client that owns it. Errors are ignored because the folder
        // is deleted anyway.
        try { engine?.Sync.Dispose(); client.Dispose(); } catch (Exception) { }
        // Finalizers of the dropped native handles close the SQLite files. They must run before
        // the folder is deleted, or the delete fails on open files.
        GC.Collect(); GC.WaitForPendingFinalizers();
        await Task.Run(() => TryDeleteDir(dir));
    }

    // Restore a persisted session without prompting. Null when nothing is saved.
    public static async Task<ChatEngine?> RestoreAsync()
    {
        byte[]? data = SecureStore.Load(SessionFile);
        if (data is null) return null;
        var s = JsonSerializer.Deserialize<SavedSession>(data);
        // A JSON null yields no session. Malformed JSON throws to the caller instead.
        if (s is null) return null;

        // Sessions saved before the folder's id was recorded were keyed by the session's id.
        string storeUserId = s.StoreUserId ?? s.UserId;
        var (client, searchIndex) = await BuildAsync(s.HomeserverUrl, storeUserId);
        await client.RestoreSession(new Session(
            s.AccessToken, s.RefreshToken, s.UserId, s.DeviceId, s.HomeserverUrl, s.OauthData,
            (SlidingSyncVersion)s.SlidingSyncVersion));
        var engine = new ChatEngine(client, s.UserId, storeUserId) { SearchIndexOn = searchIndex };
        await engine.StartSyncAsync();
        return engine;
    }

    private sealed record SavedSession(string AccessToken, string RefreshToken, string UserId,
        string DeviceId, string HomeserverUrl, string OauthData, int SlidingSyncVersion, string? StoreUserId = null);

    // Whether this device counts as confirmed. Read failures count as confirmed:
    // a flag after a network hiccup would be worse than a delayed one.
    public async Task<bool> DeviceConfirmedAsync()
    {
        // Any state other than Unverified, Unknown included, counts as confirmed without asking
        // the server.
        if (Client.Encryption().VerificationState() != VerificationState.Unverified) return true;
        // A missing own identity counts as unconfirmed. Only a thrown error counts as confirmed.
        try { return (await Client.Encryption().UserIdentity(UserId, false))?.IsVerified() ?? false; }
        catch (Exception) { return true; }
    }

    // Own-identity verification state changes (including clearing an earlier false
    // verdict), for as long as the engine lives. The handle joins _keep.
    public void WatchDeviceConfirmed(Action changed) =>
        _keep.Add(Client.Encryption().VerificationStateListener(new VerificationWatch(changed)));

    /// <summary>
    /// Ignores the state value and only signals that it changed. Callers read the current state
    /// with DeviceConfirmedAsync.
    /// </summary>
    private sealed class VerificationWatch : VerificationStateListener
    {
        private readonly Action _changed;
        public VerificationWatch(Action changed) => _changed = changed;
        public void OnUpdate(VerificationState status) => _changed();
    }

    // --- session ---------------------------------------------------------

    private void SaveSession()
    {
        Session s = Client.Session();
        var saved = new SavedSession(
            s.AccessToken, s.RefreshToken, s.UserId, s.DeviceId, s.HomeserverUrl, s.OauthData,
            (int)s.SlidingSyncVersion, _storeUserId);
        SecureStore.Save(SessionFile, JsonSerializer.SerializeToUtf8Bytes(saved));
    }

    // --- sync ------------------------------------------------------------

    private sealed class AuthDelegate : ClientDelegate
    {
        private readonly ChatEngine _engine;
        public AuthDelegate(ChatEngine engine) => _engine = engine;
        public void DidReceiveAuthError(bool isSoftLogout)
        {
            try
            {
                // A soft logout is left to the SDK. Only the first hard auth error raises
                // AuthLost, so repeated errors from parallel requests sign out once.
                if (isSoftLogout || _engine._authLost) return;
                _engine._authLost = true;
                Log.Write("The server no longer accepts this device; signing out here.");
                _engine.AuthLost?.Invoke();
            }
            catch (Exception e) { Log.Write("Auth error handler failed: " + e.Message); }
        }
        public void OnBackgroundTaskErrorReport(string taskName, BackgroundTaskFailureReason error) { }
    }

    private async Task StartSyncAsync()
    {
        TaskHandle? handle = Client.SetDelegate(new AuthDelegate(this));
        // The delegate handle is kept only when one is returned. Dropping it could end the auth
        // callbacks.
        if (handle is not null) _keep.Add(handle);
        Sync = await Client.SyncService().WithOfflineMode().Finish();

        // Restart with backoff after Terminated or Error, unless the engine is
        // stopping. Never on Running (that would be us success-looping).
        _keep.Add(Sync.State(new SyncObserver(this)));
        // The observer is registered before Start so that the first state change is not missed.
        Sync.Start();
    }

    private sealed class SyncObserver : SyncServiceStateObserver
    {
        private readonly ChatEngine _engine;
        private int _delayMs = 1000;
        public SyncObserver(ChatEngine engine) => _engine = engine;
        public void OnUpdate(SyncServiceState state)
        {
            // Listeners hear every state, including ones that are about to be retried.
            _engine.SyncStateChanged?.Invoke(state);
            if (state == SyncServiceState.Running)
            {
                _delayMs = 1000;
                // Queues released from the last error state (spinning send
                // indicators otherwise stay forever, and the rooms that do not open
                // have no other way to get this nudge).
                _engine.Client.EnableAllSendQueues(true);
            }
            else if (state is SyncServiceState.Terminated or SyncServiceState.Error)
            {
                int delay = _delayMs;
                // The wait is read before doubling, so retries wait 1 s, 2 s, 4 s, 8 s, 16 s and
                // then 30 s each time after that. Running resets it to 1 s.
                _delayMs = Math.Min(_delayMs * 2, 30000);
                // The delay still doubles while stopping. That does no harm, because no restart is
                // scheduled.
                if (_engine._stopping) return;
                // Stopping is checked again after the wait, because sign-out or disposal can begin
                // during the delay. Without this check, a stopped or disposed Sync would be
                // started again.
                _ = Task.Delay(delay).ContinueWith(_ => { if (!_engine._stopping) _engine.Sync.Start(); });
            }
        }
    }

    public Task SubscribeRoomAsync(string roomId)
    {
        _subscribedRoom = roomId;
        // Only one room is subscribed at a time. Setting the list replaces any earlier
        // subscription.
        return RoomList.SetRoomSubscriptions(new[] { roomId });
    }
    public async Task UnsubscribeRoomAsync(string roomId)
    {
        // A late unsubscribe for a room that was already replaced is ignored, so the newer
        // subscription stays.
        if (_subscribedRoom != roomId) return;
        _subscribedRoom = null;
        await RoomList.SetRoomSubscriptions(Array.Empty<string>());
    }

    public void Keep(object handle) => _keep.Add(handle);

    // --- sign out --------------------------------------------------------

    public async Task SignOutAsync()
    {
        _stopping = true;   // sign-out leaves the app for good: no restart loop
        await Presence.StopAsync();   // ping loop and watched presences stop first
        try { await Sync.Stop(); await Client.Logout(); } catch { /* best effort */ }
        // The session entry goes right after logout, so an error further down cannot leave a
        // restorable session.
        SecureStore.Delete(SessionFile);
        await AccountsApi.RevokeTokenAsync();   // server-side logout of the accounts token
        AccountsApi.DeleteToken();
        string dir = UserDir(_storeUserId);
        SecureStore.Delete(KeyName(dir));   // its store key with it: a DB left behind is unreadable forever
        SecureStore.Delete(SearchKeyPrefix + Path.GetFileName(dir));
        DeviceFiles.DeleteLegacy(UserId);   // old single-account copies
        _keep.Clear();   // drop our strong refs; disposal fires the finalizers that close databases
        // Release the client BEFORE deleting anything: its rusqlite databases must be closed.
        // (Disposing while the app is still using the client throws; everything is discarded
        // right after, so releasing it is always fine at this point.)
        try { Sync.Dispose(); Client.Dispose(); } catch (Exception e) { Log.Write("Releasing the client failed: " + e.Message); }
        GC.Collect(); GC.WaitForPendingFinalizers();
        if (!await Task.Run(() => TryDeleteDir(dir)))
            Log.Write("Account folder still in use; removed at next start.");
        MediaCache.CleanOld();
        MediaCache.Clear();
        Notifier.ClearAll();
        BrimeVex.Windows.Models.Wallpapers.Clear();
        Log.Clear();   // a fresh install must not open onto old diagnostics
        // WebView2 keeps its profile (HTTP cookies included) open for the window's
        // whole life; if this fails, the folder is deleted at next start instead.
        await Task.Run(() => TryDeleteDir(Path.Combine(AppConfig.DataDir, "webview")));
    }

    /// <summary>
    /// Stops sync and presence but keeps the saved session, keys and files, so the next start can
    /// restore.
    /// </summary>
    public async ValueTask DisposeAsync()
    {
        _stopping = true;
        await Presence.StopAsync();
        try { await Sync.Stop(); } catch { }
        _keep.Clear();
    }
}
