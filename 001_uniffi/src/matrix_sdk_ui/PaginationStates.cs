/*
 * Defines three two-state pagination records, plus converters that move pagination states, six
 * plain enums, booleans and strings across a byte-level boundary to Rust code. Each converter
 * class exposes a shared INSTANCE and three methods that must agree: Read decodes a value from a
 * BigEndianStream, Write encodes it, and AllocationSize gives how many bytes that encoding takes.
 * Enums and pagination states are encoded as a 4-byte integer tag numbered from 1, and Idle is
 * followed by a one-byte flag written through FfiConverterBoolean. Strings have two forms: Lift
 * and Lower move a whole RustBuffer of raw UTF-8, while Read and Write use a length-prefixed form
 * inside a larger stream. Any enum or pagination tag the switches do not cover raises
 * InternalException instead of yielding a default.
 */
using System;
using System.Text;
using System.Linq;

namespace uniffi.matrix_sdk_ui {
using System.Runtime.CompilerServices;
using uniffi.matrix_sdk_common;

/// <summary>
/// A closed set of two states: Idle, which carries whether the end of the results was reached, and
/// Loading, which carries nothing; both are nested records deriving from this base, so callers tell
/// them apart by pattern matching.
/// </summary>
internal record SearchServicePaginationState: IEquatable<SearchServicePaginationState>
{
    /// <summary>
    /// Record value equality means two Idle states with the same EndReached compare equal; the flag
    /// is the only data encoded after the tag.
    /// </summary>
    public record Idle(
        bool EndReached
    ) : SearchServicePaginationState()
    {}
    /// <summary>
    /// Has no fields, so every Loading instance equals every other and encodes as the tag alone.
    /// </summary>
    public record Loading : SearchServicePaginationState
    {}
    /// <summary>
    /// Copy constructor used by with-expressions and chained to by the derived records; the base
    /// has no state to copy, so the body is empty.
    /// </summary>
    protected SearchServicePaginationState(SearchServicePaginationState original) {
    }
    /// <summary>
    /// Public so the nested records can chain to it; a plain base instance matches neither Idle nor
    /// Loading, and the converters below throw on it.
    /// </summary>
    public SearchServicePaginationState() {
    }
}



/// <summary>
/// Same two-state shape as SearchServicePaginationState, but a separate type, so a state of one
/// kind cannot be passed where the other is expected.
/// </summary>
internal record SpaceRoomListPaginationState: IEquatable<SpaceRoomListPaginationState>
{
    public record Idle(
        bool EndReached
    ) : SpaceRoomListPaginationState()
    {}
    public record Loading : SpaceRoomListPaginationState
    {}
    protected SpaceRoomListPaginationState(SpaceRoomListPaginationState original) {
    }
    public SpaceRoomListPaginationState() {
    }
}



/// <summary>
/// Same Idle and Loading shape as the other pagination records, kept as its own distinct type.
/// </summary>
internal record ThreadListPaginationState: IEquatable<ThreadListPaginationState>
{
    public record Idle(
        bool EndReached
    ) : ThreadListPaginationState()
    {}
    public record Loading : ThreadListPaginationState
    {}
    protected ThreadListPaginationState(ThreadListPaginationState original) {
    }
    public ThreadListPaginationState() {
    }
}





/// <summary>
/// Maps EventItemOrigin to tags 1 to 4 and back; Read and Write must use the same numbering, or
/// values would swap without any error.
/// </summary>
internal class FfiConverterTypeEventItemOrigin: FfiConverterRustBuffer<EventItemOrigin>
{
    /// <summary>
    /// The converter holds no state, so this one shared object serves every call.
    /// </summary>
    public static FfiConverterTypeEventItemOrigin INSTANCE = new FfiConverterTypeEventItemOrigin();

    public override EventItemOrigin Read(BigEndianStream stream)
    {
        // Tags start at 1, not 0: for example 2 decodes to Sync, while 0 or 5 falls through to the
        // default branch.
        var value = stream.ReadInt();
        switch (value)
        {
            case 1:
                return EventItemOrigin.Local;
            case 2:
                return EventItemOrigin.Sync;
            case 3:
                return EventItemOrigin.Pagination;
            case 4:
                return EventItemOrigin.Cache;
            // Unknown tags throw instead of returning a default member, so a numbering mismatch
            // between the two sides is reported rather than hidden.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeEventItemOrigin.Read()", value));
        }
    }

    public override int AllocationSize(EventItemOrigin value)
    {
        // Every member uses a fixed 4-byte tag, so the size never depends on the argument.
        return 4;
    }

    public override void Write(EventItemOrigin value, BigEndianStream stream)
    {
        switch (value)
        {
            case EventItemOrigin.Local:
                stream.WriteInt(1);
                break;
            case EventItemOrigin.Sync:
                stream.WriteInt(2);
                break;
            case EventItemOrigin.Pagination:
                stream.WriteInt(3);
                break;
            case EventItemOrigin.Cache:
                stream.WriteInt(4);
                break;
            // Reached only for a value outside the declared members, such as an arbitrary integer
            // cast to the enum type.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeEventItemOrigin.Write()", value));
        }
    }
}


/// <summary>
/// Same tag scheme with three members: 1 for IsSending, 2 for HasBeenSent, 3 for CannotBeSent; any
/// other tag throws.
/// </summary>
internal class FfiConverterTypeLatestEventValueLocalState: FfiConverterRustBuffer<LatestEventValueLocalState>
{
    public static FfiConverterTypeLatestEventValueLocalState INSTANCE = new FfiConverterTypeLatestEventValueLocalState();

    public override LatestEventValueLocalState Read(BigEndianStream stream)
    {
        var value = stream.ReadInt();
        switch (value)
        {
            case 1:
                return LatestEventValueLocalState.IsSending;
            case 2:
                return LatestEventValueLocalState.HasBeenSent;
            case 3:
                return LatestEventValueLocalState.CannotBeSent;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeLatestEventValueLocalState.Read()", value));
        }
    }

    public override int AllocationSize(LatestEventValueLocalState value)
    {
        return 4;
    }

    public override void Write(LatestEventValueLocalState value, BigEndianStream stream)
    {
        switch (value)
        {
            case LatestEventValueLocalState.IsSending:
                stream.WriteInt(1);
                break;
            case LatestEventValueLocalState.HasBeenSent:
                stream.WriteInt(2);
                break;
            case LatestEventValueLocalState.CannotBeSent:
                stream.WriteInt(3);
                break;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeLatestEventValueLocalState.Write()", value));
        }
    }
}


/// <summary>
/// Six members tagged 1 to 6 in the order Any, Join, Leave, Invite, Ban, Knock; a new member needs
/// a case with the same number in both Read and Write.
/// </summary>
internal class FfiConverterTypeMembershipChangeFilter: FfiConverterRustBuffer<MembershipChangeFilter>
{
    public static FfiConverterTypeMembershipChangeFilter INSTANCE = new FfiConverterTypeMembershipChangeFilter();

    public override MembershipChangeFilter Read(BigEndianStream stream)
    {
        var value = stream.ReadInt();
        switch (value)
        {
            case 1:
                return MembershipChangeFilter.Any;
            case 2:
                return MembershipChangeFilter.Join;
            case 3:
                return MembershipChangeFilter.Leave;
            case 4:
                return MembershipChangeFilter.Invite;
            case 5:
                return MembershipChangeFilter.Ban;
            case 6:
                return MembershipChangeFilter.Knock;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeMembershipChangeFilter.Read()", value));
        }
    }

    public override int AllocationSize(MembershipChangeFilter value)
    {
        return 4;
    }

    public override void Write(MembershipChangeFilter value, BigEndianStream stream)
    {
        switch (value)
        {
            case MembershipChangeFilter.Any:
                stream.WriteInt(1);
                break;
            case MembershipChangeFilter.Join:
                stream.WriteInt(2);
                break;
            case MembershipChangeFilter.Leave:
                stream.WriteInt(3);
                break;
            case MembershipChangeFilter.Invite:
                stream.WriteInt(4);
                break;
            case MembershipChangeFilter.Ban:
                stream.WriteInt(5);
                break;
            case MembershipChangeFilter.Knock:
                stream.WriteInt(6);
                break;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeMembershipChangeFilter.Write()", value));
        }
    }
}


/// <summary>
/// Only two tags are valid here, 1 for Group and 2 for People.
/// </summary>
internal class FfiConverterTypeRoomListFilterCategory: FfiConverterRustBuffer<RoomListFilterCategory>
{
    public static FfiConverterTypeRoomListFilterCategory INSTANCE = new FfiConverterTypeRoomListFilterCategory();

    public override RoomListFilterCategory Read(BigEndianStream stream)
    {
        var value = stream.ReadInt();
        switch (value)
        {
            case 1:
                return RoomListFilterCategory.Group;
            case 2:
                return RoomListFilterCategory.People;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomListFilterCategory.Read()", value));
        }
    }

    public override int AllocationSize(RoomListFilterCategory value)
    {
        return 4;
    }

    public override void Write(RoomListFilterCategory value, BigEndianStream stream)
    {
        switch (value)
        {
            case RoomListFilterCategory.Group:
                stream.WriteInt(1);
                break;
            case RoomListFilterCategory.People:
                stream.WriteInt(2);
                break;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomListFilterCategory.Write()", value));
        }
    }
}


/// <summary>
/// Tags 1 to 3 map to Mentions, Notifications and Messages in that order.
/// </summary>
internal class FfiConverterTypeRoomListFilterReadReceipts: FfiConverterRustBuffer<RoomListFilterReadReceipts>
{
    public static FfiConverterTypeRoomListFilterReadReceipts INSTANCE = new FfiConverterTypeRoomListFilterReadReceipts();

    public override RoomListFilterReadReceipts Read(BigEndianStream stream)
    {
        var value = stream.ReadInt();
        switch (value)
        {
            case 1:
                return RoomListFilterReadReceipts.Mentions;
            case 2:
                return RoomListFilterReadReceipts.Notifications;
            case 3:
                return RoomListFilterReadReceipts.Messages;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomListFilterReadReceipts.Read()", value));
        }
    }

    public override int AllocationSize(RoomListFilterReadReceipts value)
    {
        return 4;
    }

    public override void Write(RoomListFilterReadReceipts value, BigEndianStream stream)
    {
        switch (value)
        {
            case RoomListFilterReadReceipts.Mentions:
                stream.WriteInt(1);
                break;
            case RoomListFilterReadReceipts.Notifications:
                stream.WriteInt(2);
                break;
            case RoomListFilterReadReceipts.Messages:
                stream.WriteInt(3);
                break;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomListFilterReadReceipts.Write()", value));
        }
    }
}


/// <summary>
/// Tags 1 to 3 map to Added, Removed and Changed in that order.
/// </summary>
internal class FfiConverterTypeRoomPinnedEventsChange: FfiConverterRustBuffer<RoomPinnedEventsChange>
{
    public static FfiConverterTypeRoomPinnedEventsChange INSTANCE = new FfiConverterTypeRoomPinnedEventsChange();

    public override RoomPinnedEventsChange Read(BigEndianStream stream)
    {
        var value = stream.ReadInt();
        switch (value)
        {
            case 1:
                return RoomPinnedEventsChange.Added;
            case 2:
                return RoomPinnedEventsChange.Removed;
            case 3:
                return RoomPinnedEventsChange.Changed;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomPinnedEventsChange.Read()", value));
        }
    }

    public override int AllocationSize(RoomPinnedEventsChange value)
    {
        return 4;
    }

    public override void Write(RoomPinnedEventsChange value, BigEndianStream stream)
    {
        switch (value)
        {
            case RoomPinnedEventsChange.Added:
                stream.WriteInt(1);
                break;
            case RoomPinnedEventsChange.Removed:
                stream.WriteInt(2);
                break;
            case RoomPinnedEventsChange.Changed:
                stream.WriteInt(3);
                break;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeRoomPinnedEventsChange.Write()", value));
        }
    }
}

/// <summary>
/// Encodes a SearchServicePaginationState as a 4-byte tag, 1 for Idle and 2 for Loading, with Idle
/// followed by its EndReached flag as one byte; for example Idle(true) becomes tag 1 then byte 1,
/// five bytes in all.
/// </summary>
internal class FfiConverterTypeSearchServicePaginationState : FfiConverterRustBuffer<SearchServicePaginationState> {
    /// <summary>
    /// Typed as the base converter class, so callers reach it only through the shared Read, Write
    /// and AllocationSize contract.
    /// </summary>
    public static FfiConverterRustBuffer<SearchServicePaginationState> INSTANCE = new FfiConverterTypeSearchServicePaginationState();

    public override SearchServicePaginationState Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1:
                // The flag is read straight after the tag, so the field order here must match the
                // order Write uses.
                return new SearchServicePaginationState.Idle(
                    FfiConverterBoolean.INSTANCE.Read(stream)
                );
            case 2:
                // Loading carries no payload, so nothing more is read and the stream is left at
                // the start of the next value.
                return new SearchServicePaginationState.Loading();
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeSearchServicePaginationState.Read()");
        }
    }

    /// <summary>
    /// Returns the byte count Write emits for the same value: 5 for Idle (4-byte tag plus
    /// FfiConverterBoolean's 1 byte) and 4 for Loading.
    /// </summary>
    public override int AllocationSize(SearchServicePaginationState value) {
        switch(value) {
            case SearchServicePaginationState.Idle(var EndReached):
                return 4
                    + FfiConverterBoolean.INSTANCE.AllocationSize(EndReached);
            case SearchServicePaginationState.Loading:
                return 4;
            // Also reached for null or a plain base instance, since neither matches the Idle or
            // Loading patterns.
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeSearchServicePaginationState.AllocationSize()");
        }
    }

    public override void Write(SearchServicePaginationState value, BigEndianStream stream) {
        switch (value) {
            case SearchServicePaginationState.Idle(var EndReached):
                stream.WriteInt(1);
                // Written after the tag, in the order Read expects.
                FfiConverterBoolean.INSTANCE.Write(EndReached, stream);
                break;
            case SearchServicePaginationState.Loading:
                stream.WriteInt(2);
                break;
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeSearchServicePaginationState.Write()");
        }
    }
}

/// <summary>
/// Same layout as the search converter: tag 1 plus a one-byte EndReached for Idle, tag 2 alone for
/// Loading.
/// </summary>
internal class FfiConverterTypeSpaceRoomListPaginationState : FfiConverterRustBuffer<SpaceRoomListPaginationState> {
    public static FfiConverterRustBuffer<SpaceRoomListPaginationState> INSTANCE = new FfiConverterTypeSpaceRoomListPaginationState();

    public override SpaceRoomListPaginationState Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1:
                return new SpaceRoomListPaginationState.Idle(
                    FfiConverterBoolean.INSTANCE.Read(stream)
                );
            case 2:
                return new SpaceRoomListPaginationState.Loading();
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeSpaceRoomListPaginationState.Read()");
        }
    }

    public override int AllocationSize(SpaceRoomListPaginationState value) {
        switch(value) {
            case SpaceRoomListPaginationState.Idle(var EndReached):
                return 4
                    + FfiConverterBoolean.INSTANCE.AllocationSize(EndReached);
            case SpaceRoomListPaginationState.Loading:
                return 4;
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeSpaceRoomListPaginationState.AllocationSize()");
        }
    }

    public override void Write(SpaceRoomListPaginationState value, BigEndianStream stream) {
        switch (value) {
            case SpaceRoomListPaginationState.Idle(var EndReached):
                stream.WriteInt(1);
                FfiConverterBoolean.INSTANCE.Write(EndReached, stream);
                break;
            case SpaceRoomListPaginationState.Loading:
                stream.WriteInt(2);
                break;
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeSpaceRoomListPaginationState.Write()");
        }
    }
}

/// <summary>
/// Carries bool as a signed byte: Lower gives 1 or 0, and Lift treats any nonzero byte as true, so
/// -1 or 2 both decode to true.
/// </summary>
internal class FfiConverterBoolean: FfiConverter<bool, sbyte> {
    public static FfiConverterBoolean INSTANCE = new FfiConverterBoolean();

    public override bool Lift(sbyte value) {
        return value != 0;
    }

    public override bool Read(BigEndianStream stream) {
        // Reads one byte and reuses Lift, so the stream and direct forms share one rule for what
        // counts as true.
        return Lift(stream.ReadSByte());
    }

    public override sbyte Lower(bool value) {
        return value ? (sbyte)1 : (sbyte)0;
    }

    /// <summary>
    /// One byte, which is why an Idle pagination state totals 4 + 1 = 5 bytes.
    /// </summary>
    public override int AllocationSize(bool value) {
        return 1;
    }

    public override void Write(bool value, BigEndianStream stream) {
        stream.WriteSByte(Lower(value));
    }
}

/// <summary>
/// Handles strings in two encodings: a whole RustBuffer whose len is the UTF-8 byte count, used by
/// Lift and Lower, and a length-prefixed UTF-8 form inside a stream, used by Read, Write and
/// AllocationSize.
/// </summary>
internal class FfiConverterString: FfiConverter<string, RustBuffer> {
    public static FfiConverterString INSTANCE = new FfiConverterString();

    // Note: we don't inherit from FfiConverterRustBuffer, because we use a
    // special encoding when lowering/lifting.  We can use `RustBuffer.len` to
    // store our lowered value.

    public override unsafe string Lift(RustBuffer buffer) {
        try {
            // Views the native bytes in place; len gives the byte count, because no length prefix
            // is stored in this form.
            var bytes = new Span<byte>(buffer.data.ToPointer(), System.Convert.ToInt32(buffer.len));
            // GetString copies the bytes into a managed string, which is why the buffer can be
            // released right afterwards.
            var str = Encoding.UTF8.GetString(bytes);
            return str;
        } finally {
            // Runs even if decoding throws, so the buffer is freed in every case; Lift takes
            // ownership, and the caller must not use or free the buffer afterwards.
            RustBuffer.Free(buffer);
        }
    }

    public override string Read(BigEndianStream stream) {
        // The prefix counts bytes, not characters: "héllo" has 5 characters but a prefix of 6,
        // since é takes two UTF-8 bytes.
        var bytes_length = stream.ReadInt();
        return stream.ReadUtf8String(bytes_length);
    }

    public override unsafe RustBuffer Lower(string value) {
        // Counted in UTF-8 bytes so the buffer is sized exactly, with no room for a prefix or
        // terminator, matching what Lift expects.
        var bytes = Encoding.UTF8.GetByteCount(value);
        var buf = RustBuffer.Alloc(bytes);
        try {
            // Pins the string's characters so their address stays valid while GetBytes reads them.
            fixed (char* src = value) {
                // CA1806 - `GetBytes` returns value and we explicitly want to ignore it.
                #pragma warning disable CA1806
                Encoding.UTF8.GetBytes(src, value.Length, (byte*)buf.data.ToPointer(), System.Convert.ToInt32(buf.len));
                #pragma warning restore CA1806
                // On success, ownership of buf passes to the caller, which becomes responsible for
                // freeing it.
                return buf;
            }
        } catch {
            // Frees the newly allocated buffer before rethrowing, so a failed encode does not
            // leave it allocated.
            RustBuffer.Free(buf);
            throw;
        }
    }

    public override int AllocationSize(string value) {
        var bytes = Encoding.UTF8.GetByteCount(value);
        // Matches Read's layout of a 4-byte prefix plus the bytes: "héllo" needs 4 + 6 = 10 bytes.
        return 4 + bytes;
    }

    public override void Write(string value, BigEndianStream stream) {
        stream.WriteUtf8String(value);
    }
}
}
