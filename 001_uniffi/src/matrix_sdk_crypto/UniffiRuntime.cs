namespace uniffi.matrix_sdk_crypto;

using System;
using System.IO;
using System.Runtime.InteropServices;

// The shared runtime that the generated converters and externs of this crate call: buffers,
// call status, the big-endian stream and the converter base classes.

/// <summary>
/// A byte buffer owned by the native library. Only the native allocator may free it, through
/// Free; capacity is never read on this side.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct RustBuffer {
    public ulong capacity;
    public ulong len;
    public nint data;

    public static RustBuffer Alloc(int size) {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            var buffer = _UniFFILib.ffi_matrix_sdk_crypto_rustbuffer_alloc(Convert.ToUInt64(size), ref status);
            if (buffer.data == IntPtr.Zero) {
                throw new InternalException($"RustBuffer.Alloc() returned null data pointer (size={size})");
            }
            return buffer;
        });
    }

    public static void Free(RustBuffer buffer) {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            _UniFFILib.ffi_matrix_sdk_crypto_rustbuffer_free(buffer, ref status);
        });
    }

    /// <summary>
    /// Reads the len bytes that the buffer holds.
    /// </summary>
    public BigEndianStream AsStream() {
        unsafe {
            return new BigEndianStream(new UnmanagedMemoryStream((byte*)data.ToPointer(), Convert.ToInt64(len)));
        }
    }

    /// <summary>
    /// Writes into the len bytes that Alloc gave the buffer.
    /// </summary>
    public BigEndianStream AsWriteableStream() {
        unsafe {
            return new BigEndianStream(new UnmanagedMemoryStream((byte*)data.ToPointer(), Convert.ToInt64(len), Convert.ToInt64(len), FileAccess.Write));
        }
    }
}

/// <summary>
/// A view of managed bytes lent to the native side for the length of one call.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct ForeignBytes {
    public int length;
    public nint data;
}

/// <summary>
/// Filled in by the native side on every call: 0 success, 1 an error of the call's own type in
/// error_buf, 2 a panic whose message may be in error_buf.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct UniffiRustCallStatus {
    public sbyte code;
    public RustBuffer error_buf;

    public bool IsSuccess() => code == 0;
    public bool IsError() => code == 1;
    public bool IsPanic() => code == 2;
}

internal class UniffiException: Exception {
    public UniffiException(): base() {}
    public UniffiException(string message): base(message) {}
}

internal class InternalException: UniffiException {
    public InternalException(string message): base(message) {}
}

internal class UniffiContractVersionException: UniffiException {
    public UniffiContractVersionException(string message): base(message) {}
}

/// <summary>
/// Turns the error_buf of a failed call into the exception of the call's error type.
/// </summary>
internal interface CallStatusErrorHandler<E> where E: Exception {
    E Lift(RustBuffer error_buf);
}

/// <summary>
/// Reads and writes the wire format: every number big-endian, strings as an i32 byte count and
/// their UTF-8 bytes.
/// </summary>
internal class BigEndianStream {
    public BigEndianStream(Stream stream) {
        InnerStream = stream;
    }

    public Stream InnerStream { get; }

    public bool HasRemaining() => (InnerStream.Length - InnerStream.Position) > 0;
    public long Position { get => InnerStream.Position; set => InnerStream.Position = value; }

    public void WriteUInt(uint value) { Span<byte> b = stackalloc byte[4]; System.Buffers.Binary.BinaryPrimitives.WriteUInt32BigEndian(b, value); InnerStream.Write(b); }
    public void WriteInt(int value) => WriteUInt((uint)value);

    public byte[] ReadBytes(int length) {
        var result = new byte[length];
        InnerStream.ReadExactly(result, 0, length);
        return result;
    }
    public uint ReadUInt() => System.Buffers.Binary.BinaryPrimitives.ReadUInt32BigEndian(ReadBytes(4));
    public int ReadInt() => (int)ReadUInt();
}

/// <summary>
/// Lift and Lower cross the boundary; Read, AllocationSize and Write handle the value inside a
/// RustBuffer, and AllocationSize must count exactly the bytes that Write writes.
/// </summary>
internal abstract class FfiConverter<CsType, FfiType> {
    public abstract CsType Lift(FfiType value);
    public abstract FfiType Lower(CsType value);
    public abstract CsType Read(BigEndianStream stream);
    public abstract int AllocationSize(CsType value);
    public abstract void Write(CsType value, BigEndianStream stream);
}

/// <summary>
/// For types that cross as a RustBuffer: Lift reads the whole buffer and frees it, Lower
/// allocates exactly AllocationSize bytes and writes into them.
/// </summary>
internal abstract class FfiConverterRustBuffer<CsType>: FfiConverter<CsType, RustBuffer> {
    public override CsType Lift(RustBuffer value) {
        try {
            var reader = value.AsStream();
            var result = Read(reader);
            if (reader.HasRemaining()) {
                throw new InternalException("junk remaining in buffer after lifting, something is very wrong!!");
            }
            return result;
        } finally {
            RustBuffer.Free(value);
        }
    }

    public override RustBuffer Lower(CsType value) {
        var buffer = RustBuffer.Alloc(AllocationSize(value));
        try {
            var writer = buffer.AsWriteableStream();
            Write(value, writer);
            buffer.len = Convert.ToUInt64(writer.Position);
            return buffer;
        } catch {
            RustBuffer.Free(buffer);
            throw;
        }
    }
}

/// <summary>
/// Runs a native call and turns its status into an exception: the call's own error through the
/// handler, a panic or an unknown code as InternalException.
/// </summary>
internal static class _UniffiHelpers {
    public delegate void RustCallAction(ref UniffiRustCallStatus status);
    public delegate U RustCallFunc<out U>(ref UniffiRustCallStatus status);

    public static U RustCallWithError<U, E>(CallStatusErrorHandler<E> errorHandler, RustCallFunc<U> callback)
        where E: Exception
    {
        var status = new UniffiRustCallStatus();
        var return_value = callback(ref status);
        if (status.IsSuccess()) {
            return return_value;
        } else if (status.IsError()) {
            throw errorHandler.Lift(status.error_buf);
        } else if (status.IsPanic()) {
            // The message, when there is one, is a plain UTF-8 string.
            if (status.error_buf.len > 0) {
                string message;
                unsafe {
                    message = System.Text.Encoding.UTF8.GetString((byte*)status.error_buf.data.ToPointer(), Convert.ToInt32(status.error_buf.len));
                }
                RustBuffer.Free(status.error_buf);
                throw new InternalException(message);
            }
            throw new InternalException("Rust panic");
        } else {
            throw new InternalException($"Unknown rust call status: {status.code}");
        }
    }

    public static void RustCallWithError<E>(CallStatusErrorHandler<E> errorHandler, RustCallAction callback)
        where E: Exception
    {
        RustCallWithError(errorHandler, (ref UniffiRustCallStatus status) => {
            callback(ref status);
            return 0;
        });
    }

    public static U RustCall<U>(RustCallFunc<U> callback) =>
        RustCallWithError(NullCallStatusErrorHandler.INSTANCE, callback);

    public static void RustCall(RustCallAction callback) =>
        RustCallWithError(NullCallStatusErrorHandler.INSTANCE, callback);
}

/// <summary>
/// For calls that declare no error: an error status there is a contract breach.
/// </summary>
internal class NullCallStatusErrorHandler: CallStatusErrorHandler<UniffiException> {
    public static NullCallStatusErrorHandler INSTANCE = new NullCallStatusErrorHandler();

    public UniffiException Lift(RustBuffer error_buf) {
        RustBuffer.Free(error_buf);
        return new UniffiException("library has returned an error not declared in UNIFFI interface file");
    }
}
