namespace uniffi.ruma_events;

using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Disposes what a record or variant holds: objects, and the objects inside arrays, lists and
/// dictionaries; strings, numbers and nulls are passed over.
/// </summary>
internal static class FFIObjectUtil {
    public static void DisposeAll(params object?[] list) {
        foreach (var obj in list) {
            Dispose(obj);
        }
    }

    static void Dispose(object? obj) {
        if (obj is IDisposable disposable) {
            disposable.Dispose();
        } else if (obj is IDictionary dictionary) {
            foreach (var value in dictionary.Values) {
                Dispose(value);
            }
        } else if (obj is IEnumerable items && obj is not string) {
            foreach (var item in items) {
                Dispose(item);
            }
        }
    }
}
