/*
 * Converts three tagged-union types to and from a big-endian byte stream. Each variant is written
 * as a 4-byte integer tag followed by its fields, and read back by switching on that tag. For each
 * converter, Read, AllocationSize and Write must stay in step: they must use the same tag numbers
 * and the same field order, and the reported size must match the bytes Write emits. Nested values
 * such as timeline items, event contents, filters and uint32 indices are handed to the shared
 * INSTANCE of their own converters. Any unknown tag or unmatched variant throws InternalException.
 */
namespace uniffi.matrix_sdk_ffi;

using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Maps each TimelineDiff variant to a fixed tag from 1 to 11, in the order Append, Clear,
/// PushFront, PushBack, PopFront, PopBack, Insert, Set, Remove, Truncate, Reset.
/// </summary>
internal class FfiConverterTypeTimelineDiff: FfiConverterRustBuffer<uniffi.matrix_sdk_ffi.TimelineDiff> {
    /// <summary>
    /// The `new` modifier hides the base class member, so callers get a converter typed for
    /// TimelineDiff through this shared instance.
    /// </summary>
    public static new FfiConverterRustBuffer<uniffi.matrix_sdk_ffi.TimelineDiff> INSTANCE = new FfiConverterTypeTimelineDiff();

    /// <summary>
    /// Reads the tag first, then only the fields that belong to that variant. Clear, PopFront and
    /// PopBack consume nothing beyond the tag.
    /// </summary>
    public override uniffi.matrix_sdk_ffi.TimelineDiff Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
        case 1:
            return new uniffi.matrix_sdk_ffi.TimelineDiff.Append(
                FfiConverterSequenceTypeTimelineItem.INSTANCE.Read(stream));
        case 2:
            return new uniffi.matrix_sdk_ffi.TimelineDiff.Clear();
        case 3:
            return new uniffi.matrix_sdk_ffi.TimelineDiff.PushFront(
                FfiConverterTypeTimelineItem.INSTANCE.Read(stream));
        case 4:
            return new uniffi.matrix_sdk_ffi.TimelineDiff.PushBack(
                FfiConverterTypeTimelineItem.INSTANCE.Read(stream));
        case 5:
            return new uniffi.matrix_sdk_ffi.TimelineDiff.PopFront();
        case 6:
            return new uniffi.matrix_sdk_ffi.TimelineDiff.PopBack();
        case 7:
            // The index is read before the item because Write emits them in that order. For
            // example, Insert at position 3 arrives as tag 7, then uint32 3, then the encoded
            // item.
            return new uniffi.matrix_sdk_ffi.TimelineDiff.Insert(
                FfiConverterUInt32.INSTANCE.Read(stream),
                FfiConverterTypeTimelineItem.INSTANCE.Read(stream));
        case 8:
            return new uniffi.matrix_sdk_ffi.TimelineDiff.Set(
                FfiConverterUInt32.INSTANCE.Read(stream),
                FfiConverterTypeTimelineItem.INSTANCE.Read(stream));
        case 9:
            return new uniffi.matrix_sdk_ffi.TimelineDiff.Remove(
                FfiConverterUInt32.INSTANCE.Read(stream));
        case 10:
            return new uniffi.matrix_sdk_ffi.TimelineDiff.Truncate(
                FfiConverterUInt32.INSTANCE.Read(stream));
        case 11:
            return new uniffi.matrix_sdk_ffi.TimelineDiff.Reset(
                FfiConverterSequenceTypeTimelineItem.INSTANCE.Read(stream));
        default:
            // A tag outside 1 to 11 means the stream does not hold a TimelineDiff at this
            // position, so reading stops with an error rather than guessing.
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTimelineDiff.Read()", value));
        }
    }

    /// <summary>
    /// Gives the exact byte count Write will produce: 4 for the tag plus whatever the nested
    /// converters report for the payload. A payload-free variant such as PopBack is therefore
    /// exactly 4.
    /// </summary>
    public override int AllocationSize(uniffi.matrix_sdk_ffi.TimelineDiff value) {
        switch (value) {
        case uniffi.matrix_sdk_ffi.TimelineDiff.Append(var values):
            return 4
                + FfiConverterSequenceTypeTimelineItem.INSTANCE.AllocationSize(values);

        case uniffi.matrix_sdk_ffi.TimelineDiff.Clear:
            return 4;

        case uniffi.matrix_sdk_ffi.TimelineDiff.PushFront(var value_):
            return 4
                + FfiConverterTypeTimelineItem.INSTANCE.AllocationSize(value_);

        case uniffi.matrix_sdk_ffi.TimelineDiff.PushBack(var value_):
            return 4
                + FfiConverterTypeTimelineItem.INSTANCE.AllocationSize(value_);

        case uniffi.matrix_sdk_ffi.TimelineDiff.PopFront:
            return 4;

        case uniffi.matrix_sdk_ffi.TimelineDiff.PopBack:
            return 4;

        // Insert and Set share a layout, so both add the index size and the item size to the tag.
        case uniffi.matrix_sdk_ffi.TimelineDiff.Insert(var index, var value_):
            return 4
                + FfiConverterUInt32.INSTANCE.AllocationSize(index)
                + FfiConverterTypeTimelineItem.INSTANCE.AllocationSize(value_);

        case uniffi.matrix_sdk_ffi.TimelineDiff.Set(var index, var value_):
            return 4
                + FfiConverterUInt32.INSTANCE.AllocationSize(index)
                + FfiConverterTypeTimelineItem.INSTANCE.AllocationSize(value_);

        case uniffi.matrix_sdk_ffi.TimelineDiff.Remove(var index):
            return 4
                + FfiConverterUInt32.INSTANCE.AllocationSize(index);

        case uniffi.matrix_sdk_ffi.TimelineDiff.Truncate(var length):
            return 4
                + FfiConverterUInt32.INSTANCE.AllocationSize(length);

        case uniffi.matrix_sdk_ffi.TimelineDiff.Reset(var values):
            return 4
                + FfiConverterSequenceTypeTimelineItem.INSTANCE.AllocationSize(values);

        default:
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTimelineDiff.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Emits the same tag numbers Read switches on. Changing a number here without changing Read,
    /// or reordering fields, corrupts every value that follows in the stream.
    /// </summary>
    public override void Write(uniffi.matrix_sdk_ffi.TimelineDiff value, BigEndianStream stream) {
        switch (value) {
        case uniffi.matrix_sdk_ffi.TimelineDiff.Append(var values):
            stream.WriteInt(1);
            FfiConverterSequenceTypeTimelineItem.INSTANCE.Write(values, stream);
            break;

        case uniffi.matrix_sdk_ffi.TimelineDiff.Clear:
            stream.WriteInt(2);
            break;

        case uniffi.matrix_sdk_ffi.TimelineDiff.PushFront(var value_):
            stream.WriteInt(3);
            FfiConverterTypeTimelineItem.INSTANCE.Write(value_, stream);
            break;

        case uniffi.matrix_sdk_ffi.TimelineDiff.PushBack(var value_):
            stream.WriteInt(4);
            FfiConverterTypeTimelineItem.INSTANCE.Write(value_, stream);
            break;

        case uniffi.matrix_sdk_ffi.TimelineDiff.PopFront:
            stream.WriteInt(5);
            break;

        case uniffi.matrix_sdk_ffi.TimelineDiff.PopBack:
            stream.WriteInt(6);
            break;

        case uniffi.matrix_sdk_ffi.TimelineDiff.Insert(var index, var value_):
            stream.WriteInt(7);
            FfiConverterUInt32.INSTANCE.Write(index, stream);
            FfiConverterTypeTimelineItem.INSTANCE.Write(value_, stream);
            break;

        case uniffi.matrix_sdk_ffi.TimelineDiff.Set(var index, var value_):
            stream.WriteInt(8);
            FfiConverterUInt32.INSTANCE.Write(index, stream);
            FfiConverterTypeTimelineItem.INSTANCE.Write(value_, stream);
            break;

        case uniffi.matrix_sdk_ffi.TimelineDiff.Remove(var index):
            stream.WriteInt(9);
            FfiConverterUInt32.INSTANCE.Write(index, stream);
            break;

        case uniffi.matrix_sdk_ffi.TimelineDiff.Truncate(var length):
            stream.WriteInt(10);
            FfiConverterUInt32.INSTANCE.Write(length, stream);
            break;

        case uniffi.matrix_sdk_ffi.TimelineDiff.Reset(var values):
            stream.WriteInt(11);
            FfiConverterSequenceTypeTimelineItem.INSTANCE.Write(values, stream);
            break;

        default:
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTimelineDiff.Write()", value));
        }
    }
}

/// <summary>
/// Wraps either message-like or state event content. Disposing it passes disposal on to the wrapped
/// content object.
/// </summary>
internal record TimelineEventContent: IDisposable, IEquatable<TimelineEventContent> {
    public record MessageLike(
        MessageLikeEventContent Content
        ) : TimelineEventContent {
    }
    public record State(
        StateEventContent Content
        ) : TimelineEventContent {
    }

    /// <summary>
    /// Picks the variant by pattern matching and disposes only the content it holds. An instance
    /// that is neither MessageLike nor State reaches the default branch and throws.
    /// </summary>
    public void Dispose() {
        switch (this) {
        case MessageLike(var Content):
            FFIObjectUtil.DisposeAll(Content);
            break;
        case State(var Content):
            FFIObjectUtil.DisposeAll(Content);
            break;
        default:
            throw new InternalException(String.Format("invalid enum value '{0}' in TimelineEventContent.Dispose()", this));
        }
    }
}

/// <summary>
/// Tag 1 is MessageLike and tag 2 is State. The payload is delegated to the message-like or state
/// content converter.
/// </summary>
internal class FfiConverterTypeTimelineEventContent: FfiConverterRustBuffer<uniffi.matrix_sdk_ffi.TimelineEventContent> {
    public static new FfiConverterRustBuffer<uniffi.matrix_sdk_ffi.TimelineEventContent> INSTANCE = new FfiConverterTypeTimelineEventContent();

    /// <summary>
    /// The content converter chosen by the tag reads the rest, so the tag must be read first.
    /// </summary>
    public override uniffi.matrix_sdk_ffi.TimelineEventContent Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
        case 1:
            return new uniffi.matrix_sdk_ffi.TimelineEventContent.MessageLike(
                FfiConverterTypeMessageLikeEventContent.INSTANCE.Read(stream));
        case 2:
            return new uniffi.matrix_sdk_ffi.TimelineEventContent.State(
                FfiConverterTypeStateEventContent.INSTANCE.Read(stream));
        default:
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTimelineEventContent.Read()", value));
        }
    }

    /// <summary>
    /// Returns 4 for the tag plus the size the content converter reports for the wrapped value.
    /// </summary>
    public override int AllocationSize(uniffi.matrix_sdk_ffi.TimelineEventContent value) {
        switch (value) {
        case uniffi.matrix_sdk_ffi.TimelineEventContent.MessageLike(var Content):
            return 4
                + FfiConverterTypeMessageLikeEventContent.INSTANCE.AllocationSize(Content);

        case uniffi.matrix_sdk_ffi.TimelineEventContent.State(var Content):
            return 4
                + FfiConverterTypeStateEventContent.INSTANCE.AllocationSize(Content);

        default:
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTimelineEventContent.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Writes the tag and then the content. This must mirror Read so that a round trip rebuilds the
    /// same variant.
    /// </summary>
    public override void Write(uniffi.matrix_sdk_ffi.TimelineEventContent value, BigEndianStream stream) {
        switch (value) {
        case uniffi.matrix_sdk_ffi.TimelineEventContent.MessageLike(var Content):
            stream.WriteInt(1);
            FfiConverterTypeMessageLikeEventContent.INSTANCE.Write(Content, stream);
            break;

        case uniffi.matrix_sdk_ffi.TimelineEventContent.State(var Content):
            stream.WriteInt(2);
            FfiConverterTypeStateEventContent.INSTANCE.Write(Content, stream);
            break;

        default:
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTimelineEventContent.Write()", value));
        }
    }
}

/// <summary>
/// Selects which timeline events pass. Unlike TimelineEventContent it has no Dispose method, so
/// releasing anything held by EventFilter is left to its holder.
/// </summary>
internal record TimelineFilter: IEquatable<TimelineFilter> {
    public record All : TimelineFilter {
    }
    /// <summary>
    /// Record equality compares the Types array by reference. Two OnlyMessage values whose arrays
    /// hold the same elements but are different arrays are therefore not equal.
    /// </summary>
    public record OnlyMessage(
        uniffi.matrix_sdk_ffi.RoomMessageEventMessageType[] Types
        ) : TimelineFilter {
    }
    /// <summary>
    /// Carries a filter type from the uniffi.matrix_sdk_ui namespace. It is encoded by
    /// FfiConverterTypeTimelineEventFilter.
    /// </summary>
    public record EventFilter(
        uniffi.matrix_sdk_ui.TimelineEventFilter Filter
        ) : TimelineFilter {
    }
}

/// <summary>
/// Tag 1 is All with no payload, tag 2 is OnlyMessage followed by a sequence of message types, and
/// tag 3 is EventFilter followed by the filter.
/// </summary>
internal class FfiConverterTypeTimelineFilter: FfiConverterRustBuffer<uniffi.matrix_sdk_ffi.TimelineFilter> {
    public static new FfiConverterRustBuffer<uniffi.matrix_sdk_ffi.TimelineFilter> INSTANCE = new FfiConverterTypeTimelineFilter();

    /// <summary>
    /// All returns after consuming only the 4-byte tag. The other two variants hand the remainder
    /// of their bytes to the sequence or filter converter.
    /// </summary>
    public override uniffi.matrix_sdk_ffi.TimelineFilter Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
        case 1:
            return new uniffi.matrix_sdk_ffi.TimelineFilter.All();
        case 2:
            return new uniffi.matrix_sdk_ffi.TimelineFilter.OnlyMessage(
                FfiConverterSequenceTypeRoomMessageEventMessageType.INSTANCE.Read(stream));
        case 3:
            return new uniffi.matrix_sdk_ffi.TimelineFilter.EventFilter(
                FfiConverterTypeTimelineEventFilter.INSTANCE.Read(stream));
        default:
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTimelineFilter.Read()", value));
        }
    }

    /// <summary>
    /// All is exactly 4 bytes. OnlyMessage adds the size the sequence converter reports for the
    /// array, including an empty array.
    /// </summary>
    public override int AllocationSize(uniffi.matrix_sdk_ffi.TimelineFilter value) {
        switch (value) {
        case uniffi.matrix_sdk_ffi.TimelineFilter.All:
            return 4;

        case uniffi.matrix_sdk_ffi.TimelineFilter.OnlyMessage(var Types):
            return 4
                + FfiConverterSequenceTypeRoomMessageEventMessageType.INSTANCE.AllocationSize(Types);

        case uniffi.matrix_sdk_ffi.TimelineFilter.EventFilter(var Filter):
            return 4
                + FfiConverterTypeTimelineEventFilter.INSTANCE.AllocationSize(Filter);

        default:
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTimelineFilter.AllocationSize()", value));
        }
    }

    /// <summary>
    /// The tag numbers written here must match those in Read. For example, OnlyMessage is written
    /// as 2 followed by the encoded Types sequence.
    /// </summary>
    public override void Write(uniffi.matrix_sdk_ffi.TimelineFilter value, BigEndianStream stream) {
        switch (value) {
        case uniffi.matrix_sdk_ffi.TimelineFilter.All:
            stream.WriteInt(1);
            break;

        case uniffi.matrix_sdk_ffi.TimelineFilter.OnlyMessage(var Types):
            stream.WriteInt(2);
            FfiConverterSequenceTypeRoomMessageEventMessageType.INSTANCE.Write(Types, stream);
            break;

        case uniffi.matrix_sdk_ffi.TimelineFilter.EventFilter(var Filter):
            stream.WriteInt(3);
            FfiConverterTypeTimelineEventFilter.INSTANCE.Write(Filter, stream);
            break;

        default:
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTimelineFilter.Write()", value));
        }
    }
}
