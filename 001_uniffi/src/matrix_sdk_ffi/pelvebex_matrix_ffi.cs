/*
 * Carries three sum types across the native boundary: a notification lookup result, an OAuth error
 * and an OAuth prompt. Each type is a C# record hierarchy with one nested record or subclass per
 * case, plus a converter that encodes and decodes it in a BigEndianStream. Every converter writes
 * a 4-byte integer tag first, then any payload through the matching nested converter. Read decodes
 * in the same order, and AllocationSize gives the byte count of that encoding. Records compare by
 * runtime variant type and then by payload, and NotificationStatus passes disposal on to the item
 * that its Event case holds.
 */
using System;
using System.Collections.Generic;

namespace uniffi.matrix_sdk_ffi;

/// <summary>
/// Base of the notification result cases; of the four nested variants, only Event carries data.
/// </summary>
internal record NotificationStatus : IDisposable, IEquatable<NotificationStatus> {
  /// <summary>
  /// Returns the runtime variant type; the base Equals and GetHashCode depend on it, so two
  /// different payload-less variants, such as EventNotFound and EventRedacted, never compare equal.
  /// </summary>
  protected virtual System.Type EqualityContract {
    get {
      return typeof(NotificationStatus);
    }
  }

  /// <summary>
  /// Only Event holds a payload that needs releasing, and it is handed to FFIObjectUtil.DisposeAll;
  /// the payload-less variants return at once, and any other subtype throws InternalException.
  /// </summary>
  public void Dispose() {
    switch (this) {
      case NotificationStatus.Event{ Item:var Item}: {
        FFIObjectUtil.DisposeAll(Item);
        return;
      }
      case NotificationStatus.EventNotFound _: {
        return;
      }
      case NotificationStatus.EventFilteredOut _: {
        return;
      }
      case NotificationStatus.EventRedacted _: {
        return;
      }
      default: {
        throw new InternalException($"invalid enum value '{this}' in NotificationStatus.Dispose()");
      }
    }
  }

  ///<summary>Prints out the record in the same syntax used to create it</summary>
  public override string ToString() { 
    // Builds "Name { members }"; for a variant whose PrintMembers returns false only " { " and "}"
    // are added, so EventNotFound prints as "EventNotFound { }".
    var s = new System.Text.StringBuilder();
    s.Append("NotificationStatus");
    s.Append(" { ");
    if(PrintMembers(s)) {
      s.Append(' ');
    }
    s.Append('}');
    return s.ToString();
  }

  /// <summary>
  /// The return value tells callers whether anything was appended; the base appends nothing and
  /// returns false, so a derived variant knows it must not write a leading ", ".
  /// </summary>
  protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
    return false;
  }

  /// <summary>
  /// The base hash depends on the variant type alone; variants with a payload fold the payload hash
  /// in on top of it.
  /// </summary>
  public override int GetHashCode() {
    return EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract);
  }

  /// <summary>
  /// Equal if the reference is the same, or if other is non-null and has the same EqualityContract,
  /// so two separate EventNotFound() instances are equal.
  /// </summary>
  public virtual bool Equals(NotificationStatus? other) {
    return (object)this == other || (object?)other is not null && EqualityContract == other.EqualityContract;
  }

  /// <summary>
  /// Copy constructor used by `with` expressions; the base has no fields to copy.
  /// </summary>
  protected NotificationStatus(NotificationStatus original) {
  }

  public NotificationStatus() {
  }

  /// <summary>
  /// Found-event variant; its Item is the part that Dispose on the status releases.
  /// </summary>
  public record Event(NotificationItem Item) : NotificationStatus, IEquatable<Event> {
    protected override System.Type EqualityContract {
      get {
        return typeof(Event);
      }
    }

    ///<summary>Prints out the record in the same syntax used to create it</summary>
    public override string ToString() { 
      var s = new System.Text.StringBuilder();
      s.Append("Event");
      s.Append(" { ");
      if(PrintMembers(s)) {
        s.Append(' ');
      }
      s.Append('}');
      return s.ToString();
    }

    /// <summary>
    /// Item goes through StringBuilder.Append(object), which uses the item's ToString, so Event
    /// prints as "Event { Item = " plus that text plus " }".
    /// </summary>
    protected override bool PrintMembers(System.Text.StringBuilder builder) {
      if (base.PrintMembers(builder)) {
        builder.Append(", ");
      }
      builder.Append("Item = ");
      builder.Append(Item);
      return true;
    }

    /// <summary>
    /// Mixes the variant hash with the item hash: base hash times -1521134295 plus item hash,
    /// wrapping on overflow unless the project enables checked arithmetic.
    /// </summary>
    public override int GetHashCode() {
      return base.GetHashCode() * -1521134295 + EqualityComparer<NotificationItem>.Default.GetHashCode(Item);
    }

    public virtual bool Equals(Event? other) {
      // base.Equals runs first and fails for null or for another variant type, so other.Item is
      // only read once other is known to be a non-null Event.
      return (object)this == other || base.Equals(other) && EqualityComparer<NotificationItem>.Default.Equals(Item, other.Item);
    }

    /// <summary>
    /// Copy constructor for `with` expressions; it assigns the same Item value to the new record.
    /// </summary>
    protected Event(Event original) : base(original) {
      Item = original.Item;
    }

    public void Deconstruct(out NotificationItem Item) {
      Item = this.Item;
    }
  }


  /// <summary>
  /// No payload, so equality and hashing depend only on the variant type check in the base. The
  /// same holds for EventFilteredOut and EventRedacted below.
  /// </summary>
  public record EventNotFound() : NotificationStatus, IEquatable<EventNotFound> {
    protected override System.Type EqualityContract {
      get {
        return typeof(EventNotFound);
      }
    }

    ///<summary>Prints out the record in the same syntax used to create it</summary>
    public override string ToString() { 
      var s = new System.Text.StringBuilder();
      s.Append("EventNotFound");
      s.Append(" { ");
      if(PrintMembers(s)) {
        s.Append(' ');
      }
      s.Append('}');
      return s.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder) {
      return base.PrintMembers(builder);
    }

    public override int GetHashCode() {
      return base.GetHashCode();
    }

    public virtual bool Equals(EventNotFound? other) {
      return (object)this == other || base.Equals(other);
    }
  }


  public record EventFilteredOut() : NotificationStatus, IEquatable<EventFilteredOut> {
    protected override System.Type EqualityContract {
      get {
        return typeof(EventFilteredOut);
      }
    }

    ///<summary>Prints out the record in the same syntax used to create it</summary>
    public override string ToString() { 
      var s = new System.Text.StringBuilder();
      s.Append("EventFilteredOut");
      s.Append(" { ");
      if(PrintMembers(s)) {
        s.Append(' ');
      }
      s.Append('}');
      return s.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder) {
      return base.PrintMembers(builder);
    }

    public override int GetHashCode() {
      return base.GetHashCode();
    }

    public virtual bool Equals(EventFilteredOut? other) {
      return (object)this == other || base.Equals(other);
    }
  }


  public record EventRedacted() : NotificationStatus, IEquatable<EventRedacted> {
    protected override System.Type EqualityContract {
      get {
        return typeof(EventRedacted);
      }
    }

    ///<summary>Prints out the record in the same syntax used to create it</summary>
    public override string ToString() { 
      var s = new System.Text.StringBuilder();
      s.Append("EventRedacted");
      s.Append(" { ");
      if(PrintMembers(s)) {
        s.Append(' ');
      }
      s.Append('}');
      return s.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder) {
      return base.PrintMembers(builder);
    }

    public override int GetHashCode() {
      return base.GetHashCode();
    }

    public virtual bool Equals(EventRedacted? other) {
      return (object)this == other || base.Equals(other);
    }
  }
}

/// <summary>
/// Wire format: a 4-byte tag (Event 1, EventNotFound 2, EventFilteredOut 3, EventRedacted 4), and
/// for Event the encoded NotificationItem after it. Read, AllocationSize and Write must agree on
/// these numbers.
/// </summary>
class FfiConverterTypeNotificationStatus: FfiConverterRustBuffer<NotificationStatus> {
    public static FfiConverterRustBuffer<NotificationStatus> INSTANCE = new FfiConverterTypeNotificationStatus();
    public override NotificationStatus Read(BigEndianStream stream) {
        // The tag is read before anything else; an unknown tag throws InternalException and no
        // payload bytes are read.
        var value = stream.ReadInt();
        switch (value) {
            case 1:
                // The item's bytes come straight after the tag in the same stream, so it is
                // decoded by the nested item converter before the record is built.
                return new NotificationStatus.Event(
                    FfiConverterTypeNotificationItem.INSTANCE.Read(stream)
                );
            case 2:
                return new NotificationStatus.EventNotFound();
            case 3:
                return new NotificationStatus.EventFilteredOut();
            case 4:
                return new NotificationStatus.EventRedacted();
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeNotificationStatus.Read()", value));
        }
    }

    /// <summary>
    /// Byte count for Write: 4 for the tag plus the payload size. Any payload-less variant is 4
    /// bytes, and Event is 4 plus whatever the item converter reports.
    /// </summary>
    public override int AllocationSize(NotificationStatus value) {
        switch(value) {
            case NotificationStatus.Event variant_value: {
                return 4 + FfiConverterTypeNotificationItem.INSTANCE.AllocationSize(variant_value.Item);
            }
            case NotificationStatus.EventNotFound variant_value: {
                return 4;
            }
            case NotificationStatus.EventFilteredOut variant_value: {
                return 4;
            }
            case NotificationStatus.EventRedacted variant_value: {
                return 4;
            }
            default: {
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeNotificationStatus.AllocationSize()", value));
            }
        }
    }

    /// <summary>
    /// The order here, tag then payload, must mirror Read; writing the item before the tag would
    /// make Read see item bytes as a tag.
    /// </summary>
    public override void Write(NotificationStatus value, BigEndianStream stream) {
        switch (value) {
            case NotificationStatus.Event variant_value: {
                stream.WriteInt(1);
                FfiConverterTypeNotificationItem.INSTANCE.Write(variant_value.Item, stream);
                break;
            }
            case NotificationStatus.EventNotFound variant_value: {
                stream.WriteInt(2);
                break;
            }
            case NotificationStatus.EventFilteredOut variant_value: {
                stream.WriteInt(3);
                break;
            }
            case NotificationStatus.EventRedacted variant_value: {
                stream.WriteInt(4);
                break;
            }
            default: {
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeNotificationStatus.Write()", value));
            }
        }
    }
}

/// <summary>
/// The base constructor is private, so instances are created only through the five nested
/// subclasses, each of which passes its message up to UniffiException.
/// </summary>
internal class OAuthException: UniffiException {
    OAuthException(string message): base(message) {}
    public class NotSupported: OAuthException {
        public NotSupported(string message): base(message) {}
    }

    public class MetadataInvalid: OAuthException {
        public MetadataInvalid(string message): base(message) {}
    }

    public class CallbackUrlInvalid: OAuthException {
        public CallbackUrlInvalid(string message): base(message) {}
    }

    public class Cancelled: OAuthException {
        public Cancelled(string message): base(message) {}
    }

    public class Generic: OAuthException {
        public Generic(string message): base(message) {}
    }
}

/// <summary>
/// Encodes the OAuth error cases and is also registered as the CallStatusErrorHandler for them,
/// with one shared static INSTANCE.
/// </summary>
class FfiConverterTypeOAuthError: FfiConverterRustBuffer<OAuthException>, CallStatusErrorHandler<OAuthException> {
    public static FfiConverterTypeOAuthError INSTANCE = new FfiConverterTypeOAuthError();

    /// <summary>
    /// Every tag from 1 to 5 is followed by a string that becomes the exception message; the tag
    /// chooses the subclass, and any other tag throws InternalException.
    /// </summary>
    public override OAuthException Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1:
                return new OAuthException.NotSupported(
                    FfiConverterString.INSTANCE.Read(stream)
                );
            case 2:
                return new OAuthException.MetadataInvalid(
                    FfiConverterString.INSTANCE.Read(stream)
                );
            case 3:
                return new OAuthException.CallbackUrlInvalid(
                    FfiConverterString.INSTANCE.Read(stream)
                );
            case 4:
                return new OAuthException.Cancelled(
                    FfiConverterString.INSTANCE.Read(stream)
                );
            case 5:
                return new OAuthException.Generic(
                    FfiConverterString.INSTANCE.Read(stream)
                );
            default:
                throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeOAuthError.Read()", value));
        }
    }

    public override int AllocationSize(OAuthException value) {
        // Same size rule for every subclass: 4 tag bytes plus the encoded length of Message as
        // FfiConverterString reports it.
        return 4 + FfiConverterString.INSTANCE.AllocationSize(value.Message);
    }

    /// <summary>
    /// Maps each subclass to the tag Read expects: NotSupported 1, MetadataInvalid 2,
    /// CallbackUrlInvalid 3, Cancelled 4, Generic 5; any other subclass throws InternalException.
    /// </summary>
    public override void Write(OAuthException value, BigEndianStream stream) {
        switch (value) {
            case OAuthException.NotSupported variant_value:
                stream.WriteInt(1);
                break;
            case OAuthException.MetadataInvalid variant_value:
                stream.WriteInt(2);
                break;
            case OAuthException.CallbackUrlInvalid variant_value:
                stream.WriteInt(3);
                break;
            case OAuthException.Cancelled variant_value:
                stream.WriteInt(4);
                break;
            case OAuthException.Generic variant_value:
                stream.WriteInt(5);
                break;
            default:
                throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeOAuthError.Write()", value));
        }
    }
}

/// <summary>
/// Prompt kinds for the OAuth flow: three fixed cases with no data, plus Unknown, which keeps the
/// raw prompt string for any other value.
/// </summary>
internal record OAuthPrompt : IEquatable<OAuthPrompt> {
  protected virtual System.Type EqualityContract {
    get {
      return typeof(OAuthPrompt);
    }
  }

  ///<summary>Prints out the record in the same syntax used to create it</summary>
  public override string ToString() { 
    var s = new System.Text.StringBuilder();
    s.Append("OAuthPrompt");
    s.Append(" { ");
    if(PrintMembers(s)) {
      s.Append(' ');
    }
    s.Append('}');
    return s.ToString();
  }

  protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
    return false;
  }

  /// <summary>
  /// As in NotificationStatus, the hash and equality at this level depend only on the variant type
  /// taken from EqualityContract.
  /// </summary>
  public override int GetHashCode() {
    return EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract);
  }

  public virtual bool Equals(OAuthPrompt? other) {
    return (object)this == other || (object?)other is not null && EqualityContract == other.EqualityContract;
  }

  protected OAuthPrompt(OAuthPrompt original) {
  }

  public OAuthPrompt() {
  }

  /// <summary>
  /// Create, Login and Consent carry no payload, so any two instances of the same one of them are
  /// equal and hash alike.
  /// </summary>
  public record Create() : OAuthPrompt, IEquatable<Create> {
    protected override System.Type EqualityContract {
      get {
        return typeof(Create);
      }
    }

    ///<summary>Prints out the record in the same syntax used to create it</summary>
    public override string ToString() { 
      var s = new System.Text.StringBuilder();
      s.Append("Create");
      s.Append(" { ");
      if(PrintMembers(s)) {
        s.Append(' ');
      }
      s.Append('}');
      return s.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder) {
      return base.PrintMembers(builder);
    }

    public override int GetHashCode() {
      return base.GetHashCode();
    }

    public virtual bool Equals(Create? other) {
      return (object)this == other || base.Equals(other);
    }
  }


  public record Login() : OAuthPrompt, IEquatable<Login> {
    protected override System.Type EqualityContract {
      get {
        return typeof(Login);
      }
    }

    ///<summary>Prints out the record in the same syntax used to create it</summary>
    public override string ToString() { 
      var s = new System.Text.StringBuilder();
      s.Append("Login");
      s.Append(" { ");
      if(PrintMembers(s)) {
        s.Append(' ');
      }
      s.Append('}');
      return s.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder) {
      return base.PrintMembers(builder);
    }

    public override int GetHashCode() {
      return base.GetHashCode();
    }

    public virtual bool Equals(Login? other) {
      return (object)this == other || base.Equals(other);
    }
  }


  public record Consent() : OAuthPrompt, IEquatable<Consent> {
    protected override System.Type EqualityContract {
      get {
        return typeof(Consent);
      }
    }

    ///<summary>Prints out the record in the same syntax used to create it</summary>
    public override string ToString() { 
      var s = new System.Text.StringBuilder();
      s.Append("Consent");
      s.Append(" { ");
      if(PrintMembers(s)) {
        s.Append(' ');
      }
      s.Append('}');
      return s.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder) {
      return base.PrintMembers(builder);
    }

    public override int GetHashCode() {
      return base.GetHashCode();
    }

    public virtual bool Equals(Consent? other) {
      return (object)this == other || base.Equals(other);
    }
  }


  ///<summary>Some other prompt.</summary>
  public record Unknown(string Value) : OAuthPrompt, IEquatable<Unknown> {
    protected override System.Type EqualityContract {
      get {
        return typeof(Unknown);
      }
    }

    ///<summary>Prints out the record in the same syntax used to create it</summary>
    public override string ToString() { 
      var s = new System.Text.StringBuilder();
      s.Append("Unknown");
      s.Append(" { ");
      if(PrintMembers(s)) {
        s.Append(' ');
      }
      s.Append('}');
      return s.ToString();
    }

    /// <summary>
    /// Appends the raw string, so Unknown("x") prints as "Unknown { Value = x }", and a null Value
    /// adds nothing after "Value = ".
    /// </summary>
    protected override bool PrintMembers(System.Text.StringBuilder builder) {
      if (base.PrintMembers(builder)) {
        builder.Append(", ");
      }
      builder.Append("Value = ");
      builder.Append(Value);
      return true;
    }

    public override int GetHashCode() {
      // Same mixing as Event: base hash times -1521134295 plus the string hash from the default
      // comparer, which treats a null Value as valid.
      return base.GetHashCode() * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Value);
    }

    public virtual bool Equals(Unknown? other) {
      // Checks that the variant type matches before comparing strings with ordinal equality from
      // the default string comparer; two Unknown records that differ only in letter case are not
      // equal.
      return (object)this == other || base.Equals(other) && EqualityComparer<string>.Default.Equals(Value, other.Value);
    }

    /// <summary>
    /// Copy constructor for `with` expressions; the new record gets the same Value reference, which
    /// is fine because strings are immutable.
    /// </summary>
    protected Unknown(Unknown original) : base(original) {
      Value = original.Value;
    }

    public void Deconstruct(out string Value) {
      Value = this.Value;
    }
  }
}

/// <summary>
/// Tags Create 1, Login 2, Consent 3 and Unknown 4; only Unknown has bytes after its tag, namely
/// its string encoded by FfiConverterString.
/// </summary>
class FfiConverterTypeOAuthPrompt: FfiConverterRustBuffer<OAuthPrompt> {
    public static FfiConverterRustBuffer<OAuthPrompt> INSTANCE = new FfiConverterTypeOAuthPrompt();

    public override OAuthPrompt Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1:
                return new OAuthPrompt.Create();
            case 2:
                return new OAuthPrompt.Login();
            case 3:
                return new OAuthPrompt.Consent();
            case 4:
                return new OAuthPrompt.Unknown(
                    FfiConverterString.INSTANCE.Read(stream)
                );
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeOAuthPrompt.Read()", value));
        }
    }

    /// <summary>
    /// The three fixed prompts take 4 bytes each; Unknown takes 4 plus the encoded size of its
    /// string, so the buffer size matches what Write emits.
    /// </summary>
    public override int AllocationSize(OAuthPrompt value) {
        switch(value) {
            case OAuthPrompt.Create variant_value: {
                return 4;
            }
            case OAuthPrompt.Login variant_value: {
                return 4;
            }
            case OAuthPrompt.Consent variant_value: {
                return 4;
            }
            case OAuthPrompt.Unknown variant_value: {
                return 4 + FfiConverterString.INSTANCE.AllocationSize(variant_value.Value);
            }
            default: {
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeOAuthPrompt.AllocationSize()", value));
            }
        }
    }

    /// <summary>
    /// Writes the tag first and, for Unknown only, the string after it, in the order Read uses; any
    /// other subtype throws InternalException before anything is written.
    /// </summary>
    public override void Write(OAuthPrompt value, BigEndianStream stream) {
        switch (value) {
            case OAuthPrompt.Create variant_value: {
                stream.WriteInt(1);
                break;
            }
            case OAuthPrompt.Login variant_value: {
                stream.WriteInt(2);
                break;
            }
            case OAuthPrompt.Consent variant_value: {
                stream.WriteInt(3);
                break;
            }
            case OAuthPrompt.Unknown variant_value: {
                stream.WriteInt(4);
                FfiConverterString.INSTANCE.Write(variant_value.Value, stream);
                break;
            }
            default: {
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeOAuthPrompt.Write()", value));
            }
        }
    }
}
