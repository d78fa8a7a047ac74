/*
 * Defines four immutable records that cross the foreign-function boundary, each paired with a
 * converter that flattens it into a BigEndianStream or rebuilds it from one. Each converter
 * handles its record field by field and hands every field to the converter for that field's type.
 * Read, AllocationSize and Write all visit the fields in the same order. Nothing in the stream
 * names a field, so Read must take bytes in exactly the order Write put them. AllocationSize lets
 * a caller size a buffer before Write fills it.
 */
namespace uniffi.matrix_sdk_ffi {
    using System.Runtime.CompilerServices;
    using System.Diagnostics.CodeAnalysis;
using System;

    /// <summary>
    /// Read builds this record positionally, so the parameter order here must match the order of
    /// the Read calls below.
    /// </summary>
    internal record PatternedPushRule(
        Action[] @Actions,
        bool @Default,
        bool @Enabled,
        string @RuleId,
        string @Pattern
        ) {}
    class FfiConverterTypePatternedPushRule: FfiConverterRustBuffer<PatternedPushRule>
    {
        public static FfiConverterTypePatternedPushRule INSTANCE = new FfiConverterTypePatternedPushRule();

        /// <summary>
        /// C# evaluates arguments left to right, so the stream is consumed as listed: the action
        /// sequence, then the two booleans, then the two strings.
        /// </summary>
        public override PatternedPushRule Read(BigEndianStream stream) {
            return new PatternedPushRule(
                FfiConverterSequenceTypeAction.INSTANCE.Read(stream),
                FfiConverterBoolean.INSTANCE.Read(stream),
                FfiConverterBoolean.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream)
                );
        }

        /// <summary>
        /// Sums each field's encoded size in the same order as Write; a field added to Write but
        /// not here would leave the sized buffer short.
        /// </summary>
        public override int AllocationSize(PatternedPushRule value) {
            return (
                FfiConverterSequenceTypeAction.INSTANCE.AllocationSize(value.@Actions) +
                FfiConverterBoolean.INSTANCE.AllocationSize(value.@Default) +
                FfiConverterBoolean.INSTANCE.AllocationSize(value.@Enabled) +
                FfiConverterString.INSTANCE.AllocationSize(value.@RuleId) +
                FfiConverterString.INSTANCE.AllocationSize(value.@Pattern)
            );
        }

        public override void Write(PatternedPushRule value, BigEndianStream stream) {
            FfiConverterSequenceTypeAction.INSTANCE.Write(value.@Actions, stream);
            // Default and Enabled share a type, so swapping these two writes would still parse but
            // would silently exchange the flags; the same holds for RuleId and Pattern.
            FfiConverterBoolean.INSTANCE.Write(value.@Default, stream);
            FfiConverterBoolean.INSTANCE.Write(value.@Enabled, stream);
            FfiConverterString.INSTANCE.Write(value.@RuleId, stream);
            FfiConverterString.INSTANCE.Write(value.@Pattern, stream);
        }
    }



    internal record PollAnswer(
        string @Id,
        string @Text
        ) {}
    class FfiConverterTypePollAnswer: FfiConverterRustBuffer<PollAnswer>
    {
        public static FfiConverterTypePollAnswer INSTANCE = new FfiConverterTypePollAnswer();

        /// <summary>
        /// Both fields are strings, so order alone tells them apart: if Read and Write disagreed,
        /// an answer written with Id "a" and Text "Yes" would come back as Id "Yes" and Text "a"
        /// with no error.
        /// </summary>
        public override PollAnswer Read(BigEndianStream stream) {
            return new PollAnswer(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream)
                );
        }

        public override int AllocationSize(PollAnswer value) {
            return (
                FfiConverterString.INSTANCE.AllocationSize(value.@Id) +
                FfiConverterString.INSTANCE.AllocationSize(value.@Text)
            );
        }

        public override void Write(PollAnswer value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.@Id, stream);
            FfiConverterString.INSTANCE.Write(value.@Text, stream);
        }
    }



    /// <summary>
    /// MaxSelections is a byte, so it holds 0 to 255 and travels through the UInt8 converter.
    /// </summary>
    internal record PollData(
        string @Question,
        string[] @Answers,
        byte @MaxSelections,
        PollKind @PollKind
        ) {}
    class FfiConverterTypePollData: FfiConverterRustBuffer<PollData>
    {
        public static FfiConverterTypePollData INSTANCE = new FfiConverterTypePollData();

        /// <summary>
        /// Reads the question, then the answers as a string sequence, then the selection limit as
        /// one unsigned byte, then the kind through its own converter.
        /// </summary>
        public override PollData Read(BigEndianStream stream) {
            return new PollData(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterSequenceString.INSTANCE.Read(stream),
                FfiConverterUInt8.INSTANCE.Read(stream),
                FfiConverterTypePollKind.INSTANCE.Read(stream)
                );
        }

        /// <summary>
        /// Each term mirrors one Write call below, so adding or removing a field means changing all
        /// three methods together.
        /// </summary>
        public override int AllocationSize(PollData value) {
            return (
                FfiConverterString.INSTANCE.AllocationSize(value.@Question) +
                FfiConverterSequenceString.INSTANCE.AllocationSize(value.@Answers) +
                FfiConverterUInt8.INSTANCE.AllocationSize(value.@MaxSelections) +
                FfiConverterTypePollKind.INSTANCE.AllocationSize(value.@PollKind)
            );
        }

        /// <summary>
        /// This write order is the layout that Read above depends on.
        /// </summary>
        public override void Write(PollData value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.@Question, stream);
            FfiConverterSequenceString.INSTANCE.Write(value.@Answers, stream);
            FfiConverterUInt8.INSTANCE.Write(value.@MaxSelections, stream);
            FfiConverterTypePollKind.INSTANCE.Write(value.@PollKind, stream);
        }
    }



    /// <summary>
    /// Eight long values with no defaults, moved as a run of Int64 values in declaration order.
    /// </summary>
    internal record PowerLevelChanges(
        long @Ban,
        long @Kick,
        long @EventsDefault,
        long @Invite,
        long @Redact,
        long @StateDefault,
        long @UsersDefault,
        long @Notifications
        ) {}
    class FfiConverterTypePowerLevelChanges: FfiConverterRustBuffer<PowerLevelChanges>
    {
        public static FfiConverterTypePowerLevelChanges INSTANCE = new FfiConverterTypePowerLevelChanges();

        /// <summary>
        /// All eight reads use the same converter, so only position separates the fields: the first
        /// value read becomes Ban and the eighth becomes Notifications.
        /// </summary>
        public override PowerLevelChanges Read(BigEndianStream stream) {
            return new PowerLevelChanges(
                FfiConverterInt64.INSTANCE.Read(stream),
                FfiConverterInt64.INSTANCE.Read(stream),
                FfiConverterInt64.INSTANCE.Read(stream),
                FfiConverterInt64.INSTANCE.Read(stream),
                FfiConverterInt64.INSTANCE.Read(stream),
                FfiConverterInt64.INSTANCE.Read(stream),
                FfiConverterInt64.INSTANCE.Read(stream),
                FfiConverterInt64.INSTANCE.Read(stream)
                );
        }

        /// <summary>
        /// Adds the eight Int64 sizes in field order, mirroring Write.
        /// </summary>
        public override int AllocationSize(PowerLevelChanges value) {
            return (
                FfiConverterInt64.INSTANCE.AllocationSize(value.@Ban) +
                FfiConverterInt64.INSTANCE.AllocationSize(value.@Kick) +
                FfiConverterInt64.INSTANCE.AllocationSize(value.@EventsDefault) +
                FfiConverterInt64.INSTANCE.AllocationSize(value.@Invite) +
                FfiConverterInt64.INSTANCE.AllocationSize(value.@Redact) +
                FfiConverterInt64.INSTANCE.AllocationSize(value.@StateDefault) +
                FfiConverterInt64.INSTANCE.AllocationSize(value.@UsersDefault) +
                FfiConverterInt64.INSTANCE.AllocationSize(value.@Notifications)
            );
        }

        /// <summary>
        /// Must write in the order Read assigns positions, Ban first and Notifications last; a swap
        /// here would move a number into the wrong power level without any error.
        /// </summary>
        public override void Write(PowerLevelChanges value, BigEndianStream stream) {
            FfiConverterInt64.INSTANCE.Write(value.@Ban, stream);
            FfiConverterInt64.INSTANCE.Write(value.@Kick, stream);
            FfiConverterInt64.INSTANCE.Write(value.@EventsDefault, stream);
            FfiConverterInt64.INSTANCE.Write(value.@Invite, stream);
            FfiConverterInt64.INSTANCE.Write(value.@Redact, stream);
            FfiConverterInt64.INSTANCE.Write(value.@StateDefault, stream);
            FfiConverterInt64.INSTANCE.Write(value.@UsersDefault, stream);
            FfiConverterInt64.INSTANCE.Write(value.@Notifications, stream);
        }
    }
}
