/*
 * TimelineFocus is a closed set of variants carried across the native boundary as a single value,
 * modelled as a record base with four nested record cases. Each case holds its own fields, and its
 * equality, hashing and ToString members all depend on the case's runtime type.
 * FfiConverterTypeTimelineFocus turns these values into bytes and back. It writes a 4-byte integer
 * tag (1 to 4) and then that case's fields in a fixed order. Read must consume them in the same
 * order, and AllocationSize must report exactly the byte count Write produces.
 */
using System;
using System.Runtime.InteropServices;
using uniffi.matrix_sdk_ui;

namespace uniffi.matrix_sdk_ffi {
internal record TimelineFocus : IEquatable<TimelineFocus> {
    /// <summary>
    /// Each variant overrides this with its own type, so two values of different variants never
    /// compare equal, even when their fields match.
    /// </summary>
    protected virtual System.Type EqualityContract => typeof(TimelineFocus);
    public override string ToString() { System.Text.StringBuilder s = new System.Text.StringBuilder(); s.Append("TimelineFocus"); s.Append(" { "); if (PrintMembers(s)) { s.Append(' '); }; s.Append('}'); return s.ToString(); }
    protected virtual bool PrintMembers(System.Text.StringBuilder builder) { return false;  }
    /// <summary>
    /// The base hash comes only from the runtime type, and each variant folds its fields on top of
    /// it.
    /// </summary>
    public override int GetHashCode() { return System.Collections.Generic.EqualityComparer<Type>.Default.GetHashCode(EqualityContract); }
    /// <summary>
    /// This returns true for the same reference, or for a non-null value with the same
    /// EqualityContract. Two PinnedEvents values are therefore equal, but a Live and an Event never
    /// are.
    /// </summary>
    public virtual bool Equals(TimelineFocus? other) { return ((object)this == other || ((object?)other != null && EqualityContract == other.EqualityContract)); }
    /// <summary>
    /// This copy constructor backs `with` expressions, and each variant's copy constructor chains
    /// to it.
    /// </summary>
    protected TimelineFocus(TimelineFocus original) { }
    public TimelineFocus() { }
    /// <summary>
    /// Live holds one flag, which Write sends as tag 1 followed by the boolean.
    /// </summary>
    public record Live : TimelineFocus, IEquatable<Live> {
        private readonly bool hideThreadedEvents;
        public Live(bool HideThreadedEvents) { hideThreadedEvents = HideThreadedEvents; }
        protected override System.Type EqualityContract => typeof(Live);
        public bool HideThreadedEvents { get => hideThreadedEvents; init => hideThreadedEvents = value; }
            public override string ToString() { System.Text.StringBuilder s = new System.Text.StringBuilder(); s.Append("Live"); s.Append(" { "); if (PrintMembers(s)) { s.Append(' '); }; s.Append('}'); return s.ToString(); }
            /// <summary>
            /// The base returns false, so no leading ", " is added. ToString therefore yields "Live
            /// { HideThreadedEvents = True }".
            /// </summary>
            protected override bool PrintMembers(System.Text.StringBuilder builder) { if (base.PrintMembers(builder)) { builder.Append(", "); };
            builder.Append("HideThreadedEvents = "); builder.Append(HideThreadedEvents); return true; }
            /// <summary>
            /// This multiplies the type-based base hash by a constant and then adds the field's
            /// hash. Because the variant type feeds into the result, Live(true) and Live(false)
            /// usually hash apart.
            /// </summary>
            public override int GetHashCode() { return base.GetHashCode() * -1521134295 + System.Collections.Generic.EqualityComparer<bool>.Default.GetHashCode(hideThreadedEvents); }
            /// <summary>
            /// base.Equals checks the contract and returns false for null, so `other!` is only
            /// reached when other is non-null.
            /// </summary>
            public virtual bool Equals(Live? other) { return ((object)this == other || (base.Equals(other) && System.Collections.Generic.EqualityComparer<bool>.Default.Equals(hideThreadedEvents, other!.hideThreadedEvents))); }
            protected Live(Live original) : base(original) {
                hideThreadedEvents = original.hideThreadedEvents;
            }
            public void Deconstruct(out bool HideThreadedEvents) {
                HideThreadedEvents = this.HideThreadedEvents;
            }
        }
        /// <summary>
        /// Event targets one event id with a number of context events and a thread mode, and it is
        /// written as tag 2.
        /// </summary>
        public record Event : TimelineFocus, IEquatable<Event> {
        private readonly string eventId;
        /// <summary>
        /// Because this is a ushort, the context count is limited to the range 0 to 65535.
        /// </summary>
        private readonly ushort numContextEvents;
        private readonly TimelineEventFocusThreadMode threadMode;
        public Event(string EventId, ushort NumContextEvents, TimelineEventFocusThreadMode ThreadMode) { eventId = EventId; numContextEvents = NumContextEvents; threadMode = ThreadMode; }
        protected override System.Type EqualityContract => typeof(Event);
        public string EventId { get => eventId; init => eventId = value; }
        public ushort NumContextEvents { get => numContextEvents; init => numContextEvents = value; }
        public TimelineEventFocusThreadMode ThreadMode { get => threadMode; init => threadMode = value; }
            public override string ToString() { System.Text.StringBuilder s = new System.Text.StringBuilder(); s.Append("Event"); s.Append(" { "); if (PrintMembers(s)) { s.Append(' '); }; s.Append('}'); return s.ToString(); }
            protected override bool PrintMembers(System.Text.StringBuilder builder) { if (base.PrintMembers(builder)) { builder.Append(", "); };
            // For example, EventId "$e", a count of 5 and a mode m print as "Event { EventId = $e,
            // NumContextEvents = 5, ThreadMode = m }". A null EventId appends nothing after
            // "EventId = ".
            builder.Append("EventId = "); builder.Append((object?)EventId);builder.Append(", NumContextEvents = "); builder.Append(NumContextEvents); builder.Append(", ThreadMode = "); builder.Append((object?)ThreadMode); return true; }
            /// <summary>
            /// The three fields are combined left to right with the same multiplier, so changing
            /// any one of them changes the input to the hash. The default string comparer compares
            /// ordinally.
            /// </summary>
            public override int GetHashCode() { return ((base.GetHashCode() * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(eventId)) * -1521134295 + System.Collections.Generic.EqualityComparer<ushort>.Default.GetHashCode(numContextEvents)) * -1521134295 + System.Collections.Generic.EqualityComparer<TimelineEventFocusThreadMode>.Default.GetHashCode(threadMode); }
            public virtual bool Equals(Event? other) { return ((object)this == other || (base.Equals(other) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(eventId, other!.eventId) && System.Collections.Generic.EqualityComparer<ushort>.Default.Equals(numContextEvents, other.numContextEvents) && System.Collections.Generic.EqualityComparer<TimelineEventFocusThreadMode>.Default.Equals(threadMode, other.threadMode))); }
            protected Event(Event original) : base(original) {
                eventId = original.eventId;
                numContextEvents = original.numContextEvents;
                threadMode = original.threadMode;
            }
            public void Deconstruct(out string EventId, out ushort NumContextEvents, out TimelineEventFocusThreadMode ThreadMode) {
                EventId = this.EventId;
                NumContextEvents = this.NumContextEvents;
                ThreadMode = this.ThreadMode;
            }
        }
        /// <summary>
        /// Thread is identified only by its root event id, and it is written as tag 3.
        /// </summary>
        public record Thread : TimelineFocus, IEquatable<Thread> {
        private readonly string rootEventId;
        public Thread(string RootEventId) { rootEventId = RootEventId; }
        protected override System.Type EqualityContract => typeof(Thread);
        public string RootEventId { get => rootEventId; init => rootEventId = value; }
            public override string ToString() { System.Text.StringBuilder s = new System.Text.StringBuilder(); s.Append("Thread"); s.Append(" { "); if (PrintMembers(s)) { s.Append(' '); }; s.Append('}'); return s.ToString(); }
            protected override bool PrintMembers(System.Text.StringBuilder builder) { if (base.PrintMembers(builder)) { builder.Append(", "); };
            builder.Append("RootEventId = "); builder.Append((object?)RootEventId); return true; }
            /// <summary>
            /// Two Thread values with the same RootEventId hash and compare equal.
            /// </summary>
            public override int GetHashCode() { return base.GetHashCode() * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(rootEventId); }
            public virtual bool Equals(Thread? other) { return ((object)this == other || (base.Equals(other) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(rootEventId, other!.rootEventId))); }
            protected Thread(Thread original) : base(original) {
                rootEventId = original.rootEventId;
            }
            public void Deconstruct(out string RootEventId) {
                RootEventId = this.RootEventId;
            }
        }
        /// <summary>
        /// PinnedEvents carries no data beyond its tag (4), so every instance is equal to every
        /// other instance.
        /// </summary>
        public record PinnedEvents : TimelineFocus, IEquatable<PinnedEvents> {
        protected override System.Type EqualityContract => typeof(PinnedEvents);
            public override string ToString() { System.Text.StringBuilder s = new System.Text.StringBuilder(); s.Append("PinnedEvents"); s.Append(" { "); if (PrintMembers(s)) { s.Append(' '); }; s.Append('}'); return s.ToString(); }
            /// <summary>
            /// This delegates to the base, which returns false, so ToString prints "PinnedEvents {
            /// }".
            /// </summary>
            protected override bool PrintMembers(System.Text.StringBuilder builder) { return base.PrintMembers(builder);  }
            public override int GetHashCode() { return base.GetHashCode(); }
            public virtual bool Equals(PinnedEvents? other) { return ((object)this == other || (base.Equals(other))); }
            protected PinnedEvents(PinnedEvents original) : base(original) {
            }
            public PinnedEvents() {
            }
        }
    }
    /// <summary>
    /// This converter translates between a TimelineFocus and its tag-plus-fields byte layout on a
    /// BigEndianStream.
    /// </summary>
    internal class FfiConverterTypeTimelineFocus: FfiConverterRustBuffer<TimelineFocus> {
        public static FfiConverterRustBuffer<TimelineFocus> INSTANCE = new FfiConverterTypeTimelineFocus();

        /// <summary>
        /// This reads the tag and then builds the matching variant, reading that variant's fields
        /// in the order Write emitted them.
        /// </summary>
        public override TimelineFocus Read(BigEndianStream stream)
        {
            // The first integer selects the variant: 1 is Live, 2 is Event, 3 is Thread and 4 is
            // PinnedEvents.
            var value = stream.ReadInt();
            switch (value)
            {
                case 1:
                    return new TimelineFocus.Live(
                        FfiConverterBoolean.INSTANCE.Read(stream)
                    );
                case 2:
                    // C# evaluates arguments left to right, so the id, count and mode are read in
                    // that stream order. Reordering these calls would misread the bytes.
                    return new TimelineFocus.Event(
                        FfiConverterString.INSTANCE.Read(stream),
                        FfiConverterUInt16.INSTANCE.Read(stream),
                        FfiConverterTypeTimelineEventFocusThreadMode.INSTANCE.Read(stream)
                    );
                case 3:
                    return new TimelineFocus.Thread(
                        FfiConverterString.INSTANCE.Read(stream)
                    );
                case 4:
                    return new TimelineFocus.PinnedEvents();
                // Any other tag throws, and the stream is left just after the tag that was read.
                default:
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTimelineFocus.Read()", value));
            }
        }

        /// <summary>
        /// The size is 4 bytes for the tag plus each field's own size. For example, a PinnedEvents
        /// value needs exactly 4 bytes.
        /// </summary>
        public override int AllocationSize(TimelineFocus value)
        {
            switch(value) {
                case TimelineFocus.Live variant_value:
                    return 4
                        + FfiConverterBoolean.INSTANCE.AllocationSize(variant_value.HideThreadedEvents);
                case TimelineFocus.Event variant_value:
                    // This sums the tag, the encoded string, the ushort and the thread mode,
                    // matching the four writes in Write's Event case.
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(variant_value.EventId)
                        + FfiConverterUInt16.INSTANCE.AllocationSize(variant_value.NumContextEvents)
                        + FfiConverterTypeTimelineEventFocusThreadMode.INSTANCE.AllocationSize(variant_value.ThreadMode);
                case TimelineFocus.Thread variant_value:
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(variant_value.RootEventId);
                case TimelineFocus.PinnedEvents _:
                    return 4;
                // This case is reached for null, because type patterns do not match null. It is
                // also reached for a plain TimelineFocus built with its public constructor, which
                // is none of the four variants.
                default:
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTimelineFocus.AllocationSize()", value));
            }
        }

        /// <summary>
        /// This writes the tag and then the fields. The byte total must equal AllocationSize for
        /// the same value, and the order must match Read.
        /// </summary>
        public override void Write(TimelineFocus value, BigEndianStream stream)
        {
            switch (value)
            {
                case TimelineFocus.Live variant_value:
                    // These tag numbers must stay in step with the cases in Read.
                    stream.WriteInt(1);
                    FfiConverterBoolean.INSTANCE.Write(variant_value.HideThreadedEvents, stream);
                    break;
                case TimelineFocus.Event variant_value:
                    stream.WriteInt(2);
                    FfiConverterString.INSTANCE.Write(variant_value.EventId, stream);
                    FfiConverterUInt16.INSTANCE.Write(variant_value.NumContextEvents, stream);
                    FfiConverterTypeTimelineEventFocusThreadMode.INSTANCE.Write(variant_value.ThreadMode, stream);
                    break;
                case TimelineFocus.Thread variant_value:
                    stream.WriteInt(3);
                    FfiConverterString.INSTANCE.Write(variant_value.RootEventId, stream);
                    break;
                case TimelineFocus.PinnedEvents _:
                    stream.WriteInt(4);
                    break;
                // This throws for the same inputs that reach AllocationSize's default case: null,
                // or a base-only instance.
                default:
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTimelineFocus.Write()", value));
            }
        }
    }
}
