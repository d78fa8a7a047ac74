/*
 * Declares the entry points of the native matrix_sdk_ffi library that this namespace calls, along
 * with the struct layouts and callback delegate shapes passed across that boundary. Each of twelve
 * result kinds (eight integer widths, two float widths, RustBuffer and void) gets a poll, cancel,
 * complete and free function, all keyed by the same ulong future handle. RustBuffer helpers
 * allocate, wrap, grow and release byte buffers held by the native side, and every LibraryImport
 * call reports failure through a UniffiRustCallStatus passed by reference. The static constructor
 * checks the library's contract version before any member of _UniFFILib can be used, so a
 * mismatched native library fails at type initialization rather than partway through a call.
 */
namespace uniffi.matrix_sdk_common;

using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

static partial class _UniFFILib {
    /// <summary>
    /// In the UniFFI future protocol a handle is polled until ready, then its value is taken with
    /// the matching complete function, then it is released with free. poll takes callback as an
    /// unmanaged function pointer and callbackData as an opaque value that comes back as the data
    /// argument of that continuation, which has the UniffiRustFutureContinuationCallback shape
    /// declared further down. ExactSpelling stops the runtime from probing for suffixed entry-point
    /// names, and Cdecl must match the native export or the stack is misaligned on return.
    /// </summary>
    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_poll_u8", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_poll_u8(ulong handle, IntPtr callback, ulong callbackData);

    /// <summary>
    /// Cancel takes only the handle. In the UniFFI protocol it is cancel, not free, that requests
    /// that the pending future stop, so the handle still has to be released with the matching free
    /// function afterwards.
    /// </summary>
    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_cancel_u8", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_cancel_u8(ulong handle);

    /// <summary>
    /// Releases the future behind the handle. Call it once per handle, after complete or cancel. A
    /// handle used with any of the u8 functions after this point no longer refers to a live future.
    /// </summary>
    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_free_u8", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_free_u8(ulong handle);

    /// <summary>
    /// Same protocol as the u8 trio above, for futures whose result is a signed 8-bit value. The
    /// suffix in each entry-point name must match the one used for complete, so a handle created
    /// for i8 is polled, cancelled and freed only through these i8 functions.
    /// </summary>
    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_poll_i8", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_poll_i8(ulong handle, IntPtr callback, ulong callbackData);

    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_cancel_i8", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_cancel_i8(ulong handle);

    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_free_i8", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_free_i8(ulong handle);

    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_poll_u16", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_poll_u16(ulong handle, IntPtr callback, ulong callbackData);

    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_cancel_u16", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_cancel_u16(ulong handle);

    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_free_u16", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_free_u16(ulong handle);

    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_poll_i16", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_poll_i16(ulong handle, IntPtr callback, ulong callbackData);

    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_cancel_i16", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_cancel_i16(ulong handle);

    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_free_i16", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_free_i16(ulong handle);

    /// <summary>
    /// The u32 and i32 trios follow the same poll, cancel and free pattern, keyed by the same kind
    /// of ulong handle.
    /// </summary>
    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_poll_u32", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_poll_u32(ulong handle, IntPtr callback, ulong callbackData);

    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_cancel_u32", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_cancel_u32(ulong handle);

    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_free_u32", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_free_u32(ulong handle);

    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_poll_i32", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_poll_i32(ulong handle, IntPtr callback, ulong callbackData);

    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_cancel_i32", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_cancel_i32(ulong handle);

    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_free_i32", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_free_i32(ulong handle);

    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_poll_u64", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_poll_u64(ulong handle, IntPtr callback, ulong callbackData);

    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_cancel_u64", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_cancel_u64(ulong handle);

    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_free_u64", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_free_u64(ulong handle);

    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_poll_i64", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_poll_i64(ulong handle, IntPtr callback, ulong callbackData);

    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_cancel_i64", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_cancel_i64(ulong handle);

    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_free_i64", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_free_i64(ulong handle);

    /// <summary>
    /// Float results use the f32 and f64 entry points. The matching complete functions return float
    /// and double, which have the same 4 and 8 byte sizes as the native values.
    /// </summary>
    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_poll_f32", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_poll_f32(ulong handle, IntPtr callback, ulong callbackData);

    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_cancel_f32", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_cancel_f32(ulong handle);

    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_free_f32", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_free_f32(ulong handle);

    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_poll_f64", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_poll_f64(ulong handle, IntPtr callback, ulong callbackData);

    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_cancel_f64", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_cancel_f64(ulong handle);

    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_free_f64", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_free_f64(ulong handle);

    /// <summary>
    /// Used for futures whose result is a serialized RustBuffer rather than a primitive. After
    /// completion the caller owns the returned buffer and has to release it with
    /// ffi_matrix_sdk_common_rustbuffer_free.
    /// </summary>
    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_poll_rust_buffer", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_poll_rust_buffer(ulong handle, IntPtr callback, ulong callbackData);

    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_cancel_rust_buffer", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_cancel_rust_buffer(ulong handle);

    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_free_rust_buffer", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_free_rust_buffer(ulong handle);

    /// <summary>
    /// Used for futures that yield no value. Completion reports only success or failure through
    /// UniffiRustCallStatus.
    /// </summary>
    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_poll_void", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_poll_void(ulong handle, IntPtr callback, ulong callbackData);

    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_cancel_void", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_cancel_void(ulong handle);

    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_rust_future_free_void", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_matrix_sdk_common_rust_future_free_void(ulong handle);

    /// <summary>
    /// Takes no arguments and returns the contract version number that
    /// uniffiCheckContractApiVersion compares against 30. Because it is called from the static
    /// constructor, it must not depend on any other state of this class.
    /// </summary>
    [DllImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_common_uniffi_contract_version", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern uint ffi_matrix_sdk_common_uniffi_contract_version();
}

static partial class _UniFFILib {
    /// <summary>
    /// Asks the native side to allocate a buffer of size bytes. The resulting RustBuffer must later
    /// go back through ffi_matrix_sdk_common_rustbuffer_free exactly once. Errors are written into
    /// _uniffi_out_err rather than thrown.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial RustBuffer ffi_matrix_sdk_common_rustbuffer_alloc(ulong size, ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// Copies the bytes described by a ForeignBytes value into a new native-owned RustBuffer. The
    /// managed memory behind ForeignBytes only has to stay pinned for the duration of this call.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial RustBuffer ffi_matrix_sdk_common_rustbuffer_from_bytes(ForeignBytes bytes, ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// Hands a buffer back to the native allocator. Passing the same RustBuffer twice, or passing
    /// one after it has been consumed by another call, releases memory that is no longer owned.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void ffi_matrix_sdk_common_rustbuffer_free(RustBuffer buf, ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// Grows buf so it can hold additional more bytes. buf is passed by value and a RustBuffer is
    /// returned, so the returned value replaces the argument and the old one should not be used
    /// again.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial RustBuffer ffi_matrix_sdk_common_rustbuffer_reserve(RustBuffer buf, ulong additional, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Reads the finished u8 result of a polled future. The return type of each complete function
    /// matches its suffix: u8 gives byte, i8 gives sbyte, u16 gives ushort, up to i64 giving long.
    /// The value is meaningful only when the status written to _uniffi_out_err reports success.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial byte ffi_matrix_sdk_common_rust_future_complete_u8(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial sbyte ffi_matrix_sdk_common_rust_future_complete_i8(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial ushort ffi_matrix_sdk_common_rust_future_complete_u16(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial short ffi_matrix_sdk_common_rust_future_complete_i16(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial uint ffi_matrix_sdk_common_rust_future_complete_u32(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial int ffi_matrix_sdk_common_rust_future_complete_i32(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial ulong ffi_matrix_sdk_common_rust_future_complete_u64(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial long ffi_matrix_sdk_common_rust_future_complete_i64(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial float ffi_matrix_sdk_common_rust_future_complete_f32(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial double ffi_matrix_sdk_common_rust_future_complete_f64(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Returns ownership of the result buffer to the caller, who decodes it and then frees it with
    /// ffi_matrix_sdk_common_rustbuffer_free.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial RustBuffer ffi_matrix_sdk_common_rust_future_complete_rust_buffer(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Has no return value: the only output is the status, which the caller checks to detect an
    /// error or a cancellation.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void ffi_matrix_sdk_common_rust_future_complete_void(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
}

static partial class _UniFFILib {
    /// <summary>
    /// Sequential layout keeps handle at offset 0 and free immediately after it, in the order the
    /// native side reads them. Reordering the fields would break that interop.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureDroppedCallbackStruct {
        public ulong handle;
        /// <summary>
        /// Holds an unmanaged function pointer as a raw IntPtr, so nothing on the managed side
        /// keeps any delegate behind it alive. Whoever fills this field has to keep that delegate
        /// referenced for as long as native code might call it.
        /// </summary>
        public IntPtr free;
    }

    /// <summary>
    /// Cdecl delegates in this class can be turned into function pointers for native code. Any
    /// delegate instance converted that way must stay reachable until native code stops calling it,
    /// or the garbage collector may collect it and later calls would jump into freed memory.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureDroppedCallback(
        ulong handle
    );

    /// <summary>
    /// Takes an existing handle and returns a ulong. Under the name's clone semantics the result is
    /// a separate handle that has to be released on its own.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate ulong UniffiCallbackInterfaceClone(
        ulong handle
    );

    /// <summary>
    /// Releases the object behind a handle. It takes only the handle and returns nothing, so it
    /// cannot report failure.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceFree(
        ulong handle
    );


    /// <summary>
    /// Each UniffiForeignFutureResult struct places returnValue before callStatus. Both the field
    /// order and the field types have to match the native struct byte for byte, because it is
    /// passed by value to the complete delegate.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct  UniffiForeignFutureResultU8 {
        public byte returnValue;
        /// <summary>
        /// Carries the success or error information for the call. When it reports an error,
        /// returnValue is not a meaningful result.
        /// </summary>
        public UniffiRustCallStatus callStatus;
    }

    /// <summary>
    /// Invoked with the callbackData that was supplied when the foreign future started, so the
    /// receiver can identify which pending operation the result belongs to.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteU8(
        ulong callbackData,
        UniffiForeignFutureResultU8 result
    );


    [StructLayout(LayoutKind.Sequential)]
    public struct  UniffiForeignFutureResultI8 {
        public sbyte returnValue;
        public UniffiRustCallStatus callStatus;
    }

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteI8(
        ulong callbackData,
        UniffiForeignFutureResultI8 result
    );


    [StructLayout(LayoutKind.Sequential)]
    public struct  UniffiForeignFutureResultU16 {
        public ushort returnValue;
        public UniffiRustCallStatus callStatus;
    }

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteU16(
        ulong callbackData,
        UniffiForeignFutureResultU16 result
    );


    [StructLayout(LayoutKind.Sequential)]
    public struct  UniffiForeignFutureResultI16 {
        public short returnValue;
        public UniffiRustCallStatus callStatus;
    }

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteI16(
        ulong callbackData,
        UniffiForeignFutureResultI16 result
    );


    [StructLayout(LayoutKind.Sequential)]
    public struct  UniffiForeignFutureResultU32 {
        public uint returnValue;
        public UniffiRustCallStatus callStatus;
    }

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteU32(
        ulong callbackData,
        UniffiForeignFutureResultU32 result
    );


    [StructLayout(LayoutKind.Sequential)]
    public struct  UniffiForeignFutureResultI32 {
        public int returnValue;
        public UniffiRustCallStatus callStatus;
    }

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteI32(
        ulong callbackData,
        UniffiForeignFutureResultI32 result
    );


    [StructLayout(LayoutKind.Sequential)]
    public struct  UniffiForeignFutureResultU64 {
        public ulong returnValue;
        public UniffiRustCallStatus callStatus;
    }

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteU64(
        ulong callbackData,
        UniffiForeignFutureResultU64 result
    );


    [StructLayout(LayoutKind.Sequential)]
    public struct  UniffiForeignFutureResultI64 {
        public long returnValue;
        public UniffiRustCallStatus callStatus;
    }

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteI64(
        ulong callbackData,
        UniffiForeignFutureResultI64 result
    );


    [StructLayout(LayoutKind.Sequential)]
    public struct  UniffiForeignFutureResultF32 {
        public float returnValue;
        public UniffiRustCallStatus callStatus;
    }

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteF32(
        ulong callbackData,
        UniffiForeignFutureResultF32 result
    );


    [StructLayout(LayoutKind.Sequential)]
    public struct  UniffiForeignFutureResultF64 {
        public double returnValue;
        public UniffiRustCallStatus callStatus;
    }

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteF64(
        ulong callbackData,
        UniffiForeignFutureResultF64 result
    );


    /// <summary>
    /// The RustBuffer inside this result is owned by whoever receives it, so a completion handler
    /// that reads it also takes on the duty to free it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct  UniffiForeignFutureResultRustBuffer {
        public RustBuffer returnValue;
        public UniffiRustCallStatus callStatus;
    }

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteRustBuffer(
        ulong callbackData,
        UniffiForeignFutureResultRustBuffer result
    );



    /// <summary>
    /// A void result has no returnValue field, only the status, so its layout differs from the
    /// other result structs.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct  UniffiForeignFutureResultVoid {
        public UniffiRustCallStatus callStatus;
    }

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteVoid(
        ulong callbackData,
        UniffiForeignFutureResultVoid result
    );

    /// <summary>
    /// Shape of the continuation passed as an IntPtr to the poll functions. data echoes the
    /// callbackData given to poll, and pollResult is a signed byte that tells the receiver whether
    /// the future can now be completed or must be polled again.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiRustFutureContinuationCallback(
        ulong data,
        sbyte pollResult
    );
}

static partial class _UniFFILib {
    /// <summary>
    /// C# runs this static constructor once, before the first use of any static member of
    /// _UniFFILib. If it throws, the runtime wraps the exception in a TypeInitializationException,
    /// and every later access to the class throws again for the rest of the process.
    /// </summary>
    static _UniFFILib() {
        // Runs first, so a library with the wrong contract version is rejected before anything
        // else here depends on its layout.
        uniffiCheckContractApiVersion();
        // Runs only after the version check has passed.
        uniffiCheckApiChecksums();
    }
}

static partial class _UniFFILib {
    // Contract version is incremented to address backward-incompatible changes.
    // If the version doesn't match, fail before calling any other exported functions.
    static void uniffiCheckContractApiVersion() {
        // For example, if the native library returns 29, the check below throws with the message
        // "expected version `30`, library returned `29`", and because the throw happens inside the
        // static constructor it surfaces as a TypeInitializationException.
        var scaffolding_contract_version = ffi_matrix_sdk_common_uniffi_contract_version();
        // Only an exact match passes. A newer version is rejected just like an older one, because
        // any change in the contract can change struct layouts or function signatures.
        if (30 != scaffolding_contract_version) {
            // The exception type names the contract mismatch, and the message includes both the
            // expected and the received version.
            throw new UniffiContractVersionException($"uniffi.matrix_sdk_common: uniffi bindings expected version `30`, library returned `{scaffolding_contract_version}`");
        }
    }
}

static partial class _UniFFILib {
    static void uniffiCheckApiChecksums() {

    }
}
