/*
 * Represents the kinds of user or room account data event as a closed record hierarchy: seven
 * variants with no data, plus Custom, which wraps a PrivateString. The base record's display,
 * equality and hashing go through native calls that receive the value lowered by
 * FfiConverterTypeRoomAccountDataEventType, so those results come from the native side and not
 * from C# fields. Each variant overrides ToString with record-style text, so calling ToString on a
 * variant instance gives that text and not the native display string. Dispose releases only the
 * Custom payload.
 */
namespace uniffi.ruma_events {

/**
 * The unique identifier of a `user account_data` or `room account_data` event.
 */

internal record RoomAccountDataEventType: System.IDisposable, System.IEquatable<RoomAccountDataEventType> {

    /// <summary>
    /// Releases what the value holds. Variants with no data own nothing, so their cases do nothing,
    /// and only Custom hands its PrivateString to FFIObjectUtil.DisposeAll.
    /// </summary>
    public void Dispose() {
        switch(this) {
            case FullyRead:
                break;
            case Tag:
                break;
            case MarkedUnread:
                break;
            case UnstableMarkedUnread:
                break;
            case MediaPreviewConfig:
                break;
            case UnstableMediaPreviewConfig:
                break;
            case SpaceOrder:
                break;
            // This positional pattern uses Custom's Deconstruct to pull out V1.
            case Custom(var v1):
                FFIObjectUtil.DisposeAll(v1);
                break;
            // Any value whose type no case lists, such as a further subclass, throws
            // InternalException.
            default:
                throw new InternalException($"invalid enum value '{this}' in RoomAccountDataEventType.Dispose()");
        }
    }



    /*
     * Add `Display` trait support.
     */


    public override string ToString() =>
        FfiConverterString.INSTANCE.Lift(
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        { return
            _UniFFILib.uniffi_ruma_events_fn_method_roomaccountdataeventtype_uniffi_trait_display(FfiConverterTypeRoomAccountDataEventType.INSTANCE.Lower(this), ref _status);
}
        ));

    /*
     * Add `Eq` trait support.
     */


    public virtual bool Equals(RoomAccountDataEventType other) {
        // A null argument returns false before anything is lowered, so the native comparison never
        // receives a missing value.
        if (other == null) return false;
        // Both sides are lowered and compared by the native equality function, and its boolean
        // result is lifted back, so two values are equal only when the native side says so.
        return
            FfiConverterBoolean.INSTANCE.Lift(
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        { return
            _UniFFILib.uniffi_ruma_events_fn_method_roomaccountdataeventtype_uniffi_trait_eq_eq(FfiConverterTypeRoomAccountDataEventType.INSTANCE.Lower(this), FfiConverterTypeRoomAccountDataEventType.INSTANCE.Lower(other), ref _status);
}
                )
            );
    }
    /*
     * Add `Hash` trait support.
     */


    public override int GetHashCode() =>
            (int)FfiConverterUInt64.INSTANCE.Lift(
                _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        { return
            _UniFFILib.uniffi_ruma_events_fn_method_roomaccountdataeventtype_uniffi_trait_hash(FfiConverterTypeRoomAccountDataEventType.INSTANCE.Lower(this), ref _status);
}
                )
            );
    /// <summary>
    /// The base has no fields, so it prints nothing and returns false. That result tells a
    /// variant's ToString not to add a space after the members.
    /// </summary>
    protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
        return false;
    }
    /// <summary>
    /// Copy constructor used when a variant is cloned, for example by a with-expression; the base
    /// has no fields, so there is nothing to copy.
    /// </summary>
    protected RoomAccountDataEventType(RoomAccountDataEventType original) {

    }



    /// <summary>
    /// Every variant constructor, including Custom's primary constructor, chains to this one.
    /// </summary>
    public RoomAccountDataEventType() {
    }



    /**
     * m.fully_read
     */
    public record FullyRead : RoomAccountDataEventType, System.IEquatable<FullyRead> {




        /// <summary>
        /// Gives the variant's own type as its record equality contract.
        /// </summary>
        protected override System.Type EqualityContract {
            get {
                return typeof(FullyRead);
            }
        }

        /// <summary>
        /// PrintMembers adds nothing and returns false, so the result is "FullyRead { }" with no
        /// extra space before the closing brace.
        /// </summary>
        public override string ToString() {
            var builder = new System.Text.StringBuilder();
            builder.Append("FullyRead");
            builder.Append(" { ");
            if (PrintMembers(builder)) {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            return base.PrintMembers(builder);
        }

        /// <summary>
        /// Reuses the base hash, which comes from the native hash call narrowed from 64 bits to
        /// int, so values the native side treats as equal hash alike.
        /// </summary>
        public override int GetHashCode() {
            return base.GetHashCode();
        }

        /// <summary>
        /// Returns true at once for the same reference; otherwise it uses the base comparison,
        /// which calls into native code.
        /// </summary>
        public virtual bool Equals(FullyRead other) {
            return (this == (object)other) || (base.Equals((RoomAccountDataEventType)other));
        }

        /// <summary>
        /// Clone constructor; there is nothing beyond the base to carry over.
        /// </summary>
        protected FullyRead(FullyRead original) : base(original) {

        }

        public FullyRead() {
        }

    }



    /**
     * m.tag
     */
    public record Tag : RoomAccountDataEventType, System.IEquatable<Tag> {




        protected override System.Type EqualityContract {
            get {
                return typeof(Tag);
            }
        }

        /// <summary>
        /// Produces "Tag { }" by the same steps as FullyRead.
        /// </summary>
        public override string ToString() {
            var builder = new System.Text.StringBuilder();
            builder.Append("Tag");
            builder.Append(" { ");
            if (PrintMembers(builder)) {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        /// <summary>
        /// This method adds no type check of its own, so a Tag and a FullyRead are told apart only
        /// by the native comparison. A null argument reaches the base, which returns false.
        /// </summary>
        public virtual bool Equals(Tag other) {
            return (this == (object)other) || (base.Equals((RoomAccountDataEventType)other));
        }

        protected Tag(Tag original) : base(original) {

        }

        public Tag() {
        }

    }



    /**
     * m.marked_unread
     */
    public record MarkedUnread : RoomAccountDataEventType, System.IEquatable<MarkedUnread> {




        protected override System.Type EqualityContract {
            get {
                return typeof(MarkedUnread);
            }
        }

        public override string ToString() {
            var builder = new System.Text.StringBuilder();
            builder.Append("MarkedUnread");
            builder.Append(" { ");
            if (PrintMembers(builder)) {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            return base.PrintMembers(builder);
        }

        /// <summary>
        /// Hash and equality both go through the base, so values that are equal under the native
        /// comparison also share a hash code.
        /// </summary>
        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public virtual bool Equals(MarkedUnread other) {
            return (this == (object)other) || (base.Equals((RoomAccountDataEventType)other));
        }

        protected MarkedUnread(MarkedUnread original) : base(original) {

        }

        public MarkedUnread() {
        }

    }



    /**
     * m.marked_unread
     */
    public record UnstableMarkedUnread : RoomAccountDataEventType, System.IEquatable<UnstableMarkedUnread> {




        protected override System.Type EqualityContract {
            get {
                return typeof(UnstableMarkedUnread);
            }
        }

        /// <summary>
        /// Produces "UnstableMarkedUnread { }"; this text is built here and does not come from the
        /// base's native display call.
        /// </summary>
        public override string ToString() {
            var builder = new System.Text.StringBuilder();
            builder.Append("UnstableMarkedUnread");
            builder.Append(" { ");
            if (PrintMembers(builder)) {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        /// <summary>
        /// Same check as the other variants: same reference first, then the native comparison
        /// through the base.
        /// </summary>
        public virtual bool Equals(UnstableMarkedUnread other) {
            return (this == (object)other) || (base.Equals((RoomAccountDataEventType)other));
        }

        protected UnstableMarkedUnread(UnstableMarkedUnread original) : base(original) {

        }

        public UnstableMarkedUnread() {
        }

    }



    /**
     * m.media_preview_config
     */
    public record MediaPreviewConfig : RoomAccountDataEventType, System.IEquatable<MediaPreviewConfig> {




        protected override System.Type EqualityContract {
            get {
                return typeof(MediaPreviewConfig);
            }
        }

        public override string ToString() {
            var builder = new System.Text.StringBuilder();
            builder.Append("MediaPreviewConfig");
            builder.Append(" { ");
            if (PrintMembers(builder)) {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public virtual bool Equals(MediaPreviewConfig other) {
            return (this == (object)other) || (base.Equals((RoomAccountDataEventType)other));
        }

        /// <summary>
        /// Clone constructor used by with-expressions; it only chains to the base.
        /// </summary>
        protected MediaPreviewConfig(MediaPreviewConfig original) : base(original) {

        }

        public MediaPreviewConfig() {
        }

    }



    /**
     * m.media_preview_config
     */
    public record UnstableMediaPreviewConfig : RoomAccountDataEventType, System.IEquatable<UnstableMediaPreviewConfig> {




        protected override System.Type EqualityContract {
            get {
                return typeof(UnstableMediaPreviewConfig);
            }
        }

        /// <summary>
        /// Produces "UnstableMediaPreviewConfig { }" by the same steps as FullyRead.
        /// </summary>
        public override string ToString() {
            var builder = new System.Text.StringBuilder();
            builder.Append("UnstableMediaPreviewConfig");
            builder.Append(" { ");
            if (PrintMembers(builder)) {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public virtual bool Equals(UnstableMediaPreviewConfig other) {
            return (this == (object)other) || (base.Equals((RoomAccountDataEventType)other));
        }

        protected UnstableMediaPreviewConfig(UnstableMediaPreviewConfig original) : base(original) {

        }

        public UnstableMediaPreviewConfig() {
        }

    }



    /**
     * m.space.order
     */
    public record SpaceOrder : RoomAccountDataEventType, System.IEquatable<SpaceOrder> {




        protected override System.Type EqualityContract {
            get {
                return typeof(SpaceOrder);
            }
        }

        public override string ToString() {
            var builder = new System.Text.StringBuilder();
            builder.Append("SpaceOrder");
            builder.Append(" { ");
            if (PrintMembers(builder)) {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        /// <summary>
        /// A null argument is passed through to the base comparison, which returns false.
        /// </summary>
        public virtual bool Equals(SpaceOrder other) {
            return (this == (object)other) || (base.Equals((RoomAccountDataEventType)other));
        }

        protected SpaceOrder(SpaceOrder original) : base(original) {

        }

        public SpaceOrder() {
        }

    }



    /**
     * A custom basic event
     */
    public record Custom(PrivateString V1) : RoomAccountDataEventType, System.IEquatable<Custom> {




        /// <summary>
        /// Gives Custom as the equality contract, the same way the variants with no data give
        /// theirs.
        /// </summary>
        protected override System.Type EqualityContract {
            get {
                return typeof(Custom);
            }
        }


        /// <summary>
        /// The base PrintMembers returns false, so the result reads "Custom { V1 = x }", where x is
        /// V1's own text.
        /// </summary>
        public override string ToString() {
            var builder = new System.Text.StringBuilder();
            builder.Append("Custom");
            builder.Append(" { ");
            if (PrintMembers(builder)) {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Adds ", " first only if the base printed something, which it never does here. Returning
        /// true makes ToString add a space before the closing brace.
        /// </summary>
        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }
            builder.Append("V1 = ");
            builder.Append(V1);
            return true;
        }

        public override int GetHashCode() {
            // Multiplies the native base hash by a fixed constant and adds V1's hash from the
            // default comparer.
            return base.GetHashCode() * -1521134295 + System.Collections.Generic.EqualityComparer<PrivateString>.Default.GetHashCode(V1);
        }

        public virtual bool Equals(Custom other) {
            // Both the native comparison and a default-comparer match on V1 are required. The base
            // check runs first, so a null other returns false before other.V1 is read.
            return (this == (object)other) || (base.Equals((RoomAccountDataEventType)other) && System.Collections.Generic.EqualityComparer<PrivateString>.Default.Equals(V1, other.V1));
        }

        protected Custom(Custom original) : base(original) {
            // Carries V1 over, so a copy made by a with-expression starts with the same V1 as the
            // original.
            V1 = original.V1;
        }

        /// <summary>
        /// Lets positional patterns such as Custom(var v1), as used in Dispose, pull out V1.
        /// </summary>
        public void Deconstruct(out PrivateString V1) {
            V1 = this.V1;
        }
    }


}
}
