namespace uniffi.matrix_sdk_ffi;

// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeEventItemOrigin: FfiConverterRustBuffer<global::uniffi.matrix_sdk_ui.EventItemOrigin> {
    /// <summary>
    /// Forwards to the uniffi.matrix_sdk_ui converter over the shared InnerStream.
    /// </summary>
    public override global::uniffi.matrix_sdk_ui.EventItemOrigin Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk_ui.FfiConverterTypeEventItemOrigin.INSTANCE.Read(new global::uniffi.matrix_sdk_ui.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk_ui.EventItemOrigin value) {
        return global::uniffi.matrix_sdk_ui.FfiConverterTypeEventItemOrigin.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk_ui.EventItemOrigin value, BigEndianStream stream) {
        global::uniffi.matrix_sdk_ui.FfiConverterTypeEventItemOrigin.INSTANCE.Write(value, new global::uniffi.matrix_sdk_ui.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeEventItemOrigin INSTANCE = new FfiConverterTypeEventItemOrigin();
}

// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeLatestEventValueLocalState: FfiConverterRustBuffer<global::uniffi.matrix_sdk_ui.LatestEventValueLocalState> {
    /// <summary>
    /// Forwards to the uniffi.matrix_sdk_ui converter over the shared InnerStream.
    /// </summary>
    public override global::uniffi.matrix_sdk_ui.LatestEventValueLocalState Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk_ui.FfiConverterTypeLatestEventValueLocalState.INSTANCE.Read(new global::uniffi.matrix_sdk_ui.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk_ui.LatestEventValueLocalState value) {
        return global::uniffi.matrix_sdk_ui.FfiConverterTypeLatestEventValueLocalState.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk_ui.LatestEventValueLocalState value, BigEndianStream stream) {
        global::uniffi.matrix_sdk_ui.FfiConverterTypeLatestEventValueLocalState.INSTANCE.Write(value, new global::uniffi.matrix_sdk_ui.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeLatestEventValueLocalState INSTANCE = new FfiConverterTypeLatestEventValueLocalState();
}

// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeRoomListFilterCategory: FfiConverterRustBuffer<global::uniffi.matrix_sdk_ui.RoomListFilterCategory> {
    /// <summary>
    /// Forwards to the uniffi.matrix_sdk_ui converter over the shared InnerStream.
    /// </summary>
    public override global::uniffi.matrix_sdk_ui.RoomListFilterCategory Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk_ui.FfiConverterTypeRoomListFilterCategory.INSTANCE.Read(new global::uniffi.matrix_sdk_ui.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk_ui.RoomListFilterCategory value) {
        return global::uniffi.matrix_sdk_ui.FfiConverterTypeRoomListFilterCategory.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk_ui.RoomListFilterCategory value, BigEndianStream stream) {
        global::uniffi.matrix_sdk_ui.FfiConverterTypeRoomListFilterCategory.INSTANCE.Write(value, new global::uniffi.matrix_sdk_ui.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeRoomListFilterCategory INSTANCE = new FfiConverterTypeRoomListFilterCategory();
}

// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeRoomListFilterReadReceipts: FfiConverterRustBuffer<global::uniffi.matrix_sdk_ui.RoomListFilterReadReceipts> {
    /// <summary>
    /// Forwards to the uniffi.matrix_sdk_ui converter over the shared InnerStream.
    /// </summary>
    public override global::uniffi.matrix_sdk_ui.RoomListFilterReadReceipts Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk_ui.FfiConverterTypeRoomListFilterReadReceipts.INSTANCE.Read(new global::uniffi.matrix_sdk_ui.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk_ui.RoomListFilterReadReceipts value) {
        return global::uniffi.matrix_sdk_ui.FfiConverterTypeRoomListFilterReadReceipts.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk_ui.RoomListFilterReadReceipts value, BigEndianStream stream) {
        global::uniffi.matrix_sdk_ui.FfiConverterTypeRoomListFilterReadReceipts.INSTANCE.Write(value, new global::uniffi.matrix_sdk_ui.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeRoomListFilterReadReceipts INSTANCE = new FfiConverterTypeRoomListFilterReadReceipts();
}

// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeRoomPinnedEventsChange: FfiConverterRustBuffer<global::uniffi.matrix_sdk_ui.RoomPinnedEventsChange> {
    /// <summary>
    /// Forwards to the uniffi.matrix_sdk_ui converter over the shared InnerStream.
    /// </summary>
    public override global::uniffi.matrix_sdk_ui.RoomPinnedEventsChange Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk_ui.FfiConverterTypeRoomPinnedEventsChange.INSTANCE.Read(new global::uniffi.matrix_sdk_ui.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk_ui.RoomPinnedEventsChange value) {
        return global::uniffi.matrix_sdk_ui.FfiConverterTypeRoomPinnedEventsChange.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk_ui.RoomPinnedEventsChange value, BigEndianStream stream) {
        global::uniffi.matrix_sdk_ui.FfiConverterTypeRoomPinnedEventsChange.INSTANCE.Write(value, new global::uniffi.matrix_sdk_ui.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeRoomPinnedEventsChange INSTANCE = new FfiConverterTypeRoomPinnedEventsChange();
}

// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeSearchServicePaginationState: FfiConverterRustBuffer<global::uniffi.matrix_sdk_ui.SearchServicePaginationState> {
    /// <summary>
    /// Forwards to the uniffi.matrix_sdk_ui converter over the shared InnerStream.
    /// </summary>
    public override global::uniffi.matrix_sdk_ui.SearchServicePaginationState Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk_ui.FfiConverterTypeSearchServicePaginationState.INSTANCE.Read(new global::uniffi.matrix_sdk_ui.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk_ui.SearchServicePaginationState value) {
        return global::uniffi.matrix_sdk_ui.FfiConverterTypeSearchServicePaginationState.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk_ui.SearchServicePaginationState value, BigEndianStream stream) {
        global::uniffi.matrix_sdk_ui.FfiConverterTypeSearchServicePaginationState.INSTANCE.Write(value, new global::uniffi.matrix_sdk_ui.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeSearchServicePaginationState INSTANCE = new FfiConverterTypeSearchServicePaginationState();
}

// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeSpaceRoomListPaginationState: FfiConverterRustBuffer<global::uniffi.matrix_sdk_ui.SpaceRoomListPaginationState> {
    /// <summary>
    /// Forwards to the uniffi.matrix_sdk_ui converter over the shared InnerStream.
    /// </summary>
    public override global::uniffi.matrix_sdk_ui.SpaceRoomListPaginationState Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk_ui.FfiConverterTypeSpaceRoomListPaginationState.INSTANCE.Read(new global::uniffi.matrix_sdk_ui.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk_ui.SpaceRoomListPaginationState value) {
        return global::uniffi.matrix_sdk_ui.FfiConverterTypeSpaceRoomListPaginationState.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk_ui.SpaceRoomListPaginationState value, BigEndianStream stream) {
        global::uniffi.matrix_sdk_ui.FfiConverterTypeSpaceRoomListPaginationState.INSTANCE.Write(value, new global::uniffi.matrix_sdk_ui.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeSpaceRoomListPaginationState INSTANCE = new FfiConverterTypeSpaceRoomListPaginationState();
}

// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeThreadListPaginationState: FfiConverterRustBuffer<global::uniffi.matrix_sdk_ui.ThreadListPaginationState> {
    /// <summary>
    /// Forwards to the uniffi.matrix_sdk_ui converter over the shared InnerStream.
    /// </summary>
    public override global::uniffi.matrix_sdk_ui.ThreadListPaginationState Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk_ui.FfiConverterTypeThreadListPaginationState.INSTANCE.Read(new global::uniffi.matrix_sdk_ui.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk_ui.ThreadListPaginationState value) {
        return global::uniffi.matrix_sdk_ui.FfiConverterTypeThreadListPaginationState.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk_ui.ThreadListPaginationState value, BigEndianStream stream) {
        global::uniffi.matrix_sdk_ui.FfiConverterTypeThreadListPaginationState.INSTANCE.Write(value, new global::uniffi.matrix_sdk_ui.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeThreadListPaginationState INSTANCE = new FfiConverterTypeThreadListPaginationState();
}

// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeTimelineEventFilter: FfiConverterRustBuffer<global::uniffi.matrix_sdk_ui.TimelineEventFilter> {
    /// <summary>
    /// Forwards to the uniffi.matrix_sdk_ui converter over the shared InnerStream.
    /// </summary>
    public override global::uniffi.matrix_sdk_ui.TimelineEventFilter Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk_ui.FfiConverterTypeTimelineEventFilter.INSTANCE.Read(new global::uniffi.matrix_sdk_ui.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk_ui.TimelineEventFilter value) {
        return global::uniffi.matrix_sdk_ui.FfiConverterTypeTimelineEventFilter.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk_ui.TimelineEventFilter value, BigEndianStream stream) {
        global::uniffi.matrix_sdk_ui.FfiConverterTypeTimelineEventFilter.INSTANCE.Write(value, new global::uniffi.matrix_sdk_ui.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeTimelineEventFilter INSTANCE = new FfiConverterTypeTimelineEventFilter();
}

// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeTimelineEventFocusThreadMode: FfiConverterRustBuffer<global::uniffi.matrix_sdk_ui.TimelineEventFocusThreadMode> {
    /// <summary>
    /// Forwards to the uniffi.matrix_sdk_ui converter over the shared InnerStream.
    /// </summary>
    public override global::uniffi.matrix_sdk_ui.TimelineEventFocusThreadMode Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk_ui.FfiConverterTypeTimelineEventFocusThreadMode.INSTANCE.Read(new global::uniffi.matrix_sdk_ui.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk_ui.TimelineEventFocusThreadMode value) {
        return global::uniffi.matrix_sdk_ui.FfiConverterTypeTimelineEventFocusThreadMode.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk_ui.TimelineEventFocusThreadMode value, BigEndianStream stream) {
        global::uniffi.matrix_sdk_ui.FfiConverterTypeTimelineEventFocusThreadMode.INSTANCE.Write(value, new global::uniffi.matrix_sdk_ui.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeTimelineEventFocusThreadMode INSTANCE = new FfiConverterTypeTimelineEventFocusThreadMode();
}

// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeTimelineEventShieldStateCode: FfiConverterRustBuffer<global::uniffi.matrix_sdk_ui.TimelineEventShieldStateCode> {
    /// <summary>
    /// Forwards to the uniffi.matrix_sdk_ui converter over the shared InnerStream.
    /// </summary>
    public override global::uniffi.matrix_sdk_ui.TimelineEventShieldStateCode Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk_ui.FfiConverterTypeTimelineEventShieldStateCode.INSTANCE.Read(new global::uniffi.matrix_sdk_ui.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk_ui.TimelineEventShieldStateCode value) {
        return global::uniffi.matrix_sdk_ui.FfiConverterTypeTimelineEventShieldStateCode.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk_ui.TimelineEventShieldStateCode value, BigEndianStream stream) {
        global::uniffi.matrix_sdk_ui.FfiConverterTypeTimelineEventShieldStateCode.INSTANCE.Write(value, new global::uniffi.matrix_sdk_ui.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeTimelineEventShieldStateCode INSTANCE = new FfiConverterTypeTimelineEventShieldStateCode();
}

// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeTimelineReadReceiptTracking: FfiConverterRustBuffer<global::uniffi.matrix_sdk_ui.TimelineReadReceiptTracking> {
    /// <summary>
    /// Forwards to the uniffi.matrix_sdk_ui converter over the shared InnerStream.
    /// </summary>
    public override global::uniffi.matrix_sdk_ui.TimelineReadReceiptTracking Read(BigEndianStream stream) {
        return global::uniffi.matrix_sdk_ui.FfiConverterTypeTimelineReadReceiptTracking.INSTANCE.Read(new global::uniffi.matrix_sdk_ui.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.matrix_sdk_ui.TimelineReadReceiptTracking value) {
        return global::uniffi.matrix_sdk_ui.FfiConverterTypeTimelineReadReceiptTracking.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.matrix_sdk_ui.TimelineReadReceiptTracking value, BigEndianStream stream) {
        global::uniffi.matrix_sdk_ui.FfiConverterTypeTimelineReadReceiptTracking.INSTANCE.Write(value, new global::uniffi.matrix_sdk_ui.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeTimelineReadReceiptTracking INSTANCE = new FfiConverterTypeTimelineReadReceiptTracking();
}

// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeMessageLikeEventType: FfiConverterRustBuffer<global::uniffi.ruma_events.MessageLikeEventType> {
    /// <summary>
    /// Forwards to the uniffi.ruma_events converter over the shared InnerStream.
    /// </summary>
    public override global::uniffi.ruma_events.MessageLikeEventType Read(BigEndianStream stream) {
        return global::uniffi.ruma_events.FfiConverterTypeMessageLikeEventType.INSTANCE.Read(new global::uniffi.ruma_events.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.ruma_events.MessageLikeEventType value) {
        return global::uniffi.ruma_events.FfiConverterTypeMessageLikeEventType.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.ruma_events.MessageLikeEventType value, BigEndianStream stream) {
        global::uniffi.ruma_events.FfiConverterTypeMessageLikeEventType.INSTANCE.Write(value, new global::uniffi.ruma_events.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeMessageLikeEventType INSTANCE = new FfiConverterTypeMessageLikeEventType();
}

// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeStateEventType: FfiConverterRustBuffer<global::uniffi.ruma_events.StateEventType> {
    /// <summary>
    /// Forwards to the uniffi.ruma_events converter over the shared InnerStream.
    /// </summary>
    public override global::uniffi.ruma_events.StateEventType Read(BigEndianStream stream) {
        return global::uniffi.ruma_events.FfiConverterTypeStateEventType.INSTANCE.Read(new global::uniffi.ruma_events.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.ruma_events.StateEventType value) {
        return global::uniffi.ruma_events.FfiConverterTypeStateEventType.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.ruma_events.StateEventType value, BigEndianStream stream) {
        global::uniffi.ruma_events.FfiConverterTypeStateEventType.INSTANCE.Write(value, new global::uniffi.ruma_events.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeStateEventType INSTANCE = new FfiConverterTypeStateEventType();
}

// This is a generated file. It provides bindings to the Rust FFI layer.
internal class FfiConverterTypeRoomAccountDataEventType: FfiConverterRustBuffer<global::uniffi.ruma_events.RoomAccountDataEventType> {
    /// <summary>
    /// Forwards to the uniffi.ruma_events converter over the shared InnerStream.
    /// </summary>
    public override global::uniffi.ruma_events.RoomAccountDataEventType Read(BigEndianStream stream) {
        return global::uniffi.ruma_events.FfiConverterTypeRoomAccountDataEventType.INSTANCE.Read(new global::uniffi.ruma_events.BigEndianStream(stream.InnerStream));
    }
    public override int AllocationSize(global::uniffi.ruma_events.RoomAccountDataEventType value) {
        return global::uniffi.ruma_events.FfiConverterTypeRoomAccountDataEventType.INSTANCE.AllocationSize(value);
    }
    public override void Write(global::uniffi.ruma_events.RoomAccountDataEventType value, BigEndianStream stream) {
        global::uniffi.ruma_events.FfiConverterTypeRoomAccountDataEventType.INSTANCE.Write(value, new global::uniffi.ruma_events.BigEndianStream(stream.InnerStream));
    }
    public static FfiConverterTypeRoomAccountDataEventType INSTANCE = new FfiConverterTypeRoomAccountDataEventType();
}
