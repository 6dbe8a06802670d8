/*
 * Presents one digitizer channel through many IVI-style interfaces at once. Each facet property
 * (ZeroSuppress, Accumulation, Filter and the rest) returns this same object, so every facet reads
 * and writes this channel's settings. Most properties forward to typed attribute getters and
 * setters, each keyed by a fixed numeric ID. Where two interfaces declare a member with the same
 * name, an explicit implementation sends one of them to a different ID. The Fetch methods forward
 * to matching Core methods, and the PrepareWaveformArray overloads size a caller's buffer by
 * asking Root.Acquisition for the minimum waveform memory.
 */
using System;
using Ivi.Digitizer;

namespace Calvaza.AqMD3.Bridge
{
    internal partial class Channel : RepCap, IChannel, IChannelBaselineCorrection, IChannelAccumulation, IChannelAccumulationBaselineCorrection, IChannelAccumulationNSA, IChannelFilter, IChannelMeasurement, IChannelMultiRecordMeasurement, IChannelPeakDetection, IChannelZeroSuppress
    {
        /// <summary>
        /// Keeps a caller's non-empty array unchanged and reports its length, without making a
        /// query. For null or a zero-length array, it asks Root.Acquisition.QueryMinWaveformMemory
        /// with 32, which matches int's width in bits, and allocates that many elements. For
        /// example, an int[1000] passed in yields waveformArraySize 1000 and is not checked against
        /// the query result, while null or new int[0] is replaced by a fresh array of the queried
        /// size.
        /// </summary>
        private void PrepareWaveformArray(ref int[] waveformArray, long numRecords, long offsetWithinRecord, long numPointsPerRecord, out long waveformArraySize)
        {
            // A zero-length array falls through to allocation just as null does.
            if (waveformArray != null && waveformArray.Length != 0)
            {
                waveformArraySize = waveformArray.Length;
                return;
            }
            long minSize = Root.Acquisition.QueryMinWaveformMemory(32, numRecords, offsetWithinRecord, numPointsPerRecord);
            waveformArraySize = minSize;
            // The size is reported before the allocation, so the out value equals the new array's
            // length.
            waveformArray = new int[(int)minSize];
        }

        /// <summary>
        /// Same rule as the int overload, with 64 as the width passed to the query because the
        /// elements are double.
        /// </summary>
        private void PrepareWaveformArray(ref double[] waveformArray, long numRecords, long offsetWithinRecord, long numPointsPerRecord, out long waveformArraySize)
        {
            if (waveformArray != null && waveformArray.Length != 0)
            {
                waveformArraySize = waveformArray.Length;
                return;
            }
            long minSize = Root.Acquisition.QueryMinWaveformMemory(64, numRecords, offsetWithinRecord, numPointsPerRecord);
            waveformArraySize = minSize;
            waveformArray = new double[(int)minSize];
        }

        /// <summary>
        /// Same rule as the int overload, with 16 as the width for short elements.
        /// </summary>
        private void PrepareWaveformArray(ref short[] waveformArray, long numRecords, long offsetWithinRecord, long numPointsPerRecord, out long waveformArraySize)
        {
            if (waveformArray != null && waveformArray.Length != 0)
            {
                waveformArraySize = waveformArray.Length;
                return;
            }
            long minSize = Root.Acquisition.QueryMinWaveformMemory(16, numRecords, offsetWithinRecord, numPointsPerRecord);
            waveformArraySize = minSize;
            waveformArray = new short[(int)minSize];
        }

        /// <summary>
        /// Same rule as the int overload, with 8 as the width for sbyte elements.
        /// </summary>
        private void PrepareWaveformArray(ref sbyte[] waveformArray, long numRecords, long offsetWithinRecord, long numPointsPerRecord, out long waveformArraySize)
        {
            if (waveformArray != null && waveformArray.Length != 0)
            {
                waveformArraySize = waveformArray.Length;
                return;
            }
            long minSize = Root.Acquisition.QueryMinWaveformMemory(8, numRecords, offsetWithinRecord, numPointsPerRecord);
            waveformArraySize = minSize;
            waveformArray = new sbyte[(int)minSize];
        }

        /// <summary>
        /// This facet property and the others like it return this, viewed through the facet
        /// interface. They hold no separate state, so a setting changed through one facet is
        /// visible through the channel and every other facet.
        /// </summary>
        public IChannelZeroSuppress ZeroSuppress
        {
            get { return this; }
        }

        /// <summary>
        /// Callers holding IChannel get the IChannelBaselineCorrection view of this object. The
        /// public BaselineCorrection property below returns the
        /// IChannelAccumulationBaselineCorrection view instead, so the Mode and DigitalOffset a
        /// caller reaches depend on which of the two views they used.
        /// </summary>
        IChannelBaselineCorrection IChannel.BaselineCorrection
        {
            get { return this; }
        }

        public IChannelAccumulation Accumulation
        {
            get { return this; }
        }

        public string ConnectorName
        {
            // Read-only: there is no setter.
            get { return GetAttributeString(1150018u); }
        }

        public VerticalCoupling Coupling
        {
            get { return GetAttributeVerticalCoupling(1250024u); }
            set { SetAttributeVerticalCoupling(1250024u, value); }
        }

        public bool DataInversionEnabled
        {
            get { return GetAttributeViBoolean(1150070u); }
            set { SetAttributeViBoolean(1150070u, value); }
        }

        public int InputConnectorSelection
        {
            get { return GetAttributeViInt32(1250003u); }
            set { SetAttributeViInt32(1250003u, value); }
        }

        public double InputImpedance
        {
            get { return GetAttributeViReal64(1250004u); }
            set { SetAttributeViReal64(1250004u, value); }
        }

        /// <summary>
        /// Explicit implementation, reached only through an IChannel reference, and it uses
        /// attribute 1250002. By C# rules, the public Enabled further down uses attribute 1150071
        /// and serves any other listed interface that declares a matching bool Enabled.
        /// </summary>
        bool IChannel.Enabled
        {
            get { return GetAttributeViBoolean(1250002u); }
            set { SetAttributeViBoolean(1250002u, value); }
        }

        public IChannelFilter Filter
        {
            get { return this; }
        }

        public IChannelMeasurement Measurement
        {
            get { return this; }
        }

        public IChannelMultiRecordMeasurement MultiRecordMeasurement
        {
            get { return this; }
        }

        public double Offset
        {
            get { return GetAttributeViReal64(1250025u); }
            set { SetAttributeViReal64(1250025u, value); }
        }

        public IChannelPeakDetection PeakDetection
        {
            get { return this; }
        }

        public double Range
        {
            get { return GetAttributeViReal64(1250026u); }
            set { SetAttributeViReal64(1250026u, value); }
        }

        /// <summary>
        /// The driver attribute is always read in Celsius, and Root.Temperature.Units picks the
        /// conversion on each read. For example, 25 °C gives 25 × 1.8 + 32 = 77 in Fahrenheit and
        /// 25 + 273.15 = 298.15 in Kelvin. Any unit value other than those two returns Celsius
        /// unchanged.
        /// </summary>
        public double Temperature
        {
            get
            {
                double celsius = GetAttributeViReal64(1250300u);
                TemperatureUnits units = Root.Temperature.Units;
                if (units == TemperatureUnits.Fahrenheit)
                {
                    return celsius * 1.8 + 32.0;
                }
                if (units == TemperatureUnits.Kelvin)
                {
                    return celsius + 273.15;
                }
                return celsius;
            }
        }

        public string TimeInterleavedChannelList
        {
            get { return GetAttributeString(1250400u); }
            set { SetAttributeString(1250400u, value); }
        }

        public double CalibrationTargetVoltage
        {
            get { return GetAttributeViReal64(1150121u); }
            set { SetAttributeViReal64(1150121u, value); }
        }

        /// <summary>
        /// Reached only through IChannelZeroSuppress and uses attribute 1150132. The public
        /// Threshold further down uses 1150073, so the same property name maps to two different
        /// settings depending on the interface used.
        /// </summary>
        int IChannelZeroSuppress.Threshold
        {
            get { return GetAttributeViInt32(1150132u); }
            set { SetAttributeViInt32(1150132u, value); }
        }

        public int Hysteresis
        {
            get { return GetAttributeViInt32(1150133u); }
            set { SetAttributeViInt32(1150133u, value); }
        }

        public int ZeroValue
        {
            get { return GetAttributeViInt32(1150134u); }
            set { SetAttributeViInt32(1150134u, value); }
        }

        public int PreGateSamples
        {
            get { return GetAttributeViInt32(1150130u); }
            set { SetAttributeViInt32(1150130u, value); }
        }

        public int PostGateSamples
        {
            get { return GetAttributeViInt32(1150131u); }
            set { SetAttributeViInt32(1150131u, value); }
        }

        /// <summary>
        /// Reached only through IChannelBaselineCorrection and uses attribute 1150125. The public
        /// Mode uses 1150077 and serves the accumulation baseline-correction view.
        /// </summary>
        BaselineCorrectionMode IChannelBaselineCorrection.Mode
        {
            get { return GetAttributeBaselineCorrectionMode(1150125u); }
            set { SetAttributeBaselineCorrectionMode(1150125u, value); }
        }

        public int PulseThreshold
        {
            get { return GetAttributeViInt32(1150128u); }
            set { SetAttributeViInt32(1150128u, value); }
        }

        public BaselineCorrectionPulsePolarity PulsePolarity
        {
            get { return GetAttributeBaselineCorrectionPulsePolarity(1150127u); }
            set { SetAttributeBaselineCorrectionPulsePolarity(1150127u, value); }
        }

        /// <summary>
        /// Reached only through IChannelBaselineCorrection and uses attribute 1150126. The public
        /// DigitalOffset uses 1150080.
        /// </summary>
        int IChannelBaselineCorrection.DigitalOffset
        {
            get { return GetAttributeViInt32(1150126u); }
            set { SetAttributeViInt32(1150126u, value); }
        }

        public IChannelAccumulationNSA NSA
        {
            get { return this; }
        }

        /// <summary>
        /// Returns this as IChannelAccumulationBaselineCorrection. Its Mode, DigitalOffset and
        /// threshold members resolve to the public properties below, not to the explicit
        /// IChannelBaselineCorrection ones.
        /// </summary>
        public IChannelAccumulationBaselineCorrection BaselineCorrection
        {
            get { return this; }
        }

        /// <summary>
        /// Public implementation, used by any listed interface that does not implement
        /// DigitalOffset explicitly. This is a different attribute from the
        /// IChannelBaselineCorrection one.
        /// </summary>
        public int DigitalOffset
        {
            get { return GetAttributeViInt32(1150080u); }
            set { SetAttributeViInt32(1150080u, value); }
        }

        /// <summary>
        /// Public Mode, separate from the explicit IChannelBaselineCorrection.Mode.
        /// </summary>
        public BaselineCorrectionMode Mode
        {
            get { return GetAttributeBaselineCorrectionMode(1150077u); }
            set { SetAttributeBaselineCorrectionMode(1150077u, value); }
        }

        public int ThresholdHigh
        {
            get { return GetAttributeViInt32(1150078u); }
            set { SetAttributeViInt32(1150078u, value); }
        }

        public int ThresholdLow
        {
            get { return GetAttributeViInt32(1150079u); }
            set { SetAttributeViInt32(1150079u, value); }
        }

        /// <summary>
        /// Public Enabled, separate from the explicit IChannel.Enabled.
        /// </summary>
        public bool Enabled
        {
            get { return GetAttributeViBoolean(1150071u); }
            set { SetAttributeViBoolean(1150071u, value); }
        }

        public int NoiseBase
        {
            get { return GetAttributeViInt32(1150072u); }
            set { SetAttributeViInt32(1150072u, value); }
        }

        /// <summary>
        /// Public Threshold, separate from the explicit IChannelZeroSuppress.Threshold.
        /// </summary>
        public int Threshold
        {
            get { return GetAttributeViInt32(1150073u); }
            set { SetAttributeViInt32(1150073u, value); }
        }

        public double MaxFrequency
        {
            get { return GetAttributeViReal64(1250201u); }
            set { SetAttributeViReal64(1250201u, value); }
        }

        public double MinFrequency
        {
            get { return GetAttributeViReal64(1250202u); }
            set { SetAttributeViReal64(1250202u, value); }
        }

        public bool Bypass
        {
            get { return GetAttributeViBoolean(1250200u); }
            set { SetAttributeViBoolean(1250200u, value); }
        }

        /// <summary>
        /// Passes every argument and output straight to FetchAccumulatedWaveformInt32Core, so the
        /// caller's array reference may come back replaced.
        /// </summary>
        public void FetchAccumulatedWaveformInt32(long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, ref int[] waveformArray, out int actualAverages, out long actualRecords, out long[] actualPoints, out long[] firstValidPoint, out double initialXOffset, out double[] initialXTimeSeconds, out double[] initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset, out int[] flags)
        {
            FetchAccumulatedWaveformInt32Core(firstRecord, numRecords, offsetWithinRecord, numPointsPerRecord, ref waveformArray, out actualAverages, out actualRecords, out actualPoints, out firstValidPoint, out initialXOffset, out initialXTimeSeconds, out initialXTimeFraction, out xIncrement, out scaleFactor, out scaleOffset, out flags);
        }

        /// <summary>
        /// The Core call also produces scaleFactor and scaleOffset. This public signature has no
        /// slot for them, so they go into locals and are dropped.
        /// </summary>
        public void FetchAccumulatedWaveformReal64(long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, ref double[] waveformArray, out int actualAverages, out long actualRecords, out long[] actualPoints, out long[] firstValidPoint, out double initialXOffset, out double[] initialXTimeSeconds, out double[] initialXTimeFraction, out double xIncrement, out int[] flags)
        {
            double scaleFactor, scaleOffset;
            FetchAccumulatedWaveformReal64Core(firstRecord, numRecords, offsetWithinRecord, numPointsPerRecord, ref waveformArray, out actualAverages, out actualRecords, out actualPoints, out firstValidPoint, out initialXOffset, out initialXTimeSeconds, out initialXTimeFraction, out xIncrement, out scaleFactor, out scaleOffset, out flags);
        }

        /// <summary>
        /// Like the accumulated Real64 fetch, this discards the scale outputs from the Core call.
        /// Every other output and the array reference pass through.
        /// </summary>
        public void FetchWaveformReal64(ref double[] waveformArray, out long actualPoints, out long firstValidPoint, out double initialXOffset, out double initialXTimeSeconds, out double initialXTimeFraction, out double xIncrement)
        {
            double scaleFactor, scaleOffset;
            FetchWaveformReal64Core(ref waveformArray, out actualPoints, out firstValidPoint, out initialXOffset, out initialXTimeSeconds, out initialXTimeFraction, out xIncrement, out scaleFactor, out scaleOffset);
        }

        /// <summary>
        /// The integer fetches here and below pass every output through, scale values included, so
        /// the caller can scale raw samples.
        /// </summary>
        public void FetchWaveformInt8(ref sbyte[] waveformArray, out long actualPoints, out long firstValidPoint, out double initialXOffset, out double initialXTimeSeconds, out double initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset)
        {
            FetchWaveformInt8Core(ref waveformArray, out actualPoints, out firstValidPoint, out initialXOffset, out initialXTimeSeconds, out initialXTimeFraction, out xIncrement, out scaleFactor, out scaleOffset);
        }

        public void FetchWaveformInt16(ref short[] waveformArray, out long actualPoints, out long firstValidPoint, out double initialXOffset, out double initialXTimeSeconds, out double initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset)
        {
            FetchWaveformInt16Core(ref waveformArray, out actualPoints, out firstValidPoint, out initialXOffset, out initialXTimeSeconds, out initialXTimeFraction, out xIncrement, out scaleFactor, out scaleOffset);
        }

        public void FetchWaveformInt32(ref int[] waveformArray, out long actualPoints, out long firstValidPoint, out double initialXOffset, out double initialXTimeSeconds, out double initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset)
        {
            FetchWaveformInt32Core(ref waveformArray, out actualPoints, out firstValidPoint, out initialXOffset, out initialXTimeSeconds, out initialXTimeFraction, out xIncrement, out scaleFactor, out scaleOffset);
        }

        public void FetchMultiRecordWaveformInt16(long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, ref short[] waveformArray, out long actualRecords, out long[] actualPoints, out long[] firstValidPoint, out double[] initialXOffset, out double[] initialXTimeSeconds, out double[] initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset)
        {
            FetchMultiRecordWaveformInt16Core(firstRecord, numRecords, offsetWithinRecord, numPointsPerRecord, ref waveformArray, out actualRecords, out actualPoints, out firstValidPoint, out initialXOffset, out initialXTimeSeconds, out initialXTimeFraction, out xIncrement, out scaleFactor, out scaleOffset);
        }

        public void FetchMultiRecordWaveformInt8(long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, ref sbyte[] waveformArray, out long actualRecords, out long[] actualPoints, out long[] firstValidPoint, out double[] initialXOffset, out double[] initialXTimeSeconds, out double[] initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset)
        {
            FetchMultiRecordWaveformInt8Core(firstRecord, numRecords, offsetWithinRecord, numPointsPerRecord, ref waveformArray, out actualRecords, out actualPoints, out firstValidPoint, out initialXOffset, out initialXTimeSeconds, out initialXTimeFraction, out xIncrement, out scaleFactor, out scaleOffset);
        }

        public void FetchMultiRecordWaveformInt32(long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, ref int[] waveformArray, out long actualRecords, out long[] actualPoints, out long[] firstValidPoint, out double[] initialXOffset, out double[] initialXTimeSeconds, out double[] initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset)
        {
            FetchMultiRecordWaveformInt32Core(firstRecord, numRecords, offsetWithinRecord, numPointsPerRecord, ref waveformArray, out actualRecords, out actualPoints, out firstValidPoint, out initialXOffset, out initialXTimeSeconds, out initialXTimeFraction, out xIncrement, out scaleFactor, out scaleOffset);
        }

        /// <summary>
        /// This fetches per-record data into one array and discards the Core scale outputs, as the
        /// other Real64 fetches do.
        /// </summary>
        public void FetchMultiRecordWaveformReal64(long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, ref double[] waveformArray, out long actualRecords, out long[] actualPoints, out long[] firstValidPoint, out double[] initialXOffset, out double[] initialXTimeSeconds, out double[] initialXTimeFraction, out double xIncrement)
        {
            double scaleFactor, scaleOffset;
            FetchMultiRecordWaveformReal64Core(firstRecord, numRecords, offsetWithinRecord, numPointsPerRecord, ref waveformArray, out actualRecords, out actualPoints, out firstValidPoint, out initialXOffset, out initialXTimeSeconds, out initialXTimeFraction, out xIncrement, out scaleFactor, out scaleOffset);
        }

        public int RisingDelta
        {
            get { return GetAttributeViInt32(1150074u); }
            set { SetAttributeViInt32(1150074u, value); }
        }

        public int FallingDelta
        {
            get { return GetAttributeViInt32(1150075u); }
            set { SetAttributeViInt32(1150075u, value); }
        }

        public bool AmplitudeAccumulationEnabled
        {
            get { return GetAttributeViBoolean(1150076u); }
            set { SetAttributeViBoolean(1150076u, value); }
        }
    }
}
