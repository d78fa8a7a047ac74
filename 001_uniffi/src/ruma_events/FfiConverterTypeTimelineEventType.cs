/*
 * Converts TimelineEventType values to and from a big-endian byte stream by tagging each variant
 * with a 4-byte integer from 1 to 67. Read turns a tag back into a new variant instance. Write
 * emits the same tag for a variant. AllocationSize reports how many bytes Write will produce for
 * that value. Only Custom carries a payload, a string handled by FfiConverterTypePrivateString and
 * placed directly after its tag. The three switches must agree on every tag-to-variant pairing, or
 * a value would decode as a different variant than the one encoded. An unknown tag or an unmatched
 * value throws InternalException.
 */
using System;
using System.Runtime.CompilerServices;
using uniffi.ruma_events;    

namespace uniffi.ruma_events {
// FfiConverterType implementation for TimelineEventType
class FfiConverterTypeTimelineEventType: FfiConverterRustBuffer<TimelineEventType> {
    /// <summary>
    /// The converter keeps no per-call state, so this one shared instance serves every call. Other
    /// converters reach this one through the field, the same way this class reaches
    /// FfiConverterTypePrivateString.INSTANCE.
    /// </summary>
    public static FfiConverterRustBuffer<TimelineEventType> INSTANCE = new FfiConverterTypeTimelineEventType();

    /// <summary>
    /// Consumes one 4-byte tag and returns a freshly constructed variant for it. For tags 1 through
    /// 66 nothing more is read, so the stream is left just past the tag. Tag 67 also consumes the
    /// Custom string that follows. For example, the bytes 00 00 00 05 give tag 5, which yields
    /// CallCandidates.
    /// </summary>
    override public TimelineEventType Read(BigEndianStream stream) {
        // ReadInt reads big-endian, so the bytes 00 00 00 2A give 42, which selects PolicyRuleUser
        // below. The tag is consumed even when it turns out to be invalid.
        var value = stream.ReadInt();
        switch(value) {
            // Tags start at 1, not 0. A tag of 0 matches no case and goes to the default branch.
            // Each number here must match the one the Write switch emits for the same variant.
            case 1:
            {
                return new TimelineEventType.Audio();
            }
            case 2:
            {
                return new TimelineEventType.CallAnswer();
            }
            case 3:
            {
                return new TimelineEventType.CallInvite();
            }
            case 4:
            {
                return new TimelineEventType.CallHangup();
            }
            case 5:
            {
                return new TimelineEventType.CallCandidates();
            }
            case 6:
            {
                return new TimelineEventType.CallNegotiate();
            }
            case 7:
            {
                return new TimelineEventType.CallReject();
            }
            case 8:
            {
                return new TimelineEventType.CallSdpStreamMetadataChanged();
            }
            case 9:
            {
                return new TimelineEventType.CallSelectAnswer();
            }
            case 10:
            {
                return new TimelineEventType.Emote();
            }
            case 11:
            {
                return new TimelineEventType.Encrypted();
            }
            case 12:
            {
                return new TimelineEventType.File();
            }
            case 13:
            {
                return new TimelineEventType.Image();
            }
            case 14:
            {
                return new TimelineEventType.KeyVerificationReady();
            }
            case 15:
            {
                return new TimelineEventType.KeyVerificationStart();
            }
            case 16:
            {
                return new TimelineEventType.KeyVerificationCancel();
            }
            case 17:
            {
                return new TimelineEventType.KeyVerificationAccept();
            }
            case 18:
            {
                return new TimelineEventType.KeyVerificationKey();
            }
            case 19:
            {
                return new TimelineEventType.KeyVerificationMac();
            }
            case 20:
            {
                return new TimelineEventType.KeyVerificationDone();
            }
            case 21:
            {
                return new TimelineEventType.Location();
            }
            case 22:
            {
                return new TimelineEventType.Message();
            }
            case 23:
            {
                return new TimelineEventType.PollStart();
            }
            case 24:
            {
                // The unstable poll variants have their own tags, 24, 26 and 28, apart from their
                // stable counterparts at 23, 25 and 27. This keeps the two forms distinct through
                // a round trip instead of merging them.
                return new TimelineEventType.UnstablePollStart();
            }
            case 25:
            {
                return new TimelineEventType.PollResponse();
            }
            case 26:
            {
                return new TimelineEventType.UnstablePollResponse();
            }
            case 27:
            {
                return new TimelineEventType.PollEnd();
            }
            case 28:
            {
                return new TimelineEventType.UnstablePollEnd();
            }
            case 29:
            {
                return new TimelineEventType.Beacon();
            }
            case 30:
            {
                return new TimelineEventType.Reaction();
            }
            case 31:
            {
                return new TimelineEventType.RoomEncrypted();
            }
            case 32:
            {
                return new TimelineEventType.RoomMessage();
            }
            case 33:
            {
                return new TimelineEventType.RoomRedaction();
            }
            case 34:
            {
                return new TimelineEventType.Sticker();
            }
            case 35:
            {
                return new TimelineEventType.Video();
            }
            case 36:
            {
                return new TimelineEventType.Voice();
            }
            case 37:
            {
                // From tag 37 onward the numbering simply continues the sequence. A new fieldless
                // variant needs the same unused number in Read and in Write, plus a 4-byte entry
                // in AllocationSize.
                return new TimelineEventType.CallNotify();
            }
            case 38:
            {
                return new TimelineEventType.RtcNotification();
            }
            case 39:
            {
                return new TimelineEventType.RtcDecline();
            }
            case 40:
            {
                return new TimelineEventType.PolicyRuleRoom();
            }
            case 41:
            {
                return new TimelineEventType.PolicyRuleServer();
            }
            case 42:
            {
                return new TimelineEventType.PolicyRuleUser();
            }
            case 43:
            {
                return new TimelineEventType.RoomAvatar();
            }
            case 44:
            {
                return new TimelineEventType.RoomCanonicalAlias();
            }
            case 45:
            {
                return new TimelineEventType.RoomCreate();
            }
            case 46:
            {
                return new TimelineEventType.RoomEncryption();
            }
            case 47:
            {
                return new TimelineEventType.RoomGuestAccess();
            }
            case 48:
            {
                return new TimelineEventType.RoomHistoryVisibility();
            }
            case 49:
            {
                return new TimelineEventType.RoomImagePack();
            }
            case 50:
            {
                return new TimelineEventType.RoomJoinRules();
            }
            case 51:
            {
                return new TimelineEventType.RoomLanguage();
            }
            case 52:
            {
                return new TimelineEventType.RoomMember();
            }
            case 53:
            {
                return new TimelineEventType.RoomName();
            }
            case 54:
            {
                return new TimelineEventType.RoomPinnedEvents();
            }
            case 55:
            {
                return new TimelineEventType.RoomPolicy();
            }
            case 56:
            {
                return new TimelineEventType.RoomPowerLevels();
            }
            case 57:
            {
                return new TimelineEventType.RoomRetention();
            }
            case 58:
            {
                return new TimelineEventType.RoomServerAcl();
            }
            case 59:
            {
                return new TimelineEventType.RoomThirdPartyInvite();
            }
            case 60:
            {
                return new TimelineEventType.RoomTombstone();
            }
            case 61:
            {
                return new TimelineEventType.RoomTopic();
            }
            case 62:
            {
                return new TimelineEventType.SpaceChild();
            }
            case 63:
            {
                return new TimelineEventType.SpaceParent();
            }
            case 64:
            {
                return new TimelineEventType.BeaconInfo();
            }
            case 65:
            {
                return new TimelineEventType.CallMember();
            }
            case 66:
            {
                return new TimelineEventType.MemberHints();
            }
            case 67:
            {
                // Custom is the only variant with a payload. Its string is read right after the
                // tag, in the same order Write put it there. Any exception from the string
                // converter propagates unchanged, and by then the tag has already been consumed.
                return new TimelineEventType.Custom(FfiConverterTypePrivateString.INSTANCE.Read(stream));
            }
            default:
                // This branch catches any tag outside 1 to 67, including 0 and negative numbers.
                // The bad value is put in the message to help trace corrupt or mismatched data.
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTimelineEventType.Read()", value));
        }
    }

    /// <summary>
    /// The result must equal exactly the number of bytes Write produces for the same value. Every
    /// fieldless variant costs only the 4-byte tag. Custom adds the size its string converter
    /// reports.
    /// </summary>
    override public int AllocationSize(TimelineEventType value) {
        // The cases are type patterns on the variant's runtime class, and the fieldless variants
        // need no binding because nothing inside them is used. A null value matches none of the
        // type patterns and falls to the default branch.
        switch(value) { 
            // The 4 here and in each fieldless case below is the width of the int tag written by
            // WriteInt. It covers the whole encoding, because these variants write nothing else.
            case TimelineEventType.Audio:
            {
                return 4;
            }
            case TimelineEventType.CallAnswer:
            {
                return 4;
            }
            case TimelineEventType.CallInvite:
            {
                return 4;
            }
            case TimelineEventType.CallHangup:
            {
                return 4;
            }
            case TimelineEventType.CallCandidates:
            {
                return 4;
            }
            case TimelineEventType.CallNegotiate:
            {
                return 4;
            }
            case TimelineEventType.CallReject:
            {
                return 4;
            }
            case TimelineEventType.CallSdpStreamMetadataChanged:
            {
                return 4;
            }
            case TimelineEventType.CallSelectAnswer:
            {
                return 4;
            }
            case TimelineEventType.Emote:
            {
                return 4;
            }
            case TimelineEventType.Encrypted:
            {
                return 4;
            }
            case TimelineEventType.File:
            {
                return 4;
            }
            case TimelineEventType.Image:
            {
                return 4;
            }
            case TimelineEventType.KeyVerificationReady:
            {
                return 4;
            }
            case TimelineEventType.KeyVerificationStart:
            {
                return 4;
            }
            case TimelineEventType.KeyVerificationCancel:
            {
                return 4;
            }
            case TimelineEventType.KeyVerificationAccept:
            {
                return 4;
            }
            case TimelineEventType.KeyVerificationKey:
            {
                return 4;
            }
            case TimelineEventType.KeyVerificationMac:
            {
                return 4;
            }
            case TimelineEventType.KeyVerificationDone:
            {
                return 4;
            }
            case TimelineEventType.Location:
            {
                return 4;
            }
            case TimelineEventType.Message:
            {
                return 4;
            }
            case TimelineEventType.PollStart:
            {
                return 4;
            }
            case TimelineEventType.UnstablePollStart:
            {
                return 4;
            }
            case TimelineEventType.PollResponse:
            {
                return 4;
            }
            case TimelineEventType.UnstablePollResponse:
            {
                return 4;
            }
            case TimelineEventType.PollEnd:
            {
                return 4;
            }
            case TimelineEventType.UnstablePollEnd:
            {
                return 4;
            }
            case TimelineEventType.Beacon:
            {
                return 4;
            }
            case TimelineEventType.Reaction:
            {
                return 4;
            }
            case TimelineEventType.RoomEncrypted:
            {
                return 4;
            }
            case TimelineEventType.RoomMessage:
            {
                return 4;
            }
            case TimelineEventType.RoomRedaction:
            {
                return 4;
            }
            case TimelineEventType.Sticker:
            {
                return 4;
            }
            case TimelineEventType.Video:
            {
                return 4;
            }
            case TimelineEventType.Voice:
            {
                return 4;
            }
            case TimelineEventType.CallNotify:
            {
                return 4;
            }
            case TimelineEventType.RtcNotification:
            {
                return 4;
            }
            case TimelineEventType.RtcDecline:
            {
                return 4;
            }
            case TimelineEventType.PolicyRuleRoom:
            {
                return 4;
            }
            case TimelineEventType.PolicyRuleServer:
            {
                return 4;
            }
            case TimelineEventType.PolicyRuleUser:
            {
                return 4;
            }
            case TimelineEventType.RoomAvatar:
            {
                return 4;
            }
            case TimelineEventType.RoomCanonicalAlias:
            {
                return 4;
            }
            case TimelineEventType.RoomCreate:
            {
                return 4;
            }
            case TimelineEventType.RoomEncryption:
            {
                return 4;
            }
            case TimelineEventType.RoomGuestAccess:
            {
                return 4;
            }
            // Sizes do not depend on the tag number. A variant with tag 48 costs the same 4 bytes
            // as one with tag 1, because the tag is always a fixed-width int.
            case TimelineEventType.RoomHistoryVisibility:
            {
                return 4;
            }
            case TimelineEventType.RoomImagePack:
            {
                return 4;
            }
            case TimelineEventType.RoomJoinRules:
            {
                return 4;
            }
            case TimelineEventType.RoomLanguage:
            {
                return 4;
            }
            case TimelineEventType.RoomMember:
            {
                return 4;
            }
            case TimelineEventType.RoomName:
            {
                return 4;
            }
            case TimelineEventType.RoomPinnedEvents:
            {
                return 4;
            }
            case TimelineEventType.RoomPolicy:
            {
                return 4;
            }
            case TimelineEventType.RoomPowerLevels:
            {
                return 4;
            }
            case TimelineEventType.RoomRetention:
            {
                return 4;
            }
            case TimelineEventType.RoomServerAcl:
            {
                return 4;
            }
            case TimelineEventType.RoomThirdPartyInvite:
            {
                return 4;
            }
            case TimelineEventType.RoomTombstone:
            {
                return 4;
            }
            case TimelineEventType.RoomTopic:
            {
                return 4;
            }
            case TimelineEventType.SpaceChild:
            {
                return 4;
            }
            case TimelineEventType.SpaceParent:
            {
                return 4;
            }
            case TimelineEventType.BeaconInfo:
            {
                return 4;
            }
            case TimelineEventType.CallMember:
            {
                return 4;
            }
            case TimelineEventType.MemberHints:
            {
                return 4;
            }
            // The Custom variant is bound to variant_value so its V1 string can be measured.
            case TimelineEventType.Custom variant_value:
            {
                // The total is the tag plus whatever the string converter reports for V1. For
                // example, if that converter reported 9 bytes for a given string, the total would
                // be 4 + 9 = 13. That must match what Write emits below.
                return 4
                    + FfiConverterTypePrivateString.INSTANCE.AllocationSize(variant_value.V1);
            }
            default:
                // This is reached for a null value or for any TimelineEventType subclass that has
                // no case here. With null, String.Format renders the argument as an empty string
                // in the message.
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTimelineEventType.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Writes the variant's tag using the same numbering that Read decodes, then writes the string
    /// payload for Custom only. The number of bytes written must match AllocationSize for the same
    /// value.
    /// </summary>
    override public void Write(TimelineEventType value, BigEndianStream stream) {
        // The dispatch here is the same as in AllocationSize: type patterns, so null and unlisted
        // subclasses reach default.
        switch(value) {
            case TimelineEventType.Audio:
            {
                // Audio is the first tag, 1, matching case 1 in Read. WriteInt emits it as four
                // big-endian bytes, 00 00 00 01.
                stream.WriteInt(1);
                // A fieldless variant is fully encoded by its tag, so the case ends right after
                // writing it.
                break;
            }
            case TimelineEventType.CallAnswer:
            {
                stream.WriteInt(2);
                break;
            }
            case TimelineEventType.CallInvite:
            {
                stream.WriteInt(3);
                break;
            }
            case TimelineEventType.CallHangup:
            {
                stream.WriteInt(4);
                break;
            }
            case TimelineEventType.CallCandidates:
            {
                stream.WriteInt(5);
                break;
            }
            case TimelineEventType.CallNegotiate:
            {
                stream.WriteInt(6);
                break;
            }
            case TimelineEventType.CallReject:
            {
                stream.WriteInt(7);
                break;
            }
            case TimelineEventType.CallSdpStreamMetadataChanged:
            {
                stream.WriteInt(8);
                break;
            }
            case TimelineEventType.CallSelectAnswer:
            {
                stream.WriteInt(9);
                break;
            }
            case TimelineEventType.Emote:
            {
                stream.WriteInt(10);
                break;
            }
            case TimelineEventType.Encrypted:
            {
                stream.WriteInt(11);
                break;
            }
            case TimelineEventType.File:
            {
                stream.WriteInt(12);
                break;
            }
            case TimelineEventType.Image:
            {
                stream.WriteInt(13);
                break;
            }
            case TimelineEventType.KeyVerificationReady:
            {
                stream.WriteInt(14);
                break;
            }
            case TimelineEventType.KeyVerificationStart:
            {
                stream.WriteInt(15);
                break;
            }
            case TimelineEventType.KeyVerificationCancel:
            {
                stream.WriteInt(16);
                break;
            }
            case TimelineEventType.KeyVerificationAccept:
            {
                stream.WriteInt(17);
                break;
            }
            case TimelineEventType.KeyVerificationKey:
            {
                stream.WriteInt(18);
                break;
            }
            case TimelineEventType.KeyVerificationMac:
            {
                stream.WriteInt(19);
                break;
            }
            case TimelineEventType.KeyVerificationDone:
            {
                stream.WriteInt(20);
                break;
            }
            case TimelineEventType.Location:
            {
                stream.WriteInt(21);
                break;
            }
            case TimelineEventType.Message:
            {
                stream.WriteInt(22);
                break;
            }
            case TimelineEventType.PollStart:
            {
                stream.WriteInt(23);
                break;
            }
            case TimelineEventType.UnstablePollStart:
            {
                // Tag 24 must stay paired with UnstablePollStart in Read. Writing 23 here would
                // make it decode as the stable PollStart.
                stream.WriteInt(24);
                break;
            }
            case TimelineEventType.PollResponse:
            {
                stream.WriteInt(25);
                break;
            }
            case TimelineEventType.UnstablePollResponse:
            {
                stream.WriteInt(26);
                break;
            }
            case TimelineEventType.PollEnd:
            {
                stream.WriteInt(27);
                break;
            }
            case TimelineEventType.UnstablePollEnd:
            {
                stream.WriteInt(28);
                break;
            }
            case TimelineEventType.Beacon:
            {
                stream.WriteInt(29);
                break;
            }
            case TimelineEventType.Reaction:
            {
                stream.WriteInt(30);
                break;
            }
            case TimelineEventType.RoomEncrypted:
            {
                stream.WriteInt(31);
                break;
            }
            case TimelineEventType.RoomMessage:
            {
                stream.WriteInt(32);
                break;
            }
            case TimelineEventType.RoomRedaction:
            {
                stream.WriteInt(33);
                break;
            }
            case TimelineEventType.Sticker:
            {
                stream.WriteInt(34);
                break;
            }
            case TimelineEventType.Video:
            {
                stream.WriteInt(35);
                break;
            }
            case TimelineEventType.Voice:
            {
                stream.WriteInt(36);
                break;
            }
            case TimelineEventType.CallNotify:
            {
                stream.WriteInt(37);
                break;
            }
            case TimelineEventType.RtcNotification:
            {
                // Tags 38 and 39 decode in Read as RtcNotification and RtcDecline. Renumbering
                // either one here without changing Read would make the values decode as different
                // variants.
                stream.WriteInt(38);
                break;
            }
            case TimelineEventType.RtcDecline:
            {
                stream.WriteInt(39);
                break;
            }
            case TimelineEventType.PolicyRuleRoom:
            {
                stream.WriteInt(40);
                break;
            }
            case TimelineEventType.PolicyRuleServer:
            {
                stream.WriteInt(41);
                break;
            }
            case TimelineEventType.PolicyRuleUser:
            {
                stream.WriteInt(42);
                break;
            }
            case TimelineEventType.RoomAvatar:
            {
                stream.WriteInt(43);
                break;
            }
            case TimelineEventType.RoomCanonicalAlias:
            {
                stream.WriteInt(44);
                break;
            }
            case TimelineEventType.RoomCreate:
            {
                stream.WriteInt(45);
                break;
            }
            case TimelineEventType.RoomEncryption:
            {
                stream.WriteInt(46);
                break;
            }
            case TimelineEventType.RoomGuestAccess:
            {
                stream.WriteInt(47);
                break;
            }
            case TimelineEventType.RoomHistoryVisibility:
            {
                stream.WriteInt(48);
                break;
            }
            case TimelineEventType.RoomImagePack:
            {
                stream.WriteInt(49);
                break;
            }
            case TimelineEventType.RoomJoinRules:
            {
                stream.WriteInt(50);
                break;
            }
            case TimelineEventType.RoomLanguage:
            {
                stream.WriteInt(51);
                break;
            }
            case TimelineEventType.RoomMember:
            {
                stream.WriteInt(52);
                break;
            }
            case TimelineEventType.RoomName:
            {
                stream.WriteInt(53);
                break;
            }
            case TimelineEventType.RoomPinnedEvents:
            {
                stream.WriteInt(54);
                break;
            }
            case TimelineEventType.RoomPolicy:
            {
                stream.WriteInt(55);
                break;
            }
            case TimelineEventType.RoomPowerLevels:
            {
                stream.WriteInt(56);
                break;
            }
            case TimelineEventType.RoomRetention:
            {
                stream.WriteInt(57);
                break;
            }
            case TimelineEventType.RoomServerAcl:
            {
                stream.WriteInt(58);
                break;
            }
            case TimelineEventType.RoomThirdPartyInvite:
            {
                stream.WriteInt(59);
                break;
            }
            case TimelineEventType.RoomTombstone:
            {
                stream.WriteInt(60);
                break;
            }
            case TimelineEventType.RoomTopic:
            {
                stream.WriteInt(61);
                break;
            }
            case TimelineEventType.SpaceChild:
            {
                stream.WriteInt(62);
                break;
            }
            case TimelineEventType.SpaceParent:
            {
                stream.WriteInt(63);
                break;
            }
            case TimelineEventType.BeaconInfo:
            {
                stream.WriteInt(64);
                break;
            }
            case TimelineEventType.CallMember:
            {
                stream.WriteInt(65);
                break;
            }
            case TimelineEventType.MemberHints:
            {
                // Tag 66 is the highest fieldless tag. Any value from 67 upward decodes in Read as
                // Custom or as an error.
                stream.WriteInt(66);
                break;
            }
            case TimelineEventType.Custom variant_value:
            {
                // The tag must come before the string, because Read picks the variant from the tag
                // first and only then reads the payload for tag 67.
                stream.WriteInt(67);
                // The string converter writes V1 in its own format. The bytes it produces are the
                // ones AllocationSize counted through the same converter's AllocationSize.
                FfiConverterTypePrivateString.INSTANCE.Write(variant_value.V1, stream);
                break;
            }
            default:
                // Only a null value or an unlisted subclass gets here, and nothing has been
                // written to the stream before the throw, so a partially written tag is never left
                // behind.
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTimelineEventType.Write()", value));
        }
    }
}
}
