/*
 * Gives one record a view onto a data buffer shared through a WaveformCollection. Each instance
 * stores only a start index and a valid point count into CollectionRef.DataBuffer, and reads,
 * writes, range checks and scaling all go through that window. Capacity, Offset and Scale are read
 * from the collection, and their setters throw. Timing values are kept per instance and set
 * through the Configure overloads, which chain from the single-interval form upward. When no
 * points are valid, StartTime reports 0 s, EndTime follows it and TriggerTime reports NotATime.
 */
using System;
using Ivi.Driver;
using ZennoVex.Nimbus;

namespace Calvaza.AqMD3
{
    /// <summary>
    /// <para>Implements the <see cref="IWaveform&lt;T&gt;"/> interface.</para>
    /// <para>
    /// See <a href="http://ivi-foundation.org/docs/SimulatedDigitizer_1_0_Foundation_Spec.pdf">IVI Foundation Document "Simulated Digitizer"</a> 
    /// for more information about IVI memory waveforms (unnecessary to implement the digitizer driver).
    /// </para>
    /// </summary>
    /// <typeparam name="T">The data element type (usually double or int).</typeparam>
    sealed class AqMD3MultiRecordWaveform<T> : IAqMD3MemoryWaveform<T> where T : struct
    {
        private PrecisionTimeSpan m_intervalPerPoint;
        private PrecisionTimeSpan m_startTime;
        private PrecisionDateTime m_triggerTime;
        /// <summary>
        /// Position in the shared buffer of this record's point 0; every element access adds it to
        /// the caller's index.
        /// </summary>
        private int m_firstSampleIndex;
        /// <summary>
        /// Number of points in the window; SetValidDataRange writes it unchecked, while the
        /// ValidPointCount setter validates it first.
        /// </summary>
        private int m_validPointCount;

        internal AqMD3MultiRecordWaveform(WaveformCollection<T> collectionRef)
        {
            CollectionRef = collectionRef;
            // Only this constructor defaults the trigger time; the other one takes it from its
            // caller through Configure.
            m_triggerTime = PrecisionDateTime.NotATime;
        }
        
        internal AqMD3MultiRecordWaveform(WaveformCollection<T> collectionRef, PrecisionTimeSpan startTime, PrecisionTimeSpan intervalPerPoint, long validPointCount, PrecisionDateTime triggerTime)
        {
            CollectionRef = collectionRef;
            // Configure ends in the ValidPointCount setter, which reads Capacity through
            // CollectionRef, so the collection must be assigned on the line above first.
            Configure(startTime, intervalPerPoint, validPointCount, triggerTime);
        }

        internal WaveformCollection<T> CollectionRef { get; set; }

        #region IWaveform member

        /// <summary>
        /// Size of sample array. Set before acquisition to define the length of a waveform.
        /// </summary>
        public long Capacity
        {
            get { return CollectionRef.WaveformCapacity; }
            set { throw ErrorService.OperationNotSupported("Waveform.Capacity", "set"); }
        }

        /// <summary>
        /// The digitizer's vertical offset in volts. Is only valid after acquisition.
        /// Used to convert samples to voltages.
        /// </summary>
        public double Offset
        {
            get { return CollectionRef.Offset; }
            set { throw ErrorService.OperationNotSupported("Waveform.Offset", "set"); }
        }

        /// <summary>
        /// The digitizer's scaling factor in V/sample. Is only valid after a acquisition.
        /// Is used to convert samples to voltages.
        /// </summary>
        public double Scale
        {
            get { return CollectionRef.Scale; }
            set { throw ErrorService.OperationNotSupported("Waveform.Scale", "set"); }
        }

        /// <summary>
        /// An array containing the waveform points from a acquisition.
        /// The segment refers directly to the data in CollectionRef.DataBuffer.
        /// </summary>
        public ArraySegment<T> Data
        {
            get
            {
                // The segment wraps the collection's array itself, so writes through it change the
                // shared buffer; ArraySegment throws if the window runs past the array's end.
                return new ArraySegment<T>(CollectionRef.DataBuffer, m_firstSampleIndex, m_validPointCount);
            }
            set { throw ErrorService.OperationNotSupported("Waveform.Data", "set"); }
        }

        public T[] GetAllElements()
        {
            return GetElements(0, ValidPointCount);
        }

        public T[] GetElements(long index, long count)
        {
            T[] buffer = new T[count];
            ArraySegment<T> dataToCopy = Data;
            // The index is relative to the first valid point, and count is checked only by
            // Array.Copy against the whole buffer. For example, with m_firstSampleIndex 200, index
            // 5 and count 10, buffer elements 205 to 214 are returned.
            Array.Copy(dataToCopy.Array, dataToCopy.Offset + index, buffer, 0, count);
            return buffer;
        }

        public void PutElements(T[] data)
        {
            PutElements(0, new ArraySegment<T>(data));
        }

        public void PutElements(long index, T[] data)
        {
            PutElements(index, new ArraySegment<T>(data));
        }

        public void PutElements(long index, ArraySegment<T> segment)
        {
            ArraySegment<T> internalData = Data;
            // The copy length is clipped to the points left in the window. With 100 valid points,
            // index 95 and a 10-element segment, only 5 elements are written. An index past the
            // valid count makes the length negative, and Array.Copy then throws
            // ArgumentOutOfRangeException.
            Array.Copy(
                segment.Array, segment.Offset,
                internalData.Array, internalData.Offset + index, Math.Min(segment.Count, m_validPointCount - index));
        }

        public void Configure(PrecisionTimeSpan intervalPerPoint)
        {
            m_intervalPerPoint = intervalPerPoint;
        }

        public void Configure(PrecisionTimeSpan intervalPerPoint, long validPointCount)
        {
            Configure(intervalPerPoint);
            // Uses the property rather than the field so that the count is checked against
            // Capacity and against negative values.
            ValidPointCount = validPointCount;
        }

        public void Configure(PrecisionTimeSpan startTime, PrecisionTimeSpan intervalPerPoint)
        {
            Configure(intervalPerPoint);
            m_startTime = startTime;
        }

        public void Configure(PrecisionTimeSpan startTime, PrecisionTimeSpan intervalPerPoint, long validPointCount)
        {
            Configure(startTime, intervalPerPoint);
            ValidPointCount = validPointCount;
        }

        public void Configure(PrecisionTimeSpan startTime, PrecisionTimeSpan intervalPerPoint, PrecisionDateTime triggerTime)
        {
            Configure(startTime, intervalPerPoint);
            m_triggerTime = triggerTime;
        }
        public void Configure(PrecisionTimeSpan startTime, PrecisionTimeSpan intervalPerPoint, long validPointCount, PrecisionDateTime triggerTime)
        {
            Configure(startTime, intervalPerPoint, triggerTime);
            ValidPointCount = validPointCount;
        }

        #endregion

        #region IWaveform<T> member

        public T this[long index]
        {
            // The index is offset by m_firstSampleIndex and bounded only by the buffer's length,
            // not by m_validPointCount.
            get { return CollectionRef.DataBuffer[m_firstSampleIndex + index]; }
            set { CollectionRef.DataBuffer[m_firstSampleIndex + index] = value; }
        }
        public long FirstValidPoint
        {
            get { return 0; }
            set { throw ErrorService.OperationNotSupported("Waveform.FirstValidPoint", "set"); }
        }
        public bool ContainsInvalidElement
        {
            get
            {
                // An empty waveform returns false before the type test, so a non-double T with no
                // points does not throw.
                if (m_validPointCount == 0)
                {
                    return false;
                }
                if (typeof(T) == typeof(double))
                {
                    for (int i = 0; i < m_validPointCount; i++)
                    {
                        // The cast through object reinterprets the generic buffer as double[],
                        // which holds only because the typeof test passed; NaN counts as invalid.
                        if(double.IsNaN(((double[])(object)CollectionRef.DataBuffer)[m_firstSampleIndex + i]))
                        {
                            return true;
                        }
                    }
                    return false;
                }

                throw ErrorService.OperationNotSupported("ContainsInvalidElement", "get");
            }
            set { throw ErrorService.OperationNotSupported("ContainsInvalidElement", "set"); }
        }
        public bool ContainsOutOfRangeElement
        {
            get
            {
                if (m_validPointCount == 0)
                {
                    return false;
                }
                if (typeof(T) == typeof(double))
                {
                    for (int i = 0; i < m_validPointCount; i++)
                    {
                        // Positive or negative infinity counts as out of range.
                        if(double.IsInfinity(((double[])(object)CollectionRef.DataBuffer)[m_firstSampleIndex + i]))
                        {
                            return true;
                        }
                    }
                    return false;
                }

                throw ErrorService.OperationNotSupported("ContainsOutOfRangeElement", "get");
            }
            set { throw ErrorService.OperationNotSupported("ContainsOutOfRangeElement", "set"); }
        }
        public double GetScaled(long index)
        {
            // Converts a raw sample to a physical value as raw * Scale + Offset. For example, raw
            // 100 with Scale 0.001 and Offset -0.05 gives 0.05.
            return Convert.ToDouble(this[index])*Scale + Offset;
        }
        public double[] GetScaled(long index, long count)
        {
            double[] scaledData = new double[count];
            for (int i = 0; i < count; i++)
            {
                // Each element passes through the indexer, so the same buffer offset applies.
                scaledData[i] = Convert.ToDouble(this[index + i])*Scale + Offset;
            }
            return scaledData;
        }
        public PrecisionTimeSpan EndTime
        {
            get
            {
                // EndTime is the time of the last point, not one interval past it, so zero or one
                // point gives StartTime.
                if (m_validPointCount <= 1)
                {
                    return StartTime;
                }

                // For example, StartTime 1 µs, interval 2 ns and 500 points give 1 µs + 499 × 2 ns
                // = 1.998 µs.
                return StartTime + IntervalPerPoint * (m_validPointCount - 1);
            }
        }
        public PrecisionTimeSpan TotalTime
        {
            get { return EndTime - StartTime; }
        }
        public PrecisionTimeSpan IntervalPerPoint
        {
            get { return m_intervalPerPoint; }
        }
        public PrecisionTimeSpan StartTime
        {
            get
            {
                if (m_validPointCount <= 0)
                {
                    // The stored start time is kept; it is only hidden while the window is empty.
                    return PrecisionTimeSpan.FromSeconds(0.0);
                }
                return m_startTime;
            }
        }
        public PrecisionDateTime TriggerTime
        {
            get
            {
                // The stored trigger time stays in place and reappears once points become valid.
                return m_validPointCount > 0 ? m_triggerTime : PrecisionDateTime.NotATime;
            }
            set { m_triggerTime = value; }
        }
        public long ValidPointCount
        {
            get
            {
                return m_validPointCount;
            }
            set
            {
                // Capacity is tested before sign, and zero passes both tests, leaving an empty
                // waveform.
                if (value > Capacity)
                {
                    throw new ValidPointCountExceedsCapacityException(value.ToString(), Capacity.ToString());
                }
                if (value < 0)
                {
                    throw new OutOfRangeException("ValidPointCount", value.ToString(), "Must be strict positive.");
                }
                // The value fits in int because it is no larger than Capacity.
                m_validPointCount = (int)value;
            }
        }
        #endregion

        #region private member and methods

        internal void SetValidDataRange(long firstValidIndex, long validPointCount)
        {
            // Neither value is checked against Capacity or the buffer's length; a window past the
            // buffer makes Data and the element accessors throw.
            m_firstSampleIndex = (int) firstValidIndex;
            m_validPointCount = (int) validPointCount;
        }
        #endregion
    }
}
