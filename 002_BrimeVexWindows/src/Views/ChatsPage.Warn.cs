/*
 * Shows a modal message dialog with the given title and text and a localized OK button, completing
 * once the user closes it.
 */
using BrimeVex.Windows.Services;
using Microsoft.UI.Input;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage;
using Windows.Storage.Pickers;
using WinRTWindow = Microsoft.UI.Xaml.Window;

namespace BrimeVex.Windows.Views;

public sealed partial class ChatsPage
{
    private async Task Warn(string title, string content)
    {
        // Setting XamlRoot to this page's root attaches the dialog to the page's window so WinUI
        // can display it.
        await new ContentDialog
        {
            XamlRoot = XamlRoot, Title = title, Content = content, CloseButtonText = L.T("OK"),
        }.ShowAsync();
    }
}
