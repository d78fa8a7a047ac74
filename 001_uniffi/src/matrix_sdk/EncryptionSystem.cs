/*
 * Defines two tagged-union records, EncryptionSystem and PaginationStatus, and the
 * QrCodeLoginException hierarchy, along with converters that move these types, several enums and
 * nullable primitives to and from a BigEndianStream. The enum, record and error converters turn a
 * variant into a 4-byte int tag in Write and turn that tag back into the same variant in Read. The
 * optional converters use a 1-byte presence flag instead. AllocationSize gives the byte count
 * counted for a value, and it uses the same per-variant switch as Write. Tags start at 1 and must
 * be numbered the same way in Read and Write, or values come back as the wrong variant; an unknown
 * tag or an unmatched value throws InternalException instead of falling back to a default. Each
 * converter is used through its static INSTANCE field, and payloads are handed to the string,
 * boolean, Int64 and double converters' INSTANCE fields.
 */
namespace uniffi.matrix_sdk;

using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

/// <summary>
/// Encryption configuration of a MatrixRTC call.
/// </summary>
internal record EncryptionSystem {
    
    /// <summary>
    /// Don't encrypt.
    /// </summary>
    public record Unencrypted : EncryptionSystem {}
    
    /// <summary>
    /// Share per-participant keys via to-device messages.
    /// </summary>
    public record PerParticipantKeys : EncryptionSystem {}
    
    /// <summary>
    /// Signal an SFU to use a pre-shared secret for all
    /// participants in a call.
    ///
    /// Docs on shared secret e2ee for LiveKit:
    /// https://docs.livekit.io/transport/encryption/#shared-key-example
    /// </summary>
    public record SharedSecret(string Secret) : EncryptionSystem {}
}


/// <summary>
/// Maps the EncryptionSystem variants to tags 1 to 3. Only SharedSecret has a payload, its Secret
/// string, which comes right after the tag.
/// </summary>
internal class FfiConverterTypeEncryptionSystem : FfiConverterRustBuffer<EncryptionSystem> {
    /// <summary>
    /// This field is typed as the base converter rather than as this class, so callers reach it
    /// only through the FfiConverterRustBuffer&lt;EncryptionSystem&gt; members.
    /// </summary>
    public static FfiConverterRustBuffer<EncryptionSystem> INSTANCE = new FfiConverterTypeEncryptionSystem();

    public override EncryptionSystem Read(BigEndianStream stream) {
        // The tag is read first and decides whether a string follows, so the stream must be
        // positioned at the tag. On return it sits just past this value.
        var value = stream.ReadInt();
        switch(value) {
            case 1: return new EncryptionSystem.Unencrypted();
            case 2: return new EncryptionSystem.PerParticipantKeys();
            case 3: return new EncryptionSystem.SharedSecret(
                FfiConverterString.INSTANCE.Read(stream)
                );
            // A tag outside 1 to 3, such as 0 or 4, means the bytes do not encode an
            // EncryptionSystem, so decoding stops here instead of picking a variant.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeEncryptionSystem.Read()", value));
        }
    }

    /// <summary>
    /// Example: Unencrypted or PerParticipantKeys costs just the 4-byte tag, while
    /// SharedSecret("k") costs 4 plus whatever FfiConverterString reports for "k".
    /// </summary>
    public override int AllocationSize(EncryptionSystem value) {
        switch(value) {
            case EncryptionSystem.Unencrypted: {
                return 4;
            }
            case EncryptionSystem.PerParticipantKeys: {
                return 4;
            }
            case EncryptionSystem.SharedSecret variant_value: {
                return 4
                      + FfiConverterString.INSTANCE.AllocationSize(variant_value.Secret);
            }
            // This case is reached for null, because type patterns never match null. It is also
            // reached for a plain EncryptionSystem instance, since the base record is not
            // abstract.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeEncryptionSystem.AllocationSize()", value));
        }
    }

    public override void Write(EncryptionSystem value, BigEndianStream stream) {
        switch(value) {
            case EncryptionSystem.Unencrypted: {
                stream.WriteInt(1);
                break;
            }
            case EncryptionSystem.PerParticipantKeys: {
                stream.WriteInt(2);
                break;
            }
            case EncryptionSystem.SharedSecret variant_value: {
                // The tag must come before the secret, because Read uses the tag to decide whether
                // to read a string at all.
                stream.WriteInt(3);
                FfiConverterString.INSTANCE.Write(variant_value.Secret, stream);
                break;
            }
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeEncryptionSystem.Write()", value));
        }
    }


}

/// <summary>
/// A fixed-size converter: each HeaderStyle is only a tag, with Standard=1, AppBar=2 and None=3,
/// and nothing after it.
/// </summary>
internal class FfiConverterTypeHeaderStyle : FfiConverterRustBuffer<HeaderStyle> {
    public static FfiConverterTypeHeaderStyle INSTANCE = new FfiConverterTypeHeaderStyle();

    public override HeaderStyle Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            case 1: return HeaderStyle.Standard;
            case 2: return HeaderStyle.AppBar;
            case 3: return HeaderStyle.None;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeHeaderStyle.Read()", value));
        }
    }

    public override int AllocationSize(HeaderStyle value) {
        // Always returns 4, whatever the value, because no member carries data.
        return 4;
    }

    public override void Write(HeaderStyle value, BigEndianStream stream) {
        switch(value) {
            case HeaderStyle.Standard: {
                stream.WriteInt(1);
                break;
            }
            case HeaderStyle.AppBar: {
                stream.WriteInt(2);
                break;
            }
            case HeaderStyle.None: {
                stream.WriteInt(3);
                break;
            }
            // Any value not matched by the three cases throws, so only the named members can be
            // written.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeHeaderStyle.Write()", value));
        }
    }


}

/// <summary>
/// Maps six Intent members to tags 1 to 6. The numbering is not grouped by kind, so Read and Write
/// have to be checked pair by pair; for example, tag 4 is StartCallDm in both switches.
/// </summary>
internal class FfiConverterTypeIntent : FfiConverterRustBuffer<Intent> {
    public static FfiConverterTypeIntent INSTANCE = new FfiConverterTypeIntent();

    public override Intent Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            case 1: return Intent.StartCall;
            case 2: return Intent.JoinExisting;
            case 3: return Intent.JoinExistingDm;
            case 4: return Intent.StartCallDm;
            case 5: return Intent.StartCallDmVoice;
            case 6: return Intent.JoinExistingDmVoice;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeIntent.Read()", value));
        }
    }

    public override int AllocationSize(Intent value) {
        // Always 4, because only the tag is written.
        return 4;
    }

    public override void Write(Intent value, BigEndianStream stream) {
        switch(value) {
            case Intent.StartCall: {
                stream.WriteInt(1);
                break;
            }
            case Intent.JoinExisting: {
                stream.WriteInt(2);
                break;
            }
            case Intent.JoinExistingDm: {
                stream.WriteInt(3);
                break;
            }
            case Intent.StartCallDm: {
                stream.WriteInt(4);
                break;
            }
            case Intent.StartCallDmVoice: {
                stream.WriteInt(5);
                break;
            }
            case Intent.JoinExistingDmVoice: {
                stream.WriteInt(6);
                break;
            }
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeIntent.Write()", value));
        }
    }


}

/// <summary>
/// A two-member mapping with Notification=1 and Ring=2. Any other tag or value throws
/// InternalException.
/// </summary>
internal class FfiConverterTypeNotificationType : FfiConverterRustBuffer<NotificationType> {
    public static FfiConverterTypeNotificationType INSTANCE = new FfiConverterTypeNotificationType();

    public override NotificationType Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            case 1: return NotificationType.Notification;
            case 2: return NotificationType.Ring;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeNotificationType.Read()", value));
        }
    }

    public override int AllocationSize(NotificationType value) {
        return 4;
    }

    public override void Write(NotificationType value, BigEndianStream stream) {
        switch(value) {
            case NotificationType.Notification: {
                stream.WriteInt(1);
                break;
            }
            case NotificationType.Ring: {
                stream.WriteInt(2);
                break;
            }
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeNotificationType.Write()", value));
        }
    }


}



/// <summary>
/// Current highly-coarse pagination status for a given timeline.
/// </summary>
internal record PaginationStatus {
    
    /// <summary>
    /// Idle, nothing is happening.
    /// </summary>
    public record Idle(
        /// <summary>
        /// Have we hit the timeline start?
        /// </summary>
        bool HitTimelineStart
    ) : PaginationStatus {}
    
    /// <summary>
    /// Paginating at the moment.
    /// </summary>
    public record Paginating : PaginationStatus {}
}


/// <summary>
/// Idle is tag 1 and carries its HitTimelineStart flag after the tag; Paginating is tag 2 and has
/// nothing after it.
/// </summary>
internal class FfiConverterTypePaginationStatus : FfiConverterRustBuffer<PaginationStatus> {
    public static FfiConverterRustBuffer<PaginationStatus> INSTANCE = new FfiConverterTypePaginationStatus();

    public override PaginationStatus Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            // The boolean is read right after tag 1, so Idle(true) and Idle(false) share a tag and
            // differ only in the payload.
            case 1: return new PaginationStatus.Idle(
                FfiConverterBoolean.INSTANCE.Read(stream)
                );
            case 2: return new PaginationStatus.Paginating();
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePaginationStatus.Read()", value));
        }
    }

    public override int AllocationSize(PaginationStatus value) {
        switch(value) {
            case PaginationStatus.Idle variant_value: {
                // Example: Idle(true) needs the 4-byte tag plus the boolean converter's size for
                // one value, while Paginating needs only 4.
                return 4
                      + FfiConverterBoolean.INSTANCE.AllocationSize(variant_value.HitTimelineStart);
            }
            case PaginationStatus.Paginating: {
                return 4;
            }
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePaginationStatus.AllocationSize()", value));
        }
    }

    public override void Write(PaginationStatus value, BigEndianStream stream) {
        switch(value) {
            case PaginationStatus.Idle variant_value: {
                stream.WriteInt(1);
                // The boolean is written after the tag, in the same order Read expects.
                FfiConverterBoolean.INSTANCE.Write(variant_value.HitTimelineStart, stream);
                break;
            }
            case PaginationStatus.Paginating: {
                stream.WriteInt(2);
                break;
            }
            // Reached for null or for a plain PaginationStatus instance, since neither one matches
            // the two variant type patterns.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePaginationStatus.Write()", value));
        }
    }


}

/// <summary>
/// Writes PaginatorState as a bare tag: Initial=1, FetchingTargetEvent=2, Idle=3, Paginating=4.
/// These tags are separate from PaginationStatus, where Idle is 1 and Paginating is 2, so the two
/// encodings are not interchangeable.
/// </summary>
internal class FfiConverterTypePaginatorState : FfiConverterRustBuffer<PaginatorState> {
    public static FfiConverterTypePaginatorState INSTANCE = new FfiConverterTypePaginatorState();

    public override PaginatorState Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            case 1: return PaginatorState.Initial;
            case 2: return PaginatorState.FetchingTargetEvent;
            case 3: return PaginatorState.Idle;
            case 4: return PaginatorState.Paginating;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePaginatorState.Read()", value));
        }
    }

    public override int AllocationSize(PaginatorState value) {
        return 4;
    }

    public override void Write(PaginatorState value, BigEndianStream stream) {
        switch(value) {
            case PaginatorState.Initial: {
                stream.WriteInt(1);
                break;
            }
            case PaginatorState.FetchingTargetEvent: {
                stream.WriteInt(2);
                break;
            }
            case PaginatorState.Idle: {
                stream.WriteInt(3);
                break;
            }
            case PaginatorState.Paginating: {
                stream.WriteInt(4);
                break;
            }
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePaginatorState.Write()", value));
        }
    }


}



/// <summary>
/// Base of the error variants. Its constructor is private, so only the nested classes can derive
/// from it directly and it cannot be created on its own; each variant just passes its message to
/// UniffiException.
/// </summary>
internal class QrCodeLoginException: UniffiException {
    // Each variant is a nested class
    // Flat enums carries a string error message, so no special implementation is necessary.
    
    private QrCodeLoginException(string message): base(message) {
    }
    
    
    
    
    /// <summary>
    /// Each variant carries no data beyond the message; its class alone tells the converter and any
    /// catch block which error occurred.
    /// </summary>
    public class OAuth(string message) : QrCodeLoginException(message) {
        
    }
    
    
    public class LoginFailure(string message) : QrCodeLoginException(message) {
        
    }
    
    
    public class UnexpectedMessage(string message) : QrCodeLoginException(message) {
        
    }
    
    
    public class SecureChannel(string message) : QrCodeLoginException(message) {
        
    }
    
    
    public class NotFound(string message) : QrCodeLoginException(message) {
        
    }
    
    
    public class CrossProcessRefreshLock(string message) : QrCodeLoginException(message) {
        
    }
    
    
    public class UserIdDiscovery(string message) : QrCodeLoginException(message) {
        
    }
    
    
    public class SessionTokens(string message) : QrCodeLoginException(message) {
        
    }
    
    
    public class DeviceKeyUpload(string message) : QrCodeLoginException(message) {
        
    }
    
    
    public class SecretImport(string message) : QrCodeLoginException(message) {
        
    }
    
    
    public class ServerReset(string message) : QrCodeLoginException(message) {
        
    }
    
}






/// <summary>
/// Converts QrCodeLoginException from a tag between 1 and 11 followed by a message string, and also
/// serves as the CallStatusErrorHandler for this error type.
/// </summary>
internal class FfiConverterTypeQRCodeLoginError : FfiConverterRustBuffer<QrCodeLoginException>, CallStatusErrorHandler<QrCodeLoginException> {
    public static FfiConverterTypeQRCodeLoginError INSTANCE = new FfiConverterTypeQRCodeLoginError();

    public override QrCodeLoginException Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            // Every tag from 1 to 11 reads a string right after it and passes it to the variant's
            // constructor. For example, tag 5 followed by a string gives NotFound with that text
            // as its Message.
            case 1: return new QrCodeLoginException.OAuth(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 2: return new QrCodeLoginException.LoginFailure(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 3: return new QrCodeLoginException.UnexpectedMessage(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 4: return new QrCodeLoginException.SecureChannel(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 5: return new QrCodeLoginException.NotFound(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 6: return new QrCodeLoginException.CrossProcessRefreshLock(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 7: return new QrCodeLoginException.UserIdDiscovery(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 8: return new QrCodeLoginException.SessionTokens(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 9: return new QrCodeLoginException.DeviceKeyUpload(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 10: return new QrCodeLoginException.SecretImport(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 11: return new QrCodeLoginException.ServerReset(
                FfiConverterString.INSTANCE.Read(stream)
                );
            // An unknown error tag throws InternalException, so the caller gets that exception
            // instead of any QrCodeLoginException variant.
            default: throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeQRCodeLoginError.Read()", value));
        }
    }

    public override int AllocationSize(QrCodeLoginException value) {
        // Uses the same formula for every variant, with no switch: 4 bytes for the tag plus
        // FfiConverterString's size for the exception's Message.
        return 4 + FfiConverterString.INSTANCE.AllocationSize(value.Message);
    }

    
    public override void Write(QrCodeLoginException value, BigEndianStream stream) {
        // The tags here must match Read's; for example, SecretImport is 10 in both, and
        // ServerReset is 11.
        switch (value) {
            case QrCodeLoginException.OAuth variant_value: {
                stream.WriteInt(1);
                break;
            }
            case QrCodeLoginException.LoginFailure variant_value: {
                stream.WriteInt(2);
                break;
            }
            case QrCodeLoginException.UnexpectedMessage variant_value: {
                stream.WriteInt(3);
                break;
            }
            case QrCodeLoginException.SecureChannel variant_value: {
                stream.WriteInt(4);
                break;
            }
            case QrCodeLoginException.NotFound variant_value: {
                stream.WriteInt(5);
                break;
            }
            case QrCodeLoginException.CrossProcessRefreshLock variant_value: {
                stream.WriteInt(6);
                break;
            }
            case QrCodeLoginException.UserIdDiscovery variant_value: {
                stream.WriteInt(7);
                break;
            }
            case QrCodeLoginException.SessionTokens variant_value: {
                stream.WriteInt(8);
                break;
            }
            case QrCodeLoginException.DeviceKeyUpload variant_value: {
                stream.WriteInt(9);
                break;
            }
            case QrCodeLoginException.SecretImport variant_value: {
                stream.WriteInt(10);
                break;
            }
            case QrCodeLoginException.ServerReset variant_value: {
                stream.WriteInt(11);
                break;
            }
            // Only null reaches this case. Every non-null instance is one of the nested variants
            // or derives from one, and the type patterns above match it.
            default: throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeQRCodeLoginError.Write()", value));
        }
    }
    
    
}

/// <summary>
/// Maps RoomMemberRole from Creator=1 through Administrator and Moderator to User=4, in the order
/// listed, with no payload.
/// </summary>
internal class FfiConverterTypeRoomMemberRole : FfiConverterRustBuffer<RoomMemberRole> {
    public static FfiConverterTypeRoomMemberRole INSTANCE = new FfiConverterTypeRoomMemberRole();

    public override RoomMemberRole Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            case 1: return RoomMemberRole.Creator;
            case 2: return RoomMemberRole.Administrator;
            case 3: return RoomMemberRole.Moderator;
            case 4: return RoomMemberRole.User;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomMemberRole.Read()", value));
        }
    }

    public override int AllocationSize(RoomMemberRole value) {
        return 4;
    }

    public override void Write(RoomMemberRole value, BigEndianStream stream) {
        switch(value) {
            case RoomMemberRole.Creator: {
                stream.WriteInt(1);
                break;
            }
            case RoomMemberRole.Administrator: {
                stream.WriteInt(2);
                break;
            }
            case RoomMemberRole.Moderator: {
                stream.WriteInt(3);
                break;
            }
            case RoomMemberRole.User: {
                stream.WriteInt(4);
                break;
            }
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomMemberRole.Write()", value));
        }
    }


}




/// <summary>
/// Encodes a nullable long as a one-byte presence flag, followed by the Int64 encoding only when a
/// value is present.
/// </summary>
internal class FfiConverterOptionalInt64: FfiConverterRustBuffer<long?> {
    public static FfiConverterOptionalInt64 INSTANCE = new FfiConverterOptionalInt64();

    public override long? Read(BigEndianStream stream) {
        // Any nonzero flag counts as present, although Write only ever writes 0 or 1.
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterInt64.INSTANCE.Read(stream);
    }

    /// <summary>
    /// Example: null costs 1 byte, and 42 costs 1 plus FfiConverterInt64's size for 42.
    /// </summary>
    public override int AllocationSize(long? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterInt64.INSTANCE.AllocationSize((long)value);
        }
    }

    public override void Write(long? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            // The flag goes first, so Read knows whether a value follows before it reads any more
            // bytes.
            stream.WriteByte(1);
            FfiConverterInt64.INSTANCE.Write((long)value, stream);
        }
    }
}




/// <summary>
/// Uses the same flag scheme as the optional Int64 converter, with the payload handled by
/// FfiConverterDouble.
/// </summary>
internal class FfiConverterOptionalDouble: FfiConverterRustBuffer<double?> {
    public static FfiConverterOptionalDouble INSTANCE = new FfiConverterOptionalDouble();

    public override double? Read(BigEndianStream stream) {
        // A zero flag returns null without reading further, which leaves the stream at the start
        // of the next value.
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterDouble.INSTANCE.Read(stream);
    }

    public override int AllocationSize(double? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterDouble.INSTANCE.AllocationSize((double)value);
        }
    }

    public override void Write(double? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterDouble.INSTANCE.Write((double)value, stream);
        }
    }
}




/// <summary>
/// Uses the same scheme for bool?. The flag is kept separate from the boolean payload, so null,
/// false and true stay distinct on the wire.
/// </summary>
internal class FfiConverterOptionalBoolean: FfiConverterRustBuffer<bool?> {
    public static FfiConverterOptionalBoolean INSTANCE = new FfiConverterOptionalBoolean();

    public override bool? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterBoolean.INSTANCE.Read(stream);
    }

    public override int AllocationSize(bool? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterBoolean.INSTANCE.AllocationSize((bool)value);
        }
    }

    public override void Write(bool? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterBoolean.INSTANCE.Write((bool)value, stream);
        }
    }
}




/// <summary>
/// Uses the same scheme for string?. Null stays distinct from every string, because any non-null
/// string writes flag 1 and then its string encoding.
/// </summary>
internal class FfiConverterOptionalString: FfiConverterRustBuffer<string?> {
    public static FfiConverterOptionalString INSTANCE = new FfiConverterOptionalString();

    public override string? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterString.INSTANCE.Read(stream);
    }

    public override int AllocationSize(string? value) {
        if (value == null) {
            return 1;
        } else {
            // The cast only drops the nullable annotation; the null case has already returned 1
            // above.
            return 1 + FfiConverterString.INSTANCE.AllocationSize((string)value);
        }
    }

    public override void Write(string? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterString.INSTANCE.Write((string)value, stream);
        }
    }
}
