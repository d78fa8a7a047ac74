/*
 * Converts several tagged unions and plain enums between C# objects and a big-endian byte stream,
 * with ReceiptThread and RecoveryException defined here as the object forms. Each converter writes
 * a 4-byte integer tag numbered from 1, followed by the variant's fields encoded by the converters
 * for those field types. Read consumes the tag and payload in the same order Write produces them.
 * AllocationSize returns the byte count Write will emit, so a buffer can be sized first; the three
 * methods must stay in step for every variant. Tags or values the converters do not recognise
 * throw InternalException instead of yielding a default.
 */
namespace uniffi.matrix_sdk_ffi;

using System.Linq;

/// <summary>
/// Tags 1 to 6 map to the six QueueWedgeError variants, and Read and Write below must use the same
/// numbering.
/// </summary>
class FfiConverterTypeQueueWedgeError: FfiConverterRustBuffer<QueueWedgeError> {
    public override QueueWedgeError Read(BigEndianStream stream) {
        // The 4-byte tag comes first and picks the variant, and any payload follows straight after
        // it, so the fields can only be read once the tag has been consumed.
        var value = stream.ReadInt();

        switch(value) {
            // Tag 1 is followed by a map whose keys are strings and whose values are lists of
            // strings, and that map becomes UserDeviceMap.
            case 1: return new QueueWedgeError.InsecureDevices(
                FfiConverterDictionaryStringSequenceString.INSTANCE.Read(stream)
                );
            case 2: return new QueueWedgeError.IdentityViolations(
                FfiConverterSequenceString.INSTANCE.Read(stream)
                );
            // Tags 3 and 4 carry no payload, so nothing more is read from the stream for them.
            case 3: return new QueueWedgeError.CrossVerificationRequired();
            case 4: return new QueueWedgeError.MissingMediaContent();
            case 5: return new QueueWedgeError.InvalidMimeType(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 6: return new QueueWedgeError.GenericApiError(
                FfiConverterString.INSTANCE.Read(stream)
                );
            // Any tag outside 1 to 6, including 0 and negative numbers, throws here, so a
            // numbering mismatch between the two sides shows up at this point.
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeQueueWedgeError.Read()");
        }
    }

    /// <summary>
    /// Each size is the 4-byte tag plus the payload size reported by the nested converter. For
    /// example, CrossVerificationRequired gives 4, and InvalidMimeType gives 4 plus the string
    /// converter's size for MimeType.
    /// </summary>
    public override int AllocationSize(QueueWedgeError value) {
        switch(value) {
            case QueueWedgeError.InsecureDevices variant_value:
                return 4
                    + FfiConverterDictionaryStringSequenceString.INSTANCE.AllocationSize(variant_value.UserDeviceMap)
                    ;
            case QueueWedgeError.IdentityViolations variant_value:
                return 4
                    + FfiConverterSequenceString.INSTANCE.AllocationSize(variant_value.Users)
                    ;
            case QueueWedgeError.CrossVerificationRequired variant_value:
                return 4;
            case QueueWedgeError.MissingMediaContent variant_value:
                return 4;
            case QueueWedgeError.InvalidMimeType variant_value:
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.MimeType)
                    ;
            case QueueWedgeError.GenericApiError variant_value:
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.Msg)
                    ;
            // A null value matches none of the type patterns above and ends up here, as does any
            // subclass not listed.
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeQueueWedgeError.AllocationSize()");
        }
    }

    /// <summary>
    /// The tag must be written before the payload, with the same numbers Read switches on, or Read
    /// will pick the wrong variant or misread the bytes after it.
    /// </summary>
    public override void Write(QueueWedgeError value, BigEndianStream stream) {
        switch(value) {
            case QueueWedgeError.InsecureDevices variant_value:
                stream.WriteInt(1);
                FfiConverterDictionaryStringSequenceString.INSTANCE.Write(variant_value.UserDeviceMap, stream);
                return;
            case QueueWedgeError.IdentityViolations variant_value:
                stream.WriteInt(2);
                FfiConverterSequenceString.INSTANCE.Write(variant_value.Users, stream);
                return;
            case QueueWedgeError.CrossVerificationRequired variant_value:
                stream.WriteInt(3);
                return;
            case QueueWedgeError.MissingMediaContent variant_value:
                stream.WriteInt(4);
                return;
            case QueueWedgeError.InvalidMimeType variant_value:
                stream.WriteInt(5);
                FfiConverterString.INSTANCE.Write(variant_value.MimeType, stream);
                return;
            case QueueWedgeError.GenericApiError variant_value:
                stream.WriteInt(6);
                FfiConverterString.INSTANCE.Write(variant_value.Msg, stream);
                return;
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeQueueWedgeError.Write()");
        }
    }



    /// <summary>
    /// The converter has no fields, so this single shared instance can serve every call.
    /// </summary>
    public static FfiConverterRustBuffer<QueueWedgeError> INSTANCE = new FfiConverterTypeQueueWedgeError();
}



/// <summary>
/// A record hierarchy with no fields of its own and three nested variants. Two values are equal
/// only when their runtime variant types match and, for Thread, their root event ids match.
/// </summary>
record ReceiptThread : System.IEquatable<ReceiptThread>
{
    /// <summary>
    /// Each variant overrides this to return its own type. Because of that, a fieldless Unthreaded
    /// and a fieldless Main still compare unequal and hash differently.
    /// </summary>
    protected virtual System.Type EqualityContract {
        get {
            return typeof(ReceiptThread);
        }
    }

    /// <summary>
    /// With nothing printed by PrintMembers the result is "ReceiptThread { }". The space before the
    /// closing brace is only added when members were printed.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
        stringBuilder.Append("ReceiptThread");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder)) {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    /// <summary>
    /// The base has no members to print, and returning false tells ToString and subclass overrides
    /// not to add a separator before their own output.
    /// </summary>
    protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
        return false;
    }

    public override int GetHashCode() {
        // The hash depends only on the variant type, so every instance of a fieldless variant
        // shares one hash code, which is consistent with Equals.
        return System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract);
    }
            
    public virtual bool Equals(ReceiptThread? other)
    {
        // Returns true at once for the same reference. It returns false for null, and otherwise
        // compares only the variant types; subclasses add their own field comparison on top.
        return (object)(this) == other || ((object)other != null && EqualityContract == other.EqualityContract);
    }

    /// <summary>
    /// This is the copy constructor used by with-expressions, and the base has nothing to copy.
    /// </summary>
    protected ReceiptThread(ReceiptThread original)
    {
    }

    public ReceiptThread()
    {
    }

    /// <summary>
    /// A variant with no data. All Unthreaded instances are equal to each other and share one hash
    /// code.
    /// </summary>
    public record Unthreaded : ReceiptThread, System.IEquatable<ReceiptThread.Unthreaded>
    {
        protected override System.Type EqualityContract {
            get {
                return typeof(ReceiptThread.Unthreaded);
            }
        }

        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("Unthreaded");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder)) {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }
                
        public virtual bool Equals(Unthreaded? other)
        {
            // Unthreaded adds no fields, so the base check on EqualityContract is the whole
            // comparison.
            return (object)(this) == other || (base.Equals((ReceiptThread?)other));
        }

        /// <summary>
        /// Chains to the base copy constructor so that with-expressions on this variant produce
        /// another Unthreaded.
        /// </summary>
        protected Unthreaded(Unthreaded original): base(original)
        {
        }

        public Unthreaded()
        {
        }
    }

    /// <summary>
    /// A second fieldless variant, kept apart from Unthreaded only by its EqualityContract.
    /// </summary>
    public record Main : ReceiptThread, System.IEquatable<ReceiptThread.Main>
    {
        protected override System.Type EqualityContract {
            get {
                return typeof(ReceiptThread.Main);
            }
        }

        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("Main");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder)) {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }
                
        public virtual bool Equals(Main? other)
        {
            // As with Unthreaded, equality reduces to both sides being Main.
            return (object)(this) == other || (base.Equals((ReceiptThread?)other));
        }

        protected Main(Main original): base(original)
        {
        }

        public Main()
        {
        }
    }

    /// <summary>
    /// The only variant with data, which is the event id of the thread root.
    /// </summary>
    public record Thread : ReceiptThread, System.IEquatable<ReceiptThread.Thread>
    {
        /// <summary>
        /// The backing field is read directly by equality, hashing and the copy constructor, rather
        /// than going through the property.
        /// </summary>
        private readonly string threadRootEventId;

        /// <summary>
        /// Stores the argument as given and does not check it for null or format.
        /// </summary>
        public Thread(string ThreadRootEventId)
        {
            this.threadRootEventId = ThreadRootEventId;
        }

        protected override System.Type EqualityContract {
            get {
                return typeof(ReceiptThread.Thread);
            }
        }

        /// <summary>
        /// The init accessor lets a with-expression swap the id on a copy while leaving the
        /// original untouched.
        /// </summary>
        public string ThreadRootEventId {
            get => threadRootEventId;
            init => threadRootEventId = value;
        }

        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("Thread");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder)) {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Produces "ThreadRootEventId = X", so ToString gives "Thread { ThreadRootEventId = X }".
        /// The ", " prefix is only added if the base printed something, which ReceiptThread's
        /// PrintMembers never does.
        /// </summary>
        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }
            builder.Append("ThreadRootEventId = ");
            builder.Append((object?)ThreadRootEventId);
            return true;
        }

        public override int GetHashCode() {
            // Mixes the type-based base hash with the string's hash, so two Threads holding the
            // same id get the same hash code.
            return base.GetHashCode() * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(threadRootEventId);
        }
                
        public virtual bool Equals(Thread? other)
        {
            // Equality needs both sides to be Thread and the ids to match by ordinal string
            // equality, so ids that differ only in case are unequal.
            return (object)(this) == other || (base.Equals((ReceiptThread?)other) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(threadRootEventId, other.threadRootEventId));
        }

        /// <summary>
        /// Copies the id so that with-expressions keep it unless it is overridden.
        /// </summary>
        protected Thread(Thread original): base(original)
        {
            threadRootEventId = original.threadRootEventId;
        }

        /// <summary>
        /// This lets a caller write a positional pattern such as "ReceiptThread.Thread(var id)" to
        /// pull out the root id.
        /// </summary>
        public void Deconstruct(out string ThreadRootEventId)
        {
            ThreadRootEventId = this.ThreadRootEventId;
        }
    }
}

/// <summary>
/// Uses tags 1 to 3 for Unthreaded, Main and Thread, and only Thread carries a payload.
/// </summary>
class FfiConverterTypeReceiptThread : FfiConverterRustBuffer<ReceiptThread> {
    public override ReceiptThread Read(BigEndianStream stream) {
        var value = stream.ReadInt();

        switch(value) {
            case 1: return new ReceiptThread.Unthreaded();
            case 2: return new ReceiptThread.Main();
            // Tag 3 is followed by one encoded string, which becomes ThreadRootEventId.
            case 3: return new ReceiptThread.Thread(
                FfiConverterString.INSTANCE.Read(stream)
                );
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeReceiptThread.Read()");
        }
    }

    /// <summary>
    /// Unthreaded and Main take 4 bytes, and Thread takes 4 plus the string converter's size for
    /// its id.
    /// </summary>
    public override int AllocationSize(ReceiptThread value) {
        switch(value) {
            case ReceiptThread.Unthreaded variant_value:
                return 4;
            case ReceiptThread.Main variant_value:
                return 4;
            case ReceiptThread.Thread variant_value:
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.ThreadRootEventId)
                    ;
            // A null value or an unlisted subclass falls through to this throw.
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeReceiptThread.AllocationSize()");
        }
    }

    public override void Write(ReceiptThread value, BigEndianStream stream) {
        switch(value) {
            case ReceiptThread.Unthreaded variant_value:
                stream.WriteInt(1);
                return;
            case ReceiptThread.Main variant_value:
                stream.WriteInt(2);
                return;
            case ReceiptThread.Thread variant_value:
                stream.WriteInt(3);
                FfiConverterString.INSTANCE.Write(variant_value.ThreadRootEventId, stream);
                return;
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeReceiptThread.Write()");
        }
    }



    public static FfiConverterRustBuffer<ReceiptThread> INSTANCE = new FfiConverterTypeReceiptThread();
}

/// <summary>
/// ReceiptType is a plain enum with no payload, so its encoding is just the tag.
/// </summary>
class FfiConverterTypeReceiptType: FfiConverterRustBuffer<ReceiptType> {
    public override ReceiptType Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        // Maps 1, 2 and 3 to Read, ReadPrivate and FullyRead, and the Write switch below must keep
        // the same numbers.
        return value switch {
            1 => ReceiptType.Read,
            2 => ReceiptType.ReadPrivate,
            3 => ReceiptType.FullyRead,
            _ => throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeReceiptType.Read()"),
        };
    }

    public override int AllocationSize(ReceiptType value) {
        // The size is a fixed 4 bytes for any value, even an out-of-range enum value that Write
        // will then reject.
        return 4;
    }

    public override void Write(ReceiptType value, BigEndianStream stream) {
        switch(value) {
            case ReceiptType.Read:
                stream.WriteInt(1);
                return;
            case ReceiptType.ReadPrivate:
                stream.WriteInt(2);
                return;
            case ReceiptType.FullyRead:
                stream.WriteInt(3);
                return;
            // An integer cast to ReceiptType that is not one of the three named members reaches
            // this throw.
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeReceiptType.Write()");
        }
    }



    public static FfiConverterTypeReceiptType INSTANCE = new FfiConverterTypeReceiptType();
}

/// <summary>
/// An error union in which each variant is a nested subclass. The base constructors are private, so
/// only these nested classes can derive from it.
/// </summary>
class RecoveryException: UniffiException {
    // Each variant is a nested class
    private RecoveryException() {
    }

    private RecoveryException(string message)
        : base(message) {
    }
    
    /// <summary>
    /// Carries no payload and uses the parameterless base constructor, so no custom message is set.
    /// </summary>
    public class BackupExistsOnServer: RecoveryException {
        
        public BackupExistsOnServer() {
        }
    }
    
    public class SecretStorage: RecoveryException {
        public string errorMessage;
        
        public SecretStorage(string errorMessage): base("@" + $"{nameof(errorMessage)}={errorMessage}") {
            this.errorMessage = errorMessage;
        }
    }
    
    public class Import: RecoveryException {
        public string errorMessage;
        
        /// <summary>
        /// The message is built the same way as for SecretStorage, and the text is stored for
        /// serialization.
        /// </summary>
        public Import(string errorMessage): base("@" + $"{nameof(errorMessage)}={errorMessage}") {
            this.errorMessage = errorMessage;
        }
    }
    
    public class Client: RecoveryException {
        public ClientException source;
        
        public Client(ClientException source): base("@" + $"{nameof(source)}={source}") {
            this.source = source;
        }
    }
    

}


/// <summary>
/// Serializes RecoveryException variants, and also implements the call-status error handler
/// interface for this exception type.
/// </summary>
class FfiConverterTypeRecoveryError : FfiConverterRustBuffer<RecoveryException>, CallStatusErrorHandler<RecoveryException> {
    public override RecoveryException Read(BigEndianStream stream) {
        // Wire tags do not follow declaration order: Client is 2 and SecretStorage is 3. Only the
        // numbers shared by Read and Write matter.
        var value = stream.ReadInt();
        switch(value) {
            case 1: return new RecoveryException.BackupExistsOnServer();
            // The nested ClientError converter reads its own tag and payload, which continue in
            // the same stream right after tag 2.
            case 2: return new RecoveryException.Client(
                FfiConverterTypeClientError.INSTANCE.Read(stream)
                );
            case 3: return new RecoveryException.SecretStorage(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 4: return new RecoveryException.Import(
                FfiConverterString.INSTANCE.Read(stream)
                );
            // An unrecognised error tag throws InternalException rather than building a variant.
            default: throw new InternalException($"invalid error value '{value}' in FfiConverterTypeRecoveryError.Read()");
        }
    }

    /// <summary>
    /// Client's size is 4 plus whatever the ClientError converter reports for its nested error, and
    /// the two string variants add the encoded message size.
    /// </summary>
    public override int AllocationSize(RecoveryException value) {
        switch(value) {
            case RecoveryException.BackupExistsOnServer variant_value:
                return 4;
            case RecoveryException.Client variant_value:
                return 4
                    + FfiConverterTypeClientError.INSTANCE.AllocationSize(variant_value.source)
                    ;
            case RecoveryException.SecretStorage variant_value:
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.errorMessage)
                    ;
            case RecoveryException.Import variant_value:
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.errorMessage)
                    ;
            default: throw new InternalException($"invalid error value '{value}' in FfiConverterTypeRecoveryError.AllocationSize()");
        }
    }

    /// <summary>
    /// Writes the same tag numbers Read expects, each followed by the variant's payload.
    /// </summary>
    public override void Write(RecoveryException value, BigEndianStream stream) {
        switch(value) {
            case RecoveryException.BackupExistsOnServer variant_value:
                stream.WriteInt(1);
                return;
            case RecoveryException.Client variant_value:
                stream.WriteInt(2);
                FfiConverterTypeClientError.INSTANCE.Write(variant_value.source, stream);
                return;
            case RecoveryException.SecretStorage variant_value:
                stream.WriteInt(3);
                FfiConverterString.INSTANCE.Write(variant_value.errorMessage, stream);
                return;
            case RecoveryException.Import variant_value:
                stream.WriteInt(4);
                FfiConverterString.INSTANCE.Write(variant_value.errorMessage, stream);
                return;
            default: throw new InternalException($"invalid error value '{value}' in FfiConverterTypeRecoveryError.Write()");
        }
    }
    /// <summary>
    /// The converter is stateless, so this one instance is shared.
    /// </summary>
    public static FfiConverterTypeRecoveryError INSTANCE = new FfiConverterTypeRecoveryError();
}





/// <summary>
/// Encodes RecoveryState as a bare 4-byte tag from 1 to 4 with no payload.
/// </summary>
class FfiConverterTypeRecoveryState: FfiConverterRustBuffer<RecoveryState> {
    public override RecoveryState Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        // Unknown is 1, Enabled is 2, Disabled is 3 and Incomplete is 4, and the Write switch
        // mirrors this mapping.
        return value switch {
            1 => RecoveryState.Unknown,
            2 => RecoveryState.Enabled,
            3 => RecoveryState.Disabled,
            4 => RecoveryState.Incomplete,
            _ => throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeRecoveryState.Read()"),
        };
    }

    public override int AllocationSize(RecoveryState value) {
        // The size is always 4 bytes, because no RecoveryState member carries data.
        return 4;
    }

    public override void Write(RecoveryState value, BigEndianStream stream) {
        switch(value) {
            case RecoveryState.Unknown:
                stream.WriteInt(1);
                return;
            case RecoveryState.Enabled:
                stream.WriteInt(2);
                return;
            case RecoveryState.Disabled:
                stream.WriteInt(3);
                return;
            case RecoveryState.Incomplete:
                stream.WriteInt(4);
                return;
            // Reached only by an integer cast to RecoveryState that matches none of the four
            // members.
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeRecoveryState.Write()");
        }
    }



    public static FfiConverterTypeRecoveryState INSTANCE = new FfiConverterTypeRecoveryState();
}

/// <summary>
/// Encodes RelationType as a bare 4-byte tag from 1 to 4, in the same way as RecoveryState.
/// </summary>
class FfiConverterTypeRelationType: FfiConverterRustBuffer<RelationType> {
    public override RelationType Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        // Annotation is 1, Reference is 2, Replacement is 3 and Thread is 4, and Write must emit
        // the same numbers.
        return value switch {
            1 => RelationType.Annotation,
            2 => RelationType.Reference,
            3 => RelationType.Replacement,
            4 => RelationType.Thread,
            _ => throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeRelationType.Read()"),
        };
    }

    public override int AllocationSize(RelationType value) {
        // Every value takes exactly the 4-byte tag.
        return 4;
    }

    public override void Write(RelationType value, BigEndianStream stream) {
        switch(value) {
            case RelationType.Annotation:
                stream.WriteInt(1);
                return;
            case RelationType.Reference:
                stream.WriteInt(2);
                return;
            case RelationType.Replacement:
                stream.WriteInt(3);
                return;
            case RelationType.Thread:
                stream.WriteInt(4);
                return;
            // An undefined enum value is rejected here after AllocationSize has already counted 4
            // bytes for it.
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeRelationType.Write()");
        }
    }



    /// <summary>
    /// A single stateless instance is shared for reuse.
    /// </summary>
    public static FfiConverterTypeRelationType INSTANCE = new FfiConverterTypeRelationType();
}
