/*
 * Converts values between C# and the Rust matrix_sdk library across the FFI boundary. Scalar and
 * string converters either pass values directly or write them into a byte stream. Record
 * converters build on them, reading and writing each field in declaration order.
 * OAuthAuthorizationData wraps a Rust object pointer and uses an atomic call counter, so the
 * pointer is freed only after Destroy has run and every in-flight call has finished. Its LoginUrl
 * call returns a RustBuffer that the string converter lifts and frees.
 */
namespace uniffi.matrix_sdk;

using System;
using System.Threading;


internal class FfiConverterInt64: FfiConverter<long, long> {
    public static FfiConverterInt64 INSTANCE = new FfiConverterInt64();

    /// <summary>
    /// Lift and Lower are identity functions because a long crosses the FFI as itself; only stream
    /// serialization needs AllocationSize's 8 bytes.
    /// </summary>
    public override long Lift(long value) => value;
    public override long Read(BigEndianStream stream) => stream.ReadLong();
    public override long Lower(long value) => value;
    public override int AllocationSize(long value) => 8;
    public override void Write(long value, BigEndianStream stream) => stream.WriteLong(value);
}

internal class FfiConverterDouble: FfiConverter<double, double> {
    public static FfiConverterDouble INSTANCE = new FfiConverterDouble();

    /// <summary>
    /// As with Int64, the value passes through unchanged, and 8 bytes are reserved when it is
    /// serialized.
    /// </summary>
    public override double Lift(double value) => value;
    public override double Read(BigEndianStream stream) => stream.ReadDouble();
    public override double Lower(double value) => value;
    public override int AllocationSize(double value) => 8;
    public override void Write(double value, BigEndianStream stream) => stream.WriteDouble(value);
}

internal class FfiConverterBoolean: FfiConverter<bool, sbyte> {
    public static FfiConverterBoolean INSTANCE = new FfiConverterBoolean();

    /// <summary>
    /// Any nonzero byte lifts to true, so 2 or -1 both read as true, while Lower only ever produces
    /// 0 or 1.
    /// </summary>
    public override bool Lift(sbyte value) => value != 0;
    public override bool Read(BigEndianStream stream) => Lift(stream.ReadSByte());
    public override sbyte Lower(bool value) => (sbyte)(value ? 1 : 0 );
    public override int AllocationSize(bool value) => 1;
    public override void Write(bool value, BigEndianStream stream) => stream.WriteSByte(Lower(value));
}

internal class FfiConverterString: FfiConverter<string, RustBuffer> {
    public static FfiConverterString INSTANCE = new FfiConverterString();

    // Note: we don't inherit from FfiConverterRustBuffer, because we use a
    // special encoding when lowering/lifting.  We can use `RustBuffer.len` to
    // store our length and avoid writing it out to the buffer.
    public override string Lift(RustBuffer value) {
        // The finally frees the buffer even if decoding throws, so every lifted buffer is released
        // exactly once here and callers must not free it again.
        try {
            unsafe {
                return System.Text.Encoding.UTF8.GetString((byte*)value.data.ToPointer(), Convert.ToInt32(value.len));
            }
        } finally {
            RustBuffer.Free(value);
        }
    }
    /// <summary>
    /// Reads an int byte count and then exactly that many UTF-8 bytes, the layout AllocationSize
    /// sizes with its 4 extra bytes.
    /// </summary>
    public override string Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        return stream.ReadUtf8String(length);
    }
    public override RustBuffer Lower(string value) {
        // The buffer is sized to the exact UTF-8 byte count, which can exceed value.Length: "é" is
        // one char but two bytes.
        var rbuf = RustBuffer.Alloc(System.Text.Encoding.UTF8.GetByteCount(value));
        try {
            unsafe {
                fixed (char* p = value) {
                    System.Text.Encoding.UTF8.GetBytes(p, value.Length, (byte*)rbuf.data.ToPointer(), Convert.ToInt32(rbuf.len));
                }
                return rbuf;
            }
        } catch {
            // Frees the new buffer if encoding fails, then rethrows so the caller sees the
            // original exception.
            RustBuffer.Free(rbuf);
            throw;
        }
    }
    public override int AllocationSize(string value) {
        var size = System.Text.Encoding.UTF8.GetByteCount(value);
        // Four bytes for the int length plus the encoded bytes; for "héllo" that is 4 + 6 = 10.
        return 4 + size;
    }
    public override void Write(string value, BigEndianStream stream) => stream.WriteUtf8String(value);
}

internal class OAuthAuthorizationData: IOAuthAuthorizationData, IDisposable {
    /// <summary>
    /// Raw Rust object pointer; it is freed once, when _callCounter reaches zero.
    /// </summary>
    protected ulong pointer;
    /// <summary>
    /// Set from 0 to 1 atomically so Destroy releases the object's own count only once, even when
    /// both Dispose and the finalizer run.
    /// </summary>
    private int _wasDestroyed;
    /// <summary>
    /// Starts at 1 for the object's own reference; each active call adds one. Destroy removes the
    /// initial 1, and whoever brings it to 0 frees the pointer.
    /// </summary>
    private long _callCounter = 1;

    public OAuthAuthorizationData(ulong pointer) {
        this.pointer = pointer;
    }

    ~OAuthAuthorizationData() {
        Destroy();
    }

    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => _UniFFILib.uniffi_matrix_sdk_fn_free_oauthauthorizationdata(pointer, ref status));
    }
    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => _UniFFILib.uniffi_matrix_sdk_fn_clone_oauthauthorizationdata(pointer, ref status));
    }
    public void Destroy() {
        // Repeated Destroy calls skip the decrement; otherwise a second call could drop an
        // in-flight call's count and free the pointer under it.
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
            // If a call is in progress the counter only drops to its count, and the pointer is
            // freed later by that call's DecrementCallCounter. Example: 1, a call starts (2),
            // Destroy (1), the call ends (0), and the pointer is freed.
            if (Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }
    }

    public void Dispose() {
        Destroy();
        // Destroy has already released the pointer, so the finalizer has nothing left to do.
        GC.SuppressFinalize(this);
    }
    private void IncrementCallCounter() {
        // Increment a counter so that we can block `destroy` until all the Rust calls complete.
        // This is responsible for keeping the pointer alive
        long old;
        // A compare-and-swap loop, so the zero check and the increment happen as one step; a plain
        // Increment could revive a counter that another thread just took to 0 and freed.
        do {
            old = Interlocked.Read(ref _callCounter);
            if (old == 0){
                throw new System.ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            if (old == long.MaxValue) {
                throw new System.OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        } while (Interlocked.CompareExchange(ref _callCounter, old + 1, old) != old);
    }

    private void DecrementCallCounter() {
        // Reaching 0 here means Destroy ran during this call, so this last call frees the pointer.
        if (Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    /// <summary>
    /// Keeps the object alive for the call and passes the callback a fresh clone from
    /// CloneRustArcPtr, not the stored pointer.
    /// </summary>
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
            // The counter is decremented in finally, so an exception from func still releases the
            // call's hold on the object.
            return func(CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }


    public string LoginUrl() {
        // Lifting the returned RustBuffer decodes the string and also frees the buffer.
        return CallWithPointer(thisPtr => FfiConverterString.INSTANCE.Lift(
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_matrix_sdk_fn_method_oauthauthorizationdata_login_url(thisPtr, ref _status)
)));
    }
}

internal class FfiConverterTypeOAuthAuthorizationData: FfiConverter<OAuthAuthorizationData, ulong> {
    public static FfiConverterTypeOAuthAuthorizationData INSTANCE = new FfiConverterTypeOAuthAuthorizationData();

    public override ulong Lower(OAuthAuthorizationData value) {
        // Returns a cloned pointer produced inside CallWithPointer, so it fails with
        // ObjectDisposedException after the object is destroyed.
        return value.CallWithPointer(thisPtr => thisPtr);
    }

    public override OAuthAuthorizationData Lift(ulong value) {
        // Wraps the pointer in a new object whose counter starts at 1, so disposing that object
        // will free this pointer.
        return new OAuthAuthorizationData(value);
    }

    public override OAuthAuthorizationData Read(BigEndianStream stream) {
        // The pointer is serialized as an 8-byte unsigned value, matching AllocationSize and
        // Write.
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(OAuthAuthorizationData value) {
        return 8;
    }

    public override void Write(OAuthAuthorizationData value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }
}
/// <summary>
/// Every field is optional and defaults to null, so callers can set only the levels they want to
/// change.
/// </summary>
internal record RoomPowerLevelChanges(
    long? Ban = default,
    long? Invite = default,
    long? Kick = default,
    long? Redact = default,
    long? EventsDefault = default,
    long? StateDefault = default,
    long? UsersDefault = default,
    long? RoomName = default,
    long? RoomAvatar = default,
    long? RoomTopic = default,
    long? SpaceChild = default,
    long? Beacon = default,
    long? BeaconInfo = default
) {
}

internal class FfiConverterTypeRoomPowerLevelChanges: FfiConverterRustBuffer<RoomPowerLevelChanges> {
    public static FfiConverterTypeRoomPowerLevelChanges INSTANCE = new FfiConverterTypeRoomPowerLevelChanges();

    public override RoomPowerLevelChanges Read(BigEndianStream stream) {
        // Argument order is the wire order; it must match Write and AllocationSize field for
        // field, or every later field is misread.
        return new RoomPowerLevelChanges(
            Ban: FfiConverterOptionalInt64.INSTANCE.Read(stream),
            Invite: FfiConverterOptionalInt64.INSTANCE.Read(stream),
            Kick: FfiConverterOptionalInt64.INSTANCE.Read(stream),
            Redact: FfiConverterOptionalInt64.INSTANCE.Read(stream),
            EventsDefault: FfiConverterOptionalInt64.INSTANCE.Read(stream),
            StateDefault: FfiConverterOptionalInt64.INSTANCE.Read(stream),
            UsersDefault: FfiConverterOptionalInt64.INSTANCE.Read(stream),
            RoomName: FfiConverterOptionalInt64.INSTANCE.Read(stream),
            RoomAvatar: FfiConverterOptionalInt64.INSTANCE.Read(stream),
            RoomTopic: FfiConverterOptionalInt64.INSTANCE.Read(stream),
            SpaceChild: FfiConverterOptionalInt64.INSTANCE.Read(stream),
            Beacon: FfiConverterOptionalInt64.INSTANCE.Read(stream),
            BeaconInfo: FfiConverterOptionalInt64.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(RoomPowerLevelChanges value) {
        // The total size is the sum of the thirteen optional-field sizes, computed by the same
        // converter that writes them.
        return (
            FfiConverterOptionalInt64.INSTANCE.AllocationSize(value.Ban) +
            FfiConverterOptionalInt64.INSTANCE.AllocationSize(value.Invite) +
            FfiConverterOptionalInt64.INSTANCE.AllocationSize(value.Kick) +
            FfiConverterOptionalInt64.INSTANCE.AllocationSize(value.Redact) +
            FfiConverterOptionalInt64.INSTANCE.AllocationSize(value.EventsDefault) +
            FfiConverterOptionalInt64.INSTANCE.AllocationSize(value.StateDefault) +
            FfiConverterOptionalInt64.INSTANCE.AllocationSize(value.UsersDefault) +
            FfiConverterOptionalInt64.INSTANCE.AllocationSize(value.RoomName) +
            FfiConverterOptionalInt64.INSTANCE.AllocationSize(value.RoomAvatar) +
            FfiConverterOptionalInt64.INSTANCE.AllocationSize(value.RoomTopic) +
            FfiConverterOptionalInt64.INSTANCE.AllocationSize(value.SpaceChild) +
            FfiConverterOptionalInt64.INSTANCE.AllocationSize(value.Beacon) +
            FfiConverterOptionalInt64.INSTANCE.AllocationSize(value.BeaconInfo)
        );
    }

    /// <summary>
    /// Writes fields in the same order Read consumes them.
    /// </summary>
    public override void Write(RoomPowerLevelChanges value, BigEndianStream stream) {
        FfiConverterOptionalInt64.INSTANCE.Write(value.Ban, stream);
        FfiConverterOptionalInt64.INSTANCE.Write(value.Invite, stream);
        FfiConverterOptionalInt64.INSTANCE.Write(value.Kick, stream);
        FfiConverterOptionalInt64.INSTANCE.Write(value.Redact, stream);
        FfiConverterOptionalInt64.INSTANCE.Write(value.EventsDefault, stream);
        FfiConverterOptionalInt64.INSTANCE.Write(value.StateDefault, stream);
        FfiConverterOptionalInt64.INSTANCE.Write(value.UsersDefault, stream);
        FfiConverterOptionalInt64.INSTANCE.Write(value.RoomName, stream);
        FfiConverterOptionalInt64.INSTANCE.Write(value.RoomAvatar, stream);
        FfiConverterOptionalInt64.INSTANCE.Write(value.RoomTopic, stream);
        FfiConverterOptionalInt64.INSTANCE.Write(value.SpaceChild, stream);
        FfiConverterOptionalInt64.INSTANCE.Write(value.Beacon, stream);
        FfiConverterOptionalInt64.INSTANCE.Write(value.BeaconInfo, stream);
    }
}
internal record ServerVendorInfo(
    string ServerName,
    string Version
) {
}

internal class FfiConverterTypeServerVendorInfo: FfiConverterRustBuffer<ServerVendorInfo> {
    public static FfiConverterTypeServerVendorInfo INSTANCE = new FfiConverterTypeServerVendorInfo();

    public override ServerVendorInfo Read(BigEndianStream stream) {
        // ServerName is read before Version, mirroring Write.
        return new ServerVendorInfo(
            ServerName: FfiConverterString.INSTANCE.Read(stream),
            Version: FfiConverterString.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(ServerVendorInfo value) {
        // Each string costs 4 bytes plus its UTF-8 length, so "abc" and "1" need 7 + 5 = 12 bytes.
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.ServerName) +
            FfiConverterString.INSTANCE.AllocationSize(value.Version)
        );
    }

    public override void Write(ServerVendorInfo value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.ServerName, stream);
        FfiConverterString.INSTANCE.Write(value.Version, stream);
    }
}
internal record TileServerInfo(
    string MapStyleUrl
) {
}

internal class FfiConverterTypeTileServerInfo: FfiConverterRustBuffer<TileServerInfo> {
    public static FfiConverterTypeTileServerInfo INSTANCE = new FfiConverterTypeTileServerInfo();

    public override TileServerInfo Read(BigEndianStream stream) {
        // The record has a single string field, so its encoding is that string's encoding.
        return new TileServerInfo(
            MapStyleUrl: FfiConverterString.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(TileServerInfo value) {
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.MapStyleUrl)
        );
    }

    public override void Write(TileServerInfo value, BigEndianStream stream) {
        // Writes the only field; the size comes from FfiConverterString.AllocationSize.
        FfiConverterString.INSTANCE.Write(value.MapStyleUrl, stream);
    }
}
