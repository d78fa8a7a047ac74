/*
 * Two closed sets of cases are modelled as nested C# records, each paired with a converter that
 * moves them to and from a BigEndianStream. Each case is identified on the wire by a 4-byte
 * integer tag numbered from 1, and a case that carries a string writes that string right after its
 * tag. AllocationSize is meant to report the exact byte count that Write will produce for the same
 * value, so both methods list the same cases. Write and Read must agree on tag numbers and field
 * order. An unknown tag when reading, or a value that matches no case when sizing or writing,
 * throws InternalException.
 */
namespace uniffi.matrix_sdk_ffi {
/// <summary>
/// The base record is not abstract, so a bare AccountDataEventType instance matches none of the
/// case patterns and lands in the throwing default branch of AllocationSize and Write.
/// </summary>
internal record AccountDataEventType {
    public record Direct : AccountDataEventType;
    public record IdentityServer : AccountDataEventType;
    public record IgnoredUserList : AccountDataEventType;
    public record PushRules : AccountDataEventType;
    public record SecretStorageDefaultKey : AccountDataEventType;
    /// <summary>
    /// This is the only case that carries data: KeyId goes to the stream after tag 6.
    /// </summary>
    public record SecretStorageKey(string KeyId) : AccountDataEventType;
}

internal class FfiConverterTypeAccountDataEventType : FfiConverterRustBuffer<AccountDataEventType>{
    /// <summary>
    /// Reads the tag first and then only as many further bytes as that case needs; for example, tag
    /// 4 returns PushRules and reads nothing more.
    /// </summary>
    public override AccountDataEventType Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1: return new AccountDataEventType.Direct();
            case 2: return new AccountDataEventType.IdentityServer();
            case 3: return new AccountDataEventType.IgnoredUserList();
            case 4: return new AccountDataEventType.PushRules();
            case 5: return new AccountDataEventType.SecretStorageDefaultKey();
            // The key id is read from the bytes that follow the tag.
            case 6: return new AccountDataEventType.SecretStorageKey(
                FfiConverterString.INSTANCE.Read(stream)
                );
            default:
                // Tag 0, a negative value or anything above 6 ends up here.
                throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeAccountDataEventType.Read()", value));
        }
    }

    /// <summary>
    /// A default clause in a C# switch statement runs only when no case matches, so listing it
    /// first does not hide the cases below it.
    /// </summary>
    public override int AllocationSize(AccountDataEventType value) {
        switch(value) {
            default:
                throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeAccountDataEventType.AllocationSize()", value));
            case AccountDataEventType.Direct:
                return 4;
            case AccountDataEventType.IdentityServer:
                return 4;
            case AccountDataEventType.IgnoredUserList:
                return 4;
            case AccountDataEventType.PushRules:
                return 4;
            case AccountDataEventType.SecretStorageDefaultKey:
                return 4;
            case AccountDataEventType.SecretStorageKey(var keyId):
                // For a key id, this is the 4 tag bytes plus whatever size the string converter
                // reports for keyId, matching the two writes done in Write.
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(keyId);
        }
    }

    /// <summary>
    /// The tags written here must stay equal to the numbers that Read switches on, or a round trip
    /// would decode a different case.
    /// </summary>
    public override void Write(AccountDataEventType value, BigEndianStream stream) {
        switch(value) {
            default:
                throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeAccountDataEventType.Write()", value));
            case AccountDataEventType.Direct:
                stream.WriteInt(1);
                break;
            case AccountDataEventType.IdentityServer:
                stream.WriteInt(2);
                break;
            case AccountDataEventType.IgnoredUserList:
                stream.WriteInt(3);
                break;
            case AccountDataEventType.PushRules:
                stream.WriteInt(4);
                break;
            case AccountDataEventType.SecretStorageDefaultKey:
                stream.WriteInt(5);
                break;
            case AccountDataEventType.SecretStorageKey(var keyId):
                stream.WriteInt(6);
                FfiConverterString.INSTANCE.Write(keyId, stream);
                break;
        }
    }
    /// <summary>
    /// This shared converter instance is a public static field that is not readonly, so other code
    /// can reassign it.
    /// </summary>
    static public FfiConverterRustBuffer<AccountDataEventType> INSTANCE = new FfiConverterTypeAccountDataEventType();
}
internal record AccountManagementAction {
    public record Profile : AccountManagementAction;
    public record DevicesList : AccountManagementAction;
    /// <summary>
    /// DeviceView and DeviceDelete have the same shape (a single DeviceId string) and differ only
    /// by their tags, 3 and 4.
    /// </summary>
    public record DeviceView(string DeviceId) : AccountManagementAction;
    public record DeviceDelete(string DeviceId) : AccountManagementAction;
    public record AccountDeactivate : AccountManagementAction;
    public record CrossSigningReset : AccountManagementAction;
}

internal class FfiConverterTypeAccountManagementAction : FfiConverterRustBuffer<AccountManagementAction>{
    /// <summary>
    /// Follows the same tag-then-payload layout as the converter above, with tags 1 to 6.
    /// </summary>
    public override AccountManagementAction Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1: return new AccountManagementAction.Profile();
            case 2: return new AccountManagementAction.DevicesList();
            case 3: return new AccountManagementAction.DeviceView(
                FfiConverterString.INSTANCE.Read(stream)
                );
            // This reads the same string payload as tag 3, so only the tag decides whether the id
            // becomes a view or a delete action.
            case 4: return new AccountManagementAction.DeviceDelete(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 5: return new AccountManagementAction.AccountDeactivate();
            case 6: return new AccountManagementAction.CrossSigningReset();
            default:
                // Any tag outside 1 to 6 throws here instead of returning a default action.
                throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeAccountManagementAction.Read()", value));
        }
    }

    public override int AllocationSize(AccountManagementAction value) {
        switch(value) {
            default:
                throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeAccountManagementAction.AllocationSize()", value));
            case AccountManagementAction.Profile:
                return 4;
            case AccountManagementAction.DevicesList:
                return 4;
            case AccountManagementAction.DeviceView(var deviceId):
                // A device id costs the 4-byte tag plus the string converter's size for it; the
                // other four cases cost exactly 4 bytes.
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(deviceId);
            case AccountManagementAction.DeviceDelete(var deviceId):
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(deviceId);
            case AccountManagementAction.AccountDeactivate:
                return 4;
            case AccountManagementAction.CrossSigningReset:
                return 4;
        }
    }

    public override void Write(AccountManagementAction value, BigEndianStream stream) {
        switch(value) {
            default:
                throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeAccountManagementAction.Write()", value));
            case AccountManagementAction.Profile:
                stream.WriteInt(1);
                break;
            case AccountManagementAction.DevicesList:
                stream.WriteInt(2);
                break;
            case AccountManagementAction.DeviceView(var deviceId):
                stream.WriteInt(3);
                FfiConverterString.INSTANCE.Write(deviceId, stream);
                break;
            // The tag must be written before the id, because Read takes the tag first to decide
            // whether a string follows.
            case AccountManagementAction.DeviceDelete(var deviceId):
                stream.WriteInt(4);
                FfiConverterString.INSTANCE.Write(deviceId, stream);
                break;
            case AccountManagementAction.AccountDeactivate:
                stream.WriteInt(5);
                break;
            case AccountManagementAction.CrossSigningReset:
                stream.WriteInt(6);
                break;
        }
    }
    /// <summary>
    /// Generated calls are expected to go through this single instance instead of constructing new
    /// converters.
    /// </summary>
    static public FfiConverterRustBuffer<AccountManagementAction> INSTANCE = new FfiConverterTypeAccountManagementAction();
}

}
