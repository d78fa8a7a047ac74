using System;
using System.Runtime;
using System.Threading;
using System.Threading.Tasks;

// This is a generated file. Do not edit manually.

#nullable enable
#pragma warning disable 8019, 8021, 8028, 8632

using uniffi.matrix_sdk;
using uniffi.matrix_sdk_base;
using uniffi.matrix_sdk_common;
using uniffi.matrix_sdk_crypto;
using uniffi.matrix_sdk_ui;

namespace uniffi.matrix_sdk_ffi;

internal class Span: ISpan, IDisposable
{
    protected ulong pointer;

    private int _wasDestroyed = 0;
    private long _callCounter = 1;

    public Span(
        ulong pointer
    )
    {
        this.pointer = pointer;
    }


    ~Span()
    {
        Destroy();
    }

    protected void FreeRustArcPtr()
    {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_span(pointer, ref status);
        });
    }
    protected ulong CloneRustArcPtr()
    {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_span(pointer, ref status);
        });
    }

    public void Destroy()
    {
        if (Interlocked.Exchange(ref _wasDestroyed, 1) == 0)
        {
            if (Interlocked.Decrement(ref _callCounter) == 0)
            {
                FreeRustArcPtr();
            }
        }
    }

    public void Dispose()
    {
        Destroy();
        GC.SuppressFinalize(this);
    }

    private void IncrementCallCounter()
    {
        long prev;
        do
        {
            prev = Interlocked.Read(ref _callCounter);
            if (prev == 0)
            {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            if (prev == long.MaxValue)
            {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        }
        while (Interlocked.CompareExchange(ref _callCounter, prev + 1, prev) != prev);
    }

    private void DecrementCallCounter()
    {
        if (Interlocked.Decrement(ref _callCounter) == 0)
        {
            FreeRustArcPtr();
        }
    }

    internal void CallWithPointer(Action<ulong> action)
    {
        IncrementCallCounter();
        try
        {
            action(CloneRustArcPtr());
        }
        finally
        {
            DecrementCallCounter();
        }
    }

    internal T CallWithPointer<T>(Func<ulong, T> func)
    {
        IncrementCallCounter();
        try
        {
            return func(CloneRustArcPtr());
        }
        finally
        {
            DecrementCallCounter();
        }
    }

    public void Enter()
    {
        CallWithPointer((thisPtr) =>
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_span_enter(thisPtr, ref _status)
    )
    );
    }

    public void Exit()
    {
        CallWithPointer((thisPtr) =>
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_span_exit(thisPtr, ref _status)
    )
    );
    }

    public bool IsNone()
    {
    return CallWithPointer((thisPtr) =>
        FfiConverterBoolean.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_span_is_none(thisPtr, ref _status)
    ))
    );
    }

    public static Span Current()
    {
        return
            new Span(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_constructor_span_current( ref _status)
    ));
    }

    public static Span NewBridgeSpan(string target, string? parentTraceId)
    {
    return
        new Span(
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_constructor_span_new_bridge_span(
        FfiConverterString.INSTANCE.Lower(target), FfiConverterOptionalString.INSTANCE.Lower(parentTraceId), ref _status)
    ));
    }

}
class FfiConverterTypeSpan: FfiConverter<Span, ulong> {
    public static FfiConverterTypeSpan INSTANCE = new FfiConverterTypeSpan();

    public override ulong Lower(Span value)
    {
        return value.CallWithPointer((thisPtr) => thisPtr);
    }

    public override Span Lift(ulong value)
    {
        return new Span(value);
    }

    public override Span Read(BigEndianStream stream)
    {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(Span value)
    {
        return 8;
    }

    public override void Write(Span value, BigEndianStream stream)
    {
        stream.WriteULong(Lower(value));
    }
}








#pragma warning restore 8019, 8021, 8028, 8632


internal class SqliteStoreBuilder: ISqliteStoreBuilder, IDisposable
{
    protected ulong pointer;

    private int _wasDestroyed = 0;
    private long _callCounter = 1;

    public SqliteStoreBuilder(
        ulong pointer
    )
    {
        this.pointer = pointer;
    }


    ~SqliteStoreBuilder()
    {
        Destroy();
    }

    protected void FreeRustArcPtr()
    {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_sqlitestorebuilder(pointer, ref status);
        });
    }
    protected ulong CloneRustArcPtr()
    {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_sqlitestorebuilder(pointer, ref status);
        });
    }

    public void Destroy()
    {
        if (Interlocked.Exchange(ref _wasDestroyed, 1) == 0)
        {
            if (Interlocked.Decrement(ref _callCounter) == 0)
            {
                FreeRustArcPtr();
            }
        }
    }

    public void Dispose()
    {
        Destroy();
        GC.SuppressFinalize(this);
    }

    private void IncrementCallCounter()
    {
        long prev;
        do
        {
            prev = Interlocked.Read(ref _callCounter);
            if (prev == 0)
            {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            if (prev == long.MaxValue)
            {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        }
        while (Interlocked.CompareExchange(ref _callCounter, prev + 1, prev) != prev);
    }

    private void DecrementCallCounter()
    {
        if (Interlocked.Decrement(ref _callCounter) == 0)
        {
            FreeRustArcPtr();
        }
    }

    internal void CallWithPointer(Action<ulong> action)
    {
        IncrementCallCounter();
        try
        {
            action(CloneRustArcPtr());
        }
        finally
        {
            DecrementCallCounter();
        }
    }

    internal T CallWithPointer<T>(Func<ulong, T> func)
    {
        IncrementCallCounter();
        try
        {
            return func(CloneRustArcPtr());
        }
        finally
        {
            DecrementCallCounter();
        }
    }

    public SqliteStoreBuilder CacheSize(uint? cacheSize)
    {
    return CallWithPointer((thisPtr) =>
        FfiConverterTypeSqliteStoreBuilder.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_sqlitestorebuilder_cache_size(
        thisPtr, FfiConverterOptionalUInt32.INSTANCE.Lower(cacheSize), ref _status)
    ))
    );
    }

    public SqliteStoreBuilder HighEntropyPassphrase(byte[]? passphrase, Base64Variant base64Variant)
    {
    return CallWithPointer((thisPtr) =>
        FfiConverterTypeSqliteStoreBuilder.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_sqlitestorebuilder_high_entropy_passphrase(
        thisPtr, FfiConverterOptionalByteArray.INSTANCE.Lower(passphrase), FfiConverterTypeBase64Variant.INSTANCE.Lower(base64Variant), ref _status)
    ))
    );
    }

    public SqliteStoreBuilder JournalSizeLimit(uint? limit)
    {
    return CallWithPointer((thisPtr) =>
        FfiConverterTypeSqliteStoreBuilder.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_sqlitestorebuilder_journal_size_limit(
        thisPtr, FfiConverterOptionalUInt32.INSTANCE.Lower(limit), ref _status)
    ))
    );
    }

    public SqliteStoreBuilder Key(byte[]? key)
    {
    return CallWithPointer((thisPtr) =>
        FfiConverterTypeSqliteStoreBuilder.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_sqlitestorebuilder_key(
        thisPtr, FfiConverterOptionalByteArray.INSTANCE.Lower(key), ref _status)
    ))
    );
    }

    public SqliteStoreBuilder Passphrase(string? passphrase)
    {
    return CallWithPointer((thisPtr) =>
        FfiConverterTypeSqliteStoreBuilder.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_sqlitestorebuilder_passphrase(
        thisPtr, FfiConverterOptionalString.INSTANCE.Lower(passphrase), ref _status)
    ))
    );
    }

    public SqliteStoreBuilder PoolMaxSize(uint? poolMaxSize)
    {
    return CallWithPointer((thisPtr) =>
        FfiConverterTypeSqliteStoreBuilder.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_sqlitestorebuilder_pool_max_size(
        thisPtr, FfiConverterOptionalUInt32.INSTANCE.Lower(poolMaxSize), ref _status)
    ))
    );
    }

    public SqliteStoreBuilder SystemIsMemoryConstrained()
    {
    return CallWithPointer((thisPtr) =>
        FfiConverterTypeSqliteStoreBuilder.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_sqlitestorebuilder_system_is_memory_constrained(
        thisPtr, ref _status)
    ))
    );
    }

    public 
    /// <exception cref="SqliteStoreBuilderException"></exception>
    

    static SqliteStoreBuilder New(string dataPath, string cachePath)
    {
    return
        new SqliteStoreBuilder(
        _UniffiHelpers.RustCallWithError(FfiConverterTypeSqliteStoreBuilderError.INSTANCE,(ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_constructor_sqlitestorebuilder_new(
        FfiConverterString.INSTANCE.Lower(dataPath), FfiConverterString.INSTANCE.Lower(cachePath), ref _status)
    ));
    }

}
class FfiConverterTypeSqliteStoreBuilder: FfiConverter<SqliteStoreBuilder, ulong> {
    public static FfiConverterTypeSqliteStoreBuilder INSTANCE = new FfiConverterTypeSqliteStoreBuilder();

    public override ulong Lower(SqliteStoreBuilder value)
    {
        return value.CallWithPointer((thisPtr) => thisPtr);
    }

    public override SqliteStoreBuilder Lift(ulong value)
    {
        return new SqliteStoreBuilder(value);
    }

    public override SqliteStoreBuilder Read(BigEndianStream stream)
    {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(SqliteStoreBuilder value)
    {
        return 8;
    }

    public override void Write(SqliteStoreBuilder value, BigEndianStream stream)
    {
        stream.WriteULong(Lower(value));
    }
}







#pragma warning restore 8019, 8021, 8028, 8632


internal class SsoHandler: ISsoHandler, IDisposable
{
    protected ulong pointer;

    private int _wasDestroyed = 0;
    private long _callCounter = 1;

    public SsoHandler(
        ulong pointer
    )
    {
        this.pointer = pointer;
    }


    ~SsoHandler()
    {
        Destroy();
    }

    protected void FreeRustArcPtr()
    {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_free_ssohandler(pointer, ref status);
        });
    }
    protected ulong CloneRustArcPtr()
    {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
            return _UniFFILib.uniffi_matrix_sdk_ffi_fn_clone_ssohandler(pointer, ref status);
        });
    }

    public void Destroy()
    {
        if (Interlocked.Exchange(ref _wasDestroyed, 1) == 0)
        {
            if (Interlocked.Decrement(ref _callCounter) == 0)
            {
                FreeRustArcPtr();
            }
        }
    }

    public void Dispose()
    {
        Destroy();
        GC.SuppressFinalize(this);
    }

    private void IncrementCallCounter()
    {
        long prev;
        do
        {
            prev = Interlocked.Read(ref _callCounter);
            if (prev == 0)
            {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            if (prev == long.MaxValue)
            {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        }
        while (Interlocked.CompareExchange(ref _callCounter, prev + 1, prev) != prev);
    }

    private void DecrementCallCounter()
    {
        if (Interlocked.Decrement(ref _callCounter) == 0)
        {
            FreeRustArcPtr();
        }
    }

    internal void CallWithPointer(Action<ulong> action)
    {
        IncrementCallCounter();
        try
        {
            action(CloneRustArcPtr());
        }
        finally
        {
            DecrementCallCounter();
        }
    }

    internal T CallWithPointer<T>(Func<ulong, T> func)
    {
        IncrementCallCounter();
        try
        {
            return func(CloneRustArcPtr());
        }
        finally
        {
            DecrementCallCounter();
        }
    }

    public 
    /// <exception cref="SsoException"></exception>
    
    async Task Finish(string callbackUrl)
    {
    
            await _UniFFIAsync.UniffiRustCallAsync<SsoException>(
                CallWithPointer((thisPtr) => 
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_ssohandler_finish(
                thisPtr, 
                FfiConverterString.INSTANCE.Lower(callbackUrl)
                )
            ),
            (future, callback, continuation) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_poll_void(future, callback, continuation),
            (ulong future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_matrix_sdk_ffi_rust_future_complete_void(future, ref status),
            (future) =>  _UniFFILib.ffi_matrix_sdk_ffi_rust_future_free_void(future),
            FfiConverterTypeSsoError.INSTANCE
);
    
    }

    public string Url()
    {
    return CallWithPointer((thisPtr) =>
        FfiConverterString.INSTANCE.Lift(_UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
            _UniFFILib.uniffi_matrix_sdk_ffi_fn_method_ssohandler_url(
        thisPtr, ref _status)
        ))
    );
    }

}
class FfiConverterTypeSsoHandler: FfiConverter<SsoHandler, ulong> {
    public static FfiConverterTypeSsoHandler INSTANCE = new FfiConverterTypeSsoHandler();

    public override ulong Lower(SsoHandler value)
    {
        return value.CallWithPointer((thisPtr) => thisPtr);
    }

    public override SsoHandler Lift(ulong value)
    {
        return new SsoHandler(value);
    }

    public override SsoHandler Read(BigEndianStream stream)
    {
        return Lift(stream.ReadULong());
    }

    public override int AllocationSize(SsoHandler value)
    {
        return 8;
    }

    public override void Write(SsoHandler value, BigEndianStream stream)
    {
        stream.WriteULong(Lower(value));
    }
}
