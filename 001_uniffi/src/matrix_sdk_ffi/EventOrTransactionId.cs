/*
 * Converts two tagged union types between their C# record form and a byte form on a
 * BigEndianStream: ErrorKind with 48 variants and EventOrTransactionId with two. Each variant is
 * encoded as a 32-bit integer tag, numbered from 1 in declaration order, followed by its fields in
 * a fixed order, each handled by the converter for that field's type. Read turns a tag back into a
 * variant, AllocationSize adds 4 bytes for the tag to the sizes of the fields, and Write emits the
 * tag and then the fields. All three methods of a converter must agree on tag numbers and field
 * order, or the bytes no longer round-trip.
 */
#pragma warning disable 419

namespace uniffi.matrix_sdk_ffi {
    using System;


    /// <summary>
    /// Tag numbers are positional: 1 is BadAlias and 48 is Custom. Adding or reordering a variant
    /// means changing the same number in Read, AllocationSize and Write together.
    /// </summary>
    class FfiConverterTypeErrorKind: FfiConverterRustBuffer<ErrorKind> {
        /// <summary>
        /// The class declares no fields, so this one shared instance can serve every call.
        /// </summary>
        public static FfiConverterRustBuffer<ErrorKind> INSTANCE = new FfiConverterTypeErrorKind();

        /// <summary>
        /// Reads the tag and then only the fields of the chosen variant. For example, tag 19
        /// followed by an optional UInt64 yields LimitExceeded carrying that value, while tag 13
        /// consumes only the 4 tag bytes and yields Forbidden.
        /// </summary>
        public override ErrorKind Read(BigEndianStream stream) {
            // The tag must be read first, because it decides how many more bytes belong to this
            // value and which field converters decode them.
            var value = stream.ReadInt();
            switch(value) {
                case 1: return new ErrorKind.BadAlias();
                case 2: return new ErrorKind.BadJson();
                case 3: return new ErrorKind.BadState();
                // The optional status code is read before the optional body text, matching the
                // order Write uses for BadStatus.
                case 4: return new ErrorKind.BadStatus(
                    FfiConverterOptionalUInt16.INSTANCE.Read(stream),
                    FfiConverterOptionalString.INSTANCE.Read(stream)
                );
                case 5: return new ErrorKind.CannotLeaveServerNoticeRoom();
                case 6: return new ErrorKind.CannotOverwriteMedia();
                case 7: return new ErrorKind.CaptchaInvalid();
                case 8: return new ErrorKind.CaptchaNeeded();
                case 9: return new ErrorKind.ConnectionFailed();
                case 10: return new ErrorKind.ConnectionTimeout();
                case 11: return new ErrorKind.DuplicateAnnotation();
                case 12: return new ErrorKind.Exclusive();
                case 13: return new ErrorKind.Forbidden();
                case 14: return new ErrorKind.GuestAccessForbidden();
                // The only field is the room version string, read with the plain string converter.
                case 15: return new ErrorKind.IncompatibleRoomVersion(
                    FfiConverterString.INSTANCE.Read(stream)
                );
                case 16: return new ErrorKind.InvalidParam();
                case 17: return new ErrorKind.InvalidRoomState();
                case 18: return new ErrorKind.InvalidUsername();
                // The only field is the optional retry delay, decoded by the optional UInt64
                // converter.
                case 19: return new ErrorKind.LimitExceeded(
                    FfiConverterOptionalUInt64.INSTANCE.Read(stream)
                );
                case 20: return new ErrorKind.MissingParam();
                case 21: return new ErrorKind.MissingToken();
                case 22: return new ErrorKind.NotFound();
                case 23: return new ErrorKind.NotJson();
                case 24: return new ErrorKind.NotYetUploaded();
                case 25: return new ErrorKind.ResourceLimitExceeded(
                    FfiConverterString.INSTANCE.Read(stream)
                );
                case 26: return new ErrorKind.RoomInUse();
                case 27: return new ErrorKind.ServerNotTrusted();
                case 28: return new ErrorKind.ThreepidAuthFailed();
                case 29: return new ErrorKind.ThreepidDenied();
                case 30: return new ErrorKind.ThreepidInUse();
                case 31: return new ErrorKind.ThreepidMediumNotSupported();
                case 32: return new ErrorKind.ThreepidNotFound();
                case 33: return new ErrorKind.TooLarge();
                case 34: return new ErrorKind.UnableToAuthorizeJoin();
                case 35: return new ErrorKind.UnableToGrantJoin();
                case 36: return new ErrorKind.Unauthorized();
                case 37: return new ErrorKind.Unknown();
                // The single field is the SoftLogout flag, decoded by the Boolean converter.
                case 38: return new ErrorKind.UnknownToken(
                    FfiConverterBoolean.INSTANCE.Read(stream)
                );
                case 39: return new ErrorKind.Unrecognized();
                case 40: return new ErrorKind.UnsupportedRoomVersion();
                case 41: return new ErrorKind.UrlNotSet();
                case 42: return new ErrorKind.UserDeactivated();
                case 43: return new ErrorKind.UserInUse();
                case 44: return new ErrorKind.UserLocked();
                case 45: return new ErrorKind.UserSuspended();
                case 46: return new ErrorKind.WeakPassword();
                case 47: return new ErrorKind.WrongRoomKeysVersion(
                    FfiConverterString.INSTANCE.Read(stream)
                );
                // Custom, the highest tag, carries the error code as a string.
                case 48: return new ErrorKind.Custom(
                    FfiConverterString.INSTANCE.Read(stream)
                );
                // Any tag outside 1 to 48, including 0 or a negative value, throws
                // InternalException. By then the 4 tag bytes have already been consumed from the
                // stream.
                default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeErrorKind.Read()");
            }
        }

        /// <summary>
        /// Returns the exact number of bytes Write will emit for the value. Fieldless variants need
        /// only the 4-byte tag. BadStatus adds the sizes its two optional fields report, so a
        /// status with no body is 4 plus the size of the present UInt16 plus the size of the absent
        /// string.
        /// </summary>
        public override int AllocationSize(ErrorKind value) {
            switch(value) {
                case ErrorKind.BadAlias: return 4;
                case ErrorKind.BadJson: return 4;
                case ErrorKind.BadState: return 4;
                // The pattern variable s exposes the variant's fields, so each field is sized by
                // the same converter that writes it.
                case ErrorKind.BadStatus s: return 4
                    + FfiConverterOptionalUInt16.INSTANCE.AllocationSize(s.Status)
                    + FfiConverterOptionalString.INSTANCE.AllocationSize(s.Body);
                case ErrorKind.CannotLeaveServerNoticeRoom: return 4;
                case ErrorKind.CannotOverwriteMedia: return 4;
                case ErrorKind.CaptchaInvalid: return 4;
                case ErrorKind.CaptchaNeeded: return 4;
                case ErrorKind.ConnectionFailed: return 4;
                case ErrorKind.ConnectionTimeout: return 4;
                case ErrorKind.DuplicateAnnotation: return 4;
                case ErrorKind.Exclusive: return 4;
                case ErrorKind.Forbidden: return 4;
                case ErrorKind.GuestAccessForbidden: return 4;
                case ErrorKind.IncompatibleRoomVersion s: return 4
                    + FfiConverterString.INSTANCE.AllocationSize(s.RoomVersion);
                case ErrorKind.InvalidParam: return 4;
                case ErrorKind.InvalidRoomState: return 4;
                case ErrorKind.InvalidUsername: return 4;
                // The retry delay is sized by the optional UInt64 converter, so a present value
                // and an absent one can differ in size.
                case ErrorKind.LimitExceeded s: return 4
                    + FfiConverterOptionalUInt64.INSTANCE.AllocationSize(s.RetryAfterMs);
                case ErrorKind.MissingParam: return 4;
                case ErrorKind.MissingToken: return 4;
                case ErrorKind.NotFound: return 4;
                case ErrorKind.NotJson: return 4;
                case ErrorKind.NotYetUploaded: return 4;
                case ErrorKind.ResourceLimitExceeded s: return 4
                    + FfiConverterString.INSTANCE.AllocationSize(s.AdminContact);
                case ErrorKind.RoomInUse: return 4;
                case ErrorKind.ServerNotTrusted: return 4;
                case ErrorKind.ThreepidAuthFailed: return 4;
                case ErrorKind.ThreepidDenied: return 4;
                case ErrorKind.ThreepidInUse: return 4;
                case ErrorKind.ThreepidMediumNotSupported: return 4;
                case ErrorKind.ThreepidNotFound: return 4;
                case ErrorKind.TooLarge: return 4;
                case ErrorKind.UnableToAuthorizeJoin: return 4;
                case ErrorKind.UnableToGrantJoin: return 4;
                case ErrorKind.Unauthorized: return 4;
                case ErrorKind.Unknown: return 4;
                // The SoftLogout flag is sized by the Boolean converter rather than counted as a
                // fixed number here.
                case ErrorKind.UnknownToken s: return 4
                    + FfiConverterBoolean.INSTANCE.AllocationSize(s.SoftLogout);
                case ErrorKind.Unrecognized: return 4;
                case ErrorKind.UnsupportedRoomVersion: return 4;
                case ErrorKind.UrlNotSet: return 4;
                case ErrorKind.UserDeactivated: return 4;
                case ErrorKind.UserInUse: return 4;
                case ErrorKind.UserLocked: return 4;
                case ErrorKind.UserSuspended: return 4;
                case ErrorKind.WeakPassword: return 4;
                case ErrorKind.WrongRoomKeysVersion s: return 4
                    + FfiConverterString.INSTANCE.AllocationSize(s.CurrentVersion);
                case ErrorKind.Custom s: return 4
                    + FfiConverterString.INSTANCE.AllocationSize(s.Errcode);
                // A null value matches none of the type patterns and lands here, as does any
                // ErrorKind instance that is not one of the listed variants.
                default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeErrorKind.AllocationSize()");
            }
        }

        /// <summary>
        /// Writes the tag and then the fields, in the same order Read expects. The stream must have
        /// room for AllocationSize(value) bytes for the output to stay in step.
        /// </summary>
        public override void Write(ErrorKind value, BigEndianStream stream) {
            switch(value) {
                case ErrorKind.BadAlias:stream.WriteInt(1);
                    break;
                case ErrorKind.BadJson:stream.WriteInt(2);
                    break;
                case ErrorKind.BadState:stream.WriteInt(3);
                    break;
                // The status is written before the body. Swapping these two lines would make Read
                // decode the body bytes as a status.
                case ErrorKind.BadStatus s:
                    stream.WriteInt(4);
                    FfiConverterOptionalUInt16.INSTANCE.Write(s.Status, stream);
                    FfiConverterOptionalString.INSTANCE.Write(s.Body, stream);
                    break;
                case ErrorKind.CannotLeaveServerNoticeRoom:stream.WriteInt(5);
                    break;
                case ErrorKind.CannotOverwriteMedia:stream.WriteInt(6);
                    break;
                case ErrorKind.CaptchaInvalid:stream.WriteInt(7);
                    break;
                case ErrorKind.CaptchaNeeded:stream.WriteInt(8);
                    break;
                case ErrorKind.ConnectionFailed:stream.WriteInt(9);
                    break;
                case ErrorKind.ConnectionTimeout:stream.WriteInt(10);
                    break;
                case ErrorKind.DuplicateAnnotation:stream.WriteInt(11);
                    break;
                case ErrorKind.Exclusive:stream.WriteInt(12);
                    break;
                case ErrorKind.Forbidden:stream.WriteInt(13);
                    break;
                case ErrorKind.GuestAccessForbidden:stream.WriteInt(14);
                    break;
                // After tag 15, the room version string follows.
                case ErrorKind.IncompatibleRoomVersion s:
                    stream.WriteInt(15);
                    FfiConverterString.INSTANCE.Write(s.RoomVersion, stream);
                    break;
                case ErrorKind.InvalidParam:stream.WriteInt(16);
                    break;
                case ErrorKind.InvalidRoomState:stream.WriteInt(17);
                    break;
                case ErrorKind.InvalidUsername:stream.WriteInt(18);
                    break;
                case ErrorKind.LimitExceeded s:
                    stream.WriteInt(19);
                    FfiConverterOptionalUInt64.INSTANCE.Write(s.RetryAfterMs, stream);
                    break;
                case ErrorKind.MissingParam:stream.WriteInt(20);
                    break;
                case ErrorKind.MissingToken:stream.WriteInt(21);
                    break;
                case ErrorKind.NotFound:stream.WriteInt(22);
                    break;
                case ErrorKind.NotJson:stream.WriteInt(23);
                    break;
                case ErrorKind.NotYetUploaded:stream.WriteInt(24);
                    break;
                // After tag 25, the admin contact string follows.
                case ErrorKind.ResourceLimitExceeded s:
                    stream.WriteInt(25);
                    FfiConverterString.INSTANCE.Write(s.AdminContact, stream);
                    break;
                case ErrorKind.RoomInUse:stream.WriteInt(26);
                    break;
                case ErrorKind.ServerNotTrusted:stream.WriteInt(27);
                    break;
                case ErrorKind.ThreepidAuthFailed:stream.WriteInt(28);
                    break;
                case ErrorKind.ThreepidDenied:stream.WriteInt(29);
                    break;
                case ErrorKind.ThreepidInUse:stream.WriteInt(30);
                    break;
                case ErrorKind.ThreepidMediumNotSupported:stream.WriteInt(31);
                    break;
                case ErrorKind.ThreepidNotFound:stream.WriteInt(32);
                    break;
                case ErrorKind.TooLarge:stream.WriteInt(33);
                    break;
                case ErrorKind.UnableToAuthorizeJoin:stream.WriteInt(34);
                    break;
                case ErrorKind.UnableToGrantJoin:stream.WriteInt(35);
                    break;
                case ErrorKind.Unauthorized:stream.WriteInt(36);
                    break;
                case ErrorKind.Unknown:stream.WriteInt(37);
                    break;
                // After tag 38, the SoftLogout flag follows.
                case ErrorKind.UnknownToken s:
                    stream.WriteInt(38);
                    FfiConverterBoolean.INSTANCE.Write(s.SoftLogout, stream);
                    break;
                case ErrorKind.Unrecognized:stream.WriteInt(39);
                    break;
                case ErrorKind.UnsupportedRoomVersion:stream.WriteInt(40);
                    break;
                case ErrorKind.UrlNotSet:stream.WriteInt(41);
                    break;
                case ErrorKind.UserDeactivated:stream.WriteInt(42);
                    break;
                case ErrorKind.UserInUse:stream.WriteInt(43);
                    break;
                case ErrorKind.UserLocked:stream.WriteInt(44);
                    break;
                case ErrorKind.UserSuspended:stream.WriteInt(45);
                    break;
                case ErrorKind.WeakPassword:stream.WriteInt(46);
                    break;
                // After tag 47, the current room-keys version string follows.
                case ErrorKind.WrongRoomKeysVersion s:
                    stream.WriteInt(47);
                    FfiConverterString.INSTANCE.Write(s.CurrentVersion, stream);
                    break;
                // After tag 48, Errcode follows as a string, so any error code without a dedicated
                // variant can still be carried.
                case ErrorKind.Custom s:
                    stream.WriteInt(48);
                    FfiConverterString.INSTANCE.Write(s.Errcode, stream);
                    break;
                // A null value or an unlisted subtype throws before anything is written for it.
                default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeErrorKind.Write()");
            }
        }
    }
    /// <summary>
    /// The two nested records are the only shapes the converter below accepts. A bare
    /// EventOrTransactionId instance matches neither case and is rejected with InternalException.
    /// Being records, instances compare by value, so two EventId values with the same string are
    /// equal.
    /// </summary>
    internal record EventOrTransactionId : IEquatable<EventOrTransactionId> { 
        /// <summary>
        /// Holds a single string taken from the positional parameter.
        /// </summary>
        public record EventId(
            string EventIdValue
        ): EventOrTransactionId {
            /// <summary>
            /// The explicit init-only property is set from the constructor parameter of the same
            /// name. It therefore stands in for the compiler-generated positional property and is
            /// the value the converter reads.
            /// </summary>
            public string EventIdValue {get; init;} = EventIdValue;
        }

        /// <summary>
        /// Holds a single string, encoded like EventId but with tag 2.
        /// </summary>
        public record TransactionId(
            string TransactionIdValue
        ): EventOrTransactionId {
            /// <summary>
            /// Set from the same-named constructor parameter, like EventIdValue above.
            /// </summary>
            public string TransactionIdValue {get; init;} = TransactionIdValue;
        }
    }

    /// <summary>
    /// Tag 1 is EventId and tag 2 is TransactionId. Each is followed by its one string field.
    /// </summary>
    class FfiConverterTypeEventOrTransactionId: FfiConverterRustBuffer<EventOrTransactionId> {
        public static FfiConverterRustBuffer<EventOrTransactionId> INSTANCE = new FfiConverterTypeEventOrTransactionId();

        /// <summary>
        /// For example, tag 2 followed by an encoded string yields a TransactionId holding that
        /// string. Tag 1 yields an EventId.
        /// </summary>
        public override EventOrTransactionId Read(BigEndianStream stream) {
            var value = stream.ReadInt();
            switch(value) {
                case 1: return new EventOrTransactionId.EventId(
                    FfiConverterString.INSTANCE.Read(stream)
                );
                case 2: return new EventOrTransactionId.TransactionId(
                    FfiConverterString.INSTANCE.Read(stream)
                );
                // Tags other than 1 and 2 throw after the tag has been read.
                default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeEventOrTransactionId.Read()");
            }
        }

        /// <summary>
        /// Both variants cost 4 bytes for the tag plus whatever the string converter reports for
        /// their one field.
        /// </summary>
        public override int AllocationSize(EventOrTransactionId value) {
            switch(value) {
                case EventOrTransactionId.EventId s: return 4
                    + FfiConverterString.INSTANCE.AllocationSize(s.EventIdValue);
                case EventOrTransactionId.TransactionId s: return 4
                    + FfiConverterString.INSTANCE.AllocationSize(s.TransactionIdValue);
                // Null or the bare base record reaches this branch and throws, since neither type
                // pattern matches them.
                default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeEventOrTransactionId.AllocationSize()");
            }
        }

        /// <summary>
        /// Emits the tag and then the string, mirroring Read. Tag and field must stay in this order
        /// for the value to decode.
        /// </summary>
        public override void Write(EventOrTransactionId value, BigEndianStream stream) {
            switch(value) {
                case EventOrTransactionId.EventId s:
                    stream.WriteInt(1);
                    FfiConverterString.INSTANCE.Write(s.EventIdValue, stream);
                    break;
                case EventOrTransactionId.TransactionId s:
                    stream.WriteInt(2);
                    FfiConverterString.INSTANCE.Write(s.TransactionIdValue, stream);
                    break;
                // Null or an unlisted subtype throws here, and nothing is written for it.
                default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeEventOrTransactionId.Write()");
            }
        }
    }

}
