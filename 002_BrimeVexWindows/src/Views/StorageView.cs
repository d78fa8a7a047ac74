/*
 * Reports how much space two folders use and deletes the opened-media cache on request. Refresh
 * measures the media folder under the system temp path and the accounts folder under
 * AppConfig.DataDir. It runs at construction and again after each clear, so the shown sizes follow
 * the deletion.
 */
namespace BrimeVex.Windows.Views;

using BrimeVex.Windows.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

/// <summary>
/// What this computer keeps, and a way to clear it. Media kept only for display is
/// safe to delete: the server still has every file for 30 days.
/// </summary>
internal sealed class StorageView : OverlayPage
{
    public StorageView() : base(L.T("Storage"))
    {
        var media = UiKit.Text("", 14, secondary: true);
        var data = UiKit.Text("", 14, secondary: true);

        void Refresh()
        {
            media.Text = L.T("{n} of photos, videos and files you opened (kept only to show them)",
                ("n", Size(MediaFolder)));
            data.Text = L.T("{size} of chats on this computer (encrypted)",
                ("size", Size(Path.Combine(AppConfig.DataDir, "accounts"))));
        }

        var clear = new Button { Content = L.T("Clear opened files") };
        clear.Click += async (_, _) =>
        {
            if (!await UiKit.ConfirmAsync(XamlRoot, L.T("Clear opened files?"),
                    L.T("Files you opened from chats are deleted from this computer. The messages stay;"
                        + " files open again from the server for 30 days after they were sent."),
                    L.T("Clear")))
            {
                return;
            }

            try
            {
                if (Directory.Exists(MediaFolder))
                {
                    // Only files are deleted and the folders stay. Each file is tried on its own,
                    // so a locked or protected file does not stop the rest.
                    foreach (var file in Directory.GetFiles(MediaFolder, "*", SearchOption.AllDirectories))
                    {
                        TryDelete(file);
                    }
                }
            }
            catch (IOException ex)
            {
                // Reached when listing the folder fails; the sizes are still refreshed below.
                Log.Write("Clearing files failed: " + ex.Message);
            }

            Refresh();
        };

        Add(UiKit.Text(L.T("The display name is saved while your phone is offline. Here, and in"
            + " notifications, what alerted you first if you still have that chat open,"
            + " then older saved names, and a private account ID only as a last resort."
            + " This computer keeps a small number of those saved names."), 14, secondary: true),
            media, clear, data);
        Refresh();
    }

    private static string MediaFolder
        => Path.Combine(Path.GetTempPath(), "BrimeVex", "media");

    private static void TryDelete(string path)
    {
        try
        {
            File.Delete(path);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
        }
    }

    /// <summary>
    /// Sums file lengths recursively; a missing folder, or an IOException partway through the walk,
    /// gives 0.
    /// </summary>
    private static string Size(string folder)
    {
        long bytes = 0;
        try
        {
            if (Directory.Exists(folder))
            {
                bytes = new DirectoryInfo(folder).EnumerateFiles("*", SearchOption.AllDirectories)
                    .Sum(f => f.Length);
            }
        }
        catch (IOException)
        {
        }

        // Units are powers of 1024, with at most one decimal for MB and GB and whole KB by integer
        // division. Examples: 1,572,864 bytes gives 1.5 MB, 5,000 bytes gives 4 KB, and anything
        // under 1,024 bytes gives 0 KB.
        return bytes >= 1024 * 1024
            ? bytes >= 1024L * 1024 * 1024
                ? $"{bytes / 1073741824.0:0.#} GB"
                : $"{bytes / 1048576.0:0.#} MB"
            : $"{Math.Max(0, bytes / 1024)} KB";
    }
}
