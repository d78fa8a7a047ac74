/*
 * Declares the raw native entry points and callback shapes that bindings in this namespace use to
 * call the native library matrix_sdk_ffi. For each kind of return value (integers, floats,
 * RustBuffer, void), the native side exposes poll, cancel, complete and free functions keyed by a
 * ulong future handle. It also exposes helpers that allocate and release native buffers. The
 * static constructor runs before any member is first used and checks the library's contract
 * version, so a mismatched library fails at first use. The nested delegates and structs describe
 * the other direction: native code calling into managed code, and managed code handing back
 * results of futures it runs.
 */
namespace uniffi.matrix_sdk_base;

using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

internal static partial class _UniFFILib
{
    /// <summary>
    /// Asks the native future behind handle to make progress without blocking. The native side
    /// later calls the function pointer in callback and passes callbackData back unchanged; the
    /// value itself is fetched separately with complete_u8. A delegate turned into this IntPtr must
    /// stay referenced from managed code until it has been called, or the garbage collector can
    /// reclaim it while native code still holds the pointer.
    /// </summary>
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_poll_u8", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_poll_u8(
    ulong handle,
    IntPtr callback,
    ulong callbackData
    );
    /// <summary>
    /// Cancel and free are separate entry points, so a cancelled handle is still released through
    /// free_u8 like any other.
    /// </summary>
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_cancel_u8", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_cancel_u8(
    ulong handle
    );
    /// <summary>
    /// Releases the native future behind handle. Each handle is freed once, after its result has
    /// been taken or it has been cancelled, and must not be passed to poll, complete or cancel
    /// afterwards.
    /// </summary>
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_free_u8", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_free_u8(
    ulong handle
    );
    /// <summary>
    /// The same trio repeats for each return kind. The suffix names the native type, and the
    /// complete_* declarations below show its C# counterpart: u8 is byte, i8 sbyte, u16 ushort, i16
    /// short, u32 uint, i32 int, u64 ulong, i64 long, f32 float, f64 double. A future producing an
    /// i32, for example, is driven through the _i32 functions.
    /// </summary>
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_poll_i8", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_poll_i8(
    ulong handle,
    IntPtr callback,
    ulong callbackData
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_cancel_i8", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_cancel_i8(
    ulong handle
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_free_i8", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_free_i8(
    ulong handle
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_poll_u16", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_poll_u16(
    ulong handle,
    IntPtr callback,
    ulong callbackData
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_cancel_u16", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_cancel_u16(
    ulong handle
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_free_u16", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_free_u16(
    ulong handle
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_poll_i16", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_poll_i16(
    ulong handle,
    IntPtr callback,
    ulong callbackData
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_cancel_i16", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_cancel_i16(
    ulong handle
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_free_i16", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_free_i16(
    ulong handle
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_poll_u32", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_poll_u32(
    ulong handle,
    IntPtr callback,
    ulong callbackData
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_cancel_u32", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_cancel_u32(
    ulong handle
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_free_u32", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_free_u32(
    ulong handle
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_poll_i32", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_poll_i32(
    ulong handle,
    IntPtr callback,
    ulong callbackData
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_cancel_i32", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_cancel_i32(
    ulong handle
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_free_i32", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_free_i32(
    ulong handle
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_poll_u64", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_poll_u64(
    ulong handle,
    IntPtr callback,
    ulong callbackData
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_cancel_u64", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_cancel_u64(
    ulong handle
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_free_u64", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_free_u64(
    ulong handle
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_poll_i64", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_poll_i64(
    ulong handle,
    IntPtr callback,
    ulong callbackData
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_cancel_i64", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_cancel_i64(
    ulong handle
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_free_i64", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_free_i64(
    ulong handle
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_poll_f32", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_poll_f32(
    ulong handle,
    IntPtr callback,
    ulong callbackData
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_cancel_f32", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_cancel_f32(
    ulong handle
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_free_f32", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_free_f32(
    ulong handle
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_poll_f64", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_poll_f64(
    ulong handle,
    IntPtr callback,
    ulong callbackData
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_cancel_f64", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_cancel_f64(
    ulong handle
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_free_f64", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_free_f64(
    ulong handle
    );
    /// <summary>
    /// Variant for futures whose value travels as serialized bytes in a RustBuffer rather than as a
    /// single primitive; its value comes from complete_rust_buffer.
    /// </summary>
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_poll_rust_buffer", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_poll_rust_buffer(
    ulong handle,
    IntPtr callback,
    ulong callbackData
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_cancel_rust_buffer", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_cancel_rust_buffer(
    ulong handle
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_free_rust_buffer", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_free_rust_buffer(
    ulong handle
    );
    /// <summary>
    /// Variant for futures with no return value; completing one only reports success or failure
    /// through the call status.
    /// </summary>
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_poll_void", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_poll_void(
    ulong handle,
    IntPtr callback,
    ulong callbackData
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_cancel_void", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_cancel_void(
    ulong handle
    );
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_rust_future_free_void", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern void ffi_matrix_sdk_base_rust_future_free_void(
    ulong handle
    );
    /// <summary>
    /// Read once, by uniffiCheckContractApiVersion. It takes no status argument, so its only output
    /// is the returned number.
    /// </summary>
    [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ffi_matrix_sdk_base_uniffi_contract_version", ExactSpelling = true)]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static extern uint ffi_matrix_sdk_base_uniffi_contract_version(
    );

    /// <summary>
    /// Buffers from these rustbuffer_* functions live in native memory, and managed code does not
    /// reclaim them. Each buffer must end in one rustbuffer_free call or be handed to native code
    /// that takes it over.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_base_rustbuffer_alloc")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer ffi_matrix_sdk_base_rustbuffer_alloc(
    ulong size,
    ref UniffiRustCallStatus _uniffi_out_err
    );
    /// <summary>
    /// Builds a native buffer from the managed bytes described by ForeignBytes; the result is
    /// native-owned like one from rustbuffer_alloc.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_base_rustbuffer_from_bytes")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer ffi_matrix_sdk_base_rustbuffer_from_bytes(
    ForeignBytes bytes,
    ref UniffiRustCallStatus _uniffi_out_err
    );
    /// <summary>
    /// buf is passed by value, so the caller's copy still holds the old pointer after this call and
    /// must not be used or freed again.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_base_rustbuffer_free")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_base_rustbuffer_free(
    RustBuffer buf,
    ref UniffiRustCallStatus _uniffi_out_err
    );
    /// <summary>
    /// The returned buffer replaces buf, because growing the buffer may move its data. The old
    /// struct must not be used after the call.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_base_rustbuffer_reserve")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer ffi_matrix_sdk_base_rustbuffer_reserve(
    RustBuffer buf,
    ulong additional,
    ref UniffiRustCallStatus _uniffi_out_err
    );
    /// <summary>
    /// Takes the value of a future after poll has reported it ready. The native side writes into
    /// _uniffi_out_err whether the future succeeded, failed or panicked. The returned byte is
    /// meaningful only when that status is success, and callers check it after every such call,
    /// because these functions report problems through the status instead of throwing.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_base_rust_future_complete_u8")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial byte ffi_matrix_sdk_base_rust_future_complete_u8(
    ulong handle,
    ref UniffiRustCallStatus _uniffi_out_err
    );
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_base_rust_future_complete_i8")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial sbyte ffi_matrix_sdk_base_rust_future_complete_i8(
    ulong handle,
    ref UniffiRustCallStatus _uniffi_out_err
    );
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_base_rust_future_complete_u16")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ushort ffi_matrix_sdk_base_rust_future_complete_u16(
    ulong handle,
    ref UniffiRustCallStatus _uniffi_out_err
    );
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_base_rust_future_complete_i16")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial short ffi_matrix_sdk_base_rust_future_complete_i16(
    ulong handle,
    ref UniffiRustCallStatus _uniffi_out_err
    );
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_base_rust_future_complete_u32")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial uint ffi_matrix_sdk_base_rust_future_complete_u32(
    ulong handle,
    ref UniffiRustCallStatus _uniffi_out_err
    );
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_base_rust_future_complete_i32")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial int ffi_matrix_sdk_base_rust_future_complete_i32(
    ulong handle,
    ref UniffiRustCallStatus _uniffi_out_err
    );
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_base_rust_future_complete_u64")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong ffi_matrix_sdk_base_rust_future_complete_u64(
    ulong handle,
    ref UniffiRustCallStatus _uniffi_out_err
    );
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_base_rust_future_complete_i64")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial long ffi_matrix_sdk_base_rust_future_complete_i64(
    ulong handle,
    ref UniffiRustCallStatus _uniffi_out_err
    );
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_base_rust_future_complete_f32")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial float ffi_matrix_sdk_base_rust_future_complete_f32(
    ulong handle,
    ref UniffiRustCallStatus _uniffi_out_err
    );
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_base_rust_future_complete_f64")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial double ffi_matrix_sdk_base_rust_future_complete_f64(
    ulong handle,
    ref UniffiRustCallStatus _uniffi_out_err
    );
    /// <summary>
    /// The value arrives as a native-owned RustBuffer that the caller reads and then releases with
    /// rustbuffer_free.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_base_rust_future_complete_rust_buffer")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer ffi_matrix_sdk_base_rust_future_complete_rust_buffer(
    ulong handle,
    ref UniffiRustCallStatus _uniffi_out_err
    );
    /// <summary>
    /// Nothing is returned, so the outcome, including any error raised by the native future, is
    /// visible only through _uniffi_out_err.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_base_rust_future_complete_void")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_base_rust_future_complete_void(
    ulong handle,
    ref UniffiRustCallStatus _uniffi_out_err
    );
    /// <summary>
    /// Runs once, before the first use of any member of _UniFFILib, including the extern methods.
    /// If it throws, the runtime wraps the exception in TypeInitializationException and every later
    /// use of the class fails the same way. Calls made from inside this constructor do not run it
    /// again.
    /// </summary>
    static _UniFFILib() {
        _UniFFILib.uniffiCheckContractApiVersion();
        _UniFFILib.uniffiCheckApiChecksums();
    }

    /// <summary>
    /// Compares the library's reported contract version with the one these declarations were
    /// written for.
    /// </summary>
    private static void uniffiCheckContractApiVersion() {
        
        var scaffolding_contract_version = _UniFFILib.ffi_matrix_sdk_base_uniffi_contract_version();
        // The library must report exactly 30. A library returning 31, for example, makes this
        // throw with both numbers in the message, so no call with possibly mismatched signatures
        // or struct layouts is made.
        if (30U != scaffolding_contract_version) {
            throw new UniffiContractVersionException($"uniffi.matrix_sdk_base: uniffi bindings expected version `30`, library returned `{scaffolding_contract_version}`");
        }
    }

    private static void uniffiCheckApiChecksums() {
        
    }
    /// <summary>
    /// Signature native code calls when a polled future may make progress. data is the callbackData
    /// given to poll, which lets managed code find the waiting operation to resume. pollResult says
    /// whether to call complete now or poll again.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiRustFutureContinuationCallback(
    ulong data,
    sbyte pollResult
    );
    /// <summary>
    /// Native code calls this to duplicate a managed callback object it holds. It passes one handle
    /// and receives a new one, and each handle is later released separately through
    /// UniffiCallbackInterfaceFree.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate ulong UniffiCallbackInterfaceClone(
    ulong handle
    );
    /// <summary>
    /// Releases one handle given to native code or produced by the clone callback; each handle is
    /// released once.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceFree(
    ulong handle
    );
    /// <summary>
    /// Result that managed code delivers when it finishes a future the native side is awaiting.
    /// These structs use the default sequential layout, so field order must match the native
    /// struct; swapping returnValue and callStatus would make native code read the wrong bytes.
    /// </summary>
    public struct UniffiForeignFutureResultF32 {
        public float returnValue;
        public UniffiRustCallStatus callStatus;
        
    }
    /// <summary>
    /// Called once per foreign future to deliver its result. callbackData is passed back unchanged,
    /// so native code can match the result to the call it started.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteF32(
    ulong callbackData,
    UniffiForeignFutureResultF32 result
    );
    
    public struct UniffiForeignFutureResultF64 {
        public double returnValue;
        public UniffiRustCallStatus callStatus;
        
    }
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteF64(
    ulong callbackData,
    UniffiForeignFutureResultF64 result
    );
    
    public struct UniffiForeignFutureResultI16 {
        public short returnValue;
        public UniffiRustCallStatus callStatus;
        
    }
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteI16(
    ulong callbackData,
    UniffiForeignFutureResultI16 result
    );
    
    public struct UniffiForeignFutureResultI32 {
        public int returnValue;
        public UniffiRustCallStatus callStatus;
        
    }
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteI32(
    ulong callbackData,
    UniffiForeignFutureResultI32 result
    );
    
    public struct UniffiForeignFutureResultI64 {
        public long returnValue;
        public UniffiRustCallStatus callStatus;
        
    }
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteI64(
    ulong callbackData,
    UniffiForeignFutureResultI64 result
    );
    
    public struct UniffiForeignFutureResultI8 {
        public sbyte returnValue;
        public UniffiRustCallStatus callStatus;
        
    }
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteI8(
    ulong callbackData,
    UniffiForeignFutureResultI8 result
    );
    
    /// <summary>
    /// The RustBuffer in returnValue goes to native code along with the status, so managed code
    /// does not free it after completing.
    /// </summary>
    public struct UniffiForeignFutureResultRustBuffer {
        public RustBuffer returnValue;
        public UniffiRustCallStatus callStatus;
        
    }
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteRustBuffer(
    ulong callbackData,
    UniffiForeignFutureResultRustBuffer result
    );
    
    public struct UniffiForeignFutureResultU16 {
        public ushort returnValue;
        public UniffiRustCallStatus callStatus;
        
    }
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteU16(
    ulong callbackData,
    UniffiForeignFutureResultU16 result
    );
    
    public struct UniffiForeignFutureResultU32 {
        public uint returnValue;
        public UniffiRustCallStatus callStatus;
        
    }
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteU32(
    ulong callbackData,
    UniffiForeignFutureResultU32 result
    );
    
    public struct UniffiForeignFutureResultU64 {
        public ulong returnValue;
        public UniffiRustCallStatus callStatus;
        
    }
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteU64(
    ulong callbackData,
    UniffiForeignFutureResultU64 result
    );
    
    public struct UniffiForeignFutureResultU8 {
        public byte returnValue;
        public UniffiRustCallStatus callStatus;
        
    }
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteU8(
    ulong callbackData,
    UniffiForeignFutureResultU8 result
    );
    
    /// <summary>
    /// Void futures carry only the status: on failure native code reads the error from callStatus,
    /// and on success there is nothing else to read.
    /// </summary>
    public struct UniffiForeignFutureResultVoid {
        public UniffiRustCallStatus callStatus;
        
    }
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteVoid(
    ulong callbackData,
    UniffiForeignFutureResultVoid result
    );
    /// <summary>
    /// Called with the handle from UniffiForeignFutureDroppedCallbackStruct when native code drops
    /// a future it was awaiting. Managed code can then stop or forget the operation tied to that
    /// handle.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureDroppedCallback(
    ulong handle
    );
    
    /// <summary>
    /// Returned by managed code when it starts work for native code. handle names the managed
    /// operation, and free holds an unmanaged function pointer, such as one made from a
    /// UniffiForeignFutureDroppedCallback delegate, that native code calls with handle. The
    /// delegate behind free must stay referenced for as long as native code can call it.
    /// </summary>
    public struct UniffiForeignFutureDroppedCallbackStruct {
        public ulong handle;
        public IntPtr free;
    }
}
