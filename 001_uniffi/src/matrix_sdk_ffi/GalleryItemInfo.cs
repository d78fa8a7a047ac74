/*
 * Defines a gallery upload item as one of four variants (audio, file, image or video) and converts
 * it to and from a byte stream for the FFI Rust buffer. Each variant holds its media info, an
 * upload source, an optional caption string and an optional formatted caption. Image and video
 * also hold an optional thumbnail source. The converter writes a 4-byte integer tag from 1 to 4
 * and then the variant's fields in a fixed order, and Read consumes them in that same order.
 * AllocationSize must add up exactly what Write emits, so the three methods change together.
 */
namespace uniffi.matrix_sdk_ffi;

using System;

/// <summary>
/// Only the four nested records are handled. A bare GalleryItemInfo or any other subtype reaches
/// the default branches in Dispose and in the converter, and those branches throw
/// InternalException.
/// </summary>
internal record GalleryItemInfo : IDisposable {
    public record Audio(
        AudioInfo AudioInfo,
        UploadSource Source,
        string? Caption,
        FormattedBody? FormattedCaption) : GalleryItemInfo;
    /// <summary>
    /// Inside this type and in the converter below, File names this variant, which carries tag 2,
    /// not a file-system type.
    /// </summary>
    public record File(
        FileInfo FileInfo,
        UploadSource Source,
        string? Caption,
        FormattedBody? FormattedCaption) : GalleryItemInfo;
    /// <summary>
    /// Image and Video differ from Audio and File only by the trailing ThumbnailSource, which is
    /// also the last field on the wire.
    /// </summary>
    public record Image(
        ImageInfo ImageInfo,
        UploadSource Source,
        string? Caption,
        FormattedBody? FormattedCaption,
        UploadSource? ThumbnailSource) : GalleryItemInfo;
    public record Video(
        VideoInfo VideoInfo,
        UploadSource Source,
        string? Caption,
        FormattedBody? FormattedCaption,
        UploadSource? ThumbnailSource) : GalleryItemInfo;

    /// <summary>
    /// Each case passes every field of its variant to DisposeAll, the nullable ones included. A
    /// field added to a variant must also be added here, or it will not be released when the item
    /// is disposed.
    /// </summary>
    public void Dispose() {
        switch (this) {
            case Audio val:
                FFIObjectUtil.DisposeAll(val.AudioInfo, val.Source, val.Caption, val.FormattedCaption);
                break;
            case File val:
                FFIObjectUtil.DisposeAll(val.FileInfo, val.Source, val.Caption, val.FormattedCaption);
                break;
            case Image val:
                FFIObjectUtil.DisposeAll(val.ImageInfo, val.Source, val.Caption, val.FormattedCaption, val.ThumbnailSource);
                break;
            case Video val:
                FFIObjectUtil.DisposeAll(val.VideoInfo, val.Source, val.Caption, val.FormattedCaption, val.ThumbnailSource);
                break;
            default:
                throw new InternalException($"invalid enum value '{this}' in {nameof(GalleryItemInfo)}.{nameof(Dispose)}()");
        }
    }
}

class FfiConverterTypeGalleryItemInfo: FfiConverterRustBuffer<GalleryItemInfo> {
    /// <summary>
    /// Shared instance, the same way this converter reaches the converters of its own fields
    /// through their INSTANCE.
    /// </summary>
    public static FfiConverterRustBuffer<GalleryItemInfo> INSTANCE = new FfiConverterTypeGalleryItemInfo();

    /// <summary>
    /// Reads the tag and then the fields in exactly the order Write produced them. For example, tag
    /// 3 reads ImageInfo, then UploadSource, then the optional caption, the optional formatted
    /// caption and the optional thumbnail. Reading any field out of order would misalign every byte
    /// after it. A tag outside 1 to 4, such as 0 or 5, throws.
    /// </summary>
    override public GalleryItemInfo Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1: return new GalleryItemInfo.Audio(
                FfiConverterTypeAudioInfo.INSTANCE.Read(stream),
                FfiConverterTypeUploadSource.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterOptionalTypeFormattedBody.INSTANCE.Read(stream)
            );
            case 2: return new GalleryItemInfo.File(
                FfiConverterTypeFileInfo.INSTANCE.Read(stream),
                FfiConverterTypeUploadSource.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterOptionalTypeFormattedBody.INSTANCE.Read(stream)
            );
            case 3: return new GalleryItemInfo.Image(
                FfiConverterTypeImageInfo.INSTANCE.Read(stream),
                FfiConverterTypeUploadSource.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterOptionalTypeFormattedBody.INSTANCE.Read(stream),
                FfiConverterOptionalTypeUploadSource.INSTANCE.Read(stream)
            );
            case 4: return new GalleryItemInfo.Video(
                FfiConverterTypeVideoInfo.INSTANCE.Read(stream),
                FfiConverterTypeUploadSource.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterOptionalTypeFormattedBody.INSTANCE.Read(stream),
                FfiConverterOptionalTypeUploadSource.INSTANCE.Read(stream)
            );
            default:
                throw new InternalException($"invalid enum value '{value}' in {nameof(FfiConverterTypeGalleryItemInfo)}.{nameof(Read)}()");
        }
    }

    /// <summary>
    /// The size is 4 bytes for the tag plus each field's own size. For Audio that is 4 plus the
    /// sizes of AudioInfo, Source, Caption and FormattedCaption. Image and Video add the size of
    /// ThumbnailSource. The sum must match the bytes Write emits exactly, or the buffer is either
    /// too small or left with unused space.
    /// </summary>
    override public int AllocationSize(GalleryItemInfo value) {
        switch (value) {
            case GalleryItemInfo.Audio val:
                return 4
                    + FfiConverterTypeAudioInfo.INSTANCE.AllocationSize(val.AudioInfo)
                    + FfiConverterTypeUploadSource.INSTANCE.AllocationSize(val.Source)
                    + FfiConverterOptionalString.INSTANCE.AllocationSize(val.Caption)
                    + FfiConverterOptionalTypeFormattedBody.INSTANCE.AllocationSize(val.FormattedCaption);
            case GalleryItemInfo.File val:
                return 4
                    + FfiConverterTypeFileInfo.INSTANCE.AllocationSize(val.FileInfo)
                    + FfiConverterTypeUploadSource.INSTANCE.AllocationSize(val.Source)
                    + FfiConverterOptionalString.INSTANCE.AllocationSize(val.Caption)
                    + FfiConverterOptionalTypeFormattedBody.INSTANCE.AllocationSize(val.FormattedCaption);
            case GalleryItemInfo.Image val:
                return 4
                    + FfiConverterTypeImageInfo.INSTANCE.AllocationSize(val.ImageInfo)
                    + FfiConverterTypeUploadSource.INSTANCE.AllocationSize(val.Source)
                    + FfiConverterOptionalString.INSTANCE.AllocationSize(val.Caption)
                    + FfiConverterOptionalTypeFormattedBody.INSTANCE.AllocationSize(val.FormattedCaption)
                    + FfiConverterOptionalTypeUploadSource.INSTANCE.AllocationSize(val.ThumbnailSource);
            case GalleryItemInfo.Video val:
                return 4
                    + FfiConverterTypeVideoInfo.INSTANCE.AllocationSize(val.VideoInfo)
                    + FfiConverterTypeUploadSource.INSTANCE.AllocationSize(val.Source)
                    + FfiConverterOptionalString.INSTANCE.AllocationSize(val.Caption)
                    + FfiConverterOptionalTypeFormattedBody.INSTANCE.AllocationSize(val.FormattedCaption)
                    + FfiConverterOptionalTypeUploadSource.INSTANCE.AllocationSize(val.ThumbnailSource);
            default:
                throw new InternalException($"invalid enum value '{value}' in {nameof(FfiConverterTypeGalleryItemInfo)}.{nameof(AllocationSize)}()");
        }
    }

    /// <summary>
    /// The tags written here, 1 for Audio, 2 for File, 3 for Image and 4 for Video, must match the
    /// cases in Read. The field order in each case must also match Read and AllocationSize.
    /// </summary>
    override public void Write(GalleryItemInfo value, BigEndianStream stream) {
        switch (value) {
            case GalleryItemInfo.Audio val: {
                stream.WriteInt(1);
                FfiConverterTypeAudioInfo.INSTANCE.Write(val.AudioInfo, stream);
                FfiConverterTypeUploadSource.INSTANCE.Write(val.Source, stream);
                FfiConverterOptionalString.INSTANCE.Write(val.Caption, stream);
                FfiConverterOptionalTypeFormattedBody.INSTANCE.Write(val.FormattedCaption, stream);
                break;
            }
            case GalleryItemInfo.File val: {
                stream.WriteInt(2);
                FfiConverterTypeFileInfo.INSTANCE.Write(val.FileInfo, stream);
                FfiConverterTypeUploadSource.INSTANCE.Write(val.Source, stream);
                FfiConverterOptionalString.INSTANCE.Write(val.Caption, stream);
                FfiConverterOptionalTypeFormattedBody.INSTANCE.Write(val.FormattedCaption, stream);
                break;
            }
            case GalleryItemInfo.Image val: {
                stream.WriteInt(3);
                FfiConverterTypeImageInfo.INSTANCE.Write(val.ImageInfo, stream);
                FfiConverterTypeUploadSource.INSTANCE.Write(val.Source, stream);
                FfiConverterOptionalString.INSTANCE.Write(val.Caption, stream);
                FfiConverterOptionalTypeFormattedBody.INSTANCE.Write(val.FormattedCaption, stream);
                // The optional thumbnail is written last, after the two caption fields, which is
                // the position where Read expects it for tag 3.
                FfiConverterOptionalTypeUploadSource.INSTANCE.Write(val.ThumbnailSource, stream);
                break;
            }
            case GalleryItemInfo.Video val: {
                stream.WriteInt(4);
                FfiConverterTypeVideoInfo.INSTANCE.Write(val.VideoInfo, stream);
                FfiConverterTypeUploadSource.INSTANCE.Write(val.Source, stream);
                FfiConverterOptionalString.INSTANCE.Write(val.Caption, stream);
                FfiConverterOptionalTypeFormattedBody.INSTANCE.Write(val.FormattedCaption, stream);
                FfiConverterOptionalTypeUploadSource.INSTANCE.Write(val.ThumbnailSource, stream);
                break;
            }
            default:
                // Reached by a bare GalleryItemInfo or an unknown subtype, so nothing is written
                // and the caller gets InternalException.
                throw new InternalException($"invalid enum value '{value}' in {nameof(FfiConverterTypeGalleryItemInfo)}.{nameof(Write)}()");
        }
    }
}
