using System.Collections.ObjectModel;
using System.Net.Http;
using Microsoft.UI.Dispatching;
using BrimeVex.Windows.Services;
using uniffi.matrix_sdk_ffi;
using Action = System.Action;

namespace BrimeVex.Windows.Models;

/// <summary>
/// Keeps the rows shown in the sidebar up to date with the chat list.
/// Rows are edited in place, so a refresh doesn't flicker or lose the selection.
///
/// Rooms are ordered as the list stream delivers them. The last activity time of
/// each room is carried across stream updates in _stableTs, so an edited message
/// doesn't push its chat back to the top (see MoveBackEdited).
/// </summary>
internal sealed class ChatList
{
	private readonly ChatEngine _engine;
	private readonly DispatcherQueue _ui;
	private readonly Lock _gate = new();

	public ChatList(ChatEngine engine, DispatcherQueue ui)
	{
		_engine = engine;
		_ui = ui;
		_engine.Retention.Changed += OnRetentionChanged;
	}

	private void OnRetentionChanged()
	{
		if (!_detached) Refresh();
	}

	private async Task LoadLockedAsync()
	{
		if (_lockedLoaded && DateTime.UtcNow - _lockedAt < TimeSpan.FromSeconds(30))
			return;
		try
		{
			var (http, json) = await _engine.Api.SendAsync(System.Net.Http.HttpMethod.Get,
				"/user/" + ServerApi.Esc(_engine.UserId) + "/account_data/"
					+ "com.brimevex.locked_chats");
			if (http == System.Net.HttpStatusCode.NotFound)
				_locked = []; // Nothing locked yet
			else if (json is System.Text.Json.Nodes.JsonObject o)
				_locked = o["rooms"] is System.Text.Json.Nodes.JsonArray a
					? a.Select(x => x is System.Text.Json.Nodes.JsonValue v
							&& v.TryGetValue<string>(out var s) ? s : null)
						.OfType<string>().ToHashSet()
					: [];
			else
				return; // Don't remember a failure as "nothing is locked"
			_lockedLoaded = true;
			_lockedAt = DateTime.UtcNow;
		}
		catch (Exception ex)
		{
			// No lock is displayed then: the sidebar must never leak a locked chat.
			Log.Write("Reading locked chats failed: " + ex.Message);
		}
	}


	public event Action<string, string, bool, bool> IncomingCall; // roomId, callerName, isDirect, video
	public event Action StatusesChanged;
	public event Action Refreshed;
	public event Action LockedChanged;

	public IReadOnlyList<StatusData> Statuses { get; private set; } = [];
	public IReadOnlyList<SpaceData> Spaces { get; private set; } = [];

	/// <summary>
	/// True only once the locked chats have actually been shown in their own list.
	/// Until then nothing may be shown as a normal chat: a locked chat would leak
	/// under its real name. Still unknown is "no".
	/// </summary>
	public bool LockedKnown => _lockedRowsReady;
	private volatile bool _lockedRowsReady;

	/// <summary>The chat currently in view -- its notifications are suppressed.</summary>
	public Func<string> Watching { get; set; }
	public FriendList Friends { get; set; }
	public event Action<ulong> UnreadChanged;

	/// <summary>A window reads the list of more than one account at once; the
	/// model belongs to ONE account, so a second window is told not to touch it.</summary>
	public void Detach()
	{
		_detached = true;
		_engine.Retention.Changed -= OnRetentionChanged;
		StatusesChanged = Refreshed = LockedChanged = null;
		IncomingCall = null;
		UnreadChanged = null;
		Watching = null;
	}

	private volatile bool _detached;

	private List<Room> _rooms = [];
	private bool _pending;
	private bool _lockedLoaded;
	private bool _primed;
	private int _lockedRetry;
	private DateTime _lockedAt;

	// Rooms whose name starts with this belong to call links, not to the chat list.
	private const string CallLinkPrefix = "com.brimevex.calllink:";

	private HashSet<string> _locked = [];

	public async Task StartAsync()
	{
		var list = await _engine.RoomList.AllRooms();
		var result = list.EntriesWithDynamicAdapters(500, new Listener(this));
		result.Controller().SetFilter(new RoomListEntriesDynamicFilterKind.NonLeft());
		_engine.Keep(list);
		_engine.Keep(result);
		_engine.Keep(result.EntriesStream());
	}

	public async Task DeclineCallAsync(string roomId)
	{
		try
		{
			var room = Room(roomId);
			if (room == null) return;

			var timeline = await room.Timeline();
			string eventId = null;
			// The notification event can briefly not be in the timeline yet, right
			// after a receipt. It may come later, but a cancel that never happens
			// is exactly the mistake we are correcting -- so wait a little.
			for (var i = 0; i < 10 && eventId == null; i++)
			{
				eventId = await timeline.LatestEventId();
				if (eventId == null) await Task.Delay(300);
			}
			if (eventId == null) return;

			var item = await timeline.GetEventTimelineItemByEventId(eventId);
			if (item.Content is not TimelineItemContent.RtcNotification) return;

			await room.DeclineCall(eventId);
		}
		catch (Exception ex)
		{
			Log.Write("Declining the call failed: " + ex.Message);
		}
	}

	public Room Room(string roomId)
	{
		using (_gate.EnterScope())
			return _rooms.FirstOrDefault(r => r.Id() == roomId);
	}

	public async Task<string> StartDirectAsync(string userId)
	{
		// An existing joined DM with this person is reused, so no second DM with
		// the same person is created.
		var existing = _engine.Client.GetDmRoom(userId);
		if (existing != null && existing.Membership() == Membership.Joined)
			return existing.Id();

		return await _engine.Client.CreateRoom(new CreateRoomParameters(
			Name: null, IsEncrypted: true, Visibility: new RoomVisibility.Private(),
			Preset: RoomPreset.TrustedPrivateChat, IsDirect: true,
			Invite: [userId], Topic: null, PowerLevelContentOverride: null,
			JoinRuleOverride: null, HistoryVisibilityOverride: null));
	}

	/// <summary>
	/// A readable DM with this person, or a new one. 'A new DM every time' was the
	/// bug report: the contact was created twice and everything stayed empty.
	/// </summary>
	public Task<string> RoomWithAsync(string userId)
	{
		var row = DirectRow(userId);
		return row == null ? StartDirectAsync(userId) : Task.FromResult(row.RoomId);
	}

	public ChatRow DirectRow(string userId) =>
		Rows.FirstOrDefault(r => r is { IsDirect: true, IsInvite: false } && r.DirectUserId == userId);

	public ObservableCollection<ChatRow> Rows { get; } = [];

	public ObservableCollection<ChatRow> LockedRows { get; } = [];

	private void Apply(RoomListEntriesUpdate[] updates)
	{
		if (_detached) return;
		using (_gate.EnterScope())
		{
			var rooms = new List<Room>(_rooms);
			foreach (var update in updates)
			{
				switch (update)
				{
					case RoomListEntriesUpdate.Append a: rooms.AddRange(a.Values); break;
					case RoomListEntriesUpdate.Clear: rooms.Clear(); break;
					case RoomListEntriesUpdate.PushFront p: rooms.Insert(0, p.Value); break;
					case RoomListEntriesUpdate.PushBack p: rooms.Add(p.Value); break;
					case RoomListEntriesUpdate.PopFront: if (rooms.Count > 0) rooms.RemoveAt(0); break;
					case RoomListEntriesUpdate.PopBack: if (rooms.Count > 0) rooms.RemoveAt(rooms.Count - 1); break;
					case RoomListEntriesUpdate.Insert i: rooms.Insert((int)Math.Min(i.Index, rooms.Count), i.Value); break;
					case RoomListEntriesUpdate.Set s: if (s.Index < rooms.Count) rooms[(int)s.Index] = s.Value; break;
					case RoomListEntriesUpdate.Remove r: if (r.Index < rooms.Count) rooms.RemoveAt((int)r.Index); break;
					case RoomListEntriesUpdate.Truncate t: if (t.Length < rooms.Count) rooms.RemoveRange((int)t.Length, rooms.Count - (int)t.Length); break;
					case RoomListEntriesUpdate.Reset r: rooms = [.. r.Values]; break;
				}
			}
			_rooms = rooms;
			if (_pending) return;
			_pending = true;
		}
		_ = RefreshSoonAsync();
	}

	public void Refresh()
	{
		if (_detached) return;
		using (_gate.EnterScope())
		{
			if (_pending) return;
			_pending = true;
		}
		_ = RefreshSoonAsync();
	}

	private static bool LooksDirect(RoomInfo info) =>
		info.IsDirect || (string.IsNullOrEmpty(info.RawName) && info.JoinedMembersCount - info.ActiveServiceMembersCount <= 2);

	private readonly SemaphoreSlim _refreshGate = new(1, 1);

	private async Task RefreshSoonAsync()
	{
		if (_detached) return;
		// Several updates arrive at once when a chat opens.
		await Task.Delay(150);
		if (_detached) return;
		await _refreshGate.WaitAsync();
		try
		{
			if (_detached) return;
			await RefreshCoreAsync();
		}
		catch (Exception ex)
		{
			Log.Write("Refreshing the chat list failed: " + ex.Message);
		}
		finally
		{
			_refreshGate.Release();
		}
	}

	// Statuses are member-visible state rooms -- and so are community rooms.
	// Neither belongs in the chat list or the locked-chat filter.
	private const string StatusRoomName = "com.brimevex.status";

	// One row's data, carried from the background reads to the UI thread.
	private sealed record RowData(string Id, string Name, string Preview,
		string Time, ulong Unread, bool Invite, ulong Notify, bool Muted, bool Direct,
		string DirectUserId, bool MarkedDirect, bool Channel, bool Pinned,
		bool Archived, bool MarkedUnread, ulong Mentions = 0, bool Expired = false,
		ulong? Ts = null, // Time of the last activity in the room
		bool Bumped = false); // A message was edited; see MoveBackEdited

	private async Task RefreshCoreAsync()
	{
		List<Room> rooms;
		using (_gate.EnterScope())
		{
			rooms = _rooms;
			_pending = false;
		}
		await LoadLockedAsync();
		if (_detached) return;
		var rows = new List<RowData>(rooms.Count);
		var lockedRows = new List<RowData>();
		var retentionRooms = new List<string>();
		var statuses = new List<StatusData>();
		var spaces = new List<SpaceData>();
		foreach (var room in rooms)
		{
			try
			{
				var info = await room.RoomInfo();
				string preview;
				ulong? ts;
				switch (info.RawName)
				{
					case StatusRoomName:
						var owner = info.Creators?.FirstOrDefault() ?? info.Inviter?.UserId
							?? await OwnerOfAsync(room.Id());
						var ownerName = owner == _engine.UserId ? L.T("My status")
							: info.Heroes.FirstOrDefault(h => h.UserId == owner)?.DisplayName
								?? info.Inviter?.DisplayName
								?? (owner.Length > 0 ? Format.Usable(await room.MemberDisplayName(owner)) : null)
								?? Format.Someone;
						ts = Describe(await room.LatestEvent()).Ts;
						statuses.Add(new StatusData(room.Id(), owner, ownerName, ts ?? 0,
							info.Membership == Membership.Invited));
						continue;
					case var _ when info.IsSpace:
						spaces.Add(new SpaceData(room.Id(),
							info.DisplayName ?? L.T("Community"),
							info.JoinedMembersCount, info.Membership == Membership.Invited, room));
						continue;
					case var _ when info.RawName?.StartsWith(CallLinkPrefix, StringComparison.Ordinal) is true:
						continue; // Nobody asked for these, and they are not chats
				}
				var isLocked = _locked.Contains(room.Id());
				var last = await room.LatestEvent();
				(preview, ts) = Describe(last);
				// The last activity, stable across list updates: an edit keeps the
				// chat's stored time and is marked for MoveBackEdited.
				var edited = false;
				if (ts is { } raw)
					(ts, edited) = LatestTime(room.Id(), raw, IsEdit(last));
				// Display rule: expired messages show nothing.
				var expired = ts is { } t && _engine.Retention.IsExpired(room.Id(), t);
				if (expired)
					preview = "";
				retentionRooms.Add(room.Id());
				var direct = LooksDirect(info);
				if (_primed && last is LatestEventValue.Remote { IsOwn: false } r
						&& r.Content is TimelineItemContent.RtcNotification rtc
						&& !rtc.IsJoined
						&& !rtc.DeclinedBy.Contains(_engine.UserId)
						&& room.HasActiveRoomCall()
						&& !info.ActiveRoomCallParticipants.Contains(_engine.UserId)
						// An old notification may still be the live "latest event" when the
						// app starts. Nobody was asked about that one, so a client
						// restart must not ring for it -- even for a call room that is
						// briefly not active.
						&& DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()
							- (long)(rtc.CallStartTsMillis ?? r.Timestamp) < 45_000
						&& _rung.Add(room.Id() + "/" + (rtc.CallStartTsMillis ?? r.Timestamp)))
				{
					var callName = isLocked ? L.T("Locked chat")
						: Format.Usable(info.DisplayName)
							?? Format.Usable(info.Heroes.FirstOrDefault()?.DisplayName) ?? Format.Someone;
					var isDirect = LooksDirect(info);
					var video = rtc.CallIntent != "audio";
					var roomId = room.Id();
					_ui.TryEnqueue(() => IncomingCall?.Invoke(roomId, callName, isDirect, video));
				}
				// The person of a direct chat is its first hero, or whoever invited us.
				var directUserId = !direct ? null
					: info.Heroes.FirstOrDefault()?.UserId ?? info.Inviter?.UserId;
				var name = Format.Usable(info.DisplayName) ?? (direct
					? Format.Usable(info.Heroes.FirstOrDefault()?.DisplayName)
						?? Format.Usable(info.Inviter?.DisplayName) ?? Format.Someone
					: L.T("Chat"));
				var target = isLocked ? lockedRows : rows;
				target.Add(new RowData(room.Id(), name, preview,
					expired ? "" : (ts == null ? "" : Format.ListTime(ts.Value)),
					info.NumUnreadMessages + (info.IsMarkedUnread ? 1UL : 0), info.Membership == Membership.Invited,
					info.NumUnreadNotifications, info.CachedUserDefinedNotificationMode == RoomNotificationMode.Mute,
					direct, directUserId,
					info.IsDirect, info.JoinRule is JoinRule.Public && !direct, info.IsFavourite,
					info.IsLowPriority, info.IsMarkedUnread, info.NumUnreadMentions, expired, ts,
					edited));
				if (info.Membership == Membership.Invited && info.IsDirect && _accepted.Add(room.Id()))
					_ = JoinAsync(room);
			}
			catch (Exception)
			{ }
		}
		// The locked chats must be known before ANYTHING is shown. Showing the
		// rows first leaks the locked chat under its real name for half a second
		// every time the list is built.
		if (!_lockedLoaded)
		{
			// One retry once the account data has been written -- otherwise the
			// chat list stays empty until the next unrelated refresh.
			if (Interlocked.Exchange(ref _lockedRetry, 1) == 0)
				_ = Task.Delay(5000).ContinueWith(_ => { Interlocked.Exchange(ref _lockedRetry, 0); if (!_detached) Refresh(); });
			_ui.TryEnqueue(() => { if (_detached) return; Rows.Clear(); LockedRows.Clear(); UnreadChanged?.Invoke(0); });
			return;
		}
		MoveBackEdited(rows);
		MoveBackEdited(lockedRows);
		_engine.Retention.Warm(retentionRooms);
		_ui.TryEnqueue(() =>
		{
			if (_detached) return;
			Show(rows, lockedRows);
			Reuse(LockedRows, lockedRows);
			_lockedRowsReady = true;
			Refreshed?.Invoke();
			var ids = lockedRows.Select(r => r.Id).ToHashSet();
			if (_lastLocked == null || !ids.SetEquals(_lastLocked))
			{
				_lastLocked = ids;
				LockedChanged?.Invoke();
			}
			Statuses = statuses.OrderByDescending(s => s.LastTs).ToList();
			Spaces = spaces.OrderBy(s => s.Name, StringComparer.CurrentCultureIgnoreCase).ToList();
			StatusesChanged?.Invoke();
		});
		// Contacts are rows with a DM, not matrix IDs someone has to type.
		// Kept by the list so that ALL accounts feed it -- the list is
		// cross-account.
		var friends = Friends;
		if (friends != null)
		{
			var contacts = rows.Where(r => r.Direct && !r.Invite && r.DirectUserId != null)
				.Select(r => (r.DirectUserId, r.Name)).ToList();
			if (contacts.Count > 0)
				_ = friends.SeedAsync(contacts);
		}
	}

	private readonly HashSet<string> _rung = [];
	private readonly Dictionary<string, ulong> _notified = [];
	private readonly Dictionary<string, ulong> _mentioned = [];
	private readonly HashSet<string> _accepted = [];

	// Who owns a status room -- its creator, per the events, not the hero name.
	// NONE of the SDK's FFI state queries work on a room the client never joined:
	// they read the LOCAL store ONLY. So the creator is read over the plain
	// client-server API with the token we have anyway.
	private readonly Dictionary<string, string> _owners = [];

	private async Task<string> OwnerOfAsync(string roomId)
	{
		if (_owners.TryGetValue(roomId, out var cached))
			return cached;
		try
		{
			var (_, json) = await _engine.Api.SendAsync(System.Net.Http.HttpMethod.Get,
				"/rooms/" + ServerApi.Esc(roomId) + "/state");
			if (json is System.Text.Json.Nodes.JsonArray events)
				foreach (var ev in events)
					if ((string)ev?["type"] == "m.room.create")
						if ((string)ev["sender"] is { } creator)
							return _owners[roomId] = creator;
		}
		catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
		{ // no guess either -- the caller shows a generic fallback
		}
		return "";
	}

	/// <summary>Accepts an invitation to a direct chat; a failure is only logged.</summary>
	private static async Task JoinAsync(Room room)
	{
		try { await room.Join(); }
		catch (Exception ex) { Log.Write("Accepting a chat failed: " + ex.Message); }
	}

	/// <summary>
	/// The last activity time per room, kept across list updates.
	/// </summary>
	private readonly Dictionary<string, ulong> _stableTs = [];

	private (ulong Ts, bool Edited) LatestTime(string roomId, ulong ts, bool edited)
	{
		using (_gate.EnterScope())
		{
			// An edit newer than the stored time keeps the stored time and marks
			// the row as edited; anything else becomes the new stored time.
			if (edited && _stableTs.TryGetValue(roomId, out var stored) && ts > stored)
				return (stored, true);
			_stableTs[roomId] = ts;
			return (ts, false);
		}
	}

	// Whether an update is an EDIT, decided by the same SDK struct that carries
	// the flag for display.
	private static bool IsEdit(LatestEventValue value) =>
		value is LatestEventValue.Remote
		{
			Content: TimelineItemContent.MsgLike { Content.Kind: MsgLikeKind.Message { Content.IsEdited: true } }
		};

	// An edited row is put back among the rows by its stored time, so the edit
	// doesn't put the chat back on top.
	private static void MoveBackEdited(List<RowData> rows)
	{
		foreach (var id in rows.Where(r => r.Bumped).Select(r => r.Id).ToList())
		{
			var from = rows.FindIndex(r => r.Id == id);
			if (from < 0 || rows[from].Ts is not { } mine) continue;
			var r = rows[from];
			rows.RemoveAt(from);
			var pos = rows.FindIndex(x => x.Ts is { } t && t != 0 && t <= mine);
			rows.Insert(pos < 0 ? rows.Count : pos, r);
		}
	}

	private static (string Preview, ulong? Ts) Describe(LatestEventValue value) => value switch
	{
		LatestEventValue.Remote r => (Prefixed(r.IsOwn ? L.T("You: ") : SenderPrefix(r.Profile), Format.Summary(r.Content)), r.Timestamp),
		LatestEventValue.Local l => (Prefixed(L.T("You: "), Format.Summary(l.Content)), l.Timestamp),
		LatestEventValue.RemoteInvite i => (L.T("Invitation"), i.Timestamp),
		_ => ("", null),
	};

	// An empty preview means the message cannot be shown in a list, NOT that it
	// was sent: 'You: ' alone read as a message that was never delivered.
	private static string Prefixed(string prefix, string summary) => summary.Length == 0 ? "" : prefix + summary;

	private static string SenderPrefix(ProfileDetails p) =>
		p is ProfileDetails.Ready { DisplayName: { Length: > 0 } name } ? name + ": " : "";

	private void Show(List<RowData> rows, List<RowData> lockedRows)
	{
		Reuse(Rows, rows);
		UnreadChanged?.Invoke((ulong)rows.Sum(r => (long)r.Unread));
		NotifyNew(rows, lockedRows);
	}

	// Locked chats never reach Rows -- they are kept in LockedRows.
	private void Reuse(ObservableCollection<ChatRow> target, List<RowData> rows)
	{
		var existing = target.ToDictionary(r => r.RoomId);
		for (var i = 0; i < rows.Count; i++)
		{
			var d = rows[i];
			if (!existing.TryGetValue(d.Id, out var row))
			{
				row = new ChatRow { RoomId = d.Id };
				existing[d.Id] = row;
			}
			row.Name = d.Name;
			row.Preview = d.Preview;
			row.Time = d.Time;
			row.HasUnread = d.Unread > 0;
			row.UnreadText = d.Unread > 99 ? "99+" : d is { MarkedUnread: true, Unread: <= 1 }
				? "" : d.Unread.ToString();
			row.IsInvite = d.Invite;
			row.IsChannel = d.Channel;
			row.IsDirect = d.Direct;
			row.Pinned = d.Pinned;
			row.Archived = d.Archived;
			row.Muted = d.Muted;
			row.MarkedUnread = d.MarkedUnread;
			row.UnreadCount = d.Unread;
			row.DirectUserId = d.DirectUserId;

			var at = target.IndexOf(row);
			if (at < 0) target.Insert(i, row);
			else if (at != i) target.Move(at, i);
		}
		while (target.Count > rows.Count)
			target.RemoveAt(target.Count - 1);
	}

	private HashSet<string> _lastLocked;

	// Only what arrives while the app is open is news: the first pass after a
	// start only records the counts.

	private void NotifyNew(List<RowData> rows, List<RowData> lockedRows)
	{
		var watching = Watching?.Invoke();
		foreach (var (r, locked) in rows.Select(r => (r, false)).Concat(lockedRows.Select(r => (r, true))))
		{
			// Locked chats notify like any other, but without their name or content.
			var old = _notified.GetValueOrDefault(r.Id);
			var oldMentions = _mentioned.GetValueOrDefault(r.Id);
			_notified[r.Id] = r.Notify;
			_mentioned[r.Id] = r.Mentions;
			if (!_primed || r.Muted || r.Expired || r.Notify <= old || r.Id == watching) continue;
			if (r is { Invite: true, MarkedDirect: true }) continue; // Own room on another login
			// Calls are announced through IncomingCall instead.
			if (r.Preview.EndsWith(Format.CallPreview, StringComparison.Ordinal)) continue;
			if (locked)
			{
				Notifier.Show(r.Id, "BrimeVex", L.T("New message"), false);
				continue;
			}
			var mentioned = r.Mentions > oldMentions;
			Notifier.Show(r.Id, mentioned ? L.T("{name} · mentioned you", ("name", r.Name)) : r.Name,
				r.Invite ? L.T("Invited you to a chat") : mentioned ? "@ " + r.Preview : r.Preview,
				!r.Invite);
		}
		_primed = true;
	}

	private sealed class Listener(ChatList list) : RoomListEntriesListener
	{
		public void OnUpdate(RoomListEntriesUpdate[] updates) => list.Apply(updates);
	}
}
