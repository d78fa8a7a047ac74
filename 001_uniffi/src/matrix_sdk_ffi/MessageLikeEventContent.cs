/*
 * Models the content of a message-like event as a closed set of variants: each nested record is
 * one event kind, and only some kinds carry payload fields. Code tells the kinds apart by runtime
 * type, as Dispose does with a type switch. Dispose hands each payload-carrying variant's fields
 * to FFIObjectUtil.DisposeAll and does nothing for field-less variants.
 */
namespace uniffi.matrix_sdk_ffi;

/// <summary>
/// Every nested record derives directly from this base, so no variant is a subtype of another and
/// the order of the switch cases in Dispose does not change which case matches.
/// </summary>
internal record MessageLikeEventContent : System.IDisposable {
    public record CallAnswer() : MessageLikeEventContent { }
    public record CallInvite() : MessageLikeEventContent { }

    public record RtcNotification(RtcNotificationType NotificationType, ulong ExpirationTs, RtcCallIntent? CallIntent) : MessageLikeEventContent { }

    public record CallHangup() : MessageLikeEventContent { }
    public record CallCandidates() : MessageLikeEventContent { }
    public record KeyVerificationReady() : MessageLikeEventContent { }
    public record KeyVerificationStart() : MessageLikeEventContent { }
    public record KeyVerificationCancel() : MessageLikeEventContent { }
    public record KeyVerificationAccept() : MessageLikeEventContent { }
    public record KeyVerificationKey() : MessageLikeEventContent { }
    public record KeyVerificationMac() : MessageLikeEventContent { }
    public record KeyVerificationDone() : MessageLikeEventContent { }

    public record Poll(string Question) : MessageLikeEventContent { }

    public record ReactionContent(string RelatedEventId) : MessageLikeEventContent { }

    public record RoomEncrypted() : MessageLikeEventContent { }

    public record RoomMessage(MessageType MessageType, string? InReplyToEventId) : MessageLikeEventContent { }

    public record RoomRedaction(string RedactedEventId, string? Reason) : MessageLikeEventContent { }

    public record Sticker() : MessageLikeEventContent { }
    public record Beacon() : MessageLikeEventContent { }


    /// <summary>
    /// Only RtcNotification, Poll, ReactionContent, RoomMessage and RoomRedaction have fields to
    /// hand on; every other listed variant just breaks.
    /// </summary>
    public void Dispose() {
        switch(this) {
            case CallAnswer _0:
                break;
            case CallInvite _0:
                break;
            case RtcNotification _0:
                // All three fields go in one call, including the numeric ExpirationTs and the
                // nullable CallIntent.
                FFIObjectUtil.DisposeAll(_0.NotificationType, _0.ExpirationTs, _0.CallIntent);
                
                break;
            case CallHangup _0:
                break;
            case CallCandidates _0:
                break;
            case KeyVerificationReady _0:
                break;
            case KeyVerificationStart _0:
                break;
            case KeyVerificationCancel _0:
                break;
            case KeyVerificationAccept _0:
                break;
            case KeyVerificationKey _0:
                break;
            case KeyVerificationMac _0:
                break;
            case KeyVerificationDone _0:
                break;
            case Poll _0:
                FFIObjectUtil.DisposeAll(_0.Question);
                
                break;
            case ReactionContent _0:
                FFIObjectUtil.DisposeAll(_0.RelatedEventId);
                
                break;
            case RoomEncrypted _0:
                break;
            case RoomMessage _0:
                // InReplyToEventId may be null and is passed unchanged.
                FFIObjectUtil.DisposeAll(_0.MessageType, _0.InReplyToEventId);
                
                break;
            case RoomRedaction _0:
                // Reason may be null and is passed unchanged alongside RedactedEventId.
                FFIObjectUtil.DisposeAll(_0.RedactedEventId, _0.Reason);
                
                break;
            case Sticker _0:
                break;
            case Beacon _0:
                break;
            // Reached by a plain base-record instance or any type not listed above, which is
            // reported as an InternalException rather than ignored.
            default:
                throw new InternalException($"invalid enum value '{this}' in MessageLikeEventContent.Dispose()");
        }
    }
}
