/*
 * Models two tagged unions, the progress of granting a login by QR code and a room's history
 * visibility, as C# record hierarchies, and converts them to and from a RustBuffer byte stream
 * through BigEndianStream. Each union is a base record with nested variant records, and two values
 * are equal only when they are the same variant type with equal fields. Each converter writes a
 * tag from 1 to 5 that takes 4 bytes, followed by that variant's fields in declaration order. Read
 * takes them back in the same order, so Read, AllocationSize and Write must agree on both the
 * numbering and the field order. GrantQrLoginProgress is also IDisposable and hands the fields of
 * its field-bearing variants to FFIObjectUtil.DisposeAll. A separate exception family holds the
 * message-only error cases for QR login grants.
 */
using System.Text;
namespace uniffi.matrix_sdk_ffi {
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    internal record GrantQrLoginProgress : IDisposable, IEquatable<GrantQrLoginProgress> {
        /// <summary>
        /// The constructor is public, so a bare GrantQrLoginProgress can be created. Such an
        /// instance matches none of the variant cases and makes Dispose, AllocationSize and Write
        /// throw InternalException.
        /// </summary>
        public GrantQrLoginProgress() { }
        public void Dispose() {
            // Dispatches on the runtime variant. Starting, SyncingSecrets and Done carry no fields
            // and do nothing. The two variants with fields pass both of their fields to
            // DisposeAll.
            switch (this)
            {
                case Starting:
                    break;

                case EstablishingSecureChannel value:
                    FFIObjectUtil.DisposeAll(value.CheckCode, value.CheckCodeString);
                    break;

                case WaitingForAuth value:
                    // Both fields go to DisposeAll. The ContinuationSender property returns the
                    // same reference the record stores, so any caller that read it earlier holds
                    // that very object.
                    FFIObjectUtil.DisposeAll(value.VerificationUri, value.ContinuationSender);
                    break;

                case SyncingSecrets:
                    break;

                case Done:
                    break;

                default:
                    // Any other runtime type lands here, including a bare base instance or a
                    // subclass declared elsewhere. The message interpolates this, which calls
                    // ToString; a bare instance prints as "GrantQrLoginProgress { }".
                    throw new InternalException($"invalid enum value '{this}' in {nameof(GrantQrLoginProgress)}.Dispose()");
            }
        }
        
        /// <summary>
        /// Builds "Name { members }". If PrintMembers writes nothing, the result is
        /// "GrantQrLoginProgress { }", because " { " is followed directly by "}".
        /// </summary>
        public override string ToString() {
            var builder = new StringBuilder();
            builder.Append("GrantQrLoginProgress");
            builder.Append(" { ");
            if (PrintMembers(builder)) {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        
        protected virtual bool PrintMembers(StringBuilder builder) {
            // The root has no fields, so it reports that nothing was written. Field-less variants
            // therefore print as "Starting { }", and variants with fields skip the leading ", "
            // before their first member.
            return false;
        }
        
        public override int GetHashCode() {
            // Hashes only the variant's EqualityContract type. All instances of one field-less
            // variant share a hash, which agrees with Equals treating them as equal.
            return EqualityComparer<Type>.Default.GetHashCode(EqualityContract);
        }
        
        public virtual bool Equals(GrantQrLoginProgress? other) {
            // Checks the reference first, then null, then EqualityContract. Each variant overrides
            // that contract with its own type, so Starting never equals Done even though neither
            // has fields.
            return (object)this == other || (other != null && this.EqualityContract == other.EqualityContract);
        }
        
        /// <summary>
        /// There is no root state to copy. Each variant's copy constructor chains here when a
        /// record is copied, for example by a with expression.
        /// </summary>
        protected GrantQrLoginProgress(GrantQrLoginProgress original) {
        }
        /// <summary>
        /// The login process is starting.
        /// </summary>
        public record Starting : GrantQrLoginProgress, IEquatable<Starting> {
            public Starting() { }
            /// <summary>
            /// Returning typeof(Starting) makes every Starting equal to every other Starting and
            /// unequal to every other variant.
            /// </summary>
            protected override System.Type EqualityContract => typeof(Starting);
            public override string ToString() {
                var builder = new StringBuilder();
                builder.Append("Starting");
                builder.Append(" { ");
                if (PrintMembers(builder)) {
                    builder.Append(' ');
                }
                builder.Append('}');
                return builder.ToString();
            }
            
            protected override bool PrintMembers(StringBuilder builder) {
                return base.PrintMembers(builder);
            }
            
            public override int GetHashCode() {
                return base.GetHashCode();
            }
            
            public virtual bool Equals(Starting? other) {
                // Defers to the base comparison. With no fields of its own, any two non-null
                // Starting instances are equal.
                return (object)this == other || (other != null && base.Equals((GrantQrLoginProgress)other));
            }
            
            protected Starting(Starting original) : base(original) {
            }
        }

        /// <summary>
        /// We are establishing a secure channel.
        /// </summary>
        public record EstablishingSecureChannel : GrantQrLoginProgress, IEquatable<EstablishingSecureChannel> {
            /// <summary>
            /// kca backs CheckCode and kcb backs CheckCodeString. Both are readonly and are
            /// assigned only by the constructor, the init accessors and the copy constructor.
            /// </summary>
            private readonly byte kca;
            private readonly string kcb;

            /// <summary>
            /// The parameter order (byte, then string) matches the order the converter reads the
            /// fields and the order of Deconstruct's outputs.
            /// </summary>
            public EstablishingSecureChannel(byte @CheckCode, string @CheckCodeString) : base() {
                this.kca = @CheckCode;
                this.kcb = @CheckCodeString;
            }
            protected override System.Type EqualityContract => typeof(EstablishingSecureChannel);
            public byte CheckCode {
                get => kca;
                // Because this is an init accessor, an expression like existing with { CheckCode =
                // 3 } can produce a changed copy while every instance stays immutable after
                // construction.
                init => kca = value;
            }
            public string CheckCodeString {
                get => kcb;
                init => kcb = value;
            }
            public override string ToString() {
                var builder = new StringBuilder();
                builder.Append("EstablishingSecureChannel");
                builder.Append(" { ");
                if (PrintMembers(builder)) {
                    builder.Append(' ');
                }
                builder.Append('}');
                return builder.ToString();
            }
            
            /// <summary>
            /// The base writes nothing, so no separator is added. For CheckCode 7 and
            /// CheckCodeString "ab", ToString yields "EstablishingSecureChannel { CheckCode = 7,
            /// CheckCodeString = ab }". A null string appends nothing after "CheckCodeString = ".
            /// </summary>
            protected override bool PrintMembers(StringBuilder builder) {
                if (base.PrintMembers(builder)) {
                    builder.Append(", ");
                }
                builder.Append("CheckCode = ");
                builder.Append(CheckCode);
                builder.Append(", CheckCodeString = ");
                builder.Append(CheckCodeString);
                return true;
            }
            
            public override int GetHashCode() {
                // Folds the hashes in a fixed order. The base (type) hash is multiplied by the
                // constant and the CheckCode hash added; that sum is multiplied again and the
                // CheckCodeString hash added. A null string contributes 0, the default comparer's
                // hash for null.
                return (((base.GetHashCode() * -1521134295) + EqualityComparer<byte>.Default.GetHashCode(CheckCode)) * -1521134295) + EqualityComparer<string>.Default.GetHashCode(CheckCodeString);
            }
            
            public virtual bool Equals(EstablishingSecureChannel? other) {
                // Requires the same variant type, an equal byte and an equal string. String
                // equality through the default comparer is ordinal and case-sensitive, and two
                // nulls count as equal.
                return (object)this == other || (other != null && base.Equals((GrantQrLoginProgress)other) && EqualityComparer<byte>.Default.Equals(CheckCode, other.CheckCode) && EqualityComparer<string>.Default.Equals(CheckCodeString, other.CheckCodeString));
            }
            
            /// <summary>
            /// Copies both backing fields directly, so a with copy keeps the same byte value and
            /// the same string reference unless an init accessor overrides one.
            /// </summary>
            protected EstablishingSecureChannel(EstablishingSecureChannel original) : base(original) {
                kca = original.kca;
                kcb = original.kcb;
            }

            /// <summary>
            /// Supplies the positional pattern EstablishingSecureChannel(var checkCode, var
            /// checkCodeString) that the converter's AllocationSize and Write switches use to bind
            /// both fields.
            /// </summary>
            public void Deconstruct(out byte @CheckCode, out string @CheckCodeString) {
                @CheckCode = this.CheckCode;
                @CheckCodeString = this.CheckCodeString;
            }
        }

        /// <summary>
        /// We are waiting for the final message on the other device.
        /// 
        /// <paramref name="verification_uri"/> should be presented as a QR code or a text, the other device will scan this
        /// or enter the uri manually. Once done, the other device will display a checkcode.
        /// 
        /// After this step, call <paramref name="GrantQrLoginHandler.send_sync_request"/> to inform the other device that it can send
        /// the login details.
        /// </summary>
        public record WaitingForAuth : GrantQrLoginProgress, IEquatable<WaitingForAuth> {
            /// <summary>
            /// kcc backs VerificationUri and kcd backs ContinuationSender. Both are readonly and
            /// are assigned only by the constructor, the init accessors and the copy constructor.
            /// </summary>
            private readonly string kcc;
            private readonly ContinuationMessageSender kcd;

            /// <summary>
            /// The argument order (URI, then sender) is the order the converter reads and writes
            /// them.
            /// </summary>
            public WaitingForAuth(string @VerificationUri, ContinuationMessageSender @ContinuationSender) : base() {
                this.kcc = @VerificationUri;
                this.kcd = @ContinuationSender;
            }
            protected override System.Type EqualityContract => typeof(WaitingForAuth);
            public string VerificationUri {
                get => kcc;
                init => kcc = value;
            }
            public ContinuationMessageSender ContinuationSender {
                get => kcd;
                init => kcd = value;
            }
            public override string ToString() {
                var builder = new StringBuilder();
                builder.Append("WaitingForAuth");
                builder.Append(" { ");
                if (PrintMembers(builder)) {
                    builder.Append(' ');
                }
                builder.Append('}');
                return builder.ToString();
            }
            
            protected override bool PrintMembers(StringBuilder builder) {
                if (base.PrintMembers(builder)) {
                    builder.Append(", ");
                }
                builder.Append("VerificationUri = ");
                builder.Append(VerificationUri);
                builder.Append(", ContinuationSender = ");
                // Appending an object uses the sender's own ToString, so this part of the text
                // depends on how ContinuationMessageSender formats itself. A null sender appends
                // nothing.
                builder.Append(ContinuationSender);
                return true;
            }
            
            public override int GetHashCode() {
                // The result depends on ContinuationMessageSender's GetHashCode. Two
                // WaitingForAuth values with the same URI but different sender objects hash alike
                // only if that type defines value-based hashing.
                return (((base.GetHashCode() * -1521134295) + EqualityComparer<string>.Default.GetHashCode(VerificationUri)) * -1521134295) + EqualityComparer<ContinuationMessageSender>.Default.GetHashCode(ContinuationSender);
            }
            
            public virtual bool Equals(WaitingForAuth? other) {
                // Sender equality goes through the default comparer, so it uses whatever Equals
                // ContinuationMessageSender defines. If that is reference equality, two values are
                // equal only when they share the very same sender object.
                return (object)this == other || (other != null && base.Equals((GrantQrLoginProgress)other) && EqualityComparer<string>.Default.Equals(VerificationUri, other.VerificationUri) && EqualityComparer<ContinuationMessageSender>.Default.Equals(ContinuationSender, other.ContinuationSender));
            }
            
            /// <summary>
            /// The sender reference is copied as is, so the original and a copy made by with hold
            /// one sender object between them.
            /// </summary>
            protected WaitingForAuth(WaitingForAuth original) : base(original) {
                kcc = original.kcc;
                kcd = original.kcd;
            }

            /// <summary>
            /// Supplies the positional pattern WaitingForAuth(var verificationUri, var
            /// continuationSender) that the converter switches depend on.
            /// </summary>
            public void Deconstruct(out string @VerificationUri, out ContinuationMessageSender @ContinuationSender) {
                @VerificationUri = this.VerificationUri;
                @ContinuationSender = this.ContinuationSender;
            }
        }

        /// <summary>
        /// The other device has authenticated, we are now synchronizing the secrets.
        /// </summary>
        public record SyncingSecrets : GrantQrLoginProgress, IEquatable<SyncingSecrets> {
            public SyncingSecrets() { }
            /// <summary>
            /// Gives SyncingSecrets its own identity, so it compares unequal to the other
            /// field-less variants Starting and Done.
            /// </summary>
            protected override System.Type EqualityContract => typeof(SyncingSecrets);
            public override string ToString() {
                var builder = new StringBuilder();
                builder.Append("SyncingSecrets");
                builder.Append(" { ");
                if (PrintMembers(builder)) {
                    builder.Append(' ');
                }
                builder.Append('}');
                return builder.ToString();
            }
            
            protected override bool PrintMembers(StringBuilder builder) {
                return base.PrintMembers(builder);
            }
            
            public override int GetHashCode() {
                return base.GetHashCode();
            }
            
            public virtual bool Equals(SyncingSecrets? other) {
                // Like the other field-less variants, any two non-null SyncingSecrets instances
                // are equal and hash alike.
                return (object)this == other || (other != null && base.Equals((GrantQrLoginProgress)other));
            }
            
            protected SyncingSecrets(SyncingSecrets original) : base(original) {
            }
        }

        /// <summary>
        /// The login process has completed.
        /// </summary>
        public record Done : GrantQrLoginProgress, IEquatable<Done> {
            public Done() { }
            /// <summary>
            /// Gives Done its own identity. The converter writes this variant as tag 5 and nothing
            /// else.
            /// </summary>
            protected override System.Type EqualityContract => typeof(Done);
            public override string ToString() {
                var builder = new StringBuilder();
                builder.Append("Done");
                builder.Append(" { ");
                if (PrintMembers(builder)) {
                    builder.Append(' ');
                }
                builder.Append('}');
                return builder.ToString();
            }
            
            protected override bool PrintMembers(StringBuilder builder) {
                return base.PrintMembers(builder);
            }
            
            public override int GetHashCode() {
                return base.GetHashCode();
            }
            
            public virtual bool Equals(Done? other) {
                // Like the other field-less variants, any two non-null Done instances are equal.
                return (object)this == other || (other != null && base.Equals((GrantQrLoginProgress)other));
            }
            
            protected Done(Done original) : base(original) {
            }
        }

    }

    class FfiConverterTypeGrantQrLoginProgress : FfiConverterRustBuffer<GrantQrLoginProgress> {
        /// <summary>
        /// Other converters reach this converter through a shared INSTANCE rather than creating
        /// their own.
        /// </summary>
        public static FfiConverterRustBuffer<GrantQrLoginProgress> INSTANCE = new FfiConverterTypeGrantQrLoginProgress();

        public override GrantQrLoginProgress Read(BigEndianStream stream) {
            // Reads the 4-byte tag first. The variant's fields follow it directly, with no length
            // prefix for the variant as a whole.
            var value = stream.ReadInt();
            switch (value) {
                case 1:
                    return new GrantQrLoginProgress.Starting();
                case 2:
                    // C# evaluates arguments left to right, so the byte is read before the string,
                    // the same order Write emits them. For tag 2 the stream holds the tag, then
                    // the check code byte, then the encoded string.
                    return new GrantQrLoginProgress.EstablishingSecureChannel(
                        FfiConverterUInt8.INSTANCE.Read(stream),
                        FfiConverterString.INSTANCE.Read(stream)
                        );
                case 3:
                    // The URI string is consumed first and the sender second, using the sender
                    // type's own converter.
                    return new GrantQrLoginProgress.WaitingForAuth(
                        FfiConverterString.INSTANCE.Read(stream),
                        FfiConverterTypeContinuationMessageSender.INSTANCE.Read(stream)
                        );
                case 4:
                    return new GrantQrLoginProgress.SyncingSecrets();
                case 5:
                    return new GrantQrLoginProgress.Done();
                default:
                    // An unknown tag, such as 0 or 6, throws with the tag in the message. Only the
                    // 4 tag bytes have been consumed at that point.
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeGrantQrLoginProgress.Read()", value));
            }
        }

        public override int AllocationSize(GrantQrLoginProgress value) {
            // The result must equal the number of bytes Write emits for the same value. Each case
            // is 4 for the tag plus whatever the field converters report. A null value matches no
            // type pattern and reaches the default case.
            switch(value) {
                case GrantQrLoginProgress.Starting:
                    return 4;

                case GrantQrLoginProgress.EstablishingSecureChannel(var checkCode, var checkCodeString):
                    // For example, EstablishingSecureChannel(7, "ab") gives 4, plus the UInt8
                    // converter's size for 7, plus the String converter's size for "ab".
                    return 4
                        + FfiConverterUInt8.INSTANCE.AllocationSize(checkCode)
                        + FfiConverterString.INSTANCE.AllocationSize(checkCodeString);

                case GrantQrLoginProgress.WaitingForAuth(var verificationUri, var continuationSender):
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(verificationUri)
                        + FfiConverterTypeContinuationMessageSender.INSTANCE.AllocationSize(continuationSender);

                case GrantQrLoginProgress.SyncingSecrets:
                    return 4;

                case GrantQrLoginProgress.Done:
                    return 4;

                default:
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeGrantQrLoginProgress.AllocationSize()", value));
            }
        }

        public override void Write(GrantQrLoginProgress value, BigEndianStream stream) {
            // The tag numbers here must mirror Read's switch: 1 Starting, 2
            // EstablishingSecureChannel, 3 WaitingForAuth, 4 SyncingSecrets, 5 Done. Renumbering
            // one side only would make Read build the wrong variant or misread the fields.
            switch(value) {
                case GrantQrLoginProgress.Starting:
                    stream.WriteInt(1);
                    break;

                case GrantQrLoginProgress.EstablishingSecureChannel(var checkCode, var checkCodeString):
                    stream.WriteInt(2);
                    // The byte is written before the string, matching both the order Read consumes
                    // them and the sum in AllocationSize.
                    FfiConverterUInt8.INSTANCE.Write(checkCode, stream);
                    FfiConverterString.INSTANCE.Write(checkCodeString, stream);
                    break;

                case GrantQrLoginProgress.WaitingForAuth(var verificationUri, var continuationSender):
                    stream.WriteInt(3);
                    FfiConverterString.INSTANCE.Write(verificationUri, stream);
                    FfiConverterTypeContinuationMessageSender.INSTANCE.Write(continuationSender, stream);
                    break;

                case GrantQrLoginProgress.SyncingSecrets:
                    stream.WriteInt(4);
                    break;

                case GrantQrLoginProgress.Done:
                    stream.WriteInt(5);
                    break;

                default:
                    // Null or an unrecognised subtype throws before anything is written, so the
                    // stream is left unchanged.
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeGrantQrLoginProgress.Write()", value));
            }
        }
    }

    /// <summary>
    /// The visibility of the room history.
    /// </summary>
    /// <remarks>
    /// Visibility of room history, see
    /// https://spec.matrix.org/v1.10/client-server-api/#room-history-visibility.
    /// </remarks>
    internal record HistoryVisibility : IEquatable<HistoryVisibility> {
        /// <summary>
        /// The constructor is public, so a bare HistoryVisibility can exist, but the converter
        /// accepts only the five nested variants. Unlike GrantQrLoginProgress, this union holds
        /// nothing to dispose and is not IDisposable.
        /// </summary>
        public HistoryVisibility() { }
        /// <summary>
        /// The root declares EqualityContract as virtual, and each variant overrides it with its
        /// own type. Equals and GetHashCode below rely on that type.
        /// </summary>
        protected virtual System.Type EqualityContract => typeof(HistoryVisibility);
        public override string ToString() {
            var builder = new StringBuilder();
            builder.Append("HistoryVisibility");
            builder.Append(" { ");
            if (PrintMembers(builder)) {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        
        protected virtual bool PrintMembers(StringBuilder builder) {
            return false;
        }
        
        public override int GetHashCode() {
            // Only the variant type feeds the hash here. Custom adds its Repr on top of it.
            return EqualityComparer<Type>.Default.GetHashCode(EqualityContract);
        }
        
        public virtual bool Equals(HistoryVisibility? other) {
            // Compares the variant types, so for example Invited and Joined are never equal even
            // though both are field-less.
            return (object)this == other || (other != null && this.EqualityContract == other.EqualityContract);
        }
        
        protected HistoryVisibility(HistoryVisibility original) {
        }
        /// <summary>
        /// Previous events are visible to members since they were invited.
        /// </summary>
        public record Invited : HistoryVisibility, IEquatable<Invited> {
            public Invited() { }
            protected override System.Type EqualityContract => typeof(Invited);
            public override string ToString() {
                var builder = new StringBuilder();
                builder.Append("Invited");
                builder.Append(" { ");
                if (PrintMembers(builder)) {
                    builder.Append(' ');
                }
                builder.Append('}');
                return builder.ToString();
            }
            
            protected override bool PrintMembers(StringBuilder builder) {
                return base.PrintMembers(builder);
            }
            
            public override int GetHashCode() {
                return base.GetHashCode();
            }
            
            public virtual bool Equals(Invited? other) {
                // Any two non-null Invited instances are equal, since there are no fields to
                // compare.
                return (object)this == other || (other != null && base.Equals((HistoryVisibility)other));
            }
            
            protected Invited(Invited original) : base(original) {
            }
        }

        /// <summary>
        /// Previous events are only visible to members who have joined the room.
        /// </summary>
        public record Joined : HistoryVisibility, IEquatable<Joined> {
            public Joined() { }
            protected override System.Type EqualityContract => typeof(Joined);
            public override string ToString() {
                var builder = new StringBuilder();
                builder.Append("Joined");
                builder.Append(" { ");
                if (PrintMembers(builder)) {
                    builder.Append(' ');
                }
                builder.Append('}');
                return builder.ToString();
            }
            
            protected override bool PrintMembers(StringBuilder builder) {
                return base.PrintMembers(builder);
            }
            
            public override int GetHashCode() {
                return base.GetHashCode();
            }
            
            public virtual bool Equals(Joined? other) {
                // Field-less like Invited, so equality reduces to both values being Joined.
                return (object)this == other || (other != null && base.Equals((HistoryVisibility)other));
            }
            
            protected Joined(Joined original) : base(original) {
            }
        }

        /// <summary>
        /// Previous events are visible to all room members since they were
        /// invited or joined, regardless of when they joined the room.
        /// </summary>
        public record Shared : HistoryVisibility, IEquatable<Shared> {
            public Shared() { }
            protected override System.Type EqualityContract => typeof(Shared);
            public override string ToString() {
                var builder = new StringBuilder();
                builder.Append("Shared");
                builder.Append(" { ");
                if (PrintMembers(builder)) {
                    builder.Append(' ');
                }
                builder.Append('}');
                return builder.ToString();
            }
            
            protected override bool PrintMembers(StringBuilder builder) {
                return base.PrintMembers(builder);
            }
            
            public override int GetHashCode() {
                return base.GetHashCode();
            }
            
            public virtual bool Equals(Shared? other) {
                // Field-less, so equality reduces to both values being Shared.
                return (object)this == other || (other != null && base.Equals((HistoryVisibility)other));
            }
            
            protected Shared(Shared original) : base(original) {
            }
        }

        /// <summary>
        /// Previous events are always accessible to newly joined members.  All
        /// events in the room are accessible, even those sent when the member
        /// was not a part of the room.
        /// </summary>
        public record WorldReadable : HistoryVisibility, IEquatable<WorldReadable> {
            public WorldReadable() { }
            protected override System.Type EqualityContract => typeof(WorldReadable);
            public override string ToString() {
                var builder = new StringBuilder();
                builder.Append("WorldReadable");
                builder.Append(" { ");
                if (PrintMembers(builder)) {
                    builder.Append(' ');
                }
                builder.Append('}');
                return builder.ToString();
            }
            
            protected override bool PrintMembers(StringBuilder builder) {
                return base.PrintMembers(builder);
            }
            
            public override int GetHashCode() {
                return base.GetHashCode();
            }
            
            public virtual bool Equals(WorldReadable? other) {
                // Field-less, so equality reduces to both values being WorldReadable.
                return (object)this == other || (other != null && base.Equals((HistoryVisibility)other));
            }
            
            protected WorldReadable(WorldReadable original) : base(original) {
            }
        }

        /// <summary>
        /// A custom visibility value.
        /// </summary>
        public record Custom : HistoryVisibility, IEquatable<Custom> {
            /// <summary>
            /// kce backs Repr. It is readonly and set only by the constructor, the init accessor
            /// and the copy constructor.
            /// </summary>
            private readonly string kce;

            /// <summary>
            /// Takes any string as is. Nothing here checks it or rejects a value that matches one
            /// of the named variants.
            /// </summary>
            public Custom(string @Repr) : base() {
                this.kce = @Repr;
            }
            protected override System.Type EqualityContract => typeof(Custom);
            public string Repr {
                get => kce;
                init => kce = value;
            }
            public override string ToString() {
                var builder = new StringBuilder();
                builder.Append("Custom");
                builder.Append(" { ");
                if (PrintMembers(builder)) {
                    builder.Append(' ');
                }
                builder.Append('}');
                return builder.ToString();
            }
            
            /// <summary>
            /// With Repr "abc", ToString yields "Custom { Repr = abc }". A null Repr prints as
            /// "Custom { Repr = }".
            /// </summary>
            protected override bool PrintMembers(StringBuilder builder) {
                if (base.PrintMembers(builder)) {
                    builder.Append(", ");
                }
                builder.Append("Repr = ");
                builder.Append(Repr);
                return true;
            }
            
            public override int GetHashCode() {
                // With a single field there is one multiply-add step: the type hash is multiplied
                // by the constant and the Repr hash added.
                return (base.GetHashCode() * -1521134295) + EqualityComparer<string>.Default.GetHashCode(Repr);
            }
            
            public virtual bool Equals(Custom? other) {
                // Repr is compared ordinally. A Custom whose text happens to match a named variant
                // still never equals that variant, because the types differ.
                return (object)this == other || (other != null && base.Equals((HistoryVisibility)other) && EqualityComparer<string>.Default.Equals(Repr, other.Repr));
            }
            
            /// <summary>
            /// Copies the Repr reference, so a with copy keeps the same string unless Repr is given
            /// a new value.
            /// </summary>
            protected Custom(Custom original) : base(original) {
                kce = original.kce;
            }

            /// <summary>
            /// Supplies the positional pattern Custom(var repr) used by AllocationSize and Write.
            /// </summary>
            public void Deconstruct(out string @Repr) {
                @Repr = this.Repr;
            }
        }

    }

    class FfiConverterTypeHistoryVisibility : FfiConverterRustBuffer<HistoryVisibility> {
        /// <summary>
        /// Other converters share this single INSTANCE.
        /// </summary>
        public static FfiConverterRustBuffer<HistoryVisibility> INSTANCE = new FfiConverterTypeHistoryVisibility();

        public override HistoryVisibility Read(BigEndianStream stream) {
            // Tags 1 to 4 stand alone. Only tag 5 is followed by a payload, the encoded string for
            // Custom.
            var value = stream.ReadInt();
            switch (value) {
                case 1:
                    return new HistoryVisibility.Invited();
                case 2:
                    return new HistoryVisibility.Joined();
                case 3:
                    return new HistoryVisibility.Shared();
                case 4:
                    return new HistoryVisibility.WorldReadable();
                case 5:
                    return new HistoryVisibility.Custom(
                        FfiConverterString.INSTANCE.Read(stream)
                        );
                default:
                    // Any other tag throws. Only the 4 tag bytes have been consumed at that point.
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeHistoryVisibility.Read()", value));
            }
        }

        public override int AllocationSize(HistoryVisibility value) {
            // Every variant except Custom takes exactly the 4 tag bytes. Custom adds whatever the
            // String converter reports for Repr.
            switch(value) {
                case HistoryVisibility.Invited:
                    return 4;

                case HistoryVisibility.Joined:
                    return 4;

                case HistoryVisibility.Shared:
                    return 4;

                case HistoryVisibility.WorldReadable:
                    return 4;

                case HistoryVisibility.Custom(var repr):
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(repr);

                default:
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeHistoryVisibility.AllocationSize()", value));
            }
        }

        public override void Write(HistoryVisibility value, BigEndianStream stream) {
            // The numbering mirrors Read: 1 Invited, 2 Joined, 3 Shared, 4 WorldReadable, 5
            // Custom.
            switch(value) {
                case HistoryVisibility.Invited:
                    stream.WriteInt(1);
                    break;

                case HistoryVisibility.Joined:
                    stream.WriteInt(2);
                    break;

                case HistoryVisibility.Shared:
                    stream.WriteInt(3);
                    break;

                case HistoryVisibility.WorldReadable:
                    stream.WriteInt(4);
                    break;

                case HistoryVisibility.Custom(var repr):
                    // Writes tag 5 and then the string, the order Read expects.
                    stream.WriteInt(5);
                    FfiConverterString.INSTANCE.Write(repr, stream);
                    break;

                default:
                    // Null or an unrecognised subtype throws without writing anything.
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeHistoryVisibility.Write()", value));
            }
        }
    }

    /// <summary>
    /// The base constructor is private, so only the types nested here can derive from it. Catching
    /// HumanQrGrantLoginException therefore covers exactly the twelve variants below.
    /// </summary>
    internal class HumanQrGrantLoginException: UniffiException {
        // Each variant is a nested class
        // Flat enums carries a string error message, so no special implementation is necessary.
        private HumanQrGrantLoginException(string message) : base(message) { }

        /// <summary>
        /// Each variant passes its message straight to the base. The type is the error case, so
        /// callers tell cases apart with catch clauses or type patterns rather than by reading the
        /// message.
        /// </summary>
        public class DeviceIdAlreadyInUse: HumanQrGrantLoginException {
            public DeviceIdAlreadyInUse(string message): base(message) {}
        }
        public class InvalidCheckCode: HumanQrGrantLoginException {
            public InvalidCheckCode(string message): base(message) {}
        }
        public class UnsupportedProtocol: HumanQrGrantLoginException {
            public UnsupportedProtocol(string message): base(message) {}
        }
        public class MissingSecretsBackup: HumanQrGrantLoginException {
            public MissingSecretsBackup(string message): base(message) {}
        }
        /// <summary>
        /// NotFound and DeviceNotFound are siblings, not parent and child, so a catch for one does
        /// not catch the other.
        /// </summary>
        public class NotFound: HumanQrGrantLoginException {
            public NotFound(string message): base(message) {}
        }
        /// <summary>
        /// Unknown is just one more sibling. Nothing in this class turns an unmatched error into
        /// it.
        /// </summary>
        public class Unknown: HumanQrGrantLoginException {
            public Unknown(string message): base(message) {}
        }
        public class DeviceNotFound: HumanQrGrantLoginException {
            public DeviceNotFound(string message): base(message) {}
        }
        public class OtherDeviceAlreadySignedIn: HumanQrGrantLoginException {
            public OtherDeviceAlreadySignedIn(string message): base(message) {}
        }
        public class Cancelled: HumanQrGrantLoginException {
            public Cancelled(string message): base(message) {}
        }
        public class Expired: HumanQrGrantLoginException {
            public Expired(string message): base(message) {}
        }
        public class ConnectionInsecure: HumanQrGrantLoginException {
            public ConnectionInsecure(string message): base(message) {}
        }
        /// <summary>
        /// Like every variant here, this one carries only the message it was given and adds no
        /// fields or behaviour.
        /// </summary>
        public class UnsupportedQrCodeType: HumanQrGrantLoginException {
            public UnsupportedQrCodeType(string message): base(message) {}
        }
    }
}
