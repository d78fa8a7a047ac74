using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace uniffi.matrix_sdk_ffi;

// Callback interfaces, SpaceRoomListSpaceListener to WidgetCapabilitiesProvider:
// each interface, its handle converter and the vtable through which the native library calls it.

/// <summary>
/// Receives the space itself, null when unknown; passed to SpaceRoomList.SubscribeToSpaceUpdates.
/// </summary>
internal interface SpaceRoomListSpaceListener {
    void OnUpdate(SpaceRoom? space);
}

/// <summary>
/// Lowers each SpaceRoomListSpaceListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeSpaceRoomListSpaceListener: FfiConverterCallbackInterface<SpaceRoomListSpaceListener> {
    public static FfiConverterTypeSpaceRoomListSpaceListener INSTANCE = new FfiConverterTypeSpaceRoomListSpaceListener();
}

/// <summary>
/// The vtable through which the native library calls SpaceRoomListSpaceListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceSpaceRoomListSpaceListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceSpaceRoomListSpaceListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceSpaceRoomListSpaceListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_spaceroomlistspacelistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeSpaceRoomListSpaceListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeSpaceRoomListSpaceListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer space, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeSpaceRoomListSpaceListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterOptionalTypeSpaceRoom.INSTANCE.Lift(space));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives diffs of the joined top-level spaces; passed to SpaceService.SubscribeToTopLevelJoinedSpaces.
/// </summary>
internal interface SpaceServiceJoinedSpacesListener {
    void OnUpdate(SpaceListUpdate[] roomUpdates);
}

/// <summary>
/// Lowers each SpaceServiceJoinedSpacesListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeSpaceServiceJoinedSpacesListener: FfiConverterCallbackInterface<SpaceServiceJoinedSpacesListener> {
    public static FfiConverterTypeSpaceServiceJoinedSpacesListener INSTANCE = new FfiConverterTypeSpaceServiceJoinedSpacesListener();
}

/// <summary>
/// The vtable through which the native library calls SpaceServiceJoinedSpacesListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceSpaceServiceJoinedSpacesListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceSpaceServiceJoinedSpacesListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceSpaceServiceJoinedSpacesListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_spaceservicejoinedspaceslistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeSpaceServiceJoinedSpacesListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeSpaceServiceJoinedSpacesListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer roomUpdates, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeSpaceServiceJoinedSpacesListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterSequenceTypeSpaceListUpdate.INSTANCE.Lift(roomUpdates));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives diffs of the space filters; passed to SpaceService.SubscribeToSpaceFilters.
/// </summary>
internal interface SpaceServiceSpaceFiltersListener {
    void OnUpdate(SpaceFilterUpdate[] filterUpdates);
}

/// <summary>
/// Lowers each SpaceServiceSpaceFiltersListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeSpaceServiceSpaceFiltersListener: FfiConverterCallbackInterface<SpaceServiceSpaceFiltersListener> {
    public static FfiConverterTypeSpaceServiceSpaceFiltersListener INSTANCE = new FfiConverterTypeSpaceServiceSpaceFiltersListener();
}

/// <summary>
/// The vtable through which the native library calls SpaceServiceSpaceFiltersListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceSpaceServiceSpaceFiltersListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceSpaceServiceSpaceFiltersListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceSpaceServiceSpaceFiltersListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_spaceservicespacefilterslistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeSpaceServiceSpaceFiltersListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeSpaceServiceSpaceFiltersListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer filterUpdates, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeSpaceServiceSpaceFiltersListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterSequenceTypeSpaceFilterUpdate.INSTANCE.Lift(filterUpdates));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives each successful sync response; passed to Client.SyncV2.
/// </summary>
internal interface SyncListenerV2 {
    void OnUpdate(SyncResponseV2 response);
}

/// <summary>
/// Lowers each SyncListenerV2 to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeSyncListenerV2: FfiConverterCallbackInterface<SyncListenerV2> {
    public static FfiConverterTypeSyncListenerV2 INSTANCE = new FfiConverterTypeSyncListenerV2();
}

/// <summary>
/// The vtable through which the native library calls SyncListenerV2 implementations.
/// </summary>
internal static class UniffiCallbackInterfaceSyncListenerV2 {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceSyncListenerV2Method0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceSyncListenerV2 {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_synclistenerv2(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeSyncListenerV2.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeSyncListenerV2.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer response, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeSyncListenerV2.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterTypeSyncResponseV2.INSTANCE.Lift(response));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives the notifications that sync produces; passed to Client.RegisterNotificationHandler.
/// </summary>
internal interface SyncNotificationListener {
    void OnNotification(NotificationItem notification, string roomId);
}

/// <summary>
/// Lowers each SyncNotificationListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeSyncNotificationListener: FfiConverterCallbackInterface<SyncNotificationListener> {
    public static FfiConverterTypeSyncNotificationListener INSTANCE = new FfiConverterTypeSyncNotificationListener();
}

/// <summary>
/// The vtable through which the native library calls SyncNotificationListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceSyncNotificationListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceSyncNotificationListenerMethod0 _onNotification = InvokeOnNotification;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceSyncNotificationListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onNotification = Marshal.GetFunctionPointerForDelegate(_onNotification),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_syncnotificationlistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeSyncNotificationListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeSyncNotificationListener.INSTANCE.handleMap, handle);

    static void InvokeOnNotification(ulong uniffiHandle, RustBuffer notification, RustBuffer roomId, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeSyncNotificationListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnNotification(FfiConverterTypeNotificationItem.INSTANCE.Lift(notification), FfiConverterString.INSTANCE.Lift(roomId));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives the state of the sync service; passed to SyncService.State.
/// </summary>
internal interface SyncServiceStateObserver {
    void OnUpdate(SyncServiceState state);
}

/// <summary>
/// Lowers each SyncServiceStateObserver to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeSyncServiceStateObserver: FfiConverterCallbackInterface<SyncServiceStateObserver> {
    public static FfiConverterTypeSyncServiceStateObserver INSTANCE = new FfiConverterTypeSyncServiceStateObserver();
}

/// <summary>
/// The vtable through which the native library calls SyncServiceStateObserver implementations.
/// </summary>
internal static class UniffiCallbackInterfaceSyncServiceStateObserver {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceSyncServiceStateObserverMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceSyncServiceStateObserver {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_syncservicestateobserver(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeSyncServiceStateObserver.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeSyncServiceStateObserver.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer state, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeSyncServiceStateObserver.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterTypeSyncServiceState.INSTANCE.Lift(state));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives diffs of a thread list; passed to ThreadListService.SubscribeToItemsUpdates.
/// </summary>
internal interface ThreadListEntriesListener {
    void OnUpdate(ThreadListUpdate[] diff);
}

/// <summary>
/// Lowers each ThreadListEntriesListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeThreadListEntriesListener: FfiConverterCallbackInterface<ThreadListEntriesListener> {
    public static FfiConverterTypeThreadListEntriesListener INSTANCE = new FfiConverterTypeThreadListEntriesListener();
}

/// <summary>
/// The vtable through which the native library calls ThreadListEntriesListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceThreadListEntriesListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceThreadListEntriesListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceThreadListEntriesListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_threadlistentrieslistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeThreadListEntriesListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeThreadListEntriesListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer diff, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeThreadListEntriesListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterSequenceTypeThreadListUpdate.INSTANCE.Lift(diff));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives the pagination state of a thread list; passed to ThreadListService.SubscribeToPaginationStateUpdates.
/// </summary>
internal interface ThreadListPaginationStateListener {
    void OnUpdate(global::uniffi.matrix_sdk_ui.ThreadListPaginationState state);
}

/// <summary>
/// Lowers each ThreadListPaginationStateListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeThreadListPaginationStateListener: FfiConverterCallbackInterface<ThreadListPaginationStateListener> {
    public static FfiConverterTypeThreadListPaginationStateListener INSTANCE = new FfiConverterTypeThreadListPaginationStateListener();
}

/// <summary>
/// The vtable through which the native library calls ThreadListPaginationStateListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceThreadListPaginationStateListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceThreadListPaginationStateListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceThreadListPaginationStateListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_threadlistpaginationstatelistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeThreadListPaginationStateListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeThreadListPaginationStateListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer state, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeThreadListPaginationStateListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterTypeThreadListPaginationState.INSTANCE.Lift(state));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives diffs of a timeline's items; passed to Timeline.AddListener.
/// </summary>
internal interface TimelineListener {
    void OnUpdate(TimelineDiff[] diff);
}

/// <summary>
/// Lowers each TimelineListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeTimelineListener: FfiConverterCallbackInterface<TimelineListener> {
    public static FfiConverterTypeTimelineListener INSTANCE = new FfiConverterTypeTimelineListener();
}

/// <summary>
/// The vtable through which the native library calls TimelineListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceTimelineListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceTimelineListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceTimelineListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_timelinelistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeTimelineListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeTimelineListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer diff, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeTimelineListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterSequenceTypeTimelineDiff.INSTANCE.Lift(diff));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives the ids of the users typing in a room; passed to Room.SubscribeToTypingNotifications.
/// </summary>
internal interface TypingNotificationsListener {
    void Call(string[] typingUserIds);
}

/// <summary>
/// Lowers each TypingNotificationsListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeTypingNotificationsListener: FfiConverterCallbackInterface<TypingNotificationsListener> {
    public static FfiConverterTypeTypingNotificationsListener INSTANCE = new FfiConverterTypeTypingNotificationsListener();
}

/// <summary>
/// The vtable through which the native library calls TypingNotificationsListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceTypingNotificationsListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceTypingNotificationsListenerMethod0 _call = InvokeCall;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceTypingNotificationsListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            call = Marshal.GetFunctionPointerForDelegate(_call),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_typingnotificationslistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeTypingNotificationsListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeTypingNotificationsListener.INSTANCE.handleMap, handle);

    static void InvokeCall(ulong uniffiHandle, RustBuffer typingUserIds, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeTypingNotificationsListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.Call(FfiConverterSequenceString.INSTANCE.Lift(typingUserIds));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Told about events that could not be decrypted; set with Client.SetUtdDelegate.
/// </summary>
internal interface UnableToDecryptDelegate {
    void OnUtd(UnableToDecryptInfo info);
}

/// <summary>
/// Lowers each UnableToDecryptDelegate to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeUnableToDecryptDelegate: FfiConverterCallbackInterface<UnableToDecryptDelegate> {
    public static FfiConverterTypeUnableToDecryptDelegate INSTANCE = new FfiConverterTypeUnableToDecryptDelegate();
}

/// <summary>
/// The vtable through which the native library calls UnableToDecryptDelegate implementations.
/// </summary>
internal static class UniffiCallbackInterfaceUnableToDecryptDelegate {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceUnableToDecryptDelegateMethod0 _onUtd = InvokeOnUtd;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceUnableToDecryptDelegate {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUtd = Marshal.GetFunctionPointerForDelegate(_onUtd),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_unabletodecryptdelegate(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeUnableToDecryptDelegate.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeUnableToDecryptDelegate.INSTANCE.handleMap, handle);

    static void InvokeOnUtd(ulong uniffiHandle, RustBuffer info, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeUnableToDecryptDelegate.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUtd(FfiConverterTypeUnableToDecryptInfo.INSTANCE.Lift(info));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Receives the verification state of this device; passed to Encryption.VerificationStateListener.
/// </summary>
internal interface VerificationStateListener {
    void OnUpdate(VerificationState status);
}

/// <summary>
/// Lowers each VerificationStateListener to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeVerificationStateListener: FfiConverterCallbackInterface<VerificationStateListener> {
    public static FfiConverterTypeVerificationStateListener INSTANCE = new FfiConverterTypeVerificationStateListener();
}

/// <summary>
/// The vtable through which the native library calls VerificationStateListener implementations.
/// </summary>
internal static class UniffiCallbackInterfaceVerificationStateListener {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceVerificationStateListenerMethod0 _onUpdate = InvokeOnUpdate;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceVerificationStateListener {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            onUpdate = Marshal.GetFunctionPointerForDelegate(_onUpdate),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_verificationstatelistener(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeVerificationStateListener.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeVerificationStateListener.INSTANCE.handleMap, handle);

    static void InvokeOnUpdate(ulong uniffiHandle, RustBuffer status, nint uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        try {
            var uniffiObj = FfiConverterTypeVerificationStateListener.INSTANCE.handleMap.Get(uniffiHandle);
            uniffiObj.OnUpdate(FfiConverterTypeVerificationState.INSTANCE.Lift(status));
        } catch (Exception e) {
            UniffiCallbackHelpers.SetUnexpectedError(ref _uniffi_out_err, e);
        }
    }
}

/// <summary>
/// Decides which capabilities a widget gets; passed to WidgetDriver.Run.
/// </summary>
internal interface WidgetCapabilitiesProvider {
    Task<WidgetCapabilities> AcquireCapabilities(WidgetCapabilities capabilities);
}

/// <summary>
/// Lowers each WidgetCapabilitiesProvider to a new handle of its handle map; Lift gives back the same object.
/// </summary>
internal class FfiConverterTypeWidgetCapabilitiesProvider: FfiConverterCallbackInterface<WidgetCapabilitiesProvider> {
    public static FfiConverterTypeWidgetCapabilitiesProvider INSTANCE = new FfiConverterTypeWidgetCapabilitiesProvider();
}

/// <summary>
/// The vtable through which the native library calls WidgetCapabilitiesProvider implementations.
/// </summary>
internal static class UniffiCallbackInterfaceWidgetCapabilitiesProvider {
    // The native library keeps these function pointers for the life of the process, so the
    // delegates behind them stay referenced here.
    static readonly _UniFFILib.UniffiCallbackInterfaceFree _uniffiFree = UniffiFree;
    static readonly _UniFFILib.UniffiCallbackInterfaceClone _uniffiClone = UniffiClone;
    static readonly _UniFFILib.UniffiCallbackInterfaceWidgetCapabilitiesProviderMethod0 _acquireCapabilities = InvokeAcquireCapabilities;

    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceWidgetCapabilitiesProvider {
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_uniffiFree),
            uniffiClone = Marshal.GetFunctionPointerForDelegate(_uniffiClone),
            acquireCapabilities = Marshal.GetFunctionPointerForDelegate(_acquireCapabilities),
        };
        _UniFFILib.uniffi_matrix_sdk_ffi_fn_init_callback_vtable_widgetcapabilitiesprovider(ref UniffiCallbackHelpers.CopyToUnmanagedMemory(vtable));
    }

    static void UniffiFree(ulong handle) => FfiConverterTypeWidgetCapabilitiesProvider.INSTANCE.handleMap.Remove(handle);

    static ulong UniffiClone(ulong handle) => UniffiCallbackHelpers.CloneHandle(FfiConverterTypeWidgetCapabilitiesProvider.INSTANCE.handleMap, handle);

    // Runs the method as a task and reports its result through uniffiFutureCallback.
    static void InvokeAcquireCapabilities(ulong uniffiHandle, RustBuffer capabilities, nint uniffiFutureCallback, ulong uniffiCallbackData, nint uniffiOutDroppedCallback) {
        UniffiCallbackHelpers.CallAsyncRustBuffer(uniffiFutureCallback, uniffiCallbackData, uniffiOutDroppedCallback, async () => {
            var uniffiObj = FfiConverterTypeWidgetCapabilitiesProvider.INSTANCE.handleMap.Get(uniffiHandle);
            return FfiConverterTypeWidgetCapabilities.INSTANCE.Lower(await uniffiObj.AcquireCapabilities(FfiConverterTypeWidgetCapabilities.INSTANCE.Lift(capabilities)));
        });
    }
}
