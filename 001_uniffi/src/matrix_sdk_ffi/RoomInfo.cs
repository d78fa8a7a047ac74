/*
 * Holds one immutable snapshot of a room's state as 41 init-only properties, built in a single
 * step through the positional constructor. Deconstruct hands the same values back in the same
 * order, and Dispose passes every one of them to FFIObjectUtil.DisposeAll. The three member lists
 * (constructor, Deconstruct and Dispose) run in declaration order and must stay in step. A
 * property added to one list but not the others is either never set, never returned by
 * deconstruction, or never handed on for disposal.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;

#pragma warning disable 420

namespace uniffi.matrix_sdk_ffi {
    /// <summary>
    /// Because this is a record, the compiler generates value equality, a printing ToString and
    /// support for with-expressions. A with-expression makes a shallow copy, so the copy shares the
    /// same arrays and nested objects. Disposing both the original and the copy hands those shared
    /// objects to DisposeAll twice.
    /// </summary>
    internal record RoomInfo : IDisposable {
        public string Id { get; init; }
        public uniffi.matrix_sdk_base.EncryptionState EncryptionState { get; init; }
        /// <summary>
        /// Array properties compare by reference under the generated record equality. Two RoomInfo
        /// values whose Creators arrays each hold the same single string are still unequal unless
        /// both point at the same array instance.
        /// </summary>
        public string[] Creators { get; init; }
        public string DisplayName { get; init; }
        public string RawName { get; init; }
        public string Topic { get; init; }
        public string AvatarUrl { get; init; }
        public bool IsDirect { get; init; }
        public bool IsDm { get; init; }
        /// <summary>
        /// The nullable bool gives three states, and equality keeps null apart from false. Code
        /// that reads it with a plain truth test must decide how to treat null.
        /// </summary>
        public bool? IsPublic { get; init; }
        public bool IsSpace { get; init; }
        public SuccessorRoom SuccessorRoom { get; init; }
        public bool IsFavourite { get; init; }
        public bool IsLowPriority { get; init; }
        public string CanonicalAlias { get; init; }
        public string[] AlternativeAliases { get; init; }
        public Membership Membership { get; init; }
        public RoomMember Inviter { get; init; }
        public RoomHero[] Heroes { get; init; }
        /// <summary>
        /// The counts are unsigned 64-bit, so they are never negative, but subtraction can wrap. In
        /// an unchecked context, JoinedMembersCount of 3 minus ActiveMembersCount of 5 yields
        /// 18446744073709551614 instead of -2.
        /// </summary>
        public ulong ActiveMembersCount { get; init; }
        public ulong InvitedMembersCount { get; init; }
        public ulong JoinedMembersCount { get; init; }
        public ulong ActiveServiceMembersCount { get; init; }
        public string[] ServiceMembers { get; init; }
        public ulong HighlightCount { get; init; }
        public ulong NotificationCount { get; init; }
        /// <summary>
        /// The trailing ? lets this value be absent, and null stays distinct from every mode value
        /// in equality and deconstruction.
        /// </summary>
        public RoomNotificationMode? CachedUserDefinedNotificationMode { get; init; }
        public bool HasRoomCall { get; init; }
        public string[] ActiveRoomCallParticipants { get; init; }
        public RtcCallIntentConsensus ActiveRoomCallConsensusIntent { get; init; }
        public bool IsMarkedUnread { get; init; }
        public ulong NumUnreadMessages { get; init; }
        public ulong NumUnreadNotifications { get; init; }
        public ulong NumUnreadMentions { get; init; }
        public string FullyReadEventId { get; init; }
        public string[] PinnedEventIds { get; init; }
        public JoinRule JoinRule { get; init; }
        public RoomHistoryVisibility HistoryVisibility { get; init; }
        public RoomPowerLevels PowerLevels { get; init; }
        public string RoomVersion { get; init; }
        public bool PrivilegedCreatorsRole { get; init; }
        /// <summary>
        /// Each parameter shares the exact name and casing of its property. Callers passing named
        /// arguments therefore use the property names, and the argument order must match the order
        /// Deconstruct returns.
        /// </summary>
        public RoomInfo(string Id, uniffi.matrix_sdk_base.EncryptionState EncryptionState, string[] Creators, string DisplayName, string RawName, string Topic, string AvatarUrl, bool IsDirect, bool IsDm, bool? IsPublic, bool IsSpace, SuccessorRoom SuccessorRoom, bool IsFavourite, bool IsLowPriority, string CanonicalAlias, string[] AlternativeAliases, Membership Membership, RoomMember Inviter, RoomHero[] Heroes, ulong ActiveMembersCount, ulong InvitedMembersCount, ulong JoinedMembersCount, ulong ActiveServiceMembersCount, string[] ServiceMembers, ulong HighlightCount, ulong NotificationCount, RoomNotificationMode? CachedUserDefinedNotificationMode, bool HasRoomCall, string[] ActiveRoomCallParticipants, RtcCallIntentConsensus ActiveRoomCallConsensusIntent, bool IsMarkedUnread, ulong NumUnreadMessages, ulong NumUnreadNotifications, ulong NumUnreadMentions, string FullyReadEventId, string[] PinnedEventIds, JoinRule JoinRule, RoomHistoryVisibility HistoryVisibility, RoomPowerLevels PowerLevels, string RoomVersion, bool PrivilegedCreatorsRole) {
            // The this qualifier is required because each parameter hides the property of the same
            // name. Written as Id = Id, the line would assign the parameter to itself and leave
            // the property at its default of null.
            this.Id = Id;
            this.EncryptionState = EncryptionState;
            this.Creators = Creators;
            this.DisplayName = DisplayName;
            this.RawName = RawName;
            this.Topic = Topic;
            this.AvatarUrl = AvatarUrl;
            this.IsDirect = IsDirect;
            this.IsDm = IsDm;
            this.IsPublic = IsPublic;
            this.IsSpace = IsSpace;
            this.SuccessorRoom = SuccessorRoom;
            this.IsFavourite = IsFavourite;
            this.IsLowPriority = IsLowPriority;
            this.CanonicalAlias = CanonicalAlias;
            this.AlternativeAliases = AlternativeAliases;
            this.Membership = Membership;
            this.Inviter = Inviter;
            this.Heroes = Heroes;
            this.ActiveMembersCount = ActiveMembersCount;
            this.InvitedMembersCount = InvitedMembersCount;
            this.JoinedMembersCount = JoinedMembersCount;
            this.ActiveServiceMembersCount = ActiveServiceMembersCount;
            this.ServiceMembers = ServiceMembers;
            this.HighlightCount = HighlightCount;
            this.NotificationCount = NotificationCount;
            this.CachedUserDefinedNotificationMode = CachedUserDefinedNotificationMode;
            this.HasRoomCall = HasRoomCall;
            this.ActiveRoomCallParticipants = ActiveRoomCallParticipants;
            this.ActiveRoomCallConsensusIntent = ActiveRoomCallConsensusIntent;
            this.IsMarkedUnread = IsMarkedUnread;
            this.NumUnreadMessages = NumUnreadMessages;
            this.NumUnreadNotifications = NumUnreadNotifications;
            this.NumUnreadMentions = NumUnreadMentions;
            this.FullyReadEventId = FullyReadEventId;
            this.PinnedEventIds = PinnedEventIds;
            this.JoinRule = JoinRule;
            this.HistoryVisibility = HistoryVisibility;
            this.PowerLevels = PowerLevels;
            this.RoomVersion = RoomVersion;
            this.PrivilegedCreatorsRole = PrivilegedCreatorsRole;
        }

        /// <summary>
        /// This enables positional deconstruction, such as var (id, enc, ...) = info, which needs
        /// 41 target variables or discards. The out parameters follow the constructor's order, so
        /// deconstructing and then passing the results back to the constructor rebuilds an equal
        /// record, since the same array references are reused.
        /// </summary>
        public void Deconstruct(out string Id, out uniffi.matrix_sdk_base.EncryptionState EncryptionState, out string[] Creators, out string DisplayName, out string RawName, out string Topic, out string AvatarUrl, out bool IsDirect, out bool IsDm, out bool? IsPublic, out bool IsSpace, out SuccessorRoom SuccessorRoom, out bool IsFavourite, out bool IsLowPriority, out string CanonicalAlias, out string[] AlternativeAliases, out Membership Membership, out RoomMember Inviter, out RoomHero[] Heroes, out ulong ActiveMembersCount, out ulong InvitedMembersCount, out ulong JoinedMembersCount, out ulong ActiveServiceMembersCount, out string[] ServiceMembers, out ulong HighlightCount, out ulong NotificationCount, out RoomNotificationMode? CachedUserDefinedNotificationMode, out bool HasRoomCall, out string[] ActiveRoomCallParticipants, out RtcCallIntentConsensus ActiveRoomCallConsensusIntent, out bool IsMarkedUnread, out ulong NumUnreadMessages, out ulong NumUnreadNotifications, out ulong NumUnreadMentions, out string FullyReadEventId, out string[] PinnedEventIds, out JoinRule JoinRule, out RoomHistoryVisibility HistoryVisibility, out RoomPowerLevels PowerLevels, out string RoomVersion, out bool PrivilegedCreatorsRole) {
            // Arrays and nested objects come out as references rather than copies. Writing into an
            // element of the returned Creators array therefore changes the array this record still
            // holds, even though the property itself is init-only.
            Id = this.Id;
            EncryptionState = this.EncryptionState;
            Creators = this.Creators;
            DisplayName = this.DisplayName;
            RawName = this.RawName;
            Topic = this.Topic;
            AvatarUrl = this.AvatarUrl;
            IsDirect = this.IsDirect;
            IsDm = this.IsDm;
            IsPublic = this.IsPublic;
            IsSpace = this.IsSpace;
            SuccessorRoom = this.SuccessorRoom;
            IsFavourite = this.IsFavourite;
            IsLowPriority = this.IsLowPriority;
            CanonicalAlias = this.CanonicalAlias;
            AlternativeAliases = this.AlternativeAliases;
            Membership = this.Membership;
            Inviter = this.Inviter;
            Heroes = this.Heroes;
            ActiveMembersCount = this.ActiveMembersCount;
            InvitedMembersCount = this.InvitedMembersCount;
            JoinedMembersCount = this.JoinedMembersCount;
            ActiveServiceMembersCount = this.ActiveServiceMembersCount;
            ServiceMembers = this.ServiceMembers;
            HighlightCount = this.HighlightCount;
            NotificationCount = this.NotificationCount;
            CachedUserDefinedNotificationMode = this.CachedUserDefinedNotificationMode;
            HasRoomCall = this.HasRoomCall;
            ActiveRoomCallParticipants = this.ActiveRoomCallParticipants;
            ActiveRoomCallConsensusIntent = this.ActiveRoomCallConsensusIntent;
            IsMarkedUnread = this.IsMarkedUnread;
            NumUnreadMessages = this.NumUnreadMessages;
            NumUnreadNotifications = this.NumUnreadNotifications;
            NumUnreadMentions = this.NumUnreadMentions;
            FullyReadEventId = this.FullyReadEventId;
            PinnedEventIds = this.PinnedEventIds;
            JoinRule = this.JoinRule;
            HistoryVisibility = this.HistoryVisibility;
            PowerLevels = this.PowerLevels;
            RoomVersion = this.RoomVersion;
            PrivilegedCreatorsRole = this.PrivilegedCreatorsRole;
        }

        /// <summary>
        /// Disposing the record hands every property to FFIObjectUtil.DisposeAll, including the
        /// plain bools and counts alongside the nested records and arrays, and leaves the choice of
        /// what to release to that method. The record stays readable afterwards, because no
        /// property is cleared or reset here.
        /// </summary>
        public void Dispose() {
            // The argument list mirrors the property declaration order and names every one of the
            // 41 properties. A property added to the record must also be added here, or whatever
            // it holds is never passed on for disposal.
            FFIObjectUtil.DisposeAll(
                Id,
                EncryptionState,
                Creators,
                DisplayName,
                RawName,
                Topic,
                AvatarUrl,
                IsDirect,
                IsDm,
                IsPublic,
                IsSpace,
                SuccessorRoom,
                IsFavourite,
                IsLowPriority,
                CanonicalAlias,
                AlternativeAliases,
                Membership,
                Inviter,
                Heroes,
                ActiveMembersCount,
                InvitedMembersCount,
                JoinedMembersCount,
                ActiveServiceMembersCount,
                ServiceMembers,
                HighlightCount,
                NotificationCount,
                CachedUserDefinedNotificationMode,
                HasRoomCall,
                ActiveRoomCallParticipants,
                ActiveRoomCallConsensusIntent,
                IsMarkedUnread,
                NumUnreadMessages,
                NumUnreadNotifications,
                NumUnreadMentions,
                FullyReadEventId,
                PinnedEventIds,
                JoinRule,
                HistoryVisibility,
                PowerLevels,
                RoomVersion,
                PrivilegedCreatorsRole
            );
        }

    }
}
