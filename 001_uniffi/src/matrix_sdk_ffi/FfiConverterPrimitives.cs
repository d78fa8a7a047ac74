/*
 * Converts C# primitives, byte arrays and nullable primitives to and from the forms that cross the
 * native boundary. Each converter exposes a shared INSTANCE. Lift and Lower convert a single value
 * into or out of its FFI form, Read and Write move it through a BigEndianStream, and
 * AllocationSize gives the number of bytes Write emits. The optional converters write a presence
 * flag and then delegate to the matching primitive converter's Read, Write and AllocationSize, so
 * a change to a primitive's encoding carries over to its optional form.
 */
namespace uniffi.matrix_sdk_ffi;

using System;

// The primitive converters: numbers cross the boundary as themselves, booleans as one signed
// byte, byte arrays as an i32 length and the bytes.

internal class FfiConverterBoolean: FfiConverter<bool, sbyte> {
    /// <summary>
    /// Shared instance, also used by FfiConverterOptionalBoolean to encode the value after its flag
    /// byte.
    /// </summary>
    public static FfiConverterBoolean INSTANCE = new FfiConverterBoolean();

    /// <summary>
    /// Any nonzero byte lifts to true, not only 1: for example 2 and -1 both give true, so a Lift
    /// followed by a Lower turns them into 1.
    /// </summary>
    public override bool Lift(sbyte value) => value != 0;
    public override bool Read(BigEndianStream stream) => Lift(stream.ReadSByte());
    /// <summary>
    /// Lowering only ever produces 0 or 1.
    /// </summary>
    public override sbyte Lower(bool value) => (sbyte)(value ? 1 : 0);
    /// <summary>
    /// Always one byte, matching the single sbyte that Write emits.
    /// </summary>
    public override int AllocationSize(bool value) => 1;
    public override void Write(bool value, BigEndianStream stream) => stream.WriteSByte(Lower(value));
}

internal class FfiConverterUInt8: FfiConverter<byte, byte> {
    /// <summary>
    /// Shared instance that FfiConverterOptionalUInt8 delegates to.
    /// </summary>
    public static FfiConverterUInt8 INSTANCE = new FfiConverterUInt8();

    /// <summary>
    /// Identity conversion: the byte crosses the boundary unchanged, so Lift and Lower do no work.
    /// </summary>
    public override byte Lift(byte value) => value;
    public override byte Read(BigEndianStream stream) => stream.ReadByte();
    public override byte Lower(byte value) => value;
    public override int AllocationSize(byte value) => 1;
    public override void Write(byte value, BigEndianStream stream) => stream.WriteByte(value);
}

internal class FfiConverterUInt16: FfiConverter<ushort, ushort> {
    public static FfiConverterUInt16 INSTANCE = new FfiConverterUInt16();

    public override ushort Lift(ushort value) => value;
    public override ushort Read(BigEndianStream stream) => stream.ReadUShort();
    public override ushort Lower(ushort value) => value;
    /// <summary>
    /// Two bytes, the width of a ushort, so an optional ushort holding a value takes 1 + 2 = 3
    /// bytes.
    /// </summary>
    public override int AllocationSize(ushort value) => 2;
    public override void Write(ushort value, BigEndianStream stream) => stream.WriteUShort(value);
}

internal class FfiConverterUInt32: FfiConverter<uint, uint> {
    public static FfiConverterUInt32 INSTANCE = new FfiConverterUInt32();

    public override uint Lift(uint value) => value;
    public override uint Read(BigEndianStream stream) => stream.ReadUInt();
    public override uint Lower(uint value) => value;
    /// <summary>
    /// Four bytes, so an optional uint holding a value takes 1 + 4 = 5 bytes.
    /// </summary>
    public override int AllocationSize(uint value) => 4;
    public override void Write(uint value, BigEndianStream stream) => stream.WriteUInt(value);
}

internal class FfiConverterInt32: FfiConverter<int, int> {
    public static FfiConverterInt32 INSTANCE = new FfiConverterInt32();

    public override int Lift(int value) => value;
    public override int Read(BigEndianStream stream) => stream.ReadInt();
    public override int Lower(int value) => value;
    /// <summary>
    /// Four bytes, the same width as the unsigned form.
    /// </summary>
    public override int AllocationSize(int value) => 4;
    public override void Write(int value, BigEndianStream stream) => stream.WriteInt(value);
}

internal class FfiConverterUInt64: FfiConverter<ulong, ulong> {
    public static FfiConverterUInt64 INSTANCE = new FfiConverterUInt64();

    public override ulong Lift(ulong value) => value;
    public override ulong Read(BigEndianStream stream) => stream.ReadULong();
    public override ulong Lower(ulong value) => value;
    /// <summary>
    /// Eight bytes, so an optional ulong holding a value takes 1 + 8 = 9 bytes.
    /// </summary>
    public override int AllocationSize(ulong value) => 8;
    public override void Write(ulong value, BigEndianStream stream) => stream.WriteULong(value);
}

internal class FfiConverterInt64: FfiConverter<long, long> {
    public static FfiConverterInt64 INSTANCE = new FfiConverterInt64();

    public override long Lift(long value) => value;
    public override long Read(BigEndianStream stream) => stream.ReadLong();
    public override long Lower(long value) => value;
    public override int AllocationSize(long value) => 8;
    public override void Write(long value, BigEndianStream stream) => stream.WriteLong(value);
}

internal class FfiConverterFloat: FfiConverter<float, float> {
    public static FfiConverterFloat INSTANCE = new FfiConverterFloat();

    /// <summary>
    /// Floats pass through unchanged, with no check on NaN or infinity.
    /// </summary>
    public override float Lift(float value) => value;
    public override float Read(BigEndianStream stream) => stream.ReadFloat();
    public override float Lower(float value) => value;
    public override int AllocationSize(float value) => 4;
    public override void Write(float value, BigEndianStream stream) => stream.WriteFloat(value);
}

internal class FfiConverterDouble: FfiConverter<double, double> {
    public static FfiConverterDouble INSTANCE = new FfiConverterDouble();

    public override double Lift(double value) => value;
    public override double Read(BigEndianStream stream) => stream.ReadDouble();
    public override double Lower(double value) => value;
    /// <summary>
    /// Eight bytes, so an optional double holding a value takes 1 + 8 = 9 bytes.
    /// </summary>
    public override int AllocationSize(double value) => 8;
    public override void Write(double value, BigEndianStream stream) => stream.WriteDouble(value);
}

internal class FfiConverterByteArray: FfiConverterRustBuffer<byte[]> {
    public static FfiConverterByteArray INSTANCE = new FfiConverterByteArray();

    /// <summary>
    /// Reads the four-byte length prefix that Write puts first, then exactly that many bytes. An
    /// empty array is a zero length with no bytes after it.
    /// </summary>
    public override byte[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        return stream.ReadBytes(length);
    }

    /// <summary>
    /// Four length bytes plus the payload: a three-byte array needs 7 bytes and an empty one needs
    /// 4.
    /// </summary>
    public override int AllocationSize(byte[] value) => 4 + value.Length;

    /// <summary>
    /// value must not be null, because value.Length would then throw NullReferenceException.
    /// </summary>
    public override void Write(byte[] value, BigEndianStream stream) {
        // The length goes first so that Read knows how many bytes to take.
        stream.WriteInt(value.Length);
        stream.WriteBytes(value);
    }
}

/// <summary>
/// One flag byte, 0 absent and 1 present, then the value when present.
/// </summary>
internal class FfiConverterOptionalUInt64: FfiConverterRustBuffer<ulong?> {
    public static FfiConverterOptionalUInt64 INSTANCE = new FfiConverterOptionalUInt64();

    public override ulong? Read(BigEndianStream stream) {
        // Only a zero flag means absent. Any other flag byte counts as present, and the eight
        // value bytes are read next.
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterUInt64.INSTANCE.Read(stream);
    }

    public override int AllocationSize(ulong? value) {
        if (value == null) {
            return 1;
        }
        // Null costs one flag byte. A value costs 1 + 8 = 9 bytes.
        return 1 + FfiConverterUInt64.INSTANCE.AllocationSize((ulong)value);
    }

    public override void Write(ulong? value, BigEndianStream stream) {
        if (value == null) {
            // A lone 0 byte marks null, and nothing follows it.
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            // The cast unwraps the nullable. It cannot throw, because the null case was handled
            // above.
            FfiConverterUInt64.INSTANCE.Write((ulong)value, stream);
        }
    }
}

/// <summary>
/// One flag byte, 0 absent and 1 present, then the value when present.
/// </summary>
internal class FfiConverterOptionalBoolean: FfiConverterRustBuffer<bool?> {
    public static FfiConverterOptionalBoolean INSTANCE = new FfiConverterOptionalBoolean();

    public override bool? Read(BigEndianStream stream) {
        // A present value is the flag followed by one boolean byte, so a present false is the two
        // bytes 1 and 0, while null is the single byte 0.
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterBoolean.INSTANCE.Read(stream);
    }

    public override int AllocationSize(bool? value) {
        if (value == null) {
            return 1;
        }
        // A present boolean takes 1 + 1 = 2 bytes.
        return 1 + FfiConverterBoolean.INSTANCE.AllocationSize((bool)value);
    }

    public override void Write(bool? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterBoolean.INSTANCE.Write((bool)value, stream);
        }
    }
}

/// <summary>
/// One flag byte, 0 absent and 1 present, then the value when present.
/// </summary>
internal class FfiConverterOptionalInt32: FfiConverterRustBuffer<int?> {
    public static FfiConverterOptionalInt32 INSTANCE = new FfiConverterOptionalInt32();

    public override int? Read(BigEndianStream stream) {
        // Any nonzero flag counts as present, and four int bytes follow it.
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterInt32.INSTANCE.Read(stream);
    }

    public override int AllocationSize(int? value) {
        if (value == null) {
            return 1;
        }
        // A present int takes 1 + 4 = 5 bytes, whatever its value, including 0 and negative
        // numbers.
        return 1 + FfiConverterInt32.INSTANCE.AllocationSize((int)value);
    }

    public override void Write(int? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterInt32.INSTANCE.Write((int)value, stream);
        }
    }
}

/// <summary>
/// One flag byte, 0 absent and 1 present, then the value when present.
/// </summary>
internal class FfiConverterOptionalDouble: FfiConverterRustBuffer<double?> {
    public static FfiConverterOptionalDouble INSTANCE = new FfiConverterOptionalDouble();

    public override double? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        // After a nonzero flag, the double's eight bytes are read through the shared double
        // converter.
        return FfiConverterDouble.INSTANCE.Read(stream);
    }

    public override int AllocationSize(double? value) {
        if (value == null) {
            return 1;
        }
        // A present double takes 1 + 8 = 9 bytes.
        return 1 + FfiConverterDouble.INSTANCE.AllocationSize((double)value);
    }

    public override void Write(double? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterDouble.INSTANCE.Write((double)value, stream);
        }
    }
}

/// <summary>
/// One flag byte, 0 absent and 1 present, then the value when present.
/// </summary>
internal class FfiConverterOptionalUInt8: FfiConverterRustBuffer<byte?> {
    public static FfiConverterOptionalUInt8 INSTANCE = new FfiConverterOptionalUInt8();

    public override byte? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        // A present 0 is written as flag 1 followed by byte 0, which keeps it distinct from null,
        // the single byte 0.
        return FfiConverterUInt8.INSTANCE.Read(stream);
    }

    public override int AllocationSize(byte? value) {
        if (value == null) {
            return 1;
        }
        // A present byte takes 1 + 1 = 2 bytes.
        return 1 + FfiConverterUInt8.INSTANCE.AllocationSize((byte)value);
    }

    public override void Write(byte? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterUInt8.INSTANCE.Write((byte)value, stream);
        }
    }
}

/// <summary>
/// One flag byte, 0 absent and 1 present, then the value when present.
/// </summary>
internal class FfiConverterOptionalUInt32: FfiConverterRustBuffer<uint?> {
    public static FfiConverterOptionalUInt32 INSTANCE = new FfiConverterOptionalUInt32();

    public override uint? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        // After a nonzero flag, four uint bytes are read through the shared uint converter.
        return FfiConverterUInt32.INSTANCE.Read(stream);
    }

    public override int AllocationSize(uint? value) {
        if (value == null) {
            return 1;
        }
        // A present uint takes 1 + 4 = 5 bytes.
        return 1 + FfiConverterUInt32.INSTANCE.AllocationSize((uint)value);
    }

    public override void Write(uint? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterUInt32.INSTANCE.Write((uint)value, stream);
        }
    }
}

/// <summary>
/// One flag byte, 0 absent and 1 present, then the value when present.
/// </summary>
internal class FfiConverterOptionalUInt16: FfiConverterRustBuffer<ushort?> {
    public static FfiConverterOptionalUInt16 INSTANCE = new FfiConverterOptionalUInt16();

    public override ushort? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        // After a nonzero flag, two ushort bytes are read through the shared ushort converter.
        return FfiConverterUInt16.INSTANCE.Read(stream);
    }

    public override int AllocationSize(ushort? value) {
        if (value == null) {
            return 1;
        }
        // A present ushort takes 1 + 2 = 3 bytes.
        return 1 + FfiConverterUInt16.INSTANCE.AllocationSize((ushort)value);
    }

    public override void Write(ushort? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            // The flag is written before the value, mirroring the order in which Read consumes
            // them.
            stream.WriteByte(1);
            FfiConverterUInt16.INSTANCE.Write((ushort)value, stream);
        }
    }
}
