/*
 * Wraps three native objects reached through UniFFI (a sync service, its builder and a task
 * handle) as disposable C# classes, each holding an opaque 64-bit handle. Every method goes
 * through CallWithPointer, which raises a per-object call counter, passes a cloned handle to the
 * native function and lowers the counter again. The native free runs only once Destroy and all
 * in-flight calls are done. Raw results are lifted into C# objects by the FfiConverter singletons.
 * Async methods pass the returned future to UniffiRustCallAsync with poll, complete and free
 * callbacks. Finish on the builder yields a SyncService, whose State yields a TaskHandle.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Concurrent;

#pragma warning disable 8625

namespace uniffi.matrix_sdk_ffi {
internal interface ISyncService {
    Task ExpireSessions();
    RoomListService RoomListService();
    Task Start();
    TaskHandle State(SyncServiceStateObserver listener);
    Task Stop();
}

/// <summary>
/// Owns one native sync service handle and keeps it alive while any call is using it.
/// </summary>
internal class SyncService : ISyncService, IDisposable {
    /// <summary>
    /// Opaque native handle received from Lift. Methods never pass it directly; they go through
    /// CloneRustArcPtr inside CallWithPointer.
    /// </summary>
    protected ulong pointer;


    public SyncService(ulong pointer) {
        this.pointer = pointer;
    }

    /// <summary>
    /// The finalizer still releases the handle when a caller never disposes the object; Dispose
    /// suppresses it so the release is not attempted twice.
    /// </summary>
    ~SyncService() {
        Destroy();
    }

    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_syncservice(pointer, ref status);
        });
    }


    /// <summary>
    /// Returns a fresh handle from the native clone function, so the callee gets its own handle
    /// rather than this object's stored one.
    /// </summary>
    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_syncservice(pointer, ref status);
        });
    }

        /// <summary>
        /// Set to 1 by the first Destroy only, so repeated Dispose calls, or Dispose followed by
        /// the finalizer, subtract the ownership count once.
        /// </summary>
        private int _wasDestroyed = 0;
        /// <summary>
        /// Starts at 1 for this object's own ownership, plus one per call in progress; whichever
        /// decrement reaches 0 frees the native handle.
        /// </summary>
        private long _callCounter = 1;

        public void Destroy()
        {
            // Only allow a single call to this method.
            if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
                // This decrement always matches the initial count of 1 given at creation time
                if (Interlocked.Decrement(ref _callCounter) == 0) {
                    // Reached here only if no call is running; otherwise the last finishing call
                    // frees instead. Example: a call raises 1 to 2, Destroy drops it to 1, and the
                    // call's finally drops it to 0 and frees.
                    FreeRustArcPtr();
                }
            }
        }

        public void Dispose()
        {
            Destroy();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Compare-and-swap loop: if another thread changes the counter between the read and the
        /// swap, the swap fails and the read is retried.
        /// </summary>
        private void IncrementCallCounter()
        {
            long initialCounter;
            long incrementedCounter;
            do {
                initialCounter = Interlocked.Read(ref _callCounter);
                // A zero count means the native handle has already been freed, so no new call may
                // start.
                if (initialCounter == 0) {
                    throw new System.ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
                }
                // Refusing at long.MaxValue keeps the increment from wrapping to a negative count.
                if (initialCounter == long.MaxValue) {
                    throw new System.OverflowException($"'{GetType().Name}' call counter would overflow");
                }
                incrementedCounter = initialCounter + 1;
            } while (Interlocked.CompareExchange(ref _callCounter, incrementedCounter, initialCounter) != initialCounter);
        }

        private void DecrementCallCounter()
        {
            if (Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }

        /// <summary>
        /// Brackets every native call with the counter so a concurrent Destroy cannot free the
        /// handle mid-call. The decrement in finally runs even when the action throws.
        /// </summary>
        internal void CallWithPointer(Action<ulong> action)
        {
            this.IncrementCallCounter();
            try {
                action(this.CloneRustArcPtr());
            } finally {
                this.DecrementCallCounter();
            }
        }

        internal T CallWithPointer<T>(Func<ulong, T> func)
        {
            this.IncrementCallCounter();
            try {
                return func(this.CloneRustArcPtr());
            } finally {
                this.DecrementCallCounter();
            }
        }

    /// <summary>
    /// CallWithPointer runs synchronously and only obtains the native future. The counter is
    /// released before the await, and the future is then driven by the poll, complete and free
    /// callbacks. Errors go through NullCallStatusErrorHandler.
    /// </summary>
    public async Task ExpireSessions() {
        await _UniFFIAsync.UniffiRustCallAsync(
            this.CallWithPointer(thisPtr => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_syncservice_expire_sessions(thisPtr)),
            (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
            (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
            (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
            NullCallStatusErrorHandler.INSTANCE
        );
    }

    /// <summary>
    /// Each call lifts the returned handle into a new RoomListService wrapper, which the caller
    /// must dispose separately.
    /// </summary>
    public RoomListService RoomListService() {
            return this.CallWithPointer(thisPtr =>
            FfiConverterTypeRoomListService.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_syncservice_room_list_service(
        thisPtr,
        ref _status)
    )));
    }

    /// <summary>
    /// Same async pattern as ExpireSessions, using the void-result future functions.
    /// </summary>
    public async Task Start() {
        await _UniFFIAsync.UniffiRustCallAsync(
            this.CallWithPointer(thisPtr => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_syncservice_start(thisPtr)),
            (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
            (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
            (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
            NullCallStatusErrorHandler.INSTANCE
        );
    }

    /// <summary>
    /// The listener is lowered through its converter before the native call. The returned
    /// TaskHandle is the caller's to cancel or dispose.
    /// </summary>
    public TaskHandle State(SyncServiceStateObserver listener) {
            return this.CallWithPointer(thisPtr =>
            FfiConverterTypeTaskHandle.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_syncservice_state(
        thisPtr,
        FfiConverterTypeSyncServiceStateObserver.INSTANCE.Lower(listener),
        ref _status)
    )));
    }

    /// <summary>
    /// Same async pattern as Start and ExpireSessions.
    /// </summary>
    public async Task Stop() {
        await _UniFFIAsync.UniffiRustCallAsync(
            this.CallWithPointer(thisPtr => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_syncservice_stop(thisPtr)),
            (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
            (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
            (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
            NullCallStatusErrorHandler.INSTANCE
        );
    }
}

/// <summary>
/// Converts between SyncService objects and the 64-bit handles used across the native boundary.
/// </summary>
internal class FfiConverterTypeSyncService: FfiConverter<SyncService, ulong> {
    public static FfiConverterTypeSyncService INSTANCE = new FfiConverterTypeSyncService();

    /// <summary>
    /// Returns the cloned handle that CallWithPointer passes in, so each Lower yields a new handle
    /// rather than this object's stored one.
    /// </summary>
    public override ulong Lower(SyncService value) {
        return value.CallWithPointer(thisPtr => thisPtr);
    }

    /// <summary>
    /// Wraps the handle without cloning, so the new object takes ownership of exactly the handle it
    /// was given.
    /// </summary>
    public override SyncService Lift(ulong value) {
        return new SyncService(value);
    }

    public override SyncService Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    /// <summary>
    /// A lowered object is always one 8-byte ulong handle, written big-endian by Write and read
    /// back by Read.
    /// </summary>
    public override int AllocationSize(SyncService value) {
        return 8;
    }

    public override void Write(SyncService value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }
}






internal interface ISyncServiceBuilder {
    Task<SyncService> Finish();
    SyncServiceBuilder WithOfflineMode();
    SyncServiceBuilder WithParentSpan(Span span);
    SyncServiceBuilder WithRoomListConnectionId(string connectionId);
    SyncServiceBuilder WithRoomListTimelineLimit(uint limit);
    SyncServiceBuilder WithSharePos(bool enable);
}

/// <summary>
/// Uses the same call-counter and disposal scheme as SyncService for its own native handle.
/// </summary>
internal class SyncServiceBuilder : ISyncServiceBuilder, IDisposable {
    protected ulong pointer;


    public SyncServiceBuilder(ulong pointer) {
        this.pointer = pointer;
    }

    ~SyncServiceBuilder() {
        Destroy();
    }

    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_syncservicebuilder(pointer, ref status);
        });
    }


    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_syncservicebuilder(pointer, ref status);
        });
    }

        /// <summary>
        /// Same single-use destroy flag and initial count of 1 as in SyncService.
        /// </summary>
        private int _wasDestroyed = 0;
        private long _callCounter = 1;

        public void Destroy()
        {
            // Only allow a single call to this method.
            if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
                // This decrement always matches the initial count of 1 given at creation time
                if (Interlocked.Decrement(ref _callCounter) == 0) {
                    FreeRustArcPtr();
                }
            }
        }

        public void Dispose()
        {
            Destroy();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Same compare-and-swap increment, rejecting a destroyed object or a counter about to
        /// overflow.
        /// </summary>
        private void IncrementCallCounter()
        {
            long initialCounter;
            long incrementedCounter;
            do {
                initialCounter = Interlocked.Read(ref _callCounter);
                if (initialCounter == 0) {
                    throw new System.ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
                }
                if (initialCounter == long.MaxValue) {
                    throw new System.OverflowException($"'{GetType().Name}' call counter would overflow");
                }
                incrementedCounter = initialCounter + 1;
            } while (Interlocked.CompareExchange(ref _callCounter, incrementedCounter, initialCounter) != initialCounter);
        }

        private void DecrementCallCounter()
        {
            if (Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }

        internal void CallWithPointer(Action<ulong> action)
        {
            this.IncrementCallCounter();
            try {
                action(this.CloneRustArcPtr());
            } finally {
                this.DecrementCallCounter();
            }
        }

        internal T CallWithPointer<T>(Func<ulong, T> func)
        {
            this.IncrementCallCounter();
            try {
                return func(this.CloneRustArcPtr());
            } finally {
                this.DecrementCallCounter();
            }
        }

    /// <summary>
    /// Uses the u64 future functions because the native result is a handle; the final lambda lifts
    /// it into a SyncService. Failures are decoded by FfiConverterTypeClientError rather than the
    /// null handler used by SyncService.
    /// </summary>
    public async Task<SyncService> Finish() {
        return await _UniFFIAsync.UniffiRustCallAsync(
            this.CallWithPointer(thisPtr => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_syncservicebuilder_finish(thisPtr)),
            (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(future, continuation, data),
            (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64(future, ref status),
            (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64(future),
            (result) => FfiConverterTypeSyncService.INSTANCE.Lift(result),
            FfiConverterTypeClientError.INSTANCE
        );
    }

    /// <summary>
    /// Each With method returns a new builder wrapper lifted from the native result, separate from
    /// this one; both wrappers have their own counters and must each be disposed.
    /// </summary>
    public SyncServiceBuilder WithOfflineMode() {
            return this.CallWithPointer(thisPtr =>
            FfiConverterTypeSyncServiceBuilder.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_syncservicebuilder_with_offline_mode(
        thisPtr,
        ref _status)
    )));
    }

    /// <summary>
    /// The span is lowered by its converter and passed in along with the builder handle.
    /// </summary>
    public SyncServiceBuilder WithParentSpan(Span span) {
            return this.CallWithPointer(thisPtr =>
            FfiConverterTypeSyncServiceBuilder.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_syncservicebuilder_with_parent_span(
        thisPtr,
            FfiConverterTypeSpan.INSTANCE.Lower(span),
        ref _status)
    )));
    }

    /// <summary>
    /// The string is lowered by FfiConverterString before the native call.
    /// </summary>
    public SyncServiceBuilder WithRoomListConnectionId(string connectionId) {
            return this.CallWithPointer(thisPtr =>
            FfiConverterTypeSyncServiceBuilder.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_syncservicebuilder_with_room_list_connection_id(
        thisPtr,
            FfiConverterString.INSTANCE.Lower(connectionId),
        ref _status)
    )));
    }

    /// <summary>
    /// The uint is lowered by FfiConverterUInt32; the C# side does not check its range.
    /// </summary>
    public SyncServiceBuilder WithRoomListTimelineLimit(uint limit) {
            return this.CallWithPointer(thisPtr =>
            FfiConverterTypeSyncServiceBuilder.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_syncservicebuilder_with_room_list_timeline_limit(
        thisPtr,
            FfiConverterUInt32.INSTANCE.Lower(limit),
        ref _status)
    )));
    }

    /// <summary>
    /// The bool is lowered by FfiConverterBoolean.
    /// </summary>
    public SyncServiceBuilder WithSharePos(bool enable) {
            return this.CallWithPointer(thisPtr =>
            FfiConverterTypeSyncServiceBuilder.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_syncservicebuilder_with_share_pos(
        thisPtr,
            FfiConverterBoolean.INSTANCE.Lower(enable),
        ref _status)
    )));
    }
}

/// <summary>
/// Same handle conversion as FfiConverterTypeSyncService: Lower hands out a cloned handle, and Lift
/// wraps one without cloning.
/// </summary>
internal class FfiConverterTypeSyncServiceBuilder: FfiConverter<SyncServiceBuilder, ulong> {
    public static FfiConverterTypeSyncServiceBuilder INSTANCE = new FfiConverterTypeSyncServiceBuilder();

    public override ulong Lower(SyncServiceBuilder value) {
        return value.CallWithPointer(thisPtr => thisPtr);
    }

    public override SyncServiceBuilder Lift(ulong value) {
        return new SyncServiceBuilder(value);
    }

    public override SyncServiceBuilder Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(SyncServiceBuilder value) {
        return 8;
    }

    public override void Write(SyncServiceBuilder value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }
}






internal interface ITaskHandle {
    void Cancel();
    bool IsFinished();
}

/// <summary>
/// Wraps the native task handle returned by SyncService.State, with the same counter-based lifetime
/// as the other two classes.
/// </summary>
internal class TaskHandle : ITaskHandle, IDisposable {
    protected ulong pointer;


    public TaskHandle(ulong pointer) {
        this.pointer = pointer;
    }

    ~TaskHandle() {
        Destroy();
    }

    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_taskhandle(pointer, ref status);
        });
    }


    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_taskhandle(pointer, ref status);
        });
    }

        /// <summary>
        /// Same single-use destroy flag and initial count of 1 as in SyncService.
        /// </summary>
        private int _wasDestroyed = 0;
        private long _callCounter = 1;

        public void Destroy()
        {
            // Only allow a single call to this method.
            if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
                // This decrement always matches the initial count of 1 given at creation time
                if (Interlocked.Decrement(ref _callCounter) == 0) {
                    FreeRustArcPtr();
                }
            }
        }

        public void Dispose()
        {
            Destroy();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Same compare-and-swap increment as in SyncService.
        /// </summary>
        private void IncrementCallCounter()
        {
            long initialCounter;
            long incrementedCounter;
            do {
                initialCounter = Interlocked.Read(ref _callCounter);
                if (initialCounter == 0) {
                    throw new System.ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
                }
                if (initialCounter == long.MaxValue) {
                    throw new System.OverflowException($"'{GetType().Name}' call counter would overflow");
                }
                incrementedCounter = initialCounter + 1;
            } while (Interlocked.CompareExchange(ref _callCounter, incrementedCounter, initialCounter) != initialCounter);
        }

        private void DecrementCallCounter()
        {
            if (Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }

        internal void CallWithPointer(Action<ulong> action)
        {
            this.IncrementCallCounter();
            try {
                action(this.CloneRustArcPtr());
            } finally {
                this.DecrementCallCounter();
            }
        }

        internal T CallWithPointer<T>(Func<ulong, T> func)
        {
            this.IncrementCallCounter();
            try {
                return func(this.CloneRustArcPtr());
            } finally {
                this.DecrementCallCounter();
            }
        }

    /// <summary>
    /// The native call returns no value to lift; failures surface only through the status that
    /// RustCall checks.
    /// </summary>
    public void Cancel() {
            this.CallWithPointer(thisPtr =>
_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_taskhandle_cancel(
        thisPtr,
        ref _status)
    )
    );
    }

    /// <summary>
    /// The native result is lifted by FfiConverterBoolean into a C# bool.
    /// </summary>
    public bool IsFinished() {
            return this.CallWithPointer(thisPtr =>
            FfiConverterBoolean.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_taskhandle_is_finished(
        thisPtr,
        ref _status)
    )));
    }
}

/// <summary>
/// Same handle conversion as the other two converters, with an 8-byte allocation size.
/// </summary>
internal class FfiConverterTypeTaskHandle: FfiConverter<TaskHandle, ulong> {
    public static FfiConverterTypeTaskHandle INSTANCE = new FfiConverterTypeTaskHandle();

    public override ulong Lower(TaskHandle value) {
        return value.CallWithPointer(thisPtr => thisPtr);
    }

    public override TaskHandle Lift(ulong value) {
        return new TaskHandle(value);
    }

    public override TaskHandle Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(TaskHandle value) {
        return 8;
    }

    public override void Write(TaskHandle value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }
}





}
