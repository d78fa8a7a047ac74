using System.Runtime.InteropServices.WindowsRuntime;
using BrimeVex.Windows.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Navigation;
using QRCoder;
using Windows.Storage.Streams;

namespace BrimeVex.Windows.Views;

/// <summary>Shows a code to approve on the phone, signs in and hands over to the chat list.</summary>
public sealed partial class LinkPage : Page
{
    private readonly AccountsApi _accounts = new AccountsApi();
    private CancellationTokenSource? _cts;

    public LinkPage() => InitializeComponent();

    protected override void OnNavigatedTo(NavigationEventArgs e) => Start();

    protected override void OnNavigatedFrom(NavigationEventArgs e) => _cts?.Cancel();

    private void Start()
    {
        // Cancelling the previous run first means a retry never leaves two loops polling and
        // drawing codes on the same page.
        _cts?.Cancel();
        _cts = new CancellationTokenSource();
        _ = RunAsync(_cts.Token);
    }

    private void Retry_Click(object sender, RoutedEventArgs e) => Start();

    /// <summary>Gets a code, waits for it to be approved, repeating for a few rounds if a code expires unused.</summary>
    private async Task RunAsync(CancellationToken ct)
    {
        Retry.Visibility = Visibility.Collapsed;
        Status.Text = "";

        // At most 10 codes are shown per start; after that the user has to ask for a new one with
        // the button.
        for (var round = 0; round < 10 && !ct.IsCancellationRequested; round++)
        {
            // A new key each round, so a code that expired unused never shares its key with the
            // next one.
            var key = LinkKey.New();

            AccountsApi.LinkStart link;
            try
            {
                Busy.IsActive = true;
                link = await _accounts.StartLinkAsync(ct);
            }
            catch (OperationCanceledException)
            {
                return;
            }
            catch (Exception error)
            {
                Log.Write("Link start failed: " + error.Message);
                Busy.IsActive = false;
                Qr.Source = null;
                Status.Text = L.T("Can't reach BrimeVex. Check your internet connection.");
                Retry.Visibility = Visibility.Visible;
                return;
            }

            // The key goes after "#", so it is read by the phone that scans the code and is not
            // part of the request sent to the server.
            Qr.Source = await QrImage(link.Url + "#k=" + key);
            Busy.IsActive = false;

            // Wait for the phone to approve this code. The key is in the URL fragment and never leaves this
            // computer, so BrimeVex's server only relays an encrypted bundle it can't read.
            while (!ct.IsCancellationRequested && DateTimeOffset.UtcNow < link.ExpiresAt)
            {
                try
                {
                    // Polls every 2 seconds; the delay takes the token, so leaving the page ends
                    // the wait at once instead of after one more round.
                    await Task.Delay(2000, ct);
                    var status = await _accounts.LinkStatusAsync(link, ct);
                    var code = (string?)status?["status"];
                    // A missing reply is treated like an expired code: the inner loop ends and the
                    // outer loop shows a fresh one.
                    if (status == null || code == "expired")
                    {
                        break;                      // get a fresh code
                    }
                    if (code == "approved")
                    {
                        await SignInAsync(status, key);
                        return;
                    }
                }
                catch (OperationCanceledException)
                {
                    // navigating away
                    return;
                }
                catch (Exception error)
                {
                    // Errors while polling are only logged, so a brief network drop keeps the same
                    // code on screen until it expires.
                    Log.Write("Link status: " + error.Message);
                }
            }
        }

        // Reached when the rounds run out or the token is cancelled before the code was approved.
        Qr.Source = null;
        Retry.Visibility = Visibility.Visible;
    }

    /// <summary>Signs in with the credentials from the phone, then shows the chat list.</summary>
    private async Task SignInAsync(System.Text.Json.Nodes.JsonObject status, string key)
    {
        Qr.Source = null;
        Busy.IsActive = true;
        Status.Text = L.T("Approved. Signing in and loading your chats...");

        try
        {
            var matrix = status["matrix"]!;
            var homeserver = (string)matrix["homeserverUrl"]!;
            var token = (string)matrix["token"]!;
            var userId = (string)status["account"]!["matrixUserId"]!;
            // The Brimevex-backup key, which lets this computer read the messages sent before it was linked.
            string? recoveryKey = status["keyBundle"] is { } bundle ? LinkKey.Open(key, (string)bundle!) : null;

            if (recoveryKey == null)
            {
                Log.Write("No history key from the phone (older phone app, or chat backup off)");
            }

            var engine = await ChatEngine.SignInAsync(homeserver, userId, token, recoveryKey);
            if (status["sessionToken"] is { } sessionToken)
            {
                AccountsApi.SaveToken((string)sessionToken!);
            }
            // Not awaited, so the chat list opens without waiting for the device to be bound.
            _ = AccountsApi.BindDeviceAsync(engine.Client.DeviceId(), engine.Client.Session().AccessToken);
            App.Window.SignedIn(engine);
        }
        catch (Exception error)
        {
            Log.Write($"Sign-in failed: {error}");
            Busy.IsActive = false;
            Status.Text = L.T("Signing in didn't work. Get a new code and try again.");
            Retry.Visibility = Visibility.Visible;
        }
    }

    /// <summary>Draws the QR code for something to scan, as a picture this code can show.</summary>
    private static async Task<BitmapImage> QrImage(string text)
    {
        using var generator = new QRCodeGenerator();
        using var data = generator.CreateQrCode(text, QRCodeGenerator.ECCLevel.M);
        // 10 pixels per module; the image is then scaled to fit the 240 by 240 box.
        var png = new PngByteQRCode(data).GetGraphic(10);

        var image = new BitmapImage();
        using var stream = new InMemoryRandomAccessStream();
        await stream.WriteAsync(png.AsBuffer());
        // The stream has to be rewound to the start after writing, or the image reads from the end
        // and gets nothing.
        stream.Seek(0);
        await image.SetSourceAsync(stream);
        return image;
    }
}
