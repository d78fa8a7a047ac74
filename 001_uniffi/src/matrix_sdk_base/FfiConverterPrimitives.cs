/*
 * Supplies the wire converters for u64 values and durations, each with an optional variant. The
 * optional converters write a presence byte and hand the value to the plain converter, so their
 * sizes are the plain size plus one. Durations move between TimeSpan ticks and a
 * seconds-plus-nanoseconds pair.
 */
namespace uniffi.matrix_sdk_base;

using System;

// The primitive converters the types of this crate use.

internal class FfiConverterUInt64: FfiConverter<ulong, ulong> {
    public static FfiConverterUInt64 INSTANCE = new FfiConverterUInt64();

    /// <summary>
    /// A u64 crosses the boundary as a plain ulong, so Lift and Lower return the value unchanged
    /// and only Read and Write use the stream.
    /// </summary>
    public override ulong Lift(ulong value) => value;
    public override ulong Read(BigEndianStream stream) => stream.ReadULong();
    public override ulong Lower(ulong value) => value;
    public override int AllocationSize(ulong value) => 8;
    public override void Write(ulong value, BigEndianStream stream) => stream.WriteULong(value);
}

/// <summary>
/// One flag byte, 0 absent and 1 present, then the value when present.
/// </summary>
internal class FfiConverterOptionalUInt64: FfiConverterRustBuffer<ulong?> {
    public static FfiConverterOptionalUInt64 INSTANCE = new FfiConverterOptionalUInt64();

    public override ulong? Read(BigEndianStream stream) {
        // Only a zero flag means absent; any other byte value is read as present.
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterUInt64.INSTANCE.Read(stream);
    }

    public override int AllocationSize(ulong? value) {
        if (value == null) {
            return 1;
        }
        // A present value takes 1 + 8 = 9 bytes.
        return 1 + FfiConverterUInt64.INSTANCE.AllocationSize((ulong)value);
    }

    public override void Write(ulong? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterUInt64.INSTANCE.Write((ulong)value, stream);
        }
    }
}

/// <summary>
/// A duration is a u64 of seconds followed by a u32 of nanoseconds, 12 bytes in all.
/// </summary>
internal class FfiConverterDuration: FfiConverterRustBuffer<TimeSpan> {
    public static FfiConverterDuration INSTANCE = new FfiConverterDuration();
    /// <summary>
    /// One TimeSpan tick is 100 nanoseconds.
    /// </summary>
    const uint NanosecondsPerTick = 100;

    public override TimeSpan Read(BigEndianStream stream) {
        var seconds = stream.ReadULong();
        var nanoseconds = stream.ReadUInt();
        // For example, 2 seconds and 1,500 nanoseconds give 2 * 10,000,000 + 15 = 20,000,015
        // ticks, and a remainder below 100 nanoseconds is dropped.
        return new TimeSpan(Convert.ToInt64((seconds * 10_000_000) + (nanoseconds / NanosecondsPerTick)));
    }

    public override int AllocationSize(TimeSpan value) {
        // 8 bytes of seconds plus 4 of nanoseconds make 12, whatever the value.
        return Convert.ToInt32(sizeof(ulong) + sizeof(uint));
    }

    public override void Write(TimeSpan value, BigEndianStream stream) {
        // Tracing 20,000,015 ticks back gives 2 whole seconds and a remainder of 15 ticks, written
        // as 1,500 nanoseconds; a negative TimeSpan makes Convert.ToUInt64 throw
        // OverflowException.
        stream.WriteULong(Convert.ToUInt64(value.Ticks / 10_000_000));
        stream.WriteUInt(Convert.ToUInt32((value.Ticks % 10_000_000) * NanosecondsPerTick));
    }
}

/// <summary>
/// One flag byte, 0 absent and 1 present, then the duration when present.
/// </summary>
internal class FfiConverterOptionalDuration: FfiConverterRustBuffer<TimeSpan?> {
    public static FfiConverterOptionalDuration INSTANCE = new FfiConverterOptionalDuration();

    public override TimeSpan? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterDuration.INSTANCE.Read(stream);
    }

    public override int AllocationSize(TimeSpan? value) {
        if (value == null) {
            return 1;
        }
        // A present duration takes 1 + 12 = 13 bytes.
        return 1 + FfiConverterDuration.INSTANCE.AllocationSize((TimeSpan)value);
    }

    public override void Write(TimeSpan? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterDuration.INSTANCE.Write((TimeSpan)value, stream);
        }
    }
}
