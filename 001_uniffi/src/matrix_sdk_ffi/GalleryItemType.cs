/*
 * Defines a closed set of gallery item kinds as a record hierarchy and converts them to and from a
 * big-endian byte stream. Each variant is a nested record carrying either a typed message content
 * or, for Other, two strings. FfiConverterTypeGalleryItemType writes an int tag (1 to 5) followed
 * by the variant's fields in declaration order, and reads them back in the same order.
 * AllocationSize, Write and Read must agree on tags and field order, or a round trip would decode
 * the wrong variant or misalign the following fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

namespace uniffi.matrix_sdk_ffi;

/// <summary>
/// Base of the variant records; instances are expected to be one of the five nested records, which
/// every switch below relies on.
/// </summary>
internal record GalleryItemType : System.IDisposable, System.IEquatable<GalleryItemType> {

        /// <summary>
        /// Equality and hashing at this level depend only on this type object, so each variant
        /// overrides it to keep different variants unequal.
        /// </summary>
        protected virtual System.Type EqualityContract {
            get {
                return typeof(GalleryItemType);
            }
        }

    /// <summary>
    /// Passes each variant's fields to FFIObjectUtil.DisposeAll; Other hands over both of its
    /// strings, in declaration order.
    /// </summary>
    public void Dispose()
    {
        switch (this)
        {
            case GalleryItemType.Image e:
                FFIObjectUtil.DisposeAll(e.Content);
                return;
            case GalleryItemType.Audio e:
                FFIObjectUtil.DisposeAll(e.Content);
                return;
            case GalleryItemType.Video e:
                FFIObjectUtil.DisposeAll(e.Content);
                return;
            case GalleryItemType.File e:
                FFIObjectUtil.DisposeAll(e.Content);
                return;
            case GalleryItemType.Other e:
                FFIObjectUtil.DisposeAll(e.Itemtype, e.Body);
                return;
            // Reached by a plain base instance such as new GalleryItemType(), since no nested
            // record matches it.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in GalleryItemType.Dispose()", this));
        }
    }

        public override string ToString()
        {
            StringBuilder s = new();
            s.Append("GalleryItemType");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }
        /// <summary>
        /// Returns false because the base has no members to print, so ToString yields
        /// "GalleryItemType { }" with no extra space.
        /// </summary>
        protected virtual bool PrintMembers(StringBuilder builder) { 
            return false;
        }
        /// <summary>
        /// Hashes only the contract type, consistent with Equals below comparing nothing else at
        /// this level.
        /// </summary>
        public override int GetHashCode()
        {
                return EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract);
        }

        /// <returns>
        /// <c>true</c> if the current object is equal to the <paramref name="other" /> parameter; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool Equals(GalleryItemType? other)
        {
            // Two objects pass this check when they are the same reference, or when both are
            // non-null and have the same runtime variant; fields are not compared here.
            return ReferenceEquals(this, other) || (other is not null && this.EqualityContract == other.EqualityContract);
        }
        /// <summary>
        /// Copy constructor used by record cloning; the base holds no state, so there is nothing to
        /// copy.
        /// </summary>
        protected GalleryItemType(GalleryItemType original)
        {
        }
        public GalleryItemType()
        {
        }
    public record Image(
        ImageMessageContent Content
    ) : GalleryItemType {
            protected override System.Type EqualityContract {
                get {
                    return typeof(Image);
                }
            }
    }

    public record Audio(
        AudioMessageContent Content
    ) : GalleryItemType {
            protected override System.Type EqualityContract {
                get {
                    return typeof(Audio);
                }
            }
    }

    public record Video(
        VideoMessageContent Content
    ) : GalleryItemType {
            protected override System.Type EqualityContract {
                get {
                    return typeof(Video);
                }
            }
    }

    public record File(
        FileMessageContent Content
    ) : GalleryItemType {
            protected override System.Type EqualityContract {
                get {
                    return typeof(File);
                }
            }
    }

    /// <summary>
    /// Carries two strings; every conversion below handles Itemtype before Body.
    /// </summary>
    public record Other(
        string Itemtype, 
        string Body
    ) : GalleryItemType {
            protected override System.Type EqualityContract {
                get {
                    return typeof(Other);
                }
            }
    }
}
/// <summary>
/// Serializes GalleryItemType values: a 4-byte tag, then the variant's payload through the matching
/// per-type converter.
/// </summary>
class FfiConverterTypeGalleryItemType: FfiConverterRustBuffer<GalleryItemType> {
    /// <summary>
    /// Shared converter instance used by callers instead of constructing new ones.
    /// </summary>
    public static FfiConverterRustBuffer<GalleryItemType> INSTANCE = new FfiConverterTypeGalleryItemType();

    override public GalleryItemType Read(BigEndianStream stream)
    {
        // The tag selects the variant; its payload is read right after it from the same stream
        // position.
        var value = stream.ReadInt();
        switch (value)
        {
            case 1:
            return new GalleryItemType.Image(
                FfiConverterTypeImageMessageContent.INSTANCE.Read(stream)
                );
            case 2:
            return new GalleryItemType.Audio(
                FfiConverterTypeAudioMessageContent.INSTANCE.Read(stream)
                );
            case 3:
            return new GalleryItemType.Video(
                FfiConverterTypeVideoMessageContent.INSTANCE.Read(stream)
                );
            case 4:
            return new GalleryItemType.File(
                FfiConverterTypeFileMessageContent.INSTANCE.Read(stream)
                );
            // For example, a stream holding tag 5 followed by "a" and "b" decodes to Other("a",
            // "b"), because the first string read becomes Itemtype.
            case 5:
            return new GalleryItemType.Other(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream)
                );
            // Tags outside 1 to 5 stop decoding with an exception instead of guessing a variant.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeGalleryItemType.Read()", value));
        }
    }

    /// <summary>
    /// Size is 4 bytes for the tag from WriteInt plus the payload size reported by the field
    /// converters; it must match exactly what Write emits.
    /// </summary>
    override public int AllocationSize(GalleryItemType value)
    {
        switch (value)
        {
            case GalleryItemType.Image(var Content):
                return 4
                    + FfiConverterTypeImageMessageContent.INSTANCE.AllocationSize(Content);
            case GalleryItemType.Audio(var Content):
                return 4
                    + FfiConverterTypeAudioMessageContent.INSTANCE.AllocationSize(Content);
            case GalleryItemType.Video(var Content):
                return 4
                    + FfiConverterTypeVideoMessageContent.INSTANCE.AllocationSize(Content);
            case GalleryItemType.File(var Content):
                return 4
                    + FfiConverterTypeFileMessageContent.INSTANCE.AllocationSize(Content);
            // Both strings are counted, each by the string converter, matching the two writes for
            // this tag.
            case GalleryItemType.Other(var Itemtype, var Body):
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(Itemtype)
                    + FfiConverterString.INSTANCE.AllocationSize(Body);
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeGalleryItemType.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Writes the same tag numbers that Read expects, then the fields in the order Read consumes
    /// them.
    /// </summary>
    override public void Write(GalleryItemType value, BigEndianStream stream)
    {
        switch (value)
        {
            case GalleryItemType.Image(var Content):
                stream.WriteInt(1);
                FfiConverterTypeImageMessageContent.INSTANCE.Write(Content, stream);
                break;
            case GalleryItemType.Audio(var Content):
                stream.WriteInt(2);
                FfiConverterTypeAudioMessageContent.INSTANCE.Write(Content, stream);
                break;
            case GalleryItemType.Video(var Content):
                stream.WriteInt(3);
                FfiConverterTypeVideoMessageContent.INSTANCE.Write(Content, stream);
                break;
            case GalleryItemType.File(var Content):
                stream.WriteInt(4);
                FfiConverterTypeFileMessageContent.INSTANCE.Write(Content, stream);
                break;
            // Itemtype must be written before Body, since Read assigns the first string to
            // Itemtype.
            case GalleryItemType.Other(var Itemtype, var Body):
                stream.WriteInt(5);
                FfiConverterString.INSTANCE.Write(Itemtype, stream);
                FfiConverterString.INSTANCE.Write(Body, stream);
                break;
            // A value that is none of the five variants, including a plain base instance, cannot
            // be encoded and throws.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeGalleryItemType.Write()", value));
        }
    }
}
