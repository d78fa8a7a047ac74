/*
 * Converts three tagged unions (timeline content, push-rule tweaks and upload sources) and one
 * plain enum of trace log packs to and from a big-endian byte stream, and declares the Tweak and
 * UploadSource record hierarchies. Each converter exposes Read, AllocationSize and Write, and all
 * of them use one layout: a 4-byte integer tag followed by the variant's fields in a fixed order.
 * Every field is delegated to another converter's static INSTANCE. Read, Write and AllocationSize
 * in one converter must agree on the tag numbers, the field order and the byte count, or values
 * will decode wrongly.
 */
namespace uniffi.matrix_sdk_ffi {
/// <summary>
/// Maps the eight TimelineItemContent variants to tags 1 through 8, with the payload of each
/// variant written after its tag.
/// </summary>
internal class FfiConverterTypeTimelineItemContent: FfiConverterRustBuffer<TimelineItemContent> {
    /// <summary>
    /// A single shared converter, typed as the base class, which other converters call when a
    /// TimelineItemContent is nested in their payload.
    /// </summary>
    public static FfiConverterRustBuffer<TimelineItemContent> INSTANCE = new FfiConverterTypeTimelineItemContent();

    /// <summary>
    /// Reads the tag first, then builds the matching variant by reading its fields in
    /// constructor-argument order, which is the same order Write emits them.
    /// </summary>
    public override TimelineItemContent Read(BigEndianStream stream) {
        // ReadInt consumes exactly 4 bytes, which is why every AllocationSize branch starts from
        // 4.
        var value = stream.ReadInt();

        switch(value) {
            // The MsgLike payload is one nested value, and its converter consumes all of its bytes
            // before this method returns.
            case 1: return new TimelineItemContent.MsgLike(
                FfiConverterTypeMsgLikeContent.INSTANCE.Read(stream)
                );
            // CallInvite has no fields, so the tag alone is the whole encoding.
            case 2: return new TimelineItemContent.CallInvite();
            // Five fields are read in this sequence: an optional string, two string sequences, an
            // optional unsigned 64-bit value and a boolean. Swapping two same-typed reads, such as
            // the two sequences, would still parse but would put data in the wrong field.
            case 3: return new TimelineItemContent.RtcNotification(
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterSequenceString.INSTANCE.Read(stream),
                FfiConverterSequenceString.INSTANCE.Read(stream),
                FfiConverterOptionalUInt64.INSTANCE.Read(stream),
                FfiConverterBoolean.INSTANCE.Read(stream)
                );
            // The user id is a required string, and the three fields after it are optional, each
            // encoded by its optional converter.
            case 4: return new TimelineItemContent.RoomMembership(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterOptionalTypeMembershipChange.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream)
                );
            // All four profile fields are optional strings, so only their position tells the new
            // display name apart from the previous one, or an avatar URL from its predecessor.
            case 5: return new TimelineItemContent.ProfileChange(
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream)
                );
            // The state key comes before the nested state content, matching the Write order.
            case 6: return new TimelineItemContent.State(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterTypeOtherState.INSTANCE.Read(stream)
                );
            // Both strings are required and are read as event type and then error text.
            case 7: return new TimelineItemContent.FailedToParseMessageLike(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 8: return new TimelineItemContent.FailedToParseState(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream)
                );
            // Any tag outside 1 to 8, for example 0 or 9, throws InternalException after the 4 tag
            // bytes have been consumed.
            default: throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeTimelineItemContent.Read()", value));
        }
    }

    /// <summary>
    /// Sums 4 bytes for the tag with each field's own size from the same converters Write uses. For
    /// example, CallInvite always needs 4 bytes, while MsgLike needs 4 plus whatever its content
    /// converter reports.
    /// </summary>
    public override int AllocationSize(TimelineItemContent value) {
        switch(value) { 
            case TimelineItemContent.MsgLike variant_value:
                return 4
                    + FfiConverterTypeMsgLikeContent.INSTANCE.AllocationSize(variant_value.Content);
            case TimelineItemContent.CallInvite:
                return 4;
            // Each term is computed by the converter that also writes that field, so the total
            // equals the bytes Write produces for this variant.
            case TimelineItemContent.RtcNotification variant_value:
                return 4
                    + FfiConverterOptionalString.INSTANCE.AllocationSize(variant_value.CallIntent)
                    + FfiConverterSequenceString.INSTANCE.AllocationSize(variant_value.DeclinedBy)
                    + FfiConverterSequenceString.INSTANCE.AllocationSize(variant_value.ActiveMembers)
                    + FfiConverterOptionalUInt64.INSTANCE.AllocationSize(variant_value.CallStartTsMillis)
                    + FfiConverterBoolean.INSTANCE.AllocationSize(variant_value.IsJoined);
            case TimelineItemContent.RoomMembership variant_value:
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.UserId)
                    + FfiConverterOptionalString.INSTANCE.AllocationSize(variant_value.UserDisplayName)
                    + FfiConverterOptionalTypeMembershipChange.INSTANCE.AllocationSize(variant_value.Change)
                    + FfiConverterOptionalString.INSTANCE.AllocationSize(variant_value.Reason);
            case TimelineItemContent.ProfileChange variant_value:
                return 4
                    + FfiConverterOptionalString.INSTANCE.AllocationSize(variant_value.DisplayName)
                    + FfiConverterOptionalString.INSTANCE.AllocationSize(variant_value.PrevDisplayName)
                    + FfiConverterOptionalString.INSTANCE.AllocationSize(variant_value.AvatarUrl)
                    + FfiConverterOptionalString.INSTANCE.AllocationSize(variant_value.PrevAvatarUrl);
            // Adds 4 for the tag to the sizes of the state key and the nested content.
            case TimelineItemContent.State variant_value:
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.StateKey)
                    + FfiConverterTypeOtherState.INSTANCE.AllocationSize(variant_value.Content);
            case TimelineItemContent.FailedToParseMessageLike variant_value:
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.EventType)
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.Error);
            case TimelineItemContent.FailedToParseState variant_value:
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.EventType)
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.StateKey)
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.Error);
            // A null value matches none of the type patterns, so it lands here, as does any
            // TimelineItemContent subtype not listed.
            default:
                throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeTimelineItemContent.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Writes the tag and then the fields, in the exact order Read consumes them. Adding a variant
    /// means updating all three methods together with a new, unused tag number.
    /// </summary>
    public override void Write(TimelineItemContent value, BigEndianStream stream) {
        switch(value) {
            case TimelineItemContent.MsgLike variant_value:
                stream.WriteInt(1);
                FfiConverterTypeMsgLikeContent.INSTANCE.Write(variant_value.Content, stream);
                break;
            // The tag alone is written here, which matches the fixed size of 4 for this variant.
            case TimelineItemContent.CallInvite:
                stream.WriteInt(2);
                break;
            // The field order here must stay identical to the reads under tag 3 and to the terms
            // summed for RtcNotification in AllocationSize.
            case TimelineItemContent.RtcNotification variant_value:
                stream.WriteInt(3);
                FfiConverterOptionalString.INSTANCE.Write(variant_value.CallIntent, stream);
                FfiConverterSequenceString.INSTANCE.Write(variant_value.DeclinedBy, stream);
                FfiConverterSequenceString.INSTANCE.Write(variant_value.ActiveMembers, stream);
                FfiConverterOptionalUInt64.INSTANCE.Write(variant_value.CallStartTsMillis, stream);
                FfiConverterBoolean.INSTANCE.Write(variant_value.IsJoined, stream);
                break;
            case TimelineItemContent.RoomMembership variant_value:
                stream.WriteInt(4);
                FfiConverterString.INSTANCE.Write(variant_value.UserId, stream);
                FfiConverterOptionalString.INSTANCE.Write(variant_value.UserDisplayName, stream);
                FfiConverterOptionalTypeMembershipChange.INSTANCE.Write(variant_value.Change, stream);
                FfiConverterOptionalString.INSTANCE.Write(variant_value.Reason, stream);
                break;
            case TimelineItemContent.ProfileChange variant_value:
                stream.WriteInt(5);
                FfiConverterOptionalString.INSTANCE.Write(variant_value.DisplayName, stream);
                FfiConverterOptionalString.INSTANCE.Write(variant_value.PrevDisplayName, stream);
                FfiConverterOptionalString.INSTANCE.Write(variant_value.AvatarUrl, stream);
                FfiConverterOptionalString.INSTANCE.Write(variant_value.PrevAvatarUrl, stream);
                break;
            case TimelineItemContent.State variant_value:
                stream.WriteInt(6);
                FfiConverterString.INSTANCE.Write(variant_value.StateKey, stream);
                FfiConverterTypeOtherState.INSTANCE.Write(variant_value.Content, stream);
                break;
            case TimelineItemContent.FailedToParseMessageLike variant_value:
                stream.WriteInt(7);
                FfiConverterString.INSTANCE.Write(variant_value.EventType, stream);
                FfiConverterString.INSTANCE.Write(variant_value.Error, stream);
                break;
            case TimelineItemContent.FailedToParseState variant_value:
                stream.WriteInt(8);
                FfiConverterString.INSTANCE.Write(variant_value.EventType, stream);
                FfiConverterString.INSTANCE.Write(variant_value.StateKey, stream);
                FfiConverterString.INSTANCE.Write(variant_value.Error, stream);
                break;
            default:
                throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeTimelineItemContent.Write()", value));
        }
    }


}


/// <summary>
/// Encodes a payload-free enum as a single 4-byte tag, numbered 1 to 7 in the order of the members
/// listed here.
/// </summary>
internal class FfiConverterTypeTraceLogPacks: FfiConverterRustBuffer<TraceLogPacks> {
    /// <summary>
    /// Unlike the other converters in this namespace, the singleton is typed as the concrete
    /// converter class.
    /// </summary>
    public static FfiConverterTypeTraceLogPacks INSTANCE = new FfiConverterTypeTraceLogPacks();

    /// <summary>
    /// Only the tag is read, because no member carries any data.
    /// </summary>
    public override TraceLogPacks Read(BigEndianStream stream) {
        var value = stream.ReadInt();

        switch(value) {
            case 1: return TraceLogPacks.EventCache;
            case 2: return TraceLogPacks.SendQueue;
            case 3: return TraceLogPacks.Timeline;
            case 4: return TraceLogPacks.NotificationClient;
            case 5: return TraceLogPacks.SyncProfiling;
            case 6: return TraceLogPacks.LatestEvents;
            case 7: return TraceLogPacks.Search;
            // A tag of 0 or above 7 throws InternalException.
            default: throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeTraceLogPacks.Read()", value));
        }
    }

    /// <summary>
    /// Every member that Write accepts emits one 4-byte integer, so the size does not depend on the
    /// value.
    /// </summary>
    public override int AllocationSize(TraceLogPacks value) {
        return 4;
    }

    /// <summary>
    /// Each named member writes its fixed tag, so the tag numbers here must match the switch in
    /// Read one for one.
    /// </summary>
    public override void Write(TraceLogPacks value, BigEndianStream stream) {
        switch(value) {
            case TraceLogPacks.EventCache:
                stream.WriteInt(1);
                break;
            case TraceLogPacks.SendQueue:
                stream.WriteInt(2);
                break;
            case TraceLogPacks.Timeline:
                stream.WriteInt(3);
                break;
            case TraceLogPacks.NotificationClient:
                stream.WriteInt(4);
                break;
            case TraceLogPacks.SyncProfiling:
                stream.WriteInt(5);
                break;
            case TraceLogPacks.LatestEvents:
                stream.WriteInt(6);
                break;
            case TraceLogPacks.Search:
                stream.WriteInt(7);
                break;
            // A C# enum variable can hold an integer with no named member, for example one
            // produced by a cast, and such a value reaches this branch and throws.
            default:
                throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeTraceLogPacks.Write()", value));
        }
    }
}


/// <summary>
/// Encodes the three Tweak variants as tags 1 to 3, with the fields of each variant after the tag.
/// </summary>
internal class FfiConverterTypeTweak: FfiConverterRustBuffer<Tweak> {
    public static FfiConverterRustBuffer<Tweak> INSTANCE = new FfiConverterTypeTweak();

    public override Tweak Read(BigEndianStream stream) {
        var value = stream.ReadInt();

        switch(value) {
            // Sound carries one string read straight after the tag.
            case 1: return new Tweak.Sound(
                FfiConverterString.INSTANCE.Read(stream)
                );
            // Highlight carries one boolean, whose size comes from the boolean converter.
            case 2: return new Tweak.Highlight(
                FfiConverterBoolean.INSTANCE.Read(stream)
                );
            // Name is read before Value, matching the positional order of the Custom record and
            // the Write order, so reversing either side would swap the two strings.
            case 3: return new Tweak.Custom(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream)
                );
            default: throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeTweak.Read()", value));
        }
    }

    /// <summary>
    /// For example, Custom needs 4 bytes plus the encoded sizes of both strings, while Sound needs
    /// 4 plus one string.
    /// </summary>
    public override int AllocationSize(Tweak value) {
        switch(value) { 
            case Tweak.Sound variant_value:
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.Value);
            case Tweak.Highlight variant_value:
                return 4
                    + FfiConverterBoolean.INSTANCE.AllocationSize(variant_value.Value);
            case Tweak.Custom variant_value:
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.Name)
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.Value);
            // A null Tweak, or an instance of the Tweak base record itself, matches no case here
            // and throws.
            default:
                throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeTweak.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Tags written here (1 Sound, 2 Highlight, 3 Custom) must equal the tags handled in Read.
    /// </summary>
    public override void Write(Tweak value, BigEndianStream stream) {
        switch(value) {
            case Tweak.Sound variant_value:
                stream.WriteInt(1);
                FfiConverterString.INSTANCE.Write(variant_value.Value, stream);
                break;
            case Tweak.Highlight variant_value:
                stream.WriteInt(2);
                FfiConverterBoolean.INSTANCE.Write(variant_value.Value, stream);
                break;
            case Tweak.Custom variant_value:
                stream.WriteInt(3);
                FfiConverterString.INSTANCE.Write(variant_value.Name, stream);
                FfiConverterString.INSTANCE.Write(variant_value.Value, stream);
                break;
            default:
                throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeTweak.Write()", value));
        }
    }


}
/// <summary>
/// The base record is the common type for the three variants, and the converters choose the
/// encoding by matching the runtime subtype. Because the constructor is public, a bare Tweak can be
/// created, but it has no tag and is rejected by AllocationSize and Write.
/// </summary>
internal record Tweak {
    public Tweak() {
    }

    /// <summary>
    /// As a positional record, this variant exposes Value as an init-only property and gets value
    /// equality on it.
    /// </summary>
    public record Sound(
		string Value)
		: Tweak {
        
    }

    /// <summary>
    /// The boolean Value is the variant's only payload.
    /// </summary>
    public record Highlight(
		bool Value)
		: Tweak {
        
    }

    /// <summary>
    /// Name and Value are both required strings, encoded in this order.
    /// </summary>
    public record Custom(
		string Name, 
		string Value)
		: Tweak {
        
    }


}

/// <summary>
/// Encodes the two UploadSource variants as tag 1 for File and tag 2 for Data, each followed by its
/// fields.
/// </summary>
internal class FfiConverterTypeUploadSource: FfiConverterRustBuffer<UploadSource> {
    public static FfiConverterRustBuffer<UploadSource> INSTANCE = new FfiConverterTypeUploadSource();

    public override UploadSource Read(BigEndianStream stream) {
        var value = stream.ReadInt();

        switch(value) {
            // File carries only a filename string after the tag.
            case 1: return new UploadSource.File(
                FfiConverterString.INSTANCE.Read(stream)
                );
            // The byte array is read before the filename, matching the Write order and the
            // constructor's parameter order.
            case 2: return new UploadSource.Data(
                FfiConverterByteArray.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream)
                );
            default: throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeUploadSource.Read()", value));
        }
    }

    public override int AllocationSize(UploadSource value) {
        switch(value) { 
            case UploadSource.File variant_value:
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.Filename);
            // The tag, the encoded byte-array size and the filename size are added together, so a
            // large payload makes this branch large.
            case UploadSource.Data variant_value:
                return 4
                    + FfiConverterByteArray.INSTANCE.AllocationSize(variant_value.Bytes)
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.Filename);
            default:
                throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeUploadSource.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Emits the tag and then the fields in Read's order, so that a value written here and read
    /// back yields an equal variant.
    /// </summary>
    public override void Write(UploadSource value, BigEndianStream stream) {
        switch(value) {
            case UploadSource.File variant_value:
                stream.WriteInt(1);
                FfiConverterString.INSTANCE.Write(variant_value.Filename, stream);
                break;
            case UploadSource.Data variant_value:
                stream.WriteInt(2);
                FfiConverterByteArray.INSTANCE.Write(variant_value.Bytes, stream);
                FfiConverterString.INSTANCE.Write(variant_value.Filename, stream);
                break;
            default:
                throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeUploadSource.Write()", value));
        }
    }


}
/// <summary>
/// The converter's pattern match dispatches on these two nested record types, and an instance of
/// the base record alone is rejected by it.
/// </summary>
internal record UploadSource {
    public UploadSource() {
    }

    /// <summary>
    /// Holds a filename as its only field.
    /// </summary>
    public record File(
		string Filename)
		: UploadSource {
        
    }

    /// <summary>
    /// Record equality compares the array field by reference, so two Data values with equal
    /// contents in separate arrays are not equal.
    /// </summary>
    public record Data(
		byte[] Bytes, 
		string Filename)
		: UploadSource {
        
    }


}
}
