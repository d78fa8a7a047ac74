namespace uniffi.matrix_sdk_crypto;

using System;

/// <summary>
/// The state of an identity: verified, pinned, etc.
/// </summary>
internal enum IdentityState: int {
    /// <summary>
    /// The user is verified with us.
    /// </summary>
    Verified,
    /// <summary>
    /// This is the first identity seen for the user, or the user has acknowledged a change of identity.
    /// </summary>
    Pinned,
    /// <summary>
    /// The user's identity has changed since it was pinned.
    /// </summary>
    PinViolation,
    /// <summary>
    /// The user's identity has changed, and before that it was verified.
    /// </summary>
    VerificationViolation
}

/// <summary>
/// A 4-byte tag, 1 to 4 in declaration order.
/// </summary>
internal class FfiConverterTypeIdentityState: FfiConverterRustBuffer<IdentityState> {
    public static FfiConverterTypeIdentityState INSTANCE = new FfiConverterTypeIdentityState();

    public override IdentityState Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            case 1: return IdentityState.Verified;
            case 2: return IdentityState.Pinned;
            case 3: return IdentityState.PinViolation;
            case 4: return IdentityState.VerificationViolation;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeIdentityState.Read()", value));
        }
    }

    public override int AllocationSize(IdentityState value) {
        return 4;
    }

    public override void Write(IdentityState value, BigEndianStream stream) {
        switch(value) {
            case IdentityState.Verified: stream.WriteInt(1); break;
            case IdentityState.Pinned: stream.WriteInt(2); break;
            case IdentityState.PinViolation: stream.WriteInt(3); break;
            case IdentityState.VerificationViolation: stream.WriteInt(4); break;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeIdentityState.Write()", value));
        }
    }
}
