/*
 * Converts RoomAccountDataEventType values to and from a big-endian byte stream. Each value is
 * written as a 4-byte integer tag from 1 to 8, and only the Custom variant adds a PrivateString
 * payload after its tag. Read, AllocationSize and Write have to keep the same tag-to-variant
 * mapping and the same payload layout, or encoded values will not decode back to the same variant.
 */
using System;
using System.Buffers;

namespace uniffi.ruma_events {
    internal class FfiConverterTypeRoomAccountDataEventType : FfiConverterRustBuffer<RoomAccountDataEventType> {
        public override RoomAccountDataEventType Read(BigEndianStream stream) {
            // The tag is always read first. Its number picks the variant, using the same numbering
            // Write uses.
            var value = stream.ReadInt();
            switch(value) {
                
                case 1: return new RoomAccountDataEventType.FullyRead(
                );
                
                case 2: return new RoomAccountDataEventType.Tag(
                );
                
                case 3: return new RoomAccountDataEventType.MarkedUnread(
                );
                
                case 4: return new RoomAccountDataEventType.UnstableMarkedUnread(
                );
                
                case 5: return new RoomAccountDataEventType.MediaPreviewConfig(
                );
                
                case 6: return new RoomAccountDataEventType.UnstableMediaPreviewConfig(
                );
                
                case 7: return new RoomAccountDataEventType.SpaceOrder(
                );
                
                // Custom is the only variant that carries data. Its string is read straight after
                // the tag, so the stream must already sit at the start of the string.
                case 8: return new RoomAccountDataEventType.Custom(
                    FfiConverterTypePrivateString.INSTANCE.Read(stream)
                );
                
                // Any tag outside 1 to 8, such as 0 or 9, throws instead of falling back to a
                // default variant.
                default:
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomAccountDataEventType.Read()", value));
            }
        }

        /// <summary>
        /// Returns the exact number of bytes Write will produce for this value. Every variant
        /// starts with 4 bytes for its tag.
        /// </summary>
        public override int AllocationSize(RoomAccountDataEventType value) {
            switch(value) {
                case RoomAccountDataEventType.FullyRead variant_value:
                    return 4;
                case RoomAccountDataEventType.Tag variant_value:
                    return 4;
                case RoomAccountDataEventType.MarkedUnread variant_value:
                    return 4;
                case RoomAccountDataEventType.UnstableMarkedUnread variant_value:
                    return 4;
                case RoomAccountDataEventType.MediaPreviewConfig variant_value:
                    return 4;
                case RoomAccountDataEventType.UnstableMediaPreviewConfig variant_value:
                    return 4;
                case RoomAccountDataEventType.SpaceOrder variant_value:
                    return 4;
                case RoomAccountDataEventType.Custom variant_value:
                    // For Custom, the total is the 4 tag bytes plus whatever the string converter
                    // reports for its own encoding.
                    return 4
                        + FfiConverterTypePrivateString.INSTANCE.AllocationSize(variant_value.V1);
                default:
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomAccountDataEventType.AllocationSize()", value));
            }
        }

        /// <summary>
        /// Each case writes the tag that Read maps back to the same variant. Changing a number here
        /// without changing it in Read breaks round trips.
        /// </summary>
        public override void Write(RoomAccountDataEventType value, BigEndianStream stream) {
            switch (value) {
                case RoomAccountDataEventType.FullyRead variant_value:
                    stream.WriteInt(1);
                    break;
                case RoomAccountDataEventType.Tag variant_value:
                    stream.WriteInt(2);
                    break;
                case RoomAccountDataEventType.MarkedUnread variant_value:
                    stream.WriteInt(3);
                    break;
                case RoomAccountDataEventType.UnstableMarkedUnread variant_value:
                    stream.WriteInt(4);
                    break;
                case RoomAccountDataEventType.MediaPreviewConfig variant_value:
                    stream.WriteInt(5);
                    break;
                case RoomAccountDataEventType.UnstableMediaPreviewConfig variant_value:
                    stream.WriteInt(6);
                    break;
                case RoomAccountDataEventType.SpaceOrder variant_value:
                    stream.WriteInt(7);
                    break;
                case RoomAccountDataEventType.Custom variant_value:
                    stream.WriteInt(8);
                    FfiConverterTypePrivateString.INSTANCE.Write(variant_value.V1, stream);
                    break;
                // This is reached for null, because type patterns never match null, and for any
                // variant not listed above.
                default:
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomAccountDataEventType.Write()", value));
            }
        }
        /// <summary>
        /// One shared converter. The class keeps no instance state, so a single object can serve
        /// every call.
        /// </summary>
        public static FfiConverterRustBuffer<RoomAccountDataEventType> INSTANCE = new FfiConverterTypeRoomAccountDataEventType();
    }
}
