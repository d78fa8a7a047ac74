using System.Text.Json.Nodes;

namespace BrimeVex.Windows.Services;

/// <summary>
/// What sits between Element Call and the homeserver. Element Call runs in a
/// WebView2; some widget requests are answered locally instead of being
/// forwarded.
/// </summary>
internal static class CallBridge
{
    public const string ElementCallUrl = "https://brimevex.com/call/index.html";

    private const string LivekitJwt = "https://brimevex.com/livekit/jwt";

    private const string GetRtcTransports = "org.matrix.msc4515.get_rtc_transports";
    private const string Msc4515 = "org.matrix.msc4515";

    public const int RingGroupsUpTo = 16;

    /// <summary>
    /// Adds the transports API version to a supported_api_versions answer
    /// when it isn't listed yet.
    /// </summary>
    public static string AddRtcTransportsVersion(string msg)
    {
        // cheap marker test first — most messages are not version answers
        if (!msg.Contains("supported_api_versions")) return msg;
        try
        {
            if (JsonNode.Parse(msg) is not JsonObject o) return msg;
            // Only a fromWidget answer to supported_api_versions is changed. Any other message
            // that only mentions the text passes through unchanged.
            if ((string?)o["api"] != "fromWidget" || (string?)o["action"] != "supported_api_versions") return msg;
            if (o["response"]?["supported_versions"] is not JsonArray versions) return msg;
            // Adding the version only when it is absent keeps repeated passes from listing it
            // twice.
            if (versions.Any(v => (string?)v == Msc4515)) return msg;
            versions.Add(Msc4515);
            return o.ToJsonString();
        }
        catch (System.Text.Json.JsonException) { return msg; }
    }

    /// <summary>
    /// Answer the transports query locally with the livekit service.
    /// Null when the message isn't that query.
    /// </summary>
    public static string? AnswerLocally(string msg)
    {
        // A cheap substring test skips parsing for most traffic, and null tells the caller to
        // forward the message as usual.
        if (!msg.Contains(GetRtcTransports)) return null;
        try
        {
            if (JsonNode.Parse(msg) is not JsonObject o) return null;
            if ((string?)o["api"] != "fromWidget" || (string?)o["action"] != GetRtcTransports) return null;
            // A message that already carries a response is a reply, not the query, so it is left
            // for the normal path.
            if (o["response"] != null) return null; // already answered
            o["response"] = new JsonObject
            {
                ["rtc_transports"] = new JsonArray(new JsonObject
                {
                    ["type"] = "livekit",
                    ["livekit_service_url"] = LivekitJwt,
                }),
            };
            return o.ToJsonString();
        }
        catch (System.Text.Json.JsonException) { return null; }
    }

    /// Widget actions that end the call.
    public static readonly HashSet<string> HangupActions = ["im.vector.hangup", "io.element.close"];

    /// <summary>
    /// In an encrypted room, marks a send_to_device request as encrypted when
    /// it doesn't say so yet.
    /// </summary>
    public static string MarkToDeviceEncrypted(string msg, bool roomEncrypted)
    {
        // Outside encrypted rooms the message is never touched.
        if (!roomEncrypted || !msg.Contains("send_to_device")) return msg;
        try
        {
            if (JsonNode.Parse(msg) is not JsonObject o) return msg;
            // Only toWidget requests with a data object qualify. Replies, which carry a response,
            // are skipped.
            if ((string?)o["api"] != "toWidget" || (string?)o["action"] != "send_to_device"
                || o["response"] != null || o["data"] is not JsonObject data) return msg;
            // An encrypted flag already set by the sender, true or false, is kept as it is.
            if (data["encrypted"] != null) return msg;
            data["encrypted"] = true;
            return o.ToJsonString();
        }
        catch (System.Text.Json.JsonException) { return msg; }
    }

    // forwards widget API messages from the page to the host
    public const string BridgeScript = """
        window.addEventListener('message', function (e) {
          var d = e.data;
          if (d && ((d.response && d.api === 'toWidget') || (!d.response && d.api === 'fromWidget'))) {
            window.chrome.webview.postMessage(JSON.stringify(d));
          }
        });
        """;

    /// <summary>
    /// The controls object may appear after the page loads, so the script retries every 300 ms
    /// until it can attach the back handler.
    /// </summary>
    public const string ControlsScript = """
        (function hook() {
          if (window.controls) {
            window.controls.onBackButtonPressed = function () { window.chrome.webview.postMessage(JSON.stringify({ pelvebex: 'back' })); };
          } else setTimeout(hook, 300);
        })();
        """;
}
