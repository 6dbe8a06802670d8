/*
 * Declares the interfaces and enums a bridge layer uses to drive a digitizer: channels,
 * calibration, DDC cores, logic devices, module synchronization, monitoring and low-level register
 * access. The root IAcquisition interface exposes its sub-objects (Streaming, Status, TSR,
 * UserControl) as get-only properties, so a caller walks a tree of interfaces from one object.
 * Types with several instances derive from IRepCap, and IDelayControlCollection derives from
 * IRepCapCollection<IDelayControl>. Every waveform and indirect-read method takes its data buffer
 * by ref, so an implementation may hand back a different array. Timing, validity and scaling
 * results come back through out parameters.
 */
using System;
using AqMD3CommonTypes;

namespace Calvaza.AqMD3.Bridge
{
    /// <summary>
    /// Puts configuration properties next to the Initiate, WaitForAcquisitionComplete and Abort
    /// calls. ConfigureAcquisition takes the same three quantities that NumRecordsToAcquire,
    /// RecordSize and SampleRate expose one at a time.
    /// </summary>
    public interface IAcquisition
    {
        void Abort();
        void ApplySetup();
        void ConfigureAcquisition( long NumRecordsToAcquire,long RecordSize,double SampleRate);
        void Initiate();
        /// <summary>
        /// Takes a data width plus the numRecords, offsetWithinRecord and numPointsPerRecord
        /// arguments that the multi-record fetch methods also take, and returns a long count.
        /// </summary>
        long QueryMinWaveformMemory( Int32 dataWidth,long numRecords,long offsetWithinRecord,long numPointsPerRecord);
        /// <summary>
        /// The timeout is an Int32 count of milliseconds, the same unit the Read* waveform methods
        /// and WaitForProcessingComplete use.
        /// </summary>
        void WaitForAcquisitionComplete( Int32 maxTimeMilliseconds);
        IAcquisitionStreaming Streaming { get; }

        bool DownconversionDataScalingEnabled { get; set; }
        bool ErrorOnOverrangeEnabled { get; set; }
        long MaxFirstValidPointValue { get; }
        long MaxSamplesPerChannel { get; }
        long MinRecordSize { get; }
        /// <summary>
        /// Mode and DataReductionMode are typed by the enums below. The interface itself places no
        /// constraint on which combinations may be set together.
        /// </summary>
        AcquisitionMode Mode { get; set; }
        DataReductionModeT DataReductionMode { get; set; }
        long NumAcquiredRecords { get; }
        Int32 NumberOfAverages { get; set; }
        long NumRecordsToAcquire { get; set; }
        long RecordSize { get; set; }
        double SampleRate { get; set; }
        /// <summary>
        /// Each Status property returns the three-valued AcquisitionStatusResult, not a bool.
        /// </summary>
        IAcquisitionStatus Status { get; }
        bool TimeInterleavedChannelListAuto { get; set; }
        IAcquisitionTSR TSR { get; }
        IAcquisitionUserControl UserControl { get; }
    }

    /// <summary>
    /// The member values are explicit and do not follow declaration order: UserFDK = 15 is listed
    /// second. Casts to and from integers depend on these numbers, not on position. Reordering the
    /// members is harmless, but changing a number changes what an integer maps to.
    /// </summary>
    public enum AcquisitionMode
    {
        Normal = 0, UserFDK = 15, Averager = 1, PeakDetection = 2, BaseBand0 = 3
    }
    /// <summary>
    /// Disabled = 0, so default(DataReductionModeT) and any zero-initialized field of this type
    /// read as Disabled.
    /// </summary>
    public enum DataReductionModeT
	{
		Disabled=0,
		ZeroSuppress=1
	}
    /// <summary>
    /// Used as the type of IDelayControl.Range. Default = 0 is also the value of an uninitialized
    /// field.
    /// </summary>
    public enum DelayControlRange
    {
        Default = 0,
        Extended = 1
    }

    /// <summary>
    /// Numbering starts at 1, so default(AcquisitionStatusResult) is 0, which matches no named
    /// member. An uninitialized value is therefore neither True, False nor Unknown, and a switch
    /// over the three names falls through to its default branch.
    /// </summary>
    public enum AcquisitionStatusResult
    {
        True = 1,
        False = 2,
        Unknown = 3,
    }

    /// <summary>
    /// Callers must handle Unknown as well as True and False. Comparing the result against True
    /// alone treats both False and Unknown as "not".
    /// </summary>
    public interface IAcquisitionStatus
    {
        AcquisitionStatusResult IsIdle { get; }
        AcquisitionStatusResult IsMeasuring { get; }
        AcquisitionStatusResult IsWaitingForTrigger { get; }
        AcquisitionStatusResult IsWaitingForArm { get; }
    }

    public interface IAcquisitionStreaming
    {
        StreamingMode Mode { get; set; }
    }

    /// <summary>
    /// Enabled is the only writable member. IsAcquisitionComplete and MemoryOverflowOccurred are
    /// read-only flags, and Continue is the only action.
    /// </summary>
    public interface IAcquisitionTSR
    {
        void Continue();
        bool Enabled { get; set; }
        bool IsAcquisitionComplete { get; }
        bool MemoryOverflowOccurred { get; }
    }

    /// <summary>
    /// Control-register offsets here are Int32, whereas ILogicDevice and IPrivate take long
    /// register offsets.
    /// </summary>
    public interface IAcquisitionUserControl
    {
        Int32 ReadControlRegisterInt32( Int32 offset);
        /// <summary>
        /// Start and Stop take the UserControlProcessingType enum for the processing type.
        /// </summary>
        void StartProcessing( UserControlProcessingType processingType);
        void StartSegmentation();
        void StopProcessing( UserControlProcessingType processingType);
        void StopSegmentation();
        /// <summary>
        /// This method takes the processing type as a plain Int32 plus a logic-device name string.
        /// A caller holding a UserControlProcessingType must cast it to Int32 to call this method.
        /// </summary>
        void WaitForProcessingComplete( string logicDevice,Int32 processingType,Int32 maxTimeMilliseconds);
        void WriteControlRegisterInt32( Int32 offset,Int32 value);
        UserControlCountersMode CountersMode { get; set; }
        bool IOFixedLatencyEnabled { get; set; }
        UserControlInterSegmentDelayMode InterSegmentDelayMode { get; set; }
        Int32 InterSegmentDelayValue { get; set; }
        Int32 PostTrigger { get; set; }
        Int32 PreTrigger { get; set; }
        bool StartOnTriggerEnabled { get; set; }
        UserControlTriggerEnableSource TriggerEnableSource { get; set; }
        Int32 TriggerFactor { get; set; }
        UserControlTriggerSelection TriggerSelection { get; set; }
        double ConnectorToUserCoreLatency { get; }
    }

    /// <summary>
    /// Calibration state and files go through string paths. DelayControls gives access to the
    /// delay-control instances, plus the collection-wide Enabled flag.
    /// </summary>
    public interface ICalibration
    {
        void Cancel();
        void LoadFromFile( string path);
        void SaveToFile( string path);
        void SelfCalibrate();
        IDelayControlCollection DelayControls { get; }
        bool IsRequired { get; }
        CalibrationEqualization Equalization { get; set; }
        bool TargetVoltageEnabled { get; set; }
    }

    /// <summary>
    /// Shared by IChannelBaselineCorrection and IChannelAccumulationBaselineCorrection. Disabled =
    /// 0 is the default value for either Mode property's backing type.
    /// </summary>
    public enum BaselineCorrectionMode
    {
        Disabled = 0, Continuous = 1, BetweenAcquisitions = 2
    }
    /// <summary>
    /// Used only by IChannelBaselineCorrection.PulsePolarity.
    /// </summary>
    public enum BaselineCorrectionPulsePolarity
    {
        Negative = 0, Positive = 1
    }

    /// <summary>
    /// Configure sets range, offset, coupling and enabled in one call. The same four values also
    /// exist as separate properties, so they can be changed individually. The remaining members are
    /// sub-interfaces for per-channel processing blocks and data retrieval.
    /// </summary>
    public interface IChannel : IRepCap
	{
        void Configure( double range,double offset,VerticalCoupling coupling,bool enabled);
        IChannelZeroSuppress ZeroSuppress { get; }
        IChannelBaselineCorrection BaselineCorrection { get; }
        IChannelAccumulation Accumulation { get; }
        string ConnectorName { get; }
        VerticalCoupling Coupling { get; set; }
        bool DataInversionEnabled { get; set; }
        Int32 InputConnectorSelection { get; set; }
        double InputImpedance { get; set; }
        bool Enabled { get; set; }
        IChannelFilter Filter { get; }
        IChannelMeasurement Measurement { get; }
        IChannelMultiRecordMeasurement MultiRecordMeasurement { get; }
        double Offset { get; set; }
        IChannelPeakDetection PeakDetection { get; }
        double Range { get; set; }
        double Temperature { get; }
        string TimeInterleavedChannelList { get; set; }
        double CalibrationTargetVoltage { get; set; }
	}
    public interface IChannelFilter
    {
        /// <summary>
        /// Configure takes the same pair of frequencies that MinFrequency and MaxFrequency expose
        /// separately.
        /// </summary>
        void Configure( double minFrequency, double maxFrequency);
        double MaxFrequency { get; set; }
        double MinFrequency { get; set; }
        bool Bypass { get; set; }
    }

    /// <summary>
    /// Single-record retrieval comes in two families. Fetch* takes no timeout. Read* takes an Int32
    /// maxTimeMilliseconds as its first argument and otherwise returns the same out values. The
    /// integer variants also return scaleFactor and scaleOffset, while the Real64 variants omit
    /// them.
    /// </summary>
    public interface IChannelMeasurement
    {
        /// <summary>
        /// Unlike the single-record fetches, this takes a record window and returns per-record
        /// arrays, plus actualAverages and flags. xIncrement and the scale pair stay single values
        /// shared by all records.
        /// </summary>
        void FetchAccumulatedWaveformInt32( long firstRecord,long numRecords,long offsetWithinRecord,long numPointsPerRecord,ref Int32[] waveformArray,out Int32 actualAverages,out long actualRecords,out long[] actualPoints,out long[] firstValidPoint,out double initialXOffset,out double[] initialXTimeSeconds,out double[] initialXTimeFraction,out double xIncrement,out double scaleFactor,out double scaleOffset,out Int32[] flags);
        /// <summary>
        /// Same shape as the Int32 accumulated fetch, minus scaleFactor and scaleOffset.
        /// </summary>
        void FetchAccumulatedWaveformReal64( long firstRecord,long numRecords,long offsetWithinRecord,long numPointsPerRecord,ref double[] waveformArray,out Int32 actualAverages,out long actualRecords,out long[] actualPoints,out long[] firstValidPoint,out double initialXOffset,out double[] initialXTimeSeconds,out double[] initialXTimeFraction,out double xIncrement,out Int32[] flags);
        void FetchWaveformReal64(
            ref double[] waveformArray,
            out long actualPoints,
            out long firstValidPoint,
            out double initialXOffset,
            out double initialXTimeSeconds,
            out double initialXTimeFraction,
            out double xIncrement
        );
        void FetchWaveformInt8( ref sbyte[] waveformArray,out long actualPoints,out long firstValidPoint,out double initialXOffset,out double initialXTimeSeconds,out double initialXTimeFraction,out double xIncrement,out double scaleFactor,out double scaleOffset);
        void FetchWaveformInt16( ref short[] waveformArray,out long actualPoints,out long firstValidPoint,out double initialXOffset,out double initialXTimeSeconds,out double initialXTimeFraction,out double xIncrement,out double scaleFactor,out double scaleOffset);
        void FetchWaveformInt32( ref int[] waveformArray,out long actualPoints,out long firstValidPoint,out double initialXOffset,out double initialXTimeSeconds,out double initialXTimeFraction,out double xIncrement,out double scaleFactor,out double scaleOffset);
        /// <summary>
        /// Read variants add the leading timeout; their out list is identical to the matching Fetch
        /// variant.
        /// </summary>
        void ReadWaveformInt16( Int32 maxTimeMilliseconds,ref short[] waveformArray,out long actualPoints,out long firstValidPoint,out double initialXOffset,out double initialXTimeSeconds,out double initialXTimeFraction,out double xIncrement,out double scaleFactor,out double scaleOffset);
        void ReadWaveformInt32( Int32 maxTimeMilliseconds,ref int[] waveformArray,out long actualPoints,out long firstValidPoint,out double initialXOffset,out double initialXTimeSeconds,out double initialXTimeFraction,out double xIncrement,out double scaleFactor,out double scaleOffset);
        void ReadWaveformInt8( Int32 maxTimeMilliseconds,ref sbyte[] waveformArray,out long actualPoints,out long firstValidPoint,out double initialXOffset,out double initialXTimeSeconds,out double initialXTimeFraction,out double xIncrement,out double scaleFactor,out double scaleOffset);
        void ReadWaveformReal64(
            Int32 maxTimeMilliseconds,
            ref double[] waveformArray,
            out long actualPoints,
            out long firstValidPoint,
            out double initialXOffset,
            out double initialXTimeSeconds,
            out double initialXTimeFraction,
            out double xIncrement
        );
	}
    /// <summary>
    /// Per-record results (actualPoints, firstValidPoint, initialXOffset and the two initial-time
    /// arrays) are arrays indexed by record. xIncrement and the scale pair are single values, so
    /// all records in one call share one time step and one scaling.
    /// </summary>
    public interface IChannelMultiRecordMeasurement
    {
        void FetchMultiRecordWaveformInt16( long firstRecord,long numRecords,long offsetWithinRecord,long numPointsPerRecord,ref short[] waveformArray,out long actualRecords,out long[] actualPoints,out long[] firstValidPoint,out double[] initialXOffset,out double[] initialXTimeSeconds,out double[] initialXTimeFraction,out double xIncrement,out double scaleFactor,out double scaleOffset);
        void FetchMultiRecordWaveformInt8( long firstRecord,long numRecords,long offsetWithinRecord,long numPointsPerRecord,ref sbyte[] waveformArray,out long actualRecords,out long[] actualPoints,out long[] firstValidPoint,out double[] initialXOffset,out double[] initialXTimeSeconds,out double[] initialXTimeFraction,out double xIncrement,out double scaleFactor,out double scaleOffset);
        void FetchMultiRecordWaveformInt32( long firstRecord,long numRecords,long offsetWithinRecord,long numPointsPerRecord,ref int[] waveformArray,out long actualRecords,out long[] actualPoints,out long[] firstValidPoint,out double[] initialXOffset,out double[] initialXTimeSeconds,out double[] initialXTimeFraction,out double xIncrement,out double scaleFactor,out double scaleOffset);
        /// <summary>
        /// The Real64 variant returns no scaleFactor or scaleOffset.
        /// </summary>
        void FetchMultiRecordWaveformReal64( long firstRecord,long numRecords,long offsetWithinRecord,long numPointsPerRecord,ref double[] waveformArray,out long actualRecords,out long[] actualPoints,out long[] firstValidPoint,out double[] initialXOffset,out double[] initialXTimeSeconds,out double[] initialXTimeFraction,out double xIncrement);
    }

    public interface IChannelPeakDetection
    {
        /// <summary>
        /// Configure takes the same three values exposed by RisingDelta, FallingDelta and
        /// AmplitudeAccumulationEnabled.
        /// </summary>
        void Configure( Int32 risingDelta,Int32 fallingDelta,bool amplitudeAccumulationEnabled);
        Int32 RisingDelta { get; set; }
        Int32 FallingDelta { get; set; }
        bool AmplitudeAccumulationEnabled { get; set; }
    }

    /// <summary>
    /// There is no Configure method here, so each of the five Int32 settings is set through its own
    /// property.
    /// </summary>
    public interface IChannelZeroSuppress
    {
        Int32 Threshold { get; set; }
        Int32 Hysteresis { get; set; }
        Int32 ZeroValue { get; set; }
        Int32 PreGateSamples { get; set; }
        Int32 PostGateSamples { get; set; }
    }

    public interface IChannelAccumulation
    {
        IChannelAccumulationNSA NSA { get; }
        IChannelAccumulationBaselineCorrection BaselineCorrection { get; }
    }

    /// <summary>
    /// Configure takes enabled, threshold and noiseBase in that order, matching the three
    /// properties.
    /// </summary>
    public interface IChannelAccumulationNSA
    {
        void Configure( bool enabled,Int32 threshold,Int32 noiseBase);
        bool Enabled { get; set; }
        Int32 NoiseBase { get; set; }
        Int32 Threshold { get; set; }
    }

    /// <summary>
    /// Unlike IChannelBaselineCorrection, this uses a ThresholdHigh/ThresholdLow pair and has no
    /// pulse polarity. Both share BaselineCorrectionMode and DigitalOffset.
    /// </summary>
    public interface IChannelAccumulationBaselineCorrection
    {
        void Configure( BaselineCorrectionMode mode,Int32 thresholdHigh,Int32 thresholdLow,Int32 digitalOffset);
        Int32 DigitalOffset { get; set; }
        BaselineCorrectionMode Mode { get; set; }
        Int32 ThresholdHigh { get; set; }
        Int32 ThresholdLow { get; set; }
    }

    /// <summary>
    /// Configure takes mode, pulseThreshold, pulsePolarity and digitalOffset. Note that this
    /// argument order differs from the property declaration order below.
    /// </summary>
    public interface IChannelBaselineCorrection
    {
        void Configure( BaselineCorrectionMode mode,Int32 pulseThreshold,BaselineCorrectionPulsePolarity pulsePolarity,Int32 digitalOffset);
        BaselineCorrectionMode Mode { get; set; }
        Int32 PulseThreshold { get; set; }
        BaselineCorrectionPulsePolarity PulsePolarity { get; set; }
        Int32 DigitalOffset { get; set; }
    }

    /// <summary>
    /// Signal is read-write, while AvailableSignals is a read-only string.
    /// </summary>
    public interface IControlIO : IRepCap
    {
        string Signal { get; set; }
        string AvailableSignals { get; }
        IControlIOAnalogOut AnalogOut { get; }
    }
    public interface IControlIOAnalogOut
    {
        Int32 Level { get; set; }
    }

    /// <summary>
    /// The decimation ratio is held as two long properties, a numerator and a denominator. There
    /// are two fetch families. The complex fetches fill arrays of AqMD3ComplexSample structs. The
    /// raw fetches fill flat short or int arrays and name their validity output firstValidElement
    /// rather than firstValidPoint.
    /// </summary>
    public interface IDDCCore : IRepCap
    {
        double CenterFrequency { get; set; }
        string DataSource { get; set; }
        long DecimationDenominator { get; set; }
        long DecimationNumerator { get; set; }
        double LOInitialPhase { get; set; }
        /// <summary>
        /// All DDC fetches take a record window and return per-record arrays, one shared xIncrement
        /// and scale pair, and a flags array.
        /// </summary>
        void FetchMultiRecordWaveformInt16(
                long firstRecord,
                long numRecords,
                long offsetWithinRecord,
                long numPointsPerRecord,
                ref AqMD3ComplexSampleInt16[] waveformArray,
                out long actualRecords,
                out long[] actualPoints,
                out long[] firstValidPoint,
                out double[] initialXOffset,
                out double[] initialXTimeSeconds,
                out double[] initialXTimeFraction,
                out double xIncrement,
                out double scaleFactor,
                out double scaleOffset,
                out Int32[] flags
            );
        void FetchMultiRecordWaveformInt32(
                long firstRecord,
                long numRecords,
                long offsetWithinRecord,
                long numPointsPerRecord,
                ref AqMD3ComplexSampleInt32[] waveformArray,
                out long actualRecords,
                out long[] actualPoints,
                out long[] firstValidPoint,
                out double[] initialXOffset,
                out double[] initialXTimeSeconds,
                out double[] initialXTimeFraction,
                out double xIncrement,
                out double scaleFactor,
                out double scaleOffset,
                out Int32[] flags
            );
        /// <summary>
        /// The raw form writes into a plain short[] instead of complex structs. Its per-record
        /// validity index is reported as an element position.
        /// </summary>
        void FetchMultiRecordRawWaveformInt16(
                long firstRecord,
                long numRecords,
                long offsetWithinRecord,
                long numPointsPerRecord,
                ref short[] waveformArray,
                out long actualRecords,
                out long[] actualPoints,
                out long[] firstValidElement,
                out double[] initialXOffset,
                out double[] initialXTimeSeconds,
                out double[] initialXTimeFraction,
                out double xIncrement,
                out double scaleFactor,
                out double scaleOffset,
                out Int32[] flags
            );
        void FetchMultiRecordRawWaveformInt32(
                long firstRecord,
                long numRecords,
                long offsetWithinRecord,
                long numPointsPerRecord,
                ref int[] waveformArray,
                out long actualRecords,
                out long[] actualPoints,
                out long[] firstValidElement,
                out double[] initialXOffset,
                out double[] initialXTimeSeconds,
                out double[] initialXTimeFraction,
                out double xIncrement,
                out double scaleFactor,
                out double scaleOffset,
                out Int32[] flags
            );
    }

    /// <summary>
    /// Min and Max are read-only bounds; Value and Range are writable.
    /// </summary>
    public interface IDelayControl : IRepCap
    {
        Int32 Max { get; }
        Int32 Min { get; }
        Int32 Value { get; set; }
        DelayControlRange Range { get; set; }
    }

    /// <summary>
    /// Adds one collection-wide Enabled flag on top of the repeated-capability collection.
    /// </summary>
    public interface IDelayControlCollection : IRepCapCollection<IDelayControl>
    {
        bool Enabled { get; set; }
    }
    public interface IDriverOperation
    {
        bool RangeCheck { get; set; }
    }

    /// <summary>
    /// Every member is read-only. MonitoringValues leads to the IMonitoringValue instances.
    /// </summary>
    public interface IInstrumentInfo
    {
        Int32 ChassisNumber { get; }
        string FirmwareRevision { get; }
        string IOVersion { get; }
        IMonitoringValueCollection MonitoringValues { get; }
        string Model { get; }
        Int32 NbrADCBits { get; }
        string Options { get; }
        string SerialNumber { get; }
    }

    /// <summary>
    /// Register offsets are long. Indirect reads fill a ref Int32 array and report actualElements
    /// and firstValidElement. Indirect writes take the array by value with an explicit numElements.
    /// </summary>
    public interface ILogicDevice : IRepCap
    {
        void ConfigureBufferAddresses( Int32 bufferId,long baseAddress,long limit);
        void GetBufferAddresses( Int32 bufferId,out long baseAddress,out long limit);
        void GetCoreVersion( LogicDeviceCore coreId,out Int32 version,out string versionString);
        void LoadFromFile( string path);
        void PlaybackStreamWaveforms();
        void ReadIndirectInt32( Int32 id,long startAddress,long numElements,ref Int32[] data,out long actualElements,out long firstValidElement);
        Int32 ReadRegisterInt32( long offset);
        void WriteFirmwareStoreFromFile( Int32 firmwareStore,string path);
        void WriteIndirectInt32( Int32 id,long startAddress,long numElements,Int32[] data);
        void WriteRegisterInt32( long offset,Int32 value);
        /// <summary>
        /// Stream writes take byte[] for 8-bit samples, while the channel fetch methods use
        /// sbyte[].
        /// </summary>
        void WriteStreamWaveformInt8( Int32 stream,byte[] samples);
        void WriteStreamWaveformInt16( Int32 stream,short[] samples);
        Int32 FirmwareStoreCount { get; }
        ILogicDeviceIFDLCollection IFDLs { get; }
        ILogicDeviceMemoryBankCollection MemoryBanks { get; }
        bool LoadFromStoreEccWarningOccurred { get; }
        bool SamplesUnsigned { get; set; }
        LogicDeviceStreamMode StreamMode { get; set; }
        Int32 StreamsCount { get; }
    }

    public interface ILogicDeviceIFDL : IRepCap
    {
        bool CheckSelfTestReceiver();
        void StartSelfTestReceiver();
        void StartSelfTestTransmitter();
        bool Enabled { get; set; }
        bool IsActive { get; }
    }

    public interface ILogicDeviceMemoryBank : IRepCap
    {
        LogicDeviceMemoryBankAccessControl AccessControl { get; set; }
        LogicDeviceMemoryBankAccessMode AccessMode { get; set; }
        bool FIFOModeEnabled { get; set; }
    }

    /// <summary>
    /// Slaves are passed in and returned as Int32 arrays, the same integer type as Handle and
    /// MasterModuleHandle.
    /// </summary>
    public interface IModuleSynchronization
    {
        void ConfigureSlaves( Int32[] slaves);
        Int32[] GetSlaves();
        Int32 Handle { get; }
        Int32 MasterModuleHandle { get; }
    }

    /// <summary>
    /// Exposes a current value, a low limit, a high limit and a unit string, all read-only.
    /// </summary>
    public interface IMonitoringValue : IRepCap
    {
        double CurrentValue { get; }
        double LimitHigh { get; }
        double LimitLow { get; }
        string Unit { get; }
    }

    /// <summary>
    /// Each register is addressed by an Int32 space plus a long register address. WriteBurstInt32
    /// takes its array by ref, unlike ILogicDevice.WriteIndirectInt32. PrivateAccessPassword is
    /// write-only, with no getter.
    /// </summary>
    public interface IPrivate
    {
        void ReadBurstInt32( Int32 spaceAddress,long registerAddress,long numberOfElements,ref Int32[] dataArray,out long actualElements,out long firstValidElement);
        Int32 ReadReg32( Int32 spaceAddress,long registerAddress);
        void WriteReg32( Int32 spaceAddress,long registerAddress,Int32 value);
        void WriteBurstInt32( Int32 spaceAddress,long registerAddress,ref int[] dataArray);
        IPrivatePrivateDataLock PrivateDataLock { get; }
        IPrivatePrivateCalibration PrivateCalibration { get; }
        IPrivateFirmwareCollection PrivateFirmwares { get; }
        IPrivateStoreCollection PrivateStores { get; }
        string PrivateAccessPassword { set; }
    }
    /// <summary>
    /// Step parameters are looked up by name through typed pairs of get and set methods for bool,
    /// Int32, double and string. A caller must use the accessor whose type matches the parameter.
    /// </summary>
    public interface IPrivateCalibrationStep : IRepCap
    {
        bool Enabled { get; set; }
        bool UseInputSignal { get; set; }
        bool DumpWaveforms { get; set; }
        bool IgnoreErrors { get; set; }
        void Characterize( string dataFilePath);
        void Execute();
        bool GetParamBoolean( string name);
        Int32 GetParamInt32( string name);
        double GetParamReal64( string name);
        string GetParamString( string name);
        void SetParamBoolean( string name,bool value);
        void SetParamInt32( string name,Int32 value);
        void SetParamReal64( string name,double value);
        void SetParamString( string name,string value);
    }
    /// <summary>
    /// Exposes only a file-based firmware load taking a path string.
    /// </summary>
    public interface IPrivateFirmware : IRepCap
    {
        void LoadFirmwareFromFile( string path);
    }
}
