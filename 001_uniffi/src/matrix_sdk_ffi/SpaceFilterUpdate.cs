/*
 * Represents one change to a list of SpaceFilter values, with each nested record standing for one
 * operation and carrying only the index, length or values that operation needs.
 */
namespace uniffi.matrix_sdk_ffi;

internal record SpaceFilterUpdate
{
    public record Append(SpaceFilter[] Values) : SpaceFilterUpdate;
    public record Clear() : SpaceFilterUpdate;
    public record PushFront(SpaceFilter Value) : SpaceFilterUpdate;
    public record PushBack(SpaceFilter Value) : SpaceFilterUpdate;
    public record PopFront() : SpaceFilterUpdate;
    public record PopBack() : SpaceFilterUpdate;
    public record Insert(uint Index, SpaceFilter Value) : SpaceFilterUpdate;
    public record Set(uint Index, SpaceFilter Value) : SpaceFilterUpdate;
    public record Remove(uint Index) : SpaceFilterUpdate;
    public record Truncate(uint Length) : SpaceFilterUpdate;
    /// <summary>
    /// Unlike Clear, carries a whole new set of values.
    /// </summary>
    public record Reset(SpaceFilter[] Values) : SpaceFilterUpdate;
}
