/*
 * Wraps a single Name string as UserTagName and converts it entirely through the string converter,
 * so its encoded bytes and allocation size are exactly those of the bare string.
 */
namespace uniffi.matrix_sdk_ffi;

record UserTagName(
    string Name
    );

class FfiConverterTypeUserTagName : FfiConverterRustBuffer<UserTagName>
{
    public static FfiConverterTypeUserTagName INSTANCE = new FfiConverterTypeUserTagName();

    public override UserTagName Read(BigEndianStream stream)
    {
        return new UserTagName(
            FfiConverterString.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(UserTagName value)
    {
        return FfiConverterString.INSTANCE.AllocationSize(value.Name);
    }

    public override void Write(UserTagName value, BigEndianStream stream)
    {
        FfiConverterString.INSTANCE.Write(value.Name, stream);
    }
}
