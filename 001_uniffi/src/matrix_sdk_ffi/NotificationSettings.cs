/*
 * Wraps a native Rust notification-settings object, held as an Arc pointer, and exposes its
 * operations as C# methods. Each native call goes through CallWithPointer. CallWithPointer raises
 * a shared call counter, passes the native function a cloned Arc pointer, then lowers the counter
 * again. The counter starts at 1 for the wrapper's own reference, and whichever decrement reaches
 * zero frees the native Arc, so Destroy can run while calls are in flight without freeing the Arc
 * under them. Async methods pass the future handle returned by the native call, with matching
 * poll, complete and free functions and a result converter, to _UniFFIAsync.UniffiRustCallAsync,
 * while arguments are lowered by FfiConverter instances before crossing.
 */
using System;
using System.Threading.Tasks;

namespace uniffi.matrix_sdk_ffi {
    /// <summary>
    /// Implements INotificationSettings over the native object and IDisposable so callers can
    /// release the Arc without waiting for the finalizer.
    /// </summary>
    internal class NotificationSettings: INotificationSettings, IDisposable {
        /// <summary>
        /// Native Arc handle; in this class it is read only by FreeRustArcPtr and CloneRustArcPtr,
        /// and the methods never pass it directly to a native function.
        /// </summary>
        protected ulong pointer;
        /// <summary>
        /// Stays 0 until the first Destroy sets it to 1 with CompareExchange, so Dispose, repeated
        /// Destroy calls and the finalizer release the initial count at most once between them.
        /// </summary>
        private int _wasDestroyed = 0;
        /// <summary>
        /// One for the wrapper itself plus one per CallWithPointer in progress; 0 means the Arc has
        /// been freed and IncrementCallCounter refuses any new call.
        /// </summary>
        private long _callCounter = 1;

        /// <summary>
        /// The pointer is stored as is, not cloned, so the initial count of 1 in _callCounter
        /// stands for this reference, and FreeRustArcPtr later releases it.
        /// </summary>
        public NotificationSettings(ulong pointer)
        {
            this.pointer = pointer;
        }

        /// <summary>
        /// Frees the native Arc for a wrapper that was never disposed; Dispose suppresses this
        /// finalizer, so it runs only when Dispose was skipped.
        /// </summary>
        ~NotificationSettings() {
            Destroy();
        }

        /// <summary>
        /// Releases the reference held by pointer through the native free function, with the call
        /// status checked by RustCall; it is reached only from a decrement that takes _callCounter
        /// to 0, which can happen once.
        /// </summary>
        protected void FreeRustArcPtr() {
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
            {
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_notificationsettings(pointer, ref status);
            });
        }

        /// <summary>
        /// Returns a new pointer to the same Arc, so the native method receives its own reference
        /// and does not borrow the one in pointer.
        /// </summary>
        protected ulong CloneRustArcPtr() {
            return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
            {
                return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_notificationsettings(pointer, ref status);
            });
        }

        /// <summary>
        /// Releases the wrapper's own count once; the native Arc is freed here only if no
        /// CallWithPointer is running.
        /// </summary>
        public void Destroy() {
            // Only allow a single call to this method.
            if (System.Threading.Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
                // This decrement always matches the initial count of 1 given at creation time.
                if (System.Threading.Interlocked.Decrement(ref _callCounter) == 0) {
                    // Example: with one call in flight the counter is 2, so Destroy takes it to 1
                    // and frees nothing; the call's DecrementCallCounter then takes it to 0 and
                    // frees the Arc.
                    FreeRustArcPtr();
                }
            }
        }

        /// <summary>
        /// Public release path; safe to call more than once because Destroy ignores every call
        /// after the first.
        /// </summary>
        public void Dispose() {
            Destroy();
            // After Destroy the finalizer would only repeat a no-op, so it is removed from the
            // finalization queue.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Compare-and-swap loop: read the counter, validate it, then store stored + 1 only if no
        /// other thread changed it meanwhile, retrying otherwise; a plain Increment could revive a
        /// counter that already reached 0.
        /// </summary>
        private void IncrementCallCounter() {
            long stored;
            do {
                stored = System.Threading.Interlocked.Read(ref _callCounter);
                // Zero means the last decrement already called FreeRustArcPtr, so cloning the
                // pointer now would use a freed Arc.
                if (stored == 0) { 
                    throw new System.ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
                }
                // Refuses to wrap past long.MaxValue, which would turn the count negative and
                // break the zero test.
                if (stored == long.MaxValue) { 
                    throw new System.OverflowException($"'{GetType().Name}' call counter would overflow");
                }
            } while (System.Threading.Interlocked.CompareExchange(ref _callCounter, stored + 1, stored) != stored);
        }

        /// <summary>
        /// Pairs with each IncrementCallCounter; if Destroy ran during the call, this is the
        /// decrement that reaches 0 and frees the Arc.
        /// </summary>
        private void DecrementCallCounter() {
            if (System.Threading.Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }

        /// <summary>
        /// Run a method that needs access to the Rust Arc&lt;> pointer.
        /// </summary>        
        internal void CallWithPointer(Action<ulong> action) {
            // Counting comes before the clone so the Arc cannot be freed between the validity
            // check and CloneRustArcPtr.
            IncrementCallCounter();
            // The clone is made inside try, so a failed clone still has its count released in
            // finally.
            try {
                action(CloneRustArcPtr());
            } finally {
                // Runs even when the action throws, so an exception never leaves a count behind
                // that would keep the Arc alive forever.
                DecrementCallCounter();
            }
        }

        /// <summary>
        /// Generic form returning the function's result; for the async methods below that result is
        /// the native future handle, so the count is released as soon as the future exists, not
        /// when it completes.
        /// </summary>
        internal T CallWithPointer<T>(Func<ulong, T> func) {
            IncrementCallCounter();
            try {
                // Whatever func returns is passed back unchanged after the finally block lowers
                // the counter.
                return func(CloneRustArcPtr());
            } finally {
                DecrementCallCounter();
            }
        }

        /// <summary>
        /// Bool results cross the boundary as sbyte, so the i8 poll, complete and free functions
        /// are used and FfiConverterBoolean lifts the value; errors go to
        /// NullCallStatusErrorHandler, not a typed error converter.
        /// </summary>
        public async Task<bool>CanHomeserverPushEncryptedEventToDevice()
        {
            // The CallWithPointer argument is evaluated before UniffiRustCallAsync runs, so the
            // native future is created synchronously on the calling thread.
            return await _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, UniffiException>(
        this.CallWithPointer(thisPtr =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_notificationsettings_can_homeserver_push_encrypted_event_to_device(
                thisPtr
                
                )
        ),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(future, continuation, data),
        (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8(future),
        result => FfiConverterBoolean.INSTANCE.Lift(result),
        NullCallStatusErrorHandler.INSTANCE
    );
            
        }
        
        /// <summary>
        /// Same shape as the previous query, with the same i8 functions and
        /// NullCallStatusErrorHandler; only the native method differs.
        /// </summary>
        public async Task<bool>CanPushEncryptedEventToDevice()
        {
            return await _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, UniffiException>(
        this.CallWithPointer(thisPtr =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_notificationsettings_can_push_encrypted_event_to_device(
                thisPtr
                
                )
        ),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(future, continuation, data),
        (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8(future),
        result => FfiConverterBoolean.INSTANCE.Lift(result),
        NullCallStatusErrorHandler.INSTANCE
    );
            
        }
        
        /// <summary>
        /// Same i8 and NullCallStatusErrorHandler shape, with no arguments beyond the cloned
        /// pointer.
        /// </summary>
        public async Task<bool>ContainsKeywordsRules()
        {
            return await _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, UniffiException>(
        this.CallWithPointer(thisPtr =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_notificationsettings_contains_keywords_rules(
                thisPtr
                
                )
        ),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(future, continuation, data),
        (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8(future),
        result => FfiConverterBoolean.INSTANCE.Lift(result),
        NullCallStatusErrorHandler.INSTANCE
    );
            
        }
        
        /// <summary>
        /// The two flags are lowered in parameter order after the pointer, and the mode comes back
        /// in a RustBuffer, so the rust_buffer poll, complete and free functions must match the
        /// RustBuffer type argument.
        /// </summary>
        public async Task<RoomNotificationMode>GetDefaultRoomNotificationMode(bool isEncrypted, bool isOneToOne)
        {
            return await _UniFFIAsync.UniffiRustCallAsync<RoomNotificationMode, RustBuffer, UniffiException>(
        this.CallWithPointer(thisPtr =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_notificationsettings_get_default_room_notification_mode(
                thisPtr,
                FfiConverterBoolean.INSTANCE.Lower(isEncrypted),FfiConverterBoolean.INSTANCE.Lower(isOneToOne)
                )
        ),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        result => FfiConverterTypeRoomNotificationMode.INSTANCE.Lift(result),
        NullCallStatusErrorHandler.INSTANCE
    );
            
        }
        
        /// <summary>
        /// The only method here that uses ClientException with FfiConverterTypeClientError; the
        /// result is lifted by FfiConverterOptionalString, so the task can complete with null.
        /// </summary>
        public async Task<String?>GetRawPushRules()
        {
            return await _UniFFIAsync.UniffiRustCallAsync<String?, RustBuffer, ClientException>(
        this.CallWithPointer(thisPtr =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_notificationsettings_get_raw_push_rules(
                thisPtr
                
                )
        ),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        result => FfiConverterOptionalString.INSTANCE.Lift(result),
        FfiConverterTypeClientError.INSTANCE
    );
            
        }
        
        /// <summary>
        /// The room id is lowered to the native string form, and the two flags follow it; failures
        /// surface as NotificationSettingsException through
        /// FfiConverterTypeNotificationSettingsError.
        /// </summary>
        public async Task<RoomNotificationSettings>GetRoomNotificationSettings(String roomId, bool isEncrypted, bool isOneToOne)
        {
            return await _UniFFIAsync.UniffiRustCallAsync<RoomNotificationSettings, RustBuffer, NotificationSettingsException>(
        this.CallWithPointer(thisPtr =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_notificationsettings_get_room_notification_settings(
                thisPtr,
                FfiConverterString.INSTANCE.Lower(roomId),FfiConverterBoolean.INSTANCE.Lower(isEncrypted),FfiConverterBoolean.INSTANCE.Lower(isOneToOne)
                )
        ),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        result => FfiConverterTypeRoomNotificationSettings.INSTANCE.Lift(result),
        FfiConverterTypeNotificationSettingsError.INSTANCE
    );
            
        }
        
        /// <summary>
        /// The nullable flag goes through FfiConverterOptionalBoolean, so null crosses as an absent
        /// value, separate from false; the result is lifted as a sequence of strings.
        /// </summary>
        public async Task<String[]>GetRoomsWithUserDefinedRules(bool? enabled)
        {
            return await _UniFFIAsync.UniffiRustCallAsync<String[], RustBuffer, UniffiException>(
        this.CallWithPointer(thisPtr =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_notificationsettings_get_rooms_with_user_defined_rules(
                thisPtr,
                FfiConverterOptionalBoolean.INSTANCE.Lower(enabled)
                )
        ),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        result => FfiConverterSequenceString.INSTANCE.Lift(result),
        NullCallStatusErrorHandler.INSTANCE
    );
            
        }
        
        /// <summary>
        /// The result converter is the optional one, so the task yields null when the native side
        /// returns no mode.
        /// </summary>
        public async Task<RoomNotificationMode?>GetUserDefinedRoomNotificationMode(String roomId)
        {
            return await _UniFFIAsync.UniffiRustCallAsync<RoomNotificationMode?, RustBuffer, NotificationSettingsException>(
        this.CallWithPointer(thisPtr =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_notificationsettings_get_user_defined_room_notification_mode(
                thisPtr,
                FfiConverterString.INSTANCE.Lower(roomId)
                )
        ),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
        result => FfiConverterOptionalTypeRoomNotificationMode.INSTANCE.Lift(result),
        FfiConverterTypeNotificationSettingsError.INSTANCE
    );
            
        }
        
        /// <summary>
        /// Bool query like the ones above, but errors are mapped by
        /// FfiConverterTypeNotificationSettingsError to NotificationSettingsException instead of
        /// going to NullCallStatusErrorHandler.
        /// </summary>
        public async Task<bool>IsCallEnabled()
        {
            return await _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, NotificationSettingsException>(
        this.CallWithPointer(thisPtr =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_notificationsettings_is_call_enabled(
                thisPtr
                
                )
        ),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(future, continuation, data),
        (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8(future),
        result => FfiConverterBoolean.INSTANCE.Lift(result),
        FfiConverterTypeNotificationSettingsError.INSTANCE
    );
            
        }
        
        /// <summary>
        /// Same i8 shape and typed error mapping as IsCallEnabled.
        /// </summary>
        public async Task<bool>IsInviteForMeEnabled()
        {
            return await _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, NotificationSettingsException>(
        this.CallWithPointer(thisPtr =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_notificationsettings_is_invite_for_me_enabled(
                thisPtr
                
                )
        ),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(future, continuation, data),
        (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8(future),
        result => FfiConverterBoolean.INSTANCE.Lift(result),
        FfiConverterTypeNotificationSettingsError.INSTANCE
    );
            
        }
        
        /// <summary>
        /// Same i8 shape and typed error mapping as IsCallEnabled.
        /// </summary>
        public async Task<bool>IsRoomMentionEnabled()
        {
            return await _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, NotificationSettingsException>(
        this.CallWithPointer(thisPtr =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_notificationsettings_is_room_mention_enabled(
                thisPtr
                
                )
        ),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(future, continuation, data),
        (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8(future),
        result => FfiConverterBoolean.INSTANCE.Lift(result),
        FfiConverterTypeNotificationSettingsError.INSTANCE
    );
            
        }
        
        /// <summary>
        /// Same i8 shape and typed error mapping as IsCallEnabled.
        /// </summary>
        public async Task<bool>IsUserMentionEnabled()
        {
            return await _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, NotificationSettingsException>(
        this.CallWithPointer(thisPtr =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_notificationsettings_is_user_mention_enabled(
                thisPtr
                
                )
        ),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(future, continuation, data),
        (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8(future),
        result => FfiConverterBoolean.INSTANCE.Lift(result),
        FfiConverterTypeNotificationSettingsError.INSTANCE
    );
            
        }
        
        /// <summary>
        /// Methods with no result use the overload that takes only the exception type, with the
        /// void poll, complete and free functions and no lift step.
        /// </summary>
        public async Task RestoreDefaultRoomNotificationMode(String roomId)
        {
            // Awaited only for completion and errors; a native error becomes
            // NotificationSettingsException.
            await  _UniFFIAsync.UniffiRustCallAsync<NotificationSettingsException>(
        this.CallWithPointer(thisPtr =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_notificationsettings_restore_default_room_notification_mode(
                thisPtr,
                FfiConverterString.INSTANCE.Lower(roomId)
                )
        ),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeNotificationSettingsError.INSTANCE
    );
            
        }
        
        /// <summary>
        /// The flag is lowered by FfiConverterBoolean before crossing; completion uses the void
        /// functions.
        /// </summary>
        public async Task SetCallEnabled(bool enabled)
        {
            await  _UniFFIAsync.UniffiRustCallAsync<NotificationSettingsException>(
        this.CallWithPointer(thisPtr =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_notificationsettings_set_call_enabled(
                thisPtr,
                FfiConverterBoolean.INSTANCE.Lower(enabled)
                )
        ),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeNotificationSettingsError.INSTANCE
    );
            
        }
        
        /// <summary>
        /// Four arguments are lowered in order: the id as a string, the kind by its type converter,
        /// and both arrays by sequence converters.
        /// </summary>
        public async Task SetCustomPushRule(String ruleId, RuleKind ruleKind, Action[] actions, PushCondition[] conditions)
        {
            await  _UniFFIAsync.UniffiRustCallAsync<NotificationSettingsException>(
        this.CallWithPointer(thisPtr =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_notificationsettings_set_custom_push_rule(
                thisPtr,
                FfiConverterString.INSTANCE.Lower(ruleId),FfiConverterTypeRuleKind.INSTANCE.Lower(ruleKind),FfiConverterSequenceTypeAction.INSTANCE.Lower(actions),FfiConverterSequenceTypePushCondition.INSTANCE.Lower(conditions)
                )
        ),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeNotificationSettingsError.INSTANCE
    );
            
        }
        
        /// <summary>
        /// The mode is lowered after the two flags, matching the native parameter order.
        /// </summary>
        public async Task SetDefaultRoomNotificationMode(bool isEncrypted, bool isOneToOne, RoomNotificationMode mode)
        {
            await  _UniFFIAsync.UniffiRustCallAsync<NotificationSettingsException>(
        this.CallWithPointer(thisPtr =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_notificationsettings_set_default_room_notification_mode(
                thisPtr,
                FfiConverterBoolean.INSTANCE.Lower(isEncrypted),FfiConverterBoolean.INSTANCE.Lower(isOneToOne),FfiConverterTypeRoomNotificationMode.INSTANCE.Lower(mode)
                )
        ),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeNotificationSettingsError.INSTANCE
    );
            
        }
        
        /// <summary>
        /// Unlike the others, this call is synchronous: no future is created, and RustCall runs the
        /// native setter inside CallWithPointer and checks its status directly.
        /// </summary>
        public void SetDelegate(NotificationSettingsDelegate? @delegate)
        {
            // A null delegate is lowered by the optional converter as an absent value rather than
            // rejected on the C# side.
            this.CallWithPointer(thisPtr =>
                _UniffiHelpers.RustCall( (ref UniffiRustCallStatus _status) =>
_UniFFILib.uniffi_matrix_sdk_ffi_fn_method_notificationsettings_set_delegate(
        thisPtr,
        FfiConverterOptionalTypeNotificationSettingsDelegate.INSTANCE.Lower(@delegate), ref _status)
) );
        }
        
        /// <summary>
        /// Void-result setter with the same shape as SetCallEnabled.
        /// </summary>
        public async Task SetInviteForMeEnabled(bool enabled)
        {
            await  _UniFFIAsync.UniffiRustCallAsync<NotificationSettingsException>(
        this.CallWithPointer(thisPtr =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_notificationsettings_set_invite_for_me_enabled(
                thisPtr,
                FfiConverterBoolean.INSTANCE.Lower(enabled)
                )
        ),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeNotificationSettingsError.INSTANCE
    );
            
        }
        
        /// <summary>
        /// Void-result setter with the same shape as SetCallEnabled.
        /// </summary>
        public async Task SetRoomMentionEnabled(bool enabled)
        {
            await  _UniFFIAsync.UniffiRustCallAsync<NotificationSettingsException>(
        this.CallWithPointer(thisPtr =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_notificationsettings_set_room_mention_enabled(
                thisPtr,
                FfiConverterBoolean.INSTANCE.Lower(enabled)
                )
        ),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeNotificationSettingsError.INSTANCE
    );
            
        }
        
        /// <summary>
        /// The room id and mode are lowered in that order; the call has no result.
        /// </summary>
        public async Task SetRoomNotificationMode(String roomId, RoomNotificationMode mode)
        {
            await  _UniFFIAsync.UniffiRustCallAsync<NotificationSettingsException>(
        this.CallWithPointer(thisPtr =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_notificationsettings_set_room_notification_mode(
                thisPtr,
                FfiConverterString.INSTANCE.Lower(roomId),FfiConverterTypeRoomNotificationMode.INSTANCE.Lower(mode)
                )
        ),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeNotificationSettingsError.INSTANCE
    );
            
        }
        
        /// <summary>
        /// Void-result setter with the same shape as SetCallEnabled.
        /// </summary>
        public async Task SetUserMentionEnabled(bool enabled)
        {
            await  _UniFFIAsync.UniffiRustCallAsync<NotificationSettingsException>(
        this.CallWithPointer(thisPtr =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_notificationsettings_set_user_mention_enabled(
                thisPtr,
                FfiConverterBoolean.INSTANCE.Lower(enabled)
                )
        ),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeNotificationSettingsError.INSTANCE
    );
            
        }
        
        /// <summary>
        /// Takes the same three arguments as GetRoomNotificationSettings, lowered in the same
        /// order, but returns only completion or a NotificationSettingsException.
        /// </summary>
        public async Task UnmuteRoom(String roomId, bool isEncrypted, bool isOneToOne)
        {
            await  _UniFFIAsync.UniffiRustCallAsync<NotificationSettingsException>(
        this.CallWithPointer(thisPtr =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_notificationsettings_unmute_room(
                thisPtr,
                FfiConverterString.INSTANCE.Lower(roomId),FfiConverterBoolean.INSTANCE.Lower(isEncrypted),FfiConverterBoolean.INSTANCE.Lower(isOneToOne)
                )
        ),
        (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
        (future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
        FfiConverterTypeNotificationSettingsError.INSTANCE
    );
            
        }
        
        
    }

}
