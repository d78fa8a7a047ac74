/*
 * Declares the native calls that hand the matrix_sdk_ffi library one table of function pointers
 * per callback interface, which the library then uses to call back into managed code for that
 * interface. Every declaration has the same shape: an export named
 * uniffi_matrix_sdk_ffi_fn_init_callback_vtable_ followed by the interface name in lower case, a
 * ref to the matching UniffiVTableCallbackInterface struct, the Cdecl convention and no result.
 * The declarations share no managed state. Each one has to run before native code first calls back
 * through its interface, because until then the library holds no table for that interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace uniffi.matrix_sdk_ffi;

static partial class _UniFFILib {
    /// <summary>
    /// Each init function hands a callback interface's vtable to the native library, which keeps
    /// the pointer and calls through it for the life of the process: the vtable must sit in memory
    /// that neither moves nor is freed (see UniffiCallbackHelpers.CopyToUnmanagedMemory). There is
    /// no call status; the native side cannot fail here.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_accountdatalistener(ref UniffiVTableCallbackInterfaceAccountDataListener vtable);
    /// <summary>
    /// The export name is the fixed prefix plus the interface name in lower case, so
    /// BackupStateListener becomes backupstatelistener. LibraryImport binds by the method name, so
    /// renaming the method without adding an EntryPointName breaks the binding. That surfaces as
    /// EntryPointNotFoundException on the first call, not at startup.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_backupstatelistener(ref UniffiVTableCallbackInterfaceBackupStateListener vtable);
    /// <summary>
    /// The library name carries no prefix or extension. The runtime probes platform forms such as
    /// matrix_sdk_ffi.dll, libmatrix_sdk_ffi.so or libmatrix_sdk_ffi.dylib. A library it cannot
    /// find raises DllNotFoundException at the first call through a declaration, not when the class
    /// loads.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_backupsteadystatelistener(ref UniffiVTableCallbackInterfaceBackupSteadyStateListener vtable);
    /// <summary>
    /// CallConvCdecl must agree with how the export is built. On 64-bit targets there is one
    /// platform convention, so it changes nothing there. On 32-bit x86 a mismatch would leave the
    /// stack unbalanced after every call.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_beaconinfolistener(ref UniffiVTableCallbackInterfaceBeaconInfoListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_calldeclinelistener(ref UniffiVTableCallbackInterfaceCallDeclineListener vtable);
    /// <summary>
    /// Passing the struct by ref sends an address, not a copy. For a blittable struct that address
    /// is the referenced storage itself, so ref *p, with p pointing into unmanaged memory, hands
    /// over exactly that block. A ref to a local or a field would hand over an address that is
    /// gone, or may move, once the call returns.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_clientdelegate(ref UniffiVTableCallbackInterfaceClientDelegate vtable);
    /// <summary>
    /// Each interface has its own struct type, so the compiler rejects a table built for a
    /// different interface. It cannot catch a struct whose field order or count differs from what
    /// the native side reads; those slots have to line up one by one.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_clientsessiondelegate(ref UniffiVTableCallbackInterfaceClientSessionDelegate vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_dehydrateddeviceeventlistener(ref UniffiVTableCallbackInterfaceDehydratedDeviceEventListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_duplicatekeyuploaderrorlistener(ref UniffiVTableCallbackInterfaceDuplicateKeyUploadErrorListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_enablerecoveryprogresslistener(ref UniffiVTableCallbackInterfaceEnableRecoveryProgressListener vtable);
    /// <summary>
    /// The generated, grant-generated, grant and plain QR-login progress listeners are four
    /// distinct interfaces with four separate tables. Registering one of them does not register any
    /// of the others.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_generatedqrloginprogresslistener(ref UniffiVTableCallbackInterfaceGeneratedQrLoginProgressListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_grantgeneratedqrloginprogresslistener(ref UniffiVTableCallbackInterfaceGrantGeneratedQrLoginProgressListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_grantqrloginprogresslistener(ref UniffiVTableCallbackInterfaceGrantQrLoginProgressListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_identitystatuschangelistener(ref UniffiVTableCallbackInterfaceIdentityStatusChangeListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_ignoreduserslistener(ref UniffiVTableCallbackInterfaceIgnoredUsersListener vtable);
    /// <summary>
    /// Apart from the binding errors DllNotFoundException and EntryPointNotFoundException, which
    /// are thrown before native code runs, these calls give managed code nothing to catch or
    /// inspect.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_knockrequestslistener(ref UniffiVTableCallbackInterfaceKnockRequestsListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_livelocationslistener(ref UniffiVTableCallbackInterfaceLiveLocationsListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_mediapreviewconfiglistener(ref UniffiVTableCallbackInterfaceMediaPreviewConfigListener vtable);
    /// <summary>
    /// Delegate, Listener, Observer, Watcher and Provider suffixes make no difference to the
    /// binding. Every table is handed over the same way, and the suffix only enters the export name
    /// and the struct name.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_notificationsettingsdelegate(ref UniffiVTableCallbackInterfaceNotificationSettingsDelegate vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_paginationstatuslistener(ref UniffiVTableCallbackInterfacePaginationStatusListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_profilelistener(ref UniffiVTableCallbackInterfaceProfileListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_progresswatcher(ref UniffiVTableCallbackInterfaceProgressWatcher vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_qrloginprogresslistener(ref UniffiVTableCallbackInterfaceQrLoginProgressListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_recoverystatelistener(ref UniffiVTableCallbackInterfaceRecoveryStateListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_roomaccountdatalistener(ref UniffiVTableCallbackInterfaceRoomAccountDataListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_roomdirectorysearchentrieslistener(ref UniffiVTableCallbackInterfaceRoomDirectorySearchEntriesListener vtable);
    /// <summary>
    /// Registering a table is separate from handing over an object. Methods such as
    /// client_subscribe_to_room_info take their listener as a bare ulong handle, and such handles
    /// identify the managed object when native code calls through a table registered here.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_roominfolistener(ref UniffiVTableCallbackInterfaceRoomInfoListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_roomlistentrieslistener(ref UniffiVTableCallbackInterfaceRoomListEntriesListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_roomlistloadingstatelistener(ref UniffiVTableCallbackInterfaceRoomListLoadingStateListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_roomlistservicestatelistener(ref UniffiVTableCallbackInterfaceRoomListServiceStateListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_roomlistservicesyncindicatorlistener(ref UniffiVTableCallbackInterfaceRoomListServiceSyncIndicatorListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_searchservicepaginationstatelistener(ref UniffiVTableCallbackInterfaceSearchServicePaginationStateListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_searchserviceresultslistener(ref UniffiVTableCallbackInterfaceSearchServiceResultsListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_sendqueuelistener(ref UniffiVTableCallbackInterfaceSendQueueListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_sendqueueroomerrorlistener(ref UniffiVTableCallbackInterfaceSendQueueRoomErrorListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_sendqueueroomupdatelistener(ref UniffiVTableCallbackInterfaceSendQueueRoomUpdateListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_sessionverificationcontrollerdelegate(ref UniffiVTableCallbackInterfaceSessionVerificationControllerDelegate vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_spaceroomlistentrieslistener(ref UniffiVTableCallbackInterfaceSpaceRoomListEntriesListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_spaceroomlistpaginationstatelistener(ref UniffiVTableCallbackInterfaceSpaceRoomListPaginationStateListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_spaceroomlistspacelistener(ref UniffiVTableCallbackInterfaceSpaceRoomListSpaceListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_spaceservicejoinedspaceslistener(ref UniffiVTableCallbackInterfaceSpaceServiceJoinedSpacesListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_spaceservicespacefilterslistener(ref UniffiVTableCallbackInterfaceSpaceServiceSpaceFiltersListener vtable);
    /// <summary>
    /// Digits are kept as they are when the name is lowercased, so SyncListenerV2 maps to the
    /// suffix synclistenerv2.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_synclistenerv2(ref UniffiVTableCallbackInterfaceSyncListenerV2 vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_syncnotificationlistener(ref UniffiVTableCallbackInterfaceSyncNotificationListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_syncservicestateobserver(ref UniffiVTableCallbackInterfaceSyncServiceStateObserver vtable);
    /// <summary>
    /// Interfaces with related names, such as the thread-list entries listener and the thread-list
    /// pagination-state listener, are registered separately. One registration never stands in for
    /// the other.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_threadlistentrieslistener(ref UniffiVTableCallbackInterfaceThreadListEntriesListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_threadlistpaginationstatelistener(ref UniffiVTableCallbackInterfaceThreadListPaginationStateListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_timelinelistener(ref UniffiVTableCallbackInterfaceTimelineListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_typingnotificationslistener(ref UniffiVTableCallbackInterfaceTypingNotificationsListener vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_unabletodecryptdelegate(ref UniffiVTableCallbackInterfaceUnableToDecryptDelegate vtable);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_verificationstatelistener(ref UniffiVTableCallbackInterfaceVerificationStateListener vtable);
    /// <summary>
    /// The declarations are sorted alphabetically by export name. The order carries no meaning for
    /// binding, and each entry is independent of its neighbours.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static unsafe partial void uniffi_matrix_sdk_ffi_fn_init_callback_vtable_widgetcapabilitiesprovider(ref UniffiVTableCallbackInterfaceWidgetCapabilitiesProvider vtable);
}
