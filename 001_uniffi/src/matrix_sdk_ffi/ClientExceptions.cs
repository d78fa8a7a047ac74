/*
 * Converts several enum-like and error types between C# objects and a big-endian byte stream by
 * writing a 4-byte integer tag for the variant, then that variant's fields in a fixed order, and
 * reading them back in the same order. Tags start at 1, and an unknown tag on read, or an
 * unmatched subclass on size or write, throws InternalException. AllocationSize reports how many
 * bytes Write will need for a value, built from the 4-byte tag plus each field's size from its own
 * converter. The error types are exception hierarchies whose variants are nested subclasses, and
 * each converter exposes one shared static INSTANCE that the element converters are also reached
 * through.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Text.Json;
using System.Text.Json.Serialization;
using uniffi.matrix_sdk_common;
using uniffi.matrix_sdk_ffi;
using uniffi.matrix_sdk;
namespace uniffi.matrix_sdk_ffi {
    /// <summary>
    /// Maps BackupUploadState to and from tags 1 to 4 (Waiting, Uploading, Error, Done), where only
    /// Uploading carries data: two UInt32 counts.
    /// </summary>
    class FfiConverterTypeBackupUploadState : FfiConverterRustBuffer<BackupUploadState>
    {
        /// <summary>
        /// Shared converter used by callers instead of creating new instances; the converter holds
        /// no state, so one object serves every call.
        /// </summary>
        public static FfiConverterRustBuffer<BackupUploadState> INSTANCE = new FfiConverterTypeBackupUploadState();

        public override BackupUploadState Read(BigEndianStream stream) {
            // The leading int is the variant tag; everything after it belongs to that variant and
            // must be consumed here so the stream stays aligned for whatever is read next.
            var value = stream.ReadInt();
            switch(value) {
                case 1:
                    return new BackupUploadState.Waiting(
                    );
                case 2:
                    // C# evaluates constructor arguments left to right, so the first UInt32 read
                    // becomes BackedUpCount and the second TotalCount, matching the order Write
                    // emits them in.
                    return new BackupUploadState.Uploading(
                    FfiConverterUInt32.INSTANCE.Read(stream),
                    FfiConverterUInt32.INSTANCE.Read(stream)
                    );
                case 3:
                    return new BackupUploadState.Error(
                    );
                case 4:
                    return new BackupUploadState.Done(
                    );
                default:
                    // Reached for any tag outside 1 to 4, for example 0 or 5, which means the
                    // bytes were not produced by a matching Write.
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeBackupUploadState.Read()", value));
            }
        }

        /// <summary>
        /// Size is the 4-byte tag plus the payload; for Uploading it adds the size of each count as
        /// reported by the UInt32 converter, and the three data-less variants are just 4.
        /// </summary>
        public override int AllocationSize(BackupUploadState value) => value switch {
                BackupUploadState.Waiting _ => 4,
                BackupUploadState.Uploading _ => 4
                + FfiConverterUInt32.INSTANCE.AllocationSize(((BackupUploadState.Uploading)value).BackedUpCount)
                + FfiConverterUInt32.INSTANCE.AllocationSize(((BackupUploadState.Uploading)value).TotalCount),
                BackupUploadState.Error _ => 4,
                BackupUploadState.Done _ => 4,
            _ => throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeBackupUploadState.AllocationSize()")
        };

        /// <summary>
        /// Writes the same tag numbers Read expects, so changing a number here without changing
        /// Read breaks round-tripping.
        /// </summary>
        public override void Write(BackupUploadState value, BigEndianStream stream) {
            switch(value){
                case BackupUploadState.Waiting:
                    stream.WriteInt(1);
                    break;
                case BackupUploadState.Uploading:
                    stream.WriteInt(2);
                    // The cast is needed because the case pattern only tests the type;
                    // BackedUpCount must be written before TotalCount to match Read.
                    FfiConverterUInt32.INSTANCE.Write(((BackupUploadState.Uploading)value).BackedUpCount, stream);
                    FfiConverterUInt32.INSTANCE.Write(((BackupUploadState.Uploading)value).TotalCount, stream);
                    break;
                case BackupUploadState.Error:
                    stream.WriteInt(3);
                    break;
                case BackupUploadState.Done:
                    stream.WriteInt(4);
                    break;
                default:
                    // Hit when value is null or a BackupUploadState subtype not listed above.
                    throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeBackupUploadState.Write()");
            }
        }



    }
}

namespace uniffi.matrix_sdk_ffi {
    /// <summary>
    /// Result of one item in a batch, either Ok with a NotificationStatus or Error with a message
    /// string; disposing it passes the payload on to FFIObjectUtil.DisposeAll.
    /// </summary>
    internal record BatchNotificationResult : IDisposable {
        public record Ok(NotificationStatus Status) : BatchNotificationResult {}
        public record Error(string Message) : BatchNotificationResult {}

        /// <summary>
        /// Dispatches on the concrete record type and hands its single payload to DisposeAll, so
        /// the owner of a result only needs to dispose the result itself.
        /// </summary>
        public void Dispose()
        {
            switch(this) {
                // Positional pattern deconstructs the Ok record to reach its Status payload.
                case Ok (var Status):
                    FFIObjectUtil.DisposeAll(
                    Status
                    );
                    break;
                case Error (var Message):
                    FFIObjectUtil.DisposeAll(
                    Message
                    );
                    break;
                default:
                    // Any instance that is neither Ok nor Error falls through to here and throws
                    // instead of silently disposing nothing.
                    throw new InternalException($"invalid enum value '{this}' in {nameof(BatchNotificationResult)}.Dispose()");
            }
        }

    }
}

namespace uniffi.matrix_sdk_ffi {
    /// <summary>
    /// Maps BatchNotificationResult to tag 1 (Ok followed by a NotificationStatus) or tag 2 (Error
    /// followed by a string).
    /// </summary>
    class FfiConverterTypeBatchNotificationResult : FfiConverterRustBuffer<BatchNotificationResult>
    {
        public static FfiConverterRustBuffer<BatchNotificationResult> INSTANCE = new FfiConverterTypeBatchNotificationResult();

        public override BatchNotificationResult Read(BigEndianStream stream) {
            // Tag selects which payload converter reads the remaining bytes.
            var value = stream.ReadInt();
            switch(value) {
                case 1:
                    return new BatchNotificationResult.Ok(
                    FfiConverterTypeNotificationStatus.INSTANCE.Read(stream)
                    );
                case 2:
                    return new BatchNotificationResult.Error(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                default:
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeBatchNotificationResult.Read()", value));
            }
        }

        /// <summary>
        /// Tag size 4 plus the payload size from the NotificationStatus or string converter,
        /// depending on the variant.
        /// </summary>
        public override int AllocationSize(BatchNotificationResult value) => value switch {
                BatchNotificationResult.Ok (var Status) => 4
                + FfiConverterTypeNotificationStatus.INSTANCE.AllocationSize(Status),
                BatchNotificationResult.Error (var Message) => 4
                + FfiConverterString.INSTANCE.AllocationSize(Message),
            _ => throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeBatchNotificationResult.AllocationSize()")
        };

        /// <summary>
        /// Must mirror Read: tag first, then exactly one payload, so the next value in the stream
        /// starts right after it.
        /// </summary>
        public override void Write(BatchNotificationResult value, BigEndianStream stream) {
            switch(value){
                case BatchNotificationResult.Ok (var Status):
                    stream.WriteInt(1);
                    FfiConverterTypeNotificationStatus.INSTANCE.Write(Status, stream);
                    break;
                case BatchNotificationResult.Error (var Message):
                    stream.WriteInt(2);
                    FfiConverterString.INSTANCE.Write(Message, stream);
                    break;
                default:
                    throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeBatchNotificationResult.Write()");
            }
        }



    }
}

namespace uniffi.matrix_sdk_ffi {
        /// <summary>
        /// Errors from exporting a bundle; the private constructors mean only the nested variant
        /// classes can derive from it, so the set of variants is closed within this type.
        /// </summary>
        class BundleExportException : UniffiException
        {
            private BundleExportException() { }
            private BundleExportException(string message) : base(message) { }
            // Each variant is a nested class
            public class OpenStoreException : BundleExportException {
                /// <summary>
                /// Field read by FfiConverterTypeBundleExportError when sizing and writing; the
                /// exception Message is not used for that.
                /// </summary>
                public string msg;
                public OpenStoreException(
                    string msg
                ) : base("@msg=" + msg) {
                    this.msg = msg;
                }
            }
            public class StoreException : BundleExportException {
                public string msg;
                public StoreException(
                    string msg
                ) : base("@msg=" + msg) {
                    this.msg = msg;
                }
            }
            public class SecretException : BundleExportException {
                public string msg;
                public SecretException(
                    string msg
                ) : base("@msg=" + msg) {
                    this.msg = msg;
                }
            }
            /// <summary>
            /// Variant with no payload; it serializes as its tag alone.
            /// </summary>
            public class StoreEmpty : BundleExportException {
                
                public StoreEmpty(
                ) : base() {
                    
                }
            }
            public class Json : BundleExportException {
                public string msg;
                public Json(
                    string msg
                ) : base("@msg=" + msg) {
                    this.msg = msg;
                }
            }
            /// <summary>
            /// Payload-less variant, written as tag 6 only.
            /// </summary>
            public class InvalidBackup : BundleExportException {
                
                public InvalidBackup(
                ) : base() {
                    
                }
            }
        }
}

namespace uniffi.matrix_sdk_ffi {
    /// <summary>
    /// Maps BundleExportException variants to tags 1 to 6 in declaration order; implementing the
    /// error-handler interface lets the same instance be used where that handler is expected.
    /// </summary>
    class FfiConverterTypeBundleExportError : FfiConverterRustBuffer<BundleExportException>, CallStatusErrorHandler<BundleExportException>
    {
        /// <summary>
        /// Typed as the concrete class rather than the base converter so that both of its roles are
        /// reachable through the one instance.
        /// </summary>
        public static FfiConverterTypeBundleExportError INSTANCE = new FfiConverterTypeBundleExportError();

        public override BundleExportException Read(BigEndianStream stream)
        {
            // The leading int chooses the variant; variants with a msg then read one string, the
            // two payload-less ones read nothing more.
            var value = stream.ReadInt();
            switch(value) {
                case 1: return new BundleExportException.OpenStoreException(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                case 2: return new BundleExportException.StoreException(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                case 3: return new BundleExportException.SecretException(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                case 4: return new BundleExportException.StoreEmpty(
                    );
                case 5: return new BundleExportException.Json(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                case 6: return new BundleExportException.InvalidBackup(
                    );
                default:
                    // Any tag outside 1 to 6 ends up here.
                    throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeBundleExportError.Read()", value));
            }
        }

        public override int AllocationSize(BundleExportException value)
        {
            // Four variants cost 4 plus their msg string size; StoreEmpty and InvalidBackup cost
            // exactly 4.
            return value switch {
                BundleExportException.OpenStoreException error => (
                    4
                    + FfiConverterString.INSTANCE.AllocationSize(error.msg)
                ),
                BundleExportException.StoreException error => (
                    4
                    + FfiConverterString.INSTANCE.AllocationSize(error.msg)
                ),
                BundleExportException.SecretException error => (
                    4
                    + FfiConverterString.INSTANCE.AllocationSize(error.msg)
                ),
                BundleExportException.StoreEmpty _ => (
                    4
                ),
                BundleExportException.Json error => (
                    4
                    + FfiConverterString.INSTANCE.AllocationSize(error.msg)
                ),
                BundleExportException.InvalidBackup _ => (
                    4
                ),
                _ => throw new InternalException($"invalid error value '{value}' in FfiConverterTypeBundleExportError.AllocationSize()")
            };
        }

        /// <summary>
        /// Writes the tag and, for variants that have one, the msg string, in the same order Read
        /// consumes them.
        /// </summary>
        public override void Write(BundleExportException value, BigEndianStream stream)
        {
            switch (value) {
                case BundleExportException.OpenStoreException error:
                    stream.WriteInt(1);
                    FfiConverterString.INSTANCE.Write(error.msg, stream);
                    break;
                case BundleExportException.StoreException error:
                    stream.WriteInt(2);
                    FfiConverterString.INSTANCE.Write(error.msg, stream);
                    break;
                case BundleExportException.SecretException error:
                    stream.WriteInt(3);
                    FfiConverterString.INSTANCE.Write(error.msg, stream);
                    break;
                case BundleExportException.StoreEmpty:
                    stream.WriteInt(4);
                    break;
                case BundleExportException.Json error:
                    stream.WriteInt(5);
                    FfiConverterString.INSTANCE.Write(error.msg, stream);
                    break;
                case BundleExportException.InvalidBackup:
                    stream.WriteInt(6);
                    break;
                default:
                    // Reached for null or a subclass not listed in the cases above.
                    throw new InternalException($"invalid error value '{value}' in FfiConverterTypeBundleExportError.Write()");
            }
        }
    }
}

namespace uniffi.matrix_sdk_ffi {
        /// <summary>
        /// Errors from building a client; every variant carries only a message string, and the
        /// private base constructor restricts subclasses to the nested variants.
        /// </summary>
        class ClientBuildException : UniffiException
        {
            private ClientBuildException(string message) : base(message) { }
            public class InvalidServerName : ClientBuildException {
                public InvalidServerName(string message) : base(message) { }
            }
            public class WellKnownLookupDisabled : ClientBuildException {
                public WellKnownLookupDisabled(string message) : base(message) { }
            }
            public class ServerUnreachable : ClientBuildException {
                public ServerUnreachable(string message) : base(message) { }
            }
            public class WellKnownLookupFailed : ClientBuildException {
                public WellKnownLookupFailed(string message) : base(message) { }
            }
            public class WellKnownDeserializationException : ClientBuildException {
                public WellKnownDeserializationException(string message) : base(message) { }
            }
            public class SlidingSync : ClientBuildException {
                public SlidingSync(string message) : base(message) { }
            }
            public class SlidingSyncVersion : ClientBuildException {
                public SlidingSyncVersion(string message) : base(message) { }
            }
            public class Sdk : ClientBuildException {
                public Sdk(string message) : base(message) { }
            }
            public class EventCache : ClientBuildException {
                public EventCache(string message) : base(message) { }
            }
            public class Generic : ClientBuildException {
                public Generic(string message) : base(message) { }
            }
        }
}

namespace uniffi.matrix_sdk_ffi {
    /// <summary>
    /// Maps ClientBuildException variants to tags 1 to 10 in declaration order, with each variant
    /// read from its tag followed by one string.
    /// </summary>
    class FfiConverterTypeClientBuildError : FfiConverterRustBuffer<ClientBuildException>, CallStatusErrorHandler<ClientBuildException>
    {
        public static FfiConverterTypeClientBuildError INSTANCE = new FfiConverterTypeClientBuildError();

        public override ClientBuildException Read(BigEndianStream stream)
        {
            // Tag picks the variant; every variant then reads exactly one string that becomes its
            // Message.
            var value = stream.ReadInt();
            switch(value) {
                case 1: return new ClientBuildException.InvalidServerName(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                case 2: return new ClientBuildException.WellKnownLookupDisabled(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                case 3: return new ClientBuildException.ServerUnreachable(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                case 4: return new ClientBuildException.WellKnownLookupFailed(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                case 5: return new ClientBuildException.WellKnownDeserializationException(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                case 6: return new ClientBuildException.SlidingSync(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                case 7: return new ClientBuildException.SlidingSyncVersion(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                case 8: return new ClientBuildException.Sdk(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                case 9: return new ClientBuildException.EventCache(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                case 10: return new ClientBuildException.Generic(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                default:
                    // Any tag outside 1 to 10 throws here.
                    throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeClientBuildError.Read()", value));
            }
        }

        /// <summary>
        /// Same size for every variant: the 4-byte tag plus the size of the exception Message as a
        /// string, taken from the base Exception property rather than a variant field.
        /// </summary>
        public override int AllocationSize(ClientBuildException value)
        {
            return 4 + FfiConverterString.INSTANCE.AllocationSize(value.Message);
        }

        /// <summary>
        /// Chooses the tag from the runtime subclass; the numbers must stay aligned with the cases
        /// in Read.
        /// </summary>
        public override void Write(ClientBuildException value, BigEndianStream stream)
        {
            switch (value) {
                case ClientBuildException.InvalidServerName:
                    stream.WriteInt(1);
                    break;
                case ClientBuildException.WellKnownLookupDisabled:
                    stream.WriteInt(2);
                    break;
                case ClientBuildException.ServerUnreachable:
                    stream.WriteInt(3);
                    break;
                case ClientBuildException.WellKnownLookupFailed:
                    stream.WriteInt(4);
                    break;
                case ClientBuildException.WellKnownDeserializationException:
                    stream.WriteInt(5);
                    break;
                case ClientBuildException.SlidingSync:
                    stream.WriteInt(6);
                    break;
                case ClientBuildException.SlidingSyncVersion:
                    stream.WriteInt(7);
                    break;
                case ClientBuildException.Sdk:
                    stream.WriteInt(8);
                    break;
                case ClientBuildException.EventCache:
                    stream.WriteInt(9);
                    break;
                case ClientBuildException.Generic:
                    stream.WriteInt(10);
                    break;
                default:
                    // Reached for null or a subclass outside the ten listed.
                    throw new InternalException($"invalid error value '{value}' in FfiConverterTypeClientBuildError.Write()");
            }
        }
    }
}

namespace uniffi.matrix_sdk_ffi {
        /// <summary>
        /// Errors returned by client calls, with three structured variants whose fields are kept as
        /// public members for the converter to serialize.
        /// </summary>
        class ClientException : UniffiException
        {
            private ClientException() { }
            private ClientException(string message) : base(message) { }
            // Each variant is a nested class
            public class Generic : ClientException {
                public string msg;
                public string? details;
                public Generic(
                    string msg, string? details
                ) : base("@msg=" + msg + ", " + "@details=" + details) {
                    this.msg = msg;
                    this.details = details;
                }
            }
            public class ContentScanner : ClientException {
                /// <summary>
                /// Reason type comes from the contentscanner bindings namespace and is serialized
                /// through FfiConverterTypeErrorReason.
                /// </summary>
                public uniffi.matrix_sdk_contentscanner.ErrorReason reason;
                public string info;
                public ContentScanner(
                    uniffi.matrix_sdk_contentscanner.ErrorReason reason, string info
                ) : base("@reason=" + reason + ", " + "@info=" + info) {
                    this.reason = reason;
                    this.info = info;
                }
            }
            /// <summary>
            /// Carries the API error kind, its code string, a message and optional details, each
            /// serialized in that order.
            /// </summary>
            public class MatrixApi : ClientException {
                public ErrorKind kind;
                public string code;
                public string msg;
                public string? details;
                public MatrixApi(
                    ErrorKind kind, string code, string msg, string? details
                ) : base("@kind=" + kind + ", " + "@code=" + code + ", " + "@msg=" + msg + ", " + "@details=" + details) {
                    this.kind = kind;
                    this.code = code;
                    this.msg = msg;
                    this.details = details;
                }
            }
        }
}

namespace uniffi.matrix_sdk_ffi {
    /// <summary>
    /// Maps ClientException variants to tags 1 (Generic), 2 (MatrixApi) and 3 (ContentScanner);
    /// note the tag order differs from the order the classes are declared in.
    /// </summary>
    class FfiConverterTypeClientError : FfiConverterRustBuffer<ClientException>, CallStatusErrorHandler<ClientException>
    {
        public static FfiConverterTypeClientError INSTANCE = new FfiConverterTypeClientError();

        public override ClientException Read(BigEndianStream stream)
        {
            // Tag decides the variant; the argument lists below read fields left to right in the
            // same order Write emits them.
            var value = stream.ReadInt();
            switch(value) {
                case 1: return new ClientException.Generic(
                    FfiConverterString.INSTANCE.Read(stream),
                    FfiConverterOptionalString.INSTANCE.Read(stream)
                    );
                // Reads kind, then code, then msg, then optional details; reordering these
                // arguments would assign bytes to the wrong fields.
                case 2: return new ClientException.MatrixApi(
                    FfiConverterTypeErrorKind.INSTANCE.Read(stream),
                    FfiConverterString.INSTANCE.Read(stream),
                    FfiConverterString.INSTANCE.Read(stream),
                    FfiConverterOptionalString.INSTANCE.Read(stream)
                    );
                case 3: return new ClientException.ContentScanner(
                    FfiConverterTypeErrorReason.INSTANCE.Read(stream),
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                default:
                    // Any tag other than 1, 2 or 3 throws here.
                    throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeClientError.Read()", value));
            }
        }

        public override int AllocationSize(ClientException value)
        {
            // Each variant costs the 4-byte tag plus the sizes of its fields from their own
            // converters; for Generic with details null, the optional converter decides how much
            // the absent value takes.
            return value switch {
                ClientException.Generic generic => (
                    4
                    + FfiConverterString.INSTANCE.AllocationSize(generic.msg)
                    + FfiConverterOptionalString.INSTANCE.AllocationSize(generic.details)
                ),
                ClientException.MatrixApi matrixApi => (
                    4
                    + FfiConverterTypeErrorKind.INSTANCE.AllocationSize(matrixApi.kind)
                    + FfiConverterString.INSTANCE.AllocationSize(matrixApi.code)
                    + FfiConverterString.INSTANCE.AllocationSize(matrixApi.msg)
                    + FfiConverterOptionalString.INSTANCE.AllocationSize(matrixApi.details)
                ),
                ClientException.ContentScanner contentScanner => (
                    4
                    + FfiConverterTypeErrorReason.INSTANCE.AllocationSize(contentScanner.reason)
                    + FfiConverterString.INSTANCE.AllocationSize(contentScanner.info)
                ),
                _ => throw new InternalException($"invalid error value '{value}' in FfiConverterTypeClientError.AllocationSize()")
            };
        }

        /// <summary>
        /// Writes fields in exactly the order Read rebuilds them, so the tag numbers and field
        /// order here and in Read must change together.
        /// </summary>
        public override void Write(ClientException value, BigEndianStream stream)
        {
            switch (value) {
                case ClientException.Generic generic:
                    stream.WriteInt(1);
                    FfiConverterString.INSTANCE.Write(generic.msg, stream);
                    FfiConverterOptionalString.INSTANCE.Write(generic.details, stream);
                    break;
                case ClientException.MatrixApi matrixApi:
                    stream.WriteInt(2);
                    FfiConverterTypeErrorKind.INSTANCE.Write(matrixApi.kind, stream);
                    FfiConverterString.INSTANCE.Write(matrixApi.code, stream);
                    FfiConverterString.INSTANCE.Write(matrixApi.msg, stream);
                    FfiConverterOptionalString.INSTANCE.Write(matrixApi.details, stream);
                    break;
                case ClientException.ContentScanner contentScanner:
                    stream.WriteInt(3);
                    FfiConverterTypeErrorReason.INSTANCE.Write(contentScanner.reason, stream);
                    FfiConverterString.INSTANCE.Write(contentScanner.info, stream);
                    break;
                default:
                    // Reached when value is null or a ClientException subclass not listed above.
                    throw new InternalException($"invalid error value '{value}' in FfiConverterTypeClientError.Write()");
            }
        }
    }
}

namespace uniffi.matrix_sdk_ffi {
    /// <summary>
    /// Maps ComparisonOperator to tags 1 to 5: Eq, Lt, Gt, Ge and Le, in that order.
    /// </summary>
    class FfiConverterTypeComparisonOperator : FfiConverterRustBuffer<ComparisonOperator>
    {
        public static FfiConverterTypeComparisonOperator INSTANCE = new FfiConverterTypeComparisonOperator();
        public override ComparisonOperator Read(BigEndianStream stream)
        {
            // The single int is the whole encoding; no further bytes follow the tag.
            var value = stream.ReadInt();
            switch(value) {
                case 1:
                    return ComparisonOperator.Eq;
                case 2:
                    return ComparisonOperator.Lt;
                case 3:
                    return ComparisonOperator.Gt;
                case 4:
                    return ComparisonOperator.Ge;
                case 5:
                    return ComparisonOperator.Le;
                default:
                    // Any tag outside 1 to 5 throws here.
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeComparisonOperator.Read()", value));
            }
        }

        /// <summary>
        /// Every operator encodes as just its tag, so the size is a constant 4 whatever the value.
        /// </summary>
        public override int AllocationSize(ComparisonOperator value)
        {
#pragma warning disable IDE0072
            return 4;
#pragma warning restore IDE0072
        }

        /// <summary>
        /// Tag numbers here must match the ones in Read for each operator to round-trip.
        /// </summary>
        public override void Write(ComparisonOperator value, BigEndianStream stream)
        {
            switch (value) {
                case ComparisonOperator.Eq:
                    stream.WriteInt(1);
                    break;
                case ComparisonOperator.Lt:
                    stream.WriteInt(2);
                    break;
                case ComparisonOperator.Gt:
                    stream.WriteInt(3);
                    break;
                case ComparisonOperator.Ge:
                    stream.WriteInt(4);
                    break;
                case ComparisonOperator.Le:
                    stream.WriteInt(5);
                    break;
                default:
                    // Reached for any value that matches none of the five named operators.
                    throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeComparisonOperator.Write()");
            }
        }
    }
}
