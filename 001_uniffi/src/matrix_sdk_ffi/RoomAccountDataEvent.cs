/*
 * Carries a room account-data event across a binary boundary as a tagged union with four variants.
 * Each variant is a nested record that derives from RoomAccountDataEvent. The converter encodes a
 * value as a 4-byte integer tag from 1 to 4, followed by that variant's payload, which is written
 * by the matching string, boolean or dictionary converter. AllocationSize, Write and Read must
 * stay in step on the tag numbers and the payload layout.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using rustBuffer = global::uniffi.matrix_sdk_ffi.RustBuffer;
namespace uniffi.matrix_sdk_ffi;
/// <summary>
/// The base record can itself be instantiated, but the converter only handles the four nested
/// variants and throws for anything else.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal record RoomAccountDataEvent :
    IEquatable<RoomAccountDataEvent>
{
    public record FullyReadEvent(
        string EventId
    ) : RoomAccountDataEvent    {}
    public record MarkedUnread(
        bool Unread
    ) : RoomAccountDataEvent    {}
    public record Tag(
        Dictionary<TagName, TagInfo> Tags
    ) : RoomAccountDataEvent    {}
    public record UnstableMarkedUnread(
        bool Unread
    ) : RoomAccountDataEvent    {}
}
internal class FfiConverterTypeRoomAccountDataEvent : FfiConverterRustBuffer<RoomAccountDataEvent>
{
    /// <summary>
    /// Shared instance that other converters and callers use instead of constructing new ones.
    /// </summary>
    public static FfiConverterRustBuffer<RoomAccountDataEvent> INSTANCE = new FfiConverterTypeRoomAccountDataEvent();

    /// <summary>
    /// Reads the tag first and then decodes only the payload of that variant; for example, tag 2
    /// followed by a boolean becomes MarkedUnread. Any tag outside 1 to 4 throws InternalException.
    /// </summary>
    public override RoomAccountDataEvent Read(BigEndianStream stream)
    {

        var value = stream.ReadInt();
        switch(value)
        {
            case 1: return new RoomAccountDataEvent.FullyReadEvent(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 2: return new RoomAccountDataEvent.MarkedUnread(
                FfiConverterBoolean.INSTANCE.Read(stream)
                );
            case 3: return new RoomAccountDataEvent.Tag(
                FfiConverterDictionaryTypeTagNameTypeTagInfo.INSTANCE.Read(stream)
                );
            case 4: return new RoomAccountDataEvent.UnstableMarkedUnread(
                FfiConverterBoolean.INSTANCE.Read(stream)
                );
            default: throw new InternalException(String.Format(
                "invalid enum value '{0}' in FfiConverterTypeRoomAccountDataEvent.Read()",
                value));
        }
    }

    /// <summary>
    /// The size is 4 bytes for the tag plus the payload's own size, and it must equal exactly what
    /// Write emits for the same value.
    /// </summary>
    public override int AllocationSize(RoomAccountDataEvent value)
    {
        switch(value)
        {
            case RoomAccountDataEvent.FullyReadEvent(var EventId):
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(EventId);
            case RoomAccountDataEvent.MarkedUnread(var Unread):
                return 4
                    + FfiConverterBoolean.INSTANCE.AllocationSize(Unread);
            case RoomAccountDataEvent.Tag(var Tags):
                return 4
                    + FfiConverterDictionaryTypeTagNameTypeTagInfo.INSTANCE.AllocationSize(Tags);
            case RoomAccountDataEvent.UnstableMarkedUnread(var Unread):
                return 4
                    + FfiConverterBoolean.INSTANCE.AllocationSize(Unread);
            // Reached for null or a plain base instance, since none of the typed patterns match
            // those.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomAccountDataEvent.AllocationSize()", value));
        }
    }

    /// <summary>
    /// These tag numbers must mirror the cases in Read; changing one side alone would decode bytes
    /// as the wrong variant.
    /// </summary>
    public override void Write(RoomAccountDataEvent value, BigEndianStream stream)
    {
        switch(value)
        {
            case RoomAccountDataEvent.FullyReadEvent(var EventId):
                stream.WriteInt(1);
                FfiConverterString.INSTANCE.Write(EventId, stream);
                break;
            case RoomAccountDataEvent.MarkedUnread(var Unread):
                stream.WriteInt(2);
                FfiConverterBoolean.INSTANCE.Write(Unread, stream);
                break;
            case RoomAccountDataEvent.Tag(var Tags):
                stream.WriteInt(3);
                FfiConverterDictionaryTypeTagNameTypeTagInfo.INSTANCE.Write(Tags, stream);
                break;
            // This case has the same payload shape as MarkedUnread, so tag 4 is the only thing
            // that tells the two apart.
            case RoomAccountDataEvent.UnstableMarkedUnread(var Unread):
                stream.WriteInt(4);
                FfiConverterBoolean.INSTANCE.Write(Unread, stream);
                break;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomAccountDataEvent.Write()", value));
        }
    }
}
