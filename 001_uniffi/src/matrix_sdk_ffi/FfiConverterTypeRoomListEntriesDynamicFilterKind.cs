/*
 * Converts RoomListEntriesDynamicFilterKind values to and from a big-endian stream, writing each
 * one as an int tag followed by that variant's payload. Read turns tags 1 to 18 back into variant
 * objects. Write emits the same tags, and AllocationSize predicts how much Write will produce.
 * Payloads are handed to other converters through their INSTANCE fields. All and Any carry
 * sequences of this same kind, so nested filter trees are handled by recursion through the
 * sequence converter. The tag numbers in all three methods must stay in step, or data written by
 * one side is decoded as a different variant.
 */
namespace uniffi.matrix_sdk_ffi;

using System;

using System.Linq;

/// <summary>
/// Inherits the RustBuffer-based conversion from its base class and supplies only the per-variant
/// encoding: the tag choice, the payload order and the size sum.
/// </summary>
internal class FfiConverterTypeRoomListEntriesDynamicFilterKind :
     FfiConverterRustBuffer<RoomListEntriesDynamicFilterKind>
{
    /// <summary>
    /// Shared converter instance, typed as the base class, so callers reuse one object instead of
    /// constructing a new converter for each value.
    /// </summary>
    public static FfiConverterRustBuffer<RoomListEntriesDynamicFilterKind> INSTANCE = new FfiConverterTypeRoomListEntriesDynamicFilterKind();

    

    /// <summary>
    /// Reads the tag first and then exactly the payload that Write put after that tag, leaving the
    /// stream positioned at the next value.
    /// </summary>
    public override RoomListEntriesDynamicFilterKind Read(BigEndianStream stream) {
        // The tag alone picks the variant. Variants without fields consume nothing more from the
        // stream.
        var value = stream.ReadInt();
        switch (value) {
            // All and Any read a nested sequence of filter kinds, which in turn calls back into
            // this Read for each element, so arbitrarily deep trees decode depth-first.
            case 1: return new RoomListEntriesDynamicFilterKind.All(
                    FfiConverterSequenceTypeRoomListEntriesDynamicFilterKind.INSTANCE.Read(stream)
                    );
            case 2: return new RoomListEntriesDynamicFilterKind.Any(
                    FfiConverterSequenceTypeRoomListEntriesDynamicFilterKind.INSTANCE.Read(stream)
                    );
            case 3: return new RoomListEntriesDynamicFilterKind.Identifiers(
                    FfiConverterSequenceString.INSTANCE.Read(stream)
                    );
            // Tags 4 to 7, 9 to 13, 15 and 18 are fieldless variants. For example, reading tag 7
            // returns a new Joined and advances the stream only past the tag.
            case 4: return new RoomListEntriesDynamicFilterKind.NonSpace(
                    );
            case 5: return new RoomListEntriesDynamicFilterKind.Space(
                    );
            case 6: return new RoomListEntriesDynamicFilterKind.NonLeft(
                    );
            case 7: return new RoomListEntriesDynamicFilterKind.Joined(
                    );
            // ReadReceipts and Category delegate their single field to the matching filter
            // converter, which reads it straight after the tag.
            case 8: return new RoomListEntriesDynamicFilterKind.ReadReceipts(
                    FfiConverterTypeRoomListFilterReadReceipts.INSTANCE.Read(stream)
                    );
            case 9: return new RoomListEntriesDynamicFilterKind.Favourite(
                    );
            case 10: return new RoomListEntriesDynamicFilterKind.LowPriority(
                    );
            case 11: return new RoomListEntriesDynamicFilterKind.NonLowPriority(
                    );
            case 12: return new RoomListEntriesDynamicFilterKind.NonFavorite(
                    );
            case 13: return new RoomListEntriesDynamicFilterKind.Invite(
                    );
            case 14: return new RoomListEntriesDynamicFilterKind.Category(
                    FfiConverterTypeRoomListFilterCategory.INSTANCE.Read(stream)
                    );
            case 15: return new RoomListEntriesDynamicFilterKind.None(
                    );
            // Tags 16 and 17 both carry one string pattern. Only the tag tells a normalized match
            // from a fuzzy match.
            case 16: return new RoomListEntriesDynamicFilterKind.NormalizedMatchRoomName(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
            case 17: return new RoomListEntriesDynamicFilterKind.FuzzyMatchRoomName(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
            case 18: return new RoomListEntriesDynamicFilterKind.DeduplicateVersions(
                    );
            // Any tag outside 1 to 18, such as 0 or 19, ends decoding with an InternalException
            // instead of guessing a variant.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomListEntriesDynamicFilterKind.Read()", value));
        }
    }

    /// <summary>
    /// Returns the byte count Write needs for this value: 4 for the int tag plus the payload size
    /// reported by the field's converter. Fieldless variants therefore cost exactly 4.
    /// </summary>
    public override int AllocationSize(RoomListEntriesDynamicFilterKind value) {
        // For All, the size includes the nested sequence's size, which recursively covers every
        // child filter.
        if (value is RoomListEntriesDynamicFilterKind.All all) {
            return
                4
                + FfiConverterSequenceTypeRoomListEntriesDynamicFilterKind.INSTANCE.AllocationSize(all.Filters)
                ;
        }
        if (value is RoomListEntriesDynamicFilterKind.Any any) {
            return
                4
                + FfiConverterSequenceTypeRoomListEntriesDynamicFilterKind.INSTANCE.AllocationSize(any.Filters)
                ;
        }
        if (value is RoomListEntriesDynamicFilterKind.Identifiers identifiers) {
            return
                4
                + FfiConverterSequenceString.INSTANCE.AllocationSize(identifiers.IdentifiersValue)
                ;
        }
        // NonSpace, like every other fieldless variant below, has only its tag to count, so a
        // value such as Joined sizes to 4 and Write emits just the int 7.
        if (value is RoomListEntriesDynamicFilterKind.NonSpace nonSpace) {
            return
                4
                ;
        }
        if (value is RoomListEntriesDynamicFilterKind.Space space) {
            return
                4
                ;
        }
        if (value is RoomListEntriesDynamicFilterKind.NonLeft nonLeft) {
            return
                4
                ;
        }
        if (value is RoomListEntriesDynamicFilterKind.Joined joined) {
            return
                4
                ;
        }
        if (value is RoomListEntriesDynamicFilterKind.ReadReceipts readReceipts) {
            return
                4
                + FfiConverterTypeRoomListFilterReadReceipts.INSTANCE.AllocationSize(readReceipts.Expect)
                ;
        }
        if (value is RoomListEntriesDynamicFilterKind.Favourite favourite) {
            return
                4
                ;
        }
        if (value is RoomListEntriesDynamicFilterKind.LowPriority lowPriority) {
            return
                4
                ;
        }
        if (value is RoomListEntriesDynamicFilterKind.NonLowPriority nonLowPriority) {
            return
                4
                ;
        }
        if (value is RoomListEntriesDynamicFilterKind.NonFavorite nonFavorite) {
            return
                4
                ;
        }
        if (value is RoomListEntriesDynamicFilterKind.Invite invite) {
            return
                4
                ;
        }
        if (value is RoomListEntriesDynamicFilterKind.Category category) {
            return
                4
                + FfiConverterTypeRoomListFilterCategory.INSTANCE.AllocationSize(category.Expect)
                ;
        }
        // None is an ordinary variant with its own tag, 15, and it is written like the other
        // fieldless variants. It does not stand for a missing value.
        if (value is RoomListEntriesDynamicFilterKind.None none) {
            return
                4
                ;
        }
        if (value is RoomListEntriesDynamicFilterKind.NormalizedMatchRoomName normalizedMatchRoomName) {
            return
                4
                + FfiConverterString.INSTANCE.AllocationSize(normalizedMatchRoomName.Pattern)
                ;
        }
        if (value is RoomListEntriesDynamicFilterKind.FuzzyMatchRoomName fuzzyMatchRoomName) {
            return
                4
                + FfiConverterString.INSTANCE.AllocationSize(fuzzyMatchRoomName.Pattern)
                ;
        }
        if (value is RoomListEntriesDynamicFilterKind.DeduplicateVersions deduplicateVersions) {
            return
                4
                ;
        }
        // A null value matches none of the type tests above, and neither does an unknown subclass,
        // so it reaches this throw. Write behaves the same way.
        throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomListEntriesDynamicFilterKind.AllocationSize()", value));
    }

    /// <summary>
    /// Writes the tag and then the payload, in the same order and with the same numbers that Read
    /// expects. The byte count must match what AllocationSize reported for the same value.
    /// </summary>
    public override void Write(RoomListEntriesDynamicFilterKind value, BigEndianStream stream) {
        // Each branch returns right after writing, so exactly one tag is emitted per value. For
        // All, the nested sequence follows the tag 1.
        if (value is RoomListEntriesDynamicFilterKind.All all) {
            stream.WriteInt(1);
            FfiConverterSequenceTypeRoomListEntriesDynamicFilterKind.INSTANCE.Write(all.Filters, stream);
            return;
        }
        if (value is RoomListEntriesDynamicFilterKind.Any any) {
            stream.WriteInt(2);
            FfiConverterSequenceTypeRoomListEntriesDynamicFilterKind.INSTANCE.Write(any.Filters, stream);
            return;
        }
        if (value is RoomListEntriesDynamicFilterKind.Identifiers identifiers) {
            stream.WriteInt(3);
            FfiConverterSequenceString.INSTANCE.Write(identifiers.IdentifiersValue, stream);
            return;
        }
        if (value is RoomListEntriesDynamicFilterKind.NonSpace nonSpace) {
            stream.WriteInt(4);
            return;
        }
        if (value is RoomListEntriesDynamicFilterKind.Space space) {
            stream.WriteInt(5);
            return;
        }
        if (value is RoomListEntriesDynamicFilterKind.NonLeft nonLeft) {
            stream.WriteInt(6);
            return;
        }
        if (value is RoomListEntriesDynamicFilterKind.Joined joined) {
            stream.WriteInt(7);
            return;
        }
        // The ReadReceipts and Category payloads are written by the same converters that Read uses
        // for tags 8 and 14.
        if (value is RoomListEntriesDynamicFilterKind.ReadReceipts readReceipts) {
            stream.WriteInt(8);
            FfiConverterTypeRoomListFilterReadReceipts.INSTANCE.Write(readReceipts.Expect, stream);
            return;
        }
        if (value is RoomListEntriesDynamicFilterKind.Favourite favourite) {
            stream.WriteInt(9);
            return;
        }
        if (value is RoomListEntriesDynamicFilterKind.LowPriority lowPriority) {
            stream.WriteInt(10);
            return;
        }
        if (value is RoomListEntriesDynamicFilterKind.NonLowPriority nonLowPriority) {
            stream.WriteInt(11);
            return;
        }
        if (value is RoomListEntriesDynamicFilterKind.NonFavorite nonFavorite) {
            stream.WriteInt(12);
            return;
        }
        if (value is RoomListEntriesDynamicFilterKind.Invite invite) {
            stream.WriteInt(13);
            return;
        }
        if (value is RoomListEntriesDynamicFilterKind.Category category) {
            stream.WriteInt(14);
            FfiConverterTypeRoomListFilterCategory.INSTANCE.Write(category.Expect, stream);
            return;
        }
        if (value is RoomListEntriesDynamicFilterKind.None none) {
            stream.WriteInt(15);
            return;
        }
        // The Pattern string follows tag 16 here, or tag 17 for the fuzzy variant below, just as
        // Read expects.
        if (value is RoomListEntriesDynamicFilterKind.NormalizedMatchRoomName normalizedMatchRoomName) {
            stream.WriteInt(16);
            FfiConverterString.INSTANCE.Write(normalizedMatchRoomName.Pattern, stream);
            return;
        }
        if (value is RoomListEntriesDynamicFilterKind.FuzzyMatchRoomName fuzzyMatchRoomName) {
            stream.WriteInt(17);
            FfiConverterString.INSTANCE.Write(fuzzyMatchRoomName.Pattern, stream);
            return;
        }
        if (value is RoomListEntriesDynamicFilterKind.DeduplicateVersions deduplicateVersions) {
            stream.WriteInt(18);
            return;
        }
        // Reached only when no variant test matched. Nothing has been written to the stream at
        // this point.
        throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomListEntriesDynamicFilterKind.Write()", value));
    }

}
