using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace uniffi.matrix_sdk_ffi;

// Callback interfaces, RoomInfoListener to SpaceRoomListPaginationStateListener:
// each interface, its handle converter and the vtable through which the native library calls it.

/// <summary>
/// Receives a room's info on each change; passed to Room.SubscribeToRoomInfoUpdates and Client.SubscribeToRoomInfo.
/// </summary>
internal interface RoomInfoListener {
    void Call(RoomInfo roomInfo);
}

/// <summary>
/// Lowers each RoomInfoListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeRoomInfoListener: FfiConverterCallbackInterface<RoomInfoListener> {
    public static FfiConverterTypeRoomInfoListener INSTANCE = new FfiConverterTypeRoomInfoListener();
}

/// <summary>
/// The vtable through which the native library calls RoomInfoListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceRoomInfoListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceRoomInfoListenerMethod0 _call = InvokeCall;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceRoomInfoListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            call = Marshal.GetFunctionPointerForDelegate(_call),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_roominfolistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeRoomInfoListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeRoomInfoListener.INSTANCE.handleMap, handle);

    static void InvokeCall(ulong uniffiHandle, RustBuffer roomInfo, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeRoomInfoListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.Call(FfiConverterTypeRoomInfo.INSTANCE.Lift(roomInfo));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives diffs of a room list; passed to RoomList.EntriesWithDynamicAdapters.
/// </summary>
internal interface RoomListEntriesListener {
    void OnUpdate(RoomListEntriesUpdate[] roomEntriesUpdate);
}

/// <summary>
/// Lowers each RoomListEntriesListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeRoomListEntriesListener: FfiConverterCallbackInterface<RoomListEntriesListener> {
    public static FfiConverterTypeRoomListEntriesListener INSTANCE = new FfiConverterTypeRoomListEntriesListener();
}

/// <summary>
/// The vtable through which the native library calls RoomListEntriesListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceRoomListEntriesListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceRoomListEntriesListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceRoomListEntriesListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_roomlistentrieslistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeRoomListEntriesListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeRoomListEntriesListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer roomEntriesUpdate, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeRoomListEntriesListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterSequenceTypeRoomListEntriesUpdate.INSTANCE.Lift(roomEntriesUpdate));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives the loading state of a room list; passed to RoomList.LoadingState.
/// </summary>
internal interface RoomListLoadingStateListener {
    void OnUpdate(RoomListLoadingState state);
}

/// <summary>
/// Lowers each RoomListLoadingStateListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeRoomListLoadingStateListener: FfiConverterCallbackInterface<RoomListLoadingStateListener> {
    public static FfiConverterTypeRoomListLoadingStateListener INSTANCE = new FfiConverterTypeRoomListLoadingStateListener();
}

/// <summary>
/// The vtable through which the native library calls RoomListLoadingStateListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceRoomListLoadingStateListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceRoomListLoadingStateListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceRoomListLoadingStateListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_roomlistloadingstatelistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeRoomListLoadingStateListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeRoomListLoadingStateListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer state, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeRoomListLoadingStateListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterTypeRoomListLoadingState.INSTANCE.Lift(state));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives the state of the room list service; passed to RoomListService.State.
/// </summary>
internal interface RoomListServiceStateListener {
    void OnUpdate(RoomListServiceState state);
}

/// <summary>
/// Lowers each RoomListServiceStateListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeRoomListServiceStateListener: FfiConverterCallbackInterface<RoomListServiceStateListener> {
    public static FfiConverterTypeRoomListServiceStateListener INSTANCE = new FfiConverterTypeRoomListServiceStateListener();
}

/// <summary>
/// The vtable through which the native library calls RoomListServiceStateListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceRoomListServiceStateListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceRoomListServiceStateListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceRoomListServiceStateListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_roomlistservicestatelistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeRoomListServiceStateListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeRoomListServiceStateListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer state, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeRoomListServiceStateListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterTypeRoomListServiceState.INSTANCE.Lift(state));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Told when to show or hide a sync indicator; passed to RoomListService.SyncIndicator.
/// </summary>
internal interface RoomListServiceSyncIndicatorListener {
    void OnUpdate(RoomListServiceSyncIndicator syncIndicator);
}

/// <summary>
/// Lowers each RoomListServiceSyncIndicatorListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeRoomListServiceSyncIndicatorListener: FfiConverterCallbackInterface<RoomListServiceSyncIndicatorListener> {
    public static FfiConverterTypeRoomListServiceSyncIndicatorListener INSTANCE = new FfiConverterTypeRoomListServiceSyncIndicatorListener();
}

/// <summary>
/// The vtable through which the native library calls RoomListServiceSyncIndicatorListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceRoomListServiceSyncIndicatorListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceRoomListServiceSyncIndicatorListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceRoomListServiceSyncIndicatorListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_roomlistservicesyncindicatorlistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeRoomListServiceSyncIndicatorListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeRoomListServiceSyncIndicatorListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer syncIndicator, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeRoomListServiceSyncIndicatorListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterTypeRoomListServiceSyncIndicator.INSTANCE.Lift(syncIndicator));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives the pagination state of a search; passed to SearchService.SubscribeToPaginationStateUpdates.
/// </summary>
internal interface SearchServicePaginationStateListener {
    void OnUpdate(global::uniffi.matrix_sdk_ui.SearchServicePaginationState paginationState);
}

/// <summary>
/// Lowers each SearchServicePaginationStateListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeSearchServicePaginationStateListener: FfiConverterCallbackInterface<SearchServicePaginationStateListener> {
    public static FfiConverterTypeSearchServicePaginationStateListener INSTANCE = new FfiConverterTypeSearchServicePaginationStateListener();
}

/// <summary>
/// The vtable through which the native library calls SearchServicePaginationStateListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceSearchServicePaginationStateListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceSearchServicePaginationStateListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceSearchServicePaginationStateListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_searchservicepaginationstatelistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeSearchServicePaginationStateListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeSearchServicePaginationStateListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer paginationState, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeSearchServicePaginationStateListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterTypeSearchServicePaginationState.INSTANCE.Lift(paginationState));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives diffs of the search results; passed to SearchService.SubscribeToResults.
/// </summary>
internal interface SearchServiceResultsListener {
    void OnUpdate(SearchServiceResultsUpdate[] updates);
}

/// <summary>
/// Lowers each SearchServiceResultsListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeSearchServiceResultsListener: FfiConverterCallbackInterface<SearchServiceResultsListener> {
    public static FfiConverterTypeSearchServiceResultsListener INSTANCE = new FfiConverterTypeSearchServiceResultsListener();
}

/// <summary>
/// The vtable through which the native library calls SearchServiceResultsListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceSearchServiceResultsListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceSearchServiceResultsListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceSearchServiceResultsListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_searchserviceresultslistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeSearchServiceResultsListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeSearchServiceResultsListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer updates, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeSearchServiceResultsListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterSequenceTypeSearchServiceResultsUpdate.INSTANCE.Lift(updates));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives the send queue updates of one room; passed to Room.SubscribeToSendQueueUpdates.
/// </summary>
internal interface SendQueueListener {
    void OnUpdate(RoomSendQueueUpdate update);
}

/// <summary>
/// Lowers each SendQueueListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeSendQueueListener: FfiConverterCallbackInterface<SendQueueListener> {
    public static FfiConverterTypeSendQueueListener INSTANCE = new FfiConverterTypeSendQueueListener();
}

/// <summary>
/// The vtable through which the native library calls SendQueueListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceSendQueueListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceSendQueueListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceSendQueueListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_sendqueuelistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeSendQueueListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeSendQueueListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer update, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeSendQueueListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterTypeRoomSendQueueUpdate.INSTANCE.Lift(update));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Told when a room's send queue stops on an error; passed to Client.SubscribeToSendQueueStatus.
/// </summary>
internal interface SendQueueRoomErrorListener {
    void OnError(string roomId, ClientException error);
}

/// <summary>
/// Lowers each SendQueueRoomErrorListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeSendQueueRoomErrorListener: FfiConverterCallbackInterface<SendQueueRoomErrorListener> {
    public static FfiConverterTypeSendQueueRoomErrorListener INSTANCE = new FfiConverterTypeSendQueueRoomErrorListener();
}

/// <summary>
/// The vtable through which the native library calls SendQueueRoomErrorListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceSendQueueRoomErrorListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceSendQueueRoomErrorListenerMethod0 _onError = InvokeOnError;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceSendQueueRoomErrorListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onError = Marshal.GetFunctionPointerForDelegate(_onError),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_sendqueueroomerrorlistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeSendQueueRoomErrorListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeSendQueueRoomErrorListener.INSTANCE.handleMap, handle);

    static void InvokeOnError(ulong uniffiHandle, RustBuffer roomId, RustBuffer error, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeSendQueueRoomErrorListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnError(FfiConverterString.INSTANCE.Lift(roomId), FfiConverterTypeClientError.INSTANCE.Lift(error));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives the send queue updates of all rooms; passed to Client.SubscribeToSendQueueUpdates.
/// </summary>
internal interface SendQueueRoomUpdateListener {
    void OnUpdate(string roomId, RoomSendQueueUpdate update);
}

/// <summary>
/// Lowers each SendQueueRoomUpdateListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeSendQueueRoomUpdateListener: FfiConverterCallbackInterface<SendQueueRoomUpdateListener> {
    public static FfiConverterTypeSendQueueRoomUpdateListener INSTANCE = new FfiConverterTypeSendQueueRoomUpdateListener();
}

/// <summary>
/// The vtable through which the native library calls SendQueueRoomUpdateListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceSendQueueRoomUpdateListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceSendQueueRoomUpdateListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceSendQueueRoomUpdateListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_sendqueueroomupdatelistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeSendQueueRoomUpdateListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeSendQueueRoomUpdateListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer roomId, RustBuffer update, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeSendQueueRoomUpdateListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterString.INSTANCE.Lift(roomId), FfiConverterTypeRoomSendQueueUpdate.INSTANCE.Lift(update));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Follows a session verification step by step; set with SessionVerificationController.SetDelegate.
/// </summary>
internal interface SessionVerificationControllerDelegate {
    void DidReceiveVerificationRequest(SessionVerificationRequestDetails details);
    void DidAcceptVerificationRequest();
    void DidStartSasVerification();
    void DidReceiveVerificationData(SessionVerificationData data);
    void DidFail();
    void DidCancel();
    void DidFinish();
}

/// <summary>
/// Lowers each SessionVerificationControllerDelegate to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeSessionVerificationControllerDelegate: FfiConverterCallbackInterface<SessionVerificationControllerDelegate> {
    public static FfiConverterTypeSessionVerificationControllerDelegate INSTANCE = new FfiConverterTypeSessionVerificationControllerDelegate();
}

/// <summary>
/// The vtable through which the native library calls SessionVerificationControllerDelegate implementations.
/// </summary>
internal static class UniffiCallbackInterfaceSessionVerificationControllerDelegate {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceSessionVerificationControllerDelegateMethod0 _didReceiveVerificationRequest = InvokeDidReceiveVerificationRequest;
    static readonly _UniFFILib.UniffiCallbackInterfaceSessionVerificationControllerDelegateMethod1 _didAcceptVerificationRequest = InvokeDidAcceptVerificationRequest;
    static readonly _UniFFILib.UniffiCallbackInterfaceSessionVerificationControllerDelegateMethod2 _didStartSasVerification = InvokeDidStartSasVerification;
    static readonly _UniFFILib.UniffiCallbackInterfaceSessionVerificationControllerDelegateMethod3 _didReceiveVerificationData = InvokeDidReceiveVerificationData;
    static readonly _UniFFILib.UniffiCallbackInterfaceSessionVerificationControllerDelegateMethod4 _didFail = InvokeDidFail;
    static readonly _UniFFILib.UniffiCallbackInterfaceSessionVerificationControllerDelegateMethod5 _didCancel = InvokeDidCancel;
    static readonly _UniFFILib.UniffiCallbackInterfaceSessionVerificationControllerDelegateMethod6 _didFinish = InvokeDidFinish;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceSessionVerificationControllerDelegate {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            didReceiveVerificationRequest = Marshal.GetFunctionPointerForDelegate(_didReceiveVerificationRequest),
            didAcceptVerificationRequest = Marshal.GetFunctionPointerForDelegate(_didAcceptVerificationRequest),
            didStartSasVerification = Marshal.GetFunctionPointerForDelegate(_didStartSasVerification),
            didReceiveVerificationData = Marshal.GetFunctionPointerForDelegate(_didReceiveVerificationData),
            didFail = Marshal.GetFunctionPointerForDelegate(_didFail),
            didCancel = Marshal.GetFunctionPointerForDelegate(_didCancel),
            didFinish = Marshal.GetFunctionPointerForDelegate(_didFinish),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_sessionverificationcontrollerdelegate(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeSessionVerificationControllerDelegate.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeSessionVerificationControllerDelegate.INSTANCE.handleMap, handle);

    static void InvokeDidReceiveVerificationRequest(ulong uniffiHandle, RustBuffer details, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeSessionVerificationControllerDelegate.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.DidReceiveVerificationRequest(FfiConverterTypeSessionVerificationRequestDetails.INSTANCE.Lift(details));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }

    static void InvokeDidAcceptVerificationRequest(ulong uniffiHandle, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeSessionVerificationControllerDelegate.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.DidAcceptVerificationRequest();
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }

    static void InvokeDidStartSasVerification(ulong uniffiHandle, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeSessionVerificationControllerDelegate.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.DidStartSasVerification();
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }

    static void InvokeDidReceiveVerificationData(ulong uniffiHandle, RustBuffer data, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeSessionVerificationControllerDelegate.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.DidReceiveVerificationData(FfiConverterTypeSessionVerificationData.INSTANCE.Lift(data));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }

    static void InvokeDidFail(ulong uniffiHandle, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeSessionVerificationControllerDelegate.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.DidFail();
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }

    static void InvokeDidCancel(ulong uniffiHandle, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeSessionVerificationControllerDelegate.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.DidCancel();
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }

    static void InvokeDidFinish(ulong uniffiHandle, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeSessionVerificationControllerDelegate.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.DidFinish();
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives diffs of the rooms of a space; passed to SpaceRoomList.SubscribeToRoomUpdate.
/// </summary>
internal interface SpaceRoomListEntriesListener {
    void OnUpdate(SpaceListUpdate[] rooms);
}

/// <summary>
/// Lowers each SpaceRoomListEntriesListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeSpaceRoomListEntriesListener: FfiConverterCallbackInterface<SpaceRoomListEntriesListener> {
    public static FfiConverterTypeSpaceRoomListEntriesListener INSTANCE = new FfiConverterTypeSpaceRoomListEntriesListener();
}

/// <summary>
/// The vtable through which the native library calls SpaceRoomListEntriesListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceSpaceRoomListEntriesListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceSpaceRoomListEntriesListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceSpaceRoomListEntriesListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_spaceroomlistentrieslistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeSpaceRoomListEntriesListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeSpaceRoomListEntriesListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer rooms, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeSpaceRoomListEntriesListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterSequenceTypeSpaceListUpdate.INSTANCE.Lift(rooms));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives the pagination state of a space room list; passed to SpaceRoomList.SubscribeToPaginationStateUpdates.
/// </summary>
internal interface SpaceRoomListPaginationStateListener {
    void OnUpdate(global::uniffi.matrix_sdk_ui.SpaceRoomListPaginationState paginationState);
}

/// <summary>
/// Lowers each SpaceRoomListPaginationStateListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeSpaceRoomListPaginationStateListener: FfiConverterCallbackInterface<SpaceRoomListPaginationStateListener> {
    public static FfiConverterTypeSpaceRoomListPaginationStateListener INSTANCE = new FfiConverterTypeSpaceRoomListPaginationStateListener();
}

/// <summary>
/// The vtable through which the native library calls SpaceRoomListPaginationStateListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceSpaceRoomListPaginationStateListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceSpaceRoomListPaginationStateListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceSpaceRoomListPaginationStateListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_spaceroomlistpaginationstatelistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeSpaceRoomListPaginationStateListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeSpaceRoomListPaginationStateListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer paginationState, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeSpaceRoomListPaginationStateListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterTypeSpaceRoomListPaginationState.INSTANCE.Lift(paginationState));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}
