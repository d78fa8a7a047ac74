/*
 * Defines the error type for live location calls as seven nested exception kinds, each carrying
 * only a message, and converts them to and from a big-endian buffer. Read takes a 4-byte tag from
 * 1 to 7, picks the kind in declaration order (1 Network through 7 Other) and reads one string as
 * its message. Write maps each kind back to that same tag, and AllocationSize counts the tag plus
 * the message string. The converter also implements CallStatusErrorHandler for this exception
 * type.
 */
namespace uniffi.matrix_sdk_ffi;

using System;

#pragma warning disable 8521  // Type is not available for an object creation

internal class LiveLocationException: UniffiException
    {
        /// <summary>
        /// Private, so only the nested kinds can chain to it directly and code outside the class
        /// cannot create a bare LiveLocationException.
        /// </summary>
        private LiveLocationException(string message) : base(message) {}
        public class Network: LiveLocationException
        {
            public Network(string message) : base(message) {}
        }
        public class NotFound: LiveLocationException
        {
            public NotFound(string message) : base(message) {}
        }
        public class Redacted: LiveLocationException
        {
            public Redacted(string message) : base(message) {}
        }
        public class Stripped: LiveLocationException
        {
            public Stripped(string message) : base(message) {}
        }
        public class NotLive: LiveLocationException
        {
            public NotLive(string message) : base(message) {}
        }
        public class Deserialization: LiveLocationException
        {
            public Deserialization(string message) : base(message) {}
        }
        public class Other: LiveLocationException
        {
            public Other(string message) : base(message) {}
        }
    }

    internal class FfiConverterTypeLiveLocationError: FfiConverterRustBuffer<LiveLocationException>, CallStatusErrorHandler<LiveLocationException> {
        public static FfiConverterTypeLiveLocationError INSTANCE = new FfiConverterTypeLiveLocationError();

        public override LiveLocationException Read(BigEndianStream stream) {
            // Every valid tag is followed by exactly one string that becomes the exception
            // message; tag 5, for example, yields a NotLive carrying that string.
            var value = stream.ReadInt();
            switch (value) {
                case 1: return new LiveLocationException.Network(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                case 2: return new LiveLocationException.NotFound(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                case 3: return new LiveLocationException.Redacted(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                case 4: return new LiveLocationException.Stripped(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                case 5: return new LiveLocationException.NotLive(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                case 6: return new LiveLocationException.Deserialization(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                case 7: return new LiveLocationException.Other(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                default:
                    // Tags outside 1 to 7 have no matching kind and stop reading with an
                    // InternalException.
                    throw new InternalException($"invalid error value '{value}' in FfiConverterTypeLiveLocationError.Read()");
            }
        }

        /// <summary>
        /// Size does not depend on the kind: 4 bytes of tag plus the encoded size of Message,
        /// whichever subclass the value is.
        /// </summary>
        public override int AllocationSize(LiveLocationException value) {
            return 4
                + FfiConverterString.INSTANCE.AllocationSize(value.Message)
            ;
        }

        public override void Write(LiveLocationException value, BigEndianStream stream) {
            // Type patterns are tested in order, so a class derived from one of the kinds matches
            // that kind's case and is written with its tag.
            switch (value) {
                case LiveLocationException.Network:
                    stream.WriteInt(1);break;
                case LiveLocationException.NotFound:
                    stream.WriteInt(2);break;
                case LiveLocationException.Redacted:
                    stream.WriteInt(3);break;
                case LiveLocationException.Stripped:
                    stream.WriteInt(4);break;
                case LiveLocationException.NotLive:
                    stream.WriteInt(5);break;
                case LiveLocationException.Deserialization:
                    stream.WriteInt(6);break;
                case LiveLocationException.Other:
                    stream.WriteInt(7);break;
                default:
                    // Reached by any value that is none of the seven kinds, which has no tag to
                    // write.
                    throw new InternalException($"invalid error value '{value}' in FfiConverterTypeLiveLocationError.Write()");
            }
        }
    }
#pragma warning restore 8521
