using System;

namespace uniffi.matrix_sdk_ffi;

/// <summary>
/// An update to events of a local echo in a send queue.
/// </summary>
internal record RoomSendQueueUpdate : IDisposable
{
    /// <summary>
    /// An update to events of a local echo in a send queue.
    /// </summary>
    public record NewLocalEvent(
        string TransactionId) : RoomSendQueueUpdate;

    /// <summary>
    /// An update to events of a local echo in a send queue.
    /// </summary>
    public record CancelledLocalEvent(
        string TransactionId) : RoomSendQueueUpdate;

    /// <summary>
    /// An update to events of a local echo in a send queue.
    /// </summary>
    public record ReplacedLocalEvent(
        string TransactionId) : RoomSendQueueUpdate;

    /// <summary>
    /// An update to events of a local echo in a send queue.
    /// </summary>
    public record SendError(
        string TransactionId,
        QueueWedgeError Error,
        bool IsRecoverable) : RoomSendQueueUpdate;

    /// <summary>
    /// An update to events of a local echo in a send queue.
    /// </summary>
    public record RetryEvent(
        string TransactionId) : RoomSendQueueUpdate;

    /// <summary>
    /// An update to events of a local echo in a send queue.
    /// </summary>
    public record SentEvent(
        string TransactionId,
        string EventId) : RoomSendQueueUpdate;

    /// <summary>
    /// An update to events of a local echo in a send queue.
    /// </summary>
    public record MediaUpload(
        string RelatedTo,
        MediaSource File,
        ulong Index,
        AbstractProgress Progress) : RoomSendQueueUpdate;

    /// <summary>
    /// Releases whatever native handles this update holds, passing every field of the matched case
    /// to FFIObjectUtil.DisposeAll, strings and numbers included.
    /// </summary>
    public void Dispose()
    {
        // Positional patterns deconstruct each case, so adding a field to a case record means
        // adding it to its pattern and DisposeAll call too, or it will not be released.
        switch (this)
        {
            case NewLocalEvent(var TransactionId):
                FFIObjectUtil.DisposeAll(TransactionId);
                break;
            case CancelledLocalEvent(var TransactionId):
                FFIObjectUtil.DisposeAll(TransactionId);
                break;
            case ReplacedLocalEvent(var TransactionId):
                FFIObjectUtil.DisposeAll(TransactionId);
                break;
            // Error is a QueueWedgeError and may itself own native resources, so it is passed
            // along with the plain fields.
            case SendError(var TransactionId, var Error, var IsRecoverable):
                FFIObjectUtil.DisposeAll(TransactionId, Error, IsRecoverable);
                break;
            case RetryEvent(var TransactionId):
                FFIObjectUtil.DisposeAll(TransactionId);
                break;
            case SentEvent(var TransactionId, var EventId):
                FFIObjectUtil.DisposeAll(TransactionId, EventId);
                break;
            // File and Progress are the objects here that can hold native handles; RelatedTo and
            // Index are passed only so every field goes through DisposeAll.
            case MediaUpload(var RelatedTo, var File, var Index, var Progress):
                FFIObjectUtil.DisposeAll(RelatedTo, File, Index, Progress);
                break;
            // Only reached by an instance of the base record itself or of a case not listed above;
            // such a value is reported as an internal error rather than left undisposed.
            default:
                throw new InternalException($"invalid enum value '{this}' in RoomSendQueueUpdate.Dispose()");
        }
    }
}
