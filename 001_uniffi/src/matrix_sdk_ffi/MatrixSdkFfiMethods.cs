namespace uniffi.matrix_sdk_ffi;

using System;
using System.Threading.Tasks;

/// <summary>
/// The top-level functions of matrix_sdk_ffi.
/// </summary>
internal static class MatrixSdkFfiMethods {
    /// <summary>
    /// Creates the message content of an HTML message, with its plain-text body.
    /// </summary>
    public static RoomMessageEventContentWithoutRelation MessageEventContentFromHtml(string body, string htmlBody) {
        return FfiConverterTypeRoomMessageEventContentWithoutRelation.INSTANCE.Lift(
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_func_message_event_content_from_html(
                    FfiConverterString.INSTANCE.Lower(body), FfiConverterString.INSTANCE.Lower(htmlBody), ref _status)
            ));
    }

    /// <summary>
    /// Creates the message content of a Markdown message; the HTML body is rendered natively.
    /// </summary>
    public static RoomMessageEventContentWithoutRelation MessageEventContentFromMarkdown(string md) {
        return FfiConverterTypeRoomMessageEventContentWithoutRelation.INSTANCE.Lift(
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_func_message_event_content_from_markdown(
                    FfiConverterString.INSTANCE.Lower(md), ref _status)
            ));
    }

    /// <summary>
    /// Creates the settings of a virtual Element Call widget.
    /// </summary>
    /// <exception cref="ParseException">When the Element Call URL does not parse.</exception>
    public static WidgetSettings NewVirtualElementCallWidget(uniffi.matrix_sdk.VirtualElementCallWidgetProperties props, uniffi.matrix_sdk.VirtualElementCallWidgetConfig config) {
        return FfiConverterTypeWidgetSettings.INSTANCE.Lift(
            _UniffiHelpers.RustCallWithError(FfiConverterTypeParseError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_func_new_virtual_element_call_widget(
                    FfiConverterTypeVirtualElementCallWidgetProperties.INSTANCE.Lower(props), FfiConverterTypeVirtualElementCallWidgetConfig.INSTANCE.Lower(config), ref _status)
            ));
    }

    /// <summary>
    /// Creates the URL to load the widget with in a webview, filled in for the room and the client.
    /// </summary>
    /// <exception cref="ParseException">When the widget URL does not parse.</exception>
    public static async Task<string> GenerateWebviewUrl(WidgetSettings widgetSettings, Room room, ClientProperties props) {
        return await _UniFFIAsync.UniffiRustCallAsync<string, RustBuffer, ParseException>(
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_func_generate_webview_url(
                FfiConverterTypeWidgetSettings.INSTANCE.Lower(widgetSettings), FfiConverterTypeRoom.INSTANCE.Lower(room), FfiConverterTypeClientProperties.INSTANCE.Lower(props)),
            (ulong future, IntPtr continuation, ulong data) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_rust_buffer(future, continuation, data),
            (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(future, ref status),
            (ulong future) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_rust_buffer(future),
            (RustBuffer result) => FfiConverterString.INSTANCE.Lift(result),
            FfiConverterTypeParseError.INSTANCE
        );
    }

    /// <summary>
    /// Creates a widget driver and the handle that talks to it.
    /// </summary>
    /// <exception cref="ParseException">When the widget URL does not parse.</exception>
    public static WidgetDriverAndHandle MakeWidgetDriver(WidgetSettings settings) {
        return FfiConverterTypeWidgetDriverAndHandle.INSTANCE.Lift(
            _UniffiHelpers.RustCallWithError(FfiConverterTypeParseError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_func_make_widget_driver(
                    FfiConverterTypeWidgetSettings.INSTANCE.Lower(settings), ref _status)
            ));
    }

    /// <summary>
    /// The capabilities an Element Call widget needs, for the given own user and device.
    /// </summary>
    public static WidgetCapabilities GetElementCallRequiredPermissions(string ownUserId, string ownDeviceId) {
        return FfiConverterTypeWidgetCapabilities.INSTANCE.Lift(
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_func_get_element_call_required_permissions(
                    FfiConverterString.INSTANCE.Lower(ownUserId), FfiConverterString.INSTANCE.Lower(ownDeviceId), ref _status)
            ));
    }
}
