/*
 * Converts ThreadListUpdate values to and from the byte layout used across the foreign-function
 * boundary. Each value is a 4-byte integer tag from 1 to 11 that picks the variant, followed by
 * that variant's fields in declaration order, each encoded by its own converter. Read decodes a
 * tag and its payload from a BigEndianStream, AllocationSize predicts how many bytes Write will
 * emit, and Write emits them. The three switches must agree on tag numbers, field order and field
 * sizes, or buffers are misread or mis-sized. An unknown tag or an unlisted variant raises
 * InternalException.
 */
using System;
using uniffi.matrix_sdk_ffi;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Concurrent;

namespace uniffi.matrix_sdk_ffi {
    using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;

#pragma warning disable 8625

// FfiConverter for enum ThreadListUpdate
internal class FfiConverterTypeThreadListUpdate : FfiConverterRustBuffer<ThreadListUpdate> {
    /// <summary>
    /// Single shared instance; the class holds no fields, so one object serves every call.
    /// </summary>
    public static FfiConverterRustBuffer<ThreadListUpdate> INSTANCE = new FfiConverterTypeThreadListUpdate();

    public override ThreadListUpdate Read(BigEndianStream stream) {
        // The tag is read before anything else, and the payload fields follow in the same order
        // Write emits them.
        var value = stream.ReadInt();
        switch (value) {
            case 1:
                // Append carries a whole list of items, decoded by the sequence converter rather
                // than item by item here.
                return new ThreadListUpdate.Append(
                    FfiConverterSequenceTypeThreadListItem.INSTANCE.Read(stream)
                );
            case 2:
                // Clear, PopFront and PopBack have no payload, so only the tag is consumed from
                // the stream.
                return new ThreadListUpdate.Clear();
            case 3:
                return new ThreadListUpdate.PushFront(
                    FfiConverterTypeThreadListItem.INSTANCE.Read(stream)
                );
            case 4:
                return new ThreadListUpdate.PushBack(
                    FfiConverterTypeThreadListItem.INSTANCE.Read(stream)
                );
            case 5:
                return new ThreadListUpdate.PopFront();
            case 6:
                return new ThreadListUpdate.PopBack();
            case 7:
                // The index is read before the item; reversing the order would decode the item's
                // leading bytes as an index.
                return new ThreadListUpdate.Insert(
                    FfiConverterUInt32.INSTANCE.Read(stream),
                    FfiConverterTypeThreadListItem.INSTANCE.Read(stream)
                );
            case 8:
                return new ThreadListUpdate.Set(
                    FfiConverterUInt32.INSTANCE.Read(stream),
                    FfiConverterTypeThreadListItem.INSTANCE.Read(stream)
                );
            case 9:
                return new ThreadListUpdate.Remove(
                    FfiConverterUInt32.INSTANCE.Read(stream)
                );
            case 10:
                return new ThreadListUpdate.Truncate(
                    FfiConverterUInt32.INSTANCE.Read(stream)
                );
            case 11:
                return new ThreadListUpdate.Reset(
                    FfiConverterSequenceTypeThreadListItem.INSTANCE.Read(stream)
                );
            default:
                // A tag outside 1 to 11 means the stream is not positioned at a ThreadListUpdate,
                // and nothing further is read.
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeThreadListUpdate.Read()", value));
        }
    }

    /// <summary>
    /// The size is 4 bytes for the tag plus each field's size from its converter. For example,
    /// Remove is 4 plus the UInt32 index size, which is 8 if that converter reports 4.
    /// </summary>
    public override int AllocationSize(ThreadListUpdate value) {
        switch (value) {
            case ThreadListUpdate.Append variant_value:
                return 4
                    + FfiConverterSequenceTypeThreadListItem.INSTANCE.AllocationSize(variant_value.Values);
            // Fieldless variants need only the 4-byte tag.
            case ThreadListUpdate.Clear:
                return 4;
            case ThreadListUpdate.PushFront variant_value:
                return 4
                    + FfiConverterTypeThreadListItem.INSTANCE.AllocationSize(variant_value.Value);
            case ThreadListUpdate.PushBack variant_value:
                return 4
                    + FfiConverterTypeThreadListItem.INSTANCE.AllocationSize(variant_value.Value);
            case ThreadListUpdate.PopFront:
                return 4;
            case ThreadListUpdate.PopBack:
                return 4;
            case ThreadListUpdate.Insert variant_value:
                return 4
                    + FfiConverterUInt32.INSTANCE.AllocationSize(variant_value.Index)
                    + FfiConverterTypeThreadListItem.INSTANCE.AllocationSize(variant_value.Value);
            case ThreadListUpdate.Set variant_value:
                return 4
                    + FfiConverterUInt32.INSTANCE.AllocationSize(variant_value.Index)
                    + FfiConverterTypeThreadListItem.INSTANCE.AllocationSize(variant_value.Value);
            case ThreadListUpdate.Remove variant_value:
                return 4
                    + FfiConverterUInt32.INSTANCE.AllocationSize(variant_value.Index);
            case ThreadListUpdate.Truncate variant_value:
                return 4
                    + FfiConverterUInt32.INSTANCE.AllocationSize(variant_value.Length);
            case ThreadListUpdate.Reset variant_value:
                return 4
                    + FfiConverterSequenceTypeThreadListItem.INSTANCE.AllocationSize(variant_value.Values);
            default:
                // Reached by a ThreadListUpdate subtype not listed above, and also by null,
                // because type patterns never match null.
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeThreadListUpdate.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Each branch writes the tag that Read maps back to the same variant, then the fields in the
    /// order Read expects them.
    /// </summary>
    public override void Write(ThreadListUpdate value, BigEndianStream stream) {
        switch (value) {
            case ThreadListUpdate.Append variant_value:
                // These tag numbers must stay identical to the case numbers in Read, or a round
                // trip yields a different variant.
                stream.WriteInt(1);
                FfiConverterSequenceTypeThreadListItem.INSTANCE.Write(variant_value.Values, stream);
                break;
            case ThreadListUpdate.Clear:
                stream.WriteInt(2);
                break;
            case ThreadListUpdate.PushFront variant_value:
                stream.WriteInt(3);
                FfiConverterTypeThreadListItem.INSTANCE.Write(variant_value.Value, stream);
                break;
            case ThreadListUpdate.PushBack variant_value:
                stream.WriteInt(4);
                FfiConverterTypeThreadListItem.INSTANCE.Write(variant_value.Value, stream);
                break;
            case ThreadListUpdate.PopFront:
                stream.WriteInt(5);
                break;
            case ThreadListUpdate.PopBack:
                stream.WriteInt(6);
                break;
            case ThreadListUpdate.Insert variant_value:
                stream.WriteInt(7);
                // Index first, then item, matching the order Read uses for Insert and Set.
                FfiConverterUInt32.INSTANCE.Write(variant_value.Index, stream);
                FfiConverterTypeThreadListItem.INSTANCE.Write(variant_value.Value, stream);
                break;
            case ThreadListUpdate.Set variant_value:
                stream.WriteInt(8);
                FfiConverterUInt32.INSTANCE.Write(variant_value.Index, stream);
                FfiConverterTypeThreadListItem.INSTANCE.Write(variant_value.Value, stream);
                break;
            case ThreadListUpdate.Remove variant_value:
                stream.WriteInt(9);
                FfiConverterUInt32.INSTANCE.Write(variant_value.Index, stream);
                break;
            case ThreadListUpdate.Truncate variant_value:
                stream.WriteInt(10);
                FfiConverterUInt32.INSTANCE.Write(variant_value.Length, stream);
                break;
            case ThreadListUpdate.Reset variant_value:
                stream.WriteInt(11);
                FfiConverterSequenceTypeThreadListItem.INSTANCE.Write(variant_value.Values, stream);
                break;
            default:
                // As in AllocationSize, a null or unlisted variant lands here, and nothing is
                // written for it beyond what earlier calls already emitted.
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeThreadListUpdate.Write()", value));
        }
    }
}

}
#pragma warning restore 8625
