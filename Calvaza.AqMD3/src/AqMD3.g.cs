using System;

namespace Calvaza.AqMD3
{
    internal class AqMD3Waveform<T> : Ivi.Driver.IWaveform<T>, IAqMD3MemoryWaveform<T>
        where T : struct
    {
        private int m_firstSampleIndex;
        private int m_validPointCount;
        private T[] m_dataBuffer;

        private Ivi.Driver.PrecisionTimeSpan m_startTime;
        private Ivi.Driver.PrecisionDateTime m_triggerTime;

        private double m_offset;
        private double m_scale;

        internal AqMD3Waveform(long capacity, double intervalPerPoint)
        {
            m_dataBuffer = new T[capacity];
            m_triggerTime = Ivi.Driver.PrecisionDateTime.NotATime;

            m_startTime = Ivi.Driver.PrecisionTimeSpan.FromSeconds(0);
            this.IntervalPerPoint = Ivi.Driver.PrecisionTimeSpan.FromSeconds(intervalPerPoint);
            m_firstSampleIndex = 0;
            m_validPointCount = 0;
            m_offset = 0.0;
            m_scale = 1.0;
        }

        public T this[long index]
        {
            get { return m_dataBuffer[m_firstSampleIndex + index]; }
            set { m_dataBuffer[m_firstSampleIndex + index] = value; }
        }

        public T[] GetAllElements()
        {
            return this.GetElements(0, this.m_validPointCount);
        }

        public T[] GetElements(long index, long count)
        {
            T[] rv = new T[count];
            System.Array.Copy(m_dataBuffer, this.m_firstSampleIndex + index, rv, 0, count);
            return rv;
        }

        public double GetScaled(long index)
        {
            return Convert.ToDouble(this[index]) * this.Scale + this.Offset;
        }

        public double[] GetScaled(long index, long count)
        {
            double[] scaledData = new double[count];
            for (long x = 0; x < count; x++)
                scaledData[x] = GetScaled(index + x);
            return scaledData;
        }

        public void PutElements(T[] data)
        {
            this.PutElements(0, new ArraySegment<T>(data));
        }

        public void PutElements(long index, T[] data)
        {
            this.PutElements(index, new ArraySegment<T>(data));
        }

        public void PutElements(long index, ArraySegment<T> segment)
        {
            long items = Math.Min(segment.Count, this.Capacity - index);
            Array.Copy(segment.Array, segment.Offset,
            this.m_dataBuffer, index + this.m_firstSampleIndex, items);
            this.m_validPointCount = (int)Math.Max(items + index, this.m_validPointCount);
        }

        public long FirstValidPoint
        {
            get { return 0; }
            set { throw ZennoVex.Nimbus.ErrorService.OperationNotSupported("Waveform.FirstValidPoint", "set"); }
        }

        public long ValidPointCount
        {
            get { return m_validPointCount; }

            set
            {
                if (value > (m_dataBuffer.Length - m_firstSampleIndex))
                    throw new Ivi.Driver.ValidPointCountExceedsCapacityException(value.ToString(), this.Capacity.ToString());

                if (value < 0)
                    throw new Ivi.Driver.OutOfRangeException("ValidPointCount", value.ToString(), "Must be strict positive.");

                m_validPointCount = (int)value;
            }
        }

        public long Capacity
        {
            get
            {
                return this.m_dataBuffer.Length - m_firstSampleIndex;
            }

            set
            {
                if (value != (m_dataBuffer.Length - m_firstSampleIndex))
                {
                    T[] newBuffer = new T[value + m_firstSampleIndex];
                    Array.Copy(m_dataBuffer, newBuffer, Math.Min(newBuffer.Length, m_dataBuffer.Length));

                    if (m_validPointCount > (newBuffer.Length - m_firstSampleIndex))
                        m_validPointCount = newBuffer.Length - m_firstSampleIndex;

                    m_dataBuffer = newBuffer;
                }
            }
        }

        public bool ContainsInvalidElement
        {
            get
            {
                if (typeof(T).Equals(typeof(Double)))
                {
                    for (int i = 0; i < this.m_validPointCount; i++)
                    {
                        if (Double.IsNaN(((object)m_dataBuffer as Double[])[this.m_firstSampleIndex + i]))
                            return true;
                    }

                    return false;
                }

                throw ZennoVex.Nimbus.ErrorService.OperationNotSupported("ContainsInvalidElement", "get");
            }
            set { throw ZennoVex.Nimbus.ErrorService.OperationNotSupported("ContainsInvalidElement", "set"); }
        }

        public bool ContainsOutOfRangeElement
        {
            get
            {
                if (typeof(T).Equals(typeof(Double)))
                {
                    for (int i = 0; i < this.m_validPointCount; i++)
                    {
                        if (Double.IsInfinity(((object)m_dataBuffer as Double[])[this.m_firstSampleIndex + i]))
                            return true;
                    }

                    return false;
                }

                throw ZennoVex.Nimbus.ErrorService.OperationNotSupported("ContainsOutOfRangeElement", "get");
            }

            set { throw ZennoVex.Nimbus.ErrorService.OperationNotSupported("ContainsOutOfRangeElement", "set"); }
        }

        public Ivi.Driver.PrecisionDateTime TriggerTime
        {
            get
            {
                if (m_validPointCount > 0)
                    return m_triggerTime;
                else
                    return Ivi.Driver.PrecisionDateTime.NotATime;
            }

            set
            {
                m_triggerTime = value;
            }
        }

        public Ivi.Driver.PrecisionTimeSpan StartTime
        {
            get
            {
                if (m_validPointCount > 0)
                    return m_startTime;
                else
                    return Ivi.Driver.PrecisionTimeSpan.FromSeconds(0);
            }
        }

        public Ivi.Driver.PrecisionTimeSpan EndTime
        {
            get
            {
                if (this.ValidPointCount <= 1)
                    return this.StartTime;
                else
                    return this.StartTime + (this.IntervalPerPoint * (this.ValidPointCount - 1));
            }
        }

        public Ivi.Driver.PrecisionTimeSpan TotalTime
        {
            get
            {
                if (m_validPointCount > 0)
                    return this.EndTime - this.StartTime;
                else
                    return Ivi.Driver.PrecisionTimeSpan.FromSeconds(0);
            }
        }

        public Ivi.Driver.PrecisionTimeSpan IntervalPerPoint
        {
            get;
            private set;
        }

        public double Offset
        {
            get { return m_offset; }

            set
            {
                if (typeof(T).Equals(typeof(Double)))
                    throw new System.InvalidOperationException("Offset is fixed at 0 for Real64 waveforms");

                if (Double.IsNaN(value) || Double.IsInfinity(value))
                    throw new Ivi.Driver.OutOfRangeException();

                m_offset = value;
            }
        }

        public double Scale
        {
            get { return m_scale; }

            set
            {
                if (typeof(T).Equals(typeof(Double)))
                    throw new System.InvalidOperationException("Scale is fixed at 1 for Real64 waveforms");

                if (Double.IsNaN(value) || Double.IsInfinity(value))
                    throw new Ivi.Driver.OutOfRangeException();

                m_scale = value;
            }
        }

        public void Configure(Ivi.Driver.PrecisionTimeSpan intervalPerPoint)
        {
            this.IntervalPerPoint = intervalPerPoint;
        }

        public void Configure(Ivi.Driver.PrecisionTimeSpan intervalPerPoint, long validPointCount)
        {
            this.Configure(intervalPerPoint);
            this.ValidPointCount = validPointCount;
        }

        public void Configure(Ivi.Driver.PrecisionTimeSpan startTime, Ivi.Driver.PrecisionTimeSpan intervalPerPoint)
        {
            this.Configure(intervalPerPoint);
            m_startTime = startTime;
        }

        public void Configure(Ivi.Driver.PrecisionTimeSpan startTime, Ivi.Driver.PrecisionTimeSpan intervalPerPoint, long validPointCount)
        {
            this.Configure(intervalPerPoint, validPointCount);
            m_startTime = startTime;
        }

        public void Configure(Ivi.Driver.PrecisionTimeSpan startTime, Ivi.Driver.PrecisionTimeSpan intervalPerPoint, Ivi.Driver.PrecisionDateTime triggerTime)
        {
            this.Configure(startTime, intervalPerPoint);
            m_triggerTime = triggerTime;
        }

        public void Configure(Ivi.Driver.PrecisionTimeSpan startTime, Ivi.Driver.PrecisionTimeSpan intervalPerPoint, long validPointCount, Ivi.Driver.PrecisionDateTime triggerTime)
        {
            this.Configure(startTime, intervalPerPoint, validPointCount);
            m_triggerTime = triggerTime;
        }

        public ArraySegment<T> Data
        {
            get { return new ArraySegment<T>(m_dataBuffer, m_firstSampleIndex, m_validPointCount); }
        }

        internal void SetValidDataRange(long firstValidIndex, long validPointCount)
        {
            m_firstSampleIndex = (int)firstValidIndex;
            m_validPointCount = (int)validPointCount;
        }
    }

    public enum AcquisitionMode
    {
        Normal = 0,
        UserFDK = 15,
        Averager = 1,
        PeakDetection = 2,
        BaseBand0 = 3,
        DigitalDownConversion = 4,
    }

    public enum AcquisitionStatusResult
    {
        True = 1,
        False = 2,
        Unknown = 3,
    }

    public enum BaselineCorrectionMode
    {
        Disabled = 0,
        Continuous = 1,
        BetweenAcquisitions = 2,
    }

    public enum BaselineCorrectionPulsePolarity
    {
        Negative = 0,
        Positive = 1,
    }

    public enum CalibrationEqualization
    {
        Off = 0,
        Custom = 1,
        SmoothRollOff = 2,
        SharpRollOff = 3,
    }

    public enum DataReductionMode
    {
        Disabled = 0,
        ZeroSuppress = 1,
    }

    public interface IAqMD3
    {
        IAqMD3Acquisition Acquisition { get; }
        IAqMD3StreamCollection Streams { get; }
        IAqMD3Private Private { get; }
        IAqMD3ChannelCollection Channels { get; }
        IAqMD3Trigger Trigger { get; }
        IAqMD3LogicDeviceCollection LogicDevices { get; }
        IAqMD3Calibration Calibration { get; }
        IAqMD3Temperature Temperature { get; }
        IAqMD3ReferenceOscillator ReferenceOscillator { get; }
        IAqMD3SampleClock SampleClock { get; }
        IAqMD3ControlIOCollection ControlIOs { get; }
        IAqMD3InstrumentInfo InstrumentInfo { get; }
        IAqMD3DDCCoreCollection DDCCores { get; }
        IAqMD3TimeReference TimeReference { get; }

    }

    public interface IAqMD3AccumulatedWaveformCollection<T> : System.Collections.Generic.IEnumerable<IAqMD3AccumulatedWaveform<T>>, System.Collections.IEnumerable
    {
        new IAqMD3AccumulatedWaveform<T> this[long index] { get; set; }
        int ActualAverages { get; set; }
        long ValidWaveformCount { get; set; }
        long WaveformCount { get; }

    }

    public interface IAqMD3AccumulatedWaveform<T> : Ivi.Driver.IWaveform<T>
    {
        int Flags { get; set; }

    }

    public interface IAqMD3Acquisition
    {
        IAqMD3AcquisitionUserControl UserControl { get; }
        int NumberOfAverages { get; set; }
        IAqMD3AcquisitionTSR TSR { get; }
        long MaxSamplesPerChannel { get; }
        long NumberOfAcquiredRecords { get; }
        double SampleRate { get; set; }
        bool TimeInterleavedChannelListAuto { get; set; }
        long MinRecordSize { get; }
        long RecordSize { get; set; }
        long NumberOfRecordsToAcquire { get; set; }
        IAqMD3AcquisitionStatus Status { get; }
        long MaxFirstValidPointValue { get; }
        AcquisitionMode Mode { get; set; }
        void Initiate();
        void Abort();
        void WaitForAcquisitionComplete(int maxTimeMilliseconds);
        void ConfigureAcquisition(long numRecordsToAcquire, long recordSize, double sampleRate);
        long QueryMinWaveformMemory(int dataWidth, long numRecords, long offsetWithinRecord, long numPointsPerRecord);
        void ApplySetup();
        bool DownconversionDataScalingEnabled { get; set; }
        bool ErrorOnOverrangeEnabled { get; set; }
        Ivi.Digitizer.IWaveformCollection<double> CreateWaveformCollectionDouble(long numberOfWaveforms, long sizePerWaveform);
        Ivi.Digitizer.IWaveformCollection<short> CreateWaveformCollectionInt16(long numberOfWaveforms, long sizePerWaveform);
        Ivi.Digitizer.IWaveformCollection<Int32> CreateWaveformCollectionInt32(long numberOfWaveforms, long sizePerWaveform);
        Ivi.Digitizer.IWaveformCollection<sbyte> CreateWaveformCollectionSByte(long numberOfWaveforms, long sizePerWaveform);
        IAqMD3AccumulatedWaveformCollection<double> CreateAccumulatedWaveformCollectionDouble(long numberOfWaveforms, long sizePerWaveform);
        IAqMD3AccumulatedWaveformCollection<Int32> CreateAccumulatedWaveformCollectionInt32(long numberOfWaveforms, long sizePerWaveform);
        IAqMD3AcquisitionStreaming Streaming { get; }
        Ivi.Driver.IWaveform<double> CreateWaveformDouble(long size);
        Ivi.Driver.IWaveform<short> CreateWaveformInt16(long size);
        Ivi.Driver.IWaveform<Int32> CreateWaveformInt32(long size);
        Ivi.Driver.IWaveform<sbyte> CreateWaveformSByte(long size);
        IAqMD3DDCWaveformCollection<AqMD3ComplexSampleInt16> CreateDDCWaveformCollectionComplexSampleInt16(long numberOfWaveforms, long sizePerWaveform);
        IAqMD3DDCWaveformCollection<AqMD3ComplexSampleInt32> CreateDDCWaveformCollectionComplexSampleInt32(long numberOfWaveforms, long sizePerWaveform);
        IAqMD3DDCRawWaveformCollection<short> CreateDDCRawWaveformCollectionInt16(long numberOfWaveforms, long sizePerWaveform);
        IAqMD3DDCRawWaveformCollection<Int32> CreateDDCRawWaveformCollectionInt32(long numberOfWaveforms, long sizePerWaveform);
        IAqMD3DataElements<Int32> CreateDataElementsInt32(long numberOfElements);
        IAqMD3StreamElements<Int32> CreateStreamElementsInt32(long numberOfElements);
        DataReductionMode DataReductionMode { get; set; }

    }

    public interface IAqMD3AcquisitionStatus
    {
        AcquisitionStatusResult IsIdle { get; }
        AcquisitionStatusResult IsMeasuring { get; }
        AcquisitionStatusResult IsWaitingForTrigger { get; }

    }

    public interface IAqMD3AcquisitionStreaming
    {
        StreamingMode Mode { get; set; }

    }

    public interface IAqMD3AcquisitionTSR
    {
        bool Enabled { get; set; }
        bool IsAcquisitionComplete { get; }
        bool MemoryOverflowOccurred { get; }
        void Continue();
    }

    public interface IAqMD3AcquisitionUserControl
    {
        bool IOFixedLatencyEnabled { get; set; }
        UserControlCountersMode CountersMode { get; set; }
        UserControlInterSegmentDelayMode InterSegmentDelayMode { get; set; }
        Int32 InterSegmentDelayValue { get; set; }
        Int32 PostTrigger { get; set; }
        Int32 PreTrigger { get; set; }
        UserControlTriggerEnableSource TriggerEnableSource { get; set; }
        Int32 TriggerFactor { get; set; }
        UserControlTriggerSelection TriggerSelection { get; set; }
        bool StartOnTriggerEnabled { get; set; }
        Int32 ReadControlRegisterInt32(Int32 offset);
        void StartProcessing(UserControlProcessingType processingType);
        void StartSegmentation();
        void StopProcessing(UserControlProcessingType processingType);
        void StopSegmentation();
        void WaitForProcessingComplete(string logicDevice, Int32 processingType, Int32 maxTimeMilliseconds);
        void WriteControlRegisterInt32(Int32 offset, Int32 value);
        double ConnectorToUserCoreLatency { get; }

    }

    public interface IAqMD3Calibration
    {
        bool IsRequired { get; }
        void SelfCalibrate();
        void LoadFromFile(string path);
        void SaveToFile(string path);
        void Cancel();
        CalibrationEqualization Equalization { get; set; }
        bool TargetVoltageEnabled { get; set; }

    }

    public interface IAqMD3Channel : Ivi.Driver.IIviRepeatedCapabilityIdentification
    {
        bool DataInversionEnabled { get; set; }
        IAqMD3ChannelAccumulation Accumulation { get; }
        IAqMD3ChannelPeakDetection PeakDetection { get; }
        IAqMD3ChannelMeasurement Measurement { get; }
        VerticalCoupling Coupling { get; set; }
        double InputImpedance { get; set; }
        double Range { get; set; }
        double Offset { get; set; }
        IAqMD3ChannelFilter Filter { get; }
        bool Enabled { get; set; }
        double Temperature { get; }
        string TimeInterleavedChannelList { get; set; }
        Int32 InputConnectorSelection { get; set; }
        IAqMD3ChannelMultiRecordMeasurement MultiRecordMeasurement { get; }
        void Configure(double range, double offset, VerticalCoupling coupling, bool enabled);
        string ConnectorName { get; }
        double CalibrationTargetVoltage { get; set; }

        IAqMD3ChannelBaselineCorrection BaselineCorrection { get; }
        IAqMD3ChannelZeroSuppress ZeroSuppress { get; }

    }

    public interface IAqMD3ChannelAccumulation
    {
        IAqMD3ChannelAccumulationNSA NSA { get; }
        IAqMD3ChannelAccumulationBaselineCorrection BaselineCorrection { get; }

    }

    public interface IAqMD3ChannelAccumulationBaselineCorrection
    {
        BaselineCorrectionMode Mode { get; set; }
        Int32 ThresholdHigh { get; set; }
        Int32 ThresholdLow { get; set; }
        Int32 DigitalOffset { get; set; }
        void Configure(BaselineCorrectionMode mode, Int32 thresholdHigh, Int32 thresholdLow, Int32 digitalOffset);
    }

    public interface IAqMD3ChannelAccumulationNSA
    {
        bool Enabled { get; set; }
        Int32 NoiseBase { get; set; }
        Int32 Threshold { get; set; }
        void Configure(bool enabled, Int32 threshold, Int32 noiseBase);
    }

    public interface IAqMD3ChannelBaselineCorrection
    {
        BaselineCorrectionMode Mode { get; set; }
        Int32 DigitalOffset { get; set; }
        BaselineCorrectionPulsePolarity PulsePolarity { get; set; }
        Int32 PulseThreshold { get; set; }
        void Configure(BaselineCorrectionMode mode, Int32 pulseThreshold, BaselineCorrectionPulsePolarity pulsePolarity, Int32 offset);
    }

    public interface IAqMD3ChannelFilter
    {
        double MaxFrequency { get; set; }
        double MinFrequency { get; set; }
        bool Bypass { get; set; }
        void Configure(double minFrequency, double maxFrequency);
    }

    public interface IAqMD3ChannelMeasurement
    {
        Ivi.Driver.IWaveform<double> FetchWaveform(Ivi.Driver.IWaveform<double> waveform);
        Ivi.Driver.IWaveform<short> FetchWaveform(Ivi.Driver.IWaveform<short> waveform);
        Ivi.Driver.IWaveform<Int32> FetchWaveform(Ivi.Driver.IWaveform<Int32> waveform);
        Ivi.Driver.IWaveform<sbyte> FetchWaveform(Ivi.Driver.IWaveform<sbyte> waveform);
        Ivi.Driver.IWaveform<double> ReadWaveform(Ivi.Driver.PrecisionTimeSpan maximumTime, Ivi.Driver.IWaveform<double> waveform);
        Ivi.Driver.IWaveform<short> ReadWaveform(Ivi.Driver.PrecisionTimeSpan maximumTime, Ivi.Driver.IWaveform<short> waveform);
        Ivi.Driver.IWaveform<Int32> ReadWaveform(Ivi.Driver.PrecisionTimeSpan maximumTime, Ivi.Driver.IWaveform<Int32> waveform);
        Ivi.Driver.IWaveform<sbyte> ReadWaveform(Ivi.Driver.PrecisionTimeSpan maximumTime, Ivi.Driver.IWaveform<sbyte> waveform);
        IAqMD3AccumulatedWaveformCollection<Int32> FetchAccumulatedWaveform(long firstRecord, long numberOfRecords, long offsetWithinRecord, long numberOfPointsPerRecord, IAqMD3AccumulatedWaveformCollection<Int32> waveforms);
        IAqMD3AccumulatedWaveformCollection<double> FetchAccumulatedWaveform(long firstRecord, long numberOfRecords, long offsetWithinRecord, long numberOfPointsPerRecord, IAqMD3AccumulatedWaveformCollection<double> waveforms);
    }

    public interface IAqMD3ChannelMultiRecordMeasurement
    {
        Ivi.Digitizer.IWaveformCollection<double> FetchMultiRecordWaveform(long firstRecord, long numberOfRecords, long offsetWithinRecord, long numberOfPointsPerRecord, Ivi.Digitizer.IWaveformCollection<double> waveforms);
        Ivi.Digitizer.IWaveformCollection<short> FetchMultiRecordWaveform(long firstRecord, long numberOfRecords, long offsetWithinRecord, long numberOfPointsPerRecord, Ivi.Digitizer.IWaveformCollection<short> waveforms);
        Ivi.Digitizer.IWaveformCollection<Int32> FetchMultiRecordWaveform(long firstRecord, long numberOfRecords, long offsetWithinRecord, long numberOfPointsPerRecord, Ivi.Digitizer.IWaveformCollection<Int32> waveforms);
        Ivi.Digitizer.IWaveformCollection<sbyte> FetchMultiRecordWaveform(long firstRecord, long numberOfRecords, long offsetWithinRecord, long numberOfPointsPerRecord, Ivi.Digitizer.IWaveformCollection<sbyte> waveforms);
    }

    public interface IAqMD3ChannelPeakDetection
    {
        Int32 RisingDelta { get; set; }
        Int32 FallingDelta { get; set; }
        bool AmplitudeAccumulationEnabled { get; set; }
        void Configure(Int32 risingDelta, Int32 fallingDelta, bool amplitudeAccumulationEnabled);
    }

    public interface IAqMD3ChannelZeroSuppress
    {
        Int32 Threshold { get; set; }
        Int32 Hysteresis { get; set; }
        Int32 ZeroValue { get; set; }
        Int32 PreGateSamples { get; set; }
        Int32 PostGateSamples { get; set; }

    }

    public interface IAqMD3ControlIO : Ivi.Driver.IIviRepeatedCapabilityIdentification
    {
        string Signal { get; set; }
        string AvailableSignals { get; }
        IAqMD3ControlIOAnalogOut AnalogOut { get; }

    }

    public interface IAqMD3ControlIOAnalogOut
    {
        Int32 Level { get; set; }

    }

    public interface IAqMD3DDCCore : Ivi.Driver.IIviRepeatedCapabilityIdentification
    {
        double CenterFrequency { get; set; }
        string DataSource { get; set; }
        Int64 DecimationDenominator { get; set; }
        Int64 DecimationNumerator { get; set; }
        double LOInitialPhase { get; set; }
        IAqMD3DDCWaveformCollection<AqMD3ComplexSampleInt16> FetchMultiRecordWaveform(Int64 firstRecord, Int64 numberOfRecords, Int64 offsetWithinRecord, Int64 numberOfPointsPerRecord, IAqMD3DDCWaveformCollection<AqMD3ComplexSampleInt16> waveforms);
        IAqMD3DDCWaveformCollection<AqMD3ComplexSampleInt32> FetchMultiRecordWaveform(Int64 firstRecord, Int64 numberOfRecords, Int64 offsetWithinRecord, Int64 numberOfPointsPerRecord, IAqMD3DDCWaveformCollection<AqMD3ComplexSampleInt32> waveforms);
        IAqMD3DDCRawWaveformCollection<short> FetchMultiRecordRawWaveform(Int64 firstRecord, Int64 numberOfRecords, Int64 offsetWithinRecord, Int64 numberOfPointsPerRecord, IAqMD3DDCRawWaveformCollection<short> waveforms);
        IAqMD3DDCRawWaveformCollection<Int32> FetchMultiRecordRawWaveform(Int64 firstRecord, Int64 numberOfRecords, Int64 offsetWithinRecord, Int64 numberOfPointsPerRecord, IAqMD3DDCRawWaveformCollection<Int32> waveforms);
    }

    public interface IAqMD3DDCRawWaveformCollection<T> : System.Collections.Generic.IEnumerable<IAqMD3DDCRawWaveform<T>>, System.Collections.IEnumerable
    {
        new IAqMD3DDCRawWaveform<T> this[long index] { get; set; }
        long ValidWaveformCount { get; set; }
        long WaveformCount { get; }
        long WaveformCapacity { get; }

    }

    public interface IAqMD3DDCRawWaveform<T> : Ivi.Driver.IWaveform<T>
    {
        long FirstValidElement { get; set; }
        Int32 Flags { get; }

    }

    public interface IAqMD3DDCWaveformCollection<T> : System.Collections.Generic.IEnumerable<IAqMD3DDCWaveform<T>>, System.Collections.IEnumerable
    {
        new IAqMD3DDCWaveform<T> this[long index] { get; set; }
        long ValidWaveformCount { get; set; }
        long WaveformCount { get; }
        long WaveformCapacity { get; }

    }

    public interface IAqMD3DDCWaveform<T> : Ivi.Driver.IWaveform<T>
    {
        Int32 Flags { get; }

    }

    public interface IAqMD3DataElements<T>
    {
        long FirstValidElement { get; }
        long ActualElements { get; }
        long Capacity { get; set; }
        T[] GetAllElements();
        T this[long index] { get; }

    }

    public interface IAqMD3InstrumentInfo
    {
        string SerialNumberString { get; }
        string IOVersion { get; }
        Int32 ChassisNumber { get; }
        Int32 NbrADCBits { get; }
        string Options { get; }
        IAqMD3MonitoringValueCollection MonitoringValues { get; }

    }

    public interface IAqMD3LogicDevice : Ivi.Driver.IIviRepeatedCapabilityIdentification
    {
        Int32 FirmwareStoreCount { get; }
        IAqMD3LogicDeviceMemoryBankCollection MemoryBanks { get; }
        bool SamplesUnsigned { get; set; }
        LogicDeviceStreamMode StreamMode { get; set; }
        Int32 StreamsCount { get; }
        void WriteStreamWaveformInt8(Int32 stream, byte[] samples);
        void PlaybackStreamWaveforms();
        void LoadFromFile(string path);
        IAqMD3DataElements<Int32> ReadIndirectInt32(Int32 id, Int64 startAddress, Int64 numElements, IAqMD3DataElements<Int32> elements);
        Int32 ReadRegisterInt32(Int64 offset);
        void WriteIndirectInt32(Int32 id, Int64 startAddress, Int64 numElements, Int32[] data);
        void WriteRegisterInt32(Int64 offset, Int32 value);
        void ConfigureBufferAddresses(Int32 bufferId, BufferAddresses addresses);
        BufferAddresses GetBufferAddresses(Int32 bufferId);
        CoreVersion GetCoreVersion(LogicDeviceCore coreId);
        void WriteFirmwareStoreFromFile(Int32 firmwareStore, string path);
        void WriteStreamWaveformInt16(Int32 stream, Int16[] samples);
        bool LoadFromStoreEccWarningOccurred { get; }

    }

    public interface IAqMD3LogicDeviceMemoryBank : Ivi.Driver.IIviRepeatedCapabilityIdentification
    {
        LogicDeviceMemoryBankAccessControl AccessControl { get; set; }
        LogicDeviceMemoryBankAccessMode AccessMode { get; set; }
        bool FIFOModeEnabled { get; set; }

    }

    public interface IAqMD3MemoryWaveform<T> : Ivi.Driver.IWaveform<T>
    {
        ArraySegment<T> Data { get; }

    }

    public interface IAqMD3MonitoringValue : Ivi.Driver.IIviRepeatedCapabilityIdentification
    {
        double CurrentValue { get; }
        string Unit { get; }
        double LimitHigh { get; }
        double LimitLow { get; }

    }

    public interface IAqMD3Private
    {
        IAqMD3PrivatePrivateCalibration PrivateCalibration { get; }
        IAqMD3PrivateFirmwareCollection PrivateFirmwares { get; }
        IAqMD3PrivateStoreCollection PrivateStores { get; }
        string PrivateAccessPassword { set; }
        void WriteReg32(Int32 spaceAddress, Int64 registerAddress, Int32 value);
        Int32 ReadReg32(Int32 spaceAddress, Int64 registerAddress);
        IAqMD3DataElements<Int32> ReadBurstInt32(Int32 spaceAddress, Int64 registerAddress, Int64 numberOfElements, IAqMD3DataElements<Int32> elements);
        void WriteBurstInt32(Int32 spaceAddress, Int64 registerAddress, Int32[] dataArray);
    }

    public interface IAqMD3PrivateCalibrationStep : Ivi.Driver.IIviRepeatedCapabilityIdentification
    {
        bool Enabled { get; set; }
        bool UseInputSignal { get; set; }
        bool DumpWaveforms { get; set; }
        void Characterize(string dataFilePath);
        bool IgnoreErrors { get; set; }
        void Execute();
        bool GetParamBoolean(string name);
        Int32 GetParamInt32(string name);
        double GetParamReal64(string name);
        string GetParamString(string name);
        void SetParamBoolean(string name, bool value);
        void SetParamInt32(string name, Int32 value);
        void SetParamReal64(string name, double value);
        void SetParamString(string name, string value);
    }

    public interface IAqMD3PrivateFirmware : Ivi.Driver.IIviRepeatedCapabilityIdentification
    {
        void LoadFromFile(string path);
    }

    public interface IAqMD3PrivatePrivateCalibration
    {
        string UserSignal { get; set; }
        Int32 GetCalibrationArraySize(string name);
        void GetCalibrationArrayInt16(string name, ref short[] values);
        void SetCalibrationArrayInt16(string name, short[] values);
        void GetCalibrationArrayInt32(string name, ref Int32[] values);
        void SetCalibrationArrayInt32(string name, Int32[] values);
        void GetCalibrationArrayReal64(string name, ref double[] values);
        void SetCalibrationArrayReal64(string name, double[] values);
        Int32 GetCalibrationValueInt32(string name);
        void SetCalibrationValueInt32(string name, Int32 value);
        void SetCalibrationValueString(string name, string value);
        string GetCalibrationValueString(string name);
        void SetCalibrationValueBoolean(string name, bool value);
        bool GetCalibrationValueBoolean(string name);
        double GetCalibrationValueReal64(string name);
        void SetCalibrationValueReal64(string name, double value);
        IAqMD3PrivateCalibrationStepCollection PrivateCalibrationSteps { get; }

    }

    public interface IAqMD3PrivateStore : Ivi.Driver.IIviRepeatedCapabilityIdentification
    {
        string BarCode { get; set; }
        string PartNumber { get; set; }
        string PartNumberRevision { get; set; }
        string SerialNumber { get; set; }
        string ProductionDate { get; set; }
        string TestDate { get; set; }
        void LoadFromFile(string path);
        void SaveToFile(string path);
        void LoadFromAttributes();
        void ReadAttributes();
    }
}
