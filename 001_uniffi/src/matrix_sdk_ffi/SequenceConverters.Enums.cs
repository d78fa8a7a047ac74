/*
 * Converts arrays of fourteen element types to and from the big-endian byte buffers passed across
 * the FFI boundary. Each converter frames an array as a 4-byte element count followed by the
 * items, and hands every item to the matching single-element converter's INSTANCE. AllocationSize
 * lets a caller size a buffer before Write fills it. Both methods treat a null array as an empty
 * one, so the bytes reserved match the bytes written. Read reverses Write: it takes the count,
 * then exactly that many items from the current stream position, so items must be written in the
 * order Read consumes them.
 */
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.CompilerServices;

#pragma warning disable 8625

#pragma warning disable 8981

namespace uniffi.matrix_sdk_ffi {
    /// <summary>
    /// Array converter for GalleryItemType. The layout is a 4-byte count, then each item as
    /// FfiConverterTypeGalleryItemType encodes it, with no padding or terminator between items.
    /// </summary>
    internal class FfiConverterSequenceTypeGalleryItemType: FfiConverterRustBuffer<GalleryItemType[]> {
        /// <summary>
        /// Shared instance used wherever this array type is converted; the class keeps no per-call
        /// state, so one object serves every call.
        /// </summary>
        public static FfiConverterSequenceTypeGalleryItemType INSTANCE = new FfiConverterSequenceTypeGalleryItemType();

        public override GalleryItemType[] Read(BigEndianStream stream) {
            // The count is the first 4 bytes at the stream's current position, matching the 4
            // bytes that AllocationSize reserves and Write emits for it.
            var length = stream.ReadInt();
            // A zero count returns the shared empty array and reads nothing further, so an empty
            // sequence costs exactly the 4 count bytes.
            if (length == 0) {
                return System.Array.Empty<GalleryItemType>();
            }
            
            // A negative count makes this allocation throw OverflowException before any item is
            // read.
            var array = new GalleryItemType[length]; 
            // The method group is bound to a delegate once here, rather than once per element
            // inside the loop.
            var readerFn = FfiConverterTypeGalleryItemType.INSTANCE.Read;
            
            // Items are read in index order, each advancing the stream. If the stream runs out
            // partway, the element reader's exception propagates and the partly filled array is
            // never returned.
            for (var index = 0; index < length; index++) {
                array[index] = readerFn(stream);
            }
            return array;
        }

        public override int AllocationSize(GalleryItemType[] value) {
            // A null array is sized as the bare count, because Write emits only a zero count for
            // it.
            if (value == null) {
                return 4;
            }
            
            // Starts with 4 for the count prefix. Each element's size comes from its own
            // converter, so variable-size items are handled.
            var size = 4;
            var allocationSizeFn = FfiConverterTypeGalleryItemType.INSTANCE.AllocationSize;
            // Enumerable.Sum over ints is checked and throws OverflowException rather than
            // wrapping. For example, three items of 4 bytes each give 4 + 12 = 16.
            size += value.Sum(item => allocationSizeFn(item));
            
            return size;
        }

        public override void Write(GalleryItemType[] value, BigEndianStream stream) {
            // Null is written as a zero count, so reading it back yields an empty array, not null.
            if (value == null) {
                stream.WriteInt(0);
                return;
            }
            
            // The count goes first so that Read can allocate the array before reading any item.
            stream.WriteInt(value.Length);
            var writerFn = FfiConverterTypeGalleryItemType.INSTANCE.Write;
            // Each item is appended directly after the count with the element converter's Write,
            // in the order Read will consume them.
            value.ForEach(item => writerFn(item, stream));
        }
    }

    /// <summary>
    /// Array converter for LiveLocationShareUpdate, using the same count-then-items layout. Each
    /// item's bytes come from FfiConverterTypeLiveLocationShareUpdate.
    /// </summary>
    internal class FfiConverterSequenceTypeLiveLocationShareUpdate: FfiConverterRustBuffer<LiveLocationShareUpdate[]> {
        public static FfiConverterSequenceTypeLiveLocationShareUpdate INSTANCE = new FfiConverterSequenceTypeLiveLocationShareUpdate();

        public override LiveLocationShareUpdate[] Read(BigEndianStream stream) {
            var length = stream.ReadInt();
            // Trace for an empty array: AllocationSize gives 4 + 0, Write emits a zero count, and
            // this branch returns the shared empty array.
            if (length == 0) {
                return System.Array.Empty<LiveLocationShareUpdate>();
            }
            
            var array = new LiveLocationShareUpdate[length]; 
            var readerFn = FfiConverterTypeLiveLocationShareUpdate.INSTANCE.Read;
            
            for (var index = 0; index < length; index++) {
                // Each call must leave the stream exactly at the start of the next item, because
                // nothing between items marks where one ends.
                array[index] = readerFn(stream);
            }
            return array;
        }

        public override int AllocationSize(LiveLocationShareUpdate[] value) {
            if (value == null) {
                return 4;
            }
            
            var size = 4;
            var allocationSizeFn = FfiConverterTypeLiveLocationShareUpdate.INSTANCE.AllocationSize;
            // The total must equal what Write produces, or the buffer sized from it will not match
            // the bytes written.
            size += value.Sum(item => allocationSizeFn(item));
            
            return size;
        }

        public override void Write(LiveLocationShareUpdate[] value, BigEndianStream stream) {
            if (value == null) {
                // Writing zero for null keeps this branch consistent with the 4 bytes
                // AllocationSize returns for null.
                stream.WriteInt(0);
                return;
            }
            
            stream.WriteInt(value.Length);
            var writerFn = FfiConverterTypeLiveLocationShareUpdate.INSTANCE.Write;
            value.ForEach(item => writerFn(item, stream));
        }
    }

    /// <summary>
    /// Array converter for Membership, framed as a 4-byte count followed by items encoded by
    /// FfiConverterTypeMembership.
    /// </summary>
    internal class FfiConverterSequenceTypeMembership: FfiConverterRustBuffer<Membership[]> {
        public static FfiConverterSequenceTypeMembership INSTANCE = new FfiConverterSequenceTypeMembership();

        public override Membership[] Read(BigEndianStream stream) {
            var length = stream.ReadInt();
            if (length == 0) {
                // The empty case returns one shared array instance, so callers must not rely on
                // receiving a distinct object.
                return System.Array.Empty<Membership>();
            }
            
            var array = new Membership[length]; 
            var readerFn = FfiConverterTypeMembership.INSTANCE.Read;
            
            for (var index = 0; index < length; index++) {
                // With a count of 2, this loop runs for index 0 and 1 and reads two consecutive
                // items.
                array[index] = readerFn(stream);
            }
            return array;
        }

        public override int AllocationSize(Membership[] value) {
            if (value == null) {
                return 4;
            }
            
            var size = 4;
            var allocationSizeFn = FfiConverterTypeMembership.INSTANCE.AllocationSize;
            // The per-item size is asked of the element converter rather than assumed, so the
            // total stays correct whatever size each item encodes to.
            size += value.Sum(item => allocationSizeFn(item));
            
            return size;
        }

        public override void Write(Membership[] value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteInt(0);
                return;
            }
            
            // The count written is the array length; Read depends on it to know how many items
            // follow.
            stream.WriteInt(value.Length);
            var writerFn = FfiConverterTypeMembership.INSTANCE.Write;
            value.ForEach(item => writerFn(item, stream));
        }
    }

    /// <summary>
    /// Array converter for OAuthPrompt, using the same count-prefixed layout with items encoded by
    /// FfiConverterTypeOAuthPrompt.
    /// </summary>
    internal class FfiConverterSequenceTypeOAuthPrompt: FfiConverterRustBuffer<OAuthPrompt[]> {
        public static FfiConverterSequenceTypeOAuthPrompt INSTANCE = new FfiConverterSequenceTypeOAuthPrompt();

        public override OAuthPrompt[] Read(BigEndianStream stream) {
            var length = stream.ReadInt();
            if (length == 0) {
                return System.Array.Empty<OAuthPrompt>();
            }
            
            // The array is sized from the count before any item is read, so a count larger than
            // the items actually present fails partway through the loop.
            var array = new OAuthPrompt[length]; 
            var readerFn = FfiConverterTypeOAuthPrompt.INSTANCE.Read;
            
            for (var index = 0; index < length; index++) {
                array[index] = readerFn(stream);
            }
            return array;
        }

        public override int AllocationSize(OAuthPrompt[] value) {
            if (value == null) {
                return 4;
            }
            
            var size = 4;
            var allocationSizeFn = FfiConverterTypeOAuthPrompt.INSTANCE.AllocationSize;
            // For an empty array Sum returns 0, so the result is 4, which is what Write produces
            // for a zero count.
            size += value.Sum(item => allocationSizeFn(item));
            
            return size;
        }

        public override void Write(OAuthPrompt[] value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteInt(0);
                return;
            }
            
            stream.WriteInt(value.Length);
            var writerFn = FfiConverterTypeOAuthPrompt.INSTANCE.Write;
            // Items are written straight after the count with no separators between them.
            value.ForEach(item => writerFn(item, stream));
        }
    }

    /// <summary>
    /// Array converter for PasswordStrengthSuggestion, framed as a count followed by items from
    /// FfiConverterTypePasswordStrengthSuggestion.
    /// </summary>
    internal class FfiConverterSequenceTypePasswordStrengthSuggestion: FfiConverterRustBuffer<PasswordStrengthSuggestion[]> {
        public static FfiConverterSequenceTypePasswordStrengthSuggestion INSTANCE = new FfiConverterSequenceTypePasswordStrengthSuggestion();

        public override PasswordStrengthSuggestion[] Read(BigEndianStream stream) {
            var length = stream.ReadInt();
            if (length == 0) {
                return System.Array.Empty<PasswordStrengthSuggestion>();
            }
            
            var array = new PasswordStrengthSuggestion[length]; 
            // Reads through the element converter's singleton, so the element format is defined in
            // one place for both single values and arrays.
            var readerFn = FfiConverterTypePasswordStrengthSuggestion.INSTANCE.Read;
            
            for (var index = 0; index < length; index++) {
                array[index] = readerFn(stream);
            }
            return array;
        }

        public override int AllocationSize(PasswordStrengthSuggestion[] value) {
            if (value == null) {
                return 4;
            }
            
            var size = 4;
            var allocationSizeFn = FfiConverterTypePasswordStrengthSuggestion.INSTANCE.AllocationSize;
            // The count prefix plus the sum of item sizes gives the exact byte length of Write's
            // output.
            size += value.Sum(item => allocationSizeFn(item));
            
            return size;
        }

        public override void Write(PasswordStrengthSuggestion[] value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteInt(0);
                return;
            }
            
            // Read reverses this layout: the count first, then the items in the same order.
            stream.WriteInt(value.Length);
            var writerFn = FfiConverterTypePasswordStrengthSuggestion.INSTANCE.Write;
            value.ForEach(item => writerFn(item, stream));
        }
    }

    /// <summary>
    /// Array converter for PushCondition, using the same count-then-items layout with items from
    /// FfiConverterTypePushCondition.
    /// </summary>
    internal class FfiConverterSequenceTypePushCondition: FfiConverterRustBuffer<PushCondition[]> {
        public static FfiConverterSequenceTypePushCondition INSTANCE = new FfiConverterSequenceTypePushCondition();

        public override PushCondition[] Read(BigEndianStream stream) {
            var length = stream.ReadInt();
            if (length == 0) {
                return System.Array.Empty<PushCondition>();
            }
            
            var array = new PushCondition[length]; 
            var readerFn = FfiConverterTypePushCondition.INSTANCE.Read;
            
            for (var index = 0; index < length; index++) {
                // Each item is decoded independently at the current stream position; a failure in
                // one item stops the whole read.
                array[index] = readerFn(stream);
            }
            return array;
        }

        public override int AllocationSize(PushCondition[] value) {
            if (value == null) {
                return 4;
            }
            
            var size = 4;
            var allocationSizeFn = FfiConverterTypePushCondition.INSTANCE.AllocationSize;
            // An overflowing total raises an exception here instead of producing a wrapped size
            // for the buffer.
            size += value.Sum(item => allocationSizeFn(item));
            
            return size;
        }

        public override void Write(PushCondition[] value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteInt(0);
                return;
            }
            
            // For a two-item array this writes the count 2, and then the line below writes both
            // items.
            stream.WriteInt(value.Length);
            var writerFn = FfiConverterTypePushCondition.INSTANCE.Write;
            value.ForEach(item => writerFn(item, stream));
        }
    }

    /// <summary>
    /// Array converter for RelationType, framed as a 4-byte count and then items encoded by
    /// FfiConverterTypeRelationType.
    /// </summary>
    internal class FfiConverterSequenceTypeRelationType: FfiConverterRustBuffer<RelationType[]> {
        public static FfiConverterSequenceTypeRelationType INSTANCE = new FfiConverterSequenceTypeRelationType();

        public override RelationType[] Read(BigEndianStream stream) {
            var length = stream.ReadInt();
            // A zero count reads no item bytes at all; the stream is left just past the count.
            if (length == 0) {
                return System.Array.Empty<RelationType>();
            }
            
            var array = new RelationType[length]; 
            var readerFn = FfiConverterTypeRelationType.INSTANCE.Read;
            
            for (var index = 0; index < length; index++) {
                array[index] = readerFn(stream);
            }
            return array;
        }

        public override int AllocationSize(RelationType[] value) {
            if (value == null) {
                return 4;
            }
            
            var size = 4;
            var allocationSizeFn = FfiConverterTypeRelationType.INSTANCE.AllocationSize;
            // For example, one item of 4 bytes and one of 8 bytes give 4 + 12 = 16.
            size += value.Sum(item => allocationSizeFn(item));
            
            return size;
        }

        public override void Write(RelationType[] value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteInt(0);
                return;
            }
            
            stream.WriteInt(value.Length);
            var writerFn = FfiConverterTypeRelationType.INSTANCE.Write;
            value.ForEach(item => writerFn(item, stream));
        }
    }

    /// <summary>
    /// Array converter for RoomDirectorySearchEntryUpdate, using the same count-prefixed layout
    /// with items from FfiConverterTypeRoomDirectorySearchEntryUpdate.
    /// </summary>
    internal class FfiConverterSequenceTypeRoomDirectorySearchEntryUpdate: FfiConverterRustBuffer<RoomDirectorySearchEntryUpdate[]> {
        public static FfiConverterSequenceTypeRoomDirectorySearchEntryUpdate INSTANCE = new FfiConverterSequenceTypeRoomDirectorySearchEntryUpdate();

        public override RoomDirectorySearchEntryUpdate[] Read(BigEndianStream stream) {
            var length = stream.ReadInt();
            if (length == 0) {
                return System.Array.Empty<RoomDirectorySearchEntryUpdate>();
            }
            
            var array = new RoomDirectorySearchEntryUpdate[length]; 
            var readerFn = FfiConverterTypeRoomDirectorySearchEntryUpdate.INSTANCE.Read;
            
            for (var index = 0; index < length; index++) {
                // Index order here must match the order Write emits items, because the buffer
                // carries no per-item index.
                array[index] = readerFn(stream);
            }
            return array;
        }

        public override int AllocationSize(RoomDirectorySearchEntryUpdate[] value) {
            if (value == null) {
                return 4;
            }
            
            var size = 4;
            var allocationSizeFn = FfiConverterTypeRoomDirectorySearchEntryUpdate.INSTANCE.AllocationSize;
            size += value.Sum(item => allocationSizeFn(item));
            
            return size;
        }

        public override void Write(RoomDirectorySearchEntryUpdate[] value, BigEndianStream stream) {
            // Null and an empty array produce the same 4-byte output, so they cannot be told apart
            // after a round trip.
            if (value == null) {
                stream.WriteInt(0);
                return;
            }
            
            stream.WriteInt(value.Length);
            var writerFn = FfiConverterTypeRoomDirectorySearchEntryUpdate.INSTANCE.Write;
            value.ForEach(item => writerFn(item, stream));
        }
    }

    /// <summary>
    /// Array converter for RoomListEntriesDynamicFilterKind, framed as a count followed by items
    /// from FfiConverterTypeRoomListEntriesDynamicFilterKind.
    /// </summary>
    internal class FfiConverterSequenceTypeRoomListEntriesDynamicFilterKind: FfiConverterRustBuffer<RoomListEntriesDynamicFilterKind[]> {
        public static FfiConverterSequenceTypeRoomListEntriesDynamicFilterKind INSTANCE = new FfiConverterSequenceTypeRoomListEntriesDynamicFilterKind();

        public override RoomListEntriesDynamicFilterKind[] Read(BigEndianStream stream) {
            var length = stream.ReadInt();
            if (length == 0) {
                return System.Array.Empty<RoomListEntriesDynamicFilterKind>();
            }
            
            // The array length is exactly the count read, so the returned array has no spare or
            // trailing slots.
            var array = new RoomListEntriesDynamicFilterKind[length]; 
            var readerFn = FfiConverterTypeRoomListEntriesDynamicFilterKind.INSTANCE.Read;
            
            for (var index = 0; index < length; index++) {
                array[index] = readerFn(stream);
            }
            return array;
        }

        public override int AllocationSize(RoomListEntriesDynamicFilterKind[] value) {
            if (value == null) {
                return 4;
            }
            
            var size = 4;
            var allocationSizeFn = FfiConverterTypeRoomListEntriesDynamicFilterKind.INSTANCE.AllocationSize;
            // Delegates each item's size to its own converter, so this method stays correct if
            // that item format changes.
            size += value.Sum(item => allocationSizeFn(item));
            
            return size;
        }

        public override void Write(RoomListEntriesDynamicFilterKind[] value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteInt(0);
                return;
            }
            
            stream.WriteInt(value.Length);
            var writerFn = FfiConverterTypeRoomListEntriesDynamicFilterKind.INSTANCE.Write;
            value.ForEach(item => writerFn(item, stream));
        }
    }

    /// <summary>
    /// Array converter for RoomListEntriesUpdate, using the same count-then-items layout with items
    /// from FfiConverterTypeRoomListEntriesUpdate.
    /// </summary>
    internal class FfiConverterSequenceTypeRoomListEntriesUpdate: FfiConverterRustBuffer<RoomListEntriesUpdate[]> {
        public static FfiConverterSequenceTypeRoomListEntriesUpdate INSTANCE = new FfiConverterSequenceTypeRoomListEntriesUpdate();

        public override RoomListEntriesUpdate[] Read(BigEndianStream stream) {
            var length = stream.ReadInt();
            if (length == 0) {
                return System.Array.Empty<RoomListEntriesUpdate>();
            }
            
            var array = new RoomListEntriesUpdate[length]; 
            var readerFn = FfiConverterTypeRoomListEntriesUpdate.INSTANCE.Read;
            
            for (var index = 0; index < length; index++) {
                // Each read both fills a slot and advances the stream to the next item's first
                // byte.
                array[index] = readerFn(stream);
            }
            return array;
        }

        public override int AllocationSize(RoomListEntriesUpdate[] value) {
            if (value == null) {
                return 4;
            }
            
            var size = 4;
            var allocationSizeFn = FfiConverterTypeRoomListEntriesUpdate.INSTANCE.AllocationSize;
            size += value.Sum(item => allocationSizeFn(item));
            
            return size;
        }

        public override void Write(RoomListEntriesUpdate[] value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteInt(0);
                return;
            }
            
            // The length written here is the value that Read later allocates its array from.
            stream.WriteInt(value.Length);
            var writerFn = FfiConverterTypeRoomListEntriesUpdate.INSTANCE.Write;
            value.ForEach(item => writerFn(item, stream));
        }
    }

    /// <summary>
    /// Array converter for RoomMessageEventMessageType, framed as a 4-byte count and then items
    /// from FfiConverterTypeRoomMessageEventMessageType.
    /// </summary>
    internal class FfiConverterSequenceTypeRoomMessageEventMessageType: FfiConverterRustBuffer<RoomMessageEventMessageType[]> {
        public static FfiConverterSequenceTypeRoomMessageEventMessageType INSTANCE = new FfiConverterSequenceTypeRoomMessageEventMessageType();

        public override RoomMessageEventMessageType[] Read(BigEndianStream stream) {
            var length = stream.ReadInt();
            if (length == 0) {
                return System.Array.Empty<RoomMessageEventMessageType>();
            }
            
            var array = new RoomMessageEventMessageType[length]; 
            var readerFn = FfiConverterTypeRoomMessageEventMessageType.INSTANCE.Read;
            
            for (var index = 0; index < length; index++) {
                array[index] = readerFn(stream);
            }
            return array;
        }

        public override int AllocationSize(RoomMessageEventMessageType[] value) {
            if (value == null) {
                return 4;
            }
            
            var size = 4;
            var allocationSizeFn = FfiConverterTypeRoomMessageEventMessageType.INSTANCE.AllocationSize;
            // The sum counts only the item bytes; the 4 count bytes were already added above.
            size += value.Sum(item => allocationSizeFn(item));
            
            return size;
        }

        public override void Write(RoomMessageEventMessageType[] value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteInt(0);
                return;
            }
            
            stream.WriteInt(value.Length);
            var writerFn = FfiConverterTypeRoomMessageEventMessageType.INSTANCE.Write;
            value.ForEach(item => writerFn(item, stream));
        }
    }

    /// <summary>
    /// Array converter for SearchServiceResult, using the same count-prefixed layout with items
    /// from FfiConverterTypeSearchServiceResult.
    /// </summary>
    internal class FfiConverterSequenceTypeSearchServiceResult: FfiConverterRustBuffer<SearchServiceResult[]> {
        public static FfiConverterSequenceTypeSearchServiceResult INSTANCE = new FfiConverterSequenceTypeSearchServiceResult();

        public override SearchServiceResult[] Read(BigEndianStream stream) {
            var length = stream.ReadInt();
            if (length == 0) {
                return System.Array.Empty<SearchServiceResult>();
            }
            
            var array = new SearchServiceResult[length]; 
            var readerFn = FfiConverterTypeSearchServiceResult.INSTANCE.Read;
            
            // Reading stops after exactly the counted number of items, leaving any later bytes in
            // the stream for the next reader.
            for (var index = 0; index < length; index++) {
                array[index] = readerFn(stream);
            }
            return array;
        }

        public override int AllocationSize(SearchServiceResult[] value) {
            if (value == null) {
                return 4;
            }
            
            var size = 4;
            var allocationSizeFn = FfiConverterTypeSearchServiceResult.INSTANCE.AllocationSize;
            size += value.Sum(item => allocationSizeFn(item));
            
            return size;
        }

        public override void Write(SearchServiceResult[] value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteInt(0);
                return;
            }
            
            stream.WriteInt(value.Length);
            var writerFn = FfiConverterTypeSearchServiceResult.INSTANCE.Write;
            value.ForEach(item => writerFn(item, stream));
        }
    }

    /// <summary>
    /// Array converter for SearchServiceResultsUpdate, framed as a count followed by items from
    /// FfiConverterTypeSearchServiceResultsUpdate.
    /// </summary>
    internal class FfiConverterSequenceTypeSearchServiceResultsUpdate: FfiConverterRustBuffer<SearchServiceResultsUpdate[]> {
        public static FfiConverterSequenceTypeSearchServiceResultsUpdate INSTANCE = new FfiConverterSequenceTypeSearchServiceResultsUpdate();

        public override SearchServiceResultsUpdate[] Read(BigEndianStream stream) {
            var length = stream.ReadInt();
            if (length == 0) {
                return System.Array.Empty<SearchServiceResultsUpdate>();
            }
            
            var array = new SearchServiceResultsUpdate[length]; 
            var readerFn = FfiConverterTypeSearchServiceResultsUpdate.INSTANCE.Read;
            
            for (var index = 0; index < length; index++) {
                array[index] = readerFn(stream);
            }
            return array;
        }

        public override int AllocationSize(SearchServiceResultsUpdate[] value) {
            if (value == null) {
                return 4;
            }
            
            var size = 4;
            var allocationSizeFn = FfiConverterTypeSearchServiceResultsUpdate.INSTANCE.AllocationSize;
            // AllocationSize must be computed on the same array that is later written; if the
            // array changes in between, the reserved size no longer matches.
            size += value.Sum(item => allocationSizeFn(item));
            
            return size;
        }

        public override void Write(SearchServiceResultsUpdate[] value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteInt(0);
                return;
            }
            
            stream.WriteInt(value.Length);
            var writerFn = FfiConverterTypeSearchServiceResultsUpdate.INSTANCE.Write;
            value.ForEach(item => writerFn(item, stream));
        }
    }

    /// <summary>
    /// Array converter for SlidingSyncVersion, using the same count-then-items layout with items
    /// from FfiConverterTypeSlidingSyncVersion.
    /// </summary>
    internal class FfiConverterSequenceTypeSlidingSyncVersion: FfiConverterRustBuffer<SlidingSyncVersion[]> {
        public static FfiConverterSequenceTypeSlidingSyncVersion INSTANCE = new FfiConverterSequenceTypeSlidingSyncVersion();

        public override SlidingSyncVersion[] Read(BigEndianStream stream) {
            var length = stream.ReadInt();
            if (length == 0) {
                return System.Array.Empty<SlidingSyncVersion>();
            }
            
            var array = new SlidingSyncVersion[length]; 
            var readerFn = FfiConverterTypeSlidingSyncVersion.INSTANCE.Read;
            
            for (var index = 0; index < length; index++) {
                // Trace for a count of 1: one item is read into index 0, and a one-element array
                // is returned.
                array[index] = readerFn(stream);
            }
            return array;
        }

        public override int AllocationSize(SlidingSyncVersion[] value) {
            if (value == null) {
                return 4;
            }
            
            var size = 4;
            var allocationSizeFn = FfiConverterTypeSlidingSyncVersion.INSTANCE.AllocationSize;
            size += value.Sum(item => allocationSizeFn(item));
            
            return size;
        }

        public override void Write(SlidingSyncVersion[] value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteInt(0);
                return;
            }
            
            // The count is followed directly by the items, mirroring Read above and the size
            // computed by AllocationSize.
            stream.WriteInt(value.Length);
            var writerFn = FfiConverterTypeSlidingSyncVersion.INSTANCE.Write;
            value.ForEach(item => writerFn(item, stream));
        }
    }
}
