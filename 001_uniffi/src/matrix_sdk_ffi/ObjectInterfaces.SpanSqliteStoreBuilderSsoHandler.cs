/*
 * Declares the method contracts of three classes: a span that is entered and exited around work
 * and can be tested with IsNone, an SQLite store builder, and an SSO handler that gives a URL and
 * finishes asynchronously with a callback URL.
 */
using System;
using System.Threading.Tasks;
using uniffi.matrix_sdk;
using uniffi.matrix_sdk_base;
using uniffi.matrix_sdk_common;
using uniffi.matrix_sdk_crypto;
using uniffi.matrix_sdk_ui;

// Same using directives as Matrix.cs, where these three classes stand, so the names resolve alike.
namespace uniffi.matrix_sdk_ffi;

internal interface ISpan {
    void Enter();
    void Exit();
    bool IsNone();
}

internal interface ISqliteStoreBuilder {
    /// <summary>
    /// Every setter returns a SqliteStoreBuilder, so calls can be chained.
    /// </summary>
    SqliteStoreBuilder CacheSize(uint? cacheSize);
    SqliteStoreBuilder HighEntropyPassphrase(byte[]? passphrase, Base64Variant base64Variant);
    SqliteStoreBuilder JournalSizeLimit(uint? limit);
    SqliteStoreBuilder Key(byte[]? key);
    SqliteStoreBuilder Passphrase(string? passphrase);
    SqliteStoreBuilder PoolMaxSize(uint? poolMaxSize);
    SqliteStoreBuilder SystemIsMemoryConstrained();
}

internal interface ISsoHandler {
    Task Finish(string callbackUrl);
    string Url();
}
