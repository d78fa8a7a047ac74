/*
 * Pairs five immutable records with converters that carry them across the native boundary as a
 * big-endian byte stream. Each record keeps its values in readonly fields and exposes them through
 * init-only properties. Each record also writes out by hand the equality, hashing, printing,
 * copying and deconstruction members that the record feature would otherwise supply. Each
 * converter is reached through its static INSTANCE and hands every field to that field's own
 * converter: Read builds the record from the stream, AllocationSize adds up the per-field sizes,
 * and Write emits the fields. The three methods of one converter must visit the fields in the same
 * order, because this code writes no field names or tags between values.
 */
namespace uniffi.matrix_sdk_ffi;

using System;
using System.Text;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Linq;

/// <summary>
/// Holds a map from string keys to string arrays. Two outcomes are equal only when they hold the
/// very same dictionary instance, because the default comparer for Dictionary falls back to
/// reference equality.
/// </summary>
record SendToDeviceOutcome: IEquatable<SendToDeviceOutcome> {
    private readonly System.Collections.Generic.Dictionary<System.String, string[]> failures;
    /// <summary>
    /// Keeps the caller's dictionary itself rather than a copy, so later changes the caller makes
    /// to it show through Failures.
    /// </summary>
    public SendToDeviceOutcome(System.Collections.Generic.Dictionary<System.String, string[]> Failures) {
        this.failures = Failures;
    }
    
    /// <summary>
    /// The init accessor may write the readonly field only during construction or a
    /// with-expression; after that the property cannot be reassigned, but the dictionary it points
    /// to can still be changed in place.
    /// </summary>
    public System.Collections.Generic.Dictionary<System.String, string[]> Failures { get => this.failures; init => this.failures = value; }
    /// <summary>
    /// Produces text of the form "SendToDeviceOutcome { Failures = ... }"; the space before the
    /// closing brace is added only when PrintMembers reports that it wrote members, which it does
    /// on every call.
    /// </summary>
    public override string ToString() {
        System.Text.StringBuilder s = new System.Text.StringBuilder();
        s.Append("SendToDeviceOutcome");
        s.Append(" { ");
        if (PrintMembers(s)) {
            s.Append(' ');
        }
        s.Append('}');
        System.String returnString = s.ToString();
        return returnString;
    }
    protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
        // Throws InsufficientExecutionStackException when the stack is nearly used up, which stops
        // the printing of deeply nested values before it overflows the stack.
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("Failures = ");
        // Dictionary does not override ToString, so this prints the dictionary's type name rather
        // than its entries.
        builder.Append((object)this.Failures);
        return true;
    }
    
    public override int GetHashCode() {
        // Seeds the hash with the runtime type, multiplies it by -1521134295 and adds the
        // dictionary's hash. The dictionary hash is identity-based, so the result agrees with
        // Equals: the same instance always gives the same hash.
        return System.Collections.Generic.EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + System.Collections.Generic.EqualityComparer<System.Collections.Generic.Dictionary<System.String, string[]>>.Default.GetHashCode(failures);
    }
    
    public virtual bool Equals(SendToDeviceOutcome? other) {
        // A same-reference check returns early. Otherwise the other value must be non-null, must
        // have the same runtime type through EqualityContract (so a derived record never equals a
        // base one), and must hold the same dictionary reference.
        return (object) this == other || (other != null && EqualityContract == other.EqualityContract && System.Collections.Generic.EqualityComparer<System.Collections.Generic.Dictionary<System.String, string[]>>.Default.Equals(failures, other.failures));
    }

    // This is used internally to create a shallow copy of the instance when using the 'with' expression.
    // If the copy constructor is explicitly defined, then all members must be correctly initialized.
    protected SendToDeviceOutcome(SendToDeviceOutcome original) {
        // Only the reference is copied, so a with-expression yields a record that shares the
        // original's dictionary; a key added through either record is seen by both.
        this.failures = original.failures;
    }
    
    /// <summary>
    /// Supports positional patterns and var (failures) = outcome; it hands back the stored
    /// reference, not a copy.
    /// </summary>
    public void Deconstruct(out System.Collections.Generic.Dictionary<System.String, string[]> Failures) {
        Failures = this.Failures;
    }
}

/// <summary>
/// Maps SendToDeviceOutcome to and from the stream by passing its single field to the
/// string-to-string-array dictionary converter, so the record's wire form is exactly that
/// dictionary's wire form.
/// </summary>
class FfiConverterTypeSendToDeviceOutcome: FfiConverterRustBuffer<SendToDeviceOutcome> {
    /// <summary>
    /// Callers reach this converter through this one shared instance; the class keeps no per-call
    /// state, so one instance serves every call.
    /// </summary>
    public static FfiConverterTypeSendToDeviceOutcome INSTANCE = new FfiConverterTypeSendToDeviceOutcome();

    /// <summary>
    /// Wraps whatever the dictionary converter decodes; no other bytes belong to this record.
    /// </summary>
    public override SendToDeviceOutcome Read(BigEndianStream stream) {
        return new SendToDeviceOutcome(
            FfiConverterDictionaryStringSequenceString.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Equal to the dictionary's own size, because the record adds nothing around it.
    /// </summary>
    public override int AllocationSize(SendToDeviceOutcome value) {
        return FfiConverterDictionaryStringSequenceString.INSTANCE.AllocationSize(value.Failures);
    }

    public override void Write(SendToDeviceOutcome value, BigEndianStream stream) {
        FfiConverterDictionaryStringSequenceString.INSTANCE.Write(value.Failures, stream);
    }
}


/// <summary>
/// Seven values, two of which (RefreshToken and OauthData) may be null. Strings compare ordinally
/// through the default comparer, so two sessions are equal only when all seven match exactly,
/// letter case included.
/// </summary>
record Session: IEquatable<Session> {
    private readonly string accessToken;
    private readonly string? refreshToken;
    private readonly string userId;
    private readonly string deviceId;
    private readonly string homeserverUrl;
    private readonly string? oauthData;
    private readonly uniffi.matrix_sdk_ffi.SlidingSyncVersion slidingSyncVersion;
    /// <summary>
    /// Assigns the arguments as given; no value is checked or normalised here.
    /// </summary>
    public Session(string AccessToken, string? RefreshToken, string UserId, string DeviceId, string HomeserverUrl, string? OauthData, uniffi.matrix_sdk_ffi.SlidingSyncVersion SlidingSyncVersion) {
        this.accessToken = AccessToken;
        this.refreshToken = RefreshToken;
        this.userId = UserId;
        this.deviceId = DeviceId;
        this.homeserverUrl = HomeserverUrl;
        this.oauthData = OauthData;
        this.slidingSyncVersion = SlidingSyncVersion;
    }
    
    public string AccessToken { get => this.accessToken; init => this.accessToken = value; }
    public string? RefreshToken { get => this.refreshToken; init => this.refreshToken = value; }
    public string UserId { get => this.userId; init => this.userId = value; }
    public string DeviceId { get => this.deviceId; init => this.deviceId = value; }
    public string HomeserverUrl { get => this.homeserverUrl; init => this.homeserverUrl = value; }
    public string? OauthData { get => this.oauthData; init => this.oauthData = value; }
    public uniffi.matrix_sdk_ffi.SlidingSyncVersion SlidingSyncVersion { get => this.slidingSyncVersion; init => this.slidingSyncVersion = value; }
    /// <summary>
    /// Lists all seven properties in declaration order. A null optional value prints as nothing,
    /// for example "RefreshToken = , UserId = ...", because StringBuilder.Append of a null object
    /// appends nothing.
    /// </summary>
    public override string ToString() {
        System.Text.StringBuilder s = new System.Text.StringBuilder();
        s.Append("Session");
        s.Append(" { ");
        if (PrintMembers(s)) {
            s.Append(' ');
        }
        s.Append('}');
        System.String returnString = s.ToString();
        return returnString;
    }
    /// <summary>
    /// Stops at the same stack guard as the other records before it appends the seven name and
    /// value pairs; it returns true, so ToString always adds the trailing space.
    /// </summary>
    protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("AccessToken = ");
        builder.Append((object)this.AccessToken);
        builder.Append(", RefreshToken = ");
        builder.Append((object)this.RefreshToken);
        builder.Append(", UserId = ");
        builder.Append((object)this.UserId);
        builder.Append(", DeviceId = ");
        builder.Append((object)this.DeviceId);
        builder.Append(", HomeserverUrl = ");
        builder.Append((object)this.HomeserverUrl);
        builder.Append(", OauthData = ");
        builder.Append((object)this.OauthData);
        builder.Append(", SlidingSyncVersion = ");
        builder.Append((object)this.SlidingSyncVersion);
        return true;
    }
    
    public override int GetHashCode() {
        // Folds the seven field hashes in declaration order: each step multiplies the running
        // value by -1521134295 and adds the next field's hash, and a null string adds 0. Because
        // the order matters, swapping the UserId and DeviceId values normally changes the result.
        return ((((((System.Collections.Generic.EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(accessToken)) * -1521134295 + System.Collections.Generic.EqualityComparer<string?>.Default.GetHashCode(refreshToken)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(userId)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(deviceId)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(homeserverUrl)) * -1521134295 + System.Collections.Generic.EqualityComparer<string?>.Default.GetHashCode(oauthData)) * -1521134295 + System.Collections.Generic.EqualityComparer<uniffi.matrix_sdk_ffi.SlidingSyncVersion>.Default.GetHashCode(slidingSyncVersion);
    }
    
    public virtual bool Equals(Session? other) {
        // Short-circuits from left to right, so the first field that differs ends the comparison.
        // A null and a non-null optional string compare unequal, and two nulls compare equal.
        return (object) this == other || (other != null && EqualityContract == other.EqualityContract && System.Collections.Generic.EqualityComparer<string>.Default.Equals(accessToken, other.accessToken) && System.Collections.Generic.EqualityComparer<string?>.Default.Equals(refreshToken, other.refreshToken) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(userId, other.userId) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(deviceId, other.deviceId) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(homeserverUrl, other.homeserverUrl) && System.Collections.Generic.EqualityComparer<string?>.Default.Equals(oauthData, other.oauthData) && System.Collections.Generic.EqualityComparer<uniffi.matrix_sdk_ffi.SlidingSyncVersion>.Default.Equals(slidingSyncVersion, other.slidingSyncVersion));
    }

    // This is used internally to create a shallow copy of the instance when using the 'with' expression.
    // If the copy constructor is explicitly defined, then all members must be correctly initialized.
    protected Session(Session original) {
        // Copies every field, so a with-expression starts from a full copy and its init setters
        // then overwrite only the properties it names.
        this.accessToken = original.accessToken;
        this.refreshToken = original.refreshToken;
        this.userId = original.userId;
        this.deviceId = original.deviceId;
        this.homeserverUrl = original.homeserverUrl;
        this.oauthData = original.oauthData;
        this.slidingSyncVersion = original.slidingSyncVersion;
    }
    
    /// <summary>
    /// The outputs follow the constructor's parameter order, so var (token, refresh, user, device,
    /// url, oauth, version) = session binds by position.
    /// </summary>
    public void Deconstruct(out string AccessToken, out string? RefreshToken, out string UserId, out string DeviceId, out string HomeserverUrl, out string? OauthData, out uniffi.matrix_sdk_ffi.SlidingSyncVersion SlidingSyncVersion) {
        AccessToken = this.AccessToken;
        RefreshToken = this.RefreshToken;
        UserId = this.UserId;
        DeviceId = this.DeviceId;
        HomeserverUrl = this.HomeserverUrl;
        OauthData = this.OauthData;
        SlidingSyncVersion = this.SlidingSyncVersion;
    }
}

/// <summary>
/// Carries a Session as seven values in a row: access token, optional refresh token, user id,
/// device id, homeserver URL, optional OAuth data, then the sliding sync version.
/// </summary>
class FfiConverterTypeSession: FfiConverterRustBuffer<Session> {
    public static FfiConverterTypeSession INSTANCE = new FfiConverterTypeSession();

    public override Session Read(BigEndianStream stream) {
        // C# evaluates arguments from left to right, so each read takes the next value from the
        // stream in constructor-parameter order. Four of these plain strings sit side by side, so
        // reordering them would still compile and decode, but into the wrong properties.
        return new Session(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterTypeSlidingSyncVersion.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(Session value) {
        // Adds up the bytes each field's converter reports for its value. It must cover exactly
        // the fields Write emits, in the same converters, so that the total agrees with what is
        // written.
        return FfiConverterString.INSTANCE.AllocationSize(value.AccessToken)
               + FfiConverterOptionalString.INSTANCE.AllocationSize(value.RefreshToken)
               + FfiConverterString.INSTANCE.AllocationSize(value.UserId)
               + FfiConverterString.INSTANCE.AllocationSize(value.DeviceId)
               + FfiConverterString.INSTANCE.AllocationSize(value.HomeserverUrl)
               + FfiConverterOptionalString.INSTANCE.AllocationSize(value.OauthData)
               + FfiConverterTypeSlidingSyncVersion.INSTANCE.AllocationSize(value.SlidingSyncVersion);
    }

    public override void Write(Session value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.AccessToken, stream);
        // Nullable fields go through the optional-string converter rather than the plain one, so
        // Read must use the optional converter at this same position.
        FfiConverterOptionalString.INSTANCE.Write(value.RefreshToken, stream);
        FfiConverterString.INSTANCE.Write(value.UserId, stream);
        FfiConverterString.INSTANCE.Write(value.DeviceId, stream);
        FfiConverterString.INSTANCE.Write(value.HomeserverUrl, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.OauthData, stream);
        // The sliding sync version is the last value, after both optional strings; Read takes it
        // last as well.
        FfiConverterTypeSlidingSyncVersion.INSTANCE.Write(value.SlidingSyncVersion, stream);
    }
}


/// <summary>
/// Five values: a nested profile record, two string identifiers, an optional display name and an
/// unsigned 64-bit number. Equality and hashing include the profile through that type's own
/// members.
/// </summary>
record SessionVerificationRequestDetails: IEquatable<SessionVerificationRequestDetails> {
    private readonly uniffi.matrix_sdk_ffi.UserProfile senderProfile;
    private readonly string flowId;
    private readonly string deviceId;
    private readonly string? deviceDisplayName;
    /// <summary>
    /// Unsigned 64-bit, read and written by the UInt64 converter; this code does not fix its unit.
    /// </summary>
    private readonly ulong firstSeenTimestamp;
    public SessionVerificationRequestDetails(uniffi.matrix_sdk_ffi.UserProfile SenderProfile, string FlowId, string DeviceId, string? DeviceDisplayName, ulong FirstSeenTimestamp) {
        this.senderProfile = SenderProfile;
        this.flowId = FlowId;
        this.deviceId = DeviceId;
        this.deviceDisplayName = DeviceDisplayName;
        this.firstSeenTimestamp = FirstSeenTimestamp;
    }
    
    public uniffi.matrix_sdk_ffi.UserProfile SenderProfile { get => this.senderProfile; init => this.senderProfile = value; }
    public string FlowId { get => this.flowId; init => this.flowId = value; }
    public string DeviceId { get => this.deviceId; init => this.deviceId = value; }
    public string? DeviceDisplayName { get => this.deviceDisplayName; init => this.deviceDisplayName = value; }
    public ulong FirstSeenTimestamp { get => this.firstSeenTimestamp; init => this.firstSeenTimestamp = value; }
    /// <summary>
    /// The nested profile is printed through its own ToString, which is one reason PrintMembers
    /// guards the stack depth.
    /// </summary>
    public override string ToString() {
        System.Text.StringBuilder s = new System.Text.StringBuilder();
        s.Append("SessionVerificationRequestDetails");
        s.Append(" { ");
        if (PrintMembers(s)) {
            s.Append(' ');
        }
        s.Append('}');
        System.String returnString = s.ToString();
        return returnString;
    }
    protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("SenderProfile = ");
        builder.Append((object)this.SenderProfile);
        builder.Append(", FlowId = ");
        builder.Append((object)this.FlowId);
        builder.Append(", DeviceId = ");
        builder.Append((object)this.DeviceId);
        builder.Append(", DeviceDisplayName = ");
        builder.Append((object)this.DeviceDisplayName);
        builder.Append(", FirstSeenTimestamp = ");
        builder.Append((object)this.FirstSeenTimestamp);
        return true;
    }
    
    public override int GetHashCode() {
        // Same fold as the other records, using five multiply-by-minus-1521134295-and-add steps;
        // the profile contributes whatever its own GetHashCode returns.
        return ((((System.Collections.Generic.EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + System.Collections.Generic.EqualityComparer<uniffi.matrix_sdk_ffi.UserProfile>.Default.GetHashCode(senderProfile)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(flowId)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(deviceId)) * -1521134295 + System.Collections.Generic.EqualityComparer<string?>.Default.GetHashCode(deviceDisplayName)) * -1521134295 + System.Collections.Generic.EqualityComparer<ulong>.Default.GetHashCode(firstSeenTimestamp);
    }
    
    public virtual bool Equals(SessionVerificationRequestDetails? other) {
        // The profile is compared through EqualityComparer<UserProfile>.Default, so that type's
        // own Equals decides the match.
        return (object) this == other || (other != null && EqualityContract == other.EqualityContract && System.Collections.Generic.EqualityComparer<uniffi.matrix_sdk_ffi.UserProfile>.Default.Equals(senderProfile, other.senderProfile) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(flowId, other.flowId) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(deviceId, other.deviceId) && System.Collections.Generic.EqualityComparer<string?>.Default.Equals(deviceDisplayName, other.deviceDisplayName) && System.Collections.Generic.EqualityComparer<ulong>.Default.Equals(firstSeenTimestamp, other.firstSeenTimestamp));
    }

    // This is used internally to create a shallow copy of the instance when using the 'with' expression.
    // If the copy constructor is explicitly defined, then all members must be correctly initialized.
    protected SessionVerificationRequestDetails(SessionVerificationRequestDetails original) {
        // Copies the profile reference, not the profile itself.
        this.senderProfile = original.senderProfile;
        this.flowId = original.flowId;
        this.deviceId = original.deviceId;
        this.deviceDisplayName = original.deviceDisplayName;
        this.firstSeenTimestamp = original.firstSeenTimestamp;
    }
    
    /// <summary>
    /// Positional order matches the constructor: profile, flow id, device id, display name,
    /// timestamp.
    /// </summary>
    public void Deconstruct(out uniffi.matrix_sdk_ffi.UserProfile SenderProfile, out string FlowId, out string DeviceId, out string? DeviceDisplayName, out ulong FirstSeenTimestamp) {
        SenderProfile = this.SenderProfile;
        FlowId = this.FlowId;
        DeviceId = this.DeviceId;
        DeviceDisplayName = this.DeviceDisplayName;
        FirstSeenTimestamp = this.FirstSeenTimestamp;
    }
}

/// <summary>
/// Wire order is profile, flow id, device id, optional display name, timestamp. The profile is
/// encoded inline by its own converter, with no length or separator before the strings that follow.
/// </summary>
class FfiConverterTypeSessionVerificationRequestDetails: FfiConverterRustBuffer<SessionVerificationRequestDetails> {
    public static FfiConverterTypeSessionVerificationRequestDetails INSTANCE = new FfiConverterTypeSessionVerificationRequestDetails();

    /// <summary>
    /// Reads run strictly in sequence: the profile converter must consume exactly its own bytes, or
    /// the flow id read starts at the wrong offset and every later field is misread.
    /// </summary>
    public override SessionVerificationRequestDetails Read(BigEndianStream stream) {
        return new SessionVerificationRequestDetails(
            FfiConverterTypeUserProfile.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Each term matches one Write call below, in the same order and with the same converter.
    /// </summary>
    public override int AllocationSize(SessionVerificationRequestDetails value) {
        return FfiConverterTypeUserProfile.INSTANCE.AllocationSize(value.SenderProfile)
               + FfiConverterString.INSTANCE.AllocationSize(value.FlowId)
               + FfiConverterString.INSTANCE.AllocationSize(value.DeviceId)
               + FfiConverterOptionalString.INSTANCE.AllocationSize(value.DeviceDisplayName)
               + FfiConverterUInt64.INSTANCE.AllocationSize(value.FirstSeenTimestamp);
    }

    public override void Write(SessionVerificationRequestDetails value, BigEndianStream stream) {
        FfiConverterTypeUserProfile.INSTANCE.Write(value.SenderProfile, stream);
        FfiConverterString.INSTANCE.Write(value.FlowId, stream);
        FfiConverterString.INSTANCE.Write(value.DeviceId, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.DeviceDisplayName, stream);
        // The timestamp is written last, matching its last place in Read and AllocationSize; a new
        // field has to go in at the same position in all three.
        FfiConverterUInt64.INSTANCE.Write(value.FirstSeenTimestamp, stream);
    }
}


/// <summary>
/// Holds an array of actions, two flags and an identifier. The array compares by reference, so two
/// rules decoded from identical bytes are unequal unless they share one array.
/// </summary>
record SimplePushRule: IEquatable<SimplePushRule> {
    private readonly uniffi.matrix_sdk_ffi.Action[] actions;
    /// <summary>
    /// The public property keeps the name Default, and the constructor and Deconstruct also use
    /// Default for the parameter that feeds this field.
    /// </summary>
    private readonly bool isDefault;
    private readonly bool enabled;
    private readonly string ruleId;
    /// <summary>
    /// Parameters run actions, Default, Enabled, rule id. Both flags are bool, so passing them in
    /// the wrong order compiles and silently swaps them.
    /// </summary>
    public SimplePushRule(uniffi.matrix_sdk_ffi.Action[] Actions, bool Default, bool Enabled, string RuleId) {
        this.actions = Actions;
        this.isDefault = Default;
        this.enabled = Enabled;
        this.ruleId = RuleId;
    }
    
    public uniffi.matrix_sdk_ffi.Action[] Actions { get => this.actions; init => this.actions = value; }
    public bool Default { get => this.isDefault; init => this.isDefault = value; }
    public bool Enabled { get => this.enabled; init => this.enabled = value; }
    public string RuleId { get => this.ruleId; init => this.ruleId = value; }
    public override string ToString() {
        System.Text.StringBuilder s = new System.Text.StringBuilder();
        s.Append("SimplePushRule");
        s.Append(" { ");
        if (PrintMembers(s)) {
            s.Append(' ');
        }
        s.Append('}');
        System.String returnString = s.ToString();
        return returnString;
    }
    /// <summary>
    /// Arrays do not override ToString, so Actions prints as the array's type name rather than its
    /// elements.
    /// </summary>
    protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("Actions = ");
        builder.Append((object)this.Actions);
        builder.Append(", Default = ");
        builder.Append((object)this.Default);
        builder.Append(", Enabled = ");
        builder.Append((object)this.Enabled);
        builder.Append(", RuleId = ");
        builder.Append((object)this.RuleId);
        return true;
    }
    
    public override int GetHashCode() {
        // Each bool adds 1 for true and 0 for false. For example, with Default = true and Enabled
        // = false, the two flag steps add 1 and then 0 after each multiplication by -1521134295.
        return (((System.Collections.Generic.EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + System.Collections.Generic.EqualityComparer<uniffi.matrix_sdk_ffi.Action[]>.Default.GetHashCode(actions)) * -1521134295 + System.Collections.Generic.EqualityComparer<bool>.Default.GetHashCode(isDefault)) * -1521134295 + System.Collections.Generic.EqualityComparer<bool>.Default.GetHashCode(enabled)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(ruleId);
    }
    
    public virtual bool Equals(SimplePushRule? other) {
        // The actions array is compared by reference, the flags by value and the rule id
        // ordinally.
        return (object) this == other || (other != null && EqualityContract == other.EqualityContract && System.Collections.Generic.EqualityComparer<uniffi.matrix_sdk_ffi.Action[]>.Default.Equals(actions, other.actions) && System.Collections.Generic.EqualityComparer<bool>.Default.Equals(isDefault, other.isDefault) && System.Collections.Generic.EqualityComparer<bool>.Default.Equals(enabled, other.enabled) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(ruleId, other.ruleId));
    }

    // This is used internally to create a shallow copy of the instance when using the 'with' expression.
    // If the copy constructor is explicitly defined, then all members must be correctly initialized.
    protected SimplePushRule(SimplePushRule original) {
        // The actions array is shared with the original, so changing an element through the copy
        // also changes the original.
        this.actions = original.actions;
        this.isDefault = original.isDefault;
        this.enabled = original.enabled;
        this.ruleId = original.ruleId;
    }
    
    /// <summary>
    /// Outputs come in constructor order, so the two bools bind as Default and then Enabled.
    /// </summary>
    public void Deconstruct(out uniffi.matrix_sdk_ffi.Action[] Actions, out bool Default, out bool Enabled, out string RuleId) {
        Actions = this.Actions;
        Default = this.Default;
        Enabled = this.Enabled;
        RuleId = this.RuleId;
    }
}

/// <summary>
/// Encodes the action sequence first, then Default, then Enabled, then the rule id. Read takes the
/// two booleans in the same order, and that matching order is all that keeps them from swapping.
/// </summary>
class FfiConverterTypeSimplePushRule: FfiConverterRustBuffer<SimplePushRule> {
    public static FfiConverterTypeSimplePushRule INSTANCE = new FfiConverterTypeSimplePushRule();

    /// <summary>
    /// The action sequence must consume exactly its own bytes before the two single booleans are
    /// read.
    /// </summary>
    public override SimplePushRule Read(BigEndianStream stream) {
        return new SimplePushRule(
            FfiConverterSequenceTypeAction.INSTANCE.Read(stream),
            FfiConverterBoolean.INSTANCE.Read(stream),
            FfiConverterBoolean.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// One term per field, in the same order and with the same converters as Write.
    /// </summary>
    public override int AllocationSize(SimplePushRule value) {
        return FfiConverterSequenceTypeAction.INSTANCE.AllocationSize(value.Actions)
               + FfiConverterBoolean.INSTANCE.AllocationSize(value.Default)
               + FfiConverterBoolean.INSTANCE.AllocationSize(value.Enabled)
               + FfiConverterString.INSTANCE.AllocationSize(value.RuleId);
    }

    public override void Write(SimplePushRule value, BigEndianStream stream) {
        FfiConverterSequenceTypeAction.INSTANCE.Write(value.Actions, stream);
        // Default is written before Enabled, in the order Read passes them to the constructor.
        FfiConverterBoolean.INSTANCE.Write(value.Default, stream);
        FfiConverterBoolean.INSTANCE.Write(value.Enabled, stream);
        FfiConverterString.INSTANCE.Write(value.RuleId, stream);
    }
}


/// <summary>
/// Combines a room value, a level held in a byte and an array of descendant strings. Equality uses
/// the room's own Equals, but the array only by reference.
/// </summary>
record SpaceFilter: IEquatable<SpaceFilter> {
    private readonly uniffi.matrix_sdk_ffi.SpaceRoom spaceRoom;
    /// <summary>
    /// A byte, so the level ranges from 0 through 255; it travels through the UInt8 converter.
    /// </summary>
    private readonly byte level;
    /// <summary>
    /// Stored as the caller's array itself, and the with-expression copy shares it too.
    /// </summary>
    private readonly string[] descendants;
    public SpaceFilter(uniffi.matrix_sdk_ffi.SpaceRoom SpaceRoom, byte Level, string[] Descendants) {
        this.spaceRoom = SpaceRoom;
        this.level = Level;
        this.descendants = Descendants;
    }
    
    public uniffi.matrix_sdk_ffi.SpaceRoom SpaceRoom { get => this.spaceRoom; init => this.spaceRoom = value; }
    public byte Level { get => this.level; init => this.level = value; }
    public string[] Descendants { get => this.descendants; init => this.descendants = value; }
    public override string ToString() {
        System.Text.StringBuilder s = new System.Text.StringBuilder();
        s.Append("SpaceFilter");
        s.Append(" { ");
        if (PrintMembers(s)) {
            s.Append(' ');
        }
        s.Append('}');
        System.String returnString = s.ToString();
        return returnString;
    }
    /// <summary>
    /// The room prints through its own ToString, and Descendants prints as the array's type name.
    /// </summary>
    protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("SpaceRoom = ");
        builder.Append((object)this.SpaceRoom);
        builder.Append(", Level = ");
        builder.Append((object)this.Level);
        builder.Append(", Descendants = ");
        builder.Append((object)this.Descendants);
        return true;
    }
    
    public override int GetHashCode() {
        // Three multiply-and-add steps after the type seed; the level adds its numeric value, for
        // example 3 for level 3.
        return ((System.Collections.Generic.EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + System.Collections.Generic.EqualityComparer<uniffi.matrix_sdk_ffi.SpaceRoom>.Default.GetHashCode(spaceRoom)) * -1521134295 + System.Collections.Generic.EqualityComparer<byte>.Default.GetHashCode(level)) * -1521134295 + System.Collections.Generic.EqualityComparer<string[]>.Default.GetHashCode(descendants);
    }
    
    public virtual bool Equals(SpaceFilter? other) {
        // The room and the level compare by value, and descendants only when both records hold the
        // same array instance.
        return (object) this == other || (other != null && EqualityContract == other.EqualityContract && System.Collections.Generic.EqualityComparer<uniffi.matrix_sdk_ffi.SpaceRoom>.Default.Equals(spaceRoom, other.spaceRoom) && System.Collections.Generic.EqualityComparer<byte>.Default.Equals(level, other.level) && System.Collections.Generic.EqualityComparer<string[]>.Default.Equals(descendants, other.descendants));
    }

    // This is used internally to create a shallow copy of the instance when using the 'with' expression.
    // If the copy constructor is explicitly defined, then all members must be correctly initialized.
    protected SpaceFilter(SpaceFilter original) {
        // Shallow: the room and the array references are shared with the original.
        this.spaceRoom = original.spaceRoom;
        this.level = original.level;
        this.descendants = original.descendants;
    }
    
    /// <summary>
    /// Outputs follow constructor order: room, level, descendants.
    /// </summary>
    public void Deconstruct(out uniffi.matrix_sdk_ffi.SpaceRoom SpaceRoom, out byte Level, out string[] Descendants) {
        SpaceRoom = this.SpaceRoom;
        Level = this.Level;
        Descendants = this.Descendants;
    }
}

/// <summary>
/// Wire order is room, level, then the descendant strings as one sequence.
/// </summary>
class FfiConverterTypeSpaceFilter: FfiConverterRustBuffer<SpaceFilter> {
    public static FfiConverterTypeSpaceFilter INSTANCE = new FfiConverterTypeSpaceFilter();

    /// <summary>
    /// The room is decoded first and must consume exactly its own bytes before the level byte and
    /// the string sequence are read.
    /// </summary>
    public override SpaceFilter Read(BigEndianStream stream) {
        return new SpaceFilter(
            FfiConverterTypeSpaceRoom.INSTANCE.Read(stream),
            FfiConverterUInt8.INSTANCE.Read(stream),
            FfiConverterSequenceString.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The room's size, the level's size and the sequence's size, in the same order as Write.
    /// </summary>
    public override int AllocationSize(SpaceFilter value) {
        return FfiConverterTypeSpaceRoom.INSTANCE.AllocationSize(value.SpaceRoom)
               + FfiConverterUInt8.INSTANCE.AllocationSize(value.Level)
               + FfiConverterSequenceString.INSTANCE.AllocationSize(value.Descendants);
    }

    public override void Write(SpaceFilter value, BigEndianStream stream) {
        FfiConverterTypeSpaceRoom.INSTANCE.Write(value.SpaceRoom, stream);
        // The level is written between the room and the sequence, matching its middle place in
        // Read.
        FfiConverterUInt8.INSTANCE.Write(value.Level, stream);
        FfiConverterSequenceString.INSTANCE.Write(value.Descendants, stream);
    }
}
