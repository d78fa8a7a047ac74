/*
 * Converts StateEventType values to and from a BigEndianStream. Each variant is encoded as an
 * integer tag from 1 to 28, and only Custom carries a payload, which is handled by
 * FfiConverterTypePrivateString. Read turns a tag back into a new variant object. AllocationSize
 * reports how many bytes Write will produce for a value. Write emits the tag and then any payload.
 * All three methods hard-code the same tag-to-variant table, so adding, removing or renumbering a
 * variant means editing every switch identically.
 */
using System;
using System.Runtime.CompilerServices;

namespace uniffi.ruma_events {
    internal class FfiConverterTypeStateEventType : FfiConverterRustBuffer<StateEventType>
    {
        /// <summary>
        /// Holds one shared converter that other code reaches as
        /// FfiConverterTypeStateEventType.INSTANCE, the same way this class uses
        /// FfiConverterTypePrivateString.INSTANCE. The class keeps no per-call state, so a single
        /// instance can serve every read and write.
        /// </summary>
        public static FfiConverterRustBuffer<StateEventType> INSTANCE = new FfiConverterTypeStateEventType();

        public override StateEventType Read(BigEndianStream stream)
        {
            // The tag comes first and is 4 bytes wide, which matches the 4 that AllocationSize
            // counts for every variant.
            var value = stream.ReadInt();
            switch(value) {
                // Tags start at 1, not 0, and follow declaration order. For example, a stream
                // holding the tag 17 yields RoomPowerLevels.
                case 1: return new StateEventType.PolicyRuleRoom();
                case 2: return new StateEventType.PolicyRuleServer();
                case 3: return new StateEventType.PolicyRuleUser();
                case 4: return new StateEventType.RoomAvatar();
                case 5: return new StateEventType.RoomCanonicalAlias();
                case 6: return new StateEventType.RoomCreate();
                case 7: return new StateEventType.RoomEncryption();
                case 8: return new StateEventType.RoomGuestAccess();
                case 9: return new StateEventType.RoomHistoryVisibility();
                case 10: return new StateEventType.RoomImagePack();
                case 11: return new StateEventType.RoomJoinRules();
                case 12: return new StateEventType.RoomLanguage();
                case 13: return new StateEventType.RoomMember();
                case 14: return new StateEventType.RoomName();
                case 15: return new StateEventType.RoomPinnedEvents();
                case 16: return new StateEventType.RoomPolicy();
                case 17: return new StateEventType.RoomPowerLevels();
                case 18: return new StateEventType.RoomRetention();
                case 19: return new StateEventType.RoomServerAcl();
                case 20: return new StateEventType.RoomThirdPartyInvite();
                case 21: return new StateEventType.RoomTombstone();
                case 22: return new StateEventType.RoomTopic();
                case 23: return new StateEventType.SpaceChild();
                case 24: return new StateEventType.SpaceParent();
                case 25: return new StateEventType.BeaconInfo();
                case 26: return new StateEventType.CallMember();
                case 27: return new StateEventType.MemberHints();
                // The Custom payload is read directly after its tag, so the stream must be
                // positioned exactly where Write left the string. The returned variant wraps
                // whatever the string converter produces.
                case 28: return new StateEventType.Custom(FfiConverterTypePrivateString.INSTANCE.Read(stream));
                // Any tag outside 1 to 28, including 0 or a negative number, throws
                // InternalException quoting the bad value. No further bytes are consumed.
                default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeStateEventType.Read()", value));
            }
        }

        /// <summary>
        /// Returns the exact byte count Write emits for this value. The result is 4 for every unit
        /// variant and 4 plus the string's own size for Custom.
        /// </summary>
        public override int AllocationSize(StateEventType value)
        {
            switch(value) {
                case StateEventType.PolicyRuleRoom: return 4;
                case StateEventType.PolicyRuleServer: return 4;
                case StateEventType.PolicyRuleUser: return 4;
                case StateEventType.RoomAvatar: return 4;
                case StateEventType.RoomCanonicalAlias: return 4;
                case StateEventType.RoomCreate: return 4;
                case StateEventType.RoomEncryption: return 4;
                case StateEventType.RoomGuestAccess: return 4;
                case StateEventType.RoomHistoryVisibility: return 4;
                case StateEventType.RoomImagePack: return 4;
                case StateEventType.RoomJoinRules: return 4;
                case StateEventType.RoomLanguage: return 4;
                case StateEventType.RoomMember: return 4;
                case StateEventType.RoomName: return 4;
                case StateEventType.RoomPinnedEvents: return 4;
                case StateEventType.RoomPolicy: return 4;
                case StateEventType.RoomPowerLevels: return 4;
                case StateEventType.RoomRetention: return 4;
                case StateEventType.RoomServerAcl: return 4;
                case StateEventType.RoomThirdPartyInvite: return 4;
                case StateEventType.RoomTombstone: return 4;
                case StateEventType.RoomTopic: return 4;
                case StateEventType.SpaceChild: return 4;
                case StateEventType.SpaceParent: return 4;
                case StateEventType.BeaconInfo: return 4;
                case StateEventType.CallMember: return 4;
                case StateEventType.MemberHints: return 4;
                // For example, a Custom value needs the 4-byte tag plus whatever
                // FfiConverterTypePrivateString reports for V1. If that is 9 bytes, the total is
                // 13.
                case StateEventType.Custom custom: return 4
                    + FfiConverterTypePrivateString.INSTANCE.AllocationSize(custom.V1);
                // The cases are type patterns, so a null value or a StateEventType subclass not
                // listed here falls through to this branch and throws.
                default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeStateEventType.AllocationSize()", value));
            }
        }

        /// <summary>
        /// Writes the tag that Read maps back to the same variant. For example, RoomMember writes
        /// 13, and Read's case 13 rebuilds RoomMember. A mismatch between the two tables would
        /// silently decode a different event type.
        /// </summary>
        public override void Write(StateEventType value, BigEndianStream stream)
        {
            switch(value) {
                case StateEventType.PolicyRuleRoom:
                    stream.WriteInt(1);
                    break;
                case StateEventType.PolicyRuleServer:
                    stream.WriteInt(2);
                    break;
                case StateEventType.PolicyRuleUser:
                    stream.WriteInt(3);
                    break;
                case StateEventType.RoomAvatar:
                    stream.WriteInt(4);
                    break;
                case StateEventType.RoomCanonicalAlias:
                    stream.WriteInt(5);
                    break;
                case StateEventType.RoomCreate:
                    stream.WriteInt(6);
                    break;
                case StateEventType.RoomEncryption:
                    stream.WriteInt(7);
                    break;
                case StateEventType.RoomGuestAccess:
                    stream.WriteInt(8);
                    break;
                case StateEventType.RoomHistoryVisibility:
                    stream.WriteInt(9);
                    break;
                case StateEventType.RoomImagePack:
                    stream.WriteInt(10);
                    break;
                case StateEventType.RoomJoinRules:
                    stream.WriteInt(11);
                    break;
                case StateEventType.RoomLanguage:
                    stream.WriteInt(12);
                    break;
                case StateEventType.RoomMember:
                    stream.WriteInt(13);
                    break;
                case StateEventType.RoomName:
                    stream.WriteInt(14);
                    break;
                case StateEventType.RoomPinnedEvents:
                    stream.WriteInt(15);
                    break;
                case StateEventType.RoomPolicy:
                    stream.WriteInt(16);
                    break;
                case StateEventType.RoomPowerLevels:
                    stream.WriteInt(17);
                    break;
                case StateEventType.RoomRetention:
                    stream.WriteInt(18);
                    break;
                case StateEventType.RoomServerAcl:
                    stream.WriteInt(19);
                    break;
                case StateEventType.RoomThirdPartyInvite:
                    stream.WriteInt(20);
                    break;
                case StateEventType.RoomTombstone:
                    stream.WriteInt(21);
                    break;
                case StateEventType.RoomTopic:
                    stream.WriteInt(22);
                    break;
                case StateEventType.SpaceChild:
                    stream.WriteInt(23);
                    break;
                case StateEventType.SpaceParent:
                    stream.WriteInt(24);
                    break;
                case StateEventType.BeaconInfo:
                    stream.WriteInt(25);
                    break;
                case StateEventType.CallMember:
                    stream.WriteInt(26);
                    break;
                case StateEventType.MemberHints:
                    stream.WriteInt(27);
                    break;
                case StateEventType.Custom custom:
                    // The tag must precede the payload, because Read decides from the tag alone
                    // whether a string follows.
                    stream.WriteInt(28);
                    FfiConverterTypePrivateString.INSTANCE.Write(custom.V1, stream);
                    break;
                // A null or unlisted variant throws before anything is written, so the stream is
                // left unchanged in that case.
                default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeStateEventType.Write()", value));
            }
        }
    }
}
