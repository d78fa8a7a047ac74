namespace uniffi.matrix_sdk_crypto;

using System;

/// <summary>
/// The intent of the device that generated/displayed the QR code.
/// </summary>
internal enum QrCodeIntent: int {
    /// <summary>
    /// The new device is displaying the QR code.
    /// </summary>
    Login,
    /// <summary>
    /// The existing device is displaying the QR code.
    /// </summary>
    Reciprocate
}

/// <summary>
/// A 4-byte tag, 1 to 2 in declaration order.
/// </summary>
internal class FfiConverterTypeQrCodeIntent: FfiConverterRustBuffer<QrCodeIntent> {
    public static FfiConverterTypeQrCodeIntent INSTANCE = new FfiConverterTypeQrCodeIntent();

    public override QrCodeIntent Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            case 1: return QrCodeIntent.Login;
            case 2: return QrCodeIntent.Reciprocate;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeQrCodeIntent.Read()", value));
        }
    }

    public override int AllocationSize(QrCodeIntent value) {
        return 4;
    }

    public override void Write(QrCodeIntent value, BigEndianStream stream) {
        switch(value) {
            case QrCodeIntent.Login: stream.WriteInt(1); break;
            case QrCodeIntent.Reciprocate: stream.WriteInt(2); break;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeQrCodeIntent.Write()", value));
        }
    }
}
