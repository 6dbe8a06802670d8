/*
 * Declares the public contract of the AqMD3 driver: value enums for coupling, streaming,
 * user-control, logic-device, clock and temperature settings, and interfaces for trigger, time,
 * clock, stream, trigger-source and private-store capabilities. The stream and trigger-source
 * interfaces extend IIviRepeatedCapabilityIdentification, so each instance carries a name, and the
 * collection interfaces near the end expose them as an IIviRepeatedCapabilityCollection of the
 * matching interface. Slopes, stream types, trigger types and time reset modes use the Bridge's
 * own enums directly, and time uses Ivi.Driver.PrecisionDateTime. None of these declarations hold
 * state or logic.
 */
using System;

namespace Calvaza.AqMD3
{
    // The public interfaces and enums that the driver classes implement and use and that
    // AqMD3.g.cs does not declare. The enums keep the Bridge's values, so the two convert by cast.

    public enum VerticalCoupling { AC = 0, DC = 1, Gnd = 2 }
    public enum StreamingMode { Disabled = 0, Continuous = 1, Triggered = 2 }
    public enum UserControlCountersMode { Normal = 0, Streaming = 1 }
    public enum UserControlInterSegmentDelayMode { Software = 0, UserFirmware = 1 }
    /// <summary>
    /// No member has the value 0, so default(UserControlProcessingType) and an unset field of this
    /// type hold an unnamed value, and Enum.IsDefined reports it as false.
    /// </summary>
    public enum UserControlProcessingType { Type1 = 1, Type2 = 2 }
    public enum UserControlTriggerEnableSource { Segmentation = 0, UserFirmware = 1 }
    public enum UserControlTriggerSelection { Analog = 0, Digital = 1 }
    public enum LogicDeviceMemoryBankAccessControl { Software = 0, UserFirmware = 1 }
    public enum LogicDeviceMemoryBankAccessMode { Write = 0, Read = 1 }
    public enum LogicDeviceStreamMode { Acquisition = 0, Emulation = 1, Sequential = 2 }
    /// <summary>
    /// The values jump from 1 to 4, so casting 2 or 3 to this type gives an unnamed value rather
    /// than an error.
    /// </summary>
    public enum ReferenceOscillatorSource { Internal = 0, External = 1, AXIeClk100 = 4 }
    public enum SampleClockSource { Internal = 0, External = 1 }
    public enum TemperatureUnits { Celsius = 0, Fahrenheit = 1, Kelvin = 2 }

    /// <summary>
    /// The values run from 0 to 10 without gaps, so any integer in that range cast to this type
    /// names a member.
    /// </summary>
    public enum LogicDeviceCore
    {
        PCIe = 0,
        DDR3A = 1,
        DDR3B = 2,
        CalibrationDigitizer = 3,
        IFDLUp = 4,
        IFDLDown = 5,
        IFDLControl = 6,
        QDR2 = 7,
        ADCInterface = 8,
        StreamPrepare = 9,
        TriggerManager = 10,
    }

    public interface IAqMD3Trigger
    {
        IAqMD3TriggerSourceCollection Sources { get; }
        double Holdoff { get; set; }
        string ActiveSource { get; set; }
        double Delay { get; set; }
        bool OutputEnabled { get; set; }
        IAqMD3TriggerOutput Output { get; }
        void SendSoftwareTrigger();
    }

    public interface IAqMD3TriggerOutput
    {
        double Offset { get; set; }
        bool Enabled { get; set; }
        string Source { get; set; }
    }

    public interface IAqMD3Temperature
    {
        TemperatureUnits Units { get; set; }
        double BoardTemperature { get; }
    }

    public interface IAqMD3TimeReference
    {
        Ivi.Driver.PrecisionDateTime Time { get; set; }
        Calvaza.AqMD3.Bridge.TimeResetMode ResetMode { get; set; }
    }

    public interface IAqMD3ReferenceOscillator
    {
        ReferenceOscillatorSource Source { get; set; }
        double ExternalFrequency { get; set; }
        bool OutputEnabled { get; set; }
        /// <summary>
        /// Takes the same values as Source and ExternalFrequency, in one call.
        /// </summary>
        void Configure(ReferenceOscillatorSource source, double frequency);
    }

    public interface IAqMD3SampleClock
    {
        SampleClockSource Source { get; set; }
        double ExternalFrequency { get; set; }
        bool OutputEnabled { get; set; }
        double ExternalDivider { get; set; }
        /// <summary>
        /// Takes the values of Source, ExternalFrequency and ExternalDivider together; the divider
        /// is a double, like the property.
        /// </summary>
        void Configure(SampleClockSource source, double frequency, double divider);
    }

    /// <summary>
    /// As a repeated capability identification, each stream is a named instance, reached through
    /// IAqMD3StreamCollection.
    /// </summary>
    public interface IAqMD3Stream : Ivi.Driver.IIviRepeatedCapabilityIdentification
    {
        IAqMD3StreamMarkers Markers { get; }
        IAqMD3StreamMinMax MinMax { get; }
        IAqMD3StreamSamples Samples { get; }
        Calvaza.AqMD3.Bridge.StreamType Type { get; }
        bool Enabled { get; set; }
        long GranularityInBytes { get; }
        long MaxSizeInBytes { get; }
        /// <summary>
        /// The element count is a long, and the caller passes a buffer of the same element type
        /// that the method returns.
        /// </summary>
        IAqMD3StreamElements<int> FetchDataInt32(long nbrElementsToFetch, IAqMD3StreamElements<int> elements);
    }

    public interface IAqMD3StreamMarkers
    {
        int BitsPerMarker { get; }
        int FractionalBits { get; }
    }

    public interface IAqMD3StreamMinMax
    {
        long FrameSize { get; set; }
    }

    public interface IAqMD3StreamSamples
    {
        bool DataEmulationEnabled { get; set; }
        double DataEmulationRate { get; set; }
        bool DataTruncationEnabled { get; set; }
        int DataTruncationBitCount { get; set; }
        bool DataTruncationKeepMsb { get; set; }
        int BitsPerSample { get; }
    }

    /// <summary>
    /// Adds AvailableElements to the element buffer that it extends.
    /// </summary>
    public interface IAqMD3StreamElements<T> : IAqMD3DataElements<T>
    {
        long AvailableElements { get; }
    }

    /// <summary>
    /// Each trigger source is a named instance reached through IAqMD3TriggerSourceCollection; Edge
    /// and Magnitude each carry their own Slope and a Configure that takes a level.
    /// </summary>
    public interface IAqMD3TriggerSource : Ivi.Driver.IIviRepeatedCapabilityIdentification
    {
        IAqMD3TriggerSourceSelfTrigger SelfTrigger { get; }
        Calvaza.AqMD3.Bridge.TriggerCoupling Coupling { get; set; }
        double Hysteresis { get; set; }
        double Level { get; set; }
        Calvaza.AqMD3.Bridge.TriggerType Type { get; set; }
        IAqMD3TriggerEdge Edge { get; }
        IAqMD3TriggerSourceMagnitude Magnitude { get; }
    }

    public interface IAqMD3TriggerEdge
    {
        Calvaza.AqMD3.Bridge.TriggerSlope Slope { get; set; }
        void Configure(double level, Calvaza.AqMD3.Bridge.TriggerSlope slope);
    }

    public interface IAqMD3TriggerSourceMagnitude
    {
        int DwellTimeSamples { get; set; }
        Calvaza.AqMD3.Bridge.TriggerSlope Slope { get; set; }
        /// <summary>
        /// Unlike the edge form, this also takes a hysteresis value.
        /// </summary>
        void Configure(double level, double hysteresis, Calvaza.AqMD3.Bridge.TriggerSlope slope);
    }

    public interface IAqMD3TriggerSourceSelfTrigger
    {
        IAqMD3TriggerSourceSelfTriggerSquareWave SquareWave { get; }
        IAqMD3TriggerSourceSelfTriggerCustomWave CustomWave { get; }
        Calvaza.AqMD3.Bridge.SelfTriggerMode Mode { get; set; }
        void AbortGeneration();
        void InitiateGeneration();
        double PulseDuration { get; set; }
    }

    public interface IAqMD3TriggerSourceSelfTriggerCustomWave
    {
        void LoadConfigurationFile(string path);
    }

    public interface IAqMD3TriggerSourceSelfTriggerSquareWave
    {
        double DutyCycle { get; set; }
        double Frequency { get; set; }
        Calvaza.AqMD3.Bridge.TriggerSlope Slope { get; set; }
        /// <summary>
        /// The arguments come in the order frequency, duty cycle, slope, which differs from the
        /// order of the properties above.
        /// </summary>
        void Configure(double frequency, double dutyCycle, Calvaza.AqMD3.Bridge.TriggerSlope slope);
    }

    /// <summary>
    /// These collection interfaces add no members of their own; each only fixes the item type of
    /// the IVI repeated capability collection.
    /// </summary>
    public interface IAqMD3ChannelCollection : Ivi.Driver.IIviRepeatedCapabilityCollection<IAqMD3Channel> { }
    public interface IAqMD3StreamCollection : Ivi.Driver.IIviRepeatedCapabilityCollection<IAqMD3Stream> { }
    public interface IAqMD3TriggerSourceCollection : Ivi.Driver.IIviRepeatedCapabilityCollection<IAqMD3TriggerSource> { }
    public interface IAqMD3LogicDeviceCollection : Ivi.Driver.IIviRepeatedCapabilityCollection<IAqMD3LogicDevice> { }
    public interface IAqMD3LogicDeviceMemoryBankCollection : Ivi.Driver.IIviRepeatedCapabilityCollection<IAqMD3LogicDeviceMemoryBank> { }
    public interface IAqMD3ControlIOCollection : Ivi.Driver.IIviRepeatedCapabilityCollection<IAqMD3ControlIO> { }
    public interface IAqMD3DDCCoreCollection : Ivi.Driver.IIviRepeatedCapabilityCollection<IAqMD3DDCCore> { }
    public interface IAqMD3MonitoringValueCollection : Ivi.Driver.IIviRepeatedCapabilityCollection<IAqMD3MonitoringValue> { }
    public interface IAqMD3PrivateFirmwareCollection : Ivi.Driver.IIviRepeatedCapabilityCollection<IAqMD3PrivateFirmware> { }
    public interface IAqMD3PrivateCalibrationStepCollection : Ivi.Driver.IIviRepeatedCapabilityCollection<IAqMD3PrivateCalibrationStep> { }

    /// <summary>
    /// The one collection interface here with a member of its own: EepromModuleGeneration belongs
    /// to the collection as a whole, not to a single store.
    /// </summary>
    public interface IAqMD3PrivateStoreCollection : Ivi.Driver.IIviRepeatedCapabilityCollection<IAqMD3PrivateStore>
    {
        IAqMD3PrivateStoresEepromModuleGeneration EepromModuleGeneration { get; }
    }

    public interface IAqMD3PrivateStoresEepromModuleGeneration
    {
        string SerialNumber { get; set; }
        string Options { get; set; }
        void SaveToFile(string path);
    }

    /// <summary>Marks the waveform containers and element buffers that this driver made.</summary>
    public interface IAqMD3WaveformCollectionIdentity : System.Collections.IEnumerable
    {
    }
}
