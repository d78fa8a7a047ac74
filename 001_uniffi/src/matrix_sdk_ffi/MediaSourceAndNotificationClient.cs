/*
 * Wraps two native objects, a media source and a notification client, as C# classes that each hold
 * a ulong pointer to a reference-counted Rust object, along with converters that move these
 * handles and a media file handle across the boundary as 8-byte values. Each wrapper keeps a call
 * counter that starts at 1 for its own reference. Every method raises the counter, clones the
 * native reference, passes the clone to a native function and lowers the counter again. Destroy
 * drops the owning count once, and whichever decrement reaches zero frees the native object. The
 * notification client's async methods pass the native future to UniffiRustCallAsync and lift the
 * RustBuffer result.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;

#pragma warning disable 8625
namespace uniffi.matrix_sdk_ffi;
// FfiConverterTypeMediaFileHandle provides methods for lifting and lowering.

internal class FfiConverterTypeMediaFileHandle: FfiConverter<MediaFileHandle, ulong> {
    public override ulong Lower(MediaFileHandle value) {
        return value.CallWithPointer(thisPtr => thisPtr);
    }

    public override MediaFileHandle Lift(ulong value) {
        return new MediaFileHandle(value);
    }

    /// <summary>
    /// Read is the mirror of Write: both carry the handle as one big-endian unsigned 64-bit value,
    /// which is why AllocationSize reports 8.
    /// </summary>
    public override MediaFileHandle Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(MediaFileHandle value) {
        return 8;
    }

    public override void Write(MediaFileHandle value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }
    public static FfiConverterTypeMediaFileHandle INSTANCE = new FfiConverterTypeMediaFileHandle();
}
/// <summary>
/// Owns one native reference through pointer, and frees it only after Destroy has run and every
/// in-flight call has finished.
/// </summary>
internal class MediaSource: IMediaSource, IDisposable {
    protected ulong pointer;
    /// <summary>
    /// A 0/1 flag set once by Destroy, so repeated Dispose calls or the finalizer release the
    /// owning count only once.
    /// </summary>
    private int _wasDestroyed = 0;
    /// <summary>
    /// The 1 stands for the object's own reference, and each running CallWithPointer adds one. Once
    /// it reaches 0, the native object is freed and later calls throw.
    /// </summary>
    private long _callCounter = 1;

    public MediaSource(ulong pointer) {
        this.pointer = pointer;
    }


    /// <summary>
    /// Releases the owning reference when Dispose was never called. Any call still in flight keeps
    /// the native object alive until it decrements.
    /// </summary>
    ~MediaSource() {
        Destroy();
    }

    protected void FreeRustArcPtr() {
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_mediasource(pointer, ref status);
});
    }
    /// <summary>
    /// Gets a second native reference to the same object, so the pointer handed to a native method
    /// or converter can be consumed without touching this object's own reference.
    /// </summary>
    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
    return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_mediasource(pointer, ref status);
});
    }
    

    public void Destroy() {
        // For example, with two calls in flight the counter is 3. Destroy lowers it to 2 and frees
        // nothing, and the last call's DecrementCallCounter reaches 0 and frees.
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
            if (Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }
    }

    public void Dispose() {
        Destroy();
        // The flag already makes a later finalizer Destroy harmless, so suppressing only skips
        // needless finalization.
        GC.SuppressFinalize(this);
    }

    private void IncrementCallCounter() {
        long stamp;

        // Compare-and-swap loop: it refuses at 0 because the native object is already freed, and
        // refuses at long.MaxValue because adding one would wrap. It retries when another thread
        // changed the counter between the read and the exchange.
        do
        {
            stamp = Interlocked.Read(ref _callCounter);
            if (stamp == 0) {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            else if (stamp == long.MaxValue) {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        } while (Interlocked.CompareExchange(ref _callCounter, stamp + 1, stamp) != stamp);
    }

    private void DecrementCallCounter() {
        if (Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    /// <summary>
    /// Holding the counter across the action keeps a concurrent Destroy from freeing the native
    /// object mid-call. The finally block lowers the counter even if the action throws, and that
    /// decrement may be the one that frees.
    /// </summary>
    internal void CallWithPointer(Action<ulong> action) {
        IncrementCallCounter();
        try
        {
            action(CloneRustArcPtr());
        }
        finally
        {
            DecrementCallCounter();
        }
    }

    internal T CallWithPointer<T>(Func<ulong, T> func) {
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
            /// The native call returns a string buffer that FfiConverterString lifts. Plain
            /// RustCall is used because no typed error converter is given for these methods.
            /// </summary>
            public string ToJson() {
            return CallWithPointer(thisPtr =>
        {
        return FfiConverterString.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        {
            var _retval = _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_mediasource_to_json(thisPtr, ref _status);
            return _retval;
        }));
    });
        }
            public string Url() {
            return CallWithPointer(thisPtr =>
        {
        return FfiConverterString.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        {
            var _retval = _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_mediasource_url(thisPtr, ref _status);
            return _retval;
        }));
    });
        }
    
            /// <summary>
            /// The pointer the native constructor returns becomes the new object's owning
            /// reference, with its counter at 1. Errors reported through the status are converted
            /// with FfiConverterTypeClientError.
            /// </summary>
            public static MediaSource FromJson(string json) {
            return new MediaSource(
        _UniffiHelpers.RustCallWithError(FfiConverterTypeClientError.INSTANCE, (ref UniffiRustCallStatus _status) =>
    {
        var _retval = _UniFFILib.uniffi_matrix_sdk_ffi_fn_constructor_mediasource_from_json(FfiConverterString.INSTANCE.Lower(json), ref _status);
        return _retval;
    })
    );
        }

        /// <summary>
        /// Same as FromJson, but built from a URL string.
        /// </summary>
        public static MediaSource FromUrl(string url) {
            return new MediaSource(
        _UniffiHelpers.RustCallWithError(FfiConverterTypeClientError.INSTANCE, (ref UniffiRustCallStatus _status) =>
    {
        var _retval = _UniFFILib.uniffi_matrix_sdk_ffi_fn_constructor_mediasource_from_url(FfiConverterString.INSTANCE.Lower(url), ref _status);
        return _retval;
    })
    );
        }
        }

/// <summary>
/// Lower hands out a fresh clone from CallWithPointer, so the receiver gets its own reference,
/// while Lift takes ownership of the incoming pointer by wrapping it in a new MediaSource.
/// </summary>
internal class FfiConverterTypeMediaSource: FfiConverter<MediaSource, ulong> {
    public override ulong Lower(MediaSource value) {
        return value.CallWithPointer(thisPtr => thisPtr);
    }

    public override MediaSource Lift(ulong value) {
        return new MediaSource(value);
    }

    public override MediaSource Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(MediaSource value) {
        return 8;
    }

    public override void Write(MediaSource value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }
    public static FfiConverterTypeMediaSource INSTANCE = new FfiConverterTypeMediaSource();
}
/// <summary>
/// Uses the same reference-counting lifecycle as MediaSource, around a native notification client.
/// </summary>
internal class NotificationClient: INotificationClient, IDisposable {
    protected ulong pointer;
    /// <summary>
    /// Ensures Destroy releases the owning count only once.
    /// </summary>
    private int _wasDestroyed = 0;
    /// <summary>
    /// Starts at 1 for the owning reference, and each in-flight CallWithPointer adds one.
    /// </summary>
    private long _callCounter = 1;

    public NotificationClient(ulong pointer) {
        this.pointer = pointer;
    }


    ~NotificationClient() {
        Destroy();
    }

    protected void FreeRustArcPtr() {
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_notificationclient(pointer, ref status);
});
    }
    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
    return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_notificationclient(pointer, ref status);
});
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
        long stamp;

        do
        {
            stamp = Interlocked.Read(ref _callCounter);
            if (stamp == 0) {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            else if (stamp == long.MaxValue) {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        } while (Interlocked.CompareExchange(ref _callCounter, stamp + 1, stamp) != stamp);
    }

    private void DecrementCallCounter() {
        if (Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    internal void CallWithPointer(Action<ulong> action) {
        IncrementCallCounter();
        try
        {
            action(CloneRustArcPtr());
        }
        finally
        {
            DecrementCallCounter();
        }
    }

    internal T CallWithPointer<T>(Func<ulong, T> func) {
        // The counter covers only the span in which func uses the cloned pointer. The async
        // methods call this synchronously just to start the native future.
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
    

    
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public async Task<NotificationStatus> GetNotification(string roomId, string eventId) {
            
            // CallWithPointer only starts the native call and returns a future handle, and the
            // cloned pointer goes to the native side with it. The poll, complete and free
            // functions are the RustBuffer variants, matching the buffer that
            // FfiConverterTypeNotificationStatus lifts. Failures come back as ClientException
            // through the ClientError converter.
            return await _UniFFIAsync.UniffiRustCallAsync<
                 NotificationStatus, RustBuffer, ClientException
                >(
                    CallWithPointer(thisPtr => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_notificationclient_get_notification(
                        thisPtr,
                        FfiConverterString.INSTANCE.Lower(roomId),
                        FfiConverterString.INSTANCE.Lower(eventId)
                    )),
                    (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
                    (future, ref status) => {
                        var result =_UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status);
                        

                        return result;
                    },
                    future => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
                    result => { return FfiConverterTypeNotificationStatus.INSTANCE.Lift(result); },
                    FfiConverterTypeClientError.INSTANCE
                );
        }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public async Task<Dictionary<string, BatchNotificationResult>> GetNotifications(NotificationItemsRequest[] requests) {
            
            // The requests array is lowered as one sequence buffer, and the completed buffer is
            // lifted into a dictionary keyed by string with one BatchNotificationResult per entry.
            return await _UniFFIAsync.UniffiRustCallAsync<
                 Dictionary<string, BatchNotificationResult>, RustBuffer, ClientException
                >(
                    CallWithPointer(thisPtr => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_notificationclient_get_notifications(
                        thisPtr,
                        FfiConverterSequenceTypeNotificationItemsRequest.INSTANCE.Lower(requests)
                    )),
                    (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
                    (future, ref status) => {
                        var result =_UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status);
                        

                        return result;
                    },
                    future => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
                    result => { return FfiConverterDictionaryStringTypeBatchNotificationResult.INSTANCE.Lift(result); },
                    FfiConverterTypeClientError.INSTANCE
                );
        }
        
            /// <summary>
            /// The optional converter yields null when the native side returns no room. Failures
            /// reported through the status are converted with FfiConverterTypeClientError.
            /// </summary>
            public Room? GetRoom(string roomId) {
            return CallWithPointer(
        thisPtr =>
        {
        return FfiConverterOptionalTypeRoom.INSTANCE.Lift(_UniffiHelpers.RustCallWithError(FfiConverterTypeClientError.INSTANCE, (ref UniffiRustCallStatus _status) =>
        {
            var _retval = _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_notificationclient_get_room(thisPtr,
                FfiConverterString.INSTANCE.Lower(roomId), ref _status);
            return _retval;
        }));
    });
        }
            /// <summary>
            /// Plain RustCall with no error converter. The returned buffer is lifted into a
            /// NotificationClientTimeouts value.
            /// </summary>
            public NotificationClientTimeouts Timeouts() {
            return CallWithPointer(thisPtr =>
        {
        return FfiConverterTypeNotificationClientTimeouts.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        {
            var _retval = _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_notificationclient_timeouts(thisPtr, ref _status);
            return _retval;
        }));
    });
        }
    }

/// <summary>
/// As with the other converters, Lower passes a cloned reference, and Lift wraps an incoming
/// pointer as a new owning NotificationClient.
/// </summary>
internal class FfiConverterTypeNotificationClient: FfiConverter<NotificationClient, ulong> {
    public override ulong Lower(NotificationClient value) {
        return value.CallWithPointer(thisPtr => thisPtr);
    }

    public override NotificationClient Lift(ulong value) {
        return new NotificationClient(value);
    }

    public override NotificationClient Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(NotificationClient value) {
        return 8;
    }

    public override void Write(NotificationClient value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }
    public static FfiConverterTypeNotificationClient INSTANCE = new FfiConverterTypeNotificationClient();
}
