/*
 * Wraps two native objects, a widget driver and its handle, so their native methods can be called
 * from C#, and encodes three records to and from a big-endian stream. Each wrapper holds a native
 * pointer and a call counter that starts at 1. Every call adds one to the counter, passes a fresh
 * clone of the pointer to the native function, then subtracts one. Destroy removes the initial
 * count once, and whichever decrement brings the counter to zero frees the pointer. Record
 * converters write their fields in a fixed order that Read, Write and AllocationSize all follow.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using uniffi.matrix_sdk_ffi;

namespace uniffi.matrix_sdk_ffi{
    /// <summary>
    /// Owns one reference to a native widget driver through the stored pointer; all native access
    /// goes through CallWithPointer so the pointer cannot be freed while a call is using it.
    /// </summary>
    internal class WidgetDriver: IWidgetDriver, IDisposable {
        protected ulong pointer;
        /// <summary>
        /// Flag holding 0 or 1; it lets Destroy remove the initial count at most once, even when
        /// both Dispose and the finalizer run.
        /// </summary>
        private int _wasDestroyed = 0;
        /// <summary>
        /// Starts at 1 for the object's own reference, and each call in progress adds one. Once it
        /// reaches 0 the pointer has been freed and IncrementCallCounter throws for any later call.
        /// </summary>
        private long _callCounter = 1L;

        public WidgetDriver(ulong pointer) {
            this.pointer = pointer;
            
        }

        /// <summary>
        /// A wrapper that is never disposed still releases its reference here. If a call is still
        /// running, the counter stays above zero and that call frees the pointer when it finishes.
        /// </summary>
        ~WidgetDriver() {
            Destroy();
        }

        /// <summary>
        /// Releases this wrapper's reference to the native object; RustCall checks the returned
        /// call status.
        /// </summary>
        protected void FreeRustArcPtr() {
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_widgetdriver(pointer, ref status);
            });
        }

        /// <summary>
        /// Asks the native side for another reference to the same object; calls receive this clone
        /// rather than the stored pointer.
        /// </summary>
        protected ulong CloneRustArcPtr() {
            return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_widgetdriver(pointer, ref status);
            });
        }

        /// <summary>
        /// Only the first caller passes the exchange. With no calls in progress the counter goes 1
        /// to 0 and the pointer is freed at once. With two calls in progress it goes 3 to 2, and
        /// the last DecrementCallCounter frees it.
        /// </summary>
        public void Destroy() {
            if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
                if (Interlocked.Decrement(ref _callCounter) == 0) {
                    FreeRustArcPtr();
                }
            }
        }

        /// <summary>
        /// The reference is already dropped, so the finalizer would have nothing left to do.
        /// </summary>
        public void Dispose() {
            Destroy();
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Compare-exchange loop: if another thread changes the counter between the read and the
        /// exchange, the exchange fails and the loop reads again. It refuses at 0, which means
        /// already freed, and at long.MaxValue, where adding one would wrap.
        /// </summary>
        private void IncrementCallCounter() {
            long initialValue;
            do {
                initialValue = Interlocked.Read(ref _callCounter);
                if (initialValue == 0) {
                    throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
                }
                if (initialValue == long.MaxValue) {
                    throw new OverflowException($"'{GetType().Name}' call counter would overflow");
                }
            } while (Interlocked.CompareExchange(ref _callCounter, initialValue + 1L, initialValue) != initialValue);
        }
    
        /// <summary>
        /// Frees the pointer here when Destroy already ran and this was the last call in progress.
        /// </summary>
        private void DecrementCallCounter() {
            if (Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }

        /// <summary>
        /// The finally block lowers the counter even if the clone or the action throws; without it
        /// the count would never reach zero and the pointer would never be freed.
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
        /// Same bracket as above but returns the function's result; the counter is lowered before
        /// the caller receives the value.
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
        /// CallWithPointer only covers starting the native future and is released once the future
        /// handle comes back, so the await itself holds no count. The void poll, complete and free
        /// functions drive the future, and NullCallStatusErrorHandler handles error statuses.
        /// </summary>
        public async Task Run(Room room, WidgetCapabilitiesProvider capabilitiesProvider)
        {
            
             await _UniFFIAsync.UniffiRustCallAsync<UniffiException>(
                CallWithPointer(thisPtr => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_widgetdriver_run(
                    thisPtr, FfiConverterTypeRoom.INSTANCE.Lower(room), FfiConverterTypeWidgetCapabilitiesProvider.INSTANCE.Lower(capabilitiesProvider))),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        future => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        // Error FFI converter
        NullCallStatusErrorHandler.INSTANCE
    );
        }

        

        
    }

    /// <summary>
    /// Lower hands out a cloned pointer for a live wrapper; Lift wraps a raw pointer in a new
    /// wrapper that takes ownership of it.
    /// </summary>
    internal class FfiConverterTypeWidgetDriver: FfiConverter<WidgetDriver, ulong> {
        public static FfiConverterTypeWidgetDriver INSTANCE = new FfiConverterTypeWidgetDriver();

        public override ulong Lower(WidgetDriver value) {
            // Goes through CallWithPointer, so lowering a destroyed wrapper throws
            // ObjectDisposedException; the value returned is the clone.
            return value.CallWithPointer(thisPtr => thisPtr);
        }

        public override WidgetDriver Lift(ulong value) {
            return new WidgetDriver(value);
        }

        public override WidgetDriver Read(BigEndianStream stream) {
            return Lift(stream.ReadULong());
        }

        /// <summary>
        /// A pointer is stored as one unsigned 64-bit value.
        /// </summary>
        public override int AllocationSize(WidgetDriver value) {
            return 8;
        }

        /// <summary>
        /// Writes the cloned pointer, so each write hands out another native reference.
        /// </summary>
        public override void Write(WidgetDriver value, BigEndianStream stream) {
            stream.WriteULong(Lower(value));
        }
    }
    /// <summary>
    /// Same lifetime scheme as WidgetDriver, using the native clone and free functions for the
    /// handle.
    /// </summary>
    internal class WidgetDriverHandle: IWidgetDriverHandle, IDisposable {
        protected ulong pointer;
        private int _wasDestroyed = 0;
        private long _callCounter = 1L;

        public WidgetDriverHandle(ulong pointer) {
            this.pointer = pointer;
            
        }

        ~WidgetDriverHandle() {
            Destroy();
        }

        protected void FreeRustArcPtr() {
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_widgetdriverhandle(pointer, ref status);
            });
        }

        protected ulong CloneRustArcPtr() {
            return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_widgetdriverhandle(pointer, ref status);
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
            long initialValue;
            do {
                initialValue = Interlocked.Read(ref _callCounter);
                if (initialValue == 0) {
                    throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
                }
                if (initialValue == long.MaxValue) {
                    throw new OverflowException($"'{GetType().Name}' call counter would overflow");
                }
            } while (Interlocked.CompareExchange(ref _callCounter, initialValue + 1L, initialValue) != initialValue);
        }
    
        private void DecrementCallCounter() {
            if (Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }

        internal void CallWithPointer(Action<ulong> action) {
            IncrementCallCounter();
            try {
                action(CloneRustArcPtr());
            } finally {
                DecrementCallCounter();
            }
        }

        internal T CallWithPointer<T>(Func<ulong, T> func) {
            IncrementCallCounter();
            try {
                return func(CloneRustArcPtr());
            } finally {
                DecrementCallCounter();
            }
        }
        
        /// <summary>
        /// The native future completes with a RustBuffer that is lifted as an optional string, so
        /// the result can be null.
        /// </summary>
        public async Task<string?>Recv()
        {
            
            return await _UniFFIAsync.UniffiRustCallAsync<string?, RustBuffer, UniffiException>(
                CallWithPointer(thisPtr => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_widgetdriverhandle_recv(
                    thisPtr)),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        future => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        result => { return FfiConverterOptionalString.INSTANCE.Lift(result); },
        // Error FFI converter
        NullCallStatusErrorHandler.INSTANCE
    );
        }

        /// <summary>
        /// Synchronous call: the message is lowered to a native string and the native result is
        /// lifted to a bool, while the call counter is held for the whole call.
        /// </summary>
        public bool Send(string msg) {
        return CallWithPointer(
        thisPtr => 
        {
            var _retval = _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_widgetdriverhandle_send(
                    thisPtr, FfiConverterString.INSTANCE.Lower(msg), ref _status));
            return FfiConverterBoolean.INSTANCE.Lift(_retval);
        }
        );
        }
        
    }

    /// <summary>
    /// Same pointer conversion as FfiConverterTypeWidgetDriver, for handles.
    /// </summary>
    internal class FfiConverterTypeWidgetDriverHandle: FfiConverter<WidgetDriverHandle, ulong> {
        public static FfiConverterTypeWidgetDriverHandle INSTANCE = new FfiConverterTypeWidgetDriverHandle();

        public override ulong Lower(WidgetDriverHandle value) {
            return value.CallWithPointer(thisPtr => thisPtr);
        }

        public override WidgetDriverHandle Lift(ulong value) {
            return new WidgetDriverHandle(value);
        }

        public override WidgetDriverHandle Read(BigEndianStream stream) {
            return Lift(stream.ReadULong());
        }

        public override int AllocationSize(WidgetDriverHandle value) {
            return 8;
        }

        public override void Write(WidgetDriverHandle value, BigEndianStream stream) {
            stream.WriteULong(Lower(value));
        }
    }
    /// <summary>
    /// Pair of unsigned 64-bit values, Current and Total.
    /// </summary>
    internal record AbstractProgress (
        ulong Current, 
        ulong Total
        ) {
        }

    internal class FfiConverterTypeAbstractProgress : FfiConverterRustBuffer<AbstractProgress> {
        public static FfiConverterTypeAbstractProgress INSTANCE = new FfiConverterTypeAbstractProgress();

        /// <summary>
        /// Reads Current, then Total; Write uses the same order.
        /// </summary>
        public override AbstractProgress Read(BigEndianStream stream) {
            return new AbstractProgress(
                FfiConverterUInt64.INSTANCE.Read(stream),
                FfiConverterUInt64.INSTANCE.Read(stream)
                );
        }

        /// <summary>
        /// Sums the sizes of the fields so the buffer can be sized before writing.
        /// </summary>
        public override int AllocationSize(AbstractProgress value) {
            return (
                FfiConverterUInt64.INSTANCE.AllocationSize(value.Current) +
                FfiConverterUInt64.INSTANCE.AllocationSize(value.Total)
            );
        }

        public override void Write(AbstractProgress value, BigEndianStream stream) {
            FfiConverterUInt64.INSTANCE.Write(value.Current, stream);
            FfiConverterUInt64.INSTANCE.Write(value.Total, stream);
        }
    }
    /// <summary>
    /// All three fields are nullable and are encoded through optional converters.
    /// </summary>
    internal record AudioInfo (
        TimeSpan? Duration, 
        ulong? Size, 
        string? Mimetype
        ) {
        }

    internal class FfiConverterTypeAudioInfo : FfiConverterRustBuffer<AudioInfo> {
        public static FfiConverterTypeAudioInfo INSTANCE = new FfiConverterTypeAudioInfo();

        /// <summary>
        /// Field order Duration, Size, Mimetype must match Write and AllocationSize.
        /// </summary>
        public override AudioInfo Read(BigEndianStream stream) {
            return new AudioInfo(
                FfiConverterOptionalDuration.INSTANCE.Read(stream),
                FfiConverterOptionalUInt64.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream)
                );
        }

        public override int AllocationSize(AudioInfo value) {
            return (
                FfiConverterOptionalDuration.INSTANCE.AllocationSize(value.Duration) +
                FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.Size) +
                FfiConverterOptionalString.INSTANCE.AllocationSize(value.Mimetype)
            );
        }

        public override void Write(AudioInfo value, BigEndianStream stream) {
            FfiConverterOptionalDuration.INSTANCE.Write(value.Duration, stream);
            FfiConverterOptionalUInt64.INSTANCE.Write(value.Size, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.Mimetype, stream);
        }
    }
    /// <summary>
    /// Only Filename and Source are required. Dispose hands every field to
    /// FFIObjectUtil.DisposeAll, including null ones.
    /// </summary>
    internal record AudioMessageContent (
        string Filename, 
        string? Caption, 
        FormattedBody? FormattedCaption, 
        MediaSource Source, 
        AudioInfo? Info, 
        UnstableAudioDetailsContent? Audio, 
        UnstableVoiceContent? Voice
        ): IDisposable {
            public void Dispose() {
                FFIObjectUtil.DisposeAll(
                    Filename,
                    Caption,
                    FormattedCaption,
                    Source,
                    Info,
                    Audio,
                    Voice
                );
            }
        }

    internal class FfiConverterTypeAudioMessageContent : FfiConverterRustBuffer<AudioMessageContent> {
        public static FfiConverterTypeAudioMessageContent INSTANCE = new FfiConverterTypeAudioMessageContent();

        /// <summary>
        /// Reads the seven fields in declaration order; a change here must be matched in Write and
        /// AllocationSize, or the stream will be misread.
        /// </summary>
        public override AudioMessageContent Read(BigEndianStream stream) {
            return new AudioMessageContent(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterOptionalTypeFormattedBody.INSTANCE.Read(stream),
                FfiConverterTypeMediaSource.INSTANCE.Read(stream),
                FfiConverterOptionalTypeAudioInfo.INSTANCE.Read(stream),
                FfiConverterOptionalTypeUnstableAudioDetailsContent.INSTANCE.Read(stream),
                FfiConverterOptionalTypeUnstableVoiceContent.INSTANCE.Read(stream)
                );
        }

        /// <summary>
        /// Sums the per-field sizes in the same order as Write, so the whole record's buffer is
        /// sized in one pass.
        /// </summary>
        public override int AllocationSize(AudioMessageContent value) {
            return (
                FfiConverterString.INSTANCE.AllocationSize(value.Filename) +
                FfiConverterOptionalString.INSTANCE.AllocationSize(value.Caption) +
                FfiConverterOptionalTypeFormattedBody.INSTANCE.AllocationSize(value.FormattedCaption) +
                FfiConverterTypeMediaSource.INSTANCE.AllocationSize(value.Source) +
                FfiConverterOptionalTypeAudioInfo.INSTANCE.AllocationSize(value.Info) +
                FfiConverterOptionalTypeUnstableAudioDetailsContent.INSTANCE.AllocationSize(value.Audio) +
                FfiConverterOptionalTypeUnstableVoiceContent.INSTANCE.AllocationSize(value.Voice)
            );
        }

        /// <summary>
        /// Writes the fields in the same order that Read consumes them.
        /// </summary>
        public override void Write(AudioMessageContent value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.Filename, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.Caption, stream);
            FfiConverterOptionalTypeFormattedBody.INSTANCE.Write(value.FormattedCaption, stream);
            FfiConverterTypeMediaSource.INSTANCE.Write(value.Source, stream);
            FfiConverterOptionalTypeAudioInfo.INSTANCE.Write(value.Info, stream);
            FfiConverterOptionalTypeUnstableAudioDetailsContent.INSTANCE.Write(value.Audio, stream);
            FfiConverterOptionalTypeUnstableVoiceContent.INSTANCE.Write(value.Voice, stream);
        }
    }
}
