/*
 * MsgLikeKind is a closed set of record variants, each holding the payload of one kind of
 * message-like item: a message, sticker, poll, redaction, undecryptable message, other event type
 * or live location. Dispose switches on the runtime variant and hands that variant's fields to
 * FFIObjectUtil.DisposeAll, so every value a variant owns is released through one call.
 */
#pragma warning disable 105
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using uniffi.ruma_events;

using uniffi.matrix_sdk_common;
namespace uniffi.matrix_sdk_ffi {
 /// <summary>
 /// The base record is not abstract and has no fields of its own. All data lives in the nested
 /// variants, which is why Dispose has to inspect the concrete type.
 /// </summary>
 record MsgLikeKind: IDisposable {
        public record Message(MessageContent Content
                ) : MsgLikeKind
                {
            public MessageContent Content { get; init; } = Content;
        }
        public record Sticker(string Body, ImageInfo Info, MediaSource Source
                ) : MsgLikeKind
                {
            public string Body { get; init; } = Body;
            public ImageInfo Info { get; init; } = Info;
            public MediaSource Source { get; init; } = Source;
        }
        /// <summary>
        /// EndTime is nullable, so a poll without an end time carries null here, and that null is
        /// still passed to DisposeAll below.
        /// </summary>
        public record Poll(string Question, PollKind Kind, ulong MaxSelections, PollAnswer[] Answers, Dictionary<string, string[]> Votes, ulong? EndTime, bool HasBeenEdited
                ) : MsgLikeKind
                {
            public string Question { get; init; } = Question;
            public PollKind Kind { get; init; } = Kind;
            public ulong MaxSelections { get; init; } = MaxSelections;
            public PollAnswer[] Answers { get; init; } = Answers;
            public Dictionary<string, string[]> Votes { get; init; } = Votes;
            public ulong? EndTime { get; init; } = EndTime;
            public bool HasBeenEdited { get; init; } = HasBeenEdited;
        }
        /// <summary>
        /// Redacted carries no payload, so its Dispose case below has nothing to release.
        /// </summary>
        public record Redacted(
                ) : MsgLikeKind
                ;
        public record UnableToDecrypt(EncryptedMessage Msg
                ) : MsgLikeKind
                {
            public EncryptedMessage Msg { get; init; } = Msg;
        }
        public record Other(uniffi.ruma_events.MessageLikeEventType EventType
                ) : MsgLikeKind
                {
            public uniffi.ruma_events.MessageLikeEventType EventType { get; init; } = EventType;
        }
        public record LiveLocation(LiveLocationContent Content
                ) : MsgLikeKind
                {
            public LiveLocationContent Content { get; init; } = Content;
        }public void Dispose()
        {
                // The variants are sibling types and none derives from another, so at most one
                // case can match and the order of the cases does not matter.
                switch (this)
                {
                    case Message variant_value:
                        FFIObjectUtil.DisposeAll(variant_value.Content);
                        break;
                    case Sticker variant_value:
                        FFIObjectUtil.DisposeAll(variant_value.Body, variant_value.Info, variant_value.Source);
                        break;
                    case Poll variant_value:
                        // Every field is passed, including plain values such as MaxSelections and
                        // HasBeenEdited, not just the object-typed ones.
                        FFIObjectUtil.DisposeAll(variant_value.Question, variant_value.Kind, variant_value.MaxSelections, variant_value.Answers, variant_value.Votes, variant_value.EndTime, variant_value.HasBeenEdited);
                        break;
                    case Redacted variant_value:
                        break;
                    case UnableToDecrypt variant_value:
                        FFIObjectUtil.DisposeAll(variant_value.Msg);
                        break;
                    case Other variant_value:
                        FFIObjectUtil.DisposeAll(variant_value.EventType);
                        break;
                    case LiveLocation variant_value:
                        FFIObjectUtil.DisposeAll(variant_value.Content);
                        break;
                    // This case is reached only by an instance of the base record itself or by a
                    // subtype that is not listed above.
                    default:
                        throw new InternalException($"invalid enum value '{this}' in MsgLikeKind.Dispose()");
                }
            }
        }
}
