/*
 * Interfaces that declare the member sets for the client, room, timeline, encryption,
 * notification, space, search and widget handles of this binding, all written in terms of the
 * object and record types from the same namespace and from the sibling uniffi namespaces. Members
 * that return Task or Task<T> must be awaited before their result or failure is seen; members
 * without a Task return their value at once. Many listener-based members hand back a TaskHandle
 * that ties the subscription to a handle the caller keeps. Some of those return the TaskHandle
 * directly and others wrap it in a Task, so the two kinds are not interchangeable at call sites.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace uniffi.matrix_sdk_ffi;

/// <summary>
/// Send takes a byte, so the code it carries is limited to 0 through 255. It yields a bare Task, so
/// finishing without a fault is the only outcome a caller gets back.
/// </summary>
internal interface ICheckCodeSender {
    Task Send(byte code);
}

/// <summary>
/// Client surface. Synchronous members such as DeviceId, Homeserver, Rooms and
/// TotalUnreadNotifications return without awaiting, while the login, profile, media and
/// room-joining members are Task-based.
/// </summary>
internal interface IClient {
    Task AbortOauthAuth(uniffi.matrix_sdk.OAuthAuthorizationData authorizationData);
    /// <summary>
    /// The account data comes back as a string? keyed by the event type string, so a caller must
    /// handle a null result.
    /// </summary>
    Task<string?> AccountData(string eventType);
    /// <summary>
    /// The action argument is nullable, so the account URL can be asked for without one; the result
    /// may also be null.
    /// </summary>
    Task<string?> AccountUrl(AccountManagementAction? action);
    Task<SlidingSyncVersion[]> AvailableSlidingSyncVersions();
    Task<string?> AvatarUrl();
    Task<Room> AwaitRoomRemoteEcho(string roomId);
    Task<string?> CachedAvatarUrl();
    bool CanDeactivateAccount();
    /// <summary>
    /// A null SyncService is allowed here.
    /// </summary>
    Task ClearCaches(SyncService? syncService);
    Task ClearUserStatus();
    Task<ContentScanner?> ContentScanner();
    Task<string> CreateRoom(CreateRoomParameters request);
    /// <summary>
    /// Only the token is required; the device name and device ID may both be null.
    /// </summary>
    Task CustomLoginWithJwt(string jwt, string? initialDeviceName, string? deviceId);
    Task DeactivateAccount(AuthData? authData, bool eraseData);
    Task DeletePusher(PusherIdentifiers identifiers);
    /// <summary>
    /// This nullable device ID is read synchronously, so a caller can check it for null without
    /// awaiting anything.
    /// </summary>
    string? DeviceId();
    void DisableWellKnownLookup(bool disable);
    Task<string> DisplayName();
    Task EnableAllSendQueues(bool enable);
    void EnableAutomaticCallStatus(bool enabled);
    void EnableSendQueueUploadProgress(bool enable);
    Encryption Encryption();
    Task<MediaPreviewConfig?> FetchMediaPreviewConfig();
    /// <summary>
    /// The singular form returns one Room? and the plural form below returns an array, so a caller
    /// wanting every match for the user must use GetDmRooms.
    /// </summary>
    Room? GetDmRoom(string userId);
    Room[] GetDmRooms(string userId);
    Task<InviteAvatars?> GetInviteAvatarsDisplayPolicy();
    Task<ulong> GetMaxMediaUploadSize();
    Task<byte[]> GetMediaContent(MediaSource mediaSource);
    /// <summary>
    /// The MIME type is required, but the file name and temporary directory may be null. The
    /// useCache flag is passed straight through, and a MediaFileHandle is returned rather than
    /// bytes.
    /// </summary>
    Task<MediaFileHandle> GetMediaFile(MediaSource mediaSource, string? filename, string mimeType, bool useCache, string? tempDir);
    Task<MediaPreviews?> GetMediaPreviewDisplayPolicy();
    /// <summary>
    /// Width and height are ulong values, so negative sizes cannot be expressed.
    /// </summary>
    Task<byte[]> GetMediaThumbnail(MediaSource mediaSource, ulong width, ulong height);
    Task<NotificationSettings> GetNotificationSettings();
    Task<UserProfile> GetProfile(string userId);
    Task<string[]> GetRecentlyVisitedRooms();
    Room? GetRoom(string roomId);
    Task<RoomPreview> GetRoomPreviewFromRoomAlias(string roomAlias);
    Task<RoomPreview> GetRoomPreviewFromRoomId(string roomId, string[] viaServers);
    Task<SessionVerificationController> GetSessionVerificationController();
    Task<StoreSizes> GetStoreSizes();
    Task<byte[]> GetUrl(string url);
    /// <summary>
    /// The ts argument is an optional ulong, and the preview comes back as a nullable string.
    /// </summary>
    Task<string?> GetUrlPreview(string url, ulong? ts);
    string Homeserver();
    HomeserverCapabilities HomeserverCapabilities();
    Task<HomeserverLoginDetails> HomeserverLoginDetails();
    Task IgnoreUser(string userId);
    Task<string[]> IgnoredUsers();
    Task<bool> IsLivekitRtcSupported();
    Task<bool> IsLoginWithQrCodeSupported();
    Task<bool> IsProfilesSlidingSyncExtensionSupported();
    Task<bool> IsReportRoomApiSupported();
    Task<bool> IsRoomAliasAvailable(string alias);
    Task<bool> IsUserStatusSupported();
    Task<Room> JoinRoomById(string roomId);
    Task<Room> JoinRoomByIdOrAlias(string roomIdOrAlias, string[] serverNames);
    Task<Room> Knock(string roomIdOrAlias, string? reason, string[] serverNames);
    Task Login(string username, string password, string? initialDeviceName, string? deviceId);
    Task LoginWithEmail(string email, string password, string? initialDeviceName, string? deviceId);
    Task LoginWithOauthCallback(string callbackUrl);
    Task Logout();
    Task MarkAllRoomsAsRead();
    /// <summary>
    /// The grant handler needs no arguments, while the login handler below needs an
    /// OAuthConfiguration.
    /// </summary>
    GrantLoginWithQrCodeHandler NewGrantLoginWithQrCodeHandler();
    LoginWithQrCodeHandler NewLoginWithQrCodeHandler(OAuthConfiguration oauthConfiguration);
    Task<NotificationClient> NotificationClient(NotificationProcessSetup processSetup);
    /// <summary>
    /// This is the same as NotificationClient above, but with an explicit
    /// NotificationClientTimeouts value.
    /// </summary>
    Task<NotificationClient> NotificationClientWithTimeouts(NotificationProcessSetup processSetup, NotificationClientTimeouts timeouts);
    /// <summary>
    /// The TaskHandle is returned synchronously, so the observation is tied to the handle as soon
    /// as the call returns.
    /// </summary>
    TaskHandle ObserveAccountDataEvent(AccountDataEventType eventType, AccountDataListener listener);
    TaskHandle ObserveRoomAccountDataEvent(string roomId, uniffi.ruma_events.RoomAccountDataEventType eventType, RoomAccountDataListener listener);
    Task OptimizeStores();
    Task Pause();
    Task RegisterNotificationHandler(SyncNotificationListener listener);
    Task RemoveAvatar();
    Task<OpenIdToken> RequestOpenidToken();
    Task ResetSupportedVersions();
    Task ResetWellKnown();
    Task<ResolvedRoomAlias?> ResolveRoomAlias(string roomAlias);
    /// <summary>
    /// RestoreSessionWith takes the same Session plus a RoomLoadSettings value, so this is the
    /// variant without that argument.
    /// </summary>
    Task RestoreSession(Session session);
    Task RestoreSessionWith(Session session, RoomLoadSettings roomLoadSettings);
    Task Resume();
    Task<bool> RoomAliasExists(string roomAlias);
    RoomDirectorySearch RoomDirectorySearch();
    Room[] Rooms();
    Task<SearchUsersResults> SearchUsers(string searchTerm, ulong limit);
    /// <summary>
    /// Recipients map each string key to an array of strings, and the content is passed as a raw
    /// string; the outcome is returned as a SendToDeviceOutcome value.
    /// </summary>
    Task<SendToDeviceOutcome> SendEncryptedToDeviceMessage(string eventType, Dictionary<string, string[]> recipients, string content);
    string? Server();
    Task<uniffi.matrix_sdk.ServerVendorInfo> ServerVendorInfo();
    Session Session();
    Task SetAccountData(string eventType, string content);
    Task SetAvatarUrl(string url);
    Task SetContentScanner(ContentScanner? contentScanner);
    /// <summary>
    /// The @ prefix lets the keyword delegate serve as a parameter name. Both the argument and the
    /// returned TaskHandle are nullable.
    /// </summary>
    TaskHandle? SetDelegate(ClientDelegate? @delegate);
    Task SetDisplayName(string name);
    Task SetInviteAvatarsDisplayPolicy(InviteAvatars policy);
    Task SetMediaPreviewDisplayPolicy(MediaPreviews policy);
    Task SetMediaRetentionPolicy(uniffi.matrix_sdk_base.MediaRetentionPolicy policy);
    Task SetPresence(PresenceState presence, bool immediate);
    /// <summary>
    /// Of the pusher arguments only profileTag is nullable; append is a required bool.
    /// </summary>
    Task SetPusher(PusherIdentifiers identifiers, PusherKind kind, string appDisplayName, string deviceDisplayName, string? profileTag, string lang, bool append);
    Task SetUserStatus(UserStatus status);
    Task SetUtdDelegate(UnableToDecryptDelegate utdDelegate);
    SlidingSyncVersion SlidingSyncVersion();
    Task<SpaceService> SpaceService();
    Task<SsoHandler> StartSsoLogin(string redirectUrl, string? idpId);
    /// <summary>
    /// These subscription members differ in shape. SubscribeToMediaPreviewConfig,
    /// SubscribeToRoomInfo and SubscribeToSendQueueUpdates return Task&lt;TaskHandle&gt;, so a
    /// caller must await them to get the handle; the others return it at once.
    /// </summary>
    TaskHandle SubscribeToDuplicateKeyUploadErrors(DuplicateKeyUploadErrorListener listener);
    TaskHandle SubscribeToIgnoredUsers(IgnoredUsersListener listener);
    Task<TaskHandle> SubscribeToMediaPreviewConfig(MediaPreviewConfigListener listener);
    TaskHandle SubscribeToOwnBeaconInfoUpdates(BeaconInfoListener listener);
    TaskHandle SubscribeToOwnProfile(ProfileListener listener);
    Task<TaskHandle> SubscribeToRoomInfo(string roomId, RoomInfoListener listener);
    TaskHandle SubscribeToSendQueueStatus(SendQueueRoomErrorListener listener);
    Task<TaskHandle> SubscribeToSendQueueUpdates(SendQueueRoomUpdateListener listener);
    /// <summary>
    /// SyncOnceV2 awaits a single SyncResponseV2, whereas SyncV2 below pushes results to a listener
    /// and returns a TaskHandle.
    /// </summary>
    Task<SyncResponseV2> SyncOnceV2(SyncSettingsV2 settings);
    SyncServiceBuilder SyncService();
    TaskHandle SyncV2(SyncSettingsV2 settings, SyncListenerV2 listener);
    Task<uniffi.matrix_sdk.TileServerInfo?> TileServer();
    ulong TotalUnreadNotifications();
    Task TrackRecentlyVisitedRoom(string room);
    Task UnignoreUser(string userId);
    Task UploadAvatar(string mimeType, byte[] data);
    /// <summary>
    /// Unlike UploadAvatar, this returns a string, and it accepts an optional ProgressWatcher for
    /// the upload.
    /// </summary>
    Task<string> UploadMedia(string mimeType, byte[] data, ProgressWatcher? progressWatcher);
    /// <summary>
    /// Only the OAuthConfiguration is required; the prompt, login hint, device ID and the
    /// additional-scopes array may all be null.
    /// </summary>
    Task<uniffi.matrix_sdk.OAuthAuthorizationData> UrlForOauth(OAuthConfiguration oauthConfiguration, OAuthPrompt? prompt, string? loginHint, string? deviceId, string[]? additionalScopes);
    string UserId();
    string UserIdServerName();
    Task AddRecentEmoji(string emoji);
    Task<RecentEmoji[]> GetRecentEmojis();
    SearchService SearchService();
}

/// <summary>
/// Every member except Build returns ClientBuilder, so settings can be chained in one expression.
/// Build is the single async step and yields Task&lt;Client&gt;.
/// </summary>
internal interface IClientBuilder {
    /// <summary>
    /// The argument is a jagged array, with one inner byte array per entry.
    /// </summary>
    ClientBuilder AddRootCertificates(byte[][] certificates);
    ClientBuilder AutoEnableBackups(bool autoEnableBackups);
    ClientBuilder AutoEnableCrossSigning(bool autoEnableCrossSigning);
    ClientBuilder BackupDownloadStrategy(uniffi.matrix_sdk.BackupDownloadStrategy backupDownloadStrategy);
    Task<Client> Build();
    ClientBuilder CrossProcessLockConfig(CrossProcessLockConfig crossProcessLockConfig);
    ClientBuilder DecryptionSettings(uniffi.matrix_sdk_crypto.DecryptionSettings decryptionSettings);
    /// <summary>
    /// These three switches take no argument, unlike the bool-taking setters around them.
    /// </summary>
    ClientBuilder DisableAutomaticTokenRefresh();
    ClientBuilder DisableBuiltInRootCertificates();
    ClientBuilder DisableSslVerification();
    ClientBuilder DisableWellKnownLookup(bool disableWellKnownLookup);
    ClientBuilder DmRoomDefinition(uniffi.matrix_sdk_base.DmRoomDefinition dmRoomDefinition);
    ClientBuilder EnableAutomaticBackPagination(bool enableAutomaticBackPagination);
    ClientBuilder EnableShareHistoryOnInvite(bool enableShareHistoryOnInvite);
    ClientBuilder HomeserverUrl(string url);
    ClientBuilder InMemoryStore();
    ClientBuilder Proxy(string url);
    ClientBuilder RequestConfig(RequestConfig config);
    ClientBuilder RoomKeyRecipientStrategy(uniffi.matrix_sdk_crypto.CollectStrategy strategy);
    ClientBuilder ServerName(string serverName);
    ClientBuilder ServerNameFromUserId(string userId);
    ClientBuilder ServerNameOrHomeserverUrl(string serverNameOrUrl);
    /// <summary>
    /// The data path and cache path are given together in one call.
    /// </summary>
    ClientBuilder SessionPaths(string dataPath, string cachePath);
    ClientBuilder SetSessionDelegate(ClientSessionDelegate sessionDelegate);
    ClientBuilder SlidingSyncVersionBuilder(SlidingSyncVersionBuilder versionBuilder);
    ClientBuilder SqliteStore(SqliteStoreBuilder config);
    ClientBuilder SystemIsMemoryConstrained();
    /// <summary>
    /// Two separate flags: enabled and threadSubscriptions.
    /// </summary>
    ClientBuilder ThreadsEnabled(bool enabled, bool threadSubscriptions);
    ClientBuilder UserAgent(string userAgent);
    /// <summary>
    /// This setter needs both a path and a password string.
    /// </summary>
    ClientBuilder WithSearchIndexStore(string path, string password);
}

/// <summary>
/// Encryption surface. BackupState, RecoveryState and VerificationState are read synchronously, and
/// each one has a listener member that returns a TaskHandle for changes.
/// </summary>
internal interface IEncryption {
    Task<bool> BackupExistsOnServer();
    BackupState BackupState();
    TaskHandle BackupStateListener(BackupStateListener listener);
    /// <summary>
    /// The display name may be null, but the pickle key is required; the call returns a string.
    /// </summary>
    Task<string> CreateDehydratedDevice(string? displayName, string pickleKey);
    Task<string?> Curve25519Key();
    TaskHandle DehydratedDeviceEventListener(DehydratedDeviceEventListener listener);
    Task DeleteDehydratedDevice();
    Task DisableRecovery();
    Task<string?> Ed25519Key();
    Task EnableBackups();
    /// <summary>
    /// The passphrase may be null, but the progress listener is required. The call returns a
    /// string.
    /// </summary>
    Task<string> EnableRecovery(bool waitForBackupsToUpload, string? passphrase, EnableRecoveryProgressListener progressListener);
    Task<bool> HasDevicesToVerifyAgainst();
    Task ImportSecretsBundle(SecretsBundleWithUserId secretsBundle);
    Task<bool> IsDehydratedDeviceSupported();
    Task<bool> IsLastDevice();
    /// <summary>
    /// Recover returns nothing, RecoverAndFixBackup likewise, and RecoverAndReset returns a string
    /// built from the old key it is given.
    /// </summary>
    Task Recover(string recoveryKey);
    Task RecoverAndFixBackup(string recoveryKey);
    Task<string> RecoverAndReset(string oldRecoveryKey);
    RecoveryState RecoveryState();
    TaskHandle RecoveryStateListener(RecoveryStateListener listener);
    Task<bool> RehydrateDehydratedDevice(string pickleKey);
    /// <summary>
    /// The handle is nullable, so callers must allow for a null result before calling Reset or
    /// Cancel.
    /// </summary>
    Task<IdentityResetHandle?> ResetIdentity();
    Task<string> ResetRecoveryKey();
    Task StartDehydratedDevices(string recoveryKey, StartDehydratedDevicesSettings settings);
    /// <summary>
    /// Stopping is synchronous and returns void, while starting below is awaited and needs a
    /// recovery key and settings.
    /// </summary>
    void StopDehydratedDevices();
    /// <summary>
    /// The fallbackToServer flag is passed through, and the identity returned may be null.
    /// </summary>
    Task<UserIdentity?> UserIdentity(string userId, bool fallbackToServer);
    VerificationState VerificationState();
    TaskHandle VerificationStateListener(VerificationStateListener listener);
    /// <summary>
    /// The progress listener is optional.
    /// </summary>
    Task WaitForBackupUploadSteadyState(BackupSteadyStateListener? progressListener);
    Task WaitForE2eeInitializationTasks();
}

/// <summary>
/// Generate only takes a progress listener, while Scan also needs parsed QrCodeData; each call uses
/// its own listener type.
/// </summary>
internal interface IGrantLoginWithQrCodeHandler {
    Task Generate(GrantGeneratedQrLoginProgressListener progressListener);
    Task Scan(QrCodeData qrCodeData, GrantQrLoginProgressListener progressListener);
}

/// <summary>
/// Every capability query here is awaited. Refresh is a separate member that returns no value.
/// </summary>
internal interface IHomeserverCapabilities {
    Task<bool> CanChangeAvatar();
    Task<bool> CanChangeDisplayname();
    Task<bool> CanChangePassword();
    Task<bool> CanChangeThirdpartyIds();
    Task<bool> CanGetLoginToken();
    Task<ExtendedProfileFields> ExtendedProfileFields();
    Task<bool> ForgetsRoomWhenLeaving();
    Task Refresh();
}

/// <summary>
/// All members here are synchronous reads of a details object the client hands back from an awaited
/// call.
/// </summary>
internal interface IHomeserverLoginDetails {
    SlidingSyncVersion SlidingSyncVersion();
    OAuthPrompt[] SupportedOauthPrompts();
    bool SupportsOauthLogin();
    bool SupportsPasswordLogin();
    bool SupportsSsoLogin();
    string Url();
}

/// <summary>
/// AuthType is read synchronously, while Reset takes optional AuthData and Cancel is awaited.
/// </summary>
internal interface IIdentityResetHandle {
    CrossSigningResetAuthType AuthType();
    Task Cancel();
    Task Reset(AuthData? auth);
}

internal interface IInReplyToDetails {
    EmbeddedEventDetails Event();
    string EventId();
}

/// <summary>
/// The reason is optional on both decline variants.
/// </summary>
internal interface IKnockRequestActions {
    Task Accept();
    Task Decline(string? reason);
    Task DeclineAndBan(string? reason);
    Task MarkAsSeen();
}

internal interface IMediaSource {
    string ToJson();
    string Url();
}

/// <summary>
/// GetNotifications takes an array of requests and returns a dictionary keyed by string, while
/// GetNotification handles a single room and event pair.
/// </summary>
internal interface INotificationClient {
    Task<NotificationStatus> GetNotification(string roomId, string eventId);
    Task<Dictionary<string, BatchNotificationResult>> GetNotifications(NotificationItemsRequest[] requests);
    Room? GetRoom(string roomId);
    NotificationClientTimeouts Timeouts();
}

/// <summary>
/// The mode queries are keyed by two flags, isEncrypted and isOneToOne, giving four combinations.
/// For example, (true, false) selects the encrypted, non-one-to-one case.
/// </summary>
internal interface INotificationSettings {
    Task<bool> CanHomeserverPushEncryptedEventToDevice();
    Task<bool> CanPushEncryptedEventToDevice();
    Task<bool> ContainsKeywordsRules();
    Task<RoomNotificationMode> GetDefaultRoomNotificationMode(bool isEncrypted, bool isOneToOne);
    Task<String?> GetRawPushRules();
    Task<RoomNotificationSettings> GetRoomNotificationSettings(String roomId, bool isEncrypted, bool isOneToOne);
    /// <summary>
    /// The enabled argument is a bool?, so it has three states: true, false or null.
    /// </summary>
    Task<String[]> GetRoomsWithUserDefinedRules(bool? enabled);
    Task<RoomNotificationMode?> GetUserDefinedRoomNotificationMode(String roomId);
    Task<bool> IsCallEnabled();
    Task<bool> IsInviteForMeEnabled();
    Task<bool> IsRoomMentionEnabled();
    Task<bool> IsUserMentionEnabled();
    Task RestoreDefaultRoomNotificationMode(String roomId);
    Task SetCallEnabled(bool enabled);
    Task SetCustomPushRule(String ruleId, RuleKind ruleKind, Action[] actions, PushCondition[] conditions);
    Task SetDefaultRoomNotificationMode(bool isEncrypted, bool isOneToOne, RoomNotificationMode mode);
    /// <summary>
    /// Unlike most members here, this is synchronous and void, and it takes a nullable delegate.
    /// </summary>
    void SetDelegate(NotificationSettingsDelegate? @delegate);
    Task SetInviteForMeEnabled(bool enabled);
    Task SetRoomMentionEnabled(bool enabled);
    Task SetRoomNotificationMode(String roomId, RoomNotificationMode mode);
    Task SetUserMentionEnabled(bool enabled);
    Task UnmuteRoom(String roomId, bool isEncrypted, bool isOneToOne);
}

/// <summary>
/// Estimate is synchronous and takes the password together with an array of extra user inputs.
/// </summary>
internal interface IPasswordStrengthEstimator {
    PasswordStrengthEstimate Estimate(String password, String[] userInputs);
    PasswordStrengthThresholds Thresholds();
}

/// <summary>
/// BaseUrl and ServerName may be null, while ToBytes always returns an array.
/// </summary>
internal interface IQrCodeData {
    string? BaseUrl();
    uniffi.matrix_sdk_crypto.QrCodeIntent Intent();
    string? ServerName();
    byte[] ToBytes();
}

/// <summary>
/// Room surface. The member counts are synchronous ulong reads, while pairs such as Members and
/// MembersNoSync, and ActiveHumanMemberIds and ActiveHumanMemberIdsNoSync, are both awaited.
/// </summary>
internal interface IRoom {
    Task<string[]> ActiveHumanMemberIds();
    Task<string[]> ActiveHumanMemberIdsNoSync();
    ulong ActiveMembersCount();
    string[] ActiveRoomCallParticipants();
    string[] AlternativeAliases();
    Task ApplyPowerLevelChanges(uniffi.matrix_sdk.RoomPowerLevelChanges changes);
    string? AvatarUrl();
    Task BanUser(string userId, string? reason);
    string? CanonicalAlias();
    /// <summary>
    /// The threadRoot argument may be null, and the same argument appears on LoadComposerDraft and
    /// SaveComposerDraft.
    /// </summary>
    Task ClearComposerDraft(string? threadRoot);
    Task DeclineCall(string rtcNotificationEventId);
    Task DiscardRoomKey();
    string? DisplayName();
    Task Edit(string eventId, RoomMessageEventContentWithoutRelation newContent);
    Task EnableEncryption();
    void EnableSendQueue(bool enable);
    uniffi.matrix_sdk_base.EncryptionState EncryptionState();
    Task<ThreadSubscription?> FetchThreadSubscription(string threadRootEventId);
    Task Forget();
    Task<RoomPowerLevels> GetPowerLevels();
    Task<RoomVisibility> GetRoomVisibility();
    bool HasActiveRoomCall();
    Task<RoomHero[]> Heroes();
    string Id();
    /// <summary>
    /// Devices are passed as a map from string to string arrays, together with the SendHandle of
    /// the send concerned.
    /// </summary>
    Task IgnoreDeviceTrustAndResend(Dictionary<string, string[]> devices, SendHandle sendHandle);
    Task IgnoreUser(string userId);
    Task InviteUserById(string userId);
    ulong InvitedMembersCount();
    Task<RoomMember?> Inviter();
    Task<bool> IsDirect();
    Task<bool> IsEncrypted();
    /// <summary>
    /// IsPublic is a bool?, so callers must handle null as well as true and false.
    /// </summary>
    bool? IsPublic();
    bool IsSendQueueEnabled();
    bool IsSpace();
    Task Join();
    ulong JoinedMembersCount();
    Task KickUser(string userId, string? reason);
    Task<uniffi.matrix_sdk_base.EncryptionState> LatestEncryptionState();
    Task<LatestEventValue> LatestEvent();
    Task Leave();
    Task<LiveLocationsObserver> LiveLocationsObserver();
    Task<ComposerDraft?> LoadComposerDraft(string? threadRoot);
    Task<TimelineEvent> LoadOrFetchEvent(string eventId);
    /// <summary>
    /// A null relationFilter is accepted.
    /// </summary>
    Task<EventWithRelations> LoadOrFetchEventWithRelations(string eventId, RelationType[]? relationFilter);
    Task<UserReceipt?> LoadUserReceipt(ReceiptType receiptType, ReceiptThread thread, string userId);
    Task MarkAsFullyReadUnchecked(string eventId);
    Task MarkAsRead(ReceiptType receiptType);
    Task<string> MatrixToEventPermalink(string eventId);
    Task<string> MatrixToPermalink();
    Task<RoomMember> Member(string userId);
    Task<string?> MemberAvatarUrl(string userId);
    Task<string?> MemberDisplayName(string userId);
    Task<RoomMemberWithSenderInfo> MemberWithSenderInfo(string userId);
    /// <summary>
    /// Members are returned through an iterator rather than as an array.
    /// </summary>
    Task<RoomMembersIterator> Members();
    Task<RoomMembersIterator> MembersNoSync();
    Membership Membership();
    string OwnUserId();
    PredecessorRoom? PredecessorRoom();
    Task<RoomPreview> PreviewRoom(string[] via);
    /// <summary>
    /// The @ prefix marks alias as an identifier here and on the alias members below.
    /// </summary>
    Task<bool> PublishRoomAliasInRoomDirectory(string @alias);
    string? RawName();
    Task Redact(string eventId, string? reason);
    Task RemoveAvatar();
    Task<bool> RemoveRoomAliasFromRoomDirectory(string @alias);
    Task ReportContent(string eventId, string? reason);
    Task ReportRoom(string reason);
    Task<RoomPowerLevels> ResetPowerLevels();
    Task<string[]> RoomEventsDebugString();
    Task<RoomInfo> RoomInfo();
    Task SaveComposerDraft(ComposerDraft draft, string? threadRoot);
    Task SendLiveLocation(string geoUri);
    Task SendRaw(string eventType, string content);
    Task SendSingleReceipt(ReceiptType receiptType, ReceiptThread thread, string eventId);
    Task<string> SendStateEventRaw(string eventType, string stateKey, string content);
    /// <summary>
    /// The tag order is an optional double.
    /// </summary>
    Task SetIsFavourite(bool isFavourite, double? tagOrder);
    Task SetIsLowPriority(bool isLowPriority, double? tagOrder);
    Task SetName(string name);
    Task SetOwnMemberDisplayName(string? displayName);
    Task SetThreadSubscription(string threadRootEventId, bool subscribed);
    Task SetTopic(string topic);
    Task SetUnreadFlag(bool newValue);
    /// <summary>
    /// The duration is a ulong count of milliseconds, and the call returns a string.
    /// </summary>
    Task<string> StartLiveLocationShare(ulong durationMillis);
    Task StopLiveLocationShare();
    /// <summary>
    /// Here too the subscription shapes are mixed: call-decline, room-info and typing subscriptions
    /// return TaskHandle directly, while the others must be awaited.
    /// </summary>
    TaskHandle SubscribeToCallDeclineEvents(string rtcNotificationEventId, CallDeclineListener listener);
    Task<TaskHandle> SubscribeToIdentityStatusChanges(IdentityStatusChangeListener listener);
    Task<TaskHandle> SubscribeToKnockRequests(KnockRequestsListener listener);
    TaskHandle SubscribeToRoomInfoUpdates(RoomInfoListener listener);
    Task<TaskHandle> SubscribeToSendQueueUpdates(SendQueueListener listener);
    TaskHandle SubscribeToTypingNotifications(TypingNotificationsListener listener);
    SuccessorRoom? SuccessorRoom();
    Task<uniffi.matrix_sdk.RoomMemberRole> SuggestedRoleForUser(string userId);
    ThreadListService ThreadListService();
    Task<Timeline> Timeline();
    Task<Timeline> TimelineWithConfiguration(TimelineConfiguration configuration);
    string? Topic();
    Task TypingNotice(bool isTyping);
    Task UnbanUser(string userId, string? reason);
    /// <summary>
    /// The canonical alias may be null, while the alternative aliases array is required.
    /// </summary>
    Task UpdateCanonicalAlias(string? @alias, string[] altAliases);
    Task UpdateHistoryVisibility(RoomHistoryVisibility visibility);
    Task UpdateJoinRules(JoinRule newRule);
    Task UpdatePowerLevelsForUsers(UserPowerLevelUpdate[] updates);
    Task UpdateRoomVisibility(RoomVisibility visibility);
    Task UploadAvatar(string mimeType, byte[] data, ImageInfo? mediaInfo);
    Task WithdrawVerificationAndResend(string[] userIds, SendHandle sendHandle);
}

/// <summary>
/// SyncIndicator takes two uint delays in milliseconds, so each delay can range from 0 to about
/// 4.29 billion.
/// </summary>
internal interface IRoomListService {
    Task<RoomList> AllRooms();
    void RemoveRoomSubscriptions(string[] roomIds);
    Task ResetAndAddRoomSubscriptions(string[] roomIds);
    Room Room(string roomId);
    Task SetRoomSubscriptions(string[] roomIds);
    TaskHandle State(RoomListServiceStateListener listener);
    TaskHandle SyncIndicator(uint delayBeforeShowingInMs, uint delayBeforeHidingInMs, RoomListServiceSyncIndicatorListener listener);
}

/// <summary>
/// Len is a uint, and NextChunk takes a uint chunk size. Its result is nullable, so a loop over
/// chunks must check for null before reading.
/// </summary>
internal interface IRoomMembersIterator {
    uint Len();
    RoomMember[]? NextChunk(uint chunkSize);
}

internal interface IRoomMessageEventContentWithoutRelation {
    /// <summary>
    /// Returns a RoomMessageEventContentWithoutRelation, so a caller uses the returned value rather
    /// than the receiver.
    /// </summary>
    RoomMessageEventContentWithoutRelation WithMentions(Mentions mentions);
}

/// <summary>
/// Each CanOwnUser member has a CanUser twin that takes an explicit userId. Events and
/// UserPowerLevels return levels as long values.
/// </summary>
internal interface IRoomPowerLevels {
    bool CanOwnUserBan();
    bool CanOwnUserInvite();
    bool CanOwnUserKick();
    bool CanOwnUserPinUnpin();
    bool CanOwnUserRedactOther();
    bool CanOwnUserRedactOwn();
    bool CanOwnUserSendMessage(uniffi.ruma_events.MessageLikeEventType message);
    bool CanOwnUserSendState(uniffi.ruma_events.StateEventType stateEvent);
    bool CanOwnUserTriggerRoomNotification();
    bool CanUserBan(string userId);
    bool CanUserInvite(string userId);
    bool CanUserKick(string userId);
    bool CanUserPinUnpin(string userId);
    bool CanUserRedactOther(string userId);
    bool CanUserRedactOwn(string userId);
    bool CanUserSendMessage(string userId, uniffi.ruma_events.MessageLikeEventType message);
    bool CanUserSendState(string userId, uniffi.ruma_events.StateEventType stateEvent);
    bool CanUserTriggerRoomNotification(string userId);
    Dictionary<FfiTimelineEventType, long> Events();
    Dictionary<string, long> UserPowerLevels();
    RoomPowerLevelsValues Values();
}

internal interface IRoomPreview {
    Task Forget();
    RoomPreviewInfo Info();
    Task<RoomMember?> Inviter();
    Task Leave();
    Task<RoomMemberWithSenderInfo?> OwnMembershipDetails();
}

/// <summary>
/// PaginationState gives a synchronous snapshot, while SubscribeToPaginationStateUpdates returns a
/// TaskHandle directly. SubscribeToResults, by contrast, must be awaited.
/// </summary>
internal interface ISearchService {
    Task Paginate();
    uniffi.matrix_sdk_ui.SearchServicePaginationState PaginationState();
    Task SetQuery(string query);
    TaskHandle SubscribeToPaginationStateUpdates(SearchServicePaginationStateListener listener);
    Task<TaskHandle> SubscribeToResults(SearchServiceResultsListener listener);
}

internal interface ISecretsBundleWithUserId {
    bool ContainsBackupKey();
}

/// <summary>
/// All verification steps are awaited except SetDelegate, which is synchronous and takes a nullable
/// delegate.
/// </summary>
internal interface ISessionVerificationController {
    Task AcceptVerificationRequest();
    Task AcknowledgeVerificationRequest(string senderId, string flowId);
    Task ApproveVerification();
    Task CancelVerification();
    Task DeclineVerification();
    Task RequestDeviceVerification();
    Task RequestUserVerification(string userId);
    void SetDelegate(SessionVerificationControllerDelegate? @delegate);
    Task StartSasVerification();
}

internal interface ISessionVerificationEmoji {
    string Description();
    string Symbol();
}

internal interface ISpaceService {
    Task AddChildToSpace(string childId, string spaceId);
    Task<SpaceRoom[]> EditableSpaces();
    Task<SpaceRoom?> GetSpaceRoom(string roomId);
    /// <summary>
    /// This returns only string IDs, while JoinedParentsOfChild below returns full SpaceRoom
    /// values.
    /// </summary>
    Task<string[]> JoinedParentIdsOfChild(string childId);
    Task<SpaceRoom[]> JoinedParentsOfChild(string childId);
    Task<LeaveSpaceHandle> LeaveSpace(string spaceId);
    Task RemoveChildFromSpace(string childId, string spaceId);
    Task<SpaceFilter[]> SpaceFilters();
    Task<SpaceRoomList> SpaceRoomList(string spaceId);
    Task<TaskHandle> SubscribeToSpaceFilters(SpaceServiceSpaceFiltersListener listener);
    Task<TaskHandle> SubscribeToTopLevelJoinedSpaces(SpaceServiceJoinedSpacesListener listener);
    Task<string[]> TopLevelAncestorsOf(string childId);
    Task<SpaceRoom[]> TopLevelJoinedSpaces();
}

internal interface IThreadListService {
    /// <summary>
    /// Items is read synchronously, while Paginate and Reset are awaited.
    /// </summary>
    ThreadListItem[] Items();
    System.Threading.Tasks.Task Paginate();
    uniffi.matrix_sdk_ui.ThreadListPaginationState PaginationState();
    System.Threading.Tasks.Task Reset();
    TaskHandle SubscribeToItemsUpdates(ThreadListEntriesListener listener);
    TaskHandle SubscribeToPaginationStateUpdates(ThreadListPaginationStateListener listener);
}

internal interface IThreadSummary {
    EmbeddedEventDetails LatestEvent();
    ulong NumReplies();
}

/// <summary>
/// Timeline surface. Plain sends return Task&lt;SendHandle&gt;, while the attachment and gallery
/// sends return join handles synchronously.
/// </summary>
internal interface ITimeline {
    Task<TaskHandle> AddListener(TimelineListener listener);
    RoomMessageEventContentWithoutRelation CreateMessageContent(MessageType msgType);
    /// <summary>
    /// maxSelections is a byte, so at most 255 selections can be expressed.
    /// </summary>
    Task CreatePoll(string question, string[] answers, byte maxSelections, PollKind pollKind);
    Task Edit(EventOrTransactionId eventOrTransactionId, EditedContent newContent);
    Task<EditRevisionRecord[]> EditRevisions(string eventId);
    Task EndPoll(string pollStartEventId, string text);
    Task FetchDetailsForEvent(string eventId);
    Task FetchMembers();
    Task<EventTimelineItem> GetEventTimelineItemByEventId(string eventId);
    Task<string?> LatestEventId();
    Task<InReplyToDetails> LoadReplyDetails(string eventIdStr);
    Task MarkAsRead(ReceiptType receiptType);
    /// <summary>
    /// numEvents is a ushort, so one pagination call asks for at most 65535 events.
    /// </summary>
    Task<bool> PaginateBackwards(ushort numEvents);
    Task<bool> PaginateForwards(ushort numEvents);
    Task<bool> PinEvent(string eventId);
    Task RedactEvent(EventOrTransactionId eventOrTransactionId, string? reason);
    /// <summary>
    /// RetryDecryption is synchronous and void, and takes an array of session ID strings.
    /// </summary>
    void RetryDecryption(string[] sessionIds);
    Task<SendHandle> Send(RoomMessageEventContentWithoutRelation msg);
    SendAttachmentJoinHandle SendAudio(UploadParameters @params, AudioInfo audioInfo);
    SendAttachmentJoinHandle SendFile(UploadParameters @params, FileInfo fileInfo);
    SendAttachmentJoinHandle SendImage(UploadParameters @params, UploadSource? thumbnailSource, ImageInfo imageInfo);
    /// <summary>
    /// The zoom level is an optional byte, and description, asset type and replied-to event ID may
    /// also be null.
    /// </summary>
    Task SendLocation(string body, string geoUri, string? description, byte? zoomLevel, AssetType? assetType, string? repliedToEventId);
    Task SendPollResponse(string pollStartEventId, string[] answers);
    Task SendReadReceipt(ReceiptType receiptType, string eventId);
    Task<SendHandle> SendReply(RoomMessageEventContentWithoutRelation msg, string eventId);
    SendAttachmentJoinHandle SendVideo(UploadParameters @params, UploadSource? thumbnailSource, VideoInfo videoInfo);
    /// <summary>
    /// The waveform is passed as a float array alongside the audio info.
    /// </summary>
    SendAttachmentJoinHandle SendVoiceMessage(UploadParameters @params, AudioInfo audioInfo, float[] waveform);
    /// <summary>
    /// The extra content is an optional JSON string.
    /// </summary>
    Task<SendHandle> SendWithExtraContent(RoomMessageEventContentWithoutRelation msg, string? extraContentJson);
    Task<TaskHandle> SubscribeToBackPaginationStatus(PaginationStatusListener listener);
    Task<bool> ToggleReaction(EventOrTransactionId itemId, string key);
    Task<bool> ToggleReactionWithExtraContent(EventOrTransactionId itemId, string key, string? extraContentJson);
    Task<bool> UnpinEvent(string eventId);
    SendGalleryJoinHandle SendGallery(GalleryUploadParameters @params, GalleryItemInfo[] itemInfos);
}

internal interface ITimelineEvent {
    TimelineEventContent Content();
    string EventId();
    string SenderId();
    string? ThreadRootEventId();
    /// <summary>
    /// The timestamp is a ulong, so it cannot be negative.
    /// </summary>
    ulong Timestamp();
}

internal interface ITimelineItem {
    /// <summary>
    /// AsEvent and AsVirtual both return nullable values, so a caller checks which one is non-null.
    /// </summary>
    EventTimelineItem? AsEvent();
    VirtualTimelineItem? AsVirtual();
    string FmtDebug();
    TimelineUniqueId UniqueId();
}

internal interface IUnreadNotificationsCount {
    bool HasNotifications();
    uint HighlightCount();
    /// <summary>
    /// Both counts are uint, and HasNotifications is read separately from them.
    /// </summary>
    uint NotificationCount();
}

internal interface IUserIdentity {
    bool HasVerificationViolation();
    bool IsVerified();
    string? MasterKey();
    Task Pin();
    bool WasPreviouslyVerified();
    Task WithdrawVerification();
}

internal interface IWidgetDriver {
    /// <summary>
    /// Run is awaited and needs both the room and a capabilities provider.
    /// </summary>
    Task Run(Room room, WidgetCapabilitiesProvider capabilitiesProvider);
}

internal interface IWidgetDriverHandle {
    /// <summary>
    /// Recv is awaited and may yield null, while Send is synchronous and returns a bool.
    /// </summary>
    Task<string?> Recv();
    bool Send(string msg);
}
