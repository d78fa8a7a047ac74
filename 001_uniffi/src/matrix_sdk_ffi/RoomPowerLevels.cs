/*
 * Wraps a native room power-levels object held as an opaque pointer and answers permission
 * questions about it by calling exported native functions. Every query runs through
 * CallWithPointer, which raises a shared call counter, hands a cloned pointer to the native call
 * and lowers the counter afterwards. The counter starts at 1 for the wrapper itself; Destroy drops
 * that share once, and whichever decrement reaches zero frees the native object. The converter
 * class moves these wrappers across the boundary as 8-byte pointers.
 */
namespace uniffi.matrix_sdk_ffi;

using System;
using System.Collections.Generic;
using System.Buffers.Binary;
using System.Threading;

class RoomPowerLevels :
    IRoomPowerLevels, IDisposable {

    /// <summary>
    /// Raw handle to the native object; it is freed when the call counter reaches zero, and every
    /// native call receives a clone of it.
    /// </summary>
    protected ulong pointer;
    /// <summary>
    /// Set from 0 to 1 by the first Destroy, so later Destroy calls, such as the finalizer after an
    /// explicit Dispose, cannot release the wrapper's share a second time.
    /// </summary>
    private int _wasDestroyed;
    /// <summary>
    /// Holds 1 for the wrapper's own share plus 1 for each call in progress; 0 means the native
    /// object has been freed.
    /// </summary>
    private long _callCounter = 1;

    /// <summary>
    /// Takes over the handle with the counter at 1, so the wrapper owns one share of it.
    /// </summary>
    public RoomPowerLevels(ulong pointer) {
        this.pointer = pointer;
    }

    /// <summary>
    /// Runs only when Dispose was not called, because Dispose suppresses finalization.
    /// </summary>
    ~RoomPowerLevels() {
        Destroy();
    }

    /// <summary>
    /// Releases the native object; it is called only from a decrement that brought the counter to
    /// zero.
    /// </summary>
    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        {
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_roompowerlevels(pointer, ref _status);
        });
    }

    /// <summary>
    /// Returns a second handle to the same native object, so a callee can receive a pointer without
    /// using this wrapper's share.
    /// </summary>
    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        {
        return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_roompowerlevels(pointer, ref _status);
        });
    }

    
    public void Destroy() {
        // The compare-exchange succeeds once; concurrent or repeated calls skip the decrement
        // entirely.
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
            // If a call is in flight, the counter stays above zero here and that call's own
            // decrement frees the object. For example, a query raises the counter 1 to 2, Destroy
            // lowers it to 1, and the query's finally lowers it to 0 and frees.
            if(Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }
    }

    public void Dispose() {
            Destroy();
            GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Reserves a share before native use so Destroy cannot free the object mid-call.
    /// </summary>
    private void IncrementCallCounter() {
        // Make sure we're still alive before incrementing
        long _curCallCounter;
        // The loop retries if another thread changed the counter between the read and the
        // compare-exchange, so no increment is lost and no increment lands on a counter already at
        // zero.
        do {
            _curCallCounter = Interlocked.Read(ref _callCounter);
            // Zero means the last share is gone and the handle is already released, so the call is
            // refused.
            if (_curCallCounter == 0) {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            // This check keeps the counter from wrapping past long.MaxValue into negative values,
            // which would defeat the zero test.
            if (_curCallCounter == long.MaxValue) {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        } while (Interlocked.CompareExchange(ref _callCounter, _curCallCounter + 1, _curCallCounter) != _curCallCounter);
    }

    /// <summary>
    /// The final decrement, from either a finished call or Destroy, is the one that frees.
    /// </summary>
    private void DecrementCallCounter() {
        if (Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    /// <summary>
    /// Reserves a share, clones the handle and passes the clone to the action. The finally block
    /// releases the share even when the action throws.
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
    /// Same sequence as the Action overload, but it returns the function's result after the share
    /// is released.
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
    /// The CanOwnUser queries ask about the current user and use RustCall without an error
    /// converter; the native boolean result is lifted to a C# bool.
    /// </summary>
    public bool CanOwnUserBan() {
        return FfiConverterBoolean.INSTANCE.Lift(
            CallWithPointer(thisPtr => _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_own_user_ban(thisPtr, ref _status)
    ))
        );
    }
    
    
    public bool CanOwnUserInvite() {
        return FfiConverterBoolean.INSTANCE.Lift(
            CallWithPointer(thisPtr => _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_own_user_invite(thisPtr, ref _status)
    ))
        );
    }
    
    
    public bool CanOwnUserKick() {
        return FfiConverterBoolean.INSTANCE.Lift(
            CallWithPointer(thisPtr => _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_own_user_kick(thisPtr, ref _status)
    ))
        );
    }
    
    
    public bool CanOwnUserPinUnpin() {
        return FfiConverterBoolean.INSTANCE.Lift(
            CallWithPointer(thisPtr => _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_own_user_pin_unpin(thisPtr, ref _status)
    ))
        );
    }
    
    
    public bool CanOwnUserRedactOther() {
        return FfiConverterBoolean.INSTANCE.Lift(
            CallWithPointer(thisPtr => _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_own_user_redact_other(thisPtr, ref _status)
    ))
        );
    }
    
    
    public bool CanOwnUserRedactOwn() {
        return FfiConverterBoolean.INSTANCE.Lift(
            CallWithPointer(thisPtr => _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_own_user_redact_own(thisPtr, ref _status)
    ))
        );
    }
    
    
    /// <summary>
    /// The event type is lowered with its converter before the native call, which receives the
    /// cloned handle and that lowered value.
    /// </summary>
    public bool CanOwnUserSendMessage(uniffi.ruma_events.MessageLikeEventType message) {
        return FfiConverterBoolean.INSTANCE.Lift(
            CallWithPointer(thisPtr => _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_own_user_send_message(thisPtr,  FfiConverterTypeMessageLikeEventType.INSTANCE.Lower(message), ref _status)
    ))
        );
    }
    
    
    public bool CanOwnUserSendState(uniffi.ruma_events.StateEventType stateEvent) {
        return FfiConverterBoolean.INSTANCE.Lift(
            CallWithPointer(thisPtr => _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_own_user_send_state(thisPtr,  FfiConverterTypeStateEventType.INSTANCE.Lower(stateEvent), ref _status)
    ))
        );
    }
    
    
    public bool CanOwnUserTriggerRoomNotification() {
        return FfiConverterBoolean.INSTANCE.Lift(
            CallWithPointer(thisPtr => _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_own_user_trigger_room_notification(thisPtr, ref _status)
    ))
        );
    }
    
    
    /// <summary>
    /// Queries about a given user ID pass the ClientError converter to RustCallWithError, so a
    /// failure status from the native side is decoded as that error type rather than as a plain
    /// result.
    /// </summary>
    public bool CanUserBan(string userId) {
        return FfiConverterBoolean.INSTANCE.Lift(
            CallWithPointer(thisPtr => _UniffiHelpers.RustCallWithError(FfiConverterTypeClientError.INSTANCE, (ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_user_ban(thisPtr,  FfiConverterString.INSTANCE.Lower(userId), ref _status)
    ))
        );
    }
    
    
    public bool CanUserInvite(string userId) {
        return FfiConverterBoolean.INSTANCE.Lift(
            CallWithPointer(thisPtr => _UniffiHelpers.RustCallWithError(FfiConverterTypeClientError.INSTANCE, (ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_user_invite(thisPtr,  FfiConverterString.INSTANCE.Lower(userId), ref _status)
    ))
        );
    }
    
    
    public bool CanUserKick(string userId) {
        return FfiConverterBoolean.INSTANCE.Lift(
            CallWithPointer(thisPtr => _UniffiHelpers.RustCallWithError(FfiConverterTypeClientError.INSTANCE, (ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_user_kick(thisPtr,  FfiConverterString.INSTANCE.Lower(userId), ref _status)
    ))
        );
    }
    
    
    public bool CanUserPinUnpin(string userId) {
        return FfiConverterBoolean.INSTANCE.Lift(
            CallWithPointer(thisPtr => _UniffiHelpers.RustCallWithError(FfiConverterTypeClientError.INSTANCE, (ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_user_pin_unpin(thisPtr,  FfiConverterString.INSTANCE.Lower(userId), ref _status)
    ))
        );
    }
    
    
    public bool CanUserRedactOther(string userId) {
        return FfiConverterBoolean.INSTANCE.Lift(
            CallWithPointer(thisPtr => _UniffiHelpers.RustCallWithError(FfiConverterTypeClientError.INSTANCE, (ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_user_redact_other(thisPtr,  FfiConverterString.INSTANCE.Lower(userId), ref _status)
    ))
        );
    }
    
    
    public bool CanUserRedactOwn(string userId) {
        return FfiConverterBoolean.INSTANCE.Lift(
            CallWithPointer(thisPtr => _UniffiHelpers.RustCallWithError(FfiConverterTypeClientError.INSTANCE, (ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_user_redact_own(thisPtr,  FfiConverterString.INSTANCE.Lower(userId), ref _status)
    ))
        );
    }
    
    
    /// <summary>
    /// The user ID is lowered and passed first, then the message event type, matching the native
    /// function's argument order.
    /// </summary>
    public bool CanUserSendMessage(string userId, uniffi.ruma_events.MessageLikeEventType message) {
        return FfiConverterBoolean.INSTANCE.Lift(
            CallWithPointer(thisPtr => _UniffiHelpers.RustCallWithError(FfiConverterTypeClientError.INSTANCE, (ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_user_send_message(thisPtr,  FfiConverterString.INSTANCE.Lower(userId), FfiConverterTypeMessageLikeEventType.INSTANCE.Lower(message), ref _status)
    ))
        );
    }
    
    
    public bool CanUserSendState(string userId, uniffi.ruma_events.StateEventType stateEvent) {
        return FfiConverterBoolean.INSTANCE.Lift(
            CallWithPointer(thisPtr => _UniffiHelpers.RustCallWithError(FfiConverterTypeClientError.INSTANCE, (ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_user_send_state(thisPtr,  FfiConverterString.INSTANCE.Lower(userId), FfiConverterTypeStateEventType.INSTANCE.Lower(stateEvent), ref _status)
    ))
        );
    }
    
    
    public bool CanUserTriggerRoomNotification(string userId) {
        return FfiConverterBoolean.INSTANCE.Lift(
            CallWithPointer(thisPtr => _UniffiHelpers.RustCallWithError(FfiConverterTypeClientError.INSTANCE, (ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_user_trigger_room_notification(thisPtr,  FfiConverterString.INSTANCE.Lower(userId), ref _status)
    ))
        );
    }
    
    
    /// <summary>
    /// The native result is lifted into a dictionary keyed by timeline event type with long values;
    /// its contents are decided entirely by the native side.
    /// </summary>
    public Dictionary<FfiTimelineEventType, long> Events() {
        return FfiConverterDictionaryTypeFfiTimelineEventTypeInt64.INSTANCE.Lift(
            CallWithPointer(thisPtr => _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_events(thisPtr, ref _status)
    ))
        );
    }
    
    
    /// <summary>
    /// Returns a dictionary of string keys to long levels, lifted from the native result.
    /// </summary>
    public Dictionary<string, long> UserPowerLevels() {
        return FfiConverterDictionaryStringInt64.INSTANCE.Lift(
            CallWithPointer(thisPtr => _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_user_power_levels(thisPtr, ref _status)
    ))
        );
    }
    
    
    /// <summary>
    /// Lifts the native result into a RoomPowerLevelsValues record through its dedicated converter.
    /// </summary>
    public RoomPowerLevelsValues Values() {
        return FfiConverterTypeRoomPowerLevelsValues.INSTANCE.Lift(
            CallWithPointer(thisPtr => _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_values(thisPtr, ref _status)
    ))
        );
    }
    
}

/// <summary>
/// Converts between RoomPowerLevels wrappers and the ulong handles used on the native boundary,
/// both as direct values and inside big-endian serialized buffers.
/// </summary>
class FfiConverterTypeRoomPowerLevels: FfiConverter<RoomPowerLevels, ulong>
{
    public static FfiConverterTypeRoomPowerLevels INSTANCE = new FfiConverterTypeRoomPowerLevels();

    /// <summary>
    /// Goes through CallWithPointer, so the caller receives a fresh clone while the wrapper keeps
    /// its own handle and count.
    /// </summary>
    public override ulong Lower(RoomPowerLevels value) {
        return value.CallWithPointer(thisPtr => thisPtr);
    }

    /// <summary>
    /// The new wrapper takes ownership of the incoming handle with a count of 1.
    /// </summary>
    public override RoomPowerLevels Lift(ulong value) {
        return new RoomPowerLevels(value);
    }

    /// <summary>
    /// Reads the 8-byte handle from the stream and wraps it the same way Lift does.
    /// </summary>
    public override RoomPowerLevels Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    /// <summary>
    /// Always 8, the size of the ulong handle, whatever the value.
    /// </summary>
    public override int AllocationSize(RoomPowerLevels value) {
        return 8;
    }

    /// <summary>
    /// Writes a cloned handle obtained through Lower, so serializing does not give away the
    /// wrapper's own share.
    /// </summary>
    public override void Write(RoomPowerLevels value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }
}
