/*
 * Represents the latest event as one of four record cases and converts it to and from a big-endian
 * byte buffer. On the wire each case is a 4-byte integer tag (1 None, 2 Remote, 3 RemoteInvite, 4
 * Local) followed by its fields in declaration order, each handled by that field type's own
 * converter. Read, AllocationSize and Write must agree on tag numbers and field order, because
 * Read consumes fields strictly one after another with no lengths or markers between cases.
 * Dispose hands the fields of whichever case is present to FFIObjectUtil.DisposeAll.
 */
namespace uniffi.matrix_sdk_ffi;

using System;

#pragma warning disable 414
/// <summary>
/// Base of the four cases; code tells them apart by type pattern matching, as Dispose and the
/// converter below both do.
/// </summary>
internal record LatestEventValue : IDisposable
{
    /// <summary>
    /// Case with no fields, so its wire form is just tag 1 and takes 4 bytes.
    /// </summary>
    public record None() : LatestEventValue;

    public record Remote(ulong Timestamp, string Sender, bool IsOwn, ProfileDetails Profile, TimelineItemContent Content) : LatestEventValue;

    /// <summary>
    /// Inviter is nullable, which is why it goes through the optional-string converter rather than
    /// the plain string converter used for Sender.
    /// </summary>
    public record RemoteInvite(ulong Timestamp, string? Inviter, ProfileDetails InviterProfile) : LatestEventValue;

    /// <summary>
    /// Unlike Remote this case has no IsOwn flag but adds State, which is always serialized as the
    /// last field.
    /// </summary>
    public record Local(ulong Timestamp, string Sender, ProfileDetails Profile, TimelineItemContent Content, uniffi.matrix_sdk_ui.LatestEventValueLocalState State) : LatestEventValue;

    /// <summary>
    /// Deconstructs the current case and passes every one of its fields, the value-typed timestamp
    /// and flag included, to FFIObjectUtil.DisposeAll; None has no fields, so nothing is passed.
    /// </summary>
    public void Dispose()
    {
        switch (this)
        {
            case Remote(ulong Timestamp,string Sender,bool IsOwn,ProfileDetails Profile,TimelineItemContent Content):
                FFIObjectUtil.DisposeAll(Timestamp, Sender, IsOwn, Profile, Content);
                break;
            case RemoteInvite(ulong Timestamp,var Inviter,ProfileDetails InviterProfile):
                FFIObjectUtil.DisposeAll(Timestamp, Inviter, InviterProfile);
                break;
            case Local(ulong Timestamp,string Sender,ProfileDetails Profile,TimelineItemContent Content,uniffi.matrix_sdk_ui.LatestEventValueLocalState State):
                FFIObjectUtil.DisposeAll(Timestamp, Sender, Profile, Content, State);
                break;
            case None:
                break;
            default:
                // Reached only by an instance that matches none of the four cases, such as a bare
                // LatestEventValue.
                throw new InternalException($"invalid enum value '{this}' in {nameof(LatestEventValue)}.{nameof(Dispose)}()");
        }
    }
}

internal class FfiConverterTypeLatestEventValue : FfiConverterRustBuffer<LatestEventValue> {
    public static FfiConverterRustBuffer<LatestEventValue> INSTANCE = new FfiConverterTypeLatestEventValue();

    public override LatestEventValue Read(BigEndianStream stream)
    {
        // The tag is read first; it alone decides which case is built and therefore how many
        // fields follow and which converters read them.
        var value = stream.ReadInt();
        switch (value)
        {
            case 1:
                return new LatestEventValue.None();
            case 2:
                // Arguments are evaluated left to right, so fields are consumed in the order Write
                // emits them: timestamp, sender, own flag, profile, content.
                return new LatestEventValue.Remote(
                FfiConverterUInt64.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterBoolean.INSTANCE.Read(stream),
                FfiConverterTypeProfileDetails.INSTANCE.Read(stream),
                FfiConverterTypeTimelineItemContent.INSTANCE.Read(stream)
                );
            case 3:
                // Same pattern with three fields; the middle one may decode to null when the
                // inviter is absent.
                return new LatestEventValue.RemoteInvite(
                FfiConverterUInt64.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterTypeProfileDetails.INSTANCE.Read(stream)
                );
            case 4:
                return new LatestEventValue.Local(
                FfiConverterUInt64.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterTypeProfileDetails.INSTANCE.Read(stream),
                FfiConverterTypeTimelineItemContent.INSTANCE.Read(stream),
                FfiConverterTypeLatestEventValueLocalState.INSTANCE.Read(stream)
                );
            default:
                // Any tag outside 1 to 4 has no known layout, so reading stops with an
                // InternalException instead of consuming bytes with a guessed shape.
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeLatestEventValue.Read()");
        }
    }

    /// <summary>
    /// Sums the sizes following Write's layout: 4 bytes for the tag plus each field's size from its
    /// own converter, so None is exactly 4 and every other case adds its fields on top.
    /// </summary>
    public override int AllocationSize(LatestEventValue value)
    {
        switch (value)
        {
            case LatestEventValue.None:
                return 4;
            case LatestEventValue.Remote(ulong Timestamp,string Sender,bool IsOwn,ProfileDetails Profile,TimelineItemContent Content):
                return 4
                    + FfiConverterUInt64.INSTANCE.AllocationSize(Timestamp)
                    + FfiConverterString.INSTANCE.AllocationSize(Sender)
                    + FfiConverterBoolean.INSTANCE.AllocationSize(IsOwn)
                    + FfiConverterTypeProfileDetails.INSTANCE.AllocationSize(Profile)
                    + FfiConverterTypeTimelineItemContent.INSTANCE.AllocationSize(Content);
            case LatestEventValue.RemoteInvite(ulong Timestamp,var Inviter,ProfileDetails InviterProfile):
                return 4
                    + FfiConverterUInt64.INSTANCE.AllocationSize(Timestamp)
                    + FfiConverterOptionalString.INSTANCE.AllocationSize(Inviter)
                    + FfiConverterTypeProfileDetails.INSTANCE.AllocationSize(InviterProfile);
            case LatestEventValue.Local(ulong Timestamp,string Sender,ProfileDetails Profile,TimelineItemContent Content,uniffi.matrix_sdk_ui.LatestEventValueLocalState State):
                return 4
                    + FfiConverterUInt64.INSTANCE.AllocationSize(Timestamp)
                    + FfiConverterString.INSTANCE.AllocationSize(Sender)
                    + FfiConverterTypeProfileDetails.INSTANCE.AllocationSize(Profile)
                    + FfiConverterTypeTimelineItemContent.INSTANCE.AllocationSize(Content)
                    + FfiConverterTypeLatestEventValueLocalState.INSTANCE.AllocationSize(State);
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeLatestEventValue.AllocationSize()");
        }
    }

    /// <summary>
    /// Writes the tag, then the fields in the same order Read consumes them; reordering one side
    /// without the other would misalign every field that follows.
    /// </summary>
    public override void Write(LatestEventValue value, BigEndianStream stream)
    {
        switch (value)
        {
            case LatestEventValue.None:
                stream.WriteInt(1);
                break;
            case LatestEventValue.Remote(ulong Timestamp,string Sender,bool IsOwn,ProfileDetails Profile,TimelineItemContent Content):
                stream.WriteInt(2);
                FfiConverterUInt64.INSTANCE.Write(Timestamp, stream);
                FfiConverterString.INSTANCE.Write(Sender, stream);
                FfiConverterBoolean.INSTANCE.Write(IsOwn, stream);
                FfiConverterTypeProfileDetails.INSTANCE.Write(Profile, stream);
                FfiConverterTypeTimelineItemContent.INSTANCE.Write(Content, stream);
                break;
            case LatestEventValue.RemoteInvite(ulong Timestamp,var Inviter,ProfileDetails InviterProfile):
                stream.WriteInt(3);
                FfiConverterUInt64.INSTANCE.Write(Timestamp, stream);
                FfiConverterOptionalString.INSTANCE.Write(Inviter, stream);
                FfiConverterTypeProfileDetails.INSTANCE.Write(InviterProfile, stream);
                break;
            case LatestEventValue.Local(ulong Timestamp,string Sender,ProfileDetails Profile,TimelineItemContent Content,uniffi.matrix_sdk_ui.LatestEventValueLocalState State):
                stream.WriteInt(4);
                FfiConverterUInt64.INSTANCE.Write(Timestamp, stream);
                FfiConverterString.INSTANCE.Write(Sender, stream);
                FfiConverterTypeProfileDetails.INSTANCE.Write(Profile, stream);
                FfiConverterTypeTimelineItemContent.INSTANCE.Write(Content, stream);
                FfiConverterTypeLatestEventValueLocalState.INSTANCE.Write(State, stream);
                break;
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeLatestEventValue.Write()");
        }
    }
}
#pragma warning restore 414
