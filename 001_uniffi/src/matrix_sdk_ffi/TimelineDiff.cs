/*
 * Represents one change to a list of timeline items as a set of nested record variants, from
 * appending or resetting a whole array to inserting, setting or removing a single item at an
 * index. Callers pattern-match on the nested type and read its positional fields. Dispose then
 * passes whatever payload the matched variant holds on to FFIObjectUtil.DisposeAll.
 */
namespace uniffi.matrix_sdk_ffi {
    using System;
    using System.Runtime.CompilerServices;
    using System.Collections.Concurrent;

#pragma warning disable 8625
    /// <summary>
    /// Each variant below is a nested record deriving from this one, and Dispose picks which fields
    /// to release by matching on that runtime type.
    /// </summary>
    internal record TimelineDiff: IDisposable, IEquatable<TimelineDiff> {
        #pragma warning restore 8625

        public record Append(TimelineItem[] Values): TimelineDiff, IEquatable<Append> {
            /// <summary>
            /// Overriding EqualityContract with the variant's own type means two diffs are equal
            /// only when they are the same variant with equal fields. An Append and a Reset holding
            /// the same array never compare equal.
            /// </summary>
            protected override Type EqualityContract => typeof(Append);
        }

        public record Clear: TimelineDiff, IEquatable<Clear> {
            protected override Type EqualityContract => typeof(Clear);
        }

        public record PushFront(TimelineItem Value): TimelineDiff, IEquatable<PushFront> {
            protected override Type EqualityContract => typeof(PushFront);
        }

        public record PushBack(TimelineItem Value): TimelineDiff, IEquatable<PushBack> {
            protected override Type EqualityContract => typeof(PushBack);
        }

        public record PopFront: TimelineDiff, IEquatable<PopFront> {
            protected override Type EqualityContract => typeof(PopFront);
        }

        public record PopBack: TimelineDiff, IEquatable<PopBack> {
            protected override Type EqualityContract => typeof(PopBack);
        }

        public record Insert(UInt32 Index, TimelineItem Value): TimelineDiff, IEquatable<Insert> {
            protected override Type EqualityContract => typeof(Insert);
        }

        public record Set(UInt32 Index, TimelineItem Value): TimelineDiff, IEquatable<Set> {
            protected override Type EqualityContract => typeof(Set);
        }

        public record Remove(UInt32 Index): TimelineDiff, IEquatable<Remove> {
            protected override Type EqualityContract => typeof(Remove);
        }

        public record Truncate(UInt32 Length): TimelineDiff, IEquatable<Truncate> {
            protected override Type EqualityContract => typeof(Truncate);
        }

        public record Reset(TimelineItem[] Values): TimelineDiff, IEquatable<Reset> {
            protected override Type EqualityContract => typeof(Reset);
        }


        /// <summary>
        /// Append and Reset pass their whole array, PushFront and PushBack their single item, and
        /// Insert and Set pass the index together with the item. Clear, PopFront and PopBack carry
        /// no payload, so they do nothing.
        /// </summary>
        public void Dispose() {
            switch(this) {
                case Append(var values):
                    FFIObjectUtil.DisposeAll(values);
                    break;
                case Clear: break;
                case PushFront(var value):
                    FFIObjectUtil.DisposeAll(value);
                    break;
                case PushBack(var value):
                    FFIObjectUtil.DisposeAll(value);
                    break;
                case PopFront: break;
                case PopBack: break;
                case Insert(var index, var value):
                    FFIObjectUtil.DisposeAll(index, value);
                    break;
                case Set(var index, var value):
                    FFIObjectUtil.DisposeAll(index, value);
                    break;
                case Remove(var index):
                    FFIObjectUtil.DisposeAll(index);
                    break;
                case Truncate(var length):
                    FFIObjectUtil.DisposeAll(length);
                    break;
                case Reset(var values):
                    FFIObjectUtil.DisposeAll(values);
                    break;
                default:
                    // Reached by a TimelineDiff that matches none of the variants above, such as a
                    // plain base instance, and reported as an internal error instead of being
                    // ignored.
                    throw new InternalException($"invalid enum value '{this}' in {nameof(TimelineDiff)}.Dispose()");
            }
        }
    }
}
