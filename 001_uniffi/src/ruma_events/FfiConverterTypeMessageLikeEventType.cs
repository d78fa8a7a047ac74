/*
 * Converts MessageLikeEventType values to and from the foreign-function boundary by giving each
 * variant a fixed integer tag, from 1 for Audio through 40 for Custom. Read turns a tag back into
 * a new variant instance. AllocationSize reports how many bytes Write will emit, and Write emits
 * the tag, so all three switches must use the same numbering for a value to survive a round trip.
 * Only Custom carries data: its PrivateString follows the tag and goes through
 * FfiConverterTypePrivateString in every method. Unknown tags and unlisted values end in an
 * InternalException.
 */
namespace uniffi.ruma_events {

/// <summary>
/// Converter for the MessageLikeEventType variant family. FfiConverterRustBuffer supplies the
/// contract that Read, AllocationSize and Write override here.
/// </summary>
class FfiConverterTypeMessageLikeEventType: FfiConverterRustBuffer<MessageLikeEventType> {
    /// <summary>
    /// Shared instance that other code uses to reach this converter, the same way this class
    /// reaches FfiConverterTypePrivateString.INSTANCE for the Custom payload.
    /// </summary>
    public static FfiConverterRustBuffer<MessageLikeEventType> INSTANCE = new FfiConverterTypeMessageLikeEventType();

    /// <summary>
    /// Rebuilds one variant starting at the stream's current position. It consumes the bytes Write
    /// produced for one value and leaves the stream at whatever follows, so values written back to
    /// back can be read in the same order.
    /// </summary>
    public override MessageLikeEventType Read(BigEndianStream stream) {
        // The leading integer tag selects the variant, and AllocationSize counts it as 4 bytes.
        var value = stream.ReadInt();
        switch(value) {
            // Tags 1 to 39 map to variants with no data, so only the tag is consumed; for example,
            // a tag of 30 returns a new Reaction.
            case 1: return new MessageLikeEventType.Audio();
            case 2: return new MessageLikeEventType.CallAnswer();
            case 3: return new MessageLikeEventType.CallInvite();
            case 4: return new MessageLikeEventType.CallHangup();
            case 5: return new MessageLikeEventType.CallCandidates();
            case 6: return new MessageLikeEventType.CallNegotiate();
            case 7: return new MessageLikeEventType.CallReject();
            case 8: return new MessageLikeEventType.CallSdpStreamMetadataChanged();
            case 9: return new MessageLikeEventType.CallSelectAnswer();
            case 10: return new MessageLikeEventType.Emote();
            case 11: return new MessageLikeEventType.Encrypted();
            case 12: return new MessageLikeEventType.File();
            case 13: return new MessageLikeEventType.Image();
            case 14: return new MessageLikeEventType.KeyVerificationReady();
            case 15: return new MessageLikeEventType.KeyVerificationStart();
            case 16: return new MessageLikeEventType.KeyVerificationCancel();
            case 17: return new MessageLikeEventType.KeyVerificationAccept();
            case 18: return new MessageLikeEventType.KeyVerificationKey();
            case 19: return new MessageLikeEventType.KeyVerificationMac();
            case 20: return new MessageLikeEventType.KeyVerificationDone();
            case 21: return new MessageLikeEventType.Location();
            case 22: return new MessageLikeEventType.Message();
            case 23: return new MessageLikeEventType.PollStart();
            case 24: return new MessageLikeEventType.UnstablePollStart();
            case 25: return new MessageLikeEventType.PollResponse();
            case 26: return new MessageLikeEventType.UnstablePollResponse();
            case 27: return new MessageLikeEventType.PollEnd();
            case 28: return new MessageLikeEventType.UnstablePollEnd();
            case 29: return new MessageLikeEventType.Beacon();
            case 30: return new MessageLikeEventType.Reaction();
            case 31: return new MessageLikeEventType.RoomEncrypted();
            case 32: return new MessageLikeEventType.RoomMessage();
            case 33: return new MessageLikeEventType.RoomRedaction();
            case 34: return new MessageLikeEventType.Sticker();
            case 35: return new MessageLikeEventType.Video();
            case 36: return new MessageLikeEventType.Voice();
            case 37: return new MessageLikeEventType.CallNotify();
            case 38: return new MessageLikeEventType.RtcNotification();
            case 39: return new MessageLikeEventType.RtcDecline();
            // Tag 40 is the only case that reads further. The PrivateString payload is read right
            // after the tag, so it must follow the tag directly in the stream.
            case 40: return new MessageLikeEventType.Custom(
                FfiConverterTypePrivateString.INSTANCE.Read(stream)
                );
            // Any tag outside 1 to 40, such as 0 or 41, has no variant and stops the read with an
            // InternalException instead of returning a value.
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeMessageLikeEventType.Read()");
        }
    }

    /// <summary>
    /// Returns the exact number of bytes Write will produce for value, so it must change together
    /// with Write whenever a case gains or loses data.
    /// </summary>
    public override int AllocationSize(MessageLikeEventType value) {
        switch(value) {
            // Variants with no data need only the 4-byte tag.
            case MessageLikeEventType.Audio: return 4;
            case MessageLikeEventType.CallAnswer: return 4;
            case MessageLikeEventType.CallInvite: return 4;
            case MessageLikeEventType.CallHangup: return 4;
            case MessageLikeEventType.CallCandidates: return 4;
            case MessageLikeEventType.CallNegotiate: return 4;
            case MessageLikeEventType.CallReject: return 4;
            case MessageLikeEventType.CallSdpStreamMetadataChanged: return 4;
            case MessageLikeEventType.CallSelectAnswer: return 4;
            case MessageLikeEventType.Emote: return 4;
            case MessageLikeEventType.Encrypted: return 4;
            case MessageLikeEventType.File: return 4;
            case MessageLikeEventType.Image: return 4;
            case MessageLikeEventType.KeyVerificationReady: return 4;
            case MessageLikeEventType.KeyVerificationStart: return 4;
            case MessageLikeEventType.KeyVerificationCancel: return 4;
            case MessageLikeEventType.KeyVerificationAccept: return 4;
            case MessageLikeEventType.KeyVerificationKey: return 4;
            case MessageLikeEventType.KeyVerificationMac: return 4;
            case MessageLikeEventType.KeyVerificationDone: return 4;
            case MessageLikeEventType.Location: return 4;
            case MessageLikeEventType.Message: return 4;
            case MessageLikeEventType.PollStart: return 4;
            case MessageLikeEventType.UnstablePollStart: return 4;
            case MessageLikeEventType.PollResponse: return 4;
            case MessageLikeEventType.UnstablePollResponse: return 4;
            case MessageLikeEventType.PollEnd: return 4;
            case MessageLikeEventType.UnstablePollEnd: return 4;
            case MessageLikeEventType.Beacon: return 4;
            case MessageLikeEventType.Reaction: return 4;
            case MessageLikeEventType.RoomEncrypted: return 4;
            case MessageLikeEventType.RoomMessage: return 4;
            case MessageLikeEventType.RoomRedaction: return 4;
            case MessageLikeEventType.Sticker: return 4;
            case MessageLikeEventType.Video: return 4;
            case MessageLikeEventType.Voice: return 4;
            case MessageLikeEventType.CallNotify: return 4;
            case MessageLikeEventType.RtcNotification: return 4;
            case MessageLikeEventType.RtcDecline: return 4;
            // Custom needs the tag plus whatever the PrivateString converter reports for its
            // payload; for example, a payload sized at 10 bytes gives 4 + 10 = 14.
            case MessageLikeEventType.Custom(var v1): return 4
                + FfiConverterTypePrivateString.INSTANCE.AllocationSize(v1);
            // Reached for a null value, because type patterns never match null, or for any variant
            // this switch does not list.
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeMessageLikeEventType.AllocationSize()");
        }
    }

    /// <summary>
    /// Writes the tag for value, and for Custom also its payload, using the numbers Read expects;
    /// for example, Voice is written as 36 and Read maps 36 back to Voice.
    /// </summary>
    public override void Write(MessageLikeEventType value, BigEndianStream stream) {
        switch(value) {
            // Each case with no data writes its tag alone, which matches the 4 bytes
            // AllocationSize reports for it.
            case MessageLikeEventType.Audio:
                stream.WriteInt(1);
                break;
            case MessageLikeEventType.CallAnswer:
                stream.WriteInt(2);
                break;
            case MessageLikeEventType.CallInvite:
                stream.WriteInt(3);
                break;
            case MessageLikeEventType.CallHangup:
                stream.WriteInt(4);
                break;
            case MessageLikeEventType.CallCandidates:
                stream.WriteInt(5);
                break;
            case MessageLikeEventType.CallNegotiate:
                stream.WriteInt(6);
                break;
            case MessageLikeEventType.CallReject:
                stream.WriteInt(7);
                break;
            case MessageLikeEventType.CallSdpStreamMetadataChanged:
                stream.WriteInt(8);
                break;
            case MessageLikeEventType.CallSelectAnswer:
                stream.WriteInt(9);
                break;
            case MessageLikeEventType.Emote:
                stream.WriteInt(10);
                break;
            case MessageLikeEventType.Encrypted:
                stream.WriteInt(11);
                break;
            case MessageLikeEventType.File:
                stream.WriteInt(12);
                break;
            case MessageLikeEventType.Image:
                stream.WriteInt(13);
                break;
            case MessageLikeEventType.KeyVerificationReady:
                stream.WriteInt(14);
                break;
            case MessageLikeEventType.KeyVerificationStart:
                stream.WriteInt(15);
                break;
            case MessageLikeEventType.KeyVerificationCancel:
                stream.WriteInt(16);
                break;
            case MessageLikeEventType.KeyVerificationAccept:
                stream.WriteInt(17);
                break;
            case MessageLikeEventType.KeyVerificationKey:
                stream.WriteInt(18);
                break;
            case MessageLikeEventType.KeyVerificationMac:
                stream.WriteInt(19);
                break;
            case MessageLikeEventType.KeyVerificationDone:
                stream.WriteInt(20);
                break;
            case MessageLikeEventType.Location:
                stream.WriteInt(21);
                break;
            case MessageLikeEventType.Message:
                stream.WriteInt(22);
                break;
            case MessageLikeEventType.PollStart:
                stream.WriteInt(23);
                break;
            case MessageLikeEventType.UnstablePollStart:
                stream.WriteInt(24);
                break;
            case MessageLikeEventType.PollResponse:
                stream.WriteInt(25);
                break;
            case MessageLikeEventType.UnstablePollResponse:
                stream.WriteInt(26);
                break;
            case MessageLikeEventType.PollEnd:
                stream.WriteInt(27);
                break;
            case MessageLikeEventType.UnstablePollEnd:
                stream.WriteInt(28);
                break;
            case MessageLikeEventType.Beacon:
                stream.WriteInt(29);
                break;
            case MessageLikeEventType.Reaction:
                stream.WriteInt(30);
                break;
            case MessageLikeEventType.RoomEncrypted:
                stream.WriteInt(31);
                break;
            case MessageLikeEventType.RoomMessage:
                stream.WriteInt(32);
                break;
            case MessageLikeEventType.RoomRedaction:
                stream.WriteInt(33);
                break;
            case MessageLikeEventType.Sticker:
                stream.WriteInt(34);
                break;
            case MessageLikeEventType.Video:
                stream.WriteInt(35);
                break;
            case MessageLikeEventType.Voice:
                stream.WriteInt(36);
                break;
            case MessageLikeEventType.CallNotify:
                stream.WriteInt(37);
                break;
            case MessageLikeEventType.RtcNotification:
                stream.WriteInt(38);
                break;
            case MessageLikeEventType.RtcDecline:
                stream.WriteInt(39);
                break;
            // The tag must come before the payload, because Read only decides to read a
            // PrivateString after it sees 40.
            case MessageLikeEventType.Custom(var v1):
                stream.WriteInt(40);
                // The payload is written through the same converter whose AllocationSize was added
                // to the 4-byte tag, so the written length matches the reported size.
                FfiConverterTypePrivateString.INSTANCE.Write(v1, stream);
                break;
            // As in AllocationSize, a null or unlisted variant throws here instead of writing part
            // of a value.
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeMessageLikeEventType.Write()");
        }
    }
}
}
