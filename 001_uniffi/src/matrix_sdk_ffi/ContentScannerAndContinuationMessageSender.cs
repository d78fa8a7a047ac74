/*
 * Wraps objects that live in Rust behind 64-bit handles and converts those wrappers to and from
 * handles for calls across the native boundary. Each wrapper keeps its handle, a destroyed flag
 * and a call counter that starts at 1 for the wrapper's own reference. Every native call raises
 * the counter, passes a fresh clone of the handle, then lowers the counter. Destroy drops the
 * initial count, and whichever step brings the counter to zero frees the handle. Async methods
 * start a Rust future through CallWithPointer and hand poll, complete and free callbacks to
 * UniffiRustCallAsync, which drives the future to a result or an exception.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.Numerics;

namespace uniffi.matrix_sdk_ffi;

/// <summary>
/// Moves a ClientBuilder across the boundary as a bare handle written as an 8-byte big-endian
/// value.
/// </summary>
class FfiConverterTypeClientBuilder: FfiConverter<ClientBuilder, ulong> {
    public static FfiConverterTypeClientBuilder INSTANCE = new FfiConverterTypeClientBuilder();

    /// <summary>
    /// Returns whatever pointer ClientBuilder.CallWithPointer passes to the lambda; the wrapper
    /// itself keeps its own handle.
    /// </summary>
    public override ulong Lower(ClientBuilder value) {
        return value.CallWithPointer(thisPtr => {
            return thisPtr;
        });
    }

    public override ClientBuilder Lift(ulong value) {
        return new ClientBuilder(value);
    }

    public override ClientBuilder Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(ClientBuilder value) {
        return 8;
    }

    public override void Write(ClientBuilder value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }
}



/**
 * Responsible for scanning content for safety concerns.
 */
internal interface IContentScanner {
    Task<uniffi.matrix_sdk_contentscanner.MediaScanResponse> Scan(Client client, MediaSource mediaSource);
}
/**
 * Responsible for scanning content for safety concerns.
 */
internal class ContentScanner: IContentScanner, IDisposable {
    /// <summary>
    /// Handle of the Rust object owned by this wrapper, released only through FreeRustArcPtr.
    /// </summary>
    protected ulong pointer;
    /// <summary>
    /// Flag set from 0 to 1 by the first Destroy; later calls see 1 and do nothing.
    /// </summary>
    private int _wasDestroyed = 0;
    /// <summary>
    /// Counts the wrapper's own reference plus every call in flight; when it reaches 0 the handle
    /// is freed and later calls are refused.
    /// </summary>
    private long _callCounter = 1L;

    public ContentScanner(ulong pointer) {
        this.pointer = pointer;
    }

    /**
     * Disconnects the object from the underlying Rust object.
     *
     * It can be called more than once, but once called, interacting with the object
     * causes an `ObjectDisposedException`.
     *
     * Clients **must** call this method once done with the object, or cause a memory leak.
     */
    ~ContentScanner() {
        // Runs only when Dispose was never called, because Dispose suppresses finalization.
        Destroy();
    }

    /// <summary>
    /// Reached only when the call counter hits zero, so the handle is freed at most once.
    /// </summary>
    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_contentscanner(
                pointer, ref status);
        });
    }

    /// <summary>
    /// Yields a second pointer to the same Rust object, so native calls get their own reference
    /// instead of this.pointer.
    /// </summary>
    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_contentscanner(
                pointer, ref status);
        });
    }

    /// <summary>
    /// With no calls running the counter goes 1 to 0 and frees at once; with one call running it
    /// goes 2 to 1, and that call's DecrementCallCounter frees later.
    /// </summary>
    public void Destroy() {
        // Only allow a single call to this method.
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
            // This decrement always matches the initial count of 1 given at creation time.
            if (Interlocked.Decrement(ref _callCounter) == 0L) {
                FreeRustArcPtr();
            }
        }
    }

    /// <summary>
    /// Finalization is suppressed after Destroy, since the finalizer would only repeat it.
    /// </summary>
    public void Dispose() {
        Destroy();
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Lowers the URL string, runs the Rust constructor, turns a failing status into
    /// ClientException through the error converter, and wraps the returned handle in a new
    /// ContentScanner.
    /// </summary>
    public static ContentScanner New(string scannerUrl) {
        return FfiConverterTypeContentScanner.INSTANCE.Lift(_UniFFIAsync.UniffiRustCall<ulong, ClientException>((ref UniffiRustCallStatus _status)  => {return
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_constructor_contentscanner_new(
            FfiConverterString.INSTANCE.Lower(scannerUrl), ref _status)
        ;}, FfiConverterTypeClientError.INSTANCE));
    }

    /// <summary>
    /// Compare-and-swap loop: two threads both read 1; one swaps to 2, the other gets 2 back,
    /// retries and swaps 2 to 3. Reading 0 means the handle is gone, so it throws instead of
    /// reviving it.
    /// </summary>
    private void IncrementCallCounter() {
        // Allow a maximum of long.MaxValue simultaneous calls.
        // This is extremely unlikely to ever be hit in practice
        // due to an exhaustion of other resources.
        long initialValue, swappedValue;
        do {
            initialValue = Interlocked.Read(ref _callCounter);
            if (initialValue == 0L) {
                throw new ObjectDisposedException($"'{GetType().Name}' " +
                    "object has already been destroyed");
            }
            if (initialValue == long.MaxValue) {
                throw new OverflowException($"'{GetType().Name}' call " +
                    "counter would overflow");
            }
            // Increment the counter and ensure no other thread has.
        } while (initialValue != (swappedValue = Interlocked.CompareExchange(ref _callCounter, initialValue + 1L, initialValue)));
    }

    /// <summary>
    /// If Destroy ran while this call was in flight, this decrement is the one that reaches zero
    /// and frees the handle.
    /// </summary>
    private void DecrementCallCounter() {
        if (Interlocked.Decrement(ref _callCounter) == 0L) { FreeRustArcPtr(); }
    }

    /// <summary>
    /// Raising the counter before cloning keeps the handle from being freed during the clone;
    /// finally lowers it even when the action throws.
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
    /// CallWithPointer covers only the synchronous start of the Rust future, so the counter falls
    /// back as soon as the future handle returns, not when the scan completes. The future is driven
    /// with the RustBuffer variants, the buffer is lifted into MediaScanResponse, and errors become
    /// ClientException.
    /// </summary>
    public async Task<uniffi.matrix_sdk_contentscanner.MediaScanResponse>Scan(Client client, MediaSource mediaSource) {
            return await _UniFFIAsync.UniffiRustCallAsync<uniffi.matrix_sdk_contentscanner.MediaScanResponse, RustBuffer, ClientException>(
            CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_contentscanner_scan(
                thisPtr,
                FfiConverterTypeClient.INSTANCE.Lower(client),FfiConverterTypeMediaSource.INSTANCE.Lower(mediaSource))),
            (ulong future, nint continuation, ulong data) => {
                // Passes through the continuation and data that UniffiRustCallAsync supplies,
                // which let Rust wake the awaiting task.
                _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data);
            },
            (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
            future => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
            FfiConverterTypeMediaScanResponse.INSTANCE.Lift,
            FfiConverterTypeClientError.INSTANCE
        );
    }
}



/// <summary>
/// Lower hands out a cloned handle so the receiver and this wrapper hold separate references; Lift
/// wraps a handle without cloning, so the new wrapper owns it.
/// </summary>
internal class FfiConverterTypeContentScanner: FfiConverter<ContentScanner, ulong> {
    public static FfiConverterTypeContentScanner INSTANCE = new FfiConverterTypeContentScanner();

    public override ulong Lower(ContentScanner value) {
        return value.CallWithPointer(thisPtr => {
            return thisPtr;
        });
    }

    public override ContentScanner Lift(ulong value) {
        return new ContentScanner(value);
    }

    public override ContentScanner Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    /// <summary>
    /// Always 8, the size of the ulong handle that Write emits.
    /// </summary>
    public override int AllocationSize(ContentScanner value) {
        return 8;
    }

    public override void Write(ContentScanner value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }
}



/**
 * Used to respond to QR login messages
 */
internal interface IContinuationMessageSender {
    Task Cancel();
    Task Confirm();
}
/**
 * Used to respond to QR login messages
 */
internal class ContinuationMessageSender: IContinuationMessageSender, IDisposable {
    /// <summary>
    /// Same handle, destroyed flag and call counter scheme as ContentScanner, with the same
    /// lifetime rules.
    /// </summary>
    protected ulong pointer;
    private int _wasDestroyed = 0;
    private long _callCounter = 1L;

    public ContinuationMessageSender(ulong pointer) {
        this.pointer = pointer;
    }

    /**
     * Disconnects the object from the underlying Rust object.
     *
     * It can be called more than once, but once called, interacting with the object
     * causes an `ObjectDisposedException`.
     *
     * Clients **must** call this method once done with the object, or cause a memory leak.
     */
    ~ContinuationMessageSender() {
        Destroy();
    }

    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_continuationmessagesender(
                pointer, ref status);
        });
    }

    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_continuationmessagesender(
                pointer, ref status);
        });
    }

    /// <summary>
    /// Same lifetime rule as ContentScanner.Destroy: the free happens here only when no call is in
    /// flight.
    /// </summary>
    public void Destroy() {
        // Only allow a single call to this method.
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
            // This decrement always matches the initial count of 1 given at creation time.
            if (Interlocked.Decrement(ref _callCounter) == 0L) {
                FreeRustArcPtr();
            }
        }
    }

    public void Dispose() {
        Destroy();
        GC.SuppressFinalize(this);
    }

    private void IncrementCallCounter() {
        // Allow a maximum of long.MaxValue simultaneous calls.
        // This is extremely unlikely to ever be hit in practice
        // due to an exhaustion of other resources.
        long initialValue, swappedValue;
        do {
            initialValue = Interlocked.Read(ref _callCounter);
            if (initialValue == 0L) {
                throw new ObjectDisposedException($"'{GetType().Name}' " +
                    "object has already been destroyed");
            }
            if (initialValue == long.MaxValue) {
                throw new OverflowException($"'{GetType().Name}' call " +
                    "counter would overflow");
            }
            // Increment the counter and ensure no other thread has.
        } while (initialValue != (swappedValue = Interlocked.CompareExchange(ref _callCounter, initialValue + 1L, initialValue)));
    }

    private void DecrementCallCounter() {
        if (Interlocked.Decrement(ref _callCounter) == 0L) { FreeRustArcPtr(); }
    }

    /// <summary>
    /// Same counter bracketing as in ContentScanner; the clone is made while the counter holds the
    /// handle alive.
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
    /// Uses the void future functions, so nothing is lifted; a failure surfaces as
    /// HumanQrLoginException through the error converter.
    /// </summary>
    public async Task Cancel() {
        await _UniFFIAsync.UniffiRustCallAsync<HumanQrLoginException>(
            CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_continuationmessagesender_cancel(
                thisPtr)),
            (ulong future, nint continuation, ulong data) => {
                _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data);
            },
            (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
            future => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
            FfiConverterTypeHumanQrLoginError.INSTANCE
        );
    }

    /// <summary>
    /// Follows the same path as Cancel; only the Rust start function differs.
    /// </summary>
    public async Task Confirm() {
        await _UniFFIAsync.UniffiRustCallAsync<HumanQrLoginException>(
            CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_continuationmessagesender_confirm(
                thisPtr)),
            (ulong future, nint continuation, ulong data) => {
                _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data);
            },
            (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
            future => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
            FfiConverterTypeHumanQrLoginError.INSTANCE
        );
    }
}



/// <summary>
/// Converts ContinuationMessageSender the same way as the ContentScanner converter: cloned handle
/// out, owning wrapper in.
/// </summary>
internal class FfiConverterTypeContinuationMessageSender: FfiConverter<ContinuationMessageSender, ulong> {
    public static FfiConverterTypeContinuationMessageSender INSTANCE = new FfiConverterTypeContinuationMessageSender();

    public override ulong Lower(ContinuationMessageSender value) {
        return value.CallWithPointer(thisPtr => {
            return thisPtr;
        });
    }

    public override ContinuationMessageSender Lift(ulong value) {
        return new ContinuationMessageSender(value);
    }

    public override ContinuationMessageSender Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(ContinuationMessageSender value) {
        return 8;
    }

    public override void Write(ContinuationMessageSender value, BigEndianStream stream) {
        // The stream receives a cloned handle, so a later Read lifts it into a wrapper that owns
        // that clone.
        stream.WriteULong(Lower(value));
    }
}
