/*
 * Declares the native entry points in the matrix_sdk_ffi library that the C# bindings call to
 * query and subscribe on a client, to manage homeserver-capabilities and media-file handles, and
 * to create and configure a client builder. Each import uses the cdecl calling convention and
 * passes native objects as ulong handles, and strings or structured values as RustBuffer. Every
 * import takes a trailing ref UniffiRustCallStatus that the native side fills in, so a wrapper
 * must check that status before using the returned value. The clone and free pairs show that
 * handles are owned values, which the caller duplicates or releases explicitly across the
 * boundary.
 */
using System;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.CompilerServices;

namespace uniffi.matrix_sdk_ffi {
    internal static partial class _UniFFILib {
        /// <summary>
        /// The delegate is passed serialized in a RustBuffer, and the previous or resulting value
        /// comes back the same way. The @ prefix is needed only because delegate is a C# keyword;
        /// the native symbol is matched through EntryPoint, not through this parameter name.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_client_set_delegate")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_client_set_delegate(ulong ptr, RustBuffer @delegate, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// Takes nothing but the client handle and returns its answer as a RustBuffer, so the
        /// caller must decode the bytes after checking the status rather than reading a value
        /// directly.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_client_sliding_sync_version")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_client_sliding_sync_version(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// This starts a run of subscribe imports that share one shape: a client handle plus a
        /// listener, given as a ulong handle rather than a managed delegate pointer, and a ulong
        /// result. The listener therefore has to be registered as a handle before the call, and the
        /// returned ulong must be kept by the caller.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_client_subscribe_to_duplicate_key_upload_errors")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_method_client_subscribe_to_duplicate_key_upload_errors(ulong ptr, ulong listener, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// Same subscribe shape as the duplicate-key-upload import: client handle, listener handle
        /// and status in, ulong out.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_client_subscribe_to_ignored_users")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_method_client_subscribe_to_ignored_users(ulong ptr, ulong listener, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// Same subscribe shape: only the native symbol differs, so a wrapper can reuse the same
        /// listener-handle and result-handling code.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_client_subscribe_to_own_beacon_info_updates")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_method_client_subscribe_to_own_beacon_info_updates(ulong ptr, ulong listener, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// Same subscribe shape, with the listener passed as a ulong handle and a ulong returned.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_client_subscribe_to_own_profile")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_method_client_subscribe_to_own_profile(ulong ptr, ulong listener, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// Same subscribe shape as the four imports above it, so the same rules for listener
        /// handles and status checking apply.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_client_subscribe_to_send_queue_status")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_method_client_subscribe_to_send_queue_status(ulong ptr, ulong listener, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// Takes only the client handle and returns a ulong. As with the other ulong results, its
        /// meaning is only valid once the status reports success.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_client_sync_service")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_method_client_sync_service(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// Unlike the plain subscribe imports, this call also takes a serialized settings
        /// RustBuffer ahead of the listener handle. Argument order must match the native signature
        /// exactly, because LibraryImport binds by position.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_client_sync_v2")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_method_client_sync_v2(ulong ptr, RustBuffer settings, ulong listener, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// Has the same client-handle-only signature as the sync service import and returns a
        /// ulong.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_client_total_unread_notifications")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_method_client_total_unread_notifications(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// Returns the value serialized in a RustBuffer. The buffer has to be decoded by the
        /// caller, because no managed string crosses the boundary.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_client_user_id")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_client_user_id(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// Same RustBuffer-returning shape as the user id import, taking only the client handle.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_client_user_id_server_name")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_client_user_id_server_name(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// Takes only the client handle and returns a ulong, following the same pattern as the sync
        /// service import.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_client_search_service")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_method_client_search_service(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// Takes an existing handle and returns a ulong for a duplicate. Each handle obtained this
        /// way becomes the caller's to release through the matching free import.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_clone_homeservercapabilities")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_clone_homeservercapabilities(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// Releases the handle and returns nothing, yet still reports through the status struct, so
        /// a failure here is visible only by checking that struct.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_free_homeservercapabilities")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial void uniffi_matrix_sdk_ffi_fn_free_homeservercapabilities(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// This is the clone half of the clone/free pair for media file handles, with the same
        /// ownership rule as the capabilities pair above.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_clone_mediafilehandle")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_clone_mediafilehandle(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// Frees a media file handle. Once freed, the handle must not be passed to the path or
        /// persist imports below.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_free_mediafilehandle")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial void uniffi_matrix_sdk_ffi_fn_free_mediafilehandle(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// Returns the location serialized in a RustBuffer, decoded by the caller.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_mediafilehandle_path")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_mediafilehandle_path(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// The target path goes in as a RustBuffer, and the result comes back as a single sbyte
        /// rather than a handle or buffer.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_mediafilehandle_persist")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial sbyte uniffi_matrix_sdk_ffi_fn_method_mediafilehandle_persist(ulong ptr, RustBuffer path, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// This is the clone half of the client builder clone/free pair, with the same ownership
        /// rule as the other handle pairs in this class.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_clone_clientbuilder")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_clone_clientbuilder(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// Releases a client builder handle, with errors reported only through the status struct.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_free_clientbuilder")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial void uniffi_matrix_sdk_ffi_fn_free_clientbuilder(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// This is the only import here that produces a builder handle from nothing: it takes no
        /// arguments besides the status and returns the ulong handle that every clientbuilder
        /// method below expects as ptr.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_constructor_clientbuilder_new")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_constructor_clientbuilder_new(ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// This starts the builder configuration imports, each of which takes the builder handle
        /// and returns a ulong builder handle. Here the certificates travel serialized in one
        /// RustBuffer.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_clientbuilder_add_root_certificates")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_add_root_certificates(ulong ptr, RustBuffer certificates, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// The flag crosses the boundary as an sbyte rather than a managed bool, so the wrapper
        /// must convert it before the call.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_clientbuilder_auto_enable_backups")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_auto_enable_backups(ulong ptr, sbyte autoEnableBackups, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// This flag takes the same sbyte form as the backups flag above.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_clientbuilder_auto_enable_cross_signing")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_auto_enable_cross_signing(ulong ptr, sbyte autoEnableCrossSigning, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// The strategy value is passed serialized in a RustBuffer, and a builder handle is
        /// returned.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_clientbuilder_backup_download_strategy")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_backup_download_strategy(ulong ptr, RustBuffer backupDownloadStrategy, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// The lock configuration is passed serialized in a RustBuffer.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_clientbuilder_cross_process_lock_config")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_cross_process_lock_config(ulong ptr, RustBuffer crossProcessLockConfig, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// The decryption settings are passed serialized in a RustBuffer.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_clientbuilder_decryption_settings")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_decryption_settings(ulong ptr, RustBuffer decryptionSettings, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// This toggle takes no value: calling it is the whole setting, and it still returns a
        /// builder handle.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_clientbuilder_disable_automatic_token_refresh")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_disable_automatic_token_refresh(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// This is a value-less toggle with the same shape as the token refresh import.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_clientbuilder_disable_built_in_root_certificates")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_disable_built_in_root_certificates(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// This is a value-less toggle: only the builder handle and the status are passed.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_clientbuilder_disable_ssl_verification")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_disable_ssl_verification(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// Unlike the value-less toggles, this one takes an explicit sbyte flag, so it can set the
        /// option either way.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_clientbuilder_disable_well_known_lookup")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_disable_well_known_lookup(ulong ptr, sbyte disableWellKnownLookup, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// The room definition is passed serialized in a RustBuffer.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_clientbuilder_dm_room_definition")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_dm_room_definition(ulong ptr, RustBuffer dmRoomDefinition, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// The option is passed as an sbyte flag, like the other boolean-style builder options.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_clientbuilder_enable_automatic_back_pagination")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_enable_automatic_back_pagination(ulong ptr, sbyte enableAutomaticBackPagination, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// This option also takes an sbyte flag.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_clientbuilder_enable_share_history_on_invite")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_enable_share_history_on_invite(ulong ptr, sbyte enableShareHistoryOnInvite, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// The URL is passed as a serialized RustBuffer, not as a native string pointer.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_clientbuilder_homeserver_url")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_homeserver_url(ulong ptr, RustBuffer url, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// This is a value-less toggle on the builder handle.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_clientbuilder_in_memory_store")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_in_memory_store(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// The proxy URL is passed serialized in a RustBuffer, the same way as the homeserver URL.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_clientbuilder_proxy")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_proxy(ulong ptr, RustBuffer url, ref UniffiRustCallStatus _uniffi_out_err);


        /// <summary>
        /// This is the last builder option: the request configuration goes in as a RustBuffer, and
        /// a builder handle is returned like every other clientbuilder method here.
        /// </summary>
        [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_clientbuilder_request_config")]
        [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
        public static unsafe partial ulong uniffi_matrix_sdk_ffi_fn_method_clientbuilder_request_config(ulong ptr, RustBuffer config, ref UniffiRustCallStatus _uniffi_out_err);

    }
}
