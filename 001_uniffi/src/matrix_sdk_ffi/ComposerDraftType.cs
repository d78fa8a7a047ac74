/*
 * Converts a handful of tagged unions, one plain enum and one error type between C# objects and a
 * big-endian byte stream. Each union is a record with nested variant records, and each converter
 * has a Read, an AllocationSize and a Write. Read takes a 4-byte integer tag and then that
 * variant's payload. AllocationSize reports how many bytes Write will need. Write emits the tag
 * and then the payload. The tag numbers and payload order in Read and Write must match each other
 * and the other side of the boundary, or values decode as the wrong variant or misalign the
 * stream.
 */
using System;

namespace uniffi.matrix_sdk_ffi;



/// <summary>
/// Variants are nested records deriving from the outer record, so the converters can pick a case
/// with type patterns, and two values with the same variant and event id compare equal.
/// </summary>
internal record ComposerDraftType {
    public record NewMessage: ComposerDraftType {}

    public record Reply(string EventId): ComposerDraftType {}

    public record Edit(string EventId): ComposerDraftType {}
}

/// <summary>
/// Uses tag 1 for NewMessage, 2 for Reply and 3 for Edit, following declaration order; these
/// numbers appear in both Read and Write and must change together.
/// </summary>
internal class FfiConverterTypeComposerDraftType: FfiConverterRustBuffer<ComposerDraftType> {
    /// <summary>
    /// Shared instance that other converters call, so no converter needs to be constructed per
    /// value.
    /// </summary>
    public static FfiConverterRustBuffer<ComposerDraftType> INSTANCE = new FfiConverterTypeComposerDraftType();

    /// <summary>
    /// Leaves the stream just past the value: the 4-byte tag, plus the event id string for Reply
    /// and Edit; an unknown tag throws instead of falling back to a default variant.
    /// </summary>
    public override ComposerDraftType Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1:
                return new ComposerDraftType.NewMessage();
            case 2:
                return new ComposerDraftType.Reply(FfiConverterString.INSTANCE.Read(stream));
            case 3:
                return new ComposerDraftType.Edit(FfiConverterString.INSTANCE.Read(stream));
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeComposerDraftType.Read()", value));
        }
    }

    /// <summary>
    /// Example: NewMessage needs 4 bytes for the tag alone, while Reply or Edit needs 4 plus
    /// whatever the string converter reports for the event id.
    /// </summary>
    public override int AllocationSize(ComposerDraftType value) {
        switch (value) {
            case ComposerDraftType.NewMessage:
                return 4;
            case ComposerDraftType.Reply variant_value:
                return 4 + FfiConverterString.INSTANCE.AllocationSize(variant_value.EventId);
            case ComposerDraftType.Edit variant_value:
                return 4 + FfiConverterString.INSTANCE.AllocationSize(variant_value.EventId);
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeComposerDraftType.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Writes in the same order Read consumes: tag first, then the event id string; a value
    /// matching no listed variant reaches the default case and throws.
    /// </summary>
    public override void Write(ComposerDraftType value, BigEndianStream stream) {
        switch (value) {
            case ComposerDraftType.NewMessage:
                stream.WriteInt(1);
                break;
            case ComposerDraftType.Reply variant_value:
                stream.WriteInt(2);
                FfiConverterString.INSTANCE.Write(variant_value.EventId, stream);
                break;
            case ComposerDraftType.Edit variant_value:
                stream.WriteInt(3);
                FfiConverterString.INSTANCE.Write(variant_value.EventId, stream);
                break;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeComposerDraftType.Write()", value));
        }
    }
}





/// <summary>
/// Tags again follow declaration order, so MultiProcess is 1 and SingleProcess is 2, the reverse of
/// the order a reader might assume from the other unions here.
/// </summary>
internal record CrossProcessLockConfig {
    public record MultiProcess(string HolderName): CrossProcessLockConfig {}

    public record SingleProcess: CrossProcessLockConfig {}
}

internal class FfiConverterTypeCrossProcessLockConfig: FfiConverterRustBuffer<CrossProcessLockConfig> {
    public static FfiConverterRustBuffer<CrossProcessLockConfig> INSTANCE = new FfiConverterTypeCrossProcessLockConfig();

    public override CrossProcessLockConfig Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1:
                // Only tag 1 carries a payload, the holder name string, so only this branch reads
                // beyond the tag.
                return new CrossProcessLockConfig.MultiProcess(FfiConverterString.INSTANCE.Read(stream));
            case 2:
                return new CrossProcessLockConfig.SingleProcess();
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeCrossProcessLockConfig.Read()", value));
        }
    }

    public override int AllocationSize(CrossProcessLockConfig value) {
        switch (value) {
            case CrossProcessLockConfig.MultiProcess variant_value:
                // The holder name's encoded size is added to the 4-byte tag; SingleProcess has no
                // payload and stays at 4.
                return 4 + FfiConverterString.INSTANCE.AllocationSize(variant_value.HolderName);
            case CrossProcessLockConfig.SingleProcess:
                return 4;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeCrossProcessLockConfig.AllocationSize()", value));
        }
    }

    public override void Write(CrossProcessLockConfig value, BigEndianStream stream) {
        switch (value) {
            case CrossProcessLockConfig.MultiProcess variant_value:
                stream.WriteInt(1);
                FfiConverterString.INSTANCE.Write(variant_value.HolderName, stream);
                break;
            case CrossProcessLockConfig.SingleProcess:
                stream.WriteInt(2);
                break;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeCrossProcessLockConfig.Write()", value));
        }
    }
}





/// <summary>
/// The OAuth variant carries a whole structure rather than a string, so its bytes are handled by
/// that structure's own converter.
/// </summary>
internal record CrossSigningResetAuthType {
    public record Uiaa: CrossSigningResetAuthType {}

    public record OAuth(OAuthCrossSigningResetInfo Info): CrossSigningResetAuthType {}
}

internal class FfiConverterTypeCrossSigningResetAuthType: FfiConverterRustBuffer<CrossSigningResetAuthType> {
    public static FfiConverterRustBuffer<CrossSigningResetAuthType> INSTANCE = new FfiConverterTypeCrossSigningResetAuthType();

    public override CrossSigningResetAuthType Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1:
                return new CrossSigningResetAuthType.Uiaa();
            case 2:
                // The nested converter consumes exactly its own bytes from the stream, leaving the
                // position ready for whatever follows this value.
                return new CrossSigningResetAuthType.OAuth(FfiConverterTypeOAuthCrossSigningResetInfo.INSTANCE.Read(stream));
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeCrossSigningResetAuthType.Read()", value));
        }
    }

    public override int AllocationSize(CrossSigningResetAuthType value) {
        switch (value) {
            case CrossSigningResetAuthType.Uiaa:
                return 4;
            case CrossSigningResetAuthType.OAuth variant_value:
                // Delegates the payload size to the same converter that writes it, keeping size
                // and written bytes in step.
                return 4 + FfiConverterTypeOAuthCrossSigningResetInfo.INSTANCE.AllocationSize(variant_value.Info);
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeCrossSigningResetAuthType.AllocationSize()", value));
        }
    }

    public override void Write(CrossSigningResetAuthType value, BigEndianStream stream) {
        switch (value) {
            case CrossSigningResetAuthType.Uiaa:
                stream.WriteInt(1);
                break;
            case CrossSigningResetAuthType.OAuth variant_value:
                stream.WriteInt(2);
                FfiConverterTypeOAuthCrossSigningResetInfo.INSTANCE.Write(variant_value.Info, stream);
                break;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeCrossSigningResetAuthType.Write()", value));
        }
    }
}





/// <summary>
/// Converts a plain enum whose members carry no data, so every value encodes as just the 4-byte
/// tag.
/// </summary>
internal class FfiConverterTypeDateDividerMode: FfiConverterRustBuffer<DateDividerMode> {
    public static FfiConverterTypeDateDividerMode INSTANCE = new FfiConverterTypeDateDividerMode();

    public override DateDividerMode Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1:
                return DateDividerMode.Daily;
            case 2:
                return DateDividerMode.Monthly;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeDateDividerMode.Read()", value));
        }
    }

    public override int AllocationSize(DateDividerMode value) {
        // Constant because there is no payload; an unmatched value is rejected later in Write, not
        // here.
        return 4;
    }

    public override void Write(DateDividerMode value, BigEndianStream stream) {
        switch (value) {
            case DateDividerMode.Daily:
                stream.WriteInt(1);
                break;
            case DateDividerMode.Monthly:
                stream.WriteInt(2);
                break;
            // Reached by any value not matched by the two named cases above.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeDateDividerMode.Write()", value));
        }
    }
}







/// <summary>
/// An exception type that maps to `DehydratedDeviceError` in Rust
/// </summary>
internal class DehydratedDeviceException: UniffiException {
    /// <summary>
    /// No access modifier makes this constructor private, so only the nested variant classes can
    /// create instances; each passes its message up to the base exception.
    /// </summary>
    DehydratedDeviceException(string message): base(message) {}

    // Each variant is a nested class
    // Flat enums carries a string error message, so no special implementation is necessary.

        public class NotLoggedIn: DehydratedDeviceException {
            public NotLoggedIn(string message): base(message) {
            }
        }

        public class InvalidPickleKey: DehydratedDeviceException {
            public InvalidPickleKey(string message): base(message) {
            }
        }

        public class SecretStorage: DehydratedDeviceException {
            public SecretStorage(string message): base(message) {
            }
        }

        public class Sdk: DehydratedDeviceException {
            public Sdk(string message): base(message) {
            }
        }
}



/// <summary>
/// Also implements CallStatusErrorHandler, so the same instance can be supplied wherever an error
/// handler for this exception type is expected.
/// </summary>
internal class FfiConverterTypeDehydratedDeviceError:
    FfiConverterRustBuffer<DehydratedDeviceException>, CallStatusErrorHandler<DehydratedDeviceException> {
    /// <summary>
    /// Tags 1 to 4 select the variant, and each is followed by a message string that becomes that
    /// exception's Message; any other tag throws InternalException.
    /// </summary>
    public override DehydratedDeviceException Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1:
                return new DehydratedDeviceException.NotLoggedIn(FfiConverterString.INSTANCE.Read(stream));
            case 2:
                return new DehydratedDeviceException.InvalidPickleKey(FfiConverterString.INSTANCE.Read(stream));
            case 3:
                return new DehydratedDeviceException.SecretStorage(FfiConverterString.INSTANCE.Read(stream));
            case 4:
                return new DehydratedDeviceException.Sdk(FfiConverterString.INSTANCE.Read(stream));
            default:
                throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeDehydratedDeviceError.Read()", value));
        }
    }

    /// <summary>
    /// Same size for every variant: the 4-byte tag plus the encoded length of the message.
    /// </summary>
    public override int AllocationSize(DehydratedDeviceException value) {
        return 4 + FfiConverterString.INSTANCE.AllocationSize(value.Message);
    }
    /// <summary>
    /// Tests each variant with type checks and returns after writing its tag; the variants are
    /// separate leaf classes, so the order of the checks does not change the result.
    /// </summary>
    public override void Write(DehydratedDeviceException value, BigEndianStream stream) {
        if (value is DehydratedDeviceException.NotLoggedIn) {
            stream.WriteInt(1);
            return;
        }
        if (value is DehydratedDeviceException.InvalidPickleKey) {
            stream.WriteInt(2);
            return;
        }
        if (value is DehydratedDeviceException.SecretStorage) {
            stream.WriteInt(3);
            return;
        }
        if (value is DehydratedDeviceException.Sdk) {
            stream.WriteInt(4);
            return;
        }

        // Reached only for a value that is none of the four variant classes.
        throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeDehydratedDeviceError.Write()", value));
        
    }
    /// <summary>
    /// Declared after the methods, but a static field initializer still runs when the type
    /// initializes, before INSTANCE is first read.
    /// </summary>
    public static FfiConverterTypeDehydratedDeviceError INSTANCE = new FfiConverterTypeDehydratedDeviceError();
}
