/*
 * Wraps three native objects held through ulong pointers into the Rust library: a room preview, a
 * search service and a secrets bundle tied to a user id. Each type has a converter that moves it
 * across the boundary. Every wrapper keeps a call counter that starts at 1 for its own reference.
 * Each method raises the counter, clones the native pointer, passes the clone to a native
 * function, then lowers the counter again. Destroy, reached through Dispose or the finalizer,
 * drops the initial reference, so the native free happens only when the count reaches zero. Async
 * methods start a native future and hand its poll, complete and free functions, a result converter
 * and an error handler to a shared async helper.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace uniffi.matrix_sdk_ffi;

/// <summary>
/// Owns one reference to a native room preview; every instance method goes through CallWithPointer,
/// so the native object cannot be freed while a call is using it.
/// </summary>
class RoomPreview: IRoomPreview, IDisposable
{
    /// <summary>
    /// Native handle owned by this wrapper; methods never receive it directly, only clones of it,
    /// and FreeRustArcPtr releases it once the counter hits zero.
    /// </summary>
    protected ulong pointer;
    
    /// <summary>
    /// Stays 0 until the first Destroy sets it to 1, so the initial reference is dropped once even
    /// when both Dispose and the finalizer run.
    /// </summary>
    private int _wasDestroyed = 0;
    /// <summary>
    /// Holds 1 for the wrapper's own reference plus one per call in progress. Example: a call
    /// raises 1 to 2, a Destroy during that call drops it to 1 without freeing, and the call's end
    /// drops it to 0 and frees.
    /// </summary>
    private long _callCounter = 1;

    public RoomPreview(ulong pointer)
    {
        this.pointer = pointer;
    }

    /// <summary>
    /// Runs only if Dispose was never called, because Dispose suppresses finalization; it drops the
    /// initial reference the same way Dispose does.
    /// </summary>
    ~RoomPreview()
    {
        Destroy();
    }

    protected void FreeRustArcPtr()
    {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_roompreview(this.pointer, ref status);
        });
    }

    /// <summary>
    /// Obtains another native reference to the same object; CallWithPointer passes this clone on,
    /// so each native call receives its own reference rather than this.pointer.
    /// </summary>
    protected ulong CloneRustArcPtr()
    {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_roompreview(this.pointer, ref status);
        });
    }

    /// <summary>
    /// Marks this object as destroyed exactly once and drops the initial
    /// reference; the native object is freed when no call is in progress.
    /// </summary>
    public void Destroy()
    {
        // Because && short-circuits, a repeated Destroy never reaches the decrement, so the
        // counter cannot drop below zero or free twice.
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0 && Interlocked.Decrement(ref _callCounter) == 0)
        {
            FreeRustArcPtr();
        }
    }

    public void Dispose()
    {
        Destroy();
        // Suppressing finalization after Destroy stops the finalizer from later repeating work
        // that the guard flag would skip anyway.
        GC.SuppressFinalize(this);
    }

    private void IncrementCallCounter()
    {
        long stored;
        // A compare-and-swap loop is used instead of Interlocked.Increment so the zero and maximum
        // checks apply to the same value that gets incremented; if another thread changed the
        // counter in between, the exchange fails and the loop re-reads.
        do
        {
            stored = Interlocked.Read(ref _callCounter);
            // Zero means the native object has already been freed, and cloning it now would touch
            // released memory, so the call is refused.
            if (stored == 0)
            {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            // Incrementing past long.MaxValue would wrap the count negative, so this limit is
            // enforced before the exchange.
            if (stored == long.MaxValue)
            {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        } while (Interlocked.CompareExchange(ref _callCounter, stored + 1, stored) != stored);
    }

    private void DecrementCallCounter()
    {
        // Whichever reaches zero first, a finishing call or Destroy, performs the single free.
        if (Interlocked.Decrement(ref _callCounter) == 0)
        {
            FreeRustArcPtr();
        }
    }

    internal void CallWithPointer(Action<ulong> action)
    {
        // The increment sits outside the try, so a refused increment is never matched by a
        // decrement; once raised, the finally lowers the counter even if the clone or the action
        // throws.
        IncrementCallCounter();
        try
        {
            action(CloneRustArcPtr());
        } finally
        {
            DecrementCallCounter();
        }
    }

    /// <summary>
    /// Follows the same protocol and returns func's result. For async methods that result is the
    /// native future handle, so the counter is lowered once the future exists, not when it
    /// completes.
    /// </summary>
    internal T CallWithPointer<T>(Func<ulong, T> func)
    {
        IncrementCallCounter();
        try
        {
            return func(CloneRustArcPtr());
        } finally
        {
            DecrementCallCounter();
        }
    }

    /// <summary>
    /// Starts the native future on a cloned pointer and awaits it through the void poll, complete
    /// and free functions; error statuses are converted through the ClientError converter.
    /// </summary>
    public async Task Forget()
    {
        await _UniFFIAsync.UniffiRustCallAsync(
            this.CallWithPointer((thisPtr) =>
            {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roompreview_forget(
                    thisPtr);
            }),
            (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
            (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
            (ulong future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
            FfiConverterTypeClientError.INSTANCE);

    }
    /// <summary>
    /// Synchronous: the native call runs inside RustCall while the counter is raised, and its
    /// return value is lifted into a RoomPreviewInfo.
    /// </summary>
    public RoomPreviewInfo Info()
    {
        return this.CallWithPointer(thisPtr =>
        {
            return FfiConverterTypeRoomPreviewInfo.INSTANCE.Lift(
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roompreview_info(thisPtr, ref _status))
            );
        });
    }
    /// <summary>
    /// Uses the rust_buffer future functions because the result arrives as a serialized optional
    /// record; the optional converter lifts it into a nullable RoomMember, and status errors go to
    /// NullCallStatusErrorHandler rather than a typed error converter.
    /// </summary>
    public async Task<RoomMember?> Inviter()
    {
        return await _UniFFIAsync.UniffiRustCallAsync(
            this.CallWithPointer((thisPtr) =>
            {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roompreview_inviter(
                    thisPtr);
            }),
            (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
            (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
            (ulong future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
            (result) => FfiConverterOptionalTypeRoomMember.INSTANCE.Lift(result),
            NullCallStatusErrorHandler.INSTANCE);

    }
    /// <summary>
    /// Takes the same void future path and ClientError conversion as Forget; only the native method
    /// it starts differs.
    /// </summary>
    public async Task Leave()
    {
        await _UniFFIAsync.UniffiRustCallAsync(
            this.CallWithPointer((thisPtr) =>
            {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roompreview_leave(
                    thisPtr);
            }),
            (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
            (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
            (ulong future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
            FfiConverterTypeClientError.INSTANCE);

    }
    /// <summary>
    /// Same buffer-based path as Inviter, lifting an optional RoomMemberWithSenderInfo instead.
    /// </summary>
    public async Task<RoomMemberWithSenderInfo?> OwnMembershipDetails()
    {
        return await _UniFFIAsync.UniffiRustCallAsync(
            this.CallWithPointer((thisPtr) =>
            {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roompreview_own_membership_details(
                    thisPtr);
            }),
            (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
            (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
            (ulong future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
            (result) => FfiConverterOptionalTypeRoomMemberWithSenderInfo.INSTANCE.Lift(result),
            NullCallStatusErrorHandler.INSTANCE);

    }
}
/// <summary>
/// Converts RoomPreview to and from its native pointer form, for direct arguments and for
/// serialized buffers alike.
/// </summary>
class FfiConverterTypeRoomPreview: FfiConverter<RoomPreview, ulong> {
    public static FfiConverterTypeRoomPreview INSTANCE = new FfiConverterTypeRoomPreview();

    // Hand the callee its own clone of the rust arc pointer.
    public override ulong Lower(RoomPreview value)
    {
        // Returns the clone made by CallWithPointer, so the receiving side gets its own reference
        // while this wrapper keeps its own; the counter is already restored when this returns.
        return value.CallWithPointer(thisPtr => thisPtr);
    }

    public override RoomPreview Lift(ulong value)
    {
        // The new wrapper takes ownership of the lifted pointer with its counter at 1; disposing
        // or finalizing it releases that reference.
        return new RoomPreview(value);
    }

    public override RoomPreview Read(BigEndianStream stream)
    {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(RoomPreview value)
    {
        // A pointer travels as one ulong, so its buffer size is a fixed 8 bytes.
        return 8;
    }

    public override void Write(RoomPreview value, BigEndianStream stream)
    {
        // Writing lowers first, so each serialized copy carries a freshly cloned reference.
        stream.WriteULong(Lower(value));
    }
}


/// <summary>
/// Wraps a native search service with the same ownership and call-counter protocol as RoomPreview.
/// </summary>
class SearchService: ISearchService, IDisposable
{
    protected ulong pointer;
    
    private int _wasDestroyed = 0;
    /// <summary>
    /// Starts at 1 for the owning reference; calls add to it and Destroy removes the initial 1, as
    /// in RoomPreview.
    /// </summary>
    private long _callCounter = 1;

    public SearchService(ulong pointer)
    {
        this.pointer = pointer;
    }

    ~SearchService()
    {
        Destroy();
    }

    protected void FreeRustArcPtr()
    {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_searchservice(this.pointer, ref status);
        });
    }

    protected ulong CloneRustArcPtr()
    {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_searchservice(this.pointer, ref status);
        });
    }

    /// <summary>
    /// Marks this object as destroyed exactly once and drops the initial
    /// reference; the native object is freed when no call is in progress.
    /// </summary>
    public void Destroy()
    {
        // Only the first Destroy decrements, and a free here happens only when no call is in
        // progress.
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0 && Interlocked.Decrement(ref _callCounter) == 0)
        {
            FreeRustArcPtr();
        }
    }

    public void Dispose()
    {
        Destroy();
        GC.SuppressFinalize(this);
    }

    private void IncrementCallCounter()
    {
        long stored;
        do
        {
            stored = Interlocked.Read(ref _callCounter);
            if (stored == 0)
            {
                // Refused because the count already reached zero and the native service was freed.
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            if (stored == long.MaxValue)
            {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        } while (Interlocked.CompareExchange(ref _callCounter, stored + 1, stored) != stored);
    }

    private void DecrementCallCounter()
    {
        if (Interlocked.Decrement(ref _callCounter) == 0)
        {
            FreeRustArcPtr();
        }
    }

    internal void CallWithPointer(Action<ulong> action)
    {
        IncrementCallCounter();
        try
        {
            action(CloneRustArcPtr());
        } finally
        {
            DecrementCallCounter();
        }
    }

    internal T CallWithPointer<T>(Func<ulong, T> func)
    {
        IncrementCallCounter();
        try
        {
            // For the async methods below, this returns the future handle, and the counter is
            // lowered before the future is awaited.
            return func(CloneRustArcPtr());
        } finally
        {
            DecrementCallCounter();
        }
    }

    /// <summary>
    /// Starts a void native future and awaits it; error statuses become ClientError through its
    /// converter.
    /// </summary>
    public async Task Paginate()
    {
        await _UniFFIAsync.UniffiRustCallAsync(
            this.CallWithPointer((thisPtr) =>
            {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_searchservice_paginate(
                    thisPtr);
            }),
            (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
            (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
            (ulong future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
            FfiConverterTypeClientError.INSTANCE);

    }
    /// <summary>
    /// Synchronous read: the native state is fetched under the raised counter and lifted into the
    /// matrix_sdk_ui pagination state type.
    /// </summary>
    public uniffi.matrix_sdk_ui.SearchServicePaginationState PaginationState()
    {
        return this.CallWithPointer(thisPtr =>
        {
            return FfiConverterTypeSearchServicePaginationState.INSTANCE.Lift(
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_searchservice_pagination_state(thisPtr, ref _status))
            );
        });
    }
    /// <summary>
    /// The query string is lowered inside the lambda, after the counter is raised and before the
    /// native future starts.
    /// </summary>
    public async Task SetQuery(string query)
    {
        await _UniFFIAsync.UniffiRustCallAsync(
            this.CallWithPointer((thisPtr) =>
            {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_searchservice_set_query(
                    thisPtr,
                    FfiConverterString.INSTANCE.Lower(query));
            }),
            (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
            (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
            (ulong future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
            FfiConverterTypeClientError.INSTANCE);

    }
    /// <summary>
    /// Synchronous subscription: the listener is lowered to its native form, and the handle
    /// returned by the native call is lifted into a TaskHandle.
    /// </summary>
    public TaskHandle SubscribeToPaginationStateUpdates(SearchServicePaginationStateListener listener) {
        return this.CallWithPointer(thisPtr =>
        {
            return FfiConverterTypeTaskHandle.INSTANCE.Lift(
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_searchservice_subscribe_to_pagination_state_updates(thisPtr, FfiConverterTypeSearchServicePaginationStateListener.INSTANCE.Lower(listener), ref _status))
            );
        });
    }

    /// <summary>
    /// Unlike the pagination subscription, this one is async: the u64 future functions return a
    /// handle that is lifted into a TaskHandle, and status errors go to NullCallStatusErrorHandler.
    /// </summary>
    public async Task<TaskHandle> SubscribeToResults(SearchServiceResultsListener listener)
    {
        return await _UniFFIAsync.UniffiRustCallAsync(
            this.CallWithPointer((thisPtr) =>
            {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_searchservice_subscribe_to_results(
                    thisPtr,
                    FfiConverterTypeSearchServiceResultsListener.INSTANCE.Lower(listener));
            }),
            (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(future, continuation, data),
            (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(future, ref status),
            (ulong future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64(future),
            (result) => FfiConverterTypeTaskHandle.INSTANCE.Lift(result),
            NullCallStatusErrorHandler.INSTANCE);

    }
}
/// <summary>
/// Converts SearchService to and from its native pointer; lowering yields a clone and lifting
/// creates a wrapper that owns the pointer.
/// </summary>
class FfiConverterTypeSearchService: FfiConverter<SearchService, ulong> {
    public static FfiConverterTypeSearchService INSTANCE = new FfiConverterTypeSearchService();

    // Hand the callee its own clone of the rust arc pointer.
    public override ulong Lower(SearchService value)
    {
        return value.CallWithPointer(thisPtr => thisPtr);
    }

    public override SearchService Lift(ulong value)
    {
        return new SearchService(value);
    }

    public override SearchService Read(BigEndianStream stream)
    {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(SearchService value)
    {
        // A ulong pointer always occupies 8 bytes.
        return 8;
    }

    public override void Write(SearchService value, BigEndianStream stream)
    {
        stream.WriteULong(Lower(value));
    }
}


/// <summary>
/// Wraps a native secrets bundle tied to a user id; it follows the same counter protocol and can
/// also be built by two static constructors.
/// </summary>
class SecretsBundleWithUserId: ISecretsBundleWithUserId, IDisposable
{
    protected ulong pointer;
    
    private int _wasDestroyed = 0;
    /// <summary>
    /// Starts at 1 for the owning reference, exactly as in the other two wrappers.
    /// </summary>
    private long _callCounter = 1;

    public SecretsBundleWithUserId(ulong pointer)
    {
        this.pointer = pointer;
    }

    ~SecretsBundleWithUserId()
    {
        Destroy();
    }

    protected void FreeRustArcPtr()
    {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_secretsbundlewithuserid(this.pointer, ref status);
        });
    }

    protected ulong CloneRustArcPtr()
    {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_secretsbundlewithuserid(this.pointer, ref status);
        });
    }

    /// <summary>
    /// Marks this object as destroyed exactly once and drops the initial
    /// reference; the native object is freed when no call is in progress.
    /// </summary>
    public void Destroy()
    {
        // Short-circuiting keeps a second Destroy from decrementing; the free waits for any calls
        // still in progress.
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0 && Interlocked.Decrement(ref _callCounter) == 0)
        {
            FreeRustArcPtr();
        }
    }

    public void Dispose()
    {
        Destroy();
        GC.SuppressFinalize(this);
    }

    private void IncrementCallCounter()
    {
        long stored;
        do
        {
            stored = Interlocked.Read(ref _callCounter);
            if (stored == 0)
            {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            if (stored == long.MaxValue)
            {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        } while (Interlocked.CompareExchange(ref _callCounter, stored + 1, stored) != stored);
    }

    private void DecrementCallCounter()
    {
        if (Interlocked.Decrement(ref _callCounter) == 0)
        {
            FreeRustArcPtr();
        }
    }

    internal void CallWithPointer(Action<ulong> action)
    {
        IncrementCallCounter();
        try
        {
            action(CloneRustArcPtr());
        } finally
        {
            DecrementCallCounter();
        }
    }

    internal T CallWithPointer<T>(Func<ulong, T> func)
    {
        IncrementCallCounter();
        try
        {
            return func(CloneRustArcPtr());
        } finally
        {
            DecrementCallCounter();
        }
    }

    /// <summary>
    /// Synchronous query whose native result is lifted into a bool through the boolean converter.
    /// </summary>
    public bool ContainsBackupKey()
    {
        return this.CallWithPointer(thisPtr =>
        {
            return FfiConverterBoolean.INSTANCE.Lift(
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_secretsbundlewithuserid_contains_backup_key(thisPtr, ref _status))
            );
        });
    }

    /// <summary>
    /// Static constructor, so no instance counter is involved and the arguments are lowered
    /// directly. The passphrase may be null through the optional string converter, the u64 future
    /// result is lifted into a new wrapper, and errors become BundleExportException through its
    /// converter.
    /// </summary>
    public static async Task<SecretsBundleWithUserId> FromDatabase(string databasePath, string? passphrase, string backupInfo)
    {
        return await _UniFFIAsync.UniffiRustCallAsync<SecretsBundleWithUserId, ulong, BundleExportException>(
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_constructor_secretsbundlewithuserid_from_database(FfiConverterString.INSTANCE.Lower(databasePath), FfiConverterOptionalString.INSTANCE.Lower(passphrase), FfiConverterString.INSTANCE.Lower(backupInfo)),
            (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(future, continuation, data),
            (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(future, ref status),
            (ulong future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64(future),
            (result) => FfiConverterTypeSecretsBundleWithUserId.INSTANCE.Lift(result),
            FfiConverterTypeBundleExportError.INSTANCE);

    }
    /// <summary>
    /// Synchronous constructor: RustCallWithError turns an error status into BundleExportException,
    /// and otherwise the returned pointer is wrapped directly, so the new object starts with its
    /// counter at 1.
    /// </summary>
    public static SecretsBundleWithUserId FromStr(string userId, string bundle, string backupInfo)
    {
        return new SecretsBundleWithUserId(_UniffiHelpers.RustCallWithError<ulong, BundleExportException>(
                FfiConverterTypeBundleExportError.INSTANCE,
            (ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_constructor_secretsbundlewithuserid_from_str(FfiConverterString.INSTANCE.Lower(userId), FfiConverterString.INSTANCE.Lower(bundle), FfiConverterString.INSTANCE.Lower(backupInfo), ref _status)));
    }
}
/// <summary>
/// Converts SecretsBundleWithUserId to and from its native pointer, using the same clone-on-lower
/// rule as the other converters.
/// </summary>
class FfiConverterTypeSecretsBundleWithUserId: FfiConverter<SecretsBundleWithUserId, ulong> {
    public static FfiConverterTypeSecretsBundleWithUserId INSTANCE = new FfiConverterTypeSecretsBundleWithUserId();

    // Hand the callee its own clone of the rust arc pointer.
    public override ulong Lower(SecretsBundleWithUserId value)
    {
        return value.CallWithPointer(thisPtr => thisPtr);
    }

    public override SecretsBundleWithUserId Lift(ulong value)
    {
        // The lifted pointer becomes owned by the new wrapper and is released when that wrapper is
        // destroyed.
        return new SecretsBundleWithUserId(value);
    }

    public override SecretsBundleWithUserId Read(BigEndianStream stream)
    {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(SecretsBundleWithUserId value)
    {
        return 8;
    }

    public override void Write(SecretsBundleWithUserId value, BigEndianStream stream)
    {
        // Lowering before writing puts a separate cloned reference into each buffer.
        stream.WriteULong(Lower(value));
    }
}
