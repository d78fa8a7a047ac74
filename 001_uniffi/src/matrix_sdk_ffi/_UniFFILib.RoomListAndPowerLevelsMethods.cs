/*
 * Declares the native entry points that let managed code work with room lists, their paging
 * controllers, room directory searches and room power levels inside the matrix_sdk_ffi library.
 * Each native object is reached through an opaque ulong handle. Clone functions hand out another
 * handle, method functions take a handle as their first argument, and free functions give one up.
 * Every entry point reports failure through a UniffiRustCallStatus passed by reference, so a
 * caller has to prepare the status, make the call and check the status before using the return
 * value. Structured arguments and results cross the boundary as RustBuffer values that the caller
 * serializes or reads back.
 */
#nullable enable

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections.Concurrent;
using System.Buffers.Binary;

namespace uniffi.matrix_sdk_ffi {
#pragma warning disable 8305
    internal static partial class _UniFFILib {
        /// <summary>
        /// LibraryImport has the source generator emit the marshalling stub for each partial
        /// method, which is why every declaration here is partial and the class is static partial.
        /// The Cdecl convention has to match how the native library exports these symbols, or
        /// arguments and the return value would be read from the wrong places.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_matrix_sdk_ffi_fn_free_roomlist(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
        /// <summary>
        /// Free functions take the handle by value and return nothing, so the status is the only
        /// way to learn that a release failed. Once a release succeeds, the same handle value
        /// should not be passed to any other entry point in this class.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_matrix_sdk_ffi_fn_free_roomlistdynamicentriescontroller(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
        /// <summary>
        /// This result object is released separately from the room list that produced it. A caller
        /// holding both needs one free call per handle.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_matrix_sdk_ffi_fn_free_roomlistentrieswithdynamicadaptersresult(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_matrix_sdk_ffi_fn_free_roompowerlevels(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_matrix_sdk_ffi_fn_free_roomdirectorysearch(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
        /// <summary>
        /// Clone functions take an existing handle and return a new ulong handle. Each handle
        /// obtained this way is one more value the caller must eventually pass to the matching free
        /// function, so clones and frees should stay balanced.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_roomlist(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_roomlistdynamicentriescontroller(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_roomlistentrieswithdynamicadaptersresult(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
        /// <summary>
        /// A clone exists for the room list service, but this class has no matching free function
        /// for it.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_roomlistservice(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_roomdirectorysearch(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
        /// <summary>
        /// Combines three inputs: the room list handle in ptr, a page size as an unsigned count,
        /// and a listener passed as a handle rather than a delegate. The returned ulong is a handle
        /// to a result object whose controller and entries stream are then fetched through the two
        /// roomlistentrieswithdynamicadaptersresult methods further down.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial ulong uniffi_matrix_sdk_ffi_fn_method_roomlist_entries_with_dynamic_adapters(ulong ptr, uint pageSize, ulong listener, ref UniffiRustCallStatus _uniffi_out_err);
        /// <summary>
        /// Takes a listener handle like the entries call but returns a RustBuffer instead of a
        /// handle. The caller has to deserialize that buffer and release it after reading.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_roomlist_loading_state(ulong ptr, ulong listener, ref UniffiRustCallStatus _uniffi_out_err);
        /// <summary>
        /// The room id reaches native code serialized inside a RustBuffer rather than as a managed
        /// string. The returned value is a new object handle, so it falls under the same release
        /// rules as any clone.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial ulong uniffi_matrix_sdk_ffi_fn_method_roomlist_room(ulong ptr, RustBuffer roomId, ref UniffiRustCallStatus _uniffi_out_err);
        /// <summary>
        /// Paging commands return void, so a failed page request shows up only in the status
        /// out-parameter. Callers that skip the status check cannot tell success from failure.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_matrix_sdk_ffi_fn_method_roomlistdynamicentriescontroller_add_one_page(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial void uniffi_matrix_sdk_ffi_fn_method_roomlistdynamicentriescontroller_reset_to_one_page(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
        /// <summary>
        /// The filter kind is serialized into the buffer, and the result comes back as an sbyte.
        /// UniFFI encodes booleans as zero or one, so the caller turns this byte into a bool.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial sbyte uniffi_matrix_sdk_ffi_fn_method_roomlistdynamicentriescontroller_set_filter(ulong ptr, RustBuffer kind, ref UniffiRustCallStatus _uniffi_out_err);
        /// <summary>
        /// Controller and entries_stream each return a separate handle taken from the same result
        /// object. Each one has to be released on its own, independently of the result handle.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial ulong uniffi_matrix_sdk_ffi_fn_method_roomlistentrieswithdynamicadaptersresult_controller(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial ulong uniffi_matrix_sdk_ffi_fn_method_roomlistentrieswithdynamicadaptersresult_entries_stream(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
        /// <summary>
        /// The can_own_user_* checks take only the power-levels handle, because the user being
        /// checked is implied. Each one answers a yes/no question through an sbyte flag.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial sbyte uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_own_user_ban(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial sbyte uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_own_user_invite(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial sbyte uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_own_user_kick(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial sbyte uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_own_user_pin_unpin(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial sbyte uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_own_user_redact_other(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial sbyte uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_own_user_redact_own(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
        /// <summary>
        /// Sending checks for the own user still need the message type, serialized in a RustBuffer,
        /// because the answer depends on which kind of event is sent.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial sbyte uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_own_user_send_message(ulong ptr, RustBuffer message, ref UniffiRustCallStatus _uniffi_out_err);
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial sbyte uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_own_user_send_state(ulong ptr, RustBuffer stateEvent, ref UniffiRustCallStatus _uniffi_out_err);
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial sbyte uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_own_user_trigger_room_notification(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
        /// <summary>
        /// The can_user_* variants mirror the own-user checks but add a serialized user id. Each
        /// takes exactly one more RustBuffer than its own-user counterpart.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial sbyte uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_user_ban(ulong ptr, RustBuffer userId, ref UniffiRustCallStatus _uniffi_out_err);
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial sbyte uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_user_invite(ulong ptr, RustBuffer userId, ref UniffiRustCallStatus _uniffi_out_err);
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial sbyte uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_user_kick(ulong ptr, RustBuffer userId, ref UniffiRustCallStatus _uniffi_out_err);
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial sbyte uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_user_pin_unpin(ulong ptr, RustBuffer userId, ref UniffiRustCallStatus _uniffi_out_err);
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial sbyte uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_user_redact_other(ulong ptr, RustBuffer userId, ref UniffiRustCallStatus _uniffi_out_err);
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial sbyte uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_user_redact_own(ulong ptr, RustBuffer userId, ref UniffiRustCallStatus _uniffi_out_err);
        /// <summary>
        /// Both the user id and the message type are serialized buffers. Their order in the
        /// signature must match the native export, because swapping them would still compile but
        /// send the wrong values.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial sbyte uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_user_send_message(ulong ptr, RustBuffer userId, RustBuffer message, ref UniffiRustCallStatus _uniffi_out_err);
        /// <summary>
        /// Same two-buffer layout as the message check, with the user id first and the state event
        /// type second.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial sbyte uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_user_send_state(ulong ptr, RustBuffer userId, RustBuffer stateEvent, ref UniffiRustCallStatus _uniffi_out_err);
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial sbyte uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_can_user_trigger_room_notification(ulong ptr, RustBuffer userId, ref UniffiRustCallStatus _uniffi_out_err);
        /// <summary>
        /// Events, user_power_levels and values each return the whole answer in one RustBuffer. The
        /// caller must deserialize it and free it after reading, or the native allocation stays in
        /// use.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_events(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_user_power_levels(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
        [LibraryImport("matrix_sdk_ffi")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_roompowerlevels_values(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    }
#pragma warning restore 8305
}
