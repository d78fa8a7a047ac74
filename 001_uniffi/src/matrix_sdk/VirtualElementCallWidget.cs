using System;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;





#pragma warning disable 8625
namespace uniffi.matrix_sdk {
internal record // The Element Call widget configuration.
    VirtualElementCallWidgetConfig (
    // Whether the user wants to start a new call or join an existing one.
    Intent? Intent, 
    // Start element-call without asking the user to click "Join" first.
    bool? SkipLobby = null, 
    // The style to use when rendering the app header.
    HeaderStyle? Header = null, 
    // Whether to hide the header. Shorthand for `header: None`.
    bool? HideHeader = null, 
    // Whether the widget should be loaded before the call is joined.
    bool? Preload = null, 
    // Whether element-call should show an app prompt.
    bool? AppPrompt = null, 
    // Feature flag: Whether the call should be confined to the current room. if true,
    // switching rooms in the UI will be disabled. The widget will emit 'close' when the user
    // attempts to switch rooms. if false, switching rooms in the UI will be enabled. The
    // widget will emit 'join_room' actions to change the current room.
    // This parameter will be dropped.
    bool? ConfineToRoom = null, 
    // Whether to hide the screen sharing option.
    bool? HideScreensharing = null, 
    // When `useDeviceSelection` is set in the embedded app's URL parameters, this will
    // indicate whether the platform can control the output and media input.
    bool? ControlledAudioDevices = null, 
    // Tell the widget which kind of notification to send when the call starts.
    NotificationType? SendNotificationType = null) {
}

/// <summary>
/// Serializes the widget config as ten optional fields in a fixed sequence, with no field names on
/// the wire, so position alone identifies each value.
/// </summary>
internal class FfiConverterTypeVirtualElementCallWidgetConfig: FfiConverterRustBuffer<VirtualElementCallWidgetConfig> {
    /// <summary>
    /// One shared stateless instance serves all callers; the converter keeps no per-call data.
    /// </summary>
    public static FfiConverterTypeVirtualElementCallWidgetConfig INSTANCE = new FfiConverterTypeVirtualElementCallWidgetConfig();

    public override VirtualElementCallWidgetConfig Read(BigEndianStream stream) {
        // Each field is read in the order Write emits it; an optional field always occupies at
        // least its presence tag on the wire, so a null value still shifts every later offset.
        return new VirtualElementCallWidgetConfig(
            Intent: FfiConverterOptionalTypeIntent.INSTANCE.Read(stream),
            SkipLobby: FfiConverterOptionalBoolean.INSTANCE.Read(stream),
            Header: FfiConverterOptionalTypeHeaderStyle.INSTANCE.Read(stream),
            HideHeader: FfiConverterOptionalBoolean.INSTANCE.Read(stream),
            Preload: FfiConverterOptionalBoolean.INSTANCE.Read(stream),
            AppPrompt: FfiConverterOptionalBoolean.INSTANCE.Read(stream),
            ConfineToRoom: FfiConverterOptionalBoolean.INSTANCE.Read(stream),
            HideScreensharing: FfiConverterOptionalBoolean.INSTANCE.Read(stream),
            ControlledAudioDevices: FfiConverterOptionalBoolean.INSTANCE.Read(stream),
            SendNotificationType: FfiConverterOptionalTypeNotificationType.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The total must equal the bytes Write produces, field for field, since it sizes the buffer
    /// before writing; a field left out here would make Write run past the allocation.
    /// </summary>
    public override int AllocationSize(VirtualElementCallWidgetConfig value) {
        return 
            FfiConverterOptionalTypeIntent.INSTANCE.AllocationSize(value.Intent) +
            FfiConverterOptionalBoolean.INSTANCE.AllocationSize(value.SkipLobby) +
            FfiConverterOptionalTypeHeaderStyle.INSTANCE.AllocationSize(value.Header) +
            FfiConverterOptionalBoolean.INSTANCE.AllocationSize(value.HideHeader) +
            FfiConverterOptionalBoolean.INSTANCE.AllocationSize(value.Preload) +
            FfiConverterOptionalBoolean.INSTANCE.AllocationSize(value.AppPrompt) +
            FfiConverterOptionalBoolean.INSTANCE.AllocationSize(value.ConfineToRoom) +
            FfiConverterOptionalBoolean.INSTANCE.AllocationSize(value.HideScreensharing) +
            FfiConverterOptionalBoolean.INSTANCE.AllocationSize(value.ControlledAudioDevices) +
            FfiConverterOptionalTypeNotificationType.INSTANCE.AllocationSize(value.SendNotificationType);
    }

    /// <summary>
    /// The writes must stay in the same order as Read and as the peer library's layout; adding or
    /// reordering a field here without the other side misaligns every field after it.
    /// </summary>
    public override void Write(VirtualElementCallWidgetConfig value, BigEndianStream stream) {
        FfiConverterOptionalTypeIntent.INSTANCE.Write(value.Intent, stream);
        FfiConverterOptionalBoolean.INSTANCE.Write(value.SkipLobby, stream);
        FfiConverterOptionalTypeHeaderStyle.INSTANCE.Write(value.Header, stream);
        FfiConverterOptionalBoolean.INSTANCE.Write(value.HideHeader, stream);
        FfiConverterOptionalBoolean.INSTANCE.Write(value.Preload, stream);
        FfiConverterOptionalBoolean.INSTANCE.Write(value.AppPrompt, stream);
        FfiConverterOptionalBoolean.INSTANCE.Write(value.ConfineToRoom, stream);
        FfiConverterOptionalBoolean.INSTANCE.Write(value.HideScreensharing, stream);
        FfiConverterOptionalBoolean.INSTANCE.Write(value.ControlledAudioDevices, stream);
        FfiConverterOptionalTypeNotificationType.INSTANCE.Write(value.SendNotificationType, stream);
    }
}
internal record // The Element Call widget properties.
    VirtualElementCallWidgetProperties (
    // The url to the app. e.g "https://call.element.io", "https://call.element.dev"
    // Also accepts `localhost` urls e.g "https://localhost:8080".
    string ElementCallUrl, 
    // A string for uniquely identifying multiple widget instances.
    string WidgetId, 
    // Encryption system used by element call.
    EncryptionSystem Encryption, 
    // The url that element call should use as its analytics `parentUrl`. in a browser this
    // is the url of the page the widget is loaded in. it can also be used by element call to
    // confirm that it is being embedded (in combination with a widget id). Because the impl
    // is a cross-origin iframe it won't be able to use `window.parent.location.href`.
    string? ParentUrl = null, 
    // Font scale to use in the embedded app.
    double? FontScale = null, 
    // Body font to use. e.g "SF Pro Display"
    string? Font = null, 
    // The Posthog identifier for this user.
    string? PosthogUserId = null, 
    // The Posthog api host.
    string? PosthogApiHost = null, 
    // The Posthog api key.
    string? PosthogApiKey = null, 
    // The url to submit rageshakes to.
    string? RageshakeSubmitUrl = null, 
    // The DSN to use when reporting errors and analytics to Sentry. If this is undefined,
    // Sentry will be disabled.
    string? SentryDsn = null, 
    // Which Sentry environment (e.g. production, development) to send reports under (if
    // Sentry is enabled).
    string? SentryEnvironment = null) {
}

/// <summary>
/// Serializes the widget properties; ElementCallUrl, WidgetId and Encryption are required and are
/// always written, while the rest carry a presence marker.
/// </summary>
internal class FfiConverterTypeVirtualElementCallWidgetProperties: FfiConverterRustBuffer<VirtualElementCallWidgetProperties> {
    public static FfiConverterTypeVirtualElementCallWidgetProperties INSTANCE = new FfiConverterTypeVirtualElementCallWidgetProperties();

    public override VirtualElementCallWidgetProperties Read(BigEndianStream stream) {
        // Read takes fields in wire order, not record order: Encryption is read sixth, after Font,
        // although it is the third positional parameter. The named arguments keep the two orders
        // independent, so reordering parameters is harmless, but the reads must match Write
        // exactly.
        return new VirtualElementCallWidgetProperties(
            ElementCallUrl: FfiConverterString.INSTANCE.Read(stream),
            WidgetId: FfiConverterString.INSTANCE.Read(stream),
            ParentUrl: FfiConverterOptionalString.INSTANCE.Read(stream),
            FontScale: FfiConverterOptionalDouble.INSTANCE.Read(stream),
            Font: FfiConverterOptionalString.INSTANCE.Read(stream),
            Encryption: FfiConverterTypeEncryptionSystem.INSTANCE.Read(stream),
            PosthogUserId: FfiConverterOptionalString.INSTANCE.Read(stream),
            PosthogApiHost: FfiConverterOptionalString.INSTANCE.Read(stream),
            PosthogApiKey: FfiConverterOptionalString.INSTANCE.Read(stream),
            RageshakeSubmitUrl: FfiConverterOptionalString.INSTANCE.Read(stream),
            SentryDsn: FfiConverterOptionalString.INSTANCE.Read(stream),
            SentryEnvironment: FfiConverterOptionalString.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Kept in step with Write, term for term; the two required strings are counted even when
    /// empty, because a string carries its length on the wire regardless of content.
    /// </summary>
    public override int AllocationSize(VirtualElementCallWidgetProperties value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.ElementCallUrl) +
            FfiConverterString.INSTANCE.AllocationSize(value.WidgetId) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.ParentUrl) +
            FfiConverterOptionalDouble.INSTANCE.AllocationSize(value.FontScale) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.Font) +
            FfiConverterTypeEncryptionSystem.INSTANCE.AllocationSize(value.Encryption) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.PosthogUserId) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.PosthogApiHost) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.PosthogApiKey) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.RageshakeSubmitUrl) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.SentryDsn) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.SentryEnvironment);
    }

    /// <summary>
    /// The write order here defines the buffer layout and must match Read and the peer library
    /// field for field; swapping two optional strings would still parse but silently exchange their
    /// values.
    /// </summary>
    public override void Write(VirtualElementCallWidgetProperties value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.ElementCallUrl, stream);
        FfiConverterString.INSTANCE.Write(value.WidgetId, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.ParentUrl, stream);
        FfiConverterOptionalDouble.INSTANCE.Write(value.FontScale, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.Font, stream);
        FfiConverterTypeEncryptionSystem.INSTANCE.Write(value.Encryption, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.PosthogUserId, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.PosthogApiHost, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.PosthogApiKey, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.RageshakeSubmitUrl, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.SentryDsn, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.SentryEnvironment, stream);
    }
}




/// <summary>
/// Converts BackupDownloadStrategy to and from its integer tag in the shared binary buffer.
/// </summary>
internal class FfiConverterTypeBackupDownloadStrategy : FfiConverterRustBuffer<BackupDownloadStrategy>{
    public static FfiConverterTypeBackupDownloadStrategy INSTANCE = new FfiConverterTypeBackupDownloadStrategy();

    public override BackupDownloadStrategy Read(BigEndianStream stream)
    {
        // The tag is a 32-bit integer starting at 1, not 0; the numbering must match the peer
        // library and the Write switch below.
        var value = stream.ReadInt();
        switch (value) {
            case 1:
                return BackupDownloadStrategy.OneShot;
            case 2:
                return BackupDownloadStrategy.AfterDecryptionFailure;
            case 3:
                return BackupDownloadStrategy.Manual;
            // An unknown tag means the buffer and this mapping disagree; throwing stops the read
            // instead of producing a value the peer never sent.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeBackupDownloadStrategy.Read()", value));
        }
    }

    public override int AllocationSize(BackupDownloadStrategy value)
    {
        // Every variant is sent as a fixed four-byte integer tag, so the size does not depend on
        // the value.
        return 4;
    }

    public override void Write(BackupDownloadStrategy value, BigEndianStream stream)
    {
        // Tags here are the inverse of Read: OneShot 1, AfterDecryptionFailure 2, Manual 3. A new
        // variant needs a case in both switches with the same number.
        switch (value) {
            case BackupDownloadStrategy.OneShot:
                stream.WriteInt(1);
                break;
            case BackupDownloadStrategy.AfterDecryptionFailure:
                stream.WriteInt(2);
                break;
            case BackupDownloadStrategy.Manual:
                stream.WriteInt(3);
                break;
            // Reached only for a value outside the declared variants, such as an integer cast to
            // the enum; nothing is written in that case.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeBackupDownloadStrategy.Write()", value));
        }
    }
}
}
#pragma warning restore 8625
