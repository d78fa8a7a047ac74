/*
 * Converts between the binding's exception and enum types and the big-endian byte form used across
 * the foreign-function boundary, and declares the exception and join-rule types involved. Each
 * converter reads a 4-byte integer tag and picks a variant by that number. Its Write emits the
 * matching tag, and its AllocationSize reports how many bytes Write needs. A converter keeps no
 * state besides its static INSTANCE, so one shared object serves all callers. Read and Write must
 * give each variant the same number, counting from 1, or a value will come back as a different
 * variant.
 */
namespace uniffi.matrix_sdk_ffi;


using System.Runtime.CompilerServices;


/// <summary>
/// Converter for the grant-side QR login errors, counting from 1. Implementing
/// CallStatusErrorHandler lets the same object be used where that interface is expected as well as
/// for plain buffer conversion.
/// </summary>
internal class FfiConverterTypeHumanQrGrantLoginError: FfiConverterRustBuffer<HumanQrGrantLoginException>, CallStatusErrorHandler<HumanQrGrantLoginException> {
    public override HumanQrGrantLoginException Read(BigEndianStream stream) {
        // The leading int selects the variant; everything after it in the stream belongs to that
        // variant's payload.
        var value = stream.ReadInt();
        switch (value) {
            case 1:
                // Every variant here reads one string right after the tag and passes it to the
                // variant's constructor, so the tag alone is never a complete value on the read
                // side.
                return new HumanQrGrantLoginException.DeviceIdAlreadyInUse(
                    FfiConverterString.INSTANCE.Read(stream)
                );
            case 2:
                return new HumanQrGrantLoginException.InvalidCheckCode(
                    FfiConverterString.INSTANCE.Read(stream)
                );
            case 3:
                return new HumanQrGrantLoginException.UnsupportedProtocol(
                    FfiConverterString.INSTANCE.Read(stream)
                );
            case 4:
                return new HumanQrGrantLoginException.MissingSecretsBackup(
                    FfiConverterString.INSTANCE.Read(stream)
                );
            case 5:
                return new HumanQrGrantLoginException.NotFound(
                    FfiConverterString.INSTANCE.Read(stream)
                );
            case 6:
                return new HumanQrGrantLoginException.Unknown(
                    FfiConverterString.INSTANCE.Read(stream)
                );
            case 7:
                return new HumanQrGrantLoginException.DeviceNotFound(
                    FfiConverterString.INSTANCE.Read(stream)
                );
            case 8:
                return new HumanQrGrantLoginException.OtherDeviceAlreadySignedIn(
                    FfiConverterString.INSTANCE.Read(stream)
                );
            case 9:
                return new HumanQrGrantLoginException.Cancelled(
                    FfiConverterString.INSTANCE.Read(stream)
                );
            case 10:
                return new HumanQrGrantLoginException.Expired(
                    FfiConverterString.INSTANCE.Read(stream)
                );
            case 11:
                return new HumanQrGrantLoginException.ConnectionInsecure(
                    FfiConverterString.INSTANCE.Read(stream)
                );
            case 12:
                return new HumanQrGrantLoginException.UnsupportedQrCodeType(
                    FfiConverterString.INSTANCE.Read(stream)
                );
            default:
                // Tag 0, negative tags and anything above 12 land here and raise InternalException
                // instead of returning a default variant, so bad input stops decoding.
                throw new InternalException($"invalid error value '{value}' in FfiConverterTypeHumanQrGrantLoginError.Read()");
        }
    }

    /// <summary>
    /// Size is the 4-byte tag plus whatever FfiConverterString reports for the exception's Message,
    /// so a longer message gives a larger result.
    /// </summary>
    public override int AllocationSize(HumanQrGrantLoginException value) {
        return 4 + FfiConverterString.INSTANCE.AllocationSize(value.Message);
    }

    /// <summary>
    /// Picks the tag by the runtime subclass of the value through type patterns; only the twelve
    /// nested variants listed here are matched.
    /// </summary>
    public override void Write(HumanQrGrantLoginException value, BigEndianStream stream) {
        switch (value) {
            case HumanQrGrantLoginException.DeviceIdAlreadyInUse:
                stream.WriteInt(1);
                break;
            case HumanQrGrantLoginException.InvalidCheckCode:
                stream.WriteInt(2);
                break;
            case HumanQrGrantLoginException.UnsupportedProtocol:
                stream.WriteInt(3);
                break;
            case HumanQrGrantLoginException.MissingSecretsBackup:
                stream.WriteInt(4);
                break;
            case HumanQrGrantLoginException.NotFound:
                stream.WriteInt(5);
                break;
            case HumanQrGrantLoginException.Unknown:
                stream.WriteInt(6);
                break;
            case HumanQrGrantLoginException.DeviceNotFound:
                stream.WriteInt(7);
                break;
            case HumanQrGrantLoginException.OtherDeviceAlreadySignedIn:
                stream.WriteInt(8);
                break;
            case HumanQrGrantLoginException.Cancelled:
                stream.WriteInt(9);
                break;
            case HumanQrGrantLoginException.Expired:
                stream.WriteInt(10);
                break;
            case HumanQrGrantLoginException.ConnectionInsecure:
                stream.WriteInt(11);
                break;
            case HumanQrGrantLoginException.UnsupportedQrCodeType:
                stream.WriteInt(12);
                break;
            default:
                // A null value matches no type pattern and so reaches this branch, as does any
                // other subclass, both raising InternalException.
                throw new InternalException($"invalid error value '{value}' in FfiConverterTypeHumanQrGrantLoginError.Write()");
        }
    }

    /// <summary>
    /// Shared instance used in place of constructing new converters; the class holds no per-call
    /// state.
    /// </summary>
    public static FfiConverterTypeHumanQrGrantLoginError INSTANCE = new FfiConverterTypeHumanQrGrantLoginError();
}

/// <summary>
/// Exception hierarchy for the login-side QR flow; each nested class is one variant and carries no
/// data of its own.
/// </summary>
internal class HumanQrLoginException: UniffiException {
    /// <summary>
    /// These constructors have no access modifier and so are private, which means only the nested
    /// classes below can derive from this type.
    /// </summary>
    HumanQrLoginException() {}
    HumanQrLoginException(string message): base(message) {}
    public class LinkingNotSupported: HumanQrLoginException {
        /// <summary>
        /// Calls the parameterless base constructor, so the variant has no custom message text.
        /// </summary>
        public LinkingNotSupported() : base() {}
    }
    public class Cancelled: HumanQrLoginException {
        public Cancelled() : base() {}
    }
    public class Expired: HumanQrLoginException {
        public Expired() : base() {}
    }
    public class ConnectionInsecure: HumanQrLoginException {
        public ConnectionInsecure() : base() {}
    }
    public class Declined: HumanQrLoginException {
        public Declined() : base() {}
    }
    public class Unknown: HumanQrLoginException {
        public Unknown() : base() {}
    }
    public class SlidingSyncNotAvailable: HumanQrLoginException {
        public SlidingSyncNotAvailable() : base() {}
    }
    public class OAuthMetadataInvalid: HumanQrLoginException {
        public OAuthMetadataInvalid() : base() {}
    }
    public class OtherDeviceNotSignedIn: HumanQrLoginException {
        public OtherDeviceNotSignedIn() : base() {}
    }
    public class CheckCodeAlreadySent: HumanQrLoginException {
        public CheckCodeAlreadySent() : base() {}
    }
    public class CheckCodeCannotBeSent: HumanQrLoginException {
        public CheckCodeCannotBeSent() : base() {}
    }
    public class ContinuationAlreadySent: HumanQrLoginException {
        public ContinuationAlreadySent() : base() {}
    }
    public class ContinuationCannotBeSent: HumanQrLoginException {
        public ContinuationCannotBeSent() : base() {}
    }
    public class NotFound: HumanQrLoginException {
        public NotFound() : base() {}
    }
    public class UnsupportedQrCodeType: HumanQrLoginException {
        public UnsupportedQrCodeType() : base() {}
    }
}

/// <summary>
/// Converter for the login-side QR errors, using tags 1 to 15 in the order the variants are
/// declared above.
/// </summary>
internal class FfiConverterTypeHumanQrLoginError: FfiConverterRustBuffer<HumanQrLoginException>, CallStatusErrorHandler<HumanQrLoginException> {
    public override HumanQrLoginException Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1:
                // The tag is the only thing read; none of these variants consume further bytes
                // from the stream.
                return new HumanQrLoginException.LinkingNotSupported();
            case 2:
                return new HumanQrLoginException.Cancelled();
            case 3:
                return new HumanQrLoginException.Expired();
            case 4:
                return new HumanQrLoginException.ConnectionInsecure();
            case 5:
                return new HumanQrLoginException.Declined();
            case 6:
                return new HumanQrLoginException.Unknown();
            case 7:
                return new HumanQrLoginException.SlidingSyncNotAvailable();
            case 8:
                return new HumanQrLoginException.OAuthMetadataInvalid();
            case 9:
                return new HumanQrLoginException.OtherDeviceNotSignedIn();
            case 10:
                return new HumanQrLoginException.CheckCodeAlreadySent();
            case 11:
                return new HumanQrLoginException.CheckCodeCannotBeSent();
            case 12:
                return new HumanQrLoginException.ContinuationAlreadySent();
            case 13:
                return new HumanQrLoginException.ContinuationCannotBeSent();
            case 14:
                return new HumanQrLoginException.NotFound();
            case 15:
                return new HumanQrLoginException.UnsupportedQrCodeType();
            default:
                // Any tag outside 1 to 15 raises InternalException, leaving the stream positioned
                // just after the unknown tag.
                throw new InternalException($"invalid error value '{value}' in FfiConverterTypeHumanQrLoginError.Read()");
        }
    }

    /// <summary>
    /// Every variant costs exactly 4 bytes, the tag alone, because none has a payload. The switch
    /// still rejects null and unknown subclasses rather than returning 4 for them.
    /// </summary>
    public override int AllocationSize(HumanQrLoginException value) {
        switch(value) {
            case HumanQrLoginException.LinkingNotSupported:
                return 4;
            case HumanQrLoginException.Cancelled:
                return 4;
            case HumanQrLoginException.Expired:
                return 4;
            case HumanQrLoginException.ConnectionInsecure:
                return 4;
            case HumanQrLoginException.Declined:
                return 4;
            case HumanQrLoginException.Unknown:
                return 4;
            case HumanQrLoginException.SlidingSyncNotAvailable:
                return 4;
            case HumanQrLoginException.OAuthMetadataInvalid:
                return 4;
            case HumanQrLoginException.OtherDeviceNotSignedIn:
                return 4;
            case HumanQrLoginException.CheckCodeAlreadySent:
                return 4;
            case HumanQrLoginException.CheckCodeCannotBeSent:
                return 4;
            case HumanQrLoginException.ContinuationAlreadySent:
                return 4;
            case HumanQrLoginException.ContinuationCannotBeSent:
                return 4;
            case HumanQrLoginException.NotFound:
                return 4;
            case HumanQrLoginException.UnsupportedQrCodeType:
                return 4;
            default: throw new InternalException(string.Format("invalid error value '{0}' in FfiConverterTypeHumanQrLoginError.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Writes only the tag; for example a Declined value produces the int 5, which Read turns back
    /// into Declined.
    /// </summary>
    public override void Write(HumanQrLoginException value, BigEndianStream stream) {
        switch (value) {
            case HumanQrLoginException.LinkingNotSupported:
                stream.WriteInt(1);
                break;
            case HumanQrLoginException.Cancelled:
                stream.WriteInt(2);
                break;
            case HumanQrLoginException.Expired:
                stream.WriteInt(3);
                break;
            case HumanQrLoginException.ConnectionInsecure:
                stream.WriteInt(4);
                break;
            case HumanQrLoginException.Declined:
                stream.WriteInt(5);
                break;
            case HumanQrLoginException.Unknown:
                stream.WriteInt(6);
                break;
            case HumanQrLoginException.SlidingSyncNotAvailable:
                stream.WriteInt(7);
                break;
            case HumanQrLoginException.OAuthMetadataInvalid:
                stream.WriteInt(8);
                break;
            case HumanQrLoginException.OtherDeviceNotSignedIn:
                stream.WriteInt(9);
                break;
            case HumanQrLoginException.CheckCodeAlreadySent:
                stream.WriteInt(10);
                break;
            case HumanQrLoginException.CheckCodeCannotBeSent:
                stream.WriteInt(11);
                break;
            case HumanQrLoginException.ContinuationAlreadySent:
                stream.WriteInt(12);
                break;
            case HumanQrLoginException.ContinuationCannotBeSent:
                stream.WriteInt(13);
                break;
            case HumanQrLoginException.NotFound:
                stream.WriteInt(14);
                break;
            case HumanQrLoginException.UnsupportedQrCodeType:
                stream.WriteInt(15);
                break;
            default:
                throw new InternalException($"invalid error value '{value}' in FfiConverterTypeHumanQrLoginError.Write()");
        }
    }

    public static FfiConverterTypeHumanQrLoginError INSTANCE = new FfiConverterTypeHumanQrLoginError();
}

/// <summary>
/// Converter for the two-member IncludeThreads enum: All maps to 1 and Participated to 2.
/// </summary>
internal class FfiConverterTypeIncludeThreads: FfiConverterRustBuffer<IncludeThreads> {
    public override IncludeThreads Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1:
                return IncludeThreads.All;
            case 2:
                return IncludeThreads.Participated;
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeIncludeThreads.Read()");
        }
    }

    /// <summary>
    /// Returns 4 for any input without checking it, so an unnamed enum value passes here and only
    /// fails later in Write.
    /// </summary>
    public override int AllocationSize(IncludeThreads value) {
        return 4;
    }

    public override void Write(IncludeThreads value, BigEndianStream stream) {
        switch (value) {
            case IncludeThreads.All:
                stream.WriteInt(1);
                break;
            case IncludeThreads.Participated:
                stream.WriteInt(2);
                break;
            // An int cast to IncludeThreads that is neither named member, such as
            // (IncludeThreads)7, ends up here.
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeIncludeThreads.Write()");
        }
    }

    public static FfiConverterTypeIncludeThreads INSTANCE = new FfiConverterTypeIncludeThreads();
}

/// <summary>
/// Converter for InviteAvatars: On is written as 1 and Off as 2, and Read maps them back the same
/// way.
/// </summary>
internal class FfiConverterTypeInviteAvatars: FfiConverterRustBuffer<InviteAvatars> {
    public override InviteAvatars Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1:
                return InviteAvatars.On;
            case 2:
                return InviteAvatars.Off;
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeInviteAvatars.Read()");
        }
    }

    /// <summary>
    /// Fixed 4 bytes, the size of the tag; no payload follows.
    /// </summary>
    public override int AllocationSize(InviteAvatars value) {
        return 4;
    }

    public override void Write(InviteAvatars value, BigEndianStream stream) {
        switch (value) {
            case InviteAvatars.On:
                stream.WriteInt(1);
                break;
            case InviteAvatars.Off:
                stream.WriteInt(2);
                break;
            default:
                // Reached by any enum value other than On or Off, for instance one produced by
                // casting an arbitrary int.
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeInviteAvatars.Write()");
        }
    }

    public static FfiConverterTypeInviteAvatars INSTANCE = new FfiConverterTypeInviteAvatars();
}

/// <summary>
/// Closed set of join-rule variants built as nested records, so callers pick a case by matching on
/// the nested type. The first four carry no data, and the last three carry the fields declared on
/// them.
/// </summary>
internal record JoinRule {
    /// <summary>
    /// Records with no fields, so any two instances of the same variant compare equal.
    /// </summary>
    public record Public() : JoinRule {
    }
    
    public record Invite() : JoinRule {
    }
    
    public record Knock() : JoinRule {
    }
    
    public record Private() : JoinRule {
    }
    
    /// <summary>
    /// Record equality compares the Rules array by reference, so two Restricted values holding
    /// equal but separate arrays are not equal.
    /// </summary>
    public record Restricted(
        AllowRule[] Rules
        ) : JoinRule {
    }
    
    /// <summary>
    /// Same shape as Restricted, and the same reference comparison of the array applies to
    /// equality.
    /// </summary>
    public record KnockRestricted(
        AllowRule[] Rules
        ) : JoinRule {
    }
    
    /// <summary>
    /// Holds a rule kept as a plain string in Repr; equality compares the string by value.
    /// </summary>
    public record Custom(
        string Repr
        ) : JoinRule {
    }
}
