/*
 * Defines tagged-union records for push-rule actions, room join allow rules, authentication data
 * and backup upload state, plus converters that move these records and the AssetType and
 * BackupState enums to and from a BigEndianStream. Each union is a base record with nested variant
 * records, and each variant's equality, hashing and printing is keyed on a per-type
 * EqualityContract. Each converter exposes a shared INSTANCE and three methods that must stay in
 * step. Read turns a 4-byte integer tag into a variant and then reads its payload. AllocationSize
 * adds 4 for the tag to the payload size, and Write emits the same tag and payload in the order
 * Read consumes them.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;


namespace uniffi.matrix_sdk_ffi {
#pragma warning disable 8625
#pragma warning disable 1591

/// <summary>
/// Base of the Action variants; it carries no data, so two Action values are equal exactly when
/// their runtime variant types match.
/// </summary>
internal record Action {

    /// <summary>
    /// Copy constructor with nothing to copy, since the base has no state; variant copy
    /// constructors chain to it so that `with` copies start here.
    /// </summary>
    protected Action(Action original) { }

    public Action() { }

    /// <summary>
    /// Each variant overrides this to return its own type, so Equals and GetHashCode can tell apart
    /// variants whose fields happen to match.
    /// </summary>
    virtual protected System.Type EqualityContract {
        get {
            return typeof(Action);
        }
    }

    /// <summary>
    /// Prints the type name and braces, with members in between. A record with no members prints
    /// "Action { }" because PrintMembers returns false and no extra space is added.
    /// </summary>
    public override string ToString() {
        StringBuilder s = new StringBuilder();
        s.Append("Action");
        s.Append(" { ");
        if (PrintMembers(s)) {
            s.Append(' ');
        }
        s.Append('}');
        return s.ToString();
    }

    /// <summary>
    /// Returns false to signal that nothing was written, which tells callers not to add a separator
    /// or trailing space.
    /// </summary>
    virtual protected bool PrintMembers(StringBuilder builder) {
        return false;
    }

    /// <summary>
    /// Hashes only the contract type, so every payload-free instance of one variant shares a hash,
    /// consistent with Equals.
    /// </summary>
    public override int GetHashCode() {
        return EqualityContract.GetHashCode();
    }



    /// <summary>
    /// Reference identity wins first. Otherwise a null argument is unequal, and two non-null values
    /// are equal only if their EqualityContract types are the same.
    /// </summary>
    virtual public bool Equals(Action? other) {
        return (object) this == (object) other || (other is not null && EqualityContract == other.EqualityContract);
    }




    /// <summary>
    /// Payload-free variant: any two Notify instances compare equal and hash alike, because only
    /// the type takes part.
    /// </summary>
    public record Notify : Action {

        protected Notify(Notify original) : base(original) {

        }

        public Notify() {

        }

        override protected System.Type EqualityContract {
            get {
                return typeof(Notify);
            }
        }

        public override string ToString() {
            StringBuilder s = new StringBuilder();
            s.Append("Notify");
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



        /// <summary>
        /// Delegates to the base check, which already rejects null and any other variant type.
        /// </summary>
        public virtual bool Equals(Notify? other) {
            return (object) this == (object) other || base.Equals(other);
        }




    }

    /// <summary>
    /// Variant that carries a single Tweak value. Its equality, hash and text all include that
    /// value.
    /// </summary>
    public record SetTweak(
        uniffi.matrix_sdk_ffi.Tweak Value
    ) : Action {

        /// <summary>
        /// Copies Value so that a `with` expression on a SetTweak keeps the tweak instead of
        /// leaving the property unset.
        /// </summary>
        protected SetTweak(SetTweak original) : base(original) {
            Value = original.Value;
        }


        override protected System.Type EqualityContract {
            get {
                return typeof(SetTweak);
            }
        }


        public override string ToString() {
            StringBuilder s = new StringBuilder();
            s.Append("SetTweak");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }


        /// <summary>
        /// Appends after whatever the base wrote. The base writes nothing and returns false, so no
        /// comma is added, and the result reads "SetTweak { Value = ... }".
        /// </summary>
        protected override bool PrintMembers(StringBuilder builder) {
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }
            builder.Append("Value = ");
            builder.Append(Value);
            return true;
        }


        /// <summary>
        /// Combines hashes by multiplying the base hash by a fixed constant and adding Value's
        /// default-comparer hash, so equal tweaks in the same variant give equal hashes.
        /// </summary>
        public override int GetHashCode() {
            return base.GetHashCode() * -1521134295 + EqualityComparer<uniffi.matrix_sdk_ffi.Tweak>.Default.GetHashCode(Value);
        }

        public virtual bool Equals(SetTweak? other) {
            // The && short-circuits after base.Equals, which returns false for null, so
            // other.Value is never read from a null reference.
            return (object) this == (object) other || base.Equals(other) && EqualityComparer<uniffi.matrix_sdk_ffi.Tweak>.Default.Equals(Value, other.Value);
        }

    }
}


/// <summary>
/// Maps Action variants to wire tags: Notify is 1 and SetTweak is 2, and SetTweak's Tweak payload
/// follows its tag.
/// </summary>
class FfiConverterTypeAction : FfiConverterRustBuffer<Action> {
    /// <summary>
    /// Shared converter object, reached through INSTANCE the same way this class reaches
    /// FfiConverterTypeTweak.INSTANCE for the nested payload.
    /// </summary>
    public static FfiConverterRustBuffer<Action> INSTANCE = new FfiConverterTypeAction();

    /// <summary>
    /// Reads the tag first, then only as many payload bytes as that variant needs; for tag 2 the
    /// Tweak converter continues from the current stream position.
    /// </summary>
    public override Action Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1: return new Action.Notify();
            case 2: return new Action.SetTweak(FfiConverterTypeTweak.INSTANCE.Read(stream));
            // An unknown tag such as 0 or 3 stops decoding with InternalException instead of
            // guessing a variant.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeAction.Read()", value));
        }
    }

    /// <summary>
    /// Size in bytes that Write will emit. For example, Notify needs just the 4-byte tag, and
    /// SetTweak needs 4 plus whatever the Tweak converter reports for its value.
    /// </summary>
    public override int AllocationSize(Action value) {
        switch (value) {
            case Action.Notify: return 4;
            case Action.SetTweak variant_value: return 4
                + FfiConverterTypeTweak.INSTANCE.AllocationSize(variant_value.Value);
            // A null value matches no type pattern and lands here as well, so it throws rather
            // than returning a size.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeAction.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Writes the same tag numbers Read expects, followed by the payload, so a value written here
    /// reads back as an equal variant.
    /// </summary>
    public override void Write(Action value, BigEndianStream stream) {
        switch (value) {
            case Action.Notify:
                stream.WriteInt(1);
                break;
            case Action.SetTweak variant_value:
                stream.WriteInt(2);
                FfiConverterTypeTweak.INSTANCE.Write(variant_value.Value, stream);
                break;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeAction.Write()", value));
        }
    }





}




/// <summary>
/// Converts the AssetType enum using tags 1 to 3 for Sender, Pin and Unknown. There is no payload,
/// so every value occupies exactly the 4-byte tag.
/// </summary>
class FfiConverterTypeAssetType: FfiConverterRustBuffer<AssetType> {
    public static FfiConverterTypeAssetType INSTANCE = new FfiConverterTypeAssetType();

    public override AssetType Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1: return AssetType.Sender;
            case 2: return AssetType.Pin;
            case 3: return AssetType.Unknown;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeAssetType.Read()", value));
        }
    }

    /// <summary>
    /// The size is fixed at 4 whatever the value, because only the tag is written.
    /// </summary>
    public override int AllocationSize(AssetType value) {
        return 4;
    }

    /// <summary>
    /// Any AssetType value outside the three named members, such as one made by casting an integer,
    /// throws instead of being written.
    /// </summary>
    public override void Write(AssetType value, BigEndianStream stream) {
        switch (value) {
            case AssetType.Sender:
                stream.WriteInt(1);
                break;
            case AssetType.Pin:
                stream.WriteInt(2);
                break;
            case AssetType.Unknown:
                stream.WriteInt(3);
                break;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeAssetType.Write()", value));
        }
    }
}
/// <summary>
/// Base of the allow-rule variants; like Action, its equality and hash depend only on the runtime
/// variant type.
/// </summary>
internal record AllowRule {

    protected AllowRule(AllowRule original) { }

    public AllowRule() { }

    virtual protected System.Type EqualityContract {
        get {
            return typeof(AllowRule);
        }
    }

    public override string ToString() {
        StringBuilder s = new StringBuilder();
        s.Append("AllowRule");
        s.Append(" { ");
        if (PrintMembers(s)) {
            s.Append(' ');
        }
        s.Append('}');
        return s.ToString();
    }

    virtual protected bool PrintMembers(StringBuilder builder) {
        return false;
    }

    public override int GetHashCode() {
        return EqualityContract.GetHashCode();
    }



    virtual public bool Equals(AllowRule? other) {
        return (object) this == (object) other || (other is not null && EqualityContract == other.EqualityContract);
    }




    /// <summary>
    /// Variant holding a RoomId string, compared with the default string comparer, which is ordinal
    /// and case-sensitive.
    /// </summary>
    public record RoomMembership(
        string RoomId
    ) : AllowRule {

        protected RoomMembership(RoomMembership original) : base(original) {
            RoomId = original.RoomId;
        }


        override protected System.Type EqualityContract {
            get {
                return typeof(RoomMembership);
            }
        }


        public override string ToString() {
            StringBuilder s = new StringBuilder();
            s.Append("RoomMembership");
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
            builder.Append("RoomId = ");
            // StringBuilder.Append with a null string appends nothing, so a null RoomId prints as
            // "RoomMembership { RoomId =  }".
            builder.Append(RoomId);
            return true;
        }


        public override int GetHashCode() {
            // The default string comparer hashes null to 0, so a null RoomId still yields a hash.
            return base.GetHashCode() * -1521134295 + EqualityComparer<string>.Default.GetHashCode(RoomId);
        }

        public virtual bool Equals(RoomMembership? other) {
            return (object) this == (object) other || base.Equals(other) && EqualityComparer<string>.Default.Equals(RoomId, other.RoomId);
        }

    }

    /// <summary>
    /// Variant that keeps Json as an opaque string. Nothing here parses or validates it, and
    /// equality is a plain string comparison.
    /// </summary>
    public record Custom(
        string Json
    ) : AllowRule {

        protected Custom(Custom original) : base(original) {
            Json = original.Json;
        }


        override protected System.Type EqualityContract {
            get {
                return typeof(Custom);
            }
        }


        public override string ToString() {
            StringBuilder s = new StringBuilder();
            s.Append("Custom");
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
            builder.Append("Json = ");
            builder.Append(Json);
            return true;
        }


        public override int GetHashCode() {
            return base.GetHashCode() * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Json);
        }

        public virtual bool Equals(Custom? other) {
            return (object) this == (object) other || base.Equals(other) && EqualityComparer<string>.Default.Equals(Json, other.Json);
        }

    }
}


/// <summary>
/// Both AllowRule variants carry one string on the wire, so only the tag (1 for RoomMembership, 2
/// for Custom) tells Read which record to build.
/// </summary>
class FfiConverterTypeAllowRule : FfiConverterRustBuffer<AllowRule> {
    public static FfiConverterRustBuffer<AllowRule> INSTANCE = new FfiConverterTypeAllowRule();

    public override AllowRule Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            // The string payload is read immediately after the tag by the shared string converter.
            case 1: return new AllowRule.RoomMembership(FfiConverterString.INSTANCE.Read(stream));
            case 2: return new AllowRule.Custom(FfiConverterString.INSTANCE.Read(stream));
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeAllowRule.Read()", value));
        }
    }

    /// <summary>
    /// For example, a RoomMembership costs 4 bytes for the tag plus the string converter's size for
    /// RoomId.
    /// </summary>
    public override int AllocationSize(AllowRule value) {
        switch (value) {
            case AllowRule.RoomMembership variant_value: return 4
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.RoomId);
            case AllowRule.Custom variant_value: return 4
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.Json);
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeAllowRule.AllocationSize()", value));
        }
    }

    /// <summary>
    /// The tag order must match Read. Swapping 1 and 2 here would decode a RoomMembership as a
    /// Custom with the same string.
    /// </summary>
    public override void Write(AllowRule value, BigEndianStream stream) {
        switch (value) {
            case AllowRule.RoomMembership variant_value:
                stream.WriteInt(1);
                FfiConverterString.INSTANCE.Write(variant_value.RoomId, stream);
                break;
            case AllowRule.Custom variant_value:
                stream.WriteInt(2);
                FfiConverterString.INSTANCE.Write(variant_value.Json, stream);
                break;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeAllowRule.Write()", value));
        }
    }





}




/// <summary>
/// Base of the authentication-data variants; its only variant is Password.
/// </summary>
internal record AuthData {

    protected AuthData(AuthData original) { }

    public AuthData() { }

    virtual protected System.Type EqualityContract {
        get {
            return typeof(AuthData);
        }
    }

    public override string ToString() {
        StringBuilder s = new StringBuilder();
        s.Append("AuthData");
        s.Append(" { ");
        if (PrintMembers(s)) {
            s.Append(' ');
        }
        s.Append('}');
        return s.ToString();
    }

    virtual protected bool PrintMembers(StringBuilder builder) {
        return false;
    }

    public override int GetHashCode() {
        return EqualityContract.GetHashCode();
    }



    virtual public bool Equals(AuthData? other) {
        return (object) this == (object) other || (other is not null && EqualityContract == other.EqualityContract);
    }




    /// <summary>
    /// Variant wrapping password details. Its text output includes those details through their own
    /// ToString.
    /// </summary>
    public record Password(
        uniffi.matrix_sdk_ffi.AuthDataPasswordDetails PasswordDetails
    ) : AuthData {

        protected Password(Password original) : base(original) {
            PasswordDetails = original.PasswordDetails;
        }


        override protected System.Type EqualityContract {
            get {
                return typeof(Password);
            }
        }


        public override string ToString() {
            StringBuilder s = new StringBuilder();
            s.Append("Password");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }


        /// <summary>
        /// Writes "PasswordDetails = " followed by whatever the details type prints for itself.
        /// </summary>
        protected override bool PrintMembers(StringBuilder builder) {
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }
            builder.Append("PasswordDetails = ");
            builder.Append(PasswordDetails);
            return true;
        }


        public override int GetHashCode() {
            return base.GetHashCode() * -1521134295 + EqualityComparer<uniffi.matrix_sdk_ffi.AuthDataPasswordDetails>.Default.GetHashCode(PasswordDetails);
        }

        public virtual bool Equals(Password? other) {
            return (object) this == (object) other || base.Equals(other) && EqualityComparer<uniffi.matrix_sdk_ffi.AuthDataPasswordDetails>.Default.Equals(PasswordDetails, other.PasswordDetails);
        }

    }
}


/// <summary>
/// Recognises only tag 1 (Password); any other tag, or any non-Password value, throws
/// InternalException.
/// </summary>
class FfiConverterTypeAuthData : FfiConverterRustBuffer<AuthData> {
    public static FfiConverterRustBuffer<AuthData> INSTANCE = new FfiConverterTypeAuthData();

    public override AuthData Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1: return new AuthData.Password(FfiConverterTypeAuthDataPasswordDetails.INSTANCE.Read(stream));
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeAuthData.Read()", value));
        }
    }

    public override int AllocationSize(AuthData value) {
        switch (value) {
            // The size is 4 for the tag plus the details converter's size for the payload.
            case AuthData.Password variant_value: return 4
                + FfiConverterTypeAuthDataPasswordDetails.INSTANCE.AllocationSize(variant_value.PasswordDetails);
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeAuthData.AllocationSize()", value));
        }
    }

    public override void Write(AuthData value, BigEndianStream stream) {
        switch (value) {
            case AuthData.Password variant_value:
                stream.WriteInt(1);
                FfiConverterTypeAuthDataPasswordDetails.INSTANCE.Write(variant_value.PasswordDetails, stream);
                break;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeAuthData.Write()", value));
        }
    }





}




/// <summary>
/// Converts BackupState using tags 1 to 7, in the order Unknown, Creating, Enabling, Resuming,
/// Enabled, Downloading, Disabling.
/// </summary>
class FfiConverterTypeBackupState: FfiConverterRustBuffer<BackupState> {
    public static FfiConverterTypeBackupState INSTANCE = new FfiConverterTypeBackupState();

    public override BackupState Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1: return BackupState.Unknown;
            case 2: return BackupState.Creating;
            case 3: return BackupState.Enabling;
            case 4: return BackupState.Resuming;
            case 5: return BackupState.Enabled;
            case 6: return BackupState.Downloading;
            case 7: return BackupState.Disabling;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeBackupState.Read()", value));
        }
    }

    /// <summary>
    /// Constant 4 because BackupState has no payload beyond its tag.
    /// </summary>
    public override int AllocationSize(BackupState value) {
        return 4;
    }

    /// <summary>
    /// Each case writes the number Read maps back to the same member, for example Enabled is
    /// written as 5 and read from 5.
    /// </summary>
    public override void Write(BackupState value, BigEndianStream stream) {
        switch (value) {
            case BackupState.Unknown:
                stream.WriteInt(1);
                break;
            case BackupState.Creating:
                stream.WriteInt(2);
                break;
            case BackupState.Enabling:
                stream.WriteInt(3);
                break;
            case BackupState.Resuming:
                stream.WriteInt(4);
                break;
            case BackupState.Enabled:
                stream.WriteInt(5);
                break;
            case BackupState.Downloading:
                stream.WriteInt(6);
                break;
            case BackupState.Disabling:
                stream.WriteInt(7);
                break;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeBackupState.Write()", value));
        }
    }
}
/// <summary>
/// Base of the backup upload progress variants. Waiting, Error and Done carry no data, while
/// Uploading carries two counts.
/// </summary>
internal record BackupUploadState {

    protected BackupUploadState(BackupUploadState original) { }

    public BackupUploadState() { }

    virtual protected System.Type EqualityContract {
        get {
            return typeof(BackupUploadState);
        }
    }

    public override string ToString() {
        StringBuilder s = new StringBuilder();
        s.Append("BackupUploadState");
        s.Append(" { ");
        if (PrintMembers(s)) {
            s.Append(' ');
        }
        s.Append('}');
        return s.ToString();
    }

    virtual protected bool PrintMembers(StringBuilder builder) {
        return false;
    }

    public override int GetHashCode() {
        return EqualityContract.GetHashCode();
    }



    virtual public bool Equals(BackupUploadState? other) {
        return (object) this == (object) other || (other is not null && EqualityContract == other.EqualityContract);
    }




    /// <summary>
    /// Payload-free variant: all Waiting instances are equal to each other and unequal to every
    /// other variant.
    /// </summary>
    public record Waiting : BackupUploadState {

        protected Waiting(Waiting original) : base(original) {

        }

        public Waiting() {

        }

        override protected System.Type EqualityContract {
            get {
                return typeof(Waiting);
            }
        }

        public override string ToString() {
            StringBuilder s = new StringBuilder();
            s.Append("Waiting");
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



        public virtual bool Equals(Waiting? other) {
            return (object) this == (object) other || base.Equals(other);
        }




    }

    /// <summary>
    /// Holds two unsigned counts, so neither can be negative. Nothing here checks that
    /// BackedUpCount stays at or below TotalCount.
    /// </summary>
    public record Uploading(
        uint BackedUpCount, uint TotalCount
    ) : BackupUploadState {

        /// <summary>
        /// Copies both counts so that `with` copies keep them.
        /// </summary>
        protected Uploading(Uploading original) : base(original) {
            BackedUpCount = original.BackedUpCount;
            TotalCount = original.TotalCount;
        }


        override protected System.Type EqualityContract {
            get {
                return typeof(Uploading);
            }
        }


        public override string ToString() {
            StringBuilder s = new StringBuilder();
            s.Append("Uploading");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }


        /// <summary>
        /// Writes both counts separated by a comma, giving for example "Uploading { BackedUpCount =
        /// 3, TotalCount = 10 }".
        /// </summary>
        protected override bool PrintMembers(StringBuilder builder) {
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }
            builder.Append("BackedUpCount = ");
            builder.Append(BackedUpCount);
            builder.Append(", ");
            builder.Append("TotalCount = ");
            builder.Append(TotalCount);
            return true;
        }


        public override int GetHashCode() {
            // Folds in BackedUpCount and then TotalCount with the same multiply-and-add step, so
            // (3, 10) and (10, 3) generally hash differently.
            return (base.GetHashCode() * -1521134295 + BackedUpCount.GetHashCode()) * -1521134295 + TotalCount.GetHashCode();
        }

        public virtual bool Equals(Uploading? other) {
            // Both counts must match exactly. Checking the base first rejects null and other
            // variants before other's fields are read.
            return (object) this == (object) other || base.Equals(other) && BackedUpCount.Equals(other.BackedUpCount) && TotalCount.Equals(other.TotalCount);
        }

    }

    /// <summary>
    /// Payload-free error state: any two Error instances compare equal.
    /// </summary>
    public record Error : BackupUploadState {

        protected Error(Error original) : base(original) {

        }

        public Error() {

        }

        override protected System.Type EqualityContract {
            get {
                return typeof(Error);
            }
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
            return base.PrintMembers(builder);
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }



        public virtual bool Equals(Error? other) {
            return (object) this == (object) other || base.Equals(other);
        }




    }

    /// <summary>
    /// Payload-free terminal state: any two Done instances compare equal and print as "Done { }".
    /// </summary>
    public record Done : BackupUploadState {

        protected Done(Done original) : base(original) {

        }

        public Done() {

        }

        override protected System.Type EqualityContract {
            get {
                return typeof(Done);
            }
        }

        public override string ToString() {
            StringBuilder s = new StringBuilder();
            s.Append("Done");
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



        public virtual bool Equals(Done? other) {
            return (object) this == (object) other || base.Equals(other);
        }




    }
}


#pragma warning restore 8625
#pragma warning restore 1591
}
