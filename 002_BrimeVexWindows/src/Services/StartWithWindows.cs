using Microsoft.Win32;

namespace BrimeVex.Windows.Services;

/// <summary>Launching at login, the Run-key way an installer or a user would
/// do it by hand. Off by default — a chat client has no business starting
/// itself until someone asks it to. --background is how a login start tells
/// itself apart from the user double-clicking: sit in the tray rather than
/// put a window on top of someone's morning.</summary>
public static class StartWithWindows
{
    const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
    const string Name = "BrimeVex";

    public static bool IsOn
    {
        get
        {
            using var run = Registry.CurrentUser.OpenSubKey(RunKey);
            // A value of another registry type does not count as on.
            return run?.GetValue(Name) is string;
        }
    }

    /// <summary>If the app has moved since the entry was written, point the
    /// entry at where it is now. Only acts while the entry exists, which is
    /// to say only for someone who asked.</summary>
    public static void RepairPath()
    {
        try
        {
            using var run = Registry.CurrentUser.OpenSubKey(RunKey, writable: true);
            if (run?.GetValue(Name) is not string stored) return;
            var now = Environment.ProcessPath;
            // Contains lets the stored quoted command with its --background argument match the
            // bare process path, case-insensitively as Windows paths are.
            if (now is not null && !stored.Contains(now, StringComparison.OrdinalIgnoreCase))
                run.SetValue(Name, $"\"{now}\" --background");
        }
        catch { /* a broken entry is not worth crashing a morning for */ }
    }

    public static void Set(bool on)
    {
        // CreateSubKey opens the key, creating it if absent, so turning the setting off on a
        // profile without a Run key still works.
        using var run = Registry.CurrentUser.CreateSubKey(RunKey);
        if (on)
            run.SetValue(Name, $"\"{Environment.ProcessPath}\" --background");
        else
            run.DeleteValue(Name, throwOnMissingValue: false);
    }
}
