/*
 * Converts arrays of record values to and from a length-prefixed byte layout on a BigEndianStream,
 * with one converter class per element type, each reached through its static INSTANCE. Every class
 * has the same shape. Write emits a 4-byte element count and then hands each element to the
 * matching element converter. Read takes the count back and calls that element converter's Read as
 * many times. AllocationSize predicts the byte total as 4 plus the sum of the element sizes. A
 * null array is written as count 0, so Read returns it as an empty array, not null.
 */
using System.Linq;

namespace uniffi.matrix_sdk_ffi {
    /// <summary>
    /// Sequence converter for Reaction arrays. The element bytes are produced and consumed only by
    /// FfiConverterTypeReaction, so a change to the Reaction layout belongs there, not here.
    /// </summary>
    internal class FfiConverterSequenceTypeReaction : FfiConverterRustBuffer<Reaction[]> {
        public static FfiConverterSequenceTypeReaction INSTANCE = new FfiConverterSequenceTypeReaction();

        /// <summary>
        /// Reads the count first, then decodes that many elements back to back. Each element
        /// converter must consume exactly its own bytes, or the next element starts at the wrong
        /// position.
        /// </summary>
        public override Reaction[] Read(BigEndianStream stream) {
            int size = stream.ReadInt();

            // A zero count allocates nothing and returns the shared empty array, so every empty
            // result from this method is the same instance.
            if (size == 0) {
                return System.Array.Empty<Reaction>();
            }

            var array = new Reaction[size];
            // Binds the method group to a delegate once, before the loop, instead of on every
            // element.
            var read = FfiConverterTypeReaction.INSTANCE.Read;
            for (var i = 0; i < size; i++) {
                array[i] = read(stream);
            }
            return array;
        }

        /// <summary>
        /// Predicts the encoded length without touching any stream. For three reactions whose
        /// element sizes are 10, 12 and 8 bytes, the result is 4 + 30 = 34.
        /// </summary>
        public override int AllocationSize(Reaction[] value) {
            var sizeForLength = 4;

            // A null array still costs the 4-byte count, which matches the zero that Write emits
            // for null.
            if (value == null) {
                return sizeForLength;
            }

            var allocationSizeFn = FfiConverterTypeReaction.INSTANCE.AllocationSize;
            // Enumerable.Sum over int is checked, so element sizes that add up to more than
            // int.MaxValue throw OverflowException instead of wrapping.
            var sizeForItems = value.Sum(item => allocationSizeFn(item));
            return sizeForLength + sizeForItems;
        }

        /// <summary>
        /// Mirrors Read: the count first, then the elements. These are the same bytes that
        /// AllocationSize counts for the same value.
        /// </summary>
        public override void Write(
            Reaction[] value,
            BigEndianStream stream
        ) {
            // Null and an empty array produce identical bytes, a lone count of 0, so the two
            // cannot be told apart after a round trip.
            if (value == null) {
                stream.WriteInt(0);
                return;
            }

            // The count must come before the elements, because Read uses it to decide how many
            // element reads to perform. There is no terminator after the last element.
            stream.WriteInt(value.Length);
            var writerFn = FfiConverterTypeReaction.INSTANCE.Write;
            value.ForEach(item => writerFn(item, stream));
        }
    }


    /// <summary>
    /// Sequence converter for ReactionSenderData arrays, using the same length-prefixed layout.
    /// Each element is delegated to FfiConverterTypeReactionSenderData.
    /// </summary>
    internal class FfiConverterSequenceTypeReactionSenderData : FfiConverterRustBuffer<ReactionSenderData[]> {
        public static FfiConverterSequenceTypeReactionSenderData INSTANCE = new FfiConverterSequenceTypeReactionSenderData();

        public override ReactionSenderData[] Read(BigEndianStream stream) {
            // Only the count's own bytes are consumed here. The element reads consume the rest,
            // leaving the stream just past the last element.
            int size = stream.ReadInt();

            if (size == 0) {
                return System.Array.Empty<ReactionSenderData>();
            }

            // A negative count makes this array allocation throw OverflowException before any
            // element is read.
            var array = new ReactionSenderData[size];
            var read = FfiConverterTypeReactionSenderData.INSTANCE.Read;
            for (var i = 0; i < size; i++) {
                array[i] = read(stream);
            }
            return array;
        }

        /// <summary>
        /// An empty array yields 4, the same as null, because Sum over no elements is 0.
        /// </summary>
        public override int AllocationSize(ReactionSenderData[] value) {
            var sizeForLength = 4;

            if (value == null) {
                return sizeForLength;
            }

            var allocationSizeFn = FfiConverterTypeReactionSenderData.INSTANCE.AllocationSize;
            var sizeForItems = value.Sum(item => allocationSizeFn(item));
            return sizeForLength + sizeForItems;
        }

        public override void Write(
            ReactionSenderData[] value,
            BigEndianStream stream
        ) {
            if (value == null) {
                stream.WriteInt(0);
                return;
            }

            // For two senders, the stream receives the count 2 followed by the two encoded
            // elements.
            stream.WriteInt(value.Length);
            var writerFn = FfiConverterTypeReactionSenderData.INSTANCE.Write;
            value.ForEach(item => writerFn(item, stream));
        }
    }


    /// <summary>
    /// Sequence converter for RecentEmoji arrays, delegating every element to
    /// FfiConverterTypeRecentEmoji.
    /// </summary>
    internal class FfiConverterSequenceTypeRecentEmoji : FfiConverterRustBuffer<RecentEmoji[]> {
        public static FfiConverterSequenceTypeRecentEmoji INSTANCE = new FfiConverterSequenceTypeRecentEmoji();

        /// <summary>
        /// Elements are stored by index in stream order, so element 0 is the first one after the
        /// count.
        /// </summary>
        public override RecentEmoji[] Read(BigEndianStream stream) {
            int size = stream.ReadInt();

            if (size == 0) {
                return System.Array.Empty<RecentEmoji>();
            }

            var array = new RecentEmoji[size];
            var read = FfiConverterTypeRecentEmoji.INSTANCE.Read;
            for (var i = 0; i < size; i++) {
                array[i] = read(stream);
            }
            return array;
        }

        public override int AllocationSize(RecentEmoji[] value) {
            var sizeForLength = 4;

            if (value == null) {
                return sizeForLength;
            }

            var allocationSizeFn = FfiConverterTypeRecentEmoji.INSTANCE.AllocationSize;
            // The lambda adapts the element converter's AllocationSize so that Sum can add one
            // size per element. Null elements are passed to that converter unchanged.
            var sizeForItems = value.Sum(item => allocationSizeFn(item));
            return sizeForLength + sizeForItems;
        }

        public override void Write(
            RecentEmoji[] value,
            BigEndianStream stream
        ) {
            if (value == null) {
                stream.WriteInt(0);
                return;
            }

            // The elements must be emitted in the order Read will place them, index 0 first.
            stream.WriteInt(value.Length);
            var writerFn = FfiConverterTypeRecentEmoji.INSTANCE.Write;
            value.ForEach(item => writerFn(item, stream));
        }
    }


    /// <summary>
    /// Sequence converter for RoomDescription arrays, built on FfiConverterTypeRoomDescription.
    /// </summary>
    internal class FfiConverterSequenceTypeRoomDescription : FfiConverterRustBuffer<RoomDescription[]> {
        public static FfiConverterSequenceTypeRoomDescription INSTANCE = new FfiConverterSequenceTypeRoomDescription();

        public override RoomDescription[] Read(BigEndianStream stream) {
            int size = stream.ReadInt();

            // Testing for zero before allocating avoids creating a fresh zero-length array on
            // every empty read.
            if (size == 0) {
                return System.Array.Empty<RoomDescription>();
            }

            var array = new RoomDescription[size];
            var read = FfiConverterTypeRoomDescription.INSTANCE.Read;
            for (var i = 0; i < size; i++) {
                array[i] = read(stream);
            }
            return array;
        }

        public override int AllocationSize(RoomDescription[] value) {
            var sizeForLength = 4;

            // The null branch skips the element converter entirely, so only the count is charged.
            if (value == null) {
                return sizeForLength;
            }

            var allocationSizeFn = FfiConverterTypeRoomDescription.INSTANCE.AllocationSize;
            var sizeForItems = value.Sum(item => allocationSizeFn(item));
            return sizeForLength + sizeForItems;
        }

        public override void Write(
            RoomDescription[] value,
            BigEndianStream stream
        ) {
            if (value == null) {
                stream.WriteInt(0);
                return;
            }

            // Uses value.Length as the count, so the count always equals the number of elements
            // handed to the writer below.
            stream.WriteInt(value.Length);
            var writerFn = FfiConverterTypeRoomDescription.INSTANCE.Write;
            value.ForEach(item => writerFn(item, stream));
        }
    }


    /// <summary>
    /// Sequence converter for RoomHero arrays, with per-element work done by
    /// FfiConverterTypeRoomHero.
    /// </summary>
    internal class FfiConverterSequenceTypeRoomHero : FfiConverterRustBuffer<RoomHero[]> {
        public static FfiConverterSequenceTypeRoomHero INSTANCE = new FfiConverterSequenceTypeRoomHero();

        /// <summary>
        /// Suppose the stream holds the count 2 followed by two encoded heroes. Read returns a
        /// two-element array and leaves the stream positioned after the second hero.
        /// </summary>
        public override RoomHero[] Read(BigEndianStream stream) {
            int size = stream.ReadInt();

            if (size == 0) {
                return System.Array.Empty<RoomHero>();
            }

            var array = new RoomHero[size];
            var read = FfiConverterTypeRoomHero.INSTANCE.Read;
            for (var i = 0; i < size; i++) {
                array[i] = read(stream);
            }
            return array;
        }

        public override int AllocationSize(RoomHero[] value) {
            var sizeForLength = 4;

            if (value == null) {
                return sizeForLength;
            }

            var allocationSizeFn = FfiConverterTypeRoomHero.INSTANCE.AllocationSize;
            // Each element may encode to a different length, so sizes are summed one by one rather
            // than multiplied by the count.
            var sizeForItems = value.Sum(item => allocationSizeFn(item));
            return sizeForLength + sizeForItems;
        }

        public override void Write(
            RoomHero[] value,
            BigEndianStream stream
        ) {
            if (value == null) {
                stream.WriteInt(0);
                return;
            }

            // Writing the count before the elements is what lets Read size its array up front.
            stream.WriteInt(value.Length);
            var writerFn = FfiConverterTypeRoomHero.INSTANCE.Write;
            value.ForEach(item => writerFn(item, stream));
        }
    }


    /// <summary>
    /// Sequence converter for RoomMember arrays over FfiConverterTypeRoomMember.
    /// </summary>
    internal class FfiConverterSequenceTypeRoomMember : FfiConverterRustBuffer<RoomMember[]> {
        public static FfiConverterSequenceTypeRoomMember INSTANCE = new FfiConverterSequenceTypeRoomMember();

        public override RoomMember[] Read(BigEndianStream stream) {
            int size = stream.ReadInt();

            if (size == 0) {
                return System.Array.Empty<RoomMember>();
            }

            // The array is created at its full size from the count, and each slot is then filled
            // in by the loop.
            var array = new RoomMember[size];
            var read = FfiConverterTypeRoomMember.INSTANCE.Read;
            for (var i = 0; i < size; i++) {
                array[i] = read(stream);
            }
            return array;
        }

        public override int AllocationSize(RoomMember[] value) {
            var sizeForLength = 4;

            if (value == null) {
                return sizeForLength;
            }

            var allocationSizeFn = FfiConverterTypeRoomMember.INSTANCE.AllocationSize;
            // For members that encode to 40 and 56 bytes, the total is 4 + 96 = 100.
            var sizeForItems = value.Sum(item => allocationSizeFn(item));
            return sizeForLength + sizeForItems;
        }

        public override void Write(
            RoomMember[] value,
            BigEndianStream stream
        ) {
            // Null is encoded as an empty sequence, and the element writer is never called.
            if (value == null) {
                stream.WriteInt(0);
                return;
            }

            stream.WriteInt(value.Length);
            var writerFn = FfiConverterTypeRoomMember.INSTANCE.Write;
            value.ForEach(item => writerFn(item, stream));
        }
    }


    /// <summary>
    /// Sequence converter for SimplePushRule arrays, delegating to FfiConverterTypeSimplePushRule.
    /// </summary>
    internal class FfiConverterSequenceTypeSimplePushRule : FfiConverterRustBuffer<SimplePushRule[]> {
        public static FfiConverterSequenceTypeSimplePushRule INSTANCE = new FfiConverterSequenceTypeSimplePushRule();

        public override SimplePushRule[] Read(BigEndianStream stream) {
            int size = stream.ReadInt();

            // Empty input returns here, so the element converter is never consulted for a zero
            // count.
            if (size == 0) {
                return System.Array.Empty<SimplePushRule>();
            }

            var array = new SimplePushRule[size];
            var read = FfiConverterTypeSimplePushRule.INSTANCE.Read;
            for (var i = 0; i < size; i++) {
                array[i] = read(stream);
            }
            return array;
        }

        public override int AllocationSize(SimplePushRule[] value) {
            var sizeForLength = 4;

            if (value == null) {
                return sizeForLength;
            }

            // Uses the same element converter as Read and Write, so the predicted size follows any
            // change to that converter's layout.
            var allocationSizeFn = FfiConverterTypeSimplePushRule.INSTANCE.AllocationSize;
            var sizeForItems = value.Sum(item => allocationSizeFn(item));
            return sizeForLength + sizeForItems;
        }

        public override void Write(
            SimplePushRule[] value,
            BigEndianStream stream
        ) {
            if (value == null) {
                stream.WriteInt(0);
                return;
            }

            // The count written is the array length, including any null slots, since every slot is
            // handed to the element writer.
            stream.WriteInt(value.Length);
            var writerFn = FfiConverterTypeSimplePushRule.INSTANCE.Write;
            value.ForEach(item => writerFn(item, stream));
        }
    }


    /// <summary>
    /// Sequence converter for SpaceFilter arrays, built on FfiConverterTypeSpaceFilter.
    /// </summary>
    internal class FfiConverterSequenceTypeSpaceFilter : FfiConverterRustBuffer<SpaceFilter[]> {
        public static FfiConverterSequenceTypeSpaceFilter INSTANCE = new FfiConverterSequenceTypeSpaceFilter();

        public override SpaceFilter[] Read(BigEndianStream stream) {
            int size = stream.ReadInt();

            if (size == 0) {
                return System.Array.Empty<SpaceFilter>();
            }

            // If an element read throws partway through, the partially filled array is discarded
            // and the stream is left wherever that read stopped.
            var array = new SpaceFilter[size];
            var read = FfiConverterTypeSpaceFilter.INSTANCE.Read;
            for (var i = 0; i < size; i++) {
                array[i] = read(stream);
            }
            return array;
        }

        public override int AllocationSize(SpaceFilter[] value) {
            var sizeForLength = 4;

            if (value == null) {
                return sizeForLength;
            }

            var allocationSizeFn = FfiConverterTypeSpaceFilter.INSTANCE.AllocationSize;
            // A single SpaceFilter whose encoding is 9 bytes gives 4 + 9 = 13.
            var sizeForItems = value.Sum(item => allocationSizeFn(item));
            return sizeForLength + sizeForItems;
        }

        public override void Write(
            SpaceFilter[] value,
            BigEndianStream stream
        ) {
            if (value == null) {
                stream.WriteInt(0);
                return;
            }

            // The count and the elements go to the same stream, one after another, with nothing in
            // between.
            stream.WriteInt(value.Length);
            var writerFn = FfiConverterTypeSpaceFilter.INSTANCE.Write;
            value.ForEach(item => writerFn(item, stream));
        }
    }


    /// <summary>
    /// Sequence converter for SpaceRoom arrays over FfiConverterTypeSpaceRoom.
    /// </summary>
    internal class FfiConverterSequenceTypeSpaceRoom : FfiConverterRustBuffer<SpaceRoom[]> {
        public static FfiConverterSequenceTypeSpaceRoom INSTANCE = new FfiConverterSequenceTypeSpaceRoom();

        /// <summary>
        /// Consumes exactly one count plus the count's worth of elements, so a caller reading
        /// several values in sequence can continue right after this one.
        /// </summary>
        public override SpaceRoom[] Read(BigEndianStream stream) {
            int size = stream.ReadInt();

            if (size == 0) {
                return System.Array.Empty<SpaceRoom>();
            }

            var array = new SpaceRoom[size];
            var read = FfiConverterTypeSpaceRoom.INSTANCE.Read;
            for (var i = 0; i < size; i++) {
                array[i] = read(stream);
            }
            return array;
        }

        public override int AllocationSize(SpaceRoom[] value) {
            var sizeForLength = 4;

            if (value == null) {
                return sizeForLength;
            }

            var allocationSizeFn = FfiConverterTypeSpaceRoom.INSTANCE.AllocationSize;
            // The result covers only this sequence's bytes. A caller that embeds the sequence in a
            // larger value adds it to that value's own total.
            var sizeForItems = value.Sum(item => allocationSizeFn(item));
            return sizeForLength + sizeForItems;
        }

        public override void Write(
            SpaceRoom[] value,
            BigEndianStream stream
        ) {
            if (value == null) {
                stream.WriteInt(0);
                return;
            }

            stream.WriteInt(value.Length);
            // Element encoding is left entirely to the SpaceRoom converter, and this class adds
            // only the count in front.
            var writerFn = FfiConverterTypeSpaceRoom.INSTANCE.Write;
            value.ForEach(item => writerFn(item, stream));
        }
    }


    /// <summary>
    /// Sequence converter for ThreadListItem arrays, delegating to FfiConverterTypeThreadListItem.
    /// </summary>
    internal class FfiConverterSequenceTypeThreadListItem : FfiConverterRustBuffer<ThreadListItem[]> {
        public static FfiConverterSequenceTypeThreadListItem INSTANCE = new FfiConverterSequenceTypeThreadListItem();

        /// <summary>
        /// The decoded array always has exactly the count's length, and an empty result is the
        /// shared empty instance.
        /// </summary>
        public override ThreadListItem[] Read(BigEndianStream stream) {
            int size = stream.ReadInt();

            if (size == 0) {
                return System.Array.Empty<ThreadListItem>();
            }

            var array = new ThreadListItem[size];
            var read = FfiConverterTypeThreadListItem.INSTANCE.Read;
            for (var i = 0; i < size; i++) {
                array[i] = read(stream);
            }
            return array;
        }

        public override int AllocationSize(ThreadListItem[] value) {
            var sizeForLength = 4;

            if (value == null) {
                return sizeForLength;
            }

            var allocationSizeFn = FfiConverterTypeThreadListItem.INSTANCE.AllocationSize;
            // Sum walks the array once and calls the element sizer for every slot.
            var sizeForItems = value.Sum(item => allocationSizeFn(item));
            return sizeForLength + sizeForItems;
        }

        public override void Write(
            ThreadListItem[] value,
            BigEndianStream stream
        ) {
            if (value == null) {
                stream.WriteInt(0);
                return;
            }

            // For an empty array, only the count 0 is written, the same bytes that null produces.
            stream.WriteInt(value.Length);
            var writerFn = FfiConverterTypeThreadListItem.INSTANCE.Write;
            value.ForEach(item => writerFn(item, stream));
        }
    }


    /// <summary>
    /// Sequence converter for UserPowerLevelUpdate arrays over
    /// FfiConverterTypeUserPowerLevelUpdate.
    /// </summary>
    internal class FfiConverterSequenceTypeUserPowerLevelUpdate : FfiConverterRustBuffer<UserPowerLevelUpdate[]> {
        public static FfiConverterSequenceTypeUserPowerLevelUpdate INSTANCE = new FfiConverterSequenceTypeUserPowerLevelUpdate();

        /// <summary>
        /// Reads the updates back in the order they were written, so index positions survive a
        /// round trip.
        /// </summary>
        public override UserPowerLevelUpdate[] Read(BigEndianStream stream) {
            int size = stream.ReadInt();

            if (size == 0) {
                return System.Array.Empty<UserPowerLevelUpdate>();
            }

            var array = new UserPowerLevelUpdate[size];
            var read = FfiConverterTypeUserPowerLevelUpdate.INSTANCE.Read;
            for (var i = 0; i < size; i++) {
                array[i] = read(stream);
            }
            return array;
        }

        public override int AllocationSize(UserPowerLevelUpdate[] value) {
            var sizeForLength = 4;

            if (value == null) {
                return sizeForLength;
            }

            var allocationSizeFn = FfiConverterTypeUserPowerLevelUpdate.INSTANCE.AllocationSize;
            // With three updates of 20 bytes each, the result is 4 + 60 = 64.
            var sizeForItems = value.Sum(item => allocationSizeFn(item));
            return sizeForLength + sizeForItems;
        }

        public override void Write(
            UserPowerLevelUpdate[] value,
            BigEndianStream stream
        ) {
            if (value == null) {
                stream.WriteInt(0);
                return;
            }

            // Count first, then each update through the element converter, matching what Read
            // expects.
            stream.WriteInt(value.Length);
            var writerFn = FfiConverterTypeUserPowerLevelUpdate.INSTANCE.Write;
            value.ForEach(item => writerFn(item, stream));
        }
    }


    /// <summary>
    /// Sequence converter for UserProfile arrays, delegating each element to
    /// FfiConverterTypeUserProfile.
    /// </summary>
    internal class FfiConverterSequenceTypeUserProfile : FfiConverterRustBuffer<UserProfile[]> {
        public static FfiConverterSequenceTypeUserProfile INSTANCE = new FfiConverterSequenceTypeUserProfile();

        /// <summary>
        /// A count of 0 yields an empty array rather than null, so callers can iterate the result
        /// without a null check.
        /// </summary>
        public override UserProfile[] Read(BigEndianStream stream) {
            int size = stream.ReadInt();

            if (size == 0) {
                return System.Array.Empty<UserProfile>();
            }

            var array = new UserProfile[size];
            var read = FfiConverterTypeUserProfile.INSTANCE.Read;
            for (var i = 0; i < size; i++) {
                array[i] = read(stream);
            }
            return array;
        }

        public override int AllocationSize(UserProfile[] value) {
            var sizeForLength = 4;

            if (value == null) {
                return sizeForLength;
            }

            var allocationSizeFn = FfiConverterTypeUserProfile.INSTANCE.AllocationSize;
            // A null array never reaches this line, because the early return above already handled
            // it.
            var sizeForItems = value.Sum(item => allocationSizeFn(item));
            return sizeForLength + sizeForItems;
        }

        public override void Write(
            UserProfile[] value,
            BigEndianStream stream
        ) {
            if (value == null) {
                stream.WriteInt(0);
                return;
            }

            // The prefix uses the array length as it is at call time.
            stream.WriteInt(value.Length);
            var writerFn = FfiConverterTypeUserProfile.INSTANCE.Write;
            value.ForEach(item => writerFn(item, stream));
        }
    }


    /// <summary>
    /// Sequence converter for Action arrays. Element encoding and decoding are done by
    /// FfiConverterTypeAction.
    /// </summary>
    internal class FfiConverterSequenceTypeAction : FfiConverterRustBuffer<Action[]> {
        public static FfiConverterSequenceTypeAction INSTANCE = new FfiConverterSequenceTypeAction();

        /// <summary>
        /// The count controls how many Action elements are read, and no other framing separates
        /// them.
        /// </summary>
        public override Action[] Read(BigEndianStream stream) {
            int size = stream.ReadInt();

            if (size == 0) {
                return System.Array.Empty<Action>();
            }

            var array = new Action[size];
            var read = FfiConverterTypeAction.INSTANCE.Read;
            for (var i = 0; i < size; i++) {
                array[i] = read(stream);
            }
            return array;
        }

        public override int AllocationSize(Action[] value) {
            var sizeForLength = 4;

            if (value == null) {
                return sizeForLength;
            }

            var allocationSizeFn = FfiConverterTypeAction.INSTANCE.AllocationSize;
            // Each Action's size comes from its own converter, so elements of different lengths
            // are counted correctly.
            var sizeForItems = value.Sum(item => allocationSizeFn(item));
            return sizeForLength + sizeForItems;
        }

        public override void Write(
            Action[] value,
            BigEndianStream stream
        ) {
            if (value == null) {
                stream.WriteInt(0);
                return;
            }

            // The count must match the number of elements written, because Read trusts it to know
            // where the sequence ends.
            stream.WriteInt(value.Length);
            var writerFn = FfiConverterTypeAction.INSTANCE.Write;
            value.ForEach(item => writerFn(item, stream));
        }
    }


    /// <summary>
    /// Sequence converter for AllowRule arrays over FfiConverterTypeAllowRule.
    /// </summary>
    internal class FfiConverterSequenceTypeAllowRule : FfiConverterRustBuffer<AllowRule[]> {
        public static FfiConverterSequenceTypeAllowRule INSTANCE = new FfiConverterSequenceTypeAllowRule();

        public override AllowRule[] Read(BigEndianStream stream) {
            int size = stream.ReadInt();

            // Zero is the only count that skips allocation. Any positive count allocates before
            // the first element is read.
            if (size == 0) {
                return System.Array.Empty<AllowRule>();
            }

            var array = new AllowRule[size];
            var read = FfiConverterTypeAllowRule.INSTANCE.Read;
            for (var i = 0; i < size; i++) {
                array[i] = read(stream);
            }
            return array;
        }

        public override int AllocationSize(AllowRule[] value) {
            var sizeForLength = 4;

            if (value == null) {
                return sizeForLength;
            }

            var allocationSizeFn = FfiConverterTypeAllowRule.INSTANCE.AllocationSize;
            // Two rules of 15 and 25 bytes give 4 + 40 = 44.
            var sizeForItems = value.Sum(item => allocationSizeFn(item));
            return sizeForLength + sizeForItems;
        }

        public override void Write(
            AllowRule[] value,
            BigEndianStream stream
        ) {
            if (value == null) {
                stream.WriteInt(0);
                return;
            }

            // Writing null as count 0 keeps the output readable by Read, which has no separate
            // null marker.
            stream.WriteInt(value.Length);
            var writerFn = FfiConverterTypeAllowRule.INSTANCE.Write;
            value.ForEach(item => writerFn(item, stream));
        }
    }


    /// <summary>
    /// Sequence converter for DraftAttachment arrays, built on FfiConverterTypeDraftAttachment.
    /// </summary>
    internal class FfiConverterSequenceTypeDraftAttachment : FfiConverterRustBuffer<DraftAttachment[]> {
        public static FfiConverterSequenceTypeDraftAttachment INSTANCE = new FfiConverterSequenceTypeDraftAttachment();

        public override DraftAttachment[] Read(BigEndianStream stream) {
            int size = stream.ReadInt();

            if (size == 0) {
                return System.Array.Empty<DraftAttachment>();
            }

            // Attachments are decoded into the array one at a time, in stream order.
            var array = new DraftAttachment[size];
            var read = FfiConverterTypeDraftAttachment.INSTANCE.Read;
            for (var i = 0; i < size; i++) {
                array[i] = read(stream);
            }
            return array;
        }

        public override int AllocationSize(DraftAttachment[] value) {
            var sizeForLength = 4;

            if (value == null) {
                return sizeForLength;
            }

            var allocationSizeFn = FfiConverterTypeDraftAttachment.INSTANCE.AllocationSize;
            // The size is only as accurate as the element converter's own AllocationSize for each
            // attachment.
            var sizeForItems = value.Sum(item => allocationSizeFn(item));
            return sizeForLength + sizeForItems;
        }

        public override void Write(
            DraftAttachment[] value,
            BigEndianStream stream
        ) {
            if (value == null) {
                stream.WriteInt(0);
                return;
            }

            // Emits the count, then every attachment through the element writer.
            stream.WriteInt(value.Length);
            var writerFn = FfiConverterTypeDraftAttachment.INSTANCE.Write;
            value.ForEach(item => writerFn(item, stream));
        }
    }


    /// <summary>
    /// Sequence converter for GalleryItemInfo arrays, delegating to
    /// FfiConverterTypeGalleryItemInfo.
    /// </summary>
    internal class FfiConverterSequenceTypeGalleryItemInfo : FfiConverterRustBuffer<GalleryItemInfo[]> {
        public static FfiConverterSequenceTypeGalleryItemInfo INSTANCE = new FfiConverterSequenceTypeGalleryItemInfo();

        /// <summary>
        /// Returns the items in stream order. A zero count yields the shared empty array.
        /// </summary>
        public override GalleryItemInfo[] Read(BigEndianStream stream) {
            int size = stream.ReadInt();

            if (size == 0) {
                return System.Array.Empty<GalleryItemInfo>();
            }

            var array = new GalleryItemInfo[size];
            var read = FfiConverterTypeGalleryItemInfo.INSTANCE.Read;
            for (var i = 0; i < size; i++) {
                array[i] = read(stream);
            }
            return array;
        }

        public override int AllocationSize(GalleryItemInfo[] value) {
            var sizeForLength = 4;

            if (value == null) {
                return sizeForLength;
            }

            var allocationSizeFn = FfiConverterTypeGalleryItemInfo.INSTANCE.AllocationSize;
            // An empty item array gives 4 + 0 = 4, the same size as null.
            var sizeForItems = value.Sum(item => allocationSizeFn(item));
            return sizeForLength + sizeForItems;
        }

        public override void Write(
            GalleryItemInfo[] value,
            BigEndianStream stream
        ) {
            if (value == null) {
                stream.WriteInt(0);
                return;
            }

            // The count 0 for an empty array and the count 0 written for null are
            // indistinguishable to Read, which returns an empty array for both.
            stream.WriteInt(value.Length);
            var writerFn = FfiConverterTypeGalleryItemInfo.INSTANCE.Write;
            value.ForEach(item => writerFn(item, stream));
        }
    }
}
