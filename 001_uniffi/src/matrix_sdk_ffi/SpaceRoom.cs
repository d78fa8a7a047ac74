/*
 * Defines three immutable records and, for each, a converter that serializes it field by field to
 * and from a BigEndianStream. Each converter's Read, AllocationSize and Write walk the record's
 * properties in the same fixed order and hand each property to its own converter, either a plain
 * one or an Optional one for nullable properties. Nothing is tagged by name in the stream, so
 * field order and converter choice form the only contract between the writing and reading sides.
 */
namespace uniffi.matrix_sdk_ffi;

/// <summary>
/// Each nullable property is paired with an Optional converter in all three methods below and each
/// non-nullable one with a plain converter, so changing a property's type or nullability means
/// changing its converter in Read, AllocationSize and Write together.
/// </summary>
internal record SpaceRoom(
    string RoomId, 
    string? CanonicalAlias, 
    string DisplayName, 
    string? RawName, 
    string? Topic, 
    string? AvatarUrl, 
    RoomType RoomType, 
    ulong NumJoinedMembers, 
    JoinRule? JoinRule, 
    bool? WorldReadable, 
    bool GuestCanJoin, 
    bool? IsDirect, 
    ulong ChildrenCount, 
    Membership? State, 
    RoomHero[]? Heroes, 
    string[] Via, 
    bool? IsDm
) {
}

/// <summary>
/// Keeps no per-call state, so the single static INSTANCE is shared by every caller.
/// </summary>
internal class FfiConverterTypeSpaceRoom: FfiConverterRustBuffer<SpaceRoom> {
    public static FfiConverterTypeSpaceRoom INSTANCE = new FfiConverterTypeSpaceRoom();

    /// <summary>
    /// C# evaluates constructor arguments left to right, so the stream is consumed in the record's
    /// parameter order; inserting or reordering an argument here without doing the same in Write
    /// shifts every later field.
    /// </summary>
    override public SpaceRoom Read(BigEndianStream stream) {
        return new SpaceRoom(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterTypeRoomType.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterOptionalTypeJoinRule.INSTANCE.Read(stream),
            FfiConverterOptionalBoolean.INSTANCE.Read(stream),
            FfiConverterBoolean.INSTANCE.Read(stream),
            FfiConverterOptionalBoolean.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterOptionalTypeMembership.INSTANCE.Read(stream),
            FfiConverterOptionalSequenceTypeRoomHero.INSTANCE.Read(stream),
            FfiConverterSequenceString.INSTANCE.Read(stream),
            FfiConverterOptionalBoolean.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Sums the encoded size of each field using the same converter Write uses for it, so the total
    /// tracks Write only while both methods list the same converters for the same fields.
    /// </summary>
    override public int AllocationSize(SpaceRoom value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.RoomId) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.CanonicalAlias) +
            FfiConverterString.INSTANCE.AllocationSize(value.DisplayName) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.RawName) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.Topic) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.AvatarUrl) +
            FfiConverterTypeRoomType.INSTANCE.AllocationSize(value.RoomType) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.NumJoinedMembers) +
            FfiConverterOptionalTypeJoinRule.INSTANCE.AllocationSize(value.JoinRule) +
            FfiConverterOptionalBoolean.INSTANCE.AllocationSize(value.WorldReadable) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.GuestCanJoin) +
            FfiConverterOptionalBoolean.INSTANCE.AllocationSize(value.IsDirect) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.ChildrenCount) +
            FfiConverterOptionalTypeMembership.INSTANCE.AllocationSize(value.State) +
            FfiConverterOptionalSequenceTypeRoomHero.INSTANCE.AllocationSize(value.Heroes) +
            FfiConverterSequenceString.INSTANCE.AllocationSize(value.Via) +
            FfiConverterOptionalBoolean.INSTANCE.AllocationSize(value.IsDm);
    }

    /// <summary>
    /// Order must match Read exactly: swapping the RawName and Topic lines would still decode
    /// without error, because both are optional strings, but each value would land in the other
    /// property.
    /// </summary>
    override public void Write(SpaceRoom value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.RoomId, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.CanonicalAlias, stream);
            FfiConverterString.INSTANCE.Write(value.DisplayName, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.RawName, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.Topic, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.AvatarUrl, stream);
            FfiConverterTypeRoomType.INSTANCE.Write(value.RoomType, stream);
            FfiConverterUInt64.INSTANCE.Write(value.NumJoinedMembers, stream);
            FfiConverterOptionalTypeJoinRule.INSTANCE.Write(value.JoinRule, stream);
            FfiConverterOptionalBoolean.INSTANCE.Write(value.WorldReadable, stream);
            FfiConverterBoolean.INSTANCE.Write(value.GuestCanJoin, stream);
            FfiConverterOptionalBoolean.INSTANCE.Write(value.IsDirect, stream);
            FfiConverterUInt64.INSTANCE.Write(value.ChildrenCount, stream);
            FfiConverterOptionalTypeMembership.INSTANCE.Write(value.State, stream);
            FfiConverterOptionalSequenceTypeRoomHero.INSTANCE.Write(value.Heroes, stream);
            FfiConverterSequenceString.INSTANCE.Write(value.Via, stream);
            FfiConverterOptionalBoolean.INSTANCE.Write(value.IsDm, stream);
    }
}


/// <summary>
/// The defaults apply only when C# code constructs the record, so new
/// StartDehydratedDevicesSettings() gives CreateNewKey false, Rehydrate true and OnlyIfKeyCached
/// false.
/// </summary>
internal record StartDehydratedDevicesSettings(
    bool CreateNewKey = false, 
    bool Rehydrate = true, 
    bool OnlyIfKeyCached = false
) {
}

internal class FfiConverterTypeStartDehydratedDevicesSettings: FfiConverterRustBuffer<StartDehydratedDevicesSettings> {
    public static FfiConverterTypeStartDehydratedDevicesSettings INSTANCE = new FfiConverterTypeStartDehydratedDevicesSettings();

    /// <summary>
    /// Always reads three booleans from the stream and passes them positionally, so the parameter
    /// defaults never take effect when decoding.
    /// </summary>
    override public StartDehydratedDevicesSettings Read(BigEndianStream stream) {
        return new StartDehydratedDevicesSettings(
            FfiConverterBoolean.INSTANCE.Read(stream),
            FfiConverterBoolean.INSTANCE.Read(stream),
            FfiConverterBoolean.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The size is the sum of the three boolean sizes and does not depend on the values.
    /// </summary>
    override public int AllocationSize(StartDehydratedDevicesSettings value) {
        return 
            FfiConverterBoolean.INSTANCE.AllocationSize(value.CreateNewKey) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.Rehydrate) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.OnlyIfKeyCached);
    }

    /// <summary>
    /// Writes the three flags in parameter order (CreateNewKey, Rehydrate, OnlyIfKeyCached), the
    /// same order Read expects.
    /// </summary>
    override public void Write(StartDehydratedDevicesSettings value, BigEndianStream stream) {
            FfiConverterBoolean.INSTANCE.Write(value.CreateNewKey, stream);
            FfiConverterBoolean.INSTANCE.Write(value.Rehydrate, stream);
            FfiConverterBoolean.INSTANCE.Write(value.OnlyIfKeyCached, stream);
    }
}


/// <summary>
/// Every size is a nullable ulong carried through an Optional converter, so null stays distinct
/// from a real size of 0 after a round trip.
/// </summary>
internal record StoreSizes(
    ulong? CryptoStore, 
    ulong? StateStore, 
    ulong? EventCacheStore, 
    ulong? MediaStore
) {
}

internal class FfiConverterTypeStoreSizes: FfiConverterRustBuffer<StoreSizes> {
    public static FfiConverterTypeStoreSizes INSTANCE = new FfiConverterTypeStoreSizes();

    /// <summary>
    /// Reads the four optional sizes in declared order: crypto, state, event cache, media.
    /// </summary>
    override public StoreSizes Read(BigEndianStream stream) {
        return new StoreSizes(
            FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            FfiConverterOptionalUInt64.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Each optional field's size comes from the Optional converter, which is given the value
    /// itself, so a null field and a set field can need different amounts of space.
    /// </summary>
    override public int AllocationSize(StoreSizes value) {
        return 
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.CryptoStore) +
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.StateStore) +
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.EventCacheStore) +
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.MediaStore);
    }

    /// <summary>
    /// Order must match Read; since all four fields share one converter type, a reordering here
    /// would go undetected and would relabel sizes rather than fail.
    /// </summary>
    override public void Write(StoreSizes value, BigEndianStream stream) {
            FfiConverterOptionalUInt64.INSTANCE.Write(value.CryptoStore, stream);
            FfiConverterOptionalUInt64.INSTANCE.Write(value.StateStore, stream);
            FfiConverterOptionalUInt64.INSTANCE.Write(value.EventCacheStore, stream);
            FfiConverterOptionalUInt64.INSTANCE.Write(value.MediaStore, stream);
    }
}
