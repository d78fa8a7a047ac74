// Native entry points of top-level functions of matrix_sdk_ffi that MatrixSdkFfiMethods calls
// and no other _UniFFILib file declares.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace uniffi.matrix_sdk_ffi;

static partial class _UniFFILib {
    /// <summary>
    /// Async: returns the rust future handle (a RustBuffer future holding the URL string) and takes
    /// no call status.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = new Type[] { typeof(CallConvCdecl) })]
    public static partial ulong uniffi_matrix_sdk_ffi_fn_func_generate_webview_url(RustBuffer widgetSettings, ulong room, RustBuffer props);
}
