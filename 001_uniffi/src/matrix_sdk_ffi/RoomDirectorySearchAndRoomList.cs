/*
 * Wraps native objects for room-directory search, the room list, the dynamic entries controller
 * and the entries result as disposable C# classes, each holding a 64-bit handle, together with
 * converters that carry those handles across the native boundary. The four wrapper classes share
 * one lifetime scheme. A call counter starts at 1 for the wrapper's own reference, rises for each
 * in-flight call and is dropped once by Destroy, and the native object is freed when it reaches
 * zero. Every method passes a cloned pointer from CallWithPointer to a native function and lifts
 * the result through a converter. RoomDirectorySearch methods start native futures and await them,
 * while the rest call synchronously.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace uniffi.matrix_sdk_ffi {
/// <summary>
/// Moves Room values to and from raw 64-bit handles for native calls and for big-endian serialized
/// buffers.
/// </summary>
internal class FfiConverterTypeRoom: FfiConverter<Room, ulong>{
    public override ulong Lower(Room value) {
        
        // The handle returned is whatever Room.CallWithPointer passes to this callback.
        return value.CallWithPointer<ulong>((thisPtr) => {
            return thisPtr;
        });
        
    }

    /// <summary>
    /// Wraps the handle in a new Room with no native call, so lifting the same handle twice yields
    /// two distinct wrapper objects.
    /// </summary>
    public override Room Lift(ulong value) {
        return new Room(value);
    }

    public override Room Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    /// <summary>
    /// A handle always occupies exactly 8 bytes, one unsigned 64-bit integer, whatever the Room
    /// holds.
    /// </summary>
    public override int AllocationSize(Room value) {
        return 8;
    }

    /// <summary>
    /// Lowers first, so the bytes written are the handle Lower produced, not a field read directly
    /// from the wrapper.
    /// </summary>
    public override void Write(Room value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }

    public static FfiConverterTypeRoom INSTANCE = new FfiConverterTypeRoom();
}











/// <summary>
/// Paged search over a room directory: Search starts a query, NextPage loads more, and the page
/// queries report progress.
/// </summary>
internal interface IRoomDirectorySearch {
    Task<bool> IsAtLastPage();

    Task<uint> LoadedPages();

    Task NextPage();

    Task<TaskHandle> Results(RoomDirectorySearchEntriesListener listener);

    Task Search(string? filter, uint batchSize, string? viaServerName);

}

/// <summary>
/// Owns one native search object through its handle and keeps it alive while calls are in flight,
/// using the shared counter scheme.
/// </summary>
internal class RoomDirectorySearch: IRoomDirectorySearch, IDisposable {

    /// <summary>
    /// Native handle kept for this wrapper's lifetime; it is passed to the free and clone functions
    /// but never handed out directly.
    /// </summary>
    protected ulong pointer;
    /// <summary>
    /// 0 until the first Destroy sets it to 1; the compare-exchange makes every later Destroy,
    /// including the finalizer's, do nothing.
    /// </summary>
    private int _wasDestroyed;
    /// <summary>
    /// Starts at 1 for the wrapper's own reference. For example, it is 1 while idle, 2 during one
    /// call, back to 1 after it, and 0 after Destroy, at which point the object is freed.
    /// </summary>
    private long _callCounter = 1;

    public RoomDirectorySearch(ulong pointer) {
        this.pointer = pointer;
    }

    /// <summary>
    /// The finalizer runs Destroy in case Dispose was never called, so the native object is still
    /// released when the wrapper is collected.
    /// </summary>
    ~RoomDirectorySearch() {
        Destroy();
    }

    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_roomdirectorysearch(pointer, ref status);
        });
    }
    /// <summary>
    /// Produces a second native reference to the same object, so the handle given to native
    /// functions is separate from the wrapper's own pointer.
    /// </summary>
    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_roomdirectorysearch(pointer, ref status);
        });
    }

    public void Destroy() {
        // The counter is dropped only on the first Destroy. If a call is active, the count goes
        // from 2 to 1 here and the call's finally block takes it to 0 and frees, so freeing waits
        // for the call to end.
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0 && Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    public void Dispose() {
        Destroy();
        // Destroy has already dropped the reference, so the finalizer run is skipped. It would be
        // a no-op anyway because of _wasDestroyed.
        GC.SuppressFinalize(this);
    }

    private void IncrementCallCounter() {
        long count;
        // Compare-and-swap loop: it retries if another thread changed the counter between the read
        // and the swap, so no increment is lost.
        do {
            count = Interlocked.Read(ref _callCounter);
            // A count of 0 means the native object is already freed, so no new call may clone its
            // pointer.
            if (count == 0) {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            // Refuses to wrap past long.MaxValue, which would make the counter negative.
            if (count == long.MaxValue) {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        } while (Interlocked.CompareExchange(ref _callCounter, count + 1, count) != count);
    }

    private void DecrementCallCounter() {
        if (Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    /// <summary>
    /// Brackets the action with increment and decrement, so the native object cannot be freed while
    /// the cloned pointer is being used, even if the action throws.
    /// </summary>
    internal void CallWithPointer(Action<ulong> action) {
        IncrementCallCounter();
        try {
            action(CloneRustArcPtr());
        }
        finally {
            DecrementCallCounter();
        }
    }

    /// <summary>
    /// Same bracket as the void overload, but returns the callback's value. The decrement in
    /// finally runs after that value is computed.
    /// </summary>
    internal T CallWithPointer<T>(Func<ulong, T> func) {
        IncrementCallCounter();
        try {
            return func(CloneRustArcPtr());
        }
        finally {
            DecrementCallCounter();
        }
    }

    /// <summary>
    /// The native method returns a future handle. CallWithPointer returns as soon as that handle
    /// exists, so the counter increment covers only the start of the call, not the await.
    /// </summary>
    public async Task<bool> IsAtLastPage() {
        // Polls, completes and frees the future through the i8 functions, then lifts the sbyte
        // result to bool. Errors go through the client-error converter into ClientException.
        return await _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, ClientException>(
            CallWithPointer((thisPtr) => {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roomdirectorysearch_is_at_last_page(thisPtr);
            }),
            (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(future, continuation, data),
            (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8(future, ref status),
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8,
            (result) => FfiConverterBoolean.INSTANCE.Lift(result)
            , FfiConverterTypeClientError.INSTANCE
        );
    }

    /// <summary>
    /// Same pattern as IsAtLastPage, using the u32 future functions and lifting the raw uint
    /// unchanged.
    /// </summary>
    public async Task<uint> LoadedPages() {
        return await _UniFFIAsync.UniffiRustCallAsync<uint, uint, ClientException>(
            CallWithPointer((thisPtr) => {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roomdirectorysearch_loaded_pages(thisPtr);
            }),
            (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u32(future, continuation, data),
            (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u32(future, ref status),
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u32,
            (result) => FfiConverterUInt32.INSTANCE.Lift(result)
            , FfiConverterTypeClientError.INSTANCE
        );
    }

    /// <summary>
    /// A future with no result, so only the void poll, complete and free functions are needed, plus
    /// the client-error converter.
    /// </summary>
    public async Task NextPage() {
        await _UniFFIAsync.UniffiRustCallAsync<ClientException>(
            CallWithPointer((thisPtr) => {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roomdirectorysearch_next_page(thisPtr);
            }),
            (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
            (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void
        , FfiConverterTypeClientError.INSTANCE);
    }

    /// <summary>
    /// The listener is lowered into the native call. The u64 future result is lifted into a
    /// TaskHandle, and errors go to NullCallStatusErrorHandler instead of the client-error
    /// converter.
    /// </summary>
    public async Task<TaskHandle> Results(RoomDirectorySearchEntriesListener listener) {
        return await _UniFFIAsync.UniffiRustCallAsync<TaskHandle, ulong, UniffiException>(
            CallWithPointer((thisPtr) => {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roomdirectorysearch_results(thisPtr, 
                    FfiConverterTypeRoomDirectorySearchEntriesListener.INSTANCE.Lower(listener));
            }),
            (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(future, continuation, data),
            (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(future, ref status),
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64,
            (result) => FfiConverterTypeTaskHandle.INSTANCE.Lift(result)
            , NullCallStatusErrorHandler.INSTANCE
    );
    }

    /// <summary>
    /// filter and viaServerName may be null and are lowered through the optional-string converter.
    /// batchSize is passed as a u32.
    /// </summary>
    public async Task Search(string? filter, uint batchSize, string? viaServerName) {
        await _UniFFIAsync.UniffiRustCallAsync<ClientException>(
            CallWithPointer((thisPtr) => {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roomdirectorysearch_search(thisPtr, 
                    FfiConverterOptionalString.INSTANCE.Lower(filter),FfiConverterUInt32.INSTANCE.Lower(batchSize),FfiConverterOptionalString.INSTANCE.Lower(viaServerName));
            }),
            (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
            (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void
        , FfiConverterTypeClientError.INSTANCE);
    }

}

/// <summary>
/// Converter for RoomDirectorySearch handles. It follows the same 8-byte big-endian layout as the
/// other converters in this namespace.
/// </summary>
internal class FfiConverterTypeRoomDirectorySearch: FfiConverter<RoomDirectorySearch, ulong>{
    public override ulong Lower(RoomDirectorySearch value) {
        
        // Returns the clone from CloneRustArcPtr, so the wrapper keeps its own reference. The
        // counter is back to its prior value before this returns.
        return value.CallWithPointer((thisPtr) => {
            return thisPtr;
        });
        
    }

    /// <summary>
    /// Adopts the handle as the new wrapper's own reference, with its counter at 1.
    /// </summary>
    public override RoomDirectorySearch Lift(ulong value) {
        return new RoomDirectorySearch(value);
    }

    public override RoomDirectorySearch Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(RoomDirectorySearch value) {
        return 8;
    }

    public override void Write(RoomDirectorySearch value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }

    public static FfiConverterTypeRoomDirectorySearch INSTANCE = new FfiConverterTypeRoomDirectorySearch();
}






/// <summary>
/// Synchronous access to a room list: entries with adapters, loading-state listening, and lookup of
/// a single room by id.
/// </summary>
internal interface IRoomList {
    RoomListEntriesWithDynamicAdaptersResult EntriesWithDynamicAdapters(uint pageSize, RoomListEntriesListener listener);

    RoomListLoadingStateResult LoadingState(RoomListLoadingStateListener listener);

    Room Room(string roomId);

}

/// <summary>
/// Owns a native room-list handle with the same counter-and-flag lifetime as the other wrappers
/// here.
/// </summary>
internal class RoomList: IRoomList, IDisposable {

    protected ulong pointer;
    private int _wasDestroyed;
    /// <summary>
    /// Starts at 1 for the wrapper itself. Each CallWithPointer adds 1 for its duration, and the
    /// object is freed when the count reaches 0.
    /// </summary>
    private long _callCounter = 1;

    public RoomList(ulong pointer) {
        this.pointer = pointer;
    }

    ~RoomList() {
        Destroy();
    }

    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_roomlist(pointer, ref status);
        });
    }
    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_roomlist(pointer, ref status);
        });
    }

    public void Destroy() {
        // Only the first Destroy decrements. If a call is running, the free happens in that call's
        // finally block instead.
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0 && Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    public void Dispose() {
        Destroy();
        GC.SuppressFinalize(this);
    }

    private void IncrementCallCounter() {
        long count;
        do {
            count = Interlocked.Read(ref _callCounter);
            // Reaching 0 here means Destroy has already released the object, so no further calls
            // are allowed.
            if (count == 0) {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            if (count == long.MaxValue) {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        } while (Interlocked.CompareExchange(ref _callCounter, count + 1, count) != count);
    }

    /// <summary>
    /// The last decrement to reach zero, whether from a call or from Destroy, is the one that frees
    /// the native object.
    /// </summary>
    private void DecrementCallCounter() {
        if (Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    internal void CallWithPointer(Action<ulong> action) {
        IncrementCallCounter();
        try {
            action(CloneRustArcPtr());
        }
        finally {
            DecrementCallCounter();
        }
    }

    internal T CallWithPointer<T>(Func<ulong, T> func) {
        IncrementCallCounter();
        try {
            return func(CloneRustArcPtr());
        }
        finally {
            DecrementCallCounter();
        }
    }

    /// <summary>
    /// A blocking native call. pageSize and the listener are lowered, and the returned handle is
    /// lifted into a new result wrapper. RustCall is used without an error converter.
    /// </summary>
    public RoomListEntriesWithDynamicAdaptersResult EntriesWithDynamicAdapters(uint pageSize, RoomListEntriesListener listener) {
        return CallWithPointer((thisPtr) => {
            return FfiConverterTypeRoomListEntriesWithDynamicAdaptersResult.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roomlist_entries_with_dynamic_adapters(
                thisPtr, FfiConverterUInt32.INSTANCE.Lower(pageSize), FfiConverterTypeRoomListEntriesListener.INSTANCE.Lower(listener), ref _status)
));
        });
    }

    /// <summary>
    /// Uses RustCallWithError with the room-list error converter, so native failures surface
    /// through that converter before the result is lifted.
    /// </summary>
    public RoomListLoadingStateResult LoadingState(RoomListLoadingStateListener listener) {
        return CallWithPointer((thisPtr) => {
            return FfiConverterTypeRoomListLoadingStateResult.INSTANCE.Lift(_UniffiHelpers.RustCallWithError(FfiConverterTypeRoomListError.INSTANCE, (ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roomlist_loading_state(
                thisPtr, FfiConverterTypeRoomListLoadingStateListener.INSTANCE.Lower(listener), ref _status)
));
        });
    }

    /// <summary>
    /// The room id is lowered as a string. A successful call yields a handle wrapped in a new Room,
    /// and failures go through the room-list error converter.
    /// </summary>
    public Room Room(string roomId) {
        return CallWithPointer((thisPtr) => {
            return FfiConverterTypeRoom.INSTANCE.Lift(_UniffiHelpers.RustCallWithError(FfiConverterTypeRoomListError.INSTANCE, (ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roomlist_room(
                thisPtr, FfiConverterString.INSTANCE.Lower(roomId), ref _status)
));
        });
    }

}

/// <summary>
/// Converter for RoomList handles. Lower hands out a clone, and Lift adopts the handle into a new
/// wrapper.
/// </summary>
internal class FfiConverterTypeRoomList: FfiConverter<RoomList, ulong>{
    public override ulong Lower(RoomList value) {
        
        return value.CallWithPointer((thisPtr) => {
            return thisPtr;
        });
        
    }

    /// <summary>
    /// No native call is made; the new wrapper starts with its counter at 1.
    /// </summary>
    public override RoomList Lift(ulong value) {
        return new RoomList(value);
    }

    public override RoomList Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(RoomList value) {
        return 8;
    }

    public override void Write(RoomList value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }

    public static FfiConverterTypeRoomList INSTANCE = new FfiConverterTypeRoomList();
}





/// <summary>
/// Controls how many pages of entries are shown and which filter applies.
/// </summary>
internal interface IRoomListDynamicEntriesController {
    void AddOnePage();

    void ResetToOnePage();

    bool SetFilter(RoomListEntriesDynamicFilterKind kind);

}

/// <summary>
/// Native controller handle managed with the shared counter scheme. Each instance must be destroyed
/// separately.
/// </summary>
internal class RoomListDynamicEntriesController: IRoomListDynamicEntriesController, IDisposable {

    protected ulong pointer;
    private int _wasDestroyed;
    /// <summary>
    /// Counts the wrapper's own reference plus active calls. At 0 the native controller is freed.
    /// </summary>
    private long _callCounter = 1;

    public RoomListDynamicEntriesController(ulong pointer) {
        this.pointer = pointer;
    }

    ~RoomListDynamicEntriesController() {
        Destroy();
    }

    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_roomlistdynamicentriescontroller(pointer, ref status);
        });
    }
    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_roomlistdynamicentriescontroller(pointer, ref status);
        });
    }

    public void Destroy() {
        // The flag check guarantees the wrapper's own reference is dropped exactly once, however
        // many times Dispose or the finalizer run.
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0 && Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    public void Dispose() {
        Destroy();
        GC.SuppressFinalize(this);
    }

    private void IncrementCallCounter() {
        long count;
        do {
            count = Interlocked.Read(ref _callCounter);
            if (count == 0) {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            // Guards the count + 1 in the swap below against overflow.
            if (count == long.MaxValue) {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        } while (Interlocked.CompareExchange(ref _callCounter, count + 1, count) != count);
    }

    private void DecrementCallCounter() {
        if (Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    internal void CallWithPointer(Action<ulong> action) {
        IncrementCallCounter();
        try {
            action(CloneRustArcPtr());
        }
        finally {
            DecrementCallCounter();
        }
    }

    internal T CallWithPointer<T>(Func<ulong, T> func) {
        IncrementCallCounter();
        try {
            return func(CloneRustArcPtr());
        }
        finally {
            DecrementCallCounter();
        }
    }

    /// <summary>
    /// A synchronous native call with no arguments beyond the cloned pointer and no result.
    /// </summary>
    public void AddOnePage() {
        CallWithPointer((thisPtr) => {
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roomlistdynamicentriescontroller_add_one_page(
                thisPtr, ref _status)
);
        });
    }

    /// <summary>
    /// Like AddOnePage, a synchronous call with no arguments and no result.
    /// </summary>
    public void ResetToOnePage() {
        CallWithPointer((thisPtr) => {
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roomlistdynamicentriescontroller_reset_to_one_page(
                thisPtr, ref _status)
);
        });
    }

    /// <summary>
    /// The filter kind is lowered through its converter, and the native byte result is lifted to
    /// bool.
    /// </summary>
    public bool SetFilter(RoomListEntriesDynamicFilterKind kind) {
        return CallWithPointer((thisPtr) => {
            return FfiConverterBoolean.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roomlistdynamicentriescontroller_set_filter(
                thisPtr, FfiConverterTypeRoomListEntriesDynamicFilterKind.INSTANCE.Lower(kind), ref _status)
));
        });
    }

}

/// <summary>
/// Converter for controller handles, using the same clone-on-lower and wrap-on-lift rules.
/// </summary>
internal class FfiConverterTypeRoomListDynamicEntriesController: FfiConverter<RoomListDynamicEntriesController, ulong>{
    public override ulong Lower(RoomListDynamicEntriesController value) {
        
        return value.CallWithPointer((thisPtr) => {
            return thisPtr;
        });
        
    }

    /// <summary>
    /// Each lift creates an independent wrapper that owns the given handle.
    /// </summary>
    public override RoomListDynamicEntriesController Lift(ulong value) {
        return new RoomListDynamicEntriesController(value);
    }

    public override RoomListDynamicEntriesController Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(RoomListDynamicEntriesController value) {
        return 8;
    }

    public override void Write(RoomListDynamicEntriesController value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }

    public static FfiConverterTypeRoomListDynamicEntriesController INSTANCE = new FfiConverterTypeRoomListDynamicEntriesController();
}






/// <summary>
/// Result of EntriesWithDynamicAdapters, giving access to its controller and entries-stream handle.
/// </summary>
internal interface IRoomListEntriesWithDynamicAdaptersResult {
    RoomListDynamicEntriesController Controller();

    TaskHandle EntriesStream();

}

/// <summary>
/// Native result handle wrapped with the same lifetime counter as the other classes in this
/// namespace.
/// </summary>
internal class RoomListEntriesWithDynamicAdaptersResult: IRoomListEntriesWithDynamicAdaptersResult, IDisposable {

    protected ulong pointer;
    private int _wasDestroyed;
    /// <summary>
    /// Starts at 1. Controller and EntriesStream each raise it only while their native call runs.
    /// </summary>
    private long _callCounter = 1;

    public RoomListEntriesWithDynamicAdaptersResult(ulong pointer) {
        this.pointer = pointer;
    }

    ~RoomListEntriesWithDynamicAdaptersResult() {
        Destroy();
    }

    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_roomlistentrieswithdynamicadaptersresult(pointer, ref status);
        });
    }
    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_roomlistentrieswithdynamicadaptersresult(pointer, ref status);
        });
    }

    public void Destroy() {
        // After this first Destroy, later calls hit the zero-count check and throw
        // ObjectDisposedException.
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0 && Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    public void Dispose() {
        Destroy();
        GC.SuppressFinalize(this);
    }

    private void IncrementCallCounter() {
        long count;
        do {
            count = Interlocked.Read(ref _callCounter);
            if (count == 0) {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            if (count == long.MaxValue) {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        } while (Interlocked.CompareExchange(ref _callCounter, count + 1, count) != count);
    }

    private void DecrementCallCounter() {
        if (Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    internal void CallWithPointer(Action<ulong> action) {
        IncrementCallCounter();
        try {
            action(CloneRustArcPtr());
        }
        finally {
            DecrementCallCounter();
        }
    }

    internal T CallWithPointer<T>(Func<ulong, T> func) {
        IncrementCallCounter();
        try {
            return func(CloneRustArcPtr());
        }
        finally {
            DecrementCallCounter();
        }
    }

    /// <summary>
    /// Each call lifts a new controller wrapper, with its own counter, from the handle the native
    /// call returns.
    /// </summary>
    public RoomListDynamicEntriesController Controller() {
        return CallWithPointer((thisPtr) => {
            return FfiConverterTypeRoomListDynamicEntriesController.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roomlistentrieswithdynamicadaptersresult_controller(
                thisPtr, ref _status)
));
        });
    }

    /// <summary>
    /// The returned handle is lifted into a TaskHandle through its converter. This method makes no
    /// async call.
    /// </summary>
    public TaskHandle EntriesStream() {
        return CallWithPointer((thisPtr) => {
            return FfiConverterTypeTaskHandle.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roomlistentrieswithdynamicadaptersresult_entries_stream(
                thisPtr, ref _status)
));
        });
    }

}
}
