/*
 * Declares the native calling surface for the partial static class _UniFFILib: function-pointer
 * delegate types and fixed-layout structs that managed code and native code exchange. Each
 * asynchronous completion delegate pairs with a result struct that holds a typed return value
 * followed by a UniffiRustCallStatus. Each callback interface gets one delegate per method plus a
 * vtable struct, whose nint fields hold the shared free and clone pointers first and then one
 * pointer per method. All of these types take an opaque ulong handle or data value as their first
 * argument, and they pass structured values as RustBuffer. Field order and the Cdecl convention
 * are the contract with the native side, so reordering fields or changing a signature silently
 * breaks the exchange. If a delegate instance is turned into a function pointer for one of these
 * nint fields, it must stay reachable for as long as native code may call it, because the runtime
 * does not track such pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace uniffi.matrix_sdk_ffi;

static partial class _UniFFILib {
    /// <summary>
    /// Each completion delegate takes the opaque callbackData first and a by-value result struct
    /// second. The result struct is copied across the boundary, so its field layout must match the
    /// native one byte for byte. The Cdecl attribute makes a marshaled pointer to this delegate use
    /// the C calling convention.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteU8(
        ulong callbackData,
        UniffiForeignFutureResultU8 result);

    /// <summary>
    /// The signed variant differs from the U8 one only in the result struct, which carries an sbyte
    /// (-128..127) instead of a byte (0..255).
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteI8(
        ulong callbackData,
        UniffiForeignFutureResultI8 result);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteU16(
        ulong callbackData,
        UniffiForeignFutureResultU16 result);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteI16(
        ulong callbackData,
        UniffiForeignFutureResultI16 result);

    /// <summary>
    /// The 32-bit variants carry uint or int. Because the value travels inside the result struct
    /// rather than as a separate argument, widening or narrowing it would shift the offset of
    /// callStatus.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteU32(
        ulong callbackData,
        UniffiForeignFutureResultU32 result);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteI32(
        ulong callbackData,
        UniffiForeignFutureResultI32 result);

    /// <summary>
    /// The 64-bit variants match the width of callbackData but are separate values. callbackData
    /// identifies the call, while returnValue is the payload.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteU64(
        ulong callbackData,
        UniffiForeignFutureResultU64 result);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteI64(
        ulong callbackData,
        UniffiForeignFutureResultI64 result);

    /// <summary>
    /// The floating-point variants carry float (4 bytes) and double (8 bytes) in returnValue, and
    /// no conversion happens on the way.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteF32(
        ulong callbackData,
        UniffiForeignFutureResultF32 result);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteF64(
        ulong callbackData,
        UniffiForeignFutureResultF64 result);

    /// <summary>
    /// In this file every structured argument, such as events, states, ids and updates, is passed
    /// as a RustBuffer. This completion variant is therefore the one whose result carries such a
    /// structured value rather than a primitive.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteRustBuffer(
        ulong callbackData,
        UniffiForeignFutureResultRustBuffer result);

    /// <summary>
    /// Even with no return value a result struct is still passed, so the status can report an error
    /// for a void call.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteVoid(
        ulong callbackData,
        UniffiForeignFutureResultVoid result);

    /// <summary>
    /// Takes only the handle, with no status parameter, so this callback has no way to report an
    /// error back.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureDroppedCallback(
        ulong handle);
    /// <summary>
    /// Pairs a handle with the pointer of the function to call for it. Keeping them together lets a
    /// single out-pointer deliver both values in one write.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureDroppedCallbackStruct {
        public ulong handle;
        /// <summary>
        /// The nint is pointer-sized, 4 bytes on 32-bit processes and 8 on 64-bit ones. The
        /// struct's size and padding therefore follow the process bitness, as a native pointer
        /// field would.
        /// </summary>
        public nint free;
    }
    /// <summary>
    /// Every result struct puts returnValue first and callStatus second. Sequential layout
    /// preserves that order, and the field sizes fix callStatus's offset. For example, after a
    /// 1-byte value the status starts at the next offset its own alignment allows, not at offset 1.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureResultU8 {
        public byte returnValue;
        public UniffiRustCallStatus callStatus;
    }
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureResultI8 {
        /// <summary>
        /// Signed counterpart to the U8 result. The bit pattern is the same width, so a mismatched
        /// pairing would reinterpret values above 127 as negative.
        /// </summary>
        public sbyte returnValue;
        public UniffiRustCallStatus callStatus;
    }
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureResultU16 {
        public ushort returnValue;
        public UniffiRustCallStatus callStatus;
    }
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureResultI16 {
        public short returnValue;
        public UniffiRustCallStatus callStatus;
    }
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureResultU32 {
        /// <summary>
        /// Unsigned 32-bit value, range 0..4294967295. A negative int sent here would read as a
        /// large positive number.
        /// </summary>
        public uint returnValue;
        public UniffiRustCallStatus callStatus;
    }
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureResultI32 {
        public int returnValue;
        public UniffiRustCallStatus callStatus;
    }
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureResultU64 {
        /// <summary>
        /// Unsigned 64-bit value, the same width as the handles and callbackData used throughout
        /// this file.
        /// </summary>
        public ulong returnValue;
        public UniffiRustCallStatus callStatus;
    }
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureResultI64 {
        public long returnValue;
        public UniffiRustCallStatus callStatus;
    }
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureResultF32 {
        public float returnValue;
        public UniffiRustCallStatus callStatus;
    }
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureResultF64 {
        public double returnValue;
        public UniffiRustCallStatus callStatus;
    }
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureResultRustBuffer {
        /// <summary>
        /// Holds the RustBuffer by value, so the whole buffer struct sits inline before callStatus
        /// rather than being referenced through a pointer.
        /// </summary>
        public RustBuffer returnValue;
        public UniffiRustCallStatus callStatus;
    }
    /// <summary>
    /// Has only the status field, so its layout is exactly a UniffiRustCallStatus.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureResultVoid {
        public UniffiRustCallStatus callStatus;
    }
    /// <summary>
    /// Maps one handle to a returned handle, and the returned ulong may differ from the one passed
    /// in. Together with the Free delegate below, it matches the uniffiClone and uniffiFree slots
    /// that open every vtable in this file.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate ulong UniffiCallbackInterfaceClone(ulong handle);
    /// <summary>
    /// Takes the handle as its only argument, with no status, so releasing a handle cannot report
    /// an error through this signature.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceFree(ulong handle);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceAccountDataListenerMethod0(
        ulong uniffiHandle,
        RustBuffer @event,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// The slots are read by position: free, then clone, then the interface's methods. Adding,
    /// removing or swapping a field changes every later offset the native side expects.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceAccountDataListener {
        public nint uniffiFree;
        public nint uniffiClone;
        /// <summary>
        /// Holds the function pointer for the interface's single method, whose signature is the
        /// Method0 delegate above. Storing it as nint keeps the struct blittable.
        /// </summary>
        public nint onChange;

    }
    /// <summary>
    /// Same shape as the other single-argument listeners. Only the meaning of the RustBuffer
    /// differs, and nothing in this signature distinguishes the payload's format.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceBackupStateListenerMethod0(
        ulong uniffiHandle,
        RustBuffer status,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceBackupStateListener {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;

    }
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceBackupSteadyStateListenerMethod0(
        ulong uniffiHandle,
        RustBuffer status,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceBackupSteadyStateListener {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;

    }
    /// <summary>
    /// The update arrives as one RustBuffer. Its contents are not described by this signature and
    /// depend on the serialization both sides share.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceBeaconInfoListenerMethod0(
        ulong uniffiHandle,
        RustBuffer update,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceBeaconInfoListener {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;

    }
    /// <summary>
    /// Same single-buffer shape. The vtable below names its method slot call rather than onUpdate
    /// or onChange.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCallDeclineListenerMethod0(
        ulong uniffiHandle,
        RustBuffer declinerUserId,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceCallDeclineListener {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint call;

    }
    /// <summary>
    /// The soft-logout flag is an sbyte, not bool. By default C# marshals bool as a 4-byte value,
    /// so a 1-byte field keeps the width fixed at one byte.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceClientDelegateMethod0(
        ulong uniffiHandle,
        sbyte isSoftLogout,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Takes two buffers in a fixed order, taskName then error. Swapping them at either end would
    /// pass each value under the other's name without any error.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceClientDelegateMethod1(
        ulong uniffiHandle,
        RustBuffer taskName,
        RustBuffer error,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Has two method slots after free and clone, for four pointer-sized fields in total. A new
    /// method would go after onBackgroundTaskErrorReport so the existing offsets stay where they
    /// are.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceClientDelegate {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint didReceiveAuthError;
        public nint onBackgroundTaskErrorReport;

    }
    /// <summary>
    /// The userId buffer is the only argument. Any data produced for this call can come back only
    /// through uniffiOutReturn, because the delegate returns void.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceClientSessionDelegateMethod0(
        ulong uniffiHandle,
        RustBuffer userId,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Receives the whole session as one RustBuffer and has no separate output besides the status
    /// and the raw return slot.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceClientSessionDelegateMethod1(
        ulong uniffiHandle,
        RustBuffer session,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Two method slots, retrieveSessionFromKeychain then saveSessionInKeychain, follow the shared
    /// pair. The native side finds them by offset, not by name.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceClientSessionDelegate {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint retrieveSessionFromKeychain;
        public nint saveSessionInKeychain;

    }
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceDehydratedDeviceEventListenerMethod0(
        ulong uniffiHandle,
        RustBuffer @event,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceDehydratedDeviceEventListener {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onEvent;

    }
    /// <summary>
    /// A single message buffer, carried the same way as the event and status listeners.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceDuplicateKeyUploadErrorListenerMethod0(
        ulong uniffiHandle,
        RustBuffer message,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceDuplicateKeyUploadErrorListener {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onDuplicateKeyUploadError;

    }
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceEnableRecoveryProgressListenerMethod0(
        ulong uniffiHandle,
        RustBuffer status,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceEnableRecoveryProgressListener {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;

    }
    /// <summary>
    /// The QR login progress listeners in this file share the same single state-buffer signature
    /// yet are declared as separate delegate types. Each one binds to its own vtable.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceGeneratedQrLoginProgressListenerMethod0(
        ulong uniffiHandle,
        RustBuffer state,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceGeneratedQrLoginProgressListener {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;

    }
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceGrantGeneratedQrLoginProgressListenerMethod0(
        ulong uniffiHandle,
        RustBuffer state,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceGrantGeneratedQrLoginProgressListener {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;

    }
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceGrantQrLoginProgressListenerMethod0(
        ulong uniffiHandle,
        RustBuffer state,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceGrantQrLoginProgressListener {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;

    }
    /// <summary>
    /// Like the other call slots, this listener's vtable exposes one method pointer named call.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceIdentityStatusChangeListenerMethod0(
        ulong uniffiHandle,
        RustBuffer identityStatusChange,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceIdentityStatusChangeListener {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint call;

    }
    /// <summary>
    /// The ignored user ids arrive as one buffer rather than as separate arguments, so a list of
    /// any length fits this fixed signature.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceIgnoredUsersListenerMethod0(
        ulong uniffiHandle,
        RustBuffer ignoredUserIds,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceIgnoredUsersListener {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint call;

    }
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceKnockRequestsListenerMethod0(
        ulong uniffiHandle,
        RustBuffer joinRequests,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceKnockRequestsListener {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint call;

    }
    /// <summary>
    /// Updates come batched in one buffer, and the signature fixes no count.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceLiveLocationsListenerMethod0(
        ulong uniffiHandle,
        RustBuffer updates,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceLiveLocationsListener {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;

    }
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceMediaPreviewConfigListenerMethod0(
        ulong uniffiHandle,
        RustBuffer mediaPreviewConfig,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceMediaPreviewConfigListener {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onChange;

    }
    /// <summary>
    /// Takes no payload at all: only the handle, the return slot and the status. The call itself is
    /// the whole message.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceNotificationSettingsDelegateMethod0(
        ulong uniffiHandle,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceNotificationSettingsDelegate {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint settingsDidChange;

    }
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfacePaginationStatusListenerMethod0(
        ulong uniffiHandle,
        RustBuffer status,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfacePaginationStatusListener {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;

    }
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceProfileListenerMethod0(
        ulong uniffiHandle,
        RustBuffer profile,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceProfileListener {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;

    }
    /// <summary>
    /// Progress is passed as a RustBuffer rather than as a numeric argument, so its fields are
    /// defined by the buffer's contents.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceProgressWatcherMethod0(
        ulong uniffiHandle,
        RustBuffer progress,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceProgressWatcher {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint transmissionProgress;

    }
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceQrLoginProgressListenerMethod0(
        ulong uniffiHandle,
        RustBuffer state,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceQrLoginProgressListener {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;

    }
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceRecoveryStateListenerMethod0(
        ulong uniffiHandle,
        RustBuffer status,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceRecoveryStateListener {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onUpdate;

    }
    /// <summary>
    /// Takes two buffers in order, the event then roomId. This is the reverse of the send-queue
    /// room listeners below, which pass roomId first.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceRoomAccountDataListenerMethod0(
        ulong uniffiHandle,
        RustBuffer @event,
        RustBuffer roomId,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceRoomAccountDataListener {
        public nint uniffiFree;
        public nint uniffiClone;
        public nint onChange;

    }
    /// <summary>
    /// The room and search listener delegates from here on follow the same one-method shape. Each
    /// one's target object is still identified only by uniffiHandle.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceRoomDirectorySearchEntriesListenerMethod0(
        ulong uniffiHandle,
        RustBuffer roomEntriesUpdate,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceRoomInfoListenerMethod0(
        ulong uniffiHandle,
        RustBuffer roomInfo,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceRoomListEntriesListenerMethod0(
        ulong uniffiHandle,
        RustBuffer roomEntriesUpdate,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceRoomListLoadingStateListenerMethod0(
        ulong uniffiHandle,
        RustBuffer state,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceRoomListServiceStateListenerMethod0(
        ulong uniffiHandle,
        RustBuffer state,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceRoomListServiceSyncIndicatorListenerMethod0(
        ulong uniffiHandle,
        RustBuffer syncIndicator,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceSearchServicePaginationStateListenerMethod0(
        ulong uniffiHandle,
        RustBuffer paginationState,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceSearchServiceResultsListenerMethod0(
        ulong uniffiHandle,
        RustBuffer updates,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceSendQueueListenerMethod0(
        ulong uniffiHandle,
        RustBuffer update,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Takes roomId first and error second. The order is positional, so it must match the native
    /// declaration exactly.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceSendQueueRoomErrorListenerMethod0(
        ulong uniffiHandle,
        RustBuffer roomId,
        RustBuffer error,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceSendQueueRoomUpdateListenerMethod0(
        ulong uniffiHandle,
        RustBuffer roomId,
        RustBuffer update,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// The session verification delegates are numbered 0 to 6. Method0 and Method3 take a buffer,
    /// and the others take no payload, only the handle, the return slot and the status.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceSessionVerificationControllerDelegateMethod0(
        ulong uniffiHandle,
        RustBuffer details,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// No payload buffer, so this delegate's signature is identical to Method2, Method4, Method5
    /// and Method6. They stay separate types, so each can be bound to its own method.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceSessionVerificationControllerDelegateMethod1(
        ulong uniffiHandle,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceSessionVerificationControllerDelegateMethod2(
        ulong uniffiHandle,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceSessionVerificationControllerDelegateMethod3(
        ulong uniffiHandle,
        RustBuffer data,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceSessionVerificationControllerDelegateMethod4(
        ulong uniffiHandle,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceSessionVerificationControllerDelegateMethod5(
        ulong uniffiHandle,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceSessionVerificationControllerDelegateMethod6(
        ulong uniffiHandle,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceSpaceRoomListEntriesListenerMethod0(
        ulong uniffiHandle,
        RustBuffer rooms,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceSpaceRoomListPaginationStateListenerMethod0(
        ulong uniffiHandle,
        RustBuffer paginationState,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceSpaceRoomListSpaceListenerMethod0(
        ulong uniffiHandle,
        RustBuffer space,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceSpaceServiceJoinedSpacesListenerMethod0(
        ulong uniffiHandle,
        RustBuffer roomUpdates,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceSpaceServiceSpaceFiltersListenerMethod0(
        ulong uniffiHandle,
        RustBuffer filterUpdates,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// A single response buffer per call. The V2 suffix is part of the interface name as it stands.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceSyncListenerV2Method0(
        ulong uniffiHandle,
        RustBuffer response,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Takes the notification first and roomId second, each as its own RustBuffer.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceSyncNotificationListenerMethod0(
        ulong uniffiHandle,
        RustBuffer notification,
        RustBuffer roomId,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceSyncServiceStateObserverMethod0(
        ulong uniffiHandle,
        RustBuffer state,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// The thread list and timeline listeners both receive a diff buffer. The signature does not
    /// show whether a diff holds one change or several.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceThreadListEntriesListenerMethod0(
        ulong uniffiHandle,
        RustBuffer diff,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceThreadListPaginationStateListenerMethod0(
        ulong uniffiHandle,
        RustBuffer state,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceTimelineListenerMethod0(
        ulong uniffiHandle,
        RustBuffer diff,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceTypingNotificationsListenerMethod0(
        ulong uniffiHandle,
        RustBuffer typingUserIds,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceUnableToDecryptDelegateMethod0(
        ulong uniffiHandle,
        RustBuffer info,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceVerificationStateListenerMethod0(
        ulong uniffiHandle,
        RustBuffer status,
        nint uniffiOutReturn,
        ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Has a different shape from every other method delegate here. It has no return slot and no
    /// status. Instead it receives uniffiFutureCallback, a raw function pointer that is
    /// pointer-sized like a marshaled UniffiForeignFutureComplete delegate, along with a ulong
    /// uniffiCallbackData that matches those delegates' first parameter. The last argument is a raw
    /// out pointer, sized to receive a pointer-sized value such as the dropped-callback struct's
    /// fields.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceWidgetCapabilitiesProviderMethod0(
        ulong uniffiHandle,
        RustBuffer capabilities,
        nint uniffiFutureCallback,
        ulong uniffiCallbackData,
        nint uniffiOutDroppedCallback);

    /// <summary>
    /// Takes an opaque data value and an sbyte pollResult. The signature does not define which
    /// pollResult values mean what, so callers must follow the native definition.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiRustFutureContinuationCallback(ulong data, sbyte pollResult);
}
