/*
 * Models a timeline event type as a record hierarchy: the base TimelineEventType has one nested
 * record per kind, and only Custom carries data, a PrivateString. Dispose switches on the runtime
 * variant and releases only Custom's payload. ToString, Equals and GetHashCode do not use the
 * members the compiler would generate for a record. Each of them lowers the value through
 * FfiConverterTypeTimelineEventType, calls a function in the native library through
 * _UniffiHelpers.RustCall, and lifts the result with a converter. As a result, text, equality and
 * hashing are all decided on the native side.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Buffers;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using UniffiGeneratedFFILib = uniffi.ruma_events._UniFFILib;


namespace uniffi.ruma_events {
/// <summary>
/// Base of the variant hierarchy. It implements IDisposable so that callers can release a Custom
/// payload. The IEquatable contract is met by the native-backed Equals further down.
/// </summary>
record TimelineEventType: IDisposable, IEquatable<TimelineEventType> {

    
    /// <summary>
    /// Each variant from here through MemberHints has no fields. For these, only the runtime type
    /// tells one kind from another when the value is lowered, and Dispose has nothing to release.
    /// </summary>
    public record Audio: TimelineEventType {
        
        
        
    }

    
    public record CallAnswer: TimelineEventType {
        
        
        
    }

    
    public record CallInvite: TimelineEventType {
        
        
        
    }

    
    public record CallHangup: TimelineEventType {
        
        
        
    }

    
    public record CallCandidates: TimelineEventType {
        
        
        
    }

    
    public record CallNegotiate: TimelineEventType {
        
        
        
    }

    
    public record CallReject: TimelineEventType {
        
        
        
    }

    
    public record CallSdpStreamMetadataChanged: TimelineEventType {
        
        
        
    }

    
    public record CallSelectAnswer: TimelineEventType {
        
        
        
    }

    
    public record Emote: TimelineEventType {
        
        
        
    }

    
    public record Encrypted: TimelineEventType {
        
        
        
    }

    
    public record File: TimelineEventType {
        
        
        
    }

    
    public record Image: TimelineEventType {
        
        
        
    }

    
    public record KeyVerificationReady: TimelineEventType {
        
        
        
    }

    
    public record KeyVerificationStart: TimelineEventType {
        
        
        
    }

    
    public record KeyVerificationCancel: TimelineEventType {
        
        
        
    }

    
    public record KeyVerificationAccept: TimelineEventType {
        
        
        
    }

    
    public record KeyVerificationKey: TimelineEventType {
        
        
        
    }

    
    public record KeyVerificationMac: TimelineEventType {
        
        
        
    }

    
    public record KeyVerificationDone: TimelineEventType {
        
        
        
    }

    
    public record Location: TimelineEventType {
        
        
        
    }

    
    public record Message: TimelineEventType {
        
        
        
    }

    
    public record PollStart: TimelineEventType {
        
        
        
    }

    
    public record UnstablePollStart: TimelineEventType {
        
        
        
    }

    
    public record PollResponse: TimelineEventType {
        
        
        
    }

    
    public record UnstablePollResponse: TimelineEventType {
        
        
        
    }

    
    public record PollEnd: TimelineEventType {
        
        
        
    }

    
    public record UnstablePollEnd: TimelineEventType {
        
        
        
    }

    
    public record Beacon: TimelineEventType {
        
        
        
    }

    
    public record Reaction: TimelineEventType {
        
        
        
    }

    
    public record RoomEncrypted: TimelineEventType {
        
        
        
    }

    
    public record RoomMessage: TimelineEventType {
        
        
        
    }

    
    public record RoomRedaction: TimelineEventType {
        
        
        
    }

    
    public record Sticker: TimelineEventType {
        
        
        
    }

    
    public record Video: TimelineEventType {
        
        
        
    }

    
    public record Voice: TimelineEventType {
        
        
        
    }

    
    public record CallNotify: TimelineEventType {
        
        
        
    }

    
    public record RtcNotification: TimelineEventType {
        
        
        
    }

    
    public record RtcDecline: TimelineEventType {
        
        
        
    }

    
    public record PolicyRuleRoom: TimelineEventType {
        
        
        
    }

    
    public record PolicyRuleServer: TimelineEventType {
        
        
        
    }

    
    public record PolicyRuleUser: TimelineEventType {
        
        
        
    }

    
    public record RoomAvatar: TimelineEventType {
        
        
        
    }

    
    public record RoomCanonicalAlias: TimelineEventType {
        
        
        
    }

    
    public record RoomCreate: TimelineEventType {
        
        
        
    }

    
    public record RoomEncryption: TimelineEventType {
        
        
        
    }

    
    public record RoomGuestAccess: TimelineEventType {
        
        
        
    }

    
    public record RoomHistoryVisibility: TimelineEventType {
        
        
        
    }

    
    public record RoomImagePack: TimelineEventType {
        
        
        
    }

    
    public record RoomJoinRules: TimelineEventType {
        
        
        
    }

    
    public record RoomLanguage: TimelineEventType {
        
        
        
    }

    
    public record RoomMember: TimelineEventType {
        
        
        
    }

    
    public record RoomName: TimelineEventType {
        
        
        
    }

    
    public record RoomPinnedEvents: TimelineEventType {
        
        
        
    }

    
    public record RoomPolicy: TimelineEventType {
        
        
        
    }

    
    public record RoomPowerLevels: TimelineEventType {
        
        
        
    }

    
    public record RoomRetention: TimelineEventType {
        
        
        
    }

    
    public record RoomServerAcl: TimelineEventType {
        
        
        
    }

    
    public record RoomThirdPartyInvite: TimelineEventType {
        
        
        
    }

    
    public record RoomTombstone: TimelineEventType {
        
        
        
    }

    
    public record RoomTopic: TimelineEventType {
        
        
        
    }

    
    public record SpaceChild: TimelineEventType {
        
        
        
    }

    
    public record SpaceParent: TimelineEventType {
        
        
        
    }

    
    public record BeaconInfo: TimelineEventType {
        
        
        
    }

    
    public record CallMember: TimelineEventType {
        
        
        
    }

    
    public record MemberHints: TimelineEventType {
        
        
        
    }

    
    /// <summary>
    /// The one variant that carries data. V1 holds the event type text as a PrivateString, and
    /// Dispose passes it to FFIObjectUtil.DisposeAll.
    /// </summary>
    public record Custom(PrivateString V1): TimelineEventType {
        /// <summary>
        /// Declaring V1 explicitly replaces the property the compiler would synthesize for the
        /// positional parameter. The initializer copies the constructor argument into it, so new
        /// Custom(s).V1 is s.
        /// </summary>
        public PrivateString V1 {get;init;} = V1;
    }
    
    

    /// <summary>
    /// This public parameterless constructor lets the base type be created directly. Such an
    /// instance matches none of the variant cases in Dispose and ends in its default branch.
    /// </summary>
    public TimelineEventType() {
    }

    /// <summary>
    /// Frees native-backed data held by the value. The fall-through cases let every field-less
    /// variant reach the same break and do nothing.
    /// </summary>
    public void Dispose() {
        switch(this) {
            case Audio:
            case CallAnswer:
            case CallInvite:
            case CallHangup:
            case CallCandidates:
            case CallNegotiate:
            case CallReject:
            case CallSdpStreamMetadataChanged:
            case CallSelectAnswer:
            case Emote:
            case Encrypted:
            case File:
            case Image:
            case KeyVerificationReady:
            case KeyVerificationStart:
            case KeyVerificationCancel:
            case KeyVerificationAccept:
            case KeyVerificationKey:
            case KeyVerificationMac:
            case KeyVerificationDone:
            case Location:
            case Message:
            case PollStart:
            case UnstablePollStart:
            case PollResponse:
            case UnstablePollResponse:
            case PollEnd:
            case UnstablePollEnd:
            case Beacon:
            case Reaction:
            case RoomEncrypted:
            case RoomMessage:
            case RoomRedaction:
            case Sticker:
            case Video:
            case Voice:
            case CallNotify:
            case RtcNotification:
            case RtcDecline:
            case PolicyRuleRoom:
            case PolicyRuleServer:
            case PolicyRuleUser:
            case RoomAvatar:
            case RoomCanonicalAlias:
            case RoomCreate:
            case RoomEncryption:
            case RoomGuestAccess:
            case RoomHistoryVisibility:
            case RoomImagePack:
            case RoomJoinRules:
            case RoomLanguage:
            case RoomMember:
            case RoomName:
            case RoomPinnedEvents:
            case RoomPolicy:
            case RoomPowerLevels:
            case RoomRetention:
            case RoomServerAcl:
            case RoomThirdPartyInvite:
            case RoomTombstone:
            case RoomTopic:
            case SpaceChild:
            case SpaceParent:
            case BeaconInfo:
            case CallMember:
            case MemberHints:
                break;
            // The positional pattern uses the record's generated Deconstruct to bind V1. Only this
            // branch has anything to free.
            case Custom(var v1):
                // DisposeAll receives the PrivateString payload. Once a Custom is disposed, its V1
                // should not be used again.
                FFIObjectUtil.DisposeAll(
                    v1
                );
                break;
            // Reached for any type not listed above, for example a bare new TimelineEventType().
            // Such a value is reported as an InternalException rather than being ignored.
            default:
                throw new InternalException(
                    $"invalid enum value '{this}' in {nameof(TimelineEventType)}.{nameof(Dispose)}()"
                );
        }
    }
    /// <summary>
    /// Replaces the record's generated ToString, so the text comes from the native display function
    /// rather than from a list of members. RustCall supplies the status argument that the native
    /// call fills in, and FfiConverterString lifts the returned buffer into a .NET string.
    /// </summary>
    public override string ToString() => FfiConverterString.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) => {
    // This value is lowered into the native form before the call, so each ToString makes one
    // native round trip. That holds even for the field-less variants.
    var _retval = _UniFFILib.uniffi_ruma_events_fn_method_timelineeventtype_uniffi_trait_display(FfiConverterTypeTimelineEventType.INSTANCE.Lower(this), ref _status);
    return _retval;
}));public virtual bool Equals(TimelineEventType? other) {
            // The null check returns before anything is lowered, so the native equality function
            // is only ever given two real values. Comparing with null is false without crossing
            // into native code.
            if (other == null) {
                return false;
            }
            // Both operands are lowered and compared by the native eq function, whose result
            // FfiConverterBoolean lifts. Two Custom values are equal exactly when the native side
            // says they are, not by a member-wise record comparison.
            return FfiConverterBoolean.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) => {
            var _retval = _UniFFILib.uniffi_ruma_events_fn_method_timelineeventtype_uniffi_trait_eq_eq(FfiConverterTypeTimelineEventType.INSTANCE.Lower(this), FfiConverterTypeTimelineEventType.INSTANCE.Lower(other), ref _status);
            return _retval;
            })
            );
            
        }public override int GetHashCode() => (int)FfiConverterUInt64.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) => {
    // The native hash function returns an unsigned 64-bit value, and the cast to int keeps only
    // its low 32 bits in the default unchecked context. For example, 0x1_0000_0005 becomes 5.
    // Because the hash comes from the same native value that Equals compares, values that are
    // equal there should also give the same hash.
    var _retval = _UniFFILib.uniffi_ruma_events_fn_method_timelineeventtype_uniffi_trait_hash(FfiConverterTypeTimelineEventType.INSTANCE.Lower(this), ref _status);
    return _retval;
}));
}
}
