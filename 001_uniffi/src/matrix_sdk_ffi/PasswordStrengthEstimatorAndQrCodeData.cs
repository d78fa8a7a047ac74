/*
 * Wraps pointers to native objects (a password strength estimator and QR code data) in disposable
 * C# objects, with converters that carry these handles across the native boundary. Each wrapper
 * keeps a call counter that starts at 1 for its own ownership. Every method call raises the
 * counter, passes a cloned native pointer to the native function, and lowers the counter in a
 * finally block. The wrapper's pointer is freed when the counter reaches zero, so freeing waits
 * until Destroy has run and no call is in flight. Converters lower a wrapper to a pointer obtained
 * through CallWithPointer, lift a pointer into a new wrapper, and read or write it as an 8-byte
 * value.
 */
using System;
using System.Threading;

namespace uniffi.matrix_sdk_ffi {
    /// <summary>
    /// Lower returns whatever pointer NotificationSettings.CallWithPointer hands to the lambda, and
    /// Lift wraps a received pointer in a new NotificationSettings.
    /// </summary>
    internal class FfiConverterTypeNotificationSettings: FfiConverter<NotificationSettings, ulong> {
        public static FfiConverterTypeNotificationSettings INSTANCE = new FfiConverterTypeNotificationSettings();

        public override ulong Lower(NotificationSettings value) {
            return value.CallWithPointer<ulong>((thisPtr) => {
                return thisPtr;
            });
        }

        public override NotificationSettings Lift(ulong value) {
            return new NotificationSettings(value);
        }

        public override NotificationSettings Read(BigEndianStream stream) {
            return Lift(stream.ReadULong());
        }

        public override int AllocationSize(NotificationSettings value) {
            // The handle is a ulong, so it always takes 8 bytes in the stream.
            return 8;
        }

        public override void Write(NotificationSettings value, BigEndianStream stream) {
            stream.WriteULong(Lower(value));
        }
    }
    /// <summary>
    /// Each instance holds one native pointer. It stays usable until Destroy or Dispose runs; after
    /// that, a call only succeeds while an earlier call still holds the counter above zero.
    /// </summary>
    internal class PasswordStrengthEstimator: IPasswordStrengthEstimator, IDisposable {
        protected ulong pointer;
        /// <summary>
        /// Set from 0 to 1 exactly once, so Destroy gives up the wrapper's own count at most one
        /// time.
        /// </summary>
        private int _wasDestroyed;
        /// <summary>
        /// Starts at 1 for the wrapper's own ownership and is raised by 1 for each in-flight call.
        /// The pointer is freed when it reaches 0.
        /// </summary>
        private long _callCounter = 1;

        public PasswordStrengthEstimator(ulong pointer) {
            this.pointer = pointer;
        }

        /// <summary>
        /// Lets an undisposed wrapper still release its count when collected. Dispose suppresses
        /// this, so the two paths do not both run Destroy.
        /// </summary>
        ~PasswordStrengthEstimator() {
            Destroy();
        }

        protected void FreeRustArcPtr() {
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_passwordstrengthestimator(pointer, ref status);
            });
        }

        /// <summary>
        /// The clone, not the stored pointer, is what CallWithPointer hands to native methods.
        /// </summary>
        protected ulong CloneRustArcPtr() {
            return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_passwordstrengthestimator(pointer, ref status);
            });
        }

        public void Destroy() {
            // The compare-exchange lets only the first caller through. Example: with no call
            // running the counter goes from 1 to 0 and the pointer is freed at once. With one call
            // running it goes from 2 to 1, and that call's DecrementCallCounter later frees it.
            if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
                if (Interlocked.Decrement(ref _callCounter) == 0) {
                    FreeRustArcPtr ();
                }
            }
        }

        public void Dispose() {
            Destroy();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A plain increment could revive a counter that already hit 0, so this loop checks the
        /// value before raising it.
        /// </summary>
        private void IncrementCallCounter() {
            long _prev;
            do {
                // Another thread may change the counter between this read and the compare-exchange
                // below; the loop then retries with the fresh value.
                _prev = Interlocked.Read(ref _callCounter);
                if (_prev == 0) {
                    throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
                }
                // Refusing at long.MaxValue keeps the increment from wrapping to a negative count.
                if (_prev == long.MaxValue) {
                    throw new OverflowException($"'{GetType().Name}' call counter would overflow");
                }
            } while(Interlocked.CompareExchange(ref _callCounter, _prev + 1, _prev) != _prev);
        }

        private void DecrementCallCounter() {
            if (Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr ();
            }
        }

        internal void CallWithPointer(Action<ulong> action) {
            IncrementCallCounter();
            try {
                // The finally block balances the increment even when the native call or the lambda
                // throws, so a failing call cannot keep the object alive for good.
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
        /// The password is lowered as a string and userInputs as a string sequence. The native
        /// result is lifted into a PasswordStrengthEstimate.
        /// </summary>
        public PasswordStrengthEstimate Estimate(String password, String[] userInputs) {
            return this.CallWithPointer<PasswordStrengthEstimate>((thisPtr) => {
                return FfiConverterTypePasswordStrengthEstimate.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_passwordstrengthestimator_estimate(
                    thisPtr, 
                        FfiConverterString.INSTANCE.Lower(password),
                        FfiConverterSequenceString.INSTANCE.Lower(userInputs),
                    ref _status)
                    ));
            });
        }
        public PasswordStrengthThresholds Thresholds() {
            return this.CallWithPointer<PasswordStrengthThresholds>((thisPtr) => {
                return FfiConverterTypePasswordStrengthThresholds.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_passwordstrengthestimator_thresholds(
                    thisPtr, 
                    ref _status)
                    ));
            });
        }
        /// <summary>
        /// The pointer returned by the native constructor becomes the wrapper's own pointer, with
        /// the counter at 1.
        /// </summary>
        public static PasswordStrengthEstimator WithModernDefaults2025() {
            return new PasswordStrengthEstimator(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_constructor_passwordstrengthestimator_with_modern_defaults2025(ref _status)
            ));
        }
        public static PasswordStrengthEstimator WithZxcvbnDefaults() {
            return new PasswordStrengthEstimator(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_constructor_passwordstrengthestimator_with_zxcvbn_defaults(ref _status)
            ));
        }
    }

    /// <summary>
    /// Same handle conversion as for NotificationSettings, applied to PasswordStrengthEstimator.
    /// </summary>
    internal class FfiConverterTypePasswordStrengthEstimator: FfiConverter<PasswordStrengthEstimator, ulong> {
        public static FfiConverterTypePasswordStrengthEstimator INSTANCE = new FfiConverterTypePasswordStrengthEstimator();

        public override ulong Lower(PasswordStrengthEstimator value) {
            // Because CallWithPointer passes the result of CloneRustArcPtr, the lowered value is a
            // clone. The wrapper keeps its own pointer, and its counter is back to its earlier
            // value once this returns.
            return value.CallWithPointer<ulong>((thisPtr) => {
                return thisPtr;
            });
        }

        /// <summary>
        /// Lift does not clone; the new wrapper takes the received pointer as its own and will free
        /// it when destroyed.
        /// </summary>
        public override PasswordStrengthEstimator Lift(ulong value) {
            return new PasswordStrengthEstimator(value);
        }

        public override PasswordStrengthEstimator Read(BigEndianStream stream) {
            return Lift(stream.ReadULong());
        }

        public override int AllocationSize(PasswordStrengthEstimator value) {
            return 8;
        }

        public override void Write(PasswordStrengthEstimator value, BigEndianStream stream) {
            stream.WriteULong(Lower(value));
        }
    }

    /// <summary>
    /// Same counting and freeing lifecycle as PasswordStrengthEstimator, over a QR code data
    /// object.
    /// </summary>
    internal class QrCodeData: IQrCodeData, IDisposable {
        protected ulong pointer;
        private int _wasDestroyed;
        private long _callCounter = 1;

        public QrCodeData(ulong pointer) {
            this.pointer = pointer;
        }

        ~QrCodeData() {
            Destroy();
        }

        protected void FreeRustArcPtr() {
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_qrcodedata(pointer, ref status);
            });
        }

        protected ulong CloneRustArcPtr() {
            return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_qrcodedata(pointer, ref status);
            });
        }

        public void Destroy() {
            if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
                if (Interlocked.Decrement(ref _callCounter) == 0) {
                    FreeRustArcPtr ();
                }
            }
        }

        public void Dispose() {
            Destroy();
            GC.SuppressFinalize(this);
        }

        private void IncrementCallCounter() {
            long _prev;
            do {
                _prev = Interlocked.Read(ref _callCounter);
                if (_prev == 0) {
                    throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
                }
                if (_prev == long.MaxValue) {
                    throw new OverflowException($"'{GetType().Name}' call counter would overflow");
                }
            } while(Interlocked.CompareExchange(ref _callCounter, _prev + 1, _prev) != _prev);
        }

        private void DecrementCallCounter() {
            if (Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr ();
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
        /// Lifted as an optional string, so this returns null when the native side reports no
        /// value.
        /// </summary>
        public string? BaseUrl() {
            return this.CallWithPointer<string?>((thisPtr) => {
                return FfiConverterOptionalString.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_qrcodedata_base_url(
                    thisPtr, 
                    ref _status)
                    ));
            });
        }
        /// <summary>
        /// The intent is lifted into the matrix_sdk_crypto QrCodeIntent type.
        /// </summary>
        public uniffi.matrix_sdk_crypto.QrCodeIntent Intent() {
            return this.CallWithPointer<uniffi.matrix_sdk_crypto.QrCodeIntent>((thisPtr) => {
                return FfiConverterTypeQrCodeIntent.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_qrcodedata_intent(
                    thisPtr, 
                    ref _status)
                    ));
            });
        }
        /// <summary>
        /// Also an optional string, so null is a possible result.
        /// </summary>
        public string? ServerName() {
            return this.CallWithPointer<string?>((thisPtr) => {
                return FfiConverterOptionalString.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_qrcodedata_server_name(
                    thisPtr, 
                    ref _status)
                    ));
            });
        }
        /// <summary>
        /// Returns the bytes produced natively for this object, lifted into a new managed array.
        /// </summary>
        public byte[] ToBytes() {
            return this.CallWithPointer<byte[]>((thisPtr) => {
                return FfiConverterByteArray.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_qrcodedata_to_bytes(
                    thisPtr, 
                    ref _status)
                    ));
            });
        }
        /// <summary>
        /// Unlike the other calls in this class, this one goes through RustCallWithError with the
        /// QR decode error converter. An error reported in the call status is raised as an
        /// exception from there, and the QrCodeData constructor is not reached.
        /// </summary>
        public static QrCodeData FromBytes(byte[] bytes) {
            return new QrCodeData(_UniffiHelpers.RustCallWithError(FfiConverterTypeQrCodeDecodeError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_constructor_qrcodedata_from_bytes(
                        FfiConverterByteArray.INSTANCE.Lower(bytes),
                    ref _status)
            ));
        }
    }

    /// <summary>
    /// Converter for QrCodeData; it works the same way as the other two converters.
    /// </summary>
    internal class FfiConverterTypeQrCodeData: FfiConverter<QrCodeData, ulong> {
        public static FfiConverterTypeQrCodeData INSTANCE = new FfiConverterTypeQrCodeData();

        public override ulong Lower(QrCodeData value) {
            return value.CallWithPointer<ulong>((thisPtr) => {
                return thisPtr;
            });
        }

        public override QrCodeData Lift(ulong value) {
            return new QrCodeData(value);
        }

        public override QrCodeData Read(BigEndianStream stream) {
            return Lift(stream.ReadULong());
        }

        public override int AllocationSize(QrCodeData value) {
            return 8;
        }

        /// <summary>
        /// Write goes through Lower, so the written value is a cloned pointer. It takes the 8 bytes
        /// reported by AllocationSize.
        /// </summary>
        public override void Write(QrCodeData value, BigEndianStream stream) {
            stream.WriteULong(Lower(value));
        }
    }
}
