/*
 * Wraps a native builder handle in a reference-counted C# class and exposes its configuration
 * calls across the FFI boundary. Each configuration method converts its arguments with a
 * converter's Lower and runs the native call through CallWithPointer and _UniffiHelpers.RustCall.
 * It then returns the ClientBuilder that FfiConverterTypeClientBuilder lifts from the handle the
 * native call returns, not this instance. _callCounter starts at 1 for ownership, each in-flight
 * call adds one, and Destroy removes the initial one, so FreeRustArcPtr runs once the count
 * reaches zero. Build is the async last step and turns a native future into a Client or a
 * ClientBuildException.
 */
namespace uniffi.matrix_sdk_ffi {
using System;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Holds one native handle, which Destroy, Dispose or the finalizer releases. Every method that
/// touches that handle goes through CallWithPointer so the handle cannot be freed while a native
/// call is still using it.
/// </summary>
internal class ClientBuilder: IDisposable, IClientBuilder {
    /// <summary>
    /// The handle this wrapper owns. Native methods never receive it directly; they get a clone
    /// from CloneRustArcPtr, and only FreeRustArcPtr hands this value back to the native side.
    /// </summary>
    protected ulong pointer;

    /// <summary>
    /// Takes ownership of an existing handle. The ownership share is the initial value 1 of
    /// _callCounter, so the caller must not free this handle separately.
    /// </summary>
    public ClientBuilder(ulong pointer) {
        this.pointer = pointer;
    }

    /// <summary>
    /// Asks the native side to create a new builder and passes the handle it returns to the
    /// ownership-taking constructor above.
    /// </summary>
    public ClientBuilder() :
        this((
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_constructor_clientbuilder_new(
                ref _status)
            )
        ))
    { }

    // Memory management

    // No primary constructor declared, but we still need to clean up the Rust-owned Arc<T> when we're done.
    ~ClientBuilder() {
        // Runs only if Dispose was never called, because Dispose suppresses finalization. If
        // Destroy was called directly, the _wasDestroyed guard turns this call into a no-op.
        Destroy();
    }

    /// <summary>
    /// Releases this wrapper's native reference. It is reached only when _callCounter drops to
    /// zero, in Destroy or DecrementCallCounter, and that can happen once, because
    /// IncrementCallCounter refuses to raise the counter from zero.
    /// </summary>
    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_clientbuilder(this.pointer, ref status);
        });
    }

    /// <summary>
    /// Returns a separate handle for a single native call. Callers run it only after
    /// IncrementCallCounter has succeeded, so this.pointer is still valid while it is cloned.
    /// </summary>
    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_clientbuilder(this.pointer, ref status);
        });
    }

    /// <summary>
    /// 0 means live and 1 means Destroy has already dropped the ownership share. It is an int so
    /// that Interlocked.CompareExchange can flip it atomically.
    /// </summary>
    private int _wasDestroyed = 0;
    /// <summary>
    /// Starts at 1, which stands for this wrapper's ownership. Each running CallWithPointer adds 1,
    /// and zero means the native handle has been freed and must not be used again.
    /// </summary>
    private long _callCounter = 1;

    /// <summary>
    /// Drops the ownership share once. Example: with no calls running, the counter goes from 1 to 0
    /// and the handle is freed here. With one call running, the counter goes from 2 to 1, and that
    /// call's DecrementCallCounter later frees the handle.
    /// </summary>
    public void Destroy()
    {
        // Only allow a single call to this method.
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
            // This decrement always matches the initial count of 1 given at creation time.
            if (Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }
    }

    /// <summary>
    /// Releases the handle deterministically instead of waiting for garbage collection.
    /// </summary>
    public void Dispose()
    {
        Destroy();
        // Destroy has already run, so the finalizer would only repeat a guarded no-op.
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Raises the counter with a compare-and-swap loop instead of Interlocked.Increment, so the
    /// zero and maximum checks and the write happen on the same observed value. If another thread
    /// changes the counter between the read and the swap, the loop reads it again and retries.
    /// </summary>
    private void IncrementCallCounter() {
        long stackSnapshot;
        do {
            stackSnapshot = Interlocked.Read(ref _callCounter);
            if (stackSnapshot == 0) {
                // Zero means Destroy and every pending call have finished and FreeRustArcPtr has
                // run, so cloning the handle now would use freed memory.
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            // Stops the counter before long.MaxValue + 1, which would wrap to a negative number
            // and break the zero test used to decide when to free.
            if (stackSnapshot == long.MaxValue) {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        } while (Interlocked.CompareExchange(ref _callCounter, stackSnapshot + 1, stackSnapshot) != stackSnapshot);
    }

    /// <summary>
    /// Matches one successful IncrementCallCounter. If Destroy ran while the call was in flight,
    /// this decrement is the one that reaches zero and frees the handle.
    /// </summary>
    private void DecrementCallCounter() {
        if (Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    /// <summary>
    /// Keeps the handle alive for the duration of the action. The finally block undoes the
    /// increment even when the native call or the action throws, so an exception cannot pin the
    /// handle forever.
    /// </summary>
    internal void CallWithPointer(Action<ulong> action) {
        IncrementCallCounter();
        try {
            // Cloning happens after the increment, so a Destroy on another thread cannot free
            // this.pointer between the check and the clone.
            action(CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }

    /// <summary>
    /// Same protocol as the Action overload, but returns the value the function produces after the
    /// counter is released.
    /// </summary>
    internal T CallWithPointer<T>(Func<ulong, T> func) {
        IncrementCallCounter();
        try {
            return func(CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }

    // Methods
    public ClientBuilder AddRootCertificates(byte[][] certificates) {
    // Each certificate is a separate byte array, and FfiConverterSequenceByteArray lowers the
    // whole jagged array as one argument. The native function reports its outcome through the
    // _status that RustCall supplies.
    return
        FfiConverterTypeClientBuilder.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_add_root_certificates(
                        thisPtr,
                        FfiConverterSequenceByteArray.INSTANCE.Lower(certificates),
                        ref _status)
                )
            )
        );
    }

    /// <summary>
    /// Lowers the flag with FfiConverterBoolean, and the returned handle is lifted into the
    /// ClientBuilder that is returned.
    /// </summary>
    public ClientBuilder AutoEnableBackups(bool autoEnableBackups) {
    return
        FfiConverterTypeClientBuilder.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_auto_enable_backups(
                        thisPtr,
                        FfiConverterBoolean.INSTANCE.Lower(autoEnableBackups),
                        ref _status)
                )
            )
        );
    }

    /// <summary>
    /// Follows the same clone, call and lift sequence as AutoEnableBackups, passing this flag
    /// instead.
    /// </summary>
    public ClientBuilder AutoEnableCrossSigning(bool autoEnableCrossSigning) {
    return
        FfiConverterTypeClientBuilder.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_auto_enable_cross_signing(
                        thisPtr,
                        FfiConverterBoolean.INSTANCE.Lower(autoEnableCrossSigning),
                        ref _status)
                )
            )
        );
    }

    /// <summary>
    /// The parameter is the enum from the uniffi.matrix_sdk namespace, which is why its type is
    /// fully qualified. It is lowered by FfiConverterTypeBackupDownloadStrategy.
    /// </summary>
    public ClientBuilder BackupDownloadStrategy(uniffi.matrix_sdk.BackupDownloadStrategy backupDownloadStrategy) {
    return
        FfiConverterTypeClientBuilder.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_backup_download_strategy(
                        thisPtr,
                        FfiConverterTypeBackupDownloadStrategy.INSTANCE.Lower(backupDownloadStrategy),
                            ref _status)
                )
            )
        );
    }

    /// <summary>
    /// CallWithPointer wraps only the native call that starts the future, so the call counter is
    /// released as soon as the future handle comes back, before any awaiting. UniffiRustCallAsync
    /// then drives the future through the u64 poll, complete and free functions. It lifts the
    /// resulting handle with FfiConverterTypeClient, and FfiConverterTypeClientBuildError converts
    /// a failure into ClientBuildException.
    /// </summary>
    public async Task<Client> Build() {
        return
                await _UniFFIAsync.UniffiRustCallAsync<Client, ulong, ClientBuildException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_build(
                            thisPtr)
                    ),
                    (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(future, continuation, data),
                    (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(future, ref status),
                    (ulong future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64(future),
                    // lift function
                    (result) => FfiConverterTypeClient.INSTANCE.Lift(result),
                    // Error FFI converter
                    FfiConverterTypeClientBuildError.INSTANCE
        );
    }

    /// <summary>
    /// Lowers the lock configuration with its own converter, then lifts the returned handle like
    /// the other setters.
    /// </summary>
    public ClientBuilder CrossProcessLockConfig(CrossProcessLockConfig crossProcessLockConfig) {
    return
        FfiConverterTypeClientBuilder.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_cross_process_lock_config(
                        thisPtr,
                        FfiConverterTypeCrossProcessLockConfig.INSTANCE.Lower(crossProcessLockConfig),
                        ref _status)
                )
            )
        );
    }

    /// <summary>
    /// Takes the type from the uniffi.matrix_sdk_crypto namespace, not a local one, and lowers it
    /// with FfiConverterTypeDecryptionSettings.
    /// </summary>
    public ClientBuilder DecryptionSettings(uniffi.matrix_sdk_crypto.DecryptionSettings decryptionSettings) {
    return
        FfiConverterTypeClientBuilder.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_decryption_settings(
                        thisPtr,
                        FfiConverterTypeDecryptionSettings.INSTANCE.Lower(decryptionSettings),
                        ref _status)
                )
            )
        );
    }

    /// <summary>
    /// Takes no arguments, so only the cloned handle and the status reach the native function.
    /// </summary>
    public ClientBuilder DisableAutomaticTokenRefresh() {
    return
        FfiConverterTypeClientBuilder.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_disable_automatic_token_refresh(
                        thisPtr,
                            ref _status)
                )
            )
        );
    }

    /// <summary>
    /// A no-argument setter. Root certificates that AddRootCertificates supplies live in the native
    /// builder, not in this wrapper.
    /// </summary>
    public ClientBuilder DisableBuiltInRootCertificates() {
    return
        FfiConverterTypeClientBuilder.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_disable_built_in_root_certificates(
                        thisPtr,
                            ref _status)
                )
            )
        );
    }

    /// <summary>
    /// A no-argument setter whose effect exists only on the native side, in the builder whose
    /// handle is returned.
    /// </summary>
    public ClientBuilder DisableSslVerification() {
    return
        FfiConverterTypeClientBuilder.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_disable_ssl_verification(
                        thisPtr,
                            ref _status)
                )
            )
        );
    }

    /// <summary>
    /// The flag is lowered with FfiConverterBoolean, so true and false both reach the native
    /// function explicitly.
    /// </summary>
    public ClientBuilder DisableWellKnownLookup(bool disableWellKnownLookup) {
    return
        FfiConverterTypeClientBuilder.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_disable_well_known_lookup(
                        thisPtr,
                        FfiConverterBoolean.INSTANCE.Lower(disableWellKnownLookup),
                        ref _status)
                )
            )
        );
    }

    /// <summary>
    /// Uses the DmRoomDefinition type from uniffi.matrix_sdk_base, which is why the name is fully
    /// qualified to avoid a clash with this method's name.
    /// </summary>
    public ClientBuilder DmRoomDefinition(uniffi.matrix_sdk_base.DmRoomDefinition dmRoomDefinition) {
    return
        FfiConverterTypeClientBuilder.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_dm_room_definition(
                        thisPtr,
                        FfiConverterTypeDmRoomDefinition.INSTANCE.Lower(dmRoomDefinition),
                        ref _status)
                )
            )
        );
    }

    /// <summary>
    /// Another boolean setter that lowers its flag and lifts the returned handle.
    /// </summary>
    public ClientBuilder EnableAutomaticBackPagination(bool enableAutomaticBackPagination) {
    return
        FfiConverterTypeClientBuilder.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_enable_automatic_back_pagination(
                        thisPtr,
                        FfiConverterBoolean.INSTANCE.Lower(enableAutomaticBackPagination),
                        ref _status)
                )
            )
        );
    }

    /// <summary>
    /// Lowers the flag with FfiConverterBoolean before the native call.
    /// </summary>
    public ClientBuilder EnableShareHistoryOnInvite(bool enableShareHistoryOnInvite) {
    return
        FfiConverterTypeClientBuilder.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_enable_share_history_on_invite(
                        thisPtr,
                        FfiConverterBoolean.INSTANCE.Lower(enableShareHistoryOnInvite),
                        ref _status)
                )
            )
        );
    }

    /// <summary>
    /// The URL is lowered as a string. Any parsing or validation failure is reported through
    /// _status, not by this wrapper.
    /// </summary>
    public ClientBuilder HomeserverUrl(string url) {
    return
        FfiConverterTypeClientBuilder.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_homeserver_url(
                        thisPtr,
                        FfiConverterString.INSTANCE.Lower(url),
                        ref _status)
                )
            )
        );
    }

    /// <summary>
    /// A no-argument setter that selects a store on the native builder.
    /// </summary>
    public ClientBuilder InMemoryStore() {
    return
        FfiConverterTypeClientBuilder.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_in_memory_store(
                        thisPtr,
                            ref _status)
                )
            )
        );
    }

    /// <summary>
    /// The proxy URL is lowered with the same string converter as HomeserverUrl.
    /// </summary>
    public ClientBuilder Proxy(string url) {
    return
        FfiConverterTypeClientBuilder.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_proxy(
                        thisPtr,
                        FfiConverterString.INSTANCE.Lower(url),
                        ref _status)
                )
            )
        );
    }

    /// <summary>
    /// The parameter shares the method's name, so the converter call uses the local config
    /// argument.
    /// </summary>
    public ClientBuilder RequestConfig(RequestConfig config) {
    return
        FfiConverterTypeClientBuilder.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_request_config(
                        thisPtr,
                        FfiConverterTypeRequestConfig.INSTANCE.Lower(config),
                        ref _status)
                )
            )
        );
    }

    /// <summary>
    /// CollectStrategy comes from uniffi.matrix_sdk_crypto and is lowered with
    /// FfiConverterTypeCollectStrategy.
    /// </summary>
    public ClientBuilder RoomKeyRecipientStrategy(uniffi.matrix_sdk_crypto.CollectStrategy strategy) {
    return
        FfiConverterTypeClientBuilder.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_room_key_recipient_strategy(
                        thisPtr,
                        FfiConverterTypeCollectStrategy.INSTANCE.Lower(strategy),
                        ref _status)
                )
            )
        );
    }

    /// <summary>
    /// Lowers the server name as a plain string.
    /// </summary>
    public ClientBuilder ServerName(string serverName) {
    return
        FfiConverterTypeClientBuilder.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_server_name(
                        thisPtr,
                        FfiConverterString.INSTANCE.Lower(serverName),
                        ref _status)
                )
            )
        );
    }

    /// <summary>
    /// Passes the user ID string as given, and the native side derives the server name from it.
    /// </summary>
    public ClientBuilder ServerNameFromUserId(string userId) {
    return
        FfiConverterTypeClientBuilder.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_server_name_from_user_id(
                        thisPtr,
                        FfiConverterString.INSTANCE.Lower(userId),
                        ref _status)
                )
            )
        );
    }

    /// <summary>
    /// A single string goes to the native function, which handles both forms the parameter name
    /// allows.
    /// </summary>
    public ClientBuilder ServerNameOrHomeserverUrl(string serverNameOrUrl) {
    return
        FfiConverterTypeClientBuilder.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_server_name_or_homeserver_url(
                        thisPtr,
                        FfiConverterString.INSTANCE.Lower(serverNameOrUrl),
                        ref _status)
                )
            )
        );
    }

    /// <summary>
    /// The two paths are lowered and passed in parameter order, dataPath first and then cachePath,
    /// so swapping the arguments swaps the directories on the native side.
    /// </summary>
    public ClientBuilder SessionPaths(string dataPath, string cachePath) {
    return
        FfiConverterTypeClientBuilder.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_session_paths(
                        thisPtr,
                        FfiConverterString.INSTANCE.Lower(dataPath),
                        FfiConverterString.INSTANCE.Lower(cachePath),
                        ref _status)
                )
            )
        );
    }

    /// <summary>
    /// The C# delegate object is lowered with FfiConverterTypeClientSessionDelegate, which lets
    /// native code reach it later.
    /// </summary>
    public ClientBuilder SetSessionDelegate(ClientSessionDelegate sessionDelegate) {
    return
        FfiConverterTypeClientBuilder.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_set_session_delegate(
                        thisPtr,
                        FfiConverterTypeClientSessionDelegate.INSTANCE.Lower(sessionDelegate),
                        ref _status)
                )
            )
        );
    }

    /// <summary>
    /// Lowers the version builder with its converter, then follows the usual clone, call and lift
    /// sequence.
    /// </summary>
    public ClientBuilder SlidingSyncVersionBuilder(SlidingSyncVersionBuilder versionBuilder) {
    return
        FfiConverterTypeClientBuilder.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_sliding_sync_version_builder(
                        thisPtr,
                        FfiConverterTypeSlidingSyncVersionBuilder.INSTANCE.Lower(versionBuilder),
                        ref _status)
                )
            )
        );
    }

    /// <summary>
    /// The SqliteStoreBuilder argument is lowered with its own converter before the native call.
    /// </summary>
    public ClientBuilder SqliteStore(SqliteStoreBuilder config) {
    return
        FfiConverterTypeClientBuilder.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_sqlite_store(
                        thisPtr,
                        FfiConverterTypeSqliteStoreBuilder.INSTANCE.Lower(config),
                        ref _status)
                )
            )
        );
    }

    /// <summary>
    /// A no-argument setter that passes only the cloned handle and the status.
    /// </summary>
    public ClientBuilder SystemIsMemoryConstrained() {
    return
        FfiConverterTypeClientBuilder.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_system_is_memory_constrained(
                        thisPtr,
                            ref _status)
                )
            )
        );
    }

    /// <summary>
    /// Both flags are lowered separately and passed in order, enabled first and then
    /// threadSubscriptions.
    /// </summary>
    public ClientBuilder ThreadsEnabled(bool enabled, bool threadSubscriptions) {
    return
        FfiConverterTypeClientBuilder.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_threads_enabled(
                        thisPtr,
                        FfiConverterBoolean.INSTANCE.Lower(enabled),
                        FfiConverterBoolean.INSTANCE.Lower(threadSubscriptions),
                        ref _status)
                )
            )
        );
    }

    /// <summary>
    /// Lowers the user agent as a plain string.
    /// </summary>
    public ClientBuilder UserAgent(string userAgent) {
    return
        FfiConverterTypeClientBuilder.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_user_agent(
                        thisPtr,
                        FfiConverterString.INSTANCE.Lower(userAgent),
                        ref _status)
                )
            )
        );
    }

    /// <summary>
    /// The path goes through FfiConverterString, while password goes through
    /// FfiConverterOptionalString, even though both parameters are declared as string.
    /// </summary>
    public ClientBuilder WithSearchIndexStore(string path, string password) {
    return
        FfiConverterTypeClientBuilder.INSTANCE.Lift(
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_clientbuilder_with_search_index_store(
                        thisPtr,
                        FfiConverterString.INSTANCE.Lower(path),
                        FfiConverterOptionalString.INSTANCE.Lower(password),
                        ref _status)
                )
            )
        );
    }
}
}
