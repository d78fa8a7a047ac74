/*
 * Converts several records between their C# form and a byte stream shared with native code, with
 * one converter class per record. Each converter's Read takes the fields in declaration order from
 * a per-type converter and passes them positionally to the record's constructor. AllocationSize
 * adds up the sizes that the same per-field converters report, and Write emits the fields in that
 * same order. All three methods must therefore stay in step with each other and with the record's
 * parameter list. Nested records, optional values and arrays are delegated to their own
 * converters' shared INSTANCE, so a record's bytes are just its fields' bytes laid end to end.
 */
namespace uniffi.matrix_sdk_ffi;

/// <summary>
/// Carries one string field, so its encoding is exactly the string converter's encoding of
/// ApprovalUrl.
/// </summary>
internal class FfiConverterTypeOAuthCrossSigningResetInfo: FfiConverterRustBuffer<uniffi.matrix_sdk_ffi.OAuthCrossSigningResetInfo> {
    /// <summary>
    /// Shared instance used in place of new objects; the class keeps no per-instance state.
    /// </summary>
    public static FfiConverterTypeOAuthCrossSigningResetInfo INSTANCE = new FfiConverterTypeOAuthCrossSigningResetInfo();

    public override uniffi.matrix_sdk_ffi.OAuthCrossSigningResetInfo Read(uniffi.matrix_sdk_ffi.BigEndianStream stream) {
        // The single string goes straight into the constructor, so adding a parameter to the
        // record means changing Read, AllocationSize and Write together.
        return new uniffi.matrix_sdk_ffi.OAuthCrossSigningResetInfo(FfiConverterString.INSTANCE.Read(stream));
    }

    public override int AllocationSize(uniffi.matrix_sdk_ffi.OAuthCrossSigningResetInfo value) {
        return FfiConverterString.INSTANCE.AllocationSize(value.ApprovalUrl);
    }

    public override void Write(uniffi.matrix_sdk_ffi.OAuthCrossSigningResetInfo value, uniffi.matrix_sdk_ffi.BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.ApprovalUrl, stream);
    }
}

/// <summary>
/// Parameter order fixes stream order, because Read fills the record positionally; swapping
/// AccessToken and TokenType would still compile and decode, but with the two strings exchanged.
/// </summary>
record OpenIdToken(
    string AccessToken,
    string TokenType,
    string MatrixServerName,
    ulong ExpiresInSeconds
);
class FfiConverterTypeOpenIdToken: FfiConverterRustBuffer<OpenIdToken> {
    public static FfiConverterTypeOpenIdToken INSTANCE = new FfiConverterTypeOpenIdToken();

    public override OpenIdToken Read(uniffi.matrix_sdk_ffi.BigEndianStream stream) {
        // C# evaluates arguments left to right, which is what makes this consume three strings and
        // then one unsigned 64-bit value in field order.
        return new OpenIdToken(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(OpenIdToken value) {
        // The size is the plain sum of the four field sizes, since Write adds no header or
        // separator of its own.
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.AccessToken) +
            FfiConverterString.INSTANCE.AllocationSize(value.TokenType) +
            FfiConverterString.INSTANCE.AllocationSize(value.MatrixServerName) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.ExpiresInSeconds)
        );
    }

    public override void Write(OpenIdToken value, uniffi.matrix_sdk_ffi.BigEndianStream stream) {
        // Must match Read's order exactly; the stream holds no field names, so one misplaced write
        // shifts every field read after it.
        FfiConverterString.INSTANCE.Write(value.AccessToken, stream);
        FfiConverterString.INSTANCE.Write(value.TokenType, stream);
        FfiConverterString.INSTANCE.Write(value.MatrixServerName, stream);
        FfiConverterUInt64.INSTANCE.Write(value.ExpiresInSeconds, stream);
    }
}

/// <summary>
/// Iterations and Bits are adjacent ulongs, so an order mismatch between them would pass unnoticed
/// at both compile time and decode time.
/// </summary>
record PassPhrase(
    KeyDerivationAlgorithm Algorithm,
    string Salt,
    ulong Iterations,
    ulong Bits
);
class FfiConverterTypePassPhrase: FfiConverterRustBuffer<PassPhrase> {
    public static FfiConverterTypePassPhrase INSTANCE = new FfiConverterTypePassPhrase();

    public override PassPhrase Read(uniffi.matrix_sdk_ffi.BigEndianStream stream) {
        // The algorithm is decoded first by its own converter, before the salt string and the two
        // counts.
        return new PassPhrase(
            FfiConverterTypeKeyDerivationAlgorithm.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(PassPhrase value) {
        return (
            FfiConverterTypeKeyDerivationAlgorithm.INSTANCE.AllocationSize(value.Algorithm) +
            FfiConverterString.INSTANCE.AllocationSize(value.Salt) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.Iterations) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.Bits)
        );
    }

    public override void Write(PassPhrase value, uniffi.matrix_sdk_ffi.BigEndianStream stream) {
        FfiConverterTypeKeyDerivationAlgorithm.INSTANCE.Write(value.Algorithm, stream);
        FfiConverterString.INSTANCE.Write(value.Salt, stream);
        FfiConverterUInt64.INSTANCE.Write(value.Iterations, stream);
        FfiConverterUInt64.INSTANCE.Write(value.Bits, stream);
    }
}

/// <summary>
/// Feedback may be null and goes through the optional converter, which decides how absence is
/// written; Score and NormalScore are both doubles and depend on position alone.
/// </summary>
record PasswordStrengthEstimate(
    PasswordStrengthRanking Ranking,
    ulong Guesses,
    double Score,
    double NormalScore,
    PasswordStrengthFeedback? Feedback
);
class FfiConverterTypePasswordStrengthEstimate: FfiConverterRustBuffer<PasswordStrengthEstimate> {
    public static FfiConverterTypePasswordStrengthEstimate INSTANCE = new FfiConverterTypePasswordStrengthEstimate();

    public override PasswordStrengthEstimate Read(uniffi.matrix_sdk_ffi.BigEndianStream stream) {
        // Reads the ranking, the guess count, two doubles and then the optional feedback, which
        // can itself nest a warning and a suggestion array.
        return new PasswordStrengthEstimate(
            FfiConverterTypePasswordStrengthRanking.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterDouble.INSTANCE.Read(stream),
            FfiConverterDouble.INSTANCE.Read(stream),
            FfiConverterOptionalTypePasswordStrengthFeedback.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(PasswordStrengthEstimate value) {
        // The feedback's size comes from the optional converter, so a null Feedback adds whatever
        // that converter reports for absence.
        return (
            FfiConverterTypePasswordStrengthRanking.INSTANCE.AllocationSize(value.Ranking) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.Guesses) +
            FfiConverterDouble.INSTANCE.AllocationSize(value.Score) +
            FfiConverterDouble.INSTANCE.AllocationSize(value.NormalScore) +
            FfiConverterOptionalTypePasswordStrengthFeedback.INSTANCE.AllocationSize(value.Feedback)
        );
    }

    public override void Write(PasswordStrengthEstimate value, uniffi.matrix_sdk_ffi.BigEndianStream stream) {
        FfiConverterTypePasswordStrengthRanking.INSTANCE.Write(value.Ranking, stream);
        FfiConverterUInt64.INSTANCE.Write(value.Guesses, stream);
        FfiConverterDouble.INSTANCE.Write(value.Score, stream);
        FfiConverterDouble.INSTANCE.Write(value.NormalScore, stream);
        // Feedback is written last, which matches where Read expects it.
        FfiConverterOptionalTypePasswordStrengthFeedback.INSTANCE.Write(value.Feedback, stream);
    }
}

/// <summary>
/// Warning may be null, while Suggestions is passed whole to the sequence converter; the record
/// adds nothing beyond these two fields.
/// </summary>
record PasswordStrengthFeedback(
    PasswordStrengthWarning? Warning,
    PasswordStrengthSuggestion[] Suggestions
);
class FfiConverterTypePasswordStrengthFeedback: FfiConverterRustBuffer<PasswordStrengthFeedback> {
    public static FfiConverterTypePasswordStrengthFeedback INSTANCE = new FfiConverterTypePasswordStrengthFeedback();

    public override PasswordStrengthFeedback Read(uniffi.matrix_sdk_ffi.BigEndianStream stream) {
        // The optional warning comes before the suggestions here, and Write and AllocationSize
        // follow the same order.
        return new PasswordStrengthFeedback(
            FfiConverterOptionalTypePasswordStrengthWarning.INSTANCE.Read(stream),
            FfiConverterSequenceTypePasswordStrengthSuggestion.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(PasswordStrengthFeedback value) {
        return (
            FfiConverterOptionalTypePasswordStrengthWarning.INSTANCE.AllocationSize(value.Warning) +
            FfiConverterSequenceTypePasswordStrengthSuggestion.INSTANCE.AllocationSize(value.Suggestions)
        );
    }

    public override void Write(PasswordStrengthFeedback value, uniffi.matrix_sdk_ffi.BigEndianStream stream) {
        FfiConverterOptionalTypePasswordStrengthWarning.INSTANCE.Write(value.Warning, stream);
        FfiConverterSequenceTypePasswordStrengthSuggestion.INSTANCE.Write(value.Suggestions, stream);
    }
}

/// <summary>
/// Nothing in this converter checks that Weak, Fair, Strong and VeryStrong are in rising order, so
/// values pass through exactly as given.
/// </summary>
record PasswordStrengthThresholds(
    double Weak,
    double Fair,
    double Strong,
    double VeryStrong
);
class FfiConverterTypePasswordStrengthThresholds: FfiConverterRustBuffer<PasswordStrengthThresholds> {
    public static FfiConverterTypePasswordStrengthThresholds INSTANCE = new FfiConverterTypePasswordStrengthThresholds();

    public override PasswordStrengthThresholds Read(uniffi.matrix_sdk_ffi.BigEndianStream stream) {
        // All four fields are doubles, so position alone tells them apart: the first value read
        // becomes Weak and the fourth becomes VeryStrong.
        return new PasswordStrengthThresholds(
            FfiConverterDouble.INSTANCE.Read(stream),
            FfiConverterDouble.INSTANCE.Read(stream),
            FfiConverterDouble.INSTANCE.Read(stream),
            FfiConverterDouble.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(PasswordStrengthThresholds value) {
        // No field here is optional, a string or an array, so the size is simply four double sizes
        // added together.
        return (
            FfiConverterDouble.INSTANCE.AllocationSize(value.Weak) +
            FfiConverterDouble.INSTANCE.AllocationSize(value.Fair) +
            FfiConverterDouble.INSTANCE.AllocationSize(value.Strong) +
            FfiConverterDouble.INSTANCE.AllocationSize(value.VeryStrong)
        );
    }

    public override void Write(PasswordStrengthThresholds value, uniffi.matrix_sdk_ffi.BigEndianStream stream) {
        // Written in declaration order, Weak through VeryStrong, to match Read.
        FfiConverterDouble.INSTANCE.Write(value.Weak, stream);
        FfiConverterDouble.INSTANCE.Write(value.Fair, stream);
        FfiConverterDouble.INSTANCE.Write(value.Strong, stream);
        FfiConverterDouble.INSTANCE.Write(value.VeryStrong, stream);
    }
}
