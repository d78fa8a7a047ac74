using System.Text.Json.Nodes;

namespace BrimeVex.Windows.Services;

// Reading JSON off the network by hand is where this app breaks, so do it once
// and do it the same way every time. Every cast is checked rather than assumed,
// and every helper has one agreed answer for when a field is missing, empty or
// the wrong shape.
internal static class Json
{
    /// <summary>
    /// A non-string value, such as a number or bool, returns null instead of throwing.
    /// </summary>
    public static string? Str(JsonNode? n) => n is JsonValue v && v.TryGetValue(out string? s) ? s : null;

    public static List<string> Strings(JsonNode? n) =>
        n is JsonArray a ? a.Select(Str).OfType<string>().ToList() : [];

    // Build an array from plain strings without constructing typed JsonValues by hand.
    public static JsonArray Array(IEnumerable<string> items) =>
        new([.. items.Select(x => JsonValue.Create(x))]);
}
