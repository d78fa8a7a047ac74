/*
 * Defines two tagged unions and two enums that cross the boundary to native code, each with a
 * converter to and from a big-endian byte stream. `PowerLevel` and `ProfileDetails` are records
 * whose nested records are the variants. `PresenceState` and `PublicRoomJoinRule` are plain enums.
 * Each converter writes a tag that `AllocationSize` counts as 4 bytes, then the variant's fields
 * in a fixed order; `Read` consumes the same layout and `AllocationSize` predicts its length. The
 * three methods of a converter must agree on tag numbers and field order, or every later byte in
 * the buffer is misread.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace uniffi.matrix_sdk_ffi {
    /// <summary>
    /// Carries no fields, so two instances are equal only when their `EqualityContract` matches;
    /// each variant overrides it with its own type. A bare `new PowerLevel()` matches no variant
    /// case, so every converter method sends it to its throwing default branch.
    /// </summary>
    internal record PowerLevel {
        public virtual bool Equals(PowerLevel? other) {
            // Reference identity short-circuits first; otherwise a non-null `other` must report
            // the same contract type, so an `Infinite` never equals a `Value`.
            return (object)this == other || ((object)other is not null && EqualityContract == other.EqualityContract);
        }
        /// <summary>
        /// Wraps whatever `PrintMembers` writes in braces; with nothing written the result is
        /// "PowerLevel { }".
        /// </summary>
        public override string ToString() {
            StringBuilder s = new StringBuilder();
            s.Append("PowerLevel");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }
        /// <summary>
        /// The return value tells overrides whether anything was written, so they know whether to
        /// prefix their own members with ", ".
        /// </summary>
        protected virtual bool PrintMembers(StringBuilder builder) {
            return false;
        }
        public override int GetHashCode() {
            // Hashes only the contract type, matching `Equals`, which compares nothing else at
            // this level.
            return EqualityComparer<Type>.Default.GetHashCode(EqualityContract);
        }
        /// <summary>
        /// Copy constructor used by `with` expressions; there is no state to copy here.
        /// </summary>
        protected PowerLevel(PowerLevel original) {
        }
        public PowerLevel() {
        }
        /// <summary>
        /// Payload-free variant: any two `Infinite` instances are equal and share a hash code.
        /// </summary>
        public record Infinite : PowerLevel, System.IEquatable<Infinite> {
            protected override Type EqualityContract {
                get {
                    return typeof(Infinite);
                }
            }
            public virtual bool Equals(Infinite? other) {
                return (object)this == other || ((object)other is not null && base.Equals((PowerLevel?)other));
            }
            public override string ToString() {
                StringBuilder s = new StringBuilder();
                s.Append("Infinite");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }
            protected override bool PrintMembers(StringBuilder builder) {
                return base.PrintMembers(builder);
            }
            public override int GetHashCode() {
                return base.GetHashCode();
            }
            public Infinite() {
            }
            protected Infinite(Infinite original) : base((PowerLevel)original) {
            }

        }

        /// <summary>
        /// Variant carrying a single 64-bit level.
        /// </summary>
        public record Value : PowerLevel, System.IEquatable<Value> {
            private readonly long _valueValue;
            public Value(long ValueValue) {
                this.ValueValue = ValueValue;
            }

            protected override Type EqualityContract {
                get {
                    return typeof(Value);
                }
            }

            public long ValueValue { get => _valueValue; init => _valueValue = value; }

            /// <summary>
            /// Adds a value comparison to the type check, so `Value(50)` equals another `Value(50)`
            /// but not `Value(51)` or an `Infinite`.
            /// </summary>
            public virtual bool Equals(Value? other) {
                return (object)this == other || ((object)other is not null && base.Equals((PowerLevel?)other) && EqualityComparer<long>.Default.Equals(ValueValue, other.ValueValue));
            }
            public override string ToString() {
                StringBuilder s = new StringBuilder();
                s.Append("Value");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }
            /// <summary>
            /// Produces e.g. "Value { ValueValue = 50 }" through `ToString`, since it always
            /// reports that it wrote something.
            /// </summary>
            protected override bool PrintMembers(StringBuilder builder) {
                if (base.PrintMembers(builder)) {
                    builder.Append(", ");
                }
                builder.Append("ValueValue = ");
                builder.Append(ValueValue);
                return true;
            }
            public override int GetHashCode() {
                // Folds the value's hash into the type hash so that instances equal under `Equals`
                // also hash alike.
                return base.GetHashCode() * -1521134295 + EqualityComparer<long>.Default.GetHashCode(ValueValue);
            }
            /// <summary>
            /// Copies the level so `with` expressions start from the original value.
            /// </summary>
            protected Value(Value original) : base((PowerLevel)original) {
                ValueValue = original.ValueValue;
            }

            /// <summary>
            /// Lets callers match positionally, as in `PowerLevel.Value(var level)`.
            /// </summary>
            public void Deconstruct(out long ValueValue) {
                ValueValue = this.ValueValue;
            }
        }
    }

    /// <summary>
    /// Converter for `PowerLevel`, reached through the shared `INSTANCE`; it holds no state of its
    /// own.
    /// </summary>
    internal class FfiConverterTypePowerLevel : FfiConverterRustBuffer<PowerLevel> {
        public static FfiConverterRustBuffer<PowerLevel> INSTANCE = new FfiConverterTypePowerLevel();

        /// <summary>
        /// Tag 1 yields `Infinite` with nothing further read; tag 2 reads a following 64-bit value.
        /// Any other tag, such as 0 or 3, throws `InternalException` without consuming more bytes.
        /// </summary>
        public override PowerLevel Read(BigEndianStream stream) {
            var value = stream.ReadInt();
            switch (value) {
                case 1: return new PowerLevel.Infinite();
                case 2: return new PowerLevel.Value(FfiConverterInt64.INSTANCE.Read(stream));
                default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePowerLevel.Read()", value));
            }
        }

        /// <summary>
        /// Must return exactly the number of bytes `Write` emits: 4 for the tag alone, plus the
        /// 64-bit converter's own size for a `Value`.
        /// </summary>
        public override int AllocationSize(PowerLevel value) {
            // Matches on runtime type; a null argument matches no type pattern and lands in the
            // default branch.
            switch (value) {
                case PowerLevel.Infinite:
                    return 4;
                case PowerLevel.Value:
                    var inner_value = (PowerLevel.Value)value;
                    return 4
                        + FfiConverterInt64.INSTANCE.AllocationSize(inner_value.ValueValue);
                default:
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePowerLevel.AllocationSize()", value));
            }
        }

        /// <summary>
        /// Mirrors `Read`: the tag goes first and the payload follows, so swapping these steps
        /// would break decoding.
        /// </summary>
        public override void Write(PowerLevel value, BigEndianStream stream) {
            switch (value) {
                case PowerLevel.Infinite:
                    stream.WriteInt(1);
                    break;
                case PowerLevel.Value:
                    var inner_value = (PowerLevel.Value)value;
                    stream.WriteInt(2);
                    FfiConverterInt64.INSTANCE.Write(inner_value.ValueValue, stream);
                    break;
                default:
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePowerLevel.Write()", value));
            }
        }
    }
}
namespace uniffi.matrix_sdk_ffi {
    /// <summary>
    /// Wire tags are fixed by the converter's switch cases (1 to 3), not by these members' numeric
    /// values (0 to 2).
    /// </summary>
    internal enum PresenceState {
        Online,
        Offline,
        Unavailable
    }

    internal class FfiConverterTypePresenceState : FfiConverterRustBuffer<PresenceState> {
        public static FfiConverterTypePresenceState INSTANCE = new FfiConverterTypePresenceState();

        /// <summary>
        /// Maps tags 1, 2 and 3 to Online, Offline and Unavailable; any other tag throws.
        /// </summary>
        public override PresenceState Read(BigEndianStream stream) {
            int value = stream.ReadInt();
            switch (value) {
                case 1:
                    return PresenceState.Online;
                case 2:
                    return PresenceState.Offline;
                case 3:
                    return PresenceState.Unavailable;
                default:
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePresenceState.Read()", value));
            }
        }

        /// <summary>
        /// Every value takes the same 4-byte tag, so no inspection is needed. Even an undefined
        /// cast value gets 4 here, though `Write` rejects it.
        /// </summary>
        public override int AllocationSize(PresenceState value) {
            return 4;
        }

        /// <summary>
        /// An integer cast to this enum outside its three members reaches the default branch and
        /// throws instead of writing a tag.
        /// </summary>
        public override void Write(PresenceState value, BigEndianStream stream) {
            switch (value) {
                case PresenceState.Online:
                    stream.WriteInt(1);
                    break;
                case PresenceState.Offline:
                    stream.WriteInt(2);
                    break;
                case PresenceState.Unavailable:
                    stream.WriteInt(3);
                    break;
                default:
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePresenceState.Write()", value));
            }
        }
    }
}
namespace uniffi.matrix_sdk_ffi {
    /// <summary>
    /// Base of four variants: `Unavailable` and `Pending` carry nothing, `Ready` carries profile
    /// fields and `Error` carries a message. Equality at this level is by variant type alone.
    /// </summary>
    internal record ProfileDetails {
        public virtual bool Equals(ProfileDetails? other) {
            // Same rule as the other union: identical reference, or a non-null `other` of the same
            // contract type.
            return (object)this == other || ((object)other is not null && EqualityContract == other.EqualityContract);
        }
        public override string ToString() {
            StringBuilder s = new StringBuilder();
            s.Append("ProfileDetails");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }
        /// <summary>
        /// Writes nothing and returns false, so payload-free variants print as e.g. "Pending { }".
        /// </summary>
        protected virtual bool PrintMembers(StringBuilder builder) {
            return false;
        }
        public override int GetHashCode() {
            // Type-only hash, consistent with the type-only `Equals` above.
            return EqualityComparer<Type>.Default.GetHashCode(EqualityContract);
        }
        protected ProfileDetails(ProfileDetails original) {
        }
        public ProfileDetails() {
        }
        /// <summary>
        /// Payload-free variant; all instances compare equal.
        /// </summary>
        public record Unavailable : ProfileDetails, System.IEquatable<Unavailable> {
            protected override Type EqualityContract {
                get {
                    return typeof(Unavailable);
                }
            }
            public virtual bool Equals(Unavailable? other) {
                return (object)this == other || ((object)other is not null && base.Equals((ProfileDetails?)other));
            }
            public override string ToString() {
                StringBuilder s = new StringBuilder();
                s.Append("Unavailable");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }
            protected override bool PrintMembers(StringBuilder builder) {
                return base.PrintMembers(builder);
            }
            public override int GetHashCode() {
                return base.GetHashCode();
            }
            public Unavailable() {
            }
            protected Unavailable(Unavailable original) : base((ProfileDetails)original) {
            }

        }

        /// <summary>
        /// Payload-free variant, distinct from `Unavailable` only by its contract type and wire
        /// tag.
        /// </summary>
        public record Pending : ProfileDetails, System.IEquatable<Pending> {
            protected override Type EqualityContract {
                get {
                    return typeof(Pending);
                }
            }
            public virtual bool Equals(Pending? other) {
                return (object)this == other || ((object)other is not null && base.Equals((ProfileDetails?)other));
            }
            public override string ToString() {
                StringBuilder s = new StringBuilder();
                s.Append("Pending");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }
            protected override bool PrintMembers(StringBuilder builder) {
                return base.PrintMembers(builder);
            }
            public override int GetHashCode() {
                return base.GetHashCode();
            }
            public Pending() {
            }
            protected Pending(Pending original) : base((ProfileDetails)original) {
            }

        }

        /// <summary>
        /// Holds the loaded profile: three nullable references that travel as optional values, a
        /// required boolean and a nullable display name.
        /// </summary>
        public record Ready : ProfileDetails, System.IEquatable<Ready> {
            private readonly string? _displayName;
            private readonly bool _displayNameAmbiguous;
            private readonly string? _avatarUrl;
            private readonly UserStatus? _status;
            private readonly UserCall? _call;
            /// <summary>
            /// Assigns through the init-only properties, which store into the readonly fields; the
            /// instance is immutable afterwards.
            /// </summary>
            public Ready(string? DisplayName, bool DisplayNameAmbiguous, string? AvatarUrl, UserStatus? Status, UserCall? Call) {
                this.DisplayName = DisplayName;
                this.DisplayNameAmbiguous = DisplayNameAmbiguous;
                this.AvatarUrl = AvatarUrl;
                this.Status = Status;
                this.Call = Call;
            }

            protected override Type EqualityContract {
                get {
                    return typeof(Ready);
                }
            }

            public string? DisplayName { get => _displayName; init => _displayName = value; }

            public bool DisplayNameAmbiguous { get => _displayNameAmbiguous; init => _displayNameAmbiguous = value; }

            public string? AvatarUrl { get => _avatarUrl; init => _avatarUrl = value; }

            public UserStatus? Status { get => _status; init => _status = value; }

            public UserCall? Call { get => _call; init => _call = value; }

            /// <summary>
            /// Compares all five fields after the type check. Strings use ordinal value equality,
            /// and `Status` and `Call` use their types' default comparers, so two separately
            /// decoded but identical profiles are equal.
            /// </summary>
            public virtual bool Equals(Ready? other) {
                return (object)this == other || ((object)other is not null && base.Equals((ProfileDetails?)other) && EqualityComparer<string?>.Default.Equals(DisplayName, other.DisplayName) && EqualityComparer<bool>.Default.Equals(DisplayNameAmbiguous, other.DisplayNameAmbiguous) && EqualityComparer<string?>.Default.Equals(AvatarUrl, other.AvatarUrl) && EqualityComparer<UserStatus?>.Default.Equals(Status, other.Status) && EqualityComparer<UserCall?>.Default.Equals(Call, other.Call));
            }
            public override string ToString() {
                StringBuilder s = new StringBuilder();
                s.Append("Ready");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }
            /// <summary>
            /// A null string or reference appends nothing, so a profile without a display name
            /// prints as "DisplayName = , DisplayNameAmbiguous = False, ...".
            /// </summary>
            protected override bool PrintMembers(StringBuilder builder) {
                if (base.PrintMembers(builder)) {
                    builder.Append(", ");
                }
                builder.Append("DisplayName = ");
                builder.Append(DisplayName);
                builder.Append(", DisplayNameAmbiguous = ");
                builder.Append(DisplayNameAmbiguous);
                builder.Append(", AvatarUrl = ");
                builder.Append(AvatarUrl);
                builder.Append(", Status = ");
                builder.Append(Status);
                builder.Append(", Call = ");
                builder.Append(Call);
                return true;
            }
            /// <summary>
            /// Chains each field's hash onto the previous result in declaration order, keeping it
            /// consistent with `Equals` over the same five fields.
            /// </summary>
            public override int GetHashCode() {
                return ((((base.GetHashCode() * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(DisplayName)) * -1521134295 + EqualityComparer<bool>.Default.GetHashCode(DisplayNameAmbiguous)) * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(AvatarUrl)) * -1521134295 + EqualityComparer<UserStatus?>.Default.GetHashCode(Status)) * -1521134295 + EqualityComparer<UserCall?>.Default.GetHashCode(Call);
            }
            /// <summary>
            /// Copies all five fields so a `with` expression changes only what it names.
            /// </summary>
            protected Ready(Ready original) : base((ProfileDetails)original) {
                DisplayName = original.DisplayName;
                DisplayNameAmbiguous = original.DisplayNameAmbiguous;
                AvatarUrl = original.AvatarUrl;
                Status = original.Status;
                Call = original.Call;
            }

            /// <summary>
            /// Outputs the fields in constructor order, matching positional patterns like
            /// `Ready(var name, _, _, _, _)`.
            /// </summary>
            public void Deconstruct(out string? DisplayName, out bool DisplayNameAmbiguous, out string? AvatarUrl, out UserStatus? Status, out UserCall? Call) {
                DisplayName = this.DisplayName;
                DisplayNameAmbiguous = this.DisplayNameAmbiguous;
                AvatarUrl = this.AvatarUrl;
                Status = this.Status;
                Call = this.Call;
            }
        }

        /// <summary>
        /// Failure variant; `Message` is declared non-nullable and travels as a plain, non-optional
        /// string.
        /// </summary>
        public record Error : ProfileDetails, System.IEquatable<Error> {
            private readonly string _message;
            public Error(string Message) {
                this.Message = Message;
            }

            protected override Type EqualityContract {
                get {
                    return typeof(Error);
                }
            }

            public string Message { get => _message; init => _message = value; }

            /// <summary>
            /// Equal only when both are `Error` and the messages match by ordinal string
            /// comparison.
            /// </summary>
            public virtual bool Equals(Error? other) {
                return (object)this == other || ((object)other is not null && base.Equals((ProfileDetails?)other) && EqualityComparer<string>.Default.Equals(Message, other.Message));
            }
            public override string ToString() {
                StringBuilder s = new StringBuilder();
                s.Append("Error");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }
            protected override bool PrintMembers(StringBuilder builder) {
                if (base.PrintMembers(builder)) {
                    builder.Append(", ");
                }
                builder.Append("Message = ");
                builder.Append(Message);
                return true;
            }
            public override int GetHashCode() {
                return base.GetHashCode() * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(Message);
            }
            protected Error(Error original) : base((ProfileDetails)original) {
                Message = original.Message;
            }

            public void Deconstruct(out string Message) {
                Message = this.Message;
            }
        }
    }

    /// <summary>
    /// Converter for `ProfileDetails`; it delegates each field to the converter for that field's
    /// type.
    /// </summary>
    internal class FfiConverterTypeProfileDetails : FfiConverterRustBuffer<ProfileDetails> {
        public static FfiConverterRustBuffer<ProfileDetails> INSTANCE = new FfiConverterTypeProfileDetails();

        /// <summary>
        /// Tags 1 and 2 read nothing more; tag 4 reads one string. Tag 3 relies on C#'s
        /// left-to-right argument evaluation to read the five fields in stream order: display name,
        /// ambiguity flag, avatar URL, status, call. Reordering these arguments would misassign
        /// bytes.
        /// </summary>
        public override ProfileDetails Read(BigEndianStream stream) {
            var value = stream.ReadInt();
            switch (value) {
                case 1: return new ProfileDetails.Unavailable();
                case 2: return new ProfileDetails.Pending();
                case 3: return new ProfileDetails.Ready(FfiConverterOptionalString.INSTANCE.Read(stream), FfiConverterBoolean.INSTANCE.Read(stream), FfiConverterOptionalString.INSTANCE.Read(stream), FfiConverterOptionalTypeUserStatus.INSTANCE.Read(stream), FfiConverterOptionalTypeUserCall.INSTANCE.Read(stream));
                case 4: return new ProfileDetails.Error(FfiConverterString.INSTANCE.Read(stream));
                default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeProfileDetails.Read()", value));
            }
        }

        /// <summary>
        /// Sums the tag's 4 bytes with each field converter's own estimate, so optional fields
        /// count their presence marker and any payload exactly as their converters write them.
        /// </summary>
        public override int AllocationSize(ProfileDetails value) {
            switch (value) {
                case ProfileDetails.Unavailable:
                    return 4;
                case ProfileDetails.Pending:
                    return 4;
                // Each field is sized in the same order `Write` emits it; the order doesn't change
                // the sum, but keeping it aids checking against `Write`.
                case ProfileDetails.Ready:
                    var inner_value = (ProfileDetails.Ready)value;
                    return 4
                        + FfiConverterOptionalString.INSTANCE.AllocationSize(inner_value.DisplayName)
                        + FfiConverterBoolean.INSTANCE.AllocationSize(inner_value.DisplayNameAmbiguous)
                        + FfiConverterOptionalString.INSTANCE.AllocationSize(inner_value.AvatarUrl)
                        + FfiConverterOptionalTypeUserStatus.INSTANCE.AllocationSize(inner_value.Status)
                        + FfiConverterOptionalTypeUserCall.INSTANCE.AllocationSize(inner_value.Call);
                case ProfileDetails.Error:
                    var inner_value2 = (ProfileDetails.Error)value;
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(inner_value2.Message);
                default:
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeProfileDetails.AllocationSize()", value));
            }
        }

        /// <summary>
        /// Field order after tag 3 must match the argument order that `Read` uses, or a round trip
        /// would scramble the profile.
        /// </summary>
        public override void Write(ProfileDetails value, BigEndianStream stream) {
            switch (value) {
                case ProfileDetails.Unavailable:
                    stream.WriteInt(1);
                    break;
                case ProfileDetails.Pending:
                    stream.WriteInt(2);
                    break;
                case ProfileDetails.Ready:
                    var inner_value = (ProfileDetails.Ready)value;
                    stream.WriteInt(3);
                    FfiConverterOptionalString.INSTANCE.Write(inner_value.DisplayName, stream);
                    FfiConverterBoolean.INSTANCE.Write(inner_value.DisplayNameAmbiguous, stream);
                    FfiConverterOptionalString.INSTANCE.Write(inner_value.AvatarUrl, stream);
                    FfiConverterOptionalTypeUserStatus.INSTANCE.Write(inner_value.Status, stream);
                    FfiConverterOptionalTypeUserCall.INSTANCE.Write(inner_value.Call, stream);
                    break;
                case ProfileDetails.Error:
                    var inner_value2 = (ProfileDetails.Error)value;
                    // A null `Message` is not filtered here; the string converter receives it as
                    // is.
                    stream.WriteInt(4);
                    FfiConverterString.INSTANCE.Write(inner_value2.Message, stream);
                    break;
                default:
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeProfileDetails.Write()", value));
            }
        }
    }
}
namespace uniffi.matrix_sdk_ffi {
    /// <summary>
    /// Five join rules; their wire tags 1 to 5 follow the order of the converter's cases, not these
    /// members' numeric values.
    /// </summary>
    internal enum PublicRoomJoinRule {
        Public,
        Knock,
        Restricted,
        KnockRestricted,
        Invite
    }

    internal class FfiConverterTypePublicRoomJoinRule : FfiConverterRustBuffer<PublicRoomJoinRule> {
        public static FfiConverterTypePublicRoomJoinRule INSTANCE = new FfiConverterTypePublicRoomJoinRule();

        /// <summary>
        /// Accepts only tags 1 through 5; anything else, including 0, throws `InternalException`.
        /// </summary>
        public override PublicRoomJoinRule Read(BigEndianStream stream) {
            int value = stream.ReadInt();
            switch (value) {
                case 1:
                    return PublicRoomJoinRule.Public;
                case 2:
                    return PublicRoomJoinRule.Knock;
                case 3:
                    return PublicRoomJoinRule.Restricted;
                case 4:
                    return PublicRoomJoinRule.KnockRestricted;
                case 5:
                    return PublicRoomJoinRule.Invite;
                default:
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePublicRoomJoinRule.Read()", value));
            }
        }

        /// <summary>
        /// Fixed 4-byte tag for every value, matching the single `WriteInt` in `Write`.
        /// </summary>
        public override int AllocationSize(PublicRoomJoinRule value) {
            return 4;
        }

        /// <summary>
        /// Each member writes its tag, one above its declared position, and values outside the enum
        /// throw rather than emit a tag.
        /// </summary>
        public override void Write(PublicRoomJoinRule value, BigEndianStream stream) {
            switch (value) {
                case PublicRoomJoinRule.Public:
                    stream.WriteInt(1);
                    break;
                case PublicRoomJoinRule.Knock:
                    stream.WriteInt(2);
                    break;
                case PublicRoomJoinRule.Restricted:
                    stream.WriteInt(3);
                    break;
                case PublicRoomJoinRule.KnockRestricted:
                    stream.WriteInt(4);
                    break;
                case PublicRoomJoinRule.Invite:
                    stream.WriteInt(5);
                    break;
                default:
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePublicRoomJoinRule.Write()", value));
            }
        }
    }
}
