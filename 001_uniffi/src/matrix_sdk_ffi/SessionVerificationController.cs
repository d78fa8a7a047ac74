/*
 * Wraps native handles for a session verification controller and for single verification emojis,
 * so C# code can call into the native library and free the native objects when done. Each wrapper
 * keeps a raw handle plus a call counter that starts at one for the wrapper itself. Every call
 * raises the counter, clones the handle for the native call, then lowers the counter. Destroy
 * removes the wrapper's own unit, and the native object is freed only when the counter reaches
 * zero. The converter classes move these wrappers across the boundary as 8-byte handles, wrapping
 * incoming handles and lowering outgoing ones through the same counted path.
 */
namespace uniffi.matrix_sdk_ffi {
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Runtime.CompilerServices;

        /// <summary>
        /// A controller that facilitates performing session verifications. The
        /// verification could either be:
        ///
        ///  - Interactively verifying the current session
        ///  - Interactively verifying another logged in session
        ///  - Interactively verifying a user / device (not implemented yet)
        /// </summary>
        /// <remarks>
        /// <para data-diffable="true">A controller that facilitates performing session verifications. The
        /// verification could either be:</para>
        /// <para data-diffable="true">- Interactively verifying the current session
        /// - Interactively verifying another logged in session
        /// - Interactively verifying a user / device (not implemented yet)</para>
        /// </remarks>
    internal class SessionVerificationController: ISessionVerificationController, IDisposable {
        /// <summary>
        /// Raw native handle owned by this wrapper; it is released through FreeRustArcPtr, while
        /// native method calls receive clones made by CloneRustArcPtr.
        /// </summary>
        protected ulong pointer;
        /// <summary>
        /// Set from 0 to 1 by the first Destroy, so repeated Destroy calls from Dispose and the
        /// finalizer remove the wrapper's own count unit only once.
        /// </summary>
        int _wasDestroyed = 0;
        /// <summary>
        /// Starts at 1 for the wrapper's own reference, and each in-flight call adds one. For
        /// example, one running call makes it 2; Destroy then drops it to 1 without freeing, and
        /// the call's end drops it to 0, which frees the handle.
        /// </summary>
        long _callCounter = 1;

        ///<summary>
        /// Default constructor used for normal object construction
        ///</summary>
        ///<param name="pointer">
        /// A reference to the Rust native connection to this component
        ///</param>
        ///<remarks>
        /// The caller is responsible for calling <see cref="Destroy"/> manually when finished
        ///</remarks>
        public SessionVerificationController(ulong pointer)
        {
            this.pointer = pointer;
        }

        /// <summary>
        /// Finalizer fallback for wrappers never disposed; the _wasDestroyed guard keeps it from
        /// double-freeing after Dispose.
        /// </summary>
        ~SessionVerificationController()
        {
            Destroy();
        }

        /// <summary>
        /// Releases the stored handle itself, not a clone; it is reached only when _callCounter
        /// hits zero.
        /// </summary>
        protected void FreeRustArcPtr() {
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
            {
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_sessionverificationcontroller(
                    pointer, ref status);
            });
        }
        /// <summary>
        /// Asks the native side for another handle to the same object, so each native call gets its
        /// own handle rather than the stored one.
        /// </summary>
        protected ulong CloneRustArcPtr() {
            return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
            {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_sessionverificationcontroller(
                pointer, ref status);
            });
        }
        public void Destroy()
        {
            // Only the first caller wins this exchange; later calls fall through and leave the
            // counter alone.
            if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
                // Frees at once only if no call is running; otherwise the last
                // DecrementCallCounter does the free.
                if (Interlocked.Decrement(ref _callCounter) == 0) {
                    FreeRustArcPtr();
                }
            }
        }

        /// <summary>
        /// After Destroy has run, the finalizer would have nothing left to do, so finalization is
        /// suppressed.
        /// </summary>
        public void Dispose() {
            Destroy();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Uses a compare-and-swap retry loop, so a concurrent Destroy cannot slip between the
        /// check and the increment.
        /// </summary>
        private void IncrementCallCounter() {
            long count;
            do {
                count = Interlocked.Read(ref _callCounter);
                // A count of zero means the handle has already been freed, so no new call may
                // start.
                if (count == 0) {
                    throw new ObjectDisposedException($"'{this.GetType().Name}' object has already been destroyed");
                }
                // Stops the increment at the largest long so the counter cannot wrap around to a
                // negative value.
                if (count == long.MaxValue) {
                    throw new OverflowException($"'{this.GetType().Name}' call counter would overflow");
                }
            } while (Interlocked.CompareExchange(ref _callCounter, count + 1, count) != count);
        }

        /// <summary>
        /// Pairs with IncrementCallCounter; if Destroy ran during the call, this is the step that
        /// frees the handle.
        /// </summary>
        private void DecrementCallCounter() {
            if (Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }

        /// <summary>
        /// Holds a count unit across the action so the stored handle cannot be freed while it is
        /// cloned and used.
        /// </summary>
        internal void CallWithPointer(Action<ulong> action) {
            IncrementCallCounter();
            try {
                action.Invoke(CloneRustArcPtr());
            } finally {
                // Runs even when the action throws, so a failed call cannot leave a count unit
                // behind and block the free forever.
                DecrementCallCounter();
            }
        }

        /// <summary>
        /// Same counted flow as the Action overload, but it returns the callback's result; the
        /// converters' Lower uses this to return the cloned handle itself.
        /// </summary>
        internal T CallWithPointer<T>(Func<ulong, T> func) {
            IncrementCallCounter();
            try {
                return func.Invoke(CloneRustArcPtr());
            } finally {
                DecrementCallCounter();
            }
        }



        /// <summary>
        /// The counted section ends when the native method returns a future handle, before that
        /// future is awaited; the awaiting is done by UniffiRustCallAsync.
        /// </summary>
        public async Task AcceptVerificationRequest()
        {
            // The poll, complete and free callbacks passed here are the variants for futures with
            // no return value; failures are turned into ClientException by the ClientError
            // converter.
            await _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(
                    (thisPtr) =>
                    {
                        return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_sessionverificationcontroller_accept_verification_request(
                            thisPtr);
                        }

                ),
                (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
                (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
                (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
                FfiConverterTypeClientError.INSTANCE
            );
        }


        /// <summary>
        /// Takes the same async route as AcceptVerificationRequest, with two string arguments
        /// added.
        /// </summary>
        public async Task AcknowledgeVerificationRequest(string senderId, string flowId)
        {
            await _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(
                    (thisPtr) =>
                    {
                        // Both strings are lowered to the native string form in argument order,
                        // sender first and flow second.
                        return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_sessionverificationcontroller_acknowledge_verification_request(
                            thisPtr,
                            FfiConverterString.INSTANCE.Lower(senderId),FfiConverterString.INSTANCE.Lower(flowId));
                        }

                ),
                (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
                (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
                (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
                FfiConverterTypeClientError.INSTANCE
            );
        }


        /// <summary>
        /// Follows the same pattern: the native call returns a future, which is then awaited
        /// through the void-future callbacks.
        /// </summary>
        public async Task ApproveVerification()
        {
            await _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(
                    (thisPtr) =>
                    {
                        return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_sessionverificationcontroller_approve_verification(
                            thisPtr);
                        }

                ),
                (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
                (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
                (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
                FfiConverterTypeClientError.INSTANCE
            );
        }


        /// <summary>
        /// Follows the same pattern; a native failure surfaces as ClientException when the task is
        /// awaited.
        /// </summary>
        public async Task CancelVerification()
        {
            await _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(
                    (thisPtr) =>
                    {
                        return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_sessionverificationcontroller_cancel_verification(
                            thisPtr);
                        }

                ),
                (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
                (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
                (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
                FfiConverterTypeClientError.INSTANCE
            );
        }


        /// <summary>
        /// Follows the same async pattern as the other verification steps, with no arguments
        /// besides the handle.
        /// </summary>
        public async Task DeclineVerification()
        {
            await _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(
                    (thisPtr) =>
                    {
                        return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_sessionverificationcontroller_decline_verification(
                            thisPtr);
                        }

                ),
                (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
                (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
                (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
                FfiConverterTypeClientError.INSTANCE
            );
        }


        /// <summary>
        /// Follows the same async pattern, with no arguments besides the handle.
        /// </summary>
        public async Task RequestDeviceVerification()
        {
            await _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(
                    (thisPtr) =>
                    {
                        return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_sessionverificationcontroller_request_device_verification(
                            thisPtr);
                        }

                ),
                (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
                (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
                (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
                FfiConverterTypeClientError.INSTANCE
            );
        }


        /// <summary>
        /// Differs from RequestDeviceVerification only in lowering one user id string as an extra
        /// argument.
        /// </summary>
        public async Task RequestUserVerification(string userId)
        {
            await _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(
                    (thisPtr) =>
                    {
                        return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_sessionverificationcontroller_request_user_verification(
                            thisPtr,
                            FfiConverterString.INSTANCE.Lower(userId));
                        }

                ),
                (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
                (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
                (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
                FfiConverterTypeClientError.INSTANCE
            );
        }


        /// <summary>
        /// Synchronous, unlike the other controller methods; a null delegate is allowed and is
        /// encoded by the optional converter.
        /// </summary>
        public void SetDelegate(SessionVerificationControllerDelegate? @delegate)
        {
            CallWithPointer(thisPtr =>
            {
                // RustCall checks the returned status, so a native error is raised here in the
                // caller's thread instead of through a task.
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_sessionverificationcontroller_set_delegate(thisPtr, FfiConverterOptionalTypeSessionVerificationControllerDelegate.INSTANCE.Lower(@delegate)
                , ref _status)
                );
            });
        }


        /// <summary>
        /// Same async route as the other controller methods.
        /// </summary>
        public async Task StartSasVerification()
        {
            await _UniFFIAsync.UniffiRustCallAsync<ClientException>(
                    CallWithPointer(
                    (thisPtr) =>
                    {
                        return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_sessionverificationcontroller_start_sas_verification(
                            thisPtr);
                        }

                ),
                (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
                (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
                (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
                FfiConverterTypeClientError.INSTANCE
            );
        }


    }

    /// <summary>
    /// Passes controllers across the native boundary as 64-bit handles.
    /// </summary>
    internal class FfiConverterTypeSessionVerificationController: FfiConverter<SessionVerificationController, ulong> {
        /// <summary>
        /// Shared stateless instance used wherever this type is converted.
        /// </summary>
        public static FfiConverterTypeSessionVerificationController INSTANCE = new FfiConverterTypeSessionVerificationController();

        /// <summary>
        /// Returns a fresh clone made inside CallWithPointer, so the wrapper keeps its own handle
        /// and its count unit is released once the clone is made.
        /// </summary>
        public override ulong Lower(SessionVerificationController value)
        {
            return value.CallWithPointer(thisPtr => thisPtr);
        }

        /// <summary>
        /// Wraps the handle without cloning it; the new wrapper owns it and frees it on Destroy.
        /// </summary>
        public override SessionVerificationController Lift(ulong value)
        {
            return new SessionVerificationController(value);
        }

        /// <summary>
        /// Reads the handle as a big-endian 8-byte value, then wraps it like Lift.
        /// </summary>
        public override SessionVerificationController Read(BigEndianStream stream)
        {
            return Lift(stream.ReadULong());
        }

        /// <summary>
        /// A handle always takes 8 bytes, the size of a ulong, whatever the value.
        /// </summary>
        public override int AllocationSize(SessionVerificationController value)
        {
            return 8;
        }

        /// <summary>
        /// Lowers first, so the written handle is a clone and not the wrapper's stored one.
        /// </summary>
        public override void Write(SessionVerificationController value, BigEndianStream stream)
        {
            stream.WriteULong(Lower(value));
        }
    }

        /// <summary>
        /// Emoji representation of the short authentication string. The result of
        /// the SAS verification. Produced by both devices involved in an interactive
        /// verification flow.
        ///
        /// One side shows the emojis, if they match on both devices the verification
        /// has been successful.
        /// </summary>
        /// <remarks>
        /// <para data-diffable="true">Emoji representation of the short authentication string. The result of
        /// the SAS verification. Produced by both devices involved in an interactive
        /// verification flow.</para>
        /// <para data-diffable="true">One side shows the emojis, if they match on both devices the verification
        /// has been successful.</para>
        /// </remarks>
    internal class SessionVerificationEmoji: ISessionVerificationEmoji, IDisposable {
        /// <summary>
        /// Same ownership scheme as the controller: the raw handle is freed when the counter drops
        /// to zero.
        /// </summary>
        protected ulong pointer;
        int _wasDestroyed = 0;
        long _callCounter = 1;

        ///<summary>
        /// Default constructor used for normal object construction
        ///</summary>
        ///<param name="pointer">
        /// A reference to the Rust native connection to this component
        ///</param>
        ///<remarks>
        /// The caller is responsible for calling <see cref="Destroy"/> manually when finished
        ///</remarks>
        public SessionVerificationEmoji(ulong pointer)
        {
            this.pointer = pointer;
        }

        /// <summary>
        /// Finalizer fallback, made harmless after Dispose by the _wasDestroyed guard.
        /// </summary>
        ~SessionVerificationEmoji()
        {
            Destroy();
        }

        protected void FreeRustArcPtr() {
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
            {
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_sessionverificationemoji(
                    pointer, ref status);
            });
        }
        protected ulong CloneRustArcPtr() {
            return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
            {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_sessionverificationemoji(
                pointer, ref status);
            });
        }
        /// <summary>
        /// Same single-use guard as the controller; the handle is freed here only if no Description
        /// or Symbol call is in flight.
        /// </summary>
        public void Destroy()
        {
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

        /// <summary>
        /// Same compare-and-swap loop as the controller's, refusing new calls after the free and
        /// stopping the counter before it overflows.
        /// </summary>
        private void IncrementCallCounter() {
            long count;
            do {
                count = Interlocked.Read(ref _callCounter);
                if (count == 0) {
                    throw new ObjectDisposedException($"'{this.GetType().Name}' object has already been destroyed");
                }
                if (count == long.MaxValue) {
                    throw new OverflowException($"'{this.GetType().Name}' call counter would overflow");
                }
            } while (Interlocked.CompareExchange(ref _callCounter, count + 1, count) != count);
        }

        private void DecrementCallCounter() {
            if (Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }

        /// <summary>
        /// Keeps the emoji's handle alive for the length of one synchronous native call.
        /// </summary>
        internal void CallWithPointer(Action<ulong> action) {
            IncrementCallCounter();
            try {
                action.Invoke(CloneRustArcPtr());
            } finally {
                DecrementCallCounter();
            }
        }

        internal T CallWithPointer<T>(Func<ulong, T> func) {
            IncrementCallCounter();
            try {
                return func.Invoke(CloneRustArcPtr());
            } finally {
                DecrementCallCounter();
            }
        }



        /// <summary>
        /// A string representation of this emoji.
        /// </summary>
        public  string Description() {
            // Synchronous: RustCall checks the status, and the returned native string is lifted
            // into a C# string inside the counted section.
            return CallWithPointer(thisPtr =>
            {
                return  FfiConverterString.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_sessionverificationemoji_description(thisPtr
                , ref _status)
));
            });
        }


        /// <summary>
        /// A single emoji.
        /// </summary>
        public  string Symbol() {
            // Same route as Description, calling the native symbol accessor instead.
            return CallWithPointer(thisPtr =>
            {
                return  FfiConverterString.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_sessionverificationemoji_symbol(thisPtr
                , ref _status)
));
            });
        }


    }

    /// <summary>
    /// Mirrors the controller converter: emojis cross the boundary as 8-byte handles.
    /// </summary>
    internal class FfiConverterTypeSessionVerificationEmoji: FfiConverter<SessionVerificationEmoji, ulong> {
        public static FfiConverterTypeSessionVerificationEmoji INSTANCE = new FfiConverterTypeSessionVerificationEmoji();

        /// <summary>
        /// Hands out a cloned handle through the counted path, so it throws ObjectDisposedException
        /// once the emoji has been freed.
        /// </summary>
        public override ulong Lower(SessionVerificationEmoji value)
        {
            return value.CallWithPointer(thisPtr => thisPtr);
        }

        /// <summary>
        /// The new wrapper takes ownership of the incoming handle without cloning it.
        /// </summary>
        public override SessionVerificationEmoji Lift(ulong value)
        {
            return new SessionVerificationEmoji(value);
        }

        public override SessionVerificationEmoji Read(BigEndianStream stream)
        {
            return Lift(stream.ReadULong());
        }

        public override int AllocationSize(SessionVerificationEmoji value)
        {
            // Fixed 8 bytes, one big-endian ulong handle, matching what Write emits and Read
            // consumes.
            return 8;
        }

        public override void Write(SessionVerificationEmoji value, BigEndianStream stream)
        {
            stream.WriteULong(Lower(value));
        }
    }
}
