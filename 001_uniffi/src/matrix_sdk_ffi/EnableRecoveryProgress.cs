/*
 * Models two closed sets of variants, the stages of enabling recovery and the kinds of an
 * encrypted message, and converts each to and from a big-endian byte stream. Each base record and
 * its nested variant records spell out equality, hashing, ToString, copying and deconstruction by
 * hand. The overridden EqualityContract makes two values equal only when they are the same variant
 * with equal fields. Each converter's Read reads an integer tag and then that variant's fields.
 * AllocationSize adds a 4-byte tag to the sizes of those fields, and Write emits the tag and
 * fields in the order Read consumes them. Tag numbers must agree across all three methods, and an
 * unknown tag, a null value or a bare base instance ends in an InternalException.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

namespace uniffi.matrix_sdk_ffi {
    /// <summary>
    /// Base of the recovery-progress variants; it carries no data of its own, and the nested
    /// records below are the only shapes the converter reads or writes.
    /// </summary>
    record EnableRecoveryProgress : IEquatable<EnableRecoveryProgress> {
        /// <summary>
        /// Returns the runtime variant's type; every nested record overrides it, so Equals and
        /// GetHashCode can tell variants apart even when they have no fields.
        /// </summary>
        virtual protected System.Type EqualityContract {
            get {
                return typeof(EnableRecoveryProgress);
            }
        }
        
        /// <summary>
        /// Builds "Name { members }"; for the base, PrintMembers returns false, so no extra space
        /// is added and the result is "EnableRecoveryProgress { }".
        /// </summary>
        override public string ToString() { 
            StringBuilder s = new StringBuilder();
            s.Append("EnableRecoveryProgress");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }
        
        /// <summary>
        /// Returning false tells callers, both ToString and overriding PrintMembers, that nothing
        /// was written, so no separating space or leading comma is needed.
        /// </summary>
        virtual protected bool PrintMembers(StringBuilder builder) {
            return false;
        }
        
        /// <summary>
        /// Hashes only the variant type, so every field-less instance of one variant shares a hash,
        /// which matches Equals treating them as equal.
        /// </summary>
        override public int GetHashCode() {
            return EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract);
        }

        /// <summary>
        /// True for the same reference, or for a non-null other with the same EqualityContract; a
        /// Starting compared with a CreatingBackup gives false because the contracts differ.
        /// </summary>
        virtual public bool Equals(EnableRecoveryProgress? other) {
            return (object)this == (object)other || ((object?)other != null && EqualityContract == other.EqualityContract);
        }
        
        /// <summary>
        /// Copy constructor used by with-expressions; the base has no state to copy.
        /// </summary>
        protected EnableRecoveryProgress(EnableRecoveryProgress original) {
            
        }

        /// <summary>
        /// Public, so a bare base instance can be made, but neither AllocationSize nor Write
        /// matches it, and both then throw InternalException.
        /// </summary>
        public EnableRecoveryProgress()
        {
        }
        /// <summary>
        /// Field-less variant written with tag 1.
        /// </summary>
        public record Starting : EnableRecoveryProgress, IEquatable<Starting> {
            override protected System.Type EqualityContract {
                get {
                    return typeof(Starting);
                }
            }
            
            /// <summary>
            /// Produces "Starting { }", since the inherited PrintMembers writes nothing.
            /// </summary>
            override public string ToString() { 
                StringBuilder s = new StringBuilder();
                s.Append("Starting");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }
            
            override protected bool PrintMembers(StringBuilder builder) {
                return base.PrintMembers(builder);
            }
            
            override public int GetHashCode() {
                return base.GetHashCode();
            }

            /// <summary>
            /// Defers to the base check, which compares EqualityContract, so any two Starting
            /// instances are equal.
            /// </summary>
            virtual public bool Equals(Starting? other) {
                return (object)this == (object)other || (base.Equals((EnableRecoveryProgress?)other));
            }
            
            protected Starting(Starting original) : base(original) {
                
            }

            public Starting()
            {
            }
        }
        /// <summary>
        /// Field-less variant written with tag 2.
        /// </summary>
        public record CreatingBackup : EnableRecoveryProgress, IEquatable<CreatingBackup> {
            override protected System.Type EqualityContract {
                get {
                    return typeof(CreatingBackup);
                }
            }
            
            /// <summary>
            /// Produces "CreatingBackup { }".
            /// </summary>
            override public string ToString() { 
                StringBuilder s = new StringBuilder();
                s.Append("CreatingBackup");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }
            
            override protected bool PrintMembers(StringBuilder builder) {
                return base.PrintMembers(builder);
            }
            
            override public int GetHashCode() {
                return base.GetHashCode();
            }

            /// <summary>
            /// Any two CreatingBackup instances are equal, because only the contract type is
            /// compared.
            /// </summary>
            virtual public bool Equals(CreatingBackup? other) {
                return (object)this == (object)other || (base.Equals((EnableRecoveryProgress?)other));
            }
            
            protected CreatingBackup(CreatingBackup original) : base(original) {
                
            }

            public CreatingBackup()
            {
            }
        }
        /// <summary>
        /// Field-less variant written with tag 3.
        /// </summary>
        public record CreatingRecoveryKey : EnableRecoveryProgress, IEquatable<CreatingRecoveryKey> {
            override protected System.Type EqualityContract {
                get {
                    return typeof(CreatingRecoveryKey);
                }
            }
            
            /// <summary>
            /// Produces "CreatingRecoveryKey { }".
            /// </summary>
            override public string ToString() { 
                StringBuilder s = new StringBuilder();
                s.Append("CreatingRecoveryKey");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }
            
            override protected bool PrintMembers(StringBuilder builder) {
                return base.PrintMembers(builder);
            }
            
            override public int GetHashCode() {
                return base.GetHashCode();
            }

            /// <summary>
            /// Any two CreatingRecoveryKey instances are equal, because only the contract type is
            /// compared.
            /// </summary>
            virtual public bool Equals(CreatingRecoveryKey? other) {
                return (object)this == (object)other || (base.Equals((EnableRecoveryProgress?)other));
            }
            
            protected CreatingRecoveryKey(CreatingRecoveryKey original) : base(original) {
                
            }

            public CreatingRecoveryKey()
            {
            }
        }
        /// <summary>
        /// Variant written with tag 4, carrying two unsigned counts; the counts are read and
        /// written in the order BackedUpCount, then TotalCount.
        /// </summary>
        public record BackingUp : EnableRecoveryProgress, IEquatable<BackingUp> {
            private readonly uint backedUpCount;
            private readonly uint totalCount;

            /// <summary>
            /// Stores both counts as given; no relation between them, such as BackedUpCount not
            /// exceeding TotalCount, is checked here.
            /// </summary>
            public BackingUp(uint BackedUpCount, uint TotalCount) : base() {
                this.backedUpCount = BackedUpCount;
                this.totalCount = TotalCount;
            }
            override protected System.Type EqualityContract {
                get {
                    return typeof(BackingUp);
                }
            }
            
            /// <summary>
            /// The init accessor may assign the readonly field because it runs only during object
            /// initialization or a with-expression.
            /// </summary>
            public uint BackedUpCount {
                get {
                    return this.backedUpCount;
                }
                init {
                    backedUpCount = value;
                }
            }
        
            public uint TotalCount {
                get {
                    return this.totalCount;
                }
                init {
                    totalCount = value;
                }
            }

            /// <summary>
            /// For BackingUp(3, 10) this yields "BackingUp { BackedUpCount = 3, TotalCount = 10 }".
            /// </summary>
            override public string ToString() { 
                StringBuilder s = new StringBuilder();
                s.Append("BackingUp");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }
            
            /// <summary>
            /// The base writes nothing and returns false, so no leading ", " is added; this
            /// override returns true so ToString adds the space before "}".
            /// </summary>
            override protected bool PrintMembers(StringBuilder builder) {
                if (base.PrintMembers(builder)) {
                    builder.Append(", ");
                }
                builder.Append("BackedUpCount = ");
                builder.Append((BackedUpCount).ToString());
                builder.Append(", TotalCount = ");
                builder.Append((TotalCount).ToString());
                return true;
            }
            
            /// <summary>
            /// Folds the variant hash and each count in turn, multiplying the running value by
            /// -1521134295 before adding the next field's hash, so the field order affects the
            /// result.
            /// </summary>
            override public int GetHashCode() {
                return (base.GetHashCode() * -1521134295 + EqualityComparer<uint>.Default.GetHashCode(backedUpCount)) * -1521134295 + EqualityComparer<uint>.Default.GetHashCode(totalCount);
            }

            /// <summary>
            /// The base check runs first and returns false for null, so the &amp;&amp;
            /// short-circuits before other's fields are read; both counts must then match.
            /// </summary>
            virtual public bool Equals(BackingUp? other) {
                return (object)this == (object)other || (base.Equals((EnableRecoveryProgress?)other) && EqualityComparer<uint>.Default.Equals(backedUpCount, other.backedUpCount) && EqualityComparer<uint>.Default.Equals(totalCount, other.totalCount));
            }
            
            /// <summary>
            /// Used by with-expressions: copies both counts, then the init accessors may overwrite
            /// the chosen ones.
            /// </summary>
            protected BackingUp(BackingUp original) : base(original) {
                backedUpCount = original.backedUpCount;
                totalCount = original.totalCount;
            }

            /// <summary>
            /// Allows positional patterns and tuple-style unpacking, such as var (done, total) =
            /// backingUp, in the same order as the constructor.
            /// </summary>
            public void Deconstruct(out uint BackedUpCount, out uint TotalCount)
            {
                BackedUpCount = this.BackedUpCount;
                TotalCount = this.TotalCount;
            }
        }
        /// <summary>
        /// Field-less variant written with tag 5.
        /// </summary>
        public record RoomKeyUploadError : EnableRecoveryProgress, IEquatable<RoomKeyUploadError> {
            override protected System.Type EqualityContract {
                get {
                    return typeof(RoomKeyUploadError);
                }
            }
            
            /// <summary>
            /// Produces "RoomKeyUploadError { }".
            /// </summary>
            override public string ToString() { 
                StringBuilder s = new StringBuilder();
                s.Append("RoomKeyUploadError");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }
            
            override protected bool PrintMembers(StringBuilder builder) {
                return base.PrintMembers(builder);
            }
            
            override public int GetHashCode() {
                return base.GetHashCode();
            }

            /// <summary>
            /// Any two RoomKeyUploadError instances are equal, because only the contract type is
            /// compared.
            /// </summary>
            virtual public bool Equals(RoomKeyUploadError? other) {
                return (object)this == (object)other || (base.Equals((EnableRecoveryProgress?)other));
            }
            
            protected RoomKeyUploadError(RoomKeyUploadError original) : base(original) {
                
            }

            public RoomKeyUploadError()
            {
            }
        }
        /// <summary>
        /// Final variant, written with tag 6, carrying the recovery key string.
        /// </summary>
        public record Done : EnableRecoveryProgress, IEquatable<Done> {
            private readonly string recoveryKey;

            public Done(string RecoveryKey) : base() {
                this.recoveryKey = RecoveryKey;
            }
            override protected System.Type EqualityContract {
                get {
                    return typeof(Done);
                }
            }
            
            public string RecoveryKey {
                get {
                    return this.recoveryKey;
                }
                init {
                    recoveryKey = value;
                }
            }

            /// <summary>
            /// For Done("abc") this yields "Done { RecoveryKey = abc }", so the key text appears in
            /// the string.
            /// </summary>
            override public string ToString() { 
                StringBuilder s = new StringBuilder();
                s.Append("Done");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }
            
            /// <summary>
            /// Appending through object means a null key adds nothing, giving "RecoveryKey = "
            /// followed by the closing space and brace.
            /// </summary>
            override protected bool PrintMembers(StringBuilder builder) {
                if (base.PrintMembers(builder)) {
                    builder.Append(", ");
                }
                builder.Append("RecoveryKey = ");
                builder.Append((object)RecoveryKey);
                return true;
            }
            
            /// <summary>
            /// The default string comparer hashes null to 0, so a Done with a null key still has a
            /// defined hash.
            /// </summary>
            override public int GetHashCode() {
                return base.GetHashCode() * -1521134295 + EqualityComparer<string>.Default.GetHashCode(recoveryKey);
            }

            /// <summary>
            /// The key is compared with ordinal string equality after the base confirms other is a
            /// non-null Done.
            /// </summary>
            virtual public bool Equals(Done? other) {
                return (object)this == (object)other || (base.Equals((EnableRecoveryProgress?)other) && EqualityComparer<string>.Default.Equals(recoveryKey, other.recoveryKey));
            }
            
            /// <summary>
            /// Copies the key reference for with-expressions.
            /// </summary>
            protected Done(Done original) : base(original) {
                recoveryKey = original.recoveryKey;
            }

            /// <summary>
            /// Lets a Done be unpacked into its key, as in case Done(var key).
            /// </summary>
            public void Deconstruct(out string RecoveryKey)
            {
                RecoveryKey = this.RecoveryKey;
            }
        }
        
    }

    /// <summary>
    /// Translates EnableRecoveryProgress to and from the stream layout: a 4-byte integer tag from 1
    /// to 6, followed by that variant's fields.
    /// </summary>
    class FfiConverterTypeEnableRecoveryProgress : FfiConverterRustBuffer<EnableRecoveryProgress> {
        /// <summary>
        /// Shared instance, typed as the generic converter, so callers and other converters can use
        /// it without knowing the concrete class.
        /// </summary>
        public static FfiConverterRustBuffer<EnableRecoveryProgress> INSTANCE = new FfiConverterTypeEnableRecoveryProgress();

        /// <summary>
        /// The tag is consumed first, and the switch then reads exactly the fields Write emitted
        /// for that tag.
        /// </summary>
        override public EnableRecoveryProgress Read(BigEndianStream stream) {
            var value = stream.ReadInt();
            switch(value) {
                case 1: return new EnableRecoveryProgress.Starting();

                case 2: return new EnableRecoveryProgress.CreatingBackup();

                case 3: return new EnableRecoveryProgress.CreatingRecoveryKey();

                // C# evaluates arguments left to right, so the first UInt32 read becomes
                // BackedUpCount and the second becomes TotalCount, matching the order in Write.
                case 4: return new EnableRecoveryProgress.BackingUp(
                    FfiConverterUInt32.INSTANCE.Read(stream),
                    FfiConverterUInt32.INSTANCE.Read(stream)
                    );

                case 5: return new EnableRecoveryProgress.RoomKeyUploadError();

                case 6: return new EnableRecoveryProgress.Done(
                    FfiConverterString.INSTANCE.Read(stream)
                    );

                // An out-of-range tag, such as 0 or 7, stops decoding here with the tag already
                // consumed and no fields read.
                default: 
                    throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeEnableRecoveryProgress.Read()");
            }
        }

        /// <summary>
        /// Size in bytes of the encoded value: the hard-coded 4 covers the tag, and field sizes
        /// come from the field converters; this must stay in step with Write.
        /// </summary>
        override public int AllocationSize(EnableRecoveryProgress value) {
            switch (value) {
                case EnableRecoveryProgress.Starting: 
                    return 4;

                case EnableRecoveryProgress.CreatingBackup: 
                    return 4;

                case EnableRecoveryProgress.CreatingRecoveryKey: 
                    return 4;

                // Tag plus the size the UInt32 converter reports for each of the two counts.
                case EnableRecoveryProgress.BackingUp variant_value: 
                    return 4
                        + FfiConverterUInt32.INSTANCE.AllocationSize(variant_value.BackedUpCount)
                        + FfiConverterUInt32.INSTANCE.AllocationSize(variant_value.TotalCount);

                case EnableRecoveryProgress.RoomKeyUploadError: 
                    return 4;

                // Tag plus the string converter's size for the key, which depends on the key's
                // contents.
                case EnableRecoveryProgress.Done variant_value: 
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(variant_value.RecoveryKey);
            }
            // Reached only when no case matches, which happens for null (type patterns never match
            // null) or for a bare EnableRecoveryProgress instance.
            throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeEnableRecoveryProgress.AllocationSize()");
        }
        
        /// <summary>
        /// Writes the tag, then the fields in the same order Read expects; changing a tag or the
        /// field order here without changing Read and AllocationSize would break round trips.
        /// </summary>
        override public void Write(EnableRecoveryProgress value, BigEndianStream stream) {
            switch (value) {
                case EnableRecoveryProgress.Starting: 
                    stream.WriteInt(1);
                    break;

                case EnableRecoveryProgress.CreatingBackup: 
                    stream.WriteInt(2);
                    break;

                case EnableRecoveryProgress.CreatingRecoveryKey: 
                    stream.WriteInt(3);
                    break;

                // BackedUpCount is written before TotalCount, matching the argument order Read
                // uses.
                case EnableRecoveryProgress.BackingUp variant_value: 
                    stream.WriteInt(4);
                    FfiConverterUInt32.INSTANCE.Write(variant_value.BackedUpCount, stream);
                    FfiConverterUInt32.INSTANCE.Write(variant_value.TotalCount, stream);
                    break;

                case EnableRecoveryProgress.RoomKeyUploadError: 
                    stream.WriteInt(5);
                    break;

                case EnableRecoveryProgress.Done variant_value: 
                    stream.WriteInt(6);
                    FfiConverterString.INSTANCE.Write(variant_value.RecoveryKey, stream);
                    break;
                // Catches null and bare base instances, which carry no tag.
                default:
                    throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeEnableRecoveryProgress.Write()");
            }
        }
    }



    /// <summary>
    /// Base of the encrypted-message variants; like the progress base, it has no fields and differs
    /// only through EqualityContract.
    /// </summary>
    record EncryptedMessage : IEquatable<EncryptedMessage> {
        virtual protected System.Type EqualityContract {
            get {
                return typeof(EncryptedMessage);
            }
        }
        
        /// <summary>
        /// Produces "EncryptedMessage { }" for a bare instance.
        /// </summary>
        override public string ToString() { 
            StringBuilder s = new StringBuilder();
            s.Append("EncryptedMessage");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }
        
        virtual protected bool PrintMembers(StringBuilder builder) {
            return false;
        }
        
        /// <summary>
        /// Hashes only the variant type, in line with the type-only Equals below.
        /// </summary>
        override public int GetHashCode() {
            return EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract);
        }

        /// <summary>
        /// Null gives false; otherwise the runtime variant types must match.
        /// </summary>
        virtual public bool Equals(EncryptedMessage? other) {
            return (object)this == (object)other || ((object?)other != null && EqualityContract == other.EqualityContract);
        }
        
        protected EncryptedMessage(EncryptedMessage original) {
            
        }

        public EncryptedMessage()
        {
        }
        /// <summary>
        /// Variant written with tag 1, carrying the sender key string.
        /// </summary>
        public record OlmV1Curve25519AesSha2 : EncryptedMessage, IEquatable<OlmV1Curve25519AesSha2> {
            private readonly string senderKey;

            /// <summary>
            /// Stores the key without checks; null is accepted here.
            /// </summary>
            public OlmV1Curve25519AesSha2(string SenderKey) : base() {
                this.senderKey = SenderKey;
            }
            override protected System.Type EqualityContract {
                get {
                    return typeof(OlmV1Curve25519AesSha2);
                }
            }
            
            public string SenderKey {
                get {
                    return this.senderKey;
                }
                init {
                    senderKey = value;
                }
            }

            override public string ToString() { 
                StringBuilder s = new StringBuilder();
                s.Append("OlmV1Curve25519AesSha2");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }
            
            /// <summary>
            /// For a sender key "k" this yields "SenderKey = k" inside "OlmV1Curve25519AesSha2 {
            /// ... }".
            /// </summary>
            override protected bool PrintMembers(StringBuilder builder) {
                if (base.PrintMembers(builder)) {
                    builder.Append(", ");
                }
                builder.Append("SenderKey = ");
                builder.Append((object)SenderKey);
                return true;
            }
            
            /// <summary>
            /// Combines the variant hash with the key's hash; a null key hashes as 0.
            /// </summary>
            override public int GetHashCode() {
                return base.GetHashCode() * -1521134295 + EqualityComparer<string>.Default.GetHashCode(senderKey);
            }

            /// <summary>
            /// The base check guards against null before senderKey is read, and the keys must then
            /// match ordinally.
            /// </summary>
            virtual public bool Equals(OlmV1Curve25519AesSha2? other) {
                return (object)this == (object)other || (base.Equals((EncryptedMessage?)other) && EqualityComparer<string>.Default.Equals(senderKey, other.senderKey));
            }
            
            protected OlmV1Curve25519AesSha2(OlmV1Curve25519AesSha2 original) : base(original) {
                senderKey = original.senderKey;
            }

            public void Deconstruct(out string SenderKey)
            {
                SenderKey = this.SenderKey;
            }
        }
        /// <summary>
        /// Variant written with tag 2, carrying a session id and a cause value taken from the
        /// uniffi.matrix_sdk_crypto namespace.
        /// </summary>
        public record MegolmV1AesSha2 : EncryptedMessage, IEquatable<MegolmV1AesSha2> {
            private readonly string sessionId;
            private readonly uniffi.matrix_sdk_crypto.UtdCause cause;

            /// <summary>
            /// Arguments are in the same order, session id then cause, that Read decodes them.
            /// </summary>
            public MegolmV1AesSha2(string SessionId, uniffi.matrix_sdk_crypto.UtdCause Cause) : base() {
                this.sessionId = SessionId;
                this.cause = Cause;
            }
            override protected System.Type EqualityContract {
                get {
                    return typeof(MegolmV1AesSha2);
                }
            }
            
            public string SessionId {
                get {
                    return this.sessionId;
                }
                init {
                    sessionId = value;
                }
            }
        
            public uniffi.matrix_sdk_crypto.UtdCause Cause {
                get {
                    return this.cause;
                }
                init {
                    cause = value;
                }
            }

            override public string ToString() { 
                StringBuilder s = new StringBuilder();
                s.Append("MegolmV1AesSha2");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }
            
            /// <summary>
            /// The session id is appended as an object, so null adds nothing; the cause is printed
            /// through its own ToString.
            /// </summary>
            override protected bool PrintMembers(StringBuilder builder) {
                if (base.PrintMembers(builder)) {
                    builder.Append(", ");
                }
                builder.Append("SessionId = ");
                builder.Append((object)SessionId);
                builder.Append(", Cause = ");
                builder.Append((Cause).ToString());
                return true;
            }
            
            /// <summary>
            /// Folds the variant hash, then the session id, then the cause, using the same
            /// multiply-and-add steps as BackingUp.
            /// </summary>
            override public int GetHashCode() {
                return (base.GetHashCode() * -1521134295 + EqualityComparer<string>.Default.GetHashCode(sessionId)) * -1521134295 + EqualityComparer<uniffi.matrix_sdk_crypto.UtdCause>.Default.GetHashCode(cause);
            }

            /// <summary>
            /// Both the session id and the cause must be equal, each checked with its type's
            /// default comparer, after the base confirms other is a non-null MegolmV1AesSha2.
            /// </summary>
            virtual public bool Equals(MegolmV1AesSha2? other) {
                return (object)this == (object)other || (base.Equals((EncryptedMessage?)other) && EqualityComparer<string>.Default.Equals(sessionId, other.sessionId) && EqualityComparer<uniffi.matrix_sdk_crypto.UtdCause>.Default.Equals(cause, other.cause));
            }
            
            /// <summary>
            /// Copies both fields for with-expressions.
            /// </summary>
            protected MegolmV1AesSha2(MegolmV1AesSha2 original) : base(original) {
                sessionId = original.sessionId;
                cause = original.cause;
            }

            /// <summary>
            /// Lets the variant be unpacked as (sessionId, cause) in pattern matching or
            /// tuple-style unpacking.
            /// </summary>
            public void Deconstruct(out string SessionId, out uniffi.matrix_sdk_crypto.UtdCause Cause)
            {
                SessionId = this.SessionId;
                Cause = this.Cause;
            }
        }
        /// <summary>
        /// Field-less variant written with tag 3.
        /// </summary>
        public record Unknown : EncryptedMessage, IEquatable<Unknown> {
            override protected System.Type EqualityContract {
                get {
                    return typeof(Unknown);
                }
            }
            
            /// <summary>
            /// Produces "Unknown { }".
            /// </summary>
            override public string ToString() { 
                StringBuilder s = new StringBuilder();
                s.Append("Unknown");
                s.Append(" { ");
                if (PrintMembers(s)) {
                    s.Append(' ');
                }
                s.Append('}');
                return s.ToString();
            }
            
            override protected bool PrintMembers(StringBuilder builder) {
                return base.PrintMembers(builder);
            }
            
            override public int GetHashCode() {
                return base.GetHashCode();
            }

            /// <summary>
            /// Any two Unknown instances are equal, because only the contract type is compared.
            /// </summary>
            virtual public bool Equals(Unknown? other) {
                return (object)this == (object)other || (base.Equals((EncryptedMessage?)other));
            }
            
            protected Unknown(Unknown original) : base(original) {
                
            }

            public Unknown()
            {
            }
        }
        
    }

    /// <summary>
    /// Translates EncryptedMessage to and from the stream: a 4-byte tag from 1 to 3, then that
    /// variant's fields.
    /// </summary>
    class FfiConverterTypeEncryptedMessage : FfiConverterRustBuffer<EncryptedMessage> {
        public static FfiConverterRustBuffer<EncryptedMessage> INSTANCE = new FfiConverterTypeEncryptedMessage();

        /// <summary>
        /// Reads the tag, then decodes only the fields belonging to that variant.
        /// </summary>
        override public EncryptedMessage Read(BigEndianStream stream) {
            var value = stream.ReadInt();
            switch(value) {
                case 1: return new EncryptedMessage.OlmV1Curve25519AesSha2(
                    FfiConverterString.INSTANCE.Read(stream)
                    );

                // Left-to-right argument evaluation reads the session id string before the cause,
                // matching Write.
                case 2: return new EncryptedMessage.MegolmV1AesSha2(
                    FfiConverterString.INSTANCE.Read(stream),
                    FfiConverterTypeUtdCause.INSTANCE.Read(stream)
                    );

                case 3: return new EncryptedMessage.Unknown();

                // Tags outside 1 to 3 throw with only the tag consumed.
                default: 
                    throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeEncryptedMessage.Read()");
            }
        }

        /// <summary>
        /// Tag size of 4 plus each field converter's size; for Unknown that is 4 bytes in total.
        /// </summary>
        override public int AllocationSize(EncryptedMessage value) {
            switch (value) {
                case EncryptedMessage.OlmV1Curve25519AesSha2 variant_value: 
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(variant_value.SenderKey);

                case EncryptedMessage.MegolmV1AesSha2 variant_value: 
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(variant_value.SessionId)
                        + FfiConverterTypeUtdCause.INSTANCE.AllocationSize(variant_value.Cause);

                case EncryptedMessage.Unknown: 
                    return 4;
            }
            // Reached for null or a bare EncryptedMessage, since neither matches a variant
            // pattern.
            throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeEncryptedMessage.AllocationSize()");
        }
        
        /// <summary>
        /// Emits the tag, then the fields in the order Read consumes them, and must match the total
        /// from AllocationSize.
        /// </summary>
        override public void Write(EncryptedMessage value, BigEndianStream stream) {
            switch (value) {
                case EncryptedMessage.OlmV1Curve25519AesSha2 variant_value: 
                    stream.WriteInt(1);
                    FfiConverterString.INSTANCE.Write(variant_value.SenderKey, stream);
                    break;

                // The session id is written before the cause, matching the order in Read.
                case EncryptedMessage.MegolmV1AesSha2 variant_value: 
                    stream.WriteInt(2);
                    FfiConverterString.INSTANCE.Write(variant_value.SessionId, stream);
                    FfiConverterTypeUtdCause.INSTANCE.Write(variant_value.Cause, stream);
                    break;

                case EncryptedMessage.Unknown: 
                    stream.WriteInt(3);
                    break;
                // Null and bare base instances have no tag, so they end in an InternalException.
                default:
                    throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeEncryptedMessage.Write()");
            }
        }
    }
}
