using System.Collections.Concurrent;
using System.Threading;

namespace uniffi.matrix_sdk_ffi;

/// <summary>
/// A thread-safe map from handles to foreign objects, through which the native library refers to
/// the callback objects it was given. Every Insert returns a new handle, even for an object that
/// is already in the map, and each handle is removed once, by Remove. Handles are odd and start at
/// 1, so 0 never names an object.
/// </summary>
internal class UniffiHandleMap<T> where T: class {
    private readonly ConcurrentDictionary<ulong, T> _map = new ConcurrentDictionary<ulong, T>();
    // The last handle given out; Insert adds 2, so the first handle is 1.
    private long _lastHandle = -1;

    public ulong Insert(T obj) {
        var handle = (ulong)Interlocked.Add(ref _lastHandle, 2);
        _map[handle] = obj;
        return handle;
    }

    /// <summary>
    /// The object behind a handle, which stays in the map.
    /// </summary>
    public T Get(ulong handle) {
        if (_map.TryGetValue(handle, out var obj)) {
            return obj;
        }
        throw new InternalException($"UniffiHandleMap: no object for handle {handle}");
    }

    /// <summary>
    /// A new handle for the object behind an existing one; both must be removed on their own.
    /// </summary>
    public ulong Clone(ulong handle) => Insert(Get(handle));

    /// <summary>
    /// Forgets a handle. Returns false when the handle was not in the map.
    /// </summary>
    public bool Remove(ulong handle) => _map.TryRemove(handle, out _);
}
