/*
 * Defines immutable records for notification room and sender details and for OAuth client
 * settings, plus a converter for three of them that moves a record through a BigEndianStream. Each
 * converter reads fields one after another in declaration order, sums the per-field sizes in
 * AllocationSize, and writes in that same order. Nothing but stream position separates one field
 * from the next, so Read, AllocationSize and Write must list the same fields in the same order.
 * Nullable members go through the Optional converters, and arrays and dictionaries go through
 * their own sequence and dictionary converters.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace uniffi.matrix_sdk_ffi {
    /// <summary>
    /// Room details carried with a notification. AvatarUrl, CanonicalAlias, Topic, JoinRule and
    /// IsEncrypted are encoded with Optional converters, so null is a valid value for them.
    /// DisplayName and ServiceMembers go through non-optional converters.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Follow uniffi")]
    internal record NotificationRoomInfo(
        string DisplayName,
        string? AvatarUrl,
        string? CanonicalAlias,
        string? Topic,
        JoinRule? JoinRule,
        ulong JoinedMembersCount,
        ulong ActiveServiceMembersCount,
        string[] ServiceMembers,
        bool? IsEncrypted,
        bool IsDirect,
        bool IsSpace,
        bool IsDm
    ) {
    }

    internal class FfiConverterTypeNotificationRoomInfo: FfiConverterRustBuffer<NotificationRoomInfo> {
        /// <summary>
        /// Shared instance that callers use instead of constructing converters; the class keeps no
        /// instance state, so one object serves every call.
        /// </summary>
        public static FfiConverterTypeNotificationRoomInfo INSTANCE = new FfiConverterTypeNotificationRoomInfo();

        /// <summary>
        /// C# evaluates constructor arguments left to right, so the argument order here is the read
        /// order of the twelve fields. Neighbouring fields of the same type, such as the two UInt64
        /// counts or the three trailing booleans, would swap values silently if reordered, with no
        /// error raised.
        /// </summary>
        public override NotificationRoomInfo Read(BigEndianStream stream) {

            return new NotificationRoomInfo(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterOptionalTypeJoinRule.INSTANCE.Read(stream),
                FfiConverterUInt64.INSTANCE.Read(stream),
                FfiConverterUInt64.INSTANCE.Read(stream),
                FfiConverterSequenceString.INSTANCE.Read(stream),
                FfiConverterOptionalBoolean.INSTANCE.Read(stream),
                FfiConverterBoolean.INSTANCE.Read(stream),
                FfiConverterBoolean.INSTANCE.Read(stream),
                FfiConverterBoolean.INSTANCE.Read(stream)
            );
        }

        /// <summary>
        /// The total must cover exactly the fields Write emits, so the buffer is sized for the
        /// whole record. For example, two strings, three optional strings and so on are summed
        /// field by field, with each converter deciding how much space a null optional takes.
        /// </summary>
        public override int AllocationSize(NotificationRoomInfo value) {
            return
                FfiConverterString.INSTANCE.AllocationSize(value.DisplayName) +
                FfiConverterOptionalString.INSTANCE.AllocationSize(value.AvatarUrl) +
                FfiConverterOptionalString.INSTANCE.AllocationSize(value.CanonicalAlias) +
                FfiConverterOptionalString.INSTANCE.AllocationSize(value.Topic) +
                FfiConverterOptionalTypeJoinRule.INSTANCE.AllocationSize(value.JoinRule) +
                FfiConverterUInt64.INSTANCE.AllocationSize(value.JoinedMembersCount) +
                FfiConverterUInt64.INSTANCE.AllocationSize(value.ActiveServiceMembersCount) +
                FfiConverterSequenceString.INSTANCE.AllocationSize(value.ServiceMembers) +
                FfiConverterOptionalBoolean.INSTANCE.AllocationSize(value.IsEncrypted) +
                FfiConverterBoolean.INSTANCE.AllocationSize(value.IsDirect) +
                FfiConverterBoolean.INSTANCE.AllocationSize(value.IsSpace) +
                FfiConverterBoolean.INSTANCE.AllocationSize(value.IsDm);
        }

        /// <summary>
        /// The order must match Read field for field. A field added here but not in Read shifts
        /// every later read by that field's encoded size.
        /// </summary>
        public override void Write(NotificationRoomInfo value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.DisplayName, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.AvatarUrl, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.CanonicalAlias, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.Topic, stream);
            FfiConverterOptionalTypeJoinRule.INSTANCE.Write(value.JoinRule, stream);
            FfiConverterUInt64.INSTANCE.Write(value.JoinedMembersCount, stream);
            FfiConverterUInt64.INSTANCE.Write(value.ActiveServiceMembersCount, stream);
            FfiConverterSequenceString.INSTANCE.Write(value.ServiceMembers, stream);
            FfiConverterOptionalBoolean.INSTANCE.Write(value.IsEncrypted, stream);
            FfiConverterBoolean.INSTANCE.Write(value.IsDirect, stream);
            FfiConverterBoolean.INSTANCE.Write(value.IsSpace, stream);
            FfiConverterBoolean.INSTANCE.Write(value.IsDm, stream);
        }
    }




    /// <summary>
    /// Sender details for a notification: DisplayName and AvatarUrl may be null, while
    /// IsNameAmbiguous is always present as a plain boolean.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Follow uniffi")]
    internal record NotificationSenderInfo(
        string? DisplayName,
        string? AvatarUrl,
        bool IsNameAmbiguous
    ) {
    }

    internal class FfiConverterTypeNotificationSenderInfo: FfiConverterRustBuffer<NotificationSenderInfo> {
        public static FfiConverterTypeNotificationSenderInfo INSTANCE = new FfiConverterTypeNotificationSenderInfo();

        /// <summary>
        /// Reads the two optional strings and then the boolean, the same order Write uses below.
        /// </summary>
        public override NotificationSenderInfo Read(BigEndianStream stream) {

            return new NotificationSenderInfo(
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterBoolean.INSTANCE.Read(stream)
            );
        }

        /// <summary>
        /// Adds the sizes of the three fields written by Write.
        /// </summary>
        public override int AllocationSize(NotificationSenderInfo value) {
            return
                FfiConverterOptionalString.INSTANCE.AllocationSize(value.DisplayName) +
                FfiConverterOptionalString.INSTANCE.AllocationSize(value.AvatarUrl) +
                FfiConverterBoolean.INSTANCE.AllocationSize(value.IsNameAmbiguous);
        }

        public override void Write(NotificationSenderInfo value, BigEndianStream stream) {
            FfiConverterOptionalString.INSTANCE.Write(value.DisplayName, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.AvatarUrl, stream);
            FfiConverterBoolean.INSTANCE.Write(value.IsNameAmbiguous, stream);
        }
    }




    /// <summary>
    /// OAuth client settings. RedirectUri and ClientUri are required strings, the other URIs and
    /// ClientName are optional, and StaticRegistrations maps string keys to string values through
    /// the dictionary converter.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Follow uniffi")]
    internal record OAuthConfiguration(
        string? ClientName,
        string RedirectUri,
        string ClientUri,
        string? LogoUri,
        string? TosUri,
        string? PolicyUri,
        Dictionary<string, string> StaticRegistrations
    ) {
    }

    internal class FfiConverterTypeOAuthConfiguration: FfiConverterRustBuffer<OAuthConfiguration> {
        public static FfiConverterTypeOAuthConfiguration INSTANCE = new FfiConverterTypeOAuthConfiguration();

        /// <summary>
        /// The optional ClientName comes first, then the two required strings, three optional
        /// strings, and finally the dictionary. A required string read where an optional one was
        /// written would misread the stream from that point on.
        /// </summary>
        public override OAuthConfiguration Read(BigEndianStream stream) {

            return new OAuthConfiguration(
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterDictionaryStringString.INSTANCE.Read(stream)
            );
        }

        /// <summary>
        /// Sums the seven field sizes in the same order Read and Write use, so a change to the
        /// record must be made in all three methods.
        /// </summary>
        public override int AllocationSize(OAuthConfiguration value) {
            return
                FfiConverterOptionalString.INSTANCE.AllocationSize(value.ClientName) +
                FfiConverterString.INSTANCE.AllocationSize(value.RedirectUri) +
                FfiConverterString.INSTANCE.AllocationSize(value.ClientUri) +
                FfiConverterOptionalString.INSTANCE.AllocationSize(value.LogoUri) +
                FfiConverterOptionalString.INSTANCE.AllocationSize(value.TosUri) +
                FfiConverterOptionalString.INSTANCE.AllocationSize(value.PolicyUri) +
                FfiConverterDictionaryStringString.INSTANCE.AllocationSize(value.StaticRegistrations);
        }

        /// <summary>
        /// Emits fields in Read's order; the dictionary is last, so its variable length does not
        /// shift any field that comes after it.
        /// </summary>
        public override void Write(OAuthConfiguration value, BigEndianStream stream) {
            FfiConverterOptionalString.INSTANCE.Write(value.ClientName, stream);
            FfiConverterString.INSTANCE.Write(value.RedirectUri, stream);
            FfiConverterString.INSTANCE.Write(value.ClientUri, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.LogoUri, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.TosUri, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.PolicyUri, stream);
            FfiConverterDictionaryStringString.INSTANCE.Write(value.StaticRegistrations, stream);
        }
    }




    /// <summary>
    /// Holds a single required string, ApprovalUrl.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Follow uniffi")]
    internal record OAuthCrossSigningResetInfo(
        string ApprovalUrl
    ) {
    }
}
