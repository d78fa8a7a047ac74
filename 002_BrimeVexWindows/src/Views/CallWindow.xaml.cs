/*
 * Hosts one call in its own window. The call page runs in a WebView2 control, and this class
 * relays widget API messages between that page and a Matrix SDK widget driver. StartAsync keeps to
 * one window per room. RunAsync builds the widget settings and driver, starts the driver in the
 * background, then navigates and loops on the driver handle, posting each rewritten message into
 * the page. Page messages go through OnPageMessage, which handles hangups, lets CallBridge answer
 * some locally and sends the rest to the driver. HangUpAsync, CloseSoon and Stop share the
 * _hangingUp and _closed flags, which let the window close and end the receive loop.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.Web.WebView2.Core;
using BrimeVex.Windows.Services;
using uniffi.matrix_sdk;
using uniffi.matrix_sdk_base;
using uniffi.matrix_sdk_ffi;

namespace BrimeVex.Windows.Views;

/// <summary>
/// An Element Call session, running the call page in WebView2.
/// The app talks to the page over postMessage and relays its widget API messages
/// to and from the SDK widget driver.
/// </summary>
internal sealed class CallWindow : Window
{
    /// <summary>
    /// IsCallPage compares against this prefix ordinally, so navigations and web messages are
    /// accepted only from URLs that begin with exactly this text.
    /// </summary>
    private const string CallPrefix = "https://chat.example/call/";
    private const string CallOrigin = "https://chat.example"; // postMessage target: the page origin exactly

    /// <summary>
    /// Windows join this list in the constructor and leave it in Stop; StartAsync, IsOpenFor and
    /// CloseAll all read it to find the window for a room.
    /// </summary>
    private static readonly List<CallWindow> Open = new();

    private readonly WebView2 _web = new();
    private readonly ProgressRing _ring = new()
    {
        Width = 48,
        Height = 48,
        IsActive = true,
        HorizontalAlignment = HorizontalAlignment.Center,
        VerticalAlignment = VerticalAlignment.Center,
    };
    private readonly TextBlock _error = new()
    {
        Foreground = new SolidColorBrush(Microsoft.UI.Colors.White),
        FontSize = 17,
        TextWrapping = TextWrapping.Wrap,
        TextAlignment = TextAlignment.Center,
        HorizontalAlignment = HorizontalAlignment.Center,
        VerticalAlignment = VerticalAlignment.Center,
        Margin = new Thickness(24),
        Visibility = Visibility.Collapsed,
    };

    /// <summary>
    /// Driver and handle come from one MakeWidgetDriver call; the driver runs on a background task,
    /// the handle is read by the receive loop and written by OnPageMessage, and Stop disposes both.
    /// </summary>
    private WidgetDriver? _driver;
    private WidgetDriverHandle? _handle;
    /// <summary>
    /// Empty until RunAsync assigns it; HangUpAsync puts it in the hangup request.
    /// </summary>
    private string _widgetId = "";
    private bool _roomEncrypted;
    /// <summary>
    /// Set once a hangup is under way, from either side; the Closing handler then lets the window
    /// close instead of cancelling.
    /// </summary>
    private bool _hangingUp;
    /// <summary>
    /// Set just before any programmatic Close and again in Stop; it ends the receive loop and
    /// silences the driver's exit log.
    /// </summary>
    private bool _closed;
    /// <summary>
    /// Returned by CallLog.Start and called once in Stop with the elapsed milliseconds, then
    /// cleared.
    /// </summary>
    private Action<long>? _finishLog;
    private DateTime _startedAt;

    public string RoomId { get; }

    private CallWindow(string roomId, string title)
    {
        RoomId = roomId;
        Title = L.T("Call - {title}", ("title", title));

        var root = new Grid { Background = new SolidColorBrush(Microsoft.UI.Colors.Black) };
        root.Children.Add(_web);
        root.Children.Add(_ring);
        root.Children.Add(_error);
        Content = root;

        AppWindow.Resize(new global::Windows.Graphics.SizeInt32(1000, 700));
        AppWindow.SetIcon(System.IO.Path.Combine(AppContext.BaseDirectory, "Assets", "BrimeVex.ico"));
        // A user close is cancelled the first time so the page can hang up; HangUpAsync closes
        // again 2.5 s later, and by then _hangingUp lets it through.
        AppWindow.Closing += (sender, e) =>
        {
            if (_hangingUp || _closed) return; // user-triggered teardown, nothing to ask
            e.Cancel = true;
            _ = HangUpAsync();
        };
        Closed += (_, _) => Stop();
        Open.Add(this);
    }

    public static void CloseAll()
    {
        // A copy is iterated because each close runs Stop, which removes that window from Open.
        foreach (var w in Open.ToList())
        {
            // Set before Close so the Closing handler does not cancel and start a hangup.
            w._closed = true;
            w.Close();
        }
    }

    public static bool IsOpenFor(string roomId) => Open.Any(w => w.RoomId == roomId);

    /// <summary>Opens a call window for the room and joins. <paramref name="callLink"/>
    /// sends no call notification.</summary>
    public static async Task StartAsync(ChatEngine engine, Room room, string title,
        bool isDirect, bool voiceOnly, bool answer, bool callLink = false)
    {
        var existing = Open.FirstOrDefault(w => w.RoomId == room.Id());
        if (existing != null) { existing.Activate(); return; } // one stream per call: never two

        var window = new CallWindow(room.Id(), title);
        window.Activate();
        try
        {
            await window.RunAsync(engine, room, isDirect, voiceOnly, answer, callLink);
        }
        catch (Exception ex)
        {
            Log.Write($"Call failed: {ex}");
            // The window stays open on failure and swaps the spinner for the error text.
            window._ring.IsActive = false;
            window._ring.Visibility = Visibility.Collapsed;
            window._error.Text = L.T("The call couldn’t start. Check your connection and try again.");
            window._error.Visibility = Visibility.Visible;
        }
    }

    private async Task RunAsync(ChatEngine engine, Room room, bool isDirect, bool voiceOnly,
        bool answer, bool callLink)
    {
        // A call counts as ongoing when answering or when the room already has an active call;
        // this picks Join over Start intents.
        bool ongoing = answer || room.HasActiveRoomCall();
        // Local call timing log.
        _startedAt = DateTime.UtcNow;
        _finishLog = CallLog.Start(engine.UserId, room.Id(), ongoing, !voiceOnly);
        _roomEncrypted = await room.LatestEncryptionState() == EncryptionState.Encrypted;
        // For example, a voice-only direct chat with no active call gets StartCallDmVoice, while a
        // group room with an active call gets JoinExisting.
        var intent = isDirect
            ? (voiceOnly ? (ongoing ? Intent.JoinExistingDmVoice : Intent.StartCallDmVoice)
                         : (ongoing ? Intent.JoinExistingDm : Intent.StartCallDm))
            : (ongoing ? Intent.JoinExisting : Intent.StartCall);

        // The widget id is the UTC time in milliseconds as hex, for example 0x18f... in the id
        // "pelvebex-call-18f...". The same id is reused in hangup messages.
        _widgetId = $"pelvebex-call-{DateTimeOffset.UtcNow.ToUnixTimeMilliseconds():x}";
        var info = await room.RoomInfo();
        var props = new VirtualElementCallWidgetProperties(
            ElementCallUrl: "https://chat.example/call/index.html",
            WidgetId: _widgetId,
            Encryption: new EncryptionSystem.PerParticipantKeys());
        // The ring test uses <=, so a room whose joined count equals RingGroupsUpTo still rings.
        var config = new VirtualElementCallWidgetConfig(
            Intent: intent,
            SkipLobby: true,
            Header: HeaderStyle.AppBar,
            HideScreensharing: false,
            // Call links send no notification; direct chats and rooms of up to 16 members ring,
            // larger rooms only notify.
            SendNotificationType: callLink ? null
                : (isDirect || info.JoinedMembersCount <= CallBridge.RingGroupsUpTo ? NotificationType.Ring : NotificationType.Notification));
        var settings = MatrixSdkFfiMethods.NewVirtualElementCallWidget(props, config);

        // The page theme follows the application's requested theme, passed as "dark" or "light".
        bool dark = Application.Current.RequestedTheme == ApplicationTheme.Dark;
        var webviewUrl = await MatrixSdkFfiMethods.GenerateWebviewUrl(settings, room,
            new ClientProperties("com.elrevexlabs.pelvebex.chat", "en-US", dark ? "dark" : "light"));

        var pair = MatrixSdkFfiMethods.MakeWidgetDriver(settings);
        _driver = pair.Driver;
        _handle = pair.Handle;

        // Before navigating, or the page's first transport request would land before the
        // driver is running.
        var userId = engine.UserId;
        var deviceId = engine.Client.DeviceId();
        // Runs without being awaited; errors are logged only while the window is still open.
        _ = Task.Run(async () =>
        {
            try
            {
                await _driver.Run(room, new Capabilities(userId, deviceId));
            }
            catch (Exception ex)
            {
                if (!_closed) Log.Write("Call widget driver stopped: " + ex.Message);
            }
        });

        await _web.EnsureCoreWebView2Async();
        var core = _web.CoreWebView2;
        // Only microphone and camera requests from an https page on the call host at the default
        // port are allowed; every other permission is denied.
        core.PermissionRequested += (_, e) =>
            e.State = IsCallOrigin(e.Uri) &&
                      e.PermissionKind is CoreWebView2PermissionKind.Microphone
                          or CoreWebView2PermissionKind.Camera
                ? CoreWebView2PermissionState.Allow
                : CoreWebView2PermissionState.Deny;
        core.NavigationStarting += (_, e) =>
        {
            if (!IsCallPage(e.Uri)) e.Cancel = true; // call page only, never off-origin
        };
        // Nothing opens inside the WebView; https links go to the system browser and any other
        // scheme is dropped.
        core.NewWindowRequested += (sender, e) =>
        {
            e.Handled = true;
            if (Uri.TryCreate(e.Uri, UriKind.Absolute, out var u) &&
                u.Scheme == Uri.UriSchemeHttps)
                _ = global::Windows.System.Launcher.LaunchUriAsync(u);
        };
        core.Settings.AreDefaultContextMenusEnabled = false;
        core.Settings.AreDevToolsEnabled = false;

        // Forwards the page's widget API messages to the host through chrome.webview.
        await core.AddScriptToExecuteOnDocumentCreatedAsync(
            "window.addEventListener('message', function (e) {\r\n" +
            "  var d = e.data;\r\n" +
            "  if (d && ((d.response && d.api === 'toWidget') || (!d.response && d.api === 'fromWidget'))) {\r\n" +
            "    window.chrome.webview.postMessage(JSON.stringify(d));\r\n" +
            "  }\r\n" +
            "});");
        // This runs after every completed navigation, and the hook retries every 300 ms until the
        // page defines window.controls.
        core.NavigationCompleted += async (_, _) =>
        {
            _ring.IsActive = false;
            _ring.Visibility = Visibility.Collapsed;
            // The page's back button hangs up rather than navigating.
            await core.ExecuteScriptAsync(
                "(function hook() {\r\n  if (window.controls) {\r\n    window.controls.onBackButtonPressed = " +
                "function () { window.chrome.webview.postMessage(JSON.stringify({ pelvebex: 'back' })); };\r\n  } else setTimeout(hook, 300);\r\n})();");
        };
        // Messages from any source outside the call prefix are ignored.
        core.WebMessageReceived += (_, e) =>
        {
            if (IsCallPage(e.Source))
                OnPageMessage(e.TryGetWebMessageAsString());
        };

        core.Navigate(webviewUrl);

        // Recv returning null means the driver has finished. The second _closed check skips
        // posting into a WebView that Stop has already closed.
        while (!_closed)
        {
            var response = await _handle.Recv();
            if (response == null) break;
            // Each driver message is first marked for room encryption, then given the RTC
            // transports version, and only then posted to the page.
            var safe = CallBridge.AddRtcTransportsVersion(
                CallBridge.MarkToDeviceEncrypted(response, _roomEncrypted));
            if (_closed) break;
            await _web.CoreWebView2.ExecuteScriptAsync(
                $"window.postMessage({safe}, '{CallOrigin}');");
        }
    }

    /// <summary>
    /// The host is compared case-insensitively and the path is ignored, so any https page on that
    /// host at port 443 passes.
    /// </summary>
    private static bool IsCallOrigin(string uri) =>
        Uri.TryCreate(uri, UriKind.Absolute, out var u) &&
        u.Scheme == Uri.UriSchemeHttps &&
        string.Equals(u.Host, "chat.example", StringComparison.OrdinalIgnoreCase) &&
        u.IsDefaultPort;

    /// <summary>
    /// A null URI is treated as off-page.
    /// </summary>
    private static bool IsCallPage(string uri) =>
        uri != null && uri.StartsWith(CallPrefix, StringComparison.Ordinal);

    /// <summary>
    /// Handling order: the back signal, then widget hangup actions, then local answers, then the
    /// driver. Text that is not valid JSON skips the first two steps and goes on unchanged.
    /// </summary>
    private void OnPageMessage(string data)
    {
        try
        {
            var message = JsonNode.Parse(data) as JsonObject;
            // Hang up from the page: close the window.
            if (message is not null)
            {
                if ((string?)message["pelvebex"] == "back")
                {
                    _ = HangUpAsync();
                    return;
                }

                if ((string?)message["api"] == "fromWidget" && message["response"] == null)
                {
                    var hangupAction = (string?)message["action"];
                    if (hangupAction != null && CallBridge.HangupActions.Contains(hangupAction))
                    {
                        // The page has already hung up, so the window closes after CloseSoon's
                        // default 300 ms delay.
                        _hangingUp = true; // close without sending another hangup
                        _ = CloseSoon();
                        return;
                    }
                }
            }
        }
        catch (JsonException)
        {
        }

        // When CallBridge answers a request, the reply goes straight back to the page and the
        // driver never sees that request.
        var local = CallBridge.AnswerLocally(data);
        if (local != null)
        {
            _ = _web.CoreWebView2.ExecuteScriptAsync(
                $"window.postMessage({local}, '{CallOrigin}');");
            return;
        }
        try
        {
            // A send failure is logged and the message is dropped.
            _handle?.Send(data);
        }
        catch (Exception ex)
        {
            Log.Write("Call message not sent: " + ex.Message);
        }
    }

    /// <summary>
    /// Repeated calls return at once. The page gets an im.vector.hangup request with a time-based
    /// request id. If the WebView never initialized, nothing is posted, but the window still closes
    /// after 2500 ms.
    /// </summary>
    private async Task HangUpAsync()
    {
        if (_hangingUp) return;
        _hangingUp = true;
        try
        {
            // Ask the page to hang up.
            var stop = new JsonObject
            {
                ["api"] = "toWidget",
                ["widgetId"] = _widgetId,
                ["requestId"] = $"pelvebex-hangup-{DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()}",
                ["action"] = "im.vector.hangup",
                ["data"] = new JsonObject(),
            };
            if (_web.CoreWebView2 != null)
                await _web.CoreWebView2.ExecuteScriptAsync(
                    $"window.postMessage({stop.ToJsonString()}, '{CallOrigin}');");
        }
        catch (Exception ex)
        {
            Log.Write("Hang up message failed: " + ex.Message);
        }
        // Give the hangup a moment to go out before closing.
        await CloseSoon(2500);
    }

    /// <summary>
    /// _closed is set before Close so the Closing handler does not cancel, and a second caller
    /// finds it set and returns.
    /// </summary>
    private async Task CloseSoon(int ms = 300)
    {
        await Task.Delay(ms);
        if (_closed) return;
        _closed = true;
        Close();
    }

    /// <summary>
    /// Runs on Closed. It sets _closed for the receive loop and records the call duration once,
    /// because _finishLog is cleared after use.
    /// </summary>
    private void Stop()
    {
        _closed = true;
        Open.Remove(this);
        _finishLog?.Invoke((long)(DateTime.UtcNow - _startedAt).TotalMilliseconds);
        _finishLog = null;
        try
        {
            _handle?.Dispose();
            _driver?.Dispose();
            _web.Close();
        }
        catch
        {
            // Teardown is best effort.
        }
    }

    /// <summary>
    /// Ignores the requested set and grants the required call permissions for this user and device.
    /// </summary>
    private sealed class Capabilities : WidgetCapabilitiesProvider
    {
        private readonly string _userId, _deviceId;

        public Capabilities(string userId, string deviceId)
        {
            _userId = userId;
            _deviceId = deviceId;
        }

        public Task<WidgetCapabilities> AcquireCapabilities(WidgetCapabilities capabilities)
        {
            // The full Element Call requirement set.
            return Task.FromResult(
                MatrixSdkFfiMethods.GetElementCallRequiredPermissions(_userId, _deviceId));
        }
    }
}
