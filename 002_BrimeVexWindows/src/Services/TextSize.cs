namespace BrimeVex.Windows.Services;

/// <summary>
/// The message text size (small, medium, large). It is a device-local
/// setting, kept in a plain file in the data directory.
/// </summary>
internal static class TextSize
{
    public enum Size { Small, Medium, Large }

    private const string FileName = "text-size.txt";

    /// <summary>
    /// Read once, when the class is first used; later edits to the file are not picked up.
    /// </summary>
    private static Size _current = Parse(DevicePrefs.Read(FileName));
    public static Size Current => _current;

    public static event Action? Changed;

    /// <summary>
    /// Anything other than exactly "small" or "large" after trimming, including null, counts as
    /// Medium.
    /// </summary>
    private static Size Parse(string? raw) => raw?.Trim() switch
    {
        "small" => Size.Small,
        "large" => Size.Large,
        _ => Size.Medium,  // the default and anything unreadable
    };

    /// <summary>The scale factor of a size.</summary>
    private static double Scale(Size s) => s switch
    {
        Size.Small => 0.88,
        Size.Large => 1.2,
        _ => 1.0,
    };

    /// <summary>The message font size: 15 times the scale, rounded.</summary>
    public static double Message => Math.Round(15.0 * Scale(_current));

    /// <summary>
    /// Updates memory first, then the file, then raises Changed, so handlers read the new Current
    /// even if saving failed.
    /// </summary>
    public static void Set(Size size)
    {
        _current = size;
        // Writes "small", "medium" or "large", the forms Parse reads back.
        DevicePrefs.Write(FileName, size.ToString().ToLowerInvariant());
        Changed?.Invoke();
    }
}
