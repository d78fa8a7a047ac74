namespace uniffi.matrix_sdk_ffi;

// Fieldless enums of matrix_sdk_ffi. Members are declared in wire order: the converter beside each
// type writes the first member as tag 1, the next as 2, and so on.

/// <summary>
/// Kind of asset attached to a shared location.
/// </summary>
internal enum AssetType {
    Sender,
    Pin,
    Unknown,
}

/// <summary>
/// State of the server-side key backup.
/// </summary>
internal enum BackupState {
    Unknown,
    Creating,
    Enabling,
    Resuming,
    Enabled,
    Downloading,
    Disabling,
}

/// <summary>
/// Operator of a push rule room member count condition.
/// </summary>
internal enum ComparisonOperator {
    Eq,
    Lt,
    Gt,
    Ge,
    Le,
}

/// <summary>
/// How often the timeline inserts date dividers.
/// </summary>
internal enum DateDividerMode {
    Daily,
    Monthly,
}

/// <summary>
/// Which secrets a scanned secrets bundle turned out to hold.
/// </summary>
internal enum DetectedSecretsBundle {
    None,
    WithoutBackup,
    UnusedBackup,
    Complete,
}

/// <summary>
/// Which threads a thread list includes.
/// </summary>
internal enum IncludeThreads {
    All,
    Participated,
}

/// <summary>
/// Whether avatars are shown for invites.
/// </summary>
internal enum InviteAvatars {
    On,
    Off,
}

/// <summary>
/// Key derivation algorithm of a secret storage passphrase.
/// </summary>
internal enum KeyDerivationAlgorithm {
    Pbkfd2,
}

/// <summary>
/// Severity of a log line, most severe first.
/// </summary>
internal enum LogLevel {
    Error,
    Warn,
    Info,
    Debug,
    Trace,
}

/// <summary>
/// When media previews are shown.
/// </summary>
internal enum MediaPreviews {
    On,
    Private,
    Off,
}

/// <summary>
/// Estimated strength of a password, weakest first.
/// </summary>
internal enum PasswordStrengthRanking {
    VeryWeak,
    Weak,
    Fair,
    Strong,
    VeryStrong,
}

/// <summary>
/// A hint for making a password stronger.
/// </summary>
internal enum PasswordStrengthSuggestion {
    UseAFewWordsAvoidCommonPhrases,
    NoNeedForSymbolsDigitsOrUppercaseLetters,
    AddAnotherWordOrTwo,
    CapitalizationDoesntHelpVeryMuch,
    AllUppercaseIsAlmostAsEasyToGuessAsAllLowercase,
    ReversedWordsArentMuchHarderToGuess,
    PredictableSubstitutionsDontHelpVeryMuch,
    UseALongerKeyboardPatternWithMoreTurns,
    AvoidRepeatedWordsAndCharacters,
    AvoidSequences,
    AvoidRecentYears,
    AvoidYearsThatAreAssociatedWithYou,
    AvoidDatesAndYearsThatAreAssociatedWithYou,
}

/// <summary>
/// Why a password is weak.
/// </summary>
internal enum PasswordStrengthWarning {
    StraightRowsOfKeysAreEasyToGuess,
    ShortKeyboardPatternsAreEasyToGuess,
    RepeatsLikeAaaAreEasyToGuess,
    RepeatsLikeAbcAbcAreOnlySlightlyHarderToGuess,
    ThisIsATop10Password,
    ThisIsATop100Password,
    ThisIsACommonPassword,
    ThisIsSimilarToACommonlyUsedPassword,
    SequencesLikeAbcAreEasyToGuess,
    RecentYearsAreEasyToGuess,
    AWordByItselfIsEasyToGuess,
    DatesAreOftenEasyToGuess,
    NamesAndSurnamesByThemselvesAreEasyToGuess,
    CommonNamesAndSurnamesAreEasyToGuess,
}

/// <summary>
/// Whether poll results are visible before the poll ends.
/// </summary>
internal enum PollKind {
    Disclosed,
    Undisclosed,
}

/// <summary>
/// Format of the push notifications a pusher receives.
/// </summary>
internal enum PushFormat {
    EventIdOnly,
}

/// <summary>
/// Kind of receipt sent for an event: public read, private read, or fully read marker.
/// </summary>
internal enum ReceiptType {
    Read,
    ReadPrivate,
    FullyRead,
}

/// <summary>
/// State of account recovery (secret storage).
/// </summary>
internal enum RecoveryState {
    Unknown,
    Enabled,
    Disabled,
    Incomplete,
}

/// <summary>
/// Kind of relation between two events.
/// </summary>
internal enum RelationType {
    Annotation,
    Reference,
    Replacement,
    Thread,
}

/// <summary>
/// State of the room list service.
/// </summary>
internal enum RoomListServiceState {
    Initial,
    SettingUp,
    Recovering,
    Running,
    Error,
    Terminated,
}

/// <summary>
/// Whether a sync indicator should be shown.
/// </summary>
internal enum RoomListServiceSyncIndicator {
    Show,
    Hide,
}

/// <summary>
/// The msgtype of an m.room.message event.
/// </summary>
internal enum RoomMessageEventMessageType {
    Audio,
    Emote,
    File,
    Gallery,
    Image,
    Location,
    Notice,
    ServerNotice,
    Text,
    Video,
    VerificationRequest,
    Other,
}

/// <summary>
/// Notification mode of a room.
/// </summary>
internal enum RoomNotificationMode {
    AllMessages,
    MentionsAndKeywordsOnly,
    Mute,
}

/// <summary>
/// Preset of initial state applied when creating a room.
/// </summary>
internal enum RoomPreset {
    PrivateChat,
    PublicChat,
    TrustedPrivateChat,
}

/// <summary>
/// Whether a MatrixRTC call is a video or an audio call.
/// </summary>
internal enum RtcCallIntent {
    Video,
    Audio,
}

/// <summary>
/// How a MatrixRTC call notification is presented.
/// </summary>
internal enum RtcNotificationType {
    Ring,
    Notification,
}

/// <summary>
/// State of the sync service.
/// </summary>
internal enum SyncServiceState {
    Idle,
    Running,
    Terminated,
    Error,
    Offline,
}

/// <summary>
/// Groups of log targets that can be raised to trace level together.
/// </summary>
internal enum TraceLogPacks {
    EventCache,
    SendQueue,
    Timeline,
    NotificationClient,
    SyncProfiling,
    LatestEvents,
    Search,
}

/// <summary>
/// Verification state of the current session.
/// </summary>
internal enum VerificationState {
    Unknown,
    Verified,
    Unverified,
}
