/*
 * Holds three pieces of debug text for a timeline item and moves them to and from a
 * BigEndianStream. Read, AllocationSize and Write all go through Model, OriginalJson and
 * LatestEditJson in that order, so this order is the encoded layout. Unlike the other records
 * here, it has no Dispose, because it holds only strings.
 */
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using uniffi;
using uniffi.matrix_sdk;

namespace uniffi.matrix_sdk_ffi {
internal record EventTimelineItemDebugInfo {
    /// <summary>
    /// Model is required, while either JSON field may be null. Nothing here checks that the JSON
    /// fields hold valid JSON.
    /// </summary>
    public EventTimelineItemDebugInfo(string Model, string? OriginalJson, string? LatestEditJson) {
        
        this.Model = Model;
        this.OriginalJson = OriginalJson;
        this.LatestEditJson = LatestEditJson;
    }

    public string Model { get; init; }

    public string? OriginalJson { get; init; }

    public string? LatestEditJson { get; init; }
}

/// <summary>
/// FfiConverter for EventTimelineItemDebugInfo.
/// </summary>
internal
class FfiConverterTypeEventTimelineItemDebugInfo: FfiConverterRustBuffer<EventTimelineItemDebugInfo> {
    public static FfiConverterTypeEventTimelineItemDebugInfo INSTANCE = new FfiConverterTypeEventTimelineItemDebugInfo();

    public override EventTimelineItemDebugInfo Read(BigEndianStream stream) {
        return new EventTimelineItemDebugInfo(
            Model: FfiConverterString.INSTANCE.Read(stream),
            OriginalJson: FfiConverterOptionalString.INSTANCE.Read(stream),
            LatestEditJson: FfiConverterOptionalString.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The result is the sum of one string size and two optional-string sizes. For example, if
    /// Model needs 12 bytes and both optionals need 1 each, the total is 14.
    /// </summary>
    public override int AllocationSize(EventTimelineItemDebugInfo value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.Model) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.OriginalJson) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.LatestEditJson);
    }

    public override void Write(EventTimelineItemDebugInfo value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.Model, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.OriginalJson, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.LatestEditJson, stream);
    }
}
}
