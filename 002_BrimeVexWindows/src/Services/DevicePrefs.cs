/*
 * Keeps named text files directly in the data directory: reads give null on missing files or IO
 * errors, and failed writes are logged rather than thrown.
 */
namespace BrimeVex.Windows.Services;

/// <summary>
/// Device-local preferences kept as plain text files in the data directory.
/// </summary>
internal static class DevicePrefs
{
    private static string File(string name) => Path.Combine(AppConfig.DataDir, name);

    public static string? Read(string name)
    {
        // System.IO.File is spelled out because the File helper above hides it here.
        try { return System.IO.File.Exists(File(name)) ? System.IO.File.ReadAllText(File(name)) : null; }
        catch (IOException) { return null; }
    }

    public static void Write(string name, string text)
    {
        // The directory is created first, so a first write succeeds before the data directory
        // exists.
        try { Directory.CreateDirectory(AppConfig.DataDir); System.IO.File.WriteAllText(File(name), text); }
        catch (IOException ex) { Log.Write($"Saving {name} failed: {ex.Message}"); }
    }
}
