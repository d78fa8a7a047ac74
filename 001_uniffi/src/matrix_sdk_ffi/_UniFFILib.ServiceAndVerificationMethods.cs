namespace uniffi.matrix_sdk_ffi;

using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

internal static partial class _UniFFILib
{
    /// <summary>
    /// The native "matrix_sdk_ffi" library must export every symbol declared here under exactly
    /// these names, or the first call to that entry point fails at runtime. Each import uses the
    /// cdecl convention and reports status through the last by-ref UniffiRustCallStatus argument,
    /// which the caller must check after every call before trusting the return value. Freeing a
    /// handle releases this side's reference, so the handle must not be used afterwards or freed
    /// twice.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_free_roomlistservice(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// The room ids travel as a single serialized RustBuffer rather than as separate strings. The
    /// buffer is passed by value, so the caller has to build it in the layout the native side
    /// expects.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_method_roomlistservice_remove_room_subscriptions(ulong ptr, RustBuffer roomIds, ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// The returned ulong is a new object handle and not a value. The caller owns it and must
    /// release it with the matching free entry point for that object type, and when the status
    /// reports an error the returned number means nothing.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_roomlistservice_room(ulong ptr, RustBuffer roomId, ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// The listener argument is a handle for a callback registered from the managed side. The ulong
    /// returned is a further handle, so it needs its own lifetime management apart from the room
    /// list service.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_roomlistservice_state(ulong ptr, ulong listener, ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// Both delays are unsigned 32-bit millisecond values, and a value of zero is passed through
    /// exactly as given. Any listener and result-handle rules that apply to state apply here as
    /// well.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_roomlistservice_sync_indicator(ulong ptr, uint delayBeforeShowingInMs, uint delayBeforeHidingInMs, ulong listener, ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// A clone call returns a second handle to the same native object. A method call that consumes
    /// its receiver should be given a clone, so the caller's own handle stays valid afterwards.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_unreadnotificationscount(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_free_unreadnotificationscount(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// The boolean comes back as an sbyte rather than as a managed bool, so the caller must convert
    /// it, for example with value != 0, and must not marshal it directly.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial sbyte uniffi_matrix_sdk_ffi_fn_method_unreadnotificationscount_has_notifications(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// Counts arrive as uint. Converting one to int can overflow when the value is above
    /// int.MaxValue.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial uint uniffi_matrix_sdk_ffi_fn_method_unreadnotificationscount_highlight_count(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial uint uniffi_matrix_sdk_ffi_fn_method_unreadnotificationscount_notification_count(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_roompreview(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_free_roompreview(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// Results that are not handles come back as RustBuffers owned by the native side. The caller
    /// must read the contents and then hand the buffer back to be freed, or that memory is leaked.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_roompreview_info(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_mediasource(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_free_mediasource(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// Both constructors take their input as a serialized RustBuffer and return a new owned handle.
    /// Input the native side rejects is reported through the status record and not through the
    /// returned value.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_constructor_mediasource_from_json(RustBuffer json, ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_constructor_mediasource_from_url(RustBuffer url, ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_mediasource_to_json(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_mediasource_url(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_searchservice(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_free_searchservice(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_searchservice_pagination_state(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_searchservice_subscribe_to_pagination_state_updates(ulong ptr, ulong listener, ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_sessionverificationcontroller(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_free_sessionverificationcontroller(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// The "@" prefix is only there because "delegate" is a C# keyword, and the native parameter
    /// name is unchanged. The value is a serialized RustBuffer and not a handle.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_method_sessionverificationcontroller_set_delegate(ulong ptr, RustBuffer @delegate, ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_sessionverificationemoji(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_free_sessionverificationemoji(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_sessionverificationemoji_description(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_sessionverificationemoji_symbol(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_leavespacehandle(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_free_leavespacehandle(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_leavespacehandle_rooms(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_spaceroomlist(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial void uniffi_matrix_sdk_ffi_fn_free_spaceroomlist(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_spaceroomlist_pagination_state(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial RustBuffer uniffi_matrix_sdk_ffi_fn_method_spaceroomlist_space(ulong ptr, ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// Each subscription returns its own handle, separate from the space room list's handle. The
    /// caller must keep that handle and release it independently of the list.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_spaceroomlist_subscribe_to_pagination_state_updates(ulong ptr, ulong listener, ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_method_spaceroomlist_subscribe_to_space_updates(ulong ptr, ulong listener, ref UniffiRustCallStatus _uniffi_out_err);

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_clone_spaceservice(ulong handle, ref UniffiRustCallStatus _uniffi_out_err);
}
