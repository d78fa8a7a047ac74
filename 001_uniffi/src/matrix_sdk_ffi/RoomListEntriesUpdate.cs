/*
 * Describes one change to a list of Room entries as a closed set of record variants: bulk replace,
 * clear, end pushes and pops, indexed insert, set and remove, and truncation. Dispose matches the
 * runtime variant and hands its payload fields to FFIObjectUtil.DisposeAll. Variants without
 * fields release nothing.
 */
using System;

namespace uniffi.matrix_sdk_ffi {

internal record RoomListEntriesUpdate : IDisposable {
    /// <summary>
    /// Values is passed to DisposeAll as one array, not element by element.
    /// </summary>
    public record Append(Room[] Values) : RoomListEntriesUpdate;
    public record Clear : RoomListEntriesUpdate;
    public record PushFront(Room Value) : RoomListEntriesUpdate;
    public record PushBack(Room Value) : RoomListEntriesUpdate;
    public record PopFront : RoomListEntriesUpdate;
    public record PopBack : RoomListEntriesUpdate;
    /// <summary>
    /// Index and Length fields are uint, so negative positions cannot be expressed.
    /// </summary>
    public record Insert(uint Index, Room Value) : RoomListEntriesUpdate;
    public record Set(uint Index, Room Value) : RoomListEntriesUpdate;
    public record Remove(uint Index) : RoomListEntriesUpdate;
    public record Truncate(uint Length) : RoomListEntriesUpdate;
    public record Reset(Room[] Values) : RoomListEntriesUpdate;

    /// <summary>
    /// Insert, Set, Remove and Truncate pass their uint fields to DisposeAll along with any Room.
    /// </summary>
    public void Dispose() {
        switch (this) {
            case RoomListEntriesUpdate.Append append:
                FFIObjectUtil.DisposeAll(append.Values);
                break;
            // Clear, PopFront and PopBack carry no data, so their cases only break.
            case RoomListEntriesUpdate.Clear:
                break;
            case RoomListEntriesUpdate.PushFront pushFront:
                FFIObjectUtil.DisposeAll(pushFront.Value);
                break;
            case RoomListEntriesUpdate.PushBack pushBack:
                FFIObjectUtil.DisposeAll(pushBack.Value);
                break;
            case RoomListEntriesUpdate.PopFront:
                break;
            case RoomListEntriesUpdate.PopBack:
                break;
            case RoomListEntriesUpdate.Insert insert:
                FFIObjectUtil.DisposeAll(insert.Index, insert.Value);
                break;
            case RoomListEntriesUpdate.Set set:
                FFIObjectUtil.DisposeAll(set.Index, set.Value);
                break;
            case RoomListEntriesUpdate.Remove remove:
                FFIObjectUtil.DisposeAll(remove.Index);
                break;
            case RoomListEntriesUpdate.Truncate truncate:
                FFIObjectUtil.DisposeAll(truncate.Length);
                break;
            case RoomListEntriesUpdate.Reset reset:
                FFIObjectUtil.DisposeAll(reset.Values);
                break;
            // Reached by a plain RoomListEntriesUpdate instance, since the base record is not
            // abstract; the message embeds its ToString text.
            default:
                throw new InternalException(string.Format("invalid enum value '{0}' in RoomListEntriesUpdate.Dispose()", this));
        }
    }
}

}
