/*
 * Wraps a native space room list object, held as an opaque pointer, so managed code can page
 * through a space's rooms, read the current space and pagination state, and subscribe to updates.
 * Every method goes through CallWithPointer, which raises a call counter, hands a cloned native
 * pointer to the foreign function and lowers the counter again afterwards. The counter starts at 1
 * for the ownership share that Destroy gives up once. The native object is freed when whichever
 * finishes last, the ownership share or an in-flight call, takes the counter to zero. Asynchronous
 * methods turn the returned native future into a Task through poll, complete and free callbacks,
 * and a companion converter moves instances across the boundary as 8-byte pointers.
 */
using System;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace uniffi.matrix_sdk_ffi;

internal interface ISpaceRoomList {
    Task Paginate();
    uniffi.matrix_sdk_ui.SpaceRoomListPaginationState PaginationState();
    Task Reset();
    Task<SpaceRoom[]> Rooms();
    SpaceRoom? Space();
    TaskHandle SubscribeToPaginationStateUpdates(SpaceRoomListPaginationStateListener listener);
    Task<TaskHandle> SubscribeToRoomUpdate(SpaceRoomListEntriesListener listener);
    TaskHandle SubscribeToSpaceUpdates(SpaceRoomListSpaceListener listener);
}

/**
 * The list of rooms for the given space.
 */class SpaceRoomList: IDisposable, ISpaceRoomList {
    /// <summary>
    /// The native pointer owned by this wrapper; it is handed to the free function once the call
    /// counter reaches zero.
    /// </summary>
    protected ulong pointer;
    private int _wasDestroyed = 0;
    /// <summary>
    /// Starts at 1 for the ownership share released by Destroy, and each running call adds one
    /// more, so a value of 0 means the native object has already been freed.
    /// </summary>
    private long _callCounter = 1;
    public SpaceRoomList(ulong pointer) {
        this.pointer = pointer;
    }

    /// <summary>
    /// The finalizer only calls Destroy, so an instance that is never disposed still gives up its
    /// ownership share when it is collected.
    /// </summary>
    ~SpaceRoomList() {
        Destroy();
    }

    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_spaceroomlist(pointer, ref status)
);
    }
    /// <summary>
    /// Asks the native side for a second handle to the same object; CallWithPointer passes this
    /// clone, not the stored pointer, into each method call.
    /// </summary>
    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_spaceroomlist(pointer, ref status)
    );
    }

    public void Destroy() {
        // Only allow a single call to this method.
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
            // This decrement always matches the initial count of 1 given at creation time.
            if (Interlocked.Decrement(ref _callCounter) == 0) {
                // With no calls running, the counter goes from 1 to 0 and the object is freed here
                // at once; with one call running it goes from 2 to 1, and that call's
                // DecrementCallCounter performs the free instead.
                FreeRustArcPtr();
            }
        }
    }

    public void Dispose() {
        Destroy();
        // Destroy has already run by this point, so the finalizer would have nothing left to do.
        GC.SuppressFinalize(this);
    }

    private void IncrementCallCounter() {
        // Make sure we're still alive before incrementing the call counter
        long count;
        // A compare-and-swap loop rather than a plain increment, so a counter that has reached 0
        // is never raised back to 1 and used after the free; if another thread changes the value
        // between the read and the exchange, the loop reads it again.
        do{
            count = Interlocked.Read(ref _callCounter);
            if (count == 0L)
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            if (count == long.MaxValue)
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            // Increase the call counter, if it didn't change along the way.
        }while (Interlocked.CompareExchange(ref _callCounter, count + 1, count) != count);
    }

    private void DecrementCallCounter() {
        // This decrement always matches the increment we performed above.
        if (Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    /// <summary>
    /// The counter is raised before the pointer is cloned and lowered in finally, so the native
    /// object cannot be freed while the clone is made or while the action runs, even if the action
    /// throws.
    /// </summary>
    internal void CallWithPointer(Action<ulong> action) {
        IncrementCallCounter();
        try {
            action(CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }
    /// <summary>
    /// Same as above, but returns the result of func; the async methods use this only to start the
    /// native future, so the counter has dropped back before the Task is awaited.
    /// </summary>
    internal T CallWithPointer<T>(Func<ulong, T> func) {
        IncrementCallCounter();
        try {
            return func(CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }


    /**
     * Requests the next page of rooms in the space.
     */public async Task Paginate() {
        // Failures here are lifted through the client error converter into ClientException, while
        // the other async methods pass NullCallStatusErrorHandler with UniffiException.
        await _UniFFIAsync.UniffiRustCallAsync<ClientException>(
            this.CallWithPointer(thisPtr =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_spaceroomlist_paginate(thisPtr)
            ),
            // Poll
            (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
            // Complete
            (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
            // Free
            (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
            FfiConverterTypeClientError.INSTANCE
        );
    }

    /**
     * Get the state the [`SpaceRoomList`] pagination is currently in.
     */public uniffi.matrix_sdk_ui.SpaceRoomListPaginationState PaginationState() {
        // Synchronous: RustCall fills the status while the native getter runs, and the returned
        // value is then lifted into the managed pagination state type.
        return this.CallWithPointer(thisPtr => FfiConverterTypeSpaceRoomListPaginationState.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_spaceroomlist_pagination_state(
                    thisPtr, ref _status)
        )));
    }

    /**
     * Reset the space room list to be empty and restarts the pagination.
     */public async Task Reset() {
        await _UniFFIAsync.UniffiRustCallAsync<UniffiException>(
            this.CallWithPointer(thisPtr =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_spaceroomlist_reset(thisPtr)
            ),
            // Poll
            (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
            // Complete
            (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
            // Free
            (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
            NullCallStatusErrorHandler.INSTANCE
        );
    }

    /**
     * Fetch the [`SpaceRoom`]s the [`SpaceRoomList`] is already aware of.
     */public async Task<SpaceRoom[]> Rooms() {
        // The native future resolves to a RustBuffer, which the sequence converter lifts into a
        // SpaceRoom array once the future has completed.
        return await _UniFFIAsync.UniffiRustCallAsync<SpaceRoom[], RustBuffer, UniffiException>(
            this.CallWithPointer(thisPtr =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_spaceroomlist_rooms(thisPtr)
            ),
            // Poll
            (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
            // Complete
            (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
            // Free
            (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
            result => FfiConverterSequenceTypeSpaceRoom.INSTANCE.Lift(result),
            NullCallStatusErrorHandler.INSTANCE
        );
    }

    /**
     * Get the space under consideration.
     */public SpaceRoom? Space() {
        // The native result is optional, so the lifted value can be null.
        return this.CallWithPointer(thisPtr => FfiConverterOptionalTypeSpaceRoom.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_spaceroomlist_space(
                    thisPtr, ref _status)
        )));
    }

    /**
     * Subscribe to the pagination state.
     */public TaskHandle SubscribeToPaginationStateUpdates(SpaceRoomListPaginationStateListener listener) {
        // The listener is lowered before the native call, and the returned value is lifted into a
        // TaskHandle for the caller.
        return this.CallWithPointer(thisPtr => FfiConverterTypeTaskHandle.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_spaceroomlist_subscribe_to_pagination_state_updates(
                    thisPtr, FfiConverterTypeSpaceRoomListPaginationStateListener.INSTANCE.Lower(listener), ref _status)
        )));
    }

    /**
     * Subscribe to updates of the room list entries.
     */public async Task<TaskHandle> SubscribeToRoomUpdate(SpaceRoomListEntriesListener listener) {
        // Unlike the other two subscriptions, this one is asynchronous: the future yields a u64
        // that is lifted into a TaskHandle after completion.
        return await _UniFFIAsync.UniffiRustCallAsync<TaskHandle, ulong, UniffiException>(
            this.CallWithPointer(thisPtr =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_spaceroomlist_subscribe_to_room_update(thisPtr, FfiConverterTypeSpaceRoomListEntriesListener.INSTANCE.Lower(listener))
            ),
            // Poll
            (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(future, continuation, data),
            // Complete
            (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(future, ref status),
            // Free
            (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64(future),
            result => FfiConverterTypeTaskHandle.INSTANCE.Lift(result),
            NullCallStatusErrorHandler.INSTANCE
        );
    }

    /**
     * Subscribe to updates for the given space.
     */public TaskHandle SubscribeToSpaceUpdates(SpaceRoomListSpaceListener listener) {
        // Synchronous like the pagination subscription: the listener is lowered, the native call
        // runs under RustCall, and its result is lifted into a TaskHandle.
        return this.CallWithPointer(thisPtr => FfiConverterTypeTaskHandle.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_spaceroomlist_subscribe_to_space_updates(
                    thisPtr, FfiConverterTypeSpaceRoomListSpaceListener.INSTANCE.Lower(listener), ref _status)
        )));
    }

}

/// <summary>
/// Converts between SpaceRoomList wrappers and the 8-byte pointers that cross the native boundary,
/// either passed directly or carried inside a big-endian stream.
/// </summary>
class FfiConverterTypeSpaceRoomList: FfiConverter<SpaceRoomList, ulong> {
    
    public static FfiConverterTypeSpaceRoomList INSTANCE = new FfiConverterTypeSpaceRoomList();



    override public ulong Lower(SpaceRoomList value) {
        // Returns the cloned pointer obtained under the call counter, so the wrapper keeps its own
        // pointer while the receiving side gets a separate handle.
        return value.CallWithPointer(thisPtr => thisPtr);
    }

    override public SpaceRoomList Lift(ulong value) {
        // Takes the raw pointer as it is; the new wrapper starts with a counter of 1 and becomes
        // responsible for freeing it.
        return new SpaceRoomList(value);
    }

    override public SpaceRoomList Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    override public int AllocationSize(SpaceRoomList value) {
        // Always 8, because the value is written as a single ulong.
        return 8;
    }

    override public void Write(SpaceRoomList value, BigEndianStream stream) {
        // Lowers first, so writing a destroyed wrapper throws ObjectDisposedException from
        // IncrementCallCounter before any byte reaches the stream.
        stream.WriteULong(Lower(value));
    }
}
