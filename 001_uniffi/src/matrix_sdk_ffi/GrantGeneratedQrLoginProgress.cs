/*
 * Models the progress of a QR-code login grant as a closed set of record cases, and moves it
 * across the native boundary as a tagged binary buffer. The converter's Read, AllocationSize and
 * Write use one tag numbering, 1 through 6, written as a 4-byte big-endian int ahead of each
 * case's fields in declaration order. Dispose hands the fields of the cases that have fields to
 * FFIObjectUtil.DisposeAll. Cases without fields need no cleanup. Any other subtype makes every
 * switch throw InternalException.
 */
namespace uniffi.matrix_sdk_ffi {

internal record GrantGeneratedQrLoginProgress : System.IDisposable, System.IEquatable<GrantGeneratedQrLoginProgress> {
    /// <summary>
    /// Each case that carries fields makes one DisposeAll call with all of its fields. Starting,
    /// SyncingSecrets and Done just break, because they hold nothing to release.
    /// </summary>
    public void Dispose() {
        switch(this) {            case Starting: {
                break;
            }            case QrReady(var QrCode): {
                FFIObjectUtil.DisposeAll(QrCode);

                break;
            }            case QrScanned(var CheckCodeSender): {
                FFIObjectUtil.DisposeAll(CheckCodeSender);

                break;
            }            case WaitingForAuth(var VerificationUri, var ContinuationSender): {
                // The string URI goes into the same call as the sender, so both fields of this
                // case are handed over together.
                FFIObjectUtil.DisposeAll(VerificationUri, ContinuationSender);

                break;
            }            case SyncingSecrets: {
                break;
            }            case Done: {
                break;
            }            default: {
                // Only an instance that is none of the six nested records reaches this branch, for
                // example a plain base-type instance.
                throw new InternalException($"invalid enum value '{this}' in {nameof(GrantGeneratedQrLoginProgress)}.{nameof(this.Dispose)}()");
            }
        }
    }
    public record Starting : GrantGeneratedQrLoginProgress, System.IEquatable<Starting> {
    }
    public record QrReady(QrCodeData QrCode) : GrantGeneratedQrLoginProgress, System.IEquatable<QrReady> {
    }
    public record QrScanned(CheckCodeSender CheckCodeSender) : GrantGeneratedQrLoginProgress, System.IEquatable<QrScanned> {
    }
    public record WaitingForAuth(string VerificationUri, ContinuationMessageSender ContinuationSender) : GrantGeneratedQrLoginProgress, System.IEquatable<WaitingForAuth> {
    }
    public record SyncingSecrets : GrantGeneratedQrLoginProgress, System.IEquatable<SyncingSecrets> {
    }
    public record Done : GrantGeneratedQrLoginProgress, System.IEquatable<Done> {
    }
}


/**
 * @suppress
 */
internal class FfiConverterTypeGrantGeneratedQrLoginProgress: FfiConverterRustBuffer<GrantGeneratedQrLoginProgress> {
    /// <summary>
    /// Reads the 4-byte tag first, then the fields of the chosen case, in the same order that Write
    /// emits them. For example, a stream that starts with tag 4 yields WaitingForAuth. Its string
    /// is read before its continuation sender, because C# evaluates constructor arguments left to
    /// right.
    /// </summary>
    public override GrantGeneratedQrLoginProgress Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1: return new GrantGeneratedQrLoginProgress.Starting();
            case 2: return new GrantGeneratedQrLoginProgress.QrReady(
                FfiConverterTypeQrCodeData.INSTANCE.Read(stream)
                );
            case 3: return new GrantGeneratedQrLoginProgress.QrScanned(
                FfiConverterTypeCheckCodeSender.INSTANCE.Read(stream)
                );
            case 4: return new GrantGeneratedQrLoginProgress.WaitingForAuth(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterTypeContinuationMessageSender.INSTANCE.Read(stream)
                );
            case 5: return new GrantGeneratedQrLoginProgress.SyncingSecrets();
            case 6: return new GrantGeneratedQrLoginProgress.Done();
            // Tags outside 1–6, such as 0 or 7, throw instead of producing a value.
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeGrantGeneratedQrLoginProgress.Read()");
        }
    }

    /// <summary>
    /// The size in bytes is 4 for the tag plus each field's own size. So the three cases without
    /// fields need exactly 4 bytes, and WaitingForAuth needs 4 plus the string's size plus the
    /// sender's size.
    /// </summary>
    public override int AllocationSize(GrantGeneratedQrLoginProgress value) {
        switch (value) {            case GrantGeneratedQrLoginProgress.Starting:
                return 4;
            case GrantGeneratedQrLoginProgress.QrReady(var QrCode):
                return 4
                    + FfiConverterTypeQrCodeData.INSTANCE.AllocationSize(QrCode);
            case GrantGeneratedQrLoginProgress.QrScanned(var CheckCodeSender):
                return 4
                    + FfiConverterTypeCheckCodeSender.INSTANCE.AllocationSize(CheckCodeSender);
            case GrantGeneratedQrLoginProgress.WaitingForAuth(var VerificationUri, var ContinuationSender):
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(VerificationUri)
                    + FfiConverterTypeContinuationMessageSender.INSTANCE.AllocationSize(ContinuationSender);
            case GrantGeneratedQrLoginProgress.SyncingSecrets:
                return 4;
            case GrantGeneratedQrLoginProgress.Done:
                return 4;            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeGrantGeneratedQrLoginProgress.AllocationSize()");
        }
    }

    /// <summary>
    /// Mirrors Read and AllocationSize. The tag numbers and field order here must match both, or a
    /// buffer written here would be misread or sized wrongly on the other side.
    /// </summary>
    public override void Write(GrantGeneratedQrLoginProgress value, BigEndianStream stream) {
        switch (value) {
            case GrantGeneratedQrLoginProgress.Starting:
                stream.WriteInt(1);
                break;            case GrantGeneratedQrLoginProgress.QrReady(var QrCode):
                stream.WriteInt(2);
                FfiConverterTypeQrCodeData.INSTANCE.Write(QrCode, stream);
                break;
            case GrantGeneratedQrLoginProgress.QrScanned(var CheckCodeSender):
                stream.WriteInt(3);
                FfiConverterTypeCheckCodeSender.INSTANCE.Write(CheckCodeSender, stream);
                break;
            case GrantGeneratedQrLoginProgress.WaitingForAuth(var VerificationUri, var ContinuationSender):
                stream.WriteInt(4);
                FfiConverterString.INSTANCE.Write(VerificationUri, stream);
                FfiConverterTypeContinuationMessageSender.INSTANCE.Write(ContinuationSender, stream);
                break;
            case GrantGeneratedQrLoginProgress.SyncingSecrets:
                stream.WriteInt(5);
                break;
            case GrantGeneratedQrLoginProgress.Done:
                stream.WriteInt(6);
                break;            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeGrantGeneratedQrLoginProgress.Write()");
        }
    }



    /// <summary>
    /// Single shared converter. The class holds no fields, so one instance serves every read, size
    /// and write.
    /// </summary>
    public static FfiConverterRustBuffer<GrantGeneratedQrLoginProgress> INSTANCE = new FfiConverterTypeGrantGeneratedQrLoginProgress();
}
}
