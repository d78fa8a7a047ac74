/*
 * Runs a text search across rooms through the SDK search service. It subscribes a Collector before
 * setting the query, then alternates short waits and pagination until enough hits are gathered,
 * the service reports the end, or the page cap is reached. Wanted turns each snapshot of raw
 * results into SearchHit records. The final list is cut by room retention and trimmed to the
 * newest results, and the remaining events are then loaded to drop deleted messages. The Collector
 * is the only state shared with the SDK's thread, and it is guarded by a lock.
 */
using BrimeVex.Windows.Models;
using uniffi.matrix_sdk_ffi;
using uniffi.matrix_sdk_ui;

namespace BrimeVex.Windows.Services;

/// Searches message text across rooms with the SDK's search service.
internal sealed class MessageSearch(ChatEngine engine)
{
    /// <summary>
    /// Caps the number of Paginate calls at 40. With the 150 ms wait before each check, a search
    /// that never fills up runs at least 41 waits, about 6.15 seconds, before it returns.
    /// </summary>
    const int MaxPages = 40;

    /// <summary>Runs a query until enough results, the end, or the page cap, then drops hits that
    /// have expired or were deleted.</summary>
    public async Task<List<SearchHit>> RunAsync(string query, ISet<string> allowedRooms,
        string? roomId, CancellationToken ct, int limit = 50)
    {
        query = query.Trim();
        // A query such as " a " trims to one character and returns an empty list without creating
        // the service.
        if (query.Length < 2 || !engine.SearchIndexOn) return [];
        using var service = engine.Client.SearchService();
        var collector = new Collector();
        using var subscription = await service.SubscribeToResults(collector);
        await service.SetQuery(query);
        var pages = 0;
        while (true)
        {
            // The wait gives the listener time to receive updates before the snapshot is read.
            // Cancelling the token throws out of the loop, and the using declarations still
            // dispose the subscription and the service.
            await Task.Delay(150, ct);
            var wanted = Wanted(collector.Snapshot(), allowedRooms, roomId);
            // The limit is compared against hits counted before the retention and deletion
            // filters, so the returned list can be shorter than the limit.
            if (wanted.Count >= limit || pages >= MaxPages
                    || service.PaginationState() is SearchServicePaginationState.Idle { EndReached: true })
                return await WithoutDeleted(await WithoutDisappeared(wanted, limit));
            await service.Paginate();
            pages++;
        }
    }

    /// A null room id means every allowed room; otherwise only that room.
    List<SearchHit> Wanted(List<SearchServiceResult> results, ISet<string> allowedRooms, string? roomId)
    {
        // When the same event id appears more than once, the first occurrence wins and later
        // copies are skipped.
        var seen = new HashSet<string>();
        var hits = new List<SearchHit>();
        foreach (var result in results)
        {
            if (result is not SearchServiceResult.Message message) continue;
            var rid = message.RoomId;
            var m = message.Result;
            if (!allowedRooms.Contains(rid) || (roomId is not null && rid != roomId)
                    || !seen.Add(m.EventId) || TextOf(m.Content) is not { Length: > 0 } text)
                continue;
            // Falls back to Format.Someone when the profile is not ready or when Format.Usable
            // gives no display name.
            var sender = m.SenderProfile is ProfileDetails.Ready ready
                ? Format.Usable(ready.DisplayName) ?? Format.Someone
                : Format.Someone;
            hits.Add(new SearchHit(rid, m.EventId, sender, m.Sender == engine.UserId, text, (long)m.Timestamp));
        }
        return hits;
    }

    /// Searchable body for a text message, nothing for anything else — the index covers text.
    static string? TextOf(TimelineItemContent content)
    {
        // Anything other than a message-kind item returns null, so Wanted skips it.
        if (content is not TimelineItemContent.MsgLike { Content: { Kind: MsgLikeKind.Message message } })
            return null;
        var body = message.Content.Body ?? "";
        var filename = message.Content.MsgType switch
        {
            MessageType.Image image => image.Content.Filename,
            MessageType.Video video => video.Content.Filename,
            MessageType.Audio audio => audio.Content.Filename,
            MessageType.File file => file.Content.Filename,
            _ => null
        };
        // View-once media is never searchable.
        if (Format.HasViewOnceName(filename) || Format.HasViewOnceName(body)) return null;
        // A message with an empty body, for example a file sent without a caption, is indexed by
        // Format.Summary of the content instead.
        return body.Length > 0 ? body : Format.Summary(content);
    }

    /// Drops hits past their room's retention limit, then keeps the newest up to the limit.
    async Task<List<SearchHit>> WithoutDisappeared(List<SearchHit> hits, int limit)
    {
        var limits = new Dictionary<string, long?>();
        // Retention is fetched once per distinct room rather than once per hit.
        foreach (var roomId in hits.Select(h => h.RoomId).Distinct())
            limits[roomId] = await engine.Retention.GetAsync(roomId);
        // A negative timestamp is clamped to 0 before the cast to ulong.
        return hits.Where(h => !Retention.IsExpired(limits[h.RoomId], (ulong)Math.Max(0, h.Ts)))
            .OrderByDescending(h => h.Ts).Take(limit).ToList();
    }

    /// Loads every hit's event and drops deleted messages. Deleting leaves the index row behind,
    /// so the index alone would keep showing deleted text.
    async Task<List<SearchHit>> WithoutDeleted(List<SearchHit> hits)
    {
        var kept = new List<SearchHit>();
        foreach (var hit in hits)
        {
            try
            {
                var room = engine.Client.GetRoom(hit.RoomId);
                // When the room is not found, the hit is kept unchecked.
                if (room is not null)
                {
                    using var evt = await room.LoadOrFetchEvent(hit.EventId);
                    TimelineEventContent content;
                    try { content = evt.Content(); }
                    catch (ClientException) { continue; } // undecryptable events aren't searchable
                    // Any successfully read content that is not a room message, such as a redacted
                    // event, is dropped.
                    if (content is not (TimelineEventContent.MessageLike
                        { Content: MessageLikeEventContent.RoomMessage }))
                        continue;
                }
            }
            catch (Exception e)
            {
                // Any other failure is logged and the hit falls through to be kept, so an error
                // never hides a result.
                Log.Write("Checking a search result for deletion failed: " + e.Message);
            }
            kept.Add(hit);
        }
        return kept;
    }

    /// Collects search results; the SDK delivers updates on its own sync thread.
    sealed class Collector : SearchServiceResultsListener
    {
        readonly Lock _gate = new();
        readonly List<SearchServiceResult> _items = [];

        public List<SearchServiceResult> Snapshot()
        {
            // Returns a copy, so RunAsync can iterate it without holding the lock while the SDK
            // keeps updating.
            lock (_gate) return [.. _items];
        }

        public void OnUpdate(SearchServiceResultsUpdate[] updates)
        {
            lock (_gate)
            {
                foreach (var update in updates)
                {
                    switch (update)
                    {
                        case SearchServiceResultsUpdate.Append a: _items.AddRange(a.Values); break;
                        case SearchServiceResultsUpdate.Clear: _items.Clear(); break;
                        case SearchServiceResultsUpdate.PushFront f: _items.Insert(0, f.Value); break;
                        case SearchServiceResultsUpdate.PushBack b: _items.Add(b.Value); break;
                        case SearchServiceResultsUpdate.PopFront: if (_items.Count > 0) _items.RemoveAt(0); break;
                        case SearchServiceResultsUpdate.PopBack: if (_items.Count > 0) _items.RemoveAt(_items.Count - 1); break;
                        // An insert index beyond the end is clamped to the current count, so the
                        // item is appended.
                        case SearchServiceResultsUpdate.Insert i: _items.Insert((int)Math.Min(i.Index, (uint)_items.Count), i.Value); break;
                        case SearchServiceResultsUpdate.Set s:
                            // A Set or Remove index outside the list is ignored rather than
                            // throwing on the SDK's thread.
                            if (s.Index < _items.Count) _items[(int)s.Index] = s.Value;
                            break;
                        case SearchServiceResultsUpdate.Remove r: if (r.Index < _items.Count) _items.RemoveAt((int)r.Index); break;
                        case SearchServiceResultsUpdate.Truncate t:
                            // A Truncate only ever shrinks the list; a length at or above the
                            // count leaves it unchanged.
                            if (t.Length < _items.Count) _items.RemoveRange((int)t.Length, _items.Count - (int)t.Length);
                            break;
                        case SearchServiceResultsUpdate.Reset x: _items.Clear(); _items.AddRange(x.Values); break;
                    }
                }
            }
        }
    }
}
