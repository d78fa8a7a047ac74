/*
 * Converts dehydrated-device events between C# records and a big-endian byte stream as a tagged
 * union. Each variant is encoded as a 4-byte integer tag from 1 to 9, followed by its fields in
 * declaration order. Read decodes the tag and fields, AllocationSize predicts how many bytes Write
 * will emit, and Write produces that encoding. All three methods must agree on tag numbers, field
 * order and per-field converters, or a buffer written by one side will be misread by the other.
 */
using System;
using System.Buffers;
using System.Runtime.InteropServices.Marshalling;

namespace uniffi.matrix_sdk_ffi;

/// <summary>
/// Base of the event union: every variant is a nested record deriving from it, so instances compare
/// by value and converters tell them apart by pattern matching on the runtime type.
/// </summary>
internal record DehydratedDeviceEvent
{
    public record Created(
        string DeviceId) : DehydratedDeviceEvent;
    public record Uploaded(
        string DeviceId) : DehydratedDeviceEvent;
    /// <summary>
    /// Deleted and KeyCached carry no data, so their encoded form is only the tag.
    /// </summary>
    public record Deleted : DehydratedDeviceEvent;
    public record KeyCached : DehydratedDeviceEvent;
    public record RehydrationStarted(
        string DeviceId) : DehydratedDeviceEvent;
    /// <summary>
    /// Both counters are unsigned 64-bit values and travel in the stream in this order: room keys
    /// first, then to-device events.
    /// </summary>
    public record RehydrationProgress(
        ulong RoomKeysImported,
        ulong ToDeviceEvents) : DehydratedDeviceEvent;
    public record RehydrationCompleted(
        string DeviceId,
        ulong RoomKeysImported,
        ulong ToDeviceEvents) : DehydratedDeviceEvent;
    public record RehydrationError(
        string Error) : DehydratedDeviceEvent;
    public record RotationError(
        string Error) : DehydratedDeviceEvent;
}

internal class FfiConverterTypeDehydratedDeviceEvent: FfiConverterRustBuffer<DehydratedDeviceEvent>
{
    /// <summary>
    /// Shared converter instance; it holds no state, so one object serves every caller.
    /// </summary>
    public static FfiConverterRustBuffer<DehydratedDeviceEvent> INSTANCE = new FfiConverterTypeDehydratedDeviceEvent();

    override public DehydratedDeviceEvent Read(BigEndianStream stream)
    {
        // The leading tag alone decides which variant to build and how many further fields to
        // consume; for example, tag 3 returns Deleted without reading anything more.
        var value = stream.ReadInt();
        switch(value) {
            case 1:
                return new DehydratedDeviceEvent.Created(
                    FfiConverterString.INSTANCE.Read(stream)
                
                );
            case 2:
                return new DehydratedDeviceEvent.Uploaded(
                    FfiConverterString.INSTANCE.Read(stream)
                
                );
            case 3:
                return new DehydratedDeviceEvent.Deleted();
            case 4:
                return new DehydratedDeviceEvent.KeyCached();
            case 5:
                return new DehydratedDeviceEvent.RehydrationStarted(
                    FfiConverterString.INSTANCE.Read(stream)
                
                );
            case 6:
                // C# evaluates constructor arguments left to right, so the first UInt64 read fills
                // RoomKeysImported and the second fills ToDeviceEvents, matching the order Write
                // emits them.
                return new DehydratedDeviceEvent.RehydrationProgress(
                    FfiConverterUInt64.INSTANCE.Read(stream),
                    FfiConverterUInt64.INSTANCE.Read(stream)
                
                );
            case 7:
                // Reads three fields in order: the device id string, then the two counters;
                // swapping any of them would shift every later byte.
                return new DehydratedDeviceEvent.RehydrationCompleted(
                    FfiConverterString.INSTANCE.Read(stream),
                    FfiConverterUInt64.INSTANCE.Read(stream),
                    FfiConverterUInt64.INSTANCE.Read(stream)
                
                );
            case 8:
                return new DehydratedDeviceEvent.RehydrationError(
                    FfiConverterString.INSTANCE.Read(stream)
                
                );
            case 9:
                return new DehydratedDeviceEvent.RotationError(
                    FfiConverterString.INSTANCE.Read(stream)
                
                );
            // An unrecognised tag stops decoding here with an InternalException; the tag has
            // already been consumed from the stream at that point.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeDehydratedDeviceEvent.Read()", value));
        }
    }

    /// <summary>
    /// Returns the 4 tag bytes plus the sum of each field's size from its own converter, mirroring
    /// Write case by case. For example, Deleted needs 4, while RehydrationError needs 4 plus the
    /// encoded size of its Error string.
    /// </summary>
    override public int AllocationSize(DehydratedDeviceEvent value)
    {
        switch(value) {
            case DehydratedDeviceEvent.Created variant_value:
                {
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(variant_value.DeviceId);
                }
            case DehydratedDeviceEvent.Uploaded variant_value:
                {
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(variant_value.DeviceId);
                }
            // Fieldless variants match on type alone with no bound variable and cost exactly the
            // tag's 4 bytes.
            case DehydratedDeviceEvent.Deleted:
                {
                    return 4;
                }
            case DehydratedDeviceEvent.KeyCached:
                {
                    return 4;
                }
            case DehydratedDeviceEvent.RehydrationStarted variant_value:
                {
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(variant_value.DeviceId);
                }
            case DehydratedDeviceEvent.RehydrationProgress variant_value:
                {
                    return 4
                        + FfiConverterUInt64.INSTANCE.AllocationSize(variant_value.RoomKeysImported)
                        + FfiConverterUInt64.INSTANCE.AllocationSize(variant_value.ToDeviceEvents);
                }
            case DehydratedDeviceEvent.RehydrationCompleted variant_value:
                {
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(variant_value.DeviceId)
                        + FfiConverterUInt64.INSTANCE.AllocationSize(variant_value.RoomKeysImported)
                        + FfiConverterUInt64.INSTANCE.AllocationSize(variant_value.ToDeviceEvents);
                }
            case DehydratedDeviceEvent.RehydrationError variant_value:
                {
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(variant_value.Error);
                }
            case DehydratedDeviceEvent.RotationError variant_value:
                {
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(variant_value.Error);
                }
            // Type patterns never match null, so a null value, like an instance of the bare base
            // record, falls through to this exception.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeDehydratedDeviceEvent.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Emits the tag first, then each field through its own converter; the tags here must stay
    /// identical to the numbers Read switches on.
    /// </summary>
    override public void Write(DehydratedDeviceEvent value, BigEndianStream stream)
    {
        switch(value) {
            case DehydratedDeviceEvent.Created variant_value:
                stream.WriteInt(1);
                FfiConverterString.INSTANCE.Write(variant_value.DeviceId, stream);
                break;
            case DehydratedDeviceEvent.Uploaded variant_value:
                stream.WriteInt(2);
                FfiConverterString.INSTANCE.Write(variant_value.DeviceId, stream);
                break;
            // Only the tag is written, so Read's case 3 must not consume any field bytes.
            case DehydratedDeviceEvent.Deleted:
                stream.WriteInt(3);
                break;
            case DehydratedDeviceEvent.KeyCached:
                stream.WriteInt(4);
                break;
            case DehydratedDeviceEvent.RehydrationStarted variant_value:
                stream.WriteInt(5);
                FfiConverterString.INSTANCE.Write(variant_value.DeviceId, stream);
                break;
            case DehydratedDeviceEvent.RehydrationProgress variant_value:
                stream.WriteInt(6);
                FfiConverterUInt64.INSTANCE.Write(variant_value.RoomKeysImported, stream);
                FfiConverterUInt64.INSTANCE.Write(variant_value.ToDeviceEvents, stream);
                break;
            // Field order of DeviceId, RoomKeysImported, ToDeviceEvents must match Read's case 7
            // exactly, since the stream carries no field names or lengths between them.
            case DehydratedDeviceEvent.RehydrationCompleted variant_value:
                stream.WriteInt(7);
                FfiConverterString.INSTANCE.Write(variant_value.DeviceId, stream);
                FfiConverterUInt64.INSTANCE.Write(variant_value.RoomKeysImported, stream);
                FfiConverterUInt64.INSTANCE.Write(variant_value.ToDeviceEvents, stream);
                break;
            case DehydratedDeviceEvent.RehydrationError variant_value:
                stream.WriteInt(8);
                FfiConverterString.INSTANCE.Write(variant_value.Error, stream);
                break;
            case DehydratedDeviceEvent.RotationError variant_value:
                stream.WriteInt(9);
                FfiConverterString.INSTANCE.Write(variant_value.Error, stream);
                break;
            // Same fallback as in AllocationSize: null, or any value that is not one of the listed
            // variants, is rejected before any bytes are written.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeDehydratedDeviceEvent.Write()", value));
        }
    }
}
