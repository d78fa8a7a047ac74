namespace uniffi.matrix_sdk_ffi;

using System;

/// <summary>
/// How a high-entropy passphrase was base64-encoded on the client side from its random bytes. Variant names and order are not confirmed against the library.
/// </summary>
internal enum Base64Variant: int {
    /// <summary>
    /// The standard alphabet, with padding.
    /// </summary>
    Standard,
    /// <summary>
    /// The standard alphabet, without padding.
    /// </summary>
    StandardNoPad,
    /// <summary>
    /// The URL-safe alphabet, with padding.
    /// </summary>
    UrlSafe,
    /// <summary>
    /// The URL-safe alphabet, without padding.
    /// </summary>
    UrlSafeNoPad
}

/// <summary>
/// A 4-byte tag, 1 to 4 in declaration order.
/// </summary>
internal class FfiConverterTypeBase64Variant: FfiConverterRustBuffer<Base64Variant> {
    public static FfiConverterTypeBase64Variant INSTANCE = new FfiConverterTypeBase64Variant();

    public override Base64Variant Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            case 1: return Base64Variant.Standard;
            case 2: return Base64Variant.StandardNoPad;
            case 3: return Base64Variant.UrlSafe;
            case 4: return Base64Variant.UrlSafeNoPad;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeBase64Variant.Read()", value));
        }
    }

    public override int AllocationSize(Base64Variant value) {
        return 4;
    }

    public override void Write(Base64Variant value, BigEndianStream stream) {
        switch(value) {
            case Base64Variant.Standard: stream.WriteInt(1); break;
            case Base64Variant.StandardNoPad: stream.WriteInt(2); break;
            case Base64Variant.UrlSafe: stream.WriteInt(3); break;
            case Base64Variant.UrlSafeNoPad: stream.WriteInt(4); break;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeBase64Variant.Write()", value));
        }
    }
}
