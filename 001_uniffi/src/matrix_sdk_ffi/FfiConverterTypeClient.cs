namespace uniffi.matrix_sdk_ffi {
class FfiConverterTypeClient: FfiConverter<uniffi.matrix_sdk_ffi.Client, ulong> {
    public static FfiConverterTypeClient INSTANCE = new FfiConverterTypeClient();

    public override ulong Lower(uniffi.matrix_sdk_ffi.Client value) {
        // Returns the handle that CallWithPointer passes to the lambda, so the Client crosses the
        // boundary as its raw ulong handle.
        return value.CallWithPointer(thisPtr => {
            return thisPtr;
        });
    }

    public override uniffi.matrix_sdk_ffi.Client Lift(ulong value) {
        return new uniffi.matrix_sdk_ffi.Client(value);
    }

    /// <summary>
    /// Reads one big-endian ulong handle and wraps it in a new Client.
    /// </summary>
    public override uniffi.matrix_sdk_ffi.Client Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    /// <summary>
    /// Always 8 bytes, matching the single ulong that Write emits.
    /// </summary>
    public override int AllocationSize(uniffi.matrix_sdk_ffi.Client value) {
        return 8;
    }

    public override void Write(uniffi.matrix_sdk_ffi.Client value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }
}
}
