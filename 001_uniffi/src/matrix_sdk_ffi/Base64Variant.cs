namespace uniffi.matrix_sdk_ffi;

using System;

/// <summary>
/// How the high-entropy passphrase of a store was created from its random key on the client
/// side, so that a store opened with that passphrase can move to the plain key.
/// </summary>
internal enum Base64Variant: int {
    /// <summary>
    /// Unpadded base64 was used to create the passphrase.
    /// </summary>
    Unpadded,
    /// <summary>
    /// Standard padded base64 was used to create the passphrase.
    /// </summary>
    Padded
}

/// <summary>
/// A 4-byte tag, 1 to 2 in declaration order.
/// </summary>
internal class FfiConverterTypeBase64Variant: FfiConverterRustBuffer<Base64Variant> {
    public static FfiConverterTypeBase64Variant INSTANCE = new FfiConverterTypeBase64Variant();

    public override Base64Variant Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            case 1: return Base64Variant.Unpadded;
            case 2: return Base64Variant.Padded;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeBase64Variant.Read()", value));
        }
    }

    public override int AllocationSize(Base64Variant value) {
        return 4;
    }

    public override void Write(Base64Variant value, BigEndianStream stream) {
        switch(value) {
            case Base64Variant.Unpadded: stream.WriteInt(1); break;
            case Base64Variant.Padded: stream.WriteInt(2); break;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeBase64Variant.Write()", value));
        }
    }
}
