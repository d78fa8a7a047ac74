using System.Security.Cryptography;

namespace BrimeVex.Windows.Services;

/// <summary>
/// Small secrets at rest: the user-scoped DPAPI protects a file in the profile.
/// </summary>
public static class SecureStore
{
    private static string PathOf(string name) => Path.Combine(AppConfig.DataDir, name + ".bin");

    public static void Save(string name, byte[] data)
    {
        Directory.CreateDirectory(AppConfig.DataDir);
        var protectedData = ProtectedData.Protect(data, null, DataProtectionScope.CurrentUser);
        // Writing to a temporary file and then moving it over the target means a crash never
        // leaves a half-written secret.
        string tmp = PathOf(name) + ".tmp";
        File.WriteAllBytes(tmp, protectedData);
        File.Move(tmp, PathOf(name), overwrite: true);
    }

    public static byte[]? Load(string name)
    {
        try
        {
            string path = PathOf(name);
            return File.Exists(path) ? ProtectedData.Unprotect(File.ReadAllBytes(path), null, DataProtectionScope.CurrentUser) : null;
        }
        catch (CryptographicException) { return null; }   // copied to another account or machine
    }

    public static void Delete(string name)
    {
        string path = PathOf(name);
        if (File.Exists(path)) File.Delete(path);
    }

    /// A 32-byte key, created and stored on first use.
    public static byte[] KeyFor(string name)
    {
        var key = Load(name);
        // A missing key, one that cannot be decrypted, or one of the wrong length is replaced.
        // Anything encrypted under the old key can no longer be read.
        if (key is not { Length: 32 })
        {
            key = RandomNumberGenerator.GetBytes(32);
            Save(name, key);
        }
        return key;
    }
}
