namespace uniffi.matrix_sdk_crypto;

using System;

/// <summary>
/// Our best guess at the reason why an event can't be decrypted.
/// </summary>
internal enum UtdCause: int {
    /// <summary>
    /// No explanation for this UTD: probably a bug, or a network split between the two homeservers.
    /// </summary>
    Unknown,
    /// <summary>
    /// The keys are missing and the event was sent when we were not a member of the room (or invited).
    /// </summary>
    SentBeforeWeJoined,
    /// <summary>
    /// The message was sent by a user identity we have not verified, but the user was previously verified.
    /// </summary>
    VerificationViolation,
    /// <summary>
    /// The trust requirement requires the sending device to be signed by its owner, and it was not.
    /// </summary>
    UnsignedDevice,
    /// <summary>
    /// The trust requirement requires the sending device to be signed by its owner, and the device could not be found securely.
    /// </summary>
    UnknownDevice,
    /// <summary>
    /// The event predates this device, and key storage backup is disabled.
    /// </summary>
    HistoricalMessageAndBackupIsDisabled,
    /// <summary>
    /// The keys were withheld because this device is unverified or insecure.
    /// </summary>
    WithheldForUnverifiedOrInsecureDevice,
    /// <summary>
    /// The keys were withheld by the sender for another reason.
    /// </summary>
    WithheldBySender,
    /// <summary>
    /// The event predates this device, and this device is unverified.
    /// </summary>
    HistoricalMessageAndDeviceIsUnverified
}

/// <summary>
/// A 4-byte tag, 1 to 9 in declaration order.
/// </summary>
internal class FfiConverterTypeUtdCause: FfiConverterRustBuffer<UtdCause> {
    public static FfiConverterTypeUtdCause INSTANCE = new FfiConverterTypeUtdCause();

    public override UtdCause Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            case 1: return UtdCause.Unknown;
            case 2: return UtdCause.SentBeforeWeJoined;
            case 3: return UtdCause.VerificationViolation;
            case 4: return UtdCause.UnsignedDevice;
            case 5: return UtdCause.UnknownDevice;
            case 6: return UtdCause.HistoricalMessageAndBackupIsDisabled;
            case 7: return UtdCause.WithheldForUnverifiedOrInsecureDevice;
            case 8: return UtdCause.WithheldBySender;
            case 9: return UtdCause.HistoricalMessageAndDeviceIsUnverified;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeUtdCause.Read()", value));
        }
    }

    public override int AllocationSize(UtdCause value) {
        return 4;
    }

    public override void Write(UtdCause value, BigEndianStream stream) {
        switch(value) {
            case UtdCause.Unknown: stream.WriteInt(1); break;
            case UtdCause.SentBeforeWeJoined: stream.WriteInt(2); break;
            case UtdCause.VerificationViolation: stream.WriteInt(3); break;
            case UtdCause.UnsignedDevice: stream.WriteInt(4); break;
            case UtdCause.UnknownDevice: stream.WriteInt(5); break;
            case UtdCause.HistoricalMessageAndBackupIsDisabled: stream.WriteInt(6); break;
            case UtdCause.WithheldForUnverifiedOrInsecureDevice: stream.WriteInt(7); break;
            case UtdCause.WithheldBySender: stream.WriteInt(8); break;
            case UtdCause.HistoricalMessageAndDeviceIsUnverified: stream.WriteInt(9); break;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeUtdCause.Write()", value));
        }
    }
}
