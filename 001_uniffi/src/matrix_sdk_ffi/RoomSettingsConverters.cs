/*
 * Converts four room-related types to and from a big-endian byte stream. Each value is encoded as
 * a 4-byte integer tag numbered from 1, and the One variant of RoomLoadSettings is followed by a
 * string payload. For each type, AllocationSize gives the number of bytes that Write will produce,
 * Write emits the tag and any payload, and Read reverses this in the same order. Read and Write
 * must use the same tag numbers. An unknown tag or an unmatched value raises InternalException
 * rather than falling back to a default.
 */
namespace uniffi.matrix_sdk_ffi;
/// <summary>
/// Handles a union with two shapes: All carries no data, while One carries a RoomId string that is
/// serialized right after its tag.
/// </summary>
internal class FfiConverterTypeRoomLoadSettings: FfiConverterRustBuffer<RoomLoadSettings> {
    /// <summary>
    /// This shared converter is typed as the base FfiConverterRustBuffer&lt;RoomLoadSettings&gt;,
    /// so callers going through INSTANCE see only the base members.
    /// </summary>
    public static FfiConverterRustBuffer<RoomLoadSettings> INSTANCE = new FfiConverterTypeRoomLoadSettings();

    
    public override RoomLoadSettings Read(BigEndianStream stream) {
        // The tag is read before anything else, and for tag 2 the string is read from the same
        // stream immediately after it, so a caller's stream must be positioned exactly at the
        // start of the value.
        var value = stream.ReadInt();
        switch(value) {
            
            case 1: return new RoomLoadSettings.All();
            // For example, the bytes 00 00 00 02 followed by an encoded string produce a One whose
            // RoomId is that string.
            case 2: return new RoomLoadSettings.One(
                FfiConverterString.INSTANCE.Read(stream)
                );
            default:
                // Tags such as 0 or 3 land here after the 4 tag bytes have already been consumed,
                // so the stream is left partly advanced.
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeRoomLoadSettings.Read()");
        }
    }

    public override int AllocationSize(RoomLoadSettings value) {
        switch(value) {
            
            case RoomLoadSettings.All:
                return 4;
            
            
            // The size is 4 bytes for the tag plus whatever the string converter reports for
            // RoomId, so a 12-byte string encoding gives 16.
            case RoomLoadSettings.One variant: {
                var allocationSize = 4;
                allocationSize += FfiConverterString.INSTANCE.AllocationSize(variant.RoomId);
                return allocationSize;
            }

        
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeRoomLoadSettings.AllocationSize()");
        }
    }

    public override void Write(RoomLoadSettings value, BigEndianStream stream) {
        switch(value) {
            case RoomLoadSettings.All:
                // Tag 1 matches the numbering in Read, and no payload follows it.
                stream.WriteInt(1);
                return;            
            case RoomLoadSettings.One variant:
                stream.WriteInt(2);
                // The string is written after tag 2, which is the order Read expects.
                FfiConverterString.INSTANCE.Write(variant.RoomId, stream);
                return;
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeRoomLoadSettings.Write()");
        }
    }
}

/// <summary>
/// Maps twelve fieldless message kinds to the tags 1 through 12 and back.
/// </summary>
internal class FfiConverterTypeRoomMessageEventMessageType: FfiConverterRustBuffer<RoomMessageEventMessageType> {
    public static FfiConverterTypeRoomMessageEventMessageType INSTANCE = new FfiConverterTypeRoomMessageEventMessageType();

    
    public override RoomMessageEventMessageType Read(BigEndianStream stream) {
        // Tags are assigned by position: Audio is 1, Text is 9, and Other is 12. Renumbering any
        // case changes how existing data is read.
        var value = stream.ReadInt();
        switch(value) {
            
            case 1: return RoomMessageEventMessageType.Audio;
            
            case 2: return RoomMessageEventMessageType.Emote;
            
            case 3: return RoomMessageEventMessageType.File;
            
            case 4: return RoomMessageEventMessageType.Gallery;
            
            case 5: return RoomMessageEventMessageType.Image;
            
            case 6: return RoomMessageEventMessageType.Location;
            
            case 7: return RoomMessageEventMessageType.Notice;
            
            case 8: return RoomMessageEventMessageType.ServerNotice;
            
            case 9: return RoomMessageEventMessageType.Text;
            
            case 10: return RoomMessageEventMessageType.Video;
            
            case 11: return RoomMessageEventMessageType.VerificationRequest;
            
            case 12: return RoomMessageEventMessageType.Other;
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeRoomMessageEventMessageType.Read()");
        }
    }

    public override int AllocationSize(RoomMessageEventMessageType value) {
        // Every value of this type encodes as only its 4-byte tag, so the size does not depend on
        // which value is passed.
        return 4;
    }

    public override void Write(RoomMessageEventMessageType value, BigEndianStream stream) {
        // Each case mirrors Read, so for example Text writes 9 and Read turns 9 back into Text.
        switch(value) {
            
            case RoomMessageEventMessageType.Audio:
                stream.WriteInt(1);
                break;
            
            case RoomMessageEventMessageType.Emote:
                stream.WriteInt(2);
                break;
            
            case RoomMessageEventMessageType.File:
                stream.WriteInt(3);
                break;
            
            case RoomMessageEventMessageType.Gallery:
                stream.WriteInt(4);
                break;
            
            case RoomMessageEventMessageType.Image:
                stream.WriteInt(5);
                break;
            
            case RoomMessageEventMessageType.Location:
                stream.WriteInt(6);
                break;
            
            case RoomMessageEventMessageType.Notice:
                stream.WriteInt(7);
                break;
            
            case RoomMessageEventMessageType.ServerNotice:
                stream.WriteInt(8);
                break;
            
            case RoomMessageEventMessageType.Text:
                stream.WriteInt(9);
                break;
            
            case RoomMessageEventMessageType.Video:
                stream.WriteInt(10);
                break;
            
            case RoomMessageEventMessageType.VerificationRequest:
                stream.WriteInt(11);
                break;
            
            case RoomMessageEventMessageType.Other:
                stream.WriteInt(12);
                break;
            default:
                // This branch is reached by an integer cast to the enum that matches none of the
                // twelve named members.
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeRoomMessageEventMessageType.Write()");
        }
    }
}


/// <summary>
/// Encodes the three notification modes as the tags 1, 2 and 3.
/// </summary>
internal class FfiConverterTypeRoomNotificationMode: FfiConverterRustBuffer<RoomNotificationMode> {
    public static FfiConverterTypeRoomNotificationMode INSTANCE = new FfiConverterTypeRoomNotificationMode();

    
    public override RoomNotificationMode Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        // AllMessages is 1, MentionsAndKeywordsOnly is 2, and Mute is 3; any other tag throws.
        switch(value) {
            
            case 1: return RoomNotificationMode.AllMessages;
            
            case 2: return RoomNotificationMode.MentionsAndKeywordsOnly;
            
            case 3: return RoomNotificationMode.Mute;
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeRoomNotificationMode.Read()");
        }
    }

    public override int AllocationSize(RoomNotificationMode value) {
        // With no payload, each mode takes exactly 4 bytes.
        return 4;
    }

    public override void Write(RoomNotificationMode value, BigEndianStream stream) {
        // These numbers must stay in step with the cases in Read above.
        switch(value) {
            
            case RoomNotificationMode.AllMessages:
                stream.WriteInt(1);
                break;
            
            case RoomNotificationMode.MentionsAndKeywordsOnly:
                stream.WriteInt(2);
                break;
            
            case RoomNotificationMode.Mute:
                stream.WriteInt(3);
                break;
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeRoomNotificationMode.Write()");
        }
    }
}

/// <summary>
/// Encodes the three room presets as the tags 1, 2 and 3, using the same tag-only layout as the
/// notification mode.
/// </summary>
internal class FfiConverterTypeRoomPreset: FfiConverterRustBuffer<RoomPreset> {
    public static FfiConverterTypeRoomPreset INSTANCE = new FfiConverterTypeRoomPreset();

    
    public override RoomPreset Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        // PrivateChat is 1, PublicChat is 2, and TrustedPrivateChat is 3.
        switch(value) {
            
            case 1: return RoomPreset.PrivateChat;
            
            case 2: return RoomPreset.PublicChat;
            
            case 3: return RoomPreset.TrustedPrivateChat;
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeRoomPreset.Read()");
        }
    }

    public override int AllocationSize(RoomPreset value) {
        // Each preset is written as a single 4-byte tag.
        return 4;
    }

    public override void Write(RoomPreset value, BigEndianStream stream) {
        switch(value) {
            
            case RoomPreset.PrivateChat:
                stream.WriteInt(1);
                break;
            
            case RoomPreset.PublicChat:
                stream.WriteInt(2);
                break;
            
            case RoomPreset.TrustedPrivateChat:
                stream.WriteInt(3);
                break;
            // An out-of-range enum value is rejected here instead of writing a tag that Read would
            // not accept.
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeRoomPreset.Write()");
        }
    }
}
