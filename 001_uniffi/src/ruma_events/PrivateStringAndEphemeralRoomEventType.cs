/*
 * Moves values between C# and a native library: numbers and booleans pass directly, strings go as
 * UTF-8 buffers, and PrivateString goes as an opaque native handle. EphemeralRoomEventType is
 * written into a big-endian buffer as a 4-byte tag plus any payload. PrivateString guards its
 * handle with a call counter, so the handle is freed only after Destroy has run and no call is
 * still using it. The enum's ToString, Equals and GetHashCode lower the value to a buffer, call
 * native functions, and lift the results back with the string, boolean and uint64 converters.
 */
namespace uniffi.ruma_events;
using System;
using System.Text;
using System.Threading;

/// <summary>
/// Unsigned 64-bit values pass unchanged; inside a buffer they take 8 bytes, written big-endian by
/// the stream.
/// </summary>
class FfiConverterUInt64: FfiConverter<ulong, ulong> {
    override public ulong Lift(ulong value) {
        return value;
    }    public override ulong Read(BigEndianStream stream) {
        return stream.ReadULong();
    }
    public override ulong Lower(ulong value) {
        return value;
    }

    public override int AllocationSize(ulong value)
    {
        return 8;
    }

    public override void Write(ulong value, BigEndianStream stream) {
        stream.WriteULong(value);
    }

    public static FfiConverterUInt64 INSTANCE = new FfiConverterUInt64();
}
/// <summary>
/// A boolean crosses as one signed byte. Lift treats any nonzero byte as true, so 2 or -1 both give
/// true, while Lower only ever produces 0 or 1.
/// </summary>
class FfiConverterBoolean: FfiConverter<bool, sbyte> {
    override public bool Lift(sbyte value) {
        return value != 0;
    }    public override bool Read(BigEndianStream stream) {
        return Lift(stream.ReadSByte());
    }
    public override sbyte Lower(bool value) {
        return (sbyte)(value ? 1 : 0);
    }

    public override int AllocationSize(bool value)
    {
        return 1;
    }

    public override void Write(bool value, BigEndianStream stream) {
        stream.WriteSByte(Lower(value));
    }

    public static FfiConverterBoolean INSTANCE = new FfiConverterBoolean();
}
class FfiConverterString: FfiConverter<string, RustBuffer> {
    /// <summary>
    /// Decodes len bytes as UTF-8 and frees the native buffer in finally, so it is released even if
    /// decoding throws; the RustBuffer must not be used after this call.
    /// </summary>
    unsafe public override String Lift(RustBuffer value) {
        try {
            // Convert.ToInt32 throws OverflowException if len is beyond the int range.
            var span = new ReadOnlySpan<byte>(value.data.ToPointer(), System.Convert.ToInt32(value.len));
    	    return Encoding.UTF8.GetString(span);
        } finally {
            RustBuffer.Free(value);
        }
    }
    /// <summary>
    /// Inside a buffer a string is a 4-byte length prefix followed by that many UTF-8 bytes, which
    /// matches AllocationSize.
    /// </summary>
    public override string Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        return stream.ReadUtf8String(length);
    }
    /// <summary>
    /// Allocates exactly the UTF-8 byte count and encodes straight into native memory; if encoding
    /// fails the buffer is freed before rethrowing, so it does not leak.
    /// </summary>
    unsafe public override RustBuffer Lower(String value) {
        int size = Encoding.UTF8.GetByteCount(value);
        var rbuf = RustBuffer.Alloc(size);
        try {
            fixed (char* pUtf16 = value) {
                Encoding.UTF8.GetBytes(pUtf16, value.Length, (byte*)rbuf.data.ToPointer(), System.Convert.ToInt32(rbuf.len));
            }
            return rbuf;
        } catch {
            RustBuffer.Free(rbuf);
            throw;
        }
    }

    public override int AllocationSize(string value)
    {
        var size = Encoding.UTF8.GetByteCount(value);
        // For example, "héllo" is 6 UTF-8 bytes because é takes two, so it needs 10 bytes.
        return 4 + size;
    }

    public override void Write(string value, BigEndianStream stream) {
        stream.WriteUtf8String(value);
    }

    public static FfiConverterString INSTANCE = new FfiConverterString();
}
class PrivateString : IPrivateString, IDisposable {
    protected ulong pointer;
    /// <summary>
    /// Goes from 0 to 1 once, in Destroy, so calling Destroy again does nothing.
    /// </summary>
    private int _wasDestroyed = 0;
    /// <summary>
    /// Starts at 1 for the object's own reference, and each running CallWithPointer adds one.
    /// Whichever decrement reaches 0 frees the native handle.
    /// </summary>
    private long _callCounter = 1;

    public PrivateString(ulong pointer) {
        this.pointer = pointer;
    }

    /// <summary>
    /// Frees the handle if Dispose was never called; Dispose suppresses this finalizer.
    /// </summary>
    ~PrivateString() {
        Destroy();
    }

    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
            _UniFFILib.uniffi_ruma_events_fn_free_privatestring(this.pointer, ref status);
        });
    }

    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>  
        {
            return _UniFFILib.uniffi_ruma_events_fn_clone_privatestring(this.pointer, ref status);
        });
    }
    public void Destroy()
    {
        // Example: if Destroy runs while one call is in progress, the counter drops from 2 to 1,
        // and that call's finally block then takes it to 0 and frees the handle.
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

    private void IncrementCallCounter()
    {
        long currentCount;
        do {
            // A compare-exchange loop: if another thread changes the counter between the read and
            // the exchange, it reads again. A count of 0 means the handle was freed, and
            // long.MaxValue is never exceeded.
            currentCount = Interlocked.Read(in _callCounter);
            if (currentCount == 0) {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            if (currentCount == long.MaxValue) {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }            
        } while(Interlocked.CompareExchange(ref _callCounter, currentCount + 1, currentCount) != currentCount);
    }

    private void DecrementCallCounter() 
    {
        if (Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    /// <summary>
    /// The callback gets a new handle from the native clone function, not this.pointer; the counter
    /// keeps the original alive while it is cloned. The clone is handed over and this wrapper never
    /// frees it.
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
    internal T CallWithPointer<T>(Func<ulong, T> func)
    {
        IncrementCallCounter();
        try {
            return func(CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }

            
    
}

class FfiConverterTypePrivateString: FfiConverter<PrivateString, ulong> {
    public override ulong Lower(PrivateString value) {
        // Hands over a cloned handle, so the native side gets its own reference and this wrapper
        // stays usable.
        return value.CallWithPointer(thisPtr => thisPtr);
    }

    /// <summary>
    /// The new wrapper owns the received handle and frees it when destroyed.
    /// </summary>
    public override PrivateString Lift(ulong value) {
        return new PrivateString(value);
    }

    public override PrivateString Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(PrivateString value)
    {
        return 8;
    }

    public override void Write(PrivateString value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }

    public static FfiConverterTypePrivateString INSTANCE = new FfiConverterTypePrivateString();
}record EphemeralRoomEventType : IDisposable, IEquatable<EphemeralRoomEventType>
{
    /// <summary>
    /// Receipt and Typing carry no data. Custom holds a PrivateString handle, which a with-copy
    /// shares, so disposing either copy destroys it for both.
    /// </summary>
    public record Receipt : EphemeralRoomEventType
    { 
    }

    public record Typing : EphemeralRoomEventType
    { 
    }

    public record Custom(PrivateString V1) : EphemeralRoomEventType
    {
    }

    /// <summary>
    /// Only Custom owns a handle to release; Receipt and Typing call DisposeAll with no arguments.
    /// </summary>
    public void Dispose()
    {
        switch(this)
        {
            case Receipt:
                FFIObjectUtil.DisposeAll();
                break;
            case Typing:
                FFIObjectUtil.DisposeAll();
                break;
            case Custom _Custom:
                FFIObjectUtil.DisposeAll(_Custom.V1);
                break;
            default:
                throw new InternalException($"invalid enum value '{this}' in EphemeralRoomEventType.Dispose()");
        }
    }

    /// <summary>
    /// Writes this value into a buffer, calls the native display function, and lifts the returned
    /// string, which frees the native buffer.
    /// </summary>
    public override string ToString() => FfiConverterString.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_ruma_events_fn_method_ephemeralroomeventtype_uniffi_trait_display(FfiConverterTypeEphemeralRoomEventType.INSTANCE.Lower(this), ref _status)
    ));
    /// <summary>
    /// Equality is decided by the native side instead of by comparing C# members; a null other
    /// returns false without any native call.
    /// </summary>
    virtual public bool Equals(EphemeralRoomEventType? other)
    {
        if (other is null)
        {
            return false;
        }

        return FfiConverterBoolean.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_ruma_events_fn_method_ephemeralroomeventtype_uniffi_trait_eq_eq(FfiConverterTypeEphemeralRoomEventType.INSTANCE.Lower(this), FfiConverterTypeEphemeralRoomEventType.INSTANCE.Lower(other), ref _status)
    ));
    }
    /// <summary>
    /// The native 64-bit hash is narrowed to int, keeping its low 32 bits in an unchecked context.
    /// </summary>
    public override int GetHashCode() => (int)FfiConverterUInt64.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_ruma_events_fn_method_ephemeralroomeventtype_uniffi_trait_hash(FfiConverterTypeEphemeralRoomEventType.INSTANCE.Lower(this), ref _status)
    ));
    virtual protected bool PrintMembers(StringBuilder builder)
    {
        return false;
    }
    protected EphemeralRoomEventType(EphemeralRoomEventType original)
    {
    }

    public EphemeralRoomEventType()
    {
    }
}

class FfiConverterTypeEphemeralRoomEventType : FfiConverterRustBuffer<EphemeralRoomEventType> {
    public override EphemeralRoomEventType Read(BigEndianStream stream)
    {
        // Tags 1 to 3 must match Write; any other tag, including 0, throws.
        var value = stream.ReadInt();
        switch (value) {
            case 1:
                return new EphemeralRoomEventType.Receipt();
            case 2:
                return new EphemeralRoomEventType.Typing();
            case 3:
                return new EphemeralRoomEventType.Custom(FfiConverterTypePrivateString.INSTANCE.Read(stream));
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeEphemeralRoomEventType.Read()");
        }
    }

    public override int AllocationSize(EphemeralRoomEventType value)
    {
        switch (value)
        {
            case EphemeralRoomEventType.Receipt variant_value:
                return 4;
            case EphemeralRoomEventType.Typing variant_value:
                return 4;
            case EphemeralRoomEventType.Custom variant_value:
                // A Custom value takes 4 bytes of tag plus an 8-byte handle, 12 in all.
                return 4
                    + FfiConverterTypePrivateString.INSTANCE.AllocationSize(variant_value.V1);
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeEphemeralRoomEventType.AllocationSize()");
        }
    }

    public override void Write(EphemeralRoomEventType value, BigEndianStream stream)
    {
        switch (value) {
            case EphemeralRoomEventType.Receipt variant_value:
                stream.WriteInt(1);
                break;
            case EphemeralRoomEventType.Typing variant_value:
                stream.WriteInt(2);
                break;
            case EphemeralRoomEventType.Custom variant_value:
                stream.WriteInt(3);
                // Lowering V1 writes a cloned handle into the buffer, not the wrapper's own
                // pointer.
                FfiConverterTypePrivateString.INSTANCE.Write(variant_value.V1, stream);
                break;
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeEphemeralRoomEventType.Write()");
        }
    }

    /// <summary>
    /// Typed as the base converter so callers use only the buffer converter interface.
    /// </summary>
    public static FfiConverterRustBuffer<EphemeralRoomEventType> INSTANCE = new FfiConverterTypeEphemeralRoomEventType();
}
