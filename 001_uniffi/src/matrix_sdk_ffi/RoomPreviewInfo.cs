/*
 * Defines four immutable value records (room preview details, push rule sets, user search results,
 * and a pair of optional strings for secret storage) and, for each, a converter that moves it
 * across a byte stream. Each converter reads, sizes and writes the record's fields one after
 * another through the per-field converters, in the order the record's constructor takes them. The
 * three methods of a converter must agree on field order and on which converter handles each
 * field, because the stream has no field names. Each converter keeps one shared instance in its
 * static INSTANCE field, which callers use instead of creating new converters.
 */
using System;
using System.Runtime.CompilerServices;

namespace uniffi.matrix_sdk_ffi {
/// <summary>
/// Positional record with thirteen fields. Record equality compares each field with its default
/// equality, so the Heroes array matches only the same array instance, not an array with equal
/// contents.
/// </summary>
internal record RoomPreviewInfo: IEquatable<RoomPreviewInfo>
{
    public string RoomId { get; init; }
    public string? CanonicalAlias { get; init; }
    public string? Name { get; init; }
    public string? Topic { get; init; }
    public string? AvatarUrl { get; init; }
    /// <summary>
    /// Not nullable, unlike NumActiveMembers below, so it is read and written with the plain UInt64
    /// converter rather than the optional one.
    /// </summary>
    public ulong NumJoinedMembers { get; init; }
    public ulong? NumActiveMembers { get; init; }
    public RoomType RoomType { get; init; }
    public bool? IsHistoryWorldReadable { get; init; }
    public Membership? Membership { get; init; }
    public JoinRule? JoinRule { get; init; }
    public bool? IsDirect { get; init; }
    public RoomHero[]? Heroes { get; init; }
    /// <summary>
    /// Parameter order here sets the order that Read passes the decoded values in. Reordering these
    /// parameters without changing Read assigns values to the wrong properties.
    /// </summary>
    public RoomPreviewInfo(string RoomId, string? CanonicalAlias, string? Name, string? Topic, string? AvatarUrl, ulong NumJoinedMembers, ulong? NumActiveMembers, RoomType RoomType, bool? IsHistoryWorldReadable, Membership? Membership, JoinRule? JoinRule, bool? IsDirect, RoomHero[]? Heroes) {
        this.RoomId = RoomId;
        this.CanonicalAlias = CanonicalAlias;
        this.Name = Name;
        this.Topic = Topic;
        this.AvatarUrl = AvatarUrl;
        this.NumJoinedMembers = NumJoinedMembers;
        this.NumActiveMembers = NumActiveMembers;
        this.RoomType = RoomType;
        this.IsHistoryWorldReadable = IsHistoryWorldReadable;
        this.Membership = Membership;
        this.JoinRule = JoinRule;
        this.IsDirect = IsDirect;
        this.Heroes = Heroes;
    }
    /// <summary>
    /// Lets callers unpack all thirteen fields positionally, in the same order as the constructor,
    /// for example var (id, alias, name, ...) = info.
    /// </summary>
    public void Deconstruct(out string RoomId, out string? CanonicalAlias, out string? Name, out string? Topic, out string? AvatarUrl, out ulong NumJoinedMembers, out ulong? NumActiveMembers, out RoomType RoomType, out bool? IsHistoryWorldReadable, out Membership? Membership, out JoinRule? JoinRule, out bool? IsDirect, out RoomHero[]? Heroes) {
        RoomId = this.RoomId;
        CanonicalAlias = this.CanonicalAlias;
        Name = this.Name;
        Topic = this.Topic;
        AvatarUrl = this.AvatarUrl;
        NumJoinedMembers = this.NumJoinedMembers;
        NumActiveMembers = this.NumActiveMembers;
        RoomType = this.RoomType;
        IsHistoryWorldReadable = this.IsHistoryWorldReadable;
        Membership = this.Membership;
        JoinRule = this.JoinRule;
        IsDirect = this.IsDirect;
        Heroes = this.Heroes;
    }
}






/// <summary>
/// Serializes RoomPreviewInfo as its thirteen fields written back to back, with no tags or names
/// between them.
/// </summary>
class FfiConverterTypeRoomPreviewInfo: FfiConverterRustBuffer<RoomPreviewInfo> {
    public static FfiConverterTypeRoomPreviewInfo INSTANCE = new FfiConverterTypeRoomPreviewInfo();

    /// <summary>
    /// Arguments are evaluated left to right, so each Read call consumes the next field from the
    /// stream in constructor order. For example, if Name was written as null and Topic as "x",
    /// swapping those two lines would make Name "x" and Topic null, with no error raised.
    /// </summary>
    public override RoomPreviewInfo Read(BigEndianStream stream) {
        return new RoomPreviewInfo(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            FfiConverterTypeRoomType.INSTANCE.Read(stream),
            FfiConverterOptionalBoolean.INSTANCE.Read(stream),
            FfiConverterOptionalTypeMembership.INSTANCE.Read(stream),
            FfiConverterOptionalTypeJoinRule.INSTANCE.Read(stream),
            FfiConverterOptionalBoolean.INSTANCE.Read(stream),
            FfiConverterOptionalSequenceTypeRoomHero.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Adds up the size each field converter reports for the same thirteen values that Write emits.
    /// A field added to Write but left out of this sum would make the total too small.
    /// </summary>
    public override int AllocationSize(RoomPreviewInfo value) {
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.RoomId) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.CanonicalAlias) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.Name) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.Topic) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.AvatarUrl) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.NumJoinedMembers) +
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.NumActiveMembers) +
            FfiConverterTypeRoomType.INSTANCE.AllocationSize(value.RoomType) +
            FfiConverterOptionalBoolean.INSTANCE.AllocationSize(value.IsHistoryWorldReadable) +
            FfiConverterOptionalTypeMembership.INSTANCE.AllocationSize(value.Membership) +
            FfiConverterOptionalTypeJoinRule.INSTANCE.AllocationSize(value.JoinRule) +
            FfiConverterOptionalBoolean.INSTANCE.AllocationSize(value.IsDirect) +
            FfiConverterOptionalSequenceTypeRoomHero.INSTANCE.AllocationSize(value.Heroes)
        );
    }

    /// <summary>
    /// Writes the fields in the order Read consumes them. The four optional strings share one
    /// converter, so only their position tells them apart.
    /// </summary>
    public override void Write(RoomPreviewInfo value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.RoomId, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.CanonicalAlias, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.Name, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.Topic, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.AvatarUrl, stream);
            FfiConverterUInt64.INSTANCE.Write(value.NumJoinedMembers, stream);
            FfiConverterOptionalUInt64.INSTANCE.Write(value.NumActiveMembers, stream);
            FfiConverterTypeRoomType.INSTANCE.Write(value.RoomType, stream);
            FfiConverterOptionalBoolean.INSTANCE.Write(value.IsHistoryWorldReadable, stream);
            FfiConverterOptionalTypeMembership.INSTANCE.Write(value.Membership, stream);
            FfiConverterOptionalTypeJoinRule.INSTANCE.Write(value.JoinRule, stream);
            FfiConverterOptionalBoolean.INSTANCE.Write(value.IsDirect, stream);
            FfiConverterOptionalSequenceTypeRoomHero.INSTANCE.Write(value.Heroes, stream);
    }
}




/// <summary>
/// Holds five push rule arrays, none of them nullable. As in the other records, equality compares
/// the arrays by reference.
/// </summary>
internal record Ruleset: IEquatable<Ruleset>
{
    public PatternedPushRule[] Content { get; init; }
    public ConditionalPushRule[] Override { get; init; }
    public SimplePushRule[] Room { get; init; }
    public SimplePushRule[] Sender { get; init; }
    public ConditionalPushRule[] Underride { get; init; }
    public Ruleset(PatternedPushRule[] Content, ConditionalPushRule[] Override, SimplePushRule[] Room, SimplePushRule[] Sender, ConditionalPushRule[] Underride) {
        this.Content = Content;
        this.Override = Override;
        this.Room = Room;
        this.Sender = Sender;
        this.Underride = Underride;
    }
    public void Deconstruct(out PatternedPushRule[] Content, out ConditionalPushRule[] Override, out SimplePushRule[] Room, out SimplePushRule[] Sender, out ConditionalPushRule[] Underride) {
        Content = this.Content;
        Override = this.Override;
        Room = this.Room;
        Sender = this.Sender;
        Underride = this.Underride;
    }
}






/// <summary>
/// Serializes the five rule arrays in the order Content, Override, Room, Sender, Underride.
/// </summary>
class FfiConverterTypeRuleset: FfiConverterRustBuffer<Ruleset> {
    public static FfiConverterTypeRuleset INSTANCE = new FfiConverterTypeRuleset();

    /// <summary>
    /// Room and Sender use the same SimplePushRule converter, and Override and Underride both use
    /// the ConditionalPushRule converter. Swapping either pair of lines still decodes without error
    /// but silently exchanges the two lists.
    /// </summary>
    public override Ruleset Read(BigEndianStream stream) {
        return new Ruleset(
            FfiConverterSequenceTypePatternedPushRule.INSTANCE.Read(stream),
            FfiConverterSequenceTypeConditionalPushRule.INSTANCE.Read(stream),
            FfiConverterSequenceTypeSimplePushRule.INSTANCE.Read(stream),
            FfiConverterSequenceTypeSimplePushRule.INSTANCE.Read(stream),
            FfiConverterSequenceTypeConditionalPushRule.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The total size is the sum of the five array sizes, each taken from the same converter that
    /// Write uses for that array.
    /// </summary>
    public override int AllocationSize(Ruleset value) {
        return (
            FfiConverterSequenceTypePatternedPushRule.INSTANCE.AllocationSize(value.Content) +
            FfiConverterSequenceTypeConditionalPushRule.INSTANCE.AllocationSize(value.Override) +
            FfiConverterSequenceTypeSimplePushRule.INSTANCE.AllocationSize(value.Room) +
            FfiConverterSequenceTypeSimplePushRule.INSTANCE.AllocationSize(value.Sender) +
            FfiConverterSequenceTypeConditionalPushRule.INSTANCE.AllocationSize(value.Underride)
        );
    }

    /// <summary>
    /// The order must match Read. Room is written before Sender, and Override before Underride.
    /// </summary>
    public override void Write(Ruleset value, BigEndianStream stream) {
            FfiConverterSequenceTypePatternedPushRule.INSTANCE.Write(value.Content, stream);
            FfiConverterSequenceTypeConditionalPushRule.INSTANCE.Write(value.Override, stream);
            FfiConverterSequenceTypeSimplePushRule.INSTANCE.Write(value.Room, stream);
            FfiConverterSequenceTypeSimplePushRule.INSTANCE.Write(value.Sender, stream);
            FfiConverterSequenceTypeConditionalPushRule.INSTANCE.Write(value.Underride, stream);
    }
}




/// <summary>
/// Pairs the list of found user profiles with the Limited flag. Both fields are required.
/// </summary>
internal record SearchUsersResults: IEquatable<SearchUsersResults>
{
    public UserProfile[] Results { get; init; }
    public bool Limited { get; init; }
    public SearchUsersResults(UserProfile[] Results, bool Limited) {
        this.Results = Results;
        this.Limited = Limited;
    }
    public void Deconstruct(out UserProfile[] Results, out bool Limited) {
        Results = this.Results;
        Limited = this.Limited;
    }
}






/// <summary>
/// Serializes SearchUsersResults as the profile array followed by the boolean.
/// </summary>
class FfiConverterTypeSearchUsersResults: FfiConverterRustBuffer<SearchUsersResults> {
    public static FfiConverterTypeSearchUsersResults INSTANCE = new FfiConverterTypeSearchUsersResults();

    /// <summary>
    /// Reads the array first and the boolean second, matching the order Write uses.
    /// </summary>
    public override SearchUsersResults Read(BigEndianStream stream) {
        return new SearchUsersResults(
            FfiConverterSequenceTypeUserProfile.INSTANCE.Read(stream),
            FfiConverterBoolean.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The size is the array's reported size plus the boolean's reported size.
    /// </summary>
    public override int AllocationSize(SearchUsersResults value) {
        return (
            FfiConverterSequenceTypeUserProfile.INSTANCE.AllocationSize(value.Results) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.Limited)
        );
    }

    public override void Write(SearchUsersResults value, BigEndianStream stream) {
            FfiConverterSequenceTypeUserProfile.INSTANCE.Write(value.Results, stream);
            FfiConverterBoolean.INSTANCE.Write(value.Limited, stream);
    }
}




/// <summary>
/// Two optional strings. Either one may be null on its own.
/// </summary>
internal record SecretStorageV1AesHmacSha2Properties: IEquatable<SecretStorageV1AesHmacSha2Properties>
{
    public string? Iv { get; init; }
    public string? Mac { get; init; }
    public SecretStorageV1AesHmacSha2Properties(string? Iv, string? Mac) {
        this.Iv = Iv;
        this.Mac = Mac;
    }
    public void Deconstruct(out string? Iv, out string? Mac) {
        Iv = this.Iv;
        Mac = this.Mac;
    }
}






/// <summary>
/// Serializes the two optional strings, Iv first and Mac second.
/// </summary>
class FfiConverterTypeSecretStorageV1AesHmacSha2Properties: FfiConverterRustBuffer<SecretStorageV1AesHmacSha2Properties> {
    public static FfiConverterTypeSecretStorageV1AesHmacSha2Properties INSTANCE = new FfiConverterTypeSecretStorageV1AesHmacSha2Properties();

    /// <summary>
    /// Both fields use the optional string converter, so the order of these two calls is the only
    /// thing that decides which value becomes Iv and which becomes Mac.
    /// </summary>
    public override SecretStorageV1AesHmacSha2Properties Read(BigEndianStream stream) {
        return new SecretStorageV1AesHmacSha2Properties(
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Sums the two optional string sizes, one for each field that Write emits.
    /// </summary>
    public override int AllocationSize(SecretStorageV1AesHmacSha2Properties value) {
        return (
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.Iv) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.Mac)
        );
    }

    /// <summary>
    /// Must keep Iv before Mac, the same order Read uses, or the two values come back swapped.
    /// </summary>
    public override void Write(SecretStorageV1AesHmacSha2Properties value, BigEndianStream stream) {
            FfiConverterOptionalString.INSTANCE.Write(value.Iv, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.Mac, stream);
    }
}


} // uniffi.matrix_sdk_ffi
