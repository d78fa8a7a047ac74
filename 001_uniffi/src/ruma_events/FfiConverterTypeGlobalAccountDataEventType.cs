namespace uniffi.ruma_events;

using System;

// The FfiConverter that is used to lift, lower, read, or write values of the `GlobalAccountDataEventType` enum.
internal class FfiConverterTypeGlobalAccountDataEventType : FfiConverterRustBuffer<GlobalAccountDataEventType> {
    public static FfiConverterRustBuffer<GlobalAccountDataEventType> INSTANCE = new FfiConverterTypeGlobalAccountDataEventType();

    /// <summary>
    /// Decodes one value: a 4-byte big-endian tag chosen from 1 to 13, then any payload that tag
    /// carries. The tag numbers must stay in step with Write and with the native side, or values
    /// decode as the wrong variant.
    /// </summary>
    override public GlobalAccountDataEventType Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1:
            return new GlobalAccountDataEventType.Direct();
            case 2:
            return new GlobalAccountDataEventType.IdentityServer();
            case 3:
            return new GlobalAccountDataEventType.InvitePermissionConfig();
            case 4:
            return new GlobalAccountDataEventType.IgnoredUserList();
            case 5:
            return new GlobalAccountDataEventType.ImagePackRooms();
            case 6:
            return new GlobalAccountDataEventType.PushRules();
            case 7:
            return new GlobalAccountDataEventType.SecretStorageDefaultKey();
            case 8:
            // Only tags 8 and 13 carry a payload; the string is read straight after the tag from
            // the same stream, so the reading order must match Write exactly.
            return new GlobalAccountDataEventType.SecretStorageKey(FfiConverterString.INSTANCE.Read(stream));
            case 9:
            return new GlobalAccountDataEventType.MediaPreviewConfig();
            case 10:
            return new GlobalAccountDataEventType.UnstableMediaPreviewConfig();
            case 11:
            return new GlobalAccountDataEventType.RecentEmoji();
            case 12:
            return new GlobalAccountDataEventType.KeyBackup();
            case 13:
            return new GlobalAccountDataEventType.Custom(FfiConverterTypePrivateString.INSTANCE.Read(stream));

            // Tag 0, negative tags and anything above 13 end up here. Nothing is consumed past the
            // tag, so the stream cannot be trusted after this throws.
            default:
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeGlobalAccountDataEventType.Read()", value));
        }
    }

    /// <summary>
    /// Must return exactly the number of bytes Write emits for the same value, because the buffer
    /// is sized from it. Unit variants take only the 4-byte tag; payload variants add the size
    /// reported by their string converter.
    /// </summary>
    override public int AllocationSize(GlobalAccountDataEventType value) {
        switch (value) {
            case GlobalAccountDataEventType.Direct:
                // Add the size for the Int that specifies the variant plus the size needed for all fields
                return 4;
            case GlobalAccountDataEventType.IdentityServer:
                // Add the size for the Int that specifies the variant plus the size needed for all fields
                return 4;
            case GlobalAccountDataEventType.InvitePermissionConfig:
                // Add the size for the Int that specifies the variant plus the size needed for all fields
                return 4;
            case GlobalAccountDataEventType.IgnoredUserList:
                // Add the size for the Int that specifies the variant plus the size needed for all fields
                return 4;
            case GlobalAccountDataEventType.ImagePackRooms:
                // Add the size for the Int that specifies the variant plus the size needed for all fields
                return 4;
            case GlobalAccountDataEventType.PushRules:
                // Add the size for the Int that specifies the variant plus the size needed for all fields
                return 4;
            case GlobalAccountDataEventType.SecretStorageDefaultKey:
                // Add the size for the Int that specifies the variant plus the size needed for all fields
                return 4;
            // The size is the 4-byte tag plus whatever FfiConverterString reports for V1, and that
            // figure has to match what FfiConverterString.Write emits.
            case GlobalAccountDataEventType.SecretStorageKey variant_value:
                // Add the size for the Int that specifies the variant plus the size needed for all fields
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.V1);
            case GlobalAccountDataEventType.MediaPreviewConfig:
                // Add the size for the Int that specifies the variant plus the size needed for all fields
                return 4;
            case GlobalAccountDataEventType.UnstableMediaPreviewConfig:
                // Add the size for the Int that specifies the variant plus the size needed for all fields
                return 4;
            case GlobalAccountDataEventType.RecentEmoji:
                // Add the size for the Int that specifies the variant plus the size needed for all fields
                return 4;
            case GlobalAccountDataEventType.KeyBackup:
                // Add the size for the Int that specifies the variant plus the size needed for all fields
                return 4;
            // Custom uses the PrivateString converter on both sides, for sizing here and in Write.
            // Switching either side to another converter would make the size and the bytes
            // disagree.
            case GlobalAccountDataEventType.Custom variant_value:
                // Add the size for the Int that specifies the variant plus the size needed for all fields
                return 4
                    + FfiConverterTypePrivateString.INSTANCE.AllocationSize(variant_value.V1);
            // This is reached only for a subclass that none of the cases cover, for example a
            // variant added to the enum without a matching case here.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeGlobalAccountDataEventType.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Writes the tag and then the payload, in the same order Read expects. Each tag here has to
    /// equal the number Read maps back to the same variant.
    /// </summary>
    override public void Write(GlobalAccountDataEventType value, BigEndianStream stream) {
        switch (value) {
            case GlobalAccountDataEventType.Direct:
                stream.WriteInt(1);
                break;
            case GlobalAccountDataEventType.IdentityServer:
                stream.WriteInt(2);
                break;
            case GlobalAccountDataEventType.InvitePermissionConfig:
                stream.WriteInt(3);
                break;
            case GlobalAccountDataEventType.IgnoredUserList:
                stream.WriteInt(4);
                break;
            case GlobalAccountDataEventType.ImagePackRooms:
                stream.WriteInt(5);
                break;
            case GlobalAccountDataEventType.PushRules:
                stream.WriteInt(6);
                break;
            case GlobalAccountDataEventType.SecretStorageDefaultKey:
                stream.WriteInt(7);
                break;
            case GlobalAccountDataEventType.SecretStorageKey variant_value:
                // The tag goes out before V1, and SecretStorageKey and Custom are the only
                // variants that write anything after their tag.
                stream.WriteInt(8);
                FfiConverterString.INSTANCE.Write(variant_value.V1, stream);
                break;
            case GlobalAccountDataEventType.MediaPreviewConfig:
                stream.WriteInt(9);
                break;
            case GlobalAccountDataEventType.UnstableMediaPreviewConfig:
                stream.WriteInt(10);
                break;
            case GlobalAccountDataEventType.RecentEmoji:
                stream.WriteInt(11);
                break;
            case GlobalAccountDataEventType.KeyBackup:
                stream.WriteInt(12);
                break;
            case GlobalAccountDataEventType.Custom variant_value:
                stream.WriteInt(13);
                FfiConverterTypePrivateString.INSTANCE.Write(variant_value.V1, stream);
                break;
            // Throws before anything is written, so the stream is left untouched when a value has
            // no matching case.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeGlobalAccountDataEventType.Write()", value));
        }
    }
}
