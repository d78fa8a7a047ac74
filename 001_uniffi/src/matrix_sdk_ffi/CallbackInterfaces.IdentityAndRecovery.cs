using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace uniffi.matrix_sdk_ffi;

// Callback interfaces, IdentityStatusChangeListener to RoomDirectorySearchEntriesListener:
// each interface, its handle converter and the vtable through which the native library calls it.

/// <summary>
/// Receives identity status changes of a room's members; passed to Room.SubscribeToIdentityStatusChanges.
/// </summary>
internal interface IdentityStatusChangeListener {
    void Call(IdentityStatusChange[] identityStatusChange);
}

/// <summary>
/// Lowers each IdentityStatusChangeListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeIdentityStatusChangeListener: FfiConverterCallbackInterface<IdentityStatusChangeListener> {
    public static FfiConverterTypeIdentityStatusChangeListener INSTANCE = new FfiConverterTypeIdentityStatusChangeListener();
}

/// <summary>
/// The vtable through which the native library calls IdentityStatusChangeListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceIdentityStatusChangeListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceIdentityStatusChangeListenerMethod0 _call = InvokeCall;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceIdentityStatusChangeListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            call = Marshal.GetFunctionPointerForDelegate(_call),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_identitystatuschangelistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeIdentityStatusChangeListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeIdentityStatusChangeListener.INSTANCE.handleMap, handle);

    static void InvokeCall(ulong uniffiHandle, RustBuffer identityStatusChange, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeIdentityStatusChangeListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.Call(FfiConverterSequenceTypeIdentityStatusChange.INSTANCE.Lift(identityStatusChange));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives the full list of ignored user ids on each change; passed to Client.SubscribeToIgnoredUsers.
/// </summary>
internal interface IgnoredUsersListener {
    void Call(string[] ignoredUserIds);
}

/// <summary>
/// Lowers each IgnoredUsersListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeIgnoredUsersListener: FfiConverterCallbackInterface<IgnoredUsersListener> {
    public static FfiConverterTypeIgnoredUsersListener INSTANCE = new FfiConverterTypeIgnoredUsersListener();
}

/// <summary>
/// The vtable through which the native library calls IgnoredUsersListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceIgnoredUsersListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceIgnoredUsersListenerMethod0 _call = InvokeCall;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceIgnoredUsersListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            call = Marshal.GetFunctionPointerForDelegate(_call),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_ignoreduserslistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeIgnoredUsersListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeIgnoredUsersListener.INSTANCE.handleMap, handle);

    static void InvokeCall(ulong uniffiHandle, RustBuffer ignoredUserIds, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeIgnoredUsersListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.Call(FfiConverterSequenceString.INSTANCE.Lift(ignoredUserIds));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives the current knock requests of a room; passed to Room.SubscribeToKnockRequests.
/// </summary>
internal interface KnockRequestsListener {
    void Call(KnockRequest[] joinRequests);
}

/// <summary>
/// Lowers each KnockRequestsListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeKnockRequestsListener: FfiConverterCallbackInterface<KnockRequestsListener> {
    public static FfiConverterTypeKnockRequestsListener INSTANCE = new FfiConverterTypeKnockRequestsListener();
}

/// <summary>
/// The vtable through which the native library calls KnockRequestsListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceKnockRequestsListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceKnockRequestsListenerMethod0 _call = InvokeCall;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceKnockRequestsListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            call = Marshal.GetFunctionPointerForDelegate(_call),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_knockrequestslistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeKnockRequestsListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeKnockRequestsListener.INSTANCE.handleMap, handle);

    static void InvokeCall(ulong uniffiHandle, RustBuffer joinRequests, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeKnockRequestsListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.Call(FfiConverterSequenceTypeKnockRequest.INSTANCE.Lift(joinRequests));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives diffs of the live location shares; passed to LiveLocationsObserver.Subscribe.
/// </summary>
internal interface LiveLocationsListener {
    void OnUpdate(LiveLocationShareUpdate[] updates);
}

/// <summary>
/// Lowers each LiveLocationsListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeLiveLocationsListener: FfiConverterCallbackInterface<LiveLocationsListener> {
    public static FfiConverterTypeLiveLocationsListener INSTANCE = new FfiConverterTypeLiveLocationsListener();
}

/// <summary>
/// The vtable through which the native library calls LiveLocationsListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceLiveLocationsListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceLiveLocationsListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceLiveLocationsListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_livelocationslistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeLiveLocationsListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeLiveLocationsListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer updates, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeLiveLocationsListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterSequenceTypeLiveLocationShareUpdate.INSTANCE.Lift(updates));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives the media preview configuration, null when none is set; passed to Client.SubscribeToMediaPreviewConfig.
/// </summary>
internal interface MediaPreviewConfigListener {
    void OnChange(MediaPreviewConfig? mediaPreviewConfig);
}

/// <summary>
/// Lowers each MediaPreviewConfigListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeMediaPreviewConfigListener: FfiConverterCallbackInterface<MediaPreviewConfigListener> {
    public static FfiConverterTypeMediaPreviewConfigListener INSTANCE = new FfiConverterTypeMediaPreviewConfigListener();
}

/// <summary>
/// The vtable through which the native library calls MediaPreviewConfigListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceMediaPreviewConfigListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceMediaPreviewConfigListenerMethod0 _onChange = InvokeOnChange;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceMediaPreviewConfigListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onChange = Marshal.GetFunctionPointerForDelegate(_onChange),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_mediapreviewconfiglistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeMediaPreviewConfigListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeMediaPreviewConfigListener.INSTANCE.handleMap, handle);

    static void InvokeOnChange(ulong uniffiHandle, RustBuffer mediaPreviewConfig, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeMediaPreviewConfigListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnChange(FfiConverterOptionalTypeMediaPreviewConfig.INSTANCE.Lift(mediaPreviewConfig));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Told that the push rules changed; set with NotificationSettings.SetDelegate.
/// </summary>
internal interface NotificationSettingsDelegate {
    void SettingsDidChange();
}

/// <summary>
/// Lowers each NotificationSettingsDelegate to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeNotificationSettingsDelegate: FfiConverterCallbackInterface<NotificationSettingsDelegate> {
    public static FfiConverterTypeNotificationSettingsDelegate INSTANCE = new FfiConverterTypeNotificationSettingsDelegate();
}

/// <summary>
/// The vtable through which the native library calls NotificationSettingsDelegate implementations.
/// </summary>
internal static class UniffiCallbackInterfaceNotificationSettingsDelegate {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceNotificationSettingsDelegateMethod0 _settingsDidChange = InvokeSettingsDidChange;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceNotificationSettingsDelegate {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            settingsDidChange = Marshal.GetFunctionPointerForDelegate(_settingsDidChange),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_notificationsettingsdelegate(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeNotificationSettingsDelegate.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeNotificationSettingsDelegate.INSTANCE.handleMap, handle);

    static void InvokeSettingsDidChange(ulong uniffiHandle, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeNotificationSettingsDelegate.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.SettingsDidChange();
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives the back-pagination status of a timeline; passed to Timeline.SubscribeToBackPaginationStatus.
/// </summary>
internal interface PaginationStatusListener {
    void OnUpdate(global::uniffi.matrix_sdk.PaginationStatus status);
}

/// <summary>
/// Lowers each PaginationStatusListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypePaginationStatusListener: FfiConverterCallbackInterface<PaginationStatusListener> {
    public static FfiConverterTypePaginationStatusListener INSTANCE = new FfiConverterTypePaginationStatusListener();
}

/// <summary>
/// The vtable through which the native library calls PaginationStatusListener implementations.
/// </summary>
internal static class UniffiCallbackInterfacePaginationStatusListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfacePaginationStatusListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfacePaginationStatusListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_paginationstatuslistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypePaginationStatusListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypePaginationStatusListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer status, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypePaginationStatusListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterTypePaginationStatus.INSTANCE.Lift(status));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives the user's own profile on each change; passed to Client.SubscribeToOwnProfile.
/// </summary>
internal interface ProfileListener {
    void OnUpdate(UserProfile profile);
}

/// <summary>
/// Lowers each ProfileListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeProfileListener: FfiConverterCallbackInterface<ProfileListener> {
    public static FfiConverterTypeProfileListener INSTANCE = new FfiConverterTypeProfileListener();
}

/// <summary>
/// The vtable through which the native library calls ProfileListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceProfileListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceProfileListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceProfileListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_profilelistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeProfileListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeProfileListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer profile, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeProfileListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterTypeUserProfile.INSTANCE.Lift(profile));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives the transfer progress of an upload; passed to Client.UploadMedia and the send-attachment calls.
/// </summary>
internal interface ProgressWatcher {
    void TransmissionProgress(TransmissionProgress progress);
}

/// <summary>
/// Lowers each ProgressWatcher to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeProgressWatcher: FfiConverterCallbackInterface<ProgressWatcher> {
    public static FfiConverterTypeProgressWatcher INSTANCE = new FfiConverterTypeProgressWatcher();
}

/// <summary>
/// The vtable through which the native library calls ProgressWatcher implementations.
/// </summary>
internal static class UniffiCallbackInterfaceProgressWatcher {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceProgressWatcherMethod0 _transmissionProgress = InvokeTransmissionProgress;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceProgressWatcher {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            transmissionProgress = Marshal.GetFunctionPointerForDelegate(_transmissionProgress),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_progresswatcher(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeProgressWatcher.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeProgressWatcher.INSTANCE.handleMap, handle);

    static void InvokeTransmissionProgress(ulong uniffiHandle, RustBuffer progress, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeProgressWatcher.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.TransmissionProgress(FfiConverterTypeTransmissionProgress.INSTANCE.Lift(progress));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives the progress of LoginWithQrCodeHandler.Scan.
/// </summary>
internal interface QrLoginProgressListener {
    void OnUpdate(QrLoginProgress state);
}

/// <summary>
/// Lowers each QrLoginProgressListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeQrLoginProgressListener: FfiConverterCallbackInterface<QrLoginProgressListener> {
    public static FfiConverterTypeQrLoginProgressListener INSTANCE = new FfiConverterTypeQrLoginProgressListener();
}

/// <summary>
/// The vtable through which the native library calls QrLoginProgressListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceQrLoginProgressListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceQrLoginProgressListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceQrLoginProgressListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_qrloginprogresslistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeQrLoginProgressListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeQrLoginProgressListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer state, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeQrLoginProgressListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterTypeQrLoginProgress.INSTANCE.Lift(state));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives the recovery state as it changes; passed to Encryption.RecoveryStateListener.
/// </summary>
internal interface RecoveryStateListener {
    void OnUpdate(RecoveryState status);
}

/// <summary>
/// Lowers each RecoveryStateListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeRecoveryStateListener: FfiConverterCallbackInterface<RecoveryStateListener> {
    public static FfiConverterTypeRecoveryStateListener INSTANCE = new FfiConverterTypeRecoveryStateListener();
}

/// <summary>
/// The vtable through which the native library calls RecoveryStateListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceRecoveryStateListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceRecoveryStateListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceRecoveryStateListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_recoverystatelistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeRecoveryStateListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeRecoveryStateListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer status, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeRecoveryStateListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterTypeRecoveryState.INSTANCE.Lift(status));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives each change of a room account data event; passed to Client.ObserveRoomAccountDataEvent.
/// </summary>
internal interface RoomAccountDataListener {
    void OnChange(RoomAccountDataEvent @event, string roomId);
}

/// <summary>
/// Lowers each RoomAccountDataListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeRoomAccountDataListener: FfiConverterCallbackInterface<RoomAccountDataListener> {
    public static FfiConverterTypeRoomAccountDataListener INSTANCE = new FfiConverterTypeRoomAccountDataListener();
}

/// <summary>
/// The vtable through which the native library calls RoomAccountDataListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceRoomAccountDataListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceRoomAccountDataListenerMethod0 _onChange = InvokeOnChange;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceRoomAccountDataListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onChange = Marshal.GetFunctionPointerForDelegate(_onChange),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_roomaccountdatalistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeRoomAccountDataListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeRoomAccountDataListener.INSTANCE.handleMap, handle);

    static void InvokeOnChange(ulong uniffiHandle, RustBuffer @event, RustBuffer roomId, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeRoomAccountDataListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnChange(FfiConverterTypeRoomAccountDataEvent.INSTANCE.Lift(@event), FfiConverterString.INSTANCE.Lift(roomId));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives diffs of the room directory search results; passed to RoomDirectorySearch.Results.
/// </summary>
internal interface RoomDirectorySearchEntriesListener {
    void OnUpdate(RoomDirectorySearchEntryUpdate[] roomEntriesUpdate);
}

/// <summary>
/// Lowers each RoomDirectorySearchEntriesListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeRoomDirectorySearchEntriesListener: FfiConverterCallbackInterface<RoomDirectorySearchEntriesListener> {
    public static FfiConverterTypeRoomDirectorySearchEntriesListener INSTANCE = new FfiConverterTypeRoomDirectorySearchEntriesListener();
}

/// <summary>
/// The vtable through which the native library calls RoomDirectorySearchEntriesListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceRoomDirectorySearchEntriesListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceRoomDirectorySearchEntriesListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceRoomDirectorySearchEntriesListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_roomdirectorysearchentrieslistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeRoomDirectorySearchEntriesListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeRoomDirectorySearchEntriesListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer roomEntriesUpdate, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeRoomDirectorySearchEntriesListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterSequenceTypeRoomDirectorySearchEntryUpdate.INSTANCE.Lift(roomEntriesUpdate));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}
