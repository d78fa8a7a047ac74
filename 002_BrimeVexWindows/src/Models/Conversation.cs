/*
 * Wraps one open Matrix room for the chat window and keeps the bindable Rows list in step with the
 * SDK timeline. OpenAsync reads room info, subscribes the room through the engine, gets the
 * timeline and attaches a Listener. For each batch of timeline diffs, the Listener queues one
 * operation per diff and runs them on the dispatcher thread, building each MessageRow as it is
 * applied. It then re-runs retention ageing, starred reconciliation and call folding. Most send,
 * edit, react, poll and pin methods do nothing while _timeline is null, which is before OpenAsync
 * finishes and after DisposeAsync. The shared _disposed flag and _closed token let DisposeAsync
 * stop the open sequence, the decryption retry loop, the retention timer and the listener.
 */
using System.Collections.ObjectModel;
using BrimeVex.Windows.Services;
using Microsoft.UI.Dispatching;
using uniffi.matrix_sdk_ffi;

namespace BrimeVex.Windows.Models;

/// <summary>
/// One open Matrix room, direct or group. It talks to the engine, while the window just binds to Rows.
/// </summary>
internal sealed partial class Conversation : IAsyncDisposable
{
    /// <summary>
    /// Supplies the signed-in UserId, the server Api, the Retention cache, the media Client and
    /// room subscribe and unsubscribe.
    /// </summary>
    private readonly ChatEngine _engine;
    /// <summary>
    /// Dispatcher for the window's thread; Rows updates, badge refreshes and the retention timer
    /// are routed through it.
    /// </summary>
    private readonly DispatcherQueue _ui;
    private readonly Room _room;
    private readonly bool _isGroup;
    /// <summary>
    /// Stays null until OpenAsync has passed every disposal check, and is set back to null by
    /// DisposeAsync.
    /// </summary>
    private Timeline? _timeline;
    /// <summary>
    /// Handle of the timeline subscription; cancelling it stops further OnUpdate callbacks.
    /// </summary>
    private TaskHandle? _listener;
    /// <summary>
    /// Volatile because it is read from the retry loop, timer ticks and listener work after awaits,
    /// so a write from DisposeAsync is seen without a lock.
    /// </summary>
    private volatile bool _disposed;
    /// <summary>
    /// Created on the dispatcher inside StartRetention, so it may still be null if DisposeAsync
    /// runs first; DisposeAsync stops it only if it exists.
    /// </summary>
    private DispatcherQueueTimer? _retentionTimer;
    /// <summary>
    /// Megolm session ids of events that could not be decrypted, added by WaitingFor while rows are
    /// built and read by RetryWaitingLoop under a lock on the set itself. Ids are only added here,
    /// so each retry pass sends the whole set gathered so far.
    /// </summary>
    private readonly HashSet<string> _waitingSessions = new();
    /// <summary>
    /// Cancelled by DisposeAsync so the retry loop's pending delay ends at once instead of sleeping
    /// out its interval.
    /// </summary>
    private readonly CancellationTokenSource _closed = new();

    /// <summary>
    /// Taken from the room once in the constructor and used as the key for the engine, retention
    /// cache, badges endpoint and starred callbacks.
    /// </summary>
    public string RoomId { get; }
    /// <summary>
    /// Set at the start of OpenAsync and also passed to CallEntries.Text when call cards are
    /// labelled.
    /// </summary>
    public string Title { get; private set; } = "";
    /// <summary>
    /// The list the window binds to; the Listener changes it only from work queued on _ui.
    /// </summary>
    public ObservableCollection<MessageRow> Rows { get; } = new();
    /// <summary>
    /// When null, MarkReadAsync treats read receipts as off and sends a private receipt.
    /// </summary>
    public Privacy? Privacy { get; init; }
    /// <summary>Raised for a starred message that was deleted (null text) or edited (its new text).</summary>
    public Action<string, string, string?>? StarredChanged { get; set; }
    /// <summary>
    /// Lookup of (roomId, eventId) for starred messages; ReconcileStarred does nothing unless both
    /// this and StarredChanged are set.
    /// </summary>
    public Func<string, string, bool>? IsStarred { get; set; }
    /// <summary>What was typed and not sent, kept while another chat is open.</summary>
    public string Draft { get; set; } = "";

    /// <summary>
    /// Runs after every timeline batch and reports each starred message row that is deleted or
    /// edited. Because it checks current state, not changes, a row that stays edited is reported
    /// again after each later batch with its current StarText.
    /// </summary>
    private void ReconcileStarred()
    {
        // Checked first, because this runs from dispatcher work that may have been queued before
        // the conversation was closed.
        if (_disposed || StarredChanged == null || IsStarred == null) return;
        foreach (var row in Rows)
        {
            if (row.Kind != MessageRow.Kinds.Message) continue;
            string? id = row.EventId;
            // Rows without an event id, such as local echoes not yet sent, cannot be starred and
            // are skipped.
            if (id is null || !IsStarred(RoomId, id)) continue;
            // A deleted row wins over an edited one and is reported with null text; an edited row
            // passes its new display text.
            if (row.Deleted) StarredChanged(RoomId, id, null);
            else if (row.Edited) StarredChanged(RoomId, id, StarText(row));
        }
    }
    /// <summary>
    /// Falls back in order: text, media file name, poll question, scheduled event name, then the
    /// word "Message". For example, an image with an empty caption gives its file name, and a poll
    /// gives its question.
    /// </summary>
    public static string StarText(MessageRow row) =>
        row.Text.Length > 0 ? row.Text : row.HasMedia ? row.MediaName : (row.Extra?.Poll?.Question ?? row.Extra?.Event?.Name ?? L.T("Message"));
    /// <summary>True on a channel (public, non-direct room), not a group chat.</summary>
    public bool IsChannel { get; private set; }
    /// <summary>False in a channel you can read but can't post to.</summary>
    public bool CanPost { get; private set; } = true;
    /// <summary>
    /// Maps user id to badge label; replaced as a whole by LoadBadgesAsync and read by MessageOf
    /// when each new row is built.
    /// </summary>
    private Dictionary<string, string> _badges = new();
    /// <summary>
    /// Start time of the last badge fetch; MinValue lets the first call pass the ten-second
    /// throttle.
    /// </summary>
    private DateTime _badgesAt = DateTime.MinValue;

    /// <summary>
    /// Asks the timeline to retry decryption of the waiting sessions, first after 5 s, then 15, 30,
    /// 60 and 120 s, and after that every 300 s. Passes therefore fall about 5, 20, 50, 110 and 230
    /// s after opening, then 530 s, 830 s and so on, until the conversation is disposed.
    /// </summary>
    private async Task RetryWaitingLoop()
    {
        var delays = new[] { 5, 15, 30, 60, 120 };
        var i = 0;
        while (!_disposed)
        {
            // The index runs past the array after five passes, so every later wait is 300 s;
            // cancelling _closed throws here and ends the loop.
            try { await Task.Delay(TimeSpan.FromSeconds(i < delays.Length ? delays[i] : 300), _closed.Token); }
            catch (OperationCanceledException) { break; }
            string[] sessions;
            // Copies the set under the lock so WaitingFor can keep adding while RetryDecryption
            // works on a fixed array.
            lock (_waitingSessions) sessions = _waitingSessions.ToArray();
            if (!_disposed)
            {
                // Reads the field into a local once, because DisposeAsync may set _timeline to
                // null between the check and the call.
                var timeline = _timeline;
                if (timeline != null && sessions.Length > 0)
                {
                    // A failed retry is logged and the loop goes on to its next interval.
                    try { timeline.RetryDecryption(sessions); }
                    catch (Exception e) { Log.Write($"Retrying decryption failed: {e.Message}"); }
                }
            }
            // Counts passes only to pick the next delay from the table.
            i++;
        }
    }

    /// <summary>
    /// Only stores its inputs; nothing is read from the room or subscribed until OpenAsync is
    /// awaited.
    /// </summary>
    public Conversation(ChatEngine engine, DispatcherQueue ui, Room room, bool isGroup)
    {
        _engine = engine;
        _ui = ui;
        _room = room;
        _isGroup = isGroup;
        RoomId = room.Id();
    }

    /// <summary>Reads the room, subscribes to messages, then pages back in the visible history.</summary>
    public async Task OpenAsync()
    {
        // A display name that Format.Usable rejects falls back to the localized word "Chat".
        Title = Format.Usable(_room.DisplayName()) ?? L.T("Chat");
        // A failure here leaves IsChannel false and CanPost true, so the room is treated as an
        // ordinary chat that allows posting.
        try
        {
            var info = await _room.RoomInfo();
            // A room counts as a channel only when it is both public to join and not a direct
            // chat.
            IsChannel = info.JoinRule is JoinRule.Public && !info.IsDirect;
            // With no power levels in the room info, posting is allowed.
            CanPost = info.PowerLevels?.CanOwnUserSendMessage(new uniffi.ruma_events.MessageLikeEventType.RoomMessage()) ?? true;
        }
        catch (Exception e) { Log.Write($"Reading room info failed: {e.Message}"); }
        // DisposeAsync can run during any await here, so each step re-checks the flag; going on
        // would subscribe or listen to a room that is already closed.
        if (_disposed) return;
        // Subscribes before fetching the timeline; the matching unsubscribe is in DisposeAsync.
        await _engine.SubscribeRoomAsync(RoomId);
        if (_disposed) return;
        uniffi.matrix_sdk_ffi.Timeline timeline = await _room.Timeline();
        if (_disposed) return;
        // The Listener keeps a reference to this conversation, and its callbacks start arriving
        // once this handle exists.
        TaskHandle listener = await timeline.AddListener(new Listener(this));
        // If disposal happened during AddListener, DisposeAsync saw no listener to cancel, so the
        // new handle is cancelled here instead.
        if (_disposed)
        {
            listener.Cancel();
            return;
        }
        // Assigned only after all checks pass, which is what switches the timeline-dependent
        // methods from no-ops to live calls.
        _timeline = timeline;
        _listener = listener;
        StartRetention();
        // Started without awaiting; it runs until _disposed is set or _closed is cancelled.
        _ = RetryWaitingLoop();

        // Requests the first 40 items of older history; they arrive through the Listener as diffs,
        // not as a return value.
        _ = timeline.PaginateBackwards(40);
        // Called without awaiting; MarkReadAsync itself does nothing unless the window is focused.
        _ = MarkReadAsync();
        // Badges are only fetched for group rooms, since only group rows show a sender.
        if (_isGroup) _ = LoadBadgesAsync();
    }

    /// <summary>
    /// Queues work on the dispatcher that first applies whatever retention value is already cached,
    /// then starts a one-minute timer and finally fetches the room's current value once and applies
    /// it again. The timer is created on the dispatcher so its Tick handlers also run there and can
    /// touch Rows.
    /// </summary>
    private void StartRetention()
    {
        _ = _ui.TryEnqueue(async () =>
        {
            // Queued work can run after DisposeAsync, so it stops here rather than creating a
            // timer for a closed room.
            if (_disposed) return;
            ApplyRetention();
            _retentionTimer = _ui.CreateTimer();
            _retentionTimer.Interval = TimeSpan.FromMinutes(1);
            // Re-reads the room's maximum message age every minute, so a policy change shows up without reopening the chat.
            _retentionTimer.Tick += async (_, _) =>
            {
                try
                {
                    // The returned value is discarded; ApplyRetention reads the room's value
                    // through Retention.Known instead.
                    _ = await _engine.Retention.GetAsync(RoomId);
                    ApplyRetention();
                }
                catch (Exception e) { Log.Write($"Disappearing-messages check failed: {e.Message}"); }
            };
            // Started before the first fetch below completes, so later ticks keep running even if
            // that first fetch throws.
            _retentionTimer.Start();
            // Any exception from this first fetch is not caught inside the queued lambda, unlike
            // in the timer handler.
            _ = await _engine.Retention.GetAsync(RoomId);
            ApplyRetention();
        });
    }

    /// <summary>Ages out expired message rows in place, a view state, not a deletion.</summary>
    public void ApplyRetention()
    {
        // Recomputes Expired for every message row from the cached maximum age and each row's
        // timestamp. Rows are flagged, not removed, so a longer or removed limit makes hidden rows
        // show again.
        if (_disposed) return;
        var max = _engine.Retention.Known(RoomId);
        foreach (var row in Rows)
        {
            if (row.Kind != MessageRow.Kinds.Message) continue;
            // Day dividers and notices are skipped above and keep their Expired value unchanged.
            row.Expired = Retention.IsExpired(max, row.Ts);
        }
    }

    /// <summary>Tells the server what has been read, only while the window is focused.</summary>
    public async Task MarkReadAsync()
    {
        // Returns quietly when there is no timeline, no window or the window lacks focus, and
        // every exception is swallowed, so callers can fire it without awaiting.
        try
        {
            if (_timeline == null) return;
            var window = App.Window;
            if (window is null || !window.IsFocused) return;
            // Loads the privacy settings before reading them so the receipt type reflects the
            // saved choice.
            if (Privacy != null) await Privacy.EnsureLoadedAsync();
            // Anything but an explicit true, including a missing Privacy, sends a private receipt
            // that only the server sees.
            var hidden = Privacy?.ReadReceiptsOn != true;
            await _timeline.MarkAsRead(hidden ? ReceiptType.ReadPrivate : ReceiptType.Read);
        }
        catch (Exception) { }
    }

    // Support and assistant badges come from the server's own endpoint, not from the Matrix SDK.
    public async Task LoadBadgesAsync()
    {
        // Throttles fetches to one per ten seconds; the stamp is set before the request, so a call
        // inside the window is skipped even if the earlier request failed.
        if (DateTime.UtcNow - _badgesAt < TimeSpan.FromSeconds(10)) return;
        _badgesAt = DateTime.UtcNow;
        try
        {
            // The room id is escaped before going into the path, and the second argument is the
            // path prefix for this server-specific endpoint.
            var result = await _engine.Api.GetAsync($"/rooms/{ServerApi.Esc(RoomId)}/badges", "/_matrix/client/unstable/com.brimevex");
            // A missing or non-object badges field keeps the previous dictionary and leaves rows
            // unchanged.
            if (result?["badges"] is not System.Text.Json.Nodes.JsonObject badges) return;
            var next = new Dictionary<string, string>();
            foreach (var (userId, value) in badges)
            {
                // Entries whose value is not an object yield a null label and are left out, so
                // those users show no badge.
                var label = BadgeLabel(value as System.Text.Json.Nodes.JsonObject);
                if (label != null) next[userId] = label;
            }
            // Swapped in whole so MessageOf on the dispatcher sees either the old or the new
            // dictionary, never a partly filled one.
            _badges = next;
            // Existing rows are updated on the dispatcher using the local copy, so a later fetch
            // replacing _badges does not change what this update writes.
            _ = _ui.TryEnqueue(() =>
            {
                // Rows for senders not in the new set get an empty badge, which clears a badge
                // that was removed on the server.
                foreach (var row in Rows)
                    if (row.Kind == MessageRow.Kinds.Message)
                        row.Badge = next.GetValueOrDefault(row.SenderId, "");
            });
        }
        catch (Exception e) when (e is System.Net.Http.HttpRequestException or TaskCanceledException) { }
    }

    /// <summary>
    /// Picks the label in this order: a kind of "kara" gives "Assistant"; otherwise a non-empty
    /// string label; otherwise a business_name in the localized "{bn} support"; otherwise plain
    /// "Support". For example, {"label":""} skips the empty label and, with no business_name,
    /// returns "Support".
    /// </summary>
    private static string? BadgeLabel(System.Text.Json.Nodes.JsonObject? b)
    {
        if (b == null) return null;
        if ((string?)b["kind"] == "kara") return L.T("Assistant");
        var label = b["label"] is System.Text.Json.Nodes.JsonValue lv && lv.TryGetValue<string>(out var lt) && lt.Length > 0 ? lt : null;
        return label ?? (b["business_name"] is System.Text.Json.Nodes.JsonValue bv && bv.TryGetValue<string>(out var bn)
            ? L.T("{bn} support", ("bn", bn))
            : L.T("Support"));
    }

    /// <summary>A status comment, plain text with a background colour.</summary>
    public async Task SendStatusTextAsync(string text, string color)
    {
        // Whitespace-only text sends nothing; the colour rides in an extension key that StatusBgOf
        // later accepts only in #RRGGBB form.
        if (_timeline == null || string.IsNullOrWhiteSpace(text)) return;
        var extra = new System.Text.Json.Nodes.JsonObject { ["com.brimevex.status_bg"] = color }.ToJsonString();
        await _timeline.SendWithExtraContent(MatrixSdkFfiMethods.MessageEventContentFromMarkdown(text.Trim()), extra);
    }

    // A reply to a status, carrying the quoted status item.
    public async Task SendStatusReplyAsync(string text, BrimeVex.Windows.Services.StatusQuote quote)
    {
        // The quoted status is serialized by StatusRooms.ReplyFieldOf into its own extension key
        // beside the markdown body.
        if (_timeline == null || string.IsNullOrWhiteSpace(text)) return;
        var extra = new System.Text.Json.Nodes.JsonObject { ["com.brimevex.status_reply"] = BrimeVex.Windows.Services.StatusRooms.ReplyFieldOf(quote) }.ToJsonString();
        await _timeline.SendWithExtraContent(MatrixSdkFfiMethods.MessageEventContentFromMarkdown(text.Trim()), extra);
    }

    /// <summary>Loads another page of older history, called as the user scrolls up.</summary>
    public Task<bool> LoadOlderAsync() => _timeline?.PaginateBackwards(40) ?? Task.FromResult(false);

    /// <summary>
    /// Trimmed text is converted from markdown; blank text or a missing timeline sends nothing.
    /// </summary>
    public async Task SendAsync(string text)
    {
        if (_timeline == null || string.IsNullOrWhiteSpace(text)) return;
        await _timeline.Send(MatrixSdkFfiMethods.MessageEventContentFromMarkdown(text.Trim()));
    }

    /// <summary>
    /// Goes through the room rather than the timeline, so it works before OpenAsync finishes.
    /// </summary>
    public Task TypingAsync(bool typing) => _room.TypingNotice(typing);

    /// <summary>
    /// Turns exactly one timeline item into exactly one row, so diff indices from the SDK line up
    /// with Rows indices. Items that should not be seen still get a Hidden notice row instead of
    /// being skipped.
    /// </summary>
    private MessageRow RowOf(TimelineItem item)
    {
        // A date divider becomes a Day row with a formatted label; any other virtual item becomes
        // a hidden notice.
        var virt = item.AsVirtual();
        if (virt != null)
        {
            return virt is VirtualTimelineItem.DateDivider day
                ? new MessageRow { Kind = MessageRow.Kinds.Day, Text = Format.DayLabel(day.Ts) }
                : new MessageRow { Kind = MessageRow.Kinds.Notice, Hidden = true };
        }
        // An item that is neither virtual nor an event still takes up a hidden row to keep the
        // indices aligned.
        var e = item.AsEvent();
        if (e == null) return new MessageRow { Kind = MessageRow.Kinds.Notice, Hidden = true };

        // Uses the profile's display name only when it is loaded and usable; otherwise NameOf
        // gives a cached name or a placeholder.
        var name = e.SenderProfile is ProfileDetails.Ready p && Format.Usable(p.DisplayName) is { } dn
            ? dn
            : NameOf(e.Sender);

        switch (e.Content)
        {
            case TimelineItemContent.MsgLike ml:
                // Some message-like items are call notices; they go to CallRow and become call
                // cards instead of bubbles.
                if (Format.IsCallNotice(e.Content))
                    return CallRow(e);   // a call notice becomes a call row
                return MessageOf(e, ml.Content, name);
            // Membership changes are shown as visible notices.
            case TimelineItemContent.RoomMembership m:
                // Joins and leaves change who is in the room, so check whether anyone from support is
                // in the room now instead of waiting for a new message.
                if (_isGroup) _ = LoadBadgesAsync();
                return new MessageRow { Kind = MessageRow.Kinds.Notice, Text = MembershipText(name, m) };
            // Profile changes keep a hidden row so indices stay aligned.
            case TimelineItemContent.ProfileChange:
                return new MessageRow { Kind = MessageRow.Kinds.Notice, Hidden = true };
            // A call invite or RTC notification shows as a one-line notice naming who started the
            // call.
            case TimelineItemContent.CallInvite or TimelineItemContent.RtcNotification:
                return new MessageRow { Kind = MessageRow.Kinds.Notice, Text = L.T("📞 {name} started a call", ("name", name)) };
            // Every other content type becomes a hidden placeholder row.
            default:
                return new MessageRow { Kind = MessageRow.Kinds.Notice, Hidden = true };
        }
    }

    // A call notice rendered as a hidden row carrying its call record, drawn as a call card rather than a chat bubble.
    private static MessageRow CallRow(EventTimelineItem e)
    {
        // The raw JSON is best-effort; any failure leaves json null and CallEntries.Parse gets
        // only the timestamp, ownership and sender.
        string? json = null;
        try { json = e.LazyProvider.DebugInfo().OriginalJson; } catch { }
        // Parse returns a pair, and only its second element, the call record, is kept on the row.
        var call = CallEntries.Parse(json, e.Timestamp, e.IsOwn, e.Sender).Item2;
        // Hidden as a notice, but it carries Call and Ts so FoldCalls can find it and draw it as a
        // call card.
        return new MessageRow { Kind = MessageRow.Kinds.Notice, Hidden = true, Call = call, Ts = e.Timestamp };
    }

    // Folds the rows of each call into one card and refreshes the card text, with a two-minute timeout.
    // Called after every timeline update.
    private void FoldCalls()
    {
        // Most batches have no call rows, so the fold is skipped.
        if (!Rows.Any(r => r.Call != null)) return;
        // Builds a list aligned by index with Rows, holding null for rows that are not calls,
        // because Fold reports its results by Rows index.
        var calls = Rows.Select(r => r.Call!).ToList();
        // Current time in Unix milliseconds, the unit the fold compares against.
        var now = (ulong)DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        // 120000 ms is the two-minute timeout; each result gives a Rows index and an entry, or
        // null for a row that gets no card text.
        foreach (var (i, entry) in CallEntries.Fold(calls, now, 120000))
        {
            var row = Rows[i];
            // Only a completed call is marked good; a null entry also counts as not good.
            row.CallGood = entry?.Outcome == CallOutcome.Completed;
            // A null entry clears the card text, so a row absorbed into another call's card shows
            // nothing.
            row.CallText = entry == null ? "" : CallEntries.Text(entry, Title);
        }
    }

    /// <summary>
    /// Builds a full message row: it starts from the SDK summary, pulls media fields by message
    /// type, masks view-once media, resolves the reply header, gathers extras and reactions, sets
    /// send status and permissions, and finally starts loading a picture preview.
    /// </summary>
    private MessageRow MessageOf(EventTimelineItem e, MsgLikeContent m, string name)
    {
        // Default body is the SDK's one-line summary; the media branches below replace it with the
        // caption.
        var body = Format.Summary(e.Content);
        bool forwarded;
        ContactCard? contact;
        // Forward flag and contact card are read only for plain messages; stickers, polls and
        // other kinds get neither.
        if (m.Kind is MsgLikeKind.Message)
        {
            (forwarded, contact) = Extras(e);
        }
        else
        {
            forwarded = false;
            contact = null;
        }
        // Defaults describe a message with no media; only the branches below change them.
        var kind = MediaKind.None;
        string fileName = "", fileMime = "";
        ulong fileSize = 0;
        TimeSpan? duration = null;
        MediaSource? source = null, thumb = null;
        bool edited = false;

        if (m.Kind is MsgLikeKind.Message msg)
        {
            var content = msg.Content;
            edited = content.IsEdited;
            switch (content.MsgType)
            {
                // A missing caption becomes an empty body, and a missing mimetype falls back to
                // image/jpeg.
                case MessageType.Image img:
                    body = img.Content.Caption ?? "";
                    (fileName, fileMime, fileSize) = (img.Content.Filename, img.Content.Info?.Mimetype ?? "image/jpeg", img.Content.Info?.Size ?? 0);
                    (source, thumb) = (img.Content.Source, img.Content.Info?.ThumbnailSource);
                    kind = MediaKind.Image;
                    break;
                // Videos also keep their duration and thumbnail; the fallback mimetype is
                // video/mp4.
                case MessageType.Video vid:
                    body = vid.Content.Caption ?? "";
                    (fileName, fileMime, fileSize) = (vid.Content.Filename, vid.Content.Info?.Mimetype ?? "video/mp4", vid.Content.Info?.Size ?? 0);
                    (source, thumb) = (vid.Content.Source, vid.Content.Info?.ThumbnailSource);
                    kind = MediaKind.Video;
                    duration = vid.Content.Info?.Duration;
                    break;
                // Files have no thumbnail, and a missing mimetype becomes
                // application/octet-stream.
                case MessageType.File file:
                    body = file.Content.Caption ?? "";
                    (fileName, fileMime, fileSize) = (file.Content.Filename, file.Content.Info?.Mimetype ?? "application/octet-stream", file.Content.Info?.Size ?? 0);
                    (source, thumb) = (file.Content.Source, null);
                    kind = MediaKind.File;
                    break;
                // Audio is shown as a voice message; the fallback mimetype is audio/ogg and
                // duration comes from the info.
                case MessageType.Audio aud:
                    body = aud.Content.Caption ?? "";
                    (fileName, fileMime, fileSize) = (aud.Content.Filename, aud.Content.Info?.Mimetype ?? "audio/ogg", aud.Content.Info?.Size ?? 0);
                    (source, thumb) = (aud.Content.Source, null);
                    kind = MediaKind.Voice;
                    duration = aud.Content.Info?.Duration;
                    break;
            }
        }
        else if (m.Kind is MsgLikeKind.Sticker stick)
        {
            (fileName, fileMime) = (stick.Body, stick.Info.Mimetype ?? "image/webp");
            // A sticker is drawn as an image with no text; its body is used as the file name.
            source = stick.Source;
            body = "";
            kind = MediaKind.Image;
        }
        // View-once and round flags are only looked for on rows that carry media.
        var viewOnce = false;
        var isRound = false;
        if (kind != MediaKind.None)
        {
            var (isViewOnce, isRoundRaw, _) = Marks(e);
            var bodyText = m.Kind is MsgLikeKind.Message mm ? mm.Content.Body : "";
            // A row is view-once if the raw content sets the flag or if either the file name or
            // the message body carries the view-once name marker.
            viewOnce = isViewOnce || Format.HasViewOnceName(fileName) || Format.HasViewOnceName(bodyText);
            isRound = isRoundRaw || Format.HasRoundVideoName(fileName) || Format.HasRoundVideoName(bodyText);
        }
        // View-once media is replaced by a text placeholder, and all media fields are cleared, so
        // this client never downloads or shows it.
        if (viewOnce)
        {
            switch (kind)
            {
                case MediaKind.Image:
                    body = L.T("📷 Photo · View once. Open it on your phone."); break;
                case MediaKind.Video:
                    body = L.T("🎥 Video · View once. Open it on your phone."); break;
                case MediaKind.Voice:
                    body = L.T("🎤 Voice message · View once. Open it on your phone."); break;
                default:
                    body = L.T("File · View once. Open it on your phone."); break;
            }
            (kind, fileName, fileMime) = (MediaKind.None, "", "");
            (fileSize, duration) = (0, null);
            (source, thumb) = (null, null);
        }

        // Both stay empty unless the message is a reply or a status reply.
        var replySender = ""; var replyText = "";
        if (m.InReplyTo is { } reply)
        {
            // When the replied-to event is loaded, its sender name and summary are used.
            if (reply.Event() is EmbeddedEventDetails.Ready ready)
            {
                replySender = ready.SenderProfile is ProfileDetails.Ready rp && Format.Usable(rp.DisplayName) is { } rdn ? rdn : NameOf(ready.Sender);
                replyText = Format.Summary(ready.Content);
                // Long quotes are cut to 120 characters plus an ellipsis; for example, a
                // 200-character summary becomes 121 characters.
                if (replyText.Length > 120) replyText = replyText[..120] + "…";
            }
            else if (m.InReplyTo != null) replyText = L.T("Message");
        }
        // A reply to a status gets a quote (see StatusRooms.QuoteOf) under a "Status" header.
        if (replySender.Length == 0 && m.Kind is MsgLikeKind.Message)
            if (StatusRooms.QuoteOf(e) is { } quote)
            {
                // Only used when no ordinary reply header was set; the quote text is preferred,
                // then "Video" or "Photo" by its kind, else empty.
                replySender = L.T("Status");
                replyText = quote.Text is { Length: > 0 } qt ? qt
                    : quote.Kind == "video" ? L.T("Video")
                    : quote.Kind == "image" ? L.T("Photo")
                    : "";
            }

        var own = e.IsOwn;
        // Passed by ref because a card that replaces the text, such as a poll, empties body.
        var extra = ExtraOf(e, m, ref body);
        // Reactions with no senders are dropped, and on a scheduled-event card the ✅ and ❌ chips
        // are left out. Mine marks a chip the user joined, and Who lists at most 12 names, with
        // "You" for the user.
        var reactions = m.Reactions.Where(x => x.Senders.Length > 0 && (extra?.Event is null || x.Key is not ("✅" or "❌"))).Select(x => new ReactionChip(
            x.Key, x.Senders.Length, x.Senders.Any(s => s.SenderId == _engine.UserId),
            string.Join(", ", x.Senders.Take(12).Select(s => s.SenderId == _engine.UserId ? L.T("You") : NameOf(s.SenderId))))).ToList();
        // Redacted messages keep their row and are flagged as deleted so they can be shown as
        // removed.
        bool deleted = m.Kind is MsgLikeKind.Redacted;

        // Own messages show ⏱ while not sent yet, a specific warning when sending failed and ✓
        // otherwise; other people's messages show no status. SendHandle is only taken on failure,
        // for RetryAsync.
        var row = new MessageRow
        {
            Kind = MessageRow.Kinds.Message,
            Text = body,
            Sender = name,
            SenderId = e.Sender,
            Badge = _badges.GetValueOrDefault(e.Sender, ""),
            Forwarded = forwarded,
            Contact = contact,
            IsOwnContact = contact?.UserId == _engine.UserId,
            Extra = extra,
            ShowSender = _isGroup && !e.IsOwn,
            IsOwn = e.IsOwn,
            Time = Format.MessageTime(e.Timestamp),
            Waiting = WaitingFor(m.Kind),
            Status = own ? e.LocalSendState is EventSendState.NotSentYet ? "⏱" : e.LocalSendState is EventSendState.SendingFailed f ? f.Error switch
            {
                QueueWedgeError.IdentityViolations => L.T("⚠ Not sent: a security code changed"),
                QueueWedgeError.CrossVerificationRequired => L.T("⚠ Not sent: this computer isn't confirmed"),
                _ => L.T("⚠ Not sent"),
            } : "✓" : "",
            ItemId = e.EventOrTransactionId,
            SendFailure = (e.LocalSendState as EventSendState.SendingFailed)?.Error,
            SendHandle = e.LocalSendState is EventSendState.SendingFailed ? e.LazyProvider.GetSendHandle() : null,
            Ts = e.Timestamp,
            StatusBg = m.Kind is MsgLikeKind.Message ? StatusBgOf(e) : null,
            Readers = e.ReadReceipts.Keys.Where(k => k != e.Sender).ToList(),
            ViewOnce = viewOnce,
            IsRound = isRound && kind == MediaKind.Video,
            CanEdit = own && e.IsEditable && kind == MediaKind.None && !viewOnce && m.Kind is MsgLikeKind.Message,
            CanDelete = own && !deleted,
            CanReply = e.CanBeRepliedTo && !deleted,
            Edited = edited,
            Deleted = deleted,
            Reactions = reactions,
            ReplySender = replySender,
            ReplyText = replyText,
            Media = kind,
            MediaName = fileName,
            MediaMime = fileMime,
            MediaSize = fileSize,
            MediaDuration = duration,
            MediaSource = source,
            ThumbSource = thumb,
        };
        // Only images and videos get a preview; a video without a thumbnail gets none, while an
        // image uses its own source.
        if (kind is MediaKind.Image or MediaKind.Video)
        {
            var preview = thumb ?? (kind == MediaKind.Image ? source : null);   // a photo carries its own preview as the snapshot
            if (preview != null) MediaCache.LoadPicture(_engine.Client, _ui, row, preview);
        }
        return row;
    }

    /// <summary>
    /// A message's extras: who read it, the card that stands in for its text (poll, event,
    /// location, live location), and the private-reply quote and link preview that go with it.
    /// A card that stands in for the text empties <paramref name="body"/>.
    /// </summary>
    private MessageExtra ExtraOf(EventTimelineItem e, MsgLikeContent m, ref string body)
    {
        // The raw content and its companion object are read once and shared by the event, quote
        // and preview extraction below.
        var (content, original) = RawContent(e);
        var me = _engine.UserId;
        // Number of people who reacted with the key, or 0 if no one did.
        int Count(string key) => m.Reactions.FirstOrDefault(r => r.Key == key)?.Senders.Length ?? 0;
        // Whether the signed-in user is among those who reacted with the key.
        bool Mine(string key) => m.Reactions.Any(r => r.Key == key && r.Senders.Any(s => s.SenderId == me));
        PollData? poll = null;
        LocationData? location = null;
        LiveLocationData? live = null;
        switch (m.Kind)
        {
            // Per answer, counts votes and marks the user's own vote; the total is distinct voters
            // across all answers. For example, A voted by two people and B by one of them gives
            // counts 2 and 1 and a total of 2. A poll is ended when it has an end time.
            case MsgLikeKind.Poll p:
                poll = new PollData(p.Question,
                    p.Answers.Select(a => new PollAnswerRow(a.Id, a.Text,
                        p.Votes.GetValueOrDefault(a.Id)?.Length ?? 0,
                        p.Votes.GetValueOrDefault(a.Id)?.Contains(me) == true)).ToList(),
                    p.Votes.Values.SelectMany(v => v).Distinct().Count(), (int)p.MaxSelections,
                    p.EndTime != null, p.Kind == PollKind.Disclosed);
                break;
            // A location message only gets a map card when its geo URI parses; otherwise no
            // location extra is set.
            case MsgLikeKind.Message { Content.MsgType: MessageType.Location loc }
                when MessageExtras.ParseGeo(loc.Content.GeoUri) is { } at:
                location = new LocationData(at.Lat, at.Lng, loc.Content.Description ?? "");
                break;
            // The card uses the most recent reported position; with no positions, coordinates are
            // null and the position time is 0.
            case MsgLikeKind.LiveLocation l:
                var last = l.Content.Locations.LastOrDefault();
                var geo = MessageExtras.ParseGeo(last?.GeoUri);
                live = new LiveLocationData(l.Content.IsLive, (long)l.Content.Ts, (long)l.Content.TimeoutMs,
                    geo?.Lat, geo?.Lng, (long)(last?.Ts ?? 0), l.Content.Description ?? "");
                break;
        }
        // Scheduled events are read from raw content, so any message kind can carry one.
        var ev = MessageExtras.EventOf(content);
        var extra = new MessageExtra
        {
            Readers = e.ReadReceipts.Where(r => r.Key != e.Sender).Select(r => new ReaderRow(r.Key, r.Value.Timestamp)).ToList(),
            Poll = poll,
            Event = ev,
            Location = location,
            Live = live,
            Quote = MessageExtras.PrivateReplyOf(original),
            Preview = MessageExtras.PreviewOf(content),
            Going = ev is null ? 0 : Count(MessageExtras.GoingKey),
            NotGoing = ev is null ? 0 : Count(MessageExtras.NotGoingKey),
            MyAnswer = ev is null ? null : Mine(MessageExtras.GoingKey) ? "going" : Mine(MessageExtras.NotGoingKey) ? "notGoing" : null,
        };
        // When the extra reports that it hides the text, the body is emptied so the card alone is
        // shown.
        if (extra.HidesText) body = "";
        return extra;
    }

    /// <summary>
    /// Reads the view-once and round-video flags from the raw event JSON.
    /// </summary>
    private static (bool ViewOnce, bool Round, bool MatrixFile) Marks(EventTimelineItem e)
    {
        try
        {
            var json = e.LazyProvider.DebugInfo().OriginalJson;
            if (json == null) return (false, false, e.IsOwn);
            var content = System.Text.Json.Nodes.JsonNode.Parse(json)?["content"] as System.Text.Json.Nodes.JsonObject;
            if (content == null) return (false, false, false);
            // Only a JSON boolean true counts; a string "true" or the number 1 leaves the flag
            // off.
            var viewOnce = content["com.brimevex.view_once"] is System.Text.Json.Nodes.JsonValue once && once.TryGetValue<bool>(out var o) && o;
            var round = content["com.brimevex.round_video"] is System.Text.Json.Nodes.JsonValue rv && rv.TryGetValue<bool>(out var oc) && oc;
            return (viewOnce, round, true);
        }
        catch (Exception ex) when (ex is System.Text.Json.JsonException or InvalidOperationException) { return (false, false, false); }
    }

    /// <summary>
    /// Returns the status background colour only when it is exactly # plus six hex digits. For
    /// example, "#1a2B3c" is kept, while "#fff" or "red" give null.
    /// </summary>
    private static string? StatusBgOf(EventTimelineItem e)
    {
        try
        {
            var json = e.LazyProvider.DebugInfo().OriginalJson;
            if (json == null) return null;
            var content = System.Text.Json.Nodes.JsonNode.Parse(json)?["content"] as System.Text.Json.Nodes.JsonObject;
            if (content == null) return null;
            var v = content["com.brimevex.status_bg"] as System.Text.Json.Nodes.JsonValue;
            return v != null && v.TryGetValue<string>(out var raw) && System.Text.RegularExpressions.Regex.IsMatch(raw, "^#[0-9a-fA-F]{6}$") ? raw : null;
        }
        catch (Exception ex) when (ex is System.Text.Json.JsonException or InvalidOperationException) { return null; }
    }

    /// <summary>
    /// On a cache miss it stores the placeholder at once, so the lookup starts only once per user,
    /// and then fetches the member's display name in the background. Rows built before the lookup
    /// finishes keep the placeholder, and rows built afterwards get the real name.
    /// </summary>
    private string NameOf(string userId)
    {
        if (_names.TryGetValue(userId, out var cached)) return cached;
        _names[userId] = Format.Someone;
        _ = Task.Run(async () =>
        {
            try { if (Format.Usable(await _room.MemberDisplayName(userId)) is { } n) _names[userId] = n; }
            catch { }
        });
        return Format.Someone;
    }

    /// <summary>
    /// A concurrent dictionary because the background lookup writes it from a pool thread while
    /// rows read it on the dispatcher.
    /// </summary>
    private readonly System.Collections.Concurrent.ConcurrentDictionary<string, string> _names = new();

    /// <summary>
    /// Refreshed by RefreshPinsAsync, including after each pin or unpin through SetPinnedAsync.
    /// </summary>
    public IReadOnlyList<string> Pinned { get; private set; } = Array.Empty<string>();
    public bool CanPin { get; private set; }
    public Room Room => _room;

    /// <summary>Reads the room's pinned event ids and whether the user may pin.</summary>
    public async Task RefreshPinsAsync()
    {
        try
        {
            // A failure is logged and leaves the previous Pinned list and CanPin unchanged.
            var info = await _room.RoomInfo();
            Pinned = info.PinnedEventIds;
            CanPin = info.PowerLevels?.CanOwnUserPinUnpin() ?? false;
        }
        catch (Exception e) { Log.Write($"Reading pins failed: {e.Message}"); }
    }

    /// <summary>
    /// Passes both the original JSON and the latest edit JSON to MessageExtras.Content; read
    /// failures give a pair of nulls.
    /// </summary>
    private static (System.Text.Json.Nodes.JsonObject? Content, System.Text.Json.Nodes.JsonObject? Edit) RawContent(EventTimelineItem e)
    {
        try
        {
            var info = e.LazyProvider.DebugInfo();
            return MessageExtras.Content(info.OriginalJson, info.LatestEditJson);
        }
        catch (Exception ex) when (ex is InvalidOperationException or System.Text.Json.JsonException) { return (null, null); }
    }

    /// <summary>
    /// ItemId may be an event or transaction id, so a message still being sent can be reacted to.
    /// </summary>
    public async Task ReactAsync(MessageRow row, string key)
    {
        if (_timeline == null || row.ItemId == null) return;
        await _timeline.ToggleReaction(row.ItemId, key);   // toggle, so a reaction already placed comes back off
    }

    /// <summary>
    /// Needs a real event id, so a local echo that has not reached the server cannot be replied to.
    /// </summary>
    public Task ReplyAsync(string text, MessageRow to)
    {
        if (_timeline == null || to.EventId == null || string.IsNullOrWhiteSpace(text)) return Task.CompletedTask;
        return _timeline.SendReply(MatrixSdkFfiMethods.MessageEventContentFromMarkdown(text.Trim()), to.EventId);
    }

    /// <summary>
    /// Edits go through ItemId and replace the content with new markdown; blank text is ignored.
    /// </summary>
    public async Task EditAsync(string text, MessageRow row)
    {
        if (_timeline == null || row.ItemId == null || string.IsNullOrWhiteSpace(text)) return;
        await _timeline.Edit(row.ItemId, new EditedContent.RoomMessage(MatrixSdkFfiMethods.MessageEventContentFromMarkdown(text.Trim())));
    }

    /// <summary>Names of the people whose security code changed, so a held message can name them.</summary>
    public IReadOnlyList<string> ChangedIdentityNames(MessageRow row) =>
        row.SendFailure is QueueWedgeError.IdentityViolations v ? v.Users.Select(NameOf).ToList() : new List<string>();

    /// <summary>
    /// Does nothing unless the row was a failed send carrying a handle. The room's send queue is
    /// switched on before resending.
    /// </summary>
    public async Task RetryAsync(MessageRow row)
    {
        var handle = row.SendHandle;
        if (handle is null) return;
        _room.EnableSendQueue(true);
        // When a security code changed, withdraw verification for those people and resend; otherwise just resend.
        if (row.SendFailure is QueueWedgeError.IdentityViolations v && v.Users.Length > 0)
            await _room.WithdrawVerificationAndResend(v.Users, handle);
        else
            await handle.TryResend();
    }

    /// <summary>
    /// Redacts by ItemId with no reason.
    /// </summary>
    public async Task DeleteAsync(MessageRow row)
    {
        if (_timeline == null || row.ItemId == null) return;
        await _timeline.RedactEvent(row.ItemId, null);
    }

    /// <summary>Uploads a file and sends it as an image, video or plain file, with an optional caption.
    /// An optional replyTo threads it like text replies.</summary>
    public async Task SendMediaAsync(string path, string caption, MessageRow? replyTo = null)
    {
        // Does nothing before the timeline exists; Attachments.PrepareAsync decides the kind,
        // sizes, mimetype and thumbnail.
        if (_timeline == null) return;
        var p = await Attachments.PrepareAsync(path);
        // Caption and threading ride as ordinary parameters instead of a text body.
        var parameters = new UploadParameters(
            new UploadSource.File(path),
            string.IsNullOrWhiteSpace(caption) ? null : caption.Trim(),
            null, null,
            replyTo?.EventId,
            null);
        // The thumbnail goes up as its own upload source.
        UploadSource? thumbSource = p.Thumbnail is { } bytes ? new UploadSource.Data(bytes, "thumbnail.jpg") : null;
        // Built only when a thumbnail was made; its size is the thumbnail's byte length.
        ThumbnailInfo? thumbInfo = p.Thumbnail is not null
            ? new ThumbnailInfo(p.ThumbHeight, p.ThumbWidth, "image/jpeg", (ulong)p.Thumbnail.Length)
            : null;
        // Any kind other than Image or Video is sent as a plain file without a thumbnail; an image
        // is flagged animated when its mimetype is image/gif.
        var handle = p.Kind switch
        {
            MediaKind.Image => _timeline.SendImage(parameters, thumbSource,
                new ImageInfo(p.Height, p.Width, p.Mime, p.Size, thumbInfo, null, null, p.Mime == "image/gif")),
            MediaKind.Video => _timeline.SendVideo(parameters, thumbSource,
                new VideoInfo(p.Duration, p.Height, p.Width, p.Mime, p.Size, thumbInfo, null, null)),
            _ => _timeline.SendFile(parameters, new uniffi.matrix_sdk_ffi.FileInfo(p.Mime, p.Size, null, null)),
        };
        // Waits for the upload and send to finish, so a failure reaches the caller.
        await handle.Join();
    }

    /// <summary>Uploads a recording as a voice message with its duration and size.</summary>
    public async Task SendVoiceAsync(string path, TimeSpan duration, string mime)
    {
        if (_timeline == null) return;
        // The size is read from disk, so the file must exist when this is called.
        var size = (ulong)new System.IO.FileInfo(path).Length;
        var param = new UploadParameters(new UploadSource.File(path), null, null, null, null, null);
        // No waveform is captured, so a flat 64-point profile is sent.
        var waveform = Enumerable.Repeat(0.5f, 64).ToArray();
        // Sent with no caption or reply; Join waits until the send completes.
        await _timeline.SendVoiceMessage(param, new AudioInfo(duration, size, mime), waveform).Join();
    }

    // Pulls the forward flag and a contact card (name, user id, phone) out of the raw content, the same
    // safe approach as Marks. Only text messages carry these.
    private static (bool Forwarded, ContactCard? Contact) Extras(EventTimelineItem e)
    {
        // Reads the forward flag and contact card from raw content. A card needs a string name;
        // user id and phone are optional. The name is cut to 200 characters and the phone to 40,
        // so a 250-character name keeps its first 200.
        try
        {
            var json = e.LazyProvider.DebugInfo().OriginalJson;
            if (json == null) return (false, null);
            var content = System.Text.Json.Nodes.JsonNode.Parse(json)?["content"] as System.Text.Json.Nodes.JsonObject;
            if (content == null) return (false, null);
            var fwd = content["com.brimevex.forwarded"] is System.Text.Json.Nodes.JsonValue fv && fv.TryGetValue<bool>(out var fb) && fb;
            ContactCard? card = null;
            if (content["com.brimevex.contact"] is System.Text.Json.Nodes.JsonObject c &&
                c["name"] is System.Text.Json.Nodes.JsonValue nv && nv.TryGetValue<string>(out var name))
            {
                var uid = c["user_id"] is System.Text.Json.Nodes.JsonValue uv && uv.TryGetValue<string>(out var u) ? u : null;
                var phone = c["phone"] is System.Text.Json.Nodes.JsonValue pv && pv.TryGetValue<string>(out var p) ? p[..Math.Min(p.Length, 40)] : null;
                card = new ContactCard(name[..Math.Min(name.Length, 200)], uid, phone);
            }
            return (fwd, card);
        }
        catch (Exception ex) when (ex is System.Text.Json.JsonException or InvalidOperationException) { return (false, null); }
    }

    /// <summary>
    /// Joins and accepted invitations read as joined, and kicks with or without a ban read as
    /// removed; any other change gets a generic line.
    /// </summary>
    private static string MembershipText(string name, TimelineItemContent.RoomMembership rm) => rm.Change switch
    {
        MembershipChange.Joined or MembershipChange.InvitationAccepted => L.T("{name} joined", ("name", name)),
        MembershipChange.Left => L.T("{name} left", ("name", name)),
        MembershipChange.Invited => L.T("{name} was invited", ("name", name)),
        MembershipChange.Kicked or MembershipChange.KickedAndBanned => L.T("{name} was removed", ("name", name)),
        _ => L.T("{name} changed membership", ("name", name)),
    };

    /// <summary>
    /// Marks any undecryptable message as waiting, but records a session for retry only when it
    /// uses the Megolm algorithm.
    /// </summary>
    private bool WaitingFor(MsgLikeKind kind)
    {
        if (kind is not MsgLikeKind.UnableToDecrypt utd) return false;
        if (utd.Msg is EncryptedMessage.MegolmV1AesSha2 m)
            lock (_waitingSessions) _waitingSessions.Add(m.SessionId);
        return true;
    }

    /// <summary>
    /// Sets the flag first so in-flight work stops, then cancels the retry delay, stops the timer,
    /// cancels the listener and clears the timeline. Unsubscribe errors are ignored so disposal
    /// always finishes.
    /// </summary>
    public async ValueTask DisposeAsync()
    {
        _disposed = true;
        _closed.Cancel();
        _retentionTimer?.Stop();
        _listener?.Cancel();
        _listener = null;
        _timeline = null;
        try { await _engine.UnsubscribeRoomAsync(RoomId); } catch { }
    }

    /// <summary>Starts a poll in the room; with multiple set, a voter may pick every answer.</summary>
    public async Task CreatePollAsync(string question, IEnumerable<string> answers, bool multiple)
    {
        // Answers are trimmed and blanks dropped; at least two must remain, with a non-blank
        // question. With multiple set, the limit equals the answer count, so three answers allow
        // three choices; otherwise it is 1.
        if (_timeline == null) return;
        var clean = answers.Select(a => a.Trim()).Where(a => a.Length > 0).ToArray();
        if (string.IsNullOrWhiteSpace(question) || clean.Length < 2) return;
        await _timeline.CreatePoll(question.Trim(), clean, (byte)(multiple ? clean.Length : 1), PollKind.Disclosed);
    }

    // Ends a poll, with a closing text naming its question.
    public async Task EndPollAsync(MessageRow row)
    {
        // Only works on a row with an event id and poll data; the closing text quotes the poll's
        // question.
        if (_timeline == null || row.EventId == null || row.Extra?.Poll is not { } poll) return;
        await _timeline.EndPoll(row.EventId, L.T("The poll \"{question}\" has ended.", ("question", poll.Question)));
    }

    /// <summary>Sends a raw m.room.message carrying one of the BrimeVex extension keys the SDK can't express (event, event cancel, contact, private reply).</summary>
    public Task SendRawAsync(System.Text.Json.Nodes.JsonObject content) => _room.SendRaw("m.room.message", content.ToJsonString());

    /// <summary>Sends a scheduled event to the room.</summary>
    public Task SendEventAsync(EventData e) => SendRawAsync(MessageExtras.EventContent(e));

    /// <summary>Cancels a scheduled event in the room.</summary>
    public async Task CancelEventAsync(MessageRow row)
    {
        // Needs the event id and the event data from the row, since the cancel message refers to
        // both.
        if (row.EventId == null || row.Extra?.Event is not { } e) return;
        await SendRawAsync(MessageExtras.EventCancelContent(row.EventId, e));
    }

    /// <summary>
    /// Sent as raw content built by MessageExtras.ContactContent, so it goes out even before the
    /// timeline is ready.
    /// </summary>
    public Task SendContactAsync(string name, string userId) => SendRawAsync(MessageExtras.ContactContent(name, userId));

    /// <summary>Shares the location as an m.location message carrying a geo: URI.</summary>
    public async Task SendLocationAsync(double lat, double lng, double accuracy, string description)
    {
        // Coordinates use invariant culture with up to seven decimals, and accuracy is rounded to
        // whole metres. For example, 10.123456789 becomes 10.1234568 and an accuracy of 12.6
        // becomes u=13.
        if (_timeline == null) return;
        var geo = $"geo:{lat.ToString("0.#######", System.Globalization.CultureInfo.InvariantCulture)},{lng.ToString("0.#######", System.Globalization.CultureInfo.InvariantCulture)};u={Math.Round(accuracy).ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        await _timeline.SendLocation(
            L.T("Location: {geo}", ("geo", geo)),
            geo,
            string.IsNullOrWhiteSpace(description) ? null : description.Trim(),
            15,
            AssetType.Sender,
            null);
    }

    public Task SendPrivateReplyAsync(string body, string group, string senderName, string? quoted) =>
        SendRawAsync(MessageExtras.PrivateReplyContent(body, group, senderName, quoted));

    /// <summary>Canonical content for forwarding, nothing view-once, raw event JSON first (attachments keep their source ids) with a synthesised fallback for local echoes.</summary>
    public async Task<System.Text.Json.Nodes.JsonObject?> ForwardContentAsync(MessageRow row)
    {
        // View-once rows and missing timelines return null, meaning nothing can be forwarded.
        if (_timeline is null || row.ViewOnce) return null;
        System.Text.Json.Nodes.JsonObject? content = null;
        if (row.EventId != null)
        {
            // A failed lookup is logged and falls through to the text fallback below.
            try { content = RawContent(await _timeline.GetEventTimelineItemByEventId(row.EventId)).Content; }
            catch (Exception e) { Log.Write($"Reading a message to forward failed: {e.Message}"); }
        }
        // Raw content without a msgtype, or no content at all, is rebuilt as plain text from the
        // row.
        if (content is null || content["msgtype"] is not System.Text.Json.Nodes.JsonValue)
        {
            // With no text and no poll there is nothing to rebuild, so null is returned.
            if (string.IsNullOrEmpty(row.Text) && row.Extra?.Poll is null) return null;
            // A poll is forwarded as its question with a chart emoji, not as a poll.
            content = new System.Text.Json.Nodes.JsonObject { ["msgtype"] = "m.text", ["body"] = row.Extra?.Poll is { } p ? "📊 " + p.Question : row.Text };
        }
        // Raw content may still be view-once even when the row was not flagged, so the flag, file
        // name and body are all checked again.
        if (content["com.brimevex.view_once"] is System.Text.Json.Nodes.JsonValue vo && vo.TryGetValue<bool>(out var vb) && vb) return null;
        if (content["filename"] is System.Text.Json.Nodes.JsonValue fv && fv.TryGetValue<string>(out var fn) && Format.HasViewOnceName(fn)) return null;
        if (content["body"] is System.Text.Json.Nodes.JsonValue bv && bv.TryGetValue<string>(out var bt) && Format.HasViewOnceName(bt)) return null;
        // Works on a deep copy so the fetched event JSON is not changed. Removing the relation and
        // edit payload keeps the forward from acting as a reply or edit.
        var clean = (System.Text.Json.Nodes.JsonObject)content.DeepClone();
        clean.Remove("m.relates_to");
        clean.Remove("m.new_content");
        clean["com.brimevex.forwarded"] = true;
        return clean;
    }

    /// <summary>
    /// Pins are re-read whether or not the call succeeded, so Pinned and CanPin match the server.
    /// </summary>
    public async Task<bool> SetPinnedAsync(MessageRow row, bool pinned)
    {
        if (_timeline == null || row.EventId == null) return false;
        var ok = pinned ? await _timeline.PinEvent(row.EventId) : await _timeline.UnpinEvent(row.EventId);
        await RefreshPinsAsync();
        return ok;
    }

    /// <summary>Posts a poll answer; multi-select polls take the collected ids.</summary>
    public async Task VoteAsync(MessageRow row, string[] answerIds)
    {
        // Answer ids go out as given; their count is not checked against the poll's limit here.
        if (_timeline == null || row.EventId == null) return;
        await _timeline.SendPollResponse(row.EventId, answerIds);
    }
    /// <summary>The room's maximum message lifetime in milliseconds, null when none is set.</summary>
    public Task<long?> GetRetentionAsync() => _engine.Retention.GetAsync(RoomId);

    /// <summary>Sends m.room.retention, which caps how long messages stay readable, for everyone in the chat.</summary>
    public async Task SetRetentionAsync(long? ms)
    {
        // A JsonNode is single-parent, so each branch builds its own object; no value sends an empty one.
        await _room.SendStateEventRaw("m.room.retention", "",
            ms is { } v ? new System.Text.Json.Nodes.JsonObject { ["max_lifetime"] = v }.ToJsonString()
                        : new System.Text.Json.Nodes.JsonObject().ToJsonString());
        // The cache is updated right away so ApplyRetention uses the new limit without waiting for
        // a fetch.
        _engine.Retention.Set(RoomId, ms);
        // Queued on the dispatcher because it changes rows the window binds to.
        _ = _ui.TryEnqueue(ApplyRetention);
    }

    /// <summary>Ordinary joined people in the room, for the mention autocomplete and if someone is mentioned. Read once when asked, kept after that.</summary>
    private List<(string UserId, string DisplayName)>? _people;
    /// <summary>
    /// Cached after the first call, including a list cut short by an error. Members are read in
    /// chunks of 200 until none are left, and only joined, non-service people other than the user
    /// are kept.
    /// </summary>
    public async Task<IReadOnlyList<(string UserId, string DisplayName)>> PeopleAsync()
    {
        if (_people != null) return _people;
        var list = new List<(string, string)>();
        try
        {
            var service = await AccountsApi.ServiceUserIdAsync();
            using var iterator = await _room.Members();
            var chunk = iterator.NextChunk(200);
            while (chunk != null)
            {
                foreach (var m in chunk)
                    if (m.Membership is MembershipState.Join && !m.IsServiceMember && m.UserId != service && m.UserId != _engine.UserId)
                        list.Add((m.UserId, string.IsNullOrWhiteSpace(m.DisplayName) ? L.T("Someone") : m.DisplayName));
                chunk = iterator.NextChunk(200);
            }
        }
        catch (Exception e) { Log.Write($"Reading members failed: {e.Message}"); }
        return _people = list;
    }

    /// <summary>Sends a text message that also carries real matrix.to links, so the people named in it are
    /// mentioned properly: the ping reaches them and the name renders as a link to their profile. Each
    /// "@name" is turned into a link in the body html, and the m.mentions user id list mirrors that, telling
    /// the server who got pinged.</summary>
    public async Task SendMentionAsync(string text, IReadOnlyList<(string Name, string UserId)> mentions, MessageRow? replyTo)
    {
        if (_timeline == null || string.IsNullOrWhiteSpace(text)) return;
        text = text.Trim();
        // The text is escaped before mentions are replaced, and the "@name" search string is
        // escaped the same way. A name with & or < therefore still matches; for example, "@A & B"
        // is found as "@A &amp; B".
        var html = EscapeHtml(text);
        foreach (var m in mentions)
            html = html.Replace(EscapeHtml("@" + m.Name), $"<a href=\"https://matrix.to/#/{m.UserId}\">{EscapeHtml(m.Name)}</a>");
        // Newlines become <br> in the HTML, while the plain body keeps them.
        html = html.Replace("\n", "<br>");
        // User ids are de-duplicated, so someone mentioned twice appears once in the mention list.
        var content = MatrixSdkFfiMethods.MessageEventContentFromHtml(text, html).WithMentions(new uniffi.matrix_sdk_ffi.Mentions(mentions.Select(m => m.UserId).Distinct().ToArray(), false));
        var replyId = replyTo?.EventId;
        // With a reply target that has an event id, the message goes out as a reply; otherwise as
        // a plain send.
        if (replyId != null) await _timeline.SendReply(content, replyId);
        else await _timeline.Send(content);
    }

    /// <summary>The name shown for a user, "You" for the signed-in user.</summary>
    public string DisplayNameOf(string userId) => userId == _engine.UserId ? L.T("You") : NameOf(userId);

    /// <summary>
    /// Receives SDK timeline diffs and applies them to the conversation's Rows on the dispatcher
    /// thread.
    /// </summary>
    private sealed class Listener : TimelineListener
    {
        private readonly Conversation _c;
        public Listener(Conversation c) => _c = c;
        public void OnUpdate(TimelineDiff[] diffs)
        {
            // An exception thrown out of a UniFFI callback is fatal for the process, so never let one escape.
            try { Apply(diffs); } catch (Exception e) { Log.Write($"Timeline callback failed: {e.Message}"); }
        }
        /// <summary>
        /// Each diff becomes one deferred operation. Rows are built only when the operation runs,
        /// so a failure building one row drops that diff alone.
        /// </summary>
        private void Apply(TimelineDiff[] diffs)
        {
            // Building a row asks the SDK for the event and its raw JSON, which can fail per event.
            // So each diff is converted and applied on its own: a bad event drops out by itself,
            // and everything else goes through.
            var ops = diffs.Select<TimelineDiff, Action<ObservableCollection<MessageRow>>?>(d => d switch
            {
                TimelineDiff.Append a => rows => { foreach (var it in a.Values) rows.Add(_c.RowOf(it)); },
                TimelineDiff.Clear => rows => rows.Clear(),
                TimelineDiff.PushFront f => rows => rows.Insert(0, _c.RowOf(f.Value)),
                TimelineDiff.PushBack b => rows => rows.Add(_c.RowOf(b.Value)),
                TimelineDiff.PopFront => rows => { if (rows.Count > 0) rows.RemoveAt(0); },
                TimelineDiff.PopBack => rows => { if (rows.Count > 0) rows.RemoveAt(rows.Count - 1); },
                TimelineDiff.Insert i => rows => rows.Insert((int)Math.Min(i.Index, (uint)rows.Count), _c.RowOf(i.Value)),
                TimelineDiff.Set s => rows => { if (s.Index < (uint)rows.Count) rows[(int)s.Index] = _c.RowOf(s.Value); },
                TimelineDiff.Remove r => rows => { if (r.Index < (uint)rows.Count) rows.RemoveAt((int)r.Index); },
                TimelineDiff.Truncate t => rows => { while (rows.Count > t.Length) rows.RemoveAt(rows.Count - 1); },
                TimelineDiff.Reset r => rows => { rows.Clear(); foreach (var it in r.Values) rows.Add(_c.RowOf(it)); },
                _ => _ => { },
            }).ToList();
            // Operations run on the dispatcher in the order the diffs arrived, each in its own try
            // so one failure does not stop the rest.
            _c._ui.TryEnqueue(() =>
            {
                foreach (var op in ops)
                {
                    try { op(_c.Rows); }
                    catch (Exception e) { Log.Write($"Timeline update failed: {e.Message}"); }
                }
                // Checked after the operations run, so a closed conversation still gets its rows
                // but skips the follow-up passes.
                if (_c._disposed) return;
                // Retention, starred checks and call folding run once per batch, after all of its
                // diffs are applied.
                try { _c.ApplyRetention(); _c.ReconcileStarred(); _c.FoldCalls(); }
                catch (Exception e) { Log.Write($"Retention / starred check failed: {e.Message}"); }
            });
        }
    }

    /// <summary>
    /// The ampersand is replaced first, so the entities made by the later replacements are not
    /// escaped again; for example, "&lt;a&amp;b&gt;" becomes "&amp;lt;a&amp;amp;b&amp;gt;".
    /// </summary>
    internal static string EscapeHtml(string s) => s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
}
