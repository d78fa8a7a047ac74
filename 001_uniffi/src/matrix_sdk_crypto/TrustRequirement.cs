namespace uniffi.matrix_sdk_crypto;

using System;

/// <summary>
/// The trust level in the sender's device that is required to decrypt an event.
/// </summary>
internal enum TrustRequirement: int {
    /// <summary>
    /// Decrypt events from everyone regardless of trust.
    /// </summary>
    Untrusted,
    /// <summary>
    /// Only decrypt events from cross-signed devices or legacy sessions.
    /// </summary>
    CrossSignedOrLegacy,
    /// <summary>
    /// Only decrypt events from cross-signed devices.
    /// </summary>
    CrossSigned
}

/// <summary>
/// A 4-byte tag, 1 to 3 in declaration order.
/// </summary>
internal class FfiConverterTypeTrustRequirement: FfiConverterRustBuffer<TrustRequirement> {
    public static FfiConverterTypeTrustRequirement INSTANCE = new FfiConverterTypeTrustRequirement();

    public override TrustRequirement Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            case 1: return TrustRequirement.Untrusted;
            case 2: return TrustRequirement.CrossSignedOrLegacy;
            case 3: return TrustRequirement.CrossSigned;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTrustRequirement.Read()", value));
        }
    }

    public override int AllocationSize(TrustRequirement value) {
        return 4;
    }

    public override void Write(TrustRequirement value, BigEndianStream stream) {
        switch(value) {
            case TrustRequirement.Untrusted: stream.WriteInt(1); break;
            case TrustRequirement.CrossSignedOrLegacy: stream.WriteInt(2); break;
            case TrustRequirement.CrossSigned: stream.WriteInt(3); break;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTrustRequirement.Write()", value));
        }
    }
}
