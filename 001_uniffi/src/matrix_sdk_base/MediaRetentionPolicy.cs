/*
 * Holds four optional media cache limits and converts them to and from the wire as four optional
 * fields in declaration order. Read, AllocationSize and Write must all walk the fields in that
 * same order, or values land in the wrong fields.
 */
namespace uniffi.matrix_sdk_base;

using System;

/// <summary>
/// The retention policy for media content in the media cache. A null field means no limit.
/// </summary>
internal record MediaRetentionPolicy(
    ulong? MaxCacheSize,
    ulong? MaxFileSize,
    TimeSpan? LastAccessExpiry,
    TimeSpan? CleanupFrequency
) {
}

internal class FfiConverterTypeMediaRetentionPolicy: FfiConverterRustBuffer<MediaRetentionPolicy> {
    public static FfiConverterTypeMediaRetentionPolicy INSTANCE = new FfiConverterTypeMediaRetentionPolicy();

    public override MediaRetentionPolicy Read(BigEndianStream stream) {
        // Arguments are evaluated in the order written, so the stream is consumed from
        // MaxCacheSize through CleanupFrequency.
        return new MediaRetentionPolicy(
            MaxCacheSize: FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            MaxFileSize: FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            LastAccessExpiry: FfiConverterOptionalDuration.INSTANCE.Read(stream),
            CleanupFrequency: FfiConverterOptionalDuration.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(MediaRetentionPolicy value) {
        // With every field null this is 4 bytes; with all of them set it is 9 + 9 + 13 + 13 = 44.
        return (
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.MaxCacheSize) +
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.MaxFileSize) +
            FfiConverterOptionalDuration.INSTANCE.AllocationSize(value.LastAccessExpiry) +
            FfiConverterOptionalDuration.INSTANCE.AllocationSize(value.CleanupFrequency)
        );
    }

    public override void Write(MediaRetentionPolicy value, BigEndianStream stream) {
        // This must match the order in which Read consumes the fields.
        FfiConverterOptionalUInt64.INSTANCE.Write(value.MaxCacheSize, stream);
        FfiConverterOptionalUInt64.INSTANCE.Write(value.MaxFileSize, stream);
        FfiConverterOptionalDuration.INSTANCE.Write(value.LastAccessExpiry, stream);
        FfiConverterOptionalDuration.INSTANCE.Write(value.CleanupFrequency, stream);
    }
}
