/*
 * Converts a UserReceipt to and from a BigEndianStream by handing each field to its own converter.
 * The fields sit back to back in the stream, so Read must take them in Write's order, and
 * AllocationSize is the sum of the two field sizes.
 */
namespace uniffi.matrix_sdk_ffi
{
    internal class FfiConverterTypeUserReceipt : FfiConverterRustBuffer<UserReceipt>
    {
        public static FfiConverterTypeUserReceipt INSTANCE = new FfiConverterTypeUserReceipt();

        override public UserReceipt Read(BigEndianStream stream)
        {
            return new UserReceipt(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterTypeReceipt.INSTANCE.Read(stream)
            );
        }

        override public int AllocationSize(UserReceipt value)
        {
            return FfiConverterString.INSTANCE.AllocationSize(value.EventId) + FfiConverterTypeReceipt.INSTANCE.AllocationSize(value.Receipt);
        }

        override public void Write(UserReceipt value, BigEndianStream stream)
        {
            // EventId goes first because Read takes the string before the receipt; reordering
            // these lines alone would misread the stream.
            FfiConverterString.INSTANCE.Write(value.EventId, stream);
            FfiConverterTypeReceipt.INSTANCE.Write(value.Receipt, stream);
        }
    }

}
