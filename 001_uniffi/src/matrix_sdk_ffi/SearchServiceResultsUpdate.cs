/*
 * Converts search results to and from a big-endian byte stream, and models the changes to a list
 * of such results. The converter writes each result as an integer tag followed by its fields.
 * Read, AllocationSize and Write each switch over the same single variant, so adding a variant
 * means updating all three. Each list-change record carries the values it affects. Dispose walks
 * the variant and hands its payload to FFIObjectUtil.DisposeAll.
 */
namespace uniffi.matrix_sdk_ffi {
using System;
using System.Runtime.CompilerServices;
using System.Linq;
using System.Collections.Concurrent;

internal class FfiConverterTypeSearchServiceResult : FfiConverterRustBuffer<SearchServiceResult> {
    /// <summary>
    /// Shared converter instance, used here the same way this file uses the string and
    /// message-result converters.
    /// </summary>
    public static FfiConverterRustBuffer<SearchServiceResult> INSTANCE = new FfiConverterTypeSearchServiceResult();

    public override SearchServiceResult Read(BigEndianStream stream) {
        // The tag is the variant number; AllocationSize counts it as 4 bytes.
        var value = stream.ReadInt();
        switch (value) {
            // Fields are read as room id and then message result, the same order Write emits them.
            case  1: return new SearchServiceResult.Message(FfiConverterString.INSTANCE.Read(stream), FfiConverterTypeMessageSearchResult.INSTANCE.Read(stream));
            // Any tag other than 1 throws, leaving the stream just past the tag.
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeSearchServiceResult.Read()");
        }
    }

    /// <summary>
    /// Must equal the bytes Write emits: the 4-byte tag plus each field's size. For example, a room
    /// id of size r and a result of size m give 4 + r + m.
    /// </summary>
    public override int AllocationSize(SearchServiceResult value) {
        switch(value) {
            case SearchServiceResult.Message variant_value: {
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.RoomId)
                    + FfiConverterTypeMessageSearchResult.INSTANCE.AllocationSize(variant_value.Result);
            }
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeSearchServiceResult.AllocationSize()");
        }
    }

    public override void Write(SearchServiceResult value, BigEndianStream stream) {
        switch(value) {
            case SearchServiceResult.Message variant_value: {
                // Tag 1 must match case 1 in Read, or the value would not read back.
                stream.WriteInt(1);
                FfiConverterString.INSTANCE.Write(variant_value.RoomId, stream);
                FfiConverterTypeMessageSearchResult.INSTANCE.Write(variant_value.Result, stream);
                break;
            }
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeSearchServiceResult.Write()");
        }
    }
}

internal record SearchServiceResultsUpdate : IDisposable {
    /// <summary>
    /// Releases whatever the variant carries, passing each payload field to
    /// FFIObjectUtil.DisposeAll.
    /// </summary>
    public void Dispose() {
        switch (this) {
            case Append variant_value: {
                FFIObjectUtil.DisposeAll(variant_value.Values);
                return;
            }

            // Clear, PopFront and PopBack carry no payload, so they return without disposing
            // anything.
            case Clear: {
                return;
            }

            case PushFront variant_value: {
                FFIObjectUtil.DisposeAll(variant_value.Value);
                return;
            }

            case PushBack variant_value: {
                FFIObjectUtil.DisposeAll(variant_value.Value);
                return;
            }

            case PopFront variant_value: {
                return;
            }

            case PopBack variant_value: {
                return;
            }

            case Insert variant_value: {
                // Insert and Set pass both the index and the value, so each field goes through
                // DisposeAll.
                FFIObjectUtil.DisposeAll(variant_value.Index, variant_value.Value);
                return;
            }

            case Set variant_value: {
                FFIObjectUtil.DisposeAll(variant_value.Index, variant_value.Value);
                return;
            }

            case Remove variant_value: {
                FFIObjectUtil.DisposeAll(variant_value.Index);
                return;
            }

            case Truncate variant_value: {
                FFIObjectUtil.DisposeAll(variant_value.Length);
                return;
            }

            case Reset variant_value: {
                FFIObjectUtil.DisposeAll(variant_value.Values);
                return;
            }

            // Reached only for a subclass not matched by any case above.
            default: throw new InternalException($"invalid enum value '{this}' in SearchServiceResultsUpdate.Dispose()");
        }
    }

    /**
     * Add a bunch of values at the end of the list.
     */
    public record Append(
SearchServiceResult[] @Values) : SearchServiceResultsUpdate {
    }

    /**
     * Empty the whole list.
     */
    public record Clear() : SearchServiceResultsUpdate {
    }

    /**
     * Add one value specifically at the start.
     */
    public record PushFront(
SearchServiceResult @Value) : SearchServiceResultsUpdate {
    }

    /**
     * Add one value specifically at the end.
     */
    public record PushBack(
SearchServiceResult @Value) : SearchServiceResultsUpdate {
    }

    /**
     * Remove one value from the start.
     */
    public record PopFront() : SearchServiceResultsUpdate {
    }

    /**
     * Remove one value from the end.
     */
    public record PopBack() : SearchServiceResultsUpdate {
    }

    /**
     * Insert one value at a specific index.
     */
    public record Insert(
uint @Index, 
SearchServiceResult @Value) : SearchServiceResultsUpdate {
    }

    /**
     * Replace one value at a specific index.
     */
    public record Set(
uint @Index, 
SearchServiceResult @Value) : SearchServiceResultsUpdate {
    }

    /**
     * Remove one element at a specific index.
     */
    public record Remove(
uint @Index) : SearchServiceResultsUpdate {
    }

    /**
     * Only keep a certain number of elements in front.
     */
    public record Truncate(
uint @Length) : SearchServiceResultsUpdate {
    }

    /**
     * Resend the whole list.
     */
    public record Reset(
SearchServiceResult[] @Values) : SearchServiceResultsUpdate {
    }

}
}
