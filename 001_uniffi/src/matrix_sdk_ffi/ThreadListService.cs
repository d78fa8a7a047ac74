/*
 * Wraps two Rust-owned objects, a thread list service and a thread summary, as disposable C#
 * classes that forward each method across the FFI boundary and convert results back through
 * converter singletons. Each wrapper holds a raw pointer and a call counter that starts at 1 for
 * the wrapper's own reference. Every method enters through CallWithPointer, which raises the
 * counter, hands Rust a freshly cloned pointer and lowers the counter afterwards. Destroy, reached
 * from Dispose or the finalizer, drops the wrapper's own reference once, and whichever decrement
 * brings the counter to zero frees the Rust pointer. The paired converters turn wrappers into
 * 8-byte handles and turn handles back into new wrappers that own them.
 */
namespace uniffi.matrix_sdk_ffi {

    internal class ThreadListService : IThreadListService, System.IDisposable {
            /// <summary>
            /// Raw handle to the Rust object; this instance owns one reference to it and releases
            /// it through FreeRustArcPtr.
            /// </summary>
            protected ulong pointer;
            /// <summary>
            /// 0 until Destroy first runs, then 1; the compare-exchange in Destroy lets only one
            /// caller drop the owner's reference.
            /// </summary>
            private int _wasDestroyed = 0;
            /// <summary>
            /// Starts at 1 for the wrapper's own reference and gains 1 for each call in flight;
            /// reaching 0 means the pointer has been freed.
            /// </summary>
            private long _callCounter = 1;
            public ThreadListService(ulong pointer) {
                this.pointer = pointer;
            }
                
            /// <summary>
            /// The finalizer also goes through Destroy, so an undisposed wrapper still releases its
            /// Rust reference when collected.
            /// </summary>
            ~ThreadListService() {
                    Destroy();
            }
                
            protected void FreeRustArcPtr() {
                    _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_threadlistservice(pointer, ref status);
                    });
            }
            /// <summary>
            /// Returns a new handle for the same Rust object; callers pass this clone to Rust so
            /// the call consumes its own reference and leaves this wrapper's pointer intact.
            /// </summary>
            protected ulong CloneRustArcPtr() {
                    return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
                        return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_threadlistservice(pointer, ref status);
                    });
            }
            /// <summary>
            /// Example: counter 1, two calls in flight make it 3; Destroy drops it to 2 without
            /// freeing, the calls finish at 1 and then 0, and that last DecrementCallCounter frees
            /// the pointer.
            /// </summary>
            public void Destroy() {
                if (System.Threading.Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
                    if (System.Threading.Interlocked.Decrement(ref _callCounter) == 0) {
                        FreeRustArcPtr();
                    }
                }
            }

            public void Dispose() {
                Destroy();
                // Destroy has already run here, so the finalizer is skipped; _wasDestroyed would
                // make a second Destroy a no-op anyway.
                System.GC.SuppressFinalize(this);
            }

            /// <summary>
            /// Uses a compare-exchange loop instead of Interlocked.Increment so it can refuse to
            /// move the counter up from 0, which would revive a freed pointer; the loop retries
            /// when another thread changed the counter between the read and the swap.
            /// </summary>
            private void IncrementCallCounter() {
                long newCount;
                long prevCount;
                do {
                    prevCount = System.Threading.Interlocked.Read(ref _callCounter);
                    if (prevCount == 0) {
                        throw new System.ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
                    }
                    if (prevCount == System.Int64.MaxValue) {
                        throw new System.OverflowException($"'{GetType().Name}' call counter would overflow");
                    }
                    newCount = prevCount + 1;
                } while (System.Threading.Interlocked.CompareExchange(ref _callCounter, newCount, prevCount) != prevCount);
            }

            /// <summary>
            /// Shares the zero test with Destroy, so whichever of the two reaches 0 last performs
            /// the free, and it happens once.
            /// </summary>
            private void DecrementCallCounter() {
                if (System.Threading.Interlocked.Decrement(ref _callCounter) == 0) {
                    FreeRustArcPtr();
                }
            }

            /// <summary>
            /// Run a method that operates on a pointer managed by Rust.
            /// 
            /// This is used to pass `FFIObject` pointers to Rust. It does a few things:
            /// 
            /// The main thing it does it ensure that if we're currently in the middle of destroying the `FFIObject`,
            /// you'll see an `ObjectDisposedException` rather than passing a bad pointer to Rust and corrupting
            /// our memory.
            /// 
            /// Another thing it does is clone the `CloneRustArcPtr` before passing it to Rust. This ensures that
            /// that the Rust code always owns its `Arc` reference, which makes our life easier from a safety
            /// perspective.
            /// </summary>
            internal void CallWithPointer(System.Action<ulong> action) {
                // Raised before cloning so a concurrent Destroy cannot free the pointer between
                // the check and the clone.
                this.IncrementCallCounter();
                try {
                    action(CloneRustArcPtr());
                }
                finally {
                    // Runs even when the action or the clone throws, keeping the counter balanced.
                    this.DecrementCallCounter();
                }
            }
            internal T CallWithPointer<T>(System.Func<ulong, T> func) {
                this.IncrementCallCounter();
                try {
                    return func(CloneRustArcPtr());
                }
                finally {
                    this.DecrementCallCounter();
                }
            }
                /// <summary>
                /// Rust returns a serialized buffer that the sequence converter lifts into a
                /// ThreadListItem array; a Rust error status is turned into an exception by
                /// RustCall before lifting.
                /// </summary>
                public ThreadListItem[] Items() {
                    return this.CallWithPointer((thisPtr) => {
                        return FfiConverterSequenceTypeThreadListItem.INSTANCE.Lift(
                                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_threadlistservice_items(thisPtr,
                                ref _status))
                        );
                    });
                }

                /// <summary>
                /// CallWithPointer runs synchronously only to obtain the Rust future handle, so the
                /// counter is back down before the await begins; the three lambdas poll, complete
                /// and free that future.
                /// </summary>
                public async System.Threading.Tasks.Task Paginate() {
                    await _UniFFIAsync.UniffiRustCallAsync(
                        this.CallWithPointer((thisPtr) => {
                            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_threadlistservice_paginate(thisPtr
                                );
                        }),
                        (future, continuation, data) => { _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data); },
                        (future, ref status) => { _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status); },
                        (future) => { _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future); },
                        FfiConverterTypeClientError.INSTANCE);
                }

            public uniffi.matrix_sdk_ui.ThreadListPaginationState PaginationState() {
                    return this.CallWithPointer((thisPtr) => {
                        return FfiConverterTypeThreadListPaginationState.INSTANCE.Lift(
                                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_threadlistservice_pagination_state(thisPtr,
                                ref _status))
                        );
                    });
                }

                /// <summary>
                /// Same future pattern as Paginate, but errors go to NullCallStatusErrorHandler
                /// rather than a ClientError converter.
                /// </summary>
                public async System.Threading.Tasks.Task Reset() {
                    await _UniFFIAsync.UniffiRustCallAsync(
                        this.CallWithPointer((thisPtr) => {
                            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_threadlistservice_reset(thisPtr
                                );
                        }),
                        (future, continuation, data) => { _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data); },
                        (future, ref status) => { _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status); },
                        (future) => { _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future); },
                        NullCallStatusErrorHandler.INSTANCE);
                }

            /// <summary>
            /// The listener is lowered into an FFI value for Rust, and the returned handle is
            /// lifted into a new TaskHandle wrapper that the caller then owns.
            /// </summary>
            public TaskHandle SubscribeToItemsUpdates(ThreadListEntriesListener listener) {
                    return this.CallWithPointer((thisPtr) => {
                        return FfiConverterTypeTaskHandle.INSTANCE.Lift(
                                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_threadlistservice_subscribe_to_items_updates(thisPtr,
                                FfiConverterTypeThreadListEntriesListener.INSTANCE.Lower(listener), ref _status))
                        );
                    });
                }

            /// <summary>
            /// Same as SubscribeToItemsUpdates but with the pagination state listener and its own
            /// converter.
            /// </summary>
            public TaskHandle SubscribeToPaginationStateUpdates(ThreadListPaginationStateListener listener) {
                    return this.CallWithPointer((thisPtr) => {
                        return FfiConverterTypeTaskHandle.INSTANCE.Lift(
                                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_threadlistservice_subscribe_to_pagination_state_updates(thisPtr,
                                FfiConverterTypeThreadListPaginationStateListener.INSTANCE.Lower(listener), ref _status))
                        );
                    });
                }
            
    }

    
        /// <summary>
        /// Marshals ThreadListService wrappers as 64-bit pointer handles.
        /// </summary>
        internal class FfiConverterTypeThreadListService: FfiConverter<ThreadListService, ulong> {
            public override ulong Lower(ThreadListService value) {
                // Returns the cloned pointer from CallWithPointer, so the lowered value is a
                // separate reference for Rust to consume and the wrapper keeps its own.
                return value.CallWithPointer(thisPtr => thisPtr);

            }

            /// <summary>
            /// The new wrapper takes ownership of the incoming handle and frees it when destroyed.
            /// </summary>
            public override ThreadListService Lift(ulong value) {
                return new ThreadListService(value);
            }

            public override ThreadListService Read(BigEndianStream stream) {
                return Lift(stream.ReadULong());
            }

            public override int AllocationSize(ThreadListService value) {
                // A pointer is written as one 64-bit integer, always 8 bytes.
                return 8;
            }

            /// <summary>
            /// Writes the cloned handle from Lower in big-endian order, matching Read.
            /// </summary>
            public override void Write(ThreadListService value, BigEndianStream stream) {
                stream.WriteULong(Lower(value));
            }

            public static FfiConverterTypeThreadListService INSTANCE = new FfiConverterTypeThreadListService();
        }

        
    /// <summary>
    /// Same ownership and call counting scheme as ThreadListService, over a thread summary pointer
    /// with its own free and clone functions.
    /// </summary>
    internal class ThreadSummary : IThreadSummary, System.IDisposable {
            protected ulong pointer;
            private int _wasDestroyed = 0;
            private long _callCounter = 1;
            public ThreadSummary(ulong pointer) {
                this.pointer = pointer;
            }
                
            ~ThreadSummary() {
                    Destroy();
            }
                
            protected void FreeRustArcPtr() {
                    _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
                        _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_threadsummary(pointer, ref status);
                    });
            }
            protected ulong CloneRustArcPtr() {
                    return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
                        return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_threadsummary(pointer, ref status);
                    });
            }
            /// <summary>
            /// The owner's reference is dropped once; the pointer is freed here only when no call
            /// is in flight, otherwise by the last DecrementCallCounter.
            /// </summary>
            public void Destroy() {
                if (System.Threading.Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
                    if (System.Threading.Interlocked.Decrement(ref _callCounter) == 0) {
                        FreeRustArcPtr();
                    }
                }
            }

            public void Dispose() {
                Destroy();
                System.GC.SuppressFinalize(this);
            }

            /// <summary>
            /// Throws ObjectDisposedException once the counter is 0 and OverflowException at
            /// Int64.MaxValue, leaving the counter unchanged in both cases.
            /// </summary>
            private void IncrementCallCounter() {
                long newCount;
                long prevCount;
                do {
                    prevCount = System.Threading.Interlocked.Read(ref _callCounter);
                    if (prevCount == 0) {
                        throw new System.ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
                    }
                    if (prevCount == System.Int64.MaxValue) {
                        throw new System.OverflowException($"'{GetType().Name}' call counter would overflow");
                    }
                    newCount = prevCount + 1;
                } while (System.Threading.Interlocked.CompareExchange(ref _callCounter, newCount, prevCount) != prevCount);
            }

            private void DecrementCallCounter() {
                if (System.Threading.Interlocked.Decrement(ref _callCounter) == 0) {
                    FreeRustArcPtr();
                }
            }

            /// <summary>
            /// Run a method that operates on a pointer managed by Rust.
            /// 
            /// This is used to pass `FFIObject` pointers to Rust. It does a few things:
            /// 
            /// The main thing it does it ensure that if we're currently in the middle of destroying the `FFIObject`,
            /// you'll see an `ObjectDisposedException` rather than passing a bad pointer to Rust and corrupting
            /// our memory.
            /// 
            /// Another thing it does is clone the `CloneRustArcPtr` before passing it to Rust. This ensures that
            /// that the Rust code always owns its `Arc` reference, which makes our life easier from a safety
            /// perspective.
            /// </summary>
            internal void CallWithPointer(System.Action<ulong> action) {
                this.IncrementCallCounter();
                try {
                    action(CloneRustArcPtr());
                }
                finally {
                    this.DecrementCallCounter();
                }
            }
            /// <summary>
            /// Generic form used by every method here: Rust gets a clone, and the counter drops in
            /// finally even on exceptions.
            /// </summary>
            internal T CallWithPointer<T>(System.Func<ulong, T> func) {
                this.IncrementCallCounter();
                try {
                    return func(CloneRustArcPtr());
                }
                finally {
                    this.DecrementCallCounter();
                }
            }
                /// <summary>
                /// The result is lifted into an EmbeddedEventDetails value through its converter.
                /// </summary>
                public EmbeddedEventDetails LatestEvent() {
                    return this.CallWithPointer((thisPtr) => {
                        return FfiConverterTypeEmbeddedEventDetails.INSTANCE.Lift(
                                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_threadsummary_latest_event(thisPtr,
                                ref _status))
                        );
                    });
                }

            /// <summary>
            /// Rust returns the count as an unsigned 64-bit integer, lifted unchanged.
            /// </summary>
            public ulong NumReplies() {
                    return this.CallWithPointer((thisPtr) => {
                        return FfiConverterUInt64.INSTANCE.Lift(
                                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_threadsummary_num_replies(thisPtr,
                                ref _status))
                        );
                    });
                }
            
    }

    
        /// <summary>
        /// Marshals ThreadSummary wrappers as 8-byte pointer handles, like
        /// FfiConverterTypeThreadListService.
        /// </summary>
        internal class FfiConverterTypeThreadSummary: FfiConverter<ThreadSummary, ulong> {
            public override ulong Lower(ThreadSummary value) {
                // Produces a cloned reference for Rust; the wrapper's own pointer is not handed
                // over.
                return value.CallWithPointer(thisPtr => thisPtr);

            }

            /// <summary>
            /// Wraps a handle received from Rust; the new object owns it.
            /// </summary>
            public override ThreadSummary Lift(ulong value) {
                return new ThreadSummary(value);
            }

            /// <summary>
            /// Reads an 8-byte big-endian handle and lifts it into a new wrapper.
            /// </summary>
            public override ThreadSummary Read(BigEndianStream stream) {
                return Lift(stream.ReadULong());
            }

            public override int AllocationSize(ThreadSummary value) {
                return 8;
            }

            public override void Write(ThreadSummary value, BigEndianStream stream) {
                // Writes a cloned handle, so every write gives the reader its own reference.
                stream.WriteULong(Lower(value));
            }

            public static FfiConverterTypeThreadSummary INSTANCE = new FfiConverterTypeThreadSummary();
        }


}
