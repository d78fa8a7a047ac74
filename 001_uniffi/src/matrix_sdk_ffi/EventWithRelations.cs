/*
 * Pairs one TimelineEvent with an array of related events and moves the pair to and from a
 * BigEndianStream. Event is always encoded first and the array second, through the sequence
 * converter, and all three converter methods keep that order. Dispose releases both parts
 * together.
 */
using System;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using uniffi;
using uniffi.matrix_sdk;

namespace uniffi.matrix_sdk_ffi {
internal record EventWithRelations : IDisposable {
    public EventWithRelations(TimelineEvent Event, TimelineEvent[] RelatedEvents) {
        
        this.Event = Event;
        this.RelatedEvents = RelatedEvents;
    }

    public TimelineEvent Event { get; init; }

    /// <summary>
    /// An empty array is a valid value and is encoded by the sequence converter. The array is
    /// stored by reference, so the caller and any with-copy share it.
    /// </summary>
    public TimelineEvent[] RelatedEvents { get; init; }

    /// <summary>
    /// Both the single event and the whole array are passed to DisposeAll. Any other holder of the
    /// same array therefore sees its events disposed.
    /// </summary>
    public void Dispose() {
              FFIObjectUtil.DisposeAll(Event, RelatedEvents);
                                }
}

/// <summary>
/// FfiConverter for EventWithRelations.
/// </summary>
internal
class FfiConverterTypeEventWithRelations: FfiConverterRustBuffer<EventWithRelations> {
    public static FfiConverterTypeEventWithRelations INSTANCE = new FfiConverterTypeEventWithRelations();

    public override EventWithRelations Read(BigEndianStream stream) {
        return new EventWithRelations(
            Event: FfiConverterTypeTimelineEvent.INSTANCE.Read(stream),
            RelatedEvents: FfiConverterSequenceTypeTimelineEvent.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The result is the event's size plus the sequence's size. For example, 30 bytes for Event and
    /// 90 for RelatedEvents give 120.
    /// </summary>
    public override int AllocationSize(EventWithRelations value) {
        return 
            FfiConverterTypeTimelineEvent.INSTANCE.AllocationSize(value.Event) +
            FfiConverterSequenceTypeTimelineEvent.INSTANCE.AllocationSize(value.RelatedEvents);
    }

    public override void Write(EventWithRelations value, BigEndianStream stream) {
            FfiConverterTypeTimelineEvent.INSTANCE.Write(value.Event, stream);
            FfiConverterSequenceTypeTimelineEvent.INSTANCE.Write(value.RelatedEvents, stream);
    }
}
}
