/*
 * Encodes the three-member enum as an int tag and back: None is 1, Native 2 and DiscoverNative 3.
 * Tags are assigned by member in each switch rather than by numeric value, so a new member needs
 * matching cases in both Read and Write.
 */
using System;
using System.Buffers;
using System.Runtime.CompilerServices;

namespace uniffi.matrix_sdk_ffi {
    public enum SlidingSyncVersionBuilder {
        None,
        Native,
        DiscoverNative
    }

    internal class FfiConverterTypeSlidingSyncVersionBuilder : FfiConverterRustBuffer<SlidingSyncVersionBuilder> {
        public static FfiConverterTypeSlidingSyncVersionBuilder INSTANCE = new FfiConverterTypeSlidingSyncVersionBuilder();

        public override SlidingSyncVersionBuilder Read(BigEndianStream stream) {
            var value = stream.ReadInt();
            switch (value) {
                case 1: return SlidingSyncVersionBuilder.None;
                case 2: return SlidingSyncVersionBuilder.Native;
                // Tag 3 exists only here; the two-member SlidingSyncVersion converter rejects it.
                case 3: return SlidingSyncVersionBuilder.DiscoverNative;
                // Any tag outside 1 to 3 throws.
                default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeSlidingSyncVersionBuilder.Read()", value));
            }
        }

        public override int AllocationSize(SlidingSyncVersionBuilder value) {
            // One int tag per value, whichever member it is.
            return 4;
        }

        public override void Write(SlidingSyncVersionBuilder value, BigEndianStream stream) {
            switch (value) {
                case SlidingSyncVersionBuilder.None:
                    stream.WriteInt(1);
                    break;
                case SlidingSyncVersionBuilder.Native:
                    stream.WriteInt(2);
                    break;
                case SlidingSyncVersionBuilder.DiscoverNative:
                    stream.WriteInt(3);
                    break;
                default:
                    // Reached by a cast value outside the named members, such as
                    // (SlidingSyncVersionBuilder)7.
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeSlidingSyncVersionBuilder.Write()", value));
            }
        }
    }
}
