/*
 * Converts room membership values and message formats to and from a tagged binary form. Each value
 * is written as a 4-byte integer tag that starts at 1. Variants with a payload, Custom and
 * Unknown, write a string right after the tag. Every converter pairs Read, AllocationSize and
 * Write, and all three must agree on tag numbers and on byte layout, or sizing and decoding fall
 * out of step with writing. Each converter is used through its static INSTANCE field.
 */
namespace uniffi.matrix_sdk_ffi;

using System;
using System.Runtime.CompilerServices;

/// <summary>
/// Base of a small variant family. Only Custom carries data, so two Ban instances compare equal by
/// record equality, and code can compare by value instead of by type check.
/// </summary>
record MembershipState : IEquatable<MembershipState> {
    public record Ban : MembershipState{
        public Ban() : base()
        {
        }
    }
    public record Invite : MembershipState{
        public Invite() : base()
        {
        }
    }
    public record Join : MembershipState{
        public Join() : base()
        {
        }
    }
    public record Knock : MembershipState{
        public Knock() : base()
        {
        }
    }
    public record Leave : MembershipState{
        public Leave() : base()
        {
        }
    }
    /// <summary>
    /// Holds a membership string outside the five named states. On the wire its Value follows tag
    /// 6.
    /// </summary>
    public record Custom(
        String Value) : MembershipState{
    }
}

/// <summary>
/// Maps MembershipState variants to tags 1 to 6. The mapping is by variant type, not by declaration
/// order, so reordering the nested records does not change the encoding.
/// </summary>
class FfiConverterTypeMembershipState : FfiConverterRustBuffer<MembershipState> {
    public static FfiConverterRustBuffer<MembershipState> INSTANCE = new FfiConverterTypeMembershipState();

    /// <summary>
    /// Reads the 4-byte tag first and picks the variant from it. Only tag 6 reads further, taking
    /// one string from the same stream. Any tag outside 1 to 6, such as 0 or 7, throws
    /// InternalException.
    /// </summary>
    public override MembershipState Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1:
            return new MembershipState.Ban();
            case 2:
            return new MembershipState.Invite();
            case 3:
            return new MembershipState.Join();
            case 4:
            return new MembershipState.Knock();
            case 5:
            return new MembershipState.Leave();
            case 6:
            return new MembershipState.Custom(
                FfiConverterString.INSTANCE.Read(stream)
                );
            default:
            throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeMembershipState.Read()");
        }
    }

    /// <summary>
    /// Must equal the bytes Write produces for the same value. Each payload-free variant takes
    /// exactly 4 bytes for its tag.
    /// </summary>
    public override int AllocationSize(MembershipState value) {
        switch(value) {
            case MembershipState.Ban: {
                return 4;
            }
            case MembershipState.Invite: {
                return 4;
            }
            case MembershipState.Join: {
                return 4;
            }
            case MembershipState.Knock: {
                return 4;
            }
            case MembershipState.Leave: {
                return 4;
            }
            // Adds the tag's 4 bytes to whatever the string converter reports for Value, matching
            // the two writes in Write's Custom branch.
            case MembershipState.Custom variant: {
                return 4
                + FfiConverterString.INSTANCE.AllocationSize(variant.Value)
                ;
            }
            // Reached by a null value, which matches no type pattern, or by any other subclass of
            // MembershipState.
            default:
            throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeMembershipState.AllocationSize()");
        }
    }

    /// <summary>
    /// Writes the same tags that Read accepts. For Custom, the tag must come before the string
    /// because Read consumes them in that order.
    /// </summary>
    public override void Write(MembershipState value, BigEndianStream stream) {
        switch(value) {
            case MembershipState.Ban: {
                stream.WriteInt(1);
                break;
            }
            case MembershipState.Invite: {
                stream.WriteInt(2);
                break;
            }
            case MembershipState.Join: {
                stream.WriteInt(3);
                break;
            }
            case MembershipState.Knock: {
                stream.WriteInt(4);
                break;
            }
            case MembershipState.Leave: {
                stream.WriteInt(5);
                break;
            }
            case MembershipState.Custom variant: {
                stream.WriteInt(6);
                FfiConverterString.INSTANCE.Write(variant.Value, stream);
                break;
            }
            default:
            throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeMembershipState.Write()");
        }
    }
}


/// <summary>
/// C# numbers these members from 0, but the converter writes tags from 1. Casting a member to int
/// does not give its wire value: Invited is 0 in C# but tag 1 on the wire.
/// </summary>
enum Membership {
    
    Invited,
    Joined,
    Left,
    Knocked,
    Banned
}

/// <summary>
/// Tags 1 to 5 map to members by name, so the wire format does not depend on the order of the enum
/// members.
/// </summary>
class FfiConverterTypeMembership : FfiConverterRustBuffer<Membership>{
    public static FfiConverterTypeMembership INSTANCE = new FfiConverterTypeMembership();

    /// <summary>
    /// Tag 1 yields Invited and tag 5 yields Banned. Any other tag throws InternalException.
    /// </summary>
    public override Membership Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1:
            return Membership.Invited;
            case 2:
            return Membership.Joined;
            case 3:
            return Membership.Left;
            case 4:
            return Membership.Knocked;
            case 5:
            return Membership.Banned;
            default:
            throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeMembership.Read()");
        }
    }

    /// <summary>
    /// Every member is a bare tag, so the size is fixed at 4 bytes whatever the value.
    /// </summary>
    public override int AllocationSize(Membership value) {
        return 4;
    }

    /// <summary>
    /// The default branch catches integers cast to Membership that name no member, such as
    /// (Membership)9, and throws instead of writing an undefined tag.
    /// </summary>
    public override void Write(Membership value, BigEndianStream stream) {
        switch(value) {
            case Membership.Invited: {
                stream.WriteInt(1);
                break;
            }
            case Membership.Joined: {
                stream.WriteInt(2);
                break;
            }
            case Membership.Left: {
                stream.WriteInt(3);
                break;
            }
            case Membership.Knocked: {
                stream.WriteInt(4);
                break;
            }
            case Membership.Banned: {
                stream.WriteInt(5);
                break;
            }
            default:
            throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeMembership.Write()");
        }
    }
}




/// <summary>
/// Has 17 members, and each tag is its C# ordinal plus one. For example, KnockDenied is ordinal 15
/// and tag 16, and NotImplemented is ordinal 16 and tag 17.
/// </summary>
enum MembershipChange {
    
    None,
    Error,
    Joined,
    Left,
    Banned,
    Unbanned,
    Kicked,
    Invited,
    KickedAndBanned,
    InvitationAccepted,
    InvitationRejected,
    InvitationRevoked,
    Knocked,
    KnockAccepted,
    KnockRetracted,
    KnockDenied,
    NotImplemented
}

/// <summary>
/// A payload-free enum converter like the Membership one, covering tags 1 to 17.
/// </summary>
class FfiConverterTypeMembershipChange : FfiConverterRustBuffer<MembershipChange>{
    public static FfiConverterTypeMembershipChange INSTANCE = new FfiConverterTypeMembershipChange();

    /// <summary>
    /// Tags are checked one by one against 1 to 17. Zero, negative numbers or anything above 17
    /// throws InternalException.
    /// </summary>
    public override MembershipChange Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1:
            return MembershipChange.None;
            case 2:
            return MembershipChange.Error;
            case 3:
            return MembershipChange.Joined;
            case 4:
            return MembershipChange.Left;
            case 5:
            return MembershipChange.Banned;
            case 6:
            return MembershipChange.Unbanned;
            case 7:
            return MembershipChange.Kicked;
            case 8:
            return MembershipChange.Invited;
            case 9:
            return MembershipChange.KickedAndBanned;
            case 10:
            return MembershipChange.InvitationAccepted;
            case 11:
            return MembershipChange.InvitationRejected;
            case 12:
            return MembershipChange.InvitationRevoked;
            case 13:
            return MembershipChange.Knocked;
            case 14:
            return MembershipChange.KnockAccepted;
            case 15:
            return MembershipChange.KnockRetracted;
            case 16:
            return MembershipChange.KnockDenied;
            case 17:
            return MembershipChange.NotImplemented;
            default:
            throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeMembershipChange.Read()");
        }
    }

    /// <summary>
    /// No member carries data, so each value takes only its 4-byte tag.
    /// </summary>
    public override int AllocationSize(MembershipChange value) {
        return 4;
    }

    /// <summary>
    /// Each branch writes the tag that Read maps back to the same member, so a value survives a
    /// write followed by a read. An undefined cast value falls to default and throws.
    /// </summary>
    public override void Write(MembershipChange value, BigEndianStream stream) {
        switch(value) {
            case MembershipChange.None: {
                stream.WriteInt(1);
                break;
            }
            case MembershipChange.Error: {
                stream.WriteInt(2);
                break;
            }
            case MembershipChange.Joined: {
                stream.WriteInt(3);
                break;
            }
            case MembershipChange.Left: {
                stream.WriteInt(4);
                break;
            }
            case MembershipChange.Banned: {
                stream.WriteInt(5);
                break;
            }
            case MembershipChange.Unbanned: {
                stream.WriteInt(6);
                break;
            }
            case MembershipChange.Kicked: {
                stream.WriteInt(7);
                break;
            }
            case MembershipChange.Invited: {
                stream.WriteInt(8);
                break;
            }
            case MembershipChange.KickedAndBanned: {
                stream.WriteInt(9);
                break;
            }
            case MembershipChange.InvitationAccepted: {
                stream.WriteInt(10);
                break;
            }
            case MembershipChange.InvitationRejected: {
                stream.WriteInt(11);
                break;
            }
            case MembershipChange.InvitationRevoked: {
                stream.WriteInt(12);
                break;
            }
            case MembershipChange.Knocked: {
                stream.WriteInt(13);
                break;
            }
            case MembershipChange.KnockAccepted: {
                stream.WriteInt(14);
                break;
            }
            case MembershipChange.KnockRetracted: {
                stream.WriteInt(15);
                break;
            }
            case MembershipChange.KnockDenied: {
                stream.WriteInt(16);
                break;
            }
            case MembershipChange.NotImplemented: {
                stream.WriteInt(17);
                break;
            }
            default:
            throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeMembershipChange.Write()");
        }
    }
}




/// <summary>
/// Has two variants. Html carries nothing, and Unknown keeps the format name as a string so a
/// format without its own variant can still pass through.
/// </summary>
record MessageFormat : IEquatable<MessageFormat> {
    public record Html : MessageFormat{
        public Html() : base()
        {
        }
    }
    /// <summary>
    /// Format is written after tag 2 and read back in the same position.
    /// </summary>
    public record Unknown(
        String Format) : MessageFormat{
    }
}

/// <summary>
/// Converts MessageFormat with tag 1 for Html and tag 2 for Unknown, followed by its string.
/// </summary>
class FfiConverterTypeMessageFormat : FfiConverterRustBuffer<MessageFormat> {
    public static FfiConverterRustBuffer<MessageFormat> INSTANCE = new FfiConverterTypeMessageFormat();

    /// <summary>
    /// Tag 2 reads the Format string straight after the tag. Any tag other than 1 or 2 throws
    /// InternalException.
    /// </summary>
    public override MessageFormat Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1:
            return new MessageFormat.Html();
            case 2:
            return new MessageFormat.Unknown(
                FfiConverterString.INSTANCE.Read(stream)
                );
            default:
            throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeMessageFormat.Read()");
        }
    }

    /// <summary>
    /// Html needs 4 bytes. Unknown needs 4 bytes plus the string converter's size for Format,
    /// matching what Write emits.
    /// </summary>
    public override int AllocationSize(MessageFormat value) {
        switch(value) {
            case MessageFormat.Html: {
                return 4;
            }
            case MessageFormat.Unknown variant: {
                return 4
                + FfiConverterString.INSTANCE.AllocationSize(variant.Format)
                ;
            }
            // Reached by null or by a MessageFormat subclass other than Html and Unknown.
            default:
            throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeMessageFormat.AllocationSize()");
        }
    }

    /// <summary>
    /// Writes the tag, then for Unknown the Format string, in the same order that Read and
    /// AllocationSize expect.
    /// </summary>
    public override void Write(MessageFormat value, BigEndianStream stream) {
        switch(value) {
            case MessageFormat.Html: {
                stream.WriteInt(1);
                break;
            }
            case MessageFormat.Unknown variant: {
                stream.WriteInt(2);
                FfiConverterString.INSTANCE.Write(variant.Format, stream);
                break;
            }
            default:
            throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeMessageFormat.Write()");
        }
    }
}
