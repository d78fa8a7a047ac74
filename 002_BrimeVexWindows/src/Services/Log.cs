namespace BrimeVex.Windows.Services;

/// <summary>
/// Diagnostic log at <c>log.txt</c> in the app's data directory, one
/// timestamped line per entry. Rotates to log.txt.old at 1 MB.
/// </summary>
public static class Log
{
    static readonly Lock Gate = new();

    /// <summary>Fail-soft: a log that can't be cleared just stays as-is.</summary>
    public static void Clear()
    {
        try
        {
            // The same lock as Write, so a clear never interleaves with a rotate or an append.
            using (Gate.EnterScope())
                foreach (var name in new[] { "log.txt", "log.txt.old" })
                {
                    var path = Path.Combine(AppConfig.DataDir, name);
                    if (File.Exists(path)) File.Delete(path);
                }
        }
        catch (Exception x) when (x is IOException or UnauthorizedAccessException) { }
    }

    /// <summary>Fail-soft by design: a log write must never throw.</summary>
    public static void Write(string line)
    {
        try
        {
            using (Gate.EnterScope())
            {
                Directory.CreateDirectory(AppConfig.DataDir);
                var path = Path.Combine(AppConfig.DataDir, "log.txt");
                // Rotation happens before this write, so log.txt can pass 1,000,000 bytes by one
                // line; only one old file is kept, and older entries are overwritten.
                if (File.Exists(path) && new FileInfo(path).Length > 1_000_000)
                    File.Move(path, path + ".old", overwrite: true);
                // Timestamps are local time with offset, in round-trip "O" format.
                File.AppendAllText(path,
                    $"{DateTimeOffset.Now:O} {line}{Environment.NewLine}");
            }
        }
        catch (Exception) { /* never let logging throw */ }
    }
}
