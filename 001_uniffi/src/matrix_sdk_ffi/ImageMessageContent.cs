/*
 * Defines immutable data records for message and room structures, plus converters that turn each
 * record to and from a big-endian byte stream. Each converter walks the record's fields in one
 * fixed order and hands every field to the converter for its type. Read, AllocationSize and Write
 * must all keep that same order, so a buffer written by one side can be read by the other.
 * Nullable fields go through the Optional converters, and nested records go through their own
 * converters' shared INSTANCE fields.
 */
namespace uniffi.matrix_sdk_ffi;

using System;
using System.Runtime.CompilerServices;
/// <summary>
/// A positional record, so equality compares all five fields by value; the parameter order here
/// matches the wire order its converter uses.
/// </summary>
internal record ImageMessageContent(
    string Filename,
    string? Caption,
    FormattedBody? FormattedCaption,
    MediaSource Source,
    ImageInfo? Info
) : IDisposable {
    

    /// <summary>
    /// Hands every field, including the strings and the nullable ones, to FFIObjectUtil.DisposeAll
    /// in one call, leaving it to that helper to decide which of them need releasing.
    /// </summary>
    public void Dispose() {
        FFIObjectUtil.DisposeAll(
              Filename
              , Caption
              , FormattedCaption
              , Source
              , Info    );
    }
}

/// <summary>
/// Serializes ImageMessageContent as Filename, Caption, FormattedCaption, Source and Info, in that
/// order.
/// </summary>
internal class FfiConverterTypeImageMessageContent: FfiConverterRustBuffer<ImageMessageContent> {
    public static FfiConverterTypeImageMessageContent INSTANCE = new FfiConverterTypeImageMessageContent();

    /// <summary>
    /// C# evaluates constructor arguments left to right, so the five reads consume the stream in
    /// the declared field order; reordering the record's parameters without reordering these reads
    /// would assign bytes to the wrong fields.
    /// </summary>
    public override ImageMessageContent  Read(BigEndianStream stream) {
        return new ImageMessageContent(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalTypeFormattedBody.INSTANCE.Read(stream),
            FfiConverterTypeMediaSource.INSTANCE.Read(stream),
            FfiConverterOptionalTypeImageInfo.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Sums each field converter's size for the same value, which lets a buffer be sized before
    /// Write fills it; the sum must cover exactly the fields Write emits.
    /// </summary>
    public override int AllocationSize(ImageMessageContent value) {
        return FfiConverterString.INSTANCE.AllocationSize(value.Filename) +
               FfiConverterOptionalString.INSTANCE.AllocationSize(value.Caption) +
               FfiConverterOptionalTypeFormattedBody.INSTANCE.AllocationSize(value.FormattedCaption) +
               FfiConverterTypeMediaSource.INSTANCE.AllocationSize(value.Source) +
               FfiConverterOptionalTypeImageInfo.INSTANCE.AllocationSize(value.Info);
    }

    /// <summary>
    /// Writes in the order Read expects; adding a field needs matching changes in Read and
    /// AllocationSize.
    /// </summary>
    public override void Write(ImageMessageContent value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.Filename, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.Caption, stream);
            FfiConverterOptionalTypeFormattedBody.INSTANCE.Write(value.FormattedCaption, stream);
            FfiConverterTypeMediaSource.INSTANCE.Write(value.Source, stream);
            FfiConverterOptionalTypeImageInfo.INSTANCE.Write(value.Info, stream);
    }
}




/// <summary>
/// Nine fields: three required identifier strings first, then optional display data, an optional
/// ulong timestamp, the seen flag and the actions record.
/// </summary>
internal record KnockRequest(
    string EventId,
    string UserId,
    string RoomId,
    string? DisplayName,
    string? AvatarUrl,
    string? Reason,
    ulong? Timestamp,
    bool IsSeen,
    KnockRequestActions Actions
) : IDisposable {
    

    /// <summary>
    /// Value-type fields such as Timestamp and IsSeen go through the same DisposeAll call as the
    /// reference fields.
    /// </summary>
    public void Dispose() {
        FFIObjectUtil.DisposeAll(
              EventId
              , UserId
              , RoomId
              , DisplayName
              , AvatarUrl
              , Reason
              , Timestamp
              , IsSeen
              , Actions    );
    }
}

internal class FfiConverterTypeKnockRequest: FfiConverterRustBuffer<KnockRequest> {
    public static FfiConverterTypeKnockRequest INSTANCE = new FfiConverterTypeKnockRequest();

    /// <summary>
    /// EventId, UserId and RoomId are read with the plain string converter, so they have no null
    /// case on the wire, unlike the three optional strings after them.
    /// </summary>
    public override KnockRequest  Read(BigEndianStream stream) {
        return new KnockRequest(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            FfiConverterBoolean.INSTANCE.Read(stream),
            FfiConverterTypeKnockRequestActions.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(KnockRequest value) {
        return FfiConverterString.INSTANCE.AllocationSize(value.EventId) +
               FfiConverterString.INSTANCE.AllocationSize(value.UserId) +
               FfiConverterString.INSTANCE.AllocationSize(value.RoomId) +
               FfiConverterOptionalString.INSTANCE.AllocationSize(value.DisplayName) +
               FfiConverterOptionalString.INSTANCE.AllocationSize(value.AvatarUrl) +
               FfiConverterOptionalString.INSTANCE.AllocationSize(value.Reason) +
               FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.Timestamp) +
               FfiConverterBoolean.INSTANCE.AllocationSize(value.IsSeen) +
               FfiConverterTypeKnockRequestActions.INSTANCE.AllocationSize(value.Actions);
    }

    public override void Write(KnockRequest value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.EventId, stream);
            FfiConverterString.INSTANCE.Write(value.UserId, stream);
            FfiConverterString.INSTANCE.Write(value.RoomId, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.DisplayName, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.AvatarUrl, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.Reason, stream);
            // Timestamp goes through the optional UInt64 converter because it is nullable here,
            // while LastLocation.Ts below uses the plain one.
            FfiConverterOptionalUInt64.INSTANCE.Write(value.Timestamp, stream);
            FfiConverterBoolean.INSTANCE.Write(value.IsSeen, stream);
            FfiConverterTypeKnockRequestActions.INSTANCE.Write(value.Actions, stream);
    }
}




/// <summary>
/// Unlike the records above, this one is not IDisposable; its nested Location record is serialized
/// first, then the ulong Ts.
/// </summary>
internal record LastLocation(
    LocationContent Location,
    ulong Ts
){
}

internal class FfiConverterTypeLastLocation: FfiConverterRustBuffer<LastLocation> {
    public static FfiConverterTypeLastLocation INSTANCE = new FfiConverterTypeLastLocation();

    /// <summary>
    /// Location bytes come before Ts, so Ts starts after however many bytes the nested
    /// LocationContent takes up.
    /// </summary>
    public override LastLocation  Read(BigEndianStream stream) {
        return new LastLocation(
            FfiConverterTypeLocationContent.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(LastLocation value) {
        return FfiConverterTypeLocationContent.INSTANCE.AllocationSize(value.Location) +
               FfiConverterUInt64.INSTANCE.AllocationSize(value.Ts);
    }

    /// <summary>
    /// Mirrors Read: Location first, then Ts.
    /// </summary>
    public override void Write(LastLocation value, BigEndianStream stream) {
            FfiConverterTypeLocationContent.INSTANCE.Write(value.Location, stream);
            FfiConverterUInt64.INSTANCE.Write(value.Ts, stream);
    }
}




/// <summary>
/// A space room paired with two flags; because both flags are bool, swapping their order in any one
/// of the three converter methods would go undetected at compile time.
/// </summary>
internal record LeaveSpaceRoom(
    SpaceRoom SpaceRoom,
    bool IsLastOwner,
    bool AreCreatorsPrivileged
){
}

internal class FfiConverterTypeLeaveSpaceRoom: FfiConverterRustBuffer<LeaveSpaceRoom> {
    public static FfiConverterTypeLeaveSpaceRoom INSTANCE = new FfiConverterTypeLeaveSpaceRoom();

    /// <summary>
    /// Reads the nested SpaceRoom before the two booleans, with IsLastOwner first.
    /// </summary>
    public override LeaveSpaceRoom  Read(BigEndianStream stream) {
        return new LeaveSpaceRoom(
            FfiConverterTypeSpaceRoom.INSTANCE.Read(stream),
            FfiConverterBoolean.INSTANCE.Read(stream),
            FfiConverterBoolean.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(LeaveSpaceRoom value) {
        return FfiConverterTypeSpaceRoom.INSTANCE.AllocationSize(value.SpaceRoom) +
               FfiConverterBoolean.INSTANCE.AllocationSize(value.IsLastOwner) +
               FfiConverterBoolean.INSTANCE.AllocationSize(value.AreCreatorsPrivileged);
    }

    public override void Write(LeaveSpaceRoom value, BigEndianStream stream) {
            FfiConverterTypeSpaceRoom.INSTANCE.Write(value.SpaceRoom, stream);
            FfiConverterBoolean.INSTANCE.Write(value.IsLastOwner, stream);
            FfiConverterBoolean.INSTANCE.Write(value.AreCreatorsPrivileged, stream);
    }
}




/// <summary>
/// Holds a required IncludeThreads value and optional From and Limit; options that are not set stay
/// null.
/// </summary>
internal record ListThreadsOptions(
    IncludeThreads IncludeThreads,
    string? From,
    ulong? Limit
) {
}
