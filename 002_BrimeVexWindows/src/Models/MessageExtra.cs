using System;
using System.Collections.Generic;

namespace BrimeVex.Windows.Models;

public sealed record LiveLocationData(
    bool IsLive,
    long StartTs,
    long TimeoutMs,
    double? Lat,
    double? Lng,
    long LastTs,
    string Description)
{
    /// <summary>
    /// Live only while the live flag is set and the current UTC time in milliseconds is before
    /// StartTs plus TimeoutMs, so StartTs and TimeoutMs must share millisecond units. Example:
    /// start 1,000,000 with timeout 60,000 stays live until 1,060,000.
    /// </summary>
    public bool LiveNow => IsLive && System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() < StartTs + TimeoutMs;
}

public sealed record QuoteData(string Title, string Text);

public sealed record LinkPreviewData(string Url, string Title, string Description, string SiteName);

/// <summary>
/// A null Ts means the reader is listed without a read time.
/// </summary>
public sealed record ReaderRow(string UserId, ulong? Ts);

public sealed class MessageExtra
{
    /// <summary>Read receipts: the users who have read the message, with their timestamps.</summary>
    public IReadOnlyList<ReaderRow> Readers { get; init; } = Array.Empty<ReaderRow>();
    /// <summary>
    /// Null when the message carries no poll; a poll card then replaces the text.
    /// </summary>
    public PollData Poll { get; init; }

    /// <summary>non-null when the message carries an event — an event card shows instead of the text.</summary>
    public EventData Event { get; init; }
    /// <summary>non-null when the message carries a shared location — a location card shows instead of the text.</summary>
    public LocationData Location { get; init; }
    /// <summary>non-null for a live-location share — a live location card shows instead of the text.</summary>
    public LiveLocationData Live { get; init; }
    /// <summary>quote card shown with the message.</summary>
    public QuoteData Quote { get; init; }
    /// <summary>link preview shown with the text.</summary>
    public LinkPreviewData Preview { get; init; }
    /// <summary>number of RSVPs going; 0 = none/absent.</summary>
    public int Going { get; init; }
    /// <summary>number of RSVPs not going; 0 = none/absent.</summary>
    public int NotGoing { get; init; }
    /// <summary>the answer the local user chose on a poll.</summary>
    public string MyAnswer { get; init; }

    /// <summary>The rich cards that stand in for the plain text.</summary>
    public bool HidesText => Poll != null || Event != null || Location != null || Live != null;
    /// <summary>
    /// True for any card; Quote and Preview add to the text rather than replacing it.
    /// </summary>
    public bool HasCard => HidesText || Quote != null || Preview != null;
}
