/*
 * Handles channel settings and waveform transfers between the caller and the digitizer through
 * NativeMethods. Each Configure method, one per channel interface, queues its arguments under
 * attribute ids into a stack transaction, passes each queue status to Check, and commits last. The
 * single-record fetches and reads size the caller's array with PrepareWaveformArray for one record
 * of the acquisition's current record size, pin it with the outputs, and make one native call. The
 * multi-record and accumulated fetches add per-record arrays from AllocateRecordArrays. Integer
 * fetches take their scale factor and offset from the native call, while Real64 fetches set them
 * locally after the call.
 */
namespace Calvaza.AqMD3.Bridge
{
    /// <summary>
    /// The Configure methods, which queue their attribute writes into one transaction, and the
    /// waveform fetches, each through the native entry point of its sample type. Real64 data is
    /// in volts, so its scale is the identity.
    /// </summary>
    internal partial class Channel
    {
        /// <summary>
        /// Range, offset, coupling and enabled are queued in that order. The coupling goes down as
        /// its int value, and enabled goes through the boolean queue call.
        /// </summary>
        unsafe void IChannel.Configure(double range, double offset, VerticalCoupling coupling, bool enabled)
        {
            // The transaction is a stack local taken by address. C# allows that without fixed only
            // for an unmanaged value type, and the same holds in every Configure below.
            AttributeTransaction transaction = BeginTransaction();
            Check(NativeMethods.QueueRealAttribute(&transaction, InstanceName, 1250026u, range));
            Check(NativeMethods.QueueRealAttribute(&transaction, InstanceName, 1250025u, offset));
            Check(NativeMethods.QueueIntAttribute(&transaction, InstanceName, 1250024u, (int)coupling));
            Check(NativeMethods.QueueBoolAttribute(&transaction, InstanceName, 1250002u, enabled));
            CommitTransaction(&transaction);
        }

        /// <summary>
        /// Explicit implementation of IChannelFilter. The minimum frequency is queued before the
        /// maximum, both as reals, and both are committed together.
        /// </summary>
        unsafe void IChannelFilter.Configure(double minFrequency, double maxFrequency)
        {
            AttributeTransaction transaction = BeginTransaction();
            Check(NativeMethods.QueueRealAttribute(&transaction, InstanceName, 1250202u, minFrequency));
            Check(NativeMethods.QueueRealAttribute(&transaction, InstanceName, 1250201u, maxFrequency));
            CommitTransaction(&transaction);
        }

        /// <summary>
        /// The rising and falling deltas are queued as ints and the accumulation switch as a
        /// boolean, all in one transaction.
        /// </summary>
        unsafe void IChannelPeakDetection.Configure(int risingDelta, int fallingDelta, bool amplitudeAccumulationEnabled)
        {
            AttributeTransaction transaction = BeginTransaction();
            Check(NativeMethods.QueueIntAttribute(&transaction, InstanceName, 1150074u, risingDelta));
            Check(NativeMethods.QueueIntAttribute(&transaction, InstanceName, 1150075u, fallingDelta));
            Check(NativeMethods.QueueBoolAttribute(&transaction, InstanceName, 1150076u, amplitudeAccumulationEnabled));
            CommitTransaction(&transaction);
        }

        /// <summary>
        /// The enabled flag is queued first, then the threshold and the noise base, and the
        /// transaction is committed after all three pass Check.
        /// </summary>
        unsafe void IChannelAccumulationNSA.Configure(bool enabled, int threshold, int noiseBase)
        {
            AttributeTransaction transaction = BeginTransaction();
            Check(NativeMethods.QueueBoolAttribute(&transaction, InstanceName, 1150071u, enabled));
            Check(NativeMethods.QueueIntAttribute(&transaction, InstanceName, 1150073u, threshold));
            Check(NativeMethods.QueueIntAttribute(&transaction, InstanceName, 1150072u, noiseBase));
            CommitTransaction(&transaction);
        }

        /// <summary>
        /// Writes the mode, the high and low thresholds and the digital offset under attribute ids
        /// different from those used by IChannelBaselineCorrection.Configure, so each interface
        /// sets its own attributes.
        /// </summary>
        unsafe void IChannelAccumulationBaselineCorrection.Configure(BaselineCorrectionMode mode, int thresholdHigh, int thresholdLow, int digitalOffset)
        {
            AttributeTransaction transaction = BeginTransaction();
            Check(NativeMethods.QueueIntAttribute(&transaction, InstanceName, 1150077u, (int)mode));
            Check(NativeMethods.QueueIntAttribute(&transaction, InstanceName, 1150078u, thresholdHigh));
            Check(NativeMethods.QueueIntAttribute(&transaction, InstanceName, 1150079u, thresholdLow));
            Check(NativeMethods.QueueIntAttribute(&transaction, InstanceName, 1150080u, digitalOffset));
            CommitTransaction(&transaction);
        }

        /// <summary>
        /// The pulse polarity and the mode are enums cast to int before queueing. The threshold is
        /// queued before the polarity, and the digital offset comes last.
        /// </summary>
        unsafe void IChannelBaselineCorrection.Configure(BaselineCorrectionMode mode, int pulseThreshold, BaselineCorrectionPulsePolarity pulsePolarity, int digitalOffset)
        {
            AttributeTransaction transaction = BeginTransaction();
            Check(NativeMethods.QueueIntAttribute(&transaction, InstanceName, 1150125u, (int)mode));
            Check(NativeMethods.QueueIntAttribute(&transaction, InstanceName, 1150128u, pulseThreshold));
            Check(NativeMethods.QueueIntAttribute(&transaction, InstanceName, 1150127u, (int)pulsePolarity));
            Check(NativeMethods.QueueIntAttribute(&transaction, InstanceName, 1150126u, digitalOffset));
            CommitTransaction(&transaction);
        }

        /// <summary>
        /// Fetches one record into the caller's array. PrepareWaveformArray is asked for 1 record
        /// at offset 0 of Root.Acquisition.RecordSize points, read on each call, so a changed
        /// record size applies to the next fetch.
        /// </summary>
        private unsafe void FetchWaveformReal64Core(ref double[] waveformArray, out long actualPoints, out long firstValidPoint, out double initialXOffset, out double initialXTimeSeconds, out double initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset)
        {
            long size;
            PrepareWaveformArray(ref waveformArray, 1, 0, Root.Acquisition.RecordSize, out size);
            fixed (double* data = waveformArray)
            fixed (long* points = &actualPoints, first = &firstValidPoint)
            fixed (double* offset = &initialXOffset, seconds = &initialXTimeSeconds, fraction = &initialXTimeFraction, increment = &xIncrement)
            {
                // This native Real64 read has no scale outputs. Only the data, the point counts
                // and the timing values come back.
                Check(NativeMethods.ReadDigitizerTimes(GetDigitizerApi(), InstanceName, size, data, points, first, offset, seconds, fraction, increment));
            }
            // Set after the call to an identity scale, so a caller computing value × scaleFactor +
            // scaleOffset gets the value unchanged. For example, 0.25 × 1.0 + 0.0 is still 0.25.
            scaleFactor = 1.0;
            scaleOffset = 0.0;
        }

        /// <summary>
        /// Integer single-record fetch. Unlike the Real64 one, scaleFactor and scaleOffset are
        /// pinned and filled by the native call.
        /// </summary>
        private unsafe void FetchWaveformInt32Core(ref int[] waveformArray, out long actualPoints, out long firstValidPoint, out double initialXOffset, out double initialXTimeSeconds, out double initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset)
        {
            long size;
            PrepareWaveformArray(ref waveformArray, 1, 0, Root.Acquisition.RecordSize, out size);
            fixed (int* data = waveformArray)
            fixed (long* points = &actualPoints, first = &firstValidPoint)
            fixed (double* offset = &initialXOffset, seconds = &initialXTimeSeconds, fraction = &initialXTimeFraction, increment = &xIncrement, factor = &scaleFactor, scaleOff = &scaleOffset)
            {
                Check(NativeMethods.ReadDigitizerCounts(GetDigitizerApi(), InstanceName, size, data, points, first, offset, seconds, fraction, increment, factor, scaleOff));
            }
        }

        /// <summary>
        /// Same single-record sizing and pinning as the Int32 fetch, with short samples and the
        /// short native read.
        /// </summary>
        private unsafe void FetchWaveformInt16Core(ref short[] waveformArray, out long actualPoints, out long firstValidPoint, out double initialXOffset, out double initialXTimeSeconds, out double initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset)
        {
            long size;
            PrepareWaveformArray(ref waveformArray, 1, 0, Root.Acquisition.RecordSize, out size);
            fixed (short* data = waveformArray)
            fixed (long* points = &actualPoints, first = &firstValidPoint)
            fixed (double* offset = &initialXOffset, seconds = &initialXTimeSeconds, fraction = &initialXTimeFraction, increment = &xIncrement, factor = &scaleFactor, scaleOff = &scaleOffset)
            {
                Check(NativeMethods.ReadDigitizerShorts(GetDigitizerApi(), InstanceName, size, data, points, first, offset, seconds, fraction, increment, factor, scaleOff));
            }
        }

        /// <summary>
        /// Signed 8-bit variant, using the byte native read with native scale outputs.
        /// </summary>
        private unsafe void FetchWaveformInt8Core(ref sbyte[] waveformArray, out long actualPoints, out long firstValidPoint, out double initialXOffset, out double initialXTimeSeconds, out double initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset)
        {
            long size;
            PrepareWaveformArray(ref waveformArray, 1, 0, Root.Acquisition.RecordSize, out size);
            fixed (sbyte* data = waveformArray)
            fixed (long* points = &actualPoints, first = &firstValidPoint)
            fixed (double* offset = &initialXOffset, seconds = &initialXTimeSeconds, fraction = &initialXTimeFraction, increment = &xIncrement, factor = &scaleFactor, scaleOff = &scaleOffset)
            {
                Check(NativeMethods.ReadDigitizerBytes(GetDigitizerApi(), InstanceName, size, data, points, first, offset, seconds, fraction, increment, factor, scaleOff));
            }
        }

        /// <summary>Initiates an acquisition, waits for it up to the time given and fetches its first record.</summary>
        public unsafe void ReadWaveformReal64(int maxTimeMilliseconds, ref double[] waveformArray, out long actualPoints, out long firstValidPoint, out double initialXOffset, out double initialXTimeSeconds, out double initialXTimeFraction, out double xIncrement)
        {
            // The timeout goes straight through to the native call. This Real64 read returns no
            // scale at all, while FetchWaveformReal64Core returns an identity scale.
            long size;
            PrepareWaveformArray(ref waveformArray, 1, 0, Root.Acquisition.RecordSize, out size);
            fixed (double* data = waveformArray)
            fixed (long* points = &actualPoints, first = &firstValidPoint)
            fixed (double* offset = &initialXOffset, seconds = &initialXTimeSeconds, fraction = &initialXTimeFraction, increment = &xIncrement)
            {
                Check(NativeMethods.FetchDigitizerSegment(GetDigitizerApi(), InstanceName, maxTimeMilliseconds, size, data, points, first, offset, seconds, fraction, increment));
            }
        }

        /// <summary>
        /// Integer read: the same sizing as the Real64 read, plus a scale factor and offset filled
        /// by the native call.
        /// </summary>
        public unsafe void ReadWaveformInt32(int maxTimeMilliseconds, ref int[] waveformArray, out long actualPoints, out long firstValidPoint, out double initialXOffset, out double initialXTimeSeconds, out double initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset)
        {
            long size;
            PrepareWaveformArray(ref waveformArray, 1, 0, Root.Acquisition.RecordSize, out size);
            fixed (int* data = waveformArray)
            fixed (long* points = &actualPoints, first = &firstValidPoint)
            fixed (double* offset = &initialXOffset, seconds = &initialXTimeSeconds, fraction = &initialXTimeFraction, increment = &xIncrement, factor = &scaleFactor, scaleOff = &scaleOffset)
            {
                Check(NativeMethods.FetchDigitizerSegmentInt(GetDigitizerApi(), InstanceName, maxTimeMilliseconds, size, data, points, first, offset, seconds, fraction, increment, factor, scaleOff));
            }
        }

        /// <summary>
        /// Short variant of the integer read, with the same single-record sizing and native scale
        /// outputs.
        /// </summary>
        public unsafe void ReadWaveformInt16(int maxTimeMilliseconds, ref short[] waveformArray, out long actualPoints, out long firstValidPoint, out double initialXOffset, out double initialXTimeSeconds, out double initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset)
        {
            long size;
            PrepareWaveformArray(ref waveformArray, 1, 0, Root.Acquisition.RecordSize, out size);
            fixed (short* data = waveformArray)
            fixed (long* points = &actualPoints, first = &firstValidPoint)
            fixed (double* offset = &initialXOffset, seconds = &initialXTimeSeconds, fraction = &initialXTimeFraction, increment = &xIncrement, factor = &scaleFactor, scaleOff = &scaleOffset)
            {
                Check(NativeMethods.FetchDigitizerSegmentShort(GetDigitizerApi(), InstanceName, maxTimeMilliseconds, size, data, points, first, offset, seconds, fraction, increment, factor, scaleOff));
            }
        }

        /// <summary>
        /// Signed 8-bit variant of the read. It takes the same timeout, sizing and scale outputs as
        /// the wider types.
        /// </summary>
        public unsafe void ReadWaveformInt8(int maxTimeMilliseconds, ref sbyte[] waveformArray, out long actualPoints, out long firstValidPoint, out double initialXOffset, out double initialXTimeSeconds, out double initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset)
        {
            long size;
            PrepareWaveformArray(ref waveformArray, 1, 0, Root.Acquisition.RecordSize, out size);
            fixed (sbyte* data = waveformArray)
            fixed (long* points = &actualPoints, first = &firstValidPoint)
            fixed (double* offset = &initialXOffset, seconds = &initialXTimeSeconds, fraction = &initialXTimeFraction, increment = &xIncrement, factor = &scaleFactor, scaleOff = &scaleOffset)
            {
                Check(NativeMethods.FetchDigitizerSegmentByte(GetDigitizerApi(), InstanceName, maxTimeMilliseconds, size, data, points, first, offset, seconds, fraction, increment, factor, scaleOff));
            }
        }

        /// <summary>
        /// Sizes the array for numRecords records of numPointsPerRecord points, taken
        /// offsetWithinRecord into each record. It then allocates one entry per record for the
        /// point counts, first valid points and timing values.
        /// </summary>
        private unsafe void FetchMultiRecordWaveformReal64Core(long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, ref double[] waveformArray, out long actualRecords, out long[] actualPoints, out long[] firstValidPoint, out double[] initialXOffset, out double[] initialXTimeSeconds, out double[] initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset)
        {
            long size;
            PrepareWaveformArray(ref waveformArray, numRecords, offsetWithinRecord, numPointsPerRecord, out size);
            // Flags are discarded with out _ because this native read takes none.
            AllocateRecordArrays(numRecords, out actualPoints, out firstValidPoint, out initialXOffset, out initialXTimeSeconds, out initialXTimeFraction, out _);
            // The data and the timing arrays share one double* fixed statement. Every pin lasts
            // until the native call returns.
            fixed (double* data = waveformArray, offset = initialXOffset, seconds = initialXTimeSeconds, fraction = initialXTimeFraction, increment = &xIncrement)
            fixed (long* records = &actualRecords, points = actualPoints, first = firstValidPoint)
            {
                Check(NativeMethods.ReadDigitizerWaveformLong(GetDigitizerApi(), InstanceName, firstRecord, numRecords, offsetWithinRecord, numPointsPerRecord, size, data, records, points, first, offset, seconds, fraction, increment));
            }
            // Set to the same identity scale as the single-record Real64 fetch, since the native
            // read returns none.
            scaleFactor = 1.0;
            scaleOffset = 0.0;
        }

        /// <summary>
        /// Multi-record integer fetch. It allocates the same per-record arrays and discards the
        /// flags, but the native call fills the scale factor and offset.
        /// </summary>
        private unsafe void FetchMultiRecordWaveformInt32Core(long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, ref int[] waveformArray, out long actualRecords, out long[] actualPoints, out long[] firstValidPoint, out double[] initialXOffset, out double[] initialXTimeSeconds, out double[] initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset)
        {
            long size;
            PrepareWaveformArray(ref waveformArray, numRecords, offsetWithinRecord, numPointsPerRecord, out size);
            AllocateRecordArrays(numRecords, out actualPoints, out firstValidPoint, out initialXOffset, out initialXTimeSeconds, out initialXTimeFraction, out _);
            fixed (int* data = waveformArray)
            fixed (double* offset = initialXOffset, seconds = initialXTimeSeconds, fraction = initialXTimeFraction, increment = &xIncrement, factor = &scaleFactor, scaleOff = &scaleOffset)
            fixed (long* records = &actualRecords, points = actualPoints, first = firstValidPoint)
            {
                Check(NativeMethods.ReadDigitizerWaveformInt(GetDigitizerApi(), InstanceName, firstRecord, numRecords, offsetWithinRecord, numPointsPerRecord, size, data, records, points, first, offset, seconds, fraction, increment, factor, scaleOff));
            }
        }

        /// <summary>
        /// Short multi-record variant, with the same sizing, allocation and native scale outputs as
        /// the Int32 one.
        /// </summary>
        private unsafe void FetchMultiRecordWaveformInt16Core(long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, ref short[] waveformArray, out long actualRecords, out long[] actualPoints, out long[] firstValidPoint, out double[] initialXOffset, out double[] initialXTimeSeconds, out double[] initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset)
        {
            long size;
            PrepareWaveformArray(ref waveformArray, numRecords, offsetWithinRecord, numPointsPerRecord, out size);
            AllocateRecordArrays(numRecords, out actualPoints, out firstValidPoint, out initialXOffset, out initialXTimeSeconds, out initialXTimeFraction, out _);
            fixed (short* data = waveformArray)
            fixed (double* offset = initialXOffset, seconds = initialXTimeSeconds, fraction = initialXTimeFraction, increment = &xIncrement, factor = &scaleFactor, scaleOff = &scaleOffset)
            fixed (long* records = &actualRecords, points = actualPoints, first = firstValidPoint)
            {
                Check(NativeMethods.ReadDigitizerWaveformShort(GetDigitizerApi(), InstanceName, firstRecord, numRecords, offsetWithinRecord, numPointsPerRecord, size, data, records, points, first, offset, seconds, fraction, increment, factor, scaleOff));
            }
        }

        /// <summary>
        /// Signed 8-bit multi-record variant of the same pattern.
        /// </summary>
        private unsafe void FetchMultiRecordWaveformInt8Core(long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, ref sbyte[] waveformArray, out long actualRecords, out long[] actualPoints, out long[] firstValidPoint, out double[] initialXOffset, out double[] initialXTimeSeconds, out double[] initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset)
        {
            long size;
            PrepareWaveformArray(ref waveformArray, numRecords, offsetWithinRecord, numPointsPerRecord, out size);
            AllocateRecordArrays(numRecords, out actualPoints, out firstValidPoint, out initialXOffset, out initialXTimeSeconds, out initialXTimeFraction, out _);
            fixed (sbyte* data = waveformArray)
            fixed (double* offset = initialXOffset, seconds = initialXTimeSeconds, fraction = initialXTimeFraction, increment = &xIncrement, factor = &scaleFactor, scaleOff = &scaleOffset)
            fixed (long* records = &actualRecords, points = actualPoints, first = firstValidPoint)
            {
                Check(NativeMethods.ReadDigitizerWaveformByte(GetDigitizerApi(), InstanceName, firstRecord, numRecords, offsetWithinRecord, numPointsPerRecord, size, data, records, points, first, offset, seconds, fraction, increment, factor, scaleOff));
            }
        }

        /// <summary>
        /// The accumulated fetch reports the number of averages in the slot right after the data
        /// and the per-record flags last.
        /// </summary>
        private unsafe void FetchAccumulatedWaveformInt32Core(long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, ref int[] waveformArray, out int actualAverages, out long actualRecords, out long[] actualPoints, out long[] firstValidPoint, out double initialXOffset, out double[] initialXTimeSeconds, out double[] initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset, out int[] flags)
        {
            long size;
            PrepareWaveformArray(ref waveformArray, numRecords, offsetWithinRecord, numPointsPerRecord, out size);
            // initialXOffset is a single value for all records here, so the per-record offset
            // array is discarded, while the seconds, fraction and flags arrays are kept.
            AllocateRecordArrays(numRecords, out actualPoints, out firstValidPoint, out _, out initialXTimeSeconds, out initialXTimeFraction, out flags);
            // actualAverages is pinned in the same int* statement as the data and passed right
            // after it, matching the native argument order.
            fixed (int* data = waveformArray, averages = &actualAverages, flag = flags)
            fixed (double* offset = &initialXOffset, seconds = initialXTimeSeconds, fraction = initialXTimeFraction, increment = &xIncrement, factor = &scaleFactor, scaleOff = &scaleOffset)
            fixed (long* records = &actualRecords, points = actualPoints, first = firstValidPoint)
            {
                Check(NativeMethods.FetchDigitizerRecordInt(GetDigitizerApi(), InstanceName, firstRecord, numRecords, offsetWithinRecord, numPointsPerRecord, size, data, averages, records, points, first, offset, seconds, fraction, increment, factor, scaleOff, flag));
            }
        }

        /// <summary>
        /// Same shape as the Int32 accumulated fetch, but the native call takes no scale pointers.
        /// </summary>
        private unsafe void FetchAccumulatedWaveformReal64Core(long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, ref double[] waveformArray, out int actualAverages, out long actualRecords, out long[] actualPoints, out long[] firstValidPoint, out double initialXOffset, out double[] initialXTimeSeconds, out double[] initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset, out int[] flags)
        {
            long size;
            PrepareWaveformArray(ref waveformArray, numRecords, offsetWithinRecord, numPointsPerRecord, out size);
            AllocateRecordArrays(numRecords, out actualPoints, out firstValidPoint, out _, out initialXTimeSeconds, out initialXTimeFraction, out flags);
            // The data, the scalar offset and the per-record timing arrays are all pinned in one
            // double* statement.
            fixed (double* data = waveformArray, offset = &initialXOffset, seconds = initialXTimeSeconds, fraction = initialXTimeFraction, increment = &xIncrement)
            fixed (int* averages = &actualAverages, flag = flags)
            fixed (long* records = &actualRecords, points = actualPoints, first = firstValidPoint)
            {
                Check(NativeMethods.FetchDigitizerRecordDouble(GetDigitizerApi(), InstanceName, firstRecord, numRecords, offsetWithinRecord, numPointsPerRecord, size, data, averages, records, points, first, offset, seconds, fraction, increment, flag));
            }
            // Set after the call to the identity scale, as in the other Real64 fetches.
            scaleFactor = 1.0;
            scaleOffset = 0.0;
        }
    }
}
