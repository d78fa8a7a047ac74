/*
 * Carries the sender-device trust level across the native boundary; the record's wire form is just
 * its one field's tag, so CrossSigned goes out as the 4-byte big-endian value 3.
 */
namespace uniffi.matrix_sdk_crypto;

using System;

/// <summary>
/// Settings for decrypting messages: the trust level required in the sender's device.
/// </summary>
internal record DecryptionSettings(
    TrustRequirement SenderDeviceTrustRequirement
) {
}

internal class FfiConverterTypeDecryptionSettings: FfiConverterRustBuffer<DecryptionSettings> {
    public static FfiConverterTypeDecryptionSettings INSTANCE = new FfiConverterTypeDecryptionSettings();

    public override DecryptionSettings Read(BigEndianStream stream) {
        return new DecryptionSettings(
            SenderDeviceTrustRequirement: FfiConverterTypeTrustRequirement.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Must equal the bytes Write emits, here 4; a new field must be added to Read, AllocationSize
    /// and Write in the same order.
    /// </summary>
    public override int AllocationSize(DecryptionSettings value) {
        return (
            FfiConverterTypeTrustRequirement.INSTANCE.AllocationSize(value.SenderDeviceTrustRequirement)
        );
    }

    public override void Write(DecryptionSettings value, BigEndianStream stream) {
        FfiConverterTypeTrustRequirement.INSTANCE.Write(value.SenderDeviceTrustRequirement, stream);
    }
}
