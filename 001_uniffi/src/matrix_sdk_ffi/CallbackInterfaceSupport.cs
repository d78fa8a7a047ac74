using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace uniffi.matrix_sdk_ffi;

/// <summary>
/// The converter of a callback interface: the object stays on this side and crosses as a handle
/// of handleMap. Lower inserts the object and returns a new handle, which the native side frees
/// through the vtable's uniffiFree; Lift returns the object behind a handle without removing it.
/// </summary>
internal abstract class FfiConverterCallbackInterface<CallbackInterface>: FfiConverter<CallbackInterface, ulong>
    where CallbackInterface: class
{
    public readonly UniffiHandleMap<CallbackInterface> handleMap = new UniffiHandleMap<CallbackInterface>();

    public override ulong Lower(CallbackInterface value) => handleMap.Insert(value);

    public override CallbackInterface Lift(ulong value) => handleMap.Get(value);

    public override CallbackInterface Read(BigEndianStream stream) => Lift(stream.ReadULong());

    // The handle is written as a 64-bit value.
    public override int AllocationSize(CallbackInterface value) => 8;

    public override void Write(CallbackInterface value, BigEndianStream stream) => stream.WriteULong(Lower(value));
}

/// <summary>
/// Shared pieces of the UniffiCallbackInterface classes. Nothing here may throw: an exception
/// that escapes a callback into native code ends the process.
/// </summary>
internal static class UniffiCallbackHelpers {
    // Status codes, as the native side reads them.
    const sbyte CALL_ERROR = 1;
    const sbyte CALL_UNEXPECTED_ERROR = 2;

    /// <summary>
    /// Copies a vtable to unmanaged memory that is never freed, and returns a reference to the
    /// copy. The native library keeps the pointer for good, so the vtable must not move.
    /// </summary>
    public static unsafe ref T CopyToUnmanagedMemory<T>(T vtable) where T: unmanaged {
        var ptr = (T*)Marshal.AllocHGlobal(sizeof(T));
        *ptr = vtable;
        return ref *ptr;
    }

    /// <summary>
    /// The vtable's uniffiClone. It has no way to report an error, so an unknown handle gives 0,
    /// which names no object: the next call through it fails with an error status instead.
    /// </summary>
    public static ulong CloneHandle<T>(UniffiHandleMap<T> handleMap, ulong handle) where T: class {
        try {
            return handleMap.Clone(handle);
        } catch (Exception) {
            return 0;
        }
    }

    /// <summary>
    /// Reports an error of the method's declared type: code 1 with the lowered error.
    /// </summary>
    public static void SetDeclaredError<E>(ref UniffiRustCallStatus status, FfiConverter<E, RustBuffer> converter, E error)
        where E: Exception
    {
        try {
            status.error_buf = converter.Lower(error);
            status.code = CALL_ERROR;
        } catch (Exception e) {
            SetUnexpectedError(ref status, e);
        }
    }

    /// <summary>
    /// Reports any other exception: code 2 with the message as a string buffer, or with an empty
    /// buffer if even that cannot be allocated.
    /// </summary>
    public static void SetUnexpectedError(ref UniffiRustCallStatus status, Exception error) {
        status.code = CALL_UNEXPECTED_ERROR;
        try {
            status.error_buf = FfiConverterString.INSTANCE.Lower(error.Message);
        } catch (Exception) {
            status.error_buf = new RustBuffer();
        }
    }

    static UniffiRustCallStatus UnexpectedError(Exception error) {
        var status = new UniffiRustCallStatus();
        SetUnexpectedError(ref status, error);
        return status;
    }

    // The dropped callback handed out with every foreign future. The methods run to completion
    // whether or not the native side still waits (they take no cancellation token), so there is
    // nothing to release and the handle is not used.
    static readonly _UniFFILib.UniffiForeignFutureDroppedCallback _futureDropped = (ulong handle) => { };
    static readonly nint _futureDroppedPtr = Marshal.GetFunctionPointerForDelegate(_futureDropped);

    /// <summary>
    /// Runs an async callback method whose result crosses as a RustBuffer. The dropped-callback
    /// record is written before returning; the task then runs on the thread pool and its result,
    /// or its exception as an unexpected error, goes to the completion callback exactly once,
    /// with the callbackData the native side passed.
    /// </summary>
    public static void CallAsyncRustBuffer(nint futureCallback, ulong callbackData, nint outDroppedCallback, Func<Task<RustBuffer>> call) {
        Marshal.StructureToPtr(
            new _UniFFILib.UniffiForeignFutureDroppedCallbackStruct { handle = 0, free = _futureDroppedPtr },
            outDroppedCallback,
            false);
        var complete = Marshal.GetDelegateForFunctionPointer<_UniFFILib.UniffiForeignFutureCompleteRustBuffer>(futureCallback);
        _ = Task.Run(async () => {
            var result = new _UniFFILib.UniffiForeignFutureResultRustBuffer();
            try {
                result.returnValue = await call();
            } catch (Exception e) {
                result.callStatus = UnexpectedError(e);
            }
            complete(callbackData, result);
        });
    }
}
