using System;
using System.Runtime.CompilerServices;
using System.Collections.Immutable;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.ExceptionServices;

using UniffiRustCallStatus = uniffi.matrix_sdk_ffi.UniffiRustCallStatus;
using UniffiForeignBytes = uniffi.matrix_sdk_ffi.ForeignBytes;
using UniffiRustBuffer = uniffi.matrix_sdk_ffi.RustBuffer;

namespace uniffi.matrix_sdk_ffi {
    /// <summary>
    /// Closed set of list diffs; a consumer switches on the nested record type and applies each
    /// update in arrival order to its own copy of the list, since later indices assume earlier
    /// updates are already applied. Index and Length are unsigned, so they are never negative but
    /// need a cast before use with int-based list APIs. Records compare by value, yet array members
    /// compare by reference, so two Append or Reset updates with equal contents are not equal.
    /// Clear and Reset both discard existing entries; Reset then refills in one step.
    /// </summary>
    internal record SpaceListUpdate {
        /// <summary>
        /// Append `values` and retain existing entries.
        /// </summary>
        public record Append(SpaceRoom[] Values) : SpaceListUpdate {}
        /// <summary>
        /// Remove all entries.
        /// </summary>
        public record Clear : SpaceListUpdate {}
        /// <summary>
        /// Insert `value` at front, shifting all other values to the back by one.
        /// </summary>
        public record PushFront(SpaceRoom Value) : SpaceListUpdate {}
        /// <summary>
        /// Insert `value` at back, shifting all other values to the front by one.
        /// </summary>
        public record PushBack(SpaceRoom Value) : SpaceListUpdate {}
        /// <summary>
        /// Remove front value and shift remaining values to the front by one.
        /// </summary>
        public record PopFront : SpaceListUpdate {}
        /// <summary>
        /// Remove back value and leave remaining values where they are.
        /// </summary>
        public record PopBack : SpaceListUpdate {}
        /// <summary>
        /// Insert `value` at `index`, shifting all subsequent values to the back.
        /// </summary>
        public record Insert(uint Index, SpaceRoom Value) : SpaceListUpdate {}
        /// <summary>
        /// Replace value at `index` with `value` and do not shift any other values.
        /// </summary>
        public record Set(uint Index, SpaceRoom Value) : SpaceListUpdate {}
        /// <summary>
        /// Delete value at `index` and shift all subsequent values to the front.
        /// </summary>
        public record Remove(uint Index) : SpaceListUpdate {}
        /// <summary>
        /// Shorten to only retain the first `length` values.
        /// </summary>
        public record Truncate(uint Length) : SpaceListUpdate {}
        /// <summary>
        /// Remove all entries and replace with `values`.
        /// </summary>
        public record Reset(SpaceRoom[] Values) : SpaceListUpdate {}
    }
}
