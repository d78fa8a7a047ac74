using System.Text.Json.Nodes;

namespace BrimeVex.Windows.Models;

// How a call ended, as its timeline row tells it.
public enum CallOutcome { Completed, Missed, DeclinedByMe, Declined, NoAnswer, Busy, Cancelled, Failed }

// A call-signalling event: the com.brimevex.call content, with the event's send time and whether we sent it.
// The timeline is a fold over these.
public sealed record CallEvent(string CallId, string Type, ulong Ts, bool IsOwn, string? Sender, bool Video, string? Reason);

// One call's result as the timeline row shows it: how it ended, whether it was video and - completed - how long it lasted.
public sealed record ChatCallEntry(CallOutcome Outcome, bool Video, bool IsOwn, ulong? DurationMs);

// The calls of a room: each call is folded into one timeline row.
public static class CallEntries
{
    public const string Field = "com.brimevex.call";
    // The fallback body older clients show for a call event.
    public const string Body = "BrimeVex call: update the app to answer";

    const string P = "com.brimevex.call.";
    public const string Invite = P + "invite", Answer = P + "answer", Reject = P + "reject", Busy = P + "busy", Hangup = P + "hangup";

    static readonly HashSet<string> AllTypes = [Invite, P + "ring", P + "ringing", Answer, P + "candidates", Hangup, Reject, Busy];
    static readonly HashSet<string> Kept = [Invite, Answer, Reject, Busy, Hangup];

    // IsCall is false when the event is not call signalling; Event is null for signalling that folds into no row.
    public static (bool IsCall, CallEvent? Event) Parse(string? json, ulong ts, bool isOwn, string? sender)
    {
        try
        {
            if (json is null || JsonNode.Parse(json) is not JsonObject raw) return (false, null);
            if (raw["content"] is not JsonObject content) return (false, null);
            var rawType = raw["type"]?.GetValue<string>();
            // A type may come from the event type itself or from a string under Field in an
            // m.room.message, which is how the fallback body travels.
            var type = rawType is not null && AllTypes.Contains(rawType) ? rawType
                       : rawType == "m.room.message" && content[Field] is JsonValue v && v.TryGetValue<string>(out var t) && AllTypes.Contains(t) ? t : null;
            if (type is null) return (false, null);
            // Only the kept types with a string call id are folded; the rest is signalling that stays hidden.
            if (!Kept.Contains(type) || content["call_id"] is not JsonValue c || !c.TryGetValue<string>(out var callId)) return (true, null);
            var video = content["media"] is JsonValue m && m.TryGetValue<string>(out var md) && md == "video";
            var reason = content["reason"] is JsonValue r && r.TryGetValue<string>(out var rs) ? rs : null;
            return (true, new CallEvent(callId, type, ts, isOwn, sender, video, reason));
        }
        catch (Exception e) when (e is System.Text.Json.JsonException or InvalidOperationException or FormatException) { return (false, null); }
    }

    // Each call event's index in the page maps to null, except the one that carries its call's timeline row.
    public static Dictionary<int, ChatCallEntry?> Fold(IReadOnlyList<CallEvent?> rows, ulong now, ulong inviteLifetimeMs = 120_000)
    {
        var result = new Dictionary<int, ChatCallEntry?>();
        var byCall = new Dictionary<string, List<(int Index, CallEvent Ev)>>();
        for (var i = 0; i < rows.Count; i++)
        {
            if (rows[i] is not { } e) continue;
            // Every call event starts as null, so the caller can hide it unless it later carries a
            // row.
            result[i] = null;
            if (!byCall.TryGetValue(e.CallId, out var g)) byCall[e.CallId] = g = [];
            g.Add((i, e));
        }
        foreach (var events in byCall.Values)
        {
            var invite = events.FirstOrDefault(x => x.Ev.Type == Invite);
            // Events of a call whose invite is outside the page stay mapped to null, so they stay
            // hidden.
            if (invite.Ev is null) continue; // no invite here - no row (but its signalling stays hidden)
            // The null-forgiving operator does not stop a null sender; a null inviter skips
            // scoping, so every event of the call counts.
            var inviter = invite.Ev.Sender!;
            // The counterparty: whoever answered, else the only other sender.
            var others = events.Where(x => x.Ev.Type != Invite && x.Ev.Sender is { } s && s != inviter).Select(x => x.Ev.Sender!).ToHashSet();
            // With one answerer, that answerer is the counterparty; with no answer, a lone other
            // sender is. Two or more non-answering senders leave it null, and then only the
            // inviter's and sender-less events count.
            var other = inviter is not null ? events.FirstOrDefault(x => x.Ev.Type == Answer && x.Ev.Sender is { } s && s != inviter).Ev?.Sender ?? (others.Count == 1 ? others.First() : null) : null;
            var scoped = inviter is null ? events : events.Where(x => x.Ev.Sender is null || x.Ev.Sender == inviter || x.Ev.Sender == other).ToList();
            CallEvent? answer = Scoped(Answer), reject = Scoped(Reject), busy = Scoped(Busy), end = Scoped(Hangup);
            var own = invite.Ev.IsOwn;
            ChatCallEntry Entry(CallOutcome oc, ulong? d) => new(oc, invite.Ev.Video, own, d);
            ChatCallEntry? row = null;
            // A hangup stamped before the answer gives a length of 0 rather than wrapping the
            // unsigned subtraction.
            if (answer is not null && end is not null) row = Entry(CallOutcome.Completed, end.Ts > answer.Ts ? end.Ts - answer.Ts : 0);
            else if (reject is not null) row = Entry(own ? CallOutcome.Declined : CallOutcome.DeclinedByMe, null);
            else if (busy is not null) row = Entry(own ? CallOutcome.Busy : CallOutcome.Missed, null);
            else if (end is not null && answer is null) row = Entry(end.Reason switch
            {
                "failed" => CallOutcome.Failed,
                "no-answer" when own => CallOutcome.NoAnswer,
                _ when own => CallOutcome.Cancelled,
                _ => CallOutcome.Missed,
            }, null);
            else if (answer is null && now > invite.Ev.Ts + inviteLifetimeMs) row = Entry(own ? CallOutcome.NoAnswer : CallOutcome.Missed, null);
            // An invite still ringing, or one answered but not yet hung up, gets no row, and all
            // its events stay null.
            if (row is null) continue;
            // The terminal event is picked from the scoped set, so a reject or hangup from a third
            // sender never carries the row; ReferenceEquals finds that exact event even when two
            // events hold equal values.
            var terminal = reject ?? busy ?? end;
            // A rejected/busy/ended call's row sits on its terminal event; otherwise on the call's last event.
            var rowIndex = terminal is not null ? events.First(x => ReferenceEquals(x.Ev, terminal)).Index : scoped[^1].Index;
            result[rowIndex] = row;

            CallEvent? Scoped(string type) => scoped.FirstOrDefault(x => x.Ev.Type == type).Ev;
        }
        return result;
    }

    // h:mm:ss past an hour, m:ss below - the running clock and a finished call's length.
    public static string Duration(ulong ms)
    {
        var t = ms / 1000;
        // Seconds are truncated: 3_725_999 ms gives t = 3725, which shows as "1:02:05".
        var (h, m, s) = (t / 3600, t % 3600 / 60, t % 60);
        return h > 0 ? $"{h}:{m:00}:{s:00}" : $"{m}:{s:00}";
    }

    // The chat-history wording of a call row.
    public static string Text(ChatCallEntry e, string name) => e.Outcome switch
    {
        CallOutcome.Completed => (e.Video ? L.T("Video call") : L.T("Voice call")) + (e.DurationMs is { } d ? " · " + Duration(d) : ""),
        CallOutcome.Missed => e.Video ? L.T("Missed video call") : L.T("Missed voice call"),
        CallOutcome.DeclinedByMe => e.Video ? L.T("Declined video call") : L.T("Declined voice call"),
        CallOutcome.Declined => L.T("Call declined"),
        CallOutcome.NoAnswer => L.T("{name} didn’t answer", ("name", name)),
        CallOutcome.Busy => L.T("{name} was busy", ("name", name)),
        CallOutcome.Cancelled => e.Video ? L.T("Cancelled video call") : L.T("Cancelled voice call"),
        _ => L.T("Call failed"),
    };
}
