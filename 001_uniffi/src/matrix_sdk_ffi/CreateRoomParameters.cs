/*
 * Defines immutable value records for data passed across the native boundary, each paired with a
 * converter that turns it to and from a big-endian byte stream. Each converter's Read,
 * AllocationSize and Write go through the same fields in the same order, and that order is the
 * wire layout. Read relies on C# evaluating named arguments in the order they are written, so
 * bytes are consumed in the order of the call's listing, not the constructor's parameter order.
 * AllocationSize gives the byte count that Write produces for the same value, so a buffer can be
 * sized before writing. Converters are reached through a static INSTANCE, and nested fields
 * delegate to other converters' instances.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace uniffi.matrix_sdk_ffi;

/// <summary>
/// Immutable room-creation settings: four values are required and the rest default to null or
/// false. As a record, equality compares field by field, so two instances with equal but separate
/// Invite arrays are not equal, because arrays compare by reference.
/// </summary>
internal record CreateRoomParameters : IEquatable<CreateRoomParameters> {
    readonly string name;
    readonly bool isEncrypted;
    readonly RoomVisibility visibility;
    readonly RoomPreset preset;
    readonly string? topic;
    readonly bool isDirect;
    /// <summary>
    /// Null and an empty array are different values here.
    /// </summary>
    readonly string[]? invite;
    readonly string? avatar;
    readonly PowerLevels? powerLevelContentOverride;
    readonly JoinRule? joinRuleOverride;
    readonly RoomHistoryVisibility? historyVisibilityOverride;
    readonly string? canonicalAlias;
    readonly bool isSpace;
    /// <summary>
    /// Stores each argument in its backing field with no validation and no copying; the Invite
    /// array is kept by reference, so later changes to the caller's array show through this record.
    /// </summary>
    public CreateRoomParameters(string Name, bool IsEncrypted, RoomVisibility Visibility, RoomPreset Preset, string? Topic = null, bool IsDirect = false, string[]? Invite = null, string? Avatar = null, PowerLevels? PowerLevelContentOverride = null, JoinRule? JoinRuleOverride = null, RoomHistoryVisibility? HistoryVisibilityOverride = null, string? CanonicalAlias = null, bool IsSpace = false)
    {
        this.name = Name;
        this.isEncrypted = IsEncrypted;
        this.visibility = Visibility;
        this.preset = Preset;
        this.topic = Topic;
        this.isDirect = IsDirect;
        this.invite = Invite;
        this.avatar = Avatar;
        this.powerLevelContentOverride = PowerLevelContentOverride;
        this.joinRuleOverride = JoinRuleOverride;
        this.historyVisibilityOverride = HistoryVisibilityOverride;
        this.canonicalAlias = CanonicalAlias;
        this.isSpace = IsSpace;
    }

    /// <summary>
    /// Each init accessor writes a readonly backing field, which C# allows only during
    /// initialization, so `with` expressions can build altered copies while every instance stays
    /// unchanged afterwards.
    /// </summary>
    public string Name { get => name; init => name = value; }
    public bool IsEncrypted { get => isEncrypted; init => isEncrypted = value; }
    public RoomVisibility Visibility { get => visibility; init => visibility = value; }
    public RoomPreset Preset { get => preset; init => preset = value; }
    public string? Topic { get => topic; init => topic = value; }
    public bool IsDirect { get => isDirect; init => isDirect = value; }
    public string[]? Invite { get => invite; init => invite = value; }
    public string? Avatar { get => avatar; init => avatar = value; }
    public PowerLevels? PowerLevelContentOverride { get => powerLevelContentOverride; init => powerLevelContentOverride = value; }
    public JoinRule? JoinRuleOverride { get => joinRuleOverride; init => joinRuleOverride = value; }
    public RoomHistoryVisibility? HistoryVisibilityOverride { get => historyVisibilityOverride; init => historyVisibilityOverride = value; }
    public string? CanonicalAlias { get => canonicalAlias; init => canonicalAlias = value; }
    public bool IsSpace { get => isSpace; init => isSpace = value; }}
/// <summary>
/// Serializes CreateRoomParameters as thirteen consecutive fields with no header or field count, so
/// the byte layout must match the other side field for field.
/// </summary>
class FfiConverterTypeCreateRoomParameters: FfiConverterRustBuffer<CreateRoomParameters> {
    public static FfiConverterTypeCreateRoomParameters INSTANCE = new FfiConverterTypeCreateRoomParameters();

    /// <summary>
    /// The read order differs from the constructor's order. For example, Topic is read second,
    /// right after Name, IsEncrypted third, and IsSpace last. Reordering these arguments still
    /// compiles but shifts which bytes land in which field.
    /// </summary>
    public override CreateRoomParameters Read(BigEndianStream stream) {
        return new CreateRoomParameters(
            Name: FfiConverterOptionalString.INSTANCE.Read(stream),
            Topic: FfiConverterOptionalString.INSTANCE.Read(stream),
            IsEncrypted: FfiConverterBoolean.INSTANCE.Read(stream),
            IsDirect: FfiConverterBoolean.INSTANCE.Read(stream),
            Visibility: FfiConverterTypeRoomVisibility.INSTANCE.Read(stream),
            Preset: FfiConverterTypeRoomPreset.INSTANCE.Read(stream),
            Invite: FfiConverterOptionalSequenceString.INSTANCE.Read(stream),
            Avatar: FfiConverterOptionalString.INSTANCE.Read(stream),
            PowerLevelContentOverride: FfiConverterOptionalTypePowerLevels.INSTANCE.Read(stream),
            JoinRuleOverride: FfiConverterOptionalTypeJoinRule.INSTANCE.Read(stream),
            HistoryVisibilityOverride: FfiConverterOptionalTypeRoomHistoryVisibility.INSTANCE.Read(stream),
            CanonicalAlias: FfiConverterOptionalString.INSTANCE.Read(stream),
            IsSpace: FfiConverterBoolean.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Adds up each field converter's size in the same sequence as Write; it must change together
    /// with Write and Read so the computed size matches the bytes actually written.
    /// </summary>
    public override int AllocationSize(CreateRoomParameters value) {
        // Name goes through the optional-string converter, the same one used for Topic, matching
        // how Read and Write handle it.
        return FfiConverterOptionalString.INSTANCE.AllocationSize(value.Name)
              + FfiConverterOptionalString.INSTANCE.AllocationSize(value.Topic)
              + FfiConverterBoolean.INSTANCE.AllocationSize(value.IsEncrypted)
              + FfiConverterBoolean.INSTANCE.AllocationSize(value.IsDirect)
              + FfiConverterTypeRoomVisibility.INSTANCE.AllocationSize(value.Visibility)
              + FfiConverterTypeRoomPreset.INSTANCE.AllocationSize(value.Preset)
              + FfiConverterOptionalSequenceString.INSTANCE.AllocationSize(value.Invite)
              + FfiConverterOptionalString.INSTANCE.AllocationSize(value.Avatar)
              + FfiConverterOptionalTypePowerLevels.INSTANCE.AllocationSize(value.PowerLevelContentOverride)
              + FfiConverterOptionalTypeJoinRule.INSTANCE.AllocationSize(value.JoinRuleOverride)
              + FfiConverterOptionalTypeRoomHistoryVisibility.INSTANCE.AllocationSize(value.HistoryVisibilityOverride)
              + FfiConverterOptionalString.INSTANCE.AllocationSize(value.CanonicalAlias)
              + FfiConverterBoolean.INSTANCE.AllocationSize(value.IsSpace);
            
    }

    /// <summary>
    /// Writes fields in exactly the order Read consumes them, Name then Topic then the two
    /// booleans; any change here must be mirrored in Read and AllocationSize.
    /// </summary>
    public override void Write(CreateRoomParameters value, BigEndianStream stream) {
            FfiConverterOptionalString.INSTANCE.Write(value.Name, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.Topic, stream);
            FfiConverterBoolean.INSTANCE.Write(value.IsEncrypted, stream);
            FfiConverterBoolean.INSTANCE.Write(value.IsDirect, stream);
            FfiConverterTypeRoomVisibility.INSTANCE.Write(value.Visibility, stream);
            FfiConverterTypeRoomPreset.INSTANCE.Write(value.Preset, stream);
            // A null Invite is handed as is to the optional sequence converter rather than being
            // replaced by an empty array.
            FfiConverterOptionalSequenceString.INSTANCE.Write(value.Invite, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.Avatar, stream);
            FfiConverterOptionalTypePowerLevels.INSTANCE.Write(value.PowerLevelContentOverride, stream);
            FfiConverterOptionalTypeJoinRule.INSTANCE.Write(value.JoinRuleOverride, stream);
            FfiConverterOptionalTypeRoomHistoryVisibility.INSTANCE.Write(value.HistoryVisibilityOverride, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.CanonicalAlias, stream);
            FfiConverterBoolean.INSTANCE.Write(value.IsSpace, stream);
    }
}




/// <summary>
/// Holds two key strings, both non-optional on the wire.
/// </summary>
internal record DuplicateOneTimeKeyErrorMessage : IEquatable<DuplicateOneTimeKeyErrorMessage> {
    readonly string oldKey;
    readonly string newKey;
    public DuplicateOneTimeKeyErrorMessage(string OldKey, string NewKey)
    {
        this.oldKey = OldKey;
        this.newKey = NewKey;
    }

    public string OldKey { get => oldKey; init => oldKey = value; }
    public string NewKey { get => newKey; init => newKey = value; }}
/// <summary>
/// Serializes the two keys as consecutive strings, with OldKey first.
/// </summary>
class FfiConverterTypeDuplicateOneTimeKeyErrorMessage: FfiConverterRustBuffer<DuplicateOneTimeKeyErrorMessage> {
    public static FfiConverterTypeDuplicateOneTimeKeyErrorMessage INSTANCE = new FfiConverterTypeDuplicateOneTimeKeyErrorMessage();

    /// <summary>
    /// Reads OldKey, then NewKey, the same order Write uses, so swapping these lines would swap the
    /// two values.
    /// </summary>
    public override DuplicateOneTimeKeyErrorMessage Read(BigEndianStream stream) {
        return new DuplicateOneTimeKeyErrorMessage(
            OldKey: FfiConverterString.INSTANCE.Read(stream),
            NewKey: FfiConverterString.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(DuplicateOneTimeKeyErrorMessage value) {
        return FfiConverterString.INSTANCE.AllocationSize(value.OldKey)
              + FfiConverterString.INSTANCE.AllocationSize(value.NewKey);
            
    }

    public override void Write(DuplicateOneTimeKeyErrorMessage value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.OldKey, stream);
            FfiConverterString.INSTANCE.Write(value.NewKey, stream);
    }
}


/// <summary>
/// Pairs timeline content with an optional timestamp. Unlike the other records here it is
/// disposable, and disposing it passes its fields to a shared helper.
/// </summary>
internal record EditRevisionRecord : IDisposable, IEquatable<EditRevisionRecord> {
    readonly TimelineItemContent content;
    /// <summary>
    /// Nullable, so a missing timestamp stays null instead of becoming zero.
    /// </summary>
    readonly ulong? timestamp;
    public EditRevisionRecord(TimelineItemContent Content, ulong? Timestamp)
    {
        this.content = Content;
        this.timestamp = Timestamp;
    }

    public TimelineItemContent Content { get => content; init => content = value; }
    public ulong? Timestamp { get => timestamp; init => timestamp = value; }

    /// <summary>
    /// Hands Content and Timestamp together to FFIObjectUtil.DisposeAll. A `with` copy of this
    /// record shares the same Content object, so disposing either copy passes that same object.
    /// </summary>
    public void Dispose() {
        FFIObjectUtil.DisposeAll(Content, Timestamp);
    }}
class FfiConverterTypeEditRevisionRecord: FfiConverterRustBuffer<EditRevisionRecord> {
    public static FfiConverterTypeEditRevisionRecord INSTANCE = new FfiConverterTypeEditRevisionRecord();

    /// <summary>
    /// Content is decoded first by its own converter, and then the timestamp is read through the
    /// optional 64-bit converter, so it can come back null.
    /// </summary>
    public override EditRevisionRecord Read(BigEndianStream stream) {
        return new EditRevisionRecord(
            Content: FfiConverterTypeTimelineItemContent.INSTANCE.Read(stream),
            Timestamp: FfiConverterOptionalUInt64.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Content's size is computed by its own converter and added to the optional timestamp's size,
    /// following the field order Write uses.
    /// </summary>
    public override int AllocationSize(EditRevisionRecord value) {
        return FfiConverterTypeTimelineItemContent.INSTANCE.AllocationSize(value.Content)
              + FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.Timestamp);
            
    }

    public override void Write(EditRevisionRecord value, BigEndianStream stream) {
            FfiConverterTypeTimelineItemContent.INSTANCE.Write(value.Content, stream);
            FfiConverterOptionalUInt64.INSTANCE.Write(value.Timestamp, stream);
    }
}




/// <summary>
/// A required plain-text body plus an optional formatted variant.
/// </summary>
internal record EmoteMessageContent : IEquatable<EmoteMessageContent> {
    readonly string body;
    readonly FormattedBody? formatted;
    public EmoteMessageContent(string Body, FormattedBody? Formatted)
    {
        this.body = Body;
        this.formatted = Formatted;
    }

    public string Body { get => body; init => body = value; }
    public FormattedBody? Formatted { get => formatted; init => formatted = value; }}
class FfiConverterTypeEmoteMessageContent: FfiConverterRustBuffer<EmoteMessageContent> {
    public static FfiConverterTypeEmoteMessageContent INSTANCE = new FfiConverterTypeEmoteMessageContent();

    /// <summary>
    /// Body is read as a required string; Formatted goes through the optional converter and may be
    /// null.
    /// </summary>
    public override EmoteMessageContent Read(BigEndianStream stream) {
        return new EmoteMessageContent(
            Body: FfiConverterString.INSTANCE.Read(stream),
            Formatted: FfiConverterOptionalTypeFormattedBody.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(EmoteMessageContent value) {
        return FfiConverterString.INSTANCE.AllocationSize(value.Body)
              + FfiConverterOptionalTypeFormattedBody.INSTANCE.AllocationSize(value.Formatted);
            
    }

    /// <summary>
    /// Same order as Read: Body first, then the optional Formatted value.
    /// </summary>
    public override void Write(EmoteMessageContent value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.Body, stream);
            FfiConverterOptionalTypeFormattedBody.INSTANCE.Write(value.Formatted, stream);
    }
}
