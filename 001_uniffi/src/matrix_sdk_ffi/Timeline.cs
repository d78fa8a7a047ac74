/*
 * Wraps a native timeline object held behind a 64-bit handle and exposes its operations as C#
 * methods. Each method lowers its arguments through FfiConverter instances, calls an exported
 * native function with a cloned handle, and lifts the result back. Lifetime is governed by a call
 * counter that starts at 1 for the wrapper itself. Every call raises the counter while it runs,
 * Destroy removes the wrapper's own unit, and whichever of them brings it to zero frees the native
 * handle. Asynchronous methods create a native future inside CallWithPointer and hand it to
 * _UniFFIAsync.UniffiRustCallAsync, with poll, complete and free functions that match the result's
 * wire type. Synchronous methods go through _UniffiHelpers.RustCall or RustCallWithError, which
 * report status through a UniffiRustCallStatus passed by reference.
 */
namespace uniffi.matrix_sdk_ffi;

using System;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Buffers;
using System.IO;

/// <summary>
/// Implements ITimeline and IDisposable. Callers should Dispose it or call Destroy to release the
/// native handle at a known point; otherwise the finalizer releases it when the garbage collector
/// collects the wrapper.
/// </summary>
internal class Timeline : 
    ITimeline,
    IDisposable
{
    /// <summary>
    /// Native handle taken in the constructor. Method calls never receive this value directly,
    /// because CallWithPointer gives them a clone from CloneRustArcPtr. It is released by
    /// FreeRustArcPtr once the call counter reaches zero, and it is never cleared afterwards.
    /// </summary>
    protected ulong pointer;
    /// <summary>
    /// Zero until the first Destroy, then 1. The compare-exchange in Destroy uses it so the
    /// wrapper's own unit leaves _callCounter at most once, even if Destroy, Dispose and the
    /// finalizer all run.
    /// </summary>
    private int _wasDestroyed;
    /// <summary>
    /// Starts at 1 for the wrapper's own hold, and each CallWithPointer in progress adds 1.
    /// Example: two concurrent calls raise it to 3 and Destroy lowers it to 2. The calls then
    /// finish and lower it to 1 and then 0, and the second finish frees the handle. Zero means
    /// freed, and IncrementCallCounter refuses to move it up from there.
    /// </summary>
    private long _callCounter = 1;

    /// <summary>
    /// Takes over the handle without any native call; the counter already starts at 1 to stand for
    /// this wrapper's hold.
    /// </summary>
    public Timeline(ulong pointer)
    {
        this.pointer = pointer;
    }

    /// <summary>
    /// Releases the handle for wrappers that were never disposed. After an explicit Dispose it is
    /// suppressed, and the flag in Destroy would stop a second unit from being removed in any case.
    /// </summary>
    ~Timeline()
    {
        Destroy();
    }

    /// <summary>
    /// Hands pointer to the exported free function. It is called from Destroy or
    /// DecrementCallCounter at the moment the counter reaches zero. Since pointer is left
    /// unchanged, the counter is the only thing that keeps this from running twice.
    /// </summary>
    protected void FreeRustArcPtr()
    {
        _UniffiHelpers.RustCall(
            (ref UniffiRustCallStatus status) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_timeline(
                pointer, ref status
            )
        );
    }

    /// <summary>
    /// Asks the native side for another handle to the same object and returns it. CallWithPointer
    /// passes this clone rather than pointer to every method call, so each call receives its own
    /// handle value.
    /// </summary>
    protected ulong CloneRustArcPtr()
    {
        return _UniffiHelpers.RustCall(
            (ref UniffiRustCallStatus status) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_timeline(
                pointer, ref status
            )
        );
    }

    /// <summary>
    /// Removes the wrapper's own unit from the counter. With no call in flight the counter goes
    /// from 1 to 0 and the handle is freed here. If calls are running, the last of them to finish
    /// frees it in DecrementCallCounter instead.
    /// </summary>
    public void Destroy()
    {
        // Only the caller that flips the flag from 0 to 1 goes on. Later calls to Destroy, Dispose
        // or the finalizer do nothing, so repeated teardown cannot push the counter below the
        // number of calls in flight.
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0)
        {
            // Reaching zero here means no CallWithPointer was active when the wrapper's unit was
            // removed.
            if (Interlocked.Decrement(ref _callCounter) == 0)
            {
                FreeRustArcPtr();
            }
        }
    }

    /// <summary>
    /// Gives using blocks an explicit release point instead of waiting for finalization.
    /// </summary>
    public void Dispose()
    {
        Destroy();
        // Once Destroy has run, the finalizer has nothing useful left to do. Suppressing it spares
        // the object a trip through the finalization queue.
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Raises the counter without a lock. It retries until the compare-exchange finds the same
    /// value that was read, so an increment, decrement or Destroy that lands between the read and
    /// the write causes another pass rather than a lost update.
    /// </summary>
    void IncrementCallCounter()
    {
        long count;
        do
        {
            // Interlocked.Read makes the 64-bit read atomic, which matters on 32-bit platforms
            // where a plain long read can tear.
            count = Interlocked.Read(ref _callCounter);
            // Zero means the handle has already been freed. Raising the count from zero would let
            // a new call clone a freed handle, so the call is refused with
            // ObjectDisposedException.
            if (count == 0)
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            // Keeps count + 1 from wrapping around to long.MinValue.
            if (count == long.MaxValue)
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
        } while (Interlocked.CompareExchange(ref _callCounter, count + 1, count) != count);
    }

    /// <summary>
    /// Pairs with IncrementCallCounter. If Destroy ran while this call was active, this decrement
    /// is the one that reaches zero, and it frees the handle.
    /// </summary>
    void DecrementCallCounter()
    {
        if (Interlocked.Decrement(ref _callCounter) == 0)
        {
            FreeRustArcPtr();
        }
    }

    /// <summary>
    /// Brackets a native call. It raises the counter so the handle cannot be freed while the action
    /// runs, passes the action a fresh clone, and lowers the counter in finally. That way an
    /// exception from the clone or from the action still releases the hold. If the handle was
    /// already freed, it throws before doing anything.
    /// </summary>
    internal void CallWithPointer(Action<ulong> action)
    {
        IncrementCallCounter();
        // The increment stays outside try. If it throws, no hold was taken, and decrementing
        // anyway could free the handle while other calls still use it.
        try
        {
            // The clone is made after the increment, so the handle it copies cannot be freed by a
            // concurrent Destroy in between.
            action(
                CloneRustArcPtr()
            );
        }
        finally
        {
            DecrementCallCounter();
        }
    }

    /// <summary>
    /// Same bracketing as the Action overload, but it returns the function's value. That value is
    /// computed before the finally block lowers the counter.
    /// </summary>
    internal T CallWithPointer<T>(Func<ulong, T> func)
    {
        IncrementCallCounter();
        try
        {
            return func(
                CloneRustArcPtr()
            );
        }
        finally
        {
            DecrementCallCounter();
        }
    }

    /// <summary>
    /// Pattern shared by every Task method below. CallWithPointer covers only the creation of the
    /// native future, so the counter is lowered again before the await begins, and polling works on
    /// the future handle. The u64 poll, complete and free functions are used because the result
    /// arrives as a 64-bit value that FfiConverterTypeTaskHandle lifts. NullCallStatusErrorHandler
    /// is passed because this method maps no ClientError.
    /// </summary>
    public async Task<TaskHandle> AddListener(TimelineListener listener) => await _UniFFIAsync.UniffiRustCallAsync<TaskHandle, ulong, UniffiException>(
        rustFuture: CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_add_listener(
            thisPtr, 
            FfiConverterTypeTimelineListener.INSTANCE.Lower(listener)
        )),
        pollFunc: (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(future, continuation, data),
        completeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64,
        freeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64,
        liftFunc: (result) => FfiConverterTypeTaskHandle.INSTANCE.Lift(result),
        errorHandler: NullCallStatusErrorHandler.INSTANCE
    );

    /// <summary>
    /// Synchronous. RustCall takes no error converter here, unlike the attachment methods that use
    /// RustCallWithError with RoomError. The native result is lifted with the optional converter
    /// for the content type.
    /// </summary>
    public RoomMessageEventContentWithoutRelation CreateMessageContent(MessageType msgType) =>
        CallWithPointer((thisPtr) => FfiConverterOptionalTypeRoomMessageEventContentWithoutRelation.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_create_message_content(
            thisPtr,
            FfiConverterTypeMessageType.INSTANCE.Lower(msgType), ref _status)
        ))
    );

    /// <summary>
    /// The future has a void result, so there is no liftFunc and the void poll, complete and free
    /// functions are used. Failures are lifted through FfiConverterTypeClientError into
    /// ClientException. The answers array is lowered as a single sequence, and maxSelections as one
    /// byte, so values above 255 cannot be passed.
    /// </summary>
    public async Task CreatePoll(string question, string[] answers, byte maxSelections, PollKind pollKind) => await _UniFFIAsync.UniffiRustCallAsync<ClientException>(
        rustFuture: CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_create_poll(
            thisPtr, 
            FfiConverterString.INSTANCE.Lower(question),
            FfiConverterSequenceString.INSTANCE.Lower(answers),
            FfiConverterUInt8.INSTANCE.Lower(maxSelections),
            FfiConverterTypePollKind.INSTANCE.Lower(pollKind)
        )),
        pollFunc: (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        completeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void,
        freeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
        errorHandler: FfiConverterTypeClientError.INSTANCE
    );

    /// <summary>
    /// Same void-future shape as CreatePoll. EventOrTransactionId is lowered by its own converter,
    /// so either kind of id goes through the same parameter.
    /// </summary>
    public async Task Edit(EventOrTransactionId eventOrTransactionId, EditedContent newContent) => await _UniFFIAsync.UniffiRustCallAsync<ClientException>(
        rustFuture: CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_edit(
            thisPtr, 
            FfiConverterTypeEventOrTransactionId.INSTANCE.Lower(eventOrTransactionId),
            FfiConverterTypeEditedContent.INSTANCE.Lower(newContent)
        )),
        pollFunc: (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        completeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void,
        freeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
        errorHandler: FfiConverterTypeClientError.INSTANCE
    );

    /// <summary>
    /// An array result travels as a RustBuffer. That is why the rust_buffer poll, complete and free
    /// functions are used, and why a sequence converter appears in liftFunc.
    /// </summary>
    public async Task<EditRevisionRecord[]> EditRevisions(string eventId) => await _UniFFIAsync.UniffiRustCallAsync<EditRevisionRecord[], RustBuffer, ClientException>(
        rustFuture: CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_edit_revisions(
            thisPtr, 
            FfiConverterString.INSTANCE.Lower(eventId)
        )),
        pollFunc: (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        completeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer,
        freeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
        liftFunc: (result) => FfiConverterSequenceTypeEditRevisionRecord.INSTANCE.Lift(result),
        errorHandler: FfiConverterTypeClientError.INSTANCE
    );

    /// <summary>
    /// Both strings are lowered independently; otherwise it has the same void-future and
    /// ClientError shape as CreatePoll.
    /// </summary>
    public async Task EndPoll(string pollStartEventId, string text) => await _UniFFIAsync.UniffiRustCallAsync<ClientException>(
        rustFuture: CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_end_poll(
            thisPtr, 
            FfiConverterString.INSTANCE.Lower(pollStartEventId),
            FfiConverterString.INSTANCE.Lower(text)
        )),
        pollFunc: (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        completeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void,
        freeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
        errorHandler: FfiConverterTypeClientError.INSTANCE
    );

    /// <summary>
    /// Void future taking a single event id string, with failures mapped to ClientException.
    /// </summary>
    public async Task FetchDetailsForEvent(string eventId) => await _UniFFIAsync.UniffiRustCallAsync<ClientException>(
        rustFuture: CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_fetch_details_for_event(
            thisPtr, 
            FfiConverterString.INSTANCE.Lower(eventId)
        )),
        pollFunc: (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        completeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void,
        freeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
        errorHandler: FfiConverterTypeClientError.INSTANCE
    );

    /// <summary>
    /// Takes no arguments besides the handle clone. Like AddListener, it passes
    /// NullCallStatusErrorHandler, so no ClientException is mapped for it.
    /// </summary>
    public async Task FetchMembers() => await _UniFFIAsync.UniffiRustCallAsync<UniffiException>(
        rustFuture: CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_fetch_members(
            thisPtr
        )),
        pollFunc: (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        completeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void,
        freeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
        errorHandler: NullCallStatusErrorHandler.INSTANCE
    );

    /// <summary>
    /// A single record comes back in a RustBuffer and is lifted by
    /// FfiConverterTypeEventTimelineItem.
    /// </summary>
    public async Task<EventTimelineItem> GetEventTimelineItemByEventId(string eventId) => await _UniFFIAsync.UniffiRustCallAsync<EventTimelineItem, RustBuffer, ClientException>(
        rustFuture: CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_get_event_timeline_item_by_event_id(
            thisPtr, 
            FfiConverterString.INSTANCE.Lower(eventId)
        )),
        pollFunc: (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        completeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer,
        freeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
        liftFunc: (result) => FfiConverterTypeEventTimelineItem.INSTANCE.Lift(result),
        errorHandler: FfiConverterTypeClientError.INSTANCE
    );

    /// <summary>
    /// The nullable string comes back in a RustBuffer and is lifted with
    /// FfiConverterOptionalString, so the task can complete with null.
    /// </summary>
    public async Task<string?> LatestEventId() => await _UniFFIAsync.UniffiRustCallAsync<string?, RustBuffer, UniffiException>(
        rustFuture: CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_latest_event_id(
            thisPtr
        )),
        pollFunc: (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
        completeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer,
        freeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer,
        liftFunc: (result) => FfiConverterOptionalString.INSTANCE.Lift(result),
        errorHandler: NullCallStatusErrorHandler.INSTANCE
    );

    /// <summary>
    /// The result arrives as a u64 value and is lifted into InReplyToDetails, unlike the record
    /// results above that arrive in a RustBuffer.
    /// </summary>
    public async Task<InReplyToDetails> LoadReplyDetails(string eventIdStr) => await _UniFFIAsync.UniffiRustCallAsync<InReplyToDetails, ulong, ClientException>(
        rustFuture: CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_load_reply_details(
            thisPtr, 
            FfiConverterString.INSTANCE.Lower(eventIdStr)
        )),
        pollFunc: (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(future, continuation, data),
        completeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64,
        freeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64,
        liftFunc: (result) => FfiConverterTypeInReplyToDetails.INSTANCE.Lift(result),
        errorHandler: FfiConverterTypeClientError.INSTANCE
    );

    /// <summary>
    /// Void future. ReceiptType is lowered by its converter, and failures map to ClientException.
    /// </summary>
    public async Task MarkAsRead(ReceiptType receiptType) => await _UniFFIAsync.UniffiRustCallAsync<ClientException>(
        rustFuture: CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_mark_as_read(
            thisPtr, 
            FfiConverterTypeReceiptType.INSTANCE.Lower(receiptType)
        )),
        pollFunc: (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        completeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void,
        freeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
        errorHandler: FfiConverterTypeClientError.INSTANCE
    );

    /// <summary>
    /// A bool crosses the boundary as a signed byte, so the i8 poll, complete and free functions
    /// are used and FfiConverterBoolean lifts the sbyte. numEvents is a ushort lowered as UInt16,
    /// so one call can ask for at most 65535 events.
    /// </summary>
    public async Task<bool> PaginateBackwards(ushort numEvents) => await _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, ClientException>(
        rustFuture: CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_paginate_backwards(
            thisPtr, 
            FfiConverterUInt16.INSTANCE.Lower(numEvents)
        )),
        pollFunc: (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(future, continuation, data),
        completeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8,
        freeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8,
        liftFunc: (result) => FfiConverterBoolean.INSTANCE.Lift(result),
        errorHandler: FfiConverterTypeClientError.INSTANCE
    );

    /// <summary>
    /// Mirror of PaginateBackwards calling the forwards native function, with the same ushort limit
    /// and byte-encoded bool result.
    /// </summary>
    public async Task<bool> PaginateForwards(ushort numEvents) => await _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, ClientException>(
        rustFuture: CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_paginate_forwards(
            thisPtr, 
            FfiConverterUInt16.INSTANCE.Lower(numEvents)
        )),
        pollFunc: (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(future, continuation, data),
        completeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8,
        freeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8,
        liftFunc: (result) => FfiConverterBoolean.INSTANCE.Lift(result),
        errorHandler: FfiConverterTypeClientError.INSTANCE
    );

    /// <summary>
    /// Returns a bool carried as an sbyte, in the same way as the pagination methods.
    /// </summary>
    public async Task<bool> PinEvent(string eventId) => await _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, ClientException>(
        rustFuture: CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_pin_event(
            thisPtr, 
            FfiConverterString.INSTANCE.Lower(eventId)
        )),
        pollFunc: (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(future, continuation, data),
        completeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8,
        freeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8,
        liftFunc: (result) => FfiConverterBoolean.INSTANCE.Lift(result),
        errorHandler: FfiConverterTypeClientError.INSTANCE
    );

    /// <summary>
    /// reason is nullable and goes through FfiConverterOptionalString, so null is lowered as an
    /// absent value.
    /// </summary>
    public async Task RedactEvent(EventOrTransactionId eventOrTransactionId, string? reason) => await _UniFFIAsync.UniffiRustCallAsync<ClientException>(
        rustFuture: CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_redact_event(
            thisPtr, 
            FfiConverterTypeEventOrTransactionId.INSTANCE.Lower(eventOrTransactionId),
            FfiConverterOptionalString.INSTANCE.Lower(reason)
        )),
        pollFunc: (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        completeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void,
        freeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
        errorHandler: FfiConverterTypeClientError.INSTANCE
    );

    /// <summary>
    /// Synchronous and void, so it uses the Action overload of CallWithPointer. The string array is
    /// lowered as one sequence buffer.
    /// </summary>
    public void RetryDecryption(string[] sessionIds) =>
        CallWithPointer((thisPtr) => _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_retry_decryption(
            thisPtr,
            FfiConverterSequenceString.INSTANCE.Lower(sessionIds), ref _status)
        ));

    /// <summary>
    /// The result is a 64-bit value lifted into SendHandle, hence the u64 poll, complete and free
    /// functions.
    /// </summary>
    public async Task<SendHandle> Send(RoomMessageEventContentWithoutRelation msg) => await _UniFFIAsync.UniffiRustCallAsync<SendHandle, ulong, ClientException>(
        rustFuture: CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_send(
            thisPtr, 
            FfiConverterTypeRoomMessageEventContentWithoutRelation.INSTANCE.Lower(msg)
        )),
        pollFunc: (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(future, continuation, data),
        completeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64,
        freeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64,
        liftFunc: (result) => FfiConverterTypeSendHandle.INSTANCE.Lift(result),
        errorHandler: FfiConverterTypeClientError.INSTANCE
    );

    /// <summary>
    /// Synchronous attachment send. It returns a join handle directly instead of a Task, and native
    /// errors go through RustCallWithError with FfiConverterTypeRoomError rather than ClientError.
    /// Nothing is awaited, so the counter is held for the whole native call.
    /// </summary>
    public SendAttachmentJoinHandle SendAudio(UploadParameters @params, AudioInfo audioInfo) =>
        CallWithPointer((thisPtr) => FfiConverterTypeSendAttachmentJoinHandle.INSTANCE.Lift(_UniffiHelpers.RustCallWithError(FfiConverterTypeRoomError.INSTANCE, (ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_send_audio(
            thisPtr,
            FfiConverterTypeUploadParameters.INSTANCE.Lower(@params),
            FfiConverterTypeAudioInfo.INSTANCE.Lower(audioInfo), ref _status)
        ))
    );

    /// <summary>
    /// Same shape as SendAudio, lowering the info with FfiConverterTypeFileInfo.
    /// </summary>
    public SendAttachmentJoinHandle SendFile(UploadParameters @params, FileInfo fileInfo) =>
        CallWithPointer((thisPtr) => FfiConverterTypeSendAttachmentJoinHandle.INSTANCE.Lift(_UniffiHelpers.RustCallWithError(FfiConverterTypeRoomError.INSTANCE, (ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_send_file(
            thisPtr,
            FfiConverterTypeUploadParameters.INSTANCE.Lower(@params),
            FfiConverterTypeFileInfo.INSTANCE.Lower(fileInfo), ref _status)
        ))
    );

    /// <summary>
    /// thumbnailSource is nullable and lowered through the optional converter, so null is encoded
    /// as absent. imageInfo is required.
    /// </summary>
    public SendAttachmentJoinHandle SendImage(UploadParameters @params, UploadSource? thumbnailSource, ImageInfo imageInfo) =>
        CallWithPointer((thisPtr) => FfiConverterTypeSendAttachmentJoinHandle.INSTANCE.Lift(_UniffiHelpers.RustCallWithError(FfiConverterTypeRoomError.INSTANCE, (ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_send_image(
            thisPtr,
            FfiConverterTypeUploadParameters.INSTANCE.Lower(@params),
            FfiConverterOptionalTypeUploadSource.INSTANCE.Lower(thumbnailSource),
            FfiConverterTypeImageInfo.INSTANCE.Lower(imageInfo), ref _status)
        ))
    );

    /// <summary>
    /// The last four parameters are nullable and each goes through its own optional converter,
    /// including a nullable byte and a nullable enum, so a null in any of them is lowered as
    /// absent. body and geoUri are required strings.
    /// </summary>
    public async Task SendLocation(string body, string geoUri, string? description, byte? zoomLevel, AssetType? assetType, string? repliedToEventId) => await _UniFFIAsync.UniffiRustCallAsync<ClientException>(
        rustFuture: CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_send_location(
            thisPtr, 
            FfiConverterString.INSTANCE.Lower(body),
            FfiConverterString.INSTANCE.Lower(geoUri),
            FfiConverterOptionalString.INSTANCE.Lower(description),
            FfiConverterOptionalUInt8.INSTANCE.Lower(zoomLevel),
            FfiConverterOptionalTypeAssetType.INSTANCE.Lower(assetType),
            FfiConverterOptionalString.INSTANCE.Lower(repliedToEventId)
        )),
        pollFunc: (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        completeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void,
        freeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
        errorHandler: FfiConverterTypeClientError.INSTANCE
    );

    /// <summary>
    /// The selected answers are lowered as one string sequence, as in CreatePoll.
    /// </summary>
    public async Task SendPollResponse(string pollStartEventId, string[] answers) => await _UniFFIAsync.UniffiRustCallAsync<ClientException>(
        rustFuture: CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_send_poll_response(
            thisPtr, 
            FfiConverterString.INSTANCE.Lower(pollStartEventId),
            FfiConverterSequenceString.INSTANCE.Lower(answers)
        )),
        pollFunc: (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        completeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void,
        freeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
        errorHandler: FfiConverterTypeClientError.INSTANCE
    );

    /// <summary>
    /// Void future. The receipt type and the event id are lowered separately.
    /// </summary>
    public async Task SendReadReceipt(ReceiptType receiptType, string eventId) => await _UniFFIAsync.UniffiRustCallAsync<ClientException>(
        rustFuture: CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_send_read_receipt(
            thisPtr, 
            FfiConverterTypeReceiptType.INSTANCE.Lower(receiptType),
            FfiConverterString.INSTANCE.Lower(eventId)
        )),
        pollFunc: (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, continuation, data),
        completeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void,
        freeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void,
        errorHandler: FfiConverterTypeClientError.INSTANCE
    );

    /// <summary>
    /// Like Send, but it also lowers the event id string; it returns a SendHandle lifted from a
    /// u64.
    /// </summary>
    public async Task<SendHandle> SendReply(RoomMessageEventContentWithoutRelation msg, string eventId) => await _UniFFIAsync.UniffiRustCallAsync<SendHandle, ulong, ClientException>(
        rustFuture: CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_send_reply(
            thisPtr, 
            FfiConverterTypeRoomMessageEventContentWithoutRelation.INSTANCE.Lower(msg),
            FfiConverterString.INSTANCE.Lower(eventId)
        )),
        pollFunc: (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(future, continuation, data),
        completeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64,
        freeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64,
        liftFunc: (result) => FfiConverterTypeSendHandle.INSTANCE.Lift(result),
        errorHandler: FfiConverterTypeClientError.INSTANCE
    );

    /// <summary>
    /// Same as SendImage, with a VideoInfo lowered in place of the image info.
    /// </summary>
    public SendAttachmentJoinHandle SendVideo(UploadParameters @params, UploadSource? thumbnailSource, VideoInfo videoInfo) =>
        CallWithPointer((thisPtr) => FfiConverterTypeSendAttachmentJoinHandle.INSTANCE.Lift(_UniffiHelpers.RustCallWithError(FfiConverterTypeRoomError.INSTANCE, (ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_send_video(
            thisPtr,
            FfiConverterTypeUploadParameters.INSTANCE.Lower(@params),
            FfiConverterOptionalTypeUploadSource.INSTANCE.Lower(thumbnailSource),
            FfiConverterTypeVideoInfo.INSTANCE.Lower(videoInfo), ref _status)
        ))
    );

    /// <summary>
    /// The waveform float array is lowered as one sequence through FfiConverterSequenceFloat;
    /// errors map through RoomError as in the other attachment sends.
    /// </summary>
    public SendAttachmentJoinHandle SendVoiceMessage(UploadParameters @params, AudioInfo audioInfo, float[] waveform) =>
        CallWithPointer((thisPtr) => FfiConverterTypeSendAttachmentJoinHandle.INSTANCE.Lift(_UniffiHelpers.RustCallWithError(FfiConverterTypeRoomError.INSTANCE, (ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_send_voice_message(
            thisPtr,
            FfiConverterTypeUploadParameters.INSTANCE.Lower(@params),
            FfiConverterTypeAudioInfo.INSTANCE.Lower(audioInfo),
            FfiConverterSequenceFloat.INSTANCE.Lower(waveform), ref _status)
        ))
    );

    /// <summary>
    /// extraContentJson is nullable and lowered as an optional string. This method does not parse
    /// or check the JSON; it only lowers the string.
    /// </summary>
    public async Task<SendHandle> SendWithExtraContent(RoomMessageEventContentWithoutRelation msg, string? extraContentJson) => await _UniFFIAsync.UniffiRustCallAsync<SendHandle, ulong, ClientException>(
        rustFuture: CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_send_with_extra_content(
            thisPtr, 
            FfiConverterTypeRoomMessageEventContentWithoutRelation.INSTANCE.Lower(msg),
            FfiConverterOptionalString.INSTANCE.Lower(extraContentJson)
        )),
        pollFunc: (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(future, continuation, data),
        completeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64,
        freeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64,
        liftFunc: (result) => FfiConverterTypeSendHandle.INSTANCE.Lift(result),
        errorHandler: FfiConverterTypeClientError.INSTANCE
    );

    /// <summary>
    /// Returns a TaskHandle lifted from a u64, like AddListener, but maps failures through the
    /// ClientError converter instead of NullCallStatusErrorHandler.
    /// </summary>
    public async Task<TaskHandle> SubscribeToBackPaginationStatus(PaginationStatusListener listener) => await _UniFFIAsync.UniffiRustCallAsync<TaskHandle, ulong, ClientException>(
        rustFuture: CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_subscribe_to_back_pagination_status(
            thisPtr, 
            FfiConverterTypePaginationStatusListener.INSTANCE.Lower(listener)
        )),
        pollFunc: (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_u64(future, continuation, data),
        completeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_u64,
        freeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_u64,
        liftFunc: (result) => FfiConverterTypeTaskHandle.INSTANCE.Lift(result),
        errorHandler: FfiConverterTypeClientError.INSTANCE
    );

    /// <summary>
    /// The bool result is carried as an sbyte and lifted by FfiConverterBoolean. The reaction key
    /// is lowered as a plain string.
    /// </summary>
    public async Task<bool> ToggleReaction(EventOrTransactionId itemId, string key) => await _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, ClientException>(
        rustFuture: CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_toggle_reaction(
            thisPtr, 
            FfiConverterTypeEventOrTransactionId.INSTANCE.Lower(itemId),
            FfiConverterString.INSTANCE.Lower(key)
        )),
        pollFunc: (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(future, continuation, data),
        completeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8,
        freeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8,
        liftFunc: (result) => FfiConverterBoolean.INSTANCE.Lift(result),
        errorHandler: FfiConverterTypeClientError.INSTANCE
    );

    /// <summary>
    /// Same as ToggleReaction, plus an optional JSON string lowered through
    /// FfiConverterOptionalString.
    /// </summary>
    public async Task<bool> ToggleReactionWithExtraContent(EventOrTransactionId itemId, string key, string? extraContentJson) => await _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, ClientException>(
        rustFuture: CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_toggle_reaction_with_extra_content(
            thisPtr, 
            FfiConverterTypeEventOrTransactionId.INSTANCE.Lower(itemId),
            FfiConverterString.INSTANCE.Lower(key),
            FfiConverterOptionalString.INSTANCE.Lower(extraContentJson)
        )),
        pollFunc: (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(future, continuation, data),
        completeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8,
        freeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8,
        liftFunc: (result) => FfiConverterBoolean.INSTANCE.Lift(result),
        errorHandler: FfiConverterTypeClientError.INSTANCE
    );

    /// <summary>
    /// Counterpart of PinEvent: same string argument and sbyte-encoded bool result.
    /// </summary>
    public async Task<bool> UnpinEvent(string eventId) => await _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, ClientException>(
        rustFuture: CallWithPointer((thisPtr) => _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_unpin_event(
            thisPtr, 
            FfiConverterString.INSTANCE.Lower(eventId)
        )),
        pollFunc: (future, continuation, data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_i8(future, continuation, data),
        completeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_i8,
        freeFunc: _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_i8,
        liftFunc: (result) => FfiConverterBoolean.INSTANCE.Lift(result),
        errorHandler: FfiConverterTypeClientError.INSTANCE
    );

    /// <summary>
    /// Synchronous, like the attachment sends, with errors mapped through RoomError. The item infos
    /// are lowered as one sequence, and the result is lifted into SendGalleryJoinHandle.
    /// </summary>
    public SendGalleryJoinHandle SendGallery(GalleryUploadParameters @params, GalleryItemInfo[] itemInfos) =>
        CallWithPointer((thisPtr) => FfiConverterTypeSendGalleryJoinHandle.INSTANCE.Lift(_UniffiHelpers.RustCallWithError(FfiConverterTypeRoomError.INSTANCE, (ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_timeline_send_gallery(
            thisPtr,
            FfiConverterTypeGalleryUploadParameters.INSTANCE.Lower(@params),
            FfiConverterSequenceTypeGalleryItemInfo.INSTANCE.Lower(itemInfos), ref _status)
        ))
    );
}
