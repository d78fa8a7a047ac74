namespace uniffi.matrix_sdk_common;

using System;

// The primitive converters the types of this crate use.

/// <summary>
/// Inside a buffer a string is an i32 count of UTF-8 bytes, then the bytes. Lifted and lowered
/// on its own, the buffer's length carries the count.
/// </summary>
internal class FfiConverterString: FfiConverter<string, RustBuffer> {
    public static FfiConverterString INSTANCE = new FfiConverterString();

    public override string Lift(RustBuffer value) {
        try {
            unsafe {
                return System.Text.Encoding.UTF8.GetString((byte*)value.data.ToPointer(), Convert.ToInt32(value.len));
            }
        } finally {
            RustBuffer.Free(value);
        }
    }

    public override string Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        return stream.ReadUtf8String(length);
    }

    public override RustBuffer Lower(string value) {
        var rbuf = RustBuffer.Alloc(System.Text.Encoding.UTF8.GetByteCount(value));
        try {
            unsafe {
                fixed (char* p = value) {
                    System.Text.Encoding.UTF8.GetBytes(p, value.Length, (byte*)rbuf.data.ToPointer(), Convert.ToInt32(rbuf.len));
                }
                return rbuf;
            }
        } catch {
            RustBuffer.Free(rbuf);
            throw;
        }
    }

    public override int AllocationSize(string value) =>
        4 + System.Text.Encoding.UTF8.GetByteCount(value);

    public override void Write(string value, BigEndianStream stream) {
        stream.WriteUtf8String(value);
    }
}

/// <summary>
/// One flag byte, 0 absent and 1 present, then the string when present.
/// </summary>
internal class FfiConverterOptionalString: FfiConverterRustBuffer<string?> {
    public static FfiConverterOptionalString INSTANCE = new FfiConverterOptionalString();

    public override string? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterString.INSTANCE.Read(stream);
    }

    public override int AllocationSize(string? value) {
        if (value == null) {
            return 1;
        }
        return 1 + FfiConverterString.INSTANCE.AllocationSize(value);
    }

    public override void Write(string? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterString.INSTANCE.Write(value, stream);
        }
    }
}
