/*
 * Converts arrays and string-keyed dictionaries to and from a BigEndianStream. Each class hands
 * every element, key or value to another converter's static INSTANCE. Every encoding starts with a
 * 4-byte count. Sequence items follow it back to back, and dictionary entries follow as a key and
 * then its value. AllocationSize sums sizes in the same layout that Write emits. A null value is
 * written as a lone count of 0, so Read gives back an empty array or dictionary, never null. The
 * stream has no markers between items, so reads must follow the exact order of the writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace uniffi.matrix_sdk_ffi {
/// <summary>
/// Array converter for SpaceFilterUpdate. After the count, each element is encoded by
/// FfiConverterTypeSpaceFilterUpdate with no separator, so the element converter alone decides
/// where one item ends.
/// </summary>
internal class FfiConverterSequenceTypeSpaceFilterUpdate: FfiConverterRustBuffer<SpaceFilterUpdate[]> {
    /// <summary>
    /// The class holds no fields, so this single static instance can serve every call.
    /// </summary>
    public static FfiConverterSequenceTypeSpaceFilterUpdate INSTANCE = new FfiConverterSequenceTypeSpaceFilterUpdate();

    override public SpaceFilterUpdate[] Read(BigEndianStream stream) {
        // The count read here drives the loop below. A negative count makes the array allocation
        // throw OverflowException.
        var length = stream.ReadInt();
        // A zero count returns an empty array at once, without binding the element reader.
        if (length == 0) {
            return [];
        }

        SpaceFilterUpdate[] _v = new SpaceFilterUpdate[length];
        // The element reader is bound once as a delegate, outside the loop, and then reused for
        // every index.
        Func<BigEndianStream, SpaceFilterUpdate> readFn = FfiConverterTypeSpaceFilterUpdate.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            // Elements are consumed in index order, so element i ends up at position i, as it was
            // laid out by Write.
            _v[i] = readFn(stream);
        }
        return _v;
    }

    override public int AllocationSize(SpaceFilterUpdate[] value) {
        // Space for the leading count that Write emits before any element.
        int sizeForLength = 4;
        // A null array costs only the count, because Write emits just a 0 for it.
        if (value == null) {
            return sizeForLength;
        }

        Func<SpaceFilterUpdate, int> sizeFn = FfiConverterTypeSpaceFilterUpdate.INSTANCE.AllocationSize;

        // The total is the count plus each element's own size. For example, elements sized 5, 5
        // and 9 give 4 + 19 = 23. LINQ's int Sum is checked and throws OverflowException if the
        // total exceeds int.MaxValue.
        var sizeForItems = value.Select(item => { return sizeFn(item); }).Sum();

        return sizeForLength + sizeForItems;
    }
    override public void Write(SpaceFilterUpdate[] value, BigEndianStream stream) {
        // Null is written as count 0 and nothing else. Read cannot tell it from an empty array and
        // returns an empty array.
        if (value == null) {
            stream.WriteInt(0);
            return;
        }

        // The element count goes first so that Read knows how many items to decode.
        stream.WriteInt(value.Length);
        Action<SpaceFilterUpdate, BigEndianStream> writeFn = FfiConverterTypeSpaceFilterUpdate.INSTANCE.Write;
        // Each element is written right after the count through the element converter, matching
        // the reader bound in Read.
        value.ForEach(item => { writeFn(item, stream); });
    }
}
/// <summary>
/// Same layout as the SpaceFilterUpdate sequence converter, using FfiConverterTypeSpaceListUpdate
/// for each element.
/// </summary>
internal class FfiConverterSequenceTypeSpaceListUpdate: FfiConverterRustBuffer<SpaceListUpdate[]> {
    public static FfiConverterSequenceTypeSpaceListUpdate INSTANCE = new FfiConverterSequenceTypeSpaceListUpdate();

    override public SpaceListUpdate[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        // A zero count gives an empty array, not null.
        if (length == 0) {
            return [];
        }

        SpaceListUpdate[] _v = new SpaceListUpdate[length];
        Func<BigEndianStream, SpaceListUpdate> readFn = FfiConverterTypeSpaceListUpdate.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            // Each read advances the shared stream, so a short or malformed element shifts every
            // element after it.
            _v[i] = readFn(stream);
        }
        return _v;
    }

    override public int AllocationSize(SpaceListUpdate[] value) {
        int sizeForLength = 4;
        // A null array is sized as just the 4-byte count, matching the lone 0 that Write emits.
        if (value == null) {
            return sizeForLength;
        }

        Func<SpaceListUpdate, int> sizeFn = FfiConverterTypeSpaceListUpdate.INSTANCE.AllocationSize;

        // The sum of the element sizes plus the 4-byte count gives the bytes that Write produces
        // for this array.
        var sizeForItems = value.Select(item => { return sizeFn(item); }).Sum();

        return sizeForLength + sizeForItems;
    }
    override public void Write(SpaceListUpdate[] value, BigEndianStream stream) {
        if (value == null) {
            // Null becomes an empty sequence on the wire.
            stream.WriteInt(0);
            return;
        }

        stream.WriteInt(value.Length);
        Action<SpaceListUpdate, BigEndianStream> writeFn = FfiConverterTypeSpaceListUpdate.INSTANCE.Write;
        value.ForEach(item => { writeFn(item, stream); });
    }
}
/// <summary>
/// Same layout again, with FfiConverterTypeThreadListUpdate encoding each element after the 4-byte
/// count.
/// </summary>
internal class FfiConverterSequenceTypeThreadListUpdate: FfiConverterRustBuffer<ThreadListUpdate[]> {
    public static FfiConverterSequenceTypeThreadListUpdate INSTANCE = new FfiConverterSequenceTypeThreadListUpdate();

    override public ThreadListUpdate[] Read(BigEndianStream stream) {
        // The count also fixes the array length; a negative value throws when the array is
        // allocated.
        var length = stream.ReadInt();
        if (length == 0) {
            return [];
        }

        ThreadListUpdate[] _v = new ThreadListUpdate[length];
        Func<BigEndianStream, ThreadListUpdate> readFn = FfiConverterTypeThreadListUpdate.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            _v[i] = readFn(stream);
        }
        return _v;
    }

    override public int AllocationSize(ThreadListUpdate[] value) {
        int sizeForLength = 4;
        if (value == null) {
            return sizeForLength;
        }

        Func<ThreadListUpdate, int> sizeFn = FfiConverterTypeThreadListUpdate.INSTANCE.AllocationSize;

        // Each element's size comes from its own converter, so elements may differ in size.
        var sizeForItems = value.Select(item => { return sizeFn(item); }).Sum();

        return sizeForLength + sizeForItems;
    }
    override public void Write(ThreadListUpdate[] value, BigEndianStream stream) {
        if (value == null) {
            // A null array and an empty one produce the same bytes.
            stream.WriteInt(0);
            return;
        }

        stream.WriteInt(value.Length);
        Action<ThreadListUpdate, BigEndianStream> writeFn = FfiConverterTypeThreadListUpdate.INSTANCE.Write;
        value.ForEach(item => { writeFn(item, stream); });
    }
}
/// <summary>
/// Sequence converter for TimelineDiff, using FfiConverterTypeTimelineDiff for each element.
/// </summary>
internal class FfiConverterSequenceTypeTimelineDiff: FfiConverterRustBuffer<TimelineDiff[]> {
    public static FfiConverterSequenceTypeTimelineDiff INSTANCE = new FfiConverterSequenceTypeTimelineDiff();

    override public TimelineDiff[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        // Zero elements return an empty array without touching the element converter.
        if (length == 0) {
            return [];
        }

        TimelineDiff[] _v = new TimelineDiff[length];
        Func<BigEndianStream, TimelineDiff> readFn = FfiConverterTypeTimelineDiff.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            _v[i] = readFn(stream);
        }
        return _v;
    }

    override public int AllocationSize(TimelineDiff[] value) {
        int sizeForLength = 4;
        if (value == null) {
            return sizeForLength;
        }

        Func<TimelineDiff, int> sizeFn = FfiConverterTypeTimelineDiff.INSTANCE.AllocationSize;

        // Example: two elements of 10 bytes each give 4 + 20 = 24.
        var sizeForItems = value.Select(item => { return sizeFn(item); }).Sum();

        return sizeForLength + sizeForItems;
    }
    override public void Write(TimelineDiff[] value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }

        // The count comes from value.Length, so it always equals the number of elements that
        // follow.
        stream.WriteInt(value.Length);
        Action<TimelineDiff, BigEndianStream> writeFn = FfiConverterTypeTimelineDiff.INSTANCE.Write;
        value.ForEach(item => { writeFn(item, stream); });
    }
}
/// <summary>
/// Sequence converter for TraceLogPacks, with FfiConverterTypeTraceLogPacks doing each element.
/// </summary>
internal class FfiConverterSequenceTypeTraceLogPacks: FfiConverterRustBuffer<TraceLogPacks[]> {
    public static FfiConverterSequenceTypeTraceLogPacks INSTANCE = new FfiConverterSequenceTypeTraceLogPacks();

    override public TraceLogPacks[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return [];
        }

        TraceLogPacks[] _v = new TraceLogPacks[length];
        Func<BigEndianStream, TraceLogPacks> readFn = FfiConverterTypeTraceLogPacks.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            // Reading stops after exactly length elements; bytes after them are left in the stream
            // for the next reader.
            _v[i] = readFn(stream);
        }
        return _v;
    }

    override public int AllocationSize(TraceLogPacks[] value) {
        int sizeForLength = 4;
        if (value == null) {
            return sizeForLength;
        }

        Func<TraceLogPacks, int> sizeFn = FfiConverterTypeTraceLogPacks.INSTANCE.AllocationSize;

        var sizeForItems = value.Select(item => { return sizeFn(item); }).Sum();

        return sizeForLength + sizeForItems;
    }
    override public void Write(TraceLogPacks[] value, BigEndianStream stream) {
        // A null input is written as a zero count, and Read turns that into an empty array.
        if (value == null) {
            stream.WriteInt(0);
            return;
        }

        stream.WriteInt(value.Length);
        Action<TraceLogPacks, BigEndianStream> writeFn = FfiConverterTypeTraceLogPacks.INSTANCE.Write;
        value.ForEach(item => { writeFn(item, stream); });
    }
}
/// <summary>
/// Sequence converter for WidgetEventFilter, with FfiConverterTypeWidgetEventFilter doing each
/// element.
/// </summary>
internal class FfiConverterSequenceTypeWidgetEventFilter: FfiConverterRustBuffer<WidgetEventFilter[]> {
    public static FfiConverterSequenceTypeWidgetEventFilter INSTANCE = new FfiConverterSequenceTypeWidgetEventFilter();

    override public WidgetEventFilter[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return [];
        }

        WidgetEventFilter[] _v = new WidgetEventFilter[length];
        Func<BigEndianStream, WidgetEventFilter> readFn = FfiConverterTypeWidgetEventFilter.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            // Each element is filled in order from the stream.
            _v[i] = readFn(stream);
        }
        return _v;
    }

    override public int AllocationSize(WidgetEventFilter[] value) {
        int sizeForLength = 4;
        if (value == null) {
            return sizeForLength;
        }

        Func<WidgetEventFilter, int> sizeFn = FfiConverterTypeWidgetEventFilter.INSTANCE.AllocationSize;

        // The sum of the element sizes plus the 4-byte count gives the bytes that Write produces
        // for this array.
        var sizeForItems = value.Select(item => { return sizeFn(item); }).Sum();

        return sizeForLength + sizeForItems;
    }
    override public void Write(WidgetEventFilter[] value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }

        stream.WriteInt(value.Length);
        Action<WidgetEventFilter, BigEndianStream> writeFn = FfiConverterTypeWidgetEventFilter.INSTANCE.Write;
        value.ForEach(item => { writeFn(item, stream); });
    }
}
/// <summary>
/// Dictionary converter for string-to-int maps. After the 4-byte entry count, each entry is a key
/// written by FfiConverterString followed by its value written by FfiConverterInt32.
/// </summary>
internal class FfiConverterDictionaryStringInt32: FfiConverterRustBuffer<Dictionary<string, int>> {
    public static FfiConverterDictionaryStringInt32 INSTANCE = new FfiConverterDictionaryStringInt32();

    override public Dictionary<string, int> Read(BigEndianStream stream) {
        // Unlike the sequence converters, there is no early return on zero: a zero count just
        // gives an empty dictionary.
        var length = stream.ReadInt();
        // The count doubles as the initial capacity. A negative count makes the Dictionary
        // constructor throw ArgumentOutOfRangeException.
        var result = new Dictionary<string, int>(length);
        Func<BigEndianStream, string> readKey = FfiConverterString.INSTANCE.Read;
        Func<BigEndianStream, int> readValue = FfiConverterInt32.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            // The key must be read before its value, because Write emits key then value for each
            // entry.
            var key = readKey(stream);
            var value = readValue(stream);
            // The indexer overwrites rather than throws on a repeated key. For example, a count of
            // 2 with keys "a" and "a" leaves one entry holding the second value.
            result[key] = value;
        }
        return result;
    }

    override public int AllocationSize(Dictionary<string, int> value) {
        const int sizeForLength = 4;
        // A null map is sized as the count alone, in line with Write's lone 0.
        if (value == null) {
            return sizeForLength;
        }

        var keySizeFn = FfiConverterString.INSTANCE.AllocationSize;
        var vSizeFn = FfiConverterInt32.INSTANCE.AllocationSize;

        // Each entry contributes its key size plus its value size, and the int Sum throws
        // OverflowException if the total exceeds int.MaxValue.
        var sizeForItems = value.Select(item => { return keySizeFn(item.Key) + vSizeFn(item.Value); }).Sum();

        return sizeForLength + sizeForItems;
    }
    override public void Write(Dictionary<string, int> value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }

        // Count is the number of entries. Dictionary enumeration order is unspecified, so maps
        // with equal content may produce entries in different byte order.
        stream.WriteInt(value.Count);
        var keyWriteFn = FfiConverterString.INSTANCE.Write;
        var vWriteFn = FfiConverterInt32.INSTANCE.Write;
        // Key and value are written as adjacent pairs, in the order Read expects them.
        foreach (var item in value) {
            keyWriteFn(item.Key, stream);
            vWriteFn(item.Value, stream);
        }
    }
}
/// <summary>
/// Same entry layout as the string-to-int converter, but each value is encoded by
/// FfiConverterInt64.
/// </summary>
internal class FfiConverterDictionaryStringInt64: FfiConverterRustBuffer<Dictionary<string, long>> {
    public static FfiConverterDictionaryStringInt64 INSTANCE = new FfiConverterDictionaryStringInt64();

    override public Dictionary<string, long> Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        // The dictionary is presized to the entry count read from the stream.
        var result = new Dictionary<string, long>(length);
        Func<BigEndianStream, string> readKey = FfiConverterString.INSTANCE.Read;
        Func<BigEndianStream, long> readValue = FfiConverterInt64.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            var key = readKey(stream);
            var value = readValue(stream);
            // A later duplicate key replaces the earlier value, so the result can hold fewer
            // entries than the count.
            result[key] = value;
        }
        return result;
    }

    override public int AllocationSize(Dictionary<string, long> value) {
        const int sizeForLength = 4;
        if (value == null) {
            return sizeForLength;
        }

        var keySizeFn = FfiConverterString.INSTANCE.AllocationSize;
        var vSizeFn = FfiConverterInt64.INSTANCE.AllocationSize;

        // The size is the sum over entries of the key's string size plus the value's Int64 size,
        // plus the 4-byte count.
        var sizeForItems = value.Select(item => { return keySizeFn(item.Key) + vSizeFn(item.Value); }).Sum();

        return sizeForLength + sizeForItems;
    }
    override public void Write(Dictionary<string, long> value, BigEndianStream stream) {
        // Null is written as zero entries; Read then yields an empty dictionary, not null.
        if (value == null) {
            stream.WriteInt(0);
            return;
        }

        stream.WriteInt(value.Count);
        var keyWriteFn = FfiConverterString.INSTANCE.Write;
        var vWriteFn = FfiConverterInt64.INSTANCE.Write;
        foreach (var item in value) {
            keyWriteFn(item.Key, stream);
            vWriteFn(item.Value, stream);
        }
    }
}
/// <summary>
/// Both key and value are encoded by FfiConverterString, so each entry is two strings in a row.
/// </summary>
internal class FfiConverterDictionaryStringString: FfiConverterRustBuffer<Dictionary<string, string>> {
    public static FfiConverterDictionaryStringString INSTANCE = new FfiConverterDictionaryStringString();

    override public Dictionary<string, string> Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        // The count again sets the starting capacity and the number of key/value pairs to read.
        var result = new Dictionary<string, string>(length);
        Func<BigEndianStream, string> readKey = FfiConverterString.INSTANCE.Read;
        Func<BigEndianStream, string> readValue = FfiConverterString.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            var key = readKey(stream);
            var value = readValue(stream);
            // Duplicate keys keep the last value read.
            result[key] = value;
        }
        return result;
    }

    override public int AllocationSize(Dictionary<string, string> value) {
        const int sizeForLength = 4;
        if (value == null) {
            return sizeForLength;
        }

        var keySizeFn = FfiConverterString.INSTANCE.AllocationSize;
        var vSizeFn = FfiConverterString.INSTANCE.AllocationSize;

        // Both sides of each entry are sized by the string converter.
        var sizeForItems = value.Select(item => { return keySizeFn(item.Key) + vSizeFn(item.Value); }).Sum();

        return sizeForLength + sizeForItems;
    }
    override public void Write(Dictionary<string, string> value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }

        // The entry count is written first, and then each key/value pair follows.
        stream.WriteInt(value.Count);
        var keyWriteFn = FfiConverterString.INSTANCE.Write;
        var vWriteFn = FfiConverterString.INSTANCE.Write;
        foreach (var item in value) {
            keyWriteFn(item.Key, stream);
            vWriteFn(item.Value, stream);
        }
    }
}
/// <summary>
/// String-keyed map whose values are encoded by FfiConverterTypeIgnoredUser.
/// </summary>
internal class FfiConverterDictionaryStringTypeIgnoredUser: FfiConverterRustBuffer<Dictionary<string, IgnoredUser>> {
    public static FfiConverterDictionaryStringTypeIgnoredUser INSTANCE = new FfiConverterDictionaryStringTypeIgnoredUser();

    override public Dictionary<string, IgnoredUser> Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        var result = new Dictionary<string, IgnoredUser>(length);
        Func<BigEndianStream, string> readKey = FfiConverterString.INSTANCE.Read;
        Func<BigEndianStream, IgnoredUser> readValue = FfiConverterTypeIgnoredUser.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            var key = readKey(stream);
            var value = readValue(stream);
            // Entries are rebuilt one by one, and a repeated key overwrites the earlier one.
            result[key] = value;
        }
        return result;
    }

    override public int AllocationSize(Dictionary<string, IgnoredUser> value) {
        const int sizeForLength = 4;
        if (value == null) {
            return sizeForLength;
        }

        var keySizeFn = FfiConverterString.INSTANCE.AllocationSize;
        var vSizeFn = FfiConverterTypeIgnoredUser.INSTANCE.AllocationSize;

        // Each entry's key size is added to the IgnoredUser value size from that type's converter.
        var sizeForItems = value.Select(item => { return keySizeFn(item.Key) + vSizeFn(item.Value); }).Sum();

        return sizeForLength + sizeForItems;
    }
    override public void Write(Dictionary<string, IgnoredUser> value, BigEndianStream stream) {
        if (value == null) {
            // An empty map and null both encode as a zero count.
            stream.WriteInt(0);
            return;
        }

        stream.WriteInt(value.Count);
        var keyWriteFn = FfiConverterString.INSTANCE.Write;
        var vWriteFn = FfiConverterTypeIgnoredUser.INSTANCE.Write;
        foreach (var item in value) {
            keyWriteFn(item.Key, stream);
            vWriteFn(item.Value, stream);
        }
    }
}
/// <summary>
/// String-keyed map whose values are encoded by FfiConverterTypeReceipt after each key.
/// </summary>
internal class FfiConverterDictionaryStringTypeReceipt: FfiConverterRustBuffer<Dictionary<string, Receipt>> {
    public static FfiConverterDictionaryStringTypeReceipt INSTANCE = new FfiConverterDictionaryStringTypeReceipt();

    override public Dictionary<string, Receipt> Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        var result = new Dictionary<string, Receipt>(length);
        Func<BigEndianStream, string> readKey = FfiConverterString.INSTANCE.Read;
        Func<BigEndianStream, Receipt> readValue = FfiConverterTypeReceipt.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            var key = readKey(stream);
            var value = readValue(stream);
            // Each value read is stored under the key read just before it; a duplicate key
            // replaces the earlier receipt.
            result[key] = value;
        }
        return result;
    }

    override public int AllocationSize(Dictionary<string, Receipt> value) {
        const int sizeForLength = 4;
        if (value == null) {
            return sizeForLength;
        }

        var keySizeFn = FfiConverterString.INSTANCE.AllocationSize;
        var vSizeFn = FfiConverterTypeReceipt.INSTANCE.AllocationSize;

        // The size follows the same per-entry key-plus-value sum as in Write's layout.
        var sizeForItems = value.Select(item => { return keySizeFn(item.Key) + vSizeFn(item.Value); }).Sum();

        return sizeForLength + sizeForItems;
    }
    override public void Write(Dictionary<string, Receipt> value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }

        // The entry count comes first, then each key immediately followed by its receipt.
        stream.WriteInt(value.Count);
        var keyWriteFn = FfiConverterString.INSTANCE.Write;
        var vWriteFn = FfiConverterTypeReceipt.INSTANCE.Write;
        foreach (var item in value) {
            keyWriteFn(item.Key, stream);
            vWriteFn(item.Value, stream);
        }
    }
}
/// <summary>
/// String-keyed map whose values are encoded by FfiConverterTypeBatchNotificationResult.
/// </summary>
internal class FfiConverterDictionaryStringTypeBatchNotificationResult: FfiConverterRustBuffer<Dictionary<string, BatchNotificationResult>> {
    public static FfiConverterDictionaryStringTypeBatchNotificationResult INSTANCE = new FfiConverterDictionaryStringTypeBatchNotificationResult();

    override public Dictionary<string, BatchNotificationResult> Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        var result = new Dictionary<string, BatchNotificationResult>(length);
        Func<BigEndianStream, string> readKey = FfiConverterString.INSTANCE.Read;
        Func<BigEndianStream, BatchNotificationResult> readValue = FfiConverterTypeBatchNotificationResult.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            var key = readKey(stream);
            var value = readValue(stream);
            // A repeated key overwrites the earlier value instead of raising an error.
            result[key] = value;
        }
        return result;
    }

    override public int AllocationSize(Dictionary<string, BatchNotificationResult> value) {
        const int sizeForLength = 4;
        if (value == null) {
            return sizeForLength;
        }

        var keySizeFn = FfiConverterString.INSTANCE.AllocationSize;
        var vSizeFn = FfiConverterTypeBatchNotificationResult.INSTANCE.AllocationSize;

        // Adds each key's string size and each value's size from
        // FfiConverterTypeBatchNotificationResult on top of the 4-byte count.
        var sizeForItems = value.Select(item => { return keySizeFn(item.Key) + vSizeFn(item.Value); }).Sum();

        return sizeForLength + sizeForItems;
    }
    override public void Write(Dictionary<string, BatchNotificationResult> value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }

        // Writes the entry count, then each key followed by its value in dictionary enumeration
        // order.
        stream.WriteInt(value.Count);
        var keyWriteFn = FfiConverterString.INSTANCE.Write;
        var vWriteFn = FfiConverterTypeBatchNotificationResult.INSTANCE.Write;
        foreach (var item in value) {
            keyWriteFn(item.Key, stream);
            vWriteFn(item.Value, stream);
        }
    }
}
}
