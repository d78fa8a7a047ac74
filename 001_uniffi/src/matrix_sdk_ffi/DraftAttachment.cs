/*
 * Converts two values to and from the big-endian stream used by the FfiConverterRustBuffer base: a
 * four-state secrets enum and a four-case attachment union. Each value starts with a 4-byte int
 * tag from 1 to 4. For attachments, the tag is followed by each field, written through that
 * field's own converter in a fixed order. Read must consume the fields in the same order Write
 * emits them, and AllocationSize must sum exactly the bytes Write produces. DraftAttachment holds
 * FFI objects in its fields and releases them per case in Dispose, and every switch throws
 * InternalException on an unknown tag or case.
 */
using System;
using System.Runtime.CompilerServices;

namespace uniffi.matrix_sdk_ffi;

/// <summary>
/// Maps the enum to tags 1 to 4 in declaration order. Read and Write must stay mirrored, so
/// UnusedBackup is written as 3 and 3 reads back as UnusedBackup.
/// </summary>
internal class FfiConverterTypeDetectedSecretsBundle : FfiConverterRustBuffer<DetectedSecretsBundle> {
    /// <summary>
    /// The converter has no fields of its own, so this one shared instance serves every call.
    /// </summary>
    public static FfiConverterTypeDetectedSecretsBundle INSTANCE = new FfiConverterTypeDetectedSecretsBundle();

    public override DetectedSecretsBundle Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1: return DetectedSecretsBundle.None;
            case 2: return DetectedSecretsBundle.WithoutBackup;
            case 3: return DetectedSecretsBundle.UnusedBackup;
            case 4: return DetectedSecretsBundle.Complete;
            // Any tag outside 1 to 4, including 0, fails here instead of falling back to a default
            // member.
            default: throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeDetectedSecretsBundle.Read()", value));
        }
    }

    public override int AllocationSize(DetectedSecretsBundle value) {
        // Every member encodes as just its 4-byte int tag, so the size never depends on the value.
        return 4;
    }

    public override void Write(DetectedSecretsBundle value, BigEndianStream stream) {
        switch(value) {
            case DetectedSecretsBundle.None:  stream.WriteInt(1); break;
            case DetectedSecretsBundle.WithoutBackup:  stream.WriteInt(2); break;
            case DetectedSecretsBundle.UnusedBackup:  stream.WriteInt(3); break;
            case DetectedSecretsBundle.Complete:  stream.WriteInt(4); break;
            // Only reachable for values cast from integers that match no declared member.
            default: throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeDetectedSecretsBundle.Write()", value));
        }
    }

}
/// <summary>
/// A closed set of attachment kinds, each a nested record deriving from this one. The converter
/// below tags them Audio 1, File 2, Image 3 and Video 4.
/// </summary>
internal record DraftAttachment : IDisposable {
    public record Audio(AudioInfo @AudioInfo, UploadSource @Source) : DraftAttachment {}

    public record File(FileInfo @FileInfo, UploadSource @Source) : DraftAttachment {}

    /// <summary>
    /// Only Image and Video carry a thumbnail, and it may be null. It is encoded through the
    /// optional converter rather than the plain UploadSource one.
    /// </summary>
    public record Image(ImageInfo @ImageInfo, UploadSource @Source, UploadSource? @ThumbnailSource) : DraftAttachment {}

    public record Video(VideoInfo @VideoInfo, UploadSource @Source, UploadSource? @ThumbnailSource) : DraftAttachment {}

    /// <summary>
    /// Passes every field of the active variant, including a possibly null thumbnail, to
    /// FFIObjectUtil.DisposeAll, so the FFI objects it holds are released together.
    /// </summary>
    public void Dispose() {
        switch(this) {
            case Audio variant_value:
                FFIObjectUtil.DisposeAll(variant_value.@AudioInfo, variant_value.@Source);
                break;
            case File variant_value:
                FFIObjectUtil.DisposeAll(variant_value.@FileInfo, variant_value.@Source);
                break;
            case Image variant_value:
                FFIObjectUtil.DisposeAll(variant_value.@ImageInfo, variant_value.@Source, variant_value.@ThumbnailSource);
                break;
            case Video variant_value:
                FFIObjectUtil.DisposeAll(variant_value.@VideoInfo, variant_value.@Source, variant_value.@ThumbnailSource);
                break;
            default:
                // Reached for any instance that is none of the four variants.
                throw new InternalException(string.Format("invalid enum value '{0}' in DraftAttachment.Dispose()", this));
        }
    }
}

internal class FfiConverterTypeDraftAttachment : FfiConverterRustBuffer<DraftAttachment> {
    /// <summary>
    /// Typed as the generic base so callers see only the FfiConverterRustBuffer contract.
    /// </summary>
    public static FfiConverterRustBuffer<DraftAttachment> INSTANCE = new FfiConverterTypeDraftAttachment();

    /// <summary>
    /// The tag chooses the variant. Its fields are then read in constructor order, which must match
    /// the order Write uses for that tag.
    /// </summary>
    public override DraftAttachment Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1: return new DraftAttachment.Audio(
                FfiConverterTypeAudioInfo.INSTANCE.Read(stream),
                FfiConverterTypeUploadSource.INSTANCE.Read(stream)
                );
            case 2: return new DraftAttachment.File(
                FfiConverterTypeFileInfo.INSTANCE.Read(stream),
                FfiConverterTypeUploadSource.INSTANCE.Read(stream)
                );
            case 3: return new DraftAttachment.Image(
                FfiConverterTypeImageInfo.INSTANCE.Read(stream),
                FfiConverterTypeUploadSource.INSTANCE.Read(stream),
                FfiConverterOptionalTypeUploadSource.INSTANCE.Read(stream)
                );
            case 4: return new DraftAttachment.Video(
                FfiConverterTypeVideoInfo.INSTANCE.Read(stream),
                FfiConverterTypeUploadSource.INSTANCE.Read(stream),
                FfiConverterOptionalTypeUploadSource.INSTANCE.Read(stream)
                );
            // A bad tag throws before any field is read, so nothing more is consumed from the
            // stream.
            default: throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeDraftAttachment.Read()", value));
        }
    }

    /// <summary>
    /// Sizes are the 4-byte tag plus each field's own converter size. For example, an Audio value
    /// whose info needs 20 bytes and whose source needs 12 reserves 4 + 20 + 12 = 36.
    /// </summary>
    public override int AllocationSize(DraftAttachment value) {
        switch(value) {
            case DraftAttachment.Audio variant_value:
                return 4
                    + FfiConverterTypeAudioInfo.INSTANCE.AllocationSize(variant_value.@AudioInfo)
                    + FfiConverterTypeUploadSource.INSTANCE.AllocationSize(variant_value.@Source);
            case DraftAttachment.File variant_value:
                return 4
                    + FfiConverterTypeFileInfo.INSTANCE.AllocationSize(variant_value.@FileInfo)
                    + FfiConverterTypeUploadSource.INSTANCE.AllocationSize(variant_value.@Source);
            case DraftAttachment.Image variant_value:
                return 4
                    + FfiConverterTypeImageInfo.INSTANCE.AllocationSize(variant_value.@ImageInfo)
                    + FfiConverterTypeUploadSource.INSTANCE.AllocationSize(variant_value.@Source)
                    + FfiConverterOptionalTypeUploadSource.INSTANCE.AllocationSize(variant_value.@ThumbnailSource);
            case DraftAttachment.Video variant_value:
                return 4
                    + FfiConverterTypeVideoInfo.INSTANCE.AllocationSize(variant_value.@VideoInfo)
                    + FfiConverterTypeUploadSource.INSTANCE.AllocationSize(variant_value.@Source)
                    + FfiConverterOptionalTypeUploadSource.INSTANCE.AllocationSize(variant_value.@ThumbnailSource);
            default:
                throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeDraftAttachment.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Writes the tag first and then the fields in the order Read expects. Changing the order here
    /// without changing Read would misread every later field.
    /// </summary>
    public override void Write(DraftAttachment value, BigEndianStream stream) {
        switch(value) {
            case DraftAttachment.Audio variant_value:
                stream.WriteInt(1);
                FfiConverterTypeAudioInfo.INSTANCE.Write(variant_value.@AudioInfo, stream);
                FfiConverterTypeUploadSource.INSTANCE.Write(variant_value.@Source, stream);
                break;
            case DraftAttachment.File variant_value:
                stream.WriteInt(2);
                FfiConverterTypeFileInfo.INSTANCE.Write(variant_value.@FileInfo, stream);
                FfiConverterTypeUploadSource.INSTANCE.Write(variant_value.@Source, stream);
                break;
            case DraftAttachment.Image variant_value:
                stream.WriteInt(3);
                FfiConverterTypeImageInfo.INSTANCE.Write(variant_value.@ImageInfo, stream);
                FfiConverterTypeUploadSource.INSTANCE.Write(variant_value.@Source, stream);
                // Null and non-null thumbnails are both handled by the optional converter, so no
                // separate null check is needed here.
                FfiConverterOptionalTypeUploadSource.INSTANCE.Write(variant_value.@ThumbnailSource, stream);
                break;
            case DraftAttachment.Video variant_value:
                stream.WriteInt(4);
                FfiConverterTypeVideoInfo.INSTANCE.Write(variant_value.@VideoInfo, stream);
                FfiConverterTypeUploadSource.INSTANCE.Write(variant_value.@Source, stream);
                FfiConverterOptionalTypeUploadSource.INSTANCE.Write(variant_value.@ThumbnailSource, stream);
                break;
            default:
                throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeDraftAttachment.Write()", value));
        }
    }

}
