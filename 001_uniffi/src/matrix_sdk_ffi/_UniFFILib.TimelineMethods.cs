// Native entry points of matrix_sdk_ffi: object methods, clone/free and constructors
// of Timeline, timeline items and events, threads and send handles.
// Signatures follow the call sites: object handles as ulong, serialized values as RustBuffer,
// async methods return the future handle and take no call status.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace uniffi.matrix_sdk_ffi;

static partial class _UniFFILib {
    /// <summary>
    /// Declares the native exports of matrix_sdk_ffi that the C# bindings call for timeline work:
    /// comparing and hashing event types, reading reply details and thread summaries, sending,
    /// editing, redacting and paginating on a Timeline, and following uploads through join handles.
    /// LibraryImport binds each partial method to the native export with exactly the same name, and
    /// the cdecl convention must match the native side, or arguments are misread. Object types come
    /// with a clone/free pair: under UniFFI's handle rules, a handle from clone is separate from
    /// the original and is freed on its own. Synchronous calls fill the passed
    /// UniffiRustCallStatus, which the caller checks before using the returned value.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial sbyte uniffi_matrix_sdk_ffi_fn_method_ffitimelineeventtype_uniffi_trait_eq_eq(RustBuffer ptr, RustBuffer other, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Pairs with the eq export above, which returns a one-byte boolean as sbyte: 0 for false and 1
    /// for true. Both take the event type as a serialized RustBuffer rather than a handle, so
    /// values that eq reports equal should also hash to the same 64-bit result.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_ffitimelineeventtype_uniffi_trait_hash(RustBuffer ptr, ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// Returns a second handle to the same native reply details; the original and the clone each
    /// need their own free, and freeing one leaves the other usable.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_inreplytodetails(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// After free, the handle number must not be passed to any method, clone or free again, even
    /// though C# may still hold the same ulong value.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_free_inreplytodetails(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// The returned buffer belongs to the caller once the call succeeds; it has to be read into a
    /// C# value and then released, or its native memory stays allocated.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_inreplytodetails_event(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_inreplytodetails_event_id(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// Calling join does not wait for the upload. The upload's outcome is taken later from the
    /// returned future.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_sendattachmentjoinhandle_join(ulong ptr);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_sendgalleryjoinhandle(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_free_sendgalleryjoinhandle(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Cancel is synchronous, unlike join below, so its success or failure is known from the status
    /// as soon as the call returns.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_method_sendgalleryjoinhandle_cancel(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_sendgalleryjoinhandle_join(ulong ptr);

    /// <summary>
    /// The reason is handed over as a serialized value, and under UniFFI rules the native side
    /// takes ownership of argument buffers, so C# must not free or reuse it afterwards.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_sendhandle_abort(ulong ptr, RustBuffer reason);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_sendhandle_try_resend(ulong ptr);

    /// <summary>
    /// The thread list service follows the same clone/free pairing as every other object here; each
    /// clone is released by its own free.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_threadlistservice(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_free_threadlistservice(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Returns the items as one serialized buffer that the caller owns and releases after decoding.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_threadlistservice_items(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Paginate and reset below are asynchronous, while items and pagination_state are synchronous
    /// reads that report through the status.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_threadlistservice_paginate(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_threadlistservice_pagination_state(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_threadlistservice_reset(ulong ptr);
    /// <summary>
    /// The listener is a handle to a C# callback object, and the native side may invoke it later,
    /// after this call has returned. The returned ulong arrives at once, with failures reported
    /// through the status.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_threadlistservice_subscribe_to_items_updates(ulong ptr, ulong listener, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Same calling shape as the items subscription above, but registered for pagination state
    /// changes instead of item changes.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_threadlistservice_subscribe_to_pagination_state_updates(ulong ptr, ulong listener, ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_threadsummary(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_free_threadsummary(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Like the other getters on this object, the latest event comes back serialized and is owned
    /// by the caller.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_threadsummary_latest_event(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// The ulong result is returned directly and only means something if the status reports
    /// success.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_threadsummary_num_replies(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// Unlike the thread list subscriptions, adding a listener to a Timeline is asynchronous, so
    /// failures arrive through the future rather than through a status.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_add_listener(ulong ptr, ulong listener);
    /// <summary>
    /// Synchronous: the message type goes in serialized, and the built content comes back in a
    /// caller-owned buffer.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_timeline_create_message_content(ulong ptr, RustBuffer msgType, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// maxSelections crosses as an unsigned byte, so only 0 to 255 can be expressed. The answers
    /// are passed as one serialized list rather than as separate arguments.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_create_poll(ulong ptr, RustBuffer question, RustBuffer answers, byte maxSelections, RustBuffer pollKind);
    /// <summary>
    /// eventOrTransactionId is a single serialized value that can identify either an event or a
    /// transaction.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_edit(ulong ptr, RustBuffer eventOrTransactionId, RustBuffer newContent);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_edit_revisions(ulong ptr, RustBuffer eventId);
    /// <summary>
    /// pollStartEventId identifies the poll to end; text is passed alongside it as a serialized
    /// value.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_end_poll(ulong ptr, RustBuffer pollStartEventId, RustBuffer text);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_fetch_details_for_event(ulong ptr, RustBuffer eventId);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_fetch_members(ulong ptr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_get_event_timeline_item_by_event_id(ulong ptr, RustBuffer eventId);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_latest_event_id(ulong ptr);
    /// <summary>
    /// The id is passed in a serialized buffer; any parsing of it happens after the future is
    /// driven.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_load_reply_details(ulong ptr, RustBuffer eventIdStr);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_mark_as_read(ulong ptr, RustBuffer receiptType);
    /// <summary>
    /// numEvents is a ushort, so a C# int must be narrowed first. For example, 20 passes through
    /// unchanged, while anything above 65535 cannot be represented.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_paginate_backwards(ulong ptr, ushort numEvents);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_paginate_forwards(ulong ptr, ushort numEvents);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_pin_event(ulong ptr, RustBuffer eventId);
    /// <summary>
    /// As with edit, the target can be an event or a transaction, and the reason travels as its own
    /// serialized value.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_redact_event(ulong ptr, RustBuffer eventOrTransactionId, RustBuffer reason);
    /// <summary>
    /// Synchronous and void: the only result is the status, which tells whether the retry request
    /// was accepted for the serialized list of session ids.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_method_timeline_retry_decryption(ulong ptr, RustBuffer sessionIds, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// msg is an object handle for message content, not a serialized buffer, so the same content
    /// object can be sent by reference.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_send(ulong ptr, ulong msg);
    /// <summary>
    /// The media sends, from audio to voice message, are synchronous. Each returns a ulong
    /// immediately with a status instead of a future, so the work they start is followed through
    /// what that ulong refers to.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_send_audio(ulong ptr, RustBuffer @params, RustBuffer audioInfo, ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_send_file(ulong ptr, RustBuffer @params, RustBuffer fileInfo, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// itemInfos carries the serialized description of every gallery item in one buffer, next to
    /// the shared params.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_send_gallery(ulong ptr, RustBuffer @params, RustBuffer itemInfos, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Image and video sends take a thumbnail source as a separate serialized argument before their
    /// media info.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_send_image(ulong ptr, RustBuffer @params, RustBuffer thumbnailSource, RustBuffer imageInfo, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Every argument, including zoomLevel, is a serialized buffer rather than a primitive, so even
    /// a numeric zoom crosses in encoded form.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_send_location(ulong ptr, RustBuffer body, RustBuffer geoUri, RustBuffer description, RustBuffer zoomLevel, RustBuffer assetType, RustBuffer repliedToEventId);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_send_poll_response(ulong ptr, RustBuffer pollStartEventId, RustBuffer answers);
    /// <summary>
    /// Unlike mark_as_read, this names the exact event that the receipt points at.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_send_read_receipt(ulong ptr, RustBuffer receiptType, RustBuffer eventId);
    /// <summary>
    /// Combines a content handle with a serialized event id that names the message being replied
    /// to.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_send_reply(ulong ptr, ulong msg, RustBuffer eventId);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_send_video(ulong ptr, RustBuffer @params, RustBuffer thumbnailSource, RustBuffer videoInfo, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// The waveform is an extra serialized argument, which is the only difference from send_audio's
    /// parameter list.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_send_voice_message(ulong ptr, RustBuffer @params, RustBuffer audioInfo, RustBuffer waveform, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// extraContentJson travels as a serialized string next to the content handle.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_send_with_extra_content(ulong ptr, ulong msg, RustBuffer extraContentJson);
    /// <summary>
    /// Asynchronous, unlike the thread list service's synchronous subscriptions, even though it
    /// also takes a listener handle.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_subscribe_to_back_pagination_status(ulong ptr, ulong listener);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_toggle_reaction(ulong ptr, RustBuffer itemId, RustBuffer key);
    /// <summary>
    /// Same as toggle_reaction but with extra serialized JSON content added after the key.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_toggle_reaction_with_extra_content(ulong ptr, RustBuffer itemId, RustBuffer key, RustBuffer extraContentJson);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_timeline_unpin_event(ulong ptr, RustBuffer eventId);

    /// <summary>
    /// Gives a timeline event handle its own independent reference that the holder is responsible
    /// for.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_timelineevent(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// Timeline items are objects with their own clone/free pair; each handle obtained this way
    /// needs exactly one free.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_timelineitem(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_free_timelineitem(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// as_event and as_virtual both return caller-owned buffers that are decoded and then released.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_timelineitem_as_event(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_timelineitem_as_virtual(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// Returns a debug text rendering in a buffer that the caller frees after reading it.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_timelineitem_fmt_debug(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
    /// <summary>
    /// The unique id comes back serialized and is owned by the caller like any other returned
    /// buffer.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_timelineitem_unique_id(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);
}
