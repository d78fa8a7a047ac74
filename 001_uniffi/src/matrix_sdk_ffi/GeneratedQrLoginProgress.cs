/*
 * Models the stages a QR-code login reports from the device that shows the code as a closed set of
 * records nested under GeneratedQrLoginProgress, and converts them to and from a byte stream for
 * the native side. Six variants exist: three carry one payload (a QrCodeData, a CheckCodeSender or
 * a string) and three carry none. FfiConverterTypeGeneratedQrLoginProgress reads a four-byte tag
 * that picks the variant, then reads that variant's payload through the payload's own converter;
 * AllocationSize and Write walk the same switch, so the size estimate and the written bytes agree.
 * Equality, hashing and printing all hang on EqualityContract, which each variant overrides with
 * its own type. Dispose hands a payload-carrying variant's field to FFIObjectUtil.DisposeAll and
 * does nothing for the others.
 */
namespace uniffi.matrix_sdk_ffi;
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;

// Uniffi <= 0.31 does not automatically add `using System.Threading`, so we'll
// work around that by explicitly doing so here.
#pragma warning disable 8019
#pragma warning restore 8019

/// <summary>
/// Progress value conveyed over the QR code login channel by the device
/// generating the QR code
/// </summary>
internal record GeneratedQrLoginProgress : IDisposable, IEquatable<GeneratedQrLoginProgress> {
    /// <summary>
    /// Returning the exact runtime type lets Equals reject two progress values of different
    /// variants and lets GetHashCode mix the variant into every hash; each nested record overrides
    /// it with its own type.
    /// </summary>
    virtual protected Type EqualityContract {
        get {
            return typeof(GeneratedQrLoginProgress);
        }
    }

    /// <summary>
    /// Releases whatever the variant holds: the switch matches the runtime type, so calling Dispose
    /// through a base-typed reference still reaches the right field. A subclass not listed here
    /// falls to the default branch and throws InternalException.
    /// </summary>
    public void Dispose() {
        switch (this) {
            case QrReady re: {
                FFIObjectUtil.DisposeAll( re.QrCode);
                return;
            }
            case QrScanned re: {
                FFIObjectUtil.DisposeAll( re.CheckCodeSender);
                return;
            }
            // The user code is a plain string, yet it goes through the same DisposeAll call as the
            // other two payloads.
            case WaitingForToken re: {
                FFIObjectUtil.DisposeAll( re.UserCode);
                return;
            }

            // Starting, SyncingSecrets and Done fall through together to the shared return, since
            // none of them has a field to release.
            case Starting:
            
            case SyncingSecrets:
            
            case Done:
            // Non-ref fields don't need addressing.
            return;

            // Reached only by a subclass outside the six known variants.
            default:
            throw new InternalException(String.Format("invalid enum value '{0}' in GeneratedQrLoginProgress.Dispose()", this));
        }

    }

    /// <summary>
    /// Builds the type name, " { ", any member text, a space and "}"; the base has no members, so
    /// PrintMembers returns false and the result is "GeneratedQrLoginProgress { }".
    /// </summary>
    public override string ToString() {
        var sb = new StringBuilder();
        sb.Append("GeneratedQrLoginProgress");
        sb.Append(" { ");
        if (PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    /// <summary>
    /// Returns false because the base holds no members; variants call this first and add ", " only
    /// when it returns true, so no variant's member text starts with a comma.
    /// </summary>
    protected virtual bool PrintMembers(StringBuilder builder) {
        return false;
    }

    /// <summary>
    /// Hashes only the runtime type, so all instances of one payloadless variant share a hash code,
    /// and the payload variants build on this value.
    /// </summary>
    public override int GetHashCode() {
        return EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract);
    }

    /// <summary>
    /// Two values are equal only when both are null, or both are non-null with the same
    /// EqualityContract; payload variants add their field comparison after calling this.
    /// </summary>
    public virtual bool Equals(GeneratedQrLoginProgress? other) {
        if (this is null || other is null) {
            return this is null && other is null;
        }

        if (other.EqualityContract != this.EqualityContract) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Copy Constructor for record class <c>GeneratedQrLoginProgress</c>
    /// </summary>
    /// <param name="original">The instance of <c>GeneratedQrLoginProgress</c> to copy</param>
    protected GeneratedQrLoginProgress(GeneratedQrLoginProgress original) {
        
    }

    /// <summary>
    /// Default Constructor for record class <c>GeneratedQrLoginProgress</c>
    /// </summary>
    public GeneratedQrLoginProgress() {
    }

    /// <summary>
    /// Progress value conveyed over the QR code login channel by the device
    /// generating the QR code
    /// </summary>
    public record Starting : GeneratedQrLoginProgress, IEquatable<Starting> {
        /// <summary>
        /// Overriding with typeof(Starting) is what keeps a Starting from comparing equal to other
        /// payloadless variants such as Done, since none of them has fields to compare.
        /// </summary>
        override protected Type EqualityContract {
            get {
                return typeof(Starting);
            }
        }

        /// <summary>
        /// Prints "Starting { }": PrintMembers defers to the base, which returns false, so neither
        /// member text nor the extra space is added.
        /// </summary>
        public override string ToString() {
            var sb = new StringBuilder();
            sb.Append("Starting");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder) {
            return base.PrintMembers(builder);
        }

        /// <summary>
        /// With no fields, the hash is just the base hash of the type.
        /// </summary>
        public override int GetHashCode() {
            return base.GetHashCode();
        }

        /// <summary>
        /// Equality reduces to the base check on EqualityContract, so two instances whose contract
        /// is typeof(Starting) are always equal.
        /// </summary>
        public virtual bool Equals(Starting? other) {
            if (this is null || other is null) {
                return this is null && other is null;
            }

            if (!base.Equals(other)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copy Constructor for record class <c>Starting</c>
        /// </summary>
        /// <param name="original">The instance of <c>Starting</c> to copy</param>
        protected Starting(Starting original) : base(original) {
            
        }

        /// <summary>
        /// Default constructor for record class <c>Starting</c>
        /// </summary>
        public Starting() {
            
        }
    }


    /// <summary>
    /// Progress value conveyed over the QR code login channel by the device
    /// generating the QR code
    /// </summary>
    public record QrReady : GeneratedQrLoginProgress, IEquatable<QrReady> {
        /// <summary>
        /// Payload read by the QrCode property and released by the outer Dispose through
        /// FFIObjectUtil.DisposeAll.
        /// </summary>
        private QrCodeData qrCode;

        /// <summary>
        /// The argument is stored as given; nothing here checks it for null.
        /// </summary>
        public QrReady(QrCodeData QrCode) : base() {
            this.qrCode = QrCode;
        }
        override protected Type EqualityContract {
            get {
                return typeof(QrReady);
            }
        }

        /// <summary>
        /// The init accessor lets a with-expression replace the payload on the copy while the
        /// original keeps its own value.
        /// </summary>
        public QrCodeData QrCode {
            get {
                return qrCode;
            }
            init {
                qrCode = value;
            }
        }

        public override string ToString() {
            var sb = new StringBuilder();
            sb.Append("QrReady");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

        /// <summary>
        /// Appends "QrCode = " and the payload's own string form, then returns true so ToString
        /// adds the space before the closing brace, giving "QrReady { QrCode = ... }".
        /// </summary>
        protected override bool PrintMembers(StringBuilder builder) {
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }
            builder.Append("QrCode = ");
            builder.Append(QrCode);
            return true;
        }

        /// <summary>
        /// Combines the type-based base hash with the payload hash as base * -1521134295 +
        /// fieldHash, so both the variant type and the payload feed the result.
        /// </summary>
        public override int GetHashCode() {
            return base.GetHashCode() * -1521134295 + EqualityComparer<QrCodeData>.Default.GetHashCode(qrCode);
        }
        /// <summary>
        /// Equal only when the base check passes (same EqualityContract) and the two qrCode fields
        /// compare equal under EqualityComparer&lt;QrCodeData&gt;.Default, which uses whatever
        /// Equals QrCodeData defines.
        /// </summary>
        public virtual bool Equals(QrReady? other) {
            if (this is null || other is null) {
                return this is null && other is null;
            }

            if (!base.Equals(other)) {
                return false;
            }
            if (!EqualityComparer<QrCodeData>.Default.Equals(qrCode, other.qrCode)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copy Constructor for record class <c>QrReady</c>
        /// </summary>
        /// <param name="original">The instance of <c>QrReady</c> to copy</param>
        protected QrReady(QrReady original) : base(original) {
            // Copies the reference, not the object, so a with-expression copy and its original
            // hold the same QrCodeData instance and share ownership of it.
            this.qrCode = original.qrCode;
        }

        /// <summary>
        /// Lets callers unpack the variant positionally, for example p is QrReady(var code).
        /// </summary>
        public void Deconstruct(out QrCodeData QrCode) {
            QrCode = this.QrCode;
        }
    }


    /// <summary>
    /// Progress value conveyed over the QR code login channel by the device
    /// generating the QR code
    /// </summary>
    public record QrScanned : GeneratedQrLoginProgress, IEquatable<QrScanned> {
        /// <summary>
        /// Payload passed to FFIObjectUtil.DisposeAll when Dispose runs on a QrScanned.
        /// </summary>
        private CheckCodeSender checkCodeSender;

        public QrScanned(CheckCodeSender CheckCodeSender) : base() {
            this.checkCodeSender = CheckCodeSender;
        }
        override protected Type EqualityContract {
            get {
                return typeof(QrScanned);
            }
        }

        public CheckCodeSender CheckCodeSender {
            get {
                return checkCodeSender;
            }
            init {
                checkCodeSender = value;
            }
        }

        public override string ToString() {
            var sb = new StringBuilder();
            sb.Append("QrScanned");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

        /// <summary>
        /// Same shape as the QrReady printer, producing "QrScanned { CheckCodeSender = ... }".
        /// </summary>
        protected override bool PrintMembers(StringBuilder builder) {
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }
            builder.Append("CheckCodeSender = ");
            builder.Append(CheckCodeSender);
            return true;
        }

        public override int GetHashCode() {
            // Same mixing as QrReady, with the CheckCodeSender default comparer supplying the
            // field hash.
            return base.GetHashCode() * -1521134295 + EqualityComparer<CheckCodeSender>.Default.GetHashCode(checkCodeSender);
        }
        public virtual bool Equals(QrScanned? other) {
            if (this is null || other is null) {
                return this is null && other is null;
            }

            if (!base.Equals(other)) {
                return false;
            }
            if (!EqualityComparer<CheckCodeSender>.Default.Equals(checkCodeSender, other.checkCodeSender)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copy Constructor for record class <c>QrScanned</c>
        /// </summary>
        /// <param name="original">The instance of <c>QrScanned</c> to copy</param>
        protected QrScanned(QrScanned original) : base(original) {
            // The copy shares the same CheckCodeSender instance as the original rather than
            // getting its own.
            this.checkCodeSender = original.checkCodeSender;
        }

        public void Deconstruct(out CheckCodeSender CheckCodeSender) {
            CheckCodeSender = this.CheckCodeSender;
        }
    }


    /// <summary>
    /// Progress value conveyed over the QR code login channel by the device
    /// generating the QR code
    /// </summary>
    public record WaitingForToken : GeneratedQrLoginProgress, IEquatable<WaitingForToken> {
        /// <summary>
        /// The only payload that is a string rather than an object reference from the other
        /// converters.
        /// </summary>
        private string userCode;

        public WaitingForToken(string UserCode) : base() {
            this.userCode = UserCode;
        }
        override protected Type EqualityContract {
            get {
                return typeof(WaitingForToken);
            }
        }

        public string UserCode {
            get {
                return userCode;
            }
            init {
                userCode = value;
            }
        }

        public override string ToString() {
            var sb = new StringBuilder();
            sb.Append("WaitingForToken");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder) {
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }
            builder.Append("UserCode = ");
            // With UserCode "123" the result is "WaitingForToken { UserCode = 123 }"; a null user
            // code appends nothing after "UserCode = ".
            builder.Append(UserCode);
            return true;
        }

        public override int GetHashCode() {
            // The default string comparer hashes by content, so values with equal user codes hash
            // alike, and a null user code contributes 0.
            return base.GetHashCode() * -1521134295 + EqualityComparer<string>.Default.GetHashCode(userCode);
        }
        public virtual bool Equals(WaitingForToken? other) {
            if (this is null || other is null) {
                return this is null && other is null;
            }

            if (!base.Equals(other)) {
                return false;
            }
            // Ordinal content comparison of the two strings, where two nulls count as equal.
            if (!EqualityComparer<string>.Default.Equals(userCode, other.userCode)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copy Constructor for record class <c>WaitingForToken</c>
        /// </summary>
        /// <param name="original">The instance of <c>WaitingForToken</c> to copy</param>
        protected WaitingForToken(WaitingForToken original) : base(original) {
            this.userCode = original.userCode;
        }

        public void Deconstruct(out string UserCode) {
            UserCode = this.UserCode;
        }
    }


    /// <summary>
    /// Progress value conveyed over the QR code login channel by the device
    /// generating the QR code
    /// </summary>
    public record SyncingSecrets : GeneratedQrLoginProgress, IEquatable<SyncingSecrets> {
        /// <summary>
        /// Distinct contract keeps SyncingSecrets unequal to Starting and Done even though all
        /// three are empty.
        /// </summary>
        override protected Type EqualityContract {
            get {
                return typeof(SyncingSecrets);
            }
        }

        /// <summary>
        /// Always prints "SyncingSecrets { }", since the base PrintMembers adds nothing.
        /// </summary>
        public override string ToString() {
            var sb = new StringBuilder();
            sb.Append("SyncingSecrets");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder) {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public virtual bool Equals(SyncingSecrets? other) {
            if (this is null || other is null) {
                return this is null && other is null;
            }

            if (!base.Equals(other)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copy Constructor for record class <c>SyncingSecrets</c>
        /// </summary>
        /// <param name="original">The instance of <c>SyncingSecrets</c> to copy</param>
        protected SyncingSecrets(SyncingSecrets original) : base(original) {
            
        }

        /// <summary>
        /// Default constructor for record class <c>SyncingSecrets</c>
        /// </summary>
        public SyncingSecrets() {
            
        }
    }


    /// <summary>
    /// Progress value conveyed over the QR code login channel by the device
    /// generating the QR code
    /// </summary>
    public record Done : GeneratedQrLoginProgress, IEquatable<Done> {
        /// <summary>
        /// Distinct contract is the only thing separating Done from the other payloadless variants
        /// in equality and hashing.
        /// </summary>
        override protected Type EqualityContract {
            get {
                return typeof(Done);
            }
        }

        /// <summary>
        /// Always prints "Done { }".
        /// </summary>
        public override string ToString() {
            var sb = new StringBuilder();
            sb.Append("Done");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder) {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public virtual bool Equals(Done? other) {
            if (this is null || other is null) {
                return this is null && other is null;
            }

            if (!base.Equals(other)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copy Constructor for record class <c>Done</c>
        /// </summary>
        /// <param name="original">The instance of <c>Done</c> to copy</param>
        protected Done(Done original) : base(original) {
            
        }

        /// <summary>
        /// Default constructor for record class <c>Done</c>
        /// </summary>
        public Done() {
            
        }
    }

}




#pragma warning disable 8981
/// <summary>
/// Serializes GeneratedQrLoginProgress as a four-byte tag, numbered 1 to 6 in the order the
/// variants are declared, followed by the payload for the three variants that carry one.
/// </summary>
class FfiConverterTypeGeneratedQrLoginProgress: FfiConverterRustBuffer<GeneratedQrLoginProgress>
{
    /// <summary>
    /// Shared instance used wherever this type is read or written; the converter keeps no state
    /// between calls.
    /// </summary>
    public static FfiConverterRustBuffer<GeneratedQrLoginProgress> INSTANCE = new FfiConverterTypeGeneratedQrLoginProgress();

    /// <summary>
    /// Reads the tag first and, for tags 2, 3 and 4, then reads the payload with the matching
    /// converter, so the stream must be positioned at a tag; a tag outside 1 to 6 throws
    /// InternalException rather than picking a variant.
    /// </summary>
    public override GeneratedQrLoginProgress Read(BigEndianStream stream)
    {
        var value = stream.ReadInt();
        switch (value) {
            case 1:
                return new GeneratedQrLoginProgress.Starting();
            case 2:
                // The QrCodeData converter consumes its own bytes, leaving the stream just past
                // this value.
                return new GeneratedQrLoginProgress.QrReady(
                    FfiConverterTypeQrCodeData.INSTANCE.Read(stream)
                    );
            case 3:
                return new GeneratedQrLoginProgress.QrScanned(
                    FfiConverterTypeCheckCodeSender.INSTANCE.Read(stream)
                    );
            case 4:
                return new GeneratedQrLoginProgress.WaitingForToken(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
            case 5:
                return new GeneratedQrLoginProgress.SyncingSecrets();
            case 6:
                return new GeneratedQrLoginProgress.Done();
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeGeneratedQrLoginProgress.Read()", value));
        }
    }

    /// <summary>
    /// Must match Write byte for byte: each case is the 4-byte tag plus the payload converter's
    /// size. For example, Done gives 4, and WaitingForToken gives 4 plus whatever
    /// FfiConverterString reports for the user code.
    /// </summary>
    public override int AllocationSize(GeneratedQrLoginProgress value)
    {
        switch (value) {

            case GeneratedQrLoginProgress.Starting _:
                return 4;

            case GeneratedQrLoginProgress.QrReady variant:
                 return 4
                     + FfiConverterTypeQrCodeData.INSTANCE.AllocationSize(variant.QrCode)
                 ;
            case GeneratedQrLoginProgress.QrScanned variant:
                 return 4
                     + FfiConverterTypeCheckCodeSender.INSTANCE.AllocationSize(variant.CheckCodeSender)
                 ;
            case GeneratedQrLoginProgress.WaitingForToken variant:
                 return 4
                     + FfiConverterString.INSTANCE.AllocationSize(variant.UserCode)
                 ;
            case GeneratedQrLoginProgress.SyncingSecrets _:
                return 4;

            case GeneratedQrLoginProgress.Done _:
                return 4;

            // Reached for a null value or an unlisted subclass, since type patterns never match
            // null; throws instead of reporting a wrong size.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeGeneratedQrLoginProgress.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Writes the tag and then the payload, the order Read expects; the tag numbers here and in
    /// Read must stay identical, or Read would build the wrong variant or take payload bytes as a
    /// tag.
    /// </summary>
    public override void Write(GeneratedQrLoginProgress value, BigEndianStream stream)
    {
        switch (value) {

            case GeneratedQrLoginProgress.Starting _:
                stream.WriteInt(1);
                break;
        

            // A QrReady writes the int 2 and then hands the same stream to the QrCodeData
            // converter for its payload.
            case GeneratedQrLoginProgress.QrReady variant:
                stream.WriteInt(2);
                FfiConverterTypeQrCodeData.INSTANCE.Write(variant.QrCode, stream);
                break;
            case GeneratedQrLoginProgress.QrScanned variant:
                stream.WriteInt(3);
                FfiConverterTypeCheckCodeSender.INSTANCE.Write(variant.CheckCodeSender, stream);
                break;
            case GeneratedQrLoginProgress.WaitingForToken variant:
                stream.WriteInt(4);
                FfiConverterString.INSTANCE.Write(variant.UserCode, stream);
                break;
            case GeneratedQrLoginProgress.SyncingSecrets _:
                stream.WriteInt(5);
                break;

            case GeneratedQrLoginProgress.Done _:
                stream.WriteInt(6);
                break;

            // Null or an unlisted subclass writes nothing and throws, so no partial tag reaches
            // the stream.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeGeneratedQrLoginProgress.Write()", value));
        }
    }
}
#pragma warning restore 8981
