/*
 * Wraps three native objects as disposable C# classes that hold a 64-bit handle, and gives each a
 * converter that moves that handle across the foreign-function boundary. Every method follows the
 * same path: CallWithPointer reserves the object through an atomic call counter, asks the native
 * clone function for a handle, passes that handle with lowered arguments to an exported function,
 * and then lifts the native result back into C# types. The counter begins at 1 for the wrapper's
 * own reference, and the native free function runs once, from whichever of Destroy or a finishing
 * call brings it to zero. Async methods use the same reservation only while the native future is
 * created, then hand poll, complete and free functions to the shared async runner.
 */
namespace uniffi.matrix_sdk_ffi;

using System;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Converts RoomListEntriesWithDynamicAdaptersResult to and from its native handle, so it can be
/// passed as an argument, returned as a result, or written into a serialized buffer.
/// </summary>
internal class FfiConverterTypeRoomListEntriesWithDynamicAdaptersResult: FfiConverter<RoomListEntriesWithDynamicAdaptersResult, ulong> {
    public static FfiConverterTypeRoomListEntriesWithDynamicAdaptersResult INSTANCE = new FfiConverterTypeRoomListEntriesWithDynamicAdaptersResult();

    public override ulong Lower(RoomListEntriesWithDynamicAdaptersResult value) {
        // Lowering goes through CallWithPointer, so the value returned is the handle produced by
        // the clone function and not the stored pointer field, while the wrapper keeps its own
        // reference.
        return value.CallWithPointer((thisPtr) => thisPtr);
    }

    public override RoomListEntriesWithDynamicAdaptersResult Lift(ulong value) {
        return new RoomListEntriesWithDynamicAdaptersResult(value);
    }

    /// <summary>
    /// Reads the 8-byte big-endian handle and wraps it in a new object whose counter starts at 1.
    /// </summary>
    public override RoomListEntriesWithDynamicAdaptersResult Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    /// <summary>
    /// A handle is always a ulong, so 8 bytes is reserved whatever the value.
    /// </summary>
    public override int AllocationSize(RoomListEntriesWithDynamicAdaptersResult value) {
        return 8;
    }

    public override void Write(RoomListEntriesWithDynamicAdaptersResult value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }
}


/// <summary>
/// Holds a native room list service handle; the call counter keeps that handle alive while any
/// method is using it, even if Destroy or the finalizer runs in the meantime.
/// </summary>
internal class RoomListService: IRoomListService, IDisposable {
    protected ulong pointer;
    /// <summary>
    /// Set to 1 exactly once by Destroy so the wrapper's own reference is released only once, even
    /// if Dispose and the finalizer both run.
    /// </summary>
    private int _wasDestroyed = 0;
    /// <summary>
    /// Starts at 1 for the reference the wrapper owns; each running call adds 1, and reaching 0
    /// means the native object has been freed.
    /// </summary>
    private long _callCounter = 1;

    public RoomListService(ulong pointer) {
        this.pointer = pointer;
    }

    /// <summary>
    /// Runs only if Dispose was never called, and drops the wrapper's reference the same way an
    /// explicit Destroy would.
    /// </summary>
    ~RoomListService() {
        Destroy();
    }



    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_roomlistservice(
            pointer, ref status)
        );
    }
    /// <summary>
    /// Every method call gets its handle from here rather than using the pointer field directly, so
    /// each native call receives a handle of its own.
    /// </summary>
    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_roomlistservice(
            pointer, ref status)
        );
    }
    public void Destroy() {
        // Only the first caller gets past this check; later calls to Destroy do nothing.
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
            // If a call is still running, the counter stays above zero and that call's
            // DecrementCallCounter does the free; for example, one running call gives 2, Destroy
            // makes it 1, and the call ending makes it 0.
            if (Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }
    }

    public void Dispose() {
        Destroy();
        // Destroy has already released the reference, so the finalizer would have nothing left to
        // do.
        GC.SuppressFinalize(this);
    }

    private void IncrementCallCounter() {
        long currentCount;
        // Compare-and-swap loop: the increment happens only if the count has not changed since it
        // was read; otherwise it reads again and retries, so two threads can never lose an update.
        do {
            currentCount = Interlocked.Read(ref _callCounter);
            // A count of 0 means the free function has already run, so no new call may start on
            // this object.
            if (currentCount == 0) {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            // Refuses to increment past long.MaxValue, because wrapping would make the count
            // negative.
            if (currentCount == long.MaxValue) {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        } while (Interlocked.CompareExchange(ref _callCounter, currentCount + 1, currentCount) != currentCount);
    }

    private void DecrementCallCounter() {
        if (Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    internal void CallWithPointer(Action<ulong> action) {
        IncrementCallCounter();
        try {
            // The finally block releases the reservation even when the callback throws, so a
            // failed native call can't keep the object alive forever.
            action(CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }

    internal T CallWithPointer<T>(Func<ulong, T> func) {
        IncrementCallCounter();
        try {
            return func(CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }




    

    /// <summary>
    /// The reservation covers only the creation of the native future; awaiting happens after
    /// CallWithPointer has returned. The u64 poll, complete and free functions match a handle
    /// result, which is lifted into a RoomList, and failures go through the RoomListError
    /// converter.
    /// </summary>
    public async Task<RoomList>AllRooms() {
        return await _UniFFIAsync.UniffiRustCallAsync(
            CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roomlistservice_all_rooms(thisPtr)),
            (ulong future, nint continuation, ulong data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(future, continuation, data),
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64,
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64,
            // lift function
            FfiConverterTypeRoomList.INSTANCE.Lift,
            
            // Error FFI converter
            FfiConverterTypeRoomListError.INSTANCE
        );
    }

    /// <summary>
    /// Synchronous call: the room ids are lowered inside the callback while the object is reserved,
    /// and a failing call status is handed to the RoomListError converter.
    /// </summary>
    public void RemoveRoomSubscriptions(string[] roomIds) {
        CallWithPointer(thisPtr =>
            _UniffiHelpers.RustCallWithError(FfiConverterTypeRoomListError.INSTANCE,
            (ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roomlistservice_remove_room_subscriptions(
                thisPtr,
                FfiConverterSequenceString.INSTANCE.Lower(roomIds),
                ref _status)
        ));
    }

    /// <summary>
    /// Same pattern as AllRooms, but it uses the void poll, complete and free functions because the
    /// future yields no value.
    /// </summary>
    public async Task ResetAndAddRoomSubscriptions(string[] roomIds) {
        await _UniFFIAsync.UniffiRustCallAsync(
            CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roomlistservice_reset_and_add_room_subscriptions(thisPtr, FfiConverterSequenceString.INSTANCE.Lower(roomIds))),
            (ulong future, nint continuation, ulong data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void,
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
            
            // Error FFI converter
            FfiConverterTypeRoomListError.INSTANCE
        );
    }

    /// <summary>
    /// Returns a new Room wrapper lifted from the handle the native call returns; errors go through
    /// the RoomListError converter.
    /// </summary>
    public Room Room(string roomId) {
        return CallWithPointer(thisPtr =>
            FfiConverterTypeRoom.INSTANCE.Lift(
            _UniffiHelpers.RustCallWithError(FfiConverterTypeRoomListError.INSTANCE,
            (ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roomlistservice_room(
                thisPtr,
                FfiConverterString.INSTANCE.Lower(roomId),
                ref _status)
        )));
    }

    /// <summary>
    /// Takes the same shape as ResetAndAddRoomSubscriptions, with only the exported function
    /// differing.
    /// </summary>
    public async Task SetRoomSubscriptions(string[] roomIds) {
        await _UniFFIAsync.UniffiRustCallAsync(
            CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roomlistservice_set_room_subscriptions(thisPtr, FfiConverterSequenceString.INSTANCE.Lower(roomIds))),
            (ulong future, nint continuation, ulong data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void,
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
            
            // Error FFI converter
            FfiConverterTypeRoomListError.INSTANCE
        );
    }

    /// <summary>
    /// Uses RustCall without an error converter, so no RoomListError is decoded here; the listener
    /// is lowered for native use, and the returned handle is wrapped as a TaskHandle.
    /// </summary>
    public TaskHandle State(RoomListServiceStateListener listener) {
        return CallWithPointer(thisPtr =>
            FfiConverterTypeTaskHandle.INSTANCE.Lift(
            _UniffiHelpers.RustCall(
            (ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roomlistservice_state(
                thisPtr,
                FfiConverterTypeRoomListServiceStateListener.INSTANCE.Lower(listener),
                ref _status)
        )));
    }

    /// <summary>
    /// Both delays are passed as unsigned 32-bit millisecond counts, so negative values can't be
    /// expressed; the listener and the TaskHandle result are handled as in State.
    /// </summary>
    public TaskHandle SyncIndicator(uint delayBeforeShowingInMs, uint delayBeforeHidingInMs, RoomListServiceSyncIndicatorListener listener) {
        return CallWithPointer(thisPtr =>
            FfiConverterTypeTaskHandle.INSTANCE.Lift(
            _UniffiHelpers.RustCall(
            (ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roomlistservice_sync_indicator(
                thisPtr,
                FfiConverterUInt32.INSTANCE.Lower(delayBeforeShowingInMs),
                FfiConverterUInt32.INSTANCE.Lower(delayBeforeHidingInMs),
                FfiConverterTypeRoomListServiceSyncIndicatorListener.INSTANCE.Lower(listener),
                ref _status)
        )));
    }

}




/// <summary>
/// Handle converter for RoomListService, identical in shape to the one above: lowering uses the
/// handle from the clone function, and lifting creates a wrapper that owns the handle it receives.
/// </summary>
internal class FfiConverterTypeRoomListService: FfiConverter<RoomListService, ulong> {
    public static FfiConverterTypeRoomListService INSTANCE = new FfiConverterTypeRoomListService();

    public override ulong Lower(RoomListService value) {
        return value.CallWithPointer((thisPtr) => thisPtr);
    }

    public override RoomListService Lift(ulong value) {
        return new RoomListService(value);
    }

    public override RoomListService Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(RoomListService value) {
        return 8;
    }

    public override void Write(RoomListService value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }
}


/// <summary>
/// Wrapper for a native room member iterator, with the same counter, Destroy and Dispose rules as
/// RoomListService.
/// </summary>
internal class RoomMembersIterator: IRoomMembersIterator, IDisposable {
    protected ulong pointer;
    private int _wasDestroyed = 0;
    private long _callCounter = 1;

    public RoomMembersIterator(ulong pointer) {
        this.pointer = pointer;
    }

    ~RoomMembersIterator() {
        Destroy();
    }



    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_roommembersiterator(
            pointer, ref status)
        );
    }
    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_roommembersiterator(
            pointer, ref status)
        );
    }
    public void Destroy() {
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
            if (Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }
    }

    public void Dispose() {
        Destroy();
        GC.SuppressFinalize(this);
    }

    private void IncrementCallCounter() {
        long currentCount;
        do {
            currentCount = Interlocked.Read(ref _callCounter);
            if (currentCount == 0) {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            if (currentCount == long.MaxValue) {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        } while (Interlocked.CompareExchange(ref _callCounter, currentCount + 1, currentCount) != currentCount);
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
        } finally {
            DecrementCallCounter();
        }
    }

    internal T CallWithPointer<T>(Func<ulong, T> func) {
        IncrementCallCounter();
        try {
            return func(CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }




    

    /// <summary>
    /// Returns the native length as a uint; RustCall is given no error converter.
    /// </summary>
    public uint Len() {
        return CallWithPointer(thisPtr =>
            FfiConverterUInt32.INSTANCE.Lift(
            _UniffiHelpers.RustCall(
            (ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roommembersiterator_len(
                thisPtr,
                ref _status)
        )));
    }

    /// <summary>
    /// Passes the chunk size as a uint; the result is nullable because it is lifted with an
    /// optional sequence converter, so callers must handle null as well as an array.
    /// </summary>
    public RoomMember[]? NextChunk(uint chunkSize) {
        return CallWithPointer(thisPtr =>
            FfiConverterOptionalSequenceTypeRoomMember.INSTANCE.Lift(
            _UniffiHelpers.RustCall(
            (ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roommembersiterator_next_chunk(
                thisPtr,
                FfiConverterUInt32.INSTANCE.Lower(chunkSize),
                ref _status)
        )));
    }

}




internal class FfiConverterTypeRoomMembersIterator: FfiConverter<RoomMembersIterator, ulong> {
    public static FfiConverterTypeRoomMembersIterator INSTANCE = new FfiConverterTypeRoomMembersIterator();

    public override ulong Lower(RoomMembersIterator value) {
        return value.CallWithPointer((thisPtr) => thisPtr);
    }

    public override RoomMembersIterator Lift(ulong value) {
        return new RoomMembersIterator(value);
    }

    public override RoomMembersIterator Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(RoomMembersIterator value) {
        return 8;
    }

    public override void Write(RoomMembersIterator value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }
}


/// <summary>
/// Wrapper for native message content; its lifetime rules match RoomListService.
/// </summary>
internal class RoomMessageEventContentWithoutRelation: IRoomMessageEventContentWithoutRelation, IDisposable {
    protected ulong pointer;
    private int _wasDestroyed = 0;
    private long _callCounter = 1;

    public RoomMessageEventContentWithoutRelation(ulong pointer) {
        this.pointer = pointer;
    }

    ~RoomMessageEventContentWithoutRelation() {
        Destroy();
    }



    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_roommessageeventcontentwithoutrelation(
            pointer, ref status)
        );
    }
    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_roommessageeventcontentwithoutrelation(
            pointer, ref status)
        );
    }
    public void Destroy() {
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
            if (Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }
    }

    public void Dispose() {
        Destroy();
        GC.SuppressFinalize(this);
    }

    private void IncrementCallCounter() {
        long currentCount;
        do {
            currentCount = Interlocked.Read(ref _callCounter);
            if (currentCount == 0) {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            if (currentCount == long.MaxValue) {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        } while (Interlocked.CompareExchange(ref _callCounter, currentCount + 1, currentCount) != currentCount);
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
        } finally {
            DecrementCallCounter();
        }
    }

    internal T CallWithPointer<T>(Func<ulong, T> func) {
        IncrementCallCounter();
        try {
            return func(CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }




    

    /// <summary>
    /// Lifts the native result into a new wrapper with its own counter and handle, so the returned
    /// object must be disposed on its own, apart from the receiver.
    /// </summary>
    public RoomMessageEventContentWithoutRelation WithMentions(Mentions mentions) {
        return CallWithPointer(thisPtr =>
            FfiConverterTypeRoomMessageEventContentWithoutRelation.INSTANCE.Lift(
            _UniffiHelpers.RustCall(
            (ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roommessageeventcontentwithoutrelation_with_mentions(
                thisPtr,
                FfiConverterTypeMentions.INSTANCE.Lower(mentions),
                ref _status)
        )));
    }

}




/// <summary>
/// Handle converter used by WithMentions to lift its result; like the others, it writes a fixed
/// 8-byte big-endian handle.
/// </summary>
internal class FfiConverterTypeRoomMessageEventContentWithoutRelation: FfiConverter<RoomMessageEventContentWithoutRelation, ulong> {
    public static FfiConverterTypeRoomMessageEventContentWithoutRelation INSTANCE = new FfiConverterTypeRoomMessageEventContentWithoutRelation();

    public override ulong Lower(RoomMessageEventContentWithoutRelation value) {
        return value.CallWithPointer((thisPtr) => thisPtr);
    }

    public override RoomMessageEventContentWithoutRelation Lift(ulong value) {
        return new RoomMessageEventContentWithoutRelation(value);
    }

    public override RoomMessageEventContentWithoutRelation Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(RoomMessageEventContentWithoutRelation value) {
        return 8;
    }

    public override void Write(RoomMessageEventContentWithoutRelation value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }
}
