/*
 * Defines record types for profile field rules, attachment file metadata, file messages, formatted
 * text and gallery messages, each paired with a converter that moves it through a big-endian byte
 * stream field by field. In each converter, Read builds the record in a fixed field order,
 * AllocationSize sums the per-field sizes, and Write emits the same fields in that same order, so
 * the three must stay in step with each other and with whatever produces or consumes the bytes.
 * Nested values are handled by delegating to other converters' shared INSTANCE objects, so reading
 * a FileMessageContent also reads an optional FileInfo through the optional FileInfo converter.
 * Records holding nested values implement Dispose by handing every field to
 * FFIObjectUtil.DisposeAll.
 */
using System;
using System.Runtime.CompilerServices;
using System.Linq;

namespace uniffi.matrix_sdk_ffi {
/// <summary>
/// Holds a flag and two string lists; unlike most records here it has no Dispose, since none of its
/// fields are handed to FFIObjectUtil.
/// </summary>
internal record ExtendedProfileFields (
    bool @Enabled, 
    string[] @Allowed, 
    string[] @Disallowed
) {
}

class FfiConverterTypeExtendedProfileFields: FfiConverterRustBuffer<ExtendedProfileFields> {
    /// <summary>
    /// Shared converter object that other converters and callers reach through INSTANCE rather than
    /// creating their own.
    /// </summary>
    public static FfiConverterTypeExtendedProfileFields INSTANCE = new FfiConverterTypeExtendedProfileFields();

    /// <summary>
    /// Reads Enabled, then Allowed, then Disallowed; because both lists use the same converter,
    /// swapping their order here or in Write would silently exchange the two lists instead of
    /// failing.
    /// </summary>
    public override ExtendedProfileFields Read(BigEndianStream stream) {
        return new ExtendedProfileFields(
            FfiConverterBoolean.INSTANCE.Read(stream),
            FfiConverterSequenceString.INSTANCE.Read(stream),
            FfiConverterSequenceString.INSTANCE.Read(stream)
            );
    }

    /// <summary>
    /// Sums the sizes reported by the same three converters Write uses, so a field written but not
    /// counted here would make this total disagree with the bytes Write produces.
    /// </summary>
    public override int AllocationSize(ExtendedProfileFields value) {
        return 
            FfiConverterBoolean.INSTANCE.AllocationSize(value.@Enabled) +
            FfiConverterSequenceString.INSTANCE.AllocationSize(value.@Allowed) +
            FfiConverterSequenceString.INSTANCE.AllocationSize(value.@Disallowed);
    }

    public override void Write(ExtendedProfileFields value, BigEndianStream stream) {
            FfiConverterBoolean.INSTANCE.Write(value.@Enabled, stream);
            FfiConverterSequenceString.INSTANCE.Write(value.@Allowed, stream);
            FfiConverterSequenceString.INSTANCE.Write(value.@Disallowed, stream);
    }
    
    
}

/**
 * The file info of an attachment.
 */
internal record FileInfo (
    string? @Mimetype, 
    /**
     * The size of the file in bytes.
     */
    ulong? @Size, 
    /**
     * The metadata about the thumbnail of this file.
     */
    ThumbnailInfo? @ThumbnailInfo, 
    /**
     * The thumbnail of this file
     */
    MediaSource? @ThumbnailSource) : System.IDisposable {
    /// <summary>
    /// Passes all four fields, including the plain string and the nullable number, to DisposeAll,
    /// which covers the nested thumbnail info and media source without a null check in this method.
    /// </summary>
    public void Dispose() {
        FFIObjectUtil.DisposeAll(
            @Mimetype, @Size, @ThumbnailInfo, @ThumbnailSource
        );
    }
}

class FfiConverterTypeFileInfo: FfiConverterRustBuffer<FileInfo> {
    public static FfiConverterTypeFileInfo INSTANCE = new FfiConverterTypeFileInfo();

    /// <summary>
    /// Every field goes through an optional converter, so any of the four can come back null,
    /// matching the nullable types of the record.
    /// </summary>
    public override FileInfo Read(BigEndianStream stream) {
        return new FileInfo(
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            FfiConverterOptionalTypeThumbnailInfo.INSTANCE.Read(stream),
            FfiConverterOptionalTypeMediaSource.INSTANCE.Read(stream)
            );
    }

    public override int AllocationSize(FileInfo value) {
        return 
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.@Mimetype) +
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.@Size) +
            FfiConverterOptionalTypeThumbnailInfo.INSTANCE.AllocationSize(value.@ThumbnailInfo) +
            FfiConverterOptionalTypeMediaSource.INSTANCE.AllocationSize(value.@ThumbnailSource);
    }

    /// <summary>
    /// Writes the fields in the order Read expects them; reordering only one side would misread
    /// every later field.
    /// </summary>
    public override void Write(FileInfo value, BigEndianStream stream) {
            FfiConverterOptionalString.INSTANCE.Write(value.@Mimetype, stream);
            FfiConverterOptionalUInt64.INSTANCE.Write(value.@Size, stream);
            FfiConverterOptionalTypeThumbnailInfo.INSTANCE.Write(value.@ThumbnailInfo, stream);
            FfiConverterOptionalTypeMediaSource.INSTANCE.Write(value.@ThumbnailSource, stream);
    }
    
    
}

/**
 * A message sent from a user in a room that contains a file, possibly
 * with a caption.
 */
internal record FileMessageContent (
    /**
     * A human-readable description of the file.
     */
    string @Filename, 
    /**
     * The caption of the file, or `None` if there is no caption.
     */
    string? @Caption, 
    /**
     * The formatted caption of the file, or `None` if there is no caption
     * or if there is no formatted version of it.
     */
    FormattedBody? @FormattedCaption, 
    /**
     * The source of the file.
     */
    MediaSource @Source, 
    /**
     * Metadata about the file.
     */
    FileInfo? @Info) : System.IDisposable {
    /// <summary>
    /// Disposes the required Source together with the nullable caption, formatted caption and info
    /// fields.
    /// </summary>
    public void Dispose() {
        FFIObjectUtil.DisposeAll(
            @Filename, @Caption, @FormattedCaption, @Source, @Info
        );
    }
}

class FfiConverterTypeFileMessageContent: FfiConverterRustBuffer<FileMessageContent> {
    public static FfiConverterTypeFileMessageContent INSTANCE = new FfiConverterTypeFileMessageContent();

    /// <summary>
    /// Filename and Source use non-optional converters, matching their non-nullable record fields,
    /// while Caption, FormattedCaption and Info may come back null.
    /// </summary>
    public override FileMessageContent Read(BigEndianStream stream) {
        return new FileMessageContent(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalTypeFormattedBody.INSTANCE.Read(stream),
            FfiConverterTypeMediaSource.INSTANCE.Read(stream),
            FfiConverterOptionalTypeFileInfo.INSTANCE.Read(stream)
            );
    }

    /// <summary>
    /// Uses the same converters in the same order as Read and Write, so the total matches the bytes
    /// written for this record.
    /// </summary>
    public override int AllocationSize(FileMessageContent value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.@Filename) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.@Caption) +
            FfiConverterOptionalTypeFormattedBody.INSTANCE.AllocationSize(value.@FormattedCaption) +
            FfiConverterTypeMediaSource.INSTANCE.AllocationSize(value.@Source) +
            FfiConverterOptionalTypeFileInfo.INSTANCE.AllocationSize(value.@Info);
    }

    /// <summary>
    /// Write order mirrors Read: filename, caption, formatted caption, source, then info.
    /// </summary>
    public override void Write(FileMessageContent value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.@Filename, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.@Caption, stream);
            FfiConverterOptionalTypeFormattedBody.INSTANCE.Write(value.@FormattedCaption, stream);
            FfiConverterTypeMediaSource.INSTANCE.Write(value.@Source, stream);
            FfiConverterOptionalTypeFileInfo.INSTANCE.Write(value.@Info, stream);
    }
    
    
}

/// <summary>
/// Pairs a message format with its body text; neither field is handed to FFIObjectUtil, so there is
/// no Dispose.
/// </summary>
internal record FormattedBody (
    MessageFormat @Format, 
    string @Body
) {
}

class FfiConverterTypeFormattedBody: FfiConverterRustBuffer<FormattedBody> {
    public static FfiConverterTypeFormattedBody INSTANCE = new FfiConverterTypeFormattedBody();

    /// <summary>
    /// Reads the format before the body string, the same order Write uses.
    /// </summary>
    public override FormattedBody Read(BigEndianStream stream) {
        return new FormattedBody(
            FfiConverterTypeMessageFormat.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream)
            );
    }

    public override int AllocationSize(FormattedBody value) {
        return 
            FfiConverterTypeMessageFormat.INSTANCE.AllocationSize(value.@Format) +
            FfiConverterString.INSTANCE.AllocationSize(value.@Body);
    }

    public override void Write(FormattedBody value, BigEndianStream stream) {
            FfiConverterTypeMessageFormat.INSTANCE.Write(value.@Format, stream);
            FfiConverterString.INSTANCE.Write(value.@Body, stream);
    }
    
    
}

/// <summary>
/// Itemtypes is a required array read through a sequence converter; the formatted text is optional.
/// </summary>
internal record GalleryMessageContent (
    string @Body, 
    FormattedBody? @Formatted, 
    GalleryItemType[] @Itemtypes
) : System.IDisposable {
    /// <summary>
    /// Hands the whole Itemtypes array to DisposeAll together with the body and formatted text.
    /// </summary>
    public void Dispose() {
        FFIObjectUtil.DisposeAll(
            @Body, @Formatted, @Itemtypes
        );
    }
}

class FfiConverterTypeGalleryMessageContent: FfiConverterRustBuffer<GalleryMessageContent> {
    public static FfiConverterTypeGalleryMessageContent INSTANCE = new FfiConverterTypeGalleryMessageContent();

    /// <summary>
    /// Reads the body, then the optional formatted text, then the sequence of gallery items.
    /// </summary>
    public override GalleryMessageContent Read(BigEndianStream stream) {
        return new GalleryMessageContent(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterOptionalTypeFormattedBody.INSTANCE.Read(stream),
            FfiConverterSequenceTypeGalleryItemType.INSTANCE.Read(stream)
            );
    }

    /// <summary>
    /// Counts the same three fields as Write, through the same converters.
    /// </summary>
    public override int AllocationSize(GalleryMessageContent value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.@Body) +
            FfiConverterOptionalTypeFormattedBody.INSTANCE.AllocationSize(value.@Formatted) +
            FfiConverterSequenceTypeGalleryItemType.INSTANCE.AllocationSize(value.@Itemtypes);
    }

    /// <summary>
    /// Writes the fields in the order Read expects; a change to one side must be made on the other
    /// too.
    /// </summary>
    public override void Write(GalleryMessageContent value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.@Body, stream);
            FfiConverterOptionalTypeFormattedBody.INSTANCE.Write(value.@Formatted, stream);
            FfiConverterSequenceTypeGalleryItemType.INSTANCE.Write(value.@Itemtypes, stream);
    }
    
    
}
}
