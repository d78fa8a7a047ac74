/*
 * Represents one change to a list of thread items as a nested record case, each carrying only the
 * data that change needs. The cases cover whole-list appends and resets, clearing, pushes and pops
 * at either end, and index-based insert, set and remove, plus truncation to a length. Dispose
 * matches on the concrete case and hands its fields to FFIObjectUtil.DisposeAll.
 */
using System;

namespace uniffi.matrix_sdk_ffi {

    /// <summary>
    /// Record equality compares case and fields, but the array in Append and Reset is compared by
    /// reference, so two Appends holding equal items in separate arrays are not equal.
    /// </summary>
    internal record ThreadListUpdate : IDisposable, IEquatable<ThreadListUpdate> {
        public record Append(
            ThreadListItem[] Values
        ) : ThreadListUpdate;

        public record Clear : ThreadListUpdate {}

        public record PushFront(
            ThreadListItem Value
        ) : ThreadListUpdate;

        public record PushBack(
            ThreadListItem Value
        ) : ThreadListUpdate;

        /// <summary>
        /// PopFront and PopBack carry no item, so Dispose has nothing to release for them.
        /// </summary>
        public record PopFront : ThreadListUpdate {}

        public record PopBack : ThreadListUpdate {}

        public record Insert(
            uint Index,
            ThreadListItem Value
        ) : ThreadListUpdate;

        public record Set(
            uint Index,
            ThreadListItem Value
        ) : ThreadListUpdate;

        public record Remove(
            uint Index
        ) : ThreadListUpdate;

        public record Truncate(
            uint Length
        ) : ThreadListUpdate;

        public record Reset(
            ThreadListItem[] Values
        ) : ThreadListUpdate;

        /// <summary>
        /// Clear, PopFront and PopBack return without disposing anything because they hold no
        /// fields.
        /// </summary>
        public void Dispose() {
            switch (this) {
                case Append(var _Values): {
                    FFIObjectUtil.DisposeAll(_Values);
                    return;
                }
                case Clear: {
                    return;
                }
                case PushFront(var _Value): {
                    FFIObjectUtil.DisposeAll(_Value);
                    return;
                }
                case PushBack(var _Value): {
                    FFIObjectUtil.DisposeAll(_Value);
                    return;
                }
                case PopFront: {
                    return;
                }
                case PopBack: {
                    return;
                }
                case Insert(var _Index, var _Value): {
                    FFIObjectUtil.DisposeAll(_Index, _Value);
                    return;
                }
                case Set(var _Index, var _Value): {
                    FFIObjectUtil.DisposeAll(_Index, _Value);
                    return;
                }
                case Remove(var _Index): {
                    FFIObjectUtil.DisposeAll(_Index);
                    return;
                }
                case Truncate(var _Length): {
                    FFIObjectUtil.DisposeAll(_Length);
                    return;
                }
                case Reset(var _Values): {
                    FFIObjectUtil.DisposeAll(_Values);
                    return;
                }
                // Only reached by an instance matching none of the listed cases, such as a bare
                // ThreadListUpdate, and the message includes its record text.
                default:
                    throw new InternalException("invalid enum value '" + this + "' in ThreadListUpdate.Dispose()");
            }
        }
    }
}
