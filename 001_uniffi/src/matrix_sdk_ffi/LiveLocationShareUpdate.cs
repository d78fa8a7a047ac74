namespace uniffi.matrix_sdk_ffi {
    using System;
    using System.Runtime.CompilerServices;
    using System.Collections.Concurrent;

    /// <summary>
    /// Each nested case derives from this record, so code can tell updates apart by type tests or
    /// pattern matching, and record equality compares the fields a case carries.
    /// </summary>
    internal record LiveLocationShareUpdate {
        public record Append(LiveLocationShare[] Values) : LiveLocationShareUpdate() {
        }
        public record Clear() : LiveLocationShareUpdate() {
        }
        public record PushFront(LiveLocationShare Value) : LiveLocationShareUpdate() {
        }
        public record PushBack(LiveLocationShare Value) : LiveLocationShareUpdate() {
        }
        public record PopFront() : LiveLocationShareUpdate() {
        }
        public record PopBack() : LiveLocationShareUpdate() {
        }
        /// <summary>
        /// Index is unsigned, so it is never negative; these records do not check it against any
        /// current length.
        /// </summary>
        public record Insert(UInt32 Index, LiveLocationShare Value) : LiveLocationShareUpdate() {
        }
        public record Set(UInt32 Index, LiveLocationShare Value) : LiveLocationShareUpdate() {
        }
        public record Remove(UInt32 Index) : LiveLocationShareUpdate() {
        }
        /// <summary>
        /// Length is stored as given, with no check against a count.
        /// </summary>
        public record Truncate(UInt32 Length) : LiveLocationShareUpdate() {
        }
        /// <summary>
        /// Values may be null or empty, since these records reject neither.
        /// </summary>
        public record Reset(LiveLocationShare[] Values) : LiveLocationShareUpdate() {
        }
    }
}
