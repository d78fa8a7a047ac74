/*
 * Models a set of error kinds as nested records that all derive from one base record, so a caller
 * tells the cases apart by matching on the runtime type, for example with type patterns in a
 * switch. Most cases carry no data, while a few carry details such as a status and body, a retry
 * delay, a room version or a code string. Because they are records, two values are equal only when
 * they are the same case and every carried value matches.
 */
#pragma warning disable 105
using System;
using System.Runtime.CompilerServices;

namespace uniffi.matrix_sdk_ffi {
/// <summary>
/// The base record adds no members of its own. Record equality already checks the exact runtime
/// type through its equality contract, so a BadJson value never equals a BadAlias value, even
/// though neither holds any data.
/// </summary>
internal record ErrorKind : IEquatable<ErrorKind>
{
    public record BadAlias: ErrorKind {
    }
    
    public record BadJson: ErrorKind {
    }
    
    public record BadState: ErrorKind {
    }
    
    /// <summary>
    /// Status is nullable, so this case can hold a Body with no numeric status at all.
    /// </summary>
    public record BadStatus(
        ushort? Status, 
        string Body
    ) : ErrorKind {

        /// <summary>
        /// This explicit property, initialized from the positional parameter, takes the place of
        /// the one the record would otherwise generate. It keeps init, so a with-expression can
        /// still copy the value with a changed Status.
        /// </summary>
        public ushort? Status { get; init; } = Status;
        public string Body { get; init; } = Body;
    }
    
    public record CannotLeaveServerNoticeRoom: ErrorKind {
    }
    
    public record CannotOverwriteMedia: ErrorKind {
    }
    
    public record CaptchaInvalid: ErrorKind {
    }
    
    public record CaptchaNeeded: ErrorKind {
    }
    
    public record ConnectionFailed: ErrorKind {
    }
    
    public record ConnectionTimeout: ErrorKind {
    }
    
    public record DuplicateAnnotation: ErrorKind {
    }
    
    public record Exclusive: ErrorKind {
    }
    
    public record Forbidden: ErrorKind {
    }
    
    public record GuestAccessForbidden: ErrorKind {
    }
    
    public record IncompatibleRoomVersion(
        string RoomVersion
    ) : ErrorKind {

        public string RoomVersion { get; init; } = RoomVersion;
    }
    
    public record InvalidParam: ErrorKind {
    }
    
    public record InvalidRoomState: ErrorKind {
    }
    
    public record InvalidUsername: ErrorKind {
    }
    
    public record LimitExceeded(
        ulong? RetryAfterMs
    ) : ErrorKind {

        /// <summary>
        /// Null leaves the delay unset. Two LimitExceeded values holding 1500 compare equal, but a
        /// value holding 1500 and one holding null do not.
        /// </summary>
        public ulong? RetryAfterMs { get; init; } = RetryAfterMs;
    }
    
    public record MissingParam: ErrorKind {
    }
    
    public record MissingToken: ErrorKind {
    }
    
    public record NotFound: ErrorKind {
    }
    
    public record NotJson: ErrorKind {
    }
    
    public record NotYetUploaded: ErrorKind {
    }
    
    public record ResourceLimitExceeded(
        string AdminContact
    ) : ErrorKind {

        public string AdminContact { get; init; } = AdminContact;
    }
    
    public record RoomInUse: ErrorKind {
    }
    
    public record ServerNotTrusted: ErrorKind {
    }
    
    public record ThreepidAuthFailed: ErrorKind {
    }
    
    public record ThreepidDenied: ErrorKind {
    }
    
    public record ThreepidInUse: ErrorKind {
    }
    
    public record ThreepidMediumNotSupported: ErrorKind {
    }
    
    public record ThreepidNotFound: ErrorKind {
    }
    
    public record TooLarge: ErrorKind {
    }
    
    public record UnableToAuthorizeJoin: ErrorKind {
    }
    
    public record UnableToGrantJoin: ErrorKind {
    }
    
    public record Unauthorized: ErrorKind {
    }
    
    public record Unknown: ErrorKind {
    }
    
    public record UnknownToken(
        bool SoftLogout
    ) : ErrorKind {

        public bool SoftLogout { get; init; } = SoftLogout;
    }
    
    public record Unrecognized: ErrorKind {
    }
    
    public record UnsupportedRoomVersion: ErrorKind {
    }
    
    public record UrlNotSet: ErrorKind {
    }
    
    public record UserDeactivated: ErrorKind {
    }
    
    public record UserInUse: ErrorKind {
    }
    
    public record UserLocked: ErrorKind {
    }
    
    public record UserSuspended: ErrorKind {
    }
    
    public record WeakPassword: ErrorKind {
    }
    
    public record WrongRoomKeysVersion(
        string CurrentVersion
    ) : ErrorKind {

        public string CurrentVersion { get; init; } = CurrentVersion;
    }
    
    /// <summary>
    /// Errcode takes part in equality through ordinary string comparison, so two Custom values
    /// match only when their strings are exactly the same.
    /// </summary>
    public record Custom(
        string Errcode
    ) : ErrorKind {

        public string Errcode { get; init; } = Errcode;
    }
}
}
