/*
 * Carries a media scan result across the native boundary inside a RustBuffer, laid out as one flag
 * byte for Clean, then Info as an i32 UTF-8 byte count followed by its bytes.
 */
namespace uniffi.matrix_sdk_contentscanner;

using System;

/// <summary>
/// The result of a media scan: whether the media is clean, and extra information about the scan.
/// </summary>
internal record MediaScanResponse(
    bool Clean,
    string Info
) {
}

internal class FfiConverterTypeMediaScanResponse: FfiConverterRustBuffer<MediaScanResponse> {
    public static FfiConverterTypeMediaScanResponse INSTANCE = new FfiConverterTypeMediaScanResponse();

    /// <summary>
    /// Fields are read in the order Write emits them; swapping either side would misparse the
    /// buffer.
    /// </summary>
    public override MediaScanResponse Read(BigEndianStream stream) {
        return new MediaScanResponse(
            Clean: FfiConverterBoolean.INSTANCE.Read(stream),
            Info: FfiConverterString.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Example: Clean true and Info "ok" give 1 + 4 + 2 = 7 bytes, the exact size Lower allocates.
    /// </summary>
    public override int AllocationSize(MediaScanResponse value) {
        return (
            FfiConverterBoolean.INSTANCE.AllocationSize(value.Clean) +
            FfiConverterString.INSTANCE.AllocationSize(value.Info)
        );
    }

    public override void Write(MediaScanResponse value, BigEndianStream stream) {
        FfiConverterBoolean.INSTANCE.Write(value.Clean, stream);
        FfiConverterString.INSTANCE.Write(value.Info, stream);
    }
}
