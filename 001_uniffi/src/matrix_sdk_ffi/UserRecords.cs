/*
 * Defines immutable records for values that cross the FFI boundary, plus one converter class per
 * record for all but the last record shown, UserReceipt. Each converter serialises its record into
 * a RustBuffer through a BigEndianStream. Every converter has three methods: Read, AllocationSize
 * and Write. Each delegates field by field to the converter for that field's type. Each method
 * visits the fields in one fixed order, and that order is the wire layout, because the stream
 * carries no field tags. Changing the order in one method, or adding a field to only one of them,
 * breaks decoding on both sides. Converters are reached through their static INSTANCE singletons.
 */
namespace uniffi.matrix_sdk_ffi;

using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using Microsoft.Win32.SafeHandles;
using System.Runtime.CompilerServices;

 /// <summary>
 /// Holds a duration and a waveform sample list. It uses explicit backing fields so each property
 /// can be set either through the constructor or an init accessor.
 /// </summary>
 record UnstableAudioDetailsContent: IEquatable<UnstableAudioDetailsContent> {
    private readonly System.TimeSpan duration;
    /// <summary>
    /// The array passed in is stored by reference. Record equality compares arrays by reference, so
    /// two instances with equal samples in different arrays are not equal.
    /// </summary>
    private readonly ushort[] waveform;
    public UnstableAudioDetailsContent(System.TimeSpan Duration, ushort[] Waveform
    ) {
        this.duration = Duration;
        this.waveform = Waveform;
    }
    public System.TimeSpan Duration {
        get => duration;
        init => duration = value;
    }
    public ushort[] Waveform {
        get => waveform;
        init => waveform = value;
    }

    // Override ToString for pretty print.
    public override string ToString() {
        // Builds output such as "UnstableAudioDetailsContent { Duration = ..., Waveform = ... }".
        // The separating space before the closing brace is added only when PrintMembers reports
        // that it wrote something.
        var sb = new StringBuilder();
        sb.Append("UnstableAudioDetailsContent");
        sb.Append(" { ");
        if (PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }
}

/// <summary>
/// Encodes the duration first and then the ushort sequence, with nothing in between.
/// </summary>
class FfiConverterTypeUnstableAudioDetailsContent: FfiConverterRustBuffer<UnstableAudioDetailsContent> {
    public static FfiConverterTypeUnstableAudioDetailsContent INSTANCE = new FfiConverterTypeUnstableAudioDetailsContent();

    /// <summary>
    /// C# evaluates constructor arguments left to right, so the duration bytes are consumed before
    /// the sequence bytes, matching Write.
    /// </summary>
    public override UnstableAudioDetailsContent Read(BigEndianStream stream) {
        return new UnstableAudioDetailsContent(
            FfiConverterDuration.INSTANCE.Read(stream),
            FfiConverterSequenceUInt16.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The size is the sum of the two field sizes, each computed by the same converter that Write
    /// uses for that field.
    /// </summary>
    public override int AllocationSize(UnstableAudioDetailsContent value) {
        return 
            FfiConverterDuration.INSTANCE.AllocationSize(value.Duration) +
            FfiConverterSequenceUInt16.INSTANCE.AllocationSize(value.Waveform);
    }

    /// <summary>
    /// The write order must match the argument order in Read.
    /// </summary>
    public override void Write(UnstableAudioDetailsContent value, BigEndianStream stream) {
            FfiConverterDuration.INSTANCE.Write(value.Duration, stream);
            FfiConverterSequenceUInt16.INSTANCE.Write(value.Waveform, stream);
    }
}


 /// <summary>
 /// Has no fields. Its wire form is zero bytes, and all instances compare equal.
 /// </summary>
 record UnstableVoiceContent: IEquatable<UnstableVoiceContent> {
    public UnstableVoiceContent() {
    }

    // Override ToString for pretty print.
    public override string ToString() {
        var sb = new StringBuilder();
        sb.Append("UnstableVoiceContent");
        sb.Append(" { ");
        // With no members PrintMembers returns false, so the result is "UnstableVoiceContent { }"
        // with a single space inside the braces.
        if (PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }
}

class FfiConverterTypeUnstableVoiceContent: FfiConverterRustBuffer<UnstableVoiceContent> {
    public static FfiConverterTypeUnstableVoiceContent INSTANCE = new FfiConverterTypeUnstableVoiceContent();

    /// <summary>
    /// Reads nothing from the stream, so the stream position is unchanged after this call.
    /// </summary>
    public override UnstableVoiceContent Read(BigEndianStream stream) {
        return new UnstableVoiceContent(
        );
    }

    /// <summary>
    /// An empty record contributes no bytes.
    /// </summary>
    public override int AllocationSize(UnstableVoiceContent value) {
        return 
            0;
    }

    /// <summary>
    /// Writes nothing, which matches both Read consuming nothing and AllocationSize returning 0.
    /// </summary>
    public override void Write(UnstableVoiceContent value, BigEndianStream stream) {
    }
}


 /// <summary>
 /// Only Source is required. The other five values are nullable and are encoded through optional
 /// converters.
 /// </summary>
 record UploadParameters: IEquatable<UploadParameters> {
    private readonly UploadSource source;
    private readonly string? caption;
    private readonly FormattedBody? formattedCaption;
    private readonly Mentions? mentions;
    private readonly string? inReplyTo;
    private readonly string? extraContentJson;
    /// <summary>
    /// ExtraContentJson defaults to null, so callers may pass five arguments. It is still always
    /// written to the stream, as an absent optional.
    /// </summary>
    public UploadParameters(UploadSource Source, string? Caption, FormattedBody? FormattedCaption, Mentions? Mentions, string? InReplyTo, string? ExtraContentJson = null
    ) {
        this.source = Source;
        this.caption = Caption;
        this.formattedCaption = FormattedCaption;
        this.mentions = Mentions;
        this.inReplyTo = InReplyTo;
        this.extraContentJson = ExtraContentJson;
    }
    public UploadSource Source {
        get => source;
        init => source = value;
    }
    public string? Caption {
        get => caption;
        init => caption = value;
    }
    public FormattedBody? FormattedCaption {
        get => formattedCaption;
        init => formattedCaption = value;
    }
    public Mentions? Mentions {
        get => mentions;
        init => mentions = value;
    }
    public string? InReplyTo {
        get => inReplyTo;
        init => inReplyTo = value;
    }
    public string? ExtraContentJson {
        get => extraContentJson;
        init => extraContentJson = value;
    }

    // Override ToString for pretty print.
    public override string ToString() {
        var sb = new StringBuilder();
        sb.Append("UploadParameters");
        sb.Append(" { ");
        if (PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }
}

class FfiConverterTypeUploadParameters: FfiConverterRustBuffer<UploadParameters> {
    public static FfiConverterTypeUploadParameters INSTANCE = new FfiConverterTypeUploadParameters();

    /// <summary>
    /// Reads six values in a fixed order: the source, then caption, formatted caption, mentions,
    /// reply target and extra JSON. The three strings are told apart only by their position, so
    /// swapping the caption and the reply target would silently swap their contents.
    /// </summary>
    public override UploadParameters Read(BigEndianStream stream) {
        return new UploadParameters(
            FfiConverterTypeUploadSource.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalTypeFormattedBody.INSTANCE.Read(stream),
            FfiConverterOptionalTypeMentions.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The total is the sum of six field sizes, each a null or present optional measured by its
    /// converter, in the same order that Write emits them.
    /// </summary>
    public override int AllocationSize(UploadParameters value) {
        return 
            FfiConverterTypeUploadSource.INSTANCE.AllocationSize(value.Source) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.Caption) +
            FfiConverterOptionalTypeFormattedBody.INSTANCE.AllocationSize(value.FormattedCaption) +
            FfiConverterOptionalTypeMentions.INSTANCE.AllocationSize(value.Mentions) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.InReplyTo) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.ExtraContentJson);
    }

    /// <summary>
    /// Each optional converter is handed the possibly null property as it stands and encodes
    /// whether it is present.
    /// </summary>
    public override void Write(UploadParameters value, BigEndianStream stream) {
            FfiConverterTypeUploadSource.INSTANCE.Write(value.Source, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.Caption, stream);
            FfiConverterOptionalTypeFormattedBody.INSTANCE.Write(value.FormattedCaption, stream);
            FfiConverterOptionalTypeMentions.INSTANCE.Write(value.Mentions, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.InReplyTo, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.ExtraContentJson, stream);
    }
}


 /// <summary>
 /// Wraps a single optional unsigned 64-bit value, so a null CallJoinedTs is a valid, encodable
 /// state.
 /// </summary>
 record UserCall: IEquatable<UserCall> {
    private readonly ulong? callJoinedTs;
    public UserCall(ulong? CallJoinedTs
    ) {
        this.callJoinedTs = CallJoinedTs;
    }
    public ulong? CallJoinedTs {
        get => callJoinedTs;
        init => callJoinedTs = value;
    }

    // Override ToString for pretty print.
    public override string ToString() {
        var sb = new StringBuilder();
        sb.Append("UserCall");
        sb.Append(" { ");
        if (PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }
}

class FfiConverterTypeUserCall: FfiConverterRustBuffer<UserCall> {
    public static FfiConverterTypeUserCall INSTANCE = new FfiConverterTypeUserCall();

    /// <summary>
    /// The whole record is one optional UInt64 on the wire, with no extra header.
    /// </summary>
    public override UserCall Read(BigEndianStream stream) {
        return new UserCall(
            FfiConverterOptionalUInt64.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(UserCall value) {
        return 
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.CallJoinedTs);
    }

    public override void Write(UserCall value, BigEndianStream stream) {
            FfiConverterOptionalUInt64.INSTANCE.Write(value.CallJoinedTs, stream);
    }
}


 /// <summary>
 /// Pairs a user id with a signed 64-bit power level. Negative values are representable and pass
 /// through unchanged.
 /// </summary>
 record UserPowerLevelUpdate: IEquatable<UserPowerLevelUpdate> {
    private readonly string userId;
    private readonly long powerLevel;
    public UserPowerLevelUpdate(string UserId, long PowerLevel
    ) {
        this.userId = UserId;
        this.powerLevel = PowerLevel;
    }
    public string UserId {
        get => userId;
        init => userId = value;
    }
    public long PowerLevel {
        get => powerLevel;
        init => powerLevel = value;
    }

    // Override ToString for pretty print.
    public override string ToString() {
        var sb = new StringBuilder();
        sb.Append("UserPowerLevelUpdate");
        sb.Append(" { ");
        if (PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }
}

class FfiConverterTypeUserPowerLevelUpdate: FfiConverterRustBuffer<UserPowerLevelUpdate> {
    public static FfiConverterTypeUserPowerLevelUpdate INSTANCE = new FfiConverterTypeUserPowerLevelUpdate();

    /// <summary>
    /// Reads the user id as a required string, then the power level through the Int64 converter,
    /// the same order Write uses.
    /// </summary>
    public override UserPowerLevelUpdate Read(BigEndianStream stream) {
        return new UserPowerLevelUpdate(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterInt64.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(UserPowerLevelUpdate value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.UserId) +
            FfiConverterInt64.INSTANCE.AllocationSize(value.PowerLevel);
    }

    public override void Write(UserPowerLevelUpdate value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.UserId, stream);
            FfiConverterInt64.INSTANCE.Write(value.PowerLevel, stream);
    }
}


 /// <summary>
 /// Only UserId is required. The display name, avatar URL, status and call are nullable and are
 /// each encoded as an optional.
 /// </summary>
 record UserProfile: IEquatable<UserProfile> {
    private readonly string userId;
    private readonly string? displayName;
    private readonly string? avatarUrl;
    private readonly UserStatus? status;
    private readonly UserCall? call;
    public UserProfile(string UserId, string? DisplayName, string? AvatarUrl, UserStatus? Status, UserCall? Call
    ) {
        this.userId = UserId;
        this.displayName = DisplayName;
        this.avatarUrl = AvatarUrl;
        this.status = Status;
        this.call = Call;
    }
    public string UserId {
        get => userId;
        init => userId = value;
    }
    public string? DisplayName {
        get => displayName;
        init => displayName = value;
    }
    public string? AvatarUrl {
        get => avatarUrl;
        init => avatarUrl = value;
    }
    public UserStatus? Status {
        get => status;
        init => status = value;
    }
    /// <summary>
    /// Call nests a UserCall, which itself holds an optional timestamp. So a profile can have no
    /// call at all, or a call with a null timestamp, and the two are distinct states.
    /// </summary>
    public UserCall? Call {
        get => call;
        init => call = value;
    }

    // Override ToString for pretty print.
    public override string ToString() {
        var sb = new StringBuilder();
        sb.Append("UserProfile");
        sb.Append(" { ");
        if (PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }
}

class FfiConverterTypeUserProfile: FfiConverterRustBuffer<UserProfile> {
    public static FfiConverterTypeUserProfile INSTANCE = new FfiConverterTypeUserProfile();

    /// <summary>
    /// Reads five values in order: the required id, the two optional strings (display name, then
    /// avatar URL), then the optional status and the optional call. The two strings are
    /// distinguished only by position.
    /// </summary>
    public override UserProfile Read(BigEndianStream stream) {
        return new UserProfile(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalTypeUserStatus.INSTANCE.Read(stream),
            FfiConverterOptionalTypeUserCall.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The total is the sum of the five field sizes. A null optional still counts the bytes its
    /// converter reports for absence.
    /// </summary>
    public override int AllocationSize(UserProfile value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.UserId) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.DisplayName) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.AvatarUrl) +
            FfiConverterOptionalTypeUserStatus.INSTANCE.AllocationSize(value.Status) +
            FfiConverterOptionalTypeUserCall.INSTANCE.AllocationSize(value.Call);
    }

    /// <summary>
    /// The write order must stay id, display name, avatar URL, status, then call, so that Read
    /// reconstructs the same fields.
    /// </summary>
    public override void Write(UserProfile value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.UserId, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.DisplayName, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.AvatarUrl, stream);
            FfiConverterOptionalTypeUserStatus.INSTANCE.Write(value.Status, stream);
            FfiConverterOptionalTypeUserCall.INSTANCE.Write(value.Call, stream);
    }
}


 /// <summary>
 /// Associates an event id with a Receipt value. Both are non-nullable in their declared types, and
 /// the constructor stores them as given.
 /// </summary>
 record UserReceipt: IEquatable<UserReceipt> {
    private readonly string eventId;
    private readonly Receipt receipt;
    public UserReceipt(string EventId, Receipt Receipt
    ) {
        this.eventId = EventId;
        this.receipt = Receipt;
    }
    public string EventId {
        get => eventId;
        init => eventId = value;
    }
    public Receipt Receipt {
        get => receipt;
        init => receipt = value;
    }

    // Override ToString for pretty print.
    public override string ToString() {
        var sb = new StringBuilder();
        sb.Append("UserReceipt");
        sb.Append(" { ");
        if (PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }
}
