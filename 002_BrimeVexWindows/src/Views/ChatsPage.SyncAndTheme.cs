/*
 * Keeps the chats page in step with sync status, device confirmation and window or theme changes.
 * Handlers move onto the UI thread through DispatcherQueue before touching controls, because sync
 * callbacks, awaited checks and list startup can finish on other threads. WireThemeReactive
 * subscribes to window, theme and list events and starts the chat list, then sets the empty-chats
 * notice once loading ends.
 */
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using uniffi.matrix_sdk_ffi;
using Windows.Storage.Streams;

namespace BrimeVex.Windows.Views;

public sealed partial class ChatsPage : Page
{
    /// <summary>
    /// Only Offline and Error show text; every other state clears the label.
    /// </summary>
    private void OnSyncState(SyncServiceState state) =>
        DispatcherQueue.TryEnqueue(() => SyncState.Text = state switch
        {
            SyncServiceState.Offline => L.T("Offline"),
            SyncServiceState.Error => L.T("Reconnecting..."),
            _ => "",
        });

    /// <summary>
    /// async void, so a failing confirmation check is caught here.
    /// </summary>
    private async void RefreshVerificationBanner()
    {
        try
        {
            var confirmed = await _engine.DeviceConfirmedAsync();
            DispatcherQueue.TryEnqueue(() => Unconfirmed.IsOpen = !confirmed);
        }
        catch (Exception)
        {
            // The banner keeps its current state when the check cannot complete.
        }
    }

    private void WireThemeReactive()
    {
        App.Window.Activated += (_, _) => DispatcherQueue.TryEnqueue(() =>
        {
            ApplyWallpaper();
            if (InfoPane.Visibility == Visibility.Visible) FillInfo();
        });
        LayoutRoot.ActualThemeChanged += (s, e) => ApplyWallpaper();
        _appWindowChanged = (w, args) =>
        {
            if (args.DidVisibilityChange || args.DidPresenterChange) ApplyWallpaper();
        };
        App.Window.AppWindow.Changed += _appWindowChanged;

        _list.Rows.CollectionChanged += (s, e) =>
            NoChats.Visibility = _list.Rows.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
        // A list that loads with no rows never raises CollectionChanged, so visibility is also set
        // once StartAsync finishes, whether it succeeds or faults.
        _ = _list.StartAsync().ContinueWith(
            _ => DispatcherQueue.TryEnqueue(() => NoChats.Visibility = _list.Rows.Count == 0 ? Visibility.Visible : Visibility.Collapsed),
            TaskScheduler.Current);
    }

    private void ShowIdentity()
    {
        AccountName.Text = _accountName ?? "";
        AccountHandle.Text = _accountHandle ?? "";
        // A null or empty handle collapses the line rather than leaving a blank gap.
        AccountHandle.Visibility = string.IsNullOrEmpty(_accountHandle) ? Visibility.Collapsed : Visibility.Visible;
    }
}
