/*
 * Serializes three kinds of values to and from this crate's buffer format: arrays of timeline
 * event conditions, timeline event types, and the thread mode of an event-focused timeline. The
 * array converter hands every element to the single-condition converter. The event type converter
 * passes all work to the ruma_events converter, wrapping the same underlying stream in that
 * crate's stream type. The thread mode converter writes a 4-byte tag and, for Automatic, one
 * boolean. AllocationSize must match what Write emits, since Lower allocates exactly that many
 * bytes.
 */
using System;
using System.Linq;

namespace uniffi.matrix_sdk_ui {
/// <summary>
/// Converts TimelineEventCondition arrays to and from a 4-byte count followed by the elements.
/// </summary>
internal class FfiConverterSequenceTypeTimelineEventCondition: FfiConverterRustBuffer<TimelineEventCondition[]> {
    public static FfiConverterSequenceTypeTimelineEventCondition INSTANCE = new FfiConverterSequenceTypeTimelineEventCondition();

    public override TimelineEventCondition[] Read(BigEndianStream stream) {
        // The count is a signed 4-byte integer; a negative value makes the array allocation below
        // throw OverflowException.
        var length = stream.ReadInt();
        // A zero count returns the shared empty array, so a null written by Write comes back as
        // empty, not null.
        if (length == 0) {
            return Array.Empty<TimelineEventCondition>();
        }
        var array = new TimelineEventCondition[length];
        var readerFn = FfiConverterTypeTimelineEventCondition.INSTANCE.Read;
        for (var index = 0; index < length; index++) {
            // Each element consumes its own bytes, which leaves the stream just past the last one
            // for the caller.
            array[index] = readerFn(stream);
        }
        return array;
    }

    /// <summary>
    /// The 4-byte count plus the size of each element; a null array costs only the count.
    /// </summary>
    public override int AllocationSize(TimelineEventCondition[] value) {
        if (value == null) {
            return 4;
        }
        var allocationSizeFn = FfiConverterTypeTimelineEventCondition.INSTANCE.AllocationSize;
        // Each element is sized by the single-condition converter; if two elements took 8 bytes
        // each, the result is 4 + 8 + 8 = 20. Enumerable.Sum over ints throws OverflowException if
        // the total passes int.MaxValue.
        return 4 + value.Sum(item => allocationSizeFn(item));
    }

    /// <summary>
    /// Null is written as a zero count, the same bytes as an empty array.
    /// </summary>
    public override void Write(TimelineEventCondition[] value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }
        // Elements follow in array order, the same order in which Read fills them.
        stream.WriteInt(value.Length);
        var writerFn = FfiConverterTypeTimelineEventCondition.INSTANCE.Write;
        foreach (var item in value) {
            writerFn(item, stream);
        }
    }
}

// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeTimelineEventType: FfiConverterRustBuffer<global::uniffi.ruma_events.TimelineEventType> {
    /// <summary>
    /// Forwards to the uniffi.ruma_events converter over the shared InnerStream.
    /// </summary>
    public override global::uniffi.ruma_events.TimelineEventType Read(BigEndianStream stream) {
        // The wrapper shares InnerStream, and Position lives on that stream, so bytes read here
        // also advance the caller's stream.
        return global::uniffi.ruma_events.FfiConverterTypeTimelineEventType.INSTANCE.Read(new global::uniffi.ruma_events.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.ruma_events.TimelineEventType value) {
        // The size depends only on the value, so no stream wrapping is needed.
        return global::uniffi.ruma_events.FfiConverterTypeTimelineEventType.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.ruma_events.TimelineEventType value, BigEndianStream stream) {
        global::uniffi.ruma_events.FfiConverterTypeTimelineEventType.INSTANCE.Write(value, new global::uniffi.ruma_events.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeTimelineEventType INSTANCE = new FfiConverterTypeTimelineEventType();
}

// FfiConverterType implementation for uniffi.matrix_sdk_ui.TimelineEventFocusThreadMode
internal class FfiConverterTypeTimelineEventFocusThreadMode : FfiConverterRustBuffer<TimelineEventFocusThreadMode> {
    /// <summary>
    /// Typed as the base class, so callers reach it only through the FfiConverterRustBuffer
    /// members.
    /// </summary>
    public static FfiConverterRustBuffer<TimelineEventFocusThreadMode> INSTANCE = new FfiConverterTypeTimelineEventFocusThreadMode();

    /// <summary>
    /// Tag 1 is ForceThread with no payload; tag 2 is Automatic followed by its boolean.
    /// </summary>
    public override TimelineEventFocusThreadMode Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            case 1: return new TimelineEventFocusThreadMode.ForceThread();
            case 2: return new TimelineEventFocusThreadMode.Automatic(
                FfiConverterBoolean.INSTANCE.Read(stream)
                );
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTimelineEventFocusThreadMode.Read()", value));
        }
    }

    public override int AllocationSize(TimelineEventFocusThreadMode value) {
        // ForceThread takes just the 4-byte tag; Automatic adds whatever the boolean converter
        // reports for its flag.
        return value switch {
                TimelineEventFocusThreadMode.ForceThread =>
                4,
                TimelineEventFocusThreadMode.Automatic (var hideThreadedEvents) =>
                4
                + FfiConverterBoolean.INSTANCE.AllocationSize(hideThreadedEvents),
                _ => throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTimelineEventFocusThreadMode.AllocationSize()", value)),
            };
    }

    public override void Write(TimelineEventFocusThreadMode value, BigEndianStream stream) {
            switch (value) {
                case TimelineEventFocusThreadMode.ForceThread:
                    stream.WriteInt(1);
                    break;
                case TimelineEventFocusThreadMode.Automatic (var hideThreadedEvents):
                    stream.WriteInt(2);
                    // The boolean goes after the tag, the order Read expects.
                    FfiConverterBoolean.INSTANCE.Write(hideThreadedEvents, stream);
                    break;
                // Null, or any other subtype of TimelineEventFocusThreadMode, lands here.
                default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTimelineEventFocusThreadMode.Write()", value));
            }
    }
}
}
