/*
 * Defines the native callback vtable layouts and the marshalling that carries strings, durations
 * and one handle object across the native boundary. Each vtable struct holds a free pointer, a
 * clone pointer, and one or more callback function pointers. The converters either move a whole
 * value through a RustBuffer (Lift/Lower) or read and write it on a big-endian stream.
 * CheckCodeSender owns a native pointer and guards it with a call counter, so the native object is
 * freed exactly once and only after in-flight calls finish.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
namespace uniffi.matrix_sdk_ffi {
using System.Threading.Tasks;
internal static partial class _UniFFILib {
    /// <summary>
    /// Under the default sequential struct layout, fields sit in declared order. Reordering them
    /// would change which function pointer native code finds at each offset.
    /// </summary>
    public struct UniffiVTableCallbackInterfaceRoomDirectorySearchEntriesListener
    {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;
    }
    public struct UniffiVTableCallbackInterfaceRoomInfoListener
    {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint call;
    }
    public struct UniffiVTableCallbackInterfaceRoomListEntriesListener
    {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;
    }
    public struct UniffiVTableCallbackInterfaceRoomListLoadingStateListener
    {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;
    }
    public struct UniffiVTableCallbackInterfaceRoomListServiceStateListener
    {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;
    }
    public struct UniffiVTableCallbackInterfaceRoomListServiceSyncIndicatorListener
    {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;
    }
    public struct UniffiVTableCallbackInterfaceSearchServicePaginationStateListener
    {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;
    }
    public struct UniffiVTableCallbackInterfaceSearchServiceResultsListener
    {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;
    }
    public struct UniffiVTableCallbackInterfaceSendQueueListener
    {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;
    }
    public struct UniffiVTableCallbackInterfaceSendQueueRoomErrorListener
    {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onError;
    }
    public struct UniffiVTableCallbackInterfaceSendQueueRoomUpdateListener
    {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;
    }
    /// <summary>
    /// This vtable carries seven callback slots after free and clone, one per verification event,
    /// kept in this exact order.
    /// </summary>
    public struct UniffiVTableCallbackInterfaceSessionVerificationControllerDelegate
    {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint didReceiveVerificationRequest;
        public nint didAcceptVerificationRequest;
        public nint didStartSasVerification;
        public nint didReceiveVerificationData;
        public nint didFail;
        public nint didCancel;
        public nint didFinish;
    }
    public struct UniffiVTableCallbackInterfaceSpaceRoomListEntriesListener
    {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;
    }
    public struct UniffiVTableCallbackInterfaceSpaceRoomListPaginationStateListener
    {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;
    }
    public struct UniffiVTableCallbackInterfaceSpaceRoomListSpaceListener
    {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;
    }
    public struct UniffiVTableCallbackInterfaceSpaceServiceJoinedSpacesListener
    {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;
    }
    public struct UniffiVTableCallbackInterfaceSpaceServiceSpaceFiltersListener
    {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;
    }
    public struct UniffiVTableCallbackInterfaceSyncListenerV2
    {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;
    }
    public struct UniffiVTableCallbackInterfaceSyncNotificationListener
    {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onNotification;
    }
    public struct UniffiVTableCallbackInterfaceSyncServiceStateObserver
    {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;
    }
    public struct UniffiVTableCallbackInterfaceThreadListEntriesListener
    {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;
    }
    public struct UniffiVTableCallbackInterfaceThreadListPaginationStateListener
    {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;
    }
    public struct UniffiVTableCallbackInterfaceTimelineListener
    {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;
    }
    public struct UniffiVTableCallbackInterfaceTypingNotificationsListener
    {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint call;
    }
    public struct UniffiVTableCallbackInterfaceUnableToDecryptDelegate
    {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUtd;
    }
    public struct UniffiVTableCallbackInterfaceVerificationStateListener
    {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;
    }
    public struct UniffiVTableCallbackInterfaceWidgetCapabilitiesProvider
    {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint acquireCapabilities;
    }
}
// FfiConverter that uses `RustBuffer` as the FfiType
internal class FfiConverterString: FfiConverter<String, RustBuffer> {
    public static FfiConverterString INSTANCE = new FfiConverterString();

    /// <summary>
    /// Decodes len bytes at data as UTF-8. The finally block frees the buffer even when decoding or
    /// the Int32 conversion throws, so the caller must never touch the buffer afterwards.
    /// </summary>
    unsafe public override string Lift(RustBuffer value) {
        try {
            // This turns the buffer into a UTF-8 string.
            // Let .NET know that we are immediately going to copy this UTF-8 string to the .NET heap.
            return System.Text.Encoding.UTF8.GetString((byte*)value.data, Convert.ToInt32(value.len));
        } finally {
            // Free the RustBuffer
            RustBuffer.Free(value);
        }
    }

    /// <summary>
    /// Reads a 4-byte length prefix, then decodes exactly that many bytes as UTF-8.
    /// </summary>
    public override string Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        return stream.ReadUtf8String(length);
    }

    /// <summary>
    /// The buffer is sized to the exact UTF-8 byte count. On success, ownership passes to the
    /// caller. A null string throws from GetByteCount before anything is allocated.
    /// </summary>
    unsafe public override RustBuffer Lower(string value) {
        var buffer = RustBuffer.Alloc(System.Text.Encoding.UTF8.GetByteCount(value));
        try {
            fixed (char *charPtr = value) {
                System.Text.Encoding.UTF8.GetBytes(charPtr, value.Length, (byte*)buffer.data, Convert.ToInt32(buffer.len));
            }
            return buffer;
        } catch {
            RustBuffer.Free(buffer);
            throw;
        }
    }

    /// <summary>
    /// Adds the 4-byte length prefix to the encoded size; for example, "héllo" encodes to 6 bytes,
    /// giving 10.
    /// </summary>
    public override int AllocationSize(string value) =>
        4 + Convert.ToInt32(System.Text.Encoding.UTF8.GetByteCount(value));

    public override void Write(string value, BigEndianStream stream) {
        stream.WriteUtf8String(value);
    }
}
// FfiConverter that uses `RustBuffer` as the FfiType
internal class FfiConverterDuration: FfiConverterRustBuffer<TimeSpan> {
    public static FfiConverterDuration INSTANCE = new FfiConverterDuration();
    /// <summary>
    /// One TimeSpan tick is 100 nanoseconds.
    /// </summary>
    const uint NanosecondsPerTick = 100;

    /// <summary>
    /// For example, seconds=2 and nanoseconds=500 give 2*10_000_000 + 500/100 = 20_000_005 ticks.
    /// Any nanoseconds below 100 are truncated by the integer division.
    /// </summary>
    public override TimeSpan Read(BigEndianStream stream) {
        var seconds = stream.ReadULong();
        var nanoseconds = stream.ReadUInt();
        return new TimeSpan(Convert.ToInt64((seconds * 10_000_000) + (nanoseconds / NanosecondsPerTick)));
    }

    /// <summary>
    /// Always 12 bytes: an 8-byte seconds field followed by a 4-byte nanoseconds field, whatever
    /// the value.
    /// </summary>
    public override int AllocationSize(TimeSpan value) {
        return Convert.ToInt32(sizeof(ulong) + sizeof(uint));
    }

    /// <summary>
    /// For example, 20_000_005 ticks become 2 seconds and 5*100 = 500 nanoseconds. A negative
    /// TimeSpan makes Convert.ToUInt64 throw OverflowException.
    /// </summary>
    public override void Write(TimeSpan value, BigEndianStream stream) {
        stream.WriteULong(Convert.ToUInt64(value.Ticks / 10_000_000));
        stream.WriteUInt(Convert.ToUInt32((value.Ticks % 10_000_000) * 100));
    }
}
/// <summary>
/// Wraps a native object handle and sends a one-byte check code through an async native call.
/// </summary>
internal class CheckCodeSender: ICheckCodeSender, IDisposable {
    /// <summary>
    /// Handle to the native object. It is cloned for each call and released through FreeRustArcPtr.
    /// </summary>
    protected ulong pointer;
    
    /// <summary>
    /// Set from 0 to 1 by the first Destroy, so later calls do nothing.
    /// </summary>
    private int _wasDestroyed = 0;
    /// <summary>
    /// Starts at 1 for the wrapper's own reference, and each in-flight call adds one. The native
    /// object is freed when the count reaches 0, and from then on no new call may start.
    /// </summary>
    private long _callCounter = 1;


    public CheckCodeSender(ulong pointer) {
        this.pointer = pointer;
    }

    /// <summary>
    /// Runs Destroy as a fallback when Dispose was never called.
    /// </summary>
    ~CheckCodeSender() {
        Destroy();
    }

    /// <summary>
    /// Releases the stored native reference. RustCall supplies the status that the native free
    /// function reports into.
    /// </summary>
    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        {
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_checkcodesender(pointer, ref _status);
        });
    }

    /// <summary>
    /// Returns a new handle from the native clone function. CallWithPointer passes this clone, not
    /// the stored pointer, to each call.
    /// </summary>
    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        {
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_checkcodesender(pointer, ref _status);
        });
    }

    public void Destroy()
    {
        // Only allow a single call to this method.
        if (Interlocked.Exchange(ref _wasDestroyed, 1) == 0) {
            // This decrement always matches the initial count of 1 given at creation time.
            if (Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }
    }

    /// <summary>
    /// Suppressing finalization stops the finalizer from calling Destroy again after an explicit
    /// dispose.
    /// </summary>
    public void Dispose()
    {
        Destroy();
        GC.SuppressFinalize(this);
    }
    
    /// <summary>
    /// For example, a count of 1 is swapped to 2 and the call proceeds. Once Destroy has dropped it
    /// to 0, the next call throws ObjectDisposedException.
    /// </summary>
    private void IncrementCallCounter() {
        // Check and increment _callCounter in an atomic loop.
        // Otherwise, Destroy() could decerement it to zero between the check and the increment.
        while (true) {
            var count = Interlocked.Read(ref _callCounter);
            if (count == 0) {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            if (count == long.MaxValue) {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
            // CompareExchange returns the value it found. If another thread changed the counter in
            // between, that value differs from count and the loop retries with a fresh read.
            if (count == Interlocked.CompareExchange(ref _callCounter, count + 1, count)) {
                break;
            }
        }
    }

    /// <summary>
    /// If Destroy ran while this call was in flight, this decrement reaches zero and frees the
    /// native object instead of Destroy.
    /// </summary>
    private void DecrementCallCounter()
    {
        if (Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    /// <summary>
    /// The counter is raised before cloning, so the stored pointer cannot be freed between the
    /// check and the clone. The finally block lowers it again even when the action throws.
    /// </summary>
    internal void CallWithPointer(Action<ulong> action)
    {
        IncrementCallCounter();
        try {
            action(CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }

    /// <summary>
    /// Works like the Action overload, but returns the function's result.
    /// </summary>
    internal T CallWithPointer<T>(Func<ulong, T> func)
    {
        IncrementCallCounter();
        try {
            return func(CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }
    
    
    /// <summary>
    /// CallWithPointer covers only the native call that starts the operation and returns a future
    /// handle. The wrapper's counter is released before awaiting, while the poll, complete and free
    /// functions drive that future. Errors are lifted through the converter and raised as
    /// HumanQrLoginException.
    /// </summary>
    public async Task Send(byte code)
                    => await _UniFFIAsync.UniffiRustCallAsync<HumanQrLoginException>(
                        CallWithPointer(thisPtr => {
                    return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_checkcodesender_send(
                        thisPtr,                            FfiConverterUInt8.INSTANCE.Lower(code)
                        );
                }),
                        (ulong future, nint continuation, ulong data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
                        (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
                        (ulong future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
                        FfiConverterTypeHumanQrLoginError.INSTANCE
                        );


    
}

internal class FfiConverterTypeCheckCodeSender: FfiConverter<CheckCodeSender, UInt64> {
    public static FfiConverterTypeCheckCodeSender INSTANCE = new FfiConverterTypeCheckCodeSender();

    /// <summary>
    /// Hands native code a fresh clone of the handle rather than the stored pointer. It throws
    /// ObjectDisposedException once the wrapper is destroyed.
    /// </summary>
    public override UInt64 Lower(CheckCodeSender value) {
        return value.CallWithPointer(thisPtr => thisPtr);
    }

    /// <summary>
    /// The new wrapper takes ownership of the incoming handle and frees it when destroyed.
    /// </summary>
    public override CheckCodeSender Lift(UInt64 value) {
        return new CheckCodeSender(value);
    }

    public override CheckCodeSender Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    /// <summary>
    /// The handle is written as a single unsigned 64-bit value.
    /// </summary>
    public override int AllocationSize(CheckCodeSender value) {
        return 8;
    }

    /// <summary>
    /// Writes a cloned handle, not the stored pointer, so the receiver gets its own reference.
    /// </summary>
    public override void Write(CheckCodeSender value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }
}
}
