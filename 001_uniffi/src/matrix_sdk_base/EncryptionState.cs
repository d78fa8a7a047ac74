namespace uniffi.matrix_sdk_base;

using System;

/// <summary>
/// Represents the state of a room encryption.
/// </summary>
internal enum EncryptionState: int {
    /// <summary>
    /// The room is encrypted.
    /// </summary>
    Encrypted,
    /// <summary>
    /// The room is not encrypted.
    /// </summary>
    NotEncrypted,
    /// <summary>
    /// The state of the room encryption is unknown, probably because the /sync did not provide
    /// all data needed to decide.
    /// </summary>
    Unknown
}

/// <summary>
/// A 4-byte tag, 1 to 3 in declaration order.
/// </summary>
internal class FfiConverterTypeEncryptionState: FfiConverterRustBuffer<EncryptionState> {
    public static FfiConverterTypeEncryptionState INSTANCE = new FfiConverterTypeEncryptionState();

    public override EncryptionState Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            case 1: return EncryptionState.Encrypted;
            case 2: return EncryptionState.NotEncrypted;
            case 3: return EncryptionState.Unknown;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeEncryptionState.Read()", value));
        }
    }

    public override int AllocationSize(EncryptionState value) {
        return 4;
    }

    public override void Write(EncryptionState value, BigEndianStream stream) {
        switch(value) {
            case EncryptionState.Encrypted:
                stream.WriteInt(1);
                break;
            case EncryptionState.NotEncrypted:
                stream.WriteInt(2);
                break;
            case EncryptionState.Unknown:
                stream.WriteInt(3);
                break;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeEncryptionState.Write()", value));
        }
    }
}
