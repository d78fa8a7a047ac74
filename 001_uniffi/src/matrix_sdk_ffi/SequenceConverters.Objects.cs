/*
 * Converts arrays of several element types to and from a length-prefixed big-endian stream layout,
 * with one converter class per element type. Each class writes an int count and then every
 * element, handing the element bytes to that element type's own converter singleton, and reads
 * them back in the same order. AllocationSize mirrors Write: it adds the count prefix to the sum
 * of what the element converter reports for each item. A null array is handled like an empty one:
 * it sizes as the prefix alone and writes a zero count, which Read turns into an empty array.
 */
using System.Linq;
using System.Runtime.CompilerServices;

namespace uniffi.matrix_sdk_ffi;



// FfiConverterSequenceByteArray
internal class FfiConverterSequenceByteArray : FfiConverterRustBuffer<byte[][]> {
    /// <summary>
    /// Shared instance that callers use instead of constructing the converter; element conversion
    /// goes through FfiConverterByteArray.INSTANCE in the same way.
    /// </summary>
    public static FfiConverterSequenceByteArray INSTANCE = new FfiConverterSequenceByteArray();

    /// <summary>
    /// Reads the count with ReadInt, then calls the element reader that many times, so the stream
    /// must sit exactly at a count produced by Write. A count of 0 returns an empty array at once;
    /// a negative count makes the array allocation throw OverflowException.
    /// </summary>
    public override byte[][] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return [];
        }
        
        // Elements are read in stream order and stored at the same index, so element i as written
        // becomes element i here.
        var result = new byte[length][];
        for (var i = 0; i < length; i++) {
            result[i] = FfiConverterByteArray.INSTANCE.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(byte[][] value) {
        // The prefix is one int, 4 bytes, and is counted even when the array has no items.
        var sizeForLength = 4;

        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            return sizeForLength;
        }

        var allocationSizeFn = FfiConverterByteArray.INSTANCE.AllocationSize;
        // Enumerable.Sum over ints uses checked arithmetic, so a total past int.MaxValue throws
        // OverflowException rather than wrapping. Example: three items each reporting 10 give 4 +
        // 30 = 34.
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }

    public override void Write(byte[][] value, BigEndianStream stream) {
        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            // Read maps a zero count back to an empty array, so null reaches the other side as
            // empty, not as null.
            stream.WriteInt(0);
            return;
        }

        // The count must come first because Read sizes its array from it before it reads any
        // element.
        stream.WriteInt(value.Length);

        var writerFn = FfiConverterByteArray.INSTANCE.Write;
        value.ForEach(item => { writerFn(item, stream); });
    }
}


// FfiConverterSequenceTypeRoom
internal class FfiConverterSequenceTypeRoom : FfiConverterRustBuffer<Room[]> {
    /// <summary>
    /// Singleton converter for Room arrays; element bytes come from FfiConverterTypeRoom.INSTANCE.
    /// </summary>
    public static FfiConverterSequenceTypeRoom INSTANCE = new FfiConverterSequenceTypeRoom();

    /// <summary>
    /// Mirrors Write: count first, then one Room read per slot. Reading stops once the counted
    /// elements are consumed, so any bytes after the last element stay in the stream for the next
    /// reader.
    /// </summary>
    public override Room[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return [];
        }
        
        var result = new Room[length];
        for (var i = 0; i < length; i++) {
            result[i] = FfiConverterTypeRoom.INSTANCE.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(Room[] value) {
        var sizeForLength = 4;

        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            // Null sizes as the prefix alone, in step with Write, which emits only a zero count
            // for null.
            return sizeForLength;
        }

        var allocationSizeFn = FfiConverterTypeRoom.INSTANCE.AllocationSize;
        // Each Room's size is taken from the element converter, so the total is only as exact as
        // that converter's own figure.
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }

    public override void Write(Room[] value, BigEndianStream stream) {
        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            stream.WriteInt(0);
            return;
        }

        // The count is value.Length, so every slot is counted whatever it holds.
        stream.WriteInt(value.Length);

        var writerFn = FfiConverterTypeRoom.INSTANCE.Write;
        value.ForEach(item => { writerFn(item, stream); });
    }
}


// FfiConverterSequenceTypeSessionVerificationEmoji
internal class FfiConverterSequenceTypeSessionVerificationEmoji : FfiConverterRustBuffer<SessionVerificationEmoji[]> {
    /// <summary>
    /// Singleton for SessionVerificationEmoji arrays, used wherever such an array crosses the
    /// boundary.
    /// </summary>
    public static FfiConverterSequenceTypeSessionVerificationEmoji INSTANCE = new FfiConverterSequenceTypeSessionVerificationEmoji();

    /// <summary>
    /// A zero count yields an empty array, never null, so callers can iterate the result without a
    /// null check.
    /// </summary>
    public override SessionVerificationEmoji[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return [];
        }
        
        var result = new SessionVerificationEmoji[length];
        for (var i = 0; i < length; i++) {
            result[i] = FfiConverterTypeSessionVerificationEmoji.INSTANCE.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(SessionVerificationEmoji[] value) {
        var sizeForLength = 4;

        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            return sizeForLength;
        }

        // The method group is bound to the element singleton once, before summing, instead of
        // being looked up for each item.
        var allocationSizeFn = FfiConverterTypeSessionVerificationEmoji.INSTANCE.AllocationSize;
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }

    public override void Write(SessionVerificationEmoji[] value, BigEndianStream stream) {
        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            stream.WriteInt(0);
            return;
        }

        // Example: a three-emoji array writes count 3 and then the three emoji encodings back to
        // back, with no separators between them.
        stream.WriteInt(value.Length);

        var writerFn = FfiConverterTypeSessionVerificationEmoji.INSTANCE.Write;
        value.ForEach(item => { writerFn(item, stream); });
    }
}


// FfiConverterSequenceTypeTimelineEvent
internal class FfiConverterSequenceTypeTimelineEvent : FfiConverterRustBuffer<TimelineEvent[]> {
    /// <summary>
    /// Singleton converter for TimelineEvent arrays.
    /// </summary>
    public static FfiConverterSequenceTypeTimelineEvent INSTANCE = new FfiConverterSequenceTypeTimelineEvent();

    /// <summary>
    /// Only the count and the loop belong to this method; decoding each event is left entirely to
    /// FfiConverterTypeTimelineEvent.
    /// </summary>
    public override TimelineEvent[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return [];
        }
        
        var result = new TimelineEvent[length];
        for (var i = 0; i < length; i++) {
            result[i] = FfiConverterTypeTimelineEvent.INSTANCE.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(TimelineEvent[] value) {
        var sizeForLength = 4;

        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            return sizeForLength;
        }

        var allocationSizeFn = FfiConverterTypeTimelineEvent.INSTANCE.AllocationSize;
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        // Example: an empty array gives a Sum of 0, so the size is 4, the same as for null.
        return sizeForLength + sizeForItems;
    }

    public override void Write(TimelineEvent[] value, BigEndianStream stream) {
        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            stream.WriteInt(0);
            return;
        }

        // Count and element order here must match what Read expects, or every later element would
        // be decoded from the wrong offset.
        stream.WriteInt(value.Length);

        var writerFn = FfiConverterTypeTimelineEvent.INSTANCE.Write;
        value.ForEach(item => { writerFn(item, stream); });
    }
}


// FfiConverterSequenceTypeTimelineItem
internal class FfiConverterSequenceTypeTimelineItem : FfiConverterRustBuffer<TimelineItem[]> {
    /// <summary>
    /// Singleton converter for TimelineItem arrays.
    /// </summary>
    public static FfiConverterSequenceTypeTimelineItem INSTANCE = new FfiConverterSequenceTypeTimelineItem();

    public override TimelineItem[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return [];
        }
        
        // The array is allocated at the full count before any element is read; each slot is then
        // filled by FfiConverterTypeTimelineItem.
        var result = new TimelineItem[length];
        for (var i = 0; i < length; i++) {
            result[i] = FfiConverterTypeTimelineItem.INSTANCE.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(TimelineItem[] value) {
        var sizeForLength = 4;

        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            // Returning the bare prefix keeps the size equal to what Write's null branch emits.
            return sizeForLength;
        }

        var allocationSizeFn = FfiConverterTypeTimelineItem.INSTANCE.AllocationSize;
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }

    public override void Write(TimelineItem[] value, BigEndianStream stream) {
        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            stream.WriteInt(0);
            return;
        }

        // Both null and an empty array end up as a count of 0 on the stream.
        stream.WriteInt(value.Length);

        var writerFn = FfiConverterTypeTimelineItem.INSTANCE.Write;
        value.ForEach(item => { writerFn(item, stream); });
    }
}


// FfiConverterSequenceTypeBeaconInfo
internal class FfiConverterSequenceTypeBeaconInfo : FfiConverterRustBuffer<BeaconInfo[]> {
    /// <summary>
    /// Singleton converter for BeaconInfo arrays.
    /// </summary>
    public static FfiConverterSequenceTypeBeaconInfo INSTANCE = new FfiConverterSequenceTypeBeaconInfo();

    public override BeaconInfo[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return [];
        }
        
        // One BeaconInfo read per counted slot, in order; the loop runs exactly length times.
        var result = new BeaconInfo[length];
        for (var i = 0; i < length; i++) {
            result[i] = FfiConverterTypeBeaconInfo.INSTANCE.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(BeaconInfo[] value) {
        var sizeForLength = 4;

        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            return sizeForLength;
        }

        var allocationSizeFn = FfiConverterTypeBeaconInfo.INSTANCE.AllocationSize;
        // Example: two beacons the element converter sizes at 20 and 30 give 4 + 50 = 54.
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }

    public override void Write(BeaconInfo[] value, BigEndianStream stream) {
        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            stream.WriteInt(0);
            return;
        }

        // Write the count before the loop, since Read needs it to allocate its array.
        stream.WriteInt(value.Length);

        var writerFn = FfiConverterTypeBeaconInfo.INSTANCE.Write;
        value.ForEach(item => { writerFn(item, stream); });
    }
}


// FfiConverterSequenceTypeConditionalPushRule
internal class FfiConverterSequenceTypeConditionalPushRule : FfiConverterRustBuffer<ConditionalPushRule[]> {
    /// <summary>
    /// Singleton converter for ConditionalPushRule arrays.
    /// </summary>
    public static FfiConverterSequenceTypeConditionalPushRule INSTANCE = new FfiConverterSequenceTypeConditionalPushRule();

    /// <summary>
    /// Same framing as the other sequences: int count, then elements decoded by
    /// FfiConverterTypeConditionalPushRule.
    /// </summary>
    public override ConditionalPushRule[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return [];
        }
        
        var result = new ConditionalPushRule[length];
        for (var i = 0; i < length; i++) {
            result[i] = FfiConverterTypeConditionalPushRule.INSTANCE.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(ConditionalPushRule[] value) {
        var sizeForLength = 4;

        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            return sizeForLength;
        }

        var allocationSizeFn = FfiConverterTypeConditionalPushRule.INSTANCE.AllocationSize;
        // The sum covers element bytes only; the 4-byte prefix is added on the next line.
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }

    public override void Write(ConditionalPushRule[] value, BigEndianStream stream) {
        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            // A zero count with nothing after it is the whole encoding for null.
            stream.WriteInt(0);
            return;
        }

        stream.WriteInt(value.Length);

        var writerFn = FfiConverterTypeConditionalPushRule.INSTANCE.Write;
        value.ForEach(item => { writerFn(item, stream); });
    }
}


// FfiConverterSequenceTypeEditRevisionRecord
internal class FfiConverterSequenceTypeEditRevisionRecord : FfiConverterRustBuffer<EditRevisionRecord[]> {
    /// <summary>
    /// Singleton converter for EditRevisionRecord arrays.
    /// </summary>
    public static FfiConverterSequenceTypeEditRevisionRecord INSTANCE = new FfiConverterSequenceTypeEditRevisionRecord();

    public override EditRevisionRecord[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return [];
        }
        
        // Records keep their written order because slot i is filled by the i-th read.
        var result = new EditRevisionRecord[length];
        for (var i = 0; i < length; i++) {
            result[i] = FfiConverterTypeEditRevisionRecord.INSTANCE.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(EditRevisionRecord[] value) {
        var sizeForLength = 4;

        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            // Null needs room only for the zero count that Write puts out.
            return sizeForLength;
        }

        var allocationSizeFn = FfiConverterTypeEditRevisionRecord.INSTANCE.AllocationSize;
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }

    public override void Write(EditRevisionRecord[] value, BigEndianStream stream) {
        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            stream.WriteInt(0);
            return;
        }

        stream.WriteInt(value.Length);

        // The element writer is captured once and then applied to each record after the count.
        var writerFn = FfiConverterTypeEditRevisionRecord.INSTANCE.Write;
        value.ForEach(item => { writerFn(item, stream); });
    }
}


// FfiConverterSequenceTypeIdentityStatusChange
internal class FfiConverterSequenceTypeIdentityStatusChange : FfiConverterRustBuffer<IdentityStatusChange[]> {
    /// <summary>
    /// Singleton converter for IdentityStatusChange arrays.
    /// </summary>
    public static FfiConverterSequenceTypeIdentityStatusChange INSTANCE = new FfiConverterSequenceTypeIdentityStatusChange();

    public override IdentityStatusChange[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return [];
        }
        
        // The element converter is called once per counted slot, and each call advances the shared
        // stream.
        var result = new IdentityStatusChange[length];
        for (var i = 0; i < length; i++) {
            result[i] = FfiConverterTypeIdentityStatusChange.INSTANCE.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(IdentityStatusChange[] value) {
        var sizeForLength = 4;

        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            return sizeForLength;
        }

        var allocationSizeFn = FfiConverterTypeIdentityStatusChange.INSTANCE.AllocationSize;
        // Example: one change sized at 12 gives 4 + 12 = 16.
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }

    public override void Write(IdentityStatusChange[] value, BigEndianStream stream) {
        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            stream.WriteInt(0);
            return;
        }

        // Count written first so Read knows how many elements follow.
        stream.WriteInt(value.Length);

        var writerFn = FfiConverterTypeIdentityStatusChange.INSTANCE.Write;
        value.ForEach(item => { writerFn(item, stream); });
    }
}


// FfiConverterSequenceTypeKnockRequest
internal class FfiConverterSequenceTypeKnockRequest : FfiConverterRustBuffer<KnockRequest[]> {
    /// <summary>
    /// Singleton converter for KnockRequest arrays.
    /// </summary>
    public static FfiConverterSequenceTypeKnockRequest INSTANCE = new FfiConverterSequenceTypeKnockRequest();

    /// <summary>
    /// A zero count short-circuits to an empty array; otherwise every slot is read through
    /// FfiConverterTypeKnockRequest.
    /// </summary>
    public override KnockRequest[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return [];
        }
        
        var result = new KnockRequest[length];
        for (var i = 0; i < length; i++) {
            result[i] = FfiConverterTypeKnockRequest.INSTANCE.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(KnockRequest[] value) {
        var sizeForLength = 4;

        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            return sizeForLength;
        }

        var allocationSizeFn = FfiConverterTypeKnockRequest.INSTANCE.AllocationSize;
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        // Total is the prefix plus every request's own reported size.
        return sizeForLength + sizeForItems;
    }

    public override void Write(KnockRequest[] value, BigEndianStream stream) {
        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            // Null becomes a zero count, which Read later turns into an empty array.
            stream.WriteInt(0);
            return;
        }

        stream.WriteInt(value.Length);

        var writerFn = FfiConverterTypeKnockRequest.INSTANCE.Write;
        value.ForEach(item => { writerFn(item, stream); });
    }
}


// FfiConverterSequenceTypeLeaveSpaceRoom
internal class FfiConverterSequenceTypeLeaveSpaceRoom : FfiConverterRustBuffer<LeaveSpaceRoom[]> {
    /// <summary>
    /// Singleton converter for LeaveSpaceRoom arrays.
    /// </summary>
    public static FfiConverterSequenceTypeLeaveSpaceRoom INSTANCE = new FfiConverterSequenceTypeLeaveSpaceRoom();

    public override LeaveSpaceRoom[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return [];
        }
        
        // Each slot is filled in turn from the stream by the element converter.
        var result = new LeaveSpaceRoom[length];
        for (var i = 0; i < length; i++) {
            result[i] = FfiConverterTypeLeaveSpaceRoom.INSTANCE.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(LeaveSpaceRoom[] value) {
        var sizeForLength = 4;

        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            return sizeForLength;
        }

        // Method group bound once to the element singleton for use inside Sum.
        var allocationSizeFn = FfiConverterTypeLeaveSpaceRoom.INSTANCE.AllocationSize;
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }

    public override void Write(LeaveSpaceRoom[] value, BigEndianStream stream) {
        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            stream.WriteInt(0);
            return;
        }

        // The element count comes from value.Length, so null slots, if any, are still counted.
        stream.WriteInt(value.Length);

        var writerFn = FfiConverterTypeLeaveSpaceRoom.INSTANCE.Write;
        value.ForEach(item => { writerFn(item, stream); });
    }
}


// FfiConverterSequenceTypeLiveLocationShare
internal class FfiConverterSequenceTypeLiveLocationShare : FfiConverterRustBuffer<LiveLocationShare[]> {
    /// <summary>
    /// Singleton converter for LiveLocationShare arrays.
    /// </summary>
    public static FfiConverterSequenceTypeLiveLocationShare INSTANCE = new FfiConverterSequenceTypeLiveLocationShare();

    /// <summary>
    /// Reads the count, then that many shares; a zero count returns an empty array without reading
    /// further.
    /// </summary>
    public override LiveLocationShare[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return [];
        }
        
        var result = new LiveLocationShare[length];
        for (var i = 0; i < length; i++) {
            result[i] = FfiConverterTypeLiveLocationShare.INSTANCE.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(LiveLocationShare[] value) {
        var sizeForLength = 4;

        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            return sizeForLength;
        }

        var allocationSizeFn = FfiConverterTypeLiveLocationShare.INSTANCE.AllocationSize;
        // Checked summation: a total beyond int.MaxValue throws rather than producing a negative
        // size.
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }

    public override void Write(LiveLocationShare[] value, BigEndianStream stream) {
        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            stream.WriteInt(0);
            return;
        }

        // Count first, then each share through FfiConverterTypeLiveLocationShare.
        stream.WriteInt(value.Length);

        var writerFn = FfiConverterTypeLiveLocationShare.INSTANCE.Write;
        value.ForEach(item => { writerFn(item, stream); });
    }
}


// FfiConverterSequenceTypeNotificationItemsRequest
internal class FfiConverterSequenceTypeNotificationItemsRequest : FfiConverterRustBuffer<NotificationItemsRequest[]> {
    /// <summary>
    /// Singleton converter for NotificationItemsRequest arrays.
    /// </summary>
    public static FfiConverterSequenceTypeNotificationItemsRequest INSTANCE = new FfiConverterSequenceTypeNotificationItemsRequest();

    public override NotificationItemsRequest[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return [];
        }
        
        // Full-length array allocated before reading; a negative count throws OverflowException
        // here.
        var result = new NotificationItemsRequest[length];
        for (var i = 0; i < length; i++) {
            result[i] = FfiConverterTypeNotificationItemsRequest.INSTANCE.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(NotificationItemsRequest[] value) {
        var sizeForLength = 4;

        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            return sizeForLength;
        }

        var allocationSizeFn = FfiConverterTypeNotificationItemsRequest.INSTANCE.AllocationSize;
        // Example: four requests sized at 8 each give 4 + 32 = 36.
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }

    public override void Write(NotificationItemsRequest[] value, BigEndianStream stream) {
        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            // Writes only the prefix for null, matching the 4 that AllocationSize reports for
            // null.
            stream.WriteInt(0);
            return;
        }

        stream.WriteInt(value.Length);

        var writerFn = FfiConverterTypeNotificationItemsRequest.INSTANCE.Write;
        value.ForEach(item => { writerFn(item, stream); });
    }
}


// FfiConverterSequenceTypePatternedPushRule
internal class FfiConverterSequenceTypePatternedPushRule : FfiConverterRustBuffer<PatternedPushRule[]> {
    /// <summary>
    /// Singleton converter for PatternedPushRule arrays.
    /// </summary>
    public static FfiConverterSequenceTypePatternedPushRule INSTANCE = new FfiConverterSequenceTypePatternedPushRule();

    /// <summary>
    /// Element bytes are decoded by FfiConverterTypePatternedPushRule, one per counted slot, in
    /// stream order.
    /// </summary>
    public override PatternedPushRule[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return [];
        }
        
        var result = new PatternedPushRule[length];
        for (var i = 0; i < length; i++) {
            result[i] = FfiConverterTypePatternedPushRule.INSTANCE.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(PatternedPushRule[] value) {
        var sizeForLength = 4;

        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            return sizeForLength;
        }

        var allocationSizeFn = FfiConverterTypePatternedPushRule.INSTANCE.AllocationSize;
        // Each rule's size is summed as its converter reports it; the prefix is added afterwards.
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }

    public override void Write(PatternedPushRule[] value, BigEndianStream stream) {
        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            stream.WriteInt(0);
            return;
        }

        // The count precedes the rules so that Read can allocate before decoding.
        stream.WriteInt(value.Length);

        var writerFn = FfiConverterTypePatternedPushRule.INSTANCE.Write;
        value.ForEach(item => { writerFn(item, stream); });
    }
}


// FfiConverterSequenceTypePollAnswer
internal class FfiConverterSequenceTypePollAnswer : FfiConverterRustBuffer<PollAnswer[]> {
    /// <summary>
    /// Singleton converter for PollAnswer arrays.
    /// </summary>
    public static FfiConverterSequenceTypePollAnswer INSTANCE = new FfiConverterSequenceTypePollAnswer();

    public override PollAnswer[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return [];
        }
        
        // Answers are stored at the index they were read at, so their order survives the round
        // trip.
        var result = new PollAnswer[length];
        for (var i = 0; i < length; i++) {
            result[i] = FfiConverterTypePollAnswer.INSTANCE.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(PollAnswer[] value) {
        var sizeForLength = 4;

        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            return sizeForLength;
        }

        var allocationSizeFn = FfiConverterTypePollAnswer.INSTANCE.AllocationSize;
        // Example: answers sized at 6 and 9 give 4 + 15 = 19.
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }

    public override void Write(PollAnswer[] value, BigEndianStream stream) {
        // details/1-empty-list-as-default-method-parameter.md
        if (value == null) {
            stream.WriteInt(0);
            return;
        }

        // Count first; Read relies on it both to size the array and to know when to stop.
        stream.WriteInt(value.Length);

        var writerFn = FfiConverterTypePollAnswer.INSTANCE.Write;
        // Each answer is written right after the previous one, with nothing between them, which is
        // the layout Read consumes.
        value.ForEach(item => { writerFn(item, stream); });
    }
}
