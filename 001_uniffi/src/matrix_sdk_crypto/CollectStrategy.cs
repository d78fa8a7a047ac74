namespace uniffi.matrix_sdk_crypto;

using System;

/// <summary>
/// Strategy to collect the devices that should receive room keys for the current discussion.
/// </summary>
internal enum CollectStrategy: int {
    /// <summary>
    /// Share with all (unblacklisted) devices.
    /// </summary>
    AllDevices,
    /// <summary>
    /// Share with all devices, except that problems with verified users (an unsigned device, a changed identity) make sharing fail with an error.
    /// </summary>
    ErrorOnVerifiedUserProblem,
    /// <summary>
    /// Share based on identity: only devices signed by their owner receive keys; a user with no published identity receives none.
    /// </summary>
    IdentityBasedStrategy,
    /// <summary>
    /// Only share keys with devices that we trust (locally trusted, verified, signed by a verified identity, or our own device).
    /// </summary>
    OnlyTrustedDevices
}

/// <summary>
/// A 4-byte tag, 1 to 4 in declaration order.
/// </summary>
internal class FfiConverterTypeCollectStrategy: FfiConverterRustBuffer<CollectStrategy> {
    public static FfiConverterTypeCollectStrategy INSTANCE = new FfiConverterTypeCollectStrategy();

    public override CollectStrategy Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            case 1: return CollectStrategy.AllDevices;
            case 2: return CollectStrategy.ErrorOnVerifiedUserProblem;
            case 3: return CollectStrategy.IdentityBasedStrategy;
            case 4: return CollectStrategy.OnlyTrustedDevices;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeCollectStrategy.Read()", value));
        }
    }

    public override int AllocationSize(CollectStrategy value) {
        return 4;
    }

    public override void Write(CollectStrategy value, BigEndianStream stream) {
        switch(value) {
            case CollectStrategy.AllDevices: stream.WriteInt(1); break;
            case CollectStrategy.ErrorOnVerifiedUserProblem: stream.WriteInt(2); break;
            case CollectStrategy.IdentityBasedStrategy: stream.WriteInt(3); break;
            case CollectStrategy.OnlyTrustedDevices: stream.WriteInt(4); break;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeCollectStrategy.Write()", value));
        }
    }
}
