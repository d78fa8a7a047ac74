/*
 * Declares the native entry points of the matrix_sdk_ffi library that the matrix_sdk_ui bindings
 * use to drive asynchronous native work, manage native byte buffers and check library
 * compatibility, along with the callback delegates and result structs that cross that boundary.
 * For each result type, a native future is driven by its poll call, which takes a continuation
 * function pointer and caller data. The value is then read with the matching complete call, and
 * the future is released with free or stopped with cancel. The complete and buffer calls report
 * failure through a UniffiRustCallStatus passed by reference instead of throwing. The static
 * constructor checks the library's contract version before any member of the class can run.
 */
using System;
using System.Buffers;
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

    namespace uniffi.matrix_sdk_ui {
    
    static partial class _UniFFILib {
            /// <summary>
            /// Polls the native future named by handle; the native side later invokes callback, a
            /// raw pointer to a UniffiRustFutureContinuationCallback, handing callbackData back as
            /// its data argument so the caller can find which pending await to resume. The delegate
            /// behind callback must stay reachable until it is invoked, because the garbage
            /// collector does not track a raw function pointer.
            /// </summary>
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_poll_u8")]
            public static extern void ffi_matrix_sdk_ui_rust_future_poll_u8(
                ulong handle, IntPtr callback, ulong callbackData
            );
            /// <summary>
            /// Requests cancellation of the u8 future identified by handle; there is no status
            /// argument, so nothing about the outcome comes back to managed code.
            /// </summary>
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_cancel_u8")]
            public static extern void ffi_matrix_sdk_ui_rust_future_cancel_u8(
                ulong handle
            );
            /// <summary>
            /// Releases the native u8 future; the handle must not be passed to poll, cancel or
            /// complete after this call.
            /// </summary>
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_free_u8")]
            public static extern void ffi_matrix_sdk_ui_rust_future_free_u8(
                ulong handle
            );
            /// <summary>
            /// Same poll contract as the u8 variant, for a future whose value is read as an sbyte.
            /// </summary>
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_poll_i8")]
            public static extern void ffi_matrix_sdk_ui_rust_future_poll_i8(
                ulong handle, IntPtr callback, ulong callbackData
            );
            /// <summary>
            /// Cancels the i8 future; like the other cancel calls, it reports no status.
            /// </summary>
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_cancel_i8")]
            public static extern void ffi_matrix_sdk_ui_rust_future_cancel_i8(
                ulong handle
            );
            /// <summary>
            /// Frees the i8 future handle; the handle is invalid afterwards.
            /// </summary>
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_free_i8")]
            public static extern void ffi_matrix_sdk_ui_rust_future_free_i8(
                ulong handle
            );
            /// <summary>
            /// Poll for a future whose value is read as a ushort by the u16 complete call.
            /// </summary>
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_poll_u16")]
            public static extern void ffi_matrix_sdk_ui_rust_future_poll_u16(
                ulong handle, IntPtr callback, ulong callbackData
            );
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_cancel_u16")]
            public static extern void ffi_matrix_sdk_ui_rust_future_cancel_u16(
                ulong handle
            );
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_free_u16")]
            public static extern void ffi_matrix_sdk_ui_rust_future_free_u16(
                ulong handle
            );
            /// <summary>
            /// Poll for a future whose value is read as a short.
            /// </summary>
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_poll_i16")]
            public static extern void ffi_matrix_sdk_ui_rust_future_poll_i16(
                ulong handle, IntPtr callback, ulong callbackData
            );
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_cancel_i16")]
            public static extern void ffi_matrix_sdk_ui_rust_future_cancel_i16(
                ulong handle
            );
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_free_i16")]
            public static extern void ffi_matrix_sdk_ui_rust_future_free_i16(
                ulong handle
            );
            /// <summary>
            /// Poll for a future whose value is read as a uint.
            /// </summary>
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_poll_u32")]
            public static extern void ffi_matrix_sdk_ui_rust_future_poll_u32(
                ulong handle, IntPtr callback, ulong callbackData
            );
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_cancel_u32")]
            public static extern void ffi_matrix_sdk_ui_rust_future_cancel_u32(
                ulong handle
            );
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_free_u32")]
            public static extern void ffi_matrix_sdk_ui_rust_future_free_u32(
                ulong handle
            );
            /// <summary>
            /// Poll for a future whose value is read as an int.
            /// </summary>
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_poll_i32")]
            public static extern void ffi_matrix_sdk_ui_rust_future_poll_i32(
                ulong handle, IntPtr callback, ulong callbackData
            );
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_cancel_i32")]
            public static extern void ffi_matrix_sdk_ui_rust_future_cancel_i32(
                ulong handle
            );
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_free_i32")]
            public static extern void ffi_matrix_sdk_ui_rust_future_free_i32(
                ulong handle
            );
            /// <summary>
            /// Poll for a future whose value is read as a ulong.
            /// </summary>
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_poll_u64")]
            public static extern void ffi_matrix_sdk_ui_rust_future_poll_u64(
                ulong handle, IntPtr callback, ulong callbackData
            );
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_cancel_u64")]
            public static extern void ffi_matrix_sdk_ui_rust_future_cancel_u64(
                ulong handle
            );
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_free_u64")]
            public static extern void ffi_matrix_sdk_ui_rust_future_free_u64(
                ulong handle
            );
            /// <summary>
            /// Poll for a future whose value is read as a long.
            /// </summary>
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_poll_i64")]
            public static extern void ffi_matrix_sdk_ui_rust_future_poll_i64(
                ulong handle, IntPtr callback, ulong callbackData
            );
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_cancel_i64")]
            public static extern void ffi_matrix_sdk_ui_rust_future_cancel_i64(
                ulong handle
            );
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_free_i64")]
            public static extern void ffi_matrix_sdk_ui_rust_future_free_i64(
                ulong handle
            );
            /// <summary>
            /// Poll for a future whose value is read as a float.
            /// </summary>
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_poll_f32")]
            public static extern void ffi_matrix_sdk_ui_rust_future_poll_f32(
                ulong handle, IntPtr callback, ulong callbackData
            );
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_cancel_f32")]
            public static extern void ffi_matrix_sdk_ui_rust_future_cancel_f32(
                ulong handle
            );
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_free_f32")]
            public static extern void ffi_matrix_sdk_ui_rust_future_free_f32(
                ulong handle
            );
            /// <summary>
            /// Poll for a future whose value is read as a double.
            /// </summary>
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_poll_f64")]
            public static extern void ffi_matrix_sdk_ui_rust_future_poll_f64(
                ulong handle, IntPtr callback, ulong callbackData
            );
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_cancel_f64")]
            public static extern void ffi_matrix_sdk_ui_rust_future_cancel_f64(
                ulong handle
            );
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_free_f64")]
            public static extern void ffi_matrix_sdk_ui_rust_future_free_f64(
                ulong handle
            );
            /// <summary>
            /// Poll for a future whose result is a RustBuffer, which is native memory holding
            /// serialized data; after it is read, it goes back through
            /// ffi_matrix_sdk_ui_rustbuffer_free.
            /// </summary>
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_poll_rust_buffer")]
            public static extern void ffi_matrix_sdk_ui_rust_future_poll_rust_buffer(
                ulong handle, IntPtr callback, ulong callbackData
            );
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_cancel_rust_buffer")]
            public static extern void ffi_matrix_sdk_ui_rust_future_cancel_rust_buffer(
                ulong handle
            );
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_free_rust_buffer")]
            public static extern void ffi_matrix_sdk_ui_rust_future_free_rust_buffer(
                ulong handle
            );
            /// <summary>
            /// Poll for a future that produces no value; its complete call only fills in the
            /// status.
            /// </summary>
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_poll_void")]
            public static extern void ffi_matrix_sdk_ui_rust_future_poll_void(
                ulong handle, IntPtr callback, ulong callbackData
            );
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_cancel_void")]
            public static extern void ffi_matrix_sdk_ui_rust_future_cancel_void(
                ulong handle
            );
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_rust_future_free_void")]
            public static extern void ffi_matrix_sdk_ui_rust_future_free_void(
                ulong handle
            );
            /// <summary>
            /// Declared with DllImport and no parameters; the uint it returns is the contract
            /// number compared in uniffiCheckContractApiVersion.
            /// </summary>
            [DllImport("matrix_sdk_ffi", CallingConvention = CallingConvention.Cdecl, EntryPoint="ffi_matrix_sdk_ui_uniffi_contract_version")]
            public static extern uint ffi_matrix_sdk_ui_uniffi_contract_version(
                
            );
            /// <summary>
            /// LibraryImport generates the marshalling code at compile time, which is why the class
            /// and these methods are partial; the explicit Cdecl convention must match the native
            /// export. This call asks the native side for a buffer of size bytes, and any failure
            /// is written into _uniffi_out_err.
            /// </summary>
            [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_ui_rustbuffer_alloc")]
            [UnmanagedCallConv(CallConvs = new Type[] {typeof(CallConvCdecl)})]
            public static partial RustBuffer ffi_matrix_sdk_ui_rustbuffer_alloc(ulong size
, ref UniffiRustCallStatus _uniffi_out_err
            );
            /// <summary>
            /// Produces a RustBuffer from a ForeignBytes value describing managed bytes; the buffer
            /// comes back by value and any error is written into _uniffi_out_err.
            /// </summary>
            [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_ui_rustbuffer_from_bytes")]
            [UnmanagedCallConv(CallConvs = new Type[] {typeof(CallConvCdecl)})]
            public static partial RustBuffer ffi_matrix_sdk_ui_rustbuffer_from_bytes(ForeignBytes bytes
, ref UniffiRustCallStatus _uniffi_out_err
            );
            /// <summary>
            /// RustBuffer is passed by value, so the caller's copy still holds the old pointer
            /// after this call and must not be used again.
            /// </summary>
            [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_ui_rustbuffer_free")]
            [UnmanagedCallConv(CallConvs = new Type[] {typeof(CallConvCdecl)})]
            public static partial void ffi_matrix_sdk_ui_rustbuffer_free(RustBuffer buf
, ref UniffiRustCallStatus _uniffi_out_err
            );
            /// <summary>
            /// Callers should continue with the returned RustBuffer rather than the one passed in,
            /// since only the return value reflects the extra additional bytes of capacity.
            /// </summary>
            [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_ui_rustbuffer_reserve")]
            [UnmanagedCallConv(CallConvs = new Type[] {typeof(CallConvCdecl)})]
            public static partial RustBuffer ffi_matrix_sdk_ui_rustbuffer_reserve(RustBuffer buf
, ulong additional
, ref UniffiRustCallStatus _uniffi_out_err
            );
            /// <summary>
            /// Reads the value of a u8 future after its continuation has fired; the returned byte
            /// is meaningful only when _uniffi_out_err reports success, and the handle still needs
            /// its free call afterwards.
            /// </summary>
            [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_ui_rust_future_complete_u8")]
            [UnmanagedCallConv(CallConvs = new Type[] {typeof(CallConvCdecl)})]
            public static partial byte ffi_matrix_sdk_ui_rust_future_complete_u8(ulong handle
, ref UniffiRustCallStatus _uniffi_out_err
            );
            /// <summary>
            /// Reads the i8 result; check _uniffi_out_err before trusting the returned sbyte.
            /// </summary>
            [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_ui_rust_future_complete_i8")]
            [UnmanagedCallConv(CallConvs = new Type[] {typeof(CallConvCdecl)})]
            public static partial sbyte ffi_matrix_sdk_ui_rust_future_complete_i8(ulong handle
, ref UniffiRustCallStatus _uniffi_out_err
            );
            /// <summary>
            /// Reads the u16 result; the ushort is valid only on a successful status.
            /// </summary>
            [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_ui_rust_future_complete_u16")]
            [UnmanagedCallConv(CallConvs = new Type[] {typeof(CallConvCdecl)})]
            public static partial ushort ffi_matrix_sdk_ui_rust_future_complete_u16(ulong handle
, ref UniffiRustCallStatus _uniffi_out_err
            );
            /// <summary>
            /// Reads the i16 result; the short is valid only on a successful status.
            /// </summary>
            [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_ui_rust_future_complete_i16")]
            [UnmanagedCallConv(CallConvs = new Type[] {typeof(CallConvCdecl)})]
            public static partial short ffi_matrix_sdk_ui_rust_future_complete_i16(ulong handle
, ref UniffiRustCallStatus _uniffi_out_err
            );
            /// <summary>
            /// Reads the u32 result; the uint is valid only on a successful status.
            /// </summary>
            [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_ui_rust_future_complete_u32")]
            [UnmanagedCallConv(CallConvs = new Type[] {typeof(CallConvCdecl)})]
            public static partial uint ffi_matrix_sdk_ui_rust_future_complete_u32(ulong handle
, ref UniffiRustCallStatus _uniffi_out_err
            );
            /// <summary>
            /// Reads the i32 result; the int is valid only on a successful status.
            /// </summary>
            [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_ui_rust_future_complete_i32")]
            [UnmanagedCallConv(CallConvs = new Type[] {typeof(CallConvCdecl)})]
            public static partial int ffi_matrix_sdk_ui_rust_future_complete_i32(ulong handle
, ref UniffiRustCallStatus _uniffi_out_err
            );
            /// <summary>
            /// Reads the u64 result; the ulong is valid only on a successful status.
            /// </summary>
            [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_ui_rust_future_complete_u64")]
            [UnmanagedCallConv(CallConvs = new Type[] {typeof(CallConvCdecl)})]
            public static partial ulong ffi_matrix_sdk_ui_rust_future_complete_u64(ulong handle
, ref UniffiRustCallStatus _uniffi_out_err
            );
            /// <summary>
            /// Reads the i64 result; the long is valid only on a successful status.
            /// </summary>
            [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_ui_rust_future_complete_i64")]
            [UnmanagedCallConv(CallConvs = new Type[] {typeof(CallConvCdecl)})]
            public static partial long ffi_matrix_sdk_ui_rust_future_complete_i64(ulong handle
, ref UniffiRustCallStatus _uniffi_out_err
            );
            /// <summary>
            /// Reads the f32 result; the float is valid only on a successful status.
            /// </summary>
            [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_ui_rust_future_complete_f32")]
            [UnmanagedCallConv(CallConvs = new Type[] {typeof(CallConvCdecl)})]
            public static partial float ffi_matrix_sdk_ui_rust_future_complete_f32(ulong handle
, ref UniffiRustCallStatus _uniffi_out_err
            );
            /// <summary>
            /// Reads the f64 result; the double is valid only on a successful status.
            /// </summary>
            [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_ui_rust_future_complete_f64")]
            [UnmanagedCallConv(CallConvs = new Type[] {typeof(CallConvCdecl)})]
            public static partial double ffi_matrix_sdk_ui_rust_future_complete_f64(ulong handle
, ref UniffiRustCallStatus _uniffi_out_err
            );
            /// <summary>
            /// Returns the serialized result as a RustBuffer that the caller must read and then
            /// free through ffi_matrix_sdk_ui_rustbuffer_free.
            /// </summary>
            [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_ui_rust_future_complete_rust_buffer")]
            [UnmanagedCallConv(CallConvs = new Type[] {typeof(CallConvCdecl)})]
            public static partial RustBuffer ffi_matrix_sdk_ui_rust_future_complete_rust_buffer(ulong handle
, ref UniffiRustCallStatus _uniffi_out_err
            );
            /// <summary>
            /// Nothing is returned, so success or failure of a void future is visible only in
            /// _uniffi_out_err.
            /// </summary>
            [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_ui_rust_future_complete_void")]
            [UnmanagedCallConv(CallConvs = new Type[] {typeof(CallConvCdecl)})]
            public static partial void ffi_matrix_sdk_ui_rust_future_complete_void(ulong handle
, ref UniffiRustCallStatus _uniffi_out_err
            );
        
        
        /// <summary>
        /// Runs once, before the first access to any static member, which includes the extern
        /// methods. If a check throws, the runtime wraps the exception in a
        /// TypeInitializationException, and every later use of _UniFFILib fails the same way for
        /// the rest of the process. The version check comes first, so no other native call is made
        /// against an incompatible library.
        /// </summary>
        static _UniFFILib() {
            uniffiCheckContractApiVersion();
            uniffiCheckApiChecksums();
        }
        
        
        /// <summary>
        /// Compares the library's reported contract number with the fixed 30. For example, a
        /// library returning 29 throws with the message "expected version `30`, library returned
        /// `29`".
        /// </summary>
        private static void uniffiCheckContractApiVersion() {
            var scaffolding_contract_version = ffi_matrix_sdk_ui_uniffi_contract_version();
            if (30 != scaffolding_contract_version) {
                throw new UniffiContractVersionException($"uniffi.matrix_sdk_ui: uniffi bindings expected version `30`, library returned `{scaffolding_contract_version}`");
            }
        }
        
        
        private static void uniffiCheckApiChecksums() {
        }
        
        /// <summary>
        /// Shape of the function native code calls to report the result of a managed-side future
        /// that yields a byte: callbackData identifies the pending call, and result carries the
        /// value and status. The Cdecl attribute makes a pointer obtained from
        /// Marshal.GetFunctionPointerForDelegate use the convention the native caller expects.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteU8(
            ulong callbackData,
            UniffiForeignFutureResultU8 result
        );
        /// <summary>
        /// C# structs use sequential layout by default, so field order here is the native layout;
        /// swapping returnValue and callStatus would make both sides misread the data. returnValue
        /// is only meaningful when callStatus reports success.
        /// </summary>
        public struct UniffiForeignFutureResultU8 {
            public byte returnValue;
            public UniffiRustCallStatus callStatus;
        }
        
        /// <summary>
        /// sbyte counterpart of the completion callback; callbackData routes the result to the
        /// right pending call.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteI8(
            ulong callbackData,
            UniffiForeignFutureResultI8 result
        );
        /// <summary>
        /// Layout-sensitive pair of an sbyte value and its call status.
        /// </summary>
        public struct UniffiForeignFutureResultI8 {
            public sbyte returnValue;
            public UniffiRustCallStatus callStatus;
        }
        
        /// <summary>
        /// ushort counterpart of the completion callback.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteU16(
            ulong callbackData,
            UniffiForeignFutureResultU16 result
        );
        /// <summary>
        /// Layout-sensitive pair of a ushort value and its call status.
        /// </summary>
        public struct UniffiForeignFutureResultU16 {
            public ushort returnValue;
            public UniffiRustCallStatus callStatus;
        }
        
        /// <summary>
        /// short counterpart of the completion callback.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteI16(
            ulong callbackData,
            UniffiForeignFutureResultI16 result
        );
        /// <summary>
        /// Layout-sensitive pair of a short value and its call status.
        /// </summary>
        public struct UniffiForeignFutureResultI16 {
            public short returnValue;
            public UniffiRustCallStatus callStatus;
        }
        
        /// <summary>
        /// uint counterpart of the completion callback.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteU32(
            ulong callbackData,
            UniffiForeignFutureResultU32 result
        );
        /// <summary>
        /// Layout-sensitive pair of a uint value and its call status.
        /// </summary>
        public struct UniffiForeignFutureResultU32 {
            public uint returnValue;
            public UniffiRustCallStatus callStatus;
        }
        
        /// <summary>
        /// int counterpart of the completion callback.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteI32(
            ulong callbackData,
            UniffiForeignFutureResultI32 result
        );
        /// <summary>
        /// Layout-sensitive pair of an int value and its call status.
        /// </summary>
        public struct UniffiForeignFutureResultI32 {
            public int returnValue;
            public UniffiRustCallStatus callStatus;
        }
        
        /// <summary>
        /// ulong counterpart of the completion callback.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteU64(
            ulong callbackData,
            UniffiForeignFutureResultU64 result
        );
        /// <summary>
        /// Layout-sensitive pair of a ulong value and its call status.
        /// </summary>
        public struct UniffiForeignFutureResultU64 {
            public ulong returnValue;
            public UniffiRustCallStatus callStatus;
        }
        
        /// <summary>
        /// long counterpart of the completion callback.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteI64(
            ulong callbackData,
            UniffiForeignFutureResultI64 result
        );
        /// <summary>
        /// Layout-sensitive pair of a long value and its call status.
        /// </summary>
        public struct UniffiForeignFutureResultI64 {
            public long returnValue;
            public UniffiRustCallStatus callStatus;
        }
        
        /// <summary>
        /// float counterpart of the completion callback.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteF32(
            ulong callbackData,
            UniffiForeignFutureResultF32 result
        );
        /// <summary>
        /// Layout-sensitive pair of a float value and its call status.
        /// </summary>
        public struct UniffiForeignFutureResultF32 {
            public float returnValue;
            public UniffiRustCallStatus callStatus;
        }
        
        /// <summary>
        /// double counterpart of the completion callback.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteF64(
            ulong callbackData,
            UniffiForeignFutureResultF64 result
        );
        /// <summary>
        /// Layout-sensitive pair of a double value and its call status.
        /// </summary>
        public struct UniffiForeignFutureResultF64 {
            public double returnValue;
            public UniffiRustCallStatus callStatus;
        }
        
        /// <summary>
        /// Completion callback whose result carries a RustBuffer, so serialized values can be
        /// passed back in the same way as primitives.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteRustBuffer(
            ulong callbackData,
            UniffiForeignFutureResultRustBuffer result
        );
        /// <summary>
        /// The RustBuffer comes first and the status follows; the buffer's contents are meaningful
        /// only on a successful status.
        /// </summary>
        public struct UniffiForeignFutureResultRustBuffer {
            public RustBuffer returnValue;
            public UniffiRustCallStatus callStatus;
        }
        
        /// <summary>
        /// Completion callback for a managed future with no value; result carries only the status.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureCompleteVoid(
            ulong callbackData,
            UniffiForeignFutureResultVoid result
        );
        /// <summary>
        /// Holds only a status, so its native layout is exactly that of a UniffiRustCallStatus.
        /// </summary>
        public struct UniffiForeignFutureResultVoid {
            public UniffiRustCallStatus callStatus;
        }
        /// <summary>
        /// Delegate shape for a function that receives the handle of a managed-side future when
        /// native code gives it up.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiForeignFutureDroppedCallback(
            ulong handle
        );
        
        /// <summary>
        /// Pairs a future handle with free, a raw function pointer kept as nint, such as one
        /// obtained for a UniffiForeignFutureDroppedCallback. The field order must match the native
        /// struct, and native code is expected to call free with handle.
        /// </summary>
        public struct UniffiForeignFutureDroppedCallbackStruct {
            public ulong handle;
            public nint free;
        }
        /// <summary>
        /// Continuation whose pointer is passed as the callback argument to the poll functions;
        /// data is the callbackData given to poll, and pollResult is the sbyte state reported by
        /// the native future.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiRustFutureContinuationCallback(
            ulong data,
            sbyte pollResult
        );
        
        
        /// <summary>
        /// Called by native code with an existing callback-interface handle; the returned ulong is
        /// the handle native code uses for its new reference.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate ulong UniffiCallbackInterfaceClone(
            ulong handle
        );
        
        
        /// <summary>
        /// Called by native code to release a callback-interface handle; after this the handle no
        /// longer names a managed object on the native side.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UniffiCallbackInterfaceFree(
            ulong handle
        );
            
    }
    }
