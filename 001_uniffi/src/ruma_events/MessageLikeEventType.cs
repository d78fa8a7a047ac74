/*
 * Defines a closed set of message-like event kinds as nested records, with one `Custom` variant
 * carrying a `PrivateString`. Display text, equality and hashing are not computed in C#. Each of
 * those calls lowers the value through `FfiConverterTypeMessageLikeEventType` and asks the native
 * `ruma_events` library for the answer. Only `Custom` owns a payload, so `Dispose` has work to do
 * for that variant alone.
 */
using System;

namespace uniffi.ruma_events{

/// <summary>
/// Each named variant is an empty nested record deriving from this one. Callers match on the
/// runtime subtype to tell the kinds apart.
/// </summary>
internal record MessageLikeEventType : IDisposable {
    public record Audio : MessageLikeEventType {}
    public record CallAnswer : MessageLikeEventType {}
    public record CallInvite : MessageLikeEventType {}
    public record CallHangup : MessageLikeEventType {}
    public record CallCandidates : MessageLikeEventType {}
    public record CallNegotiate : MessageLikeEventType {}
    public record CallReject : MessageLikeEventType {}
    public record CallSdpStreamMetadataChanged : MessageLikeEventType {}
    public record CallSelectAnswer : MessageLikeEventType {}
    public record Emote : MessageLikeEventType {}
    public record Encrypted : MessageLikeEventType {}
    public record File : MessageLikeEventType {}
    public record Image : MessageLikeEventType {}
    public record KeyVerificationReady : MessageLikeEventType {}
    public record KeyVerificationStart : MessageLikeEventType {}
    public record KeyVerificationCancel : MessageLikeEventType {}
    public record KeyVerificationAccept : MessageLikeEventType {}
    public record KeyVerificationKey : MessageLikeEventType {}
    public record KeyVerificationMac : MessageLikeEventType {}
    public record KeyVerificationDone : MessageLikeEventType {}
    public record Location : MessageLikeEventType {}
    public record Message : MessageLikeEventType {}
    public record PollStart : MessageLikeEventType {}
    public record UnstablePollStart : MessageLikeEventType {}
    public record PollResponse : MessageLikeEventType {}
    public record UnstablePollResponse : MessageLikeEventType {}
    public record PollEnd : MessageLikeEventType {}
    public record UnstablePollEnd : MessageLikeEventType {}
    public record Beacon : MessageLikeEventType {}
    public record Reaction : MessageLikeEventType {}
    public record RoomEncrypted : MessageLikeEventType {}
    public record RoomMessage : MessageLikeEventType {}
    public record RoomRedaction : MessageLikeEventType {}
    public record Sticker : MessageLikeEventType {}
    public record Video : MessageLikeEventType {}
    public record Voice : MessageLikeEventType {}
    public record CallNotify : MessageLikeEventType {}
    public record RtcNotification : MessageLikeEventType {}
    public record RtcDecline : MessageLikeEventType {}
    /// <summary>
    /// This is the only variant with data. `V1` holds the custom type text and is released in
    /// `Dispose`.
    /// </summary>
    public record Custom(PrivateString V1) : MessageLikeEventType {}

    /// <summary>
    /// The switch lists the payload-free variants together so they fall through to a no-op. Adding
    /// a variant without adding it here sends it to the `default` branch, which throws.
    /// </summary>
    public void Dispose() {
        switch (this) {
            case MessageLikeEventType.Audio:
            case MessageLikeEventType.CallAnswer:
            case MessageLikeEventType.CallInvite:
            case MessageLikeEventType.CallHangup:
            case MessageLikeEventType.CallCandidates:
            case MessageLikeEventType.CallNegotiate:
            case MessageLikeEventType.CallReject:
            case MessageLikeEventType.CallSdpStreamMetadataChanged:
            case MessageLikeEventType.CallSelectAnswer:
            case MessageLikeEventType.Emote:
            case MessageLikeEventType.Encrypted:
            case MessageLikeEventType.File:
            case MessageLikeEventType.Image:
            case MessageLikeEventType.KeyVerificationReady:
            case MessageLikeEventType.KeyVerificationStart:
            case MessageLikeEventType.KeyVerificationCancel:
            case MessageLikeEventType.KeyVerificationAccept:
            case MessageLikeEventType.KeyVerificationKey:
            case MessageLikeEventType.KeyVerificationMac:
            case MessageLikeEventType.KeyVerificationDone:
            case MessageLikeEventType.Location:
            case MessageLikeEventType.Message:
            case MessageLikeEventType.PollStart:
            case MessageLikeEventType.UnstablePollStart:
            case MessageLikeEventType.PollResponse:
            case MessageLikeEventType.UnstablePollResponse:
            case MessageLikeEventType.PollEnd:
            case MessageLikeEventType.UnstablePollEnd:
            case MessageLikeEventType.Beacon:
            case MessageLikeEventType.Reaction:
            case MessageLikeEventType.RoomEncrypted:
            case MessageLikeEventType.RoomMessage:
            case MessageLikeEventType.RoomRedaction:
            case MessageLikeEventType.Sticker:
            case MessageLikeEventType.Video:
            case MessageLikeEventType.Voice:
            case MessageLikeEventType.CallNotify:
            case MessageLikeEventType.RtcNotification:
            case MessageLikeEventType.RtcDecline:
                break;
            case MessageLikeEventType.Custom variant_value:
                // Disposing the enum value passes ownership cleanup on to the contained
                // `PrivateString`. Reusing `V1` after this call is not supported by this type.
                FFIObjectUtil.DisposeAll(variant_value.V1);
                break;
            // A plain instance of the base record, or any subtype not listed above, lands here and
            // raises `InternalException` instead of silently doing nothing.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in MessageLikeEventType.Dispose()", this));
        }
    }

    /// <summary>
    /// The value is lowered and the native display function is invoked. The returned `RustBuffer`
    /// is lifted back into a C# string, so every call crosses the FFI boundary.
    /// </summary>
    public override string ToString() {
        return FfiConverterString.INSTANCE.Lift(
            _UniffiHelpers.RustCall<RustBuffer>((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_ruma_events_fn_method_messagelikeeventtype_uniffi_trait_display(FfiConverterTypeMessageLikeEventType.INSTANCE.Lower(this), ref _status)
            )
        );
    }

    /// <summary>
    /// This replaces the record's generated member-wise comparison. Two values are equal only when
    /// the native `eq_eq` function says so, with both sides lowered. A null `other` returns false
    /// before any native call is made.
    /// </summary>
    public virtual bool Equals(MessageLikeEventType other) {
        if (other is null) {
            return false;
        }
        // The native side answers with an `sbyte`, which `FfiConverterBoolean` turns back into a
        // `bool`.
        return FfiConverterBoolean.INSTANCE.Lift(
            _UniffiHelpers.RustCall<sbyte>((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_ruma_events_fn_method_messagelikeeventtype_uniffi_trait_eq_eq(FfiConverterTypeMessageLikeEventType.INSTANCE.Lower(this), FfiConverterTypeMessageLikeEventType.INSTANCE.Lower(other), ref _status)
            )
        );
    }

    /// <summary>
    /// The hash comes from the native hash function, so it stays consistent with the native
    /// equality used by `Equals`.
    /// </summary>
    public override int GetHashCode() {
        // The native result is a 64-bit unsigned value. In the default unchecked context the cast
        // to `int` keeps only the low 32 bits; for example, 0x1_0000_0005 becomes 5.
        return (int)FfiConverterUInt64.INSTANCE.Lift(
            _UniffiHelpers.RustCall<ulong>((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_ruma_events_fn_method_messagelikeeventtype_uniffi_trait_hash(FfiConverterTypeMessageLikeEventType.INSTANCE.Lower(this), ref _status)
            )
        );
    }
}
}
