/*
 * Defines five immutable records and, for each one, a converter that turns it into and out of a
 * big-endian byte stream. Each converter's Read, AllocationSize and Write visit the same fields in
 * the same order, and hand each field to the shared converter for that field's type. A record's
 * encoded form is therefore just its fields' encodings placed end to end, with no field names or
 * tags between them. AllocationSize reports how many bytes Write will produce for that value, so a
 * caller can size a buffer before writing. Reordering or retyping a field in one of the three
 * methods but not the others misaligns every later field in the stream.
 */
namespace uniffi.matrix_sdk_ffi;

internal record RecentEmoji (
    string Emoji, 
    ulong Count
) {
}

class FfiConverterTypeRecentEmoji: FfiConverterRustBuffer<RecentEmoji> {
    /// <summary>
    /// The converter has no fields of its own, so this one instance can serve every call.
    /// </summary>
    public static FfiConverterTypeRecentEmoji INSTANCE = new FfiConverterTypeRecentEmoji();

    /// <summary>
    /// C# evaluates arguments left to right as written, even when they are named, so the stream is
    /// consumed in the textual order Emoji then Count.
    /// </summary>
    public override RecentEmoji Read(BigEndianStream stream) {
        return new RecentEmoji(
            Emoji: FfiConverterString.INSTANCE.Read(stream),
            Count: FfiConverterUInt64.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The total is the sum of the two field sizes, matching exactly what Write emits below; a
    /// string's share varies with its content.
    /// </summary>
    public override int AllocationSize(RecentEmoji value) {
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.Emoji) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.Count)
        );
    }

    /// <summary>
    /// This must stay in the same order as Read; swapping the two calls would make Read take the
    /// count bytes as the start of the string.
    /// </summary>
    public override void Write(RecentEmoji value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.Emoji, stream);
        FfiConverterUInt64.INSTANCE.Write(value.Count, stream);
    }
}




internal record RequestConfig (
    ulong? RetryLimit, 
    ulong? Timeout, 
    ulong? MaxConcurrentRequests, 
    ulong? MaxRetryTime
) {
}

class FfiConverterTypeRequestConfig: FfiConverterRustBuffer<RequestConfig> {
    public static FfiConverterTypeRequestConfig INSTANCE = new FfiConverterTypeRequestConfig();

    /// <summary>
    /// Each of the four nullable fields is decoded independently, so any mix of present and absent
    /// values survives a round trip, and an absent value comes back as null rather than zero.
    /// </summary>
    public override RequestConfig Read(BigEndianStream stream) {
        return new RequestConfig(
            RetryLimit: FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            Timeout: FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            MaxConcurrentRequests: FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            MaxRetryTime: FfiConverterOptionalUInt64.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Each optional field adds its own size, so a record with all four fields null still has a
    /// nonzero size if the optional converter writes a marker for absence.
    /// </summary>
    public override int AllocationSize(RequestConfig value) {
        return (
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.RetryLimit) +
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.Timeout) +
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.MaxConcurrentRequests) +
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.MaxRetryTime)
        );
    }

    /// <summary>
    /// The write order must match the four reads in Read; the fields share one type, so a mismatch
    /// would not fail but would silently swap values, for example Timeout with RetryLimit.
    /// </summary>
    public override void Write(RequestConfig value, BigEndianStream stream) {
        FfiConverterOptionalUInt64.INSTANCE.Write(value.RetryLimit, stream);
        FfiConverterOptionalUInt64.INSTANCE.Write(value.Timeout, stream);
        FfiConverterOptionalUInt64.INSTANCE.Write(value.MaxConcurrentRequests, stream);
        FfiConverterOptionalUInt64.INSTANCE.Write(value.MaxRetryTime, stream);
    }
}




internal record ResolvedRoomAlias (
    string RoomId, 
    string[] Servers
) {
}

class FfiConverterTypeResolvedRoomAlias: FfiConverterRustBuffer<ResolvedRoomAlias> {
    public static FfiConverterTypeResolvedRoomAlias INSTANCE = new FfiConverterTypeResolvedRoomAlias();

    /// <summary>
    /// The whole Servers array is decoded by the sequence converter right after RoomId; how it
    /// encodes its element count is left to that converter.
    /// </summary>
    public override ResolvedRoomAlias Read(BigEndianStream stream) {
        return new ResolvedRoomAlias(
            RoomId: FfiConverterString.INSTANCE.Read(stream),
            Servers: FfiConverterSequenceString.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(ResolvedRoomAlias value) {
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.RoomId) +
            FfiConverterSequenceString.INSTANCE.AllocationSize(value.Servers)
        );
    }

    /// <summary>
    /// RoomId goes first, then the array, matching Read.
    /// </summary>
    public override void Write(ResolvedRoomAlias value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.RoomId, stream);
        FfiConverterSequenceString.INSTANCE.Write(value.Servers, stream);
    }
}




internal record RoomDescription (
    string RoomId, 
    string? Name, 
    string? Topic, 
    string? Alias, 
    string? AvatarUrl, 
    PublicRoomJoinRule? JoinRule, 
    bool IsWorldReadable, 
    ulong JoinedMembers
) {
}

class FfiConverterTypeRoomDescription: FfiConverterRustBuffer<RoomDescription> {
    public static FfiConverterTypeRoomDescription INSTANCE = new FfiConverterTypeRoomDescription();

    /// <summary>
    /// Of the eight fields, only RoomId, IsWorldReadable and JoinedMembers are non-nullable; the
    /// other five go through optional converters and may decode to null.
    /// </summary>
    public override RoomDescription Read(BigEndianStream stream) {
        return new RoomDescription(
            RoomId: FfiConverterString.INSTANCE.Read(stream),
            Name: FfiConverterOptionalString.INSTANCE.Read(stream),
            Topic: FfiConverterOptionalString.INSTANCE.Read(stream),
            Alias: FfiConverterOptionalString.INSTANCE.Read(stream),
            AvatarUrl: FfiConverterOptionalString.INSTANCE.Read(stream),
            JoinRule: FfiConverterOptionalTypePublicRoomJoinRule.INSTANCE.Read(stream),
            IsWorldReadable: FfiConverterBoolean.INSTANCE.Read(stream),
            JoinedMembers: FfiConverterUInt64.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Every field that Write emits has to be counted here, or a buffer sized from this result
    /// would not match the bytes written.
    /// </summary>
    public override int AllocationSize(RoomDescription value) {
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.RoomId) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.Name) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.Topic) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.Alias) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.AvatarUrl) +
            FfiConverterOptionalTypePublicRoomJoinRule.INSTANCE.AllocationSize(value.JoinRule) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.IsWorldReadable) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.JoinedMembers)
        );
    }

    /// <summary>
    /// The field order here mirrors Read; inserting a new field means adding it at the same
    /// position in Read, AllocationSize and here.
    /// </summary>
    public override void Write(RoomDescription value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.RoomId, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.Name, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.Topic, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.Alias, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.AvatarUrl, stream);
        FfiConverterOptionalTypePublicRoomJoinRule.INSTANCE.Write(value.JoinRule, stream);
        FfiConverterBoolean.INSTANCE.Write(value.IsWorldReadable, stream);
        FfiConverterUInt64.INSTANCE.Write(value.JoinedMembers, stream);
    }
}




internal record RoomHero (
    string UserId, 
    string? DisplayName, 
    string? AvatarUrl, 
    UserStatus? Status, 
    UserCall? Call
) {
}

class FfiConverterTypeRoomHero: FfiConverterRustBuffer<RoomHero> {
    public static FfiConverterTypeRoomHero INSTANCE = new FfiConverterTypeRoomHero();

    /// <summary>
    /// Status and Call are optional, so a hero with only a user id decodes with every other field
    /// null.
    /// </summary>
    public override RoomHero Read(BigEndianStream stream) {
        return new RoomHero(
            UserId: FfiConverterString.INSTANCE.Read(stream),
            DisplayName: FfiConverterOptionalString.INSTANCE.Read(stream),
            AvatarUrl: FfiConverterOptionalString.INSTANCE.Read(stream),
            Status: FfiConverterOptionalTypeUserStatus.INSTANCE.Read(stream),
            Call: FfiConverterOptionalTypeUserCall.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(RoomHero value) {
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.UserId) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.DisplayName) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.AvatarUrl) +
            FfiConverterOptionalTypeUserStatus.INSTANCE.AllocationSize(value.Status) +
            FfiConverterOptionalTypeUserCall.INSTANCE.AllocationSize(value.Call)
        );
    }

    /// <summary>
    /// The order is UserId, DisplayName, AvatarUrl, Status, Call, as in Read and AllocationSize.
    /// </summary>
    public override void Write(RoomHero value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.UserId, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.DisplayName, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.AvatarUrl, stream);
        FfiConverterOptionalTypeUserStatus.INSTANCE.Write(value.Status, stream);
        FfiConverterOptionalTypeUserCall.INSTANCE.Write(value.Call, stream);
    }
}
