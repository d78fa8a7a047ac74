/*
 * Defines three immutable records that cross the native boundary, each paired with a converter
 * that serializes it to and from a big-endian buffer stream. Each converter's Read, AllocationSize
 * and Write visit the record's fields in one fixed order and hand each field to the converter for
 * its type. The byte layout is therefore just the fields laid end to end, with no names or tags.
 * AllocationSize sizes a buffer before Write fills it, and Read consumes the same layout back. The
 * driver-and-handle record also holds two native objects and releases them together when disposed.
 */
namespace uniffi.matrix_sdk_ffi {
    using System;
    using System.Buffers.Binary;

    /// <summary>
    /// The synthesized record equality compares Read and Send with the array's default comparer,
    /// which is reference equality. Two instances holding equal but separate filter arrays
    /// therefore compare unequal.
    /// </summary>
    internal record WidgetCapabilities : System.IEquatable<WidgetCapabilities>
    {
        public WidgetEventFilter[] Read { get; init; }
        public WidgetEventFilter[] Send { get; init; }
        public bool RequiresClient { get; init; }
        public bool UpdateDelayedEvent { get; init; }
        public bool SendDelayedEvent { get; init; }
        public bool DownloadFiles { get; init; }
        public bool RtcTransports { get; init; }
        public WidgetCapabilities(WidgetEventFilter[] Read, WidgetEventFilter[] Send, bool RequiresClient, bool UpdateDelayedEvent, bool SendDelayedEvent, bool DownloadFiles, bool RtcTransports)
        {
            
            this.Read = Read;
            
            this.Send = Send;
            
            this.RequiresClient = RequiresClient;
            
            this.UpdateDelayedEvent = UpdateDelayedEvent;
            
            this.SendDelayedEvent = SendDelayedEvent;
            
            this.DownloadFiles = DownloadFiles;
            
            this.RtcTransports = RtcTransports;
        }
    }

    class FfiConverterTypeWidgetCapabilities: FfiConverterRustBuffer<WidgetCapabilities> {
        /// <summary>
        /// Shared converter object; other converters reach this one through INSTANCE, the same way
        /// this file reaches the sequence, boolean and string converters.
        /// </summary>
        public static FfiConverterTypeWidgetCapabilities INSTANCE = new FfiConverterTypeWidgetCapabilities();

        public override WidgetCapabilities Read(BigEndianStream stream) {
            // Arguments are evaluated left to right, so the first sequence read fills Read and the
            // second fills Send, followed by the five booleans in constructor order. Nothing in
            // the stream labels a field, so reordering a line here or in Write shifts every later
            // value without any error.
            return new WidgetCapabilities(
                FfiConverterSequenceTypeWidgetEventFilter.INSTANCE.Read(stream),
                FfiConverterSequenceTypeWidgetEventFilter.INSTANCE.Read(stream),
                FfiConverterBoolean.INSTANCE.Read(stream),
                FfiConverterBoolean.INSTANCE.Read(stream),
                FfiConverterBoolean.INSTANCE.Read(stream),
                FfiConverterBoolean.INSTANCE.Read(stream),
                FfiConverterBoolean.INSTANCE.Read(stream)
                );
        }

        /// <summary>
        /// This must total exactly the bytes Write emits for the same value, field for field,
        /// because it decides the size of the buffer that Write then fills.
        /// </summary>
        public override int AllocationSize(WidgetCapabilities value)
        {
            return
                FfiConverterSequenceTypeWidgetEventFilter.INSTANCE.AllocationSize(value.Read) +
                FfiConverterSequenceTypeWidgetEventFilter.INSTANCE.AllocationSize(value.Send) +
                FfiConverterBoolean.INSTANCE.AllocationSize(value.RequiresClient) +
                FfiConverterBoolean.INSTANCE.AllocationSize(value.UpdateDelayedEvent) +
                FfiConverterBoolean.INSTANCE.AllocationSize(value.SendDelayedEvent) +
                FfiConverterBoolean.INSTANCE.AllocationSize(value.DownloadFiles) +
                FfiConverterBoolean.INSTANCE.AllocationSize(value.RtcTransports);
        }

        /// <summary>
        /// Writes the fields in the same order Read consumes them: the two filter sequences first,
        /// then the five booleans.
        /// </summary>
        public override void Write(WidgetCapabilities value, BigEndianStream stream) {
            FfiConverterSequenceTypeWidgetEventFilter.INSTANCE.Write(value.Read, stream);
            FfiConverterSequenceTypeWidgetEventFilter.INSTANCE.Write(value.Send, stream);
            FfiConverterBoolean.INSTANCE.Write(value.RequiresClient, stream);
            FfiConverterBoolean.INSTANCE.Write(value.UpdateDelayedEvent, stream);
            FfiConverterBoolean.INSTANCE.Write(value.SendDelayedEvent, stream);
            FfiConverterBoolean.INSTANCE.Write(value.DownloadFiles, stream);
            FfiConverterBoolean.INSTANCE.Write(value.RtcTransports, stream);
        }
    }
    internal record WidgetDriverAndHandle : System.IDisposable, System.IEquatable<WidgetDriverAndHandle>
    {
        public WidgetDriver Driver { get; init; }
        public WidgetDriverHandle Handle { get; init; }
        public WidgetDriverAndHandle(WidgetDriver Driver, WidgetDriverHandle Handle)
        {
            
            this.Driver = Driver;
            
            this.Handle = Handle;
        }
        /// <summary>
        /// Passes both owned objects to FFIObjectUtil.DisposeAll in a single call, so one Dispose
        /// of the record covers the driver and the handle alike.
        /// </summary>
        public void Dispose()
        {
            FFIObjectUtil.DisposeAll(Driver, Handle);
        }
    }

    class FfiConverterTypeWidgetDriverAndHandle: FfiConverterRustBuffer<WidgetDriverAndHandle> {
        public static FfiConverterTypeWidgetDriverAndHandle INSTANCE = new FfiConverterTypeWidgetDriverAndHandle();

        /// <summary>
        /// Reads Driver before Handle, the same order Write uses below.
        /// </summary>
        public override WidgetDriverAndHandle Read(BigEndianStream stream) {
            return new WidgetDriverAndHandle(
                FfiConverterTypeWidgetDriver.INSTANCE.Read(stream),
                FfiConverterTypeWidgetDriverHandle.INSTANCE.Read(stream)
                );
        }

        /// <summary>
        /// The total is the driver's size plus the handle's size, in the order both fields are
        /// written.
        /// </summary>
        public override int AllocationSize(WidgetDriverAndHandle value)
        {
            return
                FfiConverterTypeWidgetDriver.INSTANCE.AllocationSize(value.Driver) +
                FfiConverterTypeWidgetDriverHandle.INSTANCE.AllocationSize(value.Handle);
        }

        public override void Write(WidgetDriverAndHandle value, BigEndianStream stream) {
            FfiConverterTypeWidgetDriver.INSTANCE.Write(value.Driver, stream);
            FfiConverterTypeWidgetDriverHandle.INSTANCE.Write(value.Handle, stream);
        }
    }
    internal record WidgetSettings : System.IEquatable<WidgetSettings>
    {
        public string WidgetId { get; init; }
        public bool InitAfterContentLoad { get; init; }
        public string RawUrl { get; init; }
        public WidgetSettings(string WidgetId, bool InitAfterContentLoad, string RawUrl)
        {
            
            this.WidgetId = WidgetId;
            
            this.InitAfterContentLoad = InitAfterContentLoad;
            
            this.RawUrl = RawUrl;
        }
    }

    class FfiConverterTypeWidgetSettings: FfiConverterRustBuffer<WidgetSettings> {
        public static FfiConverterTypeWidgetSettings INSTANCE = new FfiConverterTypeWidgetSettings();

        /// <summary>
        /// Both strings go through the same converter, so only position tells WidgetId (first)
        /// apart from RawUrl (last), with the boolean read between them.
        /// </summary>
        public override WidgetSettings Read(BigEndianStream stream) {
            return new WidgetSettings(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterBoolean.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream)
                );
        }

        public override int AllocationSize(WidgetSettings value)
        {
            return
                FfiConverterString.INSTANCE.AllocationSize(value.WidgetId) +
                FfiConverterBoolean.INSTANCE.AllocationSize(value.InitAfterContentLoad) +
                FfiConverterString.INSTANCE.AllocationSize(value.RawUrl);
        }

        /// <summary>
        /// The order must match Read and AllocationSize: WidgetId, then InitAfterContentLoad, then
        /// RawUrl.
        /// </summary>
        public override void Write(WidgetSettings value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.WidgetId, stream);
            FfiConverterBoolean.INSTANCE.Write(value.InitAfterContentLoad, stream);
            FfiConverterString.INSTANCE.Write(value.RawUrl, stream);
        }
    }
}
