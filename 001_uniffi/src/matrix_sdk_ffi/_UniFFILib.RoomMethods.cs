// Native entry points of matrix_sdk_ffi: object methods, clone/free and constructors
// of Room.
// Signatures follow the call sites: object handles as ulong, serialized values as RustBuffer,
// async methods return the future handle and take no call status.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace uniffi.matrix_sdk_ffi;

static partial class _UniFFILib {
    /// <summary>
    /// Synchronous: the only input is a Room handle, and the result is another ulong handle. Any
    /// native failure is reported solely through the status struct passed by reference, so the
    /// caller has to check it before trusting the returned handle.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_room(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Returns nothing, so the status struct is the only way a native error reaches the caller.
    /// Once a handle has been released here, it must not be passed to any other entry point in this
    /// class.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_free_room(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// The ulong is a future handle, not the member list: it has to be driven to completion before
    /// any result exists. The _no_sync sibling below has the identical shape, so only the native
    /// side tells the two apart.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_active_human_member_ids(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_active_human_member_ids_no_sync(ulong ptr);
    /// <summary>
    /// This returns ulong like the async entries, but it also takes a status struct. That makes it
    /// synchronous, and the ulong is the count itself. Reading it as a future handle would turn a
    /// member count into a bogus handle.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_active_members_count(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Synchronous. The returned RustBuffer holds a serialized value that the caller lifts and then
    /// frees. Its contents mean something only when the status reports success.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_room_active_room_call_participants(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Synchronous read that returns a serialized buffer, with the same lift-then-free handling as
    /// the other RustBuffer results here.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_room_alternative_aliases(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Async. The changes buffer is lowered by the caller and handed to the native call by value.
    /// Rust takes ownership of an argument buffer, so the caller must not free it after this call.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_apply_power_level_changes(ulong ptr, RustBuffer changes);
    /// <summary>
    /// Synchronous buffer result, read under the same status check as the other property reads.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_room_avatar_url(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Both arguments are RustBuffer structs passed by value, so neither can be a null pointer at
    /// this boundary. Any absent value has to be encoded inside the buffer.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_ban_user(ulong ptr, RustBuffer userId, RustBuffer reason);
    /// <summary>
    /// Synchronous read returning a serialized buffer.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_room_canonical_alias(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Async. threadRoot has the same by-value buffer shape used by the load and save draft
    /// entries, so all three take the thread argument the same way.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_clear_composer_draft(ulong ptr, RustBuffer threadRoot);
    /// <summary>
    /// Async. The event id travels serialized, under the same parameter name as the call-decline
    /// subscription entry further down.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_decline_call(ulong ptr, RustBuffer rtcNotificationEventId);
    /// <summary>
    /// Only the handle is passed, with no status. The call is async, and any outcome arrives
    /// through the future.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_discard_room_key(ulong ptr);
    /// <summary>
    /// Synchronous read returning a serialized buffer.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_room_display_name(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Async. newContent is a ulong object handle rather than a serialized buffer, so the caller
    /// passes a reference to a native object here, while eventId is serialized.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_edit(ulong ptr, RustBuffer eventId, ulong newContent);
    /// <summary>
    /// Async, handle-only call with no arguments beyond the room.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_enable_encryption(ulong ptr);
    /// <summary>
    /// Synchronous and void. The flag is an sbyte because UniFFI lowers bool to a signed byte: 1
    /// for true and 0 for false.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_method_room_enable_send_queue(ulong ptr, sbyte enable, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Synchronous read; the result is a serialized buffer rather than a lowered scalar.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_room_encryption_state(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Async. The thread root event id goes over as a serialized buffer, the same shape as in the
    /// setter further down.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_fetch_thread_subscription(ulong ptr, RustBuffer threadRootEventId);
    /// <summary>
    /// Async, handle-only call.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_forget(ulong ptr);
    /// <summary>
    /// Async. The result is only obtainable through the future, even though no argument besides the
    /// handle is passed.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_get_power_levels(ulong ptr);
    /// <summary>
    /// Async, handle-only call.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_get_room_visibility(ulong ptr);
    /// <summary>
    /// Synchronous. The sbyte result is a lowered bool, 0 for false and 1 for true, so the caller
    /// converts it rather than using it as a number.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial sbyte uniffi_matrix_sdk_ffi_fn_method_room_has_active_room_call(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Async, handle-only call.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_heroes(ulong ptr);
    /// <summary>
    /// Synchronous read returning a serialized buffer.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_room_id(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Async. devices is serialized while sendHandle is a ulong object handle. The
    /// withdraw-verification entry at the end takes the same buffer-plus-handle pairing.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_ignore_device_trust_and_resend(ulong ptr, RustBuffer devices, ulong sendHandle);
    /// <summary>
    /// Async with one serialized user id.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_ignore_user(ulong ptr, RustBuffer userId);
    /// <summary>
    /// Async with one serialized user id, the same shape as the ignore entry above.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_invite_user_by_id(ulong ptr, RustBuffer userId);
    /// <summary>
    /// A synchronous count, like the active and joined counts. The status parameter is what marks
    /// this ulong as a value instead of a future handle.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_invited_members_count(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Async, handle-only call.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_inviter(ulong ptr);
    /// <summary>
    /// Async, unlike the synchronous is_space and is_send_queue_enabled. There is no status and no
    /// sbyte result, so the answer comes back through the future's completion.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_is_direct(ulong ptr);
    /// <summary>
    /// Async, handle-only call, with the same shape as is_direct above.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_is_encrypted(ulong ptr);
    /// <summary>
    /// Synchronous, but it returns a RustBuffer, not an sbyte like is_space. The result is
    /// therefore a serialized value that must be lifted from the buffer, not a plain lowered bool.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_room_is_public(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Synchronous sbyte result, 0 or 1, matching the enable call's lowered flag.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial sbyte uniffi_matrix_sdk_ffi_fn_method_room_is_send_queue_enabled(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Synchronous sbyte result, converted the same way as the other lowered bools here.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial sbyte uniffi_matrix_sdk_ffi_fn_method_room_is_space(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Async, handle-only call.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_join(ulong ptr);
    /// <summary>
    /// A synchronous count: the status parameter marks the ulong as a value.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_joined_members_count(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Async. The user id comes first and the reason second. Both are RustBuffer, so a swapped
    /// order would still compile and only fail on the native side.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_kick_user(ulong ptr, RustBuffer userId, RustBuffer reason);
    /// <summary>
    /// Async, handle-only call.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_latest_encryption_state(ulong ptr);
    /// <summary>
    /// Async, handle-only call.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_latest_event(ulong ptr);
    /// <summary>
    /// Async, handle-only call.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_leave(ulong ptr);
    /// <summary>
    /// Async, with no listener argument, unlike the subscribe entries below. The result arrives
    /// only through the future.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_live_locations_observer(ulong ptr);
    /// <summary>
    /// Async. Same threadRoot buffer as the clear and save draft entries.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_load_composer_draft(ulong ptr, RustBuffer threadRoot);
    /// <summary>
    /// Async with one serialized event id.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_load_or_fetch_event(ulong ptr, RustBuffer eventId);
    /// <summary>
    /// Async. eventId comes first and relationFilter second, both serialized, so their order must
    /// match the native parameters exactly.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_load_or_fetch_event_with_relations(ulong ptr, RustBuffer eventId, RustBuffer relationFilter);
    /// <summary>
    /// Async, taking three buffers in the order receiptType, thread, userId. They share one type,
    /// so a swap would still compile, and only the native side would reject or misread it.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_load_user_receipt(ulong ptr, RustBuffer receiptType, RustBuffer thread, RustBuffer userId);
    /// <summary>
    /// Async with one serialized event id.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_mark_as_fully_read_unchecked(ulong ptr, RustBuffer eventId);
    /// <summary>
    /// Async with one serialized receipt type.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_mark_as_read(ulong ptr, RustBuffer receiptType);
    /// <summary>
    /// Async with one serialized event id.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_matrix_to_event_permalink(ulong ptr, RustBuffer eventId);
    /// <summary>
    /// Async, handle-only call.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_matrix_to_permalink(ulong ptr);
    /// <summary>
    /// Async with one serialized user id.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_member(ulong ptr, RustBuffer userId);
    /// <summary>
    /// Async with one serialized user id, the same shape as the member lookup above.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_member_avatar_url(ulong ptr, RustBuffer userId);
    /// <summary>
    /// Async with one serialized user id.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_member_display_name(ulong ptr, RustBuffer userId);
    /// <summary>
    /// Async with one serialized user id.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_member_with_sender_info(ulong ptr, RustBuffer userId);
    /// <summary>
    /// Async, handle-only call, paired with the _no_sync entry below that has the same signature.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_members(ulong ptr);
    /// <summary>
    /// Async, handle-only call.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_members_no_sync(ulong ptr);
    /// <summary>
    /// Synchronous read returning a serialized buffer.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_room_membership(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Synchronous read returning a serialized buffer.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_room_own_user_id(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Synchronous read returning a serialized buffer, the same shape as successor_room further
    /// down.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_room_predecessor_room(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Async with one serialized argument.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_preview_room(ulong ptr, RustBuffer via);
    /// <summary>
    /// Async. The @ prefix only escapes the C# identifier, and the native function receives an
    /// ordinary second argument.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_publish_room_alias_in_room_directory(ulong ptr, RustBuffer @alias);
    /// <summary>
    /// Synchronous read returning a serialized buffer.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_room_raw_name(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Async, taking eventId then reason, both serialized.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_redact(ulong ptr, RustBuffer eventId, RustBuffer reason);
    /// <summary>
    /// Async, handle-only call.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_remove_avatar(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_remove_room_alias_from_room_directory(ulong ptr, RustBuffer @alias);
    /// <summary>
    /// Async, taking eventId then reason, both serialized.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_report_content(ulong ptr, RustBuffer eventId, RustBuffer reason);
    /// <summary>
    /// Async with one serialized reason.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_report_room(ulong ptr, RustBuffer reason);
    /// <summary>
    /// Async, handle-only call.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_reset_power_levels(ulong ptr);
    /// <summary>
    /// Async. The string result is delivered through the future, not returned as a buffer.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_room_events_debug_string(ulong ptr);
    /// <summary>
    /// Async, handle-only call.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_room_info(ulong ptr);
    /// <summary>
    /// Async. draft comes before threadRoot, while clear and load take threadRoot alone.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_save_composer_draft(ulong ptr, RustBuffer draft, RustBuffer threadRoot);
    /// <summary>
    /// Async with one serialized argument.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_send_live_location(ulong ptr, RustBuffer geoUri);
    /// <summary>
    /// Async, taking eventType then content, both serialized.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_send_raw(ulong ptr, RustBuffer eventType, RustBuffer content);
    /// <summary>
    /// Async. The buffer order is receiptType, thread, eventId, which differs from
    /// load_user_receipt only in its last argument.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_send_single_receipt(ulong ptr, RustBuffer receiptType, RustBuffer thread, RustBuffer eventId);
    /// <summary>
    /// Async. The three buffers go in the order eventType, stateKey, content.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_send_state_event_raw(ulong ptr, RustBuffer eventType, RustBuffer stateKey, RustBuffer content);
    /// <summary>
    /// Async. The flag is a lowered bool sbyte placed before the serialized tagOrder buffer.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_set_is_favourite(ulong ptr, sbyte isFavourite, RustBuffer tagOrder);
    /// <summary>
    /// Async with the same sbyte-then-buffer layout as set_is_favourite.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_set_is_low_priority(ulong ptr, sbyte isLowPriority, RustBuffer tagOrder);
    /// <summary>
    /// Async with one serialized argument.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_set_name(ulong ptr, RustBuffer name);
    /// <summary>
    /// Async with one serialized argument.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_set_own_member_display_name(ulong ptr, RustBuffer displayName);
    /// <summary>
    /// Async. Here the buffer comes before the sbyte flag, the reverse of the favourite and
    /// low-priority setters.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_set_thread_subscription(ulong ptr, RustBuffer threadRootEventId, sbyte subscribed);
    /// <summary>
    /// Async with one serialized argument.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_set_topic(ulong ptr, RustBuffer topic);
    /// <summary>
    /// Async. The only argument is a lowered bool sbyte.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_set_unread_flag(ulong ptr, sbyte newValue);
    /// <summary>
    /// Async. durationMillis is a plain ulong passed by value, so no buffer is allocated or handed
    /// over for it.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_start_live_location_share(ulong ptr, ulong durationMillis);
    /// <summary>
    /// Async, handle-only call.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_stop_live_location_share(ulong ptr);
    /// <summary>
    /// Synchronous, unlike the identity, knock and send-queue subscriptions. It takes a status and
    /// returns the ulong directly, so the result is a handle available at once rather than a
    /// future. The listener goes over as a ulong handle.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_subscribe_to_call_decline_events(ulong ptr, RustBuffer rtcNotificationEventId, ulong listener, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Async. The listener is a ulong handle, and the subscription result comes through the future.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_subscribe_to_identity_status_changes(ulong ptr, ulong listener);
    /// <summary>
    /// Async, with the same listener-handle shape as the identity subscription.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_subscribe_to_knock_requests(ulong ptr, ulong listener);
    /// <summary>
    /// Synchronous. The returned ulong is a handle, valid once the status reports success.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_subscribe_to_room_info_updates(ulong ptr, ulong listener, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Async. The listener is passed as a ulong handle.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_subscribe_to_send_queue_updates(ulong ptr, ulong listener);
    /// <summary>
    /// Synchronous. The returned ulong is a handle, checked through the status like the room-info
    /// subscription.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_subscribe_to_typing_notifications(ulong ptr, ulong listener, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Synchronous read returning a serialized buffer.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_room_successor_room(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Async with one serialized user id.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_suggested_role_for_user(ulong ptr, RustBuffer userId);
    /// <summary>
    /// Synchronous. With the status parameter present, the ulong is an object handle returned
    /// directly, not a future.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_thread_list_service(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Async, handle-only call.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_timeline(ulong ptr);
    /// <summary>
    /// Async. The configuration travels as one serialized buffer.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_timeline_with_configuration(ulong ptr, RustBuffer configuration);
    /// <summary>
    /// Synchronous read returning a serialized buffer.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_room_topic(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Async. The only argument is a lowered bool sbyte.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_typing_notice(ulong ptr, sbyte isTyping);
    /// <summary>
    /// Async, taking userId then reason, both serialized, in the same order as ban and kick.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_unban_user(ulong ptr, RustBuffer userId, RustBuffer reason);
    /// <summary>
    /// Async, taking alias then altAliases, both serialized.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_update_canonical_alias(ulong ptr, RustBuffer @alias, RustBuffer altAliases);
    /// <summary>
    /// Async with one serialized argument.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_update_history_visibility(ulong ptr, RustBuffer visibility);
    /// <summary>
    /// Async with one serialized argument.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_update_join_rules(ulong ptr, RustBuffer newRule);
    /// <summary>
    /// Async with one serialized updates buffer.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_update_power_levels_for_users(ulong ptr, RustBuffer updates);
    /// <summary>
    /// Async with one serialized argument.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_update_room_visibility(ulong ptr, RustBuffer visibility);
    /// <summary>
    /// Async. mimeType, data and mediaInfo go over as three buffers in that order, and each is
    /// handed to the native call.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_upload_avatar(ulong ptr, RustBuffer mimeType, RustBuffer data, RustBuffer mediaInfo);
    /// <summary>
    /// Async. userIds is serialized and sendHandle is a ulong object handle, the same pairing as
    /// the device-trust resend entry.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_room_withdraw_verification_and_resend(ulong ptr, RustBuffer userIds, ulong sendHandle);
}
