/*
 * Converts SpaceFilterUpdate values to and from a big-endian byte stream. Each value starts with a
 * 4-byte integer tag from 1 to 11 that picks the variant, followed by that variant's payload: a
 * sequence of space filters, a single filter, or a uint32 index or length, each handled by its own
 * converter. Read, Write and AllocationSize must agree on every tag number and on the order of
 * payload fields. AllocationSize lets a caller size a buffer before Write fills it. An unknown tag
 * or an unmatched variant throws InternalException.
 */
namespace uniffi.matrix_sdk_ffi;

class FfiConverterTypeSpaceFilterUpdate : FfiConverterRustBuffer<SpaceFilterUpdate>
{
    /// <summary>
    /// One shared instance; the converter keeps no state of its own, so the same object serves
    /// every call.
    /// </summary>
    public static FfiConverterRustBuffer<SpaceFilterUpdate> INSTANCE = new FfiConverterTypeSpaceFilterUpdate();

    public override SpaceFilterUpdate Read(BigEndianStream stream)
    {
        // The tag comes first, and the payload fields follow in the order Write emitted them.
        var value = stream.ReadInt();
        switch (value)
        {
            case 1: return new SpaceFilterUpdate.Append(FfiConverterSequenceTypeSpaceFilter.INSTANCE.Read(stream));
            case 2: return new SpaceFilterUpdate.Clear();
            case 3: return new SpaceFilterUpdate.PushFront(FfiConverterTypeSpaceFilter.INSTANCE.Read(stream));
            case 4: return new SpaceFilterUpdate.PushBack(FfiConverterTypeSpaceFilter.INSTANCE.Read(stream));
            case 5: return new SpaceFilterUpdate.PopFront();
            case 6: return new SpaceFilterUpdate.PopBack();
            // The index is read before the filter because C# evaluates arguments left to right,
            // which matches the order Write uses for Insert.
            case 7: return new SpaceFilterUpdate.Insert(FfiConverterUInt32.INSTANCE.Read(stream), FfiConverterTypeSpaceFilter.INSTANCE.Read(stream));
            case 8: return new SpaceFilterUpdate.Set(FfiConverterUInt32.INSTANCE.Read(stream), FfiConverterTypeSpaceFilter.INSTANCE.Read(stream));
            case 9: return new SpaceFilterUpdate.Remove(FfiConverterUInt32.INSTANCE.Read(stream));
            case 10: return new SpaceFilterUpdate.Truncate(FfiConverterUInt32.INSTANCE.Read(stream));
            case 11: return new SpaceFilterUpdate.Reset(FfiConverterSequenceTypeSpaceFilter.INSTANCE.Read(stream));
            // A tag outside 1 to 11, such as 0 or 12, means the bytes and this converter disagree.
            // Throwing here stops any further reads from misaligned data.
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeSpaceFilterUpdate.Read()");
        }
    }

    /// <summary>
    /// The size is 4 bytes for the tag plus the size of each payload field. For example, Clear,
    /// PopFront and PopBack need only the 4 tag bytes, and Insert adds the index size and the
    /// filter size.
    /// </summary>
    public override int AllocationSize(SpaceFilterUpdate value)
    {
        switch (value)
        {
            case SpaceFilterUpdate.Append x: return 4
                + FfiConverterSequenceTypeSpaceFilter.INSTANCE.AllocationSize(x.Values);
            case SpaceFilterUpdate.Clear: return 4;
            case SpaceFilterUpdate.PushFront x: return 4
                + FfiConverterTypeSpaceFilter.INSTANCE.AllocationSize(x.Value);
            case SpaceFilterUpdate.PushBack x: return 4
                + FfiConverterTypeSpaceFilter.INSTANCE.AllocationSize(x.Value);
            case SpaceFilterUpdate.PopFront: return 4;
            case SpaceFilterUpdate.PopBack: return 4;
            case SpaceFilterUpdate.Insert x: return 4
                + FfiConverterUInt32.INSTANCE.AllocationSize(x.Index)
                + FfiConverterTypeSpaceFilter.INSTANCE.AllocationSize(x.Value);
            case SpaceFilterUpdate.Set x: return 4
                + FfiConverterUInt32.INSTANCE.AllocationSize(x.Index)
                + FfiConverterTypeSpaceFilter.INSTANCE.AllocationSize(x.Value);
            case SpaceFilterUpdate.Remove x: return 4
                + FfiConverterUInt32.INSTANCE.AllocationSize(x.Index);
            case SpaceFilterUpdate.Truncate x: return 4
                + FfiConverterUInt32.INSTANCE.AllocationSize(x.Length);
            case SpaceFilterUpdate.Reset x: return 4
                + FfiConverterSequenceTypeSpaceFilter.INSTANCE.AllocationSize(x.Values);
        }

        // Reached only when no case matched, such as for a null value or a variant not listed
        // above, because every case returns.
        throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeSpaceFilterUpdate.AllocationSize()");
    }

    /// <summary>
    /// Each branch writes its tag and then its payload and returns. The tag numbers must stay
    /// identical to the cases in Read.
    /// </summary>
    public override void Write(SpaceFilterUpdate value, BigEndianStream stream)
    {
        switch (value)
        {
            case SpaceFilterUpdate.Append x:
                stream.WriteInt(1);
                FfiConverterSequenceTypeSpaceFilter.INSTANCE.Write(x.Values, stream);
                return;
            case SpaceFilterUpdate.Clear:
                stream.WriteInt(2);
                return;
            case SpaceFilterUpdate.PushFront x:
                stream.WriteInt(3);
                FfiConverterTypeSpaceFilter.INSTANCE.Write(x.Value, stream);
                return;
            case SpaceFilterUpdate.PushBack x:
                stream.WriteInt(4);
                FfiConverterTypeSpaceFilter.INSTANCE.Write(x.Value, stream);
                return;
            case SpaceFilterUpdate.PopFront:
                stream.WriteInt(5);
                return;
            case SpaceFilterUpdate.PopBack:
                stream.WriteInt(6);
                return;
            case SpaceFilterUpdate.Insert x:
                stream.WriteInt(7);
                // The index goes before the filter, in the same order that Read takes them back.
                FfiConverterUInt32.INSTANCE.Write(x.Index, stream);
                FfiConverterTypeSpaceFilter.INSTANCE.Write(x.Value, stream);
                return;
            case SpaceFilterUpdate.Set x:
                stream.WriteInt(8);
                FfiConverterUInt32.INSTANCE.Write(x.Index, stream);
                FfiConverterTypeSpaceFilter.INSTANCE.Write(x.Value, stream);
                return;
            case SpaceFilterUpdate.Remove x:
                stream.WriteInt(9);
                FfiConverterUInt32.INSTANCE.Write(x.Index, stream);
                return;
            case SpaceFilterUpdate.Truncate x:
                stream.WriteInt(10);
                FfiConverterUInt32.INSTANCE.Write(x.Length, stream);
                return;
            case SpaceFilterUpdate.Reset x:
                stream.WriteInt(11);
                FfiConverterSequenceTypeSpaceFilter.INSTANCE.Write(x.Values, stream);
                return;
        }
        // Reached only when no case matched, as in AllocationSize.
        throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeSpaceFilterUpdate.Write()");
    }
}
