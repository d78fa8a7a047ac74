/*
 * Declares the native entry points of the matrix_sdk_ffi library, along with the C-layout structs
 * and cdecl delegates used to pass values across that boundary. Object handles and future handles
 * travel as ulong, and variable-length data travels as RustBuffer. The longer-form imports take a
 * UniffiRustCallStatus by reference, and the native side writes its outcome there. Asynchronous
 * native results are reached through per-type families of poll, cancel, free and complete
 * functions that all take the same ulong future handle. The static constructor checks the
 * library's contract version and then one API checksum, so a mismatched library stops the class
 * from initialising before any other import is reached.
 */
namespace uniffi.matrix_sdk;

using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

// This is an implementation detail which will be called internally by the public API.
static internal partial class _UniFFILib {
    /// <summary>
    /// Every LibraryImport in this class binds to matrix_sdk_ffi with the C calling convention,
    /// which matches how the exported functions are called. The methods are partial because
    /// LibraryImport supplies their bodies. Poll takes a native-callable function pointer as nint
    /// plus a ulong callbackData value. It returns nothing and has no status argument, so the call
    /// itself hands no result or error back to the caller.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_poll_u8")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_poll_u8(ulong handle, nint callback, ulong callbackData);
    /// <summary>
    /// Cancel and free take only the future handle and no status struct, so these signatures give
    /// native code no way to report a failure back to managed code.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_cancel_u8")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_cancel_u8(ulong handle);
    /// <summary>
    /// The u8 triplet is one of twelve poll/cancel/free groups: u8, i8, u16, i16, u32, i32, u64,
    /// i64, f32, f64, rust_buffer and void. They differ only in the type returned by the matching
    /// complete function further down.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_free_u8")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_free_u8(ulong handle);
    /// <summary>
    /// Signed and unsigned eight-bit futures get separate families because their results map to
    /// different C# types: complete_i8 returns sbyte, while complete_u8 returns byte.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_poll_i8")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_poll_i8(ulong handle, nint callback, ulong callbackData);
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_cancel_i8")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_cancel_i8(ulong handle);
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_free_i8")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_free_i8(ulong handle);
    /// <summary>
    /// The 16-bit pair maps to ushort and short in the complete functions, following the same u/i
    /// naming as the other integer widths.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_poll_u16")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_poll_u16(ulong handle, nint callback, ulong callbackData);
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_cancel_u16")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_cancel_u16(ulong handle);
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_free_u16")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_free_u16(ulong handle);
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_poll_i16")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_poll_i16(ulong handle, nint callback, ulong callbackData);
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_cancel_i16")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_cancel_i16(ulong handle);
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_free_i16")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_free_i16(ulong handle);
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_poll_u32")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_poll_u32(ulong handle, nint callback, ulong callbackData);
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_cancel_u32")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_cancel_u32(ulong handle);
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_free_u32")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_free_u32(ulong handle);
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_poll_i32")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_poll_i32(ulong handle, nint callback, ulong callbackData);
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_cancel_i32")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_cancel_i32(ulong handle);
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_free_i32")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_free_i32(ulong handle);
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_poll_u64")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_poll_u64(ulong handle, nint callback, ulong callbackData);
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_cancel_u64")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_cancel_u64(ulong handle);
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_free_u64")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_free_u64(ulong handle);
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_poll_i64")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_poll_i64(ulong handle, nint callback, ulong callbackData);
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_cancel_i64")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_cancel_i64(ulong handle);
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_free_i64")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_free_i64(ulong handle);
    /// <summary>
    /// The f32 and f64 families map to float and double in their complete functions, so floating
    /// results are never read through an integer family.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_poll_f32")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_poll_f32(ulong handle, nint callback, ulong callbackData);
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_cancel_f32")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_cancel_f32(ulong handle);
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_free_f32")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_free_f32(ulong handle);
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_poll_f64")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_poll_f64(ulong handle, nint callback, ulong callbackData);
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_cancel_f64")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_cancel_f64(ulong handle);
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_free_f64")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_free_f64(ulong handle);
    /// <summary>
    /// For rust_buffer futures, the eventual result is a RustBuffer struct rather than a scalar, so
    /// the caller must decode its contents.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_poll_rust_buffer")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_poll_rust_buffer(ulong handle, nint callback, ulong callbackData);
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_cancel_rust_buffer")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_cancel_rust_buffer(ulong handle);
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_free_rust_buffer")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_free_rust_buffer(ulong handle);
    /// <summary>
    /// Void futures still have poll, cancel and free entry points, even though their complete
    /// function yields no value.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_poll_void")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_poll_void(ulong handle, nint callback, ulong callbackData);
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_cancel_void")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_cancel_void(ulong handle);
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_rust_future_free_void")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_free_void(ulong handle);
    /// <summary>
    /// Returns a ushort checksum from the native side for the login_url method.
    /// uniffiCheckApiChecksums compares it with the value written in that method.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "uniffi_matrix_sdk_checksum_method_oauthauthorizationdata_login_url")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ushort uniffi_matrix_sdk_checksum_method_oauthauthorizationdata_login_url();

    /// <summary>
    /// Returns the native contract version as a uint. uniffiCheckContractApiVersion accepts only
    /// 30.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_uniffi_contract_version")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial uint ffi_matrix_sdk_uniffi_contract_version();

    /// <summary>
    /// Takes an existing object handle and returns a ulong handle of its own. Errors are written
    /// into _uniffi_out_err rather than raised as exceptions, so the caller has to inspect that
    /// status after the call returns.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_fn_clone_oauthauthorizationdata")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_fn_clone_oauthauthorizationdata(
        ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    /// <summary>
    /// Takes the object handle to release. Like the other imports that take a status, it reports
    /// problems only through the struct passed by reference.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_fn_free_oauthauthorizationdata")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_fn_free_oauthauthorizationdata(
        ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    /// <summary>
    /// Takes the object handle, named ptr here, and returns its result as a RustBuffer rather than
    /// a C# string, so the caller must read the bytes itself and check the status first.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_fn_method_oauthauthorizationdata_login_url")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_fn_method_oauthauthorizationdata_login_url(
        ulong ptr,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    /// <summary>
    /// Requests a native buffer with room for size bytes. Because size is unsigned, a negative
    /// length cannot be expressed, and a failure comes back through the status rather than as an
    /// exception.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_rustbuffer_alloc")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer ffi_matrix_sdk_rustbuffer_alloc(
        ulong size,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    /// <summary>
    /// Builds a RustBuffer from a ForeignBytes value passed by value. The returned RustBuffer, not
    /// the ForeignBytes, is the type that the other rustbuffer functions accept.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_rustbuffer_from_bytes")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer ffi_matrix_sdk_rustbuffer_from_bytes(
        ForeignBytes bytes,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    /// <summary>
    /// Takes the RustBuffer struct by value, so this call cannot alter the caller's own copy of the
    /// struct fields.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_rustbuffer_free")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rustbuffer_free(
        RustBuffer buf,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    /// <summary>
    /// Because buf is passed by value, any change made on the native side can reach the caller only
    /// through the returned RustBuffer. The caller therefore has to replace its old struct with the
    /// result rather than keep using the one it passed in.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_rustbuffer_reserve")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer ffi_matrix_sdk_rustbuffer_reserve(
        RustBuffer buf,
        ulong additional,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    /// <summary>
    /// Each complete function reads a future's outcome. The value arrives as the return value and
    /// any error arrives in _uniffi_out_err, so the status has to be checked before the returned
    /// value is used.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_rust_future_complete_u8")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial byte ffi_matrix_sdk_rust_future_complete_u8(
        ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    /// <summary>
    /// complete_i8 returns sbyte, so a native result of -1 arrives as -1. The same bit pattern read
    /// as a byte would be 255, which is why the signed and unsigned families are kept apart.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_rust_future_complete_i8")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial sbyte ffi_matrix_sdk_rust_future_complete_i8(
        ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_rust_future_complete_u16")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ushort ffi_matrix_sdk_rust_future_complete_u16(
        ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_rust_future_complete_i16")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial short ffi_matrix_sdk_rust_future_complete_i16(
        ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_rust_future_complete_u32")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial uint ffi_matrix_sdk_rust_future_complete_u32(
        ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_rust_future_complete_i32")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial int ffi_matrix_sdk_rust_future_complete_i32(
        ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    /// <summary>
    /// The 64-bit results are ulong and long. A value at or above 2^63, such as
    /// 9223372036854775808, fits only in the ulong returned here and would not fit in the i64
    /// family's long.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_rust_future_complete_u64")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong ffi_matrix_sdk_rust_future_complete_u64(
        ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_rust_future_complete_i64")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial long ffi_matrix_sdk_rust_future_complete_i64(
        ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_rust_future_complete_f32")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial float ffi_matrix_sdk_rust_future_complete_f32(
        ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_rust_future_complete_f64")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial double ffi_matrix_sdk_rust_future_complete_f64(
        ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    /// <summary>
    /// The rust_buffer variant returns the RustBuffer struct itself, so reading its contents is
    /// left to the caller once the status shows success.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_rust_future_complete_rust_buffer")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer ffi_matrix_sdk_rust_future_complete_rust_buffer(
        ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );
    /// <summary>
    /// complete_void returns nothing, so the status struct is the only thing it delivers back to
    /// the caller.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_rust_future_complete_void")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_rust_future_complete_void(
        ulong handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );

    /// <summary>
    /// Runs once, on the first use of any static member of _UniFFILib, including each of these
    /// imports. If either check throws, the runtime wraps the exception in a
    /// TypeInitializationException, and every later access to the class fails the same way. As a
    /// result, no other import is reached against a library that failed the checks.
    /// </summary>
    static _UniFFILib() {
        
        // The contract version is checked first, so a library built to a different contract fails
        // with the version message before any checksum is read.
        uniffiCheckContractApiVersion();
        
        // Runs only after the version check has passed, because a thrown exception ends the
        // constructor at that point.
        uniffiCheckApiChecksums();
        
    }

    /// <summary>
    /// Compares the native contract version with the one value these bindings accept. For example,
    /// a library that returns 29 or 31 raises UniffiContractVersionException, and its message names
    /// both the expected and the returned number.
    /// </summary>
    private static void uniffiCheckContractApiVersion()
    {
        var scaffolding_contract_version = ffi_matrix_sdk_uniffi_contract_version();
        if (30 != scaffolding_contract_version) {
            throw new UniffiContractVersionException(
                $"uniffi.matrix_sdk: uniffi bindings expected version `30`, library returned `{scaffolding_contract_version}`"
            );
        }
    }

    /// <summary>
    /// Checks the single method checksum declared in this class. Any returned value other than 7277
    /// makes this throw UniffiContractChecksumException, naming the entry point and both values.
    /// </summary>
    private static void uniffiCheckApiChecksums() {
        
        var checksum = uniffi_matrix_sdk_checksum_method_oauthauthorizationdata_login_url();
        if (checksum != 7277) {
            throw new UniffiContractChecksumException(
                $"uniffi.matrix_sdk: uniffi bindings expected function `uniffi_matrix_sdk_checksum_method_oauthauthorizationdata_login_url` checksum `7277`, library returned `{checksum}`"
            );
        }
    }

        /// <summary>
        /// Delegates marked UnmanagedFunctionPointer with Cdecl can be turned into native function
        /// pointers. The delegate object must stay referenced for as long as native code may call
        /// through that pointer, or the garbage collector can reclaim it. This one takes a ulong
        /// handle and returns a ulong handle.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate ulong UniffiCallbackInterfaceClone(
            ulong handle
        );

        /// <summary>
        /// The free counterpart takes the handle and returns nothing, so it has no way to report a
        /// failure.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiCallbackInterfaceFree(
            ulong handle
        );

        /// <summary>
        /// Sequential layout keeps returnValue before callStatus in memory, in declaration order.
        /// Reordering the fields would change the offsets native code reads, so each result struct
        /// below keeps this order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct UniffiForeignFutureResultU8
        {
            /// <summary>
            /// byte for the unsigned eight-bit result, the same type returned by
            /// ffi_matrix_sdk_rust_future_complete_u8.
            /// </summary>
            public byte returnValue;
            /// <summary>
            /// Embedded by value, not by reference, so the status travels inside the result struct
            /// itself.
            /// </summary>
            public UniffiRustCallStatus callStatus;
        }

        /// <summary>
        /// Receives a ulong callbackData value and the U8 result struct by value. Each numeric
        /// family below repeats this pairing of a result struct and a completion delegate, changing
        /// only the returnValue type.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteU8(
            ulong callbackData,
            UniffiForeignFutureResultU8 result
        );

        [StructLayout(LayoutKind.Sequential)]
        public struct UniffiForeignFutureResultI8
        {
            public sbyte returnValue;
            public UniffiRustCallStatus callStatus;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteI8(
            ulong callbackData,
            UniffiForeignFutureResultI8 result
        );

        [StructLayout(LayoutKind.Sequential)]
        public struct UniffiForeignFutureResultU16
        {
            public ushort returnValue;
            public UniffiRustCallStatus callStatus;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteU16(
            ulong callbackData,
            UniffiForeignFutureResultU16 result
        );

        [StructLayout(LayoutKind.Sequential)]
        public struct UniffiForeignFutureResultI16
        {
            public short returnValue;
            public UniffiRustCallStatus callStatus;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteI16(
            ulong callbackData,
            UniffiForeignFutureResultI16 result
        );

        [StructLayout(LayoutKind.Sequential)]
        public struct UniffiForeignFutureResultU32
        {
            public uint returnValue;
            public UniffiRustCallStatus callStatus;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteU32(
            ulong callbackData,
            UniffiForeignFutureResultU32 result
        );

        [StructLayout(LayoutKind.Sequential)]
        public struct UniffiForeignFutureResultI32
        {
            public int returnValue;
            public UniffiRustCallStatus callStatus;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteI32(
            ulong callbackData,
            UniffiForeignFutureResultI32 result
        );

        [StructLayout(LayoutKind.Sequential)]
        public struct UniffiForeignFutureResultU64
        {
            public ulong returnValue;
            public UniffiRustCallStatus callStatus;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteU64(
            ulong callbackData,
            UniffiForeignFutureResultU64 result
        );

        [StructLayout(LayoutKind.Sequential)]
        public struct UniffiForeignFutureResultI64
        {
            public long returnValue;
            public UniffiRustCallStatus callStatus;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteI64(
            ulong callbackData,
            UniffiForeignFutureResultI64 result
        );

        [StructLayout(LayoutKind.Sequential)]
        public struct UniffiForeignFutureResultF32
        {
            public float returnValue;
            public UniffiRustCallStatus callStatus;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteF32(
            ulong callbackData,
            UniffiForeignFutureResultF32 result
        );

        [StructLayout(LayoutKind.Sequential)]
        public struct UniffiForeignFutureResultF64
        {
            public double returnValue;
            public UniffiRustCallStatus callStatus;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteF64(
            ulong callbackData,
            UniffiForeignFutureResultF64 result
        );

        /// <summary>
        /// In the RustBuffer variant, the buffer struct itself is embedded as returnValue, so the
        /// callback's receiver must read or release that buffer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct UniffiForeignFutureResultRustBuffer
        {
            public RustBuffer returnValue;
            public UniffiRustCallStatus callStatus;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteRustBuffer(
            ulong callbackData,
            UniffiForeignFutureResultRustBuffer result
        );

        /// <summary>
        /// The void variant carries no value, only the outcome status.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct UniffiForeignFutureResultVoid
        {
            /// <summary>
            /// With no returnValue field, callStatus is the struct's first and only member, so its
            /// layout differs from the other result structs.
            /// </summary>
            public UniffiRustCallStatus callStatus;
        }

        /// <summary>
        /// Receives the void result struct, so the completion delivers only a status alongside the
        /// callbackData value.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteVoid(
            ulong callbackData,
            UniffiForeignFutureResultVoid result
        );

        /// <summary>
        /// Takes just a ulong handle and returns nothing, the same shape as
        /// UniffiCallbackInterfaceFree above.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureDroppedCallback(
            ulong handle
        );

        /// <summary>
        /// Pairs a handle with a raw function pointer, in sequential order: handle first, then
        /// free.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct UniffiForeignFutureDroppedCallbackStruct
        {
            public ulong handle;
            /// <summary>
            /// Declared as IntPtr rather than a delegate type, so a delegate would have to be
            /// converted to a function pointer before being stored here, and then kept alive while
            /// that pointer may be called.
            /// </summary>
            public IntPtr free;
        }

        /// <summary>
        /// Takes a ulong data value, the same type as the callbackData argument of the poll
        /// imports, and an sbyte poll result that fixes the result at one signed byte.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiRustFutureContinuationCallback(
            ulong data,
            sbyte pollResult
        );


}
