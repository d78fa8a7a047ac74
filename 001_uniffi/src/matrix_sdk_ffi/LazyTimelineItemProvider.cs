/*
 * Wraps native objects held across the FFI boundary by a ulong pointer in C# classes, whose calls
 * marshal arguments and results through shared converter singletons. Each wrapper keeps a call
 * counter that starts at 1 for the wrapper's own reference. Every method raises the counter for
 * the length of the call, receives a cloned pointer through CallWithPointer, and lowers the
 * counter again afterwards. Destroy, reached from Dispose or the finalizer, drops the initial
 * count once, and whichever decrement reaches zero calls the native free function. Each wrapper
 * has a converter that lifts a raw pointer into a new wrapper and lowers a wrapper into a cloned
 * pointer, eight bytes when written to a stream. Synchronous methods go through RustCall or
 * RustCallWithError, while async ones hand a native future to UniffiRustCallAsync.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using uniffi.matrix_sdk_ffi;

#pragma warning disable
namespace uniffi.matrix_sdk_ffi {
/// <summary>
/// Calls the wrapper forwards to native code; each implementation goes through CallWithPointer, so
/// every one throws ObjectDisposedException once the counter has reached zero.
/// </summary>
internal interface ILazyTimelineItemProvider
{
    bool ContainsOnlyEmojis();
    EventTimelineItemDebugInfo DebugInfo();
    SendHandle? GetSendHandle();
    ShieldState GetShields(bool strict);
    string? LatestJson();
    
}

/// <summary>
/// Owns one native pointer, released by whichever of Destroy or an in-flight call brings the
/// counter to zero, so a call running on another thread keeps the pointer alive until it returns.
/// </summary>
internal class LazyTimelineItemProvider : ILazyTimelineItemProvider, IDisposable {
    /// <summary>
    /// Raw handle used only by the free and clone functions; method calls never receive it
    /// directly, only the clone made for each call.
    /// </summary>
    protected ulong pointer;
    /// <summary>
    /// 0 until Destroy first runs, then 1, so the owner's count is dropped once even if Destroy,
    /// Dispose and the finalizer all run.
    /// </summary>
    int _wasDestroyed = 0;
    /// <summary>
    /// 1 for the owner plus one per call in progress; zero means the pointer was freed, and
    /// IncrementCallCounter then refuses every further call.
    /// </summary>
    long _callCounter = 1;

    /// <summary>
    /// Takes ownership of a pointer already owned by the caller, as Lift hands over; no native call
    /// is made here.
    /// </summary>
    public LazyTimelineItemProvider(ulong pointer)
    {
        this.pointer = pointer;
    }

    /// <summary>
    /// Releases the owner's count if Dispose was never called; Destroy's flag makes this a no-op
    /// after an explicit Dispose.
    /// </summary>
    ~LazyTimelineItemProvider()
    {
        Destroy();
    }

    /// <summary>
    /// Runs only when the counter reaches zero, and because the counter cannot rise again from
    /// zero, the stored pointer is freed at most once.
    /// </summary>
    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
    
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_lazytimelineitemprovider(this.pointer, ref status);
        
            return;
        });
    }
    /// <summary>
    /// Gets a second pointer from the native clone function; methods receive this clone rather than
    /// the stored pointer.
    /// </summary>
    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
    
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_lazytimelineitemprovider(this.pointer, ref status);
        
        });
    }

    /// <summary>
    /// Example: the counter is 1 and a call raises it to 2; Destroy on another thread sets the flag
    /// and drops it to 1 without freeing; the call's finally drops it to 0 and frees. With no call
    /// running, Destroy goes from 1 to 0 and frees at once.
    /// </summary>
    public void Destroy()
    {
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
            if (Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }
    }

    /// <summary>
    /// Suppresses finalization because Destroy has already dropped the owner's count; running the
    /// finalizer afterwards would do nothing anyway, given the flag.
    /// </summary>
    public void Dispose()
    {
    
        Destroy();
        GC.SuppressFinalize(this);
        
    }
    
    /// <summary>
    /// Compare-and-swap loop: it rereads and retries if another thread changed the counter between
    /// the read and the swap. This way the zero check and the increment act as one step.
    /// </summary>
    private void IncrementCallCounter() {
        long count;
        do {
            count = Interlocked.Read(ref _callCounter);
            // Zero means the pointer is already freed, so the call must not go ahead and clone it.
            if (count == 0) {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            // Stops count + 1 from wrapping to a negative value, which would break the zero test.
            if (count == long.MaxValue) {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        } while (Interlocked.CompareExchange(ref _callCounter, count + 1, count) != count);
    }

    /// <summary>
    /// Pairs with IncrementCallCounter; if Destroy ran during the call, this decrement reaches zero
    /// and does the free.
    /// </summary>
    private void DecrementCallCounter() {
        if (Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    /// <summary>
    /// The count is raised before cloning, so the pointer cannot be freed between the disposal
    /// check and the clone. The finally block lowers it even when cloning, the action or the native
    /// call throws.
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
    /// Returning variant used by every method and by the converter's Lower; the func's result is
    /// returned after the counter is lowered.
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
    /// The native call returns a lowered boolean that the Boolean converter lifts. RustCall checks
    /// the call status before the value is used.
    /// </summary>
    public bool ContainsOnlyEmojis() {
        return CallWithPointer((thisPtr) =>
            {
                return FfiConverterBoolean.INSTANCE.Lift(
    _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_lazytimelineitemprovider_contains_only_emojis(
            thisPtr, ref _status)
    
    ));

            });
    }
    /// <summary>
    /// The native result is turned into an EventTimelineItemDebugInfo by its converter singleton.
    /// </summary>
    public EventTimelineItemDebugInfo DebugInfo() {
        return CallWithPointer((thisPtr) =>
            {
                return FfiConverterTypeEventTimelineItemDebugInfo.INSTANCE.Lift(
    _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_lazytimelineitemprovider_debug_info(
            thisPtr, ref _status)
    
    ));

            });
    }
    /// <summary>
    /// The optional converter yields null when the native side returns no send handle.
    /// </summary>
    public SendHandle? GetSendHandle() {
        return CallWithPointer((thisPtr) =>
            {
                return FfiConverterOptionalTypeSendHandle.INSTANCE.Lift(
    _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_lazytimelineitemprovider_get_send_handle(
            thisPtr, ref _status)
    
    ));

            });
    }
    /// <summary>
    /// strict is lowered to its FFI form before the call and passed after the cloned pointer.
    /// </summary>
    public ShieldState GetShields(bool strict) {
        return CallWithPointer((thisPtr) =>
            {
                return FfiConverterTypeShieldState.INSTANCE.Lift(
    _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_lazytimelineitemprovider_get_shields(
            thisPtr, 
        FfiConverterBoolean.INSTANCE.Lower(strict), ref _status)
    
    ));

            });
    }
    /// <summary>
    /// Lifted through the optional-string converter, so a missing value comes back as null rather
    /// than an empty string.
    /// </summary>
    public string? LatestJson() {
        return CallWithPointer((thisPtr) =>
            {
                return FfiConverterOptionalString.INSTANCE.Lift(
    _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_lazytimelineitemprovider_latest_json(
            thisPtr, ref _status)
    
    ));

            });
    }
}

/// <summary>
/// Maps LazyTimelineItemProvider to and from its ulong FFI form, for direct arguments and for
/// serialized buffers.
/// </summary>
internal class FfiConverterTypeLazyTimelineItemProvider: FfiConverter<LazyTimelineItemProvider, ulong> {
    /// <summary>
    /// Single shared instance used by all callers.
    /// </summary>
    public static FfiConverterTypeLazyTimelineItemProvider INSTANCE = new FfiConverterTypeLazyTimelineItemProvider();

    /// <summary>
    /// Returns a clone obtained under the call counter, so the receiver gets its own pointer and
    /// this wrapper stays usable. It throws ObjectDisposedException if the wrapper was destroyed.
    /// </summary>
    public override ulong Lower(LazyTimelineItemProvider value)
    {
        return value.CallWithPointer(thisPtr => thisPtr);
    }

    /// <summary>
    /// Wraps the pointer without cloning; the new wrapper owns it and frees it when its counter
    /// reaches zero.
    /// </summary>
    public override LazyTimelineItemProvider Lift(ulong value)
    {
        return new LazyTimelineItemProvider(value);
    }

    /// <summary>
    /// Reads the pointer as an 8-byte big-endian value and wraps it through Lift.
    /// </summary>
    public override LazyTimelineItemProvider Read(BigEndianStream stream)
    {
        return Lift(stream.ReadULong());
    }

    /// <summary>
    /// Eight bytes, the size of the ulong that Write emits.
    /// </summary>
    public override int AllocationSize(LazyTimelineItemProvider value)
    {
        return 8;
    }

    /// <summary>
    /// Writes a freshly cloned pointer, so every serialized copy carries its own reference.
    /// </summary>
    public override void Write(LazyTimelineItemProvider value, BigEndianStream stream)
    {
        stream.WriteULong(Lower(value));
    }
}
internal interface ILeaveSpaceHandle
{
    Task Leave(string[] roomIds);
    LeaveSpaceRoom[] Rooms();
    
}

/// <summary>
/// Uses the same counter, clone and free scheme as LazyTimelineItemProvider, with the
/// leavespacehandle native functions.
/// </summary>
internal class LeaveSpaceHandle : ILeaveSpaceHandle, IDisposable {
    protected ulong pointer;
    int _wasDestroyed = 0;
    long _callCounter = 1;

    public LeaveSpaceHandle(ulong pointer)
    {
        this.pointer = pointer;
    }

    ~LeaveSpaceHandle()
    {
        Destroy();
    }

    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
    
            // Frees the stored pointer once the counter reaches zero, by the same rule as the
            // other wrappers.
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_leavespacehandle(this.pointer, ref status);
        
            return;
        });
    }
    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
    
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_leavespacehandle(this.pointer, ref status);
        
        });
    }

    public void Destroy()
    {
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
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
    
    private void IncrementCallCounter() {
        long count;
        do {
            count = Interlocked.Read(ref _callCounter);
            if (count == 0) {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            if (count == long.MaxValue) {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        } while (Interlocked.CompareExchange(ref _callCounter, count + 1, count) != count);
    }

    private void DecrementCallCounter() {
        if (Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    internal void CallWithPointer(Action<ulong> action)
    {
        IncrementCallCounter();
        try {
            action(CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }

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
    /// CallWithPointer covers only the call that creates the native future, so the counter drops
    /// back before the await. roomIds are lowered through the string-sequence converter. The future
    /// is polled and completed with the void variants, freed with the void free function, and a
    /// failure is lifted as ClientError.
    /// </summary>
    public async Task Leave(string[] roomIds) {
        await _UniFFIAsync.UniffiRustCallAsync(
            CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_leavespacehandle_leave(thisPtr, FfiConverterSequenceString.INSTANCE.Lower(roomIds))),
            (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
            (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
            FfiConverterTypeClientError.INSTANCE
        );
    }
    /// <summary>
    /// The sequence converter lifts the native buffer into a LeaveSpaceRoom array.
    /// </summary>
    public LeaveSpaceRoom[] Rooms() {
        return CallWithPointer((thisPtr) =>
            {
                return FfiConverterSequenceTypeLeaveSpaceRoom.INSTANCE.Lift(
    _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_leavespacehandle_rooms(
            thisPtr, ref _status)
    
    ));

            });
    }
}

/// <summary>
/// Converter for LeaveSpaceHandle; Lower clones under the counter, and Lift takes ownership without
/// cloning.
/// </summary>
internal class FfiConverterTypeLeaveSpaceHandle: FfiConverter<LeaveSpaceHandle, ulong> {
    public static FfiConverterTypeLeaveSpaceHandle INSTANCE = new FfiConverterTypeLeaveSpaceHandle();

    public override ulong Lower(LeaveSpaceHandle value)
    {
        // Throws ObjectDisposedException when the handle was already destroyed, because
        // CallWithPointer checks the counter first.
        return value.CallWithPointer(thisPtr => thisPtr);
    }

    public override LeaveSpaceHandle Lift(ulong value)
    {
        return new LeaveSpaceHandle(value);
    }

    public override LeaveSpaceHandle Read(BigEndianStream stream)
    {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(LeaveSpaceHandle value)
    {
        return 8;
    }

    public override void Write(LeaveSpaceHandle value, BigEndianStream stream)
    {
        stream.WriteULong(Lower(value));
    }
}

internal interface ILiveLocationsObserver
{
    TaskHandle Subscribe(LiveLocationsListener listener);
    
}

/// <summary>
/// Same ownership scheme as the other wrappers; it exposes a single subscription call.
/// </summary>
internal class LiveLocationsObserver : ILiveLocationsObserver, IDisposable {
    protected ulong pointer;
    int _wasDestroyed = 0;
    long _callCounter = 1;

    public LiveLocationsObserver(ulong pointer)
    {
        this.pointer = pointer;
    }

    ~LiveLocationsObserver()
    {
        Destroy();
    }

    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
    
            // Frees the stored pointer once the counter reaches zero, by the same rule as the
            // other wrappers.
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_livelocationsobserver(this.pointer, ref status);
        
            return;
        });
    }
    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
    
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_livelocationsobserver(this.pointer, ref status);
        
        });
    }

    public void Destroy()
    {
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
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
    
    private void IncrementCallCounter() {
        long count;
        do {
            count = Interlocked.Read(ref _callCounter);
            if (count == 0) {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            if (count == long.MaxValue) {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        } while (Interlocked.CompareExchange(ref _callCounter, count + 1, count) != count);
    }

    private void DecrementCallCounter() {
        if (Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    internal void CallWithPointer(Action<ulong> action)
    {
        IncrementCallCounter();
        try {
            action(CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }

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
    /// The listener is lowered by its converter inside the counted call, and the native result is
    /// lifted into a TaskHandle.
    /// </summary>
    public TaskHandle Subscribe(LiveLocationsListener listener) {
        return CallWithPointer((thisPtr) =>
            {
                return FfiConverterTypeTaskHandle.INSTANCE.Lift(
    _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_livelocationsobserver_subscribe(
            thisPtr, 
        FfiConverterTypeLiveLocationsListener.INSTANCE.Lower(listener), ref _status)
    
    ));

            });
    }
}

/// <summary>
/// Converter for LiveLocationsObserver; it writes and reads the same 8-byte pointer form as the
/// other wrappers.
/// </summary>
internal class FfiConverterTypeLiveLocationsObserver: FfiConverter<LiveLocationsObserver, ulong> {
    public static FfiConverterTypeLiveLocationsObserver INSTANCE = new FfiConverterTypeLiveLocationsObserver();

    public override ulong Lower(LiveLocationsObserver value)
    {
        return value.CallWithPointer(thisPtr => thisPtr);
    }

    public override LiveLocationsObserver Lift(ulong value)
    {
        return new LiveLocationsObserver(value);
    }

    public override LiveLocationsObserver Read(BigEndianStream stream)
    {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(LiveLocationsObserver value)
    {
        return 8;
    }

    public override void Write(LiveLocationsObserver value, BigEndianStream stream)
    {
        stream.WriteULong(Lower(value));
    }
}
internal interface ILoginWithQrCodeHandler
{
    Task Generate(GeneratedQrLoginProgressListener progressListener);
    Task Scan(QrCodeData qrCodeData, QrLoginProgressListener progressListener);
    
}

/// <summary>
/// Same ownership scheme as the other wrappers, with both methods async.
/// </summary>
internal class LoginWithQrCodeHandler : ILoginWithQrCodeHandler, IDisposable {
    protected ulong pointer;
    int _wasDestroyed = 0;
    long _callCounter = 1;

    public LoginWithQrCodeHandler(ulong pointer)
    {
        this.pointer = pointer;
    }

    ~LoginWithQrCodeHandler()
    {
        Destroy();
    }

    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
    
            // Frees the stored pointer once the counter reaches zero, by the same rule as the
            // other wrappers.
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_loginwithqrcodehandler(this.pointer, ref status);
        
            return;
        });
    }
    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
    
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_loginwithqrcodehandler(this.pointer, ref status);
        
        });
    }

    public void Destroy()
    {
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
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
    
    private void IncrementCallCounter() {
        long count;
        do {
            count = Interlocked.Read(ref _callCounter);
            if (count == 0) {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            if (count == long.MaxValue) {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        } while (Interlocked.CompareExchange(ref _callCounter, count + 1, count) != count);
    }

    private void DecrementCallCounter() {
        if (Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    internal void CallWithPointer(Action<ulong> action)
    {
        IncrementCallCounter();
        try {
            action(CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }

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
    /// Only the creation of the future is counted; a failure during polling or completion is lifted
    /// as HumanQrLoginError rather than ClientError.
    /// </summary>
    public async Task Generate(GeneratedQrLoginProgressListener progressListener) {
        await _UniFFIAsync.UniffiRustCallAsync(
            CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_loginwithqrcodehandler_generate(thisPtr, FfiConverterTypeGeneratedQrLoginProgressListener.INSTANCE.Lower(progressListener))),
            (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
            (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
            FfiConverterTypeHumanQrLoginError.INSTANCE
        );
    }
    /// <summary>
    /// Both arguments are lowered inside the counted call, before the native function that returns
    /// the future; errors are lifted as HumanQrLoginError.
    /// </summary>
    public async Task Scan(QrCodeData qrCodeData, QrLoginProgressListener progressListener) {
        await _UniFFIAsync.UniffiRustCallAsync(
            CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_loginwithqrcodehandler_scan(thisPtr, FfiConverterTypeQrCodeData.INSTANCE.Lower(qrCodeData), FfiConverterTypeQrLoginProgressListener.INSTANCE.Lower(progressListener))),
            (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
            (future, ref status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
            FfiConverterTypeHumanQrLoginError.INSTANCE
        );
    }
}

/// <summary>
/// Converter for LoginWithQrCodeHandler; Lift wraps a pointer the caller hands over, and Lower
/// returns a clone.
/// </summary>
internal class FfiConverterTypeLoginWithQrCodeHandler: FfiConverter<LoginWithQrCodeHandler, ulong> {
    public static FfiConverterTypeLoginWithQrCodeHandler INSTANCE = new FfiConverterTypeLoginWithQrCodeHandler();

    public override ulong Lower(LoginWithQrCodeHandler value)
    {
        return value.CallWithPointer(thisPtr => thisPtr);
    }

    public override LoginWithQrCodeHandler Lift(ulong value)
    {
        return new LoginWithQrCodeHandler(value);
    }

    public override LoginWithQrCodeHandler Read(BigEndianStream stream)
    {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(LoginWithQrCodeHandler value)
    {
        return 8;
    }

    public override void Write(LoginWithQrCodeHandler value, BigEndianStream stream)
    {
        stream.WriteULong(Lower(value));
    }
}
internal interface IMediaFileHandle
{
    string Path();
    bool Persist(string path);
    
}

/// <summary>
/// Same ownership scheme as the other wrappers. Its two synchronous methods can fail with a typed
/// error.
/// </summary>
internal class MediaFileHandle : IMediaFileHandle, IDisposable {
    protected ulong pointer;
    int _wasDestroyed = 0;
    long _callCounter = 1;

    public MediaFileHandle(ulong pointer)
    {
        this.pointer = pointer;
    }

    ~MediaFileHandle()
    {
        Destroy();
    }

    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
    
            // Frees the stored pointer once the counter reaches zero, by the same rule as the
            // other wrappers.
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_mediafilehandle(this.pointer, ref status);
        
            return;
        });
    }
    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
    
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_mediafilehandle(this.pointer, ref status);
        
        });
    }

    public void Destroy()
    {
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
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
    
    private void IncrementCallCounter() {
        long count;
        do {
            count = Interlocked.Read(ref _callCounter);
            if (count == 0) {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            if (count == long.MaxValue) {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        } while (Interlocked.CompareExchange(ref _callCounter, count + 1, count) != count);
    }

    private void DecrementCallCounter() {
        if (Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    internal void CallWithPointer(Action<ulong> action)
    {
        IncrementCallCounter();
        try {
            action(CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }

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
    /// Uses RustCallWithError with the ClientError converter, so a failed status surfaces as
    /// ClientError instead of the generic handling of RustCall. The result is lifted as a non-null
    /// string.
    /// </summary>
    public string Path() {
        return CallWithPointer((thisPtr) =>
            {
                  return FfiConverterString.INSTANCE.Lift(
        _UniffiHelpers.RustCallWithError(FfiConverterTypeClientError.INSTANCE, (ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_mediafilehandle_path(
                thisPtr, ref _status)
    
    ));

            });
    }
    /// <summary>
    /// path is lowered through the string converter and the boolean result is lifted. Failures are
    /// reported as ClientError, as in Path.
    /// </summary>
    public bool Persist(string path) {
        return CallWithPointer((thisPtr) =>
            {
                  return FfiConverterBoolean.INSTANCE.Lift(
        _UniffiHelpers.RustCallWithError(FfiConverterTypeClientError.INSTANCE, (ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_mediafilehandle_persist(
            thisPtr, 
        FfiConverterString.INSTANCE.Lower(path), ref _status)
    
    ));

            });
    }
}
}
