using System.IO;
using Windows.Graphics.Imaging;
using Windows.Storage;

namespace BrimeVex.Windows.Services;

/// <summary>
/// Photo handling for the Windows app. Oversized photos are scaled to a
/// standard 1600px maximum before upload; GIFs, rotated, smaller and
/// non-image files upload as-is.
/// </summary>
internal static class MediaPrep
{
    private const uint StandardMax = 1600;

    /// <summary>
    /// Returns a scaled JPEG copy when <paramref name="path"/> needs scaling to
    /// 1600px, otherwise null (upload the original unchanged).
    /// </summary>
    public static async Task<string?> StandardAsync(string path)
    {
        if (Path.GetExtension(path).Equals(".gif", StringComparison.OrdinalIgnoreCase))
        {
            return null;
        }

        try
        {
            var file = await StorageFile.GetFileFromPathAsync(path);
            using var stream = await file.OpenReadAsync();
            var decoder = await BitmapDecoder.CreateAsync(stream);
            // A width differing from OrientedPixelWidth means EXIF rotates by 90 or 270 degrees,
            // so such photos return before any re-encoding.
            if (decoder.OrientedPixelWidth != decoder.PixelWidth || Math.Max(decoder.PixelWidth, decoder.PixelHeight) <= StandardMax)
            {
                // Rotated photos and photos within the standard size are sent
                // as-is rather than re-encoded.
                return null;
            }

            // Example: 4000x3000 gives scale 0.4, so the output is 1600x1200.
            var scale = StandardMax / (double)Math.Max(decoder.PixelWidth, decoder.PixelHeight);
            // Truncation can reach zero on very thin images, so each side is clamped to at least
            // 1.
            var scaledW = Math.Max(1u, (uint)(decoder.PixelWidth * scale));
            var scaledH = Math.Max(1u, (uint)(decoder.PixelHeight * scale));
            // Alpha is dropped because the output is JPEG.
            var pixels = await decoder.GetPixelDataAsync(
                BitmapPixelFormat.Bgra8,
                BitmapAlphaMode.Ignore,
                new BitmapTransform { ScaledWidth = scaledW, ScaledHeight = scaledH, InterpolationMode = BitmapInterpolationMode.Fant },
                ExifOrientationMode.RespectExifOrientation,
                ColorManagementMode.DoNotColorManage);

            var dir = Path.Combine(Path.GetTempPath(), "BrimeVex", "media");
            Directory.CreateDirectory(dir);
            var output = Path.Combine(dir, $"photo-{Guid.NewGuid():N}.jpg");
            // GetFileFromPathAsync needs an existing file, so an empty one is created first.
            await File.WriteAllBytesAsync(output, Array.Empty<byte>());
            var outFile = await StorageFile.GetFileFromPathAsync(output);
            using (var outStream = await outFile.OpenAsync(FileAccessMode.ReadWrite))
            {
                var encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.JpegEncoderId, outStream,
                    new BitmapPropertySet { { "ImageQuality", new BitmapTypedValue(0.8f, global::Windows.Foundation.PropertyType.Single) } });
                // Pixel data is already scaled to scaledW by scaledH, so the encoder writes it
                // unchanged at 96 DPI.
                encoder.SetPixelData(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Ignore, scaledW, scaledH, 96, 96, pixels.DetachPixelData());
                await encoder.FlushAsync();
            }

            return output;
        }
        catch (Exception ex)
        {
            // Fail open: upload the original.
            Log.Write("Scaling a photo failed: " + ex.Message);
            // Any failure returns null, so the caller uploads the original.
            return null;
        }
    }

    /// <summary>
    /// Copies a file to the app's media temp dir under a random name that
    /// starts with <paramref name="prefix"/> and keeps a sanitized extension.
    /// </summary>
    public static string MarkedCopy(string path, string prefix)
    {
        var dir = Path.Combine(Path.GetTempPath(), "BrimeVex", "media");
        Directory.CreateDirectory(dir);
        var id = Guid.NewGuid().ToString("N")[..8];
        // Keeps at most five ASCII letters or digits of the extension, so "x.j p-g!" gives "jpg";
        // an empty result falls back to "bin".
        var safeExt = new string(Path.GetExtension(path).TrimStart('.').Where(char.IsAsciiLetterOrDigit).Take(5).ToArray());
        var output = Path.Combine(dir, prefix + id + "." + (safeExt.Length > 0 ? safeExt : "bin"));
        // Eight hex characters can repeat, so a clash overwrites the earlier copy.
        File.Copy(path, output, overwrite: true);
        return output;
    }
}
