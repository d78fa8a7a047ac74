/*
 * Converts three value types to and from a big-endian stream: a verification state enum, timeline
 * items that are not events, and widget event filters. Each value is written as a 4-byte integer
 * tag, numbered from 1 in declaration order, followed by the variant's fields in declared order,
 * and Read consumes them in that same order. AllocationSize reports how many bytes Write will
 * produce, so the three methods of a converter must change together whenever a variant or field is
 * added. Each converter is reached through its static INSTANCE field, and an unknown tag or
 * unmatched value raises InternalException instead of yielding a default.
 */
using System;

namespace uniffi.matrix_sdk_ffi;

/// <summary>
/// Because VerificationState carries no data, every value is encoded as its tag alone.
/// </summary>
internal class FfiConverterTypeVerificationState : FfiConverterRustBuffer<VerificationState>
{
    public override VerificationState Read(BigEndianStream stream)
    {
        // The tag mapping is 1 for Unknown, 2 for Verified and 3 for Unverified. It must mirror
        // Write exactly. A tag of 0 or 4 falls through to default and throws.
        var value = stream.ReadInt();
        switch (value)
        {
            case 1: return VerificationState.Unknown;
            case 2: return VerificationState.Verified;
            case 3: return VerificationState.Unverified;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeVerificationState.Read()", value));
        }
    }

    /// <summary>
    /// The size is a constant 4 bytes for every value because only the integer tag is written.
    /// </summary>
    public override int AllocationSize(VerificationState value)
    {
        return 4;
    }

    public override void Write(VerificationState value, BigEndianStream stream)
    {
        switch (value)
        {
            case VerificationState.Unknown:
                stream.WriteInt(1);
                break;
            case VerificationState.Verified:
                stream.WriteInt(2);
                break;
            case VerificationState.Unverified:
                stream.WriteInt(3);
                break;
            // This branch is reached only by an integer cast to VerificationState that is not one
            // of the three named members.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeVerificationState.Write()", value));
        }
    }

    public static FfiConverterTypeVerificationState INSTANCE = new FfiConverterTypeVerificationState();
}

/// <summary>
/// Nested records derive from this record, so equality compares the variant type and its fields.
/// For example, two DateDividers with the same Ts are equal.
/// </summary>
internal record VirtualTimelineItem : IEquatable<VirtualTimelineItem>
{
    /// <summary>
    /// A divider between messages of different days.
    /// </summary>
    public record DateDivider(
        /// <summary>
        /// The timestamp, in milliseconds since Unix Epoch, of the message either
        /// right after the divider, or at the bottom of the timeline.
        /// </summary>
        ulong Ts
    ) : VirtualTimelineItem;

    /// <summary>
    /// The user's own read marker.
    ///
    /// Note that other users' read receipts are inside the items.
    /// </summary>
    public record ReadMarker() : VirtualTimelineItem;

    /// <summary>
    /// The timeline start item, a special item which is added when the backpagination
    /// has reached the start of the timeline.
    /// </summary>
    public record TimelineStart() : VirtualTimelineItem;
}

internal class FfiConverterTypeVirtualTimelineItem: FfiConverterRustBuffer<VirtualTimelineItem> {
    public override VirtualTimelineItem Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            // Tag 1 is the only variant with a payload. Its Ts value follows the tag and is read
            // through the UInt64 converter.
            case 1: return new VirtualTimelineItem.DateDivider(
                FfiConverterUInt64.INSTANCE.Read(stream)
                );
            case 2: return new VirtualTimelineItem.ReadMarker();
            case 3: return new VirtualTimelineItem.TimelineStart();
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeVirtualTimelineItem.Read()", value));
        }
    }

    public override int AllocationSize(VirtualTimelineItem value) {
        switch (value) {
            // The size is the tag plus whatever the UInt64 converter reports for Ts. If that
            // converter reports 8, the total is 12 bytes.
            case VirtualTimelineItem.DateDivider(var Ts): {
                return 4
                    + FfiConverterUInt64.INSTANCE.AllocationSize(Ts)
                ;
            }
            // ReadMarker and TimelineStart are matched by type only, since they carry no fields
            // and occupy just the tag.
            case VirtualTimelineItem.ReadMarker: {
                return 4;
            }
            case VirtualTimelineItem.TimelineStart: {
                return 4;
            }
            // Type patterns do not match null, so a null value lands here. The base record is not
            // abstract, so an instance of the base record itself also lands here.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeVirtualTimelineItem.AllocationSize()", value));
        }
    }

    public override void Write(VirtualTimelineItem value, BigEndianStream stream) {
        switch (value) {
            // Write emits the tag before Ts, matching the order in which Read consumes them.
            case VirtualTimelineItem.DateDivider(var Ts): {
                stream.WriteInt(1);
                FfiConverterUInt64.INSTANCE.Write(Ts, stream);
                break;
            }
            case VirtualTimelineItem.ReadMarker: {
                stream.WriteInt(2);
                break;
            }
            case VirtualTimelineItem.TimelineStart: {
                stream.WriteInt(3);
                break;
            }
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeVirtualTimelineItem.Write()", value));
        }
    }

    /// <summary>
    /// The field is typed as the generic base converter so callers can use it without knowing the
    /// concrete class.
    /// </summary>
    public static FfiConverterRustBuffer<VirtualTimelineItem> INSTANCE = new FfiConverterTypeVirtualTimelineItem();
}

/// <summary>
/// The kinds of filters that are accepted in a client's `ClientProperties`, i.e.
/// that the client will understand.
/// </summary>
internal record WidgetEventFilter : IEquatable<WidgetEventFilter>
{
    public record MessageLikeWithType(
        string EventType
    ) : WidgetEventFilter;

    public record RoomMessageWithMsgtype(
        string Msgtype
    ) : WidgetEventFilter;

    public record StateWithType(
        string EventType
    ) : WidgetEventFilter;

    public record StateWithTypeAndStateKey(
        string EventType, 
        string StateKey
    ) : WidgetEventFilter;

    public record ToDevice(
        string EventType
    ) : WidgetEventFilter;
}

/// <summary>
/// Tags 1 to 5 follow the declaration order of the five WidgetEventFilter variants. Every payload
/// field is a string handled by FfiConverterString.
/// </summary>
internal class FfiConverterTypeWidgetEventFilter: FfiConverterRustBuffer<WidgetEventFilter> {
    public override WidgetEventFilter Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1: return new WidgetEventFilter.MessageLikeWithType(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 2: return new WidgetEventFilter.RoomMessageWithMsgtype(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 3: return new WidgetEventFilter.StateWithType(
                FfiConverterString.INSTANCE.Read(stream)
                );
            // C# evaluates arguments left to right, so the first string read becomes EventType and
            // the second becomes StateKey, matching the order Write uses.
            case 4: return new WidgetEventFilter.StateWithTypeAndStateKey(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 5: return new WidgetEventFilter.ToDevice(
                FfiConverterString.INSTANCE.Read(stream)
                );
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeWidgetEventFilter.Read()", value));
        }
    }

    /// <summary>
    /// Each variant's size is 4 for the tag plus the reported size of each of its strings. For
    /// example, StateWithTypeAndStateKey needs 4 plus both strings' sizes.
    /// </summary>
    public override int AllocationSize(WidgetEventFilter value) {
        switch (value) {
            case WidgetEventFilter.MessageLikeWithType(var eventType): {
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(eventType)
                ;
            }
            case WidgetEventFilter.RoomMessageWithMsgtype(var msgtype): {
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(msgtype)
                ;
            }
            case WidgetEventFilter.StateWithType(var eventType): {
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(eventType)
                ;
            }
            // This is the only two-field variant, so both strings are counted. Omitting one would
            // report fewer bytes than Write produces.
            case WidgetEventFilter.StateWithTypeAndStateKey(var eventType,var stateKey): {
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(eventType)
                    + FfiConverterString.INSTANCE.AllocationSize(stateKey)
                ;
            }
            case WidgetEventFilter.ToDevice(var eventType): {
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(eventType)
                ;
            }
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeWidgetEventFilter.AllocationSize()", value));
        }
    }

    public override void Write(WidgetEventFilter value, BigEndianStream stream) {
        switch (value) {
            case WidgetEventFilter.MessageLikeWithType(var eventType): {
                stream.WriteInt(1);
                FfiConverterString.INSTANCE.Write(eventType, stream);
                break;
            }
            case WidgetEventFilter.RoomMessageWithMsgtype(var msgtype): {
                stream.WriteInt(2);
                FfiConverterString.INSTANCE.Write(msgtype, stream);
                break;
            }
            case WidgetEventFilter.StateWithType(var eventType): {
                stream.WriteInt(3);
                FfiConverterString.INSTANCE.Write(eventType, stream);
                break;
            }
            // The event type is written before the state key. Swapping these lines without also
            // changing Read would exchange the two values after a round trip.
            case WidgetEventFilter.StateWithTypeAndStateKey(var eventType,var stateKey): {
                stream.WriteInt(4);
                FfiConverterString.INSTANCE.Write(eventType, stream);
                FfiConverterString.INSTANCE.Write(stateKey, stream);
                break;
            }
            case WidgetEventFilter.ToDevice(var eventType): {
                stream.WriteInt(5);
                FfiConverterString.INSTANCE.Write(eventType, stream);
                break;
            }
            // As with the timeline items, a null value or a plain base WidgetEventFilter reaches
            // this branch and throws.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeWidgetEventFilter.Write()", value));
        }
    }

    /// <summary>
    /// This is the one shared converter instance. It is a mutable static field, so reassigning it
    /// changes the converter every caller uses.
    /// </summary>
    public static FfiConverterRustBuffer<WidgetEventFilter> INSTANCE = new FfiConverterTypeWidgetEventFilter();
}
