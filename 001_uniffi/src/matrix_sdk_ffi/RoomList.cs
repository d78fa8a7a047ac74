/*
 * Translates room-list values and errors between their C# forms and the big-endian byte layout
 * used to pass them across the native boundary. Each converter keeps three methods in lockstep:
 * Read decodes a 32-bit tag and then that variant's fields in order, AllocationSize adds 4 bytes
 * for the tag to the sizes the field converters report, and Write emits the same tag and fields in
 * the same order. Tags start at 1 and follow variant declaration order. An unknown tag on read, or
 * an unmatched value when sizing or writing, raises InternalException. Nested payloads such as
 * rooms, room sequences and optional integers are handed to their own shared converter INSTANCE
 * objects.
 */
using System;

namespace uniffi.matrix_sdk_ffi;

// Converter for RoomListEntriesUpdate — non-nullable inline type in data payloads,
// across-ffi.

class FfiConverterTypeRoomListEntriesUpdate : FfiConverterRustBuffer<RoomListEntriesUpdate> {
    /// <summary>
    /// Single shared instance that other converters and callers use. The class keeps no per-call
    /// state, so the one object serves every conversion.
    /// </summary>
    public static FfiConverterRustBuffer<RoomListEntriesUpdate> INSTANCE = new FfiConverterTypeRoomListEntriesUpdate();

    /// <summary>
    /// Reads the 4-byte tag first, then only that variant's fields, in exactly the order Write
    /// emits them. For example, tag 7 consumes a UInt32 index and then one room, while the
    /// fieldless variants Clear, PopFront and PopBack consume nothing beyond the tag.
    /// </summary>
    public override RoomListEntriesUpdate Read(BigEndianStream stream) {
        var s = stream.ReadInt();

        switch (s) {
            case 1: {
                return new RoomListEntriesUpdate.Append(FfiConverterSequenceTypeRoom.INSTANCE.Read(stream));
            }
            case 2: {
                return new RoomListEntriesUpdate.Clear();
            }
            case 3: {
                return new RoomListEntriesUpdate.PushFront(FfiConverterTypeRoom.INSTANCE.Read(stream));
            }
            case 4: {
                return new RoomListEntriesUpdate.PushBack(FfiConverterTypeRoom.INSTANCE.Read(stream));
            }
            case 5: {
                return new RoomListEntriesUpdate.PopFront();
            }
            case 6: {
                return new RoomListEntriesUpdate.PopBack();
            }
            case 7: {
                // C# evaluates constructor arguments left to right, so the index is read from the
                // stream before the room. This matches the order Write uses; swapping the
                // arguments would misread both values.
                return new RoomListEntriesUpdate.Insert(FfiConverterUInt32.INSTANCE.Read(stream), FfiConverterTypeRoom.INSTANCE.Read(stream));
            }
            case 8: {
                // Same layout as Insert, an index followed by a room, but under its own tag 8.
                // Only the tag tells the two apart when reading.
                return new RoomListEntriesUpdate.Set(FfiConverterUInt32.INSTANCE.Read(stream), FfiConverterTypeRoom.INSTANCE.Read(stream));
            }
            case 9: {
                return new RoomListEntriesUpdate.Remove(FfiConverterUInt32.INSTANCE.Read(stream));
            }
            case 10: {
                return new RoomListEntriesUpdate.Truncate(FfiConverterUInt32.INSTANCE.Read(stream));
            }
            case 11: {
                return new RoomListEntriesUpdate.Reset(FfiConverterSequenceTypeRoom.INSTANCE.Read(stream));
            }
            // A tag outside 1 to 11 maps to no variant, so decoding stops here with an error that
            // names the unexpected value.
            default: {
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomListEntriesUpdate.Read()", s));
            }
        }
    }

    /// <summary>
    /// Returns the number of bytes Write will produce for this value: 4 for the tag plus each
    /// field's size as its own converter reports it. A fieldless variant such as Clear is exactly
    /// 4. Remove(5) is 4 plus the UInt32 converter's size for 5.
    /// </summary>
    public override int AllocationSize(RoomListEntriesUpdate value) {
        switch (value) {
            case RoomListEntriesUpdate.Append(var values): {
                return 4
                      + FfiConverterSequenceTypeRoom.INSTANCE.AllocationSize(values);
            }
            case RoomListEntriesUpdate.Clear: {
                return 4;
            }
            case RoomListEntriesUpdate.PushFront(var value_): {
                return 4
                      + FfiConverterTypeRoom.INSTANCE.AllocationSize(value_);
            }
            case RoomListEntriesUpdate.PushBack(var value_): {
                return 4
                      + FfiConverterTypeRoom.INSTANCE.AllocationSize(value_);
            }
            case RoomListEntriesUpdate.PopFront: {
                return 4;
            }
            case RoomListEntriesUpdate.PopBack: {
                return 4;
            }
            case RoomListEntriesUpdate.Insert(var index,var value_): {
                return 4
                      + FfiConverterUInt32.INSTANCE.AllocationSize(index)
                      + FfiConverterTypeRoom.INSTANCE.AllocationSize(value_);
            }
            case RoomListEntriesUpdate.Set(var index,var value_): {
                return 4
                      + FfiConverterUInt32.INSTANCE.AllocationSize(index)
                      + FfiConverterTypeRoom.INSTANCE.AllocationSize(value_);
            }
            case RoomListEntriesUpdate.Remove(var index): {
                return 4
                      + FfiConverterUInt32.INSTANCE.AllocationSize(index);
            }
            case RoomListEntriesUpdate.Truncate(var length): {
                return 4
                      + FfiConverterUInt32.INSTANCE.AllocationSize(length);
            }
            case RoomListEntriesUpdate.Reset(var values): {
                return 4
                      + FfiConverterSequenceTypeRoom.INSTANCE.AllocationSize(values);
            }
        }
        // Reached only when no case matches, and that includes a null value, because type and
        // positional patterns never match null.
        throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomListEntriesUpdate.AllocationSize()", value));
    }

    /// <summary>
    /// Writes the variant's tag and then its fields. The tag numbers must stay identical to those
    /// in Read, and the field order must match both Read and AllocationSize, or the receiving side
    /// will decode shifted data.
    /// </summary>
    public override void Write(RoomListEntriesUpdate value, BigEndianStream stream) {
        switch (value) {
            case RoomListEntriesUpdate.Append(var values): {
                stream.WriteInt(1);
                FfiConverterSequenceTypeRoom.INSTANCE.Write(values, stream);
                break;
            }
            case RoomListEntriesUpdate.Clear: {
                stream.WriteInt(2);
                break;
            }
            case RoomListEntriesUpdate.PushFront(var value_): {
                stream.WriteInt(3);
                FfiConverterTypeRoom.INSTANCE.Write(value_, stream);
                break;
            }
            case RoomListEntriesUpdate.PushBack(var value_): {
                stream.WriteInt(4);
                FfiConverterTypeRoom.INSTANCE.Write(value_, stream);
                break;
            }
            case RoomListEntriesUpdate.PopFront: {
                stream.WriteInt(5);
                break;
            }
            case RoomListEntriesUpdate.PopBack: {
                stream.WriteInt(6);
                break;
            }
            case RoomListEntriesUpdate.Insert(var index,var value_): {
                stream.WriteInt(7);
                FfiConverterUInt32.INSTANCE.Write(index, stream);
                FfiConverterTypeRoom.INSTANCE.Write(value_, stream);
                break;
            }
            case RoomListEntriesUpdate.Set(var index,var value_): {
                stream.WriteInt(8);
                FfiConverterUInt32.INSTANCE.Write(index, stream);
                FfiConverterTypeRoom.INSTANCE.Write(value_, stream);
                break;
            }
            case RoomListEntriesUpdate.Remove(var index): {
                stream.WriteInt(9);
                FfiConverterUInt32.INSTANCE.Write(index, stream);
                break;
            }
            case RoomListEntriesUpdate.Truncate(var length): {
                stream.WriteInt(10);
                FfiConverterUInt32.INSTANCE.Write(length, stream);
                break;
            }
            case RoomListEntriesUpdate.Reset(var values): {
                stream.WriteInt(11);
                FfiConverterSequenceTypeRoom.INSTANCE.Write(values, stream);
                break;
            }
            // Handles null and any RoomListEntriesUpdate subtype not listed above.
            default: {
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomListEntriesUpdate.Write()", value));
            }
        }
    }




}



// Base class for exceptions defined in the `error` section of the UDL from the `matrix-sdk-ffi` crate.
class RoomListException : UniffiException {
    // Each variant is a nested class




    public class SlidingSync : RoomListException {
        public string error;
        public SlidingSync(string error) : base("@error=" + error) {
            this.error = error;
        }
    }
    public class UnknownList : RoomListException {
        public string listName;
        public UnknownList(string listName) : base("@listName=" + listName) {
            this.listName = listName;
        }
    }
    /// <summary>
    /// Carries no payload, so it is encoded as its tag alone and built without a message.
    /// </summary>
    public class InputCannotBeApplied : RoomListException {
        // Empty
    }
    public class RoomNotFound : RoomListException {
        public string roomName;
        public RoomNotFound(string roomName) : base("@roomName=" + roomName) {
            this.roomName = roomName;
        }
    }
    public class InvalidRoomId : RoomListException {
        public string error;
        public InvalidRoomId(string error) : base("@error=" + error) {
            this.error = error;
        }
    }
    public class EventCache : RoomListException {
        public string error;
        public EventCache(string error) : base("@error=" + error) {
            this.error = error;
        }
    }
    public class IncorrectRoomMembership : RoomListException {
        public Membership[] expected;
        public Membership actual;
        /// <summary>
        /// The converter serialises expected, a sequence, before actual, a single value, and reads
        /// them back in that same order.
        /// </summary>
        public IncorrectRoomMembership(Membership[] expected, Membership actual) : base("@expected=" + expected + ", @actual=" + actual) {
            this.expected = expected;
            this.actual = actual;
        }
    }
    

    // Private constructor ensuring outside users cannot construct progenitor directly, and only use variants.
    private RoomListException() : base() {
    }

    /// <summary>
    /// Used by the variant constructors through base(...). Because both constructors are private,
    /// only the nested variant classes can derive from this type.
    /// </summary>
    private RoomListException(string Message) : base(Message) {
    }






}

// FfiConverter for enum `RoomListException`
class FfiConverterTypeRoomListError: FfiConverterRustBuffer<RoomListException>, CallStatusErrorHandler<RoomListException> {
    /// <summary>
    /// Implements CallStatusErrorHandler in addition to the buffer converter contract, so this one
    /// instance fills both roles.
    /// </summary>
    public static FfiConverterTypeRoomListError INSTANCE = new FfiConverterTypeRoomListError();

    /// <summary>
    /// Tags 1 to 7 map to the variants in declaration order. Each string-bearing variant reads
    /// exactly one string, InputCannotBeApplied reads nothing after its tag, and tag 7 reads the
    /// membership sequence before the single actual membership.
    /// </summary>
    public override RoomListException Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1: return new RoomListException.SlidingSync(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 2: return new RoomListException.UnknownList(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 3: return new RoomListException.InputCannotBeApplied();
            case 4: return new RoomListException.RoomNotFound(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 5: return new RoomListException.InvalidRoomId(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 6: return new RoomListException.EventCache(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 7: return new RoomListException.IncorrectRoomMembership(
                FfiConverterSequenceTypeMembership.INSTANCE.Read(stream), 
                FfiConverterTypeMembership.INSTANCE.Read(stream)
                );
            // Any other tag cannot become an exception variant, so an InternalException is thrown
            // instead, which is distinct from the RoomListException family.
            default: throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeRoomListError.Read()", value));
        }
    }

    /// <summary>
    /// Matches on the runtime variant type and sums 4 tag bytes with the field sizes.
    /// InputCannotBeApplied has no fields, so its size is exactly 4. The field-carrying cases read
    /// the same public fields that Write uses.
    /// </summary>
    public override int AllocationSize(RoomListException value) {
        switch (value) {
            case RoomListException.SlidingSync variant_value: return
                4
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.error);
            case RoomListException.UnknownList variant_value: return
                4
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.listName);
            case RoomListException.InputCannotBeApplied: return 4;
            case RoomListException.RoomNotFound variant_value: return
                4
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.roomName);
            case RoomListException.InvalidRoomId variant_value: return
                4
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.error);
            case RoomListException.EventCache variant_value: return
                4
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.error);
            case RoomListException.IncorrectRoomMembership variant_value: return
                4
                + FfiConverterSequenceTypeMembership.INSTANCE.AllocationSize(variant_value.expected)
                + FfiConverterTypeMembership.INSTANCE.AllocationSize(variant_value.actual);
            // Also reached for null, because type patterns never match a null reference.
            default: throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeRoomListError.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Mirror of Read: the same tag numbers and the same field order. Tag 7 writes the expected
    /// sequence first and then the actual membership.
    /// </summary>
    public override void Write(RoomListException value, BigEndianStream stream) {
        switch (value) {
            case RoomListException.SlidingSync variant_value: {
                stream.WriteInt(1);
                FfiConverterString.INSTANCE.Write(variant_value.error, stream);
                break;
            }
            case RoomListException.UnknownList variant_value: {
                stream.WriteInt(2);
                FfiConverterString.INSTANCE.Write(variant_value.listName, stream);
                break;
            }
            case RoomListException.InputCannotBeApplied: {
                stream.WriteInt(3);
                break;
            }
            case RoomListException.RoomNotFound variant_value: {
                stream.WriteInt(4);
                FfiConverterString.INSTANCE.Write(variant_value.roomName, stream);
                break;
            }
            case RoomListException.InvalidRoomId variant_value: {
                stream.WriteInt(5);
                FfiConverterString.INSTANCE.Write(variant_value.error, stream);
                break;
            }
            case RoomListException.EventCache variant_value: {
                stream.WriteInt(6);
                FfiConverterString.INSTANCE.Write(variant_value.error, stream);
                break;
            }
            case RoomListException.IncorrectRoomMembership variant_value: {
                stream.WriteInt(7);
                FfiConverterSequenceTypeMembership.INSTANCE.Write(variant_value.expected, stream);
                FfiConverterTypeMembership.INSTANCE.Write(variant_value.actual, stream);
                break;
            }
            // Covers null and any RoomListException subtype without a case above.
            default: throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeRoomListError.Write()", value));
        }
    }
    


}

/// <summary>
/// Closed set of two loading states expressed as nested records. Records give value equality, so
/// two Loaded values with the same count compare equal.
/// </summary>
record RoomListLoadingState {
    public record NotLoaded : RoomListLoadingState {}
    /// <summary>
    /// The count is a nullable uint, so a Loaded value may still carry no number.
    /// </summary>
    public record Loaded(uint? MaximumNumberOfRooms) : RoomListLoadingState {}
}

// Converter for RoomListLoadingState — non-nullable inline type in data payloads,
// across-ffi.

class FfiConverterTypeRoomListLoadingState : FfiConverterRustBuffer<RoomListLoadingState> {
    /// <summary>
    /// Shared stateless instance, exposed through the base converter type.
    /// </summary>
    public static FfiConverterRustBuffer<RoomListLoadingState> INSTANCE = new FfiConverterTypeRoomListLoadingState();

    /// <summary>
    /// Tag 1 is NotLoaded with nothing after it. Tag 2 is Loaded followed by an optional UInt32,
    /// whose converter decides how a null count is encoded.
    /// </summary>
    public override RoomListLoadingState Read(BigEndianStream stream) {
        var s = stream.ReadInt();

        switch (s) {
            case 1: {
                return new RoomListLoadingState.NotLoaded();
            }
            case 2: {
                // Delegating to the optional converter lets a null count travel through unchanged
                // instead of being coerced to zero.
                return new RoomListLoadingState.Loaded(FfiConverterOptionalUInt32.INSTANCE.Read(stream));
            }
            default: {
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomListLoadingState.Read()", s));
            }
        }
    }

    /// <summary>
    /// NotLoaded is exactly 4 bytes. Loaded adds whatever the optional UInt32 converter reports,
    /// which can differ between a null and a present count.
    /// </summary>
    public override int AllocationSize(RoomListLoadingState value) {
        switch (value) {
            case RoomListLoadingState.NotLoaded: {
                return 4;
            }
            case RoomListLoadingState.Loaded(var maximumNumberOfRooms ): {
                return 4
                      + FfiConverterOptionalUInt32.INSTANCE.AllocationSize(maximumNumberOfRooms);
            }
        }
        // Reached for null or an unlisted subtype, since neither matches the patterns above.
        throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomListLoadingState.AllocationSize()", value));
    }

    /// <summary>
    /// Uses the same tags as Read, 1 for NotLoaded and 2 for Loaded, followed by the optional
    /// count.
    /// </summary>
    public override void Write(RoomListLoadingState value, BigEndianStream stream) {
        switch (value) {
            case RoomListLoadingState.NotLoaded: {
                stream.WriteInt(1);
                break;
            }
            case RoomListLoadingState.Loaded(var maximumNumberOfRooms): {
                stream.WriteInt(2);
                FfiConverterOptionalUInt32.INSTANCE.Write(maximumNumberOfRooms, stream);
                break;
            }
            default: {
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomListLoadingState.Write()", value));
            }
        }
    }




}


/// <summary>
/// Plain enum converter. Each RoomListServiceState member maps to a fixed tag from 1 to 6 and
/// nothing follows the tag, so every value takes 4 bytes.
/// </summary>
class FfiConverterTypeRoomListServiceState: FfiConverterRustBuffer<RoomListServiceState> {
    public static FfiConverterTypeRoomListServiceState INSTANCE = new FfiConverterTypeRoomListServiceState();

    /// <summary>
    /// Tags follow member order: Initial 1, SettingUp 2, Recovering 3, Running 4, Error 5,
    /// Terminated 6. Any other number throws.
    /// </summary>
    public override RoomListServiceState Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1: return RoomListServiceState.Initial;
            case 2: return RoomListServiceState.SettingUp;
            case 3: return RoomListServiceState.Recovering;
            case 4: return RoomListServiceState.Running;
            case 5: return RoomListServiceState.Error;
            case 6: return RoomListServiceState.Terminated;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomListServiceState.Read()", value));
        }
    }

    /// <summary>
    /// The size is constant because no member carries data, so the value is never inspected.
    /// </summary>
    public override int AllocationSize(RoomListServiceState value) {
        return 4;
    }

    /// <summary>
    /// Must keep the same numbering as Read. A value outside the named members, which an integer
    /// cast to the enum can produce, falls to the default and throws rather than writing an unknown
    /// tag.
    /// </summary>
    public override void Write(RoomListServiceState value, BigEndianStream stream) {
            switch (value) {
                case RoomListServiceState.Initial:
                    stream.WriteInt(1);
                    break;
                case RoomListServiceState.SettingUp:
                    stream.WriteInt(2);
                    break;
                case RoomListServiceState.Recovering:
                    stream.WriteInt(3);
                    break;
                case RoomListServiceState.Running:
                    stream.WriteInt(4);
                    break;
                case RoomListServiceState.Error:
                    stream.WriteInt(5);
                    break;
                case RoomListServiceState.Terminated:
                    stream.WriteInt(6);
                    break;
                default:
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomListServiceState.Write()", value));
            }
    }
}



/// <summary>
/// Same scheme for the two-member sync indicator: Show is tag 1 and Hide is tag 2, each written as
/// 4 bytes with no payload.
/// </summary>
class FfiConverterTypeRoomListServiceSyncIndicator: FfiConverterRustBuffer<RoomListServiceSyncIndicator> {
    public static FfiConverterTypeRoomListServiceSyncIndicator INSTANCE = new FfiConverterTypeRoomListServiceSyncIndicator();

    /// <summary>
    /// Only tags 1 and 2 are accepted. Anything else means the two sides disagree on the numbering.
    /// </summary>
    public override RoomListServiceSyncIndicator Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1: return RoomListServiceSyncIndicator.Show;
            case 2: return RoomListServiceSyncIndicator.Hide;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomListServiceSyncIndicator.Read()", value));
        }
    }

    /// <summary>
    /// Always 4, because the indicator carries no data beyond its tag.
    /// </summary>
    public override int AllocationSize(RoomListServiceSyncIndicator value) {
        return 4;
    }

    /// <summary>
    /// Numbering must match Read. An out-of-range cast value reaches the default case and throws.
    /// </summary>
    public override void Write(RoomListServiceSyncIndicator value, BigEndianStream stream) {
            switch (value) {
                case RoomListServiceSyncIndicator.Show:
                    stream.WriteInt(1);
                    break;
                case RoomListServiceSyncIndicator.Hide:
                    stream.WriteInt(2);
                    break;
                default:
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomListServiceSyncIndicator.Write()", value));
            }
    }
}


/// <summary>
/// Two-variant record union: All carries no data, while One carries a single RoomId string.
/// </summary>
record RoomLoadSettings {
    public record All : RoomLoadSettings {}
    public record One(string RoomId) : RoomLoadSettings {}
}
