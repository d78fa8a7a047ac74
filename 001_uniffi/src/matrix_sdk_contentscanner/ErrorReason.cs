namespace uniffi.matrix_sdk_contentscanner;

using System;

/// <summary>
/// The reason for a content scanner error.
/// </summary>
internal enum ErrorReason: int {
    /// <summary>
    /// The JSON file is malformed.
    /// </summary>
    McsMalformedJson,
    /// <summary>
    /// The media could not be decrypted.
    /// </summary>
    McsMediaFailedToDecrypt,
    /// <summary>
    /// No access token was provided.
    /// </summary>
    MMissingToken,
    /// <summary>
    /// The access token provided is invalid.
    /// </summary>
    MUnknownToken,
    /// <summary>
    /// The media was not found.
    /// </summary>
    MNotFound,
    /// <summary>
    /// The media has some potentially dangerous content.
    /// </summary>
    McsMediaNotClean,
    /// <summary>
    /// The media has been blocked by the server because of its mime type.
    /// </summary>
    McsMimeTypeForbidden,
    /// <summary>
    /// The used public key is wrong.
    /// </summary>
    McsBadDecryption,
    /// <summary>
    /// An unknown error occurred.
    /// </summary>
    MUnknown,
    /// <summary>
    /// The server failed to request media from the media repo.
    /// </summary>
    McsMediaRequestFailed
}

/// <summary>
/// A 4-byte tag, 1 to 10 in declaration order.
/// </summary>
internal class FfiConverterTypeErrorReason: FfiConverterRustBuffer<ErrorReason> {
    public static FfiConverterTypeErrorReason INSTANCE = new FfiConverterTypeErrorReason();

    public override ErrorReason Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            case 1: return ErrorReason.McsMalformedJson;
            case 2: return ErrorReason.McsMediaFailedToDecrypt;
            case 3: return ErrorReason.MMissingToken;
            case 4: return ErrorReason.MUnknownToken;
            case 5: return ErrorReason.MNotFound;
            case 6: return ErrorReason.McsMediaNotClean;
            case 7: return ErrorReason.McsMimeTypeForbidden;
            case 8: return ErrorReason.McsBadDecryption;
            case 9: return ErrorReason.MUnknown;
            case 10: return ErrorReason.McsMediaRequestFailed;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeErrorReason.Read()", value));
        }
    }

    public override int AllocationSize(ErrorReason value) {
        return 4;
    }

    public override void Write(ErrorReason value, BigEndianStream stream) {
        switch(value) {
            case ErrorReason.McsMalformedJson: stream.WriteInt(1); break;
            case ErrorReason.McsMediaFailedToDecrypt: stream.WriteInt(2); break;
            case ErrorReason.MMissingToken: stream.WriteInt(3); break;
            case ErrorReason.MUnknownToken: stream.WriteInt(4); break;
            case ErrorReason.MNotFound: stream.WriteInt(5); break;
            case ErrorReason.McsMediaNotClean: stream.WriteInt(6); break;
            case ErrorReason.McsMimeTypeForbidden: stream.WriteInt(7); break;
            case ErrorReason.McsBadDecryption: stream.WriteInt(8); break;
            case ErrorReason.MUnknown: stream.WriteInt(9); break;
            case ErrorReason.McsMediaRequestFailed: stream.WriteInt(10); break;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeErrorReason.Write()", value));
        }
    }
}
