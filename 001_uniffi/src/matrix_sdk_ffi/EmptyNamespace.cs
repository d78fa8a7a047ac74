namespace uniffi.matrix_sdk_ffi {
}
