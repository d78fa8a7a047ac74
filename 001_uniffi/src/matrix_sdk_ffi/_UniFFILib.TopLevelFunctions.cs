/*
 * Declares the C# entry points into the native matrix_sdk_ffi library for top-level functions, tag
 * name equality and hashing, native buffer management and typed future completion. Each binding is
 * a source-generated LibraryImport using the cdecl calling convention. Each one takes a ref
 * UniffiRustCallStatus as its last argument, which the native side fills in so the caller can tell
 * success from failure once the call returns. Strings, records and other structured values cross
 * as serialized RustBuffer values, booleans as sbyte, and hashes and some results as ulong.
 * Callers lower arguments with converters before the call and lift results after it, because these
 * declarations do no conversion themselves.
 */
#nullable enable
#pragma warning disable 108, 114, 162, 168, 219, 261, 8524
#pragma warning disable 1998

using System.Runtime.InteropServices;

using static uniffi.matrix_sdk_ffi.FfiConverterString;

namespace uniffi.matrix_sdk_ffi;
using System.Buffers.Binary;
using System.CodeDom.Compiler;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static uniffi.matrix_sdk_ffi._UniffiHelpers;

static partial class _UniFFILib {
    /// <summary>
    /// Compares two serialized tag name values for equality on the native side. The sbyte result
    /// follows UniFFI's boolean encoding, 1 for true and 0 for false, and is only meaningful when
    /// the status reports success.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_tagname_uniffi_trait_eq_eq")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial sbyte uniffi_matrix_sdk_ffi_fn_method_tagname_uniffi_trait_eq_eq(

        RustBuffer ptr,RustBuffer other,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Runs the native inequality test on two serialized tag names. It uses the same sbyte encoding
    /// and status handling as the equality binding above.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_tagname_uniffi_trait_eq_ne")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial sbyte uniffi_matrix_sdk_ffi_fn_method_tagname_uniffi_trait_eq_ne(

        RustBuffer ptr,RustBuffer other,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Computes a 64-bit hash of one serialized tag name in native code. The raw ulong is returned
    /// as is, so any folding into a 32-bit .NET hash code is left to the caller.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_method_tagname_uniffi_trait_hash")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial ulong uniffi_matrix_sdk_ffi_fn_method_tagname_uniffi_trait_hash(

        RustBuffer ptr,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Takes no input besides the status and returns a RustBuffer holding a serialized value. The
    /// caller lifts that value through a converter instead of reading the buffer directly.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_func_sdk_git_sha")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial RustBuffer uniffi_matrix_sdk_ffi_fn_func_sdk_git_sha(

ref UniffiRustCallStatus _uniffi_out_err



    );
    /// <summary>
    /// Has the same shape as the previous binding: no arguments, and a RustBuffer result that must
    /// be lifted before use.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_func_gen_transaction_id")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial RustBuffer uniffi_matrix_sdk_ffi_fn_func_gen_transaction_id(

ref UniffiRustCallStatus _uniffi_out_err



    );
    /// <summary>
    /// Both inputs, bundle and backupInfo, must be lowered to RustBuffers before the call. The
    /// result is also a RustBuffer, so even a simple answer is lifted rather than read directly.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_func_json_string_contains_secrets_bundle")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial RustBuffer uniffi_matrix_sdk_ffi_fn_func_json_string_contains_secrets_bundle(

        RustBuffer bundle,RustBuffer backupInfo,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Configures the native platform layer. The config record crosses serialized, and the runtime
    /// flag crosses as an sbyte, so a C# bool has to be lowered to 1 or 0 first. Nothing is
    /// returned, so failure shows up only in the call status.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_func_init_platform")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial void uniffi_matrix_sdk_ffi_fn_func_init_platform(

        RustBuffer config,sbyte useLightweightTokioRuntime,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Takes one serialized configuration and returns nothing. As with every void binding here,
    /// errors are visible only through _uniffi_out_err, so skipping the status check silently hides
    /// them.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_func_reload_tracing_file_writer")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial void uniffi_matrix_sdk_ffi_fn_func_reload_tracing_file_writer(

        RustBuffer configuration,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Forwards one log record to native code. All five arguments, line included, are RustBuffers,
    /// so each must be lowered with its own converter. They are passed positionally in the order
    /// file, line, level, target, message, and a swap would compile without complaint.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_func_log_event")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial void uniffi_matrix_sdk_ffi_fn_func_log_event(

        RustBuffer file,RustBuffer line,RustBuffer level,RustBuffer target,RustBuffer message,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Takes one serialized room alias and returns a serialized result in a RustBuffer. Under
    /// UniFFI's error scheme, a rejected input is reported through the status rather than through
    /// the return value.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_func_matrix_to_room_alias_permalink")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial RustBuffer uniffi_matrix_sdk_ffi_fn_func_matrix_to_room_alias_permalink(

        RustBuffer roomAlias,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Returns an sbyte verdict on one serialized alias. A zero result means the format was judged
    /// invalid, which is different from a failed call; a failed call is signalled only in the
    /// status.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_func_is_room_alias_format_valid")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial sbyte uniffi_matrix_sdk_ffi_fn_func_is_room_alias_format_valid(

        RustBuffer alias,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Turns one serialized room name into a serialized result. Input and output are both
    /// RustBuffers, so the string is lowered before the call and the answer is lifted after it.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_func_room_alias_name_from_room_display_name")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial RustBuffer uniffi_matrix_sdk_ffi_fn_func_room_alias_name_from_room_display_name(

        RustBuffer roomName,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Has the same shape as the alias permalink binding but takes a serialized user ID instead of
    /// an alias.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_func_matrix_to_user_permalink")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial RustBuffer uniffi_matrix_sdk_ffi_fn_func_matrix_to_user_permalink(

        RustBuffer userId,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Maps a serialized role to a serialized suggestion. The next binding performs the reverse
    /// mapping.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_func_suggested_power_level_for_role")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial RustBuffer uniffi_matrix_sdk_ffi_fn_func_suggested_power_level_for_role(

        RustBuffer role,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Here powerLevel crosses as a RustBuffer rather than a primitive integer. It must therefore
    /// be lowered with its converter like any record, and the result is lifted the same way.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_func_suggested_role_for_power_level")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial RustBuffer uniffi_matrix_sdk_ffi_fn_func_suggested_role_for_power_level(

        RustBuffer powerLevel,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Takes one serialized message but returns a raw ulong instead of a RustBuffer. That result is
    /// not decoded with the buffer converters.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_func_content_without_relation_from_message")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial ulong uniffi_matrix_sdk_ffi_fn_func_content_without_relation_from_message(

        RustBuffer message,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Takes a plain body and an HTML body, both lowered as RustBuffers in that order, and returns
    /// a ulong like the previous binding.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_func_message_event_content_from_html")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial ulong uniffi_matrix_sdk_ffi_fn_func_message_event_content_from_html(

        RustBuffer body,RustBuffer htmlBody,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Has the same signature as the HTML binding above. Swapping the two still compiles but calls
    /// a different native entry point, so the EntryPoint string is the only thing that tells them
    /// apart.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_func_message_event_content_from_html_as_emote")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial ulong uniffi_matrix_sdk_ffi_fn_func_message_event_content_from_html_as_emote(

        RustBuffer body,RustBuffer htmlBody,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Takes a single serialized markdown input and returns a ulong result rather than a serialized
    /// buffer.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_func_message_event_content_from_markdown")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial ulong uniffi_matrix_sdk_ffi_fn_func_message_event_content_from_markdown(

        RustBuffer md,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Is the emote counterpart of the markdown binding, with an identical signature and a
    /// different native entry point.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_func_message_event_content_from_markdown_as_emote")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial ulong uniffi_matrix_sdk_ffi_fn_func_message_event_content_from_markdown_as_emote(

        RustBuffer md,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Builds a result from one serialized msgtype value and returns it as a ulong, like the other
    /// content bindings above.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_func_message_event_content_new")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial ulong uniffi_matrix_sdk_ffi_fn_func_message_event_content_new(

        RustBuffer msgtype,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Parses one serialized uri in native code. The outcome comes back as a RustBuffer that the
    /// caller lifts with the matching converter.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_func_parse_matrix_entity_from")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial RustBuffer uniffi_matrix_sdk_ffi_fn_func_parse_matrix_entity_from(

        RustBuffer uri,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Takes three serialized inputs in the fixed order caption, formattedCaption, mentions, and
    /// returns a RustBuffer. Because all three share one type, the compiler cannot catch arguments
    /// given out of order.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_func_create_caption_edit")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial RustBuffer uniffi_matrix_sdk_ffi_fn_func_create_caption_edit(

        RustBuffer caption,RustBuffer formattedCaption,RustBuffer mentions,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Takes a serialized user ID and returns the serialized result in a RustBuffer, to be lifted
    /// by the caller.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_func_server_name_from_user_id")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial RustBuffer uniffi_matrix_sdk_ffi_fn_func_server_name_from_user_id(

        RustBuffer userId,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Takes the caller's own user and device identifiers as RustBuffers and returns a RustBuffer.
    /// Both IDs have the same C# type, so passing them in the wrong order would not be caught at
    /// compile time.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_func_get_element_call_required_permissions")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial RustBuffer uniffi_matrix_sdk_ffi_fn_func_get_element_call_required_permissions(

        RustBuffer ownUserId,RustBuffer ownDeviceId,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Takes serialized settings and returns a RustBuffer. Even this result comes back as
    /// serialized data and has to be lifted before use.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_func_make_widget_driver")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial RustBuffer uniffi_matrix_sdk_ffi_fn_func_make_widget_driver(

        RustBuffer settings,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Takes props and config as two RustBuffers, and their order matters because nothing in the
    /// types separates them. The result is a RustBuffer to be lifted.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="uniffi_matrix_sdk_ffi_fn_func_new_virtual_element_call_widget")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial RustBuffer uniffi_matrix_sdk_ffi_fn_func_new_virtual_element_call_widget(

        RustBuffer props,RustBuffer config,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Asks the native allocator for a buffer of size bytes. That memory belongs to the native
    /// side, so it may only be released through ffi_matrix_sdk_ffi_rustbuffer_free or by passing it
    /// to a call that takes ownership, never with Marshal or other managed APIs.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_ffi_rustbuffer_alloc")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial RustBuffer ffi_matrix_sdk_ffi_rustbuffer_alloc(

        ulong size,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Turns a ForeignBytes view of caller memory into a RustBuffer. The returned buffer follows
    /// the same native ownership rule as one obtained from the alloc binding.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_ffi_rustbuffer_from_bytes")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial RustBuffer ffi_matrix_sdk_ffi_rustbuffer_from_bytes(

        ForeignBytes bytes,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Releases a native buffer. RustBuffer is passed by value, so the caller's own copy still
    /// holds the old pointer afterwards and must not be used or freed again.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_ffi_rustbuffer_free")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial void ffi_matrix_sdk_ffi_rustbuffer_free(

        RustBuffer buf,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Grows buf by additional bytes. Since buf is passed by value, a moved data pointer or new
    /// capacity can only come back in the returned RustBuffer, so the caller must replace its copy
    /// with the result.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_ffi_rustbuffer_reserve")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial RustBuffer ffi_matrix_sdk_ffi_rustbuffer_reserve(

        RustBuffer buf,ulong additional,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Reads the result of a finished native future, identified by handle, as an unsigned byte. All
    /// complete_* bindings share this shape and differ only in return width, so the variant must
    /// match the future's result type or the value is misread.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_ffi_rust_future_complete_u8")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial byte ffi_matrix_sdk_ffi_rust_future_complete_u8(

        ulong handle,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Is the signed 8-bit variant. Under UniFFI's encoding, an async boolean result also comes
    /// back through this width as 1 or 0.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_ffi_rust_future_complete_i8")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial sbyte ffi_matrix_sdk_ffi_rust_future_complete_i8(

        ulong handle,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Is the unsigned 16-bit variant. It uses the same handle argument and status handling as the
    /// byte version.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_ffi_rust_future_complete_u16")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial ushort ffi_matrix_sdk_ffi_rust_future_complete_u16(

        ulong handle,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Is the signed 16-bit variant. A negative value is valid data here, not an error, because
    /// errors arrive only through the status.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_ffi_rust_future_complete_i16")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial short ffi_matrix_sdk_ffi_rust_future_complete_i16(

        ulong handle,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Is the unsigned 32-bit variant of future completion.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_ffi_rust_future_complete_u32")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial uint ffi_matrix_sdk_ffi_rust_future_complete_u32(

        ulong handle,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Is the signed 32-bit variant of future completion.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_ffi_rust_future_complete_i32")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial int ffi_matrix_sdk_ffi_rust_future_complete_i32(

        ulong handle,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Is the unsigned 64-bit variant. Its ulong return has the same width as the handle it takes,
    /// but the two are unrelated values.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_ffi_rust_future_complete_u64")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial ulong ffi_matrix_sdk_ffi_rust_future_complete_u64(

        ulong handle,

        ref UniffiRustCallStatus _uniffi_out_err



        );
    /// <summary>
    /// Is the signed 64-bit variant and the widest integer form of future completion declared here.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi", EntryPoint="ffi_matrix_sdk_ffi_rust_future_complete_i64")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]

    public
    static
    unsafe
    partial long ffi_matrix_sdk_ffi_rust_future_complete_i64(

        ulong handle,

        ref UniffiRustCallStatus _uniffi_out_err



        );
}
