/*
 * Converts three tagged unions between C# records and the big-endian byte buffer used by the
 * uniffi bridge: search result list updates, the secret storage encryption algorithm, and session
 * verification data. Each converter has a shared INSTANCE with three methods. Write emits a 4-byte
 * integer tag, numbered from 1, followed by the variant's fields in declaration order. Read
 * decodes the same layout, and AllocationSize adds up the same parts so a buffer can be sized
 * before writing. The three methods must agree on tag numbers and field order, and each throws
 * InternalException for a tag or subtype it does not handle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace uniffi.matrix_sdk_ffi {
/// <summary>
/// Encodes SearchServiceResultsUpdate with tags 1 to 11, from Append through Reset. The payload
/// shapes are: a list of results, a single result, an index with a result, a single index or
/// length, or nothing.
/// </summary>
internal class FfiConverterTypeSearchServiceResultsUpdate: FfiConverterRustBuffer<SearchServiceResultsUpdate> {
    /// <summary>
    /// Single shared instance that this and other converters call instead of constructing new ones.
    /// </summary>
    public static FfiConverterRustBuffer<SearchServiceResultsUpdate> INSTANCE = new FfiConverterTypeSearchServiceResultsUpdate();

    public override SearchServiceResultsUpdate Read(BigEndianStream stream) {
        // The tag is consumed first and alone decides which fields follow. A stream positioned
        // anywhere other than the start of an encoded update yields a wrong variant or an
        // exception.
        var value = stream.ReadInt();
        switch(value) {
            
            // Append and Reset (tag 11) carry the same payload shape, a result sequence. Only the
            // tag tells them apart.
            case 1: return new SearchServiceResultsUpdate.Append(
                FfiConverterSequenceTypeSearchServiceResult.INSTANCE.Read(stream)
                );
            
            // Clear, PopFront and PopBack have no fields, so their whole encoding is the 4-byte
            // tag.
            case 2: return new SearchServiceResultsUpdate.Clear(
                );
            
            case 3: return new SearchServiceResultsUpdate.PushFront(
                FfiConverterTypeSearchServiceResult.INSTANCE.Read(stream)
                );
            
            case 4: return new SearchServiceResultsUpdate.PushBack(
                FfiConverterTypeSearchServiceResult.INSTANCE.Read(stream)
                );
            
            case 5: return new SearchServiceResultsUpdate.PopFront(
                );
            
            case 6: return new SearchServiceResultsUpdate.PopBack(
                );
            
            // Insert and Set read the index before the result. Write emits them in the same order,
            // and swapping either side would misread the bytes.
            case 7: return new SearchServiceResultsUpdate.Insert(
                FfiConverterUInt32.INSTANCE.Read(stream),
                FfiConverterTypeSearchServiceResult.INSTANCE.Read(stream)
                );
            
            case 8: return new SearchServiceResultsUpdate.Set(
                FfiConverterUInt32.INSTANCE.Read(stream),
                FfiConverterTypeSearchServiceResult.INSTANCE.Read(stream)
                );
            
            case 9: return new SearchServiceResultsUpdate.Remove(
                FfiConverterUInt32.INSTANCE.Read(stream)
                );
            
            // Truncate stores its single unsigned number as Length, where Remove stores it as
            // Index.
            case 10: return new SearchServiceResultsUpdate.Truncate(
                FfiConverterUInt32.INSTANCE.Read(stream)
                );
            
            case 11: return new SearchServiceResultsUpdate.Reset(
                FfiConverterSequenceTypeSearchServiceResult.INSTANCE.Read(stream)
                );
            
            // Any tag outside 1 to 11 throws. Only the 4 tag bytes have been consumed by then.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeSearchServiceResultsUpdate.Read()", value));
        }
    }

    /// <summary>
    /// The result must equal the byte count that Write produces for the same value. For example,
    /// Clear gives 4, and Remove gives 4 plus whatever FfiConverterUInt32 reports for its index.
    /// </summary>
    public override int AllocationSize(SearchServiceResultsUpdate value) {
        switch(value) {
            // The leading 4 in every case is the width of the tag that WriteInt emits.
            case SearchServiceResultsUpdate.Append variant_value: return 4
                + FfiConverterSequenceTypeSearchServiceResult.INSTANCE.AllocationSize(variant_value.Values);
            case SearchServiceResultsUpdate.Clear variant_value: return 4;
            case SearchServiceResultsUpdate.PushFront variant_value: return 4
                + FfiConverterTypeSearchServiceResult.INSTANCE.AllocationSize(variant_value.Value);
            case SearchServiceResultsUpdate.PushBack variant_value: return 4
                + FfiConverterTypeSearchServiceResult.INSTANCE.AllocationSize(variant_value.Value);
            case SearchServiceResultsUpdate.PopFront variant_value: return 4;
            case SearchServiceResultsUpdate.PopBack variant_value: return 4;
            case SearchServiceResultsUpdate.Insert variant_value: return 4
                + FfiConverterUInt32.INSTANCE.AllocationSize(variant_value.Index)
                + FfiConverterTypeSearchServiceResult.INSTANCE.AllocationSize(variant_value.Value);
            case SearchServiceResultsUpdate.Set variant_value: return 4
                + FfiConverterUInt32.INSTANCE.AllocationSize(variant_value.Index)
                + FfiConverterTypeSearchServiceResult.INSTANCE.AllocationSize(variant_value.Value);
            case SearchServiceResultsUpdate.Remove variant_value: return 4
                + FfiConverterUInt32.INSTANCE.AllocationSize(variant_value.Index);
            case SearchServiceResultsUpdate.Truncate variant_value: return 4
                + FfiConverterUInt32.INSTANCE.AllocationSize(variant_value.Length);
            case SearchServiceResultsUpdate.Reset variant_value: return 4
                + FfiConverterSequenceTypeSearchServiceResult.INSTANCE.AllocationSize(variant_value.Values);
            // A null value matches none of the type patterns, so it ends up here as well and
            // throws.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeSearchServiceResultsUpdate.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Must mirror Read exactly: the same tag number per variant, and fields in the same order.
    /// </summary>
    public override void Write(SearchServiceResultsUpdate value, BigEndianStream stream) {
        switch(value) {
            case SearchServiceResultsUpdate.Append variant_value: {
                stream.WriteInt(1);
                FfiConverterSequenceTypeSearchServiceResult.INSTANCE.Write(variant_value.Values, stream);
                break;
            }
            case SearchServiceResultsUpdate.Clear variant_value: {
                stream.WriteInt(2);
                break;
            }
            case SearchServiceResultsUpdate.PushFront variant_value: {
                stream.WriteInt(3);
                FfiConverterTypeSearchServiceResult.INSTANCE.Write(variant_value.Value, stream);
                break;
            }
            case SearchServiceResultsUpdate.PushBack variant_value: {
                stream.WriteInt(4);
                FfiConverterTypeSearchServiceResult.INSTANCE.Write(variant_value.Value, stream);
                break;
            }
            case SearchServiceResultsUpdate.PopFront variant_value: {
                stream.WriteInt(5);
                break;
            }
            case SearchServiceResultsUpdate.PopBack variant_value: {
                stream.WriteInt(6);
                break;
            }
            case SearchServiceResultsUpdate.Insert variant_value: {
                // Insert and Set share the same layout after the tag, index then result, so only
                // tags 7 and 8 distinguish them.
                stream.WriteInt(7);
                FfiConverterUInt32.INSTANCE.Write(variant_value.Index, stream);
                FfiConverterTypeSearchServiceResult.INSTANCE.Write(variant_value.Value, stream);
                break;
            }
            case SearchServiceResultsUpdate.Set variant_value: {
                stream.WriteInt(8);
                FfiConverterUInt32.INSTANCE.Write(variant_value.Index, stream);
                FfiConverterTypeSearchServiceResult.INSTANCE.Write(variant_value.Value, stream);
                break;
            }
            case SearchServiceResultsUpdate.Remove variant_value: {
                stream.WriteInt(9);
                FfiConverterUInt32.INSTANCE.Write(variant_value.Index, stream);
                break;
            }
            case SearchServiceResultsUpdate.Truncate variant_value: {
                stream.WriteInt(10);
                FfiConverterUInt32.INSTANCE.Write(variant_value.Length, stream);
                break;
            }
            case SearchServiceResultsUpdate.Reset variant_value: {
                stream.WriteInt(11);
                FfiConverterSequenceTypeSearchServiceResult.INSTANCE.Write(variant_value.Values, stream);
                break;
            }
            default:
                // Reached by null or by any subtype not listed above; nothing has been written to
                // the stream yet.
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeSearchServiceResultsUpdate.Write()", value));
        }
    }
}

}
namespace uniffi.matrix_sdk_ffi {
/// <summary>
/// A union with a single variant. The converter below still writes and checks a tag, so the
/// encoding can take more variants.
/// </summary>
internal record SecretStorageEncryptionAlgorithm {
    
    public record V1AesHmacSha2(SecretStorageV1AesHmacSha2Properties Properties) : SecretStorageEncryptionAlgorithm ;
}

}
namespace uniffi.matrix_sdk_ffi {
internal class FfiConverterTypeSecretStorageEncryptionAlgorithm: FfiConverterRustBuffer<SecretStorageEncryptionAlgorithm> {
    public static FfiConverterRustBuffer<SecretStorageEncryptionAlgorithm> INSTANCE = new FfiConverterTypeSecretStorageEncryptionAlgorithm();

    /// <summary>
    /// Tag 1 is the only one accepted. Its properties are decoded by their own converter right
    /// after the tag.
    /// </summary>
    public override SecretStorageEncryptionAlgorithm Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            
            case 1: return new SecretStorageEncryptionAlgorithm.V1AesHmacSha2(
                FfiConverterTypeSecretStorageV1AesHmacSha2Properties.INSTANCE.Read(stream)
                );
            
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeSecretStorageEncryptionAlgorithm.Read()", value));
        }
    }

    public override int AllocationSize(SecretStorageEncryptionAlgorithm value) {
        switch(value) {
            // 4 bytes for the tag plus the size the properties converter reports.
            case SecretStorageEncryptionAlgorithm.V1AesHmacSha2 variant_value: return 4
                + FfiConverterTypeSecretStorageV1AesHmacSha2Properties.INSTANCE.AllocationSize(variant_value.Properties);
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeSecretStorageEncryptionAlgorithm.AllocationSize()", value));
        }
    }

    public override void Write(SecretStorageEncryptionAlgorithm value, BigEndianStream stream) {
        // A null value or any other subtype falls to default and throws before anything is
        // written.
        switch(value) {
            case SecretStorageEncryptionAlgorithm.V1AesHmacSha2 variant_value: {
                stream.WriteInt(1);
                FfiConverterTypeSecretStorageV1AesHmacSha2Properties.INSTANCE.Write(variant_value.Properties, stream);
                break;
            }
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeSecretStorageEncryptionAlgorithm.Write()", value));
        }
    }
}

}
namespace uniffi.matrix_sdk_ffi {
/// <summary>
/// A verification payload whose Dispose passes the variant's arrays to FFIObjectUtil.DisposeAll.
/// </summary>
internal record SessionVerificationData: IDisposable {
    public void Dispose() {
        // Each case returns right after disposing, so reaching the throw below means the instance
        // is neither Emojis nor Decimals.
        switch(this) {
            case Emojis variant_value: {
                    // EmojisValue and Indices are handed over together in one call.
                    FFIObjectUtil.DisposeAll([variant_value.EmojisValue, variant_value.Indices]);
                    return;
                }
            case Decimals variant_value: {
                    FFIObjectUtil.DisposeAll([variant_value.Values]);
                    return;
                }
        }
        // Only a subtype other than the two declared here can get this far.
        throw new InternalException(String.Format("invalid enum value '{0}' in SessionVerificationData.Dispose()", this));
    }

    /// <summary>
    /// EmojisValue holds the emoji entries and Indices is a separate byte array. The two are
    /// encoded one after the other.
    /// </summary>
    public record Emojis(SessionVerificationEmoji[] EmojisValue, byte[] Indices) : SessionVerificationData() ;

    /// <summary>
    /// Values is an array of 16-bit unsigned numbers.
    /// </summary>
    public record Decimals(ushort[] Values) : SessionVerificationData() ;
}

}
namespace uniffi.matrix_sdk_ffi {
internal class FfiConverterTypeSessionVerificationData: FfiConverterRustBuffer<SessionVerificationData> {
    public static FfiConverterRustBuffer<SessionVerificationData> INSTANCE = new FfiConverterTypeSessionVerificationData();

    public override SessionVerificationData Read(BigEndianStream stream) {
        // Tag 1 selects Emojis and tag 2 selects Decimals. Any other tag throws.
        var value = stream.ReadInt();
        switch(value) {
            
            // Reads the emoji sequence before the byte array, which matches the order used in
            // Write.
            case 1: return new SessionVerificationData.Emojis(
                FfiConverterSequenceTypeSessionVerificationEmoji.INSTANCE.Read(stream),
                FfiConverterByteArray.INSTANCE.Read(stream)
                );
            
            case 2: return new SessionVerificationData.Decimals(
                FfiConverterSequenceUInt16.INSTANCE.Read(stream)
                );
            
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeSessionVerificationData.Read()", value));
        }
    }

    /// <summary>
    /// Emojis costs 4 bytes of tag plus the sizes of both arrays. Decimals costs 4 plus the size of
    /// its number sequence.
    /// </summary>
    public override int AllocationSize(SessionVerificationData value) {
        switch(value) {
            case SessionVerificationData.Emojis variant_value: return 4
                + FfiConverterSequenceTypeSessionVerificationEmoji.INSTANCE.AllocationSize(variant_value.EmojisValue)
                + FfiConverterByteArray.INSTANCE.AllocationSize(variant_value.Indices);
            case SessionVerificationData.Decimals variant_value: return 4
                + FfiConverterSequenceUInt16.INSTANCE.AllocationSize(variant_value.Values);
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeSessionVerificationData.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Writes the tag first, then the arrays in the order Read expects them.
    /// </summary>
    public override void Write(SessionVerificationData value, BigEndianStream stream) {
        switch(value) {
            case SessionVerificationData.Emojis variant_value: {
                stream.WriteInt(1);
                FfiConverterSequenceTypeSessionVerificationEmoji.INSTANCE.Write(variant_value.EmojisValue, stream);
                FfiConverterByteArray.INSTANCE.Write(variant_value.Indices, stream);
                break;
            }
            case SessionVerificationData.Decimals variant_value: {
                stream.WriteInt(2);
                FfiConverterSequenceUInt16.INSTANCE.Write(variant_value.Values, stream);
                break;
            }
            default:
                // Reached for null or an unlisted subtype, before any bytes are written.
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeSessionVerificationData.Write()", value));
        }
    }
}

}
