/*
 * Turns a native future into a managed Task. PollUntilReady stores a fresh TaskCompletionSource
 * under a new handle in a shared dictionary. It passes that handle and one static continuation
 * pointer to the poll function, then awaits the byte that OnContinuation delivers, repeating until
 * the result is ready. The caller then completes the future through the error-checking helper,
 * lifts the raw value and frees the future in a finally block, so free runs whether completion or
 * lifting succeeds or throws.
 */
namespace uniffi.matrix_sdk_ffi;

using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

internal static class UniffiArrayExtensions {
    public static void ForEach<T>(this T[] array, Action<T> action) => Array.ForEach(array, action);
}

/// <summary>
/// Drives a native future: poll it, wait for the native side to call the continuation back,
/// poll again until it says ready, then complete (which yields the value or the error) and free.
/// </summary>
internal static class _UniFFIAsync {
    internal const byte UNIFFI_RUST_FUTURE_POLL_READY = 0;

    public delegate void Poll(ulong rustFuture, IntPtr continuation, ulong data);
    public delegate F Complete<F>(ulong rustFuture, ref UniffiRustCallStatus status);
    public delegate void CompleteVoid(ulong rustFuture, ref UniffiRustCallStatus status);

    static long _nextHandle;
    /// <summary>
    /// Maps each poll handle to its waiter. OnContinuation removes the entry before setting the
    /// result, so a handle completes its waiter at most once and a callback for an unknown handle
    /// is ignored.
    /// </summary>
    static readonly ConcurrentDictionary<ulong, TaskCompletionSource<sbyte>> _waiting = new();

    // Kept in a static field so the collector never frees the delegate the native side calls.
    static readonly _UniFFILib.UniffiRustFutureContinuationCallback _continuation = OnContinuation;
    static readonly IntPtr _continuationPointer = Marshal.GetFunctionPointerForDelegate(_continuation);

    static void OnContinuation(ulong data, sbyte pollResult) {
        if (_waiting.TryRemove(data, out var waiter)) {
            waiter.SetResult(pollResult);
        }
    }

    static async Task PollUntilReady(ulong rustFuture, Poll pollFunc) {
        sbyte pollResult;
        do {
            // RunContinuationsAsynchronously keeps the awaiting loop from running inline on the
            // thread that calls OnContinuation.
            var waiter = new TaskCompletionSource<sbyte>(TaskCreationOptions.RunContinuationsAsynchronously);
            // Handles start at 1 and each poll gets a new one, so a callback for an earlier poll
            // cannot complete a later waiter.
            var handle = (ulong)Interlocked.Increment(ref _nextHandle);
            // Stored before pollFunc runs, so a continuation that arrives during the poll call
            // still finds its waiter.
            _waiting[handle] = waiter;
            pollFunc(rustFuture, _continuationPointer, handle);
            pollResult = await waiter.Task.ConfigureAwait(false);
        } while (pollResult != UNIFFI_RUST_FUTURE_POLL_READY);
    }

    public static async Task<T> UniffiRustCallAsync<T, F, E>(
        ulong rustFuture,
        Poll pollFunc,
        Complete<F> completeFunc,
        Action<ulong> freeFunc,
        Func<F, T> liftFunc,
        CallStatusErrorHandler<E> errorHandler
    ) where E: Exception {
        try {
            await PollUntilReady(rustFuture, pollFunc);
            var result = _UniffiHelpers.RustCallWithError(errorHandler, (ref UniffiRustCallStatus status) => completeFunc(rustFuture, ref status));
            return liftFunc(result);
        } finally {
            freeFunc(rustFuture);
        }
    }

    public static async Task UniffiRustCallAsync<E>(
        ulong rustFuture,
        Poll pollFunc,
        CompleteVoid completeFunc,
        Action<ulong> freeFunc,
        CallStatusErrorHandler<E> errorHandler
    ) where E: Exception {
        try {
            await PollUntilReady(rustFuture, pollFunc);
            _UniffiHelpers.RustCallWithError(errorHandler, (ref UniffiRustCallStatus status) => completeFunc(rustFuture, ref status));
        } finally {
            freeFunc(rustFuture);
        }
    }

    /// <summary>
    /// A synchronous call with its error handler last.
    /// </summary>
    public static U UniffiRustCall<U, E>(_UniffiHelpers.RustCallFunc<U> callback, CallStatusErrorHandler<E> errorHandler)
        where E: Exception => _UniffiHelpers.RustCallWithError(errorHandler, callback);
}
