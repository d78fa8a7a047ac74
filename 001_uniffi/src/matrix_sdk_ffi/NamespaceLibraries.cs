using System.Collections.Concurrent;

using uniffi.matrix_sdk_ffi;

namespace uniffi.matrix_sdk_ffi;
