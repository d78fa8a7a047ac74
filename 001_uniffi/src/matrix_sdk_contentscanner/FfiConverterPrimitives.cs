namespace uniffi.matrix_sdk_contentscanner;

using System;

// The primitive converters the types of this crate use.

/// <summary>
/// One byte, 1 for true and 0 for false; any nonzero byte reads as true.
/// </summary>
internal class FfiConverterBoolean: FfiConverter<bool, sbyte> {
    public static FfiConverterBoolean INSTANCE = new FfiConverterBoolean();

    public override bool Lift(sbyte value) => value != 0;
    public override bool Read(BigEndianStream stream) => Lift(stream.ReadSByte());
    public override sbyte Lower(bool value) => (sbyte)(value ? 1 : 0);
    public override int AllocationSize(bool value) => 1;
    public override void Write(bool value, BigEndianStream stream) => stream.WriteSByte(Lower(value));
}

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
