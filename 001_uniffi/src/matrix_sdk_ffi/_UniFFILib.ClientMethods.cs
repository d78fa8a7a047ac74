// Native entry points of matrix_sdk_ffi: object methods, clone/free and constructors
// of Client and ClientBuilder; rust future poll/free; the checksum check.
// Signatures follow the call sites: object handles as ulong, serialized values as RustBuffer,
// async methods return the future handle and take no call status.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace uniffi.matrix_sdk_ffi;

static partial class _UniFFILib {
    /// <summary>
    /// The method has no effect and throws nothing, so where callers place it among startup calls
    /// does not matter.
    /// </summary>
    static void uniffiCheckApiChecksums() {
        // No checks: the checksums of this build of the native library are recorded nowhere
        // in these bindings, so none is compared here; only the contract version is checked.
    }

    /// <summary>
    /// Polling asks the native future to make progress. Once the future is ready, or needs polling
    /// again, native code invokes callback with callbackData and a poll code. callback must be an
    /// unmanaged function pointer that stays callable until then. callbackData lets one static
    /// callback tell pending awaits apart.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_ffi_rust_future_poll_void(ulong handle, IntPtr callback, ulong callbackData);
    /// <summary>
    /// Freeing releases the native future. Each handle needs exactly one free, including when the
    /// awaiting side gives up early; otherwise the future and what it holds stay allocated. After
    /// the free, the handle must not be polled or freed again.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_ffi_rust_future_free_void(ulong handle);
    /// <summary>
    /// The suffix names the future's result type, and the poll function, the free function and the
    /// method that created the handle must agree on it. A handle from a method whose result is
    /// serialized goes to the rust_buffer pair, never to the void or integer pairs.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(ulong handle, IntPtr callback, ulong callbackData);
    /// <summary>
    /// Freeing drops the future together with any result it produced that was never taken, so an
    /// abandoned call needs no separate buffer release.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(ulong handle);
    /// <summary>
    /// The u64, i8 and u32 pairs differ from the others only in the result type their futures hold.
    /// The polling protocol and the one-free rule are the same for every pair.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_ffi_rust_future_poll_u64(ulong handle, IntPtr callback, ulong callbackData);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_ffi_rust_future_free_u64(ulong handle);
    /// <summary>
    /// i8 is the width UniFFI uses for booleans, with 1 for true and 0 for false. That is why
    /// bool-valued results, and the sbyte parameters below, travel as signed bytes.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_ffi_rust_future_poll_i8(ulong handle, IntPtr callback, ulong callbackData);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_ffi_rust_future_free_i8(ulong handle);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_ffi_rust_future_poll_u32(ulong handle, IntPtr callback, ulong callbackData);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void ffi_matrix_sdk_ffi_rust_future_free_u32(ulong handle);

    /// <summary>
    /// ptr is the Client handle. Under UniFFI's object contract each call takes over one reference,
    /// so callers pass a clone and keep their own. authorizationData is also an object handle, not
    /// a serialized value, and is handed over the same way.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_abort_oauth_auth(ulong ptr, ulong authorizationData);
    /// <summary>
    /// Each RustBuffer argument belongs to the callee once passed, and the native side frees it.
    /// The caller must not free or reuse the buffer afterwards, even if the future is later freed
    /// without ever being polled.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_account_data(ulong ptr, RustBuffer eventType);
    /// <summary>
    /// The returned ulong is a future handle, not a result. The work does not progress until the
    /// handle is polled, and the outcome, including any error, belongs to the future rather than to
    /// this return value.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_account_url(ulong ptr, RustBuffer action);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_add_recent_emoji(ulong ptr, RustBuffer emoji);
    /// <summary>
    /// A method that takes only ptr still hands over a cloned reference and still returns a future.
    /// Even plain getters here are asynchronous and go through the poll and free pairs above.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_available_sliding_sync_versions(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_avatar_url(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_await_room_remote_echo(ulong ptr, RustBuffer roomId);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_cached_avatar_url(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_clear_caches(ulong ptr, RustBuffer syncService);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_clear_user_status(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_content_scanner(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_create_room(ulong ptr, RustBuffer request);
    /// <summary>
    /// UniFFI encodes an optional value inside a RustBuffer as a tag byte, 0 when absent and 1
    /// followed by the value when present. At this level an optional argument looks the same as a
    /// plain string argument.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_custom_login_with_jwt(ulong ptr, RustBuffer jwt, RustBuffer initialDeviceName, RustBuffer deviceId);
    /// <summary>
    /// eraseData must be 1 or 0. UniFFI rejects any other byte when it lifts a boolean, so such a
    /// value fails the call instead of being read as true.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_deactivate_account(ulong ptr, RustBuffer authData, sbyte eraseData);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_delete_pusher(ulong ptr, RustBuffer identifiers);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_display_name(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_enable_all_send_queues(ulong ptr, sbyte enable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_fetch_media_preview_config(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_get_invite_avatars_display_policy(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_get_max_media_upload_size(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_get_media_content(ulong ptr, ulong mediaSource);
    /// <summary>
    /// With six arguments, the order is fixed by the native export alone. C# parameter names are
    /// not checked, so swapping filename and mimeType, which are both RustBuffers, still compiles
    /// and delivers each value to the wrong parameter.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_get_media_file(ulong ptr, ulong mediaSource, RustBuffer filename, RustBuffer mimeType, sbyte useCache, RustBuffer tempDir);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_get_media_preview_display_policy(ulong ptr);
    /// <summary>
    /// width and height are u64 on the native side and are passed as they are, with no range check
    /// here. A negative int cast to ulong therefore arrives as a huge number; for example, -1
    /// becomes 18446744073709551615.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_get_media_thumbnail(ulong ptr, ulong mediaSource, ulong width, ulong height);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_get_notification_settings(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_get_profile(ulong ptr, RustBuffer userId);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_get_recent_emojis(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_get_recently_visited_rooms(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_get_room_preview_from_room_alias(ulong ptr, RustBuffer roomAlias);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_get_room_preview_from_room_id(ulong ptr, RustBuffer roomId, RustBuffer viaServers);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_get_session_verification_controller(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_get_store_sizes(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_get_url(ulong ptr, RustBuffer url);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_get_url_preview(ulong ptr, RustBuffer url, RustBuffer ts);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_homeserver_login_details(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_ignore_user(ulong ptr, RustBuffer userId);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_ignored_users(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_is_livekit_rtc_supported(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_is_login_with_qr_code_supported(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_is_profiles_sliding_sync_extension_supported(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_is_report_room_api_supported(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_is_room_alias_available(ulong ptr, RustBuffer alias);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_is_user_status_supported(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_join_room_by_id(ulong ptr, RustBuffer roomId);
    /// <summary>
    /// A sequence is serialized into one RustBuffer as an i32 count followed by its elements. An
    /// empty list is therefore a buffer holding a zero count, not an empty buffer.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_join_room_by_id_or_alias(ulong ptr, RustBuffer roomIdOrAlias, RustBuffer serverNames);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_knock(ulong ptr, RustBuffer roomIdOrAlias, RustBuffer reason, RustBuffer serverNames);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_login(ulong ptr, RustBuffer username, RustBuffer password, RustBuffer initialDeviceName, RustBuffer deviceId);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_login_with_email(ulong ptr, RustBuffer email, RustBuffer password, RustBuffer initialDeviceName, RustBuffer deviceId);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_login_with_oauth_callback(ulong ptr, RustBuffer callbackUrl);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_logout(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_mark_all_rooms_as_read(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_notification_client(ulong ptr, RustBuffer processSetup);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_notification_client_with_timeouts(ulong ptr, RustBuffer processSetup, RustBuffer timeouts);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_optimize_stores(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_pause(ulong ptr);
    /// <summary>
    /// A callback object goes over as a ulong handle. Native code passes that handle back when it
    /// calls through the vtable registered for the interface, so that registration must already
    /// have run. The handle must also stay resolvable on the managed side for as long as native
    /// code may use it.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_register_notification_handler(ulong ptr, ulong listener);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_remove_avatar(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_request_openid_token(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_reset_supported_versions(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_reset_well_known(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_resolve_room_alias(ulong ptr, RustBuffer roomAlias);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_restore_session(ulong ptr, RustBuffer session);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_restore_session_with(ulong ptr, RustBuffer session, RustBuffer roomLoadSettings);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_resume(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_room_alias_exists(ulong ptr, RustBuffer roomAlias);
    /// <summary>
    /// limit is a u64 passed unchanged. As with the thumbnail sizes, no range check happens on this
    /// side.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_search_users(ulong ptr, RustBuffer searchTerm, ulong limit);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_send_encrypted_to_device_message(ulong ptr, RustBuffer eventType, RustBuffer recipients, RustBuffer content);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_server_vendor_info(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_set_account_data(ulong ptr, RustBuffer eventType, RustBuffer content);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_set_avatar_url(ulong ptr, RustBuffer url);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_set_content_scanner(ulong ptr, RustBuffer contentScanner);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_set_display_name(ulong ptr, RustBuffer name);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_set_invite_avatars_display_policy(ulong ptr, RustBuffer policy);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_set_media_preview_display_policy(ulong ptr, RustBuffer policy);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_set_media_retention_policy(ulong ptr, RustBuffer policy);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_set_presence(ulong ptr, RustBuffer presence, sbyte immediate);
    /// <summary>
    /// Six of the seven arguments after ptr are RustBuffers. Each is consumed even when the call
    /// fails, so a retry must lower the values again instead of reusing the buffers.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_set_pusher(ulong ptr, RustBuffer identifiers, RustBuffer kind, RustBuffer appDisplayName, RustBuffer deviceDisplayName, RustBuffer profileTag, RustBuffer lang, sbyte append);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_set_user_status(ulong ptr, RustBuffer status);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_set_utd_delegate(ulong ptr, ulong utdDelegate);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_space_service(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_start_sso_login(ulong ptr, RustBuffer redirectUrl, RustBuffer idpId);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_subscribe_to_media_preview_config(ulong ptr, ulong listener);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_subscribe_to_room_info(ulong ptr, RustBuffer roomId, ulong listener);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_subscribe_to_send_queue_updates(ulong ptr, ulong listener);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_sync_once_v2(ulong ptr, RustBuffer settings);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_tile_server(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_track_recently_visited_room(ulong ptr, RustBuffer room);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_unignore_user(ulong ptr, RustBuffer userId);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_upload_avatar(ulong ptr, RustBuffer mimeType, RustBuffer data);
    /// <summary>
    /// progressWatcher is a RustBuffer here, unlike the bare ulong listeners above, so its value is
    /// a compound UniFFI type such as an optional. A callback object inside that buffer is still
    /// written as its handle.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_upload_media(ulong ptr, RustBuffer mimeType, RustBuffer data, RustBuffer progressWatcher);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_client_url_for_oauth(ulong ptr, RustBuffer oauthConfiguration, RustBuffer prompt, RustBuffer loginHint, RustBuffer deviceId, RustBuffer additionalScopes);

    /// <summary>
    /// build is the only ClientBuilder method here with no call status, and it returns a future
    /// handle. The other ClientBuilder methods complete at once and report their outcome through
    /// the status.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_build(ulong ptr);
    /// <summary>
    /// For synchronous calls, the callee writes the outcome into the status. Code 0 means success
    /// and the returned ulong is valid. A nonzero code means an error or a panic, with details in
    /// the status's error buffer, and the return value must then be ignored.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_room_key_recipient_strategy(ulong ptr, RustBuffer strategy, ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_server_name(ulong ptr, RustBuffer serverName, ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_server_name_from_user_id(ulong ptr, RustBuffer userId, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Pass a fresh status for each call. The callee writes the code only when something goes
    /// wrong, so a status reused from an earlier failed call would still show that failure after a
    /// success.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_server_name_or_homeserver_url(ulong ptr, RustBuffer serverNameOrUrl, ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_session_paths(ulong ptr, RustBuffer dataPath, RustBuffer cachePath, ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_set_session_delegate(ulong ptr, ulong sessionDelegate, ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_sliding_sync_version_builder(ulong ptr, RustBuffer versionBuilder, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// config is an object handle, not a serialized record, so it is handed over under the same
    /// one-reference rule as ptr.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_sqlite_store(ulong ptr, ulong config, ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_system_is_memory_constrained(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Two sbyte booleans sit side by side; each must be 0 or 1, and their meaning follows the
    /// export's parameter order, not the C# names.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_threads_enabled(ulong ptr, sbyte enabled, sbyte threadSubscriptions, ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_user_agent(ulong ptr, RustBuffer userAgent, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Both buffers are consumed even when the status reports an error, so a failed call leaves
    /// nothing for the caller to release.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_with_search_index_store(ulong ptr, RustBuffer path, RustBuffer password, ref UniffiRustCallStatus _uniffi_out_err);
}
