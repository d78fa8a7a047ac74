namespace uniffi.matrix_sdk_ffi;

using System;

/// <param name="Duration">
/// The duration of the video.
/// </param>
/// <param name="Height">
/// The height of the video.
/// </param>
/// <param name="Width">
/// The width of the video.
/// </param>
/// <param name="Mimetype">
/// The mimetype of the video, e.g. `video/mp4`.
/// </param>
/// <param name="Size">
/// The size of the video in bytes.
/// </param>
/// <param name="ThumbnailInfo">
/// Metadata about the image referred to in `thumbnailSource`.
/// </param>
/// <param name="ThumbnailSource">
/// The source of the thumbnail of the video clip.
/// </param>
/// <param name="Blurhash">
/// The [BlurHash](https://blurha.sh/) for this video.
///
/// This uses the unstable prefix in
/// [MSC2448](https://github.com/matrix-org/matrix-spec-proposals/pull/2448).
/// </param>
record VideoInfo(
    TimeSpan? Duration,
    ulong? Height,
    ulong? Width,
    string? Mimetype,
    ulong? Size,
    ThumbnailInfo? ThumbnailInfo,
    MediaSource? ThumbnailSource,
    string? Blurhash
    ) : System.IDisposable
{
    /// <summary>
    /// Passes every field, including plain values and strings, to DisposeAll; the field list must
    /// follow the record if a member is added.
    /// </summary>
    public void Dispose()
    {
        FFIObjectUtil.DisposeAll(new object[] { Duration, Height, Width, Mimetype, Size, ThumbnailInfo, ThumbnailSource, Blurhash });
    }
}

class FfiConverterTypeVideoInfo : FfiConverterRustBuffer<VideoInfo>
{
    public static FfiConverterTypeVideoInfo INSTANCE = new FfiConverterTypeVideoInfo();

    /// <summary>
    /// The eight optional fields are read strictly in declaration order; Height and Width share one
    /// converter, so swapping them in Read or Write yields wrong dimensions without any error.
    /// </summary>
    public override VideoInfo Read(BigEndianStream stream)
    {
        return new VideoInfo(
            FfiConverterOptionalDuration.INSTANCE.Read(stream),
            FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            FfiConverterOptionalTypeThumbnailInfo.INSTANCE.Read(stream),
            FfiConverterOptionalTypeMediaSource.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Each term matches one Write call, in the same order; adding a field means adding it here, in
    /// Read and in Write together, or the buffer size and contents disagree.
    /// </summary>
    public override int AllocationSize(VideoInfo value)
    {
        return FfiConverterOptionalDuration.INSTANCE.AllocationSize(value.Duration) +
               FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.Height) +
               FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.Width) +
               FfiConverterOptionalString.INSTANCE.AllocationSize(value.Mimetype) +
               FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.Size) +
               FfiConverterOptionalTypeThumbnailInfo.INSTANCE.AllocationSize(value.ThumbnailInfo) +
               FfiConverterOptionalTypeMediaSource.INSTANCE.AllocationSize(value.ThumbnailSource) +
               FfiConverterOptionalString.INSTANCE.AllocationSize(value.Blurhash);
    }

    public override void Write(VideoInfo value, BigEndianStream stream)
    {
        // Write order is the wire layout read back by Read, and the native side expects the same
        // sequence: duration, height, width, mimetype, size, thumbnail info, thumbnail source,
        // blurhash.
        FfiConverterOptionalDuration.INSTANCE.Write(value.Duration, stream);
        FfiConverterOptionalUInt64.INSTANCE.Write(value.Height, stream);
        FfiConverterOptionalUInt64.INSTANCE.Write(value.Width, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.Mimetype, stream);
        FfiConverterOptionalUInt64.INSTANCE.Write(value.Size, stream);
        FfiConverterOptionalTypeThumbnailInfo.INSTANCE.Write(value.ThumbnailInfo, stream);
        FfiConverterOptionalTypeMediaSource.INSTANCE.Write(value.ThumbnailSource, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.Blurhash, stream);
    }
}
