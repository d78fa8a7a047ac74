/*
 * Declares the native entry points of the matrix_sdk_ffi library used by the matrix_sdk_crypto
 * bindings, along with the callback delegate types and result structs that cross the boundary.
 * Async Rust calls are driven through one family of functions per return type. A future handle is
 * polled with a continuation callback, completed to read its value and call status, optionally
 * cancelled, and finally freed. Synchronous calls report errors by writing into a
 * UniffiRustCallStatus passed by reference, which the caller must inspect after each call. A
 * static constructor checks the library's contract version before any static method of the class
 * runs, so a mismatched native library fails on first use rather than partway through a call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Microsoft.Win32.SafeHandles;

namespace uniffi.matrix_sdk_crypto {
    internal static partial class _UniFFILib {
        /// <summary>
        /// Asks Rust to make progress on the u8 future identified by handle. callback is an
        /// unmanaged function pointer with the UniffiRustFutureContinuationCallback shape, and
        /// callbackData is passed back to it as its data argument so the caller can tell which
        /// waiting task to resume. The same poll, cancel and free trio repeats below for each
        /// return type, and the suffix used must match the type the future was created with.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_poll_u8")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_poll_u8(ulong handle, nint callback, ulong callbackData);
        /// <summary>
        /// Cancels the u8 future. The handle still has to be released with the matching free call
        /// afterwards.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_cancel_u8")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_cancel_u8(ulong handle);
        /// <summary>
        /// Releases the future behind handle. After this call the handle must not be polled,
        /// completed or cancelled again.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_free_u8")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_free_u8(ulong handle);
        
        /// <summary>
        /// Signed 8-bit variant; it follows the same poll, cancel and free order as the u8 family
        /// above.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_poll_i8")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_poll_i8(ulong handle, nint callback, ulong callbackData);
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_cancel_i8")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_cancel_i8(ulong handle);
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_free_i8")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_free_i8(ulong handle);
        
        /// <summary>
        /// 16-bit unsigned variant. Its completion is read with
        /// ffi_matrix_sdk_crypto_rust_future_complete_u16.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_poll_u16")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_poll_u16(ulong handle, nint callback, ulong callbackData);
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_cancel_u16")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_cancel_u16(ulong handle);
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_free_u16")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_free_u16(ulong handle);
        
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_poll_i16")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_poll_i16(ulong handle, nint callback, ulong callbackData);
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_cancel_i16")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_cancel_i16(ulong handle);
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_free_i16")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_free_i16(ulong handle);
        
        /// <summary>
        /// 32-bit unsigned variant. As with every family, poll may have to be called several times
        /// before the continuation reports the future as ready.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_poll_u32")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_poll_u32(ulong handle, nint callback, ulong callbackData);
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_cancel_u32")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_cancel_u32(ulong handle);
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_free_u32")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_free_u32(ulong handle);
        
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_poll_i32")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_poll_i32(ulong handle, nint callback, ulong callbackData);
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_cancel_i32")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_cancel_i32(ulong handle);
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_free_i32")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_free_i32(ulong handle);
        
        /// <summary>
        /// 64-bit unsigned variant. The poll signature is identical across all families, so only
        /// the entry point name selects the type.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_poll_u64")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_poll_u64(ulong handle, nint callback, ulong callbackData);
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_cancel_u64")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_cancel_u64(ulong handle);
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_free_u64")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_free_u64(ulong handle);
        
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_poll_i64")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_poll_i64(ulong handle, nint callback, ulong callbackData);
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_cancel_i64")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_cancel_i64(ulong handle);
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_free_i64")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_free_i64(ulong handle);
        
        /// <summary>
        /// Single-precision float variant, completed through
        /// ffi_matrix_sdk_crypto_rust_future_complete_f32.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_poll_f32")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_poll_f32(ulong handle, nint callback, ulong callbackData);
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_cancel_f32")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_cancel_f32(ulong handle);
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_free_f32")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_free_f32(ulong handle);
        
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_poll_f64")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_poll_f64(ulong handle, nint callback, ulong callbackData);
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_cancel_f64")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_cancel_f64(ulong handle);
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_free_f64")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_free_f64(ulong handle);
        
        /// <summary>
        /// Variant for futures whose result is a RustBuffer of serialized data. The buffer read at
        /// completion must be released with ffi_matrix_sdk_crypto_rustbuffer_free once its bytes
        /// have been consumed.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_poll_rust_buffer")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_poll_rust_buffer(ulong handle, nint callback, ulong callbackData);
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_cancel_rust_buffer")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_cancel_rust_buffer(ulong handle);
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_free_rust_buffer")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_free_rust_buffer(ulong handle);
        
        /// <summary>
        /// Variant for futures that produce no value. They are polled, cancelled and freed the same
        /// way, but completion yields only a call status.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_poll_void")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_poll_void(ulong handle, nint callback, ulong callbackData);
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_cancel_void")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_cancel_void(ulong handle);
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_rust_future_free_void")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_free_void(ulong handle);
        
        /// <summary>
        /// Returns the contract version the native scaffolding was built for, which
        /// uniffiCheckContractApiVersion compares against the bindings. It takes no call status
        /// argument, so it has no error channel.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "ffi_matrix_sdk_crypto_uniffi_contract_version")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial uint ffi_matrix_sdk_crypto_uniffi_contract_version();
        
        /// <summary>
        /// Returns a new handle to the BackupSecrets object behind handle, and reports failure
        /// through _uniffi_out_err. Every handle obtained this way must later be passed to the
        /// matching free function exactly once.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "uniffi_matrix_sdk_crypto_fn_clone_backupsecrets")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial ulong uniffi_matrix_sdk_crypto_fn_clone_backupsecrets(ulong handle, ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// Releases one BackupSecrets handle. After this call, that handle value must not be used
        /// again.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "uniffi_matrix_sdk_crypto_fn_free_backupsecrets")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_matrix_sdk_crypto_fn_free_backupsecrets(ulong handle, ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// Clone and free pair for CrossSigningSecrets, with the same handle ownership rules as the
        /// BackupSecrets pair above.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "uniffi_matrix_sdk_crypto_fn_clone_crosssigningsecrets")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial ulong uniffi_matrix_sdk_crypto_fn_clone_crosssigningsecrets(ulong handle, ref UniffiRustCallStatus _uniffi_out_err
        );
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "uniffi_matrix_sdk_crypto_fn_free_crosssigningsecrets")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_matrix_sdk_crypto_fn_free_crosssigningsecrets(ulong handle, ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// Clone and free pair for SecretsBundle, following the same clone-then-free-once rule.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "uniffi_matrix_sdk_crypto_fn_clone_secretsbundle")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial ulong uniffi_matrix_sdk_crypto_fn_clone_secretsbundle(ulong handle, ref UniffiRustCallStatus _uniffi_out_err
        );
        [LibraryImport("matrix_sdk_ffi", EntryPoint = "uniffi_matrix_sdk_crypto_fn_free_secretsbundle")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_matrix_sdk_crypto_fn_free_secretsbundle(ulong handle, ref UniffiRustCallStatus _uniffi_out_err
        );
        
        /// <summary>
        /// Allocates a Rust-owned buffer that can hold size bytes. The result must eventually be
        /// released with ffi_matrix_sdk_crypto_rustbuffer_free.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_crypto_rustbuffer_alloc")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial RustBuffer ffi_matrix_sdk_crypto_rustbuffer_alloc(
            ulong size, ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// Builds a Rust-owned RustBuffer from a ForeignBytes view over caller memory. The memory
        /// behind that view must stay valid, and pinned if it is managed, for the whole call.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_crypto_rustbuffer_from_bytes")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial RustBuffer ffi_matrix_sdk_crypto_rustbuffer_from_bytes(
            ForeignBytes bytes, ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// Releases a RustBuffer obtained from alloc, from_bytes, reserve or a rust_buffer
        /// completion. The buffer must not be read or freed again afterwards.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_crypto_rustbuffer_free")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rustbuffer_free(
            RustBuffer buf, ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// Grows buf so it can hold at least additional more bytes. The returned buffer takes the
        /// place of buf, which must not be used or freed separately afterwards.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_crypto_rustbuffer_reserve")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial RustBuffer ffi_matrix_sdk_crypto_rustbuffer_reserve(
            RustBuffer buf, ulong additional, ref UniffiRustCallStatus _uniffi_out_err
        );
        
        /// <summary>
        /// Reads the result of a u8 future after its continuation has reported it ready. Errors and
        /// panics are reported through _uniffi_out_err, and in that case the returned value should
        /// not be used.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_crypto_rust_future_complete_u8")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial byte ffi_matrix_sdk_crypto_rust_future_complete_u8(
            ulong handle, ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// Completion counterpart of the i8 poll family. The handle still needs
        /// ffi_matrix_sdk_crypto_rust_future_free_i8 after this call.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_crypto_rust_future_complete_i8")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial sbyte ffi_matrix_sdk_crypto_rust_future_complete_i8(
            ulong handle, ref UniffiRustCallStatus _uniffi_out_err
        );
        [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_crypto_rust_future_complete_u16")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial ushort ffi_matrix_sdk_crypto_rust_future_complete_u16(
            ulong handle, ref UniffiRustCallStatus _uniffi_out_err
        );
        [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_crypto_rust_future_complete_i16")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial short ffi_matrix_sdk_crypto_rust_future_complete_i16(
            ulong handle, ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// Completion for u32 futures. As with every complete function, it is called once per
        /// future, before free.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_crypto_rust_future_complete_u32")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial uint ffi_matrix_sdk_crypto_rust_future_complete_u32(
            ulong handle, ref UniffiRustCallStatus _uniffi_out_err
        );
        [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_crypto_rust_future_complete_i32")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial int ffi_matrix_sdk_crypto_rust_future_complete_i32(
            ulong handle, ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// Completion for u64 futures. The value is returned directly, while the status goes into
        /// the ref argument.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_crypto_rust_future_complete_u64")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial ulong ffi_matrix_sdk_crypto_rust_future_complete_u64(
            ulong handle, ref UniffiRustCallStatus _uniffi_out_err
        );
        [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_crypto_rust_future_complete_i64")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial long ffi_matrix_sdk_crypto_rust_future_complete_i64(
            ulong handle, ref UniffiRustCallStatus _uniffi_out_err
        );
        [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_crypto_rust_future_complete_f32")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial float ffi_matrix_sdk_crypto_rust_future_complete_f32(
            ulong handle, ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// Completion for f64 futures. It follows the same ready-complete-free order as the other
        /// complete functions.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_crypto_rust_future_complete_f64")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial double ffi_matrix_sdk_crypto_rust_future_complete_f64(
            ulong handle, ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// Returns the RustBuffer produced by the future. Ownership of that buffer passes to the
        /// caller, who must free it once its bytes are read.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_crypto_rust_future_complete_rust_buffer")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial RustBuffer ffi_matrix_sdk_crypto_rust_future_complete_rust_buffer(
            ulong handle, ref UniffiRustCallStatus _uniffi_out_err
        );
        /// <summary>
        /// Completion for futures that produce no value. Only _uniffi_out_err tells the caller
        /// whether the Rust work succeeded.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_crypto_rust_future_complete_void")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void ffi_matrix_sdk_crypto_rust_future_complete_void(
            ulong handle, ref UniffiRustCallStatus _uniffi_out_err
        );

        
        /// <summary>
        /// Compares the native library's contract version with 30, the value these bindings expect.
        /// For example, a library reporting 29 makes this throw UniffiContractVersionException with
        /// a message stating that `30` was expected and `29` was returned.
        /// </summary>
        static void uniffiCheckContractApiVersion() {
            var scaffolding_contract_version = _UniFFILib.ffi_matrix_sdk_crypto_uniffi_contract_version();
            if (30 != scaffolding_contract_version) {
                throw new UniffiContractVersionException($"uniffi.matrix_sdk_crypto: uniffi bindings expected version `30`, library returned `{scaffolding_contract_version}`");
            }
        }

        
        static void uniffiCheckApiChecksums() {
            
        }
        /// <summary>
        /// Runs once, before the first static member of _UniFFILib is used. The version check comes
        /// first so that no entry point is called against an incompatible library. An exception
        /// thrown here surfaces as a TypeInitializationException, and under C# rules the class then
        /// stays unusable for the rest of the process.
        /// </summary>
        static _UniFFILib() {
            uniffiCheckContractApiVersion();
            uniffiCheckApiChecksums();
        }

        


        /// <summary>
        /// Cdecl callback shapes that Rust invokes to deliver the outcome of a C#-side future.
        /// callbackData identifies the waiting future, and result carries the value plus its call
        /// status. A delegate handed to native code as a function pointer must stay reachable for
        /// as long as Rust may call it, or the garbage collector can reclaim it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteU8(ulong callbackData, UniffiForeignFutureResultU8 result);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteI8(ulong callbackData, UniffiForeignFutureResultI8 result);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteU16(ulong callbackData, UniffiForeignFutureResultU16 result);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteI16(ulong callbackData, UniffiForeignFutureResultI16 result);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteU32(ulong callbackData, UniffiForeignFutureResultU32 result);
        /// <summary>
        /// 32-bit signed variant. The result struct must use the layout of
        /// UniffiForeignFutureResultI32 below.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteI32(ulong callbackData, UniffiForeignFutureResultI32 result);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteU64(ulong callbackData, UniffiForeignFutureResultU64 result);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteI64(ulong callbackData, UniffiForeignFutureResultI64 result);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteF32(ulong callbackData, UniffiForeignFutureResultF32 result);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteF64(ulong callbackData, UniffiForeignFutureResultF64 result);
        /// <summary>
        /// Carries a RustBuffer result. The receiver takes ownership of the buffer inside result.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteRustBuffer(ulong callbackData, UniffiForeignFutureResultRustBuffer result);
        /// <summary>
        /// Used by futures with no return value; the result struct holds only a call status.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteVoid(ulong callbackData, UniffiForeignFutureResultVoid result);
        /// <summary>
        /// Called with the handle of a C#-side future once Rust no longer needs it, so the C# side
        /// can release whatever that handle refers to.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureDroppedCallback(ulong handle);

        /// <summary>
        /// Shape of the continuation passed to the poll functions. data is the callbackData given
        /// to poll, and pollResult says whether the future is ready to complete or needs another
        /// poll.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiRustFutureContinuationCallback(ulong data, sbyte pollResult);

        

        /// <summary>
        /// Rust calls this to duplicate a handle to a C#-side callback object. It returns a new
        /// handle that must be released independently of the original.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate ulong UniffiCallbackInterfaceClone(
            ulong handle
        );

        /// <summary>
        /// Rust calls this to release one handle to a C#-side callback object. After that call,
        /// that handle value is no longer used by Rust.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiCallbackInterfaceFree(
            ulong handle
        );

        /// <summary>
        /// Sequential layout keeps the field order identical to the native struct. Reordering or
        /// inserting fields would misalign the data read across the boundary.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct UniffiForeignFutureDroppedCallbackStruct
        {
            /// <summary>
            /// Value handed to the free function when the future is dropped.
            /// </summary>
            public ulong handle;
            /// <summary>
            /// Unmanaged pointer to a function of the UniffiForeignFutureDroppedCallback shape.
            /// </summary>
            public IntPtr free;
        }

        /// <summary>
        /// Every result struct puts returnValue first and callStatus second to mirror the native
        /// layout. returnValue should only be read when callStatus reports success.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct UniffiForeignFutureResultU8
        {
            /// <summary>
            /// Raw unsigned byte produced by the future.
            /// </summary>
            public byte returnValue;
            /// <summary>
            /// Status of the call that produced returnValue, including any error buffer.
            /// </summary>
            public UniffiRustCallStatus callStatus;
        }
        /// <summary>
        /// Signed 8-bit result; sbyte keeps the native sign and size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct UniffiForeignFutureResultI8
        {
            public sbyte returnValue;
            public UniffiRustCallStatus callStatus;
        }
        /// <summary>
        /// 16-bit unsigned result; ushort matches the native width, so the following callStatus
        /// lands at the expected offset.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct UniffiForeignFutureResultU16
        {
            public ushort returnValue;
            public UniffiRustCallStatus callStatus;
        }
        [StructLayout(LayoutKind.Sequential)]
        public struct UniffiForeignFutureResultI16
        {
            public short returnValue;
            public UniffiRustCallStatus callStatus;
        }
        /// <summary>
        /// 32-bit unsigned result, laid out as uint followed by the status.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct UniffiForeignFutureResultU32
        {
            public uint returnValue;
            public UniffiRustCallStatus callStatus;
        }
        [StructLayout(LayoutKind.Sequential)]
        public struct UniffiForeignFutureResultI32
        {
            public int returnValue;
            public UniffiRustCallStatus callStatus;
        }
        /// <summary>
        /// 64-bit unsigned result; ulong matches the native 64-bit field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct UniffiForeignFutureResultU64
        {
            public ulong returnValue;
            public UniffiRustCallStatus callStatus;
        }
        [StructLayout(LayoutKind.Sequential)]
        public struct UniffiForeignFutureResultI64
        {
            public long returnValue;
            public UniffiRustCallStatus callStatus;
        }
        /// <summary>
        /// Single-precision result; float must not be widened to double, or the layout would
        /// change.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct UniffiForeignFutureResultF32
        {
            public float returnValue;
            public UniffiRustCallStatus callStatus;
        }
        /// <summary>
        /// Double-precision result paired with its call status.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct UniffiForeignFutureResultF64
        {
            public double returnValue;
            public UniffiRustCallStatus callStatus;
        }
        /// <summary>
        /// Result whose value is a RustBuffer. The buffer in returnValue belongs to whoever
        /// receives this struct and must be freed after use.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct UniffiForeignFutureResultRustBuffer
        {
            /// <summary>
            /// Serialized result bytes. They are only valid to read when callStatus reports
            /// success.
            /// </summary>
            public RustBuffer returnValue;
            public UniffiRustCallStatus callStatus;
        }
        /// <summary>
        /// Result for futures with no return value, so the struct contains only the status field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct UniffiForeignFutureResultVoid
        {
            /// <summary>
            /// The only field, reporting whether the C#-side future succeeded or failed.
            /// </summary>
            public UniffiRustCallStatus callStatus;
        }
        
    }
}
