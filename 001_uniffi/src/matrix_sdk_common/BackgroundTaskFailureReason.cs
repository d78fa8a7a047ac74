namespace uniffi.matrix_sdk_common;

using System;

/// <summary>
/// Reason why a background task failed.
/// </summary>
internal record BackgroundTaskFailureReason {
    /// <summary>
    /// The task panicked: the panic message and the backtrace, when they could be captured.
    /// </summary>
    public record Panic(string? Message, string? PanicBacktrace) : BackgroundTaskFailureReason {}

    /// <summary>
    /// The task returned an error, given as its string representation. The field keeps its
    /// lower-case name because a member cannot share the name of its record.
    /// </summary>
    public record Error(string error) : BackgroundTaskFailureReason {}

    /// <summary>
    /// The task ended unexpectedly (for tasks expected to run forever).
    /// </summary>
    public record EarlyTermination : BackgroundTaskFailureReason {}
}

/// <summary>
/// A 4-byte tag (1 to 3, in declaration order) followed by the variant's fields.
/// </summary>
internal class FfiConverterTypeBackgroundTaskFailureReason : FfiConverterRustBuffer<BackgroundTaskFailureReason> {
    public static FfiConverterTypeBackgroundTaskFailureReason INSTANCE = new FfiConverterTypeBackgroundTaskFailureReason();

    public override BackgroundTaskFailureReason Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            case 1: return new BackgroundTaskFailureReason.Panic(
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream)
                );
            case 2: return new BackgroundTaskFailureReason.Error(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 3: return new BackgroundTaskFailureReason.EarlyTermination();
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeBackgroundTaskFailureReason.Read()", value));
        }
    }

    public override int AllocationSize(BackgroundTaskFailureReason value) {
        switch(value) {
            case BackgroundTaskFailureReason.Panic variant_value:
                return 4
                    + FfiConverterOptionalString.INSTANCE.AllocationSize(variant_value.Message)
                    + FfiConverterOptionalString.INSTANCE.AllocationSize(variant_value.PanicBacktrace);
            case BackgroundTaskFailureReason.Error variant_value:
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.error);
            case BackgroundTaskFailureReason.EarlyTermination:
                return 4;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeBackgroundTaskFailureReason.AllocationSize()", value));
        }
    }

    public override void Write(BackgroundTaskFailureReason value, BigEndianStream stream) {
        switch(value) {
            case BackgroundTaskFailureReason.Panic variant_value:
                stream.WriteInt(1);
                FfiConverterOptionalString.INSTANCE.Write(variant_value.Message, stream);
                FfiConverterOptionalString.INSTANCE.Write(variant_value.PanicBacktrace, stream);
                break;
            case BackgroundTaskFailureReason.Error variant_value:
                stream.WriteInt(2);
                FfiConverterString.INSTANCE.Write(variant_value.error, stream);
                break;
            case BackgroundTaskFailureReason.EarlyTermination:
                stream.WriteInt(3);
                break;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeBackgroundTaskFailureReason.Write()", value));
        }
    }
}
