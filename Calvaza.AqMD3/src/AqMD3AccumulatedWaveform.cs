using System;
using Ivi.Driver;
using ZennoVex.Nimbus;

namespace Calvaza.AqMD3
{
    /// <summary>
    /// An <a href="http://ivi-foundation.org/docs/SimulatedDigitizer_1_0_Foundation_Spec.pdf">IVI memory waveform</a>
    /// representing the accumulated waveform from one acquisition.
    /// <para>
    /// See <a href="http://ivi-foundation.org/docs/SimulatedDigitizer_1_0_Foundation_Spec.pdf">IVI Foundation Document "Simulated Digitizer"</a> 
    /// for more information about IVI memory waveforms (unnecessary to implement the digitizer driver).
    /// </para>
    /// </summary>
    /// <typeparam name="T">The data element type (usually double or long).</typeparam>
    class AqMD3AccumulatedWaveform<T> : IAqMD3AccumulatedWaveform<T>
        where T : struct
    {
        private PrecisionTimeSpan _intervalPerPoint;
        private PrecisionTimeSpan _startTime;
        private PrecisionDateTime _triggerTime;

        /// <summary>
        /// Leaves the sample window and all timing at their default values until Configure or
        /// SetValidDataRange is called.
        /// </summary>
        internal AqMD3AccumulatedWaveform(AqMD3AccumulatedWaveformCollection<T> collectionRef)
        {
            this.CollectionRef = collectionRef;
        }

        /// <summary>
        /// Timing is applied through the four-argument Configure, so the point count is stored
        /// without any capacity check.
        /// </summary>
        internal AqMD3AccumulatedWaveform(AqMD3AccumulatedWaveformCollection<T> collectionRef, PrecisionTimeSpan startTime, PrecisionTimeSpan intervalPerPoint, long validPointCount, PrecisionDateTime triggerTime)
        {
            this.CollectionRef = collectionRef;
            this.Configure(startTime, intervalPerPoint, validPointCount, triggerTime);
        }

        internal AqMD3AccumulatedWaveformCollection<T> CollectionRef { get; set; }

        #region IAqMD3AccumulatedWaveform<T> Members

        public int Flags { get; set; }

        /// <summary>
        /// Capacity, Offset and Scale are taken from the owning collection, so every waveform in
        /// that collection reports the same values. Setting any of them throws.
        /// </summary>
        public long Capacity
        {
            get { return this.CollectionRef.WaveformCapacity; }
            set { throw ErrorService.OperationNotSupported("Waveform.Capacity", "set"); }
        }

        public double Offset
        {
            get { return this.CollectionRef.Offset; }
            set { throw ErrorService.OperationNotSupported("Waveform.Offset", "set"); }
        }

        public double Scale
        {
            get { return this.CollectionRef.Scale; }
            set { throw ErrorService.OperationNotSupported("Waveform.Scale", "set"); }
        }

        public ArraySegment<T> Data
        {
            // The segment wraps the shared buffer itself, not a copy. Changes made through it
            // change the acquisition data.
            get { return new ArraySegment<T>(this.CollectionRef.DataBuffer, this._firstSampleIndex, this._validPointCount); }
        }

        public T[] GetAllElements()
        {
            // Reads the first ValidPointCount elements after _firstSampleIndex.
            return GetElements(0, this.ValidPointCount);
        }

        /// <summary>
        /// index is relative to the start of this waveform, not to the buffer. Array.Copy throws if
        /// index plus count runs past the end of DataBuffer, but it does not stop a read from
        /// running into the next record's samples.
        /// </summary>
        public T[] GetElements(long index, long count)
        {
            T[] buffer = new T[count];
            Array.Copy(this.CollectionRef.DataBuffer, this._firstSampleIndex + index, buffer, 0, count);
            return buffer;
        }

        public void PutElements(T[] data)
        {
            PutElements(0, data);
        }

        public void PutElements(long index, T[] data)
        {
            PutElements(index, new ArraySegment<T>(data));
        }

        /// <summary>
        /// Writes segment.Count elements starting at _firstSampleIndex + index. The count is not
        /// limited to ValidPointCount, so a long segment overwrites the samples that follow in the
        /// shared buffer.
        /// </summary>
        public void PutElements(long index, ArraySegment<T> segment)
        {
            Array.Copy(
                segment.Array, segment.Offset,
                this.CollectionRef.DataBuffer, this._firstSampleIndex + index, segment.Count);
        }

        /// <summary>
        /// <para>Configures new values for IntervalPerPoint.</para>
        /// <para>The other configurable properties remain unchanged.</para>
        /// </summary>
        /// <param name="intervalPerPoint">the time interval between two successive points of the waveform</param>
        public void Configure(PrecisionTimeSpan intervalPerPoint)
        {
            this._intervalPerPoint = intervalPerPoint;
        }

        /// <summary>
        /// <para>Configures new values for IntervalPerPoint and ValidPointCount.</para>
        /// <para>The other configurable properties remain unchanged.</para>
        /// </summary>
        /// <param name="intervalPerPoint">the time interval between two successive points of the waveform</param>
        /// <param name="validPointCount">the number of points in the waveform</param>
        public void Configure(PrecisionTimeSpan intervalPerPoint, long validPointCount)
        {
            // The (int) casts below run in an unchecked context, so a point count above
            // int.MaxValue wraps instead of throwing.
            Configure(intervalPerPoint);
            // setting members directly, validation has to be done to the driver manually
            this._validPointCount = (int)validPointCount;
        }

        /// <summary>
        /// <para>Configures new values for IntervalPerPoint and StartTime.</para>
        /// <para>The other configurable properties remain unchanged.</para>
        /// </summary>
        /// <param name="startTime">the time interval between the trigger and the first value of the waveform</param>
        /// <param name="intervalPerPoint">the time interval between two successive points of the waveform</param>
        public void Configure(PrecisionTimeSpan startTime, PrecisionTimeSpan intervalPerPoint)
        {
            Configure(intervalPerPoint);
            // setting members directly, validation has to be done to the driver manually
            this._startTime = startTime;
        }

        /// <summary>
        /// <para>Configures new values for IntervalPerPoint, StartTime and ValidPointCount.</para>
        /// <para>The other configurable properties remain unchanged.</para>
        /// </summary>
        /// <param name="startTime">the time interval between the trigger and the first value of the waveform</param>
        /// <param name="intervalPerPoint">the time interval between two successive points of the waveform</param>
        /// <param name="validPointCount">the number of points in the waveform</param>
        public void Configure(PrecisionTimeSpan startTime, PrecisionTimeSpan intervalPerPoint, long validPointCount)
        {
            Configure(startTime, intervalPerPoint);
            // setting members directly, validation has to be done to the driver manually
            this._validPointCount = (int)validPointCount;
        }

        /// <summary>
        /// <para>Configures new values for IntervalPerPoint and TriggerTime.</para>
        /// <para>
        ///     The other configurable properties remain unchanged.
        ///     As side effect 'StartTime' will be 0s.
        /// </para>
        /// </summary>
        /// <param name="startTime">the time interval between the trigger and the first value of the waveform</param>
        /// <param name="intervalPerPoint">the time interval between two successive points of the waveform</param>
        /// <param name="triggerTime">the absolute time of the trigger</param>
        public void Configure(PrecisionTimeSpan startTime, PrecisionTimeSpan intervalPerPoint, PrecisionDateTime triggerTime)
        {
            Configure(startTime, intervalPerPoint);
            // setting members directly, validation has to be done to the driver manually
            this._triggerTime = triggerTime;
        }

        /// <summary>
        /// <para>Configures new values for IntervalPerPoint, StartTime, ValidPointCount and TriggerTime.</para>
        /// The other configurable properties remain unchanged.
        /// </summary>
        /// <param name="startTime">the time interval between the trigger and the first value of the waveform</param>
        /// <param name="intervalPerPoint">the time interval between two successive points of the waveform</param>
        /// <param name="validPointCount">the number of points in the waveform</param>
        /// <param name="triggerTime">the absolute time of the trigger</param>
        public void Configure(PrecisionTimeSpan startTime, PrecisionTimeSpan intervalPerPoint, long validPointCount, PrecisionDateTime triggerTime)
        {
            // Delegates in steps: interval first, then start time, then trigger time, then point
            // count. Each overload only adds one field on top of the overload it calls.
            Configure(startTime, intervalPerPoint, triggerTime);
            // setting members directly, validation has to be done to the driver manually
            this._validPointCount = (int)validPointCount;
        }

        #endregion

        #region IWaveform<T> member

        /// <summary>
        /// The indexer is offset by _firstSampleIndex into the shared buffer and checked only
        /// against _validPointCount. The exception message reports the last valid index.
        /// </summary>
        public T this[long index]
        {
            get
            {
                if (index < 0 || this._validPointCount <= index)
                {
                    throw new OutOfRangeException(string.Format(
                        "Data array index has to be between 0 and {0}, got {1}.",
                        this._validPointCount - 1, index));
                }
                return this.CollectionRef.DataBuffer[this._firstSampleIndex + index];
            }
            set
            {
                if (index < 0 || this._validPointCount <= index)
                {
                    throw new OutOfRangeException(string.Format(
                        "Data array index has to be between 0 and {0}, got {1}.",
                        this._validPointCount - 1, index));
                }
                this.CollectionRef.DataBuffer[this._firstSampleIndex + index] = value;
            }

        }
        public long FirstValidPoint
        {
            get { return 0; }
            set { throw ErrorService.OperationNotSupported("Waveform.FirstValidPoint", "set"); }
        }
        /// <summary>
        /// The scan is only supported when T is double; NaN marks an invalid sample. Any other
        /// element type throws rather than returning false. An empty waveform returns false.
        /// </summary>
        public bool ContainsInvalidElement
        {
            get
            {
                if (typeof(T) == typeof(double))
                {
                    for (int i = 0; i < this._validPointCount; i++)
                    {
                        // T cannot be cast straight to double[], so the buffer is cast through
                        // object. The typeof check above guarantees that this cast succeeds.
                        if (
                            double.IsNaN(
                                ((double[])(object)this.CollectionRef.DataBuffer)[
                                    this._firstSampleIndex + i]))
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
        /// <summary>
        /// Same rule as ContainsInvalidElement, except that an infinite value marks an out-of-range
        /// sample.
        /// </summary>
        public bool ContainsOutOfRangeElement
        {
            get
            {
                if (typeof(T) == typeof(double))
                {
                    for (int i = 0; i < this._validPointCount; i++)
                    {
                        if (
                            double.IsInfinity(
                                ((double[])(object)this.CollectionRef.DataBuffer)[
                                    this._firstSampleIndex + i]))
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
        /// <summary>
        /// Converts a raw value to physical units as raw * Scale + Offset. For example, raw 100
        /// with Scale 0.001 and Offset -0.05 gives 0.05. Bounds are checked by the indexer.
        /// </summary>
        public double GetScaled(long index)
        {
            return Convert.ToDouble(this[index]) * this.Scale + this.Offset;
        }
        public double[] GetScaled(long index, long count)
        {
            double[] scaledData = new double[count];
            // The loop counter is an int, so count must fit in an int. Every element goes through
            // the checked indexer.
            for (int i = 0; i < count; i++)
            {
                scaledData[i] = Convert.ToDouble(this[index + i]) * this.Scale + this.Offset;
            }
            return scaledData;
        }
        /// <summary>
        /// EndTime is start + interval * count, which is one interval past the last sample. For
        /// example, start 0, interval 1 ns and 1000 points gives 1000 ns.
        /// </summary>
        public PrecisionTimeSpan EndTime
        {
            get { return this._startTime + this._intervalPerPoint*this._validPointCount; }
        }
        /// <summary>
        /// Equals interval * ValidPointCount; for the example above that is 1000 ns.
        /// </summary>
        public PrecisionTimeSpan TotalTime
        {
            get { return this.EndTime - this.StartTime; }
        }
        public PrecisionTimeSpan IntervalPerPoint
        {
            get { return this._intervalPerPoint; }
        }
        public PrecisionTimeSpan StartTime
        {
            get { return this._startTime; }
        }
        public PrecisionDateTime TriggerTime
        {
            get { return this._triggerTime; }
            set { this._triggerTime = value; }
        }
        /// <summary>
        /// Stored without any check against Capacity or against a negative value.
        /// </summary>
        public long ValidPointCount 
        {
            get { return this._validPointCount; }
            set
            {
                this._validPointCount = (int)value;
            }
        }
        #endregion

        #region private member and methods
        private int _firstSampleIndex;
        private int _validPointCount;

        /// <summary>
        /// Sets where this record begins in the shared buffer and how many points it holds. This
        /// must be called before any data access, otherwise reads start at buffer index 0.
        /// </summary>
        internal void SetValidDataRange(long firstValidIndex, long validPointCount)
        {
            this._firstSampleIndex = (int)firstValidIndex;
            this._validPointCount = (int)validPointCount;

        }
        #endregion

    }
}
