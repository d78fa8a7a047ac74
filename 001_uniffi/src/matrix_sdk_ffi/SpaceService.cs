/*
 * Wraps a native space service object, held as a 64-bit handle, and exposes its operations as
 * awaitable methods. Each method borrows the handle through CallWithPointer, which raises a shared
 * call counter and passes a cloned handle to a native function that returns a future.
 * _UniFFIAsync.UniffiRustCallAsync is then given that future with matching poll, complete and free
 * functions, a lift function and an error handler. Destroy, Dispose or the finalizer drop the
 * object's own count, and the native handle is freed only when the counter reaches zero.
 * FfiConverterTypeSpaceService moves instances across the boundary as that same handle value.
 */
namespace uniffi.matrix_sdk_ffi;

using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

#pragma warning disable 8625

internal class SpaceService :
    ISpaceService
{
    /// <summary>
    /// Native handle owned by this instance; it is released through FreeRustArcPtr and never
    /// reassigned after construction.
    /// </summary>
    protected ulong pointer;
    /// <summary>
    /// Set from 0 to 1 exactly once by Destroy, so repeated Destroy or Dispose calls, or a later
    /// finalizer run, drop the object's own count only once.
    /// </summary>
    private int _wasDestroyed = 0;
    /// <summary>
    /// Starts at 1, which is the reference held by the object itself; each in-flight
    /// CallWithPointer adds one, and the native handle is freed when the count falls to 0.
    /// </summary>
    private long _callCounter = 1;

    public SpaceService(ulong pointer)
    {
        this.pointer = pointer;
    }

    /// <summary>
    /// Runs Destroy when the object is collected without being disposed, so the native handle is
    /// still released.
    /// </summary>
    ~SpaceService()
    {
        Destroy();
    }

    protected void FreeRustArcPtr()
    {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_spaceservice(pointer, ref status);
        });
    }
    /// <summary>
    /// Returns a new handle to the same native object, so a callee can receive its own handle while
    /// this instance keeps the original.
    /// </summary>
    protected UInt64 CloneRustArcPtr()
    {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_spaceservice(pointer, ref status);
        });
    }

    /// <summary>
    /// The compare-exchange lets only the first caller go past the check and remove the object's
    /// base count. Example: the counter is 2 during a call, Destroy lowers it to 1, and the call's
    /// DecrementCallCounter later reaches 0 and frees the handle. With no call running, the counter
    /// goes from 1 to 0 and the handle is freed here.
    /// </summary>
    public void Destroy()
    {
        var wasDestroyed = Interlocked.CompareExchange(ref _wasDestroyed, 1, 0);
        if (wasDestroyed == 0)
        {
            if (Interlocked.Decrement(ref _callCounter) == 0)
            {
                FreeRustArcPtr();
            }
        }
    }

    public void Dispose()
    {
        Destroy();
        // Destroy has already run, so the finalizer is not needed; suppressing it keeps the
        // collector from queuing this object for finalization.
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Compare-and-swap loop: read the count, reject it, then try to store count plus one, and
    /// retry if another thread changed the value in between.
    /// </summary>
    private void IncrementCallCounter()
    {
        long prev_count;

        do
        {
            prev_count = Interlocked.Read(ref _callCounter);

            // A count of 0 means Destroy has run and the handle may already be freed, so no new
            // call may start.
            if (prev_count == 0)
            {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }

            // Guards the increment so the counter cannot wrap to a negative value.
            if (prev_count == Int64.MaxValue)
            {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        } while (Interlocked.CompareExchange(ref _callCounter, prev_count + 1, prev_count) != prev_count);
    }

    /// <summary>
    /// If Destroy ran while this call was in flight, this is the last holder and it frees the
    /// native handle.
    /// </summary>
    private void DecrementCallCounter()
    {
        if (Interlocked.Decrement(ref _callCounter) == 0)
        {
            FreeRustArcPtr();
        }
    }

    /// <summary>
    /// Keeps the handle alive for the duration of the action by holding a count, and the finally
    /// block releases that count even if the action throws.
    /// </summary>
    internal void CallWithPointer(Action<ulong> action)
    {
        IncrementCallCounter();
        try
        {
            // The action gets a cloned handle, not the stored pointer.
            action(CloneRustArcPtr());
        }
        finally
        {
            DecrementCallCounter();
        }
    }

    /// <summary>
    /// Same as the void overload, but returns the function's result. The async methods use it only
    /// to start the native future, so the count is released before that future is awaited.
    /// </summary>
    internal T CallWithPointer<T>(Func<ulong, T> func)
    {
        IncrementCallCounter();
        try
        {
            return func(CloneRustArcPtr());
        }
        finally
        {
            DecrementCallCounter();
        }
    }


    /// <summary>
    /// Void-result call: no lift function is passed, and failures go through the ClientError
    /// converter.
    /// </summary>
    public async Task AddChildToSpace(string childId, string spaceId) =>
    await _UniFFIAsync.UniffiRustCallAsync(
        this.CallWithPointer(thisPtr => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_spaceservice_add_child_to_space(thisPtr, FfiConverterString.INSTANCE.Lower(childId), FfiConverterString.INSTANCE.Lower(spaceId))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
    );

    /// <summary>
    /// Returns a sequence read from a returned buffer. It uses NullCallStatusErrorHandler rather
    /// than the ClientError converter, as do SpaceFilters and the two subscribe methods.
    /// </summary>
    public async Task<SpaceRoom[]> EditableSpaces() =>
    await _UniFFIAsync.UniffiRustCallAsync(
        this.CallWithPointer(thisPtr => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_spaceservice_editable_spaces(thisPtr)),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        (result) => FfiConverterSequenceTypeSpaceRoom.INSTANCE.Lift(result),
        NullCallStatusErrorHandler.INSTANCE
    );

    /// <summary>
    /// The optional converter lifts the buffer, so the result can be null as well as a room.
    /// </summary>
    public async Task<SpaceRoom?> GetSpaceRoom(string roomId) =>
    await _UniFFIAsync.UniffiRustCallAsync(
        this.CallWithPointer(thisPtr => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_spaceservice_get_space_room(thisPtr, FfiConverterString.INSTANCE.Lower(roomId))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        (result) => FfiConverterOptionalTypeSpaceRoom.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
    );

    public async Task<string[]> JoinedParentIdsOfChild(string childId) =>
    await _UniFFIAsync.UniffiRustCallAsync(
        this.CallWithPointer(thisPtr => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_spaceservice_joined_parent_ids_of_child(thisPtr, FfiConverterString.INSTANCE.Lower(childId))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        (result) => FfiConverterSequenceString.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
    );

    public async Task<SpaceRoom[]> JoinedParentsOfChild(string childId) =>
    await _UniFFIAsync.UniffiRustCallAsync(
        this.CallWithPointer(thisPtr => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_spaceservice_joined_parents_of_child(thisPtr, FfiConverterString.INSTANCE.Lower(childId))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        (result) => FfiConverterSequenceTypeSpaceRoom.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
    );

    /// <summary>
    /// The future yields a u64 value, which is lifted as a LeaveSpaceHandle object rather than read
    /// from a buffer.
    /// </summary>
    public async Task<LeaveSpaceHandle> LeaveSpace(string spaceId) =>
    await _UniFFIAsync.UniffiRustCallAsync(
        this.CallWithPointer(thisPtr => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_spaceservice_leave_space(thisPtr, FfiConverterString.INSTANCE.Lower(spaceId))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64(future),
        (result) => FfiConverterTypeLeaveSpaceHandle.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
    );

    public async Task RemoveChildFromSpace(string childId, string spaceId) =>
    await _UniFFIAsync.UniffiRustCallAsync(
        this.CallWithPointer(thisPtr => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_spaceservice_remove_child_from_space(thisPtr, FfiConverterString.INSTANCE.Lower(childId), FfiConverterString.INSTANCE.Lower(spaceId))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
    );

    public async Task<SpaceFilter[]> SpaceFilters() =>
    await _UniFFIAsync.UniffiRustCallAsync(
        this.CallWithPointer(thisPtr => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_spaceservice_space_filters(thisPtr)),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        (result) => FfiConverterSequenceTypeSpaceFilter.INSTANCE.Lift(result),
        NullCallStatusErrorHandler.INSTANCE
    );

    /// <summary>
    /// Like LeaveSpace, the result arrives as a u64 handle and is wrapped as a SpaceRoomList.
    /// </summary>
    public async Task<SpaceRoomList> SpaceRoomList(string spaceId) =>
    await _UniFFIAsync.UniffiRustCallAsync(
        this.CallWithPointer(thisPtr => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_spaceservice_space_room_list(thisPtr, FfiConverterString.INSTANCE.Lower(spaceId))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64(future),
        (result) => FfiConverterTypeSpaceRoomList.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
    );

    /// <summary>
    /// The listener is lowered before the native call. The returned TaskHandle is lifted from a u64
    /// result.
    /// </summary>
    public async Task<TaskHandle> SubscribeToSpaceFilters(SpaceServiceSpaceFiltersListener listener) =>
    await _UniFFIAsync.UniffiRustCallAsync(
        this.CallWithPointer(thisPtr => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_spaceservice_subscribe_to_space_filters(thisPtr, FfiConverterTypeSpaceServiceSpaceFiltersListener.INSTANCE.Lower(listener))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64(future),
        (result) => FfiConverterTypeTaskHandle.INSTANCE.Lift(result),
        NullCallStatusErrorHandler.INSTANCE
    );

    public async Task<TaskHandle> SubscribeToTopLevelJoinedSpaces(SpaceServiceJoinedSpacesListener listener) =>
    await _UniFFIAsync.UniffiRustCallAsync(
        this.CallWithPointer(thisPtr => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_spaceservice_subscribe_to_top_level_joined_spaces(thisPtr, FfiConverterTypeSpaceServiceJoinedSpacesListener.INSTANCE.Lower(listener))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64(future),
        (result) => FfiConverterTypeTaskHandle.INSTANCE.Lift(result),
        NullCallStatusErrorHandler.INSTANCE
    );

    public async Task<string[]> TopLevelAncestorsOf(string childId) =>
    await _UniFFIAsync.UniffiRustCallAsync(
        this.CallWithPointer(thisPtr => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_spaceservice_top_level_ancestors_of(thisPtr, FfiConverterString.INSTANCE.Lower(childId))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        (result) => FfiConverterSequenceString.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
    );

    public async Task<SpaceRoom[]> TopLevelJoinedSpaces() =>
    await _UniFFIAsync.UniffiRustCallAsync(
        this.CallWithPointer(thisPtr => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_spaceservice_top_level_joined_spaces(thisPtr)),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        (result) => FfiConverterSequenceTypeSpaceRoom.INSTANCE.Lift(result),
        NullCallStatusErrorHandler.INSTANCE
    );

}

/// <summary>
/// Converts between SpaceService objects and the 64-bit handles passed to and from native code,
/// either directly or through a big-endian stream.
/// </summary>
internal class FfiConverterTypeSpaceService : FfiConverter<SpaceService, ulong>
{
    public static FfiConverterTypeSpaceService INSTANCE = new FfiConverterTypeSpaceService();

    /// <summary>
    /// Returns a cloned handle obtained under the call counter, so the value passed on is separate
    /// from the handle this instance keeps.
    /// </summary>
    public override ulong Lower(SpaceService value)
    {
        return value.CallWithPointer(thisPtr => thisPtr);
    }

    /// <summary>
    /// Wraps a received handle in a new object that becomes responsible for freeing it through
    /// Destroy or its finalizer.
    /// </summary>
    public override SpaceService Lift(ulong value)
    {
        return new SpaceService(value);
    }

    public override SpaceService Read(BigEndianStream stream)
    {
        return Lift(stream.ReadULong());
    }

    /// <summary>
    /// Eight bytes, the size of the ulong written by Write.
    /// </summary>
    public override int AllocationSize(SpaceService value)
    {
        return 8;
    }

    /// <summary>
    /// Writes the lowered, cloned handle, so each write hands out a fresh handle.
    /// </summary>
    public override void Write(SpaceService value, BigEndianStream stream)
    {
        stream.WriteULong(Lower(value));
    }
}




#pragma warning restore 8625
