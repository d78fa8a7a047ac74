/*
 * Converts values to and from the big-endian byte buffer exchanged with the Rust side. Three
 * converters handle dictionaries. Each writes a 4-byte entry count followed by every key and its
 * value, and hands each element to the key or value type's own converter. Read, AllocationSize and
 * Write must agree on that layout. The remaining converters each forward to the converter of the
 * same name in another uniffi namespace, rewrapping this stream's InnerStream in that namespace's
 * BigEndianStream. Every class exposes a shared INSTANCE that callers use instead of constructing
 * new objects.
 */
namespace uniffi.matrix_sdk_ffi;

using System;
using System.Collections.Generic;
using System.Linq;

// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterDictionaryStringSequenceString: FfiConverterRustBuffer<Dictionary<string, string[]>> {
    /// <summary>
    /// Reads the entry count, then alternating key and value pairs in the order Write emits them. A
    /// null dictionary written as count 0 comes back as an empty dictionary, not as null.
    /// </summary>
    public override Dictionary<string, string[]> Read(BigEndianStream stream) {
        // The count is read as a signed int. A negative value makes the Dictionary capacity
        // constructor below throw ArgumentOutOfRangeException before any entry is read.
        var len = stream.ReadInt();
        // Presizing with the count avoids rehashing while filling. A count of 0 gives an empty
        // dictionary, and the loop body never runs.
        var dict = new Dictionary<string, string[]>(len);
        // The element converters' Read methods are bound to delegates once, before the loop.
        // Inside the loop the key must be read before the value, because the two are interleaved
        // in the buffer.
        Func<BigEndianStream, string> readKey = FfiConverterString.INSTANCE.Read;
        Func<BigEndianStream, string[]> readValue = FfiConverterSequenceString.INSTANCE.Read;
        for (int i = 0; i < len; i++) {
            var key = readKey(stream);
            var value = readValue(stream);
            // This uses indexer assignment rather than Add. If the buffer repeats a key, the later
            // value replaces the earlier one and the result holds fewer entries than len, instead
            // of throwing.
            dict[key] = value;
        }
        return dict;
    }
    /// <summary>
    /// Computes the number of bytes Write will produce, so the buffer can be sized beforehand. It
    /// must stay in step with Write for every input, including null.
    /// </summary>
    public override int AllocationSize(Dictionary<string, string[]> value) {
        // Four bytes cover the count prefix, matching the int that Write emits with WriteInt.
        int sizeForLength = 4;
        if (value == null) {
            // A null dictionary costs only the count prefix, since Write emits a lone 0 for it.
            return sizeForLength;
        }
        Func<string, int> allocationKeySizeFn = FfiConverterString.INSTANCE.AllocationSize;
        Func<string[], int> allocationKValueSizeFn = FfiConverterSequenceString.INSTANCE.AllocationSize;
        // Each entry costs its key size plus its value size, as reported by the element
        // converters. For example, three entries whose keys report 10 and values report 20 give 4
        // + 3 × (10 + 20) = 94. Enumerable.Sum over int is checked, so a total beyond int.MaxValue
        // throws OverflowException.
        int sizeForEntries = value.Sum((item) =>  allocationKeySizeFn(item.Key) + allocationKValueSizeFn(item.Value));
        return sizeForLength + sizeForEntries;
    }
    /// <summary>
    /// Emits the count, then each key followed by its value, in the dictionary's enumeration order.
    /// Read rebuilds by key, so it does not depend on that order.
    /// </summary>
    public override void Write(Dictionary<string, string[]> value, BigEndianStream stream) {
        if (value == null) {
            // Null is encoded exactly like an empty dictionary, so the receiving side cannot tell
            // the two apart.
            stream.WriteInt(0);
            return;
        }
        // The count comes before the entries so the reader knows how many pairs follow. It must
        // equal the number of pairs the loop below actually writes.
        stream.WriteInt(value.Count);
        Action<string, BigEndianStream> writeKey = FfiConverterString.INSTANCE.Write;
        Action<string[], BigEndianStream> writeValue = FfiConverterSequenceString.INSTANCE.Write;
        foreach (KeyValuePair<string, string[]> entry in value) {
            writeKey(entry.Key, stream);
            writeValue(entry.Value, stream);
        }
    }
    /// <summary>
    /// A shared instance used in place of new converters. The class keeps no per-call state, so
    /// reusing it carries nothing from one call into the next.
    /// </summary>
    public static FfiConverterDictionaryStringSequenceString INSTANCE = new FfiConverterDictionaryStringSequenceString();
}


// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterDictionaryTypeFfiTimelineEventTypeInt64: FfiConverterRustBuffer<Dictionary<FfiTimelineEventType, long>> {
    /// <summary>
    /// Uses the same layout as the string-keyed dictionary converter: an int count, then each
    /// timeline-event-type key followed by its 64-bit value, each decoded by its element converter.
    /// </summary>
    public override Dictionary<FfiTimelineEventType, long> Read(BigEndianStream stream) {
        var len = stream.ReadInt();
        var dict = new Dictionary<FfiTimelineEventType, long>(len);
        Func<BigEndianStream, FfiTimelineEventType> readKey = FfiConverterTypeFfiTimelineEventType.INSTANCE.Read;
        Func<BigEndianStream, long> readValue = FfiConverterInt64.INSTANCE.Read;
        for (int i = 0; i < len; i++) {
            var key = readKey(stream);
            var value = readValue(stream);
            // A repeated key overwrites the earlier value rather than throwing, so the result can
            // have fewer than len entries.
            dict[key] = value;
        }
        return dict;
    }
    /// <summary>
    /// Returns 4 for the count plus the sum of each key's and value's reported size. Null yields 4,
    /// matching the single 0 that Write emits.
    /// </summary>
    public override int AllocationSize(Dictionary<FfiTimelineEventType, long> value) {
        int sizeForLength = 4;
        if (value == null) {
            return sizeForLength;
        }
        Func<FfiTimelineEventType, int> allocationKeySizeFn = FfiConverterTypeFfiTimelineEventType.INSTANCE.AllocationSize;
        Func<long, int> allocationKValueSizeFn = FfiConverterInt64.INSTANCE.AllocationSize;
        // The int summation is checked, so a total that overflows raises OverflowException rather
        // than wrapping to a wrong size.
        int sizeForEntries = value.Sum((item) =>  allocationKeySizeFn(item.Key) + allocationKValueSizeFn(item.Value));
        return sizeForLength + sizeForEntries;
    }
    /// <summary>
    /// Null is encoded as count 0, which Read turns back into an empty dictionary.
    /// </summary>
    public override void Write(Dictionary<FfiTimelineEventType, long> value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }
        // Entries follow as key then value, mirroring the order in which Read calls readKey and
        // readValue.
        stream.WriteInt(value.Count);
        Action<FfiTimelineEventType, BigEndianStream> writeKey = FfiConverterTypeFfiTimelineEventType.INSTANCE.Write;
        Action<long, BigEndianStream> writeValue = FfiConverterInt64.INSTANCE.Write;
        foreach (KeyValuePair<FfiTimelineEventType, long> entry in value) {
            writeKey(entry.Key, stream);
            writeValue(entry.Value, stream);
        }
    }
    public static FfiConverterDictionaryTypeFfiTimelineEventTypeInt64 INSTANCE = new FfiConverterDictionaryTypeFfiTimelineEventTypeInt64();
}


// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterDictionaryTypeTagNameTypeTagInfo: FfiConverterRustBuffer<Dictionary<TagName, TagInfo>> {
    /// <summary>
    /// Decodes a map from tag name to tag info: an int count, then for each entry a key read by the
    /// tag name converter and a value read by the tag info converter, in that order.
    /// </summary>
    public override Dictionary<TagName, TagInfo> Read(BigEndianStream stream) {
        var len = stream.ReadInt();
        var dict = new Dictionary<TagName, TagInfo>(len);
        Func<BigEndianStream, TagName> readKey = FfiConverterTypeTagName.INSTANCE.Read;
        Func<BigEndianStream, TagInfo> readValue = FfiConverterTypeTagInfo.INSTANCE.Read;
        for (int i = 0; i < len; i++) {
            var key = readKey(stream);
            var value = readValue(stream);
            // Duplicate tag names collapse to the last value read for them.
            dict[key] = value;
        }
        return dict;
    }
    /// <summary>
    /// Must mirror Write byte for byte: 4 for the count plus each tag name's and tag info's
    /// reported size. Null counts as 4.
    /// </summary>
    public override int AllocationSize(Dictionary<TagName, TagInfo> value) {
        int sizeForLength = 4;
        if (value == null) {
            return sizeForLength;
        }
        Func<TagName, int> allocationKeySizeFn = FfiConverterTypeTagName.INSTANCE.AllocationSize;
        Func<TagInfo, int> allocationKValueSizeFn = FfiConverterTypeTagInfo.INSTANCE.AllocationSize;
        // Checked summation; a combined size above int.MaxValue throws rather than returning a
        // negative size.
        int sizeForEntries = value.Sum((item) =>  allocationKeySizeFn(item.Key) + allocationKValueSizeFn(item.Value));
        return sizeForLength + sizeForEntries;
    }
    public override void Write(Dictionary<TagName, TagInfo> value, BigEndianStream stream) {
        if (value == null) {
            // A null map goes out as an empty one, with no entries following the 0.
            stream.WriteInt(0);
            return;
        }
        // The count written here must match the number of pairs the loop emits, or Read would fall
        // out of step with the buffer.
        stream.WriteInt(value.Count);
        Action<TagName, BigEndianStream> writeKey = FfiConverterTypeTagName.INSTANCE.Write;
        Action<TagInfo, BigEndianStream> writeValue = FfiConverterTypeTagInfo.INSTANCE.Write;
        foreach (KeyValuePair<TagName, TagInfo> entry in value) {
            writeKey(entry.Key, stream);
            writeValue(entry.Value, stream);
        }
    }
    public static FfiConverterDictionaryTypeTagNameTypeTagInfo INSTANCE = new FfiConverterDictionaryTypeTagNameTypeTagInfo();
}


// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeRoomPowerLevelChanges: FfiConverterRustBuffer<global::uniffi.matrix_sdk.RoomPowerLevelChanges> {
    /// <summary>
    /// Hands decoding to the converter of the same name in uniffi.matrix_sdk. That namespace
    /// defines its own BigEndianStream type, so a new one is built over this stream's InnerStream
    /// and the other converter reads the bytes from the stream this one wraps.
    /// </summary>
    public override global::uniffi.matrix_sdk.RoomPowerLevelChanges Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk.FfiConverterTypeRoomPowerLevelChanges.INSTANCE.Read(new global::uniffi.matrix_sdk.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk.RoomPowerLevelChanges value) {
        // The size is taken directly from the other namespace's converter, which keeps it
        // consistent with the Write that is delegated the same way.
        return global::uniffi.matrix_sdk.FfiConverterTypeRoomPowerLevelChanges.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk.RoomPowerLevelChanges value, BigEndianStream stream) {
        // Writes through a fresh wrapper over the same InnerStream. No bytes are added here, so
        // AllocationSize's figure covers everything that is written.
        global::uniffi.matrix_sdk.FfiConverterTypeRoomPowerLevelChanges.INSTANCE.Write(value, new global::uniffi.matrix_sdk.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeRoomPowerLevelChanges INSTANCE = new FfiConverterTypeRoomPowerLevelChanges();
}


// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeServerVendorInfo: FfiConverterRustBuffer<global::uniffi.matrix_sdk.ServerVendorInfo> {
    /// <summary>
    /// Follows the same forwarding pattern for server vendor info. This class only adapts the
    /// stream argument, and the value comes back unchanged from the uniffi.matrix_sdk converter.
    /// </summary>
    public override global::uniffi.matrix_sdk.ServerVendorInfo Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk.FfiConverterTypeServerVendorInfo.INSTANCE.Read(new global::uniffi.matrix_sdk.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk.ServerVendorInfo value) {
        return global::uniffi.matrix_sdk.FfiConverterTypeServerVendorInfo.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk.ServerVendorInfo value, BigEndianStream stream) {
        // All layout decisions belong to the uniffi.matrix_sdk converter; this method only rewraps
        // InnerStream.
        global::uniffi.matrix_sdk.FfiConverterTypeServerVendorInfo.INSTANCE.Write(value, new global::uniffi.matrix_sdk.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeServerVendorInfo INSTANCE = new FfiConverterTypeServerVendorInfo();
}


// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeTileServerInfo: FfiConverterRustBuffer<global::uniffi.matrix_sdk.TileServerInfo> {
    /// <summary>
    /// Decodes tile server info with the uniffi.matrix_sdk converter. Only the stream wrapper
    /// changes, because each namespace declares its own BigEndianStream.
    /// </summary>
    public override global::uniffi.matrix_sdk.TileServerInfo Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk.FfiConverterTypeTileServerInfo.INSTANCE.Read(new global::uniffi.matrix_sdk.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk.TileServerInfo value) {
        return global::uniffi.matrix_sdk.FfiConverterTypeTileServerInfo.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk.TileServerInfo value, BigEndianStream stream) {
        // Encoding is delegated in the same way, so the byte layout is defined entirely by the
        // other namespace's converter.
        global::uniffi.matrix_sdk.FfiConverterTypeTileServerInfo.INSTANCE.Write(value, new global::uniffi.matrix_sdk.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeTileServerInfo INSTANCE = new FfiConverterTypeTileServerInfo();
}


// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeVirtualElementCallWidgetConfig: FfiConverterRustBuffer<global::uniffi.matrix_sdk.VirtualElementCallWidgetConfig> {
    /// <summary>
    /// Read, AllocationSize and Write all route to one uniffi.matrix_sdk converter, so they stay
    /// consistent without any layout logic in this class.
    /// </summary>
    public override global::uniffi.matrix_sdk.VirtualElementCallWidgetConfig Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk.FfiConverterTypeVirtualElementCallWidgetConfig.INSTANCE.Read(new global::uniffi.matrix_sdk.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk.VirtualElementCallWidgetConfig value) {
        return global::uniffi.matrix_sdk.FfiConverterTypeVirtualElementCallWidgetConfig.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk.VirtualElementCallWidgetConfig value, BigEndianStream stream) {
        global::uniffi.matrix_sdk.FfiConverterTypeVirtualElementCallWidgetConfig.INSTANCE.Write(value, new global::uniffi.matrix_sdk.BigEndianStream(stream.InnerStream));
    }
    /// <summary>
    /// A shared instance; the class holds no state of its own.
    /// </summary>
    public static FfiConverterTypeVirtualElementCallWidgetConfig INSTANCE = new FfiConverterTypeVirtualElementCallWidgetConfig();
}


// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeVirtualElementCallWidgetProperties: FfiConverterRustBuffer<global::uniffi.matrix_sdk.VirtualElementCallWidgetProperties> {
    /// <summary>
    /// Returns the uniffi.matrix_sdk widget properties exactly as that namespace's converter
    /// decodes them from a wrapper over the same InnerStream.
    /// </summary>
    public override global::uniffi.matrix_sdk.VirtualElementCallWidgetProperties Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk.FfiConverterTypeVirtualElementCallWidgetProperties.INSTANCE.Read(new global::uniffi.matrix_sdk.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk.VirtualElementCallWidgetProperties value) {
        return global::uniffi.matrix_sdk.FfiConverterTypeVirtualElementCallWidgetProperties.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk.VirtualElementCallWidgetProperties value, BigEndianStream stream) {
        // Writes through the other namespace's converter; AllocationSize above asks the same
        // converter, so the two stay in agreement.
        global::uniffi.matrix_sdk.FfiConverterTypeVirtualElementCallWidgetProperties.INSTANCE.Write(value, new global::uniffi.matrix_sdk.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeVirtualElementCallWidgetProperties INSTANCE = new FfiConverterTypeVirtualElementCallWidgetProperties();
}


// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeMediaRetentionPolicy: FfiConverterRustBuffer<global::uniffi.matrix_sdk_base.MediaRetentionPolicy> {
    /// <summary>
    /// Forwards to uniffi.matrix_sdk_base rather than uniffi.matrix_sdk, so the wrapper built here
    /// is that namespace's BigEndianStream.
    /// </summary>
    public override global::uniffi.matrix_sdk_base.MediaRetentionPolicy Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk_base.FfiConverterTypeMediaRetentionPolicy.INSTANCE.Read(new global::uniffi.matrix_sdk_base.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk_base.MediaRetentionPolicy value) {
        return global::uniffi.matrix_sdk_base.FfiConverterTypeMediaRetentionPolicy.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk_base.MediaRetentionPolicy value, BigEndianStream stream) {
        // Encoding goes through the same matrix_sdk_base converter used for reading.
        global::uniffi.matrix_sdk_base.FfiConverterTypeMediaRetentionPolicy.INSTANCE.Write(value, new global::uniffi.matrix_sdk_base.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeMediaRetentionPolicy INSTANCE = new FfiConverterTypeMediaRetentionPolicy();
}


// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeMediaScanResponse: FfiConverterRustBuffer<global::uniffi.matrix_sdk_contentscanner.MediaScanResponse> {
    /// <summary>
    /// Media scan responses come from the uniffi.matrix_sdk_contentscanner converter, read through
    /// that namespace's BigEndianStream over the same InnerStream.
    /// </summary>
    public override global::uniffi.matrix_sdk_contentscanner.MediaScanResponse Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk_contentscanner.FfiConverterTypeMediaScanResponse.INSTANCE.Read(new global::uniffi.matrix_sdk_contentscanner.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk_contentscanner.MediaScanResponse value) {
        return global::uniffi.matrix_sdk_contentscanner.FfiConverterTypeMediaScanResponse.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk_contentscanner.MediaScanResponse value, BigEndianStream stream) {
        // Writes with the contentscanner converter; nothing else is written here.
        global::uniffi.matrix_sdk_contentscanner.FfiConverterTypeMediaScanResponse.INSTANCE.Write(value, new global::uniffi.matrix_sdk_contentscanner.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeMediaScanResponse INSTANCE = new FfiConverterTypeMediaScanResponse();
}


// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeDecryptionSettings: FfiConverterRustBuffer<global::uniffi.matrix_sdk_crypto.DecryptionSettings> {
    /// <summary>
    /// Decryption settings are handled by the uniffi.matrix_sdk_crypto converter, wrapped in the
    /// crypto namespace's stream type.
    /// </summary>
    public override global::uniffi.matrix_sdk_crypto.DecryptionSettings Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk_crypto.FfiConverterTypeDecryptionSettings.INSTANCE.Read(new global::uniffi.matrix_sdk_crypto.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk_crypto.DecryptionSettings value) {
        return global::uniffi.matrix_sdk_crypto.FfiConverterTypeDecryptionSettings.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk_crypto.DecryptionSettings value, BigEndianStream stream) {
        // Writes through the crypto converter, matching the size it reports in AllocationSize.
        global::uniffi.matrix_sdk_crypto.FfiConverterTypeDecryptionSettings.INSTANCE.Write(value, new global::uniffi.matrix_sdk_crypto.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeDecryptionSettings INSTANCE = new FfiConverterTypeDecryptionSettings();
}


// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeBackupDownloadStrategy: FfiConverterRustBuffer<global::uniffi.matrix_sdk.BackupDownloadStrategy> {
    /// <summary>
    /// Backup download strategy is decoded by the uniffi.matrix_sdk converter over a matrix_sdk
    /// wrapper of InnerStream.
    /// </summary>
    public override global::uniffi.matrix_sdk.BackupDownloadStrategy Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk.FfiConverterTypeBackupDownloadStrategy.INSTANCE.Read(new global::uniffi.matrix_sdk.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk.BackupDownloadStrategy value) {
        return global::uniffi.matrix_sdk.FfiConverterTypeBackupDownloadStrategy.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk.BackupDownloadStrategy value, BigEndianStream stream) {
        global::uniffi.matrix_sdk.FfiConverterTypeBackupDownloadStrategy.INSTANCE.Write(value, new global::uniffi.matrix_sdk.BigEndianStream(stream.InnerStream));
    }
    /// <summary>
    /// A shared converter instance with no per-call state.
    /// </summary>
    public static FfiConverterTypeBackupDownloadStrategy INSTANCE = new FfiConverterTypeBackupDownloadStrategy();
}


// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypePaginationStatus: FfiConverterRustBuffer<global::uniffi.matrix_sdk.PaginationStatus> {
    /// <summary>
    /// Pagination status is decoded by the uniffi.matrix_sdk converter; this class contributes only
    /// the stream conversion.
    /// </summary>
    public override global::uniffi.matrix_sdk.PaginationStatus Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk.FfiConverterTypePaginationStatus.INSTANCE.Read(new global::uniffi.matrix_sdk.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk.PaginationStatus value) {
        return global::uniffi.matrix_sdk.FfiConverterTypePaginationStatus.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk.PaginationStatus value, BigEndianStream stream) {
        // Writes through the same matrix_sdk converter that Read and AllocationSize use.
        global::uniffi.matrix_sdk.FfiConverterTypePaginationStatus.INSTANCE.Write(value, new global::uniffi.matrix_sdk.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypePaginationStatus INSTANCE = new FfiConverterTypePaginationStatus();
}


// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeRoomMemberRole: FfiConverterRustBuffer<global::uniffi.matrix_sdk.RoomMemberRole> {
    /// <summary>
    /// Room member roles are decoded by the uniffi.matrix_sdk converter through a wrapper over the
    /// shared InnerStream.
    /// </summary>
    public override global::uniffi.matrix_sdk.RoomMemberRole Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk.FfiConverterTypeRoomMemberRole.INSTANCE.Read(new global::uniffi.matrix_sdk.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk.RoomMemberRole value) {
        return global::uniffi.matrix_sdk.FfiConverterTypeRoomMemberRole.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk.RoomMemberRole value, BigEndianStream stream) {
        // Writes without adding bytes of its own, so the delegated AllocationSize result stays
        // exact.
        global::uniffi.matrix_sdk.FfiConverterTypeRoomMemberRole.INSTANCE.Write(value, new global::uniffi.matrix_sdk.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeRoomMemberRole INSTANCE = new FfiConverterTypeRoomMemberRole();
}


// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeDmRoomDefinition: FfiConverterRustBuffer<global::uniffi.matrix_sdk_base.DmRoomDefinition> {
    /// <summary>
    /// Forwards DM room definitions to the uniffi.matrix_sdk_base converter, using that namespace's
    /// BigEndianStream.
    /// </summary>
    public override global::uniffi.matrix_sdk_base.DmRoomDefinition Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk_base.FfiConverterTypeDmRoomDefinition.INSTANCE.Read(new global::uniffi.matrix_sdk_base.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk_base.DmRoomDefinition value) {
        return global::uniffi.matrix_sdk_base.FfiConverterTypeDmRoomDefinition.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk_base.DmRoomDefinition value, BigEndianStream stream) {
        // Writes through the matrix_sdk_base converter.
        global::uniffi.matrix_sdk_base.FfiConverterTypeDmRoomDefinition.INSTANCE.Write(value, new global::uniffi.matrix_sdk_base.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeDmRoomDefinition INSTANCE = new FfiConverterTypeDmRoomDefinition();
}


// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeEncryptionState: FfiConverterRustBuffer<global::uniffi.matrix_sdk_base.EncryptionState> {
    /// <summary>
    /// Encryption state is also read through uniffi.matrix_sdk_base, with a wrapper of that
    /// namespace's type around InnerStream.
    /// </summary>
    public override global::uniffi.matrix_sdk_base.EncryptionState Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk_base.FfiConverterTypeEncryptionState.INSTANCE.Read(new global::uniffi.matrix_sdk_base.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk_base.EncryptionState value) {
        return global::uniffi.matrix_sdk_base.FfiConverterTypeEncryptionState.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk_base.EncryptionState value, BigEndianStream stream) {
        global::uniffi.matrix_sdk_base.FfiConverterTypeEncryptionState.INSTANCE.Write(value, new global::uniffi.matrix_sdk_base.BigEndianStream(stream.InnerStream));
    }
    /// <summary>
    /// A shared instance; the class has no fields apart from this one.
    /// </summary>
    public static FfiConverterTypeEncryptionState INSTANCE = new FfiConverterTypeEncryptionState();
}


// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeBackgroundTaskFailureReason: FfiConverterRustBuffer<global::uniffi.matrix_sdk_common.BackgroundTaskFailureReason> {
    /// <summary>
    /// Background task failure reasons are decoded by the uniffi.matrix_sdk_common converter, the
    /// only converter in this file that uses that namespace.
    /// </summary>
    public override global::uniffi.matrix_sdk_common.BackgroundTaskFailureReason Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk_common.FfiConverterTypeBackgroundTaskFailureReason.INSTANCE.Read(new global::uniffi.matrix_sdk_common.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk_common.BackgroundTaskFailureReason value) {
        return global::uniffi.matrix_sdk_common.FfiConverterTypeBackgroundTaskFailureReason.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk_common.BackgroundTaskFailureReason value, BigEndianStream stream) {
        // Writes through the matrix_sdk_common converter over a common-namespace wrapper.
        global::uniffi.matrix_sdk_common.FfiConverterTypeBackgroundTaskFailureReason.INSTANCE.Write(value, new global::uniffi.matrix_sdk_common.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeBackgroundTaskFailureReason INSTANCE = new FfiConverterTypeBackgroundTaskFailureReason();
}


// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeErrorReason: FfiConverterRustBuffer<global::uniffi.matrix_sdk_contentscanner.ErrorReason> {
    /// <summary>
    /// Error reasons are decoded by the uniffi.matrix_sdk_contentscanner converter, the same
    /// namespace as media scan responses above.
    /// </summary>
    public override global::uniffi.matrix_sdk_contentscanner.ErrorReason Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk_contentscanner.FfiConverterTypeErrorReason.INSTANCE.Read(new global::uniffi.matrix_sdk_contentscanner.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk_contentscanner.ErrorReason value) {
        return global::uniffi.matrix_sdk_contentscanner.FfiConverterTypeErrorReason.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk_contentscanner.ErrorReason value, BigEndianStream stream) {
        // Writes via the contentscanner converter; the layout is defined there.
        global::uniffi.matrix_sdk_contentscanner.FfiConverterTypeErrorReason.INSTANCE.Write(value, new global::uniffi.matrix_sdk_contentscanner.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeErrorReason INSTANCE = new FfiConverterTypeErrorReason();
}


// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeCollectStrategy: FfiConverterRustBuffer<global::uniffi.matrix_sdk_crypto.CollectStrategy> {
    /// <summary>
    /// Collect strategy is decoded by the uniffi.matrix_sdk_crypto converter through a
    /// crypto-namespace wrapper.
    /// </summary>
    public override global::uniffi.matrix_sdk_crypto.CollectStrategy Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk_crypto.FfiConverterTypeCollectStrategy.INSTANCE.Read(new global::uniffi.matrix_sdk_crypto.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk_crypto.CollectStrategy value) {
        return global::uniffi.matrix_sdk_crypto.FfiConverterTypeCollectStrategy.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk_crypto.CollectStrategy value, BigEndianStream stream) {
        // Writes through the same crypto converter, keeping Write consistent with Read and
        // AllocationSize.
        global::uniffi.matrix_sdk_crypto.FfiConverterTypeCollectStrategy.INSTANCE.Write(value, new global::uniffi.matrix_sdk_crypto.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeCollectStrategy INSTANCE = new FfiConverterTypeCollectStrategy();
}


// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeIdentityState: FfiConverterRustBuffer<global::uniffi.matrix_sdk_crypto.IdentityState> {
    /// <summary>
    /// Identity state is read by the uniffi.matrix_sdk_crypto converter over the shared
    /// InnerStream.
    /// </summary>
    public override global::uniffi.matrix_sdk_crypto.IdentityState Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk_crypto.FfiConverterTypeIdentityState.INSTANCE.Read(new global::uniffi.matrix_sdk_crypto.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk_crypto.IdentityState value) {
        return global::uniffi.matrix_sdk_crypto.FfiConverterTypeIdentityState.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk_crypto.IdentityState value, BigEndianStream stream) {
        global::uniffi.matrix_sdk_crypto.FfiConverterTypeIdentityState.INSTANCE.Write(value, new global::uniffi.matrix_sdk_crypto.BigEndianStream(stream.InnerStream));
    }
    /// <summary>
    /// A shared converter instance that carries no state between calls.
    /// </summary>
    public static FfiConverterTypeIdentityState INSTANCE = new FfiConverterTypeIdentityState();
}


// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeQrCodeIntent: FfiConverterRustBuffer<global::uniffi.matrix_sdk_crypto.QrCodeIntent> {
    /// <summary>
    /// QR code intents are decoded by the uniffi.matrix_sdk_crypto converter; only the stream
    /// wrapper is built here.
    /// </summary>
    public override global::uniffi.matrix_sdk_crypto.QrCodeIntent Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk_crypto.FfiConverterTypeQrCodeIntent.INSTANCE.Read(new global::uniffi.matrix_sdk_crypto.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk_crypto.QrCodeIntent value) {
        return global::uniffi.matrix_sdk_crypto.FfiConverterTypeQrCodeIntent.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk_crypto.QrCodeIntent value, BigEndianStream stream) {
        // Writes through the crypto converter without adding bytes.
        global::uniffi.matrix_sdk_crypto.FfiConverterTypeQrCodeIntent.INSTANCE.Write(value, new global::uniffi.matrix_sdk_crypto.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeQrCodeIntent INSTANCE = new FfiConverterTypeQrCodeIntent();
}


// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeUtdCause: FfiConverterRustBuffer<global::uniffi.matrix_sdk_crypto.UtdCause> {
    /// <summary>
    /// Undecryptable-event causes are decoded by the uniffi.matrix_sdk_crypto converter over a
    /// crypto-namespace BigEndianStream.
    /// </summary>
    public override global::uniffi.matrix_sdk_crypto.UtdCause Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk_crypto.FfiConverterTypeUtdCause.INSTANCE.Read(new global::uniffi.matrix_sdk_crypto.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk_crypto.UtdCause value) {
        return global::uniffi.matrix_sdk_crypto.FfiConverterTypeUtdCause.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk_crypto.UtdCause value, BigEndianStream stream) {
        // Writes through the same crypto converter that AllocationSize queries, so the reported
        // size and the written bytes match.
        global::uniffi.matrix_sdk_crypto.FfiConverterTypeUtdCause.INSTANCE.Write(value, new global::uniffi.matrix_sdk_crypto.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeUtdCause INSTANCE = new FfiConverterTypeUtdCause();
}
