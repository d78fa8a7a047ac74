// Native entry points of matrix_sdk_ffi: object methods, clone/free and constructors
// of Encryption, NotificationSettings and the remaining objects.
// Signatures follow the call sites: object handles as ulong, serialized values as RustBuffer,
// async methods return the future handle and take no call status.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace uniffi.matrix_sdk_ffi;

static partial class _UniFFILib {
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_checkcodesender_send(ulong ptr, byte code);

    /// <summary>
    /// Returns a second handle to the same Rust object, which lets the foreign side keep its own
    /// handle while passing another one into a call. Every handle this returns must later be
    /// released exactly once through the matching free function. On a non-zero call status the
    /// returned value is not a valid handle.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_contentscanner(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Releases the one reference that this handle stands for. After this returns, the handle must
    /// not be passed to any other function, including a second free. A failure inside Rust is
    /// reported only through the call status, because the function returns nothing.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_free_contentscanner(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// The scannerUrl buffer holds the serialized argument, and Rust takes ownership of it, so the
    /// caller must not free it again after the call. The result is a new object handle that the
    /// caller owns and must release with the matching free. If the status reports an error, the
    /// error is serialized in the status buffer and the returned handle must be ignored.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_constructor_contentscanner_new(RustBuffer scannerUrl, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Unlike the constructor, this takes no call status, so any error arrives when the returned
    /// future completes. client and mediaSource are handles of other object types passed as plain
    /// ulong values. Under the UniFFI handle contract Rust takes over the reference behind each
    /// handle argument, including ptr, so callers pass clones rather than the handles they keep.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_contentscanner_scan(ulong ptr, ulong client, ulong mediaSource);

    /// <summary>
    /// Takes nothing but the object handle, so the whole outcome is carried by the completed
    /// future.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_continuationmessagesender_cancel(ulong ptr);
    /// <summary>
    /// Takes the same single handle as the cancel call above it, and nothing enforces which of the
    /// two is called or how often.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_continuationmessagesender_confirm(ulong ptr);

    /// <summary>
    /// Clone of the Encryption handle, with the same rules as the other clone calls: one free for
    /// each handle returned, and no use of the value after an error status.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_encryption(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Releases one Encryption reference. Because clone and free come in pairs, a handle freed here
    /// can no longer be passed to any Encryption method below.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_free_encryption(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// An async query that needs only the object handle. Its boolean or error result is read
    /// through the rust future completion for this call.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_encryption_backup_exists_on_server(ulong ptr);
    /// <summary>
    /// Synchronous, unlike backup_exists_on_server: the state comes back at once as a serialized
    /// RustBuffer. The caller owns that buffer and must free it after reading it. The contents are
    /// only meaningful when the call status is zero.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_encryption_backup_state(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// listener is a handle for a foreign callback object that Rust can call later, possibly more
    /// than once. The call is synchronous and returns a new object handle that the caller owns and
    /// must free when the subscription is no longer needed.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_encryption_backup_state_listener(ulong ptr, ulong listener, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Both text arguments are serialized into RustBuffers whose ownership passes to Rust. Once
    /// handed over, neither buffer may be freed or reused, whether the future later succeeds or
    /// fails.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_encryption_create_dehydrated_device(ulong ptr, RustBuffer displayName, RustBuffer pickleKey);
    /// <summary>
    /// Async getter that takes only the handle. The key is delivered as a serialized value when the
    /// future completes.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_encryption_curve25519_key(ulong ptr);
    /// <summary>
    /// Registers a foreign callback in the same way as backup_state_listener: a synchronous call
    /// that gives back an owned object handle, with errors reported through the call status.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_encryption_dehydrated_device_event_listener(ulong ptr, ulong listener, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Async call with the handle as its only input. Whether a device existed to delete can only be
    /// told from the future's result or error.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_encryption_delete_dehydrated_device(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_encryption_disable_recovery(ulong ptr);
    /// <summary>
    /// Same shape as curve25519_key: async, handle only, with the key returned serialized on
    /// completion.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_encryption_ed25519_key(ulong ptr);
    /// <summary>
    /// Async call with no arguments beyond the handle, and its failures surface through the future
    /// rather than a call status.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_encryption_enable_backups(ulong ptr);
    /// <summary>
    /// The boolean waitForBackupsToUpload is lowered to sbyte under UniFFI's convention, 1 for true
    /// and 0 for false, so passing true means passing 1. passphrase is a serialized buffer consumed
    /// by Rust. progressListener is a bare callback handle here, whereas
    /// wait_for_backup_upload_steady_state receives its listener serialized.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_encryption_enable_recovery(ulong ptr, sbyte waitForBackupsToUpload, RustBuffer passphrase, ulong progressListener);
    /// <summary>
    /// Async boolean query on the handle alone. The true or false value is lowered the same way as
    /// sbyte arguments once it is read from the completed future.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_encryption_has_devices_to_verify_against(ulong ptr);
    /// <summary>
    /// secretsBundle is an object handle, not a serialized buffer, so the object is passed by
    /// reference and Rust takes over the handle it is given.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_encryption_import_secrets_bundle(ulong ptr, ulong secretsBundle);
    /// <summary>
    /// Async capability check that needs no argument other than the handle.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_encryption_is_dehydrated_device_supported(ulong ptr);
    /// <summary>
    /// Async check on the handle alone. Its answer can change between calls, so it is fetched each
    /// time through a new future.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_encryption_is_last_device(ulong ptr);
    /// <summary>
    /// recoveryKey is consumed by Rust as a serialized buffer. A wrong key shows up as an error
    /// when the future completes, not as a call status.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_encryption_recover(ulong ptr, RustBuffer recoveryKey);
    /// <summary>
    /// Takes the same single serialized key as recover, with the same ownership rule: the buffer
    /// belongs to Rust once it is passed.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_encryption_recover_and_fix_backup(ulong ptr, RustBuffer recoveryKey);
    /// <summary>
    /// The one argument is the previous key, consumed like the other key buffers. Any new value
    /// produced comes back through the future's result.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_encryption_recover_and_reset(ulong ptr, RustBuffer oldRecoveryKey);
    /// <summary>
    /// Synchronous read that returns a serialized RustBuffer owned by the caller. The buffer must
    /// be freed after it is lifted, and ignored if the status is non-zero.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_encryption_recovery_state(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Like the other listener registrations: the callback handle goes in, an owned handle comes
    /// out synchronously, and errors arrive in the call status.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_encryption_recovery_state_listener(ulong ptr, ulong listener, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// pickleKey is consumed by Rust. The same kind of argument is also passed to
    /// create_dehydrated_device, and both calls are async.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_encryption_rehydrate_dehydrated_device(ulong ptr, RustBuffer pickleKey);
    /// <summary>
    /// Async call on the handle alone. Its result handle or value, if any, is delivered when the
    /// future completes.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_encryption_reset_identity(ulong ptr);
    /// <summary>
    /// Async with no inputs beyond the handle. The new key, if one is returned, comes back
    /// serialized through the future.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_encryption_reset_recovery_key(ulong ptr);
    /// <summary>
    /// Both recoveryKey and settings are serialized buffers owned by Rust after the call. They have
    /// the same type, so swapping them compiles without complaint.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_encryption_start_dehydrated_devices(ulong ptr, RustBuffer recoveryKey, RustBuffer settings);
    /// <summary>
    /// Synchronous and returns nothing, so the call status is the only way to learn that stopping
    /// failed.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_method_encryption_stop_dehydrated_devices(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// userId is a serialized buffer, and fallbackToServer is a boolean lowered to sbyte (1 or 0).
    /// The identity, which may be absent, arrives through the future.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_encryption_user_identity(ulong ptr, RustBuffer userId, sbyte fallbackToServer);
    /// <summary>
    /// Synchronous state read: the caller owns the returned buffer and frees it after lifting, as
    /// with backup_state and recovery_state.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_encryption_verification_state(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Third listener registration on Encryption, following the same handle-in, handle-out pattern
    /// with a call status.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_encryption_verification_state_listener(ulong ptr, ulong listener, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// progressListener is passed as a serialized RustBuffer rather than a bare handle as in
    /// enable_recovery, so the listener travels as an encoded compound value and not as a direct
    /// callback handle.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_encryption_wait_for_backup_upload_steady_state(ulong ptr, RustBuffer progressListener);
    /// <summary>
    /// Async call on the handle alone that completes only after the work on the Rust side has
    /// finished.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_encryption_wait_for_e2ee_initialization_tasks(ulong ptr);

    /// <summary>
    /// progressListener is a callback handle that Rust may call repeatedly while the async
    /// operation runs, until the future completes.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_grantloginwithqrcodehandler_generate(ulong ptr, ulong progressListener);
    /// <summary>
    /// qrCodeData is the handle of a QrCodeData object, such as one produced by
    /// qrcodedata_from_bytes, and Rust takes over that handle. progressListener works as it does in
    /// generate.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_grantloginwithqrcodehandler_scan(ulong ptr, ulong qrCodeData, ulong progressListener);

    /// <summary>
    /// This and the other homeservercapabilities calls below each take only the object handle and
    /// are async, so each answer is read from its own completed future.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_homeservercapabilities_can_change_avatar(ulong ptr);
    /// <summary>
    /// Async boolean query with the same shape as can_change_avatar.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_homeservercapabilities_can_change_displayname(ulong ptr);
    /// <summary>
    /// Same handle-only async shape; the sbyte-lowered boolean is lifted from the future's result.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_homeservercapabilities_can_change_password(ulong ptr);
    /// <summary>
    /// Same handle-only async query.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_homeservercapabilities_can_change_thirdparty_ids(ulong ptr);
    /// <summary>
    /// Same handle-only async query.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_homeservercapabilities_can_get_login_token(ulong ptr);
    /// <summary>
    /// Async query on the handle whose result is a serialized value rather than a single boolean.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_homeservercapabilities_extended_profile_fields(ulong ptr);
    /// <summary>
    /// Same handle-only async query.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_homeservercapabilities_forgets_room_when_leaving(ulong ptr);
    /// <summary>
    /// Async call on the handle alone. The other capability queries are separate calls, and nothing
    /// here orders them relative to a refresh.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_homeservercapabilities_refresh(ulong ptr);

    /// <summary>
    /// Clone of an identity reset handle. Each returned value needs its own matching free call.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_identityresethandle(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Releases one identity reset reference. The handle cannot be used after this, so no cancel or
    /// reset may follow on it.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_free_identityresethandle(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Synchronous: returns a caller-owned serialized buffer that is valid only when the status is
    /// zero.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_identityresethandle_auth_type(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Async with no arguments beyond the handle.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_identityresethandle_cancel(ulong ptr);
    /// <summary>
    /// auth is a serialized buffer consumed by Rust. Failures come back through the future rather
    /// than a call status.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_identityresethandle_reset(ulong ptr, RustBuffer auth);

    /// <summary>
    /// Clone of a knock request actions handle, under the same one-free-per-handle rule.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_knockrequestactions(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Releases one reference. Any accept, decline or mark call must happen before the last free.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_free_knockrequestactions(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Async on the handle alone.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_knockrequestactions_accept(ulong ptr);
    /// <summary>
    /// reason is a serialized buffer owned by Rust after the call. Being serialized, it can carry
    /// an optional value as well as a plain string.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_knockrequestactions_decline(ulong ptr, RustBuffer reason);
    /// <summary>
    /// Takes the same serialized reason argument as decline, with the same ownership transfer.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_knockrequestactions_decline_and_ban(ulong ptr, RustBuffer reason);
    /// <summary>
    /// Async on the handle alone, with its result read from the completed future.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_knockrequestactions_mark_as_seen(ulong ptr);

    /// <summary>
    /// roomIds arrives as a single serialized buffer that encodes the whole collection, and Rust
    /// takes ownership of it.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_leavespacehandle_leave(ulong ptr, RustBuffer roomIds);

    /// <summary>
    /// The progressListener callback handle is given to Rust for the duration of the async call.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_loginwithqrcodehandler_generate(ulong ptr, ulong progressListener);
    /// <summary>
    /// Same parameter shape as the grant-login scan above: a QR data handle and a progress callback
    /// handle, both taken over by Rust.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_loginwithqrcodehandler_scan(ulong ptr, ulong qrCodeData, ulong progressListener);

    /// <summary>
    /// roomId and eventId are both serialized buffers of the same type, so an accidental swap
    /// compiles. Both are consumed by Rust.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_notificationclient_get_notification(ulong ptr, RustBuffer roomId, RustBuffer eventId);
    /// <summary>
    /// requests is one serialized buffer carrying all of the lookups, and the results come back
    /// together through one future.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_notificationclient_get_notifications(ulong ptr, RustBuffer requests);

    /// <summary>
    /// This and the notificationsettings calls below are all async and take no call status;
    /// booleans travel as sbyte and compound values as serialized RustBuffers.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_notificationsettings_can_homeserver_push_encrypted_event_to_device(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_notificationsettings_can_push_encrypted_event_to_device(ulong ptr);
    /// <summary>
    /// Handle-only async query with a boolean result.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_notificationsettings_contains_keywords_rules(ulong ptr);
    /// <summary>
    /// isEncrypted and isOneToOne are both sbyte (1 or 0) in that order. Swapping them compiles
    /// silently, so callers must keep the order. For example, an encrypted two-person room is (1,
    /// 1), and an unencrypted group room is (0, 0).
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_notificationsettings_get_default_room_notification_mode(ulong ptr, sbyte isEncrypted, sbyte isOneToOne);
    /// <summary>
    /// Handle-only async call whose result comes back serialized when the future completes.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_notificationsettings_get_raw_push_rules(ulong ptr);
    /// <summary>
    /// The room id is serialized, followed by the same two sbyte flags in the same order as in
    /// get_default_room_notification_mode.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_notificationsettings_get_room_notification_settings(ulong ptr, RustBuffer roomId, sbyte isEncrypted, sbyte isOneToOne);
    /// <summary>
    /// enabled is a serialized RustBuffer here, while the setters below take sbyte, so this
    /// argument is an encoded compound or optional value rather than a plain boolean.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_notificationsettings_get_rooms_with_user_defined_rules(ulong ptr, RustBuffer enabled);
    /// <summary>
    /// roomId is consumed by Rust. The mode, which may be absent, is returned serialized through
    /// the future.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_notificationsettings_get_user_defined_room_notification_mode(ulong ptr, RustBuffer roomId);
    /// <summary>
    /// This and the next three calls are handle-only async boolean queries, each paired with a
    /// setter further down.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_notificationsettings_is_call_enabled(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_notificationsettings_is_invite_for_me_enabled(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_notificationsettings_is_room_mention_enabled(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_notificationsettings_is_user_mention_enabled(ulong ptr);
    /// <summary>
    /// roomId is a serialized buffer owned by Rust after the call.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_notificationsettings_restore_default_room_notification_mode(ulong ptr, RustBuffer roomId);
    /// <summary>
    /// enabled is lowered to sbyte, 1 to turn the setting on and 0 to turn it off.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_notificationsettings_set_call_enabled(ulong ptr, sbyte enabled);
    /// <summary>
    /// All four arguments are separate serialized buffers of the same type, and Rust takes
    /// ownership of each of them. Their order (rule id, kind, actions, conditions) is not checked
    /// by the compiler.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_notificationsettings_set_custom_push_rule(ulong ptr, RustBuffer ruleId, RustBuffer ruleKind, RustBuffer actions, RustBuffer conditions);
    /// <summary>
    /// The two sbyte flags come first in the same order as the getter, followed by the serialized
    /// mode. Calling with (1, 0, mode) therefore addresses encrypted rooms that are not one-to-one.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_notificationsettings_set_default_room_notification_mode(ulong ptr, sbyte isEncrypted, sbyte isOneToOne, RustBuffer mode);
    /// <summary>
    /// Same sbyte setter shape as set_call_enabled.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_notificationsettings_set_invite_for_me_enabled(ulong ptr, sbyte enabled);
    /// <summary>
    /// Same sbyte setter shape.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_notificationsettings_set_room_mention_enabled(ulong ptr, sbyte enabled);
    /// <summary>
    /// roomId and mode are both serialized buffers and both are consumed by Rust.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_notificationsettings_set_room_notification_mode(ulong ptr, RustBuffer roomId, RustBuffer mode);
    /// <summary>
    /// Same sbyte setter shape.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_notificationsettings_set_user_mention_enabled(ulong ptr, sbyte enabled);
    /// <summary>
    /// Takes the same argument order as get_room_notification_settings: serialized room id, then
    /// isEncrypted, then isOneToOne as sbyte.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_notificationsettings_unmute_room(ulong ptr, RustBuffer roomId, sbyte isEncrypted, sbyte isOneToOne);

    /// <summary>
    /// Releases one QrCodeData reference. A handle that has been passed into a scan call belongs to
    /// Rust from that point, so it must not also be freed here.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_free_qrcodedata(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// A synchronous constructor: the bytes are serialized and consumed by Rust, and parse failures
    /// are reported through the status with the error serialized there. On success the caller owns
    /// the returned handle.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_constructor_qrcodedata_from_bytes(RustBuffer bytes, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// This and the next three getters are synchronous and each returns a serialized buffer that
    /// the caller owns and must free after lifting.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_qrcodedata_base_url(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_qrcodedata_intent(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_qrcodedata_server_name(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Returns the encoding as a serialized buffer. It is the reverse direction of
    /// qrcodedata_from_bytes, and the caller frees the buffer once it has copied the bytes out.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_qrcodedata_to_bytes(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// The roomdirectorysearch calls are all async, take the handle first, and report errors only
    /// through their futures.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_roomdirectorysearch_is_at_last_page(ulong ptr);
    /// <summary>
    /// Handle-only async query whose count is delivered through the future.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_roomdirectorysearch_loaded_pages(ulong ptr);
    /// <summary>
    /// Async on the handle alone. It acts on whatever state an earlier search call set up.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_roomdirectorysearch_next_page(ulong ptr);
    /// <summary>
    /// listener is a callback handle that Rust keeps and may call after this future completes.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_roomdirectorysearch_results(ulong ptr, ulong listener);
    /// <summary>
    /// batchSize is a 32-bit unsigned value (0 to 4294967295) passed directly, while filter and
    /// viaServerName are serialized buffers consumed by Rust.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_roomdirectorysearch_search(ulong ptr, RustBuffer filter, uint batchSize, RustBuffer viaServerName);

    /// <summary>
    /// Handle-only async call whose result, an object handle or a value, comes from the future.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_roomlistservice_all_rooms(ulong ptr);
    /// <summary>
    /// roomIds is a serialized collection owned by Rust after the call. This call and
    /// set_room_subscriptions take identical arguments and differ only in the Rust entry point.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_roomlistservice_reset_and_add_room_subscriptions(ulong ptr, RustBuffer roomIds);
    /// <summary>
    /// Same argument shape as reset_and_add_room_subscriptions.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_roomlistservice_set_room_subscriptions(ulong ptr, RustBuffer roomIds);

    /// <summary>
    /// Clone of a members iterator handle. Iterator state lives in Rust, so clones share one
    /// position rather than each having its own.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_roommembersiterator(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Releases one iterator reference, after which the handle cannot be read from.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_free_roommembersiterator(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Synchronous and returns the count as a plain 32-bit unsigned integer, so no buffer has to be
    /// freed.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial uint uniffi_matrix_sdk_ffi_fn_method_roommembersiterator_len(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// chunkSize is a plain uint. The members come back in a caller-owned serialized buffer, valid
    /// only on a zero status, which must be freed after lifting.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_roommembersiterator_next_chunk(ulong ptr, uint chunkSize, ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// Clone for room power levels, returning a new handle under the usual one-free-per-handle
    /// rule.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_roompowerlevels(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// The roompreview calls each take only the handle and are async.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_roompreview_forget(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_roompreview_inviter(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_roompreview_leave(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_roompreview_own_membership_details(ulong ptr);

    /// <summary>
    /// Async on the handle alone. Results are delivered to any listener registered with
    /// subscribe_to_results.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_searchservice_paginate(ulong ptr);
    /// <summary>
    /// query is serialized and consumed by Rust.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_searchservice_set_query(ulong ptr, RustBuffer query);
    /// <summary>
    /// listener is a callback handle kept on the Rust side.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_searchservice_subscribe_to_results(ulong ptr, ulong listener);

    /// <summary>
    /// Clone of a secrets bundle handle, under the same one-free-per-handle rule.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_secretsbundlewithuserid(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Releases one bundle reference. A handle already passed into import_secrets_bundle belongs to
    /// Rust and must not be freed here.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_free_secretsbundlewithuserid(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// An async constructor: it takes no call status and returns a future whose result is the new
    /// object handle. All three arguments are serialized buffers consumed by Rust.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_constructor_secretsbundlewithuserid_from_database(RustBuffer databasePath, RustBuffer passphrase, RustBuffer backupInfo);
    /// <summary>
    /// The synchronous counterpart of from_database: the three serialized buffers are consumed,
    /// errors go to the call status, and on success the caller owns the returned handle.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_constructor_secretsbundlewithuserid_from_str(RustBuffer userId, RustBuffer bundle, RustBuffer backupInfo, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Synchronous boolean returned as sbyte, where 1 means true. The value is meaningful only when
    /// the status is zero.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial sbyte uniffi_matrix_sdk_ffi_fn_method_secretsbundlewithuserid_contains_backup_key(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// The sessionverificationcontroller calls are async and report errors through their futures.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_sessionverificationcontroller_accept_verification_request(ulong ptr);
    /// <summary>
    /// senderId and flowId are both serialized buffers of the same type, so their order must be
    /// kept. Both are consumed by Rust.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_sessionverificationcontroller_acknowledge_verification_request(ulong ptr, RustBuffer senderId, RustBuffer flowId);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_sessionverificationcontroller_approve_verification(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_sessionverificationcontroller_cancel_verification(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_sessionverificationcontroller_decline_verification(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_sessionverificationcontroller_request_device_verification(ulong ptr);
    /// <summary>
    /// userId is serialized and consumed by Rust, unlike request_device_verification, which takes
    /// only the handle.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_sessionverificationcontroller_request_user_verification(ulong ptr, RustBuffer userId);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_sessionverificationcontroller_start_sas_verification(ulong ptr);

    /// <summary>
    /// The spaceroomlist calls are async. Their results, or updates delivered to a registered
    /// listener, come back on the Rust side's schedule.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_spaceroomlist_paginate(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_spaceroomlist_reset(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_spaceroomlist_rooms(ulong ptr);
    /// <summary>
    /// listener is a callback handle held by Rust beyond this future's completion.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_spaceroomlist_subscribe_to_room_update(ulong ptr, ulong listener);

    /// <summary>
    /// childId comes before spaceId, and both are serialized buffers of the same type, so a swap
    /// compiles. remove_child_from_space uses the same order.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_spaceservice_add_child_to_space(ulong ptr, RustBuffer childId, RustBuffer spaceId);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_spaceservice_editable_spaces(ulong ptr);
    /// <summary>
    /// roomId is consumed by Rust, and the resulting object handle or value is read from the
    /// future.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_spaceservice_get_space_room(ulong ptr, RustBuffer roomId);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_spaceservice_joined_parent_ids_of_child(ulong ptr, RustBuffer childId);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_spaceservice_joined_parents_of_child(ulong ptr, RustBuffer childId);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_spaceservice_leave_space(ulong ptr, RustBuffer spaceId);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_spaceservice_remove_child_from_space(ulong ptr, RustBuffer childId, RustBuffer spaceId);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_spaceservice_space_filters(ulong ptr);
    /// <summary>
    /// spaceId is serialized and consumed by Rust.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_spaceservice_space_room_list(ulong ptr, RustBuffer spaceId);
    /// <summary>
    /// This call and subscribe_to_top_level_joined_spaces each hand Rust a callback handle that it
    /// can call repeatedly.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_spaceservice_subscribe_to_space_filters(ulong ptr, ulong listener);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_spaceservice_subscribe_to_top_level_joined_spaces(ulong ptr, ulong listener);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_spaceservice_top_level_ancestors_of(ulong ptr, RustBuffer childId);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_spaceservice_top_level_joined_spaces(ulong ptr);

    /// <summary>
    /// callbackUrl is a serialized buffer consumed by Rust, and the outcome comes back through the
    /// future.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_ssohandler_finish(ulong ptr, RustBuffer callbackUrl);

    /// <summary>
    /// The syncservice calls each take only the handle and are async.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_syncservice_expire_sessions(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_syncservice_start(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_syncservice_stop(ulong ptr);

    /// <summary>
    /// Async on the handle alone. The builder's result is delivered through the future rather than
    /// returned directly.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_syncservicebuilder_finish(ulong ptr);

    /// <summary>
    /// Clone of a user identity handle, under the same one-free-per-handle rule.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_useridentity(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Releases one identity reference.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_free_useridentity(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// This and the other sbyte-returning identity queries are synchronous: 1 means true, and the
    /// value is valid only on a zero status.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial sbyte uniffi_matrix_sdk_ffi_fn_method_useridentity_has_verification_violation(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial sbyte uniffi_matrix_sdk_ffi_fn_method_useridentity_is_verified(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Synchronous: returns a caller-owned serialized buffer that must be freed after lifting.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_useridentity_master_key(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Async and handle-only, unlike the synchronous boolean queries around it.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_useridentity_pin(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial sbyte uniffi_matrix_sdk_ffi_fn_method_useridentity_was_previously_verified(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_useridentity_withdraw_verification(ulong ptr);

    /// <summary>
    /// Clone of a widget driver handle, under the same one-free-per-handle rule.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_widgetdriver(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Releases one widget driver reference.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_free_widgetdriver(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// room and capabilitiesProvider are both passed as handles. capabilitiesProvider is held by
    /// Rust for as long as the run's future is pending.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_widgetdriver_run(ulong ptr, ulong room, ulong capabilitiesProvider);

    /// <summary>
    /// Clone of a widget driver handle object, which the recv and send calls operate on.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_widgetdriverhandle(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Releases one reference. No recv or send may use the handle afterwards.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_free_widgetdriverhandle(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Async receive on the handle alone. Each call creates its own future, which delivers one
    /// result.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_widgetdriverhandle_recv(ulong ptr);
    /// <summary>
    /// Synchronous send: msg is a serialized buffer consumed by Rust, and the sbyte result is 1 for
    /// true, read only when the status is zero.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial sbyte uniffi_matrix_sdk_ffi_fn_method_widgetdriverhandle_send(ulong ptr, RustBuffer msg, ref UniffiRustCallStatus _uniffi_out_err);
}
