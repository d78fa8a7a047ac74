/*
 * Wraps four kinds of native object, each reached through an opaque 64-bit handle, in C# classes
 * that share one lifecycle scheme: a call counter that starts at 1 for the instance's own
 * reference, gains one for each in-flight call, and frees the native object once when it reaches
 * zero. Every public method goes through CallWithPointer, which takes a counted reference, passes
 * a handle from the native clone function to the native method, and releases the reference
 * afterwards. Synchronous methods turn the native result into a C# value with an FfiConverter
 * Lift. Async methods hand a future handle to the poll, complete and free functions. The paired
 * converter classes move these objects across the boundary as 8-byte values written to a
 * big-endian stream.
 */
#pragma warning disable 8625

namespace uniffi.matrix_sdk_ffi;

using System;
using System.Threading;
using System.Threading.Tasks;

internal class HomeserverLoginDetails:
    IHomeserverLoginDetails, IDisposable
{
    

    /// <summary>
    /// Native handle for this instance; only FreeRustArcPtr and CloneRustArcPtr read it, and
    /// nothing shown changes it after the constructor.
    /// </summary>
    protected ulong pointer;
    /// <summary>
    /// Flag that is 0 until the first Destroy, then 1; the compare-exchange in Destroy makes sure
    /// only one caller drops the instance's own reference.
    /// </summary>
    private int _wasDestroyed;
    /// <summary>
    /// Starts at 1 for the reference this instance owns. Example: with one call in flight the value
    /// is 2; Destroy takes it to 1, and the call's finally block takes it to 0 and frees the native
    /// object.
    /// </summary>
    private long _callCounter = 1;

    /// <summary>
    /// Takes ownership of a handle already obtained from native code, usually through the
    /// converter's Lift; no native call is made here.
    /// </summary>
    public HomeserverLoginDetails(ulong pointer) {
        this.pointer = pointer;
    }

    /// <summary>
    /// Runs only if Dispose was never called, because Dispose suppresses finalization; the
    /// destroyed flag turns a second Destroy into a no-op.
    /// </summary>
    ~HomeserverLoginDetails() {
        Destroy();
    }

    /// <summary>
    /// Called only when the counter has just reached zero, so it runs at most once per instance;
    /// the counter can never rise again from zero.
    /// </summary>
    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_homeserverlogindetails(pointer, ref status);
        });
    }

    /// <summary>
    /// Asks native code for another handle to the same object; used for each method call and by the
    /// converter's Lower.
    /// </summary>
    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_homeserverlogindetails(pointer, ref status);
         });
    }

    public void Destroy()
    {
        // Only the first caller wins the exchange from 0 to 1, so repeated Destroy calls, or
        // Dispose followed by the finalizer, drop the owned reference exactly once.
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
            // If calls are still running, the counter stays above zero here and the last finishing
            // call frees the object instead.
            if (Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }
    }

    public void Dispose() {
        Destroy();
        // Once Destroy has run, the finalizer has nothing left to do, so it is taken off the
        // finalization queue.
        GC.SuppressFinalize(this);
    }
    
    /// <summary>
    /// Retries with compare-exchange until the read value is still current, so concurrent callers
    /// cannot lose an increment.
    /// </summary>
    private void IncrementCallCounter() {
        // Increment _callCounter, failing if it's already 0.
        long prev;
        do {
            prev = Interlocked.Read(ref _callCounter);
            // Zero means the owned reference and all call references are gone and the native
            // object has been freed, so the handle must not be used.
            if (prev == 0) {
                throw new ObjectDisposedException(String.Format("'{0}' object has already been destroyed", GetType().Name));
            }
            // Refuses to wrap past long.MaxValue, which would otherwise turn the counter negative
            // and break the zero check.
            if (prev == long.MaxValue) {
                throw new OverflowException(String.Format("'{0}' call counter would overflow", GetType().Name));
            }
        } while(Interlocked.CompareExchange(ref _callCounter, prev + 1, prev) != prev);
    }

    /// <summary>
    /// Shared by both CallWithPointer overloads; whichever decrement reaches zero, here or in
    /// Destroy, performs the single free.
    /// </summary>
    private void DecrementCallCounter() {
        if (Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    /// <summary>
    /// Increments before cloning, so Destroy on another thread cannot free the object between the
    /// disposal check and the clone.
    /// </summary>
    internal void CallWithPointer(Action<ulong> action) {
        IncrementCallCounter();
        try {
            // Cloning inside the try means that if the clone or the action throws, the finally
            // block still gives back the counter reference.
            action(CloneRustArcPtr());
        }
        finally {
            DecrementCallCounter();
        }
    }

    /// <summary>
    /// Same protection as the Action overload, but returns the callback's result. The method
    /// wrappers below rely on this overload.
    /// </summary>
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
    /// Pattern shared by the synchronous getters: RustCall runs the native function with a status
    /// struct, and the type's converter lifts the returned value into a C# object.
    /// </summary>
    public SlidingSyncVersion SlidingSyncVersion() {
        return CallWithPointer((thisPtr) => {
            return FfiConverterTypeSlidingSyncVersion.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_homeserverlogindetails_sliding_sync_version(
        thisPtr,
        ref _status
        )
    ));});
    }

    /// <summary>
    /// The result is lifted by the sequence converter into a new array on each call.
    /// </summary>
    public OAuthPrompt[] SupportedOauthPrompts() {
        return CallWithPointer((thisPtr) => {
            return FfiConverterSequenceTypeOAuthPrompt.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_homeserverlogindetails_supported_oauth_prompts(
        thisPtr,
        ref _status
        )
    ));});
    }

    public bool SupportsOauthLogin() {
        return CallWithPointer((thisPtr) => {
            return FfiConverterBoolean.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_homeserverlogindetails_supports_oauth_login(
        thisPtr,
        ref _status
        )
    ));});
    }

    public bool SupportsPasswordLogin() {
        return CallWithPointer((thisPtr) => {
            return FfiConverterBoolean.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_homeserverlogindetails_supports_password_login(
        thisPtr,
        ref _status
        )
    ));});
    }

    public bool SupportsSsoLogin() {
        return CallWithPointer((thisPtr) => {
            return FfiConverterBoolean.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_homeserverlogindetails_supports_sso_login(
        thisPtr,
        ref _status
        )
    ));});
    }

    /// <summary>
    /// The string is rebuilt from the native return value on every call.
    /// </summary>
    public string Url() {
        return CallWithPointer((thisPtr) => {
            return FfiConverterString.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_homeserverlogindetails_url(
        thisPtr,
        ref _status
        )
    ));});
    }
    

}

/// <summary>
/// Passes HomeserverLoginDetails across the boundary as a bare handle value, whether lowered
/// directly or written into a serialized buffer.
/// </summary>
internal class FfiConverterTypeHomeserverLoginDetails : FfiConverter<HomeserverLoginDetails, ulong> {
    public static FfiConverterTypeHomeserverLoginDetails INSTANCE = new FfiConverterTypeHomeserverLoginDetails();

    public override ulong Lower(HomeserverLoginDetails value) {
        // Returns the cloned handle taken while the counter is held. The returned value is not
        // tracked by this instance's counter, so later Destroy calls do not affect it.
        return value.CallWithPointer((thisPtr) => { return thisPtr; });
    }

    /// <summary>
    /// The new instance owns the incoming handle with its counter at 1, so the caller must Dispose
    /// it, or it will be freed by the finalizer.
    /// </summary>
    public override HomeserverLoginDetails Lift(ulong value) {
        return new HomeserverLoginDetails(value);
    }

    public override HomeserverLoginDetails Read(BigEndianStream stream) {
        // Reads the 8-byte handle in big-endian order and wraps it as Lift does.
        return Lift(stream.ReadULong());
    }


    public override int AllocationSize(HomeserverLoginDetails value) {
        // Fixed size of the ulong handle that Write emits, whatever the value.
        return 8;
    }

    public override void Write(HomeserverLoginDetails value, BigEndianStream stream) {
        // Writing clones the handle through Lower, so a disposed value throws
        // ObjectDisposedException here instead of writing a freed handle.
        stream.WriteULong(Lower(value));
    }
}






/// <summary>
/// Same handle and counter lifecycle as the class above, exposing one synchronous getter and two
/// async operations.
/// </summary>
internal class IdentityResetHandle:
    IIdentityResetHandle, IDisposable
{
    

    protected ulong pointer;
    private int _wasDestroyed;
    private long _callCounter = 1;

    public IdentityResetHandle(ulong pointer) {
        this.pointer = pointer;
    }

    ~IdentityResetHandle() {
        Destroy();
    }

    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_identityresethandle(pointer, ref status);
        });
    }

    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_identityresethandle(pointer, ref status);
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

    public void Dispose() {
        Destroy();
        GC.SuppressFinalize(this);
    }
    
    private void IncrementCallCounter() {
        // Increment _callCounter, failing if it's already 0.
        long prev;
        do {
            prev = Interlocked.Read(ref _callCounter);
            if (prev == 0) {
                throw new ObjectDisposedException(String.Format("'{0}' object has already been destroyed", GetType().Name));
            }
            if (prev == long.MaxValue) {
                throw new OverflowException(String.Format("'{0}' call counter would overflow", GetType().Name));
            }
        } while(Interlocked.CompareExchange(ref _callCounter, prev + 1, prev) != prev);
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
    /// Synchronous: blocks on the native call and lifts the returned auth type through its
    /// converter.
    /// </summary>
    public CrossSigningResetAuthType AuthType() {
        return CallWithPointer((thisPtr) => {
            return FfiConverterTypeCrossSigningResetAuthType.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_identityresethandle_auth_type(
        thisPtr,
        ref _status
        )
    ));});
    }

    /// <summary>
    /// CallWithPointer covers only the synchronous native call that returns the future handle. The
    /// counter reference is released before the await, so Destroy during the await does not wait
    /// for the future. Failures go through NullCallStatusErrorHandler, not a typed error converter.
    /// </summary>
    public async Task Cancel() {
        await _UniFFIAsync.UniffiRustCallAsync<UniffiException>(
            CallWithPointer((thisPtr) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_identityresethandle_cancel(
                    thisPtr
                    )
                ),
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void,
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void,
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
            
            NullCallStatusErrorHandler.INSTANCE
        );
    }

    /// <summary>
    /// A null auth is lowered as an absent option. Native errors are lifted by
    /// FfiConverterTypeClientError and surface as ClientException when the awaited task completes.
    /// </summary>
    public async Task Reset(AuthData? auth) {
        await _UniFFIAsync.UniffiRustCallAsync<ClientException>(
            CallWithPointer((thisPtr) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_identityresethandle_reset(
                    thisPtr, FfiConverterOptionalTypeAuthData.INSTANCE.Lower(auth)
                    )
                ),
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void,
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void,
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
            
            FfiConverterTypeClientError.INSTANCE
        );
    }
    

}

internal class FfiConverterTypeIdentityResetHandle : FfiConverter<IdentityResetHandle, ulong> {
    public static FfiConverterTypeIdentityResetHandle INSTANCE = new FfiConverterTypeIdentityResetHandle();

    public override ulong Lower(IdentityResetHandle value) {
        return value.CallWithPointer((thisPtr) => { return thisPtr; });
    }

    public override IdentityResetHandle Lift(ulong value) {
        return new IdentityResetHandle(value);
    }

    public override IdentityResetHandle Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }


    public override int AllocationSize(IdentityResetHandle value) {
        return 8;
    }

    public override void Write(IdentityResetHandle value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }
}






/// <summary>
/// Same lifecycle scheme; both methods are synchronous getters on the native reply details.
/// </summary>
internal class InReplyToDetails:
    IInReplyToDetails, IDisposable
{
    

    protected ulong pointer;
    private int _wasDestroyed;
    private long _callCounter = 1;

    public InReplyToDetails(ulong pointer) {
        this.pointer = pointer;
    }

    ~InReplyToDetails() {
        Destroy();
    }

    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_inreplytodetails(pointer, ref status);
        });
    }

    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_inreplytodetails(pointer, ref status);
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

    public void Dispose() {
        Destroy();
        GC.SuppressFinalize(this);
    }
    
    private void IncrementCallCounter() {
        // Increment _callCounter, failing if it's already 0.
        long prev;
        do {
            prev = Interlocked.Read(ref _callCounter);
            if (prev == 0) {
                throw new ObjectDisposedException(String.Format("'{0}' object has already been destroyed", GetType().Name));
            }
            if (prev == long.MaxValue) {
                throw new OverflowException(String.Format("'{0}' call counter would overflow", GetType().Name));
            }
        } while(Interlocked.CompareExchange(ref _callCounter, prev + 1, prev) != prev);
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
    /// Lifted through the EmbeddedEventDetails converter on each call, so repeated calls build
    /// separate C# values.
    /// </summary>
    public EmbeddedEventDetails Event() {
        return CallWithPointer((thisPtr) => {
            return FfiConverterTypeEmbeddedEventDetails.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_inreplytodetails_event(
        thisPtr,
        ref _status
        )
    ));});
    }

    /// <summary>
    /// Returns the event id as a string lifted from the native return value.
    /// </summary>
    public string EventId() {
        return CallWithPointer((thisPtr) => {
            return FfiConverterString.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_inreplytodetails_event_id(
        thisPtr,
        ref _status
        )
    ));});
    }
    

}

/// <summary>
/// Same 8-byte handle conversion as the other converters, for InReplyToDetails.
/// </summary>
internal class FfiConverterTypeInReplyToDetails : FfiConverter<InReplyToDetails, ulong> {
    public static FfiConverterTypeInReplyToDetails INSTANCE = new FfiConverterTypeInReplyToDetails();

    public override ulong Lower(InReplyToDetails value) {
        return value.CallWithPointer((thisPtr) => { return thisPtr; });
    }

    public override InReplyToDetails Lift(ulong value) {
        return new InReplyToDetails(value);
    }

    public override InReplyToDetails Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }


    public override int AllocationSize(InReplyToDetails value) {
        return 8;
    }

    public override void Write(InReplyToDetails value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }
}






/// <summary>
/// Same lifecycle scheme; every action is async and reports failures as ClientException.
/// </summary>
internal class KnockRequestActions:
    IKnockRequestActions, IDisposable
{
    

    protected ulong pointer;
    private int _wasDestroyed;
    private long _callCounter = 1;

    public KnockRequestActions(ulong pointer) {
        this.pointer = pointer;
    }

    ~KnockRequestActions() {
        Destroy();
    }

    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_knockrequestactions(pointer, ref status);
        });
    }

    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_knockrequestactions(pointer, ref status);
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

    public void Dispose() {
        Destroy();
        GC.SuppressFinalize(this);
    }
    
    private void IncrementCallCounter() {
        // Increment _callCounter, failing if it's already 0.
        long prev;
        do {
            prev = Interlocked.Read(ref _callCounter);
            if (prev == 0) {
                throw new ObjectDisposedException(String.Format("'{0}' object has already been destroyed", GetType().Name));
            }
            if (prev == long.MaxValue) {
                throw new OverflowException(String.Format("'{0}' call counter would overflow", GetType().Name));
            }
        } while(Interlocked.CompareExchange(ref _callCounter, prev + 1, prev) != prev);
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
    /// Takes no arguments beyond the handle. The future uses the void poll, complete and free
    /// functions, so the task carries no result.
    /// </summary>
    public async Task Accept() {
        await _UniFFIAsync.UniffiRustCallAsync<ClientException>(
            CallWithPointer((thisPtr) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_knockrequestactions_accept(
                    thisPtr
                    )
                ),
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void,
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void,
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
            
            FfiConverterTypeClientError.INSTANCE
        );
    }

    /// <summary>
    /// The optional string converter lowers a null reason as an absent value, not as an empty
    /// string.
    /// </summary>
    public async Task Decline(string? reason) {
        await _UniFFIAsync.UniffiRustCallAsync<ClientException>(
            CallWithPointer((thisPtr) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_knockrequestactions_decline(
                    thisPtr, FfiConverterOptionalString.INSTANCE.Lower(reason)
                    )
                ),
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void,
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void,
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
            
            FfiConverterTypeClientError.INSTANCE
        );
    }

    /// <summary>
    /// Same argument handling as Decline; the operation is a different native function.
    /// </summary>
    public async Task DeclineAndBan(string? reason) {
        await _UniFFIAsync.UniffiRustCallAsync<ClientException>(
            CallWithPointer((thisPtr) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_knockrequestactions_decline_and_ban(
                    thisPtr, FfiConverterOptionalString.INSTANCE.Lower(reason)
                    )
                ),
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void,
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void,
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
            
            FfiConverterTypeClientError.INSTANCE
        );
    }

    /// <summary>
    /// Like the other actions, the counter is held only while the future is created, not while it
    /// is awaited.
    /// </summary>
    public async Task MarkAsSeen() {
        await _UniFFIAsync.UniffiRustCallAsync<ClientException>(
            CallWithPointer((thisPtr) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_knockrequestactions_mark_as_seen(
                    thisPtr
                    )
                ),
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void,
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void,
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
            
            FfiConverterTypeClientError.INSTANCE
        );
    }
    

}

/// <summary>
/// Lower clones the handle and Lift wraps a handle in a new owning instance, as in the other
/// converters; Read and Write use 8 bytes.
/// </summary>
internal class FfiConverterTypeKnockRequestActions : FfiConverter<KnockRequestActions, ulong> {
    public static FfiConverterTypeKnockRequestActions INSTANCE = new FfiConverterTypeKnockRequestActions();

    public override ulong Lower(KnockRequestActions value) {
        return value.CallWithPointer((thisPtr) => { return thisPtr; });
    }

    public override KnockRequestActions Lift(ulong value) {
        return new KnockRequestActions(value);
    }

    public override KnockRequestActions Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }


    public override int AllocationSize(KnockRequestActions value) {
        return 8;
    }

    public override void Write(KnockRequestActions value, BigEndianStream stream) {
        // Lower runs before anything is written, so a destroyed value throws before the stream
        // changes.
        stream.WriteULong(Lower(value));
    }
}
