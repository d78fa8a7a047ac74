/*
 * Converts optional values, arrays and maps to and from the big-endian byte stream used at the
 * Rust boundary, with one converter class for each shape of data. Each optional converter wraps an
 * inner converter. It writes a one-byte presence tag and, only when a value exists, writes the
 * inner encoding straight after it; Read consumes the same bytes in the same order. Each sequence
 * converter writes a length prefix and then every element through an element converter. In every
 * class, AllocationSize counts the bytes Write emits, so the two must change together, and each
 * class exposes a shared static INSTANCE that other converters call.
 */
namespace uniffi.matrix_sdk_ffi;

using System;
using System.Collections.Generic;
using System.Linq;

#pragma warning disable 8625

/// <summary>
/// Encodes a nullable ProfileDetails as a tag byte followed by the ProfileDetails encoding when a
/// value is present. Null encodes as the single byte 0, and a value encodes as 1 followed by the
/// inner bytes.
/// </summary>
internal class FfiConverterOptionalTypeProfileDetails : FfiConverterRustBuffer<ProfileDetails?> {
    /// <summary>
    /// The tag is read first, and the inner converter is consulted only when the tag is nonzero.
    /// After a null, the stream is left just past that one byte, ready for whatever field follows.
    /// </summary>
    public override ProfileDetails? Read(BigEndianStream stream) {
        // Any nonzero tag counts as present, not only the 1 that Write emits.
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeProfileDetails.INSTANCE.Read(stream);
    }

    /// <summary>
    /// Mirrors Write byte for byte. A null is 1 byte, for the tag alone. A value is 1 plus whatever
    /// the inner converter reports; for example, an inner size of 20 gives 21.
    /// </summary>
    public override int AllocationSize(ProfileDetails? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeProfileDetails.INSTANCE.AllocationSize(value);
        }
    }

    /// <summary>
    /// The tag has to go out before the payload, because Read uses that byte to decide whether a
    /// payload follows at all.
    /// </summary>
    public override void Write(ProfileDetails? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeProfileDetails.INSTANCE.Write(value, stream);
        }
    }

    /// <summary>
    /// This class declares no instance fields, so one shared object serves every call.
    /// </summary>
    public static FfiConverterOptionalTypeProfileDetails INSTANCE = new FfiConverterOptionalTypeProfileDetails();
    }

/// <summary>
/// Uses the same tag-and-payload layout as the ProfileDetails converter. Here, AllocationSize and
/// Write unwrap the nullable with value.Value before calling the inner converter, which takes the
/// non-nullable type.
/// </summary>
internal class FfiConverterOptionalTypePublicRoomJoinRule : FfiConverterRustBuffer<PublicRoomJoinRule?> {
    public override PublicRoomJoinRule? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypePublicRoomJoinRule.INSTANCE.Read(stream);
    }

    public override int AllocationSize(PublicRoomJoinRule? value) {
        if (value == null) {
            return 1;
        } else {
            // value.Value is reached only after the null check, so the unwrap cannot meet a
            // missing value.
            return 1 + FfiConverterTypePublicRoomJoinRule.INSTANCE.AllocationSize(value.Value);
        }
    }

    public override void Write(PublicRoomJoinRule? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            // The tag 1 is already written at this point, so the join-rule bytes follow it
            // directly.
            FfiConverterTypePublicRoomJoinRule.INSTANCE.Write(value.Value, stream);
        }
    }

    public static FfiConverterOptionalTypePublicRoomJoinRule INSTANCE = new FfiConverterOptionalTypePublicRoomJoinRule();
    }

/// <summary>
/// PushFormat? is handled the same way: the tag is written first, then the value is unwrapped with
/// .Value and encoded by FfiConverterTypePushFormat.
/// </summary>
internal class FfiConverterOptionalTypePushFormat : FfiConverterRustBuffer<PushFormat?> {
    public override PushFormat? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypePushFormat.INSTANCE.Read(stream);
    }

    /// <summary>
    /// Returns 1 for null, or 1 plus the inner size of the unwrapped value.
    /// </summary>
    public override int AllocationSize(PushFormat? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypePushFormat.INSTANCE.AllocationSize(value.Value);
        }
    }

    public override void Write(PushFormat? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypePushFormat.INSTANCE.Write(value.Value, stream);
        }
    }

    public static FfiConverterOptionalTypePushFormat INSTANCE = new FfiConverterOptionalTypePushFormat();
    }

/// <summary>
/// Here the value is passed to the inner converter as it is, without .Value, in the same way as the
/// ProfileDetails converter.
/// </summary>
internal class FfiConverterOptionalTypeRoomHistoryVisibility : FfiConverterRustBuffer<RoomHistoryVisibility?> {
    public override RoomHistoryVisibility? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeRoomHistoryVisibility.INSTANCE.Read(stream);
    }

    public override int AllocationSize(RoomHistoryVisibility? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeRoomHistoryVisibility.INSTANCE.AllocationSize(value);
        }
    }

    /// <summary>
    /// Null writes only the 0 tag, so the inner converter is never called with null.
    /// </summary>
    public override void Write(RoomHistoryVisibility? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeRoomHistoryVisibility.INSTANCE.Write(value, stream);
        }
    }

    public static FfiConverterOptionalTypeRoomHistoryVisibility INSTANCE = new FfiConverterOptionalTypeRoomHistoryVisibility();
    }

/// <summary>
/// RoomNotificationMode? also unwraps with .Value. A null encodes as the single byte 0, and a value
/// encodes as 1 followed by the inner converter's bytes.
/// </summary>
internal class FfiConverterOptionalTypeRoomNotificationMode : FfiConverterRustBuffer<RoomNotificationMode?> {
    public override RoomNotificationMode? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeRoomNotificationMode.INSTANCE.Read(stream);
    }

    public override int AllocationSize(RoomNotificationMode? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeRoomNotificationMode.INSTANCE.AllocationSize(value.Value);
        }
    }

    /// <summary>
    /// The order of steps is tag, then payload; swapping them would make Read treat the first
    /// payload byte as the tag.
    /// </summary>
    public override void Write(RoomNotificationMode? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeRoomNotificationMode.INSTANCE.Write(value.Value, stream);
        }
    }

    public static FfiConverterOptionalTypeRoomNotificationMode INSTANCE = new FfiConverterOptionalTypeRoomNotificationMode();
    }

/// <summary>
/// RtcCallIntent? follows the unwrapping pattern: after the null check, .Value is used for both
/// sizing and writing.
/// </summary>
internal class FfiConverterOptionalTypeRtcCallIntent : FfiConverterRustBuffer<RtcCallIntent?> {
    public override RtcCallIntent? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeRtcCallIntent.INSTANCE.Read(stream);
    }

    public override int AllocationSize(RtcCallIntent? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeRtcCallIntent.INSTANCE.AllocationSize(value.Value);
        }
    }

    public override void Write(RtcCallIntent? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeRtcCallIntent.INSTANCE.Write(value.Value, stream);
        }
    }

    public static FfiConverterOptionalTypeRtcCallIntent INSTANCE = new FfiConverterOptionalTypeRtcCallIntent();
    }

/// <summary>
/// TimelineItemContent? is passed through without unwrapping. Its payload size is whatever
/// FfiConverterTypeTimelineItemContent reports, plus the tag byte.
/// </summary>
internal class FfiConverterOptionalTypeTimelineItemContent : FfiConverterRustBuffer<TimelineItemContent?> {
    public override TimelineItemContent? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeTimelineItemContent.INSTANCE.Read(stream);
    }

    public override int AllocationSize(TimelineItemContent? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeTimelineItemContent.INSTANCE.AllocationSize(value);
        }
    }

    /// <summary>
    /// Write and AllocationSize take the same branch for the same value, which keeps the reported
    /// size equal to the bytes written.
    /// </summary>
    public override void Write(TimelineItemContent? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeTimelineItemContent.INSTANCE.Write(value, stream);
        }
    }

    public static FfiConverterOptionalTypeTimelineItemContent INSTANCE = new FfiConverterOptionalTypeTimelineItemContent();
    }

/// <summary>
/// UploadSource? passes the value through directly. Only the presence tag is added by this class.
/// </summary>
internal class FfiConverterOptionalTypeUploadSource : FfiConverterRustBuffer<UploadSource?> {
    public override UploadSource? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeUploadSource.INSTANCE.Read(stream);
    }

    public override int AllocationSize(UploadSource? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeUploadSource.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(UploadSource? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeUploadSource.INSTANCE.Write(value, stream);
        }
    }

    public static FfiConverterOptionalTypeUploadSource INSTANCE = new FfiConverterOptionalTypeUploadSource();
    }

/// <summary>
/// VirtualTimelineItem? is handled the same way: one tag byte, then the inner encoding only when
/// the value is non-null.
/// </summary>
internal class FfiConverterOptionalTypeVirtualTimelineItem : FfiConverterRustBuffer<VirtualTimelineItem?> {
    public override VirtualTimelineItem? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeVirtualTimelineItem.INSTANCE.Read(stream);
    }

    public override int AllocationSize(VirtualTimelineItem? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeVirtualTimelineItem.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(VirtualTimelineItem? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeVirtualTimelineItem.INSTANCE.Write(value, stream);
        }
    }

    public static FfiConverterOptionalTypeVirtualTimelineItem INSTANCE = new FfiConverterOptionalTypeVirtualTimelineItem();
    }

/// <summary>
/// The element type lives in the uniffi.matrix_sdk_ui namespace, so it is fully qualified here,
/// while its inner converter FfiConverterTypeEventItemOrigin is referenced from this namespace. The
/// value is unwrapped with .Value after the null check.
/// </summary>
internal class FfiConverterOptionalTypeEventItemOrigin : FfiConverterRustBuffer<uniffi.matrix_sdk_ui.EventItemOrigin?> {
    public override uniffi.matrix_sdk_ui.EventItemOrigin? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeEventItemOrigin.INSTANCE.Read(stream);
    }

    public override int AllocationSize(uniffi.matrix_sdk_ui.EventItemOrigin? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeEventItemOrigin.INSTANCE.AllocationSize(value.Value);
        }
    }

    public override void Write(uniffi.matrix_sdk_ui.EventItemOrigin? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeEventItemOrigin.INSTANCE.Write(value.Value, stream);
        }
    }

    public static FfiConverterOptionalTypeEventItemOrigin INSTANCE = new FfiConverterOptionalTypeEventItemOrigin();
    }

/// <summary>
/// The tag-then-payload layout is the same for this listener type. Whatever bytes represent the
/// listener object itself are produced and consumed entirely by
/// FfiConverterTypeBackupSteadyStateListener.
/// </summary>
internal class FfiConverterOptionalTypeBackupSteadyStateListener : FfiConverterRustBuffer<BackupSteadyStateListener?> {
    /// <summary>
    /// Returns null without touching the inner converter when the tag is 0. Otherwise, the inner
    /// converter builds the listener from the following bytes.
    /// </summary>
    public override BackupSteadyStateListener? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeBackupSteadyStateListener.INSTANCE.Read(stream);
    }

    public override int AllocationSize(BackupSteadyStateListener? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeBackupSteadyStateListener.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(BackupSteadyStateListener? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeBackupSteadyStateListener.INSTANCE.Write(value, stream);
        }
    }

    public static FfiConverterOptionalTypeBackupSteadyStateListener INSTANCE = new FfiConverterOptionalTypeBackupSteadyStateListener();
    }

/// <summary>
/// ClientDelegate? is wrapped in the same way. This layer adds one byte and leaves the delegate's
/// own encoding to FfiConverterTypeClientDelegate.
/// </summary>
internal class FfiConverterOptionalTypeClientDelegate : FfiConverterRustBuffer<ClientDelegate?> {
    public override ClientDelegate? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeClientDelegate.INSTANCE.Read(stream);
    }

    public override int AllocationSize(ClientDelegate? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeClientDelegate.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(ClientDelegate? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeClientDelegate.INSTANCE.Write(value, stream);
        }
    }

    public static FfiConverterOptionalTypeClientDelegate INSTANCE = new FfiConverterOptionalTypeClientDelegate();
    }

/// <summary>
/// Wraps NotificationSettingsDelegate? with a presence tag. A null delegate crosses the boundary as
/// the single byte 0.
/// </summary>
internal class FfiConverterOptionalTypeNotificationSettingsDelegate : FfiConverterRustBuffer<NotificationSettingsDelegate?> {
    public override NotificationSettingsDelegate? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeNotificationSettingsDelegate.INSTANCE.Read(stream);
    }

    public override int AllocationSize(NotificationSettingsDelegate? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeNotificationSettingsDelegate.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(NotificationSettingsDelegate? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeNotificationSettingsDelegate.INSTANCE.Write(value, stream);
        }
    }

    public static FfiConverterOptionalTypeNotificationSettingsDelegate INSTANCE = new FfiConverterOptionalTypeNotificationSettingsDelegate();
    }

/// <summary>
/// ProgressWatcher? follows the same pattern, with the presence tag first and the inner converter's
/// encoding only when a watcher is given.
/// </summary>
internal class FfiConverterOptionalTypeProgressWatcher : FfiConverterRustBuffer<ProgressWatcher?> {
    public override ProgressWatcher? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeProgressWatcher.INSTANCE.Read(stream);
    }

    public override int AllocationSize(ProgressWatcher? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeProgressWatcher.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(ProgressWatcher? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeProgressWatcher.INSTANCE.Write(value, stream);
        }
    }

    public static FfiConverterOptionalTypeProgressWatcher INSTANCE = new FfiConverterOptionalTypeProgressWatcher();
    }

/// <summary>
/// SessionVerificationControllerDelegate? is wrapped the same way, and AllocationSize adds one byte
/// to the inner size.
/// </summary>
internal class FfiConverterOptionalTypeSessionVerificationControllerDelegate : FfiConverterRustBuffer<SessionVerificationControllerDelegate?> {
    public override SessionVerificationControllerDelegate? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeSessionVerificationControllerDelegate.INSTANCE.Read(stream);
    }

    public override int AllocationSize(SessionVerificationControllerDelegate? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeSessionVerificationControllerDelegate.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(SessionVerificationControllerDelegate? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeSessionVerificationControllerDelegate.INSTANCE.Write(value, stream);
        }
    }

    public static FfiConverterOptionalTypeSessionVerificationControllerDelegate INSTANCE = new FfiConverterOptionalTypeSessionVerificationControllerDelegate();
    }

/// <summary>
/// This wrapper is what lets null and empty string arrays stay distinct. Null encodes as the single
/// byte 0. An empty array encodes as 1 followed by a zero length prefix, which AllocationSize
/// counts as 1 + 4 = 5 bytes.
/// </summary>
internal class FfiConverterOptionalSequenceString : FfiConverterRustBuffer<string[]?> {
    public override string[]? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        // The inner FfiConverterSequenceString reads its own length prefix from here on.
        return FfiConverterSequenceString.INSTANCE.Read(stream);
    }

    public override int AllocationSize(string[]? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterSequenceString.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(string[]? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterSequenceString.INSTANCE.Write(value, stream);
        }
    }

    public static FfiConverterOptionalSequenceString INSTANCE = new FfiConverterOptionalSequenceString();
    }

/// <summary>
/// Wraps a RoomHero array. The inner sequence converter carries its own length prefix after the
/// tag, so the layout is tag, length, then elements.
/// </summary>
internal class FfiConverterOptionalSequenceTypeRoomHero : FfiConverterRustBuffer<RoomHero[]?> {
    public override RoomHero[]? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterSequenceTypeRoomHero.INSTANCE.Read(stream);
    }

    /// <summary>
    /// Returns 1 for null, otherwise 1 plus the sequence size, which already includes that
    /// sequence's 4-byte length prefix.
    /// </summary>
    public override int AllocationSize(RoomHero[]? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterSequenceTypeRoomHero.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(RoomHero[]? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterSequenceTypeRoomHero.INSTANCE.Write(value, stream);
        }
    }

    public static FfiConverterOptionalSequenceTypeRoomHero INSTANCE = new FfiConverterOptionalSequenceTypeRoomHero();
    }

/// <summary>
/// RoomMember[]? uses the same optional-sequence layout: the tag, then the length-prefixed elements
/// written by FfiConverterSequenceTypeRoomMember.
/// </summary>
internal class FfiConverterOptionalSequenceTypeRoomMember : FfiConverterRustBuffer<RoomMember[]?> {
    public override RoomMember[]? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterSequenceTypeRoomMember.INSTANCE.Read(stream);
    }

    public override int AllocationSize(RoomMember[]? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterSequenceTypeRoomMember.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(RoomMember[]? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterSequenceTypeRoomMember.INSTANCE.Write(value, stream);
        }
    }

    public static FfiConverterOptionalSequenceTypeRoomMember INSTANCE = new FfiConverterOptionalSequenceTypeRoomMember();
    }

/// <summary>
/// Wraps an Action array with a presence tag, and the element encoding is left to
/// FfiConverterSequenceTypeAction.
/// </summary>
internal class FfiConverterOptionalSequenceTypeAction : FfiConverterRustBuffer<Action[]?> {
    public override Action[]? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterSequenceTypeAction.INSTANCE.Read(stream);
    }

    public override int AllocationSize(Action[]? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterSequenceTypeAction.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(Action[]? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterSequenceTypeAction.INSTANCE.Write(value, stream);
        }
    }

    public static FfiConverterOptionalSequenceTypeAction INSTANCE = new FfiConverterOptionalSequenceTypeAction();
    }

/// <summary>
/// RelationType[]? is handled the same way: a null array is one byte, and a present one is 1 plus
/// the sequence size.
/// </summary>
internal class FfiConverterOptionalSequenceTypeRelationType : FfiConverterRustBuffer<RelationType[]?> {
    public override RelationType[]? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterSequenceTypeRelationType.INSTANCE.Read(stream);
    }

    public override int AllocationSize(RelationType[]? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterSequenceTypeRelationType.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(RelationType[]? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterSequenceTypeRelationType.INSTANCE.Write(value, stream);
        }
    }

    public static FfiConverterOptionalSequenceTypeRelationType INSTANCE = new FfiConverterOptionalSequenceTypeRelationType();
    }

/// <summary>
/// The layout of the map itself is entirely FfiConverterDictionaryStringInt64's; this layer adds
/// only the leading tag byte.
/// </summary>
internal class FfiConverterOptionalDictionaryStringInt64 : FfiConverterRustBuffer<Dictionary<string, long>?> {
    public override Dictionary<string, long>? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterDictionaryStringInt64.INSTANCE.Read(stream);
    }

    public override int AllocationSize(Dictionary<string, long>? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterDictionaryStringInt64.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(Dictionary<string, long>? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterDictionaryStringInt64.INSTANCE.Write(value, stream);
        }
    }

    public static FfiConverterOptionalDictionaryStringInt64 INSTANCE = new FfiConverterOptionalDictionaryStringInt64();
    }

/// <summary>
/// This is the same wrapper for a map keyed by FfiTimelineEventType. Null and an empty map stay
/// distinct because only a present map writes the tag 1.
/// </summary>
internal class FfiConverterOptionalDictionaryTypeFfiTimelineEventTypeInt64 : FfiConverterRustBuffer<Dictionary<FfiTimelineEventType, long>?> {
    public override Dictionary<FfiTimelineEventType, long>? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterDictionaryTypeFfiTimelineEventTypeInt64.INSTANCE.Read(stream);
    }

    public override int AllocationSize(Dictionary<FfiTimelineEventType, long>? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterDictionaryTypeFfiTimelineEventTypeInt64.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(Dictionary<FfiTimelineEventType, long>? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterDictionaryTypeFfiTimelineEventTypeInt64.INSTANCE.Write(value, stream);
        }
    }

    public static FfiConverterOptionalDictionaryTypeFfiTimelineEventTypeInt64 INSTANCE = new FfiConverterOptionalDictionaryTypeFfiTimelineEventTypeInt64();
    }

/// <summary>
/// The nullable ulong is encoded through FfiConverterUInt64 as a plain unsigned 64-bit integer; no
/// conversion to a date or time type happens here.
/// </summary>
internal class FfiConverterOptionalTypeTimestamp : FfiConverterRustBuffer<ulong?> {
    public override ulong? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterUInt64.INSTANCE.Read(stream);
    }

    public override int AllocationSize(ulong? value) {
        if (value == null) {
            return 1;
        } else {
            // .Value unwraps the ulong after the null check, so the size is 1 plus the integer's
            // size.
            return 1 + FfiConverterUInt64.INSTANCE.AllocationSize(value.Value);
        }
    }

    public override void Write(ulong? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterUInt64.INSTANCE.Write(value.Value, stream);
        }
    }

    public static FfiConverterOptionalTypeTimestamp INSTANCE = new FfiConverterOptionalTypeTimestamp();
    }

/// <summary>
/// Encodes a ushort array as a length prefix followed by each element in order. There is no null
/// tag, so this layer cannot tell null from empty.
/// </summary>
internal class FfiConverterSequenceUInt16: FfiConverterRustBuffer<ushort[]> {
    public override ushort[] Read(BigEndianStream stream) {
        // The prefix is read as an int, and the loop below reads exactly that many elements, so
        // the count must match what the writer put in the stream.
        var length = stream.ReadInt();
        // An empty sequence decodes to an empty array, never to null.
        if (length == 0) {
            return [];
        }

        var array = new ushort[length];
        // Elements are read in stream order, and each one consumes whatever bytes
        // FfiConverterUInt16 reads for it.
        for (int i = 0; i < length; i++) {
            array[i] = FfiConverterUInt16.INSTANCE.Read(stream);
        }

        return array;
    }

    public override int AllocationSize(ushort[] value) {
        // The length prefix is counted as 4 bytes, matching the int that Write emits through
        // WriteInt.
        const int sizeForLength = 4;
        // A null array is sized as the prefix alone, which matches Write emitting a zero length
        // for null.
        if (value == null) { return sizeForLength; }

        // The size is worked out per item, so elements of varying size are summed correctly. For
        // example, three elements of sizes a, b and c give 4 + a + b + c.
        return sizeForLength + value.Sum(item => FfiConverterUInt16.INSTANCE.AllocationSize(item));
    }

    public override void Write(ushort[] value, BigEndianStream stream) {
        // A null array is written as length 0, so it reads back as an empty array. Only an
        // optional wrapper around this converter keeps null distinct.
        if (value == null) {
            stream.WriteInt(0);
        } else {
            stream.WriteInt(value.Length);
            // Elements go out in array order, which is the same order Read fills them in.
            value.ForEach(item => FfiConverterUInt16.INSTANCE.Write(item, stream));
        }
    }

    public static FfiConverterSequenceUInt16 INSTANCE = new FfiConverterSequenceUInt16();
}

/// <summary>
/// Uses the same length-prefixed layout as the ushort sequence, with each element encoded by
/// FfiConverterFloat.
/// </summary>
internal class FfiConverterSequenceFloat: FfiConverterRustBuffer<float[]> {
    public override float[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            // A zero count returns an empty array, so no element reads happen.
            return [];
        }

        var array = new float[length];
        for (int i = 0; i < length; i++) {
            array[i] = FfiConverterFloat.INSTANCE.Read(stream);
        }

        return array;
    }

    public override int AllocationSize(float[] value) {
        const int sizeForLength = 4;
        if (value == null) { return sizeForLength; }

        // The total is the 4-byte prefix plus the size FfiConverterFloat reports for each element.
        return sizeForLength + value.Sum(item => FfiConverterFloat.INSTANCE.AllocationSize(item));
    }

    public override void Write(float[] value, BigEndianStream stream) {
        // A null float array is written as a zero count and therefore reads back as empty.
        if (value == null) {
            stream.WriteInt(0);
        } else {
            stream.WriteInt(value.Length);
            value.ForEach(item => FfiConverterFloat.INSTANCE.Write(item, stream));
        }
    }

    public static FfiConverterSequenceFloat INSTANCE = new FfiConverterSequenceFloat();
}

/// <summary>
/// Encodes a string array as a count followed by each string through FfiConverterString.
/// FfiConverterOptionalSequenceString delegates to this class after its own tag byte.
/// </summary>
internal class FfiConverterSequenceString: FfiConverterRustBuffer<string[]> {
    public override string[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return [];
        }

        var array = new string[length];
        for (int i = 0; i < length; i++) {
            // Each string is read to its end before the next begins, so the strings must come in
            // exactly the order Write produced them.
            array[i] = FfiConverterString.INSTANCE.Read(stream);
        }

        return array;
    }

    public override int AllocationSize(string[] value) {
        const int sizeForLength = 4;
        if (value == null) { return sizeForLength; }

        // Strings vary in encoded length, so each item's size is asked for separately and the
        // sizes are summed after the 4-byte prefix.
        return sizeForLength + value.Sum(item => FfiConverterString.INSTANCE.AllocationSize(item));
    }

    public override void Write(string[] value, BigEndianStream stream) {
        // A null array writes only a zero count, the same bytes as an empty array.
        if (value == null) {
            stream.WriteInt(0);
        } else {
            stream.WriteInt(value.Length);
            // Strings are written in index order after the count, matching the loop in Read.
            value.ForEach(item => FfiConverterString.INSTANCE.Write(item, stream));
        }
    }

    public static FfiConverterSequenceString INSTANCE = new FfiConverterSequenceString();
}

#pragma warning restore 8625
