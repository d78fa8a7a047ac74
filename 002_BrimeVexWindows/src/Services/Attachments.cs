using System.Runtime.InteropServices.WindowsRuntime;
using BrimeVex.Windows.Models;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.FileProperties;
using Windows.Storage.Streams;

namespace BrimeVex.Windows.Services;

/// Prepares one pending attachment: the file's own properties plus a small thumbnail — the
/// metadata that lets receivers show a preview before (or without) downloading the file itself.
internal static class Attachments
{
    public static readonly string[] ImageTypes = [".jpg", ".jpeg", ".png", ".gif", ".webp", ".bmp", ".heic"];
    public static readonly string[] VideoTypes = [".mp4", ".mov", ".m4v", ".webm", ".mkv", ".avi", ".3gp"];
    private const uint ThumbMax = 400;

    public static MediaKind KindOf(string path)
    {
        // The kind comes from the extension alone, lowercased so ".JPG" matches. The file's
        // content is never inspected.
        var ext = Path.GetExtension(path).ToLowerInvariant();
        if (ImageTypes.Contains(ext)) return MediaKind.Image;
        if (VideoTypes.Contains(ext)) return MediaKind.Video;
        return MediaKind.File;
    }

    public static async Task<PreparedFile> PrepareAsync(string path)
    {
        var file = await StorageFile.GetFileFromPathAsync(path);
        var size = (ulong)new FileInfo(path).Length;
        // An empty content type falls back to the generic binary type.
        var mime = string.IsNullOrEmpty(file.ContentType) ? "application/octet-stream" : file.ContentType;
        var kind = KindOf(path);
        try
        {
            if (kind == MediaKind.Image)
            {
                using var stream = await file.OpenReadAsync();
                var decoder = await BitmapDecoder.CreateAsync(stream);
                var (thumb, tw, th) = await ThumbOf(decoder);
                return new PreparedFile(kind, mime, size, decoder.OrientedPixelWidth, decoder.OrientedPixelHeight, null, thumb, tw, th);
            }
            if (kind == MediaKind.Video)
            {
                var props = await file.Properties.GetVideoPropertiesAsync();
                byte[]? thumb = null; ulong tw = 0, th = 0;
                using (var still = await file.GetThumbnailAsync(ThumbnailMode.VideosView, ThumbMax))
                {
                    // The shell may return no thumbnail or an empty one. The preview fields then
                    // stay null and zero while the video's own size and duration are still sent.
                    if (still != null && still.Size > 0)
                    {
                        var (t, width, height) = await ThumbOf(await BitmapDecoder.CreateAsync(still));
                        thumb = t; tw = width; th = height;
                    }
                }
                return new PreparedFile(kind, mime, size, props.Width, props.Height, props.Duration, thumb, tw, th);
            }
        }
        catch (Exception ex)
        {
            // no thumbnail / unreadable -> still send it, just without the preview metadata
            Log.Write($"Preparing an attachment failed ({kind}): {ex.Message}");
            // Images and videos that fail still keep their kind and type, with zero dimensions and
            // no duration or thumbnail.
            if (kind != MediaKind.File) return new PreparedFile(kind, mime, size, 0, 0, null, null, 0, 0);
        }
        // Plain files, and any kind not matched above, go out with no preview metadata.
        return new PreparedFile(MediaKind.File, mime, size, 0, 0, null, null, 0, 0);
    }

    /// Decode scaled down (never up) so the thumbnail fits ThumbMax on its longer side.
    private static async Task<(byte[] Data, ulong Width, ulong Height)> ThumbOf(BitmapDecoder decoder)
    {
        // The longer side sets the scale, capped at 1 so small images are never enlarged. For
        // example, 1600×1200 gives 400/1600 = 0.25 and a 400×300 thumbnail, while 300×200 keeps
        // scale 1.
        var scale = Math.Min(1.0, ThumbMax / (double)Math.Max(decoder.PixelWidth, decoder.PixelHeight));
        // The floor of 1 keeps a very long, thin image from rounding one side to zero pixels.
        var w = (uint)Math.Max(1, decoder.PixelWidth * scale);
        var h = (uint)Math.Max(1, decoder.PixelHeight * scale);
        // A 90 or 270 degree EXIF orientation swaps the sides of the pixels that come back.
        var (ow, oh) = decoder.OrientedPixelWidth == decoder.PixelWidth ? (w, h) : (h, w);
        var pixels = await decoder.GetPixelDataAsync(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Ignore,
            new BitmapTransform { ScaledWidth = w, ScaledHeight = h, InterpolationMode = BitmapInterpolationMode.Fant },
            ExifOrientationMode.RespectExifOrientation, ColorManagementMode.DoNotColorManage);
        using var encoded = new InMemoryRandomAccessStream();
        var encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.JpegEncoderId, encoded);
        // The width and height must be the scaled sides after orientation (ow and oh), or the pixel
        // buffer will not match the encoder's size.
        encoder.SetPixelData(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Ignore, ow, oh, 96, 96, pixels.DetachPixelData());
        await encoder.FlushAsync();
        // Encoding leaves the stream position at the end, so it is rewound before the bytes are
        // copied out.
        encoded.Seek(0);
        var bytes = new byte[encoded.Size];
        await encoded.ReadAsync(bytes.AsBuffer(), (uint)encoded.Size, InputStreamOptions.None);
        return (bytes, ow, oh);
    }

    /// Clipboard bitmap -> a temp PNG path, so "paste" can treat a screenshot like any other attachment.
    public static async Task<string?> SaveClipboardBitmapAsync(global::Windows.ApplicationModel.DataTransfer.DataPackageView content)
    {
        if (!content.Contains(global::Windows.ApplicationModel.DataTransfer.StandardDataFormats.Bitmap)) return null;
        var reference = await content.GetBitmapAsync();
        using var stream = await reference.OpenReadAsync();
        var decoder = await BitmapDecoder.CreateAsync(stream);
        var pixels = await decoder.GetPixelDataAsync();
        var dir = Path.Combine(Path.GetTempPath(), "BrimeVex", "media");
        Directory.CreateDirectory(dir);
        var path = Path.Combine(dir, $"pasted-{DateTime.Now:yyyyMMdd-HHmmss}.png");
        await File.WriteAllBytesAsync(path, []); // create-or-truncate, then hand it back as a writable StorageFile
        var file = await StorageFile.GetFileFromPathAsync(path);
        using var outStream = await file.OpenAsync(FileAccessMode.ReadWrite);
        var encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, outStream);
        // The pixels were read without a requested format, so the decoder's own format and alpha
        // mode are passed through to describe them correctly.
        encoder.SetPixelData(decoder.BitmapPixelFormat, decoder.BitmapAlphaMode, decoder.PixelWidth, decoder.PixelHeight, 96, 96, pixels.DetachPixelData());
        await encoder.FlushAsync();
        return path;
    }
}
