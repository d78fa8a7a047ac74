/*
 * Declares cdecl entry points into the native matrix_sdk_ffi library and checks that the library's
 * reported contract version matches what these bindings expect. The completion functions share one
 * shape: a UInt64 handle goes in, a status struct passed by ref is written, and the result comes
 * back as float, double, RustBuffer or nothing.
 */
namespace uniffi.matrix_sdk_ffi;

using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.Win32.SafeHandles;

static partial class _UniFFILib {
    /// <summary>
    /// Read by the version check below.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = [typeof(CallConvCdecl)])]
    public static partial uint ffi_matrix_sdk_ffi_uniffi_contract_version();


    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = [typeof(CallConvCdecl)])]
    public static partial float ffi_matrix_sdk_ffi_rust_future_complete_f32(
        UInt64 handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = [typeof(CallConvCdecl)])]
    public static partial double ffi_matrix_sdk_ffi_rust_future_complete_f64(
        UInt64 handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );

    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = [typeof(CallConvCdecl)])]
    public static partial RustBuffer ffi_matrix_sdk_ffi_rust_future_complete_rust_buffer(
        UInt64 handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );

    /// <summary>
    /// Returns nothing, so the status struct is its only output.
    /// </summary>
    [LibraryImport("matrix_sdk_ffi")]
    [UnmanagedCallConv(CallConvs = [typeof(CallConvCdecl)])]
    public static partial void ffi_matrix_sdk_ffi_rust_future_complete_void(
        UInt64 handle,
        ref UniffiRustCallStatus _uniffi_out_err
    );

    static void uniffiCheckContractApiVersion()  {
        var scaffolding_contract_version = ffi_matrix_sdk_ffi_uniffi_contract_version();
        // Any other value fails, higher or lower; a library returning 29 produces a message ending
        // "library returned `29`".
        if (30 != scaffolding_contract_version) {
            throw new UniffiContractVersionException(String.Format(
                "uniffi.matrix_sdk_ffi: uniffi bindings expected version `30`, library returned `{0}`",
                scaffolding_contract_version));
        }
    }
}
