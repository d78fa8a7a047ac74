namespace uniffi.matrix_sdk_ffi;
#pragma warning disable 0105
using System;
using System.Threading.Tasks;
#if UNITY_STANDALONE_OSX || UNITY_IOS || SWIFT_PACKAGE
using Uniffi;
#endif
#pragma warning restore 0105








internal class FfiConverterTypeTimeline: FfiConverter<Timeline, ulong> {
    public static FfiConverterTypeTimeline INSTANCE = new FfiConverterTypeTimeline();

    public override ulong Lower(Timeline value) {
        return value.CallWithPointer((thisPtr) => thisPtr);
    }

    public override Timeline Lift(ulong value) {
        return new Timeline(value);
    }

    public override Timeline Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(Timeline value) {
        return 8;
    }

    public override void Write(Timeline value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }
}
internal class TimelineEvent :
        ITimelineEvent,
        IDisposable {
    protected ulong pointer;
    private int _wasDestroyed = 0;
    private long _callCounter = 1;
    public TimelineEvent(ulong pointer) {
        this.pointer = pointer;
    }

    #pragma warning disable 8625
    ~TimelineEvent() {
        Destroy();
    }
    #pragma warning restore 8625
    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_timelineevent(pointer, ref _status));
    }
    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_timelineevent(pointer, ref _status));
    }
    public void Destroy() {
        if (System.Threading.Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
            if (System.Threading.Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }
    }

    public void Dispose() {
        Destroy();
        GC.SuppressFinalize(this);
    }
    private void IncrementCallCounter() {
        long currentValue;
        do {
            currentValue = System.Threading.Interlocked.Read(ref _callCounter);
            if (currentValue == 0) {
                throw new System.ObjectDisposedException(String.Format("'{0}' object has already been destroyed", GetType().Name));
            }
            if (currentValue == long.MaxValue) {
                throw new System.OverflowException(String.Format("'{0}' call counter would overflow", GetType().Name));
            }
        } while (System.Threading.Interlocked.CompareExchange(ref _callCounter, currentValue + 1, currentValue) != currentValue);
    }

    private void DecrementCallCounter() {
        if (System.Threading.Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    internal void CallWithPointer(System.Action<ulong> action) {
        IncrementCallCounter();
        try {
            action(CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }
    internal T CallWithPointer<T>(System.Func<ulong, T> func) {
        IncrementCallCounter();
        try {
            return func(CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }



    public TimelineEventContent Content() {
        return CallWithPointer(thisPtr => FfiConverterTypeTimelineEventContent.INSTANCE.Lift(
    _UniffiHelpers.RustCallWithError(FfiConverterTypeClientError.INSTANCE, (ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timelineevent_content(
        thisPtr, ref _status)
)));
            }
    public string EventId() {
        return CallWithPointer(thisPtr => FfiConverterString.INSTANCE.Lift(
    _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timelineevent_event_id(
        thisPtr, ref _status)
)));
            }
    public string SenderId() {
        return CallWithPointer(thisPtr => FfiConverterString.INSTANCE.Lift(
    _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timelineevent_sender_id(
        thisPtr, ref _status)
)));
            }
    public string? ThreadRootEventId() {
        return CallWithPointer(thisPtr => FfiConverterOptionalString.INSTANCE.Lift(
    _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timelineevent_thread_root_event_id(
        thisPtr, ref _status)
)));
            }
    public ulong Timestamp() {
        return CallWithPointer(thisPtr => FfiConverterUInt64.INSTANCE.Lift(
    _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timelineevent_timestamp(
        thisPtr, ref _status)
)));
            }
}
internal class FfiConverterTypeTimelineEvent: FfiConverter<TimelineEvent, ulong> {
    public static FfiConverterTypeTimelineEvent INSTANCE = new FfiConverterTypeTimelineEvent();

    public override ulong Lower(TimelineEvent value) {
        return value.CallWithPointer((thisPtr) => thisPtr);
    }

    public override TimelineEvent Lift(ulong value) {
        return new TimelineEvent(value);
    }

    public override TimelineEvent Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(TimelineEvent value) {
        return 8;
    }

    public override void Write(TimelineEvent value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }
}
internal class TimelineItem :
        ITimelineItem,
        IDisposable {
    protected ulong pointer;
    private int _wasDestroyed = 0;
    private long _callCounter = 1;
    public TimelineItem(ulong pointer) {
        this.pointer = pointer;
    }

    #pragma warning disable 8625
    ~TimelineItem() {
        Destroy();
    }
    #pragma warning restore 8625
    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_timelineitem(pointer, ref _status));
    }
    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_timelineitem(pointer, ref _status));
    }
    public void Destroy() {
        if (System.Threading.Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
            if (System.Threading.Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }
    }

    public void Dispose() {
        Destroy();
        GC.SuppressFinalize(this);
    }
    private void IncrementCallCounter() {
        long currentValue;
        do {
            currentValue = System.Threading.Interlocked.Read(ref _callCounter);
            if (currentValue == 0) {
                throw new System.ObjectDisposedException(String.Format("'{0}' object has already been destroyed", GetType().Name));
            }
            if (currentValue == long.MaxValue) {
                throw new System.OverflowException(String.Format("'{0}' call counter would overflow", GetType().Name));
            }
        } while (System.Threading.Interlocked.CompareExchange(ref _callCounter, currentValue + 1, currentValue) != currentValue);
    }

    private void DecrementCallCounter() {
        if (System.Threading.Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    internal void CallWithPointer(System.Action<ulong> action) {
        IncrementCallCounter();
        try {
            action(CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }
    internal T CallWithPointer<T>(System.Func<ulong, T> func) {
        IncrementCallCounter();
        try {
            return func(CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }



    public EventTimelineItem? AsEvent() {
        return CallWithPointer(thisPtr => FfiConverterOptionalTypeEventTimelineItem.INSTANCE.Lift(
    _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timelineitem_as_event(
        thisPtr, ref _status)
)));
            }
    public VirtualTimelineItem? AsVirtual() {
        return CallWithPointer(thisPtr => FfiConverterOptionalTypeVirtualTimelineItem.INSTANCE.Lift(
    _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timelineitem_as_virtual(
        thisPtr, ref _status)
)));
            }
    public string FmtDebug() {
        return CallWithPointer(thisPtr => FfiConverterString.INSTANCE.Lift(
    _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timelineitem_fmt_debug(
        thisPtr, ref _status)
)));
            }
    public TimelineUniqueId UniqueId() {
        return CallWithPointer(thisPtr => FfiConverterTypeTimelineUniqueId.INSTANCE.Lift(
    _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timelineitem_unique_id(
        thisPtr, ref _status)
)));
            }
}
internal class FfiConverterTypeTimelineItem: FfiConverter<TimelineItem, ulong> {
    public static FfiConverterTypeTimelineItem INSTANCE = new FfiConverterTypeTimelineItem();

    public override ulong Lower(TimelineItem value) {
        return value.CallWithPointer((thisPtr) => thisPtr);
    }

    public override TimelineItem Lift(ulong value) {
        return new TimelineItem(value);
    }

    public override TimelineItem Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(TimelineItem value) {
        return 8;
    }

    public override void Write(TimelineItem value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }
}
internal class UnreadNotificationsCount :
        IUnreadNotificationsCount,
        IDisposable {
    protected ulong pointer;
    private int _wasDestroyed = 0;
    private long _callCounter = 1;
    public UnreadNotificationsCount(ulong pointer) {
        this.pointer = pointer;
    }

    #pragma warning disable 8625
    ~UnreadNotificationsCount() {
        Destroy();
    }
    #pragma warning restore 8625
    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_unreadnotificationscount(pointer, ref _status));
    }
    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_unreadnotificationscount(pointer, ref _status));
    }
    public void Destroy() {
        if (System.Threading.Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
            if (System.Threading.Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }
    }

    public void Dispose() {
        Destroy();
        GC.SuppressFinalize(this);
    }
    private void IncrementCallCounter() {
        long currentValue;
        do {
            currentValue = System.Threading.Interlocked.Read(ref _callCounter);
            if (currentValue == 0) {
                throw new System.ObjectDisposedException(String.Format("'{0}' object has already been destroyed", GetType().Name));
            }
            if (currentValue == long.MaxValue) {
                throw new System.OverflowException(String.Format("'{0}' call counter would overflow", GetType().Name));
            }
        } while (System.Threading.Interlocked.CompareExchange(ref _callCounter, currentValue + 1, currentValue) != currentValue);
    }

    private void DecrementCallCounter() {
        if (System.Threading.Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    internal void CallWithPointer(System.Action<ulong> action) {
        IncrementCallCounter();
        try {
            action(CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }
    internal T CallWithPointer<T>(System.Func<ulong, T> func) {
        IncrementCallCounter();
        try {
            return func(CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }



    public bool HasNotifications() {
        return CallWithPointer(thisPtr => FfiConverterBoolean.INSTANCE.Lift(
    _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_matrix_sdk_ffi_fn_method_unreadnotificationscount_has_notifications(
        thisPtr, ref _status)
)));
            }
    public uint HighlightCount() {
        return CallWithPointer(thisPtr => FfiConverterUInt32.INSTANCE.Lift(
    _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_matrix_sdk_ffi_fn_method_unreadnotificationscount_highlight_count(
        thisPtr, ref _status)
)));
            }
    public uint NotificationCount() {
        return CallWithPointer(thisPtr => FfiConverterUInt32.INSTANCE.Lift(
    _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_matrix_sdk_ffi_fn_method_unreadnotificationscount_notification_count(
        thisPtr, ref _status)
)));
            }
}
internal class FfiConverterTypeUnreadNotificationsCount: FfiConverter<UnreadNotificationsCount, ulong> {
    public static FfiConverterTypeUnreadNotificationsCount INSTANCE = new FfiConverterTypeUnreadNotificationsCount();

    public override ulong Lower(UnreadNotificationsCount value) {
        return value.CallWithPointer((thisPtr) => thisPtr);
    }

    public override UnreadNotificationsCount Lift(ulong value) {
        return new UnreadNotificationsCount(value);
    }

    public override UnreadNotificationsCount Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(UnreadNotificationsCount value) {
        return 8;
    }

    public override void Write(UnreadNotificationsCount value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }
}
internal class UserIdentity :
        IUserIdentity,
        IDisposable {
    protected ulong pointer;
    private int _wasDestroyed = 0;
    private long _callCounter = 1;
    public UserIdentity(ulong pointer) {
        this.pointer = pointer;
    }

    #pragma warning disable 8625
    ~UserIdentity() {
        Destroy();
    }
    #pragma warning restore 8625
    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_useridentity(pointer, ref _status));
    }
    protected ulong CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
    _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_useridentity(pointer, ref _status));
    }
    public void Destroy() {
        if (System.Threading.Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
            if (System.Threading.Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }
    }

    public void Dispose() {
        Destroy();
        GC.SuppressFinalize(this);
    }
    private void IncrementCallCounter() {
        long currentValue;
        do {
            currentValue = System.Threading.Interlocked.Read(ref _callCounter);
            if (currentValue == 0) {
                throw new System.ObjectDisposedException(String.Format("'{0}' object has already been destroyed", GetType().Name));
            }
            if (currentValue == long.MaxValue) {
                throw new System.OverflowException(String.Format("'{0}' call counter would overflow", GetType().Name));
            }
        } while (System.Threading.Interlocked.CompareExchange(ref _callCounter, currentValue + 1, currentValue) != currentValue);
    }

    private void DecrementCallCounter() {
        if (System.Threading.Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    internal void CallWithPointer(System.Action<ulong> action) {
        IncrementCallCounter();
        try {
            action(CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }
    internal T CallWithPointer<T>(System.Func<ulong, T> func) {
        IncrementCallCounter();
        try {
            return func(CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }



    public bool HasVerificationViolation() {
        return CallWithPointer(thisPtr => FfiConverterBoolean.INSTANCE.Lift(
    _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_matrix_sdk_ffi_fn_method_useridentity_has_verification_violation(
        thisPtr, ref _status)
)));
            }
    public bool IsVerified() {
        return CallWithPointer(thisPtr => FfiConverterBoolean.INSTANCE.Lift(
    _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_matrix_sdk_ffi_fn_method_useridentity_is_verified(
        thisPtr, ref _status)
)));
            }
    public string? MasterKey() {
        return CallWithPointer(thisPtr => FfiConverterOptionalString.INSTANCE.Lift(
    _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_matrix_sdk_ffi_fn_method_useridentity_master_key(
        thisPtr, ref _status)
)));
            }
    public async Task Pin() {
            await _UniFFIAsync.UniffiRustCallAsync(
            this.CallWithPointer(thisPtr => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_useridentity_pin(
                thisPtr)),
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void,
            (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
            FfiConverterTypeClientError.INSTANCE
        );
    }
    public bool WasPreviouslyVerified() {
        return CallWithPointer(thisPtr => FfiConverterBoolean.INSTANCE.Lift(
    _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_matrix_sdk_ffi_fn_method_useridentity_was_previously_verified(
        thisPtr, ref _status)
)));
            }
    public async Task WithdrawVerification() {
            await _UniFFIAsync.UniffiRustCallAsync(
            this.CallWithPointer(thisPtr => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_useridentity_withdraw_verification(
                thisPtr)),
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void,
            (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
            _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
            FfiConverterTypeClientError.INSTANCE
        );
    }
}
internal class FfiConverterTypeUserIdentity: FfiConverter<UserIdentity, ulong> {
    public static FfiConverterTypeUserIdentity INSTANCE = new FfiConverterTypeUserIdentity();

    public override ulong Lower(UserIdentity value) {
        return value.CallWithPointer((thisPtr) => thisPtr);
    }

    public override UserIdentity Lift(ulong value) {
        return new UserIdentity(value);
    }

    public override UserIdentity Read(BigEndianStream stream) {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(UserIdentity value) {
        return 8;
    }

    public override void Write(UserIdentity value, BigEndianStream stream) {
        stream.WriteULong(Lower(value));
    }
}
