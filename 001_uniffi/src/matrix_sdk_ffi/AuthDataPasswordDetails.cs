/*
 * Declares six records and, beside each, a converter that moves the record to and from a
 * BigEndianStream. Each converter reads a record by calling the converter of every field in
 * declaration order and passing the results to the positional constructor. It writes by calling
 * the same field converters in the same order, and sizes a value by adding up their AllocationSize
 * results. Fields are matched purely by position, so Read, Write and AllocationSize must keep one
 * identical field order. ComposerDraft is the only record here that implements IDisposable.
 */
using System;

namespace uniffi.matrix_sdk_ffi {
    // The ffiConverter which transforms the Records into bytes.
    internal record AuthDataPasswordDetails (
        string Identifier,
        string Password
    ) {
    }

    /// <summary>
    /// Encodes the record as two strings back to back: Identifier first, then Password.
    /// </summary>
    class FfiConverterTypeAuthDataPasswordDetails: FfiConverterRustBuffer<AuthDataPasswordDetails> {
        /// <summary>
        /// Shared instance used instead of constructing the converter; the converter keeps no
        /// state, so one instance serves every call.
        /// </summary>
        public static FfiConverterTypeAuthDataPasswordDetails INSTANCE = new FfiConverterTypeAuthDataPasswordDetails();

        public override AuthDataPasswordDetails Read(BigEndianStream stream) {
            // C# evaluates constructor arguments left to right, so the first string read becomes
            // Identifier and the second becomes Password. Both fields are strings, so swapping the
            // two Write calls would raise no error but would silently exchange the values on the
            // next Read.
            return new AuthDataPasswordDetails(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream)
            );
        }

        public override int AllocationSize(AuthDataPasswordDetails value) {
            // The size is the sum of the two string sizes that FfiConverterString reports. It adds
            // nothing of its own, because Write emits nothing beyond the two strings.
            return (
                FfiConverterString.INSTANCE.AllocationSize(value.Identifier) +
                FfiConverterString.INSTANCE.AllocationSize(value.Password)
            );
        }

        public override void Write(AuthDataPasswordDetails value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.Identifier, stream);
            FfiConverterString.INSTANCE.Write(value.Password, stream);
        }
    }




    // The ffiConverter which transforms the Records into bytes.
    internal record BeaconInfo (
        string GeoUri,
        ulong Ts,
        string? Description
    ) {
    }

    class FfiConverterTypeBeaconInfo: FfiConverterRustBuffer<BeaconInfo> {
        public static FfiConverterTypeBeaconInfo INSTANCE = new FfiConverterTypeBeaconInfo();

        public override BeaconInfo Read(BigEndianStream stream) {
            // Reads GeoUri, then the unsigned 64-bit Ts, then Description. Description goes
            // through FfiConverterOptionalString because it is the record's only nullable field.
            return new BeaconInfo(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterUInt64.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream)
            );
        }

        public override int AllocationSize(BeaconInfo value) {
            // Each term uses the converter for that field's type, which is the same converter
            // Write uses for it. If a field's type changes, its Read, Write and size lines must
            // all switch converters together.
            return (
                FfiConverterString.INSTANCE.AllocationSize(value.GeoUri) +
                FfiConverterUInt64.INSTANCE.AllocationSize(value.Ts) +
                FfiConverterOptionalString.INSTANCE.AllocationSize(value.Description)
            );
        }

        public override void Write(BeaconInfo value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.GeoUri, stream);
            FfiConverterUInt64.INSTANCE.Write(value.Ts, stream);
            // Description may be null; the optional-string converter accepts null, whereas
            // FfiConverterString is used only for the fields declared non-nullable.
            FfiConverterOptionalString.INSTANCE.Write(value.Description, stream);
        }
    }




    // The ffiConverter which transforms the Records into bytes.
    internal record BeaconInfoUpdate (
        string RoomId,
        string EventId,
        bool Live
    ) {
    }

    class FfiConverterTypeBeaconInfoUpdate: FfiConverterRustBuffer<BeaconInfoUpdate> {
        public static FfiConverterTypeBeaconInfoUpdate INSTANCE = new FfiConverterTypeBeaconInfoUpdate();

        public override BeaconInfoUpdate Read(BigEndianStream stream) {
            // RoomId and EventId are both strings read one after the other, so their relative
            // order is fixed only by this line and Write. Live comes last as a boolean.
            return new BeaconInfoUpdate(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterBoolean.INSTANCE.Read(stream)
            );
        }

        public override int AllocationSize(BeaconInfoUpdate value) {
            return (
                FfiConverterString.INSTANCE.AllocationSize(value.RoomId) +
                FfiConverterString.INSTANCE.AllocationSize(value.EventId) +
                FfiConverterBoolean.INSTANCE.AllocationSize(value.Live)
            );
        }

        /// <summary>
        /// Writes RoomId, EventId and then Live, the same order that Read consumes.
        /// </summary>
        public override void Write(BeaconInfoUpdate value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.RoomId, stream);
            FfiConverterString.INSTANCE.Write(value.EventId, stream);
            FfiConverterBoolean.INSTANCE.Write(value.Live, stream);
        }
    }




    // The ffiConverter which transforms the Records into bytes.
    internal record ClientProperties (
        string ClientId,
        string? LanguageTag,
        string? Theme
    ) {
    }

    class FfiConverterTypeClientProperties: FfiConverterRustBuffer<ClientProperties> {
        public static FfiConverterTypeClientProperties INSTANCE = new FfiConverterTypeClientProperties();

        public override ClientProperties Read(BigEndianStream stream) {
            // ClientId is required, while LanguageTag and Theme are nullable and are read in that
            // order. Both nullable fields use the same converter, so the order in Write is what
            // keeps them apart.
            return new ClientProperties(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream)
            );
        }

        public override int AllocationSize(ClientProperties value) {
            return (
                FfiConverterString.INSTANCE.AllocationSize(value.ClientId) +
                FfiConverterOptionalString.INSTANCE.AllocationSize(value.LanguageTag) +
                FfiConverterOptionalString.INSTANCE.AllocationSize(value.Theme)
            );
        }

        public override void Write(ClientProperties value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.ClientId, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.LanguageTag, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.Theme, stream);
        }
    }




    // The ffiConverter which transforms the Records into bytes.
    internal record ComposerDraft (
        string PlainText,
        string? HtmlText,
        ComposerDraftType DraftType,
        DraftAttachment[] Attachments
    ) : IDisposable {
        /// <summary>
        /// Passes all four fields, strings included, to FFIObjectUtil.DisposeAll in declaration
        /// order. The record does not track whether it has already been disposed.
        /// </summary>
        public void Dispose() {
            FFIObjectUtil.DisposeAll(
                PlainText,
                HtmlText,
                DraftType,
                Attachments
            );
        }
    }

    class FfiConverterTypeComposerDraft: FfiConverterRustBuffer<ComposerDraft> {
        public static FfiConverterTypeComposerDraft INSTANCE = new FfiConverterTypeComposerDraft();

        public override ComposerDraft Read(BigEndianStream stream) {
            // DraftType uses the converter for ComposerDraftType, and Attachments uses the
            // sequence converter for DraftAttachment, so an empty array is read back as whatever
            // that sequence converter produces.
            return new ComposerDraft(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterTypeComposerDraftType.INSTANCE.Read(stream),
                FfiConverterSequenceTypeDraftAttachment.INSTANCE.Read(stream)
            );
        }

        public override int AllocationSize(ComposerDraft value) {
            // Attachments contributes whatever the sequence converter reports for the whole array,
            // so the total grows with the number of attachments.
            return (
                FfiConverterString.INSTANCE.AllocationSize(value.PlainText) +
                FfiConverterOptionalString.INSTANCE.AllocationSize(value.HtmlText) +
                FfiConverterTypeComposerDraftType.INSTANCE.AllocationSize(value.DraftType) +
                FfiConverterSequenceTypeDraftAttachment.INSTANCE.AllocationSize(value.Attachments)
            );
        }

        public override void Write(ComposerDraft value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.PlainText, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.HtmlText, stream);
            FfiConverterTypeComposerDraftType.INSTANCE.Write(value.DraftType, stream);
            FfiConverterSequenceTypeDraftAttachment.INSTANCE.Write(value.Attachments, stream);
        }
    }




    // The ffiConverter which transforms the Records into bytes.
    internal record ConditionalPushRule (
        Action[] Actions,
        bool Default,
        bool Enabled,
        string RuleId,
        PushCondition[] Conditions
    ) {
    }

    class FfiConverterTypeConditionalPushRule: FfiConverterRustBuffer<ConditionalPushRule> {
        public static FfiConverterTypeConditionalPushRule INSTANCE = new FfiConverterTypeConditionalPushRule();

        public override ConditionalPushRule Read(BigEndianStream stream) {
            // Reads Actions as a sequence first, then the two booleans Default and Enabled, then
            // RuleId, and finally Conditions as a sequence. Default and Enabled share one
            // converter, so exchanging their order in only Read or only Write would silently swap
            // a rule's default flag with its enabled flag.
            return new ConditionalPushRule(
                FfiConverterSequenceTypeAction.INSTANCE.Read(stream),
                FfiConverterBoolean.INSTANCE.Read(stream),
                FfiConverterBoolean.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterSequenceTypePushCondition.INSTANCE.Read(stream)
            );
        }

        public override int AllocationSize(ConditionalPushRule value) {
            // Adds the five field sizes in the same order as Write. The order does not change the
            // sum, but keeping it aligned makes a missing field easy to spot.
            return (
                FfiConverterSequenceTypeAction.INSTANCE.AllocationSize(value.Actions) +
                FfiConverterBoolean.INSTANCE.AllocationSize(value.Default) +
                FfiConverterBoolean.INSTANCE.AllocationSize(value.Enabled) +
                FfiConverterString.INSTANCE.AllocationSize(value.RuleId) +
                FfiConverterSequenceTypePushCondition.INSTANCE.AllocationSize(value.Conditions)
            );
        }

        public override void Write(ConditionalPushRule value, BigEndianStream stream) {
            FfiConverterSequenceTypeAction.INSTANCE.Write(value.Actions, stream);
            // Default is written before Enabled, which matches the order of the second and third
            // reads in Read.
            FfiConverterBoolean.INSTANCE.Write(value.Default, stream);
            FfiConverterBoolean.INSTANCE.Write(value.Enabled, stream);
            FfiConverterString.INSTANCE.Write(value.RuleId, stream);
            FfiConverterSequenceTypePushCondition.INSTANCE.Write(value.Conditions, stream);
        }
    }
}
