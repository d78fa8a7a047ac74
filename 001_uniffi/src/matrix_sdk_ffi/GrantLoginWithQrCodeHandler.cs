/*
 * Wraps native Rust objects, each held as a ulong handle, that grant a login through a QR code and
 * query homeserver capabilities, and provides converters that pass those handles across the FFI
 * boundary. Each wrapper pairs its handle with a call counter that starts at 1. Every method
 * raises the counter, gets a cloned handle from the native clone function, passes that clone to a
 * native function, and lowers the counter again; Destroy drops the starting count once, and
 * whichever decrement reaches zero frees the native handle. Async methods hand the native future
 * handle to _UniFFIAsync.UniffiRustCallAsync with poll, complete and free callbacks that match the
 * return type, plus an error converter.
 */
namespace uniffi.matrix_sdk_ffi;

using System;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Converts Encryption objects to and from their native ulong handle; the serialized form is the
/// handle as one big-endian ulong.
/// </summary>
internal class FfiConverterTypeEncryption : FfiConverter<Encryption, ulong> {
    override public ulong Lower(Encryption value) {
        // Lower returns the handle produced by the native clone call inside CallWithPointer, not
        // the stored one, so the wrapper keeps its own handle.
        return value.CallWithPointer((thisPtr) => {
            return thisPtr;
        });
    }

    /// <summary>
    /// Lift wraps the raw value in a new Encryption object without cloning it.
    /// </summary>
    override public Encryption Lift(ulong value) {
        return new Encryption(value);
    }

    public override Encryption Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(Encryption value) {
        return 8;
    }

    /// <summary>
    /// Write lowers first, so each serialized handle is a fresh clone, and a destroyed wrapper
    /// throws here before anything is written.
    /// </summary>
    public override void Write(Encryption value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }

    public static FfiConverterTypeEncryption INSTANCE = new FfiConverterTypeEncryption();
}

/// <summary>
/// Holds a native handle and guards it with a reference count, so the handle is freed only after
/// Destroy has run and no CallWithPointer is still in flight.
/// </summary>
internal class GrantLoginWithQrCodeHandler : IGrantLoginWithQrCodeHandler, IDisposable {
    /// <summary>
    /// Set once by the constructor and read by the native clone and free calls.
    /// </summary>
    protected ulong pointer;

    /// <summary>
    /// Holds 0 until Destroy first runs and 1 afterwards, so the wrapper's own count is dropped at
    /// most once.
    /// </summary>
    private int _wasDestroyed = 0;
    /// <summary>
    /// The starting 1 stands for the wrapper's own reference, and each active CallWithPointer adds
    /// one more; 0 means the native handle has been freed.
    /// </summary>
    private long _callCounter = 1;

    public GrantLoginWithQrCodeHandler(
        ulong pointer
    ) {
        this.pointer = pointer;
    }

    /// <summary>
    /// The finalizer frees the native handle if Dispose was never called; it runs Destroy, which
    /// has its own guard.
    /// </summary>
    ~GrantLoginWithQrCodeHandler() {
        Destroy();
    }

    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_grantloginwithqrcodehandler(pointer, ref status);
        });
    }

    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_grantloginwithqrcodehandler(pointer, ref status);
        });
    }

    public void Destroy() {
        // Only the first caller gets past the exchange. Example: with one call in flight the
        // counter is 2, Destroy lowers it to 1, and that call's DecrementCallCounter takes it to 0
        // and frees the handle.
        if (System.Threading.Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
            if (Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }
    }

    public void Dispose() {
        Destroy();
        // Destroy has already run, so the finalizer is switched off and has nothing left to do.
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// A compare-and-swap loop reads the count, checks it, and writes count+1 only if no other
    /// thread changed it in between; otherwise it retries.
    /// </summary>
    void IncrementCallCounter() {
        long currentCount;
        do {
            currentCount = Interlocked.Read(ref _callCounter);
            // Zero means the handle is already freed, so no new call may start.
            if (currentCount == 0) {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            // Refuses to step past long.MaxValue rather than wrap to a negative count.
            if (currentCount == long.MaxValue) {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        } while (Interlocked.CompareExchange(ref _callCounter, currentCount + 1, currentCount) != currentCount);
    }

    void DecrementCallCounter() {
        if (Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    /// <summary>
    /// The counter is raised before cloning so the handle cannot be freed between the clone and the
    /// action; finally lowers it even if the clone or the action throws.
    /// </summary>
    internal void CallWithPointer(Action<ulong> action) {
        IncrementCallCounter();
        try {
            action(this.CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }

    /// <summary>
    /// Same as the Action overload, but returns the delegate's result; Lower and the async methods
    /// use it to get a value from the cloned handle.
    /// </summary>
    internal T CallWithPointer<T>(Func<ulong, T> func) {
        IncrementCallCounter();
        try {
            return func(this.CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }

    /// <summary>
    /// The native method gets the cloned handle inside CallWithPointer and returns a future handle;
    /// the counter is released as soon as that future handle comes back, before the await. The void
    /// poll, complete and free functions drive the future, and errors are lifted by
    /// FfiConverterTypeHumanQrGrantLoginError as HumanQrGrantLoginException.
    /// </summary>
    public async Task Generate(GrantGeneratedQrLoginProgressListener progressListener) {
        await _UniFFIAsync.UniffiRustCallAsync<HumanQrGrantLoginException>(
            this.CallWithPointer((thisPtr) => {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_grantloginwithqrcodehandler_generate(thisPtr, FfiConverterTypeGrantGeneratedQrLoginProgressListener.INSTANCE.Lower(progressListener));
            }),
            (ulong future, IntPtr continuation, ulong data) => {
                _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data);
            },
            (ulong future, ref UniffiRustCallStatus status) => {
                _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status);
            },
            (ulong future) => {
                _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future);
            },
            FfiConverterTypeHumanQrGrantLoginError.INSTANCE
        );

        
    }
    /// <summary>
    /// Works like Generate, but the QR code data and the progress listener are both lowered through
    /// their converters before the native call.
    /// </summary>
    public async Task Scan(QrCodeData qrCodeData, GrantQrLoginProgressListener progressListener) {
        await _UniFFIAsync.UniffiRustCallAsync<HumanQrGrantLoginException>(
            this.CallWithPointer((thisPtr) => {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_grantloginwithqrcodehandler_scan(thisPtr, FfiConverterTypeQrCodeData.INSTANCE.Lower(qrCodeData), FfiConverterTypeGrantQrLoginProgressListener.INSTANCE.Lower(progressListener));
            }),
            (ulong future, IntPtr continuation, ulong data) => {
                _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data);
            },
            (ulong future, ref UniffiRustCallStatus status) => {
                _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status);
            },
            (ulong future) => {
                _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future);
            },
            FfiConverterTypeHumanQrGrantLoginError.INSTANCE
        );

        
    }
}

/// <summary>
/// Same handle converter pattern as for Encryption: Lower hands over a fresh clone, Lift wraps the
/// raw value, Read and Write use an 8-byte big-endian ulong.
/// </summary>
internal class FfiConverterTypeGrantLoginWithQrCodeHandler: FfiConverter<GrantLoginWithQrCodeHandler, ulong> {
    override public ulong Lower(GrantLoginWithQrCodeHandler value) {
        return value.CallWithPointer((thisPtr) => {
            return thisPtr;
        });
    }

    override public GrantLoginWithQrCodeHandler Lift(ulong value) {
        return new GrantLoginWithQrCodeHandler(value);
    }

    public override GrantLoginWithQrCodeHandler Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(GrantLoginWithQrCodeHandler value) {
        return 8;
    }

    public override void Write(GrantLoginWithQrCodeHandler value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }

    public static FfiConverterTypeGrantLoginWithQrCodeHandler INSTANCE = new FfiConverterTypeGrantLoginWithQrCodeHandler();
}

/// <summary>
/// Uses the same reference-counted lifecycle as GrantLoginWithQrCodeHandler, over the native
/// homeservercapabilities clone and free functions.
/// </summary>
internal class HomeserverCapabilities : IHomeserverCapabilities, IDisposable {
    protected ulong pointer;

    private int _wasDestroyed = 0;
    private long _callCounter = 1;

    public HomeserverCapabilities(
        ulong pointer
    ) {
        this.pointer = pointer;
    }

    ~HomeserverCapabilities() {
        Destroy();
    }

    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_homeservercapabilities(pointer, ref status);
        });
    }

    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_homeservercapabilities(pointer, ref status);
        });
    }

    /// <summary>
    /// Only the first call drops the starting count; if a call is in flight, that call's final
    /// decrement frees the handle.
    /// </summary>
    public void Destroy() {
        if (System.Threading.Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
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
    /// Same compare-and-swap loop as above: it fails on a count of 0 (already freed) or
    /// long.MaxValue (overflow) and retries when another thread races.
    /// </summary>
    void IncrementCallCounter() {
        long currentCount;
        do {
            currentCount = Interlocked.Read(ref _callCounter);
            if (currentCount == 0) {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            if (currentCount == long.MaxValue) {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        } while (Interlocked.CompareExchange(ref _callCounter, currentCount + 1, currentCount) != currentCount);
    }

    void DecrementCallCounter() {
        if (Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    /// <summary>
    /// The counter is raised before the native clone call and lowered in finally, so a throwing
    /// action still releases its count.
    /// </summary>
    internal void CallWithPointer(Action<ulong> action) {
        IncrementCallCounter();
        try {
            action(this.CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }

    internal T CallWithPointer<T>(Func<ulong, T> func) {
        IncrementCallCounter();
        try {
            return func(this.CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }

    /// <summary>
    /// Boolean results come back from the native future as an sbyte, so the i8 poll, complete and
    /// free functions are used and the value is turned into bool by FfiConverterBoolean; failures
    /// surface as ClientException through FfiConverterTypeClientError.
    /// </summary>
    public async Task<bool> CanChangeAvatar() {
        return await _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, ClientException>(
            this.CallWithPointer((thisPtr) => {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_homeservercapabilities_can_change_avatar(thisPtr);
            }),
            (ulong future, IntPtr continuation, ulong data) => {
                _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(future, continuation, data);
            },
            (ulong future, ref UniffiRustCallStatus status) => {
                return _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8(future, ref status);
            },
            (ulong future) => {
                _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8(future);
            },
            result => {
                return FfiConverterBoolean.INSTANCE.Lift(result);
            },
            FfiConverterTypeClientError.INSTANCE
        );

        
    }
    /// <summary>
    /// Uses the same i8 future path and bool lift as CanChangeAvatar, only with a different native
    /// method.
    /// </summary>
    public async Task<bool> CanChangeDisplayname() {
        return await _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, ClientException>(
            this.CallWithPointer((thisPtr) => {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_homeservercapabilities_can_change_displayname(thisPtr);
            }),
            (ulong future, IntPtr continuation, ulong data) => {
                _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(future, continuation, data);
            },
            (ulong future, ref UniffiRustCallStatus status) => {
                return _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8(future, ref status);
            },
            (ulong future) => {
                _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8(future);
            },
            result => {
                return FfiConverterBoolean.INSTANCE.Lift(result);
            },
            FfiConverterTypeClientError.INSTANCE
        );

        
    }
    public async Task<bool> CanChangePassword() {
        return await _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, ClientException>(
            this.CallWithPointer((thisPtr) => {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_homeservercapabilities_can_change_password(thisPtr);
            }),
            (ulong future, IntPtr continuation, ulong data) => {
                _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(future, continuation, data);
            },
            (ulong future, ref UniffiRustCallStatus status) => {
                return _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8(future, ref status);
            },
            (ulong future) => {
                _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8(future);
            },
            result => {
                return FfiConverterBoolean.INSTANCE.Lift(result);
            },
            FfiConverterTypeClientError.INSTANCE
        );

        
    }
    /// <summary>
    /// Uses the same i8 future path and bool lift as the other capability checks.
    /// </summary>
    public async Task<bool> CanChangeThirdpartyIds() {
        return await _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, ClientException>(
            this.CallWithPointer((thisPtr) => {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_homeservercapabilities_can_change_thirdparty_ids(thisPtr);
            }),
            (ulong future, IntPtr continuation, ulong data) => {
                _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(future, continuation, data);
            },
            (ulong future, ref UniffiRustCallStatus status) => {
                return _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8(future, ref status);
            },
            (ulong future) => {
                _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8(future);
            },
            result => {
                return FfiConverterBoolean.INSTANCE.Lift(result);
            },
            FfiConverterTypeClientError.INSTANCE
        );

        
    }
    public async Task<bool> CanGetLoginToken() {
        return await _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, ClientException>(
            this.CallWithPointer((thisPtr) => {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_homeservercapabilities_can_get_login_token(thisPtr);
            }),
            (ulong future, IntPtr continuation, ulong data) => {
                _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(future, continuation, data);
            },
            (ulong future, ref UniffiRustCallStatus status) => {
                return _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8(future, ref status);
            },
            (ulong future) => {
                _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8(future);
            },
            result => {
                return FfiConverterBoolean.INSTANCE.Lift(result);
            },
            FfiConverterTypeClientError.INSTANCE
        );

        
    }
    /// <summary>
    /// This result is a structured record, so the future is driven with the rust_buffer variants
    /// and the buffer is lifted by FfiConverterTypeExtendedProfileFields.
    /// </summary>
    public async Task<ExtendedProfileFields> ExtendedProfileFields() {
        return await _UniFFIAsync.UniffiRustCallAsync<ExtendedProfileFields, RustBuffer, ClientException>(
            this.CallWithPointer((thisPtr) => {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_homeservercapabilities_extended_profile_fields(thisPtr);
            }),
            (ulong future, IntPtr continuation, ulong data) => {
                _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data);
            },
            (ulong future, ref UniffiRustCallStatus status) => {
                return _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status);
            },
            (ulong future) => {
                _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future);
            },
            result => {
                return FfiConverterTypeExtendedProfileFields.INSTANCE.Lift(result);
            },
            FfiConverterTypeClientError.INSTANCE
        );

        
    }
    /// <summary>
    /// Uses the same i8 future path and bool lift as the other capability checks.
    /// </summary>
    public async Task<bool> ForgetsRoomWhenLeaving() {
        return await _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, ClientException>(
            this.CallWithPointer((thisPtr) => {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_homeservercapabilities_forgets_room_when_leaving(thisPtr);
            }),
            (ulong future, IntPtr continuation, ulong data) => {
                _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(future, continuation, data);
            },
            (ulong future, ref UniffiRustCallStatus status) => {
                return _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8(future, ref status);
            },
            (ulong future) => {
                _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8(future);
            },
            result => {
                return FfiConverterBoolean.INSTANCE.Lift(result);
            },
            FfiConverterTypeClientError.INSTANCE
        );

        
    }
    /// <summary>
    /// Returns nothing, so the void future functions are used and only a ClientException can come
    /// out.
    /// </summary>
    public async Task Refresh() {
        await _UniFFIAsync.UniffiRustCallAsync<ClientException>(
            this.CallWithPointer((thisPtr) => {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_homeservercapabilities_refresh(thisPtr);
            }),
            (ulong future, IntPtr continuation, ulong data) => {
                _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data);
            },
            (ulong future, ref UniffiRustCallStatus status) => {
                _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status);
            },
            (ulong future) => {
                _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future);
            },
            FfiConverterTypeClientError.INSTANCE
        );

        
    }
}

/// <summary>
/// Same handle converter pattern: Lower returns a cloned handle through CallWithPointer, and Lift
/// builds a new HomeserverCapabilities that holds the value.
/// </summary>
internal class FfiConverterTypeHomeserverCapabilities: FfiConverter<HomeserverCapabilities, ulong> {
    override public ulong Lower(HomeserverCapabilities value) {
        return value.CallWithPointer((thisPtr) => {
            return thisPtr;
        });
    }

    override public HomeserverCapabilities Lift(ulong value) {
        return new HomeserverCapabilities(value);
    }

    public override HomeserverCapabilities Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(HomeserverCapabilities value) {
        return 8;
    }

    /// <summary>
    /// Lower runs before the write, so a destroyed wrapper throws ObjectDisposedException instead
    /// of writing anything.
    /// </summary>
    public override void Write(HomeserverCapabilities value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }

    public static FfiConverterTypeHomeserverCapabilities INSTANCE = new FfiConverterTypeHomeserverCapabilities();
}
