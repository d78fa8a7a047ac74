/*
 * Models a shield state as a small closed set of nested records and converts it to and from a byte
 * stream. Read, AllocationSize and Write share one layout: an int tag (1 for Red, 2 for Grey, 3
 * for None), followed only for Red and Grey by the nested shield-state code, handled by that
 * code's own converter. AllocationSize must match what Write emits, so a buffer sized by it holds
 * the output.
 */
using System;
using System.Buffers;
using System.Runtime.CompilerServices;

namespace uniffi.matrix_sdk_ffi
{
    /// <summary>
    /// Base of the variants; only the nested Red, Grey and None records are encoded, so a bare
    /// ShieldState instance reaches the throwing default branches.
    /// </summary>
    internal record ShieldState
    {
        public ShieldState() { }
        public record Red(uniffi.matrix_sdk_ui.TimelineEventShieldStateCode Code) : ShieldState()
        {
        }
        
        public record Grey(uniffi.matrix_sdk_ui.TimelineEventShieldStateCode Code) : ShieldState()
        {
        }
        public record None : ShieldState
        {

        }

    }

    internal class FfiConverterTypeShieldState : FfiConverterRustBuffer<ShieldState>
    {
        /// <summary>
        /// Shared converter instance; the field is public and not readonly.
        /// </summary>
        public static FfiConverterRustBuffer<ShieldState> INSTANCE = new FfiConverterTypeShieldState();

        public override ShieldState Read(BigEndianStream stream)
        {
            var value = stream.ReadInt();
            switch (value)
            {
                case 1:
                    // The code is read straight after the tag, mirroring the order Write uses.
                    return new ShieldState.Red(FfiConverterTypeTimelineEventShieldStateCode.INSTANCE.Read(stream));
                case 2:
                    return new ShieldState.Grey(FfiConverterTypeTimelineEventShieldStateCode.INSTANCE.Read(stream));
                case 3:
                    return new ShieldState.None();
                default:
                    // An unknown tag, such as 0 or 4, throws instead of falling back to a variant.
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeShieldState.Read()", value));
            }
        }

        public override int AllocationSize(ShieldState value)
        {
            switch (value)
            {
                case ShieldState.Red(var Code):
                    // Red counts 4 for the int tag plus whatever the code converter reports for
                    // its payload.
                    return 4
                        + FfiConverterTypeTimelineEventShieldStateCode.INSTANCE.AllocationSize(Code);
                case ShieldState.Grey(var Code):
                    return 4
                        + FfiConverterTypeTimelineEventShieldStateCode.INSTANCE.AllocationSize(Code);
                case ShieldState.None:
                    // None has no payload, so only the 4 counted for the tag.
                    return 4;
                default:
                    // Reached for null or for an instance that is none of the three variants.
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeShieldState.AllocationSize()", value));
            }
        }

        public override void Write(ShieldState value, BigEndianStream stream)
        {
            switch (value)
            {
                case ShieldState.Red(var Code):
                    // The tag goes before the payload so Read can pick the variant first.
                    stream.WriteInt(1);
                    FfiConverterTypeTimelineEventShieldStateCode.INSTANCE.Write(Code, stream);
                    break;
                case ShieldState.Grey(var Code):
                    stream.WriteInt(2);
                    FfiConverterTypeTimelineEventShieldStateCode.INSTANCE.Write(Code, stream);
                    break;
                case ShieldState.None:
                    stream.WriteInt(3);
                    break;
                default:
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeShieldState.Write()", value));
            }
        }
    }
}
