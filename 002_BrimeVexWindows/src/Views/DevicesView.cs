/*
 * Shows the account's signed-in devices as cards and signs chosen ones out through the Matrix
 * client-server API. FillAsync rebuilds the rows from ListAsync once the page loads and again
 * after every sign-out attempt. Both the per-device link and the sign-out-all button go through
 * SignOutAsync, which posts the ids to delete_devices. The current session's device id, read once
 * into _me, decides the ordering, the "(this computer)" label and which rows get no sign-out link.
 */
namespace BrimeVex.Windows.Views;

using BrimeVex.Windows.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json.Nodes;

/// <summary>
/// The devices signed in to the account, and a way to sign the rest of them out: for
/// when a phone is lost, or an account may be in someone else's hands.
/// </summary>
internal sealed class DevicesView : OverlayPage
{
    private readonly ChatEngine _engine;
    private readonly StackPanel _rows = new() { Spacing = 8 };
    private readonly TextBlock _error = UiKit.Error();
    /// <summary>
    /// Device id of the current session; rows with this id are listed first and are never offered
    /// for sign-out.
    /// </summary>
    private string _me = "";

    public DevicesView(ChatEngine engine) : base(L.T("Signed-in devices"), 640)
    {
        _engine = engine;
        _me = engine.Client.Session().DeviceId;

        var everywhere = new Button { Content = L.T("Sign out everywhere else") };
        everywhere.Click += async (_, _) =>
        {
            if (!await UiKit.ConfirmAsync(XamlRoot, L.T("Sign out everywhere else?"),
                    L.T("Every other phone, computer and browser signed in to your account is signed out,"
                        + " and loses access to your chats. This computer stays signed in."),
                    L.T("Sign out others")))
            {
                return;
            }

            List<Device> devices;
            try
            {
                // The list is fetched again at click time rather than taken from the shown rows,
                // so the sign-out covers the devices as the server reports them now.
                devices = await ListAsync();
            }
            catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
            {
                Log.Write("Listing devices failed: " + ex.Message);
                UiKit.Say(_error, L.T("Couldn’t load your devices. Check your connection."));
                return;
            }

            // Every device but this one; if nothing is left, SignOutAsync returns without sending
            // a request.
            await SignOutAsync([.. devices.Where(d => d.Id != _me).Select(d => d.Id)]);
        };

        Add(UiKit.Text(L.T("If you lost a phone, or think someone else got into your account,"
            + " sign out every other device."), 14, secondary: true),
            everywhere, _error,
            UiKit.Text(L.T("Devices with your chats"), 15, bold: true), _rows);

        Loaded += async (_, _) => await FillAsync();
    }

    /// <summary>
    /// The signed-in devices, this computer first, then the most recently active.
    /// </summary>
    private async Task<List<Device>> ListAsync()
    {
        // A null answer is turned into HttpRequestException so callers handle it in the same catch
        // as network errors.
        var answer = await _engine.Api.GetAsync("/devices", "/_matrix/client/v3")
                     ?? throw new HttpRequestException("devices");

        var devices = new List<Device>();
        // A missing or non-array devices field yields an empty list, and entries without a
        // device_id are skipped.
        if (answer["devices"] is JsonArray all)
        {
            foreach (var item in all)
            {
                var id = Json.Str(item?["device_id"]);
                if (id is not null)
                {
                    // A missing or empty display_name becomes "Unnamed device"; last_seen_ts is
                    // kept only when it reads as a whole number, otherwise LastSeen is null.
                    devices.Add(new Device(id,
                        Json.Str(item?["display_name"]) is { Length: > 0 } name ? name : L.T("Unnamed device"),
                        item?["last_seen_ts"] is JsonValue seen && seen.TryGetValue(out long ms) ? ms : null));
                }
            }
        }

        // Sorting descending on a bool puts true, this device, first; then newest activity, with
        // null counting as 0 so never-seen devices go last. Example: this device seen at 100, B at
        // 500 and C unseen gives this device, B, C.
        return devices.OrderByDescending(d => d.Id == _me)
            .ThenByDescending(d => d.LastSeen ?? 0).ToList();
    }

    private async Task FillAsync()
    {
        // Rows are cleared before fetching, so after a failure the list stays empty and only the
        // error shows.
        _rows.Children.Clear();
        try
        {
            foreach (var device in await ListAsync())
            {
                var line = new Grid { ColumnSpacing = 8 };
                line.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                line.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var text = new StackPanel { Spacing = 2 };
                text.Children.Add(UiKit.Text(device.Name + (device.Id == _me ? L.T(" (this computer)") : ""), 15, true, false, false));
                // The timestamp is Unix milliseconds, shown in local time with the culture's short
                // date and time ("g") pattern.
                text.Children.Add(UiKit.Text(device.LastSeen is { } seen
                    ? L.T("Last active {n}", ("n", DateTimeOffset.FromUnixTimeMilliseconds(seen).LocalDateTime.ToString("g")))
                    : L.T("Never active"), 12, secondary: true));
                line.Children.Add(text);

                if (device.Id != _me)
                {
                    var sign = new HyperlinkButton { Content = L.T("Sign out") };
                    sign.Click += async (_, _) =>
                    {
                        if (!await UiKit.ConfirmAsync(XamlRoot, L.T("Sign out “{name}”?", ("name", device.Name)),
                                L.T("It loses access to your chats at once and has to be linked again to see them."),
                                L.T("Sign out")))
                        {
                            return;
                        }

                        await SignOutAsync([device.Id]);
                    };
                    // The link goes in the auto-width second column, and the star column gives the
                    // text the rest of the row.
                    Grid.SetColumn(sign, 1);
                    line.Children.Add(sign);
                }

                _rows.Children.Add(UiKit.Card(line, 12));
            }
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
        {
            Log.Write("Listing devices failed: " + ex.Message);
            UiKit.Say(_error, L.T("Couldn’t load your devices. Check your connection."));
        }
    }

    private async Task SignOutAsync(List<string> ids)
    {
        // An empty list sends nothing and also skips the refresh.
        if (ids.Count == 0)
        {
            return;
        }

        UiKit.Say(_error, null);

        try
        {
            var (status, _) = await _engine.Api.SendAsync(HttpMethod.Post, "/delete_devices", new JsonObject
            {
                ["devices"] = new JsonArray([.. ids.Select(i => (JsonNode?)JsonValue.Create(i))]),
            }, "/_matrix/client/v3");

            // Any status other than 200 is raised as HttpRequestException carrying the code, so it
            // is logged and shown like a network failure.
            if (status != HttpStatusCode.OK)
            {
                throw new HttpRequestException($"delete_devices {(int)status}");
            }
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
        {
            Log.Write("Signing devices out failed: " + ex.Message);
            UiKit.Say(_error, L.T("That didn’t work. Check your connection and try again."));
        }

        // Runs after success and failure alike, so the rows follow the server either way.
        await FillAsync();
    }

    /// <summary>
    /// LastSeen is Unix time in milliseconds, null when the server gave none.
    /// </summary>
    private sealed record Device(string Id, string Name, long? LastSeen);
}
