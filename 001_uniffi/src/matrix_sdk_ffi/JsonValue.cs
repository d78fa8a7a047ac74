/*
 * Converts three value types to and from a big-endian byte stream: a join rule, a small JSON
 * value, and a key derivation algorithm. Each converter writes a 4-byte integer tag that names the
 * variant. If the variant carries data, the data follows the tag and is handled by that data
 * type's own converter. AllocationSize adds the tag's 4 bytes to the payload's size so the buffer
 * can be sized before Write runs. Read, AllocationSize and Write must agree on tag numbers and
 * payload order; unknown tags or unmatched variants raise InternalException.
 */
namespace uniffi.matrix_sdk_ffi;

/// <summary>
/// Encodes JoinRule variants as tags 1 to 7. Only Restricted, KnockRestricted and Custom add bytes
/// after the tag.
/// </summary>
internal class FfiConverterTypeJoinRule: FfiConverterRustBuffer<JoinRule> {
    /// <summary>
    /// The class holds no per-call state, so every caller can share this one instance.
    /// </summary>
    public static FfiConverterRustBuffer<JoinRule> INSTANCE = new FfiConverterTypeJoinRule();

    
    override public JoinRule Read(BigEndianStream stream) {
        // The tag is read before any payload, so the switch must consume exactly the bytes Write
        // produced for that tag.
        var value = stream.ReadInt();
        switch(value) {
            case 1: return new JoinRule.Public();
            case 2: return new JoinRule.Invite();
            case 3: return new JoinRule.Knock();
            case 4: return new JoinRule.Private();
            // Restricted and KnockRestricted use the same payload, a sequence of allow rules. Only
            // the tag (5 or 6) tells them apart.
            case 5: return new JoinRule.Restricted(
                FfiConverterSequenceTypeAllowRule.INSTANCE.Read(stream)
                );
            case 6: return new JoinRule.KnockRestricted(
                FfiConverterSequenceTypeAllowRule.INSTANCE.Read(stream)
                );
            // Custom keeps the rule as a raw string, which the string converter decodes.
            case 7: return new JoinRule.Custom(
                FfiConverterString.INSTANCE.Read(stream)
                );
            default:
                throw new InternalException("invalid enum value '" + value + "' in FfiConverterTypeJoinRule.Read()");
        }
    }

    
    /// <summary>
    /// For example, Public needs exactly 4 bytes. Restricted needs 4 plus whatever the allow-rule
    /// sequence converter reports for its list.
    /// </summary>
    override public int AllocationSize(JoinRule value) {
        switch(value) {
            case JoinRule.Public: return 4;
            case JoinRule.Invite: return 4;
            case JoinRule.Knock: return 4;
            case JoinRule.Private: return 4;
            case JoinRule.Restricted(var rules): return 4
                + FfiConverterSequenceTypeAllowRule.INSTANCE.AllocationSize(rules);
            case JoinRule.KnockRestricted(var rules): return 4
                + FfiConverterSequenceTypeAllowRule.INSTANCE.AllocationSize(rules);
            case JoinRule.Custom(var repr): return 4
                + FfiConverterString.INSTANCE.AllocationSize(repr);
            default:
                throw new InternalException("invalid enum value '" + value + "' in FfiConverterTypeJoinRule.AllocationSize()");
        }
    }

    
    /// <summary>
    /// The tag numbers here must mirror Read's cases. Changing one side alone makes later reads
    /// decode the wrong variant or misalign the stream.
    /// </summary>
    override public void Write(JoinRule value, BigEndianStream stream) {
        switch(value) {
            case JoinRule.Public: {
                stream.WriteInt(1);
                break;
            }
            case JoinRule.Invite: {
                stream.WriteInt(2);
                break;
            }
            case JoinRule.Knock: {
                stream.WriteInt(3);
                break;
            }
            case JoinRule.Private: {
                stream.WriteInt(4);
                break;
            }
            // The tag goes before the rules so that Read can choose the variant before it consumes
            // the sequence.
            case JoinRule.Restricted(var rules): {
                stream.WriteInt(5);
                FfiConverterSequenceTypeAllowRule.INSTANCE.Write(rules, stream);                break;
            }
            case JoinRule.KnockRestricted(var rules): {
                stream.WriteInt(6);
                FfiConverterSequenceTypeAllowRule.INSTANCE.Write(rules, stream);                break;
            }
            case JoinRule.Custom(var repr): {
                stream.WriteInt(7);
                FfiConverterString.INSTANCE.Write(repr, stream);                break;
            }
            default:
                throw new InternalException("invalid enum value '" + value + "' in FfiConverterTypeJoinRule.Write()");
        }
    }
}

/// <summary>
/// Models only four JSON kinds: null, boolean, 64-bit integer and string. No variant here holds an
/// array, an object or a fractional number.
/// </summary>
internal record JsonValue
{
    public record Null() : JsonValue;
    public record Bool(bool Value) : JsonValue;
    public record Integer(long Value) : JsonValue;
    public record String(string Value) : JsonValue;
}

internal class FfiConverterTypeJsonValue: FfiConverterRustBuffer<JsonValue> {
    public static FfiConverterRustBuffer<JsonValue> INSTANCE = new FfiConverterTypeJsonValue();

    
    override public JsonValue Read(BigEndianStream stream) {
        // Tags 1 to 4 map to Null, Bool, Integer and String, in the same order that Write uses.
        var value = stream.ReadInt();
        switch(value) {
            case 1: return new JsonValue.Null();
            case 2: return new JsonValue.Bool(
                FfiConverterBoolean.INSTANCE.Read(stream)
                );
            case 3: return new JsonValue.Integer(
                FfiConverterInt64.INSTANCE.Read(stream)
                );
            case 4: return new JsonValue.String(
                FfiConverterString.INSTANCE.Read(stream)
                );
            default:
                throw new InternalException("invalid enum value '" + value + "' in FfiConverterTypeJsonValue.Read()");
        }
    }

    
    override public int AllocationSize(JsonValue value) {
        switch(value) {
            // Null has no payload, so its whole encoding is the 4-byte tag.
            case JsonValue.Null: return 4;
            case JsonValue.Bool(var v): return 4
                + FfiConverterBoolean.INSTANCE.AllocationSize(v);
            // Integer costs the 4-byte tag plus the size that the Int64 converter reports for the
            // value.
            case JsonValue.Integer(var v): return 4
                + FfiConverterInt64.INSTANCE.AllocationSize(v);
            case JsonValue.String(var v): return 4
                + FfiConverterString.INSTANCE.AllocationSize(v);
            default:
                throw new InternalException("invalid enum value '" + value + "' in FfiConverterTypeJsonValue.AllocationSize()");
        }
    }

    
    override public void Write(JsonValue value, BigEndianStream stream) {
        switch(value) {
            case JsonValue.Null: {
                stream.WriteInt(1);
                break;
            }
            // The boolean payload follows tag 2; Read pairs the same tag with FfiConverterBoolean
            // to restore it.
            case JsonValue.Bool(var v): {
                stream.WriteInt(2);
                FfiConverterBoolean.INSTANCE.Write(v, stream);                break;
            }
            case JsonValue.Integer(var v): {
                stream.WriteInt(3);
                FfiConverterInt64.INSTANCE.Write(v, stream);                break;
            }
            case JsonValue.String(var v): {
                stream.WriteInt(4);
                FfiConverterString.INSTANCE.Write(v, stream);                break;
            }
            default:
                throw new InternalException("invalid enum value '" + value + "' in FfiConverterTypeJsonValue.Write()");
        }
    }
}

/// <summary>
/// Encodes an enum that has a single member, Pbkfd2, as tag 1 with no payload.
/// </summary>
internal class FfiConverterTypeKeyDerivationAlgorithm: FfiConverterRustBuffer<KeyDerivationAlgorithm> {
    /// <summary>
    /// Typed as the concrete class, whereas the other two INSTANCE fields use the base converter
    /// type.
    /// </summary>
    public static FfiConverterTypeKeyDerivationAlgorithm INSTANCE = new FfiConverterTypeKeyDerivationAlgorithm();

    
    override public KeyDerivationAlgorithm Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            case 1: return KeyDerivationAlgorithm.Pbkfd2;
            default:
                throw new InternalException("invalid enum value '" + value + "' in FfiConverterTypeKeyDerivationAlgorithm.Read()");
        }
    }

    
    override public int AllocationSize(KeyDerivationAlgorithm value) {
        // Returns a constant because no member carries data after its tag.
        return 4;
    }

    
    override public void Write(KeyDerivationAlgorithm value, BigEndianStream stream) {
        switch(value) {
            case KeyDerivationAlgorithm.Pbkfd2: {
                stream.WriteInt(1);
                break;
            }
            // Reached for any value that is not a named member, such as an integer cast to the
            // enum type.
            default:
                throw new InternalException("invalid enum value '" + value + "' in FfiConverterTypeKeyDerivationAlgorithm.Write()");
        }
    }
}
