/*
 * Defines immutable value records for tracing settings, optional file-logging settings, transfer
 * progress and undecryptable-event details, each paired with a converter that moves it through a
 * BigEndianStream. Every record compares, hashes, prints, copies and deconstructs by its fields.
 * Each converter's Read, AllocationSize and Write handle the same fields in the same order with
 * the same per-field converters. Read gets its field order from C#'s left-to-right evaluation of
 * constructor arguments, so the byte layout is exactly the constructor's parameter order. Changing
 * a field's converter or position in one method without the others makes Read pick up the wrong
 * bytes.
 */
namespace uniffi.matrix_sdk_ffi;

/// <summary>
/// Value record for tracing settings: a log level, trace packs, extra target names, a
/// console/system output flag, and optional file output. Fields are readonly and can only be set by
/// the constructor, by init accessors, or by copying.
/// </summary>
internal record TracingConfiguration : System.IEquatable<TracingConfiguration> {
    private readonly LogLevel _logLevel;
    /// <summary>
    /// Both arrays are stored as given and never copied, so whoever changes the caller's array also
    /// changes what this record holds.
    /// </summary>
    private readonly TraceLogPacks[] _traceLogPacks;
    private readonly string[] _extraTargets;
    private readonly bool _writeToStdoutOrSystem;
    private readonly TracingFileConfiguration _writeToFiles;
    /// <summary>
    /// Assigns the arguments as given, with no null or content checks; a null array or null file
    /// configuration is kept as is.
    /// </summary>
    public TracingConfiguration(LogLevel LogLevel, TraceLogPacks[] TraceLogPacks, string[] ExtraTargets, bool WriteToStdoutOrSystem, TracingFileConfiguration WriteToFiles) {
        _logLevel = LogLevel;
        _traceLogPacks = TraceLogPacks;
        _extraTargets = ExtraTargets;
        _writeToStdoutOrSystem = WriteToStdoutOrSystem;
        _writeToFiles = WriteToFiles;
    }

    /// <summary>
    /// Equals compares this type, so an instance of a derived record never equals a plain
    /// TracingConfiguration even when all fields match.
    /// </summary>
    protected virtual System.Type EqualityContract {
        get {
            return typeof(TracingConfiguration);
        }
    }

    /// <summary>
    /// Init-only: set during construction or in a `with` expression, then fixed.
    /// </summary>
    public LogLevel LogLevel {
        get {
            return this._logLevel;
        }
        init {
            this._logLevel = value;
        }
    }

    public TraceLogPacks[] TraceLogPacks {
        get {
            return this._traceLogPacks;
        }
        init {
            this._traceLogPacks = value;
        }
    }

    public string[] ExtraTargets {
        get {
            return this._extraTargets;
        }
        init {
            this._extraTargets = value;
        }
    }

    public bool WriteToStdoutOrSystem {
        get {
            return this._writeToStdoutOrSystem;
        }
        init {
            this._writeToStdoutOrSystem = value;
        }
    }

    public TracingFileConfiguration WriteToFiles {
        get {
            return this._writeToFiles;
        }
        init {
            this._writeToFiles = value;
        }
    }

    /// <summary>
    /// Builds "TracingConfiguration { ... }". PrintMembers returns true, so a space is always added
    /// before the closing brace.
    /// </summary>
    public override string ToString() {
        System.Text.StringBuilder s = new System.Text.StringBuilder();
        s.Append("TracingConfiguration");
        s.Append(" { ");
        if (PrintMembers(s)) {
            s.Append(' ');
        }

        s.Append('}');
        return s.ToString();
    }

    protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
        // Throws if the stack is nearly exhausted, which stops deeply nested records that print
        // each other from overflowing it.
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("LogLevel = ");
        builder.Append(this.LogLevel.ToString());
        builder.Append(", TraceLogPacks = ");
        // StringBuilder.Append(object) uses the array's own ToString, so the output shows the
        // array type name and not the elements.
        builder.Append(this.TraceLogPacks);
        builder.Append(", ExtraTargets = ");
        builder.Append(this.ExtraTargets);
        builder.Append(", WriteToStdoutOrSystem = ");
        builder.Append(this.WriteToStdoutOrSystem.ToString());
        builder.Append(", WriteToFiles = ");
        // Appending a null reference adds nothing, so an absent file configuration leaves
        // "WriteToFiles = " with nothing after it.
        builder.Append(this.WriteToFiles);
        return true;
    }

    /// <summary>
    /// Starts from the hash of the equality type and folds in each field in declaration order as
    /// hash * -1521134295 + fieldHash, wrapping on overflow. The array fields add reference-based
    /// hashes, so equal contents in different arrays usually hash differently.
    /// </summary>
    public override int GetHashCode() {
        return ((((System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 + System.Collections.Generic.EqualityComparer<LogLevel>.Default.GetHashCode(this._logLevel)) * -1521134295 + System.Collections.Generic.EqualityComparer<TraceLogPacks[]>.Default.GetHashCode(this._traceLogPacks)) * -1521134295 + System.Collections.Generic.EqualityComparer<string[]>.Default.GetHashCode(this._extraTargets)) * -1521134295 + System.Collections.Generic.EqualityComparer<bool>.Default.GetHashCode(this._writeToStdoutOrSystem)) * -1521134295 + System.Collections.Generic.EqualityComparer<TracingFileConfiguration>.Default.GetHashCode(this._writeToFiles);
    }

    /// <summary>
    /// Returns true at once for the same reference and false for null or a different equality type.
    /// Otherwise fields are compared in order, stopping at the first mismatch. The arrays are
    /// compared by reference, so two configurations holding separate but identical arrays are not
    /// equal.
    /// </summary>
    public virtual bool Equals(TracingConfiguration? other) {
        return (object)this == (object)other || ((object?)other != null && this.EqualityContract == other.EqualityContract && System.Collections.Generic.EqualityComparer<LogLevel>.Default.Equals(this._logLevel, other._logLevel) && System.Collections.Generic.EqualityComparer<TraceLogPacks[]>.Default.Equals(this._traceLogPacks, other._traceLogPacks) && System.Collections.Generic.EqualityComparer<string[]>.Default.Equals(this._extraTargets, other._extraTargets) && System.Collections.Generic.EqualityComparer<bool>.Default.Equals(this._writeToStdoutOrSystem, other._writeToStdoutOrSystem) && System.Collections.Generic.EqualityComparer<TracingFileConfiguration>.Default.Equals(this._writeToFiles, other._writeToFiles));
    }

    /// <summary>
    /// Copy constructor used by `with`. It copies references, so the copy and the original share
    /// the same arrays and file configuration object.
    /// </summary>
    protected TracingConfiguration(TracingConfiguration original) {
        _logLevel = original._logLevel;
        _traceLogPacks = original._traceLogPacks;
        _extraTargets = original._extraTargets;
        _writeToStdoutOrSystem = original._writeToStdoutOrSystem;
        _writeToFiles = original._writeToFiles;
    }

    /// <summary>
    /// Hands out the five fields in constructor order for positional deconstruction. The arrays are
    /// returned by reference.
    /// </summary>
    public void Deconstruct(out LogLevel LogLevel, out TraceLogPacks[] TraceLogPacks, out string[] ExtraTargets, out bool WriteToStdoutOrSystem, out TracingFileConfiguration WriteToFiles) {
        LogLevel = this.LogLevel;
        TraceLogPacks = this.TraceLogPacks;
        ExtraTargets = this.ExtraTargets;
        WriteToStdoutOrSystem = this.WriteToStdoutOrSystem;
        WriteToFiles = this.WriteToFiles;
    }

}
/// <summary>
/// Moves a TracingConfiguration through a BigEndianStream as five fields: level, pack sequence,
/// string sequence, boolean and optional file configuration.
/// </summary>
internal class FfiConverterTypeTracingConfiguration : FfiConverterRustBuffer<TracingConfiguration> {
    public static FfiConverterTypeTracingConfiguration INSTANCE = new FfiConverterTypeTracingConfiguration();

    public override TracingConfiguration Read(BigEndianStream stream) {
        // C# evaluates arguments left to right, so each nested Read takes its field from the
        // stream in parameter order. This must match the order used in Write.
        return new TracingConfiguration(FfiConverterTypeLogLevel.INSTANCE.Read(stream), FfiConverterSequenceTypeTraceLogPacks.INSTANCE.Read(stream), FfiConverterSequenceString.INSTANCE.Read(stream), FfiConverterBoolean.INSTANCE.Read(stream), FfiConverterOptionalTypeTracingFileConfiguration.INSTANCE.Read(stream));
    }

    public override int AllocationSize(TracingConfiguration value) {
        // Total encoded size is the sum of each field's size under the same converter Write uses.
        // If a field or converter is added to Write and not here, the two no longer agree.
        return FfiConverterTypeLogLevel.INSTANCE.AllocationSize(value.LogLevel) + FfiConverterSequenceTypeTraceLogPacks.INSTANCE.AllocationSize(value.TraceLogPacks) + FfiConverterSequenceString.INSTANCE.AllocationSize(value.ExtraTargets) + FfiConverterBoolean.INSTANCE.AllocationSize(value.WriteToStdoutOrSystem) + FfiConverterOptionalTypeTracingFileConfiguration.INSTANCE.AllocationSize(value.WriteToFiles);
    }

    public override void Write(TracingConfiguration value, BigEndianStream stream) {
        FfiConverterTypeLogLevel.INSTANCE.Write(value.LogLevel, stream);
        FfiConverterSequenceTypeTraceLogPacks.INSTANCE.Write(value.TraceLogPacks, stream);
        FfiConverterSequenceString.INSTANCE.Write(value.ExtraTargets, stream);
        FfiConverterBoolean.INSTANCE.Write(value.WriteToStdoutOrSystem, stream);
        // WriteToFiles goes through the optional converter, so a null file configuration can be
        // written and read back as null.
        FfiConverterOptionalTypeTracingFileConfiguration.INSTANCE.Write(value.WriteToFiles, stream);
    }
}

/// <summary>
/// Value record for file logging: a directory path, a file name prefix and suffix, and two optional
/// limits. Equality, hashing and printing follow the same field-by-field pattern as
/// TracingConfiguration.
/// </summary>
internal record TracingFileConfiguration : System.IEquatable<TracingFileConfiguration> {
    private readonly string _path;
    private readonly string _filePrefix;
    private readonly string _fileSuffix;
    /// <summary>
    /// Nullable, so either limit can be left unset; the unset case stays distinct from zero in
    /// equality and hashing.
    /// </summary>
    private readonly ulong? _maxTotalSizeBytes;
    private readonly ulong? _maxAgeSeconds;
    public TracingFileConfiguration(string Path, string FilePrefix, string FileSuffix, ulong? MaxTotalSizeBytes, ulong? MaxAgeSeconds) {
        _path = Path;
        _filePrefix = FilePrefix;
        _fileSuffix = FileSuffix;
        _maxTotalSizeBytes = MaxTotalSizeBytes;
        _maxAgeSeconds = MaxAgeSeconds;
    }

    protected virtual System.Type EqualityContract {
        get {
            return typeof(TracingFileConfiguration);
        }
    }

    public string Path {
        get {
            return this._path;
        }
        init {
            this._path = value;
        }
    }

    public string FilePrefix {
        get {
            return this._filePrefix;
        }
        init {
            this._filePrefix = value;
        }
    }

    public string FileSuffix {
        get {
            return this._fileSuffix;
        }
        init {
            this._fileSuffix = value;
        }
    }

    public ulong? MaxTotalSizeBytes {
        get {
            return this._maxTotalSizeBytes;
        }
        init {
            this._maxTotalSizeBytes = value;
        }
    }

    public ulong? MaxAgeSeconds {
        get {
            return this._maxAgeSeconds;
        }
        init {
            this._maxAgeSeconds = value;
        }
    }

    public override string ToString() {
        System.Text.StringBuilder s = new System.Text.StringBuilder();
        s.Append("TracingFileConfiguration");
        s.Append(" { ");
        if (PrintMembers(s)) {
            s.Append(' ');
        }

        s.Append('}');
        return s.ToString();
    }

    /// <summary>
    /// Same output shape as TracingConfiguration. The strings are appended directly, and a null
    /// string appends nothing.
    /// </summary>
    protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("Path = ");
        builder.Append(this.Path);
        builder.Append(", FilePrefix = ");
        builder.Append(this.FilePrefix);
        builder.Append(", FileSuffix = ");
        builder.Append(this.FileSuffix);
        builder.Append(", MaxTotalSizeBytes = ");
        // A nullable ulong with no value turns into an empty string, so an unset limit prints as
        // "MaxTotalSizeBytes = " with nothing after it.
        builder.Append(this.MaxTotalSizeBytes.ToString());
        builder.Append(", MaxAgeSeconds = ");
        builder.Append(this.MaxAgeSeconds.ToString());
        return true;
    }

    public override int GetHashCode() {
        // Same fold with the -1521134295 multiplier. The default string comparer is ordinal and
        // case-sensitive, so paths that differ only in letter case hash and compare as different.
        return ((((System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this._path)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this._filePrefix)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this._fileSuffix)) * -1521134295 + System.Collections.Generic.EqualityComparer<ulong?>.Default.GetHashCode(this._maxTotalSizeBytes)) * -1521134295 + System.Collections.Generic.EqualityComparer<ulong?>.Default.GetHashCode(this._maxAgeSeconds);
    }

    public virtual bool Equals(TracingFileConfiguration? other) {
        return (object)this == (object)other || ((object?)other != null && this.EqualityContract == other.EqualityContract && System.Collections.Generic.EqualityComparer<string>.Default.Equals(this._path, other._path) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(this._filePrefix, other._filePrefix) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(this._fileSuffix, other._fileSuffix) && System.Collections.Generic.EqualityComparer<ulong?>.Default.Equals(this._maxTotalSizeBytes, other._maxTotalSizeBytes) && System.Collections.Generic.EqualityComparer<ulong?>.Default.Equals(this._maxAgeSeconds, other._maxAgeSeconds));
    }

    /// <summary>
    /// Copy constructor for `with`: every field is a string or a nullable ulong, so the copy shares
    /// nothing that can change.
    /// </summary>
    protected TracingFileConfiguration(TracingFileConfiguration original) {
        _path = original._path;
        _filePrefix = original._filePrefix;
        _fileSuffix = original._fileSuffix;
        _maxTotalSizeBytes = original._maxTotalSizeBytes;
        _maxAgeSeconds = original._maxAgeSeconds;
    }

    public void Deconstruct(out string Path, out string FilePrefix, out string FileSuffix, out ulong? MaxTotalSizeBytes, out ulong? MaxAgeSeconds) {
        Path = this.Path;
        FilePrefix = this.FilePrefix;
        FileSuffix = this.FileSuffix;
        MaxTotalSizeBytes = this.MaxTotalSizeBytes;
        MaxAgeSeconds = this.MaxAgeSeconds;
    }
}

internal class FfiConverterTypeTracingFileConfiguration : FfiConverterRustBuffer<TracingFileConfiguration> {
    public static FfiConverterTypeTracingFileConfiguration INSTANCE = new FfiConverterTypeTracingFileConfiguration();

    public override TracingFileConfiguration Read(BigEndianStream stream) {
        // Path and prefix are read as plain strings. Suffix and both limits are read with optional
        // converters, so the suffix may come back null even though its type is not marked
        // nullable.
        return new TracingFileConfiguration(FfiConverterString.INSTANCE.Read(stream), FfiConverterString.INSTANCE.Read(stream), FfiConverterOptionalString.INSTANCE.Read(stream), FfiConverterOptionalUInt64.INSTANCE.Read(stream), FfiConverterOptionalUInt64.INSTANCE.Read(stream));
    }

    public override int AllocationSize(TracingFileConfiguration value) {
        // Each size uses the same converter as the matching Write call. The suffix is sized as an
        // optional string to match its write.
        return FfiConverterString.INSTANCE.AllocationSize(value.Path) + FfiConverterString.INSTANCE.AllocationSize(value.FilePrefix) + FfiConverterOptionalString.INSTANCE.AllocationSize(value.FileSuffix) + FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.MaxTotalSizeBytes) + FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.MaxAgeSeconds);
    }

    public override void Write(TracingFileConfiguration value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.Path, stream);
        FfiConverterString.INSTANCE.Write(value.FilePrefix, stream);
        // The suffix is written as an optional string, not a plain one, and Read uses the same
        // choice so the stream lines up.
        FfiConverterOptionalString.INSTANCE.Write(value.FileSuffix, stream);
        FfiConverterOptionalUInt64.INSTANCE.Write(value.MaxTotalSizeBytes, stream);
        FfiConverterOptionalUInt64.INSTANCE.Write(value.MaxAgeSeconds, stream);
    }
}

/// <summary>
/// Value record holding two unsigned counters for a transfer. Nothing here checks that Current
/// stays at or below Total.
/// </summary>
internal record TransmissionProgress : System.IEquatable<TransmissionProgress> {
    private readonly ulong _current;
    private readonly ulong _total;
    public TransmissionProgress(ulong Current, ulong Total) {
        _current = Current;
        _total = Total;
    }

    protected virtual System.Type EqualityContract {
        get {
            return typeof(TransmissionProgress);
        }
    }

    public ulong Current {
        get {
            return this._current;
        }
        init {
            this._current = value;
        }
    }

    public ulong Total {
        get {
            return this._total;
        }
        init {
            this._total = value;
        }
    }

    /// <summary>
    /// For Current 5 and Total 10 this yields "TransmissionProgress { Current = 5, Total = 10 }".
    /// </summary>
    public override string ToString() {
        System.Text.StringBuilder s = new System.Text.StringBuilder();
        s.Append("TransmissionProgress");
        s.Append(" { ");
        if (PrintMembers(s)) {
            s.Append(' ');
        }

        s.Append('}');
        return s.ToString();
    }

    protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("Current = ");
        builder.Append(this.Current.ToString());
        builder.Append(", Total = ");
        builder.Append(this.Total.ToString());
        return true;
    }

    public override int GetHashCode() {
        // For a ulong, the default comparer's hash XORs the low and high 32 bits. So Current 5
        // adds 5 and Total 0 adds 0, giving (typeHash * -1521134295 + 5) * -1521134295 + 0, with
        // unchecked wraparound.
        return (System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 + System.Collections.Generic.EqualityComparer<ulong>.Default.GetHashCode(this._current)) * -1521134295 + System.Collections.Generic.EqualityComparer<ulong>.Default.GetHashCode(this._total);
    }

    public virtual bool Equals(TransmissionProgress? other) {
        // Both counters must match exactly, along with the equality type; there is no tolerance or
        // ratio comparison.
        return (object)this == (object)other || ((object?)other != null && this.EqualityContract == other.EqualityContract && System.Collections.Generic.EqualityComparer<ulong>.Default.Equals(this._current, other._current) && System.Collections.Generic.EqualityComparer<ulong>.Default.Equals(this._total, other._total));
    }

    /// <summary>
    /// Copy constructor for `with`, for example `p with { Current = 7 }` keeps Total and replaces
    /// Current.
    /// </summary>
    protected TransmissionProgress(TransmissionProgress original) {
        _current = original._current;
        _total = original._total;
    }

    public void Deconstruct(out ulong Current, out ulong Total) {
        Current = this.Current;
        Total = this.Total;
    }
}

internal class FfiConverterTypeTransmissionProgress : FfiConverterRustBuffer<TransmissionProgress> {
    public static FfiConverterTypeTransmissionProgress INSTANCE = new FfiConverterTypeTransmissionProgress();

    /// <summary>
    /// Reads Current first and then Total, two unsigned 64-bit values in a row, matching the order
    /// Write uses.
    /// </summary>
    public override TransmissionProgress Read(BigEndianStream stream) {
        return new TransmissionProgress(FfiConverterUInt64.INSTANCE.Read(stream), FfiConverterUInt64.INSTANCE.Read(stream));
    }

    public override int AllocationSize(TransmissionProgress value) {
        // Sum of the two counters' sizes as reported by the UInt64 converter.
        return FfiConverterUInt64.INSTANCE.AllocationSize(value.Current) + FfiConverterUInt64.INSTANCE.AllocationSize(value.Total);
    }

    public override void Write(TransmissionProgress value, BigEndianStream stream) {
        FfiConverterUInt64.INSTANCE.Write(value.Current, stream);
        FfiConverterUInt64.INSTANCE.Write(value.Total, stream);
    }
}

/// <summary>
/// Value record describing an event that could not be decrypted: its id, an optional decrypt time,
/// a cause, the event's local age, a trust flag and two homeserver names.
/// </summary>
internal record UnableToDecryptInfo : System.IEquatable<UnableToDecryptInfo> {
    private readonly string _eventId;
    /// <summary>
    /// Optional, so "no decrypt time" is kept separate from a time of zero.
    /// </summary>
    private readonly ulong? _timeToDecryptMs;
    /// <summary>
    /// Cause comes from the crypto namespace and is read and written by FfiConverterTypeUtdCause,
    /// so changing that type's encoding changes this record's layout too.
    /// </summary>
    private readonly uniffi.matrix_sdk_crypto.UtdCause _cause;
    /// <summary>
    /// Signed 64-bit, read and written with the Int64 converter; it is the only signed number in
    /// this record.
    /// </summary>
    private readonly long _eventLocalAgeMillis;
    private readonly bool _userTrustsOwnIdentity;
    private readonly string _senderHomeserver;
    private readonly string _ownHomeserver;
    public UnableToDecryptInfo(string EventId, ulong? TimeToDecryptMs, uniffi.matrix_sdk_crypto.UtdCause Cause, long EventLocalAgeMillis, bool UserTrustsOwnIdentity, string SenderHomeserver, string OwnHomeserver) {
        _eventId = EventId;
        _timeToDecryptMs = TimeToDecryptMs;
        _cause = Cause;
        _eventLocalAgeMillis = EventLocalAgeMillis;
        _userTrustsOwnIdentity = UserTrustsOwnIdentity;
        _senderHomeserver = SenderHomeserver;
        _ownHomeserver = OwnHomeserver;
    }

    protected virtual System.Type EqualityContract {
        get {
            return typeof(UnableToDecryptInfo);
        }
    }

    public string EventId {
        get {
            return this._eventId;
        }
        init {
            this._eventId = value;
        }
    }

    public ulong? TimeToDecryptMs {
        get {
            return this._timeToDecryptMs;
        }
        init {
            this._timeToDecryptMs = value;
        }
    }

    public uniffi.matrix_sdk_crypto.UtdCause Cause {
        get {
            return this._cause;
        }
        init {
            this._cause = value;
        }
    }

    public long EventLocalAgeMillis {
        get {
            return this._eventLocalAgeMillis;
        }
        init {
            this._eventLocalAgeMillis = value;
        }
    }

    public bool UserTrustsOwnIdentity {
        get {
            return this._userTrustsOwnIdentity;
        }
        init {
            this._userTrustsOwnIdentity = value;
        }
    }

    public string SenderHomeserver {
        get {
            return this._senderHomeserver;
        }
        init {
            this._senderHomeserver = value;
        }
    }

    public string OwnHomeserver {
        get {
            return this._ownHomeserver;
        }
        init {
            this._ownHomeserver = value;
        }
    }

    public override string ToString() {
        System.Text.StringBuilder s = new System.Text.StringBuilder();
        s.Append("UnableToDecryptInfo");
        s.Append(" { ");
        if (PrintMembers(s)) {
            s.Append(' ');
        }

        s.Append('}');
        return s.ToString();
    }

    /// <summary>
    /// Prints the seven fields in declaration order. A null optional decrypt time shows as empty,
    /// and null homeserver strings add nothing.
    /// </summary>
    protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("EventId = ");
        builder.Append(this.EventId);
        builder.Append(", TimeToDecryptMs = ");
        builder.Append(this.TimeToDecryptMs.ToString());
        builder.Append(", Cause = ");
        builder.Append(this.Cause.ToString());
        builder.Append(", EventLocalAgeMillis = ");
        builder.Append(this.EventLocalAgeMillis.ToString());
        builder.Append(", UserTrustsOwnIdentity = ");
        builder.Append(this.UserTrustsOwnIdentity.ToString());
        builder.Append(", SenderHomeserver = ");
        builder.Append(this.SenderHomeserver);
        builder.Append(", OwnHomeserver = ");
        builder.Append(this.OwnHomeserver);
        return true;
    }

    public override int GetHashCode() {
        // Seven fields folded with the same multiplier after the equality type, in declaration
        // order; a changed field order changes every resulting hash.
        return ((((((System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this._eventId)) * -1521134295 + System.Collections.Generic.EqualityComparer<ulong?>.Default.GetHashCode(this._timeToDecryptMs)) * -1521134295 + System.Collections.Generic.EqualityComparer<uniffi.matrix_sdk_crypto.UtdCause>.Default.GetHashCode(this._cause)) * -1521134295 + System.Collections.Generic.EqualityComparer<long>.Default.GetHashCode(this._eventLocalAgeMillis)) * -1521134295 + System.Collections.Generic.EqualityComparer<bool>.Default.GetHashCode(this._userTrustsOwnIdentity)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this._senderHomeserver)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this._ownHomeserver);
    }

    public virtual bool Equals(UnableToDecryptInfo? other) {
        // Short-circuits on the first differing field. The string fields are compared ordinally,
        // so event ids or homeservers that differ only in letter case are unequal.
        return (object)this == (object)other || ((object?)other != null && this.EqualityContract == other.EqualityContract && System.Collections.Generic.EqualityComparer<string>.Default.Equals(this._eventId, other._eventId) && System.Collections.Generic.EqualityComparer<ulong?>.Default.Equals(this._timeToDecryptMs, other._timeToDecryptMs) && System.Collections.Generic.EqualityComparer<uniffi.matrix_sdk_crypto.UtdCause>.Default.Equals(this._cause, other._cause) && System.Collections.Generic.EqualityComparer<long>.Default.Equals(this._eventLocalAgeMillis, other._eventLocalAgeMillis) && System.Collections.Generic.EqualityComparer<bool>.Default.Equals(this._userTrustsOwnIdentity, other._userTrustsOwnIdentity) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(this._senderHomeserver, other._senderHomeserver) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(this._ownHomeserver, other._ownHomeserver));
    }

    /// <summary>
    /// Copy constructor for `with`; all fields are strings, enums or numbers, so the copy and the
    /// original are independent.
    /// </summary>
    protected UnableToDecryptInfo(UnableToDecryptInfo original) {
        _eventId = original._eventId;
        _timeToDecryptMs = original._timeToDecryptMs;
        _cause = original._cause;
        _eventLocalAgeMillis = original._eventLocalAgeMillis;
        _userTrustsOwnIdentity = original._userTrustsOwnIdentity;
        _senderHomeserver = original._senderHomeserver;
        _ownHomeserver = original._ownHomeserver;
    }

    /// <summary>
    /// Hands out the seven fields in constructor order for positional patterns.
    /// </summary>
    public void Deconstruct(out string EventId, out ulong? TimeToDecryptMs, out uniffi.matrix_sdk_crypto.UtdCause Cause, out long EventLocalAgeMillis, out bool UserTrustsOwnIdentity, out string SenderHomeserver, out string OwnHomeserver) {
        EventId = this.EventId;
        TimeToDecryptMs = this.TimeToDecryptMs;
        Cause = this.Cause;
        EventLocalAgeMillis = this.EventLocalAgeMillis;
        UserTrustsOwnIdentity = this.UserTrustsOwnIdentity;
        SenderHomeserver = this.SenderHomeserver;
        OwnHomeserver = this.OwnHomeserver;
    }
}

internal class FfiConverterTypeUnableToDecryptInfo : FfiConverterRustBuffer<UnableToDecryptInfo> {
    public static FfiConverterTypeUnableToDecryptInfo INSTANCE = new FfiConverterTypeUnableToDecryptInfo();

    public override UnableToDecryptInfo Read(BigEndianStream stream) {
        // Arguments run left to right, so the stream holds event id, optional time, cause, signed
        // age, flag, sender homeserver and optional own homeserver, in that order.
        return new UnableToDecryptInfo(FfiConverterString.INSTANCE.Read(stream), FfiConverterOptionalUInt64.INSTANCE.Read(stream), FfiConverterTypeUtdCause.INSTANCE.Read(stream), FfiConverterInt64.INSTANCE.Read(stream), FfiConverterBoolean.INSTANCE.Read(stream), FfiConverterString.INSTANCE.Read(stream), FfiConverterOptionalString.INSTANCE.Read(stream));
    }

    public override int AllocationSize(UnableToDecryptInfo value) {
        // Own homeserver is sized as an optional string to match how Write encodes it. Every other
        // field uses the converter its Write line uses.
        return FfiConverterString.INSTANCE.AllocationSize(value.EventId) + FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.TimeToDecryptMs) + FfiConverterTypeUtdCause.INSTANCE.AllocationSize(value.Cause) + FfiConverterInt64.INSTANCE.AllocationSize(value.EventLocalAgeMillis) + FfiConverterBoolean.INSTANCE.AllocationSize(value.UserTrustsOwnIdentity) + FfiConverterString.INSTANCE.AllocationSize(value.SenderHomeserver) + FfiConverterOptionalString.INSTANCE.AllocationSize(value.OwnHomeserver);
    }

    public override void Write(UnableToDecryptInfo value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.EventId, stream);
        FfiConverterOptionalUInt64.INSTANCE.Write(value.TimeToDecryptMs, stream);
        FfiConverterTypeUtdCause.INSTANCE.Write(value.Cause, stream);
        FfiConverterInt64.INSTANCE.Write(value.EventLocalAgeMillis, stream);
        FfiConverterBoolean.INSTANCE.Write(value.UserTrustsOwnIdentity, stream);
        FfiConverterString.INSTANCE.Write(value.SenderHomeserver, stream);
        // Own homeserver is written as an optional string while sender homeserver is written as a
        // plain one; Read keeps the same split.
        FfiConverterOptionalString.INSTANCE.Write(value.OwnHomeserver, stream);
    }
}
