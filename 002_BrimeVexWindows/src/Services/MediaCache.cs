using System.Runtime.InteropServices.WindowsRuntime;
using System.Security.Cryptography;
using System.Text;
using BrimeVex.Windows.Models;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml.Media.Imaging;
using uniffi.matrix_sdk_ffi;
using Windows.Storage.Streams;

namespace BrimeVex.Windows.Services;

/// <summary>
/// Media opened from chats, kept under %TEMP%\BrimeVex\media only to show it again. The server
/// keeps every file for 30 days, so whatever is older than that is dropped here too.
/// </summary>
internal static class MediaCache
{
    static string Dir => Path.Combine(Path.GetTempPath(), "BrimeVex", "media");
    static readonly TimeSpan MaxAge = TimeSpan.FromDays(30);

    /// <summary>Deletes the files not touched for <see cref="MaxAge"/>; a busy file is left for next time.</summary>
    public static void CleanOld() => Delete(f => DateTime.UtcNow - f.LastWriteTimeUtc > MaxAge);

    /// <summary>Deletes every kept file (sign-out).</summary>
    public static void Clear() => Delete(_ => true);

    static void Delete(Func<System.IO.FileInfo, bool> which)
    {
        try
        {
            if (!Directory.Exists(Dir)) return;
            foreach (var f in new DirectoryInfo(Dir).EnumerateFiles("*", SearchOption.AllDirectories).Where(which).ToList())
                try { f.Delete(); }
                catch (Exception ex) when (ex is IOException or UnauthorizedAccessException) { }
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            Log.Write("Cleaning media failed: " + ex.Message);
        }
    }

    /// <summary>
    /// The extension a picture, video or voice note is kept and saved under, from its kind and
    /// type only: the sender's file name never decides what Windows opens it with.
    /// </summary>
    public static string SafeExtension(MessageRow row) => (row.Media, row.MediaMime.Split(';')[0].Trim().ToLowerInvariant()) switch
    {
        (MediaKind.Image, "image/png") => ".png",
        (MediaKind.Image, "image/gif") => ".gif",
        (MediaKind.Image, "image/webp") => ".webp",
        (MediaKind.Image, _) => ".jpg",
        (MediaKind.Video, "video/webm") => ".webm",
        (MediaKind.Video, "video/quicktime") => ".mov",
        (MediaKind.Video, _) => ".mp4",
        (MediaKind.Voice, "audio/mp4" or "audio/aac" or "audio/x-m4a") => ".m4a",
        (MediaKind.Voice, "audio/mpeg") => ".mp3",
        (MediaKind.Voice, _) => ".ogg",
        _ => "",
    };

    /// <summary>The message's media as a local file: downloaded (and decrypted) once, then reused.</summary>
    public static async Task<string> FileAsync(Client client, MessageRow row)
    {
        var source = row.MediaSource ?? throw new InvalidOperationException("The message has no media");
        Directory.CreateDirectory(Dir);
        var id = Convert.ToHexStringLower(SHA256.HashData(Encoding.UTF8.GetBytes(source.Url())))[..16];
        var path = Path.Combine(Dir, "media-" + id + SafeExtension(row));
        if (File.Exists(path)) return path;
        var bytes = await client.GetMediaContent(source);
        // Written aside and moved, so a half-written file is never taken for a cached one.
        var part = path + ".part";
        await File.WriteAllBytesAsync(part, bytes);
        File.Move(part, path, overwrite: true);
        return path;
    }

    /// <summary>Downloads a picture (or a video's thumbnail) and shows it on the row.</summary>
    public static async void LoadPicture(Client client, DispatcherQueue ui, MessageRow row, MediaSource src)
    {
        try
        {
            var bytes = await client.GetMediaContent(src);
            ui.TryEnqueue(async () =>
            {
                try
                {
                    var image = new BitmapImage();
                    using var stream = new InMemoryRandomAccessStream();
                    await stream.WriteAsync(bytes.AsBuffer());
                    // SetSourceAsync reads from the current position, so rewind after writing.
                    stream.Seek(0);
                    await image.SetSourceAsync(stream);
                    row.Picture = image;
                }
                catch (Exception ex) { Log.Write("Showing a picture failed: " + ex.Message); }
            });
        }
        catch (Exception ex)
        {
            Log.Write("Loading a picture failed: " + ex.Message);
        }
    }

    /// <summary>
    /// Marks a file written from chat content as downloaded from the internet (the Zone.Identifier
    /// stream), so Windows warns before opening it like any other download.
    /// </summary>
    public static void MarkDownloaded(string path)
    {
        try { File.WriteAllText(path + ":Zone.Identifier", "[ZoneTransfer]\r\nZoneId=3\r\n"); }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or NotSupportedException)
        {
            Log.Write("Marking a download failed: " + ex.Message);
        }
    }
}
