/*
 * Converts four tagged unions to and from a big-endian byte stream: message-like kinds,
 * notification events, notification process setups and notification-settings errors. Each
 * converter's Read, AllocationSize and Write must agree on one layout. That layout is an int tag,
 * counted as 4 bytes and numbered from 1, followed by the variant's fields in declared order. Each
 * field is handled by that field type's shared INSTANCE converter. A tag or subtype a converter
 * does not know throws InternalException. The two records that hold handles release them in
 * Dispose through FFIObjectUtil.DisposeAll.
 */
using System;
using System.Runtime.CompilerServices;
namespace uniffi.matrix_sdk_ffi {
 /// <summary>
 /// Maps each MsgLikeKind variant to a fixed tag from 1 to 7, and writes its fields right after the
 /// tag.
 /// </summary>
 internal class FfiConverterTypeMsgLikeKind: FfiConverterRustBuffer<MsgLikeKind>
  {
    /// <summary>
    /// Reads the tag, then reads the variant's fields one after another in exactly the order Write
    /// emits them; reordering any field read would shift every later read in the stream.
    /// </summary>
    public override MsgLikeKind Read(BigEndianStream stream)
    {
      // The tag values in the cases below must stay identical to the WriteInt arguments in Write,
      // or a value would come back as a different variant.
      var value = stream.ReadInt();
      switch (value) {
        case 1: return new MsgLikeKind.Message(
  FfiConverterTypeMessageContent.INSTANCE.Read(stream)
  );
        case 2: return new MsgLikeKind.Sticker(
  FfiConverterString.INSTANCE.Read(stream),
  FfiConverterTypeImageInfo.INSTANCE.Read(stream),
  FfiConverterTypeMediaSource.INSTANCE.Read(stream)
  );
        // Poll fields are consumed as question, kind, max selections, answers, votes map, optional
        // end time, then the edited flag, which mirrors the write order in Write.
        case 3: return new MsgLikeKind.Poll(
  FfiConverterString.INSTANCE.Read(stream),
  FfiConverterTypePollKind.INSTANCE.Read(stream),
  FfiConverterUInt64.INSTANCE.Read(stream),
  FfiConverterSequenceTypePollAnswer.INSTANCE.Read(stream),
  FfiConverterDictionaryStringSequenceString.INSTANCE.Read(stream),
  FfiConverterOptionalTypeTimestamp.INSTANCE.Read(stream),
  FfiConverterBoolean.INSTANCE.Read(stream)
  );
        // Redacted has no payload, so only the 4-byte tag is consumed for it.
        case 4: return new MsgLikeKind.Redacted(
  );
        case 5: return new MsgLikeKind.UnableToDecrypt(
  FfiConverterTypeEncryptedMessage.INSTANCE.Read(stream)
  );
        case 6: return new MsgLikeKind.Other(
  FfiConverterTypeMessageLikeEventType.INSTANCE.Read(stream)
  );
        case 7: return new MsgLikeKind.LiveLocation(
  FfiConverterTypeLiveLocationContent.INSTANCE.Read(stream)
  );
        // Adding a variant needs a matching case here, a branch in AllocationSize and a branch in
        // Write, or this throw fires.
        default:
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeMsgLikeKind.Read()", value));
      }
    }
    /// <summary>
    /// Probes the variants in turn with `as` casts and returns 4 for the tag plus the sizes the
    /// field converters report for the fields Write will emit; for example a Redacted value is
    /// exactly 4 bytes.
    /// </summary>
    public override int AllocationSize(MsgLikeKind value)
    {
      {
        var castedValue = value as MsgLikeKind.Message;
        if (castedValue != null) {
          return 4 +
          FfiConverterTypeMessageContent.INSTANCE.AllocationSize(castedValue.Content);
        }
      }
      {
        var castedValue = value as MsgLikeKind.Sticker;
        if (castedValue != null) {
          return 4 +
          FfiConverterString.INSTANCE.AllocationSize(castedValue.Body) +
          FfiConverterTypeImageInfo.INSTANCE.AllocationSize(castedValue.Info) +
          FfiConverterTypeMediaSource.INSTANCE.AllocationSize(castedValue.Source);
        }
      }
      {
        var castedValue = value as MsgLikeKind.Poll;
        if (castedValue != null) {
          return 4 +
          FfiConverterString.INSTANCE.AllocationSize(castedValue.Question) +
          FfiConverterTypePollKind.INSTANCE.AllocationSize(castedValue.Kind) +
          FfiConverterUInt64.INSTANCE.AllocationSize(castedValue.MaxSelections) +
          FfiConverterSequenceTypePollAnswer.INSTANCE.AllocationSize(castedValue.Answers) +
          FfiConverterDictionaryStringSequenceString.INSTANCE.AllocationSize(castedValue.Votes) +
          FfiConverterOptionalTypeTimestamp.INSTANCE.AllocationSize(castedValue.EndTime) +
          FfiConverterBoolean.INSTANCE.AllocationSize(castedValue.HasBeenEdited);
        }
      }
      // A plain type test is enough here because Redacted contributes no fields beyond the tag.
      if (value is MsgLikeKind.Redacted) {
        return 4;
      }
      {
        var castedValue = value as MsgLikeKind.UnableToDecrypt;
        if (castedValue != null) {
          return 4 +
          FfiConverterTypeEncryptedMessage.INSTANCE.AllocationSize(castedValue.Msg);
        }
      }
      {
        var castedValue = value as MsgLikeKind.Other;
        if (castedValue != null) {
          return 4 +
          FfiConverterTypeMessageLikeEventType.INSTANCE.AllocationSize(castedValue.EventType);
        }
      }
      {
        var castedValue = value as MsgLikeKind.LiveLocation;
        if (castedValue != null) {
          return 4 +
          FfiConverterTypeLiveLocationContent.INSTANCE.AllocationSize(castedValue.Content);
        }
      }
      // Also reached for a null value, because every `as` cast of null yields null and the `is`
      // test is false.
      throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeMsgLikeKind.AllocationSize()", value));
    }
    /// <summary>
    /// Tests the variants in the same order as AllocationSize; each branch returns after its
    /// fields, so exactly one tag is written per value.
    /// </summary>
    public override void Write(MsgLikeKind value, BigEndianStream stream)
    {
      {
        var castedValue = value as MsgLikeKind.Message;
        if (castedValue != null) {
          // Tag 1 is what Read maps back to Message; every tag written here must match the case
          // number in Read.
          stream.WriteInt(1);
          FfiConverterTypeMessageContent.INSTANCE.Write(castedValue.Content, stream);
          return;
        }
      }
      {
        var castedValue = value as MsgLikeKind.Sticker;
        if (castedValue != null) {
          stream.WriteInt(2);
          FfiConverterString.INSTANCE.Write(castedValue.Body, stream);
          FfiConverterTypeImageInfo.INSTANCE.Write(castedValue.Info, stream);
          FfiConverterTypeMediaSource.INSTANCE.Write(castedValue.Source, stream);
          return;
        }
      }
      {
        var castedValue = value as MsgLikeKind.Poll;
        if (castedValue != null) {
          stream.WriteInt(3);
          FfiConverterString.INSTANCE.Write(castedValue.Question, stream);
          FfiConverterTypePollKind.INSTANCE.Write(castedValue.Kind, stream);
          FfiConverterUInt64.INSTANCE.Write(castedValue.MaxSelections, stream);
          FfiConverterSequenceTypePollAnswer.INSTANCE.Write(castedValue.Answers, stream);
          FfiConverterDictionaryStringSequenceString.INSTANCE.Write(castedValue.Votes, stream);
          FfiConverterOptionalTypeTimestamp.INSTANCE.Write(castedValue.EndTime, stream);
          FfiConverterBoolean.INSTANCE.Write(castedValue.HasBeenEdited, stream);
          return;
        }
      }
      {
        // Redacted writes only its tag, matching the 4 bytes AllocationSize reports for it.
        var castedValue = value as MsgLikeKind.Redacted;
        if (castedValue != null) {
          stream.WriteInt(4);
          return;
        }
      }
      {
        var castedValue = value as MsgLikeKind.UnableToDecrypt;
        if (castedValue != null) {
          stream.WriteInt(5);
          FfiConverterTypeEncryptedMessage.INSTANCE.Write(castedValue.Msg, stream);
          return;
        }
      }
      {
        var castedValue = value as MsgLikeKind.Other;
        if (castedValue != null) {
          stream.WriteInt(6);
          FfiConverterTypeMessageLikeEventType.INSTANCE.Write(castedValue.EventType, stream);
          return;
        }
      }
      {
        var castedValue = value as MsgLikeKind.LiveLocation;
        if (castedValue != null) {
          stream.WriteInt(7);
          FfiConverterTypeLiveLocationContent.INSTANCE.Write(castedValue.Content, stream);
          return;
        }
      }
      // A null value or a subtype none of the branches match ends here, so nothing further is
      // written to the stream.
      throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeMsgLikeKind.Write()", value));
    }

    /// <summary>
    /// Shared instance through which other converters and callers reach this converter.
    /// </summary>
    public static FfiConverterRustBuffer<MsgLikeKind> INSTANCE = new FfiConverterTypeMsgLikeKind();
  }

  
  /// <summary>
  /// Sum type whose Dispose picks the runtime variant and hands that variant's field to
  /// FFIObjectUtil.DisposeAll.
  /// </summary>
  internal record NotificationEvent : IDisposable {
    public record Timeline(
      TimelineEvent @Event
       ): NotificationEvent {
        }
    public record Invite(
      String @Sender
       ): NotificationEvent {
        } public void Dispose()
      {
        // An instance that is neither Timeline nor Invite, such as the base record itself, reaches
        // the default branch and throws.
        switch (this) {
          case Timeline _Timeline:
              FFIObjectUtil.DisposeAll(_Timeline.Event);
              return;
          case Invite _Invite:
              FFIObjectUtil.DisposeAll(_Invite.Sender);
              return;
        default: throw new InternalException(string.Format("invalid enum value '{0}' in NotificationEvent.Dispose()", this));
        }
      }
  }

  /// <summary>
  /// Encodes NotificationEvent as tag 1 followed by a timeline event, or tag 2 followed by the
  /// sender string.
  /// </summary>
  internal class FfiConverterTypeNotificationEvent: FfiConverterRustBuffer<NotificationEvent>
  {
    /// <summary>
    /// The tag chooses which field converter reads the single payload that follows it.
    /// </summary>
    public override NotificationEvent Read(BigEndianStream stream)
    {
      var value = stream.ReadInt();
      switch (value) {
        case 1: return new NotificationEvent.Timeline(
  FfiConverterTypeTimelineEvent.INSTANCE.Read(stream)
  );
        case 2: return new NotificationEvent.Invite(
  FfiConverterString.INSTANCE.Read(stream)
  );
        default:
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeNotificationEvent.Read()", value));
      }
    }
    /// <summary>
    /// Returns 4 bytes for the tag plus the payload size; for an Invite this is 4 plus what the
    /// string converter reports for Sender.
    /// </summary>
    public override int AllocationSize(NotificationEvent value)
    {
      {
        var castedValue = value as NotificationEvent.Timeline;
        if (castedValue != null) {
          return 4 +
          FfiConverterTypeTimelineEvent.INSTANCE.AllocationSize(castedValue.Event);
        }
      }
      {
        var castedValue = value as NotificationEvent.Invite;
        if (castedValue != null) {
          return 4 +
          FfiConverterString.INSTANCE.AllocationSize(castedValue.Sender);
        }
      }
      throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeNotificationEvent.AllocationSize()", value));
    }
    /// <summary>
    /// Writes the tag, then the variant's one field, using the same converters as Read so that the
    /// round trip is symmetric.
    /// </summary>
    public override void Write(NotificationEvent value, BigEndianStream stream)
    {
      {
        var castedValue = value as NotificationEvent.Timeline;
        if (castedValue != null) {
          stream.WriteInt(1);
          FfiConverterTypeTimelineEvent.INSTANCE.Write(castedValue.Event, stream);
          return;
        }
      }
      {
        var castedValue = value as NotificationEvent.Invite;
        if (castedValue != null) {
          stream.WriteInt(2);
          FfiConverterString.INSTANCE.Write(castedValue.Sender, stream);
          return;
        }
      }
      // A null value or an unknown variant throws here.
      throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeNotificationEvent.Write()", value));
    }

    /// <summary>
    /// Shared converter instance.
    /// </summary>
    public static FfiConverterRustBuffer<NotificationEvent> INSTANCE = new FfiConverterTypeNotificationEvent();
  }

  
  /// <summary>
  /// Sum type with two variants: MultipleProcesses, which holds no data, and SingleProcess, which
  /// holds a SyncService that Dispose passes on to FFIObjectUtil.DisposeAll.
  /// </summary>
  internal record NotificationProcessSetup : IDisposable {
    public record MultipleProcesses(
       ): NotificationProcessSetup {
        }
    public record SingleProcess(
      SyncService @SyncService
       ): NotificationProcessSetup {
        } public void Dispose()
      {
        switch (this) {
          case MultipleProcesses _MultipleProcesses:
              // MultipleProcesses carries no fields, so there is nothing to release.
              return;
          case SingleProcess _SingleProcess:
              FFIObjectUtil.DisposeAll(_SingleProcess.SyncService);
              return;
        default: throw new InternalException(string.Format("invalid enum value '{0}' in NotificationProcessSetup.Dispose()", this));
        }
      }
  }

  /// <summary>
  /// Encodes the process setup as tag 1 with no payload, or tag 2 followed by the SyncService.
  /// </summary>
  internal class FfiConverterTypeNotificationProcessSetup: FfiConverterRustBuffer<NotificationProcessSetup>
  {
    public override NotificationProcessSetup Read(BigEndianStream stream)
    {
      var value = stream.ReadInt();
      switch (value) {
        // Only the tag is consumed for MultipleProcesses; the next bytes in the stream belong to
        // whatever follows.
        case 1: return new NotificationProcessSetup.MultipleProcesses(
  );
        case 2: return new NotificationProcessSetup.SingleProcess(
  FfiConverterTypeSyncService.INSTANCE.Read(stream)
  );
        default:
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeNotificationProcessSetup.Read()", value));
      }
    }
    /// <summary>
    /// MultipleProcesses is always 4 bytes; SingleProcess is 4 plus the size the SyncService
    /// converter reports.
    /// </summary>
    public override int AllocationSize(NotificationProcessSetup value)
    {
      {
        var castedValue = value as NotificationProcessSetup.MultipleProcesses;
        if (castedValue != null) {
          return 4;
        }
      }
      {
        var castedValue = value as NotificationProcessSetup.SingleProcess;
        if (castedValue != null) {
          return 4 +
          FfiConverterTypeSyncService.INSTANCE.AllocationSize(castedValue.SyncService);
        }
      }
      throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeNotificationProcessSetup.AllocationSize()", value));
    }
    /// <summary>
    /// Writes the tag and, for SingleProcess only, the service through its own converter.
    /// </summary>
    public override void Write(NotificationProcessSetup value, BigEndianStream stream)
    {
      {
        var castedValue = value as NotificationProcessSetup.MultipleProcesses;
        if (castedValue != null) {
          stream.WriteInt(1);
          return;
        }
      }
      {
        var castedValue = value as NotificationProcessSetup.SingleProcess;
        if (castedValue != null) {
          stream.WriteInt(2);
          FfiConverterTypeSyncService.INSTANCE.Write(castedValue.SyncService, stream);
          return;
        }
      }
      // A null value or an unknown variant throws here.
      throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeNotificationProcessSetup.Write()", value));
    }

    /// <summary>
    /// Shared converter instance.
    /// </summary>
    public static FfiConverterRustBuffer<NotificationProcessSetup> INSTANCE = new FfiConverterTypeNotificationProcessSetup();
  }

  
  /// <summary>
  /// Exception type for NotificationSettingsError.
  /// </summary>
  internal class NotificationSettingsException: UniffiException {
    /// <summary>
    /// These constructors default to private, so only the nested variant classes below can derive
    /// from this exception.
    /// </summary>
    NotificationSettingsException() : base() {}
    NotificationSettingsException(string message) : base(message) {}
    public class Generic : NotificationSettingsException {public string msg; public Generic(string msg) :base("@" + nameof(msg) + "=" + msg) {
        this.msg = msg;}}
    public class InvalidParameter : NotificationSettingsException {public string msg; public InvalidParameter(string msg) :base("@" + nameof(msg) + "=" + msg) {
        this.msg = msg;}}
    public class InvalidRoomId : NotificationSettingsException {public string roomId; public InvalidRoomId(string roomId) :base("@" + nameof(roomId) + "=" + roomId) {
        this.roomId = roomId;}}
    public class RuleNotFound : NotificationSettingsException {public string ruleId; public RuleNotFound(string ruleId) :base("@" + nameof(ruleId) + "=" + ruleId) {
        this.ruleId = ruleId;}}
    /// <summary>
    /// The four variants from here on have no payload and use the parameterless base constructor.
    /// </summary>
    public class UnableToAddPushRule : NotificationSettingsException {}
    public class UnableToRemovePushRule : NotificationSettingsException {}
    public class UnableToSavePushRules : NotificationSettingsException {}
    public class UnableToUpdatePushRule : NotificationSettingsException {}
  }

  /// <summary>
  /// Besides being a converter, this class implements CallStatusErrorHandler for this exception
  /// type, so the one INSTANCE declared on this line can be passed where such a handler is
  /// expected.
  /// </summary>
  internal class FfiConverterTypeNotificationSettingsError : FfiConverterRustBuffer<NotificationSettingsException>, CallStatusErrorHandler<NotificationSettingsException> {public static FfiConverterTypeNotificationSettingsError INSTANCE = new FfiConverterTypeNotificationSettingsError();

    /// <summary>
    /// Tags 1 to 4 are followed by a single string, which becomes the variant's field; tags 5 to 8
    /// have nothing after the tag.
    /// </summary>
    public override NotificationSettingsException Read(BigEndianStream stream) {
      var value = stream.ReadInt();
      switch (value) {
        case 1: return new NotificationSettingsException.Generic(
    FfiConverterString.INSTANCE.Read(stream));
        case 2: return new NotificationSettingsException.InvalidParameter(
    FfiConverterString.INSTANCE.Read(stream));
        case 3: return new NotificationSettingsException.InvalidRoomId(
    FfiConverterString.INSTANCE.Read(stream));
        case 4: return new NotificationSettingsException.RuleNotFound(
    FfiConverterString.INSTANCE.Read(stream));
        case 5: return new NotificationSettingsException.UnableToAddPushRule();
        case 6: return new NotificationSettingsException.UnableToRemovePushRule();
        case 7: return new NotificationSettingsException.UnableToSavePushRules();
        case 8: return new NotificationSettingsException.UnableToUpdatePushRule();
      // An unrecognised tag throws InternalException rather than returning a
      // NotificationSettingsException.
      default: throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeNotificationSettingsError.Read()", value));
      }
    }

    /// <summary>
    /// A type switch that returns 4 plus the string size for the four variants that carry a string,
    /// and 4 for the rest; a null value matches no type pattern and throws.
    /// </summary>
    public override int AllocationSize(NotificationSettingsException value) {
      switch (value) {
          case NotificationSettingsException.Generic _Generic:
              return 4
                + FfiConverterString.INSTANCE.AllocationSize(_Generic.msg)
          ;
          case NotificationSettingsException.InvalidParameter _InvalidParameter:
              return 4
                + FfiConverterString.INSTANCE.AllocationSize(_InvalidParameter.msg)
          ;
          case NotificationSettingsException.InvalidRoomId _InvalidRoomId:
              return 4
                + FfiConverterString.INSTANCE.AllocationSize(_InvalidRoomId.roomId)
          ;
          case NotificationSettingsException.RuleNotFound _RuleNotFound:
              return 4
                + FfiConverterString.INSTANCE.AllocationSize(_RuleNotFound.ruleId)
          ;
          case NotificationSettingsException.UnableToAddPushRule _UnableToAddPushRule:
              return 4;
          case NotificationSettingsException.UnableToRemovePushRule _UnableToRemovePushRule:
              return 4;
          case NotificationSettingsException.UnableToSavePushRules _UnableToSavePushRules:
              return 4;
          case NotificationSettingsException.UnableToUpdatePushRule _UnableToUpdatePushRule:
              return 4;
        default: throw new InternalException(string.Format("invalid error value '{0}' in FfiConverterTypeNotificationSettingsError.AllocationSize()", value));
      }
    }

    /// <summary>
    /// Writes the same tag numbers Read expects, followed by the single string field where a
    /// variant has one.
    /// </summary>
    public override void Write(NotificationSettingsException value, BigEndianStream stream) {
      switch (value) {
          case NotificationSettingsException.Generic _Generic:
            stream.WriteInt(1);
            FfiConverterString.INSTANCE.Write(_Generic.msg, stream);
            break;
          case NotificationSettingsException.InvalidParameter _InvalidParameter:
            stream.WriteInt(2);
            FfiConverterString.INSTANCE.Write(_InvalidParameter.msg, stream);
            break;
          case NotificationSettingsException.InvalidRoomId _InvalidRoomId:
            stream.WriteInt(3);
            FfiConverterString.INSTANCE.Write(_InvalidRoomId.roomId, stream);
            break;
          case NotificationSettingsException.RuleNotFound _RuleNotFound:
            stream.WriteInt(4);
            FfiConverterString.INSTANCE.Write(_RuleNotFound.ruleId, stream);
            break;
          case NotificationSettingsException.UnableToAddPushRule _UnableToAddPushRule:
            stream.WriteInt(5);
            break;
          case NotificationSettingsException.UnableToRemovePushRule _UnableToRemovePushRule:
            stream.WriteInt(6);
            break;
          case NotificationSettingsException.UnableToSavePushRules _UnableToSavePushRules:
            stream.WriteInt(7);
            break;
          case NotificationSettingsException.UnableToUpdatePushRule _UnableToUpdatePushRule:
            stream.WriteInt(8);
            break;
      // Reached for null or for any subclass not listed above, so nothing is written for such
      // values.
      default: throw new InternalException(string.Format("invalid error value '{0}' in FfiConverterTypeNotificationSettingsError.Write()", value));
      }
    }
  }
}
