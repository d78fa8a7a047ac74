/*
 * Wraps a native room object behind the IRoom interface, keeping its 64-bit handle in pointer and
 * forwarding each room method to a matching exported matrix_sdk_ffi function. Each room method
 * goes through CallWithPointer, which raises a shared call counter, clones the handle for that one
 * call and lowers the counter again afterwards, so Destroy or Dispose frees the native room only
 * when the counter reaches zero. Synchronous methods run the native function through
 * _UniffiHelpers.RustCall and lift the raw result with an FfiConverter. Asynchronous methods start
 * a native future inside CallWithPointer and hand it to _UniFFIAsync.UniffiRustCallAsync together
 * with poll, complete and free callbacks that match the result's wire shape. Arguments are lowered
 * by their FfiConverter before crossing, and each async call names the error handler that turns
 * native failures into exceptions.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Buffers;


#pragma warning disable 219
#pragma warning disable 8625
#pragma warning disable CS8622
#pragma warning disable CS8625
#pragma warning disable CS0108
#pragma warning disable CS0618
#pragma warning disable CS8602
#pragma warning disable CS8618
#pragma warning disable CS8619
#pragma warning disable CS8620
#pragma warning disable CS8629
#pragma warning disable CS8631
#pragma warning disable CS0693
#pragma warning disable CS0105
#pragma warning disable CS0169
#nullable enable


namespace uniffi.matrix_sdk_ffi;

/// <summary>
/// Owns one native room handle. The counter protocol below keeps that handle alive while any call
/// is using it and releases it once, when the last holder lets go.
/// </summary>
internal class Room : IRoom, IDisposable {
    /// <summary>
    /// Native handle for this room. It is never passed to room methods directly: each call receives
    /// a clone from CloneRustArcPtr, and only FreeRustArcPtr uses this value itself.
    /// </summary>
    protected ulong pointer;
    /// <summary>
    /// Stays 0 until the first Destroy swaps it to 1 with CompareExchange. Later Destroy or Dispose
    /// calls, and the finalizer, therefore drop the object's own count only once.
    /// </summary>
    private int _wasDestroyed;
    /// <summary>
    /// Starts at 1, which stands for the object's own reference, and each in-flight call adds one.
    /// When it reaches 0 the native room is freed, and from then on IncrementCallCounter throws
    /// ObjectDisposedException.
    /// </summary>
    private long _callCounter = 1;

    /// <summary>
    /// Takes a handle already produced on the native side without cloning it. From here on this
    /// object is responsible for releasing it through Destroy, Dispose or the finalizer.
    /// </summary>
    public Room(ulong pointer) => this.pointer = pointer;

    /// <summary>
    /// Finalizer path for instances that were never disposed. Destroy releases the object's own
    /// count, so the native room is freed here unless a call still holds the counter above zero.
    /// </summary>
    ~Room() => Destroy();

    /// <summary>
    /// Releases the native room through RustCall. It runs only when the counter reaches 0, either
    /// inside Destroy or in the last DecrementCallCounter of a call that was running when Destroy
    /// happened.
    /// </summary>
    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_room(pointer, ref status);
        });
    }

    /// <summary>
    /// Gets a second handle to the same native room for the length of one call, leaving pointer
    /// owned by this object. CallWithPointer passes the clone, not pointer, to the native method.
    /// </summary>
    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_room(pointer, ref status);
        });
    }

    /// <summary>
    /// Drops the object's own count. Example: with no call running, the counter goes from 1 to 0
    /// and the room is freed here. With one call running it goes from 2 to 1, and that call's
    /// DecrementCallCounter later frees it.
    /// </summary>
    public void Destroy()
    {
        // Only the thread that swaps 0 to 1 continues. A second Destroy sees 1 and returns without
        // touching the counter, so the object's own count is never subtracted twice.
        int value = Interlocked.CompareExchange(ref _wasDestroyed, 1, 0);
        if (value == 0) {
            // A result above 0 means calls are still using cloned handles. The matching decrement
            // in DecrementCallCounter then performs the free instead.
            if (Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }
    }

    /// <summary>
    /// Runs the same release as the finalizer, then suppresses finalization so the runtime does not
    /// queue this object for a later Destroy, which would do nothing anyway because of
    /// _wasDestroyed.
    /// </summary>
    public void Dispose() {
        Destroy();
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Registers a call before the handle is cloned. The compare-exchange loop retries whenever
    /// another thread changed the counter between the read and the swap, so concurrent increments
    /// are not lost.
    /// </summary>
    private void IncrementCallCounter() {
        long count;
        do {
            // Interlocked.Read gives an untorn 64-bit read even where long is not read atomically,
            // which the comparison below depends on.
            count = Interlocked.Read(ref _callCounter);
            // A value of 0 means the native room has already been freed, and cloning it would use
            // a released handle. The call is therefore refused before any native function runs.
            if (count == 0) {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            // Stops at the upper bound of long instead of wrapping to a negative count, which
            // would make later decrements fail to reach zero.
            if (count == long.MaxValue) {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        } while (Interlocked.CompareExchange(ref _callCounter, count + 1, count) != count);
    }

    /// <summary>
    /// Balances one IncrementCallCounter. If Destroy ran while this call was in flight, this
    /// decrement is the one that reaches 0 and triggers FreeRustArcPtr.
    /// </summary>
    private void DecrementCallCounter() {
        if (Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    /// <summary>
    /// Wraps one native call with no result: increment, clone, run the action, then decrement in
    /// finally so an exception from the action still returns the count.
    /// </summary>
    internal void CallWithPointer(Action<ulong> action) {
        IncrementCallCounter();
        try {
            // The clone comes after the increment, so the room cannot be freed between the
            // disposed check and CloneRustArcPtr.
            action(CloneRustArcPtr());
        } finally {
            // Runs even when the action throws. Skipping it would leave the counter above 0 and
            // keep the native room alive after Destroy.
            DecrementCallCounter();
        }
    }

    /// <summary>
    /// Value-returning form used by both the synchronous getters and the async starters. For async
    /// methods func returns the native future, so the counter covers only starting that future, not
    /// the await that follows.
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
    /// Starts the native future inside CallWithPointer, then awaits UniffiRustCallAsync. That
    /// helper drives the future with the rust_buffer poll, complete and free calls, lifts the
    /// buffer into a string array and maps failures through the client-error converter to
    /// ClientException.
    /// </summary>
    public async Task<string[]> ActiveHumanMemberIds() {
    // The three generic arguments are the C# result, the raw FFI result type and the exception
    // type. The poll, complete and free lambdas must use the same suffix as that raw type,
    // rust_buffer here.
    return await _UniFFIAsync.UniffiRustCallAsync<string[], RustBuffer, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_active_human_member_ids(thisPtr)),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        (result) => FfiConverterSequenceString.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Same flow and result decoding as ActiveHumanMemberIds, but the future comes from the separate
/// _no_sync native entry point.
/// </summary>
public async Task<string[]> ActiveHumanMemberIdsNoSync() {
    return await _UniFFIAsync.UniffiRustCallAsync<string[], RustBuffer, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_active_human_member_ids_no_sync(thisPtr)),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        (result) => FfiConverterSequenceString.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
    /// <summary>
    /// Synchronous: RustCall runs the native getter with a status slot, and FfiConverterUInt64
    /// lifts the returned u64 as the count.
    /// </summary>
    public ulong ActiveMembersCount() {
        return CallWithPointer(thisPtr =>
                FfiConverterUInt64.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_active_members_count(
            thisPtr, ref _status)))
    );
        
    }
    
    
    
    /// <summary>
    /// Synchronous getter. The native function returns a serialized buffer, which
    /// FfiConverterSequenceString decodes into a string array after RustCall returns.
    /// </summary>
    public string[] ActiveRoomCallParticipants() {
        return CallWithPointer(thisPtr =>
                FfiConverterSequenceString.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_active_room_call_participants(
            thisPtr, ref _status)))
    );
        
    }
    
    
    
    /// <summary>
    /// Same path from buffer to string array as ActiveRoomCallParticipants, through its own native
    /// function.
    /// </summary>
    public string[] AlternativeAliases() {
        return CallWithPointer(thisPtr =>
                FfiConverterSequenceString.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_alternative_aliases(
            thisPtr, ref _status)))
    );
        
    }
    
    
    
    /// <summary>
    /// The changes record is lowered inside the CallWithPointer lambda, after the counter is taken
    /// and the handle cloned. Since nothing is returned, the void poll, complete and free variants
    /// are used and no lift function is passed.
    /// </summary>
    public async Task ApplyPowerLevelChanges(uniffi.matrix_sdk.RoomPowerLevelChanges changes) {
    // The overload without type arguments has no lift step. The task completes once the native
    // future finishes, or throws what the client-error converter produces.
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_apply_power_level_changes(thisPtr, FfiConverterTypeRoomPowerLevelChanges.INSTANCE.Lower(changes))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Optional result: FfiConverterOptionalString lifts a buffer that can encode no value, and that
/// case surfaces as null.
/// </summary>
public string? AvatarUrl() {
        return CallWithPointer(thisPtr =>
                FfiConverterOptionalString.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_avatar_url(
            thisPtr, ref _status)))
    );
        
    }
    
    /// <summary>
    /// userId goes through the non-optional string converter and reason through the optional one,
    /// so a null reason is sent as the absent case rather than as an empty string.
    /// </summary>
    public async Task BanUser(string userId, string? reason) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_ban_user(thisPtr, FfiConverterString.INSTANCE.Lower(userId), FfiConverterOptionalString.INSTANCE.Lower(reason))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Same synchronous optional-string path as AvatarUrl. It returns null when the buffer encodes no
/// value.
/// </summary>
public string? CanonicalAlias() {
        return CallWithPointer(thisPtr =>
                FfiConverterOptionalString.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_canonical_alias(
            thisPtr, ref _status)))
    );
        
    }
    
    /// <summary>
    /// threadRoot is optional, and null is lowered as the absent case of the optional string. The
    /// void future variants carry no result.
    /// </summary>
    public async Task ClearComposerDraft(string? threadRoot) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_clear_composer_draft(thisPtr, FfiConverterOptionalString.INSTANCE.Lower(threadRoot))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Void async call whose only argument is one event id string. Completion carries no value; the
/// only outcome other than success is a ClientException.
/// </summary>
public async Task DeclineCall(string rtcNotificationEventId) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_decline_call(thisPtr, FfiConverterString.INSTANCE.Lower(rtcNotificationEventId))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Takes nothing but the cloned handle. The void future trio completes without a result, and errors
/// go through the client-error converter.
/// </summary>
public async Task DiscardRoomKey() {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_discard_room_key(thisPtr)),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Synchronous and nullable, decoded by FfiConverterOptionalString like RawName and Topic, but each
/// calls its own native function.
/// </summary>
public string? DisplayName() {
        return CallWithPointer(thisPtr =>
                FfiConverterOptionalString.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_display_name(
            thisPtr, ref _status)))
    );
        
    }
    
    /// <summary>
    /// The event id and the message content are each lowered by their own converter inside the
    /// lambda. The task ends when the native void future completes.
    /// </summary>
    public async Task Edit(string eventId, RoomMessageEventContentWithoutRelation newContent) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_edit(thisPtr, FfiConverterString.INSTANCE.Lower(eventId), FfiConverterTypeRoomMessageEventContentWithoutRelation.INSTANCE.Lower(newContent))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Argument-free void future. Any failure is turned into ClientException by the client-error
/// converter when the task is awaited.
/// </summary>
public async Task EnableEncryption() {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_enable_encryption(thisPtr)),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Synchronous setter: FfiConverterBoolean lowers the flag, and since the native call returns
/// nothing, the Action overload of CallWithPointer is used. IsSendQueueEnabled reads the value
/// back.
/// </summary>
public void EnableSendQueue(bool enable) {
        CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_enable_send_queue(
            thisPtr,
            FfiConverterBoolean.INSTANCE.Lower(enable), ref _status))
    );
        
    }
    
    
    
    /// <summary>
    /// Synchronous read of the state, lifted by FfiConverterTypeEncryptionState.
    /// LatestEncryptionState returns the same type through a future instead.
    /// </summary>
    public uniffi.matrix_sdk_base.EncryptionState EncryptionState() {
        return CallWithPointer(thisPtr =>
                FfiConverterTypeEncryptionState.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_encryption_state(
            thisPtr, ref _status)))
    );
        
    }
    
    /// <summary>
    /// The optional converter lifts the result buffer to null when it encodes no subscription, so
    /// callers must handle a null result.
    /// </summary>
    public async Task<ThreadSubscription?> FetchThreadSubscription(string threadRootEventId) {
    return await _UniFFIAsync.UniffiRustCallAsync<ThreadSubscription?, RustBuffer, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_fetch_thread_subscription(thisPtr, FfiConverterString.INSTANCE.Lower(threadRootEventId))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        (result) => FfiConverterOptionalTypeThreadSubscription.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Void future with no arguments besides the cloned handle. Failures surface as ClientException.
/// </summary>
public async Task Forget() {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_forget(thisPtr)),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// The result comes back through the u64 future variants as a native object handle, which
/// FfiConverterTypeRoomPowerLevels wraps, rather than as a serialized buffer.
/// </summary>
public async Task<RoomPowerLevels> GetPowerLevels() {
    return await _UniFFIAsync.UniffiRustCallAsync<RoomPowerLevels, ulong, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_get_power_levels(thisPtr)),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64(future),
        (result) => FfiConverterTypeRoomPowerLevels.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// The result is a serialized buffer lifted into RoomVisibility. UpdateRoomVisibility lowers the
/// same type in the other direction.
/// </summary>
public async Task<RoomVisibility> GetRoomVisibility() {
    return await _UniFFIAsync.UniffiRustCallAsync<RoomVisibility, RustBuffer, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_get_room_visibility(thisPtr)),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        (result) => FfiConverterTypeRoomVisibility.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Synchronous bool: the native function's return value is lifted by FfiConverterBoolean.
/// </summary>
public bool HasActiveRoomCall() {
        return CallWithPointer(thisPtr =>
                FfiConverterBoolean.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_has_active_room_call(
            thisPtr, ref _status)))
    );
        
    }
    
    /// <summary>
    /// Passes NullCallStatusErrorHandler instead of the client-error converter, so the exception
    /// type is UniffiException rather than ClientException. The buffer lifts into a RoomHero array.
    /// </summary>
    public async Task<RoomHero[]> Heroes() {
    return await _UniFFIAsync.UniffiRustCallAsync<RoomHero[], RustBuffer, UniffiException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_heroes(thisPtr)),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        (result) => FfiConverterSequenceTypeRoomHero.INSTANCE.Lift(result),
        NullCallStatusErrorHandler.INSTANCE
        
    );
}
/// <summary>
/// Synchronous read lifted with the non-optional FfiConverterString, unlike DisplayName, which uses
/// the optional converter.
/// </summary>
public string Id() {
        return CallWithPointer(thisPtr =>
                FfiConverterString.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_id(
            thisPtr, ref _status)))
    );
        
    }
    
    /// <summary>
    /// The dictionary from string keys to string arrays is lowered by
    /// FfiConverterDictionaryStringSequenceString and the send handle by its own converter, both
    /// inside the CallWithPointer lambda before the native call.
    /// </summary>
    public async Task IgnoreDeviceTrustAndResend(Dictionary<string, string[]> devices, SendHandle sendHandle) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_ignore_device_trust_and_resend(thisPtr, FfiConverterDictionaryStringSequenceString.INSTANCE.Lower(devices), FfiConverterTypeSendHandle.INSTANCE.Lower(sendHandle))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Void future keyed by one user id, lowered with the non-optional string converter.
/// </summary>
public async Task IgnoreUser(string userId) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_ignore_user(thisPtr, FfiConverterString.INSTANCE.Lower(userId))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Same shape as IgnoreUser: one required user id string and a void future that completes without a
/// value.
/// </summary>
public async Task InviteUserById(string userId) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_invite_user_by_id(thisPtr, FfiConverterString.INSTANCE.Lower(userId))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Synchronous u64 count, like ActiveMembersCount and JoinedMembersCount, but each calls its own
/// native counter function.
/// </summary>
public ulong InvitedMembersCount() {
        return CallWithPointer(thisPtr =>
                FfiConverterUInt64.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_invited_members_count(
            thisPtr, ref _status)))
    );
        
    }
    
    /// <summary>
    /// Nullable member: FfiConverterOptionalTypeRoomMember yields null when the result buffer holds
    /// no record.
    /// </summary>
    public async Task<RoomMember?> Inviter() {
    return await _UniFFIAsync.UniffiRustCallAsync<RoomMember?, RustBuffer, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_inviter(thisPtr)),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        (result) => FfiConverterOptionalTypeRoomMember.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Bool future: the i8 poll, complete and free variants carry the value, and FfiConverterBoolean
/// lifts it. With NullCallStatusErrorHandler, failures arrive as UniffiException, not
/// ClientException.
/// </summary>
public async Task<bool> IsDirect() {
    return await _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, UniffiException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_is_direct(thisPtr)),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8(future),
        (result) => FfiConverterBoolean.INSTANCE.Lift(result),
        NullCallStatusErrorHandler.INSTANCE
        
    );
}
/// <summary>
/// Same i8 future, bool lift and NullCallStatusErrorHandler error path as IsDirect, through the
/// is_encrypted native function.
/// </summary>
public async Task<bool> IsEncrypted() {
    return await _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, UniffiException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_is_encrypted(thisPtr)),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8(future),
        (result) => FfiConverterBoolean.INSTANCE.Lift(result),
        NullCallStatusErrorHandler.INSTANCE
        
    );
}
    /// <summary>
    /// Tri-state result: FfiConverterOptionalBoolean lifts a value that can be true, false or
    /// absent, and the absent case surfaces as null.
    /// </summary>
    public bool? IsPublic() {
        return CallWithPointer(thisPtr =>
                FfiConverterOptionalBoolean.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_is_public(
            thisPtr, ref _status)))
    );
        
    }
    
    /// <summary>
    /// Synchronous read of the flag that EnableSendQueue sets, lifted by FfiConverterBoolean.
    /// </summary>
    public bool IsSendQueueEnabled() {
        return CallWithPointer(thisPtr =>
                FfiConverterBoolean.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_is_send_queue_enabled(
            thisPtr, ref _status)))
    );
        
    }
    
    /// <summary>
    /// Synchronous bool getter through RustCall and FfiConverterBoolean.
    /// </summary>
    public bool IsSpace() {
        return CallWithPointer(thisPtr =>
                FfiConverterBoolean.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_is_space(
            thisPtr, ref _status)))
    );
        
    }
    
    /// <summary>
    /// Void future with only the cloned handle as input. Errors come from the client-error
    /// converter.
    /// </summary>
    public async Task Join() {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_join(thisPtr)),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Synchronous u64 count, through the same RustCall and UInt64 lift as the other member counts.
/// </summary>
public ulong JoinedMembersCount() {
        return CallWithPointer(thisPtr =>
                FfiConverterUInt64.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_joined_members_count(
            thisPtr, ref _status)))
    );
        
    }
    
    /// <summary>
    /// Same argument shape as BanUser and UnbanUser: a required user id plus an optional reason
    /// lowered as absent when null.
    /// </summary>
    public async Task KickUser(string userId, string? reason) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_kick_user(thisPtr, FfiConverterString.INSTANCE.Lower(userId), FfiConverterOptionalString.INSTANCE.Lower(reason))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Async counterpart of EncryptionState. The state travels as a serialized buffer and is lifted
/// only after the future completes.
/// </summary>
public async Task<uniffi.matrix_sdk_base.EncryptionState> LatestEncryptionState() {
    return await _UniFFIAsync.UniffiRustCallAsync<uniffi.matrix_sdk_base.EncryptionState, RustBuffer, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_latest_encryption_state(thisPtr)),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        (result) => FfiConverterTypeEncryptionState.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Non-nullable LatestEventValue lifted from a buffer. Errors go through
/// NullCallStatusErrorHandler, so they are not ClientException.
/// </summary>
public async Task<LatestEventValue> LatestEvent() {
    return await _UniFFIAsync.UniffiRustCallAsync<LatestEventValue, RustBuffer, UniffiException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_latest_event(thisPtr)),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        (result) => FfiConverterTypeLatestEventValue.INSTANCE.Lift(result),
        NullCallStatusErrorHandler.INSTANCE
        
    );
}
/// <summary>
/// Void future with no arguments. Failures surface as ClientException.
/// </summary>
public async Task Leave() {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_leave(thisPtr)),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Returns an observer object through the u64 handle variants, with NullCallStatusErrorHandler as
/// the error handler.
/// </summary>
public async Task<LiveLocationsObserver> LiveLocationsObserver() {
    return await _UniFFIAsync.UniffiRustCallAsync<LiveLocationsObserver, ulong, UniffiException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_live_locations_observer(thisPtr)),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64(future),
        (result) => FfiConverterTypeLiveLocationsObserver.INSTANCE.Lift(result),
        NullCallStatusErrorHandler.INSTANCE
        
    );
}
/// <summary>
/// threadRoot is optional on input and the draft is optional on output, so both directions use
/// Optional converters. A missing draft comes back as null.
/// </summary>
public async Task<ComposerDraft?> LoadComposerDraft(string? threadRoot) {
    return await _UniFFIAsync.UniffiRustCallAsync<ComposerDraft?, RustBuffer, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_load_composer_draft(thisPtr, FfiConverterOptionalString.INSTANCE.Lower(threadRoot))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        (result) => FfiConverterOptionalTypeComposerDraft.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// TimelineEvent comes back as a native object handle through the u64 future variants, not as a
/// buffer.
/// </summary>
public async Task<TimelineEvent> LoadOrFetchEvent(string eventId) {
    return await _UniFFIAsync.UniffiRustCallAsync<TimelineEvent, ulong, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_load_or_fetch_event(thisPtr, FfiConverterString.INSTANCE.Lower(eventId))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64(future),
        (result) => FfiConverterTypeTimelineEvent.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// relationFilter is an optional array: null is lowered as the absent case, while an empty array is
/// lowered as a present but empty sequence. The result record is decoded from a buffer.
/// </summary>
public async Task<EventWithRelations> LoadOrFetchEventWithRelations(string eventId, RelationType[]? relationFilter) {
    return await _UniFFIAsync.UniffiRustCallAsync<EventWithRelations, RustBuffer, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_load_or_fetch_event_with_relations(thisPtr, FfiConverterString.INSTANCE.Lower(eventId), FfiConverterOptionalSequenceTypeRelationType.INSTANCE.Lower(relationFilter))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        (result) => FfiConverterTypeEventWithRelations.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// The three arguments are each lowered by their own converter in declaration order. The optional
/// converter lifts a missing receipt to null.
/// </summary>
public async Task<UserReceipt?> LoadUserReceipt(ReceiptType receiptType, ReceiptThread thread, string userId) {
    return await _UniFFIAsync.UniffiRustCallAsync<UserReceipt?, RustBuffer, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_load_user_receipt(thisPtr, FfiConverterTypeReceiptType.INSTANCE.Lower(receiptType), FfiConverterTypeReceiptThread.INSTANCE.Lower(thread), FfiConverterString.INSTANCE.Lower(userId))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        (result) => FfiConverterOptionalTypeUserReceipt.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Void future keyed by event id, lowered with the non-optional string converter.
/// </summary>
public async Task MarkAsFullyReadUnchecked(string eventId) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_mark_as_fully_read_unchecked(thisPtr, FfiConverterString.INSTANCE.Lower(eventId))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// The lowered receipt type is the only argument besides the handle. Compare SendSingleReceipt,
/// which also takes a thread and an event id.
/// </summary>
public async Task MarkAsRead(ReceiptType receiptType) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_mark_as_read(thisPtr, FfiConverterTypeReceiptType.INSTANCE.Lower(receiptType))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Returns a non-optional string decoded from the result buffer by FfiConverterString.
/// </summary>
public async Task<string> MatrixToEventPermalink(string eventId) {
    return await _UniFFIAsync.UniffiRustCallAsync<string, RustBuffer, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_matrix_to_event_permalink(thisPtr, FfiConverterString.INSTANCE.Lower(eventId))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        (result) => FfiConverterString.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Same string future path as MatrixToEventPermalink, without an event id argument.
/// </summary>
public async Task<string> MatrixToPermalink() {
    return await _UniFFIAsync.UniffiRustCallAsync<string, RustBuffer, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_matrix_to_permalink(thisPtr)),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        (result) => FfiConverterString.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Non-optional RoomMember lifted from a buffer. Inviter, by contrast, uses the optional converter
/// and can return null.
/// </summary>
public async Task<RoomMember> Member(string userId) {
    return await _UniFFIAsync.UniffiRustCallAsync<RoomMember, RustBuffer, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_member(thisPtr, FfiConverterString.INSTANCE.Lower(userId))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        (result) => FfiConverterTypeRoomMember.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Nullable string result: FfiConverterOptionalString lifts the buffer after the future completes.
/// </summary>
public async Task<string?> MemberAvatarUrl(string userId) {
    return await _UniFFIAsync.UniffiRustCallAsync<string?, RustBuffer, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_member_avatar_url(thisPtr, FfiConverterString.INSTANCE.Lower(userId))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        (result) => FfiConverterOptionalString.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Same optional-string future path as MemberAvatarUrl, through the member display name native
/// function.
/// </summary>
public async Task<string?> MemberDisplayName(string userId) {
    return await _UniFFIAsync.UniffiRustCallAsync<string?, RustBuffer, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_member_display_name(thisPtr, FfiConverterString.INSTANCE.Lower(userId))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        (result) => FfiConverterOptionalString.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// The record is lifted from the result buffer by FfiConverterTypeRoomMemberWithSenderInfo.
/// </summary>
public async Task<RoomMemberWithSenderInfo> MemberWithSenderInfo(string userId) {
    return await _UniFFIAsync.UniffiRustCallAsync<RoomMemberWithSenderInfo, RustBuffer, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_member_with_sender_info(thisPtr, FfiConverterString.INSTANCE.Lower(userId))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        (result) => FfiConverterTypeRoomMemberWithSenderInfo.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// The iterator object comes back as a u64 handle, which FfiConverterTypeRoomMembersIterator wraps.
/// </summary>
public async Task<RoomMembersIterator> Members() {
    return await _UniFFIAsync.UniffiRustCallAsync<RoomMembersIterator, ulong, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_members(thisPtr)),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64(future),
        (result) => FfiConverterTypeRoomMembersIterator.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Same result handling as Members, but the future comes from the _no_sync native entry point.
/// </summary>
public async Task<RoomMembersIterator> MembersNoSync() {
    return await _UniFFIAsync.UniffiRustCallAsync<RoomMembersIterator, ulong, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_members_no_sync(thisPtr)),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64(future),
        (result) => FfiConverterTypeRoomMembersIterator.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Synchronous enum read, lifted by FfiConverterTypeMembership.
/// </summary>
public Membership Membership() {
        return CallWithPointer(thisPtr =>
                FfiConverterTypeMembership.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_membership(
            thisPtr, ref _status)))
    );
        
    }
    
    /// <summary>
    /// Synchronous read lifted with the non-optional string converter.
    /// </summary>
    public string OwnUserId() {
        return CallWithPointer(thisPtr =>
                FfiConverterString.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_own_user_id(
            thisPtr, ref _status)))
    );
        
    }
    
    /// <summary>
    /// Optional record lifted synchronously, and null when the value encodes nothing. SuccessorRoom
    /// has the same shape.
    /// </summary>
    public PredecessorRoom? PredecessorRoom() {
        return CallWithPointer(thisPtr =>
                FfiConverterOptionalTypePredecessorRoom.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_predecessor_room(
            thisPtr, ref _status)))
    );
        
    }
    
    /// <summary>
    /// The via array is lowered as a string sequence, and the preview arrives as a u64 object
    /// handle wrapped by FfiConverterTypeRoomPreview.
    /// </summary>
    public async Task<RoomPreview> PreviewRoom(string[] via) {
    return await _UniFFIAsync.UniffiRustCallAsync<RoomPreview, ulong, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_preview_room(thisPtr, FfiConverterSequenceString.INSTANCE.Lower(via))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64(future),
        (result) => FfiConverterTypeRoomPreview.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// The @ prefix only affects the C# identifier, and the value lowered is the plain string. The bool
/// result travels through the i8 future variants.
/// </summary>
public async Task<bool> PublishRoomAliasInRoomDirectory(string @alias) {
    return await _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_publish_room_alias_in_room_directory(thisPtr, FfiConverterString.INSTANCE.Lower(@alias))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8(future),
        (result) => FfiConverterBoolean.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Synchronous optional string, read through a native function separate from DisplayName.
/// </summary>
public string? RawName() {
        return CallWithPointer(thisPtr =>
                FfiConverterOptionalString.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_raw_name(
            thisPtr, ref _status)))
    );
        
    }
    
    /// <summary>
    /// eventId is required and reason optional, lowered as absent when null. The void future
    /// carries no result.
    /// </summary>
    public async Task Redact(string eventId, string? reason) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_redact(thisPtr, FfiConverterString.INSTANCE.Lower(eventId), FfiConverterOptionalString.INSTANCE.Lower(reason))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Argument-free void future. Failures surface as ClientException.
/// </summary>
public async Task RemoveAvatar() {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_remove_avatar(thisPtr)),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Mirror of PublishRoomAliasInRoomDirectory: the same lowering of the alias and the same i8 bool
/// future, through the remove native function.
/// </summary>
public async Task<bool> RemoveRoomAliasFromRoomDirectory(string @alias) {
    return await _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_remove_room_alias_from_room_directory(thisPtr, FfiConverterString.INSTANCE.Lower(@alias))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8(future),
        (result) => FfiConverterBoolean.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Same argument shape as Redact: a required event id and an optional reason.
/// </summary>
public async Task ReportContent(string eventId, string? reason) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_report_content(thisPtr, FfiConverterString.INSTANCE.Lower(eventId), FfiConverterOptionalString.INSTANCE.Lower(reason))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// reason is required here and lowered with the non-optional string converter, unlike
/// ReportContent.
/// </summary>
public async Task ReportRoom(string reason) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_report_room(thisPtr, FfiConverterString.INSTANCE.Lower(reason))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Returns a power-levels object handle through the u64 variants, lifted the same way as in
/// GetPowerLevels.
/// </summary>
public async Task<RoomPowerLevels> ResetPowerLevels() {
    return await _UniFFIAsync.UniffiRustCallAsync<RoomPowerLevels, ulong, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_reset_power_levels(thisPtr)),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64(future),
        (result) => FfiConverterTypeRoomPowerLevels.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// String array decoded from the result buffer by FfiConverterSequenceString.
/// </summary>
public async Task<string[]> RoomEventsDebugString() {
    return await _UniFFIAsync.UniffiRustCallAsync<string[], RustBuffer, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_room_events_debug_string(thisPtr)),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        (result) => FfiConverterSequenceString.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// The record is lifted from the result buffer by FfiConverterTypeRoomInfo once the future
/// completes.
/// </summary>
public async Task<RoomInfo> RoomInfo() {
    return await _UniFFIAsync.UniffiRustCallAsync<RoomInfo, RustBuffer, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_room_info(thisPtr)),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        (result) => FfiConverterTypeRoomInfo.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// draft is lowered by its record converter and the optional threadRoot by the optional-string
/// converter, in that order.
/// </summary>
public async Task SaveComposerDraft(ComposerDraft draft, string? threadRoot) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_save_composer_draft(thisPtr, FfiConverterTypeComposerDraft.INSTANCE.Lower(draft), FfiConverterOptionalString.INSTANCE.Lower(threadRoot))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Errors use FfiConverterTypeLiveLocationError instead of the client-error converter. geoUri is
/// lowered as a plain string.
/// </summary>
public async Task SendLiveLocation(string geoUri) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_send_live_location(thisPtr, FfiConverterString.INSTANCE.Lower(geoUri))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeLiveLocationError.INSTANCE
        
    );
}
/// <summary>
/// This wrapper does no checking of eventType or content; both are lowered as plain strings and the
/// void future reports any failure.
/// </summary>
public async Task SendRaw(string eventType, string content) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_send_raw(thisPtr, FfiConverterString.INSTANCE.Lower(eventType), FfiConverterString.INSTANCE.Lower(content))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Three lowered arguments, namely receipt type, thread and event id, and a void future.
/// </summary>
public async Task SendSingleReceipt(ReceiptType receiptType, ReceiptThread thread, string eventId) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_send_single_receipt(thisPtr, FfiConverterTypeReceiptType.INSTANCE.Lower(receiptType), FfiConverterTypeReceiptThread.INSTANCE.Lower(thread), FfiConverterString.INSTANCE.Lower(eventId))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Unlike SendRaw, returns a string decoded from the result buffer. All three inputs are required
/// strings.
/// </summary>
public async Task<string> SendStateEventRaw(string eventType, string stateKey, string content) {
    return await _UniFFIAsync.UniffiRustCallAsync<string, RustBuffer, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_send_state_event_raw(thisPtr, FfiConverterString.INSTANCE.Lower(eventType), FfiConverterString.INSTANCE.Lower(stateKey), FfiConverterString.INSTANCE.Lower(content))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        (result) => FfiConverterString.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// tagOrder is an optional double, and null is lowered as the absent case. The bool is lowered by
/// FfiConverterBoolean.
/// </summary>
public async Task SetIsFavourite(bool isFavourite, double? tagOrder) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_set_is_favourite(thisPtr, FfiConverterBoolean.INSTANCE.Lower(isFavourite), FfiConverterOptionalDouble.INSTANCE.Lower(tagOrder))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Same shape as SetIsFavourite: a bool plus an optional double order.
/// </summary>
public async Task SetIsLowPriority(bool isLowPriority, double? tagOrder) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_set_is_low_priority(thisPtr, FfiConverterBoolean.INSTANCE.Lower(isLowPriority), FfiConverterOptionalDouble.INSTANCE.Lower(tagOrder))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Void future with one required string.
/// </summary>
public async Task SetName(string name) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_set_name(thisPtr, FfiConverterString.INSTANCE.Lower(name))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// displayName is optional, and null is lowered as the absent case rather than as an empty string.
/// </summary>
public async Task SetOwnMemberDisplayName(string? displayName) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_set_own_member_display_name(thisPtr, FfiConverterOptionalString.INSTANCE.Lower(displayName))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// The event id plus a bool lowered by FfiConverterBoolean, then a void future.
/// </summary>
public async Task SetThreadSubscription(string threadRootEventId, bool subscribed) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_set_thread_subscription(thisPtr, FfiConverterString.INSTANCE.Lower(threadRootEventId), FfiConverterBoolean.INSTANCE.Lower(subscribed))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Void future with one required string, lowered with the non-optional converter.
/// </summary>
public async Task SetTopic(string topic) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_set_topic(thisPtr, FfiConverterString.INSTANCE.Lower(topic))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// The bool is lowered, then a void future that completes without a value.
/// </summary>
public async Task SetUnreadFlag(bool newValue) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_set_unread_flag(thisPtr, FfiConverterBoolean.INSTANCE.Lower(newValue))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// durationMillis is lowered by FfiConverterUInt64, and the result is a string decoded from the
/// buffer.
/// </summary>
public async Task<string> StartLiveLocationShare(ulong durationMillis) {
    return await _UniFFIAsync.UniffiRustCallAsync<string, RustBuffer, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_start_live_location_share(thisPtr, FfiConverterUInt64.INSTANCE.Lower(durationMillis))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        (result) => FfiConverterString.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Errors go through FfiConverterTypeLiveLocationError, as in SendLiveLocation. There are no
/// arguments besides the handle.
/// </summary>
public async Task StopLiveLocationShare() {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_stop_live_location_share(thisPtr)),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeLiveLocationError.INSTANCE
        
    );
}
    /// <summary>
    /// The only synchronous method here that declares an error: RustCallWithError with the
    /// client-error converter, cast to CallStatusErrorHandler&lt;ClientException&gt;, can throw
    /// ClientException, while the other synchronous calls use plain RustCall. The listener is
    /// lowered into a native argument and a TaskHandle is lifted.
    /// </summary>
    public TaskHandle SubscribeToCallDeclineEvents(string rtcNotificationEventId, CallDeclineListener listener) {
        return CallWithPointer(thisPtr =>
                FfiConverterTypeTaskHandle.INSTANCE.Lift(_UniffiHelpers.RustCallWithError((CallStatusErrorHandler<ClientException>)FfiConverterTypeClientError.INSTANCE, (ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_subscribe_to_call_decline_events(
            thisPtr,
            FfiConverterString.INSTANCE.Lower(rtcNotificationEventId),
            FfiConverterTypeCallDeclineListener.INSTANCE.Lower(listener), ref _status)))
    );
        
    }
    
    /// <summary>
    /// Async subscription: the listener is lowered inside the lambda, and the TaskHandle arrives
    /// through the u64 future variants.
    /// </summary>
    public async Task<TaskHandle> SubscribeToIdentityStatusChanges(IdentityStatusChangeListener listener) {
    return await _UniFFIAsync.UniffiRustCallAsync<TaskHandle, ulong, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_subscribe_to_identity_status_changes(thisPtr, FfiConverterTypeIdentityStatusChangeListener.INSTANCE.Lower(listener))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64(future),
        (result) => FfiConverterTypeTaskHandle.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Same async subscription shape as SubscribeToIdentityStatusChanges, with a different listener
/// converter.
/// </summary>
public async Task<TaskHandle> SubscribeToKnockRequests(KnockRequestsListener listener) {
    return await _UniFFIAsync.UniffiRustCallAsync<TaskHandle, ulong, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_subscribe_to_knock_requests(thisPtr, FfiConverterTypeKnockRequestsListener.INSTANCE.Lower(listener))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64(future),
        (result) => FfiConverterTypeTaskHandle.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
    /// <summary>
    /// Synchronous subscription through plain RustCall, unlike the async
    /// SubscribeToIdentityStatusChanges. The TaskHandle is lifted and returned directly.
    /// </summary>
    public TaskHandle SubscribeToRoomInfoUpdates(RoomInfoListener listener) {
        return CallWithPointer(thisPtr =>
                FfiConverterTypeTaskHandle.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_subscribe_to_room_info_updates(
            thisPtr,
            FfiConverterTypeRoomInfoListener.INSTANCE.Lower(listener), ref _status)))
    );
        
    }
    
    /// <summary>
    /// Async subscription: the listener is lowered, and the TaskHandle comes back as a u64 handle
    /// after the future completes.
    /// </summary>
    public async Task<TaskHandle> SubscribeToSendQueueUpdates(SendQueueListener listener) {
    return await _UniFFIAsync.UniffiRustCallAsync<TaskHandle, ulong, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_subscribe_to_send_queue_updates(thisPtr, FfiConverterTypeSendQueueListener.INSTANCE.Lower(listener))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64(future),
        (result) => FfiConverterTypeTaskHandle.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
    /// <summary>
    /// Synchronous subscription through RustCall, same shape as SubscribeToRoomInfoUpdates.
    /// </summary>
    public TaskHandle SubscribeToTypingNotifications(TypingNotificationsListener listener) {
        return CallWithPointer(thisPtr =>
                FfiConverterTypeTaskHandle.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_subscribe_to_typing_notifications(
            thisPtr,
            FfiConverterTypeTypingNotificationsListener.INSTANCE.Lower(listener), ref _status)))
    );
        
    }
    
    /// <summary>
    /// Optional record lifted synchronously, and null when absent, mirroring PredecessorRoom.
    /// </summary>
    public SuccessorRoom? SuccessorRoom() {
        return CallWithPointer(thisPtr =>
                FfiConverterOptionalTypeSuccessorRoom.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_successor_room(
            thisPtr, ref _status)))
    );
        
    }
    
    /// <summary>
    /// The role is decoded from the result buffer by FfiConverterTypeRoomMemberRole.
    /// </summary>
    public async Task<uniffi.matrix_sdk.RoomMemberRole> SuggestedRoleForUser(string userId) {
    return await _UniFFIAsync.UniffiRustCallAsync<uniffi.matrix_sdk.RoomMemberRole, RustBuffer, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_suggested_role_for_user(thisPtr, FfiConverterString.INSTANCE.Lower(userId))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        (result) => FfiConverterTypeRoomMemberRole.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
    /// <summary>
    /// Synchronous. The service object is lifted from the native return value by
    /// FfiConverterTypeThreadListService.
    /// </summary>
    public ThreadListService ThreadListService() {
        return CallWithPointer(thisPtr =>
                FfiConverterTypeThreadListService.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_thread_list_service(
            thisPtr, ref _status)))
    );
        
    }
    
    /// <summary>
    /// The Timeline object handle arrives through the u64 variants and is wrapped by
    /// FfiConverterTypeTimeline.
    /// </summary>
    public async Task<Timeline> Timeline() {
    return await _UniFFIAsync.UniffiRustCallAsync<Timeline, ulong, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_timeline(thisPtr)),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64(future),
        (result) => FfiConverterTypeTimeline.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// configuration is lowered first, then the same Timeline lifting as Timeline() is applied.
/// </summary>
public async Task<Timeline> TimelineWithConfiguration(TimelineConfiguration configuration) {
    return await _UniFFIAsync.UniffiRustCallAsync<Timeline, ulong, ClientException>(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_timeline_with_configuration(thisPtr, FfiConverterTypeTimelineConfiguration.INSTANCE.Lower(configuration))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64(future),
        (result) => FfiConverterTypeTimeline.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Synchronous optional string, null when the value encodes nothing.
/// </summary>
public string? Topic() {
        return CallWithPointer(thisPtr =>
                FfiConverterOptionalString.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_topic(
            thisPtr, ref _status)))
    );
        
    }
    
    /// <summary>
    /// The bool is lowered, then a void future.
    /// </summary>
    public async Task TypingNotice(bool isTyping) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_typing_notice(thisPtr, FfiConverterBoolean.INSTANCE.Lower(isTyping))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// Same shape as BanUser: a required user id plus an optional reason.
/// </summary>
public async Task UnbanUser(string userId, string? reason) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_unban_user(thisPtr, FfiConverterString.INSTANCE.Lower(userId), FfiConverterOptionalString.INSTANCE.Lower(reason))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// alias is optional while altAliases is required. An empty array is still lowered as a present,
/// empty sequence.
/// </summary>
public async Task UpdateCanonicalAlias(string? @alias, string[] altAliases) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_update_canonical_alias(thisPtr, FfiConverterOptionalString.INSTANCE.Lower(@alias), FfiConverterSequenceString.INSTANCE.Lower(altAliases))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// The visibility enum is lowered by FfiConverterTypeRoomHistoryVisibility, then a void future.
/// </summary>
public async Task UpdateHistoryVisibility(RoomHistoryVisibility visibility) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_update_history_visibility(thisPtr, FfiConverterTypeRoomHistoryVisibility.INSTANCE.Lower(visibility))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// The rule is lowered by FfiConverterTypeJoinRule, then a void future.
/// </summary>
public async Task UpdateJoinRules(JoinRule newRule) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_update_join_rules(thisPtr, FfiConverterTypeJoinRule.INSTANCE.Lower(newRule))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// The updates array is lowered as one sequence by FfiConverterSequenceTypeUserPowerLevelUpdate.
/// </summary>
public async Task UpdatePowerLevelsForUsers(UserPowerLevelUpdate[] updates) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_update_power_levels_for_users(thisPtr, FfiConverterSequenceTypeUserPowerLevelUpdate.INSTANCE.Lower(updates))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// The inverse of GetRoomVisibility: the same RoomVisibility type is lowered instead of lifted.
/// </summary>
public async Task UpdateRoomVisibility(RoomVisibility visibility) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_update_room_visibility(thisPtr, FfiConverterTypeRoomVisibility.INSTANCE.Lower(visibility))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// The image bytes are lowered by FfiConverterByteArray and the optional info as absent when null.
/// The poll callback's third parameter is named callbackData here, since data already names the
/// bytes.
/// </summary>
public async Task UploadAvatar(string mimeType, byte[] data, ImageInfo? mediaInfo) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_upload_avatar(thisPtr, FfiConverterString.INSTANCE.Lower(mimeType), FfiConverterByteArray.INSTANCE.Lower(data), FfiConverterOptionalTypeImageInfo.INSTANCE.Lower(mediaInfo))),
        (future, continuation, callbackData) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, callbackData),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
/// <summary>
/// The user id array and the send handle are lowered by their converters, then a void future.
/// </summary>
public async Task WithdrawVerificationAndResend(string[] userIds, SendHandle sendHandle) {
    await _UniFFIAsync.UniffiRustCallAsync(
        CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_room_withdraw_verification_and_resend(thisPtr, FfiConverterSequenceString.INSTANCE.Lower(userIds), FfiConverterTypeSendHandle.INSTANCE.Lower(sendHandle))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeClientError.INSTANCE
        
    );
}
}
