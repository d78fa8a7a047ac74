/*
 * Converts a set of values to and from a tagged binary form held in a BigEndianStream. The values
 * are the OtherState union, the ParseException error family, and the PasswordStrengthRanking,
 * PasswordStrengthSuggestion, PasswordStrengthWarning and PollKind enums. Each converter starts
 * with a 32-bit integer tag numbered from 1 that picks the variant. For OtherState variants that
 * carry data, the fields follow the tag, each handled by the converter for its own type.
 * AllocationSize reports the byte count, Read switches on the tag to rebuild a value, and Write
 * emits it, so all three must use the same tag numbers. Unknown tags or values throw
 * InternalException, and each converter is shared through one static INSTANCE.
 */
using System;

namespace uniffi.matrix_sdk_ffi {
    /// <summary>
    /// Pairs each nested OtherState subclass with a fixed tag from 1 to 20. The same number appears
    /// in Read, AllocationSize and Write, so changing a number in one method but not the others
    /// makes Read decode a different variant than Write encoded. A new variant needs a case in all
    /// three.
    /// </summary>
    internal class FfiConverterTypeOtherState : FfiConverterRustBuffer<OtherState>{
        public override OtherState Read(BigEndianStream stream)
        {
            
            
                // The tag is consumed first, which leaves the stream positioned at the variant's
                // fields, if it has any.
                int value = stream.ReadInt();
                switch(value) {
                    // Variants without fields consume only the tag. For example, a stream holding
                    // the int 1 yields PolicyRuleRoom and leaves the position just past those four
                    // bytes.
                    case 1:
                        return new OtherState.PolicyRuleRoom();
                    case 2:
                        return new OtherState.PolicyRuleServer();
                    case 3:
                        return new OtherState.PolicyRuleUser();
                    case 4:
                        // The payload for tag 4 goes through the optional-string converter, so a
                        // missing Url is encoded and decoded by that converter rather than here.
                        return new OtherState.RoomAvatar(FfiConverterOptionalString.INSTANCE.Read(stream));
                    case 5:
                        return new OtherState.RoomCanonicalAlias();
                    case 6:
                        // Tag 6 carries a single boolean, read with the boolean converter and
                        // passed as the only constructor argument.
                        return new OtherState.RoomCreate(FfiConverterBoolean.INSTANCE.Read(stream));
                    case 7:
                        return new OtherState.RoomEncryption();
                    case 8:
                        return new OtherState.RoomGuestAccess();
                    case 9:
                        // Tag 9 delegates its payload to the HistoryVisibility converter, so its
                        // layout is defined there.
                        return new OtherState.RoomHistoryVisibility(FfiConverterTypeHistoryVisibility.INSTANCE.Read(stream));
                    case 10:
                        // The join rule is optional and read through the optional converter,
                        // mirroring the Write side for tag 10.
                        return new OtherState.RoomJoinRules(FfiConverterOptionalTypeJoinRule.INSTANCE.Read(stream));
                    case 11:
                        return new OtherState.RoomName(FfiConverterOptionalString.INSTANCE.Read(stream));
                    case 12:
                        return new OtherState.RoomPinnedEvents(FfiConverterTypeRoomPinnedEventsChange.INSTANCE.Read(stream));
                    case 13:
                        // The six fields are read in exactly the order Write emits them: Events,
                        // PreviousEvents, Users, PreviousUsers, Thresholds, PreviousThresholds.
                        // The Previous ones go through optional converters. Swapping two reads
                        // would hand the bytes of one field to another field's converter and
                        // misplace everything after it.
                        return new OtherState.RoomPowerLevels(FfiConverterDictionaryTypeFfiTimelineEventTypeInt64.INSTANCE.Read(stream), FfiConverterOptionalDictionaryTypeFfiTimelineEventTypeInt64.INSTANCE.Read(stream), FfiConverterDictionaryStringInt64.INSTANCE.Read(stream), FfiConverterOptionalDictionaryStringInt64.INSTANCE.Read(stream), FfiConverterTypePowerLevelChanges.INSTANCE.Read(stream), FfiConverterOptionalTypePowerLevelChanges.INSTANCE.Read(stream));
                    case 14:
                        return new OtherState.RoomServerAcl();
                    case 15:
                        return new OtherState.RoomThirdPartyInvite(FfiConverterOptionalString.INSTANCE.Read(stream));
                    case 16:
                        return new OtherState.RoomTombstone();
                    case 17:
                        return new OtherState.RoomTopic(FfiConverterOptionalString.INSTANCE.Read(stream));
                    case 18:
                        return new OtherState.SpaceChild();
                    case 19:
                        return new OtherState.SpaceParent();
                    case 20:
                        // Custom is the one variant here whose string is not optional; its
                        // EventType is read with the plain string converter.
                        return new OtherState.Custom(FfiConverterString.INSTANCE.Read(stream));
                    default:
                        // Any tag outside 1 to 20, including 0 or a negative value, stops decoding
                        // with InternalException, and the message carries the tag.
                        throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeOtherState.Read()", value));
                }
            
        }

        
        /// <summary>
        /// Returns 4 bytes for the tag plus the size each field converter reports, and this must
        /// equal what Write emits for the same value. For example, PolicyRuleServer gives 4, and
        /// RoomTopic gives 4 plus whatever the optional-string converter reports for Topic.
        /// </summary>
        public override int AllocationSize(OtherState value)
        {
            
                // The switch matches on runtime type, so a null value fits no type pattern and
                // falls through to the default case.
                switch(value) {
                    case OtherState.PolicyRuleRoom variant_value:
                        return 4;
                    case OtherState.PolicyRuleServer variant_value:
                        return 4;
                    case OtherState.PolicyRuleUser variant_value:
                        return 4;
                    case OtherState.RoomAvatar variant_value:
                        // The size adds the optional-string size of Url, the same field Write
                        // emits after tag 4.
                        return 4
                            + FfiConverterOptionalString.INSTANCE.AllocationSize(variant_value.Url);
                    case OtherState.RoomCanonicalAlias variant_value:
                        return 4;
                    case OtherState.RoomCreate variant_value:
                        return 4
                            + FfiConverterBoolean.INSTANCE.AllocationSize(variant_value.Federate);
                    case OtherState.RoomEncryption variant_value:
                        return 4;
                    case OtherState.RoomGuestAccess variant_value:
                        return 4;
                    case OtherState.RoomHistoryVisibility variant_value:
                        return 4
                            + FfiConverterTypeHistoryVisibility.INSTANCE.AllocationSize(variant_value.HistoryVisibility);
                    case OtherState.RoomJoinRules variant_value:
                        return 4
                            + FfiConverterOptionalTypeJoinRule.INSTANCE.AllocationSize(variant_value.JoinRule);
                    case OtherState.RoomName variant_value:
                        return 4
                            + FfiConverterOptionalString.INSTANCE.AllocationSize(variant_value.Name);
                    case OtherState.RoomPinnedEvents variant_value:
                        return 4
                            + FfiConverterTypeRoomPinnedEventsChange.INSTANCE.AllocationSize(variant_value.Change);
                    case OtherState.RoomPowerLevels variant_value:
                        // The six field sizes are summed in the same order Write emits the fields,
                        // so the total covers the tag and every dictionary and threshold value.
                        return 4
                            + FfiConverterDictionaryTypeFfiTimelineEventTypeInt64.INSTANCE.AllocationSize(variant_value.Events)
                            + FfiConverterOptionalDictionaryTypeFfiTimelineEventTypeInt64.INSTANCE.AllocationSize(variant_value.PreviousEvents)
                            + FfiConverterDictionaryStringInt64.INSTANCE.AllocationSize(variant_value.Users)
                            + FfiConverterOptionalDictionaryStringInt64.INSTANCE.AllocationSize(variant_value.PreviousUsers)
                            + FfiConverterTypePowerLevelChanges.INSTANCE.AllocationSize(variant_value.Thresholds)
                            + FfiConverterOptionalTypePowerLevelChanges.INSTANCE.AllocationSize(variant_value.PreviousThresholds);
                    case OtherState.RoomServerAcl variant_value:
                        return 4;
                    case OtherState.RoomThirdPartyInvite variant_value:
                        return 4
                            + FfiConverterOptionalString.INSTANCE.AllocationSize(variant_value.DisplayName);
                    case OtherState.RoomTombstone variant_value:
                        return 4;
                    case OtherState.RoomTopic variant_value:
                        return 4
                            + FfiConverterOptionalString.INSTANCE.AllocationSize(variant_value.Topic);
                    case OtherState.SpaceChild variant_value:
                        return 4;
                    case OtherState.SpaceParent variant_value:
                        return 4;
                    case OtherState.Custom variant_value:
                        // For Custom, the plain string size of EventType is counted, matching the
                        // non-optional write for tag 20.
                        return 4
                            + FfiConverterString.INSTANCE.AllocationSize(variant_value.EventType);
                    default:
                        // This case is reached for null or for an OtherState subtype not listed
                        // above, so sizing fails before anything is written.
                        throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeOtherState.AllocationSize()", value));
                }
            
        }

        /// <summary>
        /// Writes the tag for the runtime subtype, then each of its fields in the order Read
        /// expects. Subtypes without fields write only the tag.
        /// </summary>
        public override void Write(OtherState value, BigEndianStream stream)
        {
            
                switch(value) {
                    case OtherState.PolicyRuleRoom variant_value:
                        // Only the tag is written for this variant, which is why AllocationSize
                        // returns exactly 4 for it.
                        stream.WriteInt(1);
                        break;
                    case OtherState.PolicyRuleServer variant_value:
                        stream.WriteInt(2);
                        break;
                    case OtherState.PolicyRuleUser variant_value:
                        stream.WriteInt(3);
                        break;
                    case OtherState.RoomAvatar variant_value:
                        stream.WriteInt(4);
                        // The Url is written right after tag 4, through the same optional
                        // converter Read uses.
                        FfiConverterOptionalString.INSTANCE.Write(variant_value.Url, stream);
                        break;
                    case OtherState.RoomCanonicalAlias variant_value:
                        stream.WriteInt(5);
                        break;
                    case OtherState.RoomCreate variant_value:
                        stream.WriteInt(6);
                        // Federate follows tag 6 and is read back as the only RoomCreate argument.
                        FfiConverterBoolean.INSTANCE.Write(variant_value.Federate, stream);
                        break;
                    case OtherState.RoomEncryption variant_value:
                        stream.WriteInt(7);
                        break;
                    case OtherState.RoomGuestAccess variant_value:
                        stream.WriteInt(8);
                        break;
                    case OtherState.RoomHistoryVisibility variant_value:
                        stream.WriteInt(9);
                        FfiConverterTypeHistoryVisibility.INSTANCE.Write(variant_value.HistoryVisibility, stream);
                        break;
                    case OtherState.RoomJoinRules variant_value:
                        stream.WriteInt(10);
                        FfiConverterOptionalTypeJoinRule.INSTANCE.Write(variant_value.JoinRule, stream);
                        break;
                    case OtherState.RoomName variant_value:
                        stream.WriteInt(11);
                        FfiConverterOptionalString.INSTANCE.Write(variant_value.Name, stream);
                        break;
                    case OtherState.RoomPinnedEvents variant_value:
                        stream.WriteInt(12);
                        FfiConverterTypeRoomPinnedEventsChange.INSTANCE.Write(variant_value.Change, stream);
                        break;
                    case OtherState.RoomPowerLevels variant_value:
                        // Tag 13 is followed by six fields, in the same sequence that Read
                        // consumes and AllocationSize sums.
                        stream.WriteInt(13);
                        FfiConverterDictionaryTypeFfiTimelineEventTypeInt64.INSTANCE.Write(variant_value.Events, stream);
                        FfiConverterOptionalDictionaryTypeFfiTimelineEventTypeInt64.INSTANCE.Write(variant_value.PreviousEvents, stream);
                        FfiConverterDictionaryStringInt64.INSTANCE.Write(variant_value.Users, stream);
                        FfiConverterOptionalDictionaryStringInt64.INSTANCE.Write(variant_value.PreviousUsers, stream);
                        FfiConverterTypePowerLevelChanges.INSTANCE.Write(variant_value.Thresholds, stream);
                        FfiConverterOptionalTypePowerLevelChanges.INSTANCE.Write(variant_value.PreviousThresholds, stream);
                        break;
                    case OtherState.RoomServerAcl variant_value:
                        stream.WriteInt(14);
                        break;
                    case OtherState.RoomThirdPartyInvite variant_value:
                        stream.WriteInt(15);
                        FfiConverterOptionalString.INSTANCE.Write(variant_value.DisplayName, stream);
                        break;
                    case OtherState.RoomTombstone variant_value:
                        stream.WriteInt(16);
                        break;
                    case OtherState.RoomTopic variant_value:
                        stream.WriteInt(17);
                        FfiConverterOptionalString.INSTANCE.Write(variant_value.Topic, stream);
                        break;
                    case OtherState.SpaceChild variant_value:
                        stream.WriteInt(18);
                        break;
                    case OtherState.SpaceParent variant_value:
                        stream.WriteInt(19);
                        break;
                    case OtherState.Custom variant_value:
                        stream.WriteInt(20);
                        // EventType follows tag 20 as a plain string, since Custom has no optional
                        // form here.
                        FfiConverterString.INSTANCE.Write(variant_value.EventType, stream);
                        break;
                    default:
                        // This case is hit for null or an unlisted subtype, so nothing past this
                        // point is written for that value.
                        throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeOtherState.Write()", value));
                }
            
        }



        /// <summary>
        /// The instance is typed as the base converter, so callers reach OtherState only through
        /// the members that base class exposes.
        /// </summary>
        public static FfiConverterRustBuffer<OtherState> INSTANCE = new FfiConverterTypeOtherState();
    }

    #region Tagged Union helper
    /// <summary>Invalid URLs.
    /// </summary>
    internal class ParseException : UniffiException {
        /// <summary>
        /// The constructor is private, but nested types can still call it because they see private
        /// members of the enclosing class. This limits the variants to the ones declared inside.
        /// The message goes to UniffiException and is later read back through Message.
        /// </summary>
        private ParseException(string message)
        : base(message) {
        }
        


        #pragma warning disable CS8618 // Prevent compiler warnings regarding uninitialised fields in classes
        
        /// <summary>Empty host
                /// </summary>
        
        public class EmptyHost : ParseException {
            /// <summary>
            /// The message string is the only data a variant holds; it is passed up unchanged and
            /// read by the converter's size calculation.
            /// </summary>
            public EmptyHost(string message): base(message) {
            }

            
        }
        /// <summary>URL contains forbidden characters
                /// </summary>
        
        public class IdnaException : ParseException {
            public IdnaException(string message): base(message) {
            }

            
        }
        /// <summary>URL has an invalid port number
                /// </summary>
        
        public class InvalidPort : ParseException {
            /// <summary>
            /// Like the other variants, this one is distinguished only by its type, which the
            /// converter maps to tag 3.
            /// </summary>
            public InvalidPort(string message): base(message) {
            }

            
        }
        /// <summary>Invalid Ipv4 address
                /// </summary>
        
        public class InvalidIpv4Address : ParseException {
            public InvalidIpv4Address(string message): base(message) {
            }

            
        }
        /// <summary>Invalid Ipv6 address
                /// </summary>
        
        public class InvalidIpv6Address : ParseException {
            public InvalidIpv6Address(string message): base(message) {
            }

            
        }
        /// <summary>Invalid domain character
                /// </summary>
        
        public class InvalidDomainCharacter : ParseException {
            public InvalidDomainCharacter(string message): base(message) {
            }

            
        }
        /// <summary>A relative URL without a base
                /// </summary>
        
        public class RelativeUrlWithoutBase : ParseException {
            public RelativeUrlWithoutBase(string message): base(message) {
            }

            
        }
        /// <summary>A relative URL with a cannot-be-a-base base
                /// </summary>
        
        public class RelativeUrlWithCannotBeABaseBase : ParseException {
            public RelativeUrlWithCannotBeABaseBase(string message): base(message) {
            }

            
        }
        /// <summary>Unable to set host on URL due to URL scheme
                /// </summary>
        
        public class SetHostOnCannotBeABaseUrl : ParseException {
            public SetHostOnCannotBeABaseUrl(string message): base(message) {
            }

            
        }
        /// <summary>Overflow error
                /// </summary>
        
        public class Overflow : ParseException {
            public Overflow(string message): base(message) {
            }

            
        }
        
        /// <summary>
        /// Other has no summary of its own. It is the last variant and maps to tag 11 in both
        /// directions.
        /// </summary>
        public class Other : ParseException {
            public Other(string message): base(message) {
            }

            
        }
        
        #pragma warning restore CS8618
    }

    /// <summary>
    /// Converts ParseException variants to and from tags 1 to 11, each paired with a message string
    /// on the Read side. It also implements CallStatusErrorHandler&lt;ParseException&gt;, and its
    /// INSTANCE is typed as this concrete class so it can be used in either role.
    /// </summary>
    internal class FfiConverterTypeParseError : FfiConverterRustBuffer<ParseException>, CallStatusErrorHandler<ParseException>{
        public override ParseException Read(BigEndianStream stream)
        {
            
            
                // The tag selects which nested ParseException subtype to build; the message string
                // comes next in the stream.
                int value = stream.ReadInt();
                switch(value) {
                    case 1:
                        // Each case reads one string after the tag and uses it as the exception
                        // message. For example, tag 3 followed by a string yields InvalidPort with
                        // that string as its Message.
                        return new ParseException.EmptyHost(FfiConverterString.INSTANCE.Read(stream));
                    case 2:
                        return new ParseException.IdnaException(FfiConverterString.INSTANCE.Read(stream));
                    case 3:
                        return new ParseException.InvalidPort(FfiConverterString.INSTANCE.Read(stream));
                    case 4:
                        return new ParseException.InvalidIpv4Address(FfiConverterString.INSTANCE.Read(stream));
                    case 5:
                        return new ParseException.InvalidIpv6Address(FfiConverterString.INSTANCE.Read(stream));
                    case 6:
                        return new ParseException.InvalidDomainCharacter(FfiConverterString.INSTANCE.Read(stream));
                    case 7:
                        return new ParseException.RelativeUrlWithoutBase(FfiConverterString.INSTANCE.Read(stream));
                    case 8:
                        return new ParseException.RelativeUrlWithCannotBeABaseBase(FfiConverterString.INSTANCE.Read(stream));
                    case 9:
                        return new ParseException.SetHostOnCannotBeABaseUrl(FfiConverterString.INSTANCE.Read(stream));
                    case 10:
                        return new ParseException.Overflow(FfiConverterString.INSTANCE.Read(stream));
                    case 11:
                        return new ParseException.Other(FfiConverterString.INSTANCE.Read(stream));
                    default:
                        // A tag outside 1 to 11 raises InternalException rather than a
                        // ParseException, so callers see a conversion failure instead of a URL
                        // error.
                        throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeParseError.Read()", value));
                }
            
        }

        
        /// <summary>
        /// Returns the same size for every variant: 4 bytes for the tag plus the string converter's
        /// size for the inherited Message.
        /// </summary>
        public override int AllocationSize(ParseException value)
        {
            
            {
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(value.Message);
            }
        }

        public override void Write(ParseException value, BigEndianStream stream)
        {
            
                
                // Writes only the 4-byte tag for the runtime subtype; nothing follows it in this
                // method.
                switch(value) {
                    case ParseException.EmptyHost variant_value:
                        stream.WriteInt(1);
                        break;
                    case ParseException.IdnaException variant_value:
                        stream.WriteInt(2);
                        break;
                    case ParseException.InvalidPort variant_value:
                        stream.WriteInt(3);
                        break;
                    case ParseException.InvalidIpv4Address variant_value:
                        stream.WriteInt(4);
                        break;
                    case ParseException.InvalidIpv6Address variant_value:
                        stream.WriteInt(5);
                        break;
                    case ParseException.InvalidDomainCharacter variant_value:
                        stream.WriteInt(6);
                        break;
                    case ParseException.RelativeUrlWithoutBase variant_value:
                        stream.WriteInt(7);
                        break;
                    case ParseException.RelativeUrlWithCannotBeABaseBase variant_value:
                        stream.WriteInt(8);
                        break;
                    case ParseException.SetHostOnCannotBeABaseUrl variant_value:
                        stream.WriteInt(9);
                        break;
                    case ParseException.Overflow variant_value:
                        stream.WriteInt(10);
                        break;
                    case ParseException.Other variant_value:
                        stream.WriteInt(11);
                        break;
                    // This case is reached by a null value or any ParseException that is none of
                    // the nested types listed.
                    default:
                        throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeParseError.Write()", value));
                }
                
                
            
        }




        /// <summary>
        /// This shared instance serves both as the buffer converter and as the call-status error
        /// handler.
        /// </summary>
        public static FfiConverterTypeParseError INSTANCE = new FfiConverterTypeParseError();
    }
    #endregion

    /// <summary>
    /// Maps the five ranking members to tags 1 to 5. The switch uses member names, not the enum's
    /// underlying numbers, so reordering the members leaves the encoding unchanged, while editing a
    /// case number here changes it.
    /// </summary>
    internal class FfiConverterTypePasswordStrengthRanking : FfiConverterRustBuffer<PasswordStrengthRanking> {
        public override PasswordStrengthRanking Read(BigEndianStream stream) {
            // Only a tag is stored; no further bytes belong to this value.
            int value = stream.ReadInt();
            switch (value) {
                case 1:
                    return PasswordStrengthRanking.VeryWeak;
                case 2:
                    return PasswordStrengthRanking.Weak;
                case 3:
                    return PasswordStrengthRanking.Fair;
                case 4:
                    return PasswordStrengthRanking.Strong;
                case 5:
                    return PasswordStrengthRanking.VeryStrong;
                default:
                    // Tags 0, 6 and above, or negative values, have no member and stop decoding.
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePasswordStrengthRanking.Read()", value));
            }
        }

        /// <summary>
        /// The size is always 4, since every member encodes as a tag alone.
        /// </summary>
        public override int AllocationSize(PasswordStrengthRanking value) {
            return 4;
        }

        /// <summary>
        /// For example, Strong writes the int 4 and VeryWeak writes 1, matching Read's cases.
        /// </summary>
        public override void Write(PasswordStrengthRanking value, BigEndianStream stream) {
            switch (value) {
                case PasswordStrengthRanking.VeryWeak:
                    stream.WriteInt(1);
                    break;
                case PasswordStrengthRanking.Weak:
                    stream.WriteInt(2);
                    break;
                case PasswordStrengthRanking.Fair:
                    stream.WriteInt(3);
                    break;
                case PasswordStrengthRanking.Strong:
                    stream.WriteInt(4);
                    break;
                case PasswordStrengthRanking.VeryStrong:
                    stream.WriteInt(5);
                    break;
                default:
                    // Reached by an enum value cast from an integer that matches no named member.
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePasswordStrengthRanking.Write()", value));
            }
        }



        /// <summary>
        /// Shared converter instance, called wherever a ranking crosses this boundary.
        /// </summary>
        public static FfiConverterTypePasswordStrengthRanking INSTANCE = new FfiConverterTypePasswordStrengthRanking();
    }

    /// <summary>
    /// Maps the thirteen suggestion members to tags 1 to 13 by name, with no payload. Read and
    /// Write must list the same member for each number.
    /// </summary>
    internal class FfiConverterTypePasswordStrengthSuggestion : FfiConverterRustBuffer<PasswordStrengthSuggestion> {
        public override PasswordStrengthSuggestion Read(BigEndianStream stream) {
            // A single int tag is the whole encoding of a suggestion.
            int value = stream.ReadInt();
            switch (value) {
                case 1:
                    return PasswordStrengthSuggestion.UseAFewWordsAvoidCommonPhrases;
                case 2:
                    return PasswordStrengthSuggestion.NoNeedForSymbolsDigitsOrUppercaseLetters;
                case 3:
                    return PasswordStrengthSuggestion.AddAnotherWordOrTwo;
                case 4:
                    return PasswordStrengthSuggestion.CapitalizationDoesntHelpVeryMuch;
                case 5:
                    return PasswordStrengthSuggestion.AllUppercaseIsAlmostAsEasyToGuessAsAllLowercase;
                case 6:
                    return PasswordStrengthSuggestion.ReversedWordsArentMuchHarderToGuess;
                case 7:
                    return PasswordStrengthSuggestion.PredictableSubstitutionsDontHelpVeryMuch;
                case 8:
                    return PasswordStrengthSuggestion.UseALongerKeyboardPatternWithMoreTurns;
                case 9:
                    return PasswordStrengthSuggestion.AvoidRepeatedWordsAndCharacters;
                case 10:
                    return PasswordStrengthSuggestion.AvoidSequences;
                case 11:
                    return PasswordStrengthSuggestion.AvoidRecentYears;
                case 12:
                    return PasswordStrengthSuggestion.AvoidYearsThatAreAssociatedWithYou;
                case 13:
                    return PasswordStrengthSuggestion.AvoidDatesAndYearsThatAreAssociatedWithYou;
                default:
                    // Any tag outside 1 to 13 throws, naming this converter and the bad value in
                    // the message.
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePasswordStrengthSuggestion.Read()", value));
            }
        }

        /// <summary>
        /// The size is fixed at 4 because no member carries data.
        /// </summary>
        public override int AllocationSize(PasswordStrengthSuggestion value) {
            return 4;
        }

        /// <summary>
        /// Each member writes its tag; for example, AvoidSequences writes 10, which Read turns back
        /// into AvoidSequences.
        /// </summary>
        public override void Write(PasswordStrengthSuggestion value, BigEndianStream stream) {
            switch (value) {
                case PasswordStrengthSuggestion.UseAFewWordsAvoidCommonPhrases:
                    stream.WriteInt(1);
                    break;
                case PasswordStrengthSuggestion.NoNeedForSymbolsDigitsOrUppercaseLetters:
                    stream.WriteInt(2);
                    break;
                case PasswordStrengthSuggestion.AddAnotherWordOrTwo:
                    stream.WriteInt(3);
                    break;
                case PasswordStrengthSuggestion.CapitalizationDoesntHelpVeryMuch:
                    stream.WriteInt(4);
                    break;
                case PasswordStrengthSuggestion.AllUppercaseIsAlmostAsEasyToGuessAsAllLowercase:
                    stream.WriteInt(5);
                    break;
                case PasswordStrengthSuggestion.ReversedWordsArentMuchHarderToGuess:
                    stream.WriteInt(6);
                    break;
                case PasswordStrengthSuggestion.PredictableSubstitutionsDontHelpVeryMuch:
                    stream.WriteInt(7);
                    break;
                case PasswordStrengthSuggestion.UseALongerKeyboardPatternWithMoreTurns:
                    stream.WriteInt(8);
                    break;
                case PasswordStrengthSuggestion.AvoidRepeatedWordsAndCharacters:
                    stream.WriteInt(9);
                    break;
                case PasswordStrengthSuggestion.AvoidSequences:
                    stream.WriteInt(10);
                    break;
                case PasswordStrengthSuggestion.AvoidRecentYears:
                    stream.WriteInt(11);
                    break;
                case PasswordStrengthSuggestion.AvoidYearsThatAreAssociatedWithYou:
                    stream.WriteInt(12);
                    break;
                case PasswordStrengthSuggestion.AvoidDatesAndYearsThatAreAssociatedWithYou:
                    stream.WriteInt(13);
                    break;
                default:
                    // Reached only by a value outside the thirteen named members, such as an
                    // integer cast to the enum.
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePasswordStrengthSuggestion.Write()", value));
            }
        }



        /// <summary>
        /// Shared instance, used by other converters that hold suggestions.
        /// </summary>
        public static FfiConverterTypePasswordStrengthSuggestion INSTANCE = new FfiConverterTypePasswordStrengthSuggestion();
    }

    /// <summary>
    /// Maps the fourteen warning members to tags 1 to 14 by name; like the other plain enums, the
    /// value is a single tag.
    /// </summary>
    internal class FfiConverterTypePasswordStrengthWarning : FfiConverterRustBuffer<PasswordStrengthWarning> {
        public override PasswordStrengthWarning Read(BigEndianStream stream) {
            // The tag is read first and is the only data for a warning.
            int value = stream.ReadInt();
            switch (value) {
                case 1:
                    return PasswordStrengthWarning.StraightRowsOfKeysAreEasyToGuess;
                case 2:
                    return PasswordStrengthWarning.ShortKeyboardPatternsAreEasyToGuess;
                case 3:
                    return PasswordStrengthWarning.RepeatsLikeAaaAreEasyToGuess;
                case 4:
                    return PasswordStrengthWarning.RepeatsLikeAbcAbcAreOnlySlightlyHarderToGuess;
                case 5:
                    return PasswordStrengthWarning.ThisIsATop10Password;
                case 6:
                    return PasswordStrengthWarning.ThisIsATop100Password;
                case 7:
                    return PasswordStrengthWarning.ThisIsACommonPassword;
                case 8:
                    return PasswordStrengthWarning.ThisIsSimilarToACommonlyUsedPassword;
                case 9:
                    return PasswordStrengthWarning.SequencesLikeAbcAreEasyToGuess;
                case 10:
                    return PasswordStrengthWarning.RecentYearsAreEasyToGuess;
                case 11:
                    return PasswordStrengthWarning.AWordByItselfIsEasyToGuess;
                case 12:
                    return PasswordStrengthWarning.DatesAreOftenEasyToGuess;
                case 13:
                    return PasswordStrengthWarning.NamesAndSurnamesByThemselvesAreEasyToGuess;
                case 14:
                    return PasswordStrengthWarning.CommonNamesAndSurnamesAreEasyToGuess;
                default:
                    // Tags below 1 or above 14 have no member and throw InternalException.
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePasswordStrengthWarning.Read()", value));
            }
        }

        /// <summary>
        /// The size is a constant 4, matching the single WriteInt in Write.
        /// </summary>
        public override int AllocationSize(PasswordStrengthWarning value) {
            return 4;
        }

        /// <summary>
        /// For example, ThisIsACommonPassword writes 7, and Read maps 7 back to it.
        /// </summary>
        public override void Write(PasswordStrengthWarning value, BigEndianStream stream) {
            switch (value) {
                case PasswordStrengthWarning.StraightRowsOfKeysAreEasyToGuess:
                    stream.WriteInt(1);
                    break;
                case PasswordStrengthWarning.ShortKeyboardPatternsAreEasyToGuess:
                    stream.WriteInt(2);
                    break;
                case PasswordStrengthWarning.RepeatsLikeAaaAreEasyToGuess:
                    stream.WriteInt(3);
                    break;
                case PasswordStrengthWarning.RepeatsLikeAbcAbcAreOnlySlightlyHarderToGuess:
                    stream.WriteInt(4);
                    break;
                case PasswordStrengthWarning.ThisIsATop10Password:
                    stream.WriteInt(5);
                    break;
                case PasswordStrengthWarning.ThisIsATop100Password:
                    stream.WriteInt(6);
                    break;
                case PasswordStrengthWarning.ThisIsACommonPassword:
                    stream.WriteInt(7);
                    break;
                case PasswordStrengthWarning.ThisIsSimilarToACommonlyUsedPassword:
                    stream.WriteInt(8);
                    break;
                case PasswordStrengthWarning.SequencesLikeAbcAreEasyToGuess:
                    stream.WriteInt(9);
                    break;
                case PasswordStrengthWarning.RecentYearsAreEasyToGuess:
                    stream.WriteInt(10);
                    break;
                case PasswordStrengthWarning.AWordByItselfIsEasyToGuess:
                    stream.WriteInt(11);
                    break;
                case PasswordStrengthWarning.DatesAreOftenEasyToGuess:
                    stream.WriteInt(12);
                    break;
                case PasswordStrengthWarning.NamesAndSurnamesByThemselvesAreEasyToGuess:
                    stream.WriteInt(13);
                    break;
                case PasswordStrengthWarning.CommonNamesAndSurnamesAreEasyToGuess:
                    stream.WriteInt(14);
                    break;
                default:
                    // Reached by a warning value cast from an integer that names no member.
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePasswordStrengthWarning.Write()", value));
            }
        }



        /// <summary>
        /// Shared converter instance for warnings.
        /// </summary>
        public static FfiConverterTypePasswordStrengthWarning INSTANCE = new FfiConverterTypePasswordStrengthWarning();
    }

    /// <summary>
    /// Encodes the two PollKind members as tags: Disclosed as 1 and Undisclosed as 2.
    /// </summary>
    internal class FfiConverterTypePollKind : FfiConverterRustBuffer<PollKind>{
        public override PollKind Read(BigEndianStream stream)
        {
            
            
                // Only the tag is read; a poll kind carries no further fields.
                int value = stream.ReadInt();
                switch(value) {
                    case 1:
                        return PollKind.Disclosed;
                    case 2:
                        return PollKind.Undisclosed;
                    default:
                        // Any tag other than 1 or 2 throws, including 0.
                        throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePollKind.Read()", value));
                }
            
        }

        /// <summary>
        /// The size is always 4, the width of the tag.
        /// </summary>
        public override int AllocationSize(PollKind value)
        {
            
            return 4;
        }

        /// <summary>
        /// Writes 1 for Disclosed or 2 for Undisclosed, the same numbers Read accepts.
        /// </summary>
        public override void Write(PollKind value, BigEndianStream stream)
        {
            
                switch (value) {
                    case PollKind.Disclosed:
                        stream.WriteInt(1);
                        break;
                    case PollKind.Undisclosed:
                        stream.WriteInt(2);
                        break;
                    default:
                        // Reached by a PollKind value cast from an integer that matches neither
                        // member.
                        throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePollKind.Write()", value));
                }
            
        }



        /// <summary>
        /// Shared instance used wherever a poll kind is converted.
        /// </summary>
        public static FfiConverterTypePollKind INSTANCE = new FfiConverterTypePollKind();
    }
}
