// Stand-in for the IVI Foundation's shared component Ivi.Digitizer, which no registry here serves.
// It holds only the types and members that Calvaza.AqMD3 uses.
using System.Collections.Generic;
using Ivi.Driver;

namespace Ivi.Digitizer
{
    public enum AcquisitionStatusResult { True = 1, False = 2, Unknown = 3 }
    public enum ReferenceOscillatorSource { Internal = 0, External = 1 }
    public enum SampleClockSource { Internal = 0, External = 1 }
    public enum TemperatureUnits { Celsius = 0, Fahrenheit = 1, Kelvin = 2 }
    public enum Slope { Negative = 0, Positive = 1 }
    public enum TriggerCoupling { AC = 0, DC = 1, HFReject = 2, LFReject = 3, NoiseReject = 4 }
    public enum TriggerType { Edge = 1, Width = 2, Runt = 3, Glitch = 4, TV = 5, Window = 6 }
    public enum VerticalCoupling { AC = 0, DC = 1, Gnd = 2 }
    public enum SampleMode { RealTime = 0, EquivalentTime = 1 }
    public enum ArmSourceOperator { And = 0, Or = 1, None = 2 }
    public enum TriggerSourceOperator { And = 0, Or = 1, None = 2 }
    public enum TriggerModifier { None = 0, Auto = 1, AutoLevel = 2 }
    public enum ArmType { Edge = 1, Width = 2, Runt = 3, Glitch = 4, TV = 5, Window = 6 }
    public enum GlitchCondition { GreaterThan = 0, LessThan = 1 }
    public enum GlitchPolarity { Positive = 0, Negative = 1, Either = 2 }
    public enum RuntPolarity { Positive = 0, Negative = 1, Either = 2 }
    public enum TVSignalFormat { Ntsc = 0, Pal = 1, Secam = 2 }
    public enum TVTriggerEvent { Field1 = 0, Field2 = 1, AnyField = 2, AnyLine = 3, LineNumber = 4 }
    public enum TVTriggerPolarity { Positive = 0, Negative = 1 }
    public enum WidthCondition { Within = 0, Outside = 1 }
    public enum WidthPolarity { Positive = 0, Negative = 1, Either = 2 }
    public enum WindowCondition { Entering = 0, Leaving = 1 }

    public interface IWaveformCollection<T> : IEnumerable<IWaveform<T>>
    {
        IWaveform<T> this[long index] { get; set; }
        long Capacity { get; set; }
        double Offset { get; set; }
        double Scale { get; set; }
        long ValidWaveformCount { get; set; }
        long WaveformCount { get; }
        long WaveformCapacity { get; }
    }

    public interface IIviDigitizer : IIviDriver
    {
        IIviDigitizerAcquisition Acquisition { get; }
        IIviDigitizerArm Arm { get; }
        IIviDigitizerCalibration Calibration { get; }
        IIviDigitizerChannelCollection Channels { get; }
        IIviDigitizerReferenceOscillator ReferenceOscillator { get; }
        IIviDigitizerSampleClock SampleClock { get; }
        IIviDigitizerTemperature Temperature { get; }
        IIviDigitizerTrigger Trigger { get; }
    }

    public interface IIviDigitizerAcquisition
    {
        long MaxFirstValidPointValue { get; }
        long MaxSamplesPerChannel { get; }
        long MinRecordSize { get; }
        long NumberOfAcquiredRecords { get; }
        long NumberOfRecordsToAcquire { get; set; }
        long RecordSize { get; set; }
        SampleMode SampleMode { get; set; }
        double SampleRate { get; set; }
        IIviDigitizerAcquisitionStatus Status { get; }
        bool TimeInterleavedChannelListAuto { get; set; }
        void Abort();
        void ConfigureAcquisition(long numberOfRecordsToAcquire, long recordSize, double sampleRate);
        IWaveform<double> CreateWaveformDouble(long size);
        IWaveform<int> CreateWaveformInt32(long size);
        IWaveform<short> CreateWaveformInt16(long size);
        IWaveform<sbyte> CreateWaveformSByte(long size);
        IWaveformCollection<double> CreateWaveformCollectionDouble(long numberOfWaveforms, long sizePerWaveform);
        IWaveformCollection<int> CreateWaveformCollectionInt32(long numberOfWaveforms, long sizePerWaveform);
        IWaveformCollection<short> CreateWaveformCollectionInt16(long numberOfWaveforms, long sizePerWaveform);
        IWaveformCollection<sbyte> CreateWaveformCollectionSByte(long numberOfWaveforms, long sizePerWaveform);
        void Initiate();
        long QueryMinWaveformMemory(int dataWidth, long numberOfRecords, long offsetWithinRecord, long numberOfPointsPerRecord);
        void WaitForAcquisitionComplete(PrecisionTimeSpan maxTime);
    }

    public interface IIviDigitizerAcquisitionStatus
    {
        AcquisitionStatusResult IsIdle { get; }
        AcquisitionStatusResult IsMeasuring { get; }
        AcquisitionStatusResult IsWaitingForArm { get; }
        AcquisitionStatusResult IsWaitingForTrigger { get; }
    }

    public interface IIviDigitizerArm
    {
        string ActiveSource { get; set; }
        int Count { get; set; }
        PrecisionTimeSpan Delay { get; set; }
        IIviDigitizerMultiArm MultiArm { get; }
        bool OutputEnabled { get; set; }
        IIviDigitizerArmSourceCollection Sources { get; }
        void SendSoftwareArm();
    }

    public interface IIviDigitizerMultiArm
    {
        string SourceList { get; set; }
        ArmSourceOperator SourceOperator { get; set; }
        void Configure(string sourceList, ArmSourceOperator sourceOperator);
    }

    public interface IIviDigitizerArmSource
    {
        TriggerCoupling Coupling { get; set; }
        IIviDigitizerArmEdge Edge { get; }
        IIviDigitizerArmGlitch Glitch { get; }
        double Hysteresis { get; set; }
        double Level { get; set; }
        IIviDigitizerArmRunt Runt { get; }
        IIviDigitizerArmTV TV { get; }
        ArmType Type { get; set; }
        IIviDigitizerArmWidth Width { get; }
        IIviDigitizerArmWindow Window { get; }
    }

    public interface IIviDigitizerArmEdge
    {
        Slope Slope { get; set; }
        void Configure(double level, Slope slope);
    }

    public interface IIviDigitizerArmGlitch
    {
        GlitchCondition Condition { get; set; }
        PrecisionTimeSpan Width { get; set; }
        GlitchPolarity Polarity { get; set; }
        void Configure(double level, PrecisionTimeSpan width, GlitchPolarity polarity, GlitchCondition condition);
    }

    public interface IIviDigitizerArmRunt
    {
        RuntPolarity Polarity { get; set; }
        double ThresholdHigh { get; set; }
        double ThresholdLow { get; set; }
        void Configure(double thresholdLow, double thresholdHigh, RuntPolarity polarity);
    }

    public interface IIviDigitizerArmTV
    {
        int LineNumber { get; set; }
        TVTriggerPolarity Polarity { get; set; }
        TVSignalFormat SignalFormat { get; set; }
        TVTriggerEvent TriggerEvent { get; set; }
        void Configure(TVSignalFormat signalFormat, TVTriggerEvent triggerEvent, TVTriggerPolarity polarity);
    }

    public interface IIviDigitizerArmWidth
    {
        WidthCondition Condition { get; set; }
        WidthPolarity Polarity { get; set; }
        PrecisionTimeSpan ThresholdHigh { get; set; }
        PrecisionTimeSpan ThresholdLow { get; set; }
        void Configure(double level, PrecisionTimeSpan thresholdLow, PrecisionTimeSpan thresholdHigh, WidthPolarity polarity, WidthCondition condition);
    }

    public interface IIviDigitizerArmWindow
    {
        WindowCondition Condition { get; set; }
        double ThresholdHigh { get; set; }
        double ThresholdLow { get; set; }
        void Configure(double thresholdLow, double thresholdHigh, WindowCondition condition);
    }

    public interface IIviDigitizerCalibration
    {
        void SelfCalibrate();
    }

    public interface IIviDigitizerChannel
    {
        VerticalCoupling Coupling { get; set; }
        string DataInterleavedChannelList { get; set; }
        IIviDigitizerChannelDownconversion Downconversion { get; }
        bool Enabled { get; set; }
        IIviDigitizerChannelFilter Filter { get; }
        int InputConnectorSelection { get; set; }
        double InputImpedance { get; set; }
        IIviDigitizerChannelMeasurement Measurement { get; }
        IIviDigitizerChannelMultiRecordMeasurement MultiRecordMeasurement { get; }
        double Offset { get; set; }
        double Range { get; set; }
        double Temperature { get; }
        string TimeInterleavedChannelList { get; set; }
        void Configure(double range, double offset, VerticalCoupling coupling, bool enabled);
    }

    public interface IIviDigitizerChannelDownconversion
    {
        double CenterFrequency { get; set; }
        bool Enabled { get; set; }
        bool IQInterleaved { get; set; }
        void Configure(bool enabled, double centerFrequency);
    }

    public interface IIviDigitizerChannelFilter
    {
        bool Bypass { get; set; }
        double MaxFrequency { get; set; }
        double MinFrequency { get; set; }
        void Configure(double minFrequency, double maxFrequency);
    }

    public interface IIviDigitizerChannelMeasurement
    {
        IWaveform<sbyte> FetchWaveform(IWaveform<sbyte> waveform);
        IWaveform<short> FetchWaveform(IWaveform<short> waveform);
        IWaveform<int> FetchWaveform(IWaveform<int> waveform);
        IWaveform<double> FetchWaveform(IWaveform<double> waveform);
        IWaveform<sbyte> ReadWaveform(PrecisionTimeSpan maximumTime, IWaveform<sbyte> waveform);
        IWaveform<short> ReadWaveform(PrecisionTimeSpan maximumTime, IWaveform<short> waveform);
        IWaveform<int> ReadWaveform(PrecisionTimeSpan maximumTime, IWaveform<int> waveform);
        IWaveform<double> ReadWaveform(PrecisionTimeSpan maximumTime, IWaveform<double> waveform);
    }

    public interface IIviDigitizerChannelMultiRecordMeasurement
    {
        IWaveformCollection<sbyte> FetchMultiRecordWaveform(long firstRecord, long numberOfRecords, long offsetWithinRecord, long numberOfPointsPerRecord, IWaveformCollection<sbyte> waveforms);
        IWaveformCollection<short> FetchMultiRecordWaveform(long firstRecord, long numberOfRecords, long offsetWithinRecord, long numberOfPointsPerRecord, IWaveformCollection<short> waveforms);
        IWaveformCollection<int> FetchMultiRecordWaveform(long firstRecord, long numberOfRecords, long offsetWithinRecord, long numberOfPointsPerRecord, IWaveformCollection<int> waveforms);
        IWaveformCollection<double> FetchMultiRecordWaveform(long firstRecord, long numberOfRecords, long offsetWithinRecord, long numberOfPointsPerRecord, IWaveformCollection<double> waveforms);
    }

    public interface IIviDigitizerReferenceOscillator
    {
        double ExternalFrequency { get; set; }
        bool OutputEnabled { get; set; }
        ReferenceOscillatorSource Source { get; set; }
        void Configure(ReferenceOscillatorSource source, double frequency);
    }

    public interface IIviDigitizerSampleClock
    {
        double ExternalDivider { get; set; }
        double ExternalFrequency { get; set; }
        bool OutputEnabled { get; set; }
        SampleClockSource Source { get; set; }
        void Configure(SampleClockSource source, double frequency, double divider);
    }

    public interface IIviDigitizerTemperature
    {
        double BoardTemperature { get; }
        TemperatureUnits Units { get; set; }
    }

    public interface IIviDigitizerTrigger
    {
        string ActiveSource { get; set; }
        PrecisionTimeSpan Delay { get; set; }
        PrecisionTimeSpan Holdoff { get; set; }
        TriggerModifier Modifier { get; set; }
        IIviDigitizerMultiTrigger MultiTrigger { get; }
        bool OutputEnabled { get; set; }
        long PretriggerSamples { get; set; }
        IIviDigitizerTriggerSourceCollection Sources { get; }
        void SendSoftwareTrigger();
    }

    public interface IIviDigitizerMultiTrigger
    {
        string SourceList { get; set; }
        TriggerSourceOperator SourceOperator { get; set; }
        void Configure(string sourceList, TriggerSourceOperator sourceOperator);
    }

    public interface IIviDigitizerTriggerSource
    {
        TriggerCoupling Coupling { get; set; }
        IIviDigitizerTriggerEdge Edge { get; }
        IIviDigitizerTriggerGlitch Glitch { get; }
        double Hysteresis { get; set; }
        double Level { get; set; }
        IIviDigitizerTriggerRunt Runt { get; }
        IIviDigitizerTriggerTV TV { get; }
        TriggerType Type { get; set; }
        IIviDigitizerTriggerWidth Width { get; }
        IIviDigitizerTriggerWindow Window { get; }
    }

    public interface IIviDigitizerTriggerEdge
    {
        Slope Slope { get; set; }
        void Configure(double level, Slope slope);
    }

    public interface IIviDigitizerTriggerGlitch
    {
        GlitchCondition Condition { get; set; }
        GlitchPolarity Polarity { get; set; }
        PrecisionTimeSpan Width { get; set; }
        void Configure(double level, PrecisionTimeSpan width, GlitchPolarity polarity, GlitchCondition condition);
    }

    public interface IIviDigitizerTriggerRunt
    {
        RuntPolarity Polarity { get; set; }
        double ThresholdHigh { get; set; }
        double ThresholdLow { get; set; }
        void Configure(double thresholdLow, double thresholdHigh, RuntPolarity polarity);
    }

    public interface IIviDigitizerTriggerTV
    {
        int LineNumber { get; set; }
        TVTriggerPolarity Polarity { get; set; }
        TVSignalFormat SignalFormat { get; set; }
        TVTriggerEvent TriggerEvent { get; set; }
        void Configure(TVSignalFormat signalFormat, TVTriggerEvent triggerEvent, TVTriggerPolarity polarity);
    }

    public interface IIviDigitizerTriggerWidth
    {
        WidthCondition Condition { get; set; }
        WidthPolarity Polarity { get; set; }
        PrecisionTimeSpan ThresholdHigh { get; set; }
        PrecisionTimeSpan ThresholdLow { get; set; }
        void Configure(double level, PrecisionTimeSpan thresholdLow, PrecisionTimeSpan thresholdHigh, WidthPolarity polarity, WidthCondition condition);
    }

    public interface IIviDigitizerTriggerWindow
    {
        WindowCondition Condition { get; set; }
        double ThresholdHigh { get; set; }
        double ThresholdLow { get; set; }
        void Configure(double thresholdLow, double thresholdHigh, WindowCondition condition);
    }

    public interface IIviDigitizerChannelCollection : IIviRepeatedCapabilityCollection<IIviDigitizerChannel>
    {
    }

    public interface IIviDigitizerTriggerSourceCollection : IIviRepeatedCapabilityCollection<IIviDigitizerTriggerSource>
    {
    }

    public interface IIviDigitizerArmSourceCollection : IIviRepeatedCapabilityCollection<IIviDigitizerArmSource>
    {
    }
}
