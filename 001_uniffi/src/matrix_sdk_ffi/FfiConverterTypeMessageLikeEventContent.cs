/*
 * Converts MessageLikeEventContent values to and from a big-endian byte stream, writing each
 * variant as a 4-byte integer tag followed by that variant's fields. Read, AllocationSize and
 * Write share one numbering, tags 1 through 19, and one field order per variant, so a change to
 * any variant must be made in all three methods at once. AllocationSize must report exactly the
 * number of bytes Write emits for the same value. Nested fields are handled by the shared INSTANCE
 * converters of their own types.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;

namespace uniffi.matrix_sdk_ffi {
internal class FfiConverterTypeMessageLikeEventContent: FfiConverterRustBuffer<MessageLikeEventContent> {
    /// <summary>
    /// Shared converter instance, used here the same way this file uses the INSTANCE fields of the
    /// nested field converters.
    /// </summary>
    public static FfiConverterRustBuffer<MessageLikeEventContent> INSTANCE = new FfiConverterTypeMessageLikeEventContent();

    /// <summary>
    /// Reads the tag first, then reads that variant's fields in the order Write wrote them. Tags
    /// start at 1, so a tag of 0, 20 or a negative value ends in the default case.
    /// </summary>
    public override MessageLikeEventContent Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            case 1: return new MessageLikeEventContent.CallAnswer( );
            case 2: return new MessageLikeEventContent.CallInvite( );
            // C# evaluates constructor arguments left to right, so these three reads consume the
            // stream in exactly the order written: notification type, then the UInt64 expiration,
            // then the optional call intent.
            case 3: return new MessageLikeEventContent.RtcNotification(
                FfiConverterTypeRtcNotificationType.INSTANCE.Read(stream),
                FfiConverterUInt64.INSTANCE.Read(stream),
                FfiConverterOptionalTypeRtcCallIntent.INSTANCE.Read(stream)
                );
            case 4: return new MessageLikeEventContent.CallHangup( );
            case 5: return new MessageLikeEventContent.CallCandidates( );
            case 6: return new MessageLikeEventContent.KeyVerificationReady( );
            case 7: return new MessageLikeEventContent.KeyVerificationStart( );
            case 8: return new MessageLikeEventContent.KeyVerificationCancel( );
            case 9: return new MessageLikeEventContent.KeyVerificationAccept( );
            case 10: return new MessageLikeEventContent.KeyVerificationKey( );
            case 11: return new MessageLikeEventContent.KeyVerificationMac( );
            case 12: return new MessageLikeEventContent.KeyVerificationDone( );
            // Poll carries one string field and ReactionContent carries one string field, each
            // read with the plain string converter, so neither value is optional on the wire.
            case 13: return new MessageLikeEventContent.Poll(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 14: return new MessageLikeEventContent.ReactionContent(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 15: return new MessageLikeEventContent.RoomEncrypted( );
            // The message type is read before the optional in-reply-to string, matching the order
            // in Write.
            case 16: return new MessageLikeEventContent.RoomMessage(
                FfiConverterTypeMessageType.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream)
                );
            // Both fields use the same optional-string converter, so swapping these reads would
            // not fail. It would silently put the redacted event id into the reason and the reason
            // into the id.
            case 17: return new MessageLikeEventContent.RoomRedaction(
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream)
                );
            case 18: return new MessageLikeEventContent.Sticker( );
            case 19: return new MessageLikeEventContent.Beacon( );
            // An unknown tag stops decoding with an InternalException, so no default variant is
            // ever made up.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeMessageLikeEventContent.Read()", value));
        }
    }

    /// <summary>
    /// Each size is 4 bytes for the tag plus the sizes of the fields, taken from the same
    /// converters Write uses. For example, KeyVerificationDone has no fields and needs 4 bytes.
    /// Poll needs 4 bytes plus whatever the string converter reports for the question.
    /// </summary>
    public override int AllocationSize(MessageLikeEventContent value) {
        switch(value) {
            case MessageLikeEventContent.CallAnswer: {
                return 4;
            }
            case MessageLikeEventContent.CallInvite: {
                return 4;
            }
            // Positional patterns deconstruct the record in declaration order, so these names line
            // up with the fields written at tag 3.
            case MessageLikeEventContent.RtcNotification(var notificationType,var expirationTs,var callIntent): {
                return 4
                    + FfiConverterTypeRtcNotificationType.INSTANCE.AllocationSize(notificationType)
                    + FfiConverterUInt64.INSTANCE.AllocationSize(expirationTs)
                    + FfiConverterOptionalTypeRtcCallIntent.INSTANCE.AllocationSize(callIntent);
            }
            case MessageLikeEventContent.CallHangup: {
                return 4;
            }
            case MessageLikeEventContent.CallCandidates: {
                return 4;
            }
            case MessageLikeEventContent.KeyVerificationReady: {
                return 4;
            }
            case MessageLikeEventContent.KeyVerificationStart: {
                return 4;
            }
            case MessageLikeEventContent.KeyVerificationCancel: {
                return 4;
            }
            case MessageLikeEventContent.KeyVerificationAccept: {
                return 4;
            }
            case MessageLikeEventContent.KeyVerificationKey: {
                return 4;
            }
            case MessageLikeEventContent.KeyVerificationMac: {
                return 4;
            }
            case MessageLikeEventContent.KeyVerificationDone: {
                return 4;
            }
            case MessageLikeEventContent.Poll(var question): {
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(question);
            }
            case MessageLikeEventContent.ReactionContent(var relatedEventId): {
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(relatedEventId);
            }
            case MessageLikeEventContent.RoomEncrypted: {
                return 4;
            }
            // The two parts of the sum are sized with the same converters and in the same order
            // that Write uses at tag 16.
            case MessageLikeEventContent.RoomMessage(var messageType,var inReplyToEventId): {
                return 4
                    + FfiConverterTypeMessageType.INSTANCE.AllocationSize(messageType)
                    + FfiConverterOptionalString.INSTANCE.AllocationSize(inReplyToEventId);
            }
            case MessageLikeEventContent.RoomRedaction(var redactedEventId,var reason): {
                return 4
                    + FfiConverterOptionalString.INSTANCE.AllocationSize(redactedEventId)
                    + FfiConverterOptionalString.INSTANCE.AllocationSize(reason);
            }
            case MessageLikeEventContent.Sticker: {
                return 4;
            }
            case MessageLikeEventContent.Beacon: {
                return 4;
            }
            // Reached for a null value, because type and positional patterns never match null, and
            // for any subtype not listed above.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeMessageLikeEventContent.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Writes the tag that Read expects for the variant, then each field in the order Read consumes
    /// it, so output from this method decodes back to an equal variant.
    /// </summary>
    public override void Write(MessageLikeEventContent value, BigEndianStream stream) {
        switch(value) {
            case MessageLikeEventContent.CallAnswer: {
                stream.WriteInt(1);
                break;
            }
            case MessageLikeEventContent.CallInvite: {
                stream.WriteInt(2);
                break;
            }
            case MessageLikeEventContent.RtcNotification(var notificationType,var expirationTs,var callIntent): {
                // Tag 3 must stay in step with case 3 in Read and with the size computed for
                // RtcNotification in AllocationSize.
                stream.WriteInt(3);
                FfiConverterTypeRtcNotificationType.INSTANCE.Write(notificationType, stream);
                FfiConverterUInt64.INSTANCE.Write(expirationTs, stream);
                FfiConverterOptionalTypeRtcCallIntent.INSTANCE.Write(callIntent, stream);
                break;
            }
            case MessageLikeEventContent.CallHangup: {
                stream.WriteInt(4);
                break;
            }
            case MessageLikeEventContent.CallCandidates: {
                stream.WriteInt(5);
                break;
            }
            case MessageLikeEventContent.KeyVerificationReady: {
                stream.WriteInt(6);
                break;
            }
            case MessageLikeEventContent.KeyVerificationStart: {
                stream.WriteInt(7);
                break;
            }
            case MessageLikeEventContent.KeyVerificationCancel: {
                stream.WriteInt(8);
                break;
            }
            case MessageLikeEventContent.KeyVerificationAccept: {
                stream.WriteInt(9);
                break;
            }
            case MessageLikeEventContent.KeyVerificationKey: {
                stream.WriteInt(10);
                break;
            }
            case MessageLikeEventContent.KeyVerificationMac: {
                stream.WriteInt(11);
                break;
            }
            case MessageLikeEventContent.KeyVerificationDone: {
                stream.WriteInt(12);
                break;
            }
            case MessageLikeEventContent.Poll(var question): {
                // The question string follows the tag directly, which is why Read needs no extra
                // length or flag before it.
                stream.WriteInt(13);
                FfiConverterString.INSTANCE.Write(question, stream);
                break;
            }
            case MessageLikeEventContent.ReactionContent(var relatedEventId): {
                stream.WriteInt(14);
                FfiConverterString.INSTANCE.Write(relatedEventId, stream);
                break;
            }
            case MessageLikeEventContent.RoomEncrypted: {
                stream.WriteInt(15);
                break;
            }
            case MessageLikeEventContent.RoomMessage(var messageType,var inReplyToEventId): {
                stream.WriteInt(16);
                FfiConverterTypeMessageType.INSTANCE.Write(messageType, stream);
                FfiConverterOptionalString.INSTANCE.Write(inReplyToEventId, stream);
                break;
            }
            case MessageLikeEventContent.RoomRedaction(var redactedEventId,var reason): {
                // The redacted event id is written before the reason, mirroring the two reads at
                // tag 17.
                stream.WriteInt(17);
                FfiConverterOptionalString.INSTANCE.Write(redactedEventId, stream);
                FfiConverterOptionalString.INSTANCE.Write(reason, stream);
                break;
            }
            case MessageLikeEventContent.Sticker: {
                stream.WriteInt(18);
                break;
            }
            case MessageLikeEventContent.Beacon: {
                stream.WriteInt(19);
                break;
            }
            // Throws before anything is written, so a null or unlisted value leaves the stream
            // unchanged.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeMessageLikeEventContent.Write()", value));
        }
    }
}
}
