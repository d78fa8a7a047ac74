using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace BrimeVex.Windows.Services;

/// <summary>
/// Per-link key-share: a 32-byte recovery key sealed under a random link key.
///
/// Wire format (AES-256-GCM):
///
/// <code>bundle = IV(12) ‖ ciphertext ‖ tag(16)
/// {"v":1,"recoveryKey":"&lt;recovery key&gt;"}</code>
///
/// Keys and bundles travel as base64url, because standard base64 puts '+' and
/// '/' into a URL.
/// </summary>
public static class LinkKey
{
    /// <summary>A fresh random 32-byte link key, base64url.</summary>
    public static string New() =>
        ToBase64Url(RandomNumberGenerator.GetBytes(32));

    /// <summary>Null on a wrong, corrupt or tampered key / bundle pair – GCM
    /// authenticates the bundle, so a scanned code that isn't ours fails here
    /// rather than yielding garbage.</summary>
    public static string? Open(string key, string bundle)
    {
        try
        {
            var k = FromBase64Url(key);
            var b = FromBase64Url(bundle);
            // Any key that isn't exactly 32 bytes, or a bundle too short to hold a 12-byte IV and
            // a 16-byte tag, returns null before AesGcm can throw on it.
            if (k.Length != 32 || b.Length < 12 + 16) return null;

            var iv = b.AsSpan(0, 12);
            var tag = b.AsSpan(b.Length - 16);
            // The ciphertext is whatever sits between IV and tag, so a 28-byte bundle gives an
            // empty plaintext.
            var ct = b.AsSpan(12, b.Length - 12 - 16);

            var pt = new byte[ct.Length];
            using var aes = new AesGcm(k, 16);
            aes.Decrypt(iv, ct, tag, pt);
            // Null when the JSON is not an object or has no recoveryKey; a non-string value throws
            // InvalidOperationException, which is caught below.
            return JsonNode.Parse(Encoding.UTF8.GetString(pt))?["recoveryKey"]?.GetValue<string>();
        }
        catch (Exception e) when
            (e is CryptographicException or FormatException
             or System.Text.Json.JsonException or InvalidOperationException)
        {
            return null;
        }
    }

    /// <summary>Seal <paramref name="recoveryKey"/> under <paramref name="key"/>.
    /// The bundle carries its own random IV, so none is supplied.</summary>
    internal static string Seal(string key, string recoveryKey)
    {
        // A fresh 12-byte IV for each seal, so sealing the same recovery key twice never yields
        // the same bundle.
        var iv = RandomNumberGenerator.GetBytes(12);
        var pt = Encoding.UTF8.GetBytes(new JsonObject { ["v"] = 1, ["recoveryKey"] = recoveryKey }.ToJsonString());
        var ct = new byte[pt.Length];
        var tag = new byte[16];
        using var aes = new AesGcm(FromBase64Url(key), 16);
        aes.Encrypt(iv, pt, ct, tag);
        // Order must match Open: IV, then ciphertext, then tag.
        return ToBase64Url([.. iv, .. ct, .. tag]);
    }

    // ---- base64url, unpadded ----------------------------------------------
    //
    // FromBase64Url puts the padding back.
    static string ToBase64Url(byte[] b) =>
        Convert.ToBase64String(b).TrimEnd('=').Replace('+', '-').Replace('/', '_');

    static byte[] FromBase64Url(string s)
    {
        s = s.Replace('-', '+').Replace('_', '/');
        // Restores padding from the length mod 4: 43 chars (32 bytes) gets one '=', 42 gets two,
        // 44 gets none.
        return Convert.FromBase64String(s + new string('=', (4 - s.Length % 4) % 4));
    }
}
