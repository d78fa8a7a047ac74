/*
 * Converts message content JSON into the event, quote, link-preview and location records the app
 * shows, and builds outgoing content for events, contacts and private replies. Reading starts with
 * Parse and Content. The extractors then use Clip to trim and cap each string, and return null
 * when a required field is missing or malformed. EventContent writes the event field and reads it
 * back through EventOf, so the visible body matches what a reader would parse. EventCancelContent
 * wraps that content as an edit, and Ics exports the same record as an iCalendar file. The class
 * keeps no state.
 */
using System.Globalization;
using System.Text;
using System.Text.Json.Nodes;
namespace BrimeVex.Windows.Models;

/// <summary>
/// Pure logic behind the message extras: building and reading event, contact,
/// private-reply, status-reply, link-preview and location payloads.
/// </summary>
internal static class MessageExtras
{
    public const string EventField = "com.brimevex.event";
    public const string PrivateReplyField = "com.brimevex.private_reply";
    public const string GoingKey = "✅";
    public const string NotGoingKey = "❌";

    /// <summary>
    /// The edit's m.new_content wins when it is an object. Original is always the unedited content,
    /// so reply markers such as private or status replies are read from the first version.
    /// </summary>
    public static (JsonObject? Content, JsonObject? Original) Content(string? originalJson, string? editJson)
    {
        var o = Parse(originalJson);
        var e = Parse(editJson)?["m.new_content"] as JsonObject;
        return (e ?? o, o);
    }

    /// <summary>
    /// Any start above this is rejected in EventOf before the cast to long and before When converts
    /// it.
    /// </summary>
    private const double MaxStartMs = 253402214399999;

    /// <summary>
    /// Non-string nodes and whitespace-only strings give null. Otherwise the value is trimmed and
    /// then cut, so "  Picnic  " with n = 3 gives "Pic".
    /// </summary>
    private static string? Clip(JsonNode? v, int n)
    {
        if (v is not JsonValue jv || !jv.TryGetValue<string>(out var s)) return null;
        s = s.Trim();
        return s.Length == 0 ? null : s[..Math.Min(s.Length, n)];
    }

    public static EventData? EventOf(JsonObject? c)
    {
        if (c?[EventField] is not JsonObject f) return null;
        var name = Clip(f["name"], 120);
        // Start is read as a double, so fractional values are accepted and truncated by the cast
        // below: 1500.9 becomes 1500.
        if (f["start"] is not JsonValue jv || !jv.TryGetValue<double>(out var dstart)) return null;
        if (name == null || double.IsNaN(dstart) || dstart < 0 || dstart > MaxStartMs) return null;
        var start = (long)dstart;
        var place = Clip(f["place"], 200);
        var desc = Clip(f["description"], 1000);
        // Canceled is true only for a JSON boolean true; the string "true" counts as not canceled.
        return new EventData(name, start, place, desc, f["canceled"] is JsonValue d && d.TryGetValue<bool>(out var v) && v);
    }

    /// <summary>
    /// Group and text are both required. With a sender the label reads "{sender} in {group}";
    /// without one it is just the group.
    /// </summary>
    public static QuoteData? PrivateReplyOf(JsonObject? original) =>
        original?[PrivateReplyField] is not JsonObject f ? null :
        Clip(f["group"], 120) is { } group && Clip(f["text"], 500) is { } text
            ? new QuoteData(Clip(f["sender"], 120) is { } s ? L.T("{sender} in {group}", ("sender", s), ("group", group)) : group, text) : null;

    public static QuoteData? StatusQuoteOf(JsonObject? original)
    {
        if (original?["com.brimevex.status_reply"] is not JsonObject f) return null;
        var kind = Clip(f["kind"], 10);
        var cap = Clip(f["text"], 120);
        var reaction = Clip(f["reaction"], 16);
        // The caption comes first, then a localized kind label, then an empty string. A reaction
        // "👍" on an uncaptioned image gives "👍  Photo".
        var body = cap ?? (kind == "video" ? L.T("Video") : kind == "image" ? L.T("Photo") : "");
        if (reaction != null) body = body.Length > 0 ? reaction + "  " + body : reaction;
        return new QuoteData(L.T("Status"), body);
    }

    public static LinkPreviewData? PreviewOf(JsonObject? c)
    {
        // Only the first preview in the array is used.
        if (c?["com.beeper.linkpreviews"] is not JsonArray a || a.Count == 0 ||
            a[0] is not JsonObject pr) return null;
        var url = Clip(pr["matched_url"], 2000) ?? Clip(pr["og:url"], 2000);
        // og:url is used only when matched_url is absent or blank. Only absolute http or https
        // URLs are accepted.
        if (url == null || !Uri.TryCreate(url, UriKind.Absolute, out var uri) ||
            uri.Scheme != Uri.UriSchemeHttps && uri.Scheme != Uri.UriSchemeHttp) return null;
        var title = Clip(pr["og:title"], 200);
        var desc = Clip(pr["og:description"], 300);
        // A preview with neither title nor description is dropped.
        return title == null && desc == null ? null
            : new LinkPreviewData(url, title, desc, Clip(pr["og:site_name"], 80));
    }

    public static (double Lat, double Lng)? ParseGeo(string? uri)
    {
        if (uri == null || !uri.StartsWith("geo:", StringComparison.OrdinalIgnoreCase)) return null;
        // Parameters after the first ';' are ignored, and so is any third value such as altitude.
        // "geo:48.2,16.37;u=10" yields (48.2, 16.37). Invariant culture means '.' is always the
        // decimal mark.
        var parts = uri[4..].Split(';')[0].Split(',');
        return parts.Length >= 2 &&
               double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var lat) &&
               double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var lng) &&
               Math.Abs(lat) <= 90 && Math.Abs(lng) <= 180 ? (lat, lng) : null;
    }

    /// <summary>
    /// Invariant formatting keeps '.' in the coordinates whatever the user's locale.
    /// </summary>
    public static string MapUrl(double lat, double lng) =>
        $"https://www.openstreetmap.org/?mlat={lat.ToString(CultureInfo.InvariantCulture)}&mlon={lng.ToString(CultureInfo.InvariantCulture)}#map=16/{lat.ToString(CultureInfo.InvariantCulture)}/{lng.ToString(CultureInfo.InvariantCulture)}";

    /// <summary>
    /// Shown in the local time zone, with English day and month names because of the invariant
    /// culture.
    /// </summary>
    public static string When(long startMs) =>
        DateTimeOffset.FromUnixTimeMilliseconds(startMs).ToLocalTime()
            .ToString("ddd, MMM d, h:mm tt", CultureInfo.InvariantCulture);

    /// <summary>
    /// Lines for a missing place or description are filtered out rather than left blank.
    /// </summary>
    private static string EventBody(EventData e) => string.Join("\n", new[]
    {
        (e.Canceled ? "🚫 " : "📅 ") + e.Name + (e.Canceled ? " (canceled)" : ""),
        When(e.Start),
        e.Place == null ? "" : "📍 " + e.Place,
        e.Description ?? "",
    }.Where(s => s.Length > 0));

    /// <summary>
    /// The same limits as in EventOf (120, 200, 1000) are applied, so the written fields survive
    /// the read-back.
    /// </summary>
    static JsonObject EventFieldOf(EventData e)
    {
        var f = new JsonObject
        {
            ["name"] = e.Name.Trim()[..Math.Min(e.Name.Trim().Length, 120)],
            ["start"] = e.Start,
        };
        if (!string.IsNullOrWhiteSpace(e.Place)) f["place"] = e.Place.Trim()[..Math.Min(e.Place.Trim().Length, 200)];
        if (!string.IsNullOrWhiteSpace(e.Description)) f["description"] = e.Description.Trim()[..Math.Min(e.Description.Trim().Length, 1000)];
        if (e.Canceled) f["canceled"] = true;
        return f;
    }

    public static JsonObject EventContent(EventData e)
    {
        var f = EventFieldOf(e);
        // Round-trip the payload through the parser so the body is built from what EventOf reads.
        var probe = new JsonObject { [EventField] = f.DeepClone() };
        // If the read-back fails, for example with an empty name or an out-of-range start, the
        // body is built from the unchecked input.
        var parsed = EventOf(probe) ?? e;
        return new JsonObject
        {
            ["msgtype"] = "m.text",
            ["body"] = EventBody(parsed),
            [EventField] = f,
        };
    }

    public static JsonObject EventCancelContent(string eventId, EventData e)
    {
        // The cancel is sent as an edit: m.new_content carries the canceled event, and
        // m.relates_to replaces eventId. The receiving side's Content picks up the new content.
        var c = EventContent(e with { Canceled = true });
        return new JsonObject
        {
            ["msgtype"] = "m.text",
            ["body"] = "* " + (string)c["body"]!,
            ["m.new_content"] = c,
            ["m.relates_to"] = new JsonObject { ["rel_type"] = "m.replace", ["event_id"] = eventId },
        };
    }

    public static JsonObject ContactContent(string name, string? userId)
    {
        name = name.Trim();
        // A blank name becomes the localized "Contact". The "Contact: " prefix in the body is not
        // localized.
        name = name.Length == 0 ? L.T("Contact") : name[..Math.Min(name.Length, 200)];
        var card = new JsonObject { ["name"] = name };
        if (userId != null) card["user_id"] = userId;
        return new JsonObject { ["msgtype"] = "m.text", ["body"] = "Contact: " + name, ["com.brimevex.contact"] = card };
    }

    /// <summary>
    /// The quote fields are cut but not trimmed here; Clip trims them when they are read back.
    /// </summary>
    public static JsonObject PrivateReplyContent(string body, string group, string senderName, string text) => new()
    {
        ["msgtype"] = "m.text",
        ["body"] = body.Trim(),
        [PrivateReplyField] = new JsonObject
        {
            ["group"] = group[..Math.Min(group.Length, 120)],
            ["sender"] = senderName[..Math.Min(senderName.Length, 120)],
            ["text"] = text[..Math.Min(text.Length, 500)],
        },
    };

    /// <summary>
    /// Backslashes are escaped first so the backslashes added later are not doubled. Line breaks
    /// become a literal \n, and commas and semicolons are escaped as iCalendar text requires.
    /// </summary>
    private static string IcsText(string s) =>
        s.Replace("\\", "\\\\").Replace("\r\n", "\\n").Replace("\r", "\\n").Replace("\n", "\\n").Replace(",", "\\,").Replace(";", "\\;");

    private static string IcsDate(DateTimeOffset t) => t.UtcDateTime.ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture);

    public static string Ics(EventData e, string uid)
    {
        var start = DateTimeOffset.FromUnixTimeMilliseconds(e.Start);
        var sb = new StringBuilder();
        // This local L hides the localization class L inside Ics. Each line ends with CRLF as
        // iCalendar requires.
        void L(string s) => sb.Append(s).Append("\r\n");
        L("BEGIN:VCALENDAR");
        L("VERSION:2.0");
        L("PRODID:-//BrimeVex//Events//EN");
        L("BEGIN:VEVENT");
        // The uid is reduced to ASCII letters, digits, '-', '.' and '_', so it cannot break the
        // line; an empty result still yields "@brimevex.com".
        L("UID:" + new string(uid.Where(ch => char.IsAsciiLetterOrDigit(ch) || ch is '-' or '.' or '_').ToArray()) + "@brimevex.com");
        L("DTSTAMP:" + IcsDate(DateTimeOffset.UtcNow));
        L("DTSTART:" + IcsDate(start));
        // The event is given a fixed length of one hour.
        L("DTEND:" + IcsDate(start.AddHours(1)));
        L("SUMMARY:" + IcsText(e.Name));
        if (e.Place != null) L("LOCATION:" + IcsText(e.Place));
        if (e.Description != null) L("DESCRIPTION:" + IcsText(e.Description));
        L("END:VEVENT");
        L("END:VCALENDAR");
        return sb.ToString();
    }

    internal static JsonObject? Parse(string? j)
    {
        // Returns the event's "content" object. Null input, invalid JSON, a non-object root or a
        // missing or non-object content all give null. Only JsonException is caught.
        try { return j == null ? null : (JsonNode.Parse(j) as JsonObject)?["content"] as JsonObject; } catch (System.Text.Json.JsonException) { return null; }
    }
}
