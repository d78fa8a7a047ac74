/*
 * Maps the two-member enum to an int tag and back, with None written as 1 and Native as 2. Every
 * value takes the same 4 counted for the tag, so AllocationSize never looks at the value.
 */
using System;
using System.Buffers;
using System.Runtime.CompilerServices;

namespace uniffi.matrix_sdk_ffi {
    public enum SlidingSyncVersion {
        None,
        Native
    }

    internal class FfiConverterTypeSlidingSyncVersion : FfiConverterRustBuffer<SlidingSyncVersion> {
        public static FfiConverterTypeSlidingSyncVersion INSTANCE = new FfiConverterTypeSlidingSyncVersion();

        public override SlidingSyncVersion Read(BigEndianStream stream) {
            var value = stream.ReadInt();
            switch (value) {
                // Wire tags start at 1, while the C# numeric value of None is 0, so the two
                // numberings differ.
                case 1: return SlidingSyncVersion.None;
                case 2: return SlidingSyncVersion.Native;
                // Any other tag, such as 0 or 3, throws.
                default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeSlidingSyncVersion.Read()", value));
            }
        }

        public override int AllocationSize(SlidingSyncVersion value) {
            // Fixed size, even for a cast value that Write would reject.
            return 4;
        }

        public override void Write(SlidingSyncVersion value, BigEndianStream stream) {
            switch (value) {
                case SlidingSyncVersion.None:
                    stream.WriteInt(1);
                    break;
                case SlidingSyncVersion.Native:
                    stream.WriteInt(2);
                    break;
                default:
                    // Reached by a cast value outside the named members, such as
                    // (SlidingSyncVersion)5.
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeSlidingSyncVersion.Write()", value));
            }
        }
    }
}
