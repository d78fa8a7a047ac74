using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json.Nodes;
using BrimeVex.Windows.Services;
using Xunit;

namespace BrimeVex.Tests;

/// <summary>Linking this computer by QR: the link start and status replies of the accounts
/// server (a listener on 127.0.0.1) and the key bundle the phone seals for the code.</summary>
[Collection("Accounts token")]
public class StartChainTests
{
    static int _port;

    /// <summary>AppConfig reads BRIMEVEX_ACCOUNTS_URL once, so it is set before anything runs.</summary>
    [ModuleInitializer]
    internal static void UseLocalAccounts()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        _port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Environment.SetEnvironmentVariable("BRIMEVEX_ACCOUNTS_URL", $"http://127.0.0.1:{_port}/api");
        if (Environment.GetEnvironmentVariable("BRIMEVEX_DATA_DIR") is null)
            Environment.SetEnvironmentVariable("BRIMEVEX_DATA_DIR",
                Path.Combine(Path.GetTempPath(), "brimevex-tests-" + Environment.ProcessId));
    }

    /// <summary>A stand-in accounts server answering each request with <paramref name="handle"/>.</summary>
    sealed class Accounts : IDisposable
    {
        readonly HttpListener _listener = new();

        public Accounts(Func<HttpListenerRequest, string, (int Status, JsonNode? Body)> handle)
        {
            _listener.Prefixes.Add($"http://127.0.0.1:{_port}/api/");
            _listener.Start();
            _ = Task.Run(async () =>
            {
                while (true)
                {
                    HttpListenerContext ctx;
                    try { ctx = await _listener.GetContextAsync(); }
                    catch (Exception) { return; }
                    var body = await new StreamReader(ctx.Request.InputStream).ReadToEndAsync();
                    var (status, json) = handle(ctx.Request, body);
                    ctx.Response.StatusCode = status;
                    if (json is not null)
                    {
                        ctx.Response.ContentType = "application/json";
                        await ctx.Response.OutputStream.WriteAsync(Encoding.UTF8.GetBytes(json.ToJsonString()));
                    }
                    ctx.Response.Close();
                }
            });
        }

        public void Dispose() => _listener.Close();
    }

    static JsonObject Started(string id) => new()
    {
        ["id"] = id, ["pollSecret"] = "s3cret", ["url"] = "https://chat.test/l/abc",
        ["expiresAt"] = DateTimeOffset.UtcNow.AddMinutes(5).ToString("o"),
    };

    [Fact]
    public async Task Linking_by_QR_reads_the_approval_and_opens_the_recovery_key()
    {
        string? bundle = null;   // what the phone uploads once it approves
        var polls = 0;
        using var server = new Accounts((req, body) => (req.HttpMethod, req.RawUrl) switch
        {
            ("POST", "/api/v1/link/start") when JsonNode.Parse(body)?["device"]?.GetValue<string>() == "BrimeVex for Windows"
                => (200, Started("ln 1")),
            ("GET", "/api/v1/link/ln%201/status") when req.Headers["X-Link-Secret"] == "s3cret"
                => (200, ++polls == 1 || bundle is null ? new JsonObject { ["status"] = "pending" } : new JsonObject
                {
                    ["status"] = "approved",
                    ["matrix"] = new JsonObject { ["homeserverUrl"] = "https://hs.test", ["token"] = "jwt" },
                    ["account"] = new JsonObject { ["matrixUserId"] = "@ann:hs.test" },
                    ["keyBundle"] = bundle,
                    ["sessionToken"] = "acc",
                }),
            _ => (400, null),
        });
        var api = new AccountsApi();
        var key = LinkKey.New();

        var link = await api.StartLinkAsync(CancellationToken.None);
        Assert.Equal("pending", (string?)(await api.LinkStatusAsync(link, CancellationToken.None))?["status"]);

        // The phone scans the code, takes the key from the fragment and seals the recovery key under it.
        var scanned = new Uri(link.Url + "#k=" + key).Fragment["#k=".Length..];
        bundle = LinkKey.Seal(scanned, "EsTc 1234 abcd");

        var status = await api.LinkStatusAsync(link, CancellationToken.None);
        Assert.Equal("approved", (string?)status?["status"]);
        Assert.Equal("https://hs.test", (string?)status!["matrix"]!["homeserverUrl"]);
        Assert.Equal("@ann:hs.test", (string?)status["account"]!["matrixUserId"]);
        Assert.Equal("EsTc 1234 abcd", LinkKey.Open(key, (string)status["keyBundle"]!));
    }

    [Fact]
    public async Task An_expired_link_reads_as_null_and_a_wrong_secret_fails()
    {
        using var server = new Accounts((req, _) => req.Headers["X-Link-Secret"] == "s3cret"
            ? (404, null) : (403, null));
        var api = new AccountsApi();
        var link = new AccountsApi.LinkStart("ln", "s3cret", "https://chat.test/l/x", DateTimeOffset.UtcNow.AddMinutes(1));

        Assert.Null(await api.LinkStatusAsync(link, CancellationToken.None));
        await Assert.ThrowsAsync<HttpRequestException>(
            () => api.LinkStatusAsync(link with { PollSecret = "other" }, CancellationToken.None));
    }

    /// <summary>A fact that runs where DPAPI does: the tokens left to revoke live in its store.</summary>
    sealed class WindowsFactAttribute : FactAttribute
    {
        public WindowsFactAttribute() { if (!OperatingSystem.IsWindows()) Skip = "DPAPI runs only on Windows"; }
    }

    [WindowsFact]
    public async Task A_revoke_left_pending_offline_is_sent_by_the_next_renewal()
    {
        // Signed out while accounts could not be reached: the token is kept to revoke later.
        AccountsApi.SaveToken("old");
        await AccountsApi.RevokeTokenAsync();
        AccountsApi.DeleteToken();

        var revoked = new List<string?>();
        using var server = new Accounts((req, _) =>
        {
            if ((req.HttpMethod, req.RawUrl) == ("DELETE", "/api/v1/me/session"))
                lock (revoked) revoked.Add(req.Headers["Authorization"]);
            return (200, null);
        });
        await AccountsApi.RenewSessionAsync(null, null);
        await AccountsApi.RenewSessionAsync(null, null);   // once revoked, it is forgotten
        Assert.Equal(["Bearer old"], revoked);
    }

    [Fact]
    public void A_key_bundle_opens_only_under_its_own_key()
    {
        var key = LinkKey.New();
        var bundle = LinkKey.Seal(key, "EsTc 1234 abcd");
        Assert.NotEqual(bundle, LinkKey.Seal(key, "EsTc 1234 abcd"));   // a fresh IV every time

        Assert.Null(LinkKey.Open(LinkKey.New(), bundle));
        var tampered = (bundle[20] == 'A' ? "B" : "A");
        Assert.Null(LinkKey.Open(key, bundle[..20] + tampered + bundle[21..]));
        Assert.Null(LinkKey.Open(key, "not*base64"));
        Assert.Null(LinkKey.Open(key[..20], bundle));
    }
}
