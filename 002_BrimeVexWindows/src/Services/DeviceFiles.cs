using System.Security.Cryptography;

namespace BrimeVex.Windows.Services;

/// <summary>
/// Plain device-local files, and DPAPI-protected ones, kept under the
/// account's hash directory in the data directory.
/// </summary>
internal static class DeviceFiles
{
    private static string PathOf(string name, string userId)
    {
        // The first 16 lower-case hex characters of the SHA-256 of the user id name the account
        // directory, so the same user id always maps to the same folder.
        var hash = Convert.ToHexString(SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(userId))).ToLowerInvariant()[..16];
        return Path.Combine(AppConfig.DataDir, "accounts", hash, "device", name + ".json");
    }

    /// <summary>The stored JSON text, or null when absent/unreadable.</summary>
    public static string? Read(string name, string userId)
    {
        try
        {
            var path = PathOf(name, userId);
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }
        catch (IOException) { return null; }
    }

    /// <summary>Atomic write: a crash can never leave a half-written file.</summary>
    public static void Write(string name, string userId, string json)
    {
        // The temp file sits next to the target, so the move stays on one volume and replaces the
        // file in one step.
        var path = PathOf(name, userId);
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        var temp = path + ".tmp";
        File.WriteAllText(temp, json);
        // overwrite: true lets the first write and later ones use the same path.
        File.Move(temp, path, overwrite: true);
    }

    private static string SecurePathOf(string name, string userId) => Path.ChangeExtension(PathOf(name, userId), ".bin");

    /// <summary>Returns decrypted data, or null when absent, corrupt, or tied to another user.</summary>
    public static byte[]? ReadSecure(string name, string userId)
    {
        try
        {
            var path = SecurePathOf(name, userId);
            // CurrentUser scope means only the same Windows user can decrypt; another user's file
            // fails and yields null.
            return File.Exists(path) ? ProtectedData.Unprotect(File.ReadAllBytes(path), null, DataProtectionScope.CurrentUser) : null;
        }
        catch (Exception ex) when (ex is IOException or CryptographicException or UnauthorizedAccessException)
        {
            return null;
        }
    }

    public static void WriteSecure(string name, string userId, byte[] data)
    {
        var path = SecurePathOf(name, userId);
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        var temp = path + ".tmp";
        // Encrypt before writing, so plain bytes never reach the disk.
        File.WriteAllBytes(temp, ProtectedData.Protect(data, null, DataProtectionScope.CurrentUser));
        File.Move(temp, path, overwrite: true);
    }

    public static void DeleteSecure(string name, string userId)
    {
        // File.Delete does nothing when the file is already gone; a locked file is ignored.
        try { File.Delete(SecurePathOf(name, userId)); }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException) { }
    }

    // The names these files had before they moved under the account's directory.
    private static string Hash(string userId) => Convert.ToHexString(SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(userId)));
    /// <summary>
    /// These hashes stay upper-case, unlike PathOf, so the old file names still match.
    /// </summary>
    public static string LegacyStarred(string userId) => Path.Combine(AppConfig.DataDir, "starred-" + Hash(userId)[..16] + ".json");
    public static string LegacyQuickReplies(string userId) => Path.Combine(AppConfig.DataDir, "quick-replies-" + Hash(userId)[..16] + ".json");
    public static string LegacySeen => Path.Combine(AppConfig.DataDir, "status-seen.json");
    /// <summary>
    /// This is a SecureStore name, not a path, and takes 12 lower-case characters.
    /// </summary>
    public static string LegacySentName(string userId) => "broadcasts-sent-" + Hash(userId).ToLowerInvariant()[..12];

    /// <summary>Deletes the legacy files of <paramref name="userId"/>.</summary>
    public static void DeleteLegacy(string userId)
    {
        // LegacySeen is shared rather than per user, so it is removed for whichever user runs
        // this.
        foreach (var plain in new[] { LegacyStarred(userId), LegacyQuickReplies(userId), LegacySeen })
        {
            try { File.Delete(plain); }
            catch (Exception ex) when (ex is IOException or UnauthorizedAccessException) { }
        }

        try { SecureStore.Delete(LegacySentName(userId)); }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException) { }
    }

    /// <summary>Removes the device copy; the account itself is untouched.</summary>
    public static void Delete(string name, string userId)
    {
        // Only IOException is caught here, unlike DeleteSecure.
        try { File.Delete(PathOf(name, userId)); }
        catch (IOException) { }
    }
}
