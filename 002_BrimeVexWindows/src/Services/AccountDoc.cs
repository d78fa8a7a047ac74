using System.Net;
using System.Net.Http;
using System.Text.Json.Nodes;

namespace BrimeVex.Windows.Services;

/// <summary>
/// One JSON document in the account's data on the server (<c>/user/{id}/account_data/{type}</c>),
/// read into <typeparamref name="T"/> and written back whole. A missing document reads as the
/// empty value.
/// </summary>
internal sealed class AccountDoc<T>(ServerApi api, string type, Func<JsonObject, T> parse, Func<T, JsonObject> write, T empty)
{
    private readonly SemaphoreSlim _gate = new(1, 1);
    private readonly T _empty = empty;
    private string Path => "/user/" + ServerApi.Esc(api.UserId) + "/account_data/" + type;

    /// <summary>Raised after the document loads or changes.</summary>
    public event Action? Changed;

    public T Value { get; private set; } = empty;

    /// <summary>Reads the document; false when it couldn't be read, and Value stays as it was.</summary>
    public async Task<bool> LoadAsync()
    {
        await _gate.WaitAsync();
        try
        {
            if (!await FetchAsync()) return false;
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
        {
            Log.Write("Loading " + type + " failed: " + ex.Message);
            return false;
        }
        finally { _gate.Release(); }
        Changed?.Invoke();
        return true;
    }

    /// <summary>Caller holds the gate.</summary>
    private async Task<bool> FetchAsync()
    {
        var (status, json) = await api.SendAsync(HttpMethod.Get, Path);
        if (status == HttpStatusCode.NotFound)
        {
            Value = _empty;
            return true;
        }
        if (json is not JsonObject o) return false;
        Value = parse(o);
        return true;
    }

    /// <summary>
    /// Read-modify-write: refetches (another device may have changed it), applies the change and
    /// saves. Failures reach the caller, and Value keeps what was read.
    /// </summary>
    public async Task UpdateAsync(Func<T, T> change)
    {
        await _gate.WaitAsync();
        try
        {
            if (!await FetchAsync()) throw new HttpRequestException("Reading " + type + " failed");
            var next = change(Value);
            await api.PutAsync(Path, write(next));
            Value = next;
        }
        finally { _gate.Release(); }
        Changed?.Invoke();
    }
}
