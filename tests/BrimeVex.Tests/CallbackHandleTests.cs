/*
 * Lowers a listener object to a native handle and lifts it back, checking that each handle maps to
 * the same object until removed from the converter's handle map. Clones are separate handles for
 * one object.
 */
using uniffi.matrix_sdk_ffi;
using Xunit;

namespace BrimeVex.Tests;

/// <summary>
/// A callback object crosses to the native side as a handle and comes back as itself.
/// </summary>
public class CallbackHandleTests
{
    class Listener : TimelineListener
    {
        public void OnUpdate(TimelineDiff[] diff) { }
    }

    [Fact]
    public void LoweredCallbackLiftsBackToTheSameObjectUntilFreed()
    {
        var converter = FfiConverterTypeTimelineListener.INSTANCE;
        var listener = new Listener();

        var handle = converter.Lower(listener);
        Assert.NotEqual(0UL, handle);
        Assert.Same(listener, converter.Lift(handle));
        // Lowering the same object again issues a new handle rather than reusing the first.
        Assert.NotEqual(handle, converter.Lower(listener));

        Assert.True(converter.handleMap.Remove(handle));
        // Once removed, the handle no longer lifts and InternalException is thrown.
        Assert.Throws<InternalException>(() => converter.Lift(handle));
    }

    [Fact]
    public void HandlesAreOddAndACloneIsANewHandleForTheSameObject()
    {
        var converter = FfiConverterTypeTimelineListener.INSTANCE;
        var listener = new Listener();

        var handle = converter.Lower(listener);
        var clone = UniffiCallbackHelpers.CloneHandle(converter.handleMap, handle);
        // Both the issued handle and its clone have the low bit set.
        Assert.Equal(1UL, handle & 1);
        Assert.Equal(1UL, clone & 1);
        Assert.NotEqual(handle, clone);

        Assert.True(converter.handleMap.Remove(handle));
        // Removing the original leaves the clone still lifting to the listener.
        Assert.Same(listener, converter.Lift(clone));
        Assert.True(converter.handleMap.Remove(clone));
    }
}
