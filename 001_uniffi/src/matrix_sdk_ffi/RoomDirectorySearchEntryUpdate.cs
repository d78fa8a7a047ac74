/*
 * Defines record types, each describing one change to an ordered list of room descriptions,
 * carrying whatever position, count or values that change needs.
 */
using System;
using System.Runtime.CompilerServices;
namespace uniffi.matrix_sdk_ffi;

#pragma warning disable 8625

/// <summary>
/// Each nested record derives from this base, so a single value can be matched by its type to learn
/// which change it carries.
/// </summary>
record RoomDirectorySearchEntryUpdate {
    public record Append(
        RoomDescription[] Values
        ) : RoomDirectorySearchEntryUpdate
        ;
        
    public record Clear : RoomDirectorySearchEntryUpdate
        ;
        
    public record PushFront(
        RoomDescription Value
        ) : RoomDirectorySearchEntryUpdate
        ;
        
    public record PushBack(
        RoomDescription Value
        ) : RoomDirectorySearchEntryUpdate
        ;
        
    public record PopFront : RoomDirectorySearchEntryUpdate
        ;
        
    public record PopBack : RoomDirectorySearchEntryUpdate
        ;
        
    /// <summary>
    /// The index is unsigned, so it cannot be negative, but nothing here checks it against any
    /// list's length.
    /// </summary>
    public record Insert(
        uint Index, 
        RoomDescription Value
        ) : RoomDirectorySearchEntryUpdate
        ;
        
    public record Set(
        uint Index, 
        RoomDescription Value
        ) : RoomDirectorySearchEntryUpdate
        ;
        
    public record Remove(
        uint Index
        ) : RoomDirectorySearchEntryUpdate
        ;
        
    public record Truncate(
        uint Length
        ) : RoomDirectorySearchEntryUpdate
        ;
        
    public record Reset(
        RoomDescription[] Values
        ) : RoomDirectorySearchEntryUpdate
        ;
        
}
#pragma warning restore 8625
