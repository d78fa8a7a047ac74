/*
 * Converts account data events between a closed set of C# record variants and a tagged binary form
 * carried in a RustBuffer. Read takes an integer tag from the stream, picks the variant and reads
 * its fields in turn with the matching field converters. Write emits the same tag followed by the
 * same fields in the same order, and AllocationSize adds 4 for the tag to the sizes those
 * converters report. The three methods must agree on tag numbers and field order, or data written
 * by one side is misread by the other.
 */
namespace uniffi.matrix_sdk_ffi;
using System;
using System.Collections.Generic;
using System.Buffers.Binary;

/// <summary>
/// Base record for the nested variants; each nested record is one case, and the converter fixes its
/// tag among the numbers 1 through 6.
/// </summary>
internal record AccountDataEvent {
    public record Direct(Dictionary<string, string[]> Map) : AccountDataEvent {}

    public record IdentityServer(string? BaseUrl) : AccountDataEvent {}

    public record IgnoredUserList(Dictionary<string, IgnoredUser> IgnoredUsers) : AccountDataEvent {}

    public record PushRules(Ruleset Global) : AccountDataEvent {}

    public record SecretStorageDefaultKey(string KeyId) : AccountDataEvent {}

    /// <summary>
    /// This is the only variant with several fields, and they go to the stream in declaration order
    /// KeyId, Name, Algorithm, Passphrase; Name and Passphrase may be null.
    /// </summary>
    public record SecretStorageKey(string KeyId, string? Name, SecretStorageEncryptionAlgorithm Algorithm, PassPhrase? Passphrase) : AccountDataEvent {}
}

internal class FfiConverterTypeAccountDataEvent: FfiConverterRustBuffer<AccountDataEvent> {
    /// <summary>
    /// Shared instance that other converters use when they hold this type.
    /// </summary>
    public static FfiConverterRustBuffer<AccountDataEvent> INSTANCE = new FfiConverterTypeAccountDataEvent();

    public override AccountDataEvent Read(BigEndianStream stream) {
        // The leading tag selects the variant; for example, a tag of 5 means the next value is a
        // single string, read as the KeyId.
        var value = stream.ReadInt();
        switch(value) {
            case 1: return new AccountDataEvent.Direct(FfiConverterDictionaryStringSequenceString.INSTANCE.Read(stream));
            case 2: return new AccountDataEvent.IdentityServer(FfiConverterOptionalString.INSTANCE.Read(stream));
            case 3: return new AccountDataEvent.IgnoredUserList(FfiConverterDictionaryStringTypeIgnoredUser.INSTANCE.Read(stream));
            case 4: return new AccountDataEvent.PushRules(FfiConverterTypeRuleset.INSTANCE.Read(stream));
            case 5: return new AccountDataEvent.SecretStorageDefaultKey(FfiConverterString.INSTANCE.Read(stream));
            // C# evaluates arguments left to right, so the four fields are consumed from the
            // stream in the order Write produced them.
            case 6: return new AccountDataEvent.SecretStorageKey(FfiConverterString.INSTANCE.Read(stream), FfiConverterOptionalString.INSTANCE.Read(stream), FfiConverterTypeSecretStorageEncryptionAlgorithm.INSTANCE.Read(stream), FfiConverterOptionalTypePassPhrase.INSTANCE.Read(stream));
            // Any tag outside 1 to 6 is an error rather than a fallback variant, and nothing more
            // is read from the stream.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeAccountDataEvent.Read()", value));
        }
    }

    /// <summary>
    /// Returns the byte count to reserve before Write; for SecretStorageDefaultKey it is 4 for the
    /// tag plus whatever the string converter reports for KeyId.
    /// </summary>
    public override int AllocationSize(AccountDataEvent value) {
        switch(value) { 
                case AccountDataEvent.Direct variant_value:
                    return 4
                        + FfiConverterDictionaryStringSequenceString.INSTANCE.AllocationSize(variant_value.Map)
                        ;
                case AccountDataEvent.IdentityServer variant_value:
                    return 4
                        + FfiConverterOptionalString.INSTANCE.AllocationSize(variant_value.BaseUrl)
                        ;
                case AccountDataEvent.IgnoredUserList variant_value:
                    return 4
                        + FfiConverterDictionaryStringTypeIgnoredUser.INSTANCE.AllocationSize(variant_value.IgnoredUsers)
                        ;
                case AccountDataEvent.PushRules variant_value:
                    return 4
                        + FfiConverterTypeRuleset.INSTANCE.AllocationSize(variant_value.Global)
                        ;
                case AccountDataEvent.SecretStorageDefaultKey variant_value:
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(variant_value.KeyId)
                        ;
                case AccountDataEvent.SecretStorageKey variant_value:
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(variant_value.KeyId)
                        + FfiConverterOptionalString.INSTANCE.AllocationSize(variant_value.Name)
                        + FfiConverterTypeSecretStorageEncryptionAlgorithm.INSTANCE.AllocationSize(variant_value.Algorithm)
                        + FfiConverterOptionalTypePassPhrase.INSTANCE.AllocationSize(variant_value.Passphrase)
                        ;
                // Reached for null and for any AccountDataEvent that is not one of the six nested
                // records, including an instance of the base record itself.
                default:
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeAccountDataEvent.AllocationSize()", value));
            }
    }

    /// <summary>
    /// Writes the tag first and then the fields, using the same converters Read uses, so a value
    /// written here reads back as the same variant.
    /// </summary>
    public override void Write(AccountDataEvent value, BigEndianStream stream) {
        switch(value) { 
                case AccountDataEvent.Direct variant_value:
                    stream.WriteInt(1);
                    FfiConverterDictionaryStringSequenceString.INSTANCE.Write(variant_value.Map, stream);
                    break;
                case AccountDataEvent.IdentityServer variant_value:
                    stream.WriteInt(2);
                    FfiConverterOptionalString.INSTANCE.Write(variant_value.BaseUrl, stream);
                    break;
                case AccountDataEvent.IgnoredUserList variant_value:
                    stream.WriteInt(3);
                    FfiConverterDictionaryStringTypeIgnoredUser.INSTANCE.Write(variant_value.IgnoredUsers, stream);
                    break;
                case AccountDataEvent.PushRules variant_value:
                    stream.WriteInt(4);
                    FfiConverterTypeRuleset.INSTANCE.Write(variant_value.Global, stream);
                    break;
                case AccountDataEvent.SecretStorageDefaultKey variant_value:
                    stream.WriteInt(5);
                    FfiConverterString.INSTANCE.Write(variant_value.KeyId, stream);
                    break;
                case AccountDataEvent.SecretStorageKey variant_value:
                    stream.WriteInt(6);
                    // The order KeyId, Name, Algorithm, Passphrase must stay the same as in Read
                    // and AllocationSize.
                    FfiConverterString.INSTANCE.Write(variant_value.KeyId, stream);
                    FfiConverterOptionalString.INSTANCE.Write(variant_value.Name, stream);
                    FfiConverterTypeSecretStorageEncryptionAlgorithm.INSTANCE.Write(variant_value.Algorithm, stream);
                    FfiConverterOptionalTypePassPhrase.INSTANCE.Write(variant_value.Passphrase, stream);
                    break;
                // The same cases as in AllocationSize reach here: null or an unlisted subtype
                // throws, and nothing more is written for the value.
                default:
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeAccountDataEvent.Write()", value));
            }
    }
}
