/*
 * Encodes and decodes optional values for the matrix_sdk_ffi bindings, with one converter class
 * per wrapped type. Every class uses the same one-byte presence flag. Write emits 0 for null, or 1
 * followed by whatever the wrapped type's own converter writes. Read consumes the flag and, unless
 * it is 0, hands the rest of the stream to that converter's Read. AllocationSize mirrors Write,
 * giving 1 for null and 1 plus the inner size otherwise, so sizing and writing agree byte for
 * byte. No class holds instance state, and each is reached through its static INSTANCE.
 */
namespace uniffi.matrix_sdk_ffi {
    /// <summary>
    /// Wraps FfiConverterTypePowerLevelChanges and adds only the presence flag; the payload layout
    /// is whatever that converter defines, so changing it needs no change here.
    /// </summary>
    internal class FfiConverterOptionalTypePowerLevelChanges : FfiConverterRustBuffer<PowerLevelChanges?> {
        public override PowerLevelChanges? Read(BigEndianStream stream) {
            // Only a flag of exactly 0 means absent; any other byte value, not just 1, is taken as
            // present and the payload is read. The flag is a single byte, so the stream's
            // big-endian order has no effect on it.
            if (stream.ReadByte() == 0) {
                return null;
            }
            // The flag byte has already been consumed, so the inner converter starts exactly at
            // the payload.
            return FfiConverterTypePowerLevelChanges.INSTANCE.Read(stream);
        }

        public override int AllocationSize(PowerLevelChanges? value) {
            if (value == null) {
                return 1;
            }
            // Example: if the inner converter sizes a value at 24 bytes, this returns 25, which
            // matches the flag byte plus payload that Write emits.
            return 1 + FfiConverterTypePowerLevelChanges.INSTANCE.AllocationSize((PowerLevelChanges)value);
        }

        public override void Write(PowerLevelChanges? value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteByte(0);
            } else {
                // The flag must come before the payload, because Read decides from that first byte
                // whether any payload follows.
                stream.WriteByte(1);
                FfiConverterTypePowerLevelChanges.INSTANCE.Write((PowerLevelChanges)value, stream);
            }
        }
        /// <summary>
        /// The class holds no instance state, so this one shared instance serves every caller.
        /// </summary>
        public static FfiConverterOptionalTypePowerLevelChanges INSTANCE = new FfiConverterOptionalTypePowerLevelChanges();
    }




    internal class FfiConverterOptionalTypePowerLevels : FfiConverterRustBuffer<PowerLevels?> {
        public override PowerLevels? Read(BigEndianStream stream) {
            // When this returns null after a 0 flag, no further bytes are consumed, so the next
            // field in the stream is read from the right position.
            if (stream.ReadByte() == 0) {
                return null;
            }
            return FfiConverterTypePowerLevels.INSTANCE.Read(stream);
        }

        public override int AllocationSize(PowerLevels? value) {
            if (value == null) {
                // A null value still costs one byte, the 0 flag, so an absent value is never
                // zero-length.
                return 1;
            }
            // The cast hands the inner converter the non-nullable type it takes; the null check
            // above has already ruled out the null case.
            return 1 + FfiConverterTypePowerLevels.INSTANCE.AllocationSize((PowerLevels)value);
        }

        public override void Write(PowerLevels? value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteByte(0);
            } else {
                stream.WriteByte(1);
                // AllocationSize reports 1 plus the inner size for this branch, so the flag here
                // and the inner Write must stay in step with it if either changes.
                FfiConverterTypePowerLevels.INSTANCE.Write((PowerLevels)value, stream);
            }
        }
        public static FfiConverterOptionalTypePowerLevels INSTANCE = new FfiConverterOptionalTypePowerLevels();
    }




    internal class FfiConverterOptionalTypePredecessorRoom : FfiConverterRustBuffer<PredecessorRoom?> {
        public override PredecessorRoom? Read(BigEndianStream stream) {
            // ReadByte advances the stream by one byte whether the value turns out present or
            // absent.
            if (stream.ReadByte() == 0) {
                return null;
            }
            return FfiConverterTypePredecessorRoom.INSTANCE.Read(stream);
        }

        public override int AllocationSize(PredecessorRoom? value) {
            if (value == null) {
                return 1;
            }
            // The added one accounts for the flag that Write puts before the inner payload.
            return 1 + FfiConverterTypePredecessorRoom.INSTANCE.AllocationSize((PredecessorRoom)value);
        }

        public override void Write(PredecessorRoom? value, BigEndianStream stream) {
            if (value == null) {
                // Writing a 0 and nothing else is what Read expects for an absent value; Read then
                // returns null without reading further.
                stream.WriteByte(0);
            } else {
                stream.WriteByte(1);
                FfiConverterTypePredecessorRoom.INSTANCE.Write((PredecessorRoom)value, stream);
            }
        }
        public static FfiConverterOptionalTypePredecessorRoom INSTANCE = new FfiConverterOptionalTypePredecessorRoom();
    }




    internal class FfiConverterOptionalTypeResolvedRoomAlias : FfiConverterRustBuffer<ResolvedRoomAlias?> {
        public override ResolvedRoomAlias? Read(BigEndianStream stream) {
            // Any exception from ReadByte or from the inner Read is not caught here and passes
            // straight to the caller.
            if (stream.ReadByte() == 0) {
                return null;
            }
            return FfiConverterTypeResolvedRoomAlias.INSTANCE.Read(stream);
        }

        public override int AllocationSize(ResolvedRoomAlias? value) {
            if (value == null) {
                return 1;
            }
            // Example: an inner size of 10 gives 11 here, while a null value gives 1 from the
            // branch above.
            return 1 + FfiConverterTypeResolvedRoomAlias.INSTANCE.AllocationSize((ResolvedRoomAlias)value);
        }

        public override void Write(ResolvedRoomAlias? value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteByte(0);
            } else {
                // Write only ever emits 0 or 1 as the flag, even though Read accepts any nonzero
                // byte as present.
                stream.WriteByte(1);
                FfiConverterTypeResolvedRoomAlias.INSTANCE.Write((ResolvedRoomAlias)value, stream);
            }
        }
        public static FfiConverterOptionalTypeResolvedRoomAlias INSTANCE = new FfiConverterOptionalTypeResolvedRoomAlias();
    }




    internal class FfiConverterOptionalTypeRoomMember : FfiConverterRustBuffer<RoomMember?> {
        public override RoomMember? Read(BigEndianStream stream) {
            // Round trip: a null written by Write comes back as null here, and a present value
            // comes back as whatever FfiConverterTypeRoomMember.Read produces.
            if (stream.ReadByte() == 0) {
                return null;
            }
            return FfiConverterTypeRoomMember.INSTANCE.Read(stream);
        }

        public override int AllocationSize(RoomMember? value) {
            if (value == null) {
                return 1;
            }
            // The size is computed by delegating to the inner converter rather than measured here,
            // so it is only as exact as that converter's own AllocationSize.
            return 1 + FfiConverterTypeRoomMember.INSTANCE.AllocationSize((RoomMember)value);
        }

        public override void Write(RoomMember? value, BigEndianStream stream) {
            if (value == null) {
                // Null is tested first so that the cast and the inner Write below are reached only
                // with a present value.
                stream.WriteByte(0);
            } else {
                stream.WriteByte(1);
                FfiConverterTypeRoomMember.INSTANCE.Write((RoomMember)value, stream);
            }
        }
        public static FfiConverterOptionalTypeRoomMember INSTANCE = new FfiConverterOptionalTypeRoomMember();
    }




    internal class FfiConverterOptionalTypeRoomMemberWithSenderInfo : FfiConverterRustBuffer<RoomMemberWithSenderInfo?> {
        public override RoomMemberWithSenderInfo? Read(BigEndianStream stream) {
            // The same 0-means-absent rule as the other converters here applies to
            // RoomMemberWithSenderInfo; the wrapped type changes nothing about the flag.
            if (stream.ReadByte() == 0) {
                return null;
            }
            return FfiConverterTypeRoomMemberWithSenderInfo.INSTANCE.Read(stream);
        }

        public override int AllocationSize(RoomMemberWithSenderInfo? value) {
            if (value == null) {
                return 1;
            }
            // Example: an inner size of 100 gives 101; the flag is the only overhead the optional
            // wrapper adds.
            return 1 + FfiConverterTypeRoomMemberWithSenderInfo.INSTANCE.AllocationSize((RoomMemberWithSenderInfo)value);
        }

        public override void Write(RoomMemberWithSenderInfo? value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteByte(0);
            } else {
                // The 1 marks presence for Read; the wrapped value's bytes follow immediately with
                // no length prefix added by this class.
                stream.WriteByte(1);
                FfiConverterTypeRoomMemberWithSenderInfo.INSTANCE.Write((RoomMemberWithSenderInfo)value, stream);
            }
        }
        public static FfiConverterOptionalTypeRoomMemberWithSenderInfo INSTANCE = new FfiConverterOptionalTypeRoomMemberWithSenderInfo();
    }




    internal class FfiConverterOptionalTypeSpaceRoom : FfiConverterRustBuffer<SpaceRoom?> {
        public override SpaceRoom? Read(BigEndianStream stream) {
            // Because a zero flag returns before the inner Read, an absent SpaceRoom leaves no
            // payload bytes to skip.
            if (stream.ReadByte() == 0) {
                return null;
            }
            return FfiConverterTypeSpaceRoom.INSTANCE.Read(stream);
        }

        public override int AllocationSize(SpaceRoom? value) {
            if (value == null) {
                // One byte for the 0 flag, which is all Write emits for a null SpaceRoom.
                return 1;
            }
            return 1 + FfiConverterTypeSpaceRoom.INSTANCE.AllocationSize((SpaceRoom)value);
        }

        public override void Write(SpaceRoom? value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteByte(0);
            } else {
                stream.WriteByte(1);
                // Called only after the 1 flag is written, so the payload lands right after it,
                // where Read looks for it.
                FfiConverterTypeSpaceRoom.INSTANCE.Write((SpaceRoom)value, stream);
            }
        }
        public static FfiConverterOptionalTypeSpaceRoom INSTANCE = new FfiConverterOptionalTypeSpaceRoom();
    }




    internal class FfiConverterOptionalTypeSuccessorRoom : FfiConverterRustBuffer<SuccessorRoom?> {
        public override SuccessorRoom? Read(BigEndianStream stream) {
            // A nonzero flag, such as 1 or 2, leads to the inner Read; only 0 yields null.
            if (stream.ReadByte() == 0) {
                return null;
            }
            return FfiConverterTypeSuccessorRoom.INSTANCE.Read(stream);
        }

        public override int AllocationSize(SuccessorRoom? value) {
            if (value == null) {
                return 1;
            }
            // Sizing and writing follow the same branch on null, which keeps the reported size
            // equal to the bytes actually written.
            return 1 + FfiConverterTypeSuccessorRoom.INSTANCE.AllocationSize((SuccessorRoom)value);
        }

        public override void Write(SuccessorRoom? value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteByte(0);
            } else {
                // Omitting this flag would make Read treat the first payload byte as the flag and
                // misread everything after it.
                stream.WriteByte(1);
                FfiConverterTypeSuccessorRoom.INSTANCE.Write((SuccessorRoom)value, stream);
            }
        }
        public static FfiConverterOptionalTypeSuccessorRoom INSTANCE = new FfiConverterOptionalTypeSuccessorRoom();
    }




    /// <summary>
    /// Optional wrapper for ThreadListItemEvent that relies entirely on the wrapped converter for
    /// the payload format.
    /// </summary>
    internal class FfiConverterOptionalTypeThreadListItemEvent : FfiConverterRustBuffer<ThreadListItemEvent?> {
        public override ThreadListItemEvent? Read(BigEndianStream stream) {
            if (stream.ReadByte() == 0) {
                return null;
            }
            // The stream position after this call is wherever the inner converter stops, so the
            // caller can keep reading later fields in order.
            return FfiConverterTypeThreadListItemEvent.INSTANCE.Read(stream);
        }

        public override int AllocationSize(ThreadListItemEvent? value) {
            if (value == null) {
                return 1;
            }
            // Example: for an inner size of 48, this returns 49, the one extra byte being the
            // presence flag.
            return 1 + FfiConverterTypeThreadListItemEvent.INSTANCE.AllocationSize((ThreadListItemEvent)value);
        }

        public override void Write(ThreadListItemEvent? value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteByte(0);
            } else {
                stream.WriteByte(1);
                FfiConverterTypeThreadListItemEvent.INSTANCE.Write((ThreadListItemEvent)value, stream);
            }
        }
        public static FfiConverterOptionalTypeThreadListItemEvent INSTANCE = new FfiConverterOptionalTypeThreadListItemEvent();
    }




    internal class FfiConverterOptionalTypeThreadSubscription : FfiConverterRustBuffer<ThreadSubscription?> {
        public override ThreadSubscription? Read(BigEndianStream stream) {
            // One byte is read and compared; a 0 ends decoding here with a null result.
            if (stream.ReadByte() == 0) {
                return null;
            }
            return FfiConverterTypeThreadSubscription.INSTANCE.Read(stream);
        }

        public override int AllocationSize(ThreadSubscription? value) {
            if (value == null) {
                return 1;
            }
            // The cast is safe to reach because the null case returned 1 above; only present
            // values are sized by the inner converter.
            return 1 + FfiConverterTypeThreadSubscription.INSTANCE.AllocationSize((ThreadSubscription)value);
        }

        public override void Write(ThreadSubscription? value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteByte(0);
            } else {
                // Presence flag first, then the ThreadSubscription payload, the order Read
                // consumes them in.
                stream.WriteByte(1);
                FfiConverterTypeThreadSubscription.INSTANCE.Write((ThreadSubscription)value, stream);
            }
        }
        /// <summary>
        /// Stateless singleton; the converter keeps nothing between calls, so calls do not depend
        /// on each other's order.
        /// </summary>
        public static FfiConverterOptionalTypeThreadSubscription INSTANCE = new FfiConverterOptionalTypeThreadSubscription();
    }




    internal class FfiConverterOptionalTypeThumbnailInfo : FfiConverterRustBuffer<ThumbnailInfo?> {
        public override ThumbnailInfo? Read(BigEndianStream stream) {
            // As with the other converters here, any byte other than 0 is read as present.
            if (stream.ReadByte() == 0) {
                return null;
            }
            return FfiConverterTypeThumbnailInfo.INSTANCE.Read(stream);
        }

        public override int AllocationSize(ThumbnailInfo? value) {
            if (value == null) {
                return 1;
            }
            // Example: a ThumbnailInfo the inner converter sizes at 16 bytes yields 17 here.
            return 1 + FfiConverterTypeThumbnailInfo.INSTANCE.AllocationSize((ThumbnailInfo)value);
        }

        public override void Write(ThumbnailInfo? value, BigEndianStream stream) {
            if (value == null) {
                // A lone 0 byte encodes null; nothing follows it for this value.
                stream.WriteByte(0);
            } else {
                stream.WriteByte(1);
                FfiConverterTypeThumbnailInfo.INSTANCE.Write((ThumbnailInfo)value, stream);
            }
        }
        public static FfiConverterOptionalTypeThumbnailInfo INSTANCE = new FfiConverterOptionalTypeThumbnailInfo();
    }




    internal class FfiConverterOptionalTypeTracingFileConfiguration : FfiConverterRustBuffer<TracingFileConfiguration?> {
        public override TracingFileConfiguration? Read(BigEndianStream stream) {
            // Absent configuration decodes to null after exactly one byte has been consumed.
            if (stream.ReadByte() == 0) {
                return null;
            }
            return FfiConverterTypeTracingFileConfiguration.INSTANCE.Read(stream);
        }

        public override int AllocationSize(TracingFileConfiguration? value) {
            if (value == null) {
                return 1;
            }
            // The sum is the flag plus the inner size, so a present value always reports at least
            // one more byte than its payload.
            return 1 + FfiConverterTypeTracingFileConfiguration.INSTANCE.AllocationSize((TracingFileConfiguration)value);
        }

        public override void Write(TracingFileConfiguration? value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteByte(0);
            } else {
                // The flag must be written before calling the inner Write, since the payload is
                // appended after whatever is already in the stream.
                stream.WriteByte(1);
                FfiConverterTypeTracingFileConfiguration.INSTANCE.Write((TracingFileConfiguration)value, stream);
            }
        }
        public static FfiConverterOptionalTypeTracingFileConfiguration INSTANCE = new FfiConverterOptionalTypeTracingFileConfiguration();
    }




    internal class FfiConverterOptionalTypeUnstableAudioDetailsContent : FfiConverterRustBuffer<UnstableAudioDetailsContent?> {
        public override UnstableAudioDetailsContent? Read(BigEndianStream stream) {
            // A 0 flag returns null immediately; otherwise decoding of the
            // UnstableAudioDetailsContent payload is delegated.
            if (stream.ReadByte() == 0) {
                return null;
            }
            return FfiConverterTypeUnstableAudioDetailsContent.INSTANCE.Read(stream);
        }

        public override int AllocationSize(UnstableAudioDetailsContent? value) {
            if (value == null) {
                return 1;
            }
            // Example: an inner size of 12 becomes 13, matching the 1 flag plus the payload bytes
            // Write emits.
            return 1 + FfiConverterTypeUnstableAudioDetailsContent.INSTANCE.AllocationSize((UnstableAudioDetailsContent)value);
        }

        public override void Write(UnstableAudioDetailsContent? value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteByte(0);
            } else {
                // The presence marker Read checks before decoding any payload.
                stream.WriteByte(1);
                FfiConverterTypeUnstableAudioDetailsContent.INSTANCE.Write((UnstableAudioDetailsContent)value, stream);
            }
        }
        public static FfiConverterOptionalTypeUnstableAudioDetailsContent INSTANCE = new FfiConverterOptionalTypeUnstableAudioDetailsContent();
    }




    internal class FfiConverterOptionalTypeUnstableVoiceContent : FfiConverterRustBuffer<UnstableVoiceContent?> {
        public override UnstableVoiceContent? Read(BigEndianStream stream) {
            // Reading the flag before the payload is what lets a null take one byte instead of a
            // full record.
            if (stream.ReadByte() == 0) {
                return null;
            }
            return FfiConverterTypeUnstableVoiceContent.INSTANCE.Read(stream);
        }

        public override int AllocationSize(UnstableVoiceContent? value) {
            if (value == null) {
                return 1;
            }
            // The null branch above makes this line reachable only for a present
            // UnstableVoiceContent.
            return 1 + FfiConverterTypeUnstableVoiceContent.INSTANCE.AllocationSize((UnstableVoiceContent)value);
        }

        public override void Write(UnstableVoiceContent? value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteByte(0);
            } else {
                // Written as 1, although Read would accept any nonzero flag as present.
                stream.WriteByte(1);
                FfiConverterTypeUnstableVoiceContent.INSTANCE.Write((UnstableVoiceContent)value, stream);
            }
        }
        public static FfiConverterOptionalTypeUnstableVoiceContent INSTANCE = new FfiConverterOptionalTypeUnstableVoiceContent();
    }




    internal class FfiConverterOptionalTypeUserCall : FfiConverterRustBuffer<UserCall?> {
        public override UserCall? Read(BigEndianStream stream) {
            // Only 0 decodes as a missing UserCall; the remaining bytes belong to the inner
            // converter's layout.
            if (stream.ReadByte() == 0) {
                return null;
            }
            return FfiConverterTypeUserCall.INSTANCE.Read(stream);
        }

        public override int AllocationSize(UserCall? value) {
            if (value == null) {
                return 1;
            }
            // Example: an inner size of 30 gives 31, since the optional form adds one byte ahead
            // of the payload.
            return 1 + FfiConverterTypeUserCall.INSTANCE.AllocationSize((UserCall)value);
        }

        public override void Write(UserCall? value, BigEndianStream stream) {
            if (value == null) {
                // Only the flag byte is emitted for null, matching the 1 that AllocationSize
                // reports for it.
                stream.WriteByte(0);
            } else {
                stream.WriteByte(1);
                FfiConverterTypeUserCall.INSTANCE.Write((UserCall)value, stream);
            }
        }
        public static FfiConverterOptionalTypeUserCall INSTANCE = new FfiConverterOptionalTypeUserCall();
    }




    internal class FfiConverterOptionalTypeUserReceipt : FfiConverterRustBuffer<UserReceipt?> {
        public override UserReceipt? Read(BigEndianStream stream) {
            // The single flag byte is consumed here whether or not a UserReceipt follows.
            if (stream.ReadByte() == 0) {
                return null;
            }
            return FfiConverterTypeUserReceipt.INSTANCE.Read(stream);
        }

        public override int AllocationSize(UserReceipt? value) {
            if (value == null) {
                return 1;
            }
            // The inner converter supplies the payload size; this wrapper adds exactly one byte to
            // it.
            return 1 + FfiConverterTypeUserReceipt.INSTANCE.AllocationSize((UserReceipt)value);
        }

        public override void Write(UserReceipt? value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteByte(0);
            } else {
                // Written ahead of the payload so that Read, which starts with the flag, finds it
                // in the first byte.
                stream.WriteByte(1);
                FfiConverterTypeUserReceipt.INSTANCE.Write((UserReceipt)value, stream);
            }
        }
        public static FfiConverterOptionalTypeUserReceipt INSTANCE = new FfiConverterOptionalTypeUserReceipt();
    }




    internal class FfiConverterOptionalTypeUserStatus : FfiConverterRustBuffer<UserStatus?> {
        public override UserStatus? Read(BigEndianStream stream) {
            // A zero flag yields null and leaves the stream at the next field; a nonzero flag
            // continues into the UserStatus payload.
            if (stream.ReadByte() == 0) {
                return null;
            }
            return FfiConverterTypeUserStatus.INSTANCE.Read(stream);
        }

        public override int AllocationSize(UserStatus? value) {
            if (value == null) {
                return 1;
            }
            // Example: an inner size of 8 gives 9 here, while null reports 1.
            return 1 + FfiConverterTypeUserStatus.INSTANCE.AllocationSize((UserStatus)value);
        }

        public override void Write(UserStatus? value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteByte(0);
            } else {
                // The 1 flag tells Read that a UserStatus payload follows.
                stream.WriteByte(1);
                FfiConverterTypeUserStatus.INSTANCE.Write((UserStatus)value, stream);
            }
        }
        public static FfiConverterOptionalTypeUserStatus INSTANCE = new FfiConverterOptionalTypeUserStatus();
    }




    internal class FfiConverterOptionalTypeVideoInfo : FfiConverterRustBuffer<VideoInfo?> {
        public override VideoInfo? Read(BigEndianStream stream) {
            // As with every converter here, decoding depends only on whether the first byte is 0.
            if (stream.ReadByte() == 0) {
                return null;
            }
            return FfiConverterTypeVideoInfo.INSTANCE.Read(stream);
        }

        public override int AllocationSize(VideoInfo? value) {
            if (value == null) {
                return 1;
            }
            // The cast is reached only after the null check, so the inner AllocationSize always
            // receives a present value.
            return 1 + FfiConverterTypeVideoInfo.INSTANCE.AllocationSize((VideoInfo)value);
        }

        public override void Write(VideoInfo? value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteByte(0);
            } else {
                // Marks presence, then the inner Write appends the VideoInfo payload directly
                // after it.
                stream.WriteByte(1);
                FfiConverterTypeVideoInfo.INSTANCE.Write((VideoInfo)value, stream);
            }
        }
        public static FfiConverterOptionalTypeVideoInfo INSTANCE = new FfiConverterOptionalTypeVideoInfo();
    }




    internal class FfiConverterOptionalTypeAccountManagementAction : FfiConverterRustBuffer<AccountManagementAction?> {
        public override AccountManagementAction? Read(BigEndianStream stream) {
            // Only 0 means absent; a present AccountManagementAction is decoded by its own
            // converter.
            if (stream.ReadByte() == 0) {
                return null;
            }
            return FfiConverterTypeAccountManagementAction.INSTANCE.Read(stream);
        }

        public override int AllocationSize(AccountManagementAction? value) {
            if (value == null) {
                return 1;
            }
            // Example: an inner size of 5 reports 6, the flag plus the payload.
            return 1 + FfiConverterTypeAccountManagementAction.INSTANCE.AllocationSize((AccountManagementAction)value);
        }

        public override void Write(AccountManagementAction? value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteByte(0);
            } else {
                // The flag comes first so that Read can decide, before reading anything else,
                // whether a payload exists.
                stream.WriteByte(1);
                FfiConverterTypeAccountManagementAction.INSTANCE.Write((AccountManagementAction)value, stream);
            }
        }
        public static FfiConverterOptionalTypeAccountManagementAction INSTANCE = new FfiConverterOptionalTypeAccountManagementAction();
    }




    internal class FfiConverterOptionalTypeAssetType : FfiConverterRustBuffer<AssetType?> {
        public override AssetType? Read(BigEndianStream stream) {
            // The flag byte is consumed here; no AssetType bytes follow it when it is 0.
            if (stream.ReadByte() == 0) {
                return null;
            }
            return FfiConverterTypeAssetType.INSTANCE.Read(stream);
        }

        public override int AllocationSize(AssetType? value) {
            if (value == null) {
                return 1;
            }
            // Null costs 1 byte and a present value costs 1 plus the inner size, the same two
            // cases Write takes.
            return 1 + FfiConverterTypeAssetType.INSTANCE.AllocationSize((AssetType)value);
        }

        public override void Write(AssetType? value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteByte(0);
            } else {
                // Write emits only 0 or 1, and this branch always emits 1.
                stream.WriteByte(1);
                FfiConverterTypeAssetType.INSTANCE.Write((AssetType)value, stream);
            }
        }
        public static FfiConverterOptionalTypeAssetType INSTANCE = new FfiConverterOptionalTypeAssetType();
    }




    internal class FfiConverterOptionalTypeAuthData : FfiConverterRustBuffer<AuthData?> {
        public override AuthData? Read(BigEndianStream stream) {
            // An exception thrown while reading the flag or the AuthData payload is not handled
            // here.
            if (stream.ReadByte() == 0) {
                return null;
            }
            return FfiConverterTypeAuthData.INSTANCE.Read(stream);
        }

        public override int AllocationSize(AuthData? value) {
            if (value == null) {
                return 1;
            }
            // Example: an inner size of 64 gives 65 here.
            return 1 + FfiConverterTypeAuthData.INSTANCE.AllocationSize((AuthData)value);
        }

        public override void Write(AuthData? value, BigEndianStream stream) {
            if (value == null) {
                // The single 0 byte is the whole encoding of an absent AuthData.
                stream.WriteByte(0);
            } else {
                stream.WriteByte(1);
                FfiConverterTypeAuthData.INSTANCE.Write((AuthData)value, stream);
            }
        }
        public static FfiConverterOptionalTypeAuthData INSTANCE = new FfiConverterOptionalTypeAuthData();
    }




    internal class FfiConverterOptionalTypeEventSendState : FfiConverterRustBuffer<EventSendState?> {
        public override EventSendState? Read(BigEndianStream stream) {
            // A 0 flag returns null; a nonzero flag passes the stream on to the EventSendState
            // converter.
            if (stream.ReadByte() == 0) {
                return null;
            }
            return FfiConverterTypeEventSendState.INSTANCE.Read(stream);
        }

        public override int AllocationSize(EventSendState? value) {
            if (value == null) {
                return 1;
            }
            // Adds the one flag byte to whatever the inner converter reports for the value.
            return 1 + FfiConverterTypeEventSendState.INSTANCE.AllocationSize((EventSendState)value);
        }

        public override void Write(EventSendState? value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteByte(0);
            } else {
                // Read expects this flag immediately before the EventSendState payload.
                stream.WriteByte(1);
                FfiConverterTypeEventSendState.INSTANCE.Write((EventSendState)value, stream);
            }
        }
        public static FfiConverterOptionalTypeEventSendState INSTANCE = new FfiConverterOptionalTypeEventSendState();
    }




    internal class FfiConverterOptionalTypeInviteAvatars : FfiConverterRustBuffer<InviteAvatars?> {
        public override InviteAvatars? Read(BigEndianStream stream) {
            // Reading stops after one byte when the flag is 0, keeping the stream aligned for
            // whatever follows.
            if (stream.ReadByte() == 0) {
                return null;
            }
            return FfiConverterTypeInviteAvatars.INSTANCE.Read(stream);
        }

        public override int AllocationSize(InviteAvatars? value) {
            if (value == null) {
                return 1;
            }
            // Example: an inner size of 20 becomes 21, matching the bytes Write produces for a
            // present value.
            return 1 + FfiConverterTypeInviteAvatars.INSTANCE.AllocationSize((InviteAvatars)value);
        }

        public override void Write(InviteAvatars? value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteByte(0);
            } else {
                // The presence flag precedes the InviteAvatars payload, the order Read relies on.
                stream.WriteByte(1);
                FfiConverterTypeInviteAvatars.INSTANCE.Write((InviteAvatars)value, stream);
            }
        }
        public static FfiConverterOptionalTypeInviteAvatars INSTANCE = new FfiConverterOptionalTypeInviteAvatars();
    }




    internal class FfiConverterOptionalTypeJoinRule : FfiConverterRustBuffer<JoinRule?> {
        public override JoinRule? Read(BigEndianStream stream) {
            // Any nonzero flag, not only 1, leads into the JoinRule payload.
            if (stream.ReadByte() == 0) {
                return null;
            }
            return FfiConverterTypeJoinRule.INSTANCE.Read(stream);
        }

        public override int AllocationSize(JoinRule? value) {
            if (value == null) {
                return 1;
            }
            // The branch on null matches Write's branch, so both report and emit the same byte
            // count.
            return 1 + FfiConverterTypeJoinRule.INSTANCE.AllocationSize((JoinRule)value);
        }

        public override void Write(JoinRule? value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteByte(0);
            } else {
                // Only this branch writes the inner payload, so a null JoinRule never reaches the
                // inner converter.
                stream.WriteByte(1);
                FfiConverterTypeJoinRule.INSTANCE.Write((JoinRule)value, stream);
            }
        }
        public static FfiConverterOptionalTypeJoinRule INSTANCE = new FfiConverterOptionalTypeJoinRule();
    }




    internal class FfiConverterOptionalTypeMediaPreviews : FfiConverterRustBuffer<MediaPreviews?> {
        public override MediaPreviews? Read(BigEndianStream stream) {
            // Null comes back after one byte; otherwise the MediaPreviews converter continues from
            // the next byte.
            if (stream.ReadByte() == 0) {
                return null;
            }
            return FfiConverterTypeMediaPreviews.INSTANCE.Read(stream);
        }

        public override int AllocationSize(MediaPreviews? value) {
            if (value == null) {
                return 1;
            }
            // Example: an inner size of 3 reports 4 bytes in total.
            return 1 + FfiConverterTypeMediaPreviews.INSTANCE.AllocationSize((MediaPreviews)value);
        }

        public override void Write(MediaPreviews? value, BigEndianStream stream) {
            if (value == null) {
                // A null is written as a single 0 byte, which Read maps back to null.
                stream.WriteByte(0);
            } else {
                stream.WriteByte(1);
                FfiConverterTypeMediaPreviews.INSTANCE.Write((MediaPreviews)value, stream);
            }
        }
        public static FfiConverterOptionalTypeMediaPreviews INSTANCE = new FfiConverterOptionalTypeMediaPreviews();
    }




    internal class FfiConverterOptionalTypeMembership : FfiConverterRustBuffer<Membership?> {
        public override Membership? Read(BigEndianStream stream) {
            // The flag is one byte, so the stream's big-endian order has no effect on how it is
            // read.
            if (stream.ReadByte() == 0) {
                return null;
            }
            return FfiConverterTypeMembership.INSTANCE.Read(stream);
        }

        public override int AllocationSize(Membership? value) {
            if (value == null) {
                return 1;
            }
            // The inner converter's size plus one byte for the presence flag.
            return 1 + FfiConverterTypeMembership.INSTANCE.AllocationSize((Membership)value);
        }

        public override void Write(Membership? value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteByte(0);
            } else {
                // The 1 flag and the Membership payload together make up the bytes AllocationSize
                // counted for this case.
                stream.WriteByte(1);
                FfiConverterTypeMembership.INSTANCE.Write((Membership)value, stream);
            }
        }
        public static FfiConverterOptionalTypeMembership INSTANCE = new FfiConverterOptionalTypeMembership();
    }




    internal class FfiConverterOptionalTypeMembershipChange : FfiConverterRustBuffer<MembershipChange?> {
        public override MembershipChange? Read(BigEndianStream stream) {
            // Only a 0 flag yields null; a nonzero flag goes on to decode a MembershipChange.
            if (stream.ReadByte() == 0) {
                return null;
            }
            return FfiConverterTypeMembershipChange.INSTANCE.Read(stream);
        }

        public override int AllocationSize(MembershipChange? value) {
            if (value == null) {
                return 1;
            }
            // Example: an inner size of 7 gives 8 here.
            return 1 + FfiConverterTypeMembershipChange.INSTANCE.AllocationSize((MembershipChange)value);
        }

        public override void Write(MembershipChange? value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteByte(0);
            } else {
                // Written first so that the MembershipChange payload starts at the byte after the
                // flag.
                stream.WriteByte(1);
                FfiConverterTypeMembershipChange.INSTANCE.Write((MembershipChange)value, stream);
            }
        }
        public static FfiConverterOptionalTypeMembershipChange INSTANCE = new FfiConverterOptionalTypeMembershipChange();
    }




    internal class FfiConverterOptionalTypeOAuthPrompt : FfiConverterRustBuffer<OAuthPrompt?> {
        public override OAuthPrompt? Read(BigEndianStream stream) {
            // The flag check comes before any inner read, so an absent OAuthPrompt costs one byte
            // to decode.
            if (stream.ReadByte() == 0) {
                return null;
            }
            return FfiConverterTypeOAuthPrompt.INSTANCE.Read(stream);
        }

        public override int AllocationSize(OAuthPrompt? value) {
            if (value == null) {
                return 1;
            }
            // The cast is reached only for a present value, because null returned 1 above.
            return 1 + FfiConverterTypeOAuthPrompt.INSTANCE.AllocationSize((OAuthPrompt)value);
        }

        public override void Write(OAuthPrompt? value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteByte(0);
            } else {
                // Marks presence; the OAuthPrompt payload is appended directly after it.
                stream.WriteByte(1);
                FfiConverterTypeOAuthPrompt.INSTANCE.Write((OAuthPrompt)value, stream);
            }
        }
        public static FfiConverterOptionalTypeOAuthPrompt INSTANCE = new FfiConverterOptionalTypeOAuthPrompt();
    }




    internal class FfiConverterOptionalTypePasswordStrengthWarning : FfiConverterRustBuffer<PasswordStrengthWarning?> {
        public override PasswordStrengthWarning? Read(BigEndianStream stream) {
            // Ends with null on a 0 flag; any other flag leads into the PasswordStrengthWarning
            // converter.
            if (stream.ReadByte() == 0) {
                return null;
            }
            return FfiConverterTypePasswordStrengthWarning.INSTANCE.Read(stream);
        }

        public override int AllocationSize(PasswordStrengthWarning? value) {
            if (value == null) {
                return 1;
            }
            // Example: an inner size of 2 gives 3, the flag plus the payload bytes.
            return 1 + FfiConverterTypePasswordStrengthWarning.INSTANCE.AllocationSize((PasswordStrengthWarning)value);
        }

        public override void Write(PasswordStrengthWarning? value, BigEndianStream stream) {
            if (value == null) {
                stream.WriteByte(0);
            } else {
                // The flag precedes the payload so that Read, which reads the flag first, knows a
                // PasswordStrengthWarning follows.
                stream.WriteByte(1);
                FfiConverterTypePasswordStrengthWarning.INSTANCE.Write((PasswordStrengthWarning)value, stream);
            }
        }
        /// <summary>
        /// Like every converter here, a single stateless shared instance that other converters and
        /// callers reach directly.
        /// </summary>
        public static FfiConverterOptionalTypePasswordStrengthWarning INSTANCE = new FfiConverterOptionalTypePasswordStrengthWarning();
    }
}
