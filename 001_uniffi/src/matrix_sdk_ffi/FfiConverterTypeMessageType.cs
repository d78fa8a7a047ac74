/*
 * Converts MessageType values to and from a big-endian byte stream, one variant at a time. Each
 * variant is encoded as a four-byte integer tag from 1 to 10, followed by its payload, and the
 * payload is written or read by the converter for that payload's type. AllocationSize predicts how
 * many bytes Write will emit, so all three methods must agree on the same tag numbers and field
 * order. If Read and Write disagree, every later value in the same buffer is misaligned. A tag or
 * value that has no matching case raises InternalException.
 */
namespace uniffi.matrix_sdk_ffi;

using System;
using System.IO;

internal class FfiConverterTypeMessageType : FfiConverterRustBuffer<MessageType> {
    /// <summary>
    /// Shared instance that other converters call; the class keeps no fields, so one instance
    /// serves every call.
    /// </summary>
    public static FfiConverterRustBuffer<MessageType> INSTANCE = new FfiConverterTypeMessageType();

    /// <summary>
    /// Reads the tag and then exactly the payload for that tag, so the stream ends up positioned at
    /// the next value in the buffer.
    /// </summary>
    public override MessageType Read(BigEndianStream stream) {
        // The tag must match the numbers Write passes to WriteInt; for example, tag 8 maps to Text
        // in both directions.
        var value = stream.ReadInt();
        switch (value) {
            case 1: return new MessageType.Emote(
                FfiConverterTypeEmoteMessageContent.INSTANCE.Read(stream)
                );
            case 2: return new MessageType.Image(
                FfiConverterTypeImageMessageContent.INSTANCE.Read(stream)
                );
            case 3: return new MessageType.Audio(
                FfiConverterTypeAudioMessageContent.INSTANCE.Read(stream)
                );
            case 4: return new MessageType.Video(
                FfiConverterTypeVideoMessageContent.INSTANCE.Read(stream)
                );
            case 5: return new MessageType.File(
                FfiConverterTypeFileMessageContent.INSTANCE.Read(stream)
                );
            case 6: return new MessageType.Gallery(
                FfiConverterTypeGalleryMessageContent.INSTANCE.Read(stream)
                );
            case 7: return new MessageType.Notice(
                FfiConverterTypeNoticeMessageContent.INSTANCE.Read(stream)
                );
            case 8: return new MessageType.Text(
                FfiConverterTypeTextMessageContent.INSTANCE.Read(stream)
                );
            case 9: return new MessageType.Location(
                FfiConverterTypeLocationContent.INSTANCE.Read(stream)
                );
            // Other has no dedicated content converter: it is two strings, read as Msgtype then
            // Body, the same order Write uses.
            case 10: return new MessageType.Other(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream)
                );
            // An unknown tag, such as 0 or 11, stops decoding with an error instead of reading a
            // payload whose layout is unknown; the tag's four bytes have already been consumed.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeMessageType.Read()", value));
        }
    }

    /// <summary>
    /// Returns the exact byte count Write will produce for this value, so the caller can size the
    /// buffer before writing.
    /// </summary>
    public override int AllocationSize(MessageType value) {
        switch (value) {
            case MessageType.Emote(var Content): {
                // The 4 covers the int tag; the rest is the payload size reported by that
                // payload's converter.
                int size = 4;
                return size + FfiConverterTypeEmoteMessageContent.INSTANCE.AllocationSize(Content);
            }
            case MessageType.Image(var Content): {
                int size = 4;
                return size + FfiConverterTypeImageMessageContent.INSTANCE.AllocationSize(Content);
            }
            case MessageType.Audio(var Content): {
                int size = 4;
                return size + FfiConverterTypeAudioMessageContent.INSTANCE.AllocationSize(Content);
            }
            case MessageType.Video(var Content): {
                int size = 4;
                return size + FfiConverterTypeVideoMessageContent.INSTANCE.AllocationSize(Content);
            }
            case MessageType.File(var Content): {
                int size = 4;
                return size + FfiConverterTypeFileMessageContent.INSTANCE.AllocationSize(Content);
            }
            case MessageType.Gallery(var Content): {
                int size = 4;
                return size + FfiConverterTypeGalleryMessageContent.INSTANCE.AllocationSize(Content);
            }
            case MessageType.Notice(var Content): {
                int size = 4;
                return size + FfiConverterTypeNoticeMessageContent.INSTANCE.AllocationSize(Content);
            }
            case MessageType.Text(var Content): {
                int size = 4;
                return size + FfiConverterTypeTextMessageContent.INSTANCE.AllocationSize(Content);
            }
            case MessageType.Location(var Content): {
                int size = 4;
                return size + FfiConverterTypeLocationContent.INSTANCE.AllocationSize(Content);
            }
            // For example, if the two strings need 10 and 20 bytes, the total is 4 + 10 + 20 = 34.
            case MessageType.Other(var Msgtype, var Body): {
                int size = 4;
                size += FfiConverterString.INSTANCE.AllocationSize(Msgtype);
                size += FfiConverterString.INSTANCE.AllocationSize(Body);
                return size;
            }
            // Reached by null, or by any MessageType subtype not listed above, because no case
            // pattern matches it.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeMessageType.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Writes the tag before the payload, which is the order Read expects; adding a variant means
    /// updating the tag here, in Read and in AllocationSize together.
    /// </summary>
    public override void Write(MessageType value, BigEndianStream stream) {
        switch (value) {
            case MessageType.Emote(var Content):
                stream.WriteInt(1);
                FfiConverterTypeEmoteMessageContent.INSTANCE.Write(Content, stream);
                break;
            case MessageType.Image(var Content):
                stream.WriteInt(2);
                FfiConverterTypeImageMessageContent.INSTANCE.Write(Content, stream);
                break;
            case MessageType.Audio(var Content):
                stream.WriteInt(3);
                FfiConverterTypeAudioMessageContent.INSTANCE.Write(Content, stream);
                break;
            case MessageType.Video(var Content):
                stream.WriteInt(4);
                FfiConverterTypeVideoMessageContent.INSTANCE.Write(Content, stream);
                break;
            case MessageType.File(var Content):
                stream.WriteInt(5);
                FfiConverterTypeFileMessageContent.INSTANCE.Write(Content, stream);
                break;
            case MessageType.Gallery(var Content):
                stream.WriteInt(6);
                FfiConverterTypeGalleryMessageContent.INSTANCE.Write(Content, stream);
                break;
            case MessageType.Notice(var Content):
                stream.WriteInt(7);
                FfiConverterTypeNoticeMessageContent.INSTANCE.Write(Content, stream);
                break;
            case MessageType.Text(var Content):
                stream.WriteInt(8);
                FfiConverterTypeTextMessageContent.INSTANCE.Write(Content, stream);
                break;
            case MessageType.Location(var Content):
                stream.WriteInt(9);
                FfiConverterTypeLocationContent.INSTANCE.Write(Content, stream);
                break;
            // Msgtype must be written before Body, because Read assigns the first string it reads
            // to Msgtype.
            case MessageType.Other(var Msgtype, var Body):
                stream.WriteInt(10);
                FfiConverterString.INSTANCE.Write(Msgtype, stream);
                FfiConverterString.INSTANCE.Write(Body, stream);
                break;
            // Mirrors AllocationSize: a value with no matching case throws before any bytes are
            // written for it.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeMessageType.Write()", value));
        }
    }
}
