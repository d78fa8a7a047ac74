/*
 * Converts four data types to and from a big-endian byte stream: a send-queue update union, room
 * type, room visibility and call intent. Each value is written as a 4-byte integer tag, starting
 * at 1, followed by that variant's fields in declaration order, each handled by the matching field
 * converter. For every type, Read, AllocationSize and Write must agree on the tag numbers and the
 * field order, or a value written on one side is misread on the other. Each converter is reached
 * through its static INSTANCE field, and converters call each other's INSTANCE to handle nested
 * fields.
 */
namespace uniffi.matrix_sdk_ffi
{
    /// <summary>
    /// Maps the seven RoomSendQueueUpdate variants to tags 1 to 7. Six of them start with a string
    /// holding a transaction id; MediaUpload starts with a string named RelatedTo instead.
    /// </summary>
    internal class FfiConverterTypeRoomSendQueueUpdate : FfiConverterRustBuffer<RoomSendQueueUpdate>
    {
        public override RoomSendQueueUpdate Read(BigEndianStream stream)
        {
            // The tag must be consumed before any field, because the tag decides how many fields
            // follow and which converters read them.
            var value = stream.ReadInt();
            switch (value)
            {
                // Reading tag 1 consumes exactly one string after the tag. Tags 2, 3 and 5 have
                // the same layout, so only the tag tells these variants apart.
                case 1:
                    return new RoomSendQueueUpdate.NewLocalEvent(
                        FfiConverterString.INSTANCE.Read(stream)
                    );
                case 2:
                    return new RoomSendQueueUpdate.CancelledLocalEvent(
                        FfiConverterString.INSTANCE.Read(stream)
                    );
                case 3:
                    return new RoomSendQueueUpdate.ReplacedLocalEvent(
                        FfiConverterString.INSTANCE.Read(stream)
                    );
                case 4:
                    // The three reads run in argument order: string, then wedge error, then
                    // boolean. This matches the order in Write, so changing either side alone
                    // would desynchronise every byte after this field.
                    return new RoomSendQueueUpdate.SendError(
                        FfiConverterString.INSTANCE.Read(stream),
                        FfiConverterTypeQueueWedgeError.INSTANCE.Read(stream),
                        FfiConverterBoolean.INSTANCE.Read(stream)
                    );
                case 5:
                    return new RoomSendQueueUpdate.RetryEvent(
                        FfiConverterString.INSTANCE.Read(stream)
                    );
                case 6:
                    // Both fields are strings, so a wrong order would still decode without error
                    // and silently swap the transaction id with the event id. The transaction id
                    // comes first, as in Write.
                    return new RoomSendQueueUpdate.SentEvent(
                        FfiConverterString.INSTANCE.Read(stream),
                        FfiConverterString.INSTANCE.Read(stream)
                    );
                case 7:
                    // The file field is optional, so its converter handles the absent case itself.
                    // The index that follows is read as an unsigned 64-bit value.
                    return new RoomSendQueueUpdate.MediaUpload(
                        FfiConverterString.INSTANCE.Read(stream),
                        FfiConverterOptionalTypeMediaSource.INSTANCE.Read(stream),
                        FfiConverterUInt64.INSTANCE.Read(stream),
                        FfiConverterTypeAbstractProgress.INSTANCE.Read(stream)
                    );
                // An unknown tag stops decoding here. Only the 4-byte tag has been consumed at
                // this point, so no partial value is built from the bytes that follow.
                default:
                    throw new InternalException(
                        string.Format("invalid enum value '{0}' in FfiConverterTypeRoomSendQueueUpdate.Read()", value)
                    );
            }
        }

        /// <summary>
        /// Returns the exact byte count that Write will emit for this value, found by adding the
        /// 4-byte tag to the size of each field. It must stay equal to what Write produces for the
        /// same variant.
        /// </summary>
        public override int AllocationSize(RoomSendQueueUpdate value)
        {
            switch (value)
            {
                case RoomSendQueueUpdate.NewLocalEvent variant:
                    // Add the size for the Int that specifies the variant plus the size needed for all fields
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(variant.TransactionId);
                case RoomSendQueueUpdate.CancelledLocalEvent variant:
                    // Add the size for the Int that specifies the variant plus the size needed for all fields
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(variant.TransactionId);
                case RoomSendQueueUpdate.ReplacedLocalEvent variant:
                    // Add the size for the Int that specifies the variant plus the size needed for all fields
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(variant.TransactionId);
                // The boolean size comes from its own converter rather than a fixed number, so the
                // total stays in step with whatever Write emits for it.
                case RoomSendQueueUpdate.SendError variant:
                    // Add the size for the Int that specifies the variant plus the size needed for all fields
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(variant.TransactionId)
                        + FfiConverterTypeQueueWedgeError.INSTANCE.AllocationSize(variant.Error)
                        + FfiConverterBoolean.INSTANCE.AllocationSize(variant.IsRecoverable);
                case RoomSendQueueUpdate.RetryEvent variant:
                    // Add the size for the Int that specifies the variant plus the size needed for all fields
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(variant.TransactionId);
                case RoomSendQueueUpdate.SentEvent variant:
                    // Add the size for the Int that specifies the variant plus the size needed for all fields
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(variant.TransactionId)
                        + FfiConverterString.INSTANCE.AllocationSize(variant.EventId);
                case RoomSendQueueUpdate.MediaUpload variant:
                    // Add the size for the Int that specifies the variant plus the size needed for all fields
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(variant.RelatedTo)
                        + FfiConverterOptionalTypeMediaSource.INSTANCE.AllocationSize(variant.File)
                        + FfiConverterUInt64.INSTANCE.AllocationSize(variant.Index)
                        + FfiConverterTypeAbstractProgress.INSTANCE.AllocationSize(variant.Progress);
                // A null value reaches this branch, because C# type patterns never match null, so
                // sizing a null update throws instead of returning 0.
                default:
                    throw new InternalException(
                        string.Format("invalid enum value '{0}' in FfiConverterTypeRoomSendQueueUpdate.AllocationSize()", value)
                    );
            }
        }

        /// <summary>
        /// Writes the tag, then the fields in the same order that Read consumes them. Adding a
        /// variant means giving it a new tag in all three methods.
        /// </summary>
        public override void Write(RoomSendQueueUpdate value, BigEndianStream stream)
        {
            switch (value)
            {
                case RoomSendQueueUpdate.NewLocalEvent variant:
                    stream.WriteInt(1);
                    FfiConverterString.INSTANCE.Write(variant.TransactionId, stream);
                    break;
                case RoomSendQueueUpdate.CancelledLocalEvent variant:
                    stream.WriteInt(2);
                    FfiConverterString.INSTANCE.Write(variant.TransactionId, stream);
                    break;
                case RoomSendQueueUpdate.ReplacedLocalEvent variant:
                    stream.WriteInt(3);
                    FfiConverterString.INSTANCE.Write(variant.TransactionId, stream);
                    break;
                // The tag 4 written here must match case 4 in Read, which expects string, wedge
                // error, boolean in that order.
                case RoomSendQueueUpdate.SendError variant:
                    stream.WriteInt(4);
                    FfiConverterString.INSTANCE.Write(variant.TransactionId, stream);
                    FfiConverterTypeQueueWedgeError.INSTANCE.Write(variant.Error, stream);
                    FfiConverterBoolean.INSTANCE.Write(variant.IsRecoverable, stream);
                    break;
                case RoomSendQueueUpdate.RetryEvent variant:
                    stream.WriteInt(5);
                    FfiConverterString.INSTANCE.Write(variant.TransactionId, stream);
                    break;
                case RoomSendQueueUpdate.SentEvent variant:
                    stream.WriteInt(6);
                    FfiConverterString.INSTANCE.Write(variant.TransactionId, stream);
                    FfiConverterString.INSTANCE.Write(variant.EventId, stream);
                    break;
                case RoomSendQueueUpdate.MediaUpload variant:
                    stream.WriteInt(7);
                    FfiConverterString.INSTANCE.Write(variant.RelatedTo, stream);
                    FfiConverterOptionalTypeMediaSource.INSTANCE.Write(variant.File, stream);
                    FfiConverterUInt64.INSTANCE.Write(variant.Index, stream);
                    FfiConverterTypeAbstractProgress.INSTANCE.Write(variant.Progress, stream);
                    break;
                // Null or an unlisted subtype ends up here and throws before any byte is written
                // for the value.
                default:
                    throw new InternalException(
                        string.Format("invalid enum value '{0}' in FfiConverterTypeRoomSendQueueUpdate.Write()", value)
                    );
            }
        }

        /// <summary>
        /// A shared converter used wherever a RoomSendQueueUpdate field is nested inside another
        /// converted type.
        /// </summary>
        public static FfiConverterRustBuffer<RoomSendQueueUpdate> INSTANCE = new FfiConverterTypeRoomSendQueueUpdate();
    }


    /// <summary>
    /// Base record for a closed set of variants. Records compare by value, so two Custom instances
    /// holding equal strings are equal, and any two Room instances are equal.
    /// </summary>
    internal record RoomType
    {
        public record Room : RoomType { }
        public record Space : RoomType { }
        /// <summary>
        /// Holds any room type not covered by Room or Space. Its string is the only payload this
        /// union carries.
        /// </summary>
        public record Custom(string Value) : RoomType { }
    }

    internal class FfiConverterTypeRoomType : FfiConverterRustBuffer<RoomType>
    {
        /// <summary>
        /// Tags 1 and 2 consume nothing after the tag. Only tag 3 reads a further string.
        /// </summary>
        public override RoomType Read(BigEndianStream stream)
        {
            var value = stream.ReadInt();
            switch (value)
            {
                case 1:
                    return new RoomType.Room();
                case 2:
                    return new RoomType.Space();
                case 3:
                    return new RoomType.Custom(
                        FfiConverterString.INSTANCE.Read(stream)
                    );
                default:
                    throw new InternalException(
                        string.Format("invalid enum value '{0}' in FfiConverterTypeRoomType.Read()", value)
                    );
            }
        }

        /// <summary>
        /// Room and Space take 4 bytes, the tag alone. Custom adds the size of its string on top.
        /// </summary>
        public override int AllocationSize(RoomType value)
        {
            switch (value)
            {
                // A type pattern with no variable, since these variants carry no fields to read.
                case RoomType.Room:
                    // Add the size for the Int that specifies the variant plus the size needed for all fields
                    return 4;
                case RoomType.Space:
                    // Add the size for the Int that specifies the variant plus the size needed for all fields
                    return 4;
                case RoomType.Custom variant:
                    // Add the size for the Int that specifies the variant plus the size needed for all fields
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(variant.Value);
                default:
                    throw new InternalException(
                        string.Format("invalid enum value '{0}' in FfiConverterTypeRoomType.AllocationSize()", value)
                    );
            }
        }

        /// <summary>
        /// The tag numbers written here must stay 1, 2 and 3, matching the cases in Read.
        /// </summary>
        public override void Write(RoomType value, BigEndianStream stream)
        {
            switch (value)
            {
                case RoomType.Room:
                    stream.WriteInt(1);
                    break;
                case RoomType.Space:
                    stream.WriteInt(2);
                    break;
                case RoomType.Custom variant:
                    stream.WriteInt(3);
                    FfiConverterString.INSTANCE.Write(variant.Value, stream);
                    break;
                // Null or an unlisted subtype of RoomType reaches this branch and throws.
                default:
                    throw new InternalException(
                        string.Format("invalid enum value '{0}' in FfiConverterTypeRoomType.Write()", value)
                    );
            }
        }

        public static FfiConverterRustBuffer<RoomType> INSTANCE = new FfiConverterTypeRoomType();
    }


    /// <summary>
    /// Has the same shape and tag numbering as RoomType: two variants with no payload, then a
    /// Custom variant that carries a string.
    /// </summary>
    internal record RoomVisibility
    {
        public record Public : RoomVisibility { }
        public record Private : RoomVisibility { }
        public record Custom(string Value) : RoomVisibility { }
    }

    internal class FfiConverterTypeRoomVisibility : FfiConverterRustBuffer<RoomVisibility>
    {
        /// <summary>
        /// Public decodes from tag 1, Private from tag 2 and Custom from tag 3. Any other tag
        /// throws.
        /// </summary>
        public override RoomVisibility Read(BigEndianStream stream)
        {
            var value = stream.ReadInt();
            switch (value)
            {
                case 1:
                    return new RoomVisibility.Public();
                case 2:
                    return new RoomVisibility.Private();
                case 3:
                    return new RoomVisibility.Custom(
                        FfiConverterString.INSTANCE.Read(stream)
                    );
                default:
                    throw new InternalException(
                        string.Format("invalid enum value '{0}' in FfiConverterTypeRoomVisibility.Read()", value)
                    );
            }
        }

        /// <summary>
        /// Example: Public takes 4 bytes. Custom takes 4 bytes plus whatever the string converter
        /// reports for its value.
        /// </summary>
        public override int AllocationSize(RoomVisibility value)
        {
            switch (value)
            {
                case RoomVisibility.Public:
                    // Add the size for the Int that specifies the variant plus the size needed for all fields
                    return 4;
                case RoomVisibility.Private:
                    // Add the size for the Int that specifies the variant plus the size needed for all fields
                    return 4;
                case RoomVisibility.Custom variant:
                    // Add the size for the Int that specifies the variant plus the size needed for all fields
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(variant.Value);
                default:
                    throw new InternalException(
                        string.Format("invalid enum value '{0}' in FfiConverterTypeRoomVisibility.AllocationSize()", value)
                    );
            }
        }

        /// <summary>
        /// Writes the same tags that Read accepts. For Custom, the string is written directly after
        /// the tag.
        /// </summary>
        public override void Write(RoomVisibility value, BigEndianStream stream)
        {
            switch (value)
            {
                case RoomVisibility.Public:
                    stream.WriteInt(1);
                    break;
                case RoomVisibility.Private:
                    stream.WriteInt(2);
                    break;
                case RoomVisibility.Custom variant:
                    stream.WriteInt(3);
                    FfiConverterString.INSTANCE.Write(variant.Value, stream);
                    break;
                default:
                    throw new InternalException(
                        string.Format("invalid enum value '{0}' in FfiConverterTypeRoomVisibility.Write()", value)
                    );
            }
        }

        /// <summary>
        /// A shared converter, used when a RoomVisibility is nested in a larger structure.
        /// </summary>
        public static FfiConverterRustBuffer<RoomVisibility> INSTANCE = new FfiConverterTypeRoomVisibility();
    }


    /// <summary>
    /// RtcCallIntent values are constants with no data, so the wire form is only the tag: 1 for
    /// Video, 2 for Audio.
    /// </summary>
    internal class FfiConverterTypeRtcCallIntent : FfiConverterRustBuffer<RtcCallIntent>
    {
        public override RtcCallIntent Read(BigEndianStream stream)
        {
            var value = stream.ReadInt();
            switch (value)
            {
                case 1:
                    return RtcCallIntent.Video;
                case 2:
                    return RtcCallIntent.Audio;
                default:
                    throw new InternalException(
                        string.Format("invalid enum value '{0}' in FfiConverterTypeRtcCallIntent.Read()", value)
                    );
            }
        }

        /// <summary>
        /// Returns 4 for every input without checking it. A value outside the two known constants
        /// still gets a size here, but Write throws for it.
        /// </summary>
        public override int AllocationSize(RtcCallIntent value)
        {
            return 4;
        }

        /// <summary>
        /// Constant patterns match Video and Audio. Any other value of the type falls through to
        /// the exception.
        /// </summary>
        public override void Write(RtcCallIntent value, BigEndianStream stream)
        {
            switch (value)
            {
                case RtcCallIntent.Video:
                    stream.WriteInt(1);
                    break;
                case RtcCallIntent.Audio:
                    stream.WriteInt(2);
                    break;
                default:
                    throw new InternalException(
                        string.Format("invalid enum value '{0}' in FfiConverterTypeRtcCallIntent.Write()", value)
                    );
            }
        }

        /// <summary>
        /// Unlike the other INSTANCE fields, this one is typed as the concrete converter class
        /// rather than the generic base.
        /// </summary>
        public static FfiConverterTypeRtcCallIntent INSTANCE = new FfiConverterTypeRtcCallIntent();
    }
}
