/*
 * Defines tagged-union records for an event's send state and a timeline event's type, plus an
 * exception family for focus-event errors, each paired with a converter that encodes it into a
 * big-endian byte stream. Every encoding is a 4-byte int tag, numbered from 1 in declaration
 * order, followed by the variant's fields in declaration order, each written by that field's own
 * converter. Read, AllocationSize and Write in each converter must agree on tags, field order and
 * sizes, or buffers decode wrongly. Equality and hashing for FfiTimelineEventType are computed by
 * native calls on the lowered values, not by record member comparison.
 */
namespace uniffi.matrix_sdk_ffi;

using System;
using System.Runtime.CompilerServices;
using System.Buffers.Binary;

/// <summary>
/// Each nested record is one variant; the converter below tags NotSentYet, SendingFailed and Sent
/// as 1, 2 and 3.
/// </summary>
record EventSendState : IEquatable<EventSendState> {
    /// <summary>
    /// Progress may be null, which is why it is encoded through the optional converter rather than
    /// a plain one.
    /// </summary>
    public record NotSentYet(
        MediaUploadProgress? Progress
    ) : EventSendState, IEquatable<NotSentYet>;

    public record SendingFailed(
        QueueWedgeError Error,
        bool IsRecoverable
    ) : EventSendState, IEquatable<SendingFailed>;

    public record Sent(
        string EventId
    ) : EventSendState, IEquatable<Sent>;
}

class FfiConverterTypeEventSendState : FfiConverterRustBuffer<EventSendState> {
    /// <summary>
    /// One shared converter instance, exposed through the base converter type.
    /// </summary>
    public static FfiConverterRustBuffer<EventSendState> INSTANCE =
        new FfiConverterTypeEventSendState();

    public override EventSendState Read(BigEndianStream stream) {
        // The tag comes first and selects which fields follow, so the numbers here must match
        // those passed to WriteInt in Write.
        var value = stream.ReadInt();
        switch(value) {
            case 1: return new EventSendState.NotSentYet(FfiConverterOptionalTypeMediaUploadProgress.INSTANCE.Read(stream));
            // C# evaluates arguments left to right, so Error is read from the stream before
            // IsRecoverable, matching the order Write uses.
            case 2: return new EventSendState.SendingFailed(
                FfiConverterTypeQueueWedgeError.INSTANCE.Read(stream),
                FfiConverterBoolean.INSTANCE.Read(stream));
            case 3: return new EventSendState.Sent(FfiConverterString.INSTANCE.Read(stream));
            // An unknown tag throws right after the 4 tag bytes are consumed, so the stream is
            // left mid-value.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeEventSendState.Read()", value));
        }
    }

    public override int AllocationSize(EventSendState value) {
        switch(value) {
            // The size is 4 bytes for the tag plus each field's own size; for example a Sent value
            // costs 4 plus whatever the string converter reports for EventId.
            case EventSendState.NotSentYet variant_value: return 4
                + FfiConverterOptionalTypeMediaUploadProgress.INSTANCE.AllocationSize(variant_value.Progress);
            case EventSendState.SendingFailed variant_value: return 4
                + FfiConverterTypeQueueWedgeError.INSTANCE.AllocationSize(variant_value.Error)
                + FfiConverterBoolean.INSTANCE.AllocationSize(variant_value.IsRecoverable);
            case EventSendState.Sent variant_value: return 4
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.EventId);
            // A null value matches none of the type patterns and lands here, as does an instance
            // of the base record itself.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeEventSendState.AllocationSize()", value));
        }
    }

    public override void Write(EventSendState value, BigEndianStream stream) {
        switch(value) {
            case EventSendState.NotSentYet variant_value:
                stream.WriteInt(1);
                // Write order must match Read; swapping fields here would misdecode every value on
                // the other side.
                FfiConverterOptionalTypeMediaUploadProgress.INSTANCE.Write(variant_value.Progress, stream);
                break;
            case EventSendState.SendingFailed variant_value:
                stream.WriteInt(2);
                FfiConverterTypeQueueWedgeError.INSTANCE.Write(variant_value.Error, stream);
                FfiConverterBoolean.INSTANCE.Write(variant_value.IsRecoverable, stream);
                break;
            case EventSendState.Sent variant_value:
                stream.WriteInt(3);
                FfiConverterString.INSTANCE.Write(variant_value.EventId, stream);
                break;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeEventSendState.Write()", value));
        }
    }
}







record FfiTimelineEventType : IEquatable<FfiTimelineEventType> {
    public record MessageLike(
        uniffi.ruma_events.MessageLikeEventType Value
    ) : FfiTimelineEventType, IEquatable<MessageLike>;

    public record State(
        uniffi.ruma_events.StateEventType Value
    ) : FfiTimelineEventType, IEquatable<State>;

    /// <summary>
    /// A null other returns false without a native call; otherwise both sides are lowered and
    /// compared by the native eq function.
    /// </summary>
    public virtual bool Equals(FfiTimelineEventType? other) {
        if (other is null) {
            return false;
        }

        // RustCall hands the call a status by reference, and Lift turns the native result into a
        // bool.
        return FfiConverterBoolean.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_ffitimelineeventtype_uniffi_trait_eq_eq(
                FfiConverterTypeFfiTimelineEventType.INSTANCE.Lower(this), FfiConverterTypeFfiTimelineEventType.INSTANCE.Lower(other),
                ref _status)
        ));
    }

    /// <summary>
    /// The native hash is a 64-bit unsigned value; the cast to int narrows it, which in an
    /// unchecked context keeps only the low 32 bits.
    /// </summary>
    public override int GetHashCode() {
        return (int)FfiConverterUInt64.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_ffitimelineeventtype_uniffi_trait_hash(
                FfiConverterTypeFfiTimelineEventType.INSTANCE.Lower(this),
                ref _status)
        ));
    }
}

class FfiConverterTypeFfiTimelineEventType : FfiConverterRustBuffer<FfiTimelineEventType> {
    public static FfiConverterRustBuffer<FfiTimelineEventType> INSTANCE =
        new FfiConverterTypeFfiTimelineEventType();

    public override FfiTimelineEventType Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            // Tag 1 is MessageLike and tag 2 is State, matching Write below; the inner value's
            // encoding is left to its own converter.
            case 1: return new FfiTimelineEventType.MessageLike(FfiConverterTypeMessageLikeEventType.INSTANCE.Read(stream));
            case 2: return new FfiTimelineEventType.State(FfiConverterTypeStateEventType.INSTANCE.Read(stream));
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeFfiTimelineEventType.Read()", value));
        }
    }

    public override int AllocationSize(FfiTimelineEventType value) {
        switch(value) {
            // As with EventSendState, the size is the 4-byte tag plus the wrapped value's size.
            case FfiTimelineEventType.MessageLike variant_value: return 4
                + FfiConverterTypeMessageLikeEventType.INSTANCE.AllocationSize(variant_value.Value);
            case FfiTimelineEventType.State variant_value: return 4
                + FfiConverterTypeStateEventType.INSTANCE.AllocationSize(variant_value.Value);
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeFfiTimelineEventType.AllocationSize()", value));
        }
    }

    public override void Write(FfiTimelineEventType value, BigEndianStream stream) {
        switch(value) {
            case FfiTimelineEventType.MessageLike variant_value:
                stream.WriteInt(1);
                FfiConverterTypeMessageLikeEventType.INSTANCE.Write(variant_value.Value, stream);
                break;
            case FfiTimelineEventType.State variant_value:
                stream.WriteInt(2);
                FfiConverterTypeStateEventType.INSTANCE.Write(variant_value.Value, stream);
                break;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeFfiTimelineEventType.Write()", value));
        }
    }
}



/// <summary>
/// Both constructors are private, so only the nested variant classes can derive from it; each
/// variant builds its message from its fields.
/// </summary>
class FocusEventException: UniffiException {
    // Each variant is a nested class
    public class InvalidEventId : FocusEventException {
        public string eventId;
        public string err;
        public InvalidEventId(
            string eventId, string err
        ) : base("@eventId=" + eventId + ", @err=" + err) {
            this.eventId = eventId;
            this.err = err;
        }
    }

    public class EventNotFound : FocusEventException {
        public string eventId;
        public EventNotFound(
            string eventId
        ) : base("@eventId=" + eventId) {
            this.eventId = eventId;
        }
    }

    public class Other : FocusEventException {
        public string msg;
        public Other(
            string msg
        ) : base("@msg=" + msg) {
            this.msg = msg;
        }
    }
    private FocusEventException() {}
    private FocusEventException(string message) : base(message) {}
}

class FfiConverterTypeFocusEventError : FfiConverterRustBuffer<FocusEventException>, CallStatusErrorHandler<FocusEventException> {
    /// <summary>
    /// Unlike the other converters, INSTANCE is typed as this concrete class, so the same object is
    /// usable both as a buffer converter and as a CallStatusErrorHandler.
    /// </summary>
    public static FfiConverterTypeFocusEventError INSTANCE = new FfiConverterTypeFocusEventError();

    public override FocusEventException Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            // The two strings are read in field order, eventId then err, matching Write.
            case 1: return new FocusEventException.InvalidEventId(
                    FfiConverterString.INSTANCE.Read(stream),
                    FfiConverterString.INSTANCE.Read(stream)
                );
            case 2: return new FocusEventException.EventNotFound(
                    FfiConverterString.INSTANCE.Read(stream)
                );
            case 3: return new FocusEventException.Other(
                    FfiConverterString.INSTANCE.Read(stream)
                );
            // Unknown tags throw InternalException instead of returning a FocusEventException, so
            // callers catching only FocusEventException will not see it.
            default: throw new InternalException(System.String.Format("invalid error value '{0}' in FfiConverterTypeFocusEventError.Read()", value));
        }
    }

    public override int AllocationSize(FocusEventException value) {
        switch (value) {
            // For example, InvalidEventId costs 4 bytes plus both string sizes, one per field
            // written in Write.
            case FocusEventException.InvalidEventId variant_value: return 4
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.eventId)
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.err);
            case FocusEventException.EventNotFound variant_value: return 4
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.eventId);
            case FocusEventException.Other variant_value: return 4
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.msg);
            default: throw new InternalException(System.String.Format("invalid error value '{0}' in FfiConverterTypeFocusEventError.AllocationSize()", value));
        }
    }

    public override void Write(FocusEventException value, BigEndianStream stream) {
        switch (value) {
            case FocusEventException.InvalidEventId variant_value:
                // Tags 1 to 3 must stay aligned with the case numbers in Read.
                stream.WriteInt(1);
                FfiConverterString.INSTANCE.Write(variant_value.eventId, stream);
                FfiConverterString.INSTANCE.Write(variant_value.err, stream);
                break;
            case FocusEventException.EventNotFound variant_value:
                stream.WriteInt(2);
                FfiConverterString.INSTANCE.Write(variant_value.eventId, stream);
                break;
            case FocusEventException.Other variant_value:
                stream.WriteInt(3);
                FfiConverterString.INSTANCE.Write(variant_value.msg, stream);
                break;
            default: throw new InternalException(System.String.Format("invalid error value '{0}' in FfiConverterTypeFocusEventError.Write()", value));
        }
    }
}
