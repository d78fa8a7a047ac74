/*
 * Represents a message type as one of a closed set of variants, each a nested record deriving from
 * MessageType and carrying that kind's content. Dispose pattern-matches on the runtime variant and
 * hands its payload to FFIObjectUtil.DisposeAll, so the caller disposes the outer MessageType and
 * never the content directly.
 */
#pragma warning disable 8625
#pragma warning disable 8981

#pragma warning disable 105

using System;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent; 
using System.Runtime.ExceptionServices; 

# pragma warning restore 105

namespace uniffi.matrix_sdk_ffi {
    /// <summary>
    /// The base record holds no data of its own, so the derived record's type alone tells which
    /// variant an instance is.
    /// </summary>
    internal record MessageType : IDisposable {
        public record Emote (
            EmoteMessageContent Content
        ) : MessageType;
        public record Image (
            ImageMessageContent Content
        ) : MessageType;
        public record Audio (
            AudioMessageContent Content
        ) : MessageType;
        public record Video (
            VideoMessageContent Content
        ) : MessageType;
        public record File (
            FileMessageContent Content
        ) : MessageType;
        public record Gallery (
            GalleryMessageContent Content
        ) : MessageType;
        public record Notice (
            NoticeMessageContent Content
        ) : MessageType;
        public record Text (
            TextMessageContent Content
        ) : MessageType;
        public record Location (
            LocationContent Content
        ) : MessageType;
        /// <summary>
        /// Other is the only variant with two plain strings instead of a content object, and its
        /// Dispose case passes both strings to DisposeAll.
        /// </summary>
        public record Other (
            string Msgtype, string Body
        ) : MessageType;

            /// <summary>
            /// Each case binds the variant's positional fields by deconstruction and disposes only
            /// those fields.
            /// </summary>
            public void Dispose() {
                switch(this) {
                    case Emote(var Content):
                        FFIObjectUtil.DisposeAll(Content);
                        break;
                    case Image(var Content):
                        FFIObjectUtil.DisposeAll(Content);
                        break;
                    case Audio(var Content):
                        FFIObjectUtil.DisposeAll(Content);
                        break;
                    case Video(var Content):
                        FFIObjectUtil.DisposeAll(Content);
                        break;
                    case File(var Content):
                        FFIObjectUtil.DisposeAll(Content);
                        break;
                    case Gallery(var Content):
                        FFIObjectUtil.DisposeAll(Content);
                        break;
                    case Notice(var Content):
                        FFIObjectUtil.DisposeAll(Content);
                        break;
                    case Text(var Content):
                        FFIObjectUtil.DisposeAll(Content);
                        break;
                    case Location(var Content):
                        FFIObjectUtil.DisposeAll(Content);
                        break;
                    case Other(var Msgtype, var Body):
                        FFIObjectUtil.DisposeAll(Msgtype, Body);
                        break;
                    // Reached by a bare MessageType instance or by a nested variant that has no
                    // case above, such as a newly added record; throwing here makes a forgotten
                    // case fail loudly instead of skipping disposal.
                    default:
                        throw new InternalException($"invalid enum value '{this}' in MessageType.Dispose()");
                }
            }
    }
}
