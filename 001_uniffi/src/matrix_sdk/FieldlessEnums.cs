namespace uniffi.matrix_sdk;

// Fieldless enums of matrix_sdk. Members are declared in wire order: the converter beside each
// type writes the first member as tag 1, the next as 2, and so on.

/// <summary>
/// When room keys are downloaded from the server-side key backup.
/// </summary>
internal enum BackupDownloadStrategy {
    OneShot,
    AfterDecryptionFailure,
    Manual,
}

/// <summary>
/// Header shown by the Element Call widget.
/// </summary>
internal enum HeaderStyle {
    Standard,
    AppBar,
    None,
}

/// <summary>
/// What the user intends to do when opening the Element Call widget.
/// </summary>
internal enum Intent {
    StartCall,
    JoinExisting,
    JoinExistingDm,
    StartCallDm,
    StartCallDmVoice,
    JoinExistingDmVoice,
}

/// <summary>
/// How the Element Call widget notifies the other members of a call.
/// </summary>
internal enum NotificationType {
    Notification,
    Ring,
}

/// <summary>
/// State of a paginator around a focused event.
/// </summary>
internal enum PaginatorState {
    Initial,
    FetchingTargetEvent,
    Idle,
    Paginating,
}

/// <summary>
/// Role of a room member, derived from its power level.
/// </summary>
internal enum RoomMemberRole {
    Creator,
    Administrator,
    Moderator,
    User,
}

/// <summary>
/// A one-byte presence flag, 0 for null and 1 for a value, then the HeaderStyle tag only when present.
/// </summary>
internal class FfiConverterOptionalTypeHeaderStyle: FfiConverterRustBuffer<HeaderStyle?> {
    public static FfiConverterOptionalTypeHeaderStyle INSTANCE = new FfiConverterOptionalTypeHeaderStyle();

    public override HeaderStyle? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeHeaderStyle.INSTANCE.Read(stream);
    }

    public override int AllocationSize(HeaderStyle? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeHeaderStyle.INSTANCE.AllocationSize((HeaderStyle)value);
        }
    }

    public override void Write(HeaderStyle? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeHeaderStyle.INSTANCE.Write((HeaderStyle)value, stream);
        }
    }
}

/// <summary>
/// A one-byte presence flag, 0 for null and 1 for a value, then the Intent tag only when present.
/// </summary>
internal class FfiConverterOptionalTypeIntent: FfiConverterRustBuffer<Intent?> {
    public static FfiConverterOptionalTypeIntent INSTANCE = new FfiConverterOptionalTypeIntent();

    public override Intent? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeIntent.INSTANCE.Read(stream);
    }

    public override int AllocationSize(Intent? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeIntent.INSTANCE.AllocationSize((Intent)value);
        }
    }

    public override void Write(Intent? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeIntent.INSTANCE.Write((Intent)value, stream);
        }
    }
}

/// <summary>
/// A one-byte presence flag, 0 for null and 1 for a value, then the NotificationType tag only when present.
/// </summary>
internal class FfiConverterOptionalTypeNotificationType: FfiConverterRustBuffer<NotificationType?> {
    public static FfiConverterOptionalTypeNotificationType INSTANCE = new FfiConverterOptionalTypeNotificationType();

    public override NotificationType? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeNotificationType.INSTANCE.Read(stream);
    }

    public override int AllocationSize(NotificationType? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeNotificationType.INSTANCE.AllocationSize((NotificationType)value);
        }
    }

    public override void Write(NotificationType? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeNotificationType.INSTANCE.Write((NotificationType)value, stream);
        }
    }
}
