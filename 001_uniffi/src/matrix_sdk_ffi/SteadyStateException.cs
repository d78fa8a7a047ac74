/*
 * Converts several tagged unions and enums to and from a big-endian byte stream: room state event
 * content kinds, steady-state error exceptions, sync service states and tag names. Every Read
 * starts by taking a 4-byte integer discriminant, numbered from 1, and then reads any payload
 * fields in declaration order. AllocationSize and Write mirror that layout case by case, so a
 * variant's number, its fields and their order must change in all three methods together. Unknown
 * discriminants and unmatched values raise InternalException. TagName equality and hashing are not
 * computed in C#: both are delegated to native calls that take the value lowered through the
 * tag-name converter.
 */
namespace uniffi.matrix_sdk_ffi;

using System;

/// <summary>
/// Maps each StateEventContent subtype to a fixed integer tag; only RoomMemberContent and RoomTopic
/// carry payload bytes after the tag.
/// </summary>
internal class FfiConverterTypeStateEventContent: FfiConverterRustBuffer<StateEventContent> {
    /// <summary>
    /// Shared singleton, typed as the base converter so callers go through the
    /// FfiConverterRustBuffer API.
    /// </summary>
    public static FfiConverterRustBuffer<StateEventContent> INSTANCE = new FfiConverterTypeStateEventContent();

    override public StateEventContent Read(BigEndianStream stream) {
        // The discriminant is always read first and decides how many further fields, if any,
        // follow in the stream.
        var value = stream.ReadInt();
        switch (value) {
            case 1: return new StateEventContent.PolicyRuleRoom();
            case 2: return new StateEventContent.PolicyRuleServer();
            case 3: return new StateEventContent.PolicyRuleUser();
            case 4: return new StateEventContent.RoomAvatar();
            case 5: return new StateEventContent.RoomCanonicalAlias();
            case 6: return new StateEventContent.RoomCreate();
            case 7: return new StateEventContent.RoomEncryption();
            case 8: return new StateEventContent.RoomGuestAccess();
            case 9: return new StateEventContent.RoomHistoryVisibility();
            case 10: return new StateEventContent.RoomJoinRules();
            // Payload order is user id string, then membership state, matching the order Write
            // emits them; swapping either side would misread the following bytes.
            case 11: return new StateEventContent.RoomMemberContent(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterTypeMembershipState.INSTANCE.Read(stream)
                );
            case 12: return new StateEventContent.RoomName();
            case 13: return new StateEventContent.RoomPinnedEvents();
            case 14: return new StateEventContent.RoomPowerLevels();
            case 15: return new StateEventContent.RoomServerAcl();
            case 16: return new StateEventContent.RoomThirdPartyInvite();
            case 17: return new StateEventContent.RoomTombstone();
            // The topic is the only payload of tag 18 and is read as one string.
            case 18: return new StateEventContent.RoomTopic(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 19: return new StateEventContent.SpaceChild();
            case 20: return new StateEventContent.SpaceParent();
            case 21: return new StateEventContent.BeaconInfo();
            // Any tag outside 1 to 21, for example 0 or 22, ends the read with InternalException
            // rather than producing a default variant.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeStateEventContent.Read()", value));
        }
    }

    /// <summary>
    /// The size is the 4-byte tag plus the encoded sizes of the payload fields. For example,
    /// RoomTopic costs 4 plus the string converter's size for the topic, while every payload-free
    /// variant costs exactly 4.
    /// </summary>
    override public int AllocationSize(StateEventContent value) {
        switch (value) {
            case StateEventContent.PolicyRuleRoom: {
                return 4;
            }
            case StateEventContent.PolicyRuleServer: {
                return 4;
            }
            case StateEventContent.PolicyRuleUser: {
                return 4;
            }
            case StateEventContent.RoomAvatar: {
                return 4;
            }
            case StateEventContent.RoomCanonicalAlias: {
                return 4;
            }
            case StateEventContent.RoomCreate: {
                return 4;
            }
            case StateEventContent.RoomEncryption: {
                return 4;
            }
            case StateEventContent.RoomGuestAccess: {
                return 4;
            }
            case StateEventContent.RoomHistoryVisibility: {
                return 4;
            }
            case StateEventContent.RoomJoinRules: {
                return 4;
            }
            // The positional pattern deconstructs the record so both fields can be sized with the
            // same converters Read and Write use.
            case StateEventContent.RoomMemberContent(var userId, var membershipState): {
                return
                    4 +
                    FfiConverterString.INSTANCE.AllocationSize(userId) +
                    FfiConverterTypeMembershipState.INSTANCE.AllocationSize(membershipState);
            }
            case StateEventContent.RoomName: {
                return 4;
            }
            case StateEventContent.RoomPinnedEvents: {
                return 4;
            }
            case StateEventContent.RoomPowerLevels: {
                return 4;
            }
            case StateEventContent.RoomServerAcl: {
                return 4;
            }
            case StateEventContent.RoomThirdPartyInvite: {
                return 4;
            }
            case StateEventContent.RoomTombstone: {
                return 4;
            }
            case StateEventContent.RoomTopic(var topic): {
                return 
                    4 +
                    FfiConverterString.INSTANCE.AllocationSize(topic);
            }
            case StateEventContent.SpaceChild: {
                return 4;
            }
            case StateEventContent.SpaceParent: {
                return 4;
            }
            case StateEventContent.BeaconInfo: {
                return 4;
            }
            // Type patterns never match null, so a null value also lands here and throws.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeStateEventContent.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Writes the tag first and then the payload fields in the same order Read consumes them; the
    /// numbers must stay identical to the cases in Read.
    /// </summary>
    override public void Write(StateEventContent value, BigEndianStream stream) {
        switch (value) {
            case StateEventContent.PolicyRuleRoom: {
                stream.WriteInt(1);
                break;
            }
            case StateEventContent.PolicyRuleServer: {
                stream.WriteInt(2);
                break;
            }
            case StateEventContent.PolicyRuleUser: {
                stream.WriteInt(3);
                break;
            }
            case StateEventContent.RoomAvatar: {
                stream.WriteInt(4);
                break;
            }
            case StateEventContent.RoomCanonicalAlias: {
                stream.WriteInt(5);
                break;
            }
            case StateEventContent.RoomCreate: {
                stream.WriteInt(6);
                break;
            }
            case StateEventContent.RoomEncryption: {
                stream.WriteInt(7);
                break;
            }
            case StateEventContent.RoomGuestAccess: {
                stream.WriteInt(8);
                break;
            }
            case StateEventContent.RoomHistoryVisibility: {
                stream.WriteInt(9);
                break;
            }
            case StateEventContent.RoomJoinRules: {
                stream.WriteInt(10);
                break;
            }
            case StateEventContent.RoomMemberContent(var userId, var membershipState): {
                // Tag 11 is followed by the user id and then the membership state, mirroring Read
                // and AllocationSize.
                stream.WriteInt(11);
                FfiConverterString.INSTANCE.Write(userId, stream);
                FfiConverterTypeMembershipState.INSTANCE.Write(membershipState, stream);
                break;
            }
            case StateEventContent.RoomName: {
                stream.WriteInt(12);
                break;
            }
            case StateEventContent.RoomPinnedEvents: {
                stream.WriteInt(13);
                break;
            }
            case StateEventContent.RoomPowerLevels: {
                stream.WriteInt(14);
                break;
            }
            case StateEventContent.RoomServerAcl: {
                stream.WriteInt(15);
                break;
            }
            case StateEventContent.RoomThirdPartyInvite: {
                stream.WriteInt(16);
                break;
            }
            case StateEventContent.RoomTombstone: {
                stream.WriteInt(17);
                break;
            }
            case StateEventContent.RoomTopic(var topic): {
                // Tag 18 is followed by the topic string alone.
                stream.WriteInt(18);
                FfiConverterString.INSTANCE.Write(topic, stream);
                break;
            }
            case StateEventContent.SpaceChild: {
                stream.WriteInt(19);
                break;
            }
            case StateEventContent.SpaceParent: {
                stream.WriteInt(20);
                break;
            }
            case StateEventContent.BeaconInfo: {
                stream.WriteInt(21);
                break;
            }
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeStateEventContent.Write()", value));
        }
    }
}


/// <summary>
/// Base of three error kinds that each hold only a message string.
/// </summary>
internal class SteadyStateException: UniffiException
    {
    /// <summary>
    /// The private constructor means only the nested subclasses below can derive from this type.
    /// </summary>
    private SteadyStateException(string message): base(message) {}
    public class BackupDisabled : SteadyStateException {
        public BackupDisabled(string message): base(message) {}
    }
    public class Connection : SteadyStateException {
        public Connection(string message): base(message) {}
    }
    public class Lagged : SteadyStateException {
        public Lagged(string message): base(message) {}
    }
}

/// <summary>
/// Also implements CallStatusErrorHandler, so the same singleton can be passed wherever that
/// interface is expected.
/// </summary>
internal class FfiConverterTypeSteadyStateError : FfiConverterRustBuffer<SteadyStateException>, CallStatusErrorHandler<SteadyStateException> {
    public static FfiConverterTypeSteadyStateError INSTANCE = new FfiConverterTypeSteadyStateError();

    public override SteadyStateException Read(BigEndianStream stream) {
        // The error kind tag comes first; each of the three kinds is followed by one message
        // string.
        var value = stream.ReadInt();
        switch (value) {
            case 1: return new SteadyStateException.BackupDisabled(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 2: return new SteadyStateException.Connection(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 3: return new SteadyStateException.Lagged(
                FfiConverterString.INSTANCE.Read(stream)
                );
            // Tags outside 1 to 3 throw InternalException.
            default: throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeSteadyStateError.Read()", value));
        }
    }

    public override int AllocationSize(SteadyStateException value) {
        // The same formula applies to all three kinds: 4 bytes for the tag plus the string
        // converter's size for Message.
        return 4 + FfiConverterString.INSTANCE.AllocationSize(value.Message);
    }

    public override void Write(SteadyStateException value, BigEndianStream stream) {
        // Maps each subclass to the number Read expects: BackupDisabled 1, Connection 2, Lagged 3.
        switch (value) {
            case SteadyStateException.BackupDisabled:
                stream.WriteInt(1);
                break;
            case SteadyStateException.Connection:
                stream.WriteInt(2);
                break;
            case SteadyStateException.Lagged:
                stream.WriteInt(3);
                break;
            default:
                // Reached by null, or by a SteadyStateException that is none of the three nested
                // kinds.
                throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeSteadyStateError.Write()", value));
        }
    }
}



/// <summary>
/// The state of the underlying sync service
/// </summary>

internal class FfiConverterTypeSyncServiceState : FfiConverterRustBuffer<SyncServiceState> {
    /// <summary>
    /// Shared singleton for converting sync service states.
    /// </summary>
    public static FfiConverterTypeSyncServiceState INSTANCE = new FfiConverterTypeSyncServiceState();

    override public SyncServiceState Read(BigEndianStream stream) {
        // The states carry no payload, so the tag alone identifies the value: 1 Idle, 2 Running, 3
        // Terminated, 4 Error, 5 Offline.
        var value = stream.ReadInt();
        switch (value) {
            case 1: return SyncServiceState.Idle;
            case 2: return SyncServiceState.Running;
            case 3: return SyncServiceState.Terminated;
            case 4: return SyncServiceState.Error;
            case 5: return SyncServiceState.Offline;
            // Tags outside 1 to 5 throw InternalException.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeSyncServiceState.Read()", value));
        }
    }

    override public int AllocationSize(SyncServiceState value) {
        // Every state encodes as just its 4-byte tag.
        return 4;
    }

    override public void Write(SyncServiceState value, BigEndianStream stream) {
        // Uses the same numbering as Read, so a Write followed by a Read returns the same state.
        switch (value) {
            case SyncServiceState.Idle:
                stream.WriteInt(1);
                break;
            case SyncServiceState.Running:
                stream.WriteInt(2);
                break;
            case SyncServiceState.Terminated:
                stream.WriteInt(3);
                break;
            case SyncServiceState.Error:
                stream.WriteInt(4);
                break;
            case SyncServiceState.Offline:
                stream.WriteInt(5);
                break;
            default:
                // Any value that matches none of the five named cases throws instead of writing an
                // unknown tag.
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeSyncServiceState.Write()", value));
        }
    }
}


/// <summary>
/// Description of a tag.
/// </summary>

internal record TagName {
    
    /// <summary>
    /// Payload-free variant; the converter encodes it as tag 1 alone.
    /// </summary>
    public record Favorite : TagName
    {
        
        public Favorite():base() {
        }
    } // Favorite
    
    public record LowPriority : TagName
    {
        
        public LowPriority():base() {
        }
    } // LowPriority
    
    public record ServerNotice : TagName
    {
        
        public ServerNotice():base() {
        }
    } // ServerNotice
    
    /// <summary>
    /// The only variant with data: it wraps a UserTagName, which the converter encodes after tag 4.
    /// </summary>
    public record User(
        UserTagName Name
        ) : TagName
    {
        /// <summary>
        /// Supplies the single out parameter that the positional pattern TagName.User(var Name) in
        /// the converter relies on.
        /// </summary>
        public void Deconstruct(out UserTagName Name)
        {
            Name = this.Name;
        }
    } // User
    


    public TagName() {}

    /// <summary>
    /// A null argument returns false without a native call. Otherwise both values are lowered with
    /// the tag-name converter, compared natively, and the returned sbyte is lifted to a bool.
    /// </summary>
    virtual public bool Equals(TagName? other) {
        if (other is null) {
    return false;
    }
    return FfiConverterBoolean.INSTANCE.Lift(_UniffiHelpers.RustCall<sbyte>(
    (ref UniffiRustCallStatus _status) => {
        return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_tagname_uniffi_trait_eq_eq(
            FfiConverterTypeTagName.INSTANCE.Lower(this),
            FfiConverterTypeTagName.INSTANCE.Lower(other), ref _status);
    }
    ));
    }
    
    public override int GetHashCode() {
        // The native side returns a 64-bit hash. In an unchecked context the int cast keeps only
        // the low 32 bits, so 0x100000005 becomes 5.
        return (int)FfiConverterUInt64.INSTANCE.Lift(_UniffiHelpers.RustCall<ulong>(
    (ref UniffiRustCallStatus _status) => {
        return _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_tagname_uniffi_trait_hash(
            FfiConverterTypeTagName.INSTANCE.Lower(this),
            ref _status);
    }
    ));
    }
}

/// <summary>
/// Converts TagName variants using tags 1 to 4; only User writes extra bytes after its tag.
/// </summary>
internal class FfiConverterTypeTagName : FfiConverterRustBuffer<TagName> {
    public static FfiConverterRustBuffer<TagName> INSTANCE = new FfiConverterTypeTagName();

    override public TagName Read(BigEndianStream stream) {
        // The tag decides whether a UserTagName payload follows.
        var value = stream.ReadInt();
        switch (value) {
            case 1: return new TagName.Favorite();
            case 2: return new TagName.LowPriority();
            case 3: return new TagName.ServerNotice();
            // Tag 4 reads the wrapped name with the UserTagName converter, the same one that Write
            // and AllocationSize use.
            case 4: return new TagName.User(
                FfiConverterTypeUserTagName.INSTANCE.Read(stream)
                );
            // Tags outside 1 to 4 throw InternalException.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTagName.Read()", value));
        }
    }

    /// <summary>
    /// Favorite, LowPriority and ServerNotice cost 4 bytes each, and User costs 4 plus the size of
    /// its UserTagName. The total must match what Write produces.
    /// </summary>
    override public int AllocationSize(TagName value) {
        switch (value) {
            case TagName.Favorite: {
                return 4;
            }
            case TagName.LowPriority: {
                return 4;
            }
            case TagName.ServerNotice: {
                return 4;
            }
            case TagName.User(var Name): {
                return 
                    4 +
                    FfiConverterTypeUserTagName.INSTANCE.AllocationSize(Name);
            }
            // Null values and unmatched subtypes throw here.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTagName.AllocationSize()", value));
        }
    }

    override public void Write(TagName value, BigEndianStream stream) {
        // Emits the same numbers Read accepts, with User's name written directly after its tag.
        switch (value) {
            case TagName.Favorite: {
                stream.WriteInt(1);
                break;
            }
            case TagName.LowPriority: {
                stream.WriteInt(2);
                break;
            }
            case TagName.ServerNotice: {
                stream.WriteInt(3);
                break;
            }
            case TagName.User(var Name): {
                stream.WriteInt(4);
                FfiConverterTypeUserTagName.INSTANCE.Write(Name, stream);
                break;
            }
            // Reached by null or by any TagName that is not one of the four nested records.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTagName.Write()", value));
        }
    }
}
