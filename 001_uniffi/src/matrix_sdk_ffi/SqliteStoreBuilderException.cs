namespace uniffi.matrix_sdk_ffi;

using System;

/// <summary>
/// The error SqliteStoreBuilder.New throws. It crosses as a flat error: a 4-byte variant tag and
/// the error's message. The variants are not named in these bindings, so the tag is kept as is.
/// </summary>
internal class SqliteStoreBuilderException: UniffiException {
    public SqliteStoreBuilderException(int tag, string message): base(message) {
        Tag = tag;
    }

    /// <summary>
    /// The variant's wire tag, starting at 1 in the native declaration order.
    /// </summary>
    public int Tag { get; }
}

/// <summary>
/// Also serves as the error handler for calls that fail with a SQLite store builder error.
/// </summary>
internal class FfiConverterTypeSqliteStoreBuilderError: FfiConverterRustBuffer<SqliteStoreBuilderException>, CallStatusErrorHandler<SqliteStoreBuilderException> {
    public static FfiConverterTypeSqliteStoreBuilderError INSTANCE = new FfiConverterTypeSqliteStoreBuilderError();

    public override SqliteStoreBuilderException Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        if (value < 1) {
            throw new InternalException($"invalid error value '{value}' in FfiConverterTypeSqliteStoreBuilderError.Read()");
        }
        return new SqliteStoreBuilderException(value, FfiConverterString.INSTANCE.Read(stream));
    }

    public override int AllocationSize(SqliteStoreBuilderException value) {
        return 4 + FfiConverterString.INSTANCE.AllocationSize(value.Message);
    }

    public override void Write(SqliteStoreBuilderException value, BigEndianStream stream) {
        stream.WriteInt(value.Tag);
        FfiConverterString.INSTANCE.Write(value.Message, stream);
    }
}
