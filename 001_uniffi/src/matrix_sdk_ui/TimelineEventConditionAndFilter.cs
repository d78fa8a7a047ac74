/*
 * Converts tagged-union records for the timeline API to and from a big-endian byte stream. Each
 * converter writes a 4-byte integer tag numbered from 1, then the selected variant's payload,
 * handing nested values to other converters through their shared INSTANCE fields. Read,
 * AllocationSize and Write in each converter must agree on tag numbers, payload order and byte
 * counts, so a change to one must be mirrored in the other two. TimelineEventFilter carries arrays
 * of TimelineEventCondition and sends them through a sequence converter.
 */
using System;

namespace uniffi.matrix_sdk_ui {
// FfiConverterType implementation for uniffi.matrix_sdk_ui.ThreadListPaginationState
class FfiConverterTypeThreadListPaginationState : FfiConverterRustBuffer<ThreadListPaginationState> {
    /// <summary>
    /// Single shared instance; the converter holds no state of its own, so one object serves every
    /// caller.
    /// </summary>
    public static FfiConverterRustBuffer<ThreadListPaginationState> INSTANCE = new FfiConverterTypeThreadListPaginationState();

    /// <summary>
    /// The tag selects the variant: 1 is Idle followed by one boolean for endReached, and 2 is
    /// Loading with no payload; any other tag, such as 0 or 3, throws InternalException.
    /// </summary>
    public override ThreadListPaginationState Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            case 1: return new ThreadListPaginationState.Idle(
                FfiConverterBoolean.INSTANCE.Read(stream)
                );
            case 2: return new ThreadListPaginationState.Loading();
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeThreadListPaginationState.Read()", value));
        }
    }

    /// <summary>
    /// Byte count is the 4-byte tag plus the payload, so Loading needs 4 and Idle needs 4 plus the
    /// boolean's size; the default arm is reached only for null or an unlisted subtype.
    /// </summary>
    public override int AllocationSize(ThreadListPaginationState value) {
        return value switch {
                ThreadListPaginationState.Idle (var endReached) => 
                4
                + FfiConverterBoolean.INSTANCE.AllocationSize(endReached),
                ThreadListPaginationState.Loading => 
                4,
                _ => throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeThreadListPaginationState.AllocationSize()", value)),
            };
    }

    /// <summary>
    /// Tag first, then payload, in the same order Read consumes them.
    /// </summary>
    public override void Write(ThreadListPaginationState value, BigEndianStream stream) {
            switch (value) {
                case ThreadListPaginationState.Idle (var endReached):
                    stream.WriteInt(1);
                    FfiConverterBoolean.INSTANCE.Write(endReached, stream);
                    break;
                case ThreadListPaginationState.Loading:
                    stream.WriteInt(2);
                    break;
                default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeThreadListPaginationState.Write()", value));
            }
    }
}
/// <summary>
/// A closed set of variants modelled as nested records deriving from one base, so converters pick a
/// case by type pattern rather than by a stored kind field.
/// </summary>
internal record TimelineEventCondition : IEquatable<TimelineEventCondition> {
    /// <summary>
    /// The explicit property replaces the one the positional parameter would generate, keeping V1
    /// settable with init and seeded from the constructor argument.
    /// </summary>
    public record EventType(uniffi.ruma_events.TimelineEventType V1) : TimelineEventCondition {
        public uniffi.ruma_events.TimelineEventType V1 { get; init; } = V1;
    }

    public record MembershipChange(MembershipChangeFilter V1) : TimelineEventCondition {
        public MembershipChangeFilter V1 { get; init; } = V1;
    }

    /// <summary>
    /// The payload-free variants have no fields, so record equality makes every instance of the
    /// same variant equal.
    /// </summary>
    public record ProfileChange : TimelineEventCondition, IEquatable<ProfileChange>;

    public record AnyCustomMessageLikeEvent : TimelineEventCondition, IEquatable<AnyCustomMessageLikeEvent>;

    public record AnyCustomStateEvent : TimelineEventCondition, IEquatable<AnyCustomStateEvent>;
}

// FfiConverterType implementation for uniffi.matrix_sdk_ui.TimelineEventCondition
class FfiConverterTypeTimelineEventCondition : FfiConverterRustBuffer<TimelineEventCondition> {
    public static FfiConverterRustBuffer<TimelineEventCondition> INSTANCE = new FfiConverterTypeTimelineEventCondition();

    /// <summary>
    /// Tags 1 and 2 read a nested payload, while tags 3 to 5 build empty variants without consuming
    /// further bytes.
    /// </summary>
    public override TimelineEventCondition Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            case 1: return new TimelineEventCondition.EventType(
                FfiConverterTypeTimelineEventType.INSTANCE.Read(stream)
                );
            case 2: return new TimelineEventCondition.MembershipChange(
                FfiConverterTypeMembershipChangeFilter.INSTANCE.Read(stream)
                );
            case 3: return new TimelineEventCondition.ProfileChange();
            case 4: return new TimelineEventCondition.AnyCustomMessageLikeEvent();
            case 5: return new TimelineEventCondition.AnyCustomStateEvent();
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTimelineEventCondition.Read()", value));
        }
    }

    /// <summary>
    /// Example: ProfileChange sizes to 4 bytes, while EventType adds whatever the TimelineEventType
    /// converter reports for its value.
    /// </summary>
    public override int AllocationSize(TimelineEventCondition value) {
        return value switch {
                TimelineEventCondition.EventType (var v1) => 
                4
                + FfiConverterTypeTimelineEventType.INSTANCE.AllocationSize(v1),
                TimelineEventCondition.MembershipChange (var v1) => 
                4
                + FfiConverterTypeMembershipChangeFilter.INSTANCE.AllocationSize(v1),
                TimelineEventCondition.ProfileChange => 
                4,
                TimelineEventCondition.AnyCustomMessageLikeEvent => 
                4,
                TimelineEventCondition.AnyCustomStateEvent => 
                4,
                _ => throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTimelineEventCondition.AllocationSize()", value)),
            };
    }

    /// <summary>
    /// Tags here must stay identical to those Read expects; swapping two numbers would decode a
    /// written value as a different variant.
    /// </summary>
    public override void Write(TimelineEventCondition value, BigEndianStream stream) {
            switch (value) {
                case TimelineEventCondition.EventType (var v1):
                    stream.WriteInt(1);
                    FfiConverterTypeTimelineEventType.INSTANCE.Write(v1, stream);
                    break;
                case TimelineEventCondition.MembershipChange (var v1):
                    stream.WriteInt(2);
                    FfiConverterTypeMembershipChangeFilter.INSTANCE.Write(v1, stream);
                    break;
                case TimelineEventCondition.ProfileChange:
                    stream.WriteInt(3);
                    break;
                case TimelineEventCondition.AnyCustomMessageLikeEvent:
                    stream.WriteInt(4);
                    break;
                case TimelineEventCondition.AnyCustomStateEvent:
                    stream.WriteInt(5);
                    break;
                default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTimelineEventCondition.Write()", value));
            }
    }
}
/// <summary>
/// A combination of filters applied to event items coming from the timeline.
/// </summary>
internal record TimelineEventFilter : IEquatable<TimelineEventFilter> {
    /// <summary>
    /// The event must match *any* one of the [`TimelineEventCondition`]s.
    /// </summary>
    public record Include : TimelineEventFilter {
        /// <summary>
        /// Record equality compares this array by reference, so two Include values holding equal
        /// conditions in separate arrays are not equal.
        /// </summary>
        public TimelineEventCondition[] V1 { get; init; }
        /// <summary>
        /// The constructor is written out instead of using positional record syntax, so the
        /// Deconstruct below is supplied by hand.
        /// </summary>
        public Include(TimelineEventCondition[] V1) {
            this.V1 = V1;
        }
        /// <summary>
        /// Enables the positional pattern Include (var v1) that the converter uses to extract the
        /// array.
        /// </summary>
        public void Deconstruct(out TimelineEventCondition[] V1) {
            V1 = this.V1;
        }
    }

    /// <summary>
    /// The event must match *none* of the [`TimelineEventCondition`]s.
    /// </summary>
    public record Exclude : TimelineEventFilter {
        /// <summary>
        /// As with Include, equality compares the array by reference, not by its elements.
        /// </summary>
        public TimelineEventCondition[] V1 { get; init; }
        public Exclude(TimelineEventCondition[] V1) {
            this.V1 = V1;
        }
        /// <summary>
        /// Supports the Exclude (var v1) pattern in the converter's switch statements.
        /// </summary>
        public void Deconstruct(out TimelineEventCondition[] V1) {
            V1 = this.V1;
        }
    }
}

// FfiConverterType implementation for uniffi.matrix_sdk_ui.TimelineEventFilter
class FfiConverterTypeTimelineEventFilter : FfiConverterRustBuffer<TimelineEventFilter> {
    public static FfiConverterRustBuffer<TimelineEventFilter> INSTANCE = new FfiConverterTypeTimelineEventFilter();

    /// <summary>
    /// Both variants carry the same payload shape, a sequence of conditions, so only the tag
    /// distinguishes "match any" from "match none".
    /// </summary>
    public override TimelineEventFilter Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            case 1: return new TimelineEventFilter.Include(
                FfiConverterSequenceTypeTimelineEventCondition.INSTANCE.Read(stream)
                );
            case 2: return new TimelineEventFilter.Exclude(
                FfiConverterSequenceTypeTimelineEventCondition.INSTANCE.Read(stream)
                );
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTimelineEventFilter.Read()", value));
        }
    }

    /// <summary>
    /// Size is the 4-byte tag plus the sequence converter's size for the array, and it is computed
    /// the same way for both variants.
    /// </summary>
    public override int AllocationSize(TimelineEventFilter value) {
        return value switch {
                TimelineEventFilter.Include (var v1) => 
                4
                + FfiConverterSequenceTypeTimelineEventCondition.INSTANCE.AllocationSize(v1),
                TimelineEventFilter.Exclude (var v1) => 
                4
                + FfiConverterSequenceTypeTimelineEventCondition.INSTANCE.AllocationSize(v1),
                _ => throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTimelineEventFilter.AllocationSize()", value)),
            };
    }

    /// <summary>
    /// The tag is written before the conditions so Read can choose the variant before decoding the
    /// sequence.
    /// </summary>
    public override void Write(TimelineEventFilter value, BigEndianStream stream) {
            switch (value) {
                case TimelineEventFilter.Include (var v1):
                    stream.WriteInt(1);
                    FfiConverterSequenceTypeTimelineEventCondition.INSTANCE.Write(v1, stream);
                    break;
                case TimelineEventFilter.Exclude (var v1):
                    stream.WriteInt(2);
                    FfiConverterSequenceTypeTimelineEventCondition.INSTANCE.Write(v1, stream);
                    break;
                default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTimelineEventFilter.Write()", value));
            }
    }
}
/// <summary>
/// Two variants: ForceThread carries no data, and Automatic carries the hide-threaded-events flag.
/// </summary>
internal record TimelineEventFocusThreadMode : IEquatable<TimelineEventFocusThreadMode> {
    /// <summary>
    /// ForceThread has no fields, so all of its instances compare equal.
    /// </summary>
    public record ForceThread : TimelineEventFocusThreadMode, IEquatable<ForceThread>;

    /// <summary>
    /// Focus on the whole room or the thread when the `event_id` is part of a
    /// thread.
    /// </summary>
    /// <param name="HideThreadedEvents">
    /// Whether to hide threaded events in the resulting timeline. If the focused
    /// event is the root event or in a thread,
    /// this will only show the local thread events.
    /// </param>
    public record Automatic(bool HideThreadedEvents) : TimelineEventFocusThreadMode, IEquatable<Automatic>;
}
}
