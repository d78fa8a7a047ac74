using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Buffers;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

namespace uniffi.matrix_sdk_ffi {
    /// <summary>
    /// Holds exactly one reference to the native object in pointer and counts in-flight calls in
    /// _callCounter; the two fields together decide when FreeRustArcPtr runs, so any new method
    /// must reach the native side through CallWithPointer rather than reading pointer directly.
    /// </summary>
    internal class Client :
        IClient, IDisposable {
        /// <summary>
        /// Opaque native handle received by the constructor; C# code never dereferences it, passes
        /// it only to the clone and free entry points, and gives each method call a clone instead
        /// of this value.
        /// </summary>
        protected ulong pointer;
        /// <summary>
        /// Flag that is 0 until the first Destroy and 1 afterwards; it is an int so
        /// Interlocked.CompareExchange can flip it atomically, which makes repeated Destroy or
        /// Dispose calls drop the base reference only once.
        /// </summary>
        private int _wasDestroyed;
        /// <summary>
        /// Starts at 1, the object's own reference; each call in progress adds one. Example: two
        /// overlapping calls raise it to 3, Destroy lowers it to 2, and the two calls finishing
        /// lower it to 1 and then 0, and the second finish frees the handle.
        /// </summary>
        private long _callCounter = 1;

        /// <summary>
        /// Takes over a handle already obtained from the native side; no check is made on its
        /// value, and the call counter begins at 1 for this reference.
        /// </summary>
        public Client(ulong pointer) {
            this.pointer = pointer;
        }

        /// <summary>
        /// Runs only when Dispose was not called, because Dispose suppresses finalization; it drops
        /// the base reference so a collected wrapper still releases its native handle once no calls
        /// are in flight.
        /// </summary>
        ~Client() {
            Destroy();
        }

        /// <summary>
        /// Passes the object's own handle, not a clone, to the free entry point inside RustCall so
        /// the returned status is checked; callers invoke it only when the counter reaches zero,
        /// and since increments throw at zero, that happens at most once.
        /// </summary>
        protected void FreeRustArcPtr() {
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            {
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_client(
                    pointer, ref _status);
            });
        }

        /// <summary>
        /// Asks the native side for a second handle to the same object and returns it;
        /// CallWithPointer hands this clone to each method call, so the handle stored in pointer
        /// stays owned by this wrapper until FreeRustArcPtr.
        /// </summary>
        protected ulong CloneRustArcPtr() {
            return _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_client(
                    pointer, ref _status);
            });
        }

        /// <summary>
        /// Drops the wrapper's base reference; safe to call repeatedly from user code, Dispose and
        /// the finalizer because only the first call gets past the flag check.
        /// </summary>
        public void Destroy() {
            // Atomically changes the flag from 0 to 1; a second caller sees 1 and returns, so the
            // counter is decremented for the base reference exactly once.
            if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
                // With no call in flight the counter goes from 1 to 0 and the handle is freed
                // here; otherwise the last DecrementCallCounter frees it, so Destroy never pulls
                // the handle out from under a running native call.
                if (Interlocked.Decrement(ref _callCounter) == 0) {
                    FreeRustArcPtr();
                }
            }
        }
        /// <summary>
        /// Standard IDisposable entry point; a using block on a Client releases the native
        /// reference deterministically instead of waiting for the finalizer.
        /// </summary>
        public void Dispose() {
            Destroy();
            // The base reference has already been dropped, so finalization would only repeat a
            // no-op Destroy; suppressing it also spares the finalizer queue.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Reserves the handle for one call by adding one to the counter, refusing when the counter
        /// is already zero so a freed handle is never cloned.
        /// </summary>
        private void IncrementCallCounter() {
            // It's safe to read and update _callCounter in separate steps because
            // this is only used to keep (decrementing) the counter above zero before
            // calling an FFI function. In other words, because we're making a copy
            // of the pointer while we know it's > 0, we don't need to keep
            // checking it for exact equality once we're actually handing it off to
            // Rust.
            long count;
            // Compare-and-swap loop: read the current count, validate it, then store count+1 only
            // if no other thread changed it in between; on a race the loop re-reads. Example: two
            // threads both read 2, one stores 3, the other's swap fails, it re-reads 3 and stores
            // 4.
            do {
                count = Interlocked.Read(ref _callCounter);
                // Zero means the base reference is gone and the last call has finished, so
                // FreeRustArcPtr has run or is running and the handle must not be used.
                if (count == 0L) {
                    throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
                }
                // Checked before adding so count+1 can never wrap to a negative value, which would
                // break the zero test that guards freeing.
                if (count == long.MaxValue) {
                    throw new OverflowException($"'{GetType().Name}' call counter would overflow");
                }
            } while (Interlocked.CompareExchange(ref _callCounter, count+1, count) != count);
        }

        /// <summary>
        /// Releases one call's reservation; if Destroy ran while this call was in flight, this is
        /// the decrement that reaches zero and frees the handle.
        /// </summary>
        private void DecrementCallCounter() {
            if (Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }
        /// <summary>
        /// Brackets a native call that returns nothing: raise the counter, clone the handle, run
        /// the action, and lower the counter even when something throws.
        /// </summary>
        internal void CallWithPointer(Action<ulong> action) {
            IncrementCallCounter();
            try {
                // The clone is taken only after the increment succeeded, so the handle cannot be
                // freed between the disposal check and the clone.
                action(CloneRustArcPtr());
            } finally {
                // In finally so a throwing action or clone still lowers the counter; without it a
                // single failed call would keep the count above zero and the handle would never be
                // freed after Destroy.
                DecrementCallCounter();
            }
        }

        /// <summary>
        /// Same bracketing as the Action form but returns the callback's result; synchronous
        /// methods use it for lifted values and asynchronous methods use it to obtain the native
        /// future handle.
        /// </summary>
        internal T CallWithPointer<T>(Func<ulong, T> func) {
            IncrementCallCounter();
            try {
                return func(CloneRustArcPtr());
            } finally {
                DecrementCallCounter();
            }
        }

        /// <summary>
        /// Lowers an OAuthAuthorizationData object with the converter from the uniffi.matrix_sdk
        /// namespace, the same type UrlForOauth returns, and awaits a void future; no error type is
        /// declared, so NullCallStatusErrorHandler handles the status and the Task only signals
        /// completion.
        /// </summary>
        public async Task AbortOauthAuth(uniffi.matrix_sdk.OAuthAuthorizationData authorizationData) {
            // UniffiRustCallAsync receives, in order, the future handle made while the counter is
            // raised, the poll and complete functions for the void return kind, the matching free
            // function, and an error handler; CallWithPointer returns as soon as the future
            // exists, so the counter is already lowered when the await begins.
            await
                _UniFFIAsync.UniffiRustCallAsync<UniffiException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_abort_oauth_auth(
                            thisPtr,uniffi.matrix_sdk.FfiConverterTypeOAuthAuthorizationData.INSTANCE.Lower(authorizationData)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    NullCallStatusErrorHandler.INSTANCE
                );
            
        }

        /// <summary>
        /// Lowers the event type string and receives the result in a RustBuffer;
        /// FfiConverterOptionalString lifts it, so an absent value comes back as null, and a native
        /// error is rethrown as ClientException through FfiConverterTypeClientError.
        /// </summary>
        public async Task<string?> AccountData(string eventType) {
            // The three type arguments are the C# result, the wire type the future yields, and the
            // exception type; the lifter lambda turns the RustBuffer into the C# value only after
            // the complete function has produced it.
            return await
                _UniFFIAsync.UniffiRustCallAsync<string?, RustBuffer, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_account_data(
                            thisPtr,FfiConverterString.INSTANCE.Lower(eventType)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
                    (RustBuffer result) => FfiConverterOptionalString.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// A null action is lowered by FfiConverterOptionalTypeAccountManagementAction as an absent
        /// option rather than rejected, so both forms reach the native account_url entry point; the
        /// optional string result is lifted from a RustBuffer and errors surface as
        /// ClientException.
        /// </summary>
        public async Task<string?> AccountUrl(AccountManagementAction? action) {
            return await
                _UniFFIAsync.UniffiRustCallAsync<string?, RustBuffer, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_account_url(
                            thisPtr,FfiConverterOptionalTypeAccountManagementAction.INSTANCE.Lower(action)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
                    (RustBuffer result) => FfiConverterOptionalString.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Sends only the cloned handle and lifts the RustBuffer as a sequence into a
        /// SlidingSyncVersion array; with NullCallStatusErrorHandler there is no typed exception
        /// for this call.
        /// </summary>
        public async Task<SlidingSyncVersion[]> AvailableSlidingSyncVersions() {
            return await
                _UniFFIAsync.UniffiRustCallAsync<SlidingSyncVersion[], RustBuffer, UniffiException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_available_sliding_sync_versions(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
                    (RustBuffer result) => FfiConverterSequenceTypeSlidingSyncVersion.INSTANCE.Lift(result),
                    NullCallStatusErrorHandler.INSTANCE
                );
        }

        /// <summary>
        /// No arguments beyond the handle; the RustBuffer result is lifted as an optional string,
        /// so a missing avatar URL is null, and failures become ClientException.
        /// </summary>
        public async Task<string?> AvatarUrl() {
            return await
                _UniFFIAsync.UniffiRustCallAsync<string?, RustBuffer, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_avatar_url(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
                    (RustBuffer result) => FfiConverterOptionalString.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// The future yields a u64, which here is an object handle, and FfiConverterTypeRoom lifts
        /// it into a Room wrapper; ClientException is raised through the client error converter
        /// when the native call reports an error.
        /// </summary>
        public async Task<Room> AwaitRoomRemoteEcho(string roomId) {
            return await
                _UniFFIAsync.UniffiRustCallAsync<Room, ulong, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_await_room_remote_echo(
                            thisPtr,FfiConverterString.INSTANCE.Lower(roomId)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64,
                    (ulong result) => FfiConverterTypeRoom.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Same shape as AvatarUrl but calls the cached_avatar_url entry point; the optional string
        /// is lifted from a RustBuffer and errors map to ClientException.
        /// </summary>
        public async Task<string?> CachedAvatarUrl() {
            return await
                _UniFFIAsync.UniffiRustCallAsync<string?, RustBuffer, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_cached_avatar_url(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
                    (RustBuffer result) => FfiConverterOptionalString.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Synchronous: the native call runs inside RustCall, which checks the status without a
        /// typed error converter, and the returned byte is lifted to bool by FfiConverterBoolean,
        /// all while CallWithPointer holds the counter raised.
        /// </summary>
        public bool CanDeactivateAccount() {
            return CallWithPointer(thisPtr =>
                FfiConverterBoolean.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_can_deactivate_account(
                    thisPtr, ref _status)
                )));
        }

        /// <summary>
        /// A null syncService is lowered as an absent option by
        /// FfiConverterOptionalTypeSyncService; the future returns nothing and native errors become
        /// ClientException.
        /// </summary>
        public async Task ClearCaches(SyncService? syncService) {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_clear_caches(
                            thisPtr,FfiConverterOptionalTypeSyncService.INSTANCE.Lower(syncService)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Handle-only call awaiting a void future; the Task completes with no value and faults
        /// with ClientException when the native side reports an error.
        /// </summary>
        public async Task ClearUserStatus() {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_clear_user_status(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// The optional ContentScanner comes back inside a RustBuffer rather than as a bare u64,
        /// because the option wrapper is serialized; null means none, and there is no typed error.
        /// </summary>
        public async Task<ContentScanner?> ContentScanner() {
            return await
                _UniFFIAsync.UniffiRustCallAsync<ContentScanner?, RustBuffer, UniffiException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_content_scanner(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
                    (RustBuffer result) => FfiConverterOptionalTypeContentScanner.INSTANCE.Lift(result),
                    NullCallStatusErrorHandler.INSTANCE
                );
        }

        /// <summary>
        /// Lowers the CreateRoomParameters record with its own converter and lifts the string
        /// result from a RustBuffer; failures raise ClientException.
        /// </summary>
        public async Task<string> CreateRoom(CreateRoomParameters request) {
            return await
                _UniFFIAsync.UniffiRustCallAsync<string, RustBuffer, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_create_room(
                            thisPtr,FfiConverterTypeCreateRoomParameters.INSTANCE.Lower(request)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
                    (RustBuffer result) => FfiConverterString.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// The jwt string is required, while initialDeviceName and deviceId are optional and
        /// lowered so that null travels as an absent value; the three lowered arguments follow the
        /// handle in this fixed order, and the void future's errors map to ClientException.
        /// </summary>
        public async Task CustomLoginWithJwt(string jwt, string? initialDeviceName, string? deviceId) {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_custom_login_with_jwt(
                            thisPtr,FfiConverterString.INSTANCE.Lower(jwt),FfiConverterOptionalString.INSTANCE.Lower(initialDeviceName),FfiConverterOptionalString.INSTANCE.Lower(deviceId)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// authData may be null and is lowered as an optional; eraseData is lowered by
        /// FfiConverterBoolean; both follow the handle positionally, and errors surface as
        /// ClientException.
        /// </summary>
        public async Task DeactivateAccount(AuthData? authData, bool eraseData) {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_deactivate_account(
                            thisPtr,FfiConverterOptionalTypeAuthData.INSTANCE.Lower(authData),FfiConverterBoolean.INSTANCE.Lower(eraseData)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lowers the PusherIdentifiers record and awaits a void future; native errors become
        /// ClientException.
        /// </summary>
        public async Task DeletePusher(PusherIdentifiers identifiers) {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_delete_pusher(
                            thisPtr,FfiConverterTypePusherIdentifiers.INSTANCE.Lower(identifiers)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
            
        }

        /// <summary>
        /// Synchronous call through RustCallWithError, so a native error is thrown as
        /// ClientException from this method itself; the RustBuffer result is lifted with
        /// FfiConverterString.
        /// </summary>
        public string? DeviceId() {
            
            // CallWithPointer encloses both the native call and the lift, so the counter stays
            // raised until the returned buffer has been converted.
            return CallWithPointer(thisPtr => FfiConverterString.INSTANCE.Lift(
                _UniffiHelpers.RustCallWithError(FfiConverterTypeClientError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_device_id(
                    thisPtr, ref _status)
                ))
            );
        }

        /// <summary>
        /// Synchronous void call; the bool is lowered by FfiConverterBoolean, and RustCall checks
        /// the status without a typed error converter.
        /// </summary>
        public void DisableWellKnownLookup(bool disable) {
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_disable_well_known_lookup(
                    thisPtr,FfiConverterBoolean.INSTANCE.Lower(disable), ref _status)
                ));
        }

        /// <summary>
        /// Awaits a RustBuffer future and lifts it with the non-optional string converter; errors
        /// map to ClientException.
        /// </summary>
        public async Task<string> DisplayName() {
            return await
                _UniFFIAsync.UniffiRustCallAsync<string, RustBuffer, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_display_name(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
                    (RustBuffer result) => FfiConverterString.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lowers the bool flag and awaits a void future; NullCallStatusErrorHandler is used, so no
        /// typed exception is declared.
        /// </summary>
        public async Task EnableAllSendQueues(bool enable) {
            await
                _UniFFIAsync.UniffiRustCallAsync<UniffiException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_enable_all_send_queues(
                            thisPtr,FfiConverterBoolean.INSTANCE.Lower(enable)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    NullCallStatusErrorHandler.INSTANCE
                );
        }

        /// <summary>
        /// Synchronous void call carrying one lowered bool; no typed error converter is passed to
        /// RustCall.
        /// </summary>
        public void EnableAutomaticCallStatus(bool enabled) {
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_enable_automatic_call_status(
                    thisPtr,FfiConverterBoolean.INSTANCE.Lower(enabled), ref _status)
                ));
        }

        /// <summary>
        /// Synchronous void call with one lowered bool flag, status checked by RustCall with no
        /// typed error.
        /// </summary>
        public void EnableSendQueueUploadProgress(bool enable) {
            CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_enable_send_queue_upload_progress(
                    thisPtr,FfiConverterBoolean.INSTANCE.Lower(enable), ref _status)
                ));
        }

        /// <summary>
        /// Synchronous: the native call returns an object handle that FfiConverterTypeEncryption
        /// lifts into an Encryption wrapper; no typed error is declared.
        /// </summary>
        public Encryption Encryption() {
            
            // The lift runs inside the CallWithPointer callback, so the new wrapper is built
            // before the counter is lowered.
            return CallWithPointer(thisPtr => FfiConverterTypeEncryption.INSTANCE.Lift(
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_encryption(
                    thisPtr, ref _status)
                ))
            );
        }

        /// <summary>
        /// The result is an optional record carried in a RustBuffer;
        /// FfiConverterOptionalTypeMediaPreviewConfig lifts none to null, and errors raise
        /// ClientException.
        /// </summary>
        public async Task<MediaPreviewConfig?> FetchMediaPreviewConfig() {
            return await
                _UniFFIAsync.UniffiRustCallAsync<MediaPreviewConfig?, RustBuffer, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_fetch_media_preview_config(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
                    (RustBuffer result) => FfiConverterOptionalTypeMediaPreviewConfig.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Synchronous with RustCallWithError: the userId string is lowered, an optional Room comes
        /// back in a RustBuffer and is lifted to null when absent, and native errors throw
        /// ClientException.
        /// </summary>
        public Room? GetDmRoom(string userId) {
            return CallWithPointer(thisPtr =>
                FfiConverterOptionalTypeRoom.INSTANCE.Lift(_UniffiHelpers.RustCallWithError(FfiConverterTypeClientError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_get_dm_room(
                    thisPtr,FfiConverterString.INSTANCE.Lower(userId), ref _status)
                )));
        }

        /// <summary>
        /// Like GetDmRoom but lifts a sequence, so the result is a Room array, possibly empty,
        /// instead of a single optional Room; errors throw ClientException.
        /// </summary>
        public Room[] GetDmRooms(string userId) {
            return CallWithPointer(thisPtr =>
                FfiConverterSequenceTypeRoom.INSTANCE.Lift(_UniffiHelpers.RustCallWithError(FfiConverterTypeClientError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_get_dm_rooms(
                    thisPtr,FfiConverterString.INSTANCE.Lower(userId), ref _status)
                )));
        }

        /// <summary>
        /// Optional InviteAvatars value carried in a RustBuffer; null when none, ClientException on
        /// native error.
        /// </summary>
        public async Task<InviteAvatars?> GetInviteAvatarsDisplayPolicy() {
            return await
                _UniFFIAsync.UniffiRustCallAsync<InviteAvatars?, RustBuffer, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_get_invite_avatars_display_policy(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
                    (RustBuffer result) => FfiConverterOptionalTypeInviteAvatars.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// The future yields a u64 that FfiConverterUInt64 lifts unchanged into a ulong; errors
        /// become ClientException.
        /// </summary>
        public async Task<ulong> GetMaxMediaUploadSize() {
            return await
                _UniFFIAsync.UniffiRustCallAsync<ulong, ulong, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_get_max_media_upload_size(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64,
                    (ulong result) => FfiConverterUInt64.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lowers the MediaSource record and lifts the RustBuffer result as a byte array; failures
        /// raise ClientException.
        /// </summary>
        public async Task<byte[]> GetMediaContent(MediaSource mediaSource) {
            return await
                _UniFFIAsync.UniffiRustCallAsync<byte[], RustBuffer, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_get_media_content(
                            thisPtr,FfiConverterTypeMediaSource.INSTANCE.Lower(mediaSource)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
                    (RustBuffer result) => FfiConverterByteArray.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Five arguments are lowered and passed positionally after the handle: the media source,
        /// an optional filename, the required MIME type string, the useCache bool and an optional
        /// temp directory; the u64 result is an object handle lifted into MediaFileHandle, and
        /// errors raise ClientException.
        /// </summary>
        public async Task<MediaFileHandle> GetMediaFile(MediaSource mediaSource, string? filename, string mimeType, bool useCache, string? tempDir) {
            return await
                _UniFFIAsync.UniffiRustCallAsync<MediaFileHandle, ulong, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_get_media_file(
                            thisPtr,FfiConverterTypeMediaSource.INSTANCE.Lower(mediaSource),FfiConverterOptionalString.INSTANCE.Lower(filename),FfiConverterString.INSTANCE.Lower(mimeType),FfiConverterBoolean.INSTANCE.Lower(useCache),FfiConverterOptionalString.INSTANCE.Lower(tempDir)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64,
                    (ulong result) => FfiConverterTypeMediaFileHandle.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Optional MediaPreviews value from a RustBuffer, lifted to null when absent;
        /// ClientException on error.
        /// </summary>
        public async Task<MediaPreviews?> GetMediaPreviewDisplayPolicy() {
            return await
                _UniFFIAsync.UniffiRustCallAsync<MediaPreviews?, RustBuffer, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_get_media_preview_display_policy(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
                    (RustBuffer result) => FfiConverterOptionalTypeMediaPreviews.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lowers the media source and two ulong dimensions with FfiConverterUInt64, then lifts the
        /// RustBuffer as bytes. Example: width 320 and height 240 are passed as those two u64
        /// values in that order. Errors raise ClientException.
        /// </summary>
        public async Task<byte[]> GetMediaThumbnail(MediaSource mediaSource, ulong width, ulong height) {
            return await
                _UniFFIAsync.UniffiRustCallAsync<byte[], RustBuffer, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_get_media_thumbnail(
                            thisPtr,FfiConverterTypeMediaSource.INSTANCE.Lower(mediaSource),FfiConverterUInt64.INSTANCE.Lower(width),FfiConverterUInt64.INSTANCE.Lower(height)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
                    (RustBuffer result) => FfiConverterByteArray.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Handle-only call whose u64 future result is an object handle lifted into
        /// NotificationSettings; no typed error is declared.
        /// </summary>
        public async Task<NotificationSettings> GetNotificationSettings() {
            return await
                _UniFFIAsync.UniffiRustCallAsync<NotificationSettings, ulong, UniffiException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_get_notification_settings(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64,
                    (ulong result) => FfiConverterTypeNotificationSettings.INSTANCE.Lift(result),
                    NullCallStatusErrorHandler.INSTANCE
                );
        }

        /// <summary>
        /// Lowers the userId string and lifts a UserProfile record from the RustBuffer; errors
        /// raise ClientException.
        /// </summary>
        public async Task<UserProfile> GetProfile(string userId) {
            return await
                _UniFFIAsync.UniffiRustCallAsync<UserProfile, RustBuffer, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_get_profile(
                            thisPtr,FfiConverterString.INSTANCE.Lower(userId)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
                    (RustBuffer result) => FfiConverterTypeUserProfile.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lifts a RustBuffer holding a string sequence into a string array; ClientException on
        /// native error.
        /// </summary>
        public async Task<string[]> GetRecentlyVisitedRooms() {
            return await
                _UniFFIAsync.UniffiRustCallAsync<string[], RustBuffer, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_get_recently_visited_rooms(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
                    (RustBuffer result) => FfiConverterSequenceString.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Synchronous with RustCallWithError; the roomId string is lowered and the optional Room
        /// lifted from a RustBuffer, null when absent, with errors thrown as ClientException.
        /// </summary>
        public Room? GetRoom(string roomId) {
            return CallWithPointer(thisPtr =>
                FfiConverterOptionalTypeRoom.INSTANCE.Lift(_UniffiHelpers.RustCallWithError(FfiConverterTypeClientError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_get_room(
                    thisPtr,FfiConverterString.INSTANCE.Lower(roomId), ref _status)
                )));
        }

        /// <summary>
        /// Lowers the alias string; the u64 result is an object handle lifted into RoomPreview, and
        /// errors raise ClientException.
        /// </summary>
        public async Task<RoomPreview> GetRoomPreviewFromRoomAlias(string roomAlias) {
            return await
                _UniFFIAsync.UniffiRustCallAsync<RoomPreview, ulong, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_get_room_preview_from_room_alias(
                            thisPtr,FfiConverterString.INSTANCE.Lower(roomAlias)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64,
                    (ulong result) => FfiConverterTypeRoomPreview.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lowers roomId and the viaServers array, the array through FfiConverterSequenceString,
        /// then lifts the u64 object handle into RoomPreview; errors raise ClientException.
        /// </summary>
        public async Task<RoomPreview> GetRoomPreviewFromRoomId(string roomId, string[] viaServers) {
            return await
                _UniFFIAsync.UniffiRustCallAsync<RoomPreview, ulong, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_get_room_preview_from_room_id(
                            thisPtr,FfiConverterString.INSTANCE.Lower(roomId),FfiConverterSequenceString.INSTANCE.Lower(viaServers)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64,
                    (ulong result) => FfiConverterTypeRoomPreview.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Handle-only call; the u64 future result is an object handle lifted into
        /// SessionVerificationController, with errors raised as ClientException.
        /// </summary>
        public async Task<SessionVerificationController> GetSessionVerificationController() {
            return await
                _UniFFIAsync.UniffiRustCallAsync<SessionVerificationController, ulong, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_get_session_verification_controller(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64,
                    (ulong result) => FfiConverterTypeSessionVerificationController.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lifts a StoreSizes record from a RustBuffer; ClientException on native error.
        /// </summary>
        public async Task<StoreSizes> GetStoreSizes() {
            return await
                _UniFFIAsync.UniffiRustCallAsync<StoreSizes, RustBuffer, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_get_store_sizes(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
                    (RustBuffer result) => FfiConverterTypeStoreSizes.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lowers the url string and lifts the response as a byte array from a RustBuffer; errors
        /// raise ClientException.
        /// </summary>
        public async Task<byte[]> GetUrl(string url) {
            return await
                _UniFFIAsync.UniffiRustCallAsync<byte[], RustBuffer, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_get_url(
                            thisPtr,FfiConverterString.INSTANCE.Lower(url)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
                    (RustBuffer result) => FfiConverterByteArray.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// ts is nullable and lowered by FfiConverterOptionalUInt64, so null travels as an absent
        /// value; the optional string result is lifted from a RustBuffer, and errors raise
        /// ClientException.
        /// </summary>
        public async Task<string?> GetUrlPreview(string url, ulong? ts) {
            return await
                _UniFFIAsync.UniffiRustCallAsync<string?, RustBuffer, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_get_url_preview(
                            thisPtr,FfiConverterString.INSTANCE.Lower(url),FfiConverterOptionalUInt64.INSTANCE.Lower(ts)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
                    (RustBuffer result) => FfiConverterOptionalString.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Synchronous, with status checked by RustCall and no typed error; the RustBuffer result
        /// is lifted as a non-optional string.
        /// </summary>
        public string Homeserver() {
            return CallWithPointer(thisPtr =>
                FfiConverterString.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_homeserver(
                    thisPtr, ref _status)
                )));
        }

        /// <summary>
        /// Synchronous object getter: the returned handle is lifted into HomeserverCapabilities,
        /// with no typed error converter.
        /// </summary>
        public HomeserverCapabilities HomeserverCapabilities() {
            return CallWithPointer(thisPtr =>
                FfiConverterTypeHomeserverCapabilities.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_homeserver_capabilities(
                    thisPtr, ref _status)
                )));
        }

        /// <summary>
        /// Async object getter: the u64 handle becomes HomeserverLoginDetails, and
        /// NullCallStatusErrorHandler is used since no error type is declared.
        /// </summary>
        public async Task<HomeserverLoginDetails> HomeserverLoginDetails() {
            return await
                _UniFFIAsync.UniffiRustCallAsync<HomeserverLoginDetails, ulong, UniffiException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_homeserver_login_details(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64,
                    (ulong result) => FfiConverterTypeHomeserverLoginDetails.INSTANCE.Lift(result),
                    NullCallStatusErrorHandler.INSTANCE
                );
        }

        /// <summary>
        /// Lowers the userId string and awaits a void future; errors raise ClientException.
        /// </summary>
        public async Task IgnoreUser(string userId) {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_ignore_user(
                            thisPtr,FfiConverterString.INSTANCE.Lower(userId)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lifts a string array from a RustBuffer sequence; ClientException on native error.
        /// </summary>
        public async Task<string[]> IgnoredUsers() {
            return await
                _UniFFIAsync.UniffiRustCallAsync<string[], RustBuffer, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_ignored_users(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
                    (RustBuffer result) => FfiConverterSequenceString.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Boolean results travel as a signed byte: the i8 poll, complete and free functions are
        /// used and FfiConverterBoolean lifts the sbyte; errors raise ClientException.
        /// </summary>
        public async Task<bool> IsLivekitRtcSupported() {
            return await
                _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_is_livekit_rtc_supported(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8,
                    (sbyte result) => FfiConverterBoolean.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Handle-only query using the i8 future functions; the sbyte is lifted to bool, and
        /// failures raise ClientException.
        /// </summary>
        public async Task<bool> IsLoginWithQrCodeSupported() {
            return await
                _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_is_login_with_qr_code_supported(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8,
                    (sbyte result) => FfiConverterBoolean.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Same i8-to-bool path as the other capability checks; a native error faults the Task with
        /// ClientException.
        /// </summary>
        public async Task<bool> IsProfilesSlidingSyncExtensionSupported() {
            return await
                _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_is_profiles_sliding_sync_extension_supported(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8,
                    (sbyte result) => FfiConverterBoolean.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Handle-only boolean query over the i8 future functions, lifting the sbyte with
        /// FfiConverterBoolean; ClientException on error.
        /// </summary>
        public async Task<bool> IsReportRoomApiSupported() {
            return await
                _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_is_report_room_api_supported(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8,
                    (sbyte result) => FfiConverterBoolean.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lowers the alias string, then lifts the sbyte result to bool; errors raise
        /// ClientException.
        /// </summary>
        public async Task<bool> IsRoomAliasAvailable(string alias) {
            return await
                _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_is_room_alias_available(
                            thisPtr,FfiConverterString.INSTANCE.Lower(alias)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8,
                    (sbyte result) => FfiConverterBoolean.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Boolean query through the i8 future functions; ClientException on native error.
        /// </summary>
        public async Task<bool> IsUserStatusSupported() {
            return await
                _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_is_user_status_supported(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8,
                    (sbyte result) => FfiConverterBoolean.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lowers the roomId string; the u64 future result is an object handle lifted into Room,
        /// and errors raise ClientException.
        /// </summary>
        public async Task<Room> JoinRoomById(string roomId) {
            return await
                _UniFFIAsync.UniffiRustCallAsync<Room, ulong, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_join_room_by_id(
                            thisPtr,FfiConverterString.INSTANCE.Lower(roomId)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64,
                    (ulong result) => FfiConverterTypeRoom.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lowers the id-or-alias string and the serverNames array, in that order, and lifts the
        /// u64 handle into Room; errors raise ClientException.
        /// </summary>
        public async Task<Room> JoinRoomByIdOrAlias(string roomIdOrAlias, string[] serverNames) {
            return await
                _UniFFIAsync.UniffiRustCallAsync<Room, ulong, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_join_room_by_id_or_alias(
                            thisPtr,FfiConverterString.INSTANCE.Lower(roomIdOrAlias),FfiConverterSequenceString.INSTANCE.Lower(serverNames)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64,
                    (ulong result) => FfiConverterTypeRoom.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// The argument order is id-or-alias, optional reason, then serverNames, and it must match
        /// the native signature; a null reason is sent as an absent option, and the result is a
        /// Room lifted from a u64 handle.
        /// </summary>
        public async Task<Room> Knock(string roomIdOrAlias, string? reason, string[] serverNames) {
            return await
                _UniFFIAsync.UniffiRustCallAsync<Room, ulong, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_knock(
                            thisPtr,FfiConverterString.INSTANCE.Lower(roomIdOrAlias),FfiConverterOptionalString.INSTANCE.Lower(reason),FfiConverterSequenceString.INSTANCE.Lower(serverNames)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64,
                    (ulong result) => FfiConverterTypeRoom.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lowers two required strings followed by two optional ones; null initialDeviceName or
        /// deviceId travel as absent options, and the void future's errors raise ClientException.
        /// </summary>
        public async Task Login(string username, string password, string? initialDeviceName, string? deviceId) {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_login(
                            thisPtr,FfiConverterString.INSTANCE.Lower(username),FfiConverterString.INSTANCE.Lower(password),FfiConverterOptionalString.INSTANCE.Lower(initialDeviceName),FfiConverterOptionalString.INSTANCE.Lower(deviceId)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Same argument layout as Login but calls the login_with_email entry point; errors raise
        /// ClientException.
        /// </summary>
        public async Task LoginWithEmail(string email, string password, string? initialDeviceName, string? deviceId) {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_login_with_email(
                            thisPtr,FfiConverterString.INSTANCE.Lower(email),FfiConverterString.INSTANCE.Lower(password),FfiConverterOptionalString.INSTANCE.Lower(initialDeviceName),FfiConverterOptionalString.INSTANCE.Lower(deviceId)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lowers the callbackUrl string; errors use FfiConverterTypeOAuthError and so raise
        /// OAuthException rather than ClientException.
        /// </summary>
        public async Task LoginWithOauthCallback(string callbackUrl) {
            await
                _UniFFIAsync.UniffiRustCallAsync<OAuthException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_login_with_oauth_callback(
                            thisPtr,FfiConverterString.INSTANCE.Lower(callbackUrl)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeOAuthError.INSTANCE
                );
        }

        /// <summary>
        /// Handle-only void future; a native error raises ClientException.
        /// </summary>
        public async Task Logout() {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_logout(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Handle-only void future; ClientException on native error.
        /// </summary>
        public async Task MarkAllRoomsAsRead() {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_mark_all_rooms_as_read(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Synchronous: the returned handle is lifted into GrantLoginWithQrCodeHandler, with status
        /// checked by RustCall and no typed error.
        /// </summary>
        public GrantLoginWithQrCodeHandler NewGrantLoginWithQrCodeHandler() {
            return CallWithPointer(thisPtr =>
                FfiConverterTypeGrantLoginWithQrCodeHandler.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_new_grant_login_with_qr_code_handler(
                    thisPtr, ref _status)
                )));
        }

        /// <summary>
        /// Lowers the OAuthConfiguration record and lifts the returned handle into
        /// LoginWithQrCodeHandler; no typed error converter.
        /// </summary>
        public LoginWithQrCodeHandler NewLoginWithQrCodeHandler(OAuthConfiguration oauthConfiguration) {
            return CallWithPointer(thisPtr =>
                FfiConverterTypeLoginWithQrCodeHandler.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_new_login_with_qr_code_handler(
                    thisPtr,FfiConverterTypeOAuthConfiguration.INSTANCE.Lower(oauthConfiguration), ref _status)
                )));
        }

        /// <summary>
        /// Lowers the NotificationProcessSetup value and lifts the u64 object handle into
        /// NotificationClient; errors raise ClientException.
        /// </summary>
        public async Task<NotificationClient> NotificationClient(NotificationProcessSetup processSetup) {
            return await
                _UniFFIAsync.UniffiRustCallAsync<NotificationClient, ulong, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_notification_client(
                            thisPtr,FfiConverterTypeNotificationProcessSetup.INSTANCE.Lower(processSetup)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64,
                    (ulong result) => FfiConverterTypeNotificationClient.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Like NotificationClient but also lowers a NotificationClientTimeouts record as a second
        /// argument and calls the with_timeouts entry point.
        /// </summary>
        public async Task<NotificationClient> NotificationClientWithTimeouts(NotificationProcessSetup processSetup, NotificationClientTimeouts timeouts) {
            return await
                _UniFFIAsync.UniffiRustCallAsync<NotificationClient, ulong, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_notification_client_with_timeouts(
                            thisPtr,FfiConverterTypeNotificationProcessSetup.INSTANCE.Lower(processSetup),FfiConverterTypeNotificationClientTimeouts.INSTANCE.Lower(timeouts)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64,
                    (ulong result) => FfiConverterTypeNotificationClient.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Synchronous: the event type and listener are lowered, the listener through its converter
        /// so the native side can call back into it, and the returned handle is lifted into
        /// TaskHandle; no typed error.
        /// </summary>
        public TaskHandle ObserveAccountDataEvent(AccountDataEventType eventType, AccountDataListener listener) {
            return CallWithPointer(thisPtr =>
                FfiConverterTypeTaskHandle.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_observe_account_data_event(
                    thisPtr,FfiConverterTypeAccountDataEventType.INSTANCE.Lower(eventType),FfiConverterTypeAccountDataListener.INSTANCE.Lower(listener), ref _status)
                )));
        }

        /// <summary>
        /// Unlike ObserveAccountDataEvent this uses RustCallWithError, so an error throws
        /// ClientException; it lowers roomId, an event type from the uniffi.ruma_events namespace
        /// and the listener, in that order.
        /// </summary>
        public TaskHandle ObserveRoomAccountDataEvent(string roomId, uniffi.ruma_events.RoomAccountDataEventType eventType, RoomAccountDataListener listener) {
            return CallWithPointer(thisPtr =>
                FfiConverterTypeTaskHandle.INSTANCE.Lift(_UniffiHelpers.RustCallWithError(FfiConverterTypeClientError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_observe_room_account_data_event(
                    thisPtr,FfiConverterString.INSTANCE.Lower(roomId),FfiConverterTypeRoomAccountDataEventType.INSTANCE.Lower(eventType),FfiConverterTypeRoomAccountDataListener.INSTANCE.Lower(listener), ref _status)
                )));
        }

        /// <summary>
        /// Handle-only void future; errors raise ClientException.
        /// </summary>
        public async Task OptimizeStores() {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_optimize_stores(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Handle-only void future calling the pause entry point; ClientException on native error.
        /// </summary>
        public async Task Pause() {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_pause(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
            
        }

        /// <summary>
        /// Lowers the listener object and awaits a void future; NullCallStatusErrorHandler is used,
        /// so no typed exception is declared.
        /// </summary>
        public async Task RegisterNotificationHandler(SyncNotificationListener listener) {
            await
                _UniFFIAsync.UniffiRustCallAsync<UniffiException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_register_notification_handler(
                            thisPtr,FfiConverterTypeSyncNotificationListener.INSTANCE.Lower(listener)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    NullCallStatusErrorHandler.INSTANCE
                );
        }

        /// <summary>
        /// Handle-only void future; ClientException on native error.
        /// </summary>
        public async Task RemoveAvatar() {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_remove_avatar(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lifts an OpenIdToken record from a RustBuffer; errors raise ClientException.
        /// </summary>
        public async Task<OpenIdToken> RequestOpenidToken() {
            return await
                _UniFFIAsync.UniffiRustCallAsync<OpenIdToken, RustBuffer, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_request_openid_token(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
                    (RustBuffer result) => FfiConverterTypeOpenIdToken.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Handle-only void future; native errors raise ClientException.
        /// </summary>
        public async Task ResetSupportedVersions() {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_reset_supported_versions(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Handle-only void future calling reset_well_known; ClientException on error.
        /// </summary>
        public async Task ResetWellKnown() {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_reset_well_known(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lowers the alias string and lifts an optional ResolvedRoomAlias from a RustBuffer, null
        /// when absent; errors raise ClientException.
        /// </summary>
        public async Task<ResolvedRoomAlias?> ResolveRoomAlias(string roomAlias) {
            return await
                _UniFFIAsync.UniffiRustCallAsync<ResolvedRoomAlias?, RustBuffer, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_resolve_room_alias(
                            thisPtr,FfiConverterString.INSTANCE.Lower(roomAlias)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
                    (RustBuffer result) => FfiConverterOptionalTypeResolvedRoomAlias.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lowers the Session record and awaits a void future; ClientException on native error.
        /// </summary>
        public async Task RestoreSession(Session session) {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_restore_session(
                            thisPtr,FfiConverterTypeSession.INSTANCE.Lower(session)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Like RestoreSession but also lowers RoomLoadSettings as a second argument and calls the
        /// restore_session_with entry point.
        /// </summary>
        public async Task RestoreSessionWith(Session session, RoomLoadSettings roomLoadSettings) {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_restore_session_with(
                            thisPtr,FfiConverterTypeSession.INSTANCE.Lower(session),FfiConverterTypeRoomLoadSettings.INSTANCE.Lower(roomLoadSettings)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Handle-only void future calling resume; ClientException on native error.
        /// </summary>
        public async Task Resume() {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_resume(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lowers the alias string and lifts the sbyte result to bool through the i8 future
        /// functions; ClientException on error.
        /// </summary>
        public async Task<bool> RoomAliasExists(string roomAlias) {
            return await
                _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_room_alias_exists(
                            thisPtr,FfiConverterString.INSTANCE.Lower(roomAlias)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8,
                    (sbyte result) => FfiConverterBoolean.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Synchronous: the returned handle is lifted into RoomDirectorySearch, with no typed error
        /// converter.
        /// </summary>
        public RoomDirectorySearch RoomDirectorySearch() {
            return CallWithPointer(thisPtr =>
                FfiConverterTypeRoomDirectorySearch.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_room_directory_search(
                    thisPtr, ref _status)
                )));
        }

        /// <summary>
        /// Synchronous: a RustBuffer holding a sequence is lifted into a Room array, with status
        /// checked by RustCall and no typed error.
        /// </summary>
        public Room[] Rooms() {
            return CallWithPointer(thisPtr =>
                FfiConverterSequenceTypeRoom.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_rooms(
                    thisPtr, ref _status)
                )));
        }

        /// <summary>
        /// Lowers the search term and a ulong limit via FfiConverterUInt64, then lifts
        /// SearchUsersResults from a RustBuffer; errors raise ClientException.
        /// </summary>
        public async Task<SearchUsersResults> SearchUsers(string searchTerm, ulong limit) {
            return await
                _UniFFIAsync.UniffiRustCallAsync<SearchUsersResults, RustBuffer, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_search_users(
                            thisPtr,FfiConverterString.INSTANCE.Lower(searchTerm),FfiConverterUInt64.INSTANCE.Lower(limit)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
                    (RustBuffer result) => FfiConverterTypeSearchUsersResults.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lowers three arguments: the event type string, the recipients dictionary through
        /// FfiConverterDictionaryStringSequenceString, so each string key maps to a string array
        /// (one key with two entries lowers as one map entry holding a two-element sequence), and
        /// the content string; the outcome record is lifted from a RustBuffer.
        /// </summary>
        public async Task<SendToDeviceOutcome> SendEncryptedToDeviceMessage(string eventType, Dictionary<string, string[]> recipients, string content) {
            return await
                _UniFFIAsync.UniffiRustCallAsync<SendToDeviceOutcome, RustBuffer, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_send_encrypted_to_device_message(
                            thisPtr,FfiConverterString.INSTANCE.Lower(eventType),FfiConverterDictionaryStringSequenceString.INSTANCE.Lower(recipients),FfiConverterString.INSTANCE.Lower(content)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
                    (RustBuffer result) => FfiConverterTypeSendToDeviceOutcome.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Synchronous; the RustBuffer is lifted with FfiConverterOptionalString, so an absent
        /// value becomes null, and RustCall checks the status with no typed error.
        /// </summary>
        public string? Server() {
            
            return CallWithPointer(thisPtr => FfiConverterOptionalString.INSTANCE.Lift(
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_server(
                    thisPtr, ref _status)
                ))
            );
        }

        /// <summary>
        /// Lifts a ServerVendorInfo record, the type from the uniffi.matrix_sdk namespace, from a
        /// RustBuffer; errors raise ClientException.
        /// </summary>
        public async Task<uniffi.matrix_sdk.ServerVendorInfo> ServerVendorInfo() {
            return await
                _UniFFIAsync.UniffiRustCallAsync<uniffi.matrix_sdk.ServerVendorInfo, RustBuffer, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_server_vendor_info(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
                    (RustBuffer result) => FfiConverterTypeServerVendorInfo.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Synchronous through RustCallWithError, so a native error throws ClientException here;
        /// the Session record is lifted from a RustBuffer.
        /// </summary>
        public Session Session() {
            
            // The lift happens inside the CallWithPointer callback, before the counter is lowered.
            return CallWithPointer(thisPtr => FfiConverterTypeSession.INSTANCE.Lift(
                _UniffiHelpers.RustCallWithError(FfiConverterTypeClientError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_session(
                    thisPtr, ref _status)
                ))
            );
        }

        /// <summary>
        /// Lowers two strings, the event type then the content, and awaits a void future; errors
        /// raise ClientException.
        /// </summary>
        public async Task SetAccountData(string eventType, string content) {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_set_account_data(
                            thisPtr,FfiConverterString.INSTANCE.Lower(eventType),FfiConverterString.INSTANCE.Lower(content)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lowers the url string and awaits a void future; ClientException on native error.
        /// </summary>
        public async Task SetAvatarUrl(string url) {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_set_avatar_url(
                            thisPtr,FfiConverterString.INSTANCE.Lower(url)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// A null contentScanner is lowered as an absent option; the void future uses
        /// NullCallStatusErrorHandler, so no typed exception is declared.
        /// </summary>
        public async Task SetContentScanner(ContentScanner? contentScanner) {
            await
                _UniFFIAsync.UniffiRustCallAsync<UniffiException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_set_content_scanner(
                            thisPtr,FfiConverterOptionalTypeContentScanner.INSTANCE.Lower(contentScanner)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    NullCallStatusErrorHandler.INSTANCE
                );
        }

        /// <summary>
        /// Synchronous through RustCallWithError; a null delegate is lowered as an absent option,
        /// and the result is an optional TaskHandle lifted to null when none is returned.
        /// </summary>
        public TaskHandle? SetDelegate(ClientDelegate? @delegate) {
            return CallWithPointer(thisPtr =>
                FfiConverterOptionalTypeTaskHandle.INSTANCE.Lift(_UniffiHelpers.RustCallWithError(FfiConverterTypeClientError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_set_delegate(
                    thisPtr,FfiConverterOptionalTypeClientDelegate.INSTANCE.Lower(@delegate), ref _status)
                )));
        }

        /// <summary>
        /// Lowers the name string and awaits a void future; errors raise ClientException.
        /// </summary>
        public async Task SetDisplayName(string name) {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_set_display_name(
                            thisPtr,FfiConverterString.INSTANCE.Lower(name)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lowers the InviteAvatars value and awaits a void future; ClientException on native
        /// error.
        /// </summary>
        public async Task SetInviteAvatarsDisplayPolicy(InviteAvatars policy) {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_set_invite_avatars_display_policy(
                            thisPtr,FfiConverterTypeInviteAvatars.INSTANCE.Lower(policy)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lowers the MediaPreviews value and awaits a void future; errors raise ClientException.
        /// </summary>
        public async Task SetMediaPreviewDisplayPolicy(MediaPreviews policy) {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_set_media_preview_display_policy(
                            thisPtr,FfiConverterTypeMediaPreviews.INSTANCE.Lower(policy)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lowers a MediaRetentionPolicy from the uniffi.matrix_sdk_base namespace and awaits a
        /// void future; ClientException on native error.
        /// </summary>
        public async Task SetMediaRetentionPolicy(uniffi.matrix_sdk_base.MediaRetentionPolicy policy) {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_set_media_retention_policy(
                            thisPtr,FfiConverterTypeMediaRetentionPolicy.INSTANCE.Lower(policy)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lowers the PresenceState value and then the immediate bool, in that order; the void
        /// future's errors raise ClientException.
        /// </summary>
        public async Task SetPresence(PresenceState presence, bool immediate) {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_set_presence(
                            thisPtr,FfiConverterTypePresenceState.INSTANCE.Lower(presence),FfiConverterBoolean.INSTANCE.Lower(immediate)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Seven arguments are lowered and passed positionally after the handle, so their order
        /// must match the native signature: identifiers, kind, the two display-name strings, an
        /// optional profileTag sent as an absent option when null, lang and the append bool.
        /// </summary>
        public async Task SetPusher(PusherIdentifiers identifiers, PusherKind kind, string appDisplayName, string deviceDisplayName, string? profileTag, string lang, bool append) {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_set_pusher(
                            thisPtr,FfiConverterTypePusherIdentifiers.INSTANCE.Lower(identifiers),FfiConverterTypePusherKind.INSTANCE.Lower(kind),FfiConverterString.INSTANCE.Lower(appDisplayName),FfiConverterString.INSTANCE.Lower(deviceDisplayName),FfiConverterOptionalString.INSTANCE.Lower(profileTag),FfiConverterString.INSTANCE.Lower(lang),FfiConverterBoolean.INSTANCE.Lower(append)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lowers the UserStatus record and awaits a void future; errors raise ClientException.
        /// </summary>
        public async Task SetUserStatus(UserStatus status) {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_set_user_status(
                            thisPtr,FfiConverterTypeUserStatus.INSTANCE.Lower(status)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lowers the delegate object through its converter and awaits a void future;
        /// ClientException on native error.
        /// </summary>
        public async Task SetUtdDelegate(UnableToDecryptDelegate utdDelegate) {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_set_utd_delegate(
                            thisPtr,FfiConverterTypeUnableToDecryptDelegate.INSTANCE.Lower(utdDelegate)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
            
        }

        /// <summary>
        /// Synchronous: the SlidingSyncVersion value is lifted from the native return with no typed
        /// error converter.
        /// </summary>
        public SlidingSyncVersion SlidingSyncVersion() {
            
            return CallWithPointer(thisPtr => FfiConverterTypeSlidingSyncVersion.INSTANCE.Lift(
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_sliding_sync_version(
                    thisPtr, ref _status)
                ))
            );
        }

        /// <summary>
        /// Async object getter: the u64 handle is lifted into SpaceService, and
        /// NullCallStatusErrorHandler is used since no error type is declared.
        /// </summary>
        public async Task<SpaceService> SpaceService() {
            return await
                _UniFFIAsync.UniffiRustCallAsync<SpaceService, ulong, UniffiException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_space_service(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64,
                    (ulong result) => FfiConverterTypeSpaceService.INSTANCE.Lift(result),
                    NullCallStatusErrorHandler.INSTANCE
                );
        }

        /// <summary>
        /// Lowers the redirect URL and an optional identity-provider id, null sent as none; the u64
        /// handle becomes an SsoHandler, and errors use FfiConverterTypeSsoError to raise
        /// SsoException.
        /// </summary>
        public async Task<SsoHandler> StartSsoLogin(string redirectUrl, string? idpId) {
            return await
                _UniFFIAsync.UniffiRustCallAsync<SsoHandler, ulong, SsoException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_start_sso_login(
                            thisPtr,FfiConverterString.INSTANCE.Lower(redirectUrl),FfiConverterOptionalString.INSTANCE.Lower(idpId)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64,
                    (ulong result) => FfiConverterTypeSsoHandler.INSTANCE.Lift(result),
                    FfiConverterTypeSsoError.INSTANCE
                );
        }

        /// <summary>
        /// Synchronous subscription: the listener is lowered through its converter and the returned
        /// handle is lifted into TaskHandle; RustCall checks the status with no typed error.
        /// </summary>
        public TaskHandle SubscribeToDuplicateKeyUploadErrors(DuplicateKeyUploadErrorListener listener) {
            return CallWithPointer(thisPtr =>
                FfiConverterTypeTaskHandle.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_subscribe_to_duplicate_key_upload_errors(
                    thisPtr,FfiConverterTypeDuplicateKeyUploadErrorListener.INSTANCE.Lower(listener), ref _status)
                )));
        }

        /// <summary>
        /// Synchronous subscription with no typed error; the listener is lowered and a TaskHandle
        /// lifted from the returned handle.
        /// </summary>
        public TaskHandle SubscribeToIgnoredUsers(IgnoredUsersListener listener) {
            return CallWithPointer(thisPtr =>
                FfiConverterTypeTaskHandle.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_subscribe_to_ignored_users(
                    thisPtr,FfiConverterTypeIgnoredUsersListener.INSTANCE.Lower(listener), ref _status)
                )));
        }

        /// <summary>
        /// Asynchronous form of a subscription: the future yields a u64 that is lifted into
        /// TaskHandle, and native errors raise ClientException.
        /// </summary>
        public async Task<TaskHandle> SubscribeToMediaPreviewConfig(MediaPreviewConfigListener listener) {
            return await
                _UniFFIAsync.UniffiRustCallAsync<TaskHandle, ulong, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_subscribe_to_media_preview_config(
                            thisPtr,FfiConverterTypeMediaPreviewConfigListener.INSTANCE.Lower(listener)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64,
                    (ulong result) => FfiConverterTypeTaskHandle.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Synchronous through RustCallWithError, so a failure to subscribe throws ClientException;
        /// the listener is lowered and a TaskHandle returned.
        /// </summary>
        public TaskHandle SubscribeToOwnBeaconInfoUpdates(BeaconInfoListener listener) {
            return CallWithPointer(thisPtr =>
                FfiConverterTypeTaskHandle.INSTANCE.Lift(_UniffiHelpers.RustCallWithError(FfiConverterTypeClientError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_subscribe_to_own_beacon_info_updates(
                    thisPtr,FfiConverterTypeBeaconInfoListener.INSTANCE.Lower(listener), ref _status)
                )));
        }

        /// <summary>
        /// Synchronous subscription through RustCallWithError; the listener is lowered, errors
        /// throw ClientException, and the returned handle becomes a TaskHandle.
        /// </summary>
        public TaskHandle SubscribeToOwnProfile(ProfileListener listener) {
            return CallWithPointer(thisPtr =>
                FfiConverterTypeTaskHandle.INSTANCE.Lift(_UniffiHelpers.RustCallWithError(FfiConverterTypeClientError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_subscribe_to_own_profile(
                    thisPtr,FfiConverterTypeProfileListener.INSTANCE.Lower(listener), ref _status)
                )));
        }

        /// <summary>
        /// Lowers roomId and then the listener, awaits a u64 future and lifts it into TaskHandle;
        /// ClientException on native error.
        /// </summary>
        public async Task<TaskHandle> SubscribeToRoomInfo(string roomId, RoomInfoListener listener) {
            return await
                _UniFFIAsync.UniffiRustCallAsync<TaskHandle, ulong, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_subscribe_to_room_info(
                            thisPtr,FfiConverterString.INSTANCE.Lower(roomId),FfiConverterTypeRoomInfoListener.INSTANCE.Lower(listener)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64,
                    (ulong result) => FfiConverterTypeTaskHandle.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Synchronous subscription with no typed error; the listener is lowered and a TaskHandle
        /// lifted from the returned handle.
        /// </summary>
        public TaskHandle SubscribeToSendQueueStatus(SendQueueRoomErrorListener listener) {
            return CallWithPointer(thisPtr =>
                FfiConverterTypeTaskHandle.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_subscribe_to_send_queue_status(
                    thisPtr,FfiConverterTypeSendQueueRoomErrorListener.INSTANCE.Lower(listener), ref _status)
                )));
        }

        /// <summary>
        /// Asynchronous subscription: lowers the listener, lifts the u64 future result into
        /// TaskHandle, and raises ClientException on error.
        /// </summary>
        public async Task<TaskHandle> SubscribeToSendQueueUpdates(SendQueueRoomUpdateListener listener) {
            return await
                _UniFFIAsync.UniffiRustCallAsync<TaskHandle, ulong, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_subscribe_to_send_queue_updates(
                            thisPtr,FfiConverterTypeSendQueueRoomUpdateListener.INSTANCE.Lower(listener)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64,
                    (ulong result) => FfiConverterTypeTaskHandle.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lowers the SyncSettingsV2 record and lifts a SyncResponseV2 record from the RustBuffer;
        /// errors raise ClientException.
        /// </summary>
        public async Task<SyncResponseV2> SyncOnceV2(SyncSettingsV2 settings) {
            return await
                _UniFFIAsync.UniffiRustCallAsync<SyncResponseV2, RustBuffer, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_sync_once_v2(
                            thisPtr,FfiConverterTypeSyncSettingsV2.INSTANCE.Lower(settings)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
                    (RustBuffer result) => FfiConverterTypeSyncResponseV2.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Synchronous: the returned handle is lifted into SyncServiceBuilder, not SyncService,
        /// with no typed error converter.
        /// </summary>
        public SyncServiceBuilder SyncService() {
            return CallWithPointer(thisPtr =>
                FfiConverterTypeSyncServiceBuilder.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_sync_service(
                    thisPtr, ref _status)
                )));
        }

        /// <summary>
        /// Synchronous: lowers the settings record and then the listener, and lifts the returned
        /// handle into TaskHandle; no typed error is declared.
        /// </summary>
        public TaskHandle SyncV2(SyncSettingsV2 settings, SyncListenerV2 listener) {
            return CallWithPointer(thisPtr =>
                FfiConverterTypeTaskHandle.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_sync_v2(
                    thisPtr,FfiConverterTypeSyncSettingsV2.INSTANCE.Lower(settings),FfiConverterTypeSyncListenerV2.INSTANCE.Lower(listener), ref _status)
                )));
        }

        /// <summary>
        /// Lifts an optional TileServerInfo, the type from the uniffi.matrix_sdk namespace, from a
        /// RustBuffer, null when absent; NullCallStatusErrorHandler means no typed exception.
        /// </summary>
        public async Task<uniffi.matrix_sdk.TileServerInfo?> TileServer() {
            return await
                _UniFFIAsync.UniffiRustCallAsync<uniffi.matrix_sdk.TileServerInfo?, RustBuffer, UniffiException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_tile_server(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
                    (RustBuffer result) => FfiConverterOptionalTypeTileServerInfo.INSTANCE.Lift(result),
                    NullCallStatusErrorHandler.INSTANCE
                );
        }

        /// <summary>
        /// Synchronous: the native u64 is lifted unchanged into a ulong, with status checked by
        /// RustCall and no typed error.
        /// </summary>
        public ulong TotalUnreadNotifications() {
            return CallWithPointer(thisPtr =>
                FfiConverterUInt64.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_total_unread_notifications(
                    thisPtr, ref _status)
                )));
        }

        /// <summary>
        /// Lowers the room string and awaits a void future; errors raise ClientException.
        /// </summary>
        public async Task TrackRecentlyVisitedRoom(string room) {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_track_recently_visited_room(
                            thisPtr,FfiConverterString.INSTANCE.Lower(room)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lowers the userId string and awaits a void future; ClientException on native error.
        /// </summary>
        public async Task UnignoreUser(string userId) {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_unignore_user(
                            thisPtr,FfiConverterString.INSTANCE.Lower(userId)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lowers the MIME type string and the byte array through FfiConverterByteArray; the poll
        /// lambda names its last parameter pollData so it stays distinct from the method's data
        /// parameter, which holds the bytes.
        /// </summary>
        public async Task UploadAvatar(string mimeType, byte[] data) {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_upload_avatar(
                            thisPtr,FfiConverterString.INSTANCE.Lower(mimeType),FfiConverterByteArray.INSTANCE.Lower(data)
                        )!),
                    (ulong future, nint continuation, ulong pollData) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, pollData
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lowers the MIME type, the byte array and an optional ProgressWatcher, null sent as none,
        /// and lifts the string result from a RustBuffer; the poll parameter is named pollData for
        /// the same reason as in UploadAvatar.
        /// </summary>
        public async Task<string> UploadMedia(string mimeType, byte[] data, ProgressWatcher? progressWatcher) {
            return await
                _UniFFIAsync.UniffiRustCallAsync<string, RustBuffer, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_upload_media(
                            thisPtr,FfiConverterString.INSTANCE.Lower(mimeType),FfiConverterByteArray.INSTANCE.Lower(data),FfiConverterOptionalTypeProgressWatcher.INSTANCE.Lower(progressWatcher)
                        )!),
                    (ulong future, nint continuation, ulong pollData) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(
                            future, continuation, pollData
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
                    (RustBuffer result) => FfiConverterString.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lowers the configuration record, an optional prompt, an optional login hint, an optional
        /// deviceId and an optional string array, each null sent as an absent option; the u64
        /// handle is lifted into OAuthAuthorizationData, and errors raise OAuthException.
        /// </summary>
        public async Task<uniffi.matrix_sdk.OAuthAuthorizationData> UrlForOauth(OAuthConfiguration oauthConfiguration, OAuthPrompt? prompt, string? loginHint, string? deviceId, string[]? additionalScopes) {
            return await
                _UniFFIAsync.UniffiRustCallAsync<uniffi.matrix_sdk.OAuthAuthorizationData, ulong, OAuthException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_url_for_oauth(
                            thisPtr,FfiConverterTypeOAuthConfiguration.INSTANCE.Lower(oauthConfiguration),FfiConverterOptionalTypeOAuthPrompt.INSTANCE.Lower(prompt),FfiConverterOptionalString.INSTANCE.Lower(loginHint),FfiConverterOptionalString.INSTANCE.Lower(deviceId),FfiConverterOptionalSequenceString.INSTANCE.Lower(additionalScopes)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64,
                    (ulong result) => uniffi.matrix_sdk.FfiConverterTypeOAuthAuthorizationData.INSTANCE.Lift(result),
                    FfiConverterTypeOAuthError.INSTANCE
                );
        }

        /// <summary>
        /// Synchronous through RustCallWithError, so a native error throws ClientException; the
        /// string is lifted from a RustBuffer.
        /// </summary>
        public string UserId() {
            return CallWithPointer(thisPtr =>
                FfiConverterString.INSTANCE.Lift(_UniffiHelpers.RustCallWithError(FfiConverterTypeClientError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_user_id(
                    thisPtr, ref _status)
                )));
        }

        /// <summary>
        /// Synchronous through RustCallWithError with a non-optional string lift; ClientException
        /// on native error.
        /// </summary>
        public string UserIdServerName() {
            return CallWithPointer(thisPtr =>
                FfiConverterString.INSTANCE.Lift(_UniffiHelpers.RustCallWithError(FfiConverterTypeClientError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_user_id_server_name(
                    thisPtr, ref _status)
                )));
        }

        /// <summary>
        /// Lowers the emoji string and awaits a void future; errors raise ClientException.
        /// </summary>
        public async Task AddRecentEmoji(string emoji) {
            await
                _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_add_recent_emoji(
                            thisPtr,FfiConverterString.INSTANCE.Lower(emoji)
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Lifts a sequence of RecentEmoji records from a RustBuffer into an array; ClientException
        /// on native error.
        /// </summary>
        public async Task<RecentEmoji[]> GetRecentEmojis() {
            return await
                _UniFFIAsync.UniffiRustCallAsync<RecentEmoji[], RustBuffer, ClientException>(
                    CallWithPointer(thisPtr =>
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_get_recent_emojis(
                            thisPtr
                        )!),
                    (ulong future, nint continuation, ulong data) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(
                            future, continuation, data
                        ),
                    (future, ref status) =>
                        _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(
                            future, ref status
                        ),
                    _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
                    (RustBuffer result) => FfiConverterSequenceTypeRecentEmoji.INSTANCE.Lift(result),
                    FfiConverterTypeClientError.INSTANCE
                );
        }

        /// <summary>
        /// Synchronous: the returned handle is lifted into SearchService, with no typed error
        /// converter.
        /// </summary>
        public SearchService SearchService() {
            return CallWithPointer(thisPtr =>
                FfiConverterTypeSearchService.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_client_search_service(
                    thisPtr, ref _status)
                )));
        }
    }
}
