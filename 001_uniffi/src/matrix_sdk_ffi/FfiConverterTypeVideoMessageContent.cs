namespace uniffi.matrix_sdk_ffi;

/// <param name="Filename">
/// The filename of the video.
/// </param>
/// <param name="Caption">
/// The caption of the video, as defined in [MSC2530].
///
/// [MSC2530]: https://github.com/matrix-org/matrix-spec-proposals/pull/2530
/// </param>
/// <param name="FormattedCaption">
/// The formatted caption of the video.
///
/// This uses the [formatted_body] field of the event content, as defined in
/// [MSC3550].
///
/// [formatted_body]: https://spec.matrix.org/latest/client-server-api/#mroommessage-msgtypes
/// [MSC3550]: https://github.com/matrix-org/matrix-spec-proposals/pull/3550
/// </param>
/// <param name="Source">
/// The source of the video file.
/// </param>
/// <param name="Info">
/// Metadata about the video clip.
/// </param>
record VideoMessageContent(
    string Filename,
    string? Caption,
    FormattedBody? FormattedCaption,
    MediaSource Source,
    VideoInfo? Info
    ) : System.IDisposable
{
    /// <summary>
    /// Disposes all fields, including the nested VideoInfo, so disposing the message content also
    /// releases what Info holds.
    /// </summary>
    public void Dispose()
    {
        FFIObjectUtil.DisposeAll(new object[] { Filename, Caption, FormattedCaption, Source, Info });
    }
}

class FfiConverterTypeVideoMessageContent : FfiConverterRustBuffer<VideoMessageContent>
{
    public static FfiConverterTypeVideoMessageContent INSTANCE = new FfiConverterTypeVideoMessageContent();

    /// <summary>
    /// Filename and Source are required and use the non-optional converters, while Caption,
    /// FormattedCaption and Info use optional ones; a field that is mandatory in one direction must
    /// be mandatory in the other, or the encodings drift apart.
    /// </summary>
    public override VideoMessageContent Read(BigEndianStream stream)
    {
        return new VideoMessageContent(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalTypeFormattedBody.INSTANCE.Read(stream),
            FfiConverterTypeMediaSource.INSTANCE.Read(stream),
            FfiConverterOptionalTypeVideoInfo.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Must add up to exactly what Write emits, field for field, because the buffer is allocated
    /// from this total before writing.
    /// </summary>
    public override int AllocationSize(VideoMessageContent value)
    {
        return FfiConverterString.INSTANCE.AllocationSize(value.Filename) +
               FfiConverterOptionalString.INSTANCE.AllocationSize(value.Caption) +
               FfiConverterOptionalTypeFormattedBody.INSTANCE.AllocationSize(value.FormattedCaption) +
               FfiConverterTypeMediaSource.INSTANCE.AllocationSize(value.Source) +
               FfiConverterOptionalTypeVideoInfo.INSTANCE.AllocationSize(value.Info);
    }

    /// <summary>
    /// Order follows the record: filename, caption, formatted caption, source, info. Read consumes
    /// the same order, and reordering here without changing Read shifts every later field.
    /// </summary>
    public override void Write(VideoMessageContent value, BigEndianStream stream)
    {
        FfiConverterString.INSTANCE.Write(value.Filename, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.Caption, stream);
        FfiConverterOptionalTypeFormattedBody.INSTANCE.Write(value.FormattedCaption, stream);
        // Source uses the non-optional converter, so it is always written with no absent case,
        // unlike Info after it.
        FfiConverterTypeMediaSource.INSTANCE.Write(value.Source, stream);
        FfiConverterOptionalTypeVideoInfo.INSTANCE.Write(value.Info, stream);
    }
}
