/*
 * Converts two tagged-union types and one error hierarchy to and from a big-endian byte stream at
 * the FFI boundary. Each converter writes a 4-byte integer tag, numbered from 1 in declaration
 * order, then the variant's payload through the payload type's own converter, and Read consumes
 * that same layout in the same order. AllocationSize lets a caller size a buffer before calling
 * Write by adding the tag and payload sizes. Converters are reached through their static INSTANCE
 * fields, and composite converters call the INSTANCE of each payload converter, so tag numbers and
 * field order must match on both sides of the boundary.
 */
namespace uniffi.matrix_sdk_ffi {
using System;
using System.Linq;

/// <summary>
/// Serializes each RoomDirectorySearchEntryUpdate variant as a tag from 1 to 11 followed by that
/// variant's fields, which are none, an index or length, a single RoomDescription, an index plus a
/// RoomDescription, or a RoomDescription sequence.
/// </summary>
internal class FfiConverterTypeRoomDirectorySearchEntryUpdate: FfiConverterRustBuffer<RoomDirectorySearchEntryUpdate> {
    public override RoomDirectorySearchEntryUpdate Read(BigEndianStream stream) {
        // The tag is read before any payload. An unknown tag throws InternalException, and by then
        // the stream has already moved past the 4 tag bytes.
        var value = stream.ReadInt();
        switch(value) {
            case 1:
                return new RoomDirectorySearchEntryUpdate.Append(FfiConverterSequenceTypeRoomDescription.INSTANCE.Read(stream));
            case 2:
                return new RoomDirectorySearchEntryUpdate.Clear();
            case 3:
                return new RoomDirectorySearchEntryUpdate.PushFront(FfiConverterTypeRoomDescription.INSTANCE.Read(stream));
            case 4:
                return new RoomDirectorySearchEntryUpdate.PushBack(FfiConverterTypeRoomDescription.INSTANCE.Read(stream));
            case 5:
                return new RoomDirectorySearchEntryUpdate.PopFront();
            case 6:
                return new RoomDirectorySearchEntryUpdate.PopBack();
            case 7:
                // The index is read before the item because Write emits them in that order.
                // Swapping the two reads would decode description bytes as the index.
                return new RoomDirectorySearchEntryUpdate.Insert(FfiConverterUInt32.INSTANCE.Read(stream), FfiConverterTypeRoomDescription.INSTANCE.Read(stream));
            case 8:
                return new RoomDirectorySearchEntryUpdate.Set(FfiConverterUInt32.INSTANCE.Read(stream), FfiConverterTypeRoomDescription.INSTANCE.Read(stream));
            case 9:
                return new RoomDirectorySearchEntryUpdate.Remove(FfiConverterUInt32.INSTANCE.Read(stream));
            case 10:
                return new RoomDirectorySearchEntryUpdate.Truncate(FfiConverterUInt32.INSTANCE.Read(stream));
            case 11:
                // Reset has the same payload shape as Append, a RoomDescription sequence. Only the
                // tag, 11 rather than 1, tells them apart.
                return new RoomDirectorySearchEntryUpdate.Reset(FfiConverterSequenceTypeRoomDescription.INSTANCE.Read(stream));
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomDirectorySearchEntryUpdate.Read()", value));
        }
    }

    /// <summary>
    /// Returns the exact byte count Write will emit for the value. Payload-free variants cost only
    /// the 4-byte tag; for example, Clear and PopBack each return 4.
    /// </summary>
    public override int AllocationSize(RoomDirectorySearchEntryUpdate value) {
        switch(value) {
            case RoomDirectorySearchEntryUpdate.Append(var @values):
                return 4 + FfiConverterSequenceTypeRoomDescription.INSTANCE.AllocationSize(@values);
            case RoomDirectorySearchEntryUpdate.Clear: 
                return 4;
            case RoomDirectorySearchEntryUpdate.PushFront(var @item): 
                return 4 + FfiConverterTypeRoomDescription.INSTANCE.AllocationSize(@item);
            case RoomDirectorySearchEntryUpdate.PushBack(var @item): 
                return 4 + FfiConverterTypeRoomDescription.INSTANCE.AllocationSize(@item);
            case RoomDirectorySearchEntryUpdate.PopFront: 
                return 4;
            case RoomDirectorySearchEntryUpdate.PopBack: 
                return 4;
            // For Insert the size is the tag plus the encoded index plus the encoded description.
            // That is 4 + UInt32 size + RoomDescription size, matching the three writes in Write.
            case RoomDirectorySearchEntryUpdate.Insert(var @index, var @item):
                return 4
                 + FfiConverterUInt32.INSTANCE.AllocationSize(@index)
                 + FfiConverterTypeRoomDescription.INSTANCE.AllocationSize(@item);
            case RoomDirectorySearchEntryUpdate.Set(var @index, var @item):
                return 4
                 + FfiConverterUInt32.INSTANCE.AllocationSize(@index)
                 + FfiConverterTypeRoomDescription.INSTANCE.AllocationSize(@item);
            case RoomDirectorySearchEntryUpdate.Remove(var @index):
                return 4
                 + FfiConverterUInt32.INSTANCE.AllocationSize(@index);
            // Truncate carries a length, not an index, but it is sized and written with the same
            // UInt32 converter as Remove.
            case RoomDirectorySearchEntryUpdate.Truncate(var @length):
                return 4
                 + FfiConverterUInt32.INSTANCE.AllocationSize(@length);
            case RoomDirectorySearchEntryUpdate.Reset(var @values):
                return 4 + FfiConverterSequenceTypeRoomDescription.INSTANCE.AllocationSize(@values);
            // A null value matches none of the type patterns and lands here, as does any subtype
            // not listed, so both throw InternalException.
            default: 
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomDirectorySearchEntryUpdate.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Each case writes the same tag number that Read maps back to that variant. Changing a number
    /// here without changing Read would decode a different variant.
    /// </summary>
    public override void Write(RoomDirectorySearchEntryUpdate value, BigEndianStream stream) {
        switch(value) {
            case RoomDirectorySearchEntryUpdate.Append(var @values):
                stream.WriteInt(1);
                FfiConverterSequenceTypeRoomDescription.INSTANCE.Write(@values, stream);
                break;
            case RoomDirectorySearchEntryUpdate.Clear: 
                stream.WriteInt(2);
                break;
            case RoomDirectorySearchEntryUpdate.PushFront(var @item): 
                stream.WriteInt(3);
                FfiConverterTypeRoomDescription.INSTANCE.Write(@item, stream);
                break;
            case RoomDirectorySearchEntryUpdate.PushBack(var @item): 
                stream.WriteInt(4);
                FfiConverterTypeRoomDescription.INSTANCE.Write(@item, stream);
                break;
            case RoomDirectorySearchEntryUpdate.PopFront: 
                stream.WriteInt(5);
                break;
            case RoomDirectorySearchEntryUpdate.PopBack: 
                stream.WriteInt(6);
                break;
            case RoomDirectorySearchEntryUpdate.Insert(var @index, var @item):
                stream.WriteInt(7);
                // Index first, then item, mirroring Read's order for tag 7.
                FfiConverterUInt32.INSTANCE.Write(@index, stream);
                FfiConverterTypeRoomDescription.INSTANCE.Write(@item, stream);
                break;
            case RoomDirectorySearchEntryUpdate.Set(var @index, var @item):
                stream.WriteInt(8);
                FfiConverterUInt32.INSTANCE.Write(@index, stream);
                FfiConverterTypeRoomDescription.INSTANCE.Write(@item, stream);
                break;
            case RoomDirectorySearchEntryUpdate.Remove(var @index):
                stream.WriteInt(9);
                FfiConverterUInt32.INSTANCE.Write(@index, stream);
                break;
            case RoomDirectorySearchEntryUpdate.Truncate(var @length):
                stream.WriteInt(10);
                FfiConverterUInt32.INSTANCE.Write(@length, stream);
                break;
            case RoomDirectorySearchEntryUpdate.Reset(var @values):
                stream.WriteInt(11);
                // The sequence converter handles the element count and each RoomDescription, so
                // this converter writes nothing for Reset beyond tag 11.
                FfiConverterSequenceTypeRoomDescription.INSTANCE.Write(@values, stream);
                break;
            default: 
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomDirectorySearchEntryUpdate.Write()", value));
        }
    }
    /// <summary>
    /// Shared converter instance used by callers in place of constructing new ones.
    /// </summary>
    public static FfiConverterRustBuffer<RoomDirectorySearchEntryUpdate> INSTANCE = new FfiConverterTypeRoomDirectorySearchEntryUpdate();
}


/// <summary>
/// The private constructor means only classes nested inside RoomException can derive from it, so
/// the seven nested variants are the complete set the error converter maps. Each variant carries
/// only a message string.
/// </summary>
internal class RoomException: UniffiException {
    // Each variant is a nested class
    // Flat enums carries a string error message, so no special implementation is necessary.
            private RoomException(string message) : base(message) {
            }
    public class InvalidAttachmentData : RoomException
    {
        public InvalidAttachmentData(string message) : base(message) {
        }
    }
    public class InvalidAttachmentMimeType : RoomException
    {
        public InvalidAttachmentMimeType(string message) : base(message) {
        }
    }
    public class InvalidMediaInfo : RoomException
    {
        public InvalidMediaInfo(string message) : base(message) {
        }
    }
    public class TimelineUnavailable : RoomException
    {
        public TimelineUnavailable(string message) : base(message) {
        }
    }
    public class InvalidThumbnailData : RoomException
    {
        public InvalidThumbnailData(string message) : base(message) {
        }
    }
    public class InvalidRepliedToEventId : RoomException
    {
        public InvalidRepliedToEventId(string message) : base(message) {
        }
    }
    public class FailedSendingAttachment : RoomException
    {
        public FailedSendingAttachment(string message) : base(message) {
        }
    }
}

/// <summary>
/// Serves both as the buffer converter for RoomException and as a CallStatusErrorHandler, so one
/// INSTANCE fills both roles.
/// </summary>
internal class FfiConverterTypeRoomError : FfiConverterRustBuffer<RoomException>, CallStatusErrorHandler<RoomException> {
    public override RoomException Read(BigEndianStream stream) {
        // The tag selects the exception subtype, and the string that follows becomes that
        // exception's message.
        var value = stream.ReadInt();
        switch(value) {
            case 1:
                return new RoomException.InvalidAttachmentData(FfiConverterString.INSTANCE.Read(stream));
            case 2:
                return new RoomException.InvalidAttachmentMimeType(FfiConverterString.INSTANCE.Read(stream));
            case 3:
                return new RoomException.InvalidMediaInfo(FfiConverterString.INSTANCE.Read(stream));
            case 4:
                return new RoomException.TimelineUnavailable(FfiConverterString.INSTANCE.Read(stream));
            case 5:
                return new RoomException.InvalidThumbnailData(FfiConverterString.INSTANCE.Read(stream));
            case 6:
                return new RoomException.InvalidRepliedToEventId(FfiConverterString.INSTANCE.Read(stream));
            case 7:
                return new RoomException.FailedSendingAttachment(FfiConverterString.INSTANCE.Read(stream));
            default:
                // An unrecognized tag becomes an InternalException instead of a RoomException
                // variant.
                throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeRoomError.Read()", value));
        }
    }

    public override int AllocationSize(RoomException value) {
        // Add extra bytes to accommodate for the string length
        return 4 + FfiConverterString.INSTANCE.AllocationSize(value.Message);
    }

    /// <summary>
    /// Emits only the variant tag; the numbers 1 to 7 mirror the cases in Read. A null exception or
    /// a subtype outside these seven reaches default and throws.
    /// </summary>
    public override void Write(RoomException value, BigEndianStream stream) {
        switch(value) {
            case RoomException.InvalidAttachmentData:
                stream.WriteInt(1);
                break;
            case RoomException.InvalidAttachmentMimeType:
                stream.WriteInt(2);
                break;
            case RoomException.InvalidMediaInfo:
                stream.WriteInt(3);
                break;
            case RoomException.TimelineUnavailable:
                stream.WriteInt(4);
                break;
            case RoomException.InvalidThumbnailData:
                stream.WriteInt(5);
                break;
            case RoomException.InvalidRepliedToEventId:
                stream.WriteInt(6);
                break;
            case RoomException.FailedSendingAttachment:
                stream.WriteInt(7);
                break;
            default: 
                throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeRoomError.Write()", value));
        }
    }
    /// <summary>
    /// Static instance through which callers reach this converter for both reading and writing
    /// errors.
    /// </summary>
    public static FfiConverterTypeRoomError INSTANCE = new FfiConverterTypeRoomError();
}

/// <summary>
/// Closed set of history-visibility values modeled as nested records, so variants compare by value.
/// Two separately created Joined instances are equal, and two Custom values are equal when their
/// strings match.
/// </summary>
internal record RoomHistoryVisibility {
    public record Invited : RoomHistoryVisibility
    {
        
    }

    public record Joined : RoomHistoryVisibility
    {
        
    }

    public record Shared : RoomHistoryVisibility
    {
        
    }

    public record WorldReadable : RoomHistoryVisibility
    {
        
    }
    /// <summary>
    /// Custom is the only variant with a payload, a single string that the converter writes after
    /// tag 5.
    /// </summary>
    public record Custom(string Value) : RoomHistoryVisibility;
}

/// <summary>
/// Maps the four payload-free visibility variants to tags 1 to 4 and Custom to tag 5 followed by
/// its string.
/// </summary>
internal class FfiConverterTypeRoomHistoryVisibility : FfiConverterRustBuffer<RoomHistoryVisibility> {
    public override RoomHistoryVisibility Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            case 1:
                return new RoomHistoryVisibility.Invited();
            case 2:
                return new RoomHistoryVisibility.Joined();
            case 3:
                return new RoomHistoryVisibility.Shared();
            case 4:
                return new RoomHistoryVisibility.WorldReadable();
            case 5:
                return new RoomHistoryVisibility.Custom(FfiConverterString.INSTANCE.Read(stream));
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomHistoryVisibility.Read()", value));
        }
    }

    /// <summary>
    /// The four fixed variants each cost 4 bytes. Custom costs 4 plus the encoded size of its
    /// string as reported by the string converter.
    /// </summary>
    public override int AllocationSize(RoomHistoryVisibility value) {
        switch(value) {
            case RoomHistoryVisibility.Invited: 
                return 4;
            case RoomHistoryVisibility.Joined: 
                return 4;
            case RoomHistoryVisibility.Shared: 
                return 4;
            case RoomHistoryVisibility.WorldReadable: 
                return 4;
            case RoomHistoryVisibility.Custom(var @item):
                return 4
                 + FfiConverterString.INSTANCE.AllocationSize(@item);
            // A plain RoomHistoryVisibility base instance matches no nested case, so it throws
            // here just like null.
            default: 
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomHistoryVisibility.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Tag order must stay aligned with Read. The string is written after tag 5 so that Read's case
    /// 5 finds it immediately after the tag.
    /// </summary>
    public override void Write(RoomHistoryVisibility value, BigEndianStream stream) {
        switch(value) {
            case RoomHistoryVisibility.Invited: 
                stream.WriteInt(1);
                break;
            case RoomHistoryVisibility.Joined: 
                stream.WriteInt(2);
                break;
            case RoomHistoryVisibility.Shared: 
                stream.WriteInt(3);
                break;
            case RoomHistoryVisibility.WorldReadable: 
                stream.WriteInt(4);
                break;
            case RoomHistoryVisibility.Custom(var @item):
                stream.WriteInt(5);
                FfiConverterString.INSTANCE.Write(@item, stream);
                break;
            default: 
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomHistoryVisibility.Write()", value));
        }
    }
    /// <summary>
    /// Shared converter instance used by callers and by other converters that embed this type.
    /// </summary>
    public static FfiConverterRustBuffer<RoomHistoryVisibility> INSTANCE = new FfiConverterTypeRoomHistoryVisibility();
}
}
