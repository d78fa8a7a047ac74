/*
 * Models the stages of a QR-code login as a closed set of record variants and converts them to and
 * from a big-endian byte stream. Each variant is encoded as a 4-byte integer tag from 1 to 5,
 * followed by its fields in declaration order. Read, Write and AllocationSize must agree on tags
 * and field order. The file also declares the QueueWedgeError variants.
 */
#pragma warning disable 8625
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace uniffi.matrix_sdk_ffi;

// Base class for FFI enum

internal record QrLoginProgress {
    public record Starting: QrLoginProgress {
    }

    /// <summary>
    /// Carries a byte and a string, which follow tag 2 in exactly this order on the stream.
    /// </summary>
    public record EstablishingSecureChannel(
        byte CheckCode,
        string CheckCodeString
    ): QrLoginProgress {
    }

    /// <summary>
    /// Its only payload is one string, written after tag 3.
    /// </summary>
    public record WaitingForToken(
        string UserCode
    ): QrLoginProgress {
    }

    public record SyncingSecrets: QrLoginProgress {
    }

    public record Done: QrLoginProgress {
    }
}

/// <summary>
/// The shared INSTANCE is stateless, so one object serves every conversion.
/// </summary>
class FfiConverterTypeQrLoginProgress: FfiConverterRustBuffer<QrLoginProgress> {
    public static FfiConverterRustBuffer<QrLoginProgress> INSTANCE = new FfiConverterTypeQrLoginProgress();

    /// <summary>
    /// Reads the tag first, then exactly the fields that tag implies. Field reads must match
    /// Write's order, or every later value in the buffer is read from the wrong offset. Any tag
    /// outside 1 to 5 throws InternalException instead of returning a default.
    /// </summary>
    public override QrLoginProgress Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) { 
            case 1:
            return new QrLoginProgress.Starting();
            case 2:
            return new QrLoginProgress.EstablishingSecureChannel(
                FfiConverterUInt8.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 3:
            return new QrLoginProgress.WaitingForToken(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 4:
            return new QrLoginProgress.SyncingSecrets();
            case 5:
            return new QrLoginProgress.Done();
            default:
            throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeQrLoginProgress.Read()");
        }
    }

    /// <summary>
    /// Sums 4 bytes for the tag plus each field's encoded size. Starting, SyncingSecrets and Done
    /// come to exactly 4.
    /// </summary>
    public override int AllocationSize(QrLoginProgress value) =>
        value switch {
            QrLoginProgress.Starting =>
                4,
            QrLoginProgress.EstablishingSecureChannel(var CheckCode, var CheckCodeString) =>
                4
                + FfiConverterUInt8.INSTANCE.AllocationSize(CheckCode)
                + FfiConverterString.INSTANCE.AllocationSize(CheckCodeString),
            QrLoginProgress.WaitingForToken(var UserCode) =>
                4
                + FfiConverterString.INSTANCE.AllocationSize(UserCode),
            QrLoginProgress.SyncingSecrets =>
                4,
            QrLoginProgress.Done =>
                4,
            _ => throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeQrLoginProgress.AllocationSize()")
        };

    /// <summary>
    /// Mirrors Read tag for tag. Because the base record is not abstract, a bare QrLoginProgress
    /// instance matches no case and throws.
    /// </summary>
    public override void Write(QrLoginProgress value, BigEndianStream stream) {
        switch (value) {
            case QrLoginProgress.Starting: {
                stream.WriteInt(1);
                break;
            }

            case QrLoginProgress.EstablishingSecureChannel(var CheckCode, var CheckCodeString): {
                stream.WriteInt(2);
                FfiConverterUInt8.INSTANCE.Write(CheckCode, stream);
                FfiConverterString.INSTANCE.Write(CheckCodeString, stream);
                break;
            }

            case QrLoginProgress.WaitingForToken(var UserCode): {
                stream.WriteInt(3);
                FfiConverterString.INSTANCE.Write(UserCode, stream);
                break;
            }

            case QrLoginProgress.SyncingSecrets: {
                stream.WriteInt(4);
                break;
            }

            case QrLoginProgress.Done: {
                stream.WriteInt(5);
                break;
            }

            default:
            throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeQrLoginProgress.Write()");
        }
    }
}

/// <summary>
/// InsecureDevices maps each string key to a string array, and IdentityViolations holds a plain
/// string list.
/// </summary>
internal record QueueWedgeError {
    public record InsecureDevices(
        Dictionary<string, string[]> UserDeviceMap
    ): QueueWedgeError {
    }

    public record IdentityViolations(
        string[] Users
    ): QueueWedgeError {
    }

    public record CrossVerificationRequired: QueueWedgeError {
    }

    public record MissingMediaContent: QueueWedgeError {
    }

    public record InvalidMimeType(
        string MimeType
    ): QueueWedgeError {
    }

    public record GenericApiError(
        string Msg
    ): QueueWedgeError {
    }
}
