/*
 * Talks to the accounts service over HTTP on behalf of this computer. It covers device linking,
 * chat configuration, binding the chat device, session renewal and revocation, people lookup,
 * invites, profile changes and username checks. The signed-in bearer token lives in SecureStore
 * under TokenFile; nearly every call reads it, and MeAsync replaces it with the rotated one.
 * Tokens whose revoke could not reach the server are kept in a second SecureStore entry, guarded
 * by PendingLock. Linking is two steps: StartLinkAsync, then LinkStatusAsync with the returned
 * LinkStart. RenewSessionAsync runs pending revokes, then the device bind, then MeAsync, in that
 * order.
 */
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using static BrimeVex.Windows.Models.Contacts;

namespace BrimeVex.Windows.Services;

public sealed partial class AccountsApi
{
    /// <summary>
    /// One shared client serves every request. When the 20-second timeout runs out, it surfaces as
    /// TaskCanceledException, which is why the catch filters below list that type.
    /// </summary>
    private static readonly HttpClient Http = new() { Timeout = TimeSpan.FromSeconds(20) };

    /// <summary>
    /// SaveToken, LoadToken, DeleteToken, BindDeviceAsync, RevokeTokenAsync, LookupAsync and
    /// CallAsync all read or write this store entry.
    /// </summary>
    private const string TokenFile = "accounts-token";

    /// <summary>
    /// Id and PollSecret must be passed back unchanged to LinkStatusAsync.
    /// </summary>
    public sealed record LinkStart(string Id, string PollSecret, string Url, DateTimeOffset ExpiresAt);

    /// <summary>
    /// Any non-success status throws HttpRequestException. An expiresAt that DateTimeOffset.Parse
    /// cannot read throws FormatException.
    /// </summary>
    public async Task<LinkStart> StartLinkAsync(CancellationToken ct)
    {
        using var res = await Http.PostAsJsonAsync(
            $"{AppConfig.AccountsUrl}/v1/link/start",
            new { device = "BrimeVex for Windows" },
            ct);

        res.EnsureSuccessStatusCode();
        var body = await res.Content.ReadFromJsonAsync<JsonObject>(ct)!;
        return new LinkStart(
            (string)body!["id"]!,
            (string)body["pollSecret"]!,
            (string)body["url"]!,
            DateTimeOffset.Parse((string)body["expiresAt"]!));
    }

    public async Task<JsonObject?> LinkStatusAsync(LinkStart link, CancellationToken ct)
    {
        using var req = new HttpRequestMessage(
            HttpMethod.Get, $"{AppConfig.AccountsUrl}/v1/link/{Uri.EscapeDataString(link.Id)}/status");
        req.Headers.Add("X-Link-Secret", link.PollSecret);

        using var res = await Http.SendAsync(req, ct);
        if (res.StatusCode == HttpStatusCode.NotFound) return null; // expired
        // Statuses other than 404 throw here. A successful body is handed back raw for the caller
        // to interpret.
        res.EnsureSuccessStatusCode();
        return await res.Content.ReadFromJsonAsync<JsonObject>(ct);
    }

    /// <summary>
    /// Null means either not fetched yet or the last fetch failed or lacked the field, so the next
    /// call asks the server again.
    /// </summary>
    private static string? _serviceUserId;

    /// <summary>
    /// Only a non-null result is cached. Network errors, timeouts and bad JSON return null without
    /// caching, so a later call retries.
    /// </summary>
    public static async Task<string?> ServiceUserIdAsync()
    {
        if (_serviceUserId is not null) return _serviceUserId;
        try
        {
            var cfg = await Http.GetFromJsonAsync<JsonObject>(
                $"{AppConfig.AccountsUrl}/v1/chat-config");
            _serviceUserId = cfg?["serviceUserId"]?.GetValue<string>();
            return _serviceUserId;
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException or JsonException)
        {
            return null;
        }
    }

    /// <summary>
    /// This does nothing when nobody is signed in. Only a failed send or a timeout is logged; the
    /// response is otherwise ignored.
    /// </summary>
    internal static async Task BindDeviceAsync(string deviceId, string matrixAccessToken)
    {
        var token = LoadToken();
        if (token is null) return;

        try
        {
            using var req = new HttpRequestMessage(HttpMethod.Post,
                $"{AppConfig.AccountsUrl}/v1/me/device");
            req.Headers.Authorization =
                new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token);
            req.Content = JsonContent.Create(new JsonObject
            {
                ["deviceId"] = deviceId,
                ["matrixAccessToken"] = matrixAccessToken
            });
            using var res = await Http.SendAsync(req);
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
        {
            Log.Write($"Binding the chat device failed: {ex.Message}");
        }
    }

    internal static void SaveToken(string token) =>
        SecureStore.Save(TokenFile, Encoding.UTF8.GetBytes(token));

    /// <summary>
    /// Returns null when nothing is stored. The bytes are decoded as UTF-8, the same way SaveToken
    /// wrote them.
    /// </summary>
    internal static string? LoadToken()
    {
        var bytes = SecureStore.Load(TokenFile);
        return bytes is null ? null : Encoding.UTF8.GetString(bytes);
    }

    // Revoked tokens that could not be revoked because accounts was not
    // reachable when they were signed out. Keeping them here is what stops a
    // sign-out from quietly leaving the session alive on accounts: they are
    // retried when something next contacts accounts (launch, or renewing the
    // session), and dropped once revoked. Capped so a user who never comes
    // back online does not grow this file without end.
    private const string PendingFile = "pending-revoke";
    // A sign-out and a renew can race. Locking the read-modify-write keeps a
    // token from being written back into pending-revoke after it's forgotten.
    private static readonly Lock PendingLock = new();

    /// <summary>
    /// A duplicate is not added and causes no write, so signing out twice with the same token keeps
    /// one entry.
    /// </summary>
    private static void Remember(string token)
    {
        lock (PendingLock)
        {
            var tokens = PendingTokens();
            if (!tokens.Contains(token)) { tokens.Add(token); WritePending(tokens); }
        }
    }

    /// <summary>
    /// If removing the token leaves the list empty, WritePending deletes the whole file.
    /// </summary>
    private static void Forget(string token)
    {
        lock (PendingLock)
        {
            var tokens = PendingTokens();
            var rest = tokens.Where(t => t != token).ToList();
            WritePending(rest);
        }
    }

    /// <summary>
    /// Callers hold PendingLock around this read. Unparsable JSON yields an empty list, and null or
    /// empty entries are dropped.
    /// </summary>
    private static List<string> PendingTokens()
    {
        try
        {
            var bytes = SecureStore.Load(PendingFile);
            if (bytes is not null)
                return JsonSerializer.Deserialize<List<string>>(bytes) is { } tokens
                    ? tokens.Where(t => !string.IsNullOrEmpty(t)).ToList() : [];
        }
        catch (JsonException) { }
        return [];
    }

    /// <summary>
    /// Only the newest 10 tokens are kept. With 12 pending, the two oldest are discarded, which is
    /// the cap the comment above describes.
    /// </summary>
    private static void WritePending(List<string> tokens)
    {
        if (tokens.Count == 0) SecureStore.Delete(PendingFile);
        else SecureStore.Save(
            PendingFile, JsonSerializer.SerializeToUtf8Bytes(tokens.TakeLast(10).ToList()));
    }

    // Whether accounts no longer holds this token. accounts treats revoking a
    // token that is already gone as a success, so only a genuine failure to
    // reach accounts comes back false.
    private static async Task<bool> RevokeOneAsync(string token)
    {
        // Any HTTP response counts as revoked, whatever its status. Only a failed send or a
        // timeout returns false.
        try
        {
            using var req = new HttpRequestMessage(HttpMethod.Delete,
                $"{AppConfig.AccountsUrl}/v1/me/session");
            req.Headers.Authorization =
                new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token);
            using var res = await Http.SendAsync(req);
            return true;
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
        {
            Log.Write($"Revoking the accounts token failed: {ex.Message}");
            return false;
        }
    }

    /// <summary>
    /// This does not remove the stored session token. Callers who are signing out still need
    /// DeleteToken.
    /// </summary>
    internal static async Task RevokeTokenAsync()
    {
        var token = LoadToken();
        if (token is null) return;
        // Remember the token first, so that even if revoking it fails now it
        // is retried next time accounts is reachable rather than left alive.
        try { Remember(token); }
        catch (Exception ex) { Log.Write($"Remembering the accounts revoke failed: {ex.Message}"); }
        try
        {
            // The token is forgotten only after the server has answered. A failed attempt leaves
            // it in pending-revoke.
            if (await RevokeOneAsync(token)) Forget(token);
        }
        // Never let cleanup stop a sign-out.
        catch (Exception ex) { Log.Write($"Revoking the accounts token failed: {ex.Message}"); }
    }

    internal static async Task RetryPendingRevokesAsync()
    {
        try
        {
            List<string> tokens;
            // The snapshot is taken under the lock, but the awaits run outside it, since C#
            // forbids awaiting inside a lock. A token remembered during this loop waits for the
            // next retry.
            lock (PendingLock) { tokens = PendingTokens(); }
            foreach (var token in tokens)
                if (await RevokeOneAsync(token)) Forget(token);
        }
        catch (Exception ex) { Log.Write($"Retrying the accounts revokes failed: {ex.Message}"); }
    }

    internal static void DeleteToken() => SecureStore.Delete(TokenFile);

    // null means accounts does not know this person — that is not an error.
    public sealed record Person(string MatrixUserId, string? DisplayName, bool IsMe);

    /// <summary>
    /// LookupAsync and LookupUsernameAsync map HTTP outcomes onto these values, and anything
    /// unrecognised becomes Offline.
    /// </summary>
    public enum LookupFailure { NotSignedIn, TooMany, Invalid, Offline }

    public sealed partial class LookupException : Exception
    {
        public LookupFailure Failure { get; }

        public LookupException(LookupFailure failure) : base("Lookup failed: " + failure) => Failure = failure;
    }

    /// <summary>
    /// Returns null when the service reports no match. Every failure surfaces as LookupException.
    /// </summary>
    internal async Task<Person?> LookupAsync(Contact contact)
    {
        // A username goes through the signed-in API call; phones and e-mails
        // are posted to the same lookup here.
        if (contact.Username is { } username)
            return await LookupUsernameAsync(username);

        // The lookup fails before any request is sent when no token is stored.
        var token = LoadToken()
            ?? throw new LookupException(LookupFailure.NotSignedIn);

        using var req = new HttpRequestMessage(HttpMethod.Post,
            $"{AppConfig.AccountsUrl}/v1/people/lookup");
        req.Headers.Authorization =
            new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token);
        // When both are set, the phone number is sent and the e-mail address is ignored.
        req.Content = JsonContent.Create(contact.Phone is not null
            ? new JsonObject { ["phone"] = contact.Phone }
            : new JsonObject { ["email"] = contact.Email });

        try
        {
            using var res = await Http.SendAsync(req);
            // Statuses not listed here reach EnsureSuccessStatusCode. Its HttpRequestException is
            // caught below, so a 500, for example, becomes Offline. A LookupException thrown here
            // passes through that catch untouched.
            switch (res.StatusCode)
            {
                case HttpStatusCode.Unauthorized:
                    throw new LookupException(LookupFailure.NotSignedIn);
                case HttpStatusCode.TooManyRequests:
                    throw new LookupException(LookupFailure.TooMany);
                case HttpStatusCode.BadRequest:
                    throw new LookupException(LookupFailure.Invalid);
            }
            res.EnsureSuccessStatusCode();

            var json = await res.Content.ReadFromJsonAsync<JsonObject>();
            // A missing, null or false found field all give null.
            if (json?["found"]?.GetValue<bool>() != true) return null;
            return new Person(
                (string)json!["matrixUserId"]!,
                json["displayName"]?.GetValue<string>(),
                json["isMe"]?.GetValue<bool>() == true);
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
        {
            throw new LookupException(LookupFailure.Offline);
        }
    }

    // ---- identity ------------------------------------------------------
    //
    // Everything below speaks the same JSON API as the phone, as the signed-in
    // account.

    public sealed class ApiException(string code, int status) : Exception(code)
    {
        public string Code { get; } = code;
        public int Status { get; } = status;
    }

    /// <summary>
    /// A non-success status becomes ApiException, carrying the server's error code, or server_error
    /// when the body has none. Network failures and timeouts propagate unchanged. On success a
    /// missing body becomes an empty object, so callers never receive null.
    /// </summary>
    private async Task<JsonObject?> CallAsync(HttpMethod method, string path,
        JsonNode? body = null)
    {
        var token = LoadToken() ?? throw new ApiException("not_signed_in", 401);

        using var req = new HttpRequestMessage(method, AppConfig.AccountsUrl + path);
        if (body is not null) req.Content = JsonContent.Create(body);
        req.Headers.Authorization =
            new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token);

        using var res = await Http.SendAsync(req);
        JsonObject? json = null;
        // The body is read even on failure so its error code can be reported. An empty or non-JSON
        // body is tolerated, and the status alone then decides.
        try { json = await res.Content.ReadFromJsonAsync<JsonObject>(); }
        catch (Exception ex) when (ex is JsonException or NotSupportedException) { }

        if (!res.IsSuccessStatusCode)
            throw new ApiException(Json.Str(json?["error"]) ?? "server_error",
                (int)res.StatusCode);
        return json ?? [];
    }

    /// <summary>
    /// A success response without a url string is turned into ApiException("server_error", 500).
    /// </summary>
    internal async Task<string> CreateInviteAsync(string roomId) =>
        Json.Str((await CallAsync(HttpMethod.Post, "/v1/invites", new JsonObject
        {
            ["roomId"] = roomId
        }))?["url"])
        ?? throw new ApiException("server_error", 500);

    internal Task RevokeInvitesAsync(string roomId) =>
        CallAsync(HttpMethod.Post, "/v1/invites/revoke", new JsonObject
        {
            ["roomId"] = roomId
        });

    // Reading this also rotates the session token, as it does on the phone.
    internal async Task<JsonObject> MeAsync(CancellationToken stop = default)
    {
        // CallAsync takes no cancellation token, so cancellation is only checked once the request
        // finishes. The check comes before the rotated token is saved.
        var json = await CallAsync(HttpMethod.Get, "/v1/me");
        stop.ThrowIfCancellationRequested();
        var fresh = Json.Str(json?["sessionToken"]);
        // If the field is missing or empty, the current token is kept.
        if (!string.IsNullOrEmpty(fresh)) SaveToken(fresh);
        return json ?? [];
    }

    // On launch and after a login, retry pending revokes, bind chat device and renew the accounts session.
    // The session is renewed on /me; if it can't be (signed out on another
    // device) the stored token stays and the next /me reports it.
    internal static async Task RenewSessionAsync(string? deviceId, string? matrixAccessToken,
        CancellationToken stop = default)
    {
        // Cancellation is rethrown only when the caller asked for it. The listed failures are
        // logged and swallowed, and later steps are skipped once one fails.
        try
        {
            await RetryPendingRevokesAsync();
            stop.ThrowIfCancellationRequested();
            if (deviceId is not null)
                await BindDeviceAsync(deviceId, matrixAccessToken!);
            stop.ThrowIfCancellationRequested();
            // MeAsync saves the rotated session token as a side effect; its result is discarded.
            await new AccountsApi().MeAsync(stop);
        }
        catch (OperationCanceledException) when (stop.IsCancellationRequested) { throw; }
        catch (Exception ex) when (ex is ApiException or HttpRequestException
            or TaskCanceledException or IOException or UnauthorizedAccessException
            or System.Security.Cryptography.CryptographicException)
        {
            Log.Write($"Renewing the accounts session failed: {ex.Message}");
        }
    }

    internal Task<JsonObject?> SetDisplayNameAsync(string name) =>
        CallAsync(HttpMethod.Patch, "/v1/me", new JsonObject { ["displayName"] = name });

    internal Task<JsonObject?> SetUsernameAsync(string username) =>
        CallAsync(HttpMethod.Put, "/v1/me/username", new JsonObject { ["username"] = username });

    /// <summary>
    /// A not_signed_in from CallAsync carries 401, so it maps to NotSignedIn. A 500 or 404 maps to
    /// Offline.
    /// </summary>
    internal async Task<Person?> LookupUsernameAsync(string username)
    {
        try
        {
            var json = await CallAsync(HttpMethod.Post, "/v1/people/lookup",
                new JsonObject { ["username"] = username });
            return json?["found"]?.GetValue<bool>() != true ? null
                : new Person((string)json!["matrixUserId"]!,
                    Json.Str(json["displayName"]), json["isMe"]?.GetValue<bool>() == true);
        }
        catch (ApiException ex)
        {
            throw new LookupException(ex.Status switch
            {
                401 => LookupFailure.NotSignedIn,
                429 => LookupFailure.TooMany,
                400 => LookupFailure.Invalid,
                _ => LookupFailure.Offline
            });
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
        {
            throw new LookupException(LookupFailure.Offline);
        }
    }

    // accounts says why; this client has to turn the reason into something a
    // person can act on.
    internal static string Explain(ApiException e)
    {
        // Any code not listed, including server_error, gets the generic connection message.
        return e.Code switch
        {
            "invalid_username" => L.T(
                "A username has 3 to 30 letters, numbers, dots or underscores, and starts with a letter."),
            "reserved_username" => L.T(
                "That username is kept for BrimeVex. Please choose another."),
            "username_taken" => L.T(
                "Someone already has that username. Please choose another."),
            "not_signed_in" => L.T(
                "To do this from this computer, sign out of it (Settings) and link it again from your phone."),
            _ => L.T("That didn’t work. Check your connection and try again.")
        };
    }

    /// <summary>
    /// The first character must be a letter, followed by 2 to 29 letters, digits, dots or
    /// underscores, for 3 to 30 characters in all. So "ab" fails and "a.b" passes.
    /// </summary>
    private static readonly Regex UsernameShape = new("^[A-Za-z][A-Za-z0-9._]{2,29}$");

    internal static string? CleanUsername(string input, bool needAt = true)
    {
        var s = input.Trim();
        if (needAt && !s.StartsWith('@')) return null;
        var name = s.TrimStart('@');
        return UsernameShape.IsMatch(name) ? name : null;
    }
}
