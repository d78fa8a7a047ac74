using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace uniffi.matrix_sdk_ffi;

// Callback interfaces, AccountDataListener to GrantQrLoginProgressListener:
// each interface, its handle converter and the vtable through which the native library calls it.

/// <summary>
/// Receives each change of a global account data event; passed to Client.ObserveAccountDataEvent.
/// </summary>
internal interface AccountDataListener {
    void OnChange(AccountDataEvent @event);
}

/// <summary>
/// Lowers each AccountDataListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeAccountDataListener: FfiConverterCallbackInterface<AccountDataListener> {
    public static FfiConverterTypeAccountDataListener INSTANCE = new FfiConverterTypeAccountDataListener();
}

/// <summary>
/// The vtable through which the native library calls AccountDataListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceAccountDataListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceAccountDataListenerMethod0 _onChange = InvokeOnChange;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceAccountDataListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onChange = Marshal.GetFunctionPointerForDelegate(_onChange),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_accountdatalistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeAccountDataListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeAccountDataListener.INSTANCE.handleMap, handle);

    static void InvokeOnChange(ulong uniffiHandle, RustBuffer @event, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeAccountDataListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnChange(FfiConverterTypeAccountDataEvent.INSTANCE.Lift(@event));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives the key backup state as it changes; passed to Encryption.BackupStateListener.
/// </summary>
internal interface BackupStateListener {
    void OnUpdate(BackupState status);
}

/// <summary>
/// Lowers each BackupStateListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeBackupStateListener: FfiConverterCallbackInterface<BackupStateListener> {
    public static FfiConverterTypeBackupStateListener INSTANCE = new FfiConverterTypeBackupStateListener();
}

/// <summary>
/// The vtable through which the native library calls BackupStateListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceBackupStateListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceBackupStateListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceBackupStateListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_backupstatelistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeBackupStateListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeBackupStateListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer status, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeBackupStateListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterTypeBackupState.INSTANCE.Lift(status));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives the upload progress while Encryption.WaitForBackupUploadSteadyState waits.
/// </summary>
internal interface BackupSteadyStateListener {
    void OnUpdate(BackupUploadState status);
}

/// <summary>
/// Lowers each BackupSteadyStateListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeBackupSteadyStateListener: FfiConverterCallbackInterface<BackupSteadyStateListener> {
    public static FfiConverterTypeBackupSteadyStateListener INSTANCE = new FfiConverterTypeBackupSteadyStateListener();
}

/// <summary>
/// The vtable through which the native library calls BackupSteadyStateListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceBackupSteadyStateListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceBackupSteadyStateListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceBackupSteadyStateListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_backupsteadystatelistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeBackupSteadyStateListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeBackupSteadyStateListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer status, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeBackupSteadyStateListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterTypeBackupUploadState.INSTANCE.Lift(status));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives updates of the user's own live location beacons; passed to Client.SubscribeToOwnBeaconInfoUpdates.
/// </summary>
internal interface BeaconInfoListener {
    void OnUpdate(BeaconInfoUpdate update);
}

/// <summary>
/// Lowers each BeaconInfoListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeBeaconInfoListener: FfiConverterCallbackInterface<BeaconInfoListener> {
    public static FfiConverterTypeBeaconInfoListener INSTANCE = new FfiConverterTypeBeaconInfoListener();
}

/// <summary>
/// The vtable through which the native library calls BeaconInfoListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceBeaconInfoListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceBeaconInfoListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceBeaconInfoListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_beaconinfolistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeBeaconInfoListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeBeaconInfoListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer update, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeBeaconInfoListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterTypeBeaconInfoUpdate.INSTANCE.Lift(update));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Told who declined a call notification; passed to Room.SubscribeToCallDeclineEvents.
/// </summary>
internal interface CallDeclineListener {
    void Call(string declinerUserId);
}

/// <summary>
/// Lowers each CallDeclineListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeCallDeclineListener: FfiConverterCallbackInterface<CallDeclineListener> {
    public static FfiConverterTypeCallDeclineListener INSTANCE = new FfiConverterTypeCallDeclineListener();
}

/// <summary>
/// The vtable through which the native library calls CallDeclineListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceCallDeclineListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceCallDeclineListenerMethod0 _call = InvokeCall;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceCallDeclineListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            call = Marshal.GetFunctionPointerForDelegate(_call),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_calldeclinelistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeCallDeclineListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeCallDeclineListener.INSTANCE.handleMap, handle);

    static void InvokeCall(ulong uniffiHandle, RustBuffer declinerUserId, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeCallDeclineListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.Call(FfiConverterString.INSTANCE.Lift(declinerUserId));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Told about authentication errors and failed background tasks of a client; set with Client.SetDelegate.
/// </summary>
internal interface ClientDelegate {
    void DidReceiveAuthError(bool isSoftLogout);
    void OnBackgroundTaskErrorReport(string taskName, global::uniffi.matrix_sdk_common.BackgroundTaskFailureReason error);
}

/// <summary>
/// Lowers each ClientDelegate to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeClientDelegate: FfiConverterCallbackInterface<ClientDelegate> {
    public static FfiConverterTypeClientDelegate INSTANCE = new FfiConverterTypeClientDelegate();
}

/// <summary>
/// The vtable through which the native library calls ClientDelegate implementations.
/// </summary>
internal static class UniffiCallbackInterfaceClientDelegate {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceClientDelegateMethod0 _didReceiveAuthError = InvokeDidReceiveAuthError;
    static readonly _UniFFILib.UniffiCallbackInterfaceClientDelegateMethod1 _onBackgroundTaskErrorReport = InvokeOnBackgroundTaskErrorReport;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceClientDelegate {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            didReceiveAuthError = Marshal.GetFunctionPointerForDelegate(_didReceiveAuthError),
            onBackgroundTaskErrorReport = Marshal.GetFunctionPointerForDelegate(_onBackgroundTaskErrorReport),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_clientdelegate(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeClientDelegate.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeClientDelegate.INSTANCE.handleMap, handle);

    static void InvokeDidReceiveAuthError(ulong uniffiHandle, sbyte isSoftLogout, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeClientDelegate.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.DidReceiveAuthError(FfiConverterBoolean.INSTANCE.Lift(isSoftLogout));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }

    static void InvokeOnBackgroundTaskErrorReport(ulong uniffiHandle, RustBuffer taskName, RustBuffer error, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeClientDelegate.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnBackgroundTaskErrorReport(FfiConverterString.INSTANCE.Lift(taskName), FfiConverterTypeBackgroundTaskFailureReason.INSTANCE.Lift(error));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Stores and restores sessions for a client that refreshes its tokens; set with ClientBuilder.SetSessionDelegate.
/// </summary>
internal interface ClientSessionDelegate {
    /// <exception cref="ClientException">Reported to the native side as the declared error.</exception>
    Session RetrieveSessionFromKeychain(string userId);
    void SaveSessionInKeychain(Session session);
}

/// <summary>
/// Lowers each ClientSessionDelegate to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeClientSessionDelegate: FfiConverterCallbackInterface<ClientSessionDelegate> {
    public static FfiConverterTypeClientSessionDelegate INSTANCE = new FfiConverterTypeClientSessionDelegate();
}

/// <summary>
/// The vtable through which the native library calls ClientSessionDelegate implementations.
/// </summary>
internal static class UniffiCallbackInterfaceClientSessionDelegate {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceClientSessionDelegateMethod0 _retrieveSessionFromKeychain = InvokeRetrieveSessionFromKeychain;
    static readonly _UniFFILib.UniffiCallbackInterfaceClientSessionDelegateMethod1 _saveSessionInKeychain = InvokeSaveSessionInKeychain;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceClientSessionDelegate {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            retrieveSessionFromKeychain = Marshal.GetFunctionPointerForDelegate(_retrieveSessionFromKeychain),
            saveSessionInKeychain = Marshal.GetFunctionPointerForDelegate(_saveSessionInKeychain),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_clientsessiondelegate(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeClientSessionDelegate.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeClientSessionDelegate.INSTANCE.handleMap, handle);

    static void InvokeRetrieveSessionFromKeychain(ulong uniffiHandle, RustBuffer userId, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeClientSessionDelegate.INSTANCE.handleMap.Get(uniffiHandle);
            var uniffiResult = uniffiObj.RetrieveSessionFromKeychain(FfiConverterString.INSTANCE.Lift(userId));
            Marshal.StructureToPtr(FfiConverterTypeSession.INSTANCE.Lower(uniffiResult), uniffiOutReturn, false);
        } catch (ClientException e) {
            UniffiCallbackHelpers.SetDeclaredError(ref _uniffi_out_err, FfiConverterTypeClientError.INSTANCE, e);
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }

    static void InvokeSaveSessionInKeychain(ulong uniffiHandle, RustBuffer session, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeClientSessionDelegate.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.SaveSessionInKeychain(FfiConverterTypeSession.INSTANCE.Lift(session));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives the progress events of device dehydration; passed to Encryption.DehydratedDeviceEventListener.
/// </summary>
internal interface DehydratedDeviceEventListener {
    void OnEvent(DehydratedDeviceEvent @event);
}

/// <summary>
/// Lowers each DehydratedDeviceEventListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeDehydratedDeviceEventListener: FfiConverterCallbackInterface<DehydratedDeviceEventListener> {
    public static FfiConverterTypeDehydratedDeviceEventListener INSTANCE = new FfiConverterTypeDehydratedDeviceEventListener();
}

/// <summary>
/// The vtable through which the native library calls DehydratedDeviceEventListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceDehydratedDeviceEventListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceDehydratedDeviceEventListenerMethod0 _onEvent = InvokeOnEvent;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceDehydratedDeviceEventListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onEvent = Marshal.GetFunctionPointerForDelegate(_onEvent),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_dehydrateddeviceeventlistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeDehydratedDeviceEventListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeDehydratedDeviceEventListener.INSTANCE.handleMap, handle);

    static void InvokeOnEvent(ulong uniffiHandle, RustBuffer @event, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeDehydratedDeviceEventListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnEvent(FfiConverterTypeDehydratedDeviceEvent.INSTANCE.Lift(@event));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Told when the server rejects a one-time key as a duplicate; passed to Client.SubscribeToDuplicateKeyUploadErrors.
/// </summary>
internal interface DuplicateKeyUploadErrorListener {
    void OnDuplicateKeyUploadError(DuplicateOneTimeKeyErrorMessage? message);
}

/// <summary>
/// Lowers each DuplicateKeyUploadErrorListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeDuplicateKeyUploadErrorListener: FfiConverterCallbackInterface<DuplicateKeyUploadErrorListener> {
    public static FfiConverterTypeDuplicateKeyUploadErrorListener INSTANCE = new FfiConverterTypeDuplicateKeyUploadErrorListener();
}

/// <summary>
/// The vtable through which the native library calls DuplicateKeyUploadErrorListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceDuplicateKeyUploadErrorListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceDuplicateKeyUploadErrorListenerMethod0 _onDuplicateKeyUploadError = InvokeOnDuplicateKeyUploadError;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceDuplicateKeyUploadErrorListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onDuplicateKeyUploadError = Marshal.GetFunctionPointerForDelegate(_onDuplicateKeyUploadError),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_duplicatekeyuploaderrorlistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeDuplicateKeyUploadErrorListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeDuplicateKeyUploadErrorListener.INSTANCE.handleMap, handle);

    static void InvokeOnDuplicateKeyUploadError(ulong uniffiHandle, RustBuffer message, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeDuplicateKeyUploadErrorListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnDuplicateKeyUploadError(FfiConverterOptionalTypeDuplicateOneTimeKeyErrorMessage.INSTANCE.Lift(message));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives the progress of Encryption.EnableRecovery.
/// </summary>
internal interface EnableRecoveryProgressListener {
    void OnUpdate(EnableRecoveryProgress status);
}

/// <summary>
/// Lowers each EnableRecoveryProgressListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeEnableRecoveryProgressListener: FfiConverterCallbackInterface<EnableRecoveryProgressListener> {
    public static FfiConverterTypeEnableRecoveryProgressListener INSTANCE = new FfiConverterTypeEnableRecoveryProgressListener();
}

/// <summary>
/// The vtable through which the native library calls EnableRecoveryProgressListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceEnableRecoveryProgressListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceEnableRecoveryProgressListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceEnableRecoveryProgressListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_enablerecoveryprogresslistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeEnableRecoveryProgressListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeEnableRecoveryProgressListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer status, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeEnableRecoveryProgressListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterTypeEnableRecoveryProgress.INSTANCE.Lift(status));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives the progress of a QR code login started with LoginWithQrCodeHandler.Generate.
/// </summary>
internal interface GeneratedQrLoginProgressListener {
    void OnUpdate(GeneratedQrLoginProgress state);
}

/// <summary>
/// Lowers each GeneratedQrLoginProgressListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeGeneratedQrLoginProgressListener: FfiConverterCallbackInterface<GeneratedQrLoginProgressListener> {
    public static FfiConverterTypeGeneratedQrLoginProgressListener INSTANCE = new FfiConverterTypeGeneratedQrLoginProgressListener();
}

/// <summary>
/// The vtable through which the native library calls GeneratedQrLoginProgressListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceGeneratedQrLoginProgressListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceGeneratedQrLoginProgressListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceGeneratedQrLoginProgressListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_generatedqrloginprogresslistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeGeneratedQrLoginProgressListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeGeneratedQrLoginProgressListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer state, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeGeneratedQrLoginProgressListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterTypeGeneratedQrLoginProgress.INSTANCE.Lift(state));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives the progress of GrantLoginWithQrCodeHandler.Generate.
/// </summary>
internal interface GrantGeneratedQrLoginProgressListener {
    void OnUpdate(GrantGeneratedQrLoginProgress state);
}

/// <summary>
/// Lowers each GrantGeneratedQrLoginProgressListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeGrantGeneratedQrLoginProgressListener: FfiConverterCallbackInterface<GrantGeneratedQrLoginProgressListener> {
    public static FfiConverterTypeGrantGeneratedQrLoginProgressListener INSTANCE = new FfiConverterTypeGrantGeneratedQrLoginProgressListener();
}

/// <summary>
/// The vtable through which the native library calls GrantGeneratedQrLoginProgressListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceGrantGeneratedQrLoginProgressListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceGrantGeneratedQrLoginProgressListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceGrantGeneratedQrLoginProgressListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_grantgeneratedqrloginprogresslistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeGrantGeneratedQrLoginProgressListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeGrantGeneratedQrLoginProgressListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer state, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeGrantGeneratedQrLoginProgressListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterTypeGrantGeneratedQrLoginProgress.INSTANCE.Lift(state));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives the progress of GrantLoginWithQrCodeHandler.Scan.
/// </summary>
internal interface GrantQrLoginProgressListener {
    void OnUpdate(GrantQrLoginProgress state);
}

/// <summary>
/// Lowers each GrantQrLoginProgressListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeGrantQrLoginProgressListener: FfiConverterCallbackInterface<GrantQrLoginProgressListener> {
    public static FfiConverterTypeGrantQrLoginProgressListener INSTANCE = new FfiConverterTypeGrantQrLoginProgressListener();
}

/// <summary>
/// The vtable through which the native library calls GrantQrLoginProgressListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceGrantQrLoginProgressListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceGrantQrLoginProgressListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceGrantQrLoginProgressListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_grantqrloginprogresslistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeGrantQrLoginProgressListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeGrantQrLoginProgressListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer state, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeGrantQrLoginProgressListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterTypeGrantQrLoginProgress.INSTANCE.Lift(state));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}
