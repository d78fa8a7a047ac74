/*
 * Defines UserStatus as two strings and converts it through a BigEndianStream with the string
 * converter. Write and Read both handle Emoji, then Text, and AllocationSize adds the two encoded
 * string sizes.
 */
namespace uniffi.matrix_sdk_ffi;

/// <param name="Emoji">
/// The status emoji.
/// </param>
/// <param name="Text">
/// The status message.
/// </param>
record UserStatus(
    string Emoji,
    string Text
    );

class FfiConverterTypeUserStatus : FfiConverterRustBuffer<UserStatus>
{
    public static FfiConverterTypeUserStatus INSTANCE = new FfiConverterTypeUserStatus();

    public override UserStatus Read(BigEndianStream stream)
    {
        // Both fields are strings, so the stream cannot tell them apart; only position decides
        // that the first string read becomes Emoji.
        return new UserStatus(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(UserStatus value)
    {
        return FfiConverterString.INSTANCE.AllocationSize(value.Emoji) +
               FfiConverterString.INSTANCE.AllocationSize(value.Text);
    }

    public override void Write(UserStatus value, BigEndianStream stream)
    {
        FfiConverterString.INSTANCE.Write(value.Emoji, stream);
        FfiConverterString.INSTANCE.Write(value.Text, stream);
    }
}
