/*
 * Defines the MatrixId record hierarchy and the MediaInfoException error family, and provides
 * converters that move those types, plus LogLevel, MediaPreviews and LiveLocationShareUpdate,
 * across the foreign-function boundary as tagged values in a BigEndianStream. Each converter
 * writes a 1-based int tag naming the case, then that case's fields in declaration order, using
 * the shared string, UInt32 and LiveLocationShare converters. AllocationSize predicts a value's
 * byte count, Write emits it, and Read consumes the same layout, so the three switches in one
 * converter must agree on tag numbers and field order. An unknown tag or an unmatched value throws
 * InternalException.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
namespace uniffi.matrix_sdk_ffi {
/// <summary>
/// Each nested record is one case, and the converters tell the cases apart only by runtime type, so
/// adding a case needs a new tag in Read, AllocationSize and Write alike.
/// </summary>
internal record MatrixId{
    /// <summary>
    /// Encoded under tag 1 as a single string.
    /// </summary>
    public record Room(
        string Id
    ) : MatrixId{
    }
    /// <summary>
    /// Encoded under tag 2 as a single string.
    /// </summary>
    public record RoomAlias(
        string Alias
    ) : MatrixId{
    }
    /// <summary>
    /// Encoded under tag 3 as a single string.
    /// </summary>
    public record User(
        string Id
    ) : MatrixId{
    }
    /// <summary>
    /// Encoded under tag 4 as two strings, room id first and event id second.
    /// </summary>
    public record EventOnRoomId(
        string RoomId, string EventId
    ) : MatrixId{
    }
    /// <summary>
    /// Encoded under tag 5 with the same two-string layout as EventOnRoomId, alias first.
    /// </summary>
    public record EventOnRoomAlias(
        string Alias, string EventId
    ) : MatrixId{
    }
}
}
namespace uniffi.matrix_sdk_ffi {
/// <summary>
/// Because the constructor is private, only types nested inside this class can derive from it
/// directly, which limits the direct error kinds to MissingField and InvalidField.
/// </summary>
internal class MediaInfoException: UniffiException{
    private MediaInfoException(string message): base(message) {}
    public class MissingField : MediaInfoException{
        public MissingField(string message): base(message) {}
    }
    public class InvalidField : MediaInfoException{
        public InvalidField(string message): base(message) {}
    }
}

/// <summary>
/// Singleton converter for the error family; it also implements CallStatusErrorHandler, so it can
/// be passed wherever that handler for MediaInfoException is expected.
/// </summary>
internal class FfiConverterTypeMediaInfoError: FfiConverterRustBuffer<MediaInfoException>, CallStatusErrorHandler<MediaInfoException> {
    public static FfiConverterTypeMediaInfoError INSTANCE = new FfiConverterTypeMediaInfoError();

    public override MediaInfoException Read(BigEndianStream stream) {
        // Tag 1 maps to MissingField and tag 2 to InvalidField; the string read next becomes the
        // exception message, and any other tag, including 0, throws.
        var value = stream.ReadInt();
        switch(value) {
            // The string is read only after the tag has chosen the kind, matching the order tag
            // then message.
            case 1: return new MediaInfoException.MissingField(FfiConverterString.INSTANCE.Read(stream));
            case 2: return new MediaInfoException.InvalidField(FfiConverterString.INSTANCE.Read(stream));
            default: throw new InternalException($"invalid error value '{value}' in FfiConverterTypeMediaInfoError.Read()");
        }
    }

    public override int AllocationSize(MediaInfoException value) {
        // Four bytes for the int tag plus the string converter's size for the message.
        return 4 + FfiConverterString.INSTANCE.AllocationSize(value.Message);
    }

    public override void Write(MediaInfoException value, BigEndianStream stream) {
        // The tag is chosen from the runtime subclass; a null value matches no type pattern and,
        // like any other unmatched value, falls to the default and throws.
        switch (value) {
            case MediaInfoException.MissingField:
                stream.WriteInt(1);
                break;
            case MediaInfoException.InvalidField:
                stream.WriteInt(2);
                break;
            default:
                throw new InternalException($"invalid error value '{value}' in FfiConverterTypeMediaInfoError.Write()");
        }
    }

}

}
namespace uniffi.matrix_sdk_ffi {
/// <summary>
/// LogLevel cases carry no data, so each travels as a fixed 4-byte int code.
/// </summary>
internal class FfiConverterTypeLogLevel: FfiConverterRustBuffer<LogLevel> {
    public static FfiConverterTypeLogLevel INSTANCE = new FfiConverterTypeLogLevel();

    public override LogLevel Read(BigEndianStream stream) {
        // Codes run 1 Error, 2 Warn, 3 Info, 4 Debug, 5 Trace; 0 or anything above 5 throws.
        var value = stream.ReadInt();
        switch(value) {
            case 1: return LogLevel.Error;
            case 2: return LogLevel.Warn;
            case 3: return LogLevel.Info;
            case 4: return LogLevel.Debug;
            case 5: return LogLevel.Trace;
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeLogLevel.Read()");
        }
    }

    public override int AllocationSize(LogLevel value) {
        // Returns 4 for any value, even an undefined enum number; such a value is only rejected
        // later when Write reaches its default.
        return 4;
    }

    public override void Write(LogLevel value, BigEndianStream stream) {
        // The mapping is spelled out case by case instead of using the enum's underlying number,
        // so the wire codes stay the same if LogLevel members are reordered; a number cast to
        // LogLevel that names no member throws.
        switch(value) {
            case LogLevel.Error:
                stream.WriteInt(1);
                break;
            case LogLevel.Warn:
                stream.WriteInt(2);
                break;
            case LogLevel.Info:
                stream.WriteInt(3);
                break;
            case LogLevel.Debug:
                stream.WriteInt(4);
                break;
            case LogLevel.Trace:
                stream.WriteInt(5);
                break;
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeLogLevel.Write()");
        }
    }
}
}
namespace uniffi.matrix_sdk_ffi {
/// <summary>
/// MediaPreviews is also data-free, sent as one 4-byte int code.
/// </summary>
internal class FfiConverterTypeMediaPreviews: FfiConverterRustBuffer<MediaPreviews> {
    public static FfiConverterTypeMediaPreviews INSTANCE = new FfiConverterTypeMediaPreviews();

    public override MediaPreviews Read(BigEndianStream stream) {
        // Codes are 1 On, 2 Private, 3 Off; any other value throws.
        var value = stream.ReadInt();
        switch(value) {
            case 1: return MediaPreviews.On;
            case 2: return MediaPreviews.Private;
            case 3: return MediaPreviews.Off;
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeMediaPreviews.Read()");
        }
    }

    public override int AllocationSize(MediaPreviews value) {
        // Fixed 4 bytes for the tag, whatever the value.
        return 4;
    }

    public override void Write(MediaPreviews value, BigEndianStream stream) {
        // Must use the same numbering as Read; an undefined enum value reaches the default and
        // throws.
        switch(value) {
            case MediaPreviews.On:
                stream.WriteInt(1);
                break;
            case MediaPreviews.Private:
                stream.WriteInt(2);
                break;
            case MediaPreviews.Off:
                stream.WriteInt(3);
                break;
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeMediaPreviews.Write()");
        }
    }
}
}
namespace uniffi.matrix_sdk_ffi {
/// <summary>
/// Converter for MatrixId; the tag picks the record type and one or two strings follow.
/// </summary>
internal class FfiConverterTypeMatrixId : FfiConverterRustBuffer<MatrixId> {
    /// <summary>
    /// Exposed through the base converter type, so callers hold the generic FfiConverterRustBuffer
    /// for MatrixId.
    /// </summary>
    public static FfiConverterRustBuffer<MatrixId> INSTANCE = new FfiConverterTypeMatrixId();

    public override MatrixId Read(BigEndianStream stream) {
        // The tag is consumed first; the strings for the chosen case follow it directly.
        var value = stream.ReadInt();
        switch(value) {
            case 1: return new MatrixId.Room(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 2: return new MatrixId.RoomAlias(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 3: return new MatrixId.User(
                FfiConverterString.INSTANCE.Read(stream)
                );
            // C# evaluates arguments left to right, so the first string read becomes RoomId and
            // the second EventId, matching the order Write emits them; swapping the two calls
            // would swap the fields.
            case 4: return new MatrixId.EventOnRoomId(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 5: return new MatrixId.EventOnRoomAlias(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream)
                );
            // Tag 0 or above 5 ends up here.
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeMatrixId.Read()");
        }
    }

    /// <summary>
    /// For example, a Room costs 4 plus the string converter's size for its id, and an
    /// EventOnRoomId adds the sizes of both its strings to the same 4.
    /// </summary>
    public override int AllocationSize(MatrixId value) {
        // Positional patterns deconstruct each record into its fields; a null value or a bare
        // MatrixId instance matches none of the cases and throws.
        switch(value) {
            case MatrixId.Room(var Id):
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(Id);
            case MatrixId.RoomAlias(var aliasValue):
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(aliasValue);
            case MatrixId.User(var Id):
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(Id);
            case MatrixId.EventOnRoomId(var RoomId, var EventId):
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(RoomId)
                    + FfiConverterString.INSTANCE.AllocationSize(EventId);
            case MatrixId.EventOnRoomAlias(var Alias, var EventId):
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(Alias)
                    + FfiConverterString.INSTANCE.AllocationSize(EventId);
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeMatrixId.AllocationSize()");
        }
    }

    /// <summary>
    /// Mirrors Read: the tag first, then the fields in the order Read consumes them.
    /// </summary>
    public override void Write(MatrixId value, BigEndianStream stream) {
        switch(value) {
            case MatrixId.Room(var Id):
                stream.WriteInt(1);
                FfiConverterString.INSTANCE.Write(Id, stream);
                break;
            case MatrixId.RoomAlias(var aliasValue):
                stream.WriteInt(2);
                FfiConverterString.INSTANCE.Write(aliasValue, stream);
                break;
            case MatrixId.User(var Id):
                stream.WriteInt(3);
                FfiConverterString.INSTANCE.Write(Id, stream);
                break;
            // RoomId is written before EventId, the order Read relies on when rebuilding the
            // record.
            case MatrixId.EventOnRoomId(var RoomId, var EventId):
                stream.WriteInt(4);
                FfiConverterString.INSTANCE.Write(RoomId, stream);
                FfiConverterString.INSTANCE.Write(EventId, stream);
                break;
            // Same layout as tag 4, with the alias in place of the room id.
            case MatrixId.EventOnRoomAlias(var Alias, var EventId):
                stream.WriteInt(5);
                FfiConverterString.INSTANCE.Write(Alias, stream);
                FfiConverterString.INSTANCE.Write(EventId, stream);
                break;
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeMatrixId.Write()");
        }
    }
}
}
namespace uniffi.matrix_sdk_ffi {
/// <summary>
/// Converter for LiveLocationShareUpdate, whose eleven cases are numbered 1 to 11 in the order Read
/// lists them.
/// </summary>
internal class FfiConverterTypeLiveLocationShareUpdate: FfiConverterRustBuffer<LiveLocationShareUpdate> {
    public static FfiConverterRustBuffer<LiveLocationShareUpdate> INSTANCE = new FfiConverterTypeLiveLocationShareUpdate();

    public override LiveLocationShareUpdate Read(BigEndianStream stream) {
        // Append and Reset carry a list of shares; PushFront and PushBack carry one share; Remove
        // and Truncate carry a UInt32; Insert and Set carry a UInt32 followed by a share; Clear,
        // PopFront and PopBack carry nothing.
        var value = stream.ReadInt();
        switch(value) {
            case 1: return new LiveLocationShareUpdate.Append(
                FfiConverterSequenceTypeLiveLocationShare.INSTANCE.Read(stream)
                );
            // Payload-free cases read nothing more, so the next value in the stream begins right
            // after the tag.
            case 2: return new LiveLocationShareUpdate.Clear();
            case 3: return new LiveLocationShareUpdate.PushFront(
                FfiConverterTypeLiveLocationShare.INSTANCE.Read(stream)
                );
            case 4: return new LiveLocationShareUpdate.PushBack(
                FfiConverterTypeLiveLocationShare.INSTANCE.Read(stream)
                );
            case 5: return new LiveLocationShareUpdate.PopFront();
            case 6: return new LiveLocationShareUpdate.PopBack();
            // The index is read before the share, matching the order Write emits them.
            case 7: return new LiveLocationShareUpdate.Insert(
                FfiConverterUInt32.INSTANCE.Read(stream),
                FfiConverterTypeLiveLocationShare.INSTANCE.Read(stream)
                );
            case 8: return new LiveLocationShareUpdate.Set(
                FfiConverterUInt32.INSTANCE.Read(stream),
                FfiConverterTypeLiveLocationShare.INSTANCE.Read(stream)
                );
            case 9: return new LiveLocationShareUpdate.Remove(
                FfiConverterUInt32.INSTANCE.Read(stream)
                );
            // The UInt32 here is the length field of Truncate, not an index.
            case 10: return new LiveLocationShareUpdate.Truncate(
                FfiConverterUInt32.INSTANCE.Read(stream)
                );
            case 11: return new LiveLocationShareUpdate.Reset(
                FfiConverterSequenceTypeLiveLocationShare.INSTANCE.Read(stream)
                );
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeLiveLocationShareUpdate.Read()");
        }
    }

    /// <summary>
    /// For example, Insert costs 4 for the tag plus the UInt32 converter's size for the index plus
    /// the share's encoded size, while Clear, PopFront and PopBack cost just the 4-byte tag.
    /// </summary>
    public override int AllocationSize(LiveLocationShareUpdate value) {
        switch(value) {
            case LiveLocationShareUpdate.Append(var values):
                return 4
                    + FfiConverterSequenceTypeLiveLocationShare.INSTANCE.AllocationSize(values);
            case LiveLocationShareUpdate.Clear:
                return 4;
            case LiveLocationShareUpdate.PushFront(var valueValue):
                return 4
                    + FfiConverterTypeLiveLocationShare.INSTANCE.AllocationSize(valueValue);
            case LiveLocationShareUpdate.PushBack(var valueValue):
                return 4
                    + FfiConverterTypeLiveLocationShare.INSTANCE.AllocationSize(valueValue);
            case LiveLocationShareUpdate.PopFront:
                return 4;
            case LiveLocationShareUpdate.PopBack:
                return 4;
            case LiveLocationShareUpdate.Insert(var index, var valueValue):
                return 4
                    + FfiConverterUInt32.INSTANCE.AllocationSize(index)
                    + FfiConverterTypeLiveLocationShare.INSTANCE.AllocationSize(valueValue);
            case LiveLocationShareUpdate.Set(var index, var valueValue):
                return 4
                    + FfiConverterUInt32.INSTANCE.AllocationSize(index)
                    + FfiConverterTypeLiveLocationShare.INSTANCE.AllocationSize(valueValue);
            case LiveLocationShareUpdate.Remove(var index):
                return 4
                    + FfiConverterUInt32.INSTANCE.AllocationSize(index);
            case LiveLocationShareUpdate.Truncate(var length):
                return 4
                    + FfiConverterUInt32.INSTANCE.AllocationSize(length);
            // Reset uses the same list encoding as Append and differs only in its tag.
            case LiveLocationShareUpdate.Reset(var values):
                return 4
                    + FfiConverterSequenceTypeLiveLocationShare.INSTANCE.AllocationSize(values);
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeLiveLocationShareUpdate.AllocationSize()");
        }
    }

    /// <summary>
    /// Each case writes its tag and then its fields in the order Read expects; the cases without
    /// data write the tag alone.
    /// </summary>
    public override void Write(LiveLocationShareUpdate value, BigEndianStream stream) {
        switch(value) {
            case LiveLocationShareUpdate.Append(var values):
                stream.WriteInt(1);
                FfiConverterSequenceTypeLiveLocationShare.INSTANCE.Write(values, stream);
                break;
            case LiveLocationShareUpdate.Clear:
                stream.WriteInt(2);
                break;
            case LiveLocationShareUpdate.PushFront(var valueValue):
                stream.WriteInt(3);
                FfiConverterTypeLiveLocationShare.INSTANCE.Write(valueValue, stream);
                break;
            case LiveLocationShareUpdate.PushBack(var valueValue):
                stream.WriteInt(4);
                FfiConverterTypeLiveLocationShare.INSTANCE.Write(valueValue, stream);
                break;
            case LiveLocationShareUpdate.PopFront:
                stream.WriteInt(5);
                break;
            case LiveLocationShareUpdate.PopBack:
                stream.WriteInt(6);
                break;
            // The index precedes the share, exactly as Read consumes them for tag 7.
            case LiveLocationShareUpdate.Insert(var index, var valueValue):
                stream.WriteInt(7);
                FfiConverterUInt32.INSTANCE.Write(index, stream);
                FfiConverterTypeLiveLocationShare.INSTANCE.Write(valueValue, stream);
                break;
            case LiveLocationShareUpdate.Set(var index, var valueValue):
                stream.WriteInt(8);
                FfiConverterUInt32.INSTANCE.Write(index, stream);
                FfiConverterTypeLiveLocationShare.INSTANCE.Write(valueValue, stream);
                break;
            case LiveLocationShareUpdate.Remove(var index):
                stream.WriteInt(9);
                FfiConverterUInt32.INSTANCE.Write(index, stream);
                break;
            case LiveLocationShareUpdate.Truncate(var length):
                stream.WriteInt(10);
                FfiConverterUInt32.INSTANCE.Write(length, stream);
                break;
            case LiveLocationShareUpdate.Reset(var values):
                stream.WriteInt(11);
                FfiConverterSequenceTypeLiveLocationShare.INSTANCE.Write(values, stream);
                break;
            // A null value or an instance that is none of the eleven cases throws instead of
            // writing a partial record.
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeLiveLocationShareUpdate.Write()");
        }
    }
}
}
