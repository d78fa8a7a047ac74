/*
 * Declares data records that cross the native boundary, plus converters that move most of them to
 * and from a big-endian byte stream. Each converter reads a record's fields one by one in
 * declaration order, sizes a record by adding up the sizes of its fields, and writes the fields
 * back in that same order. Because the stream holds no field names, Read, AllocationSize and Write
 * must list the fields in matching order, or every later field is decoded from the wrong bytes.
 * Records holding nested content implement IDisposable and hand all their fields to
 * FFIObjectUtil.DisposeAll.
 */
namespace uniffi.matrix_sdk_ffi;

using System;

/// <summary>
/// Pairs a position number with its progress value; its converter writes Index before Progress.
/// </summary>
internal record MediaUploadProgress (
    ulong @Index,
    AbstractProgress @Progress
) {
}

/// <summary>
/// Reads and writes MediaUploadProgress as an unsigned 64-bit Index followed by the encoded
/// Progress.
/// </summary>
class FfiConverterTypeMediaUploadProgress: FfiConverterRustBuffer<MediaUploadProgress> {
    /// <summary>
    /// Shared converter instance, reached through this field instead of creating new converters.
    /// </summary>
    public static FfiConverterTypeMediaUploadProgress INSTANCE = new FfiConverterTypeMediaUploadProgress();

    /// <summary>
    /// Field order here fixes the wire layout: Index first, then Progress.
    /// </summary>
    public override MediaUploadProgress Read(BigEndianStream stream) {
        return new MediaUploadProgress(
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterTypeAbstractProgress.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The buffer size is the sum of the two field sizes; for example, if Progress encodes to 12
    /// bytes, the total is the UInt64 size plus 12.
    /// </summary>
    public override int AllocationSize(MediaUploadProgress value) {
        return 
            FfiConverterUInt64.INSTANCE.AllocationSize(value.@Index) +
            FfiConverterTypeAbstractProgress.INSTANCE.AllocationSize(value.@Progress);
    }

    /// <summary>
    /// Writes in the same order Read consumes, so a value written here reads back unchanged.
    /// </summary>
    public override void Write(MediaUploadProgress value, BigEndianStream stream) {
            FfiConverterUInt64.INSTANCE.Write(value.@Index, stream);
            FfiConverterTypeAbstractProgress.INSTANCE.Write(value.@Progress, stream);
    }
}

/// <summary>
/// UserIds is a string sequence and Room is a single flag, encoded in that order.
/// </summary>
internal record Mentions (
    string[] @UserIds,
    bool @Room
) {
}

/// <summary>
/// Encodes the user ID list through the string-sequence converter, then the Room flag.
/// </summary>
class FfiConverterTypeMentions: FfiConverterRustBuffer<Mentions> {
    public static FfiConverterTypeMentions INSTANCE = new FfiConverterTypeMentions();

    /// <summary>
    /// The sequence is read in full before the boolean, matching Write.
    /// </summary>
    public override Mentions Read(BigEndianStream stream) {
        return new Mentions(
            FfiConverterSequenceString.INSTANCE.Read(stream),
            FfiConverterBoolean.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The size depends on how many user IDs there are and how long they are, plus the flag's size.
    /// </summary>
    public override int AllocationSize(Mentions value) {
        return 
            FfiConverterSequenceString.INSTANCE.AllocationSize(value.@UserIds) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.@Room);
    }

    /// <summary>
    /// Keeps UserIds before Room, as Read expects.
    /// </summary>
    public override void Write(Mentions value, BigEndianStream stream) {
            FfiConverterSequenceString.INSTANCE.Write(value.@UserIds, stream);
            FfiConverterBoolean.INSTANCE.Write(value.@Room, stream);
    }
}

/// <summary>
/// Mentions is nullable, so it is encoded through the optional Mentions converter rather than the
/// plain one.
/// </summary>
internal record MessageContent (
    MessageType @MsgType,
    string @Body,
    bool @IsEdited,
    Mentions? @Mentions
) : IDisposable {
    /// <summary>
    /// Passes every field to DisposeAll, including the plain string and bool, so nested content is
    /// released together.
    /// </summary>
    public void Dispose() {
        FFIObjectUtil.DisposeAll(
            @MsgType, 
            @Body, 
            @IsEdited, 
            this.@Mentions
        );
    }
}

/// <summary>
/// Encodes MsgType, Body, IsEdited and then the optional Mentions, in that order.
/// </summary>
class FfiConverterTypeMessageContent: FfiConverterRustBuffer<MessageContent> {
    public static FfiConverterTypeMessageContent INSTANCE = new FfiConverterTypeMessageContent();

    /// <summary>
    /// Read consumes the four fields in declaration order; reordering them here alone would misread
    /// every stream.
    /// </summary>
    public override MessageContent Read(BigEndianStream stream) {
        return new MessageContent(
            FfiConverterTypeMessageType.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterBoolean.INSTANCE.Read(stream),
            FfiConverterOptionalTypeMentions.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The total is the four field sizes added together, with the optional Mentions sized by its
    /// own converter.
    /// </summary>
    public override int AllocationSize(MessageContent value) {
        return 
            FfiConverterTypeMessageType.INSTANCE.AllocationSize(value.@MsgType) +
            FfiConverterString.INSTANCE.AllocationSize(value.@Body) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.@IsEdited) +
            FfiConverterOptionalTypeMentions.INSTANCE.AllocationSize(value.@Mentions);
    }

    /// <summary>
    /// Mirrors Read's order so that AllocationSize, Write and Read all agree on the layout.
    /// </summary>
    public override void Write(MessageContent value, BigEndianStream stream) {
            FfiConverterTypeMessageType.INSTANCE.Write(value.@MsgType, stream);
            FfiConverterString.INSTANCE.Write(value.@Body, stream);
            FfiConverterBoolean.INSTANCE.Write(value.@IsEdited, stream);
            FfiConverterOptionalTypeMentions.INSTANCE.Write(value.@Mentions, stream);
    }
}

/**
 * A message that has been found by [`Client.search_messages`].
 */
internal record MessageSearchResult (
    string @EventId,
    string @Sender,
    ProfileDetails @SenderProfile,
    /**
     * The content of the message.
     */
    TimelineItemContent @Content,
    ulong @Timestamp
) : IDisposable {
    /// <summary>
    /// Hands all five fields to DisposeAll, including the Timestamp number and the string IDs.
    /// </summary>
    public void Dispose() {
        FFIObjectUtil.DisposeAll(
            @EventId, 
            @Sender, 
            @SenderProfile, 
            @Content, 
            @Timestamp
        );
    }
}

/// <summary>
/// Encodes EventId, Sender, SenderProfile, Content and Timestamp in that order.
/// </summary>
class FfiConverterTypeMessageSearchResult: FfiConverterRustBuffer<MessageSearchResult> {
    public static FfiConverterTypeMessageSearchResult INSTANCE = new FfiConverterTypeMessageSearchResult();

    /// <summary>
    /// The two string fields are read back to back, so swapping EventId and Sender here would
    /// silently exchange their values.
    /// </summary>
    public override MessageSearchResult Read(BigEndianStream stream) {
        return new MessageSearchResult(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterTypeProfileDetails.INSTANCE.Read(stream),
            FfiConverterTypeTimelineItemContent.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Adds the five field sizes; Content and SenderProfile are sized by their own converters.
    /// </summary>
    public override int AllocationSize(MessageSearchResult value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.@EventId) +
            FfiConverterString.INSTANCE.AllocationSize(value.@Sender) +
            FfiConverterTypeProfileDetails.INSTANCE.AllocationSize(value.@SenderProfile) +
            FfiConverterTypeTimelineItemContent.INSTANCE.AllocationSize(value.@Content) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.@Timestamp);
    }

    /// <summary>
    /// Timestamp is written last, as an unsigned 64-bit value.
    /// </summary>
    public override void Write(MessageSearchResult value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.@EventId, stream);
            FfiConverterString.INSTANCE.Write(value.@Sender, stream);
            FfiConverterTypeProfileDetails.INSTANCE.Write(value.@SenderProfile, stream);
            FfiConverterTypeTimelineItemContent.INSTANCE.Write(value.@Content, stream);
            FfiConverterUInt64.INSTANCE.Write(value.@Timestamp, stream);
    }
}

/// <summary>
/// InReplyTo, ThreadRoot and ThreadSummary are nullable and each goes through an optional
/// converter; Reactions is an array.
/// </summary>
internal record MsgLikeContent (
    MsgLikeKind @Kind,
    Reaction[] @Reactions,
    /**
     * The event this message is replying to, if any.
     */
    InReplyToDetails? @InReplyTo,
    /**
     * Event ID of the thread root, if this is a threaded message.
     */
    string? @ThreadRoot,
    ThreadSummary? @ThreadSummary
) : IDisposable {
    /// <summary>
    /// Releases all five fields together through DisposeAll.
    /// </summary>
    public void Dispose() {
        FFIObjectUtil.DisposeAll(
            @Kind, 
            @Reactions, 
            @InReplyTo, 
            @ThreadRoot, 
            this.@ThreadSummary
        );
    }
}

/// <summary>
/// Encodes Kind, Reactions, InReplyTo, ThreadRoot and ThreadSummary in that order.
/// </summary>
class FfiConverterTypeMsgLikeContent: FfiConverterRustBuffer<MsgLikeContent> {
    public static FfiConverterTypeMsgLikeContent INSTANCE = new FfiConverterTypeMsgLikeContent();

    /// <summary>
    /// Each nullable field is read through its matching optional converter, in declaration order.
    /// </summary>
    public override MsgLikeContent Read(BigEndianStream stream) {
        return new MsgLikeContent(
            FfiConverterTypeMsgLikeKind.INSTANCE.Read(stream),
            FfiConverterSequenceTypeReaction.INSTANCE.Read(stream),
            FfiConverterOptionalTypeInReplyToDetails.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalTypeThreadSummary.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The size grows with the number of reactions and with whichever optional fields are present.
    /// </summary>
    public override int AllocationSize(MsgLikeContent value) {
        return 
            FfiConverterTypeMsgLikeKind.INSTANCE.AllocationSize(value.@Kind) +
            FfiConverterSequenceTypeReaction.INSTANCE.AllocationSize(value.@Reactions) +
            FfiConverterOptionalTypeInReplyToDetails.INSTANCE.AllocationSize(value.@InReplyTo) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.@ThreadRoot) +
            FfiConverterOptionalTypeThreadSummary.INSTANCE.AllocationSize(value.@ThreadSummary);
    }

    /// <summary>
    /// Keeps the same five-field order that Read and AllocationSize use.
    /// </summary>
    public override void Write(MsgLikeContent value, BigEndianStream stream) {
            FfiConverterTypeMsgLikeKind.INSTANCE.Write(value.@Kind, stream);
            FfiConverterSequenceTypeReaction.INSTANCE.Write(value.@Reactions, stream);
            FfiConverterOptionalTypeInReplyToDetails.INSTANCE.Write(value.@InReplyTo, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.@ThreadRoot, stream);
            FfiConverterOptionalTypeThreadSummary.INSTANCE.Write(value.@ThreadSummary, stream);
    }
}

internal record NoticeMessageContent (
    /**
     * The notice text.
     */
    string @Body,
    /**
     * The formatted version of the notice.
     */
    FormattedBody? @Formatted
) {
}
