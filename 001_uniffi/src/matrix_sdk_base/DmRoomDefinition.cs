namespace uniffi.matrix_sdk_base;

using System;

/// <summary>
/// What the client should consider a DM room.
/// </summary>
internal enum DmRoomDefinition: int {
    /// <summary>
    /// Standard Matrix spec definition: a room linked to a user in an m.direct event.
    /// </summary>
    MatrixSpec,
    /// <summary>
    /// A room that is direct, as per the spec, but also contains at most 2 active members.
    /// </summary>
    TwoMembers
}

/// <summary>
/// A 4-byte tag, 1 to 2 in declaration order.
/// </summary>
internal class FfiConverterTypeDmRoomDefinition: FfiConverterRustBuffer<DmRoomDefinition> {
    public static FfiConverterTypeDmRoomDefinition INSTANCE = new FfiConverterTypeDmRoomDefinition();

    public override DmRoomDefinition Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            case 1: return DmRoomDefinition.MatrixSpec;
            case 2: return DmRoomDefinition.TwoMembers;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeDmRoomDefinition.Read()", value));
        }
    }

    public override int AllocationSize(DmRoomDefinition value) {
        return 4;
    }

    public override void Write(DmRoomDefinition value, BigEndianStream stream) {
        switch(value) {
            case DmRoomDefinition.MatrixSpec:
                stream.WriteInt(1);
                break;
            case DmRoomDefinition.TwoMembers:
                stream.WriteInt(2);
                break;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeDmRoomDefinition.Write()", value));
        }
    }
}
