using System;
using System.Linq;
using Ivi.Driver;
using ZennoVex.Nimbus;

namespace Calvaza.AqMD3
{
    /// <summary>
    /// An <a href="http://ivi-foundation.org/docs/SimulatedDigitizer_1_0_Foundation_Spec.pdf">IVI memory waveform</a>
    /// representing the DDC raw waveform from one acquisition.
    /// <para>
    /// See <a href="http://ivi-foundation.org/docs/SimulatedDigitizer_1_0_Foundation_Spec.pdf">IVI Foundation Document "Simulated Digitizer"</a> 
    /// for more information about IVI memory waveforms (unnecessary to implement the digitizer driver).
    /// </para>
    /// </summary>
    /// <typeparam name="T">The data element type (usually double or long).</typeparam>
    public class AqMD3DDCRawWaveform<T> : IAqMD3DDCRawWaveform<T>
        where T : struct
    {

      #region waveform constructors
        /// <summary>
        /// DDC raw waveform representation class.
        /// </summary>
        /// <param name="collectionRef">The waveform collection associated with this class.</param>
        internal AqMD3DDCRawWaveform(AqMD3DDCRawWaveformCollection<T> collectionRef)
        {
            // The window and timing are unset until they are configured.
            this.CollectionRef = collectionRef;
        }

        /// <summary>
        /// DDC raw waveform representation class.
        /// </summary>
        /// <param name="collectionRef">The waveform collection associated with this class.</param>
        /// <param name="startTime">The waveform start time.</param>
        /// <param name="intervalPerPoint">The waveform interval point.</param>
        /// <param name="validPointCount">The waveform number of valid points.</param>
        /// <param name="triggerTime">The waveform trigger time stamp.</param>
        internal AqMD3DDCRawWaveform(AqMD3DDCRawWaveformCollection<T> collectionRef, PrecisionTimeSpan startTime, PrecisionTimeSpan intervalPerPoint, long validPointCount, PrecisionDateTime triggerTime)
        {
            // The point count is stored through Configure without validation.
            this.CollectionRef = collectionRef;
            this.Configure(startTime, intervalPerPoint, validPointCount, triggerTime);
        }

        /// <summary>
        /// Gets the waveform collection.
        /// </summary>
        internal AqMD3DDCRawWaveformCollection<T> CollectionRef { get; set; }

        #endregion
      
        #region IAqMD3DDCRawWaveform<T> Members

        /// <summary>
        /// Gets or sets the waveform acquisition flags.
        /// </summary>
        public int Flags { get; set; }

        /// <summary>
        /// Gets or sets the waveform acquisition buffer capacity.
        /// </summary>
        public long Capacity
        {
            // Unlike the other waveform types, this one reports the collection's Capacity rather
            // than WaveformCapacity.
            get { return this.CollectionRef.Capacity; }
            set { throw ErrorService.OperationNotSupported("Capacity", "set"); }
        }

        /// <summary>
        /// Gets or sets the waveform offset.
        /// </summary>
        public double Offset
        {
            get { return this.CollectionRef.Offset; }
            set { throw ErrorService.OperationNotSupported("Offset", "set"); }
        }

        /// <summary>
        /// Gets or sets the waveform scaling factor.
        /// </summary>
        public double Scale
        {
            get { return CollectionRef.Scale; }
            set { throw ErrorService.OperationNotSupported("Scale", "set"); }
        }

        /// <summary>
        /// Get the waveform data array without skipping the leading samples (if any).
        /// </summary>
        public ArraySegment<T> Data
        {
            // Wraps the same elements that GetAllElements reads: the skipped ones and two per point.
            get { return new ArraySegment<T>(this.CollectionRef.DataBuffer, this._firstSampleIndex, (int)this.FirstValidElement + this._validPointCount * 2); }
        }

        /// <summary>
        /// Reads all available elements including the skipped ones
        /// </summary>
        /// <returns>Buffer containing data elements.</returns>
        public T[] GetAllElements()
        {
            // The skipped elements, then two elements per point. For example, 4 skipped elements
            // and 500 points return 1004 elements starting at _firstSampleIndex.
            return GetElements(0, this.FirstValidElement + this._validPointCount * 2);
        }

        /// <summary>
        /// Reads specific elements.
        /// </summary>
        /// <param name="index">Index of first element to be read.</param>
        /// <param name="count">Number of elements to be read.</param>
        /// <returns>Buffer containing data elements.</returns>
        public T[] GetElements(long index, long count)
        {
            // The index counts buffer elements, not points. A read past this record continues into
            // the shared buffer until the physical end of the array.
            T[] buffer = new T[count];
            Array.Copy(this.CollectionRef.DataBuffer, this._firstSampleIndex + index, buffer, 0, count);
            return buffer;
        }

        /// <summary>
        /// Write data elements from a specific index.
        /// </summary>
        /// <param name="data">The starting index.</param>
        public void PutElements(T[] data)
        {
            PutElements(0, data);
        }

        /// <summary>
        /// Write data elements from a specific index.
        /// </summary>
        /// <param name="index">The starting index.</param>
        /// <param name="data">The data buffer.</param>
        public void PutElements(long index, T[] data)
        {
            PutElements(index, new ArraySegment<T>(data));
        }

        /// <summary>
        /// Write data elements from a specific index. PLEASE ASSURE THAT THERE IS SPACE FOR <value>index</value>
        /// SKIPPED DATA SAMPLES
        /// </summary>
        /// <param name="index">The starting index.</param>
        /// <param name="segment">The data buffer as an segment array.</param>
        public void PutElements(long index, ArraySegment<T> segment)
        {
            // Writes segment.Count elements at _firstSampleIndex + index without limiting them to
            // this record. The caller must leave room for the skipped leading samples described
            // above.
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
            // In an unchecked context, the (int) cast wraps a count above int.MaxValue.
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
            // Interval, start time and trigger time are set through the chain first, then the
            // point count.
            Configure(startTime, intervalPerPoint, triggerTime);
            // setting members directly, validation has to be done to the driver manually
            this._validPointCount = (int)validPointCount;
        }

        #endregion

        #region IWaveform<T> member

        /// <summary>
        /// Gets or sets the data element at a specific index.
        /// </summary>
        public T this[long index]
        {
            // The upper limit is FirstValidElement + 2 * count, excluded. For example, 4 skipped
            // elements and 500 points give 1004. Access is still offset by _firstSampleIndex.
            get
            {
                    if (index < 0 || this.FirstValidElement + this._validPointCount*2 <= index)
                    {
                        throw new OutOfRangeException(string.Format(
                            "Data array index has to be between 0 and {0}, got {1}.",
                            this.FirstValidElement + this._validPointCount * 2 - 1, index));
                    }
                    return this.CollectionRef.DataBuffer[this._firstSampleIndex + index];
            }

            // Uses the same element-based limit as the getter. The write goes directly into the
            // shared buffer.
            set
            {
                if (index < 0 || this.FirstValidElement + this._validPointCount*2 <= index)
                {
                    throw new OutOfRangeException(string.Format(
                        "Data array index has to be between 0 and {0}, got {1}.",
                        this.FirstValidElement + this._validPointCount * 2 - 1, index));
                }
                this.CollectionRef.DataBuffer[this._firstSampleIndex + index] = value;
            }
        }

        /// <summary>
        /// Gets or sets the index of first valid data element including the leading skipped samples
        /// </summary>
        public long FirstValidElement { get; set; }

        /// <summary>
        /// Gets or sets the index of first valid data element.
        /// </summary>
        public long FirstValidPoint
        {
            get { return 0; }
            set { throw ErrorService.OperationNotSupported("FirstValidPoint", "set"); }
        }

        /// <summary>
        /// Gets or sets whether the waveform buffer contains invalid data.
        /// </summary>
        public bool ContainsInvalidElement
        {
            // Validity scans throw for this type whatever the element type.
            get { throw ErrorService.OperationNotSupported("ContainsInvalidElement", "get"); }
            set { throw ErrorService.OperationNotSupported("ContainsInvalidElement", "set"); }
        }

        /// <summary>
        /// Gets or sets whether the waveform buffer contains out of range data.
        /// </summary>
        public bool ContainsOutOfRangeElement
        {
            get { throw ErrorService.OperationNotSupported("ContainsOutOfRangeElement", "get"); }
            set { throw ErrorService.OperationNotSupported("ContainsOutOfRangeElement", "set"); }
        }

        /// <summary>
        /// Gets the scaled value for a specific data element.
        /// </summary>
        /// <param name="index">The element index.</param>
        /// <returns>A scaled value.</returns>
        /// <remarks>
        /// This function is meant to work only with raw data ADC and averaged ADC waveforms
        /// </remarks>
        public double GetScaled(long index)
        {
            // Raw * Scale + Offset, applied per element after the indexer's bounds check. Because
            // the index is element-based, the two elements of one point are scaled separately.
            return Convert.ToDouble(this[index]) * this.Scale + this.Offset;
        }

        /// <summary>
        /// Gets the scaled values for range of elements.
        /// </summary>
        /// <param name="index">The first element index.</param>
        /// <param name="count">The number of elements.</param>
        /// <returns>Buffer containing the scaled values.</returns>
        /// <remarks>
        /// This function is meant to work only with raw data ADC and averaged ADC waveforms
        /// </remarks>
        public double[] GetScaled(long index, long count)
        {
            double[] scaledData = new double[count];
            // count must fit in an int. Each element goes through the checked single-element
            // overload.
            for (int i = 0; i < count; i++)
            {
                scaledData[i] = GetScaled(i + index);
            }
            return scaledData;
        }

        /// <summary>
        /// Gets the time where the last sample of the waveform was aquired. (From trigger.)
        /// </summary>
        public PrecisionTimeSpan EndTime
        {
            // Counts points, not elements: start + interval * point count. For example, 500 points
            // at 4 ns from 0 gives 2 µs.
            get { return this._startTime + this._intervalPerPoint * this._validPointCount; }
        }

        /// <summary>
        /// Gets the time duration between the first point and the last point in the waveform. 
        /// </summary>
        public PrecisionTimeSpan TotalTime
        {
            get { return this.EndTime - this.StartTime; }
        }

        /// <summary>
        /// Gets the time interval between two successive points of the waveform.
        /// <para>Reciprocal of the sample rate.</para>
        /// </summary>
        public PrecisionTimeSpan IntervalPerPoint
        {
            get { return this._intervalPerPoint; }
        }

        /// <summary>
        /// Gets the time interval between the trigger and the first value of the waveform.
        /// </summary>
        public PrecisionTimeSpan StartTime
        {
            get { return this._startTime; }
        }

        /// <summary>
        /// Gets or sets the absolute time of the waveform trigger.
        /// </summary>
        public PrecisionDateTime TriggerTime
        {
            get { return this._triggerTime; }
            set { this._triggerTime = value; }
        }

        /// <summary>
        /// Gets or sets the number of valid points in the waveform.
        /// <para>(Number of points between the first valid point and the last valid point.)</para>
        /// </summary>
        public long ValidPointCount 
        {
            get { return this._validPointCount; }
            set
            {
                // Stored as is, with no capacity or sign check.
                this._validPointCount = (int)value;
            }
        }
        #endregion

        #region private members and methods
        private PrecisionTimeSpan _intervalPerPoint;
        private PrecisionTimeSpan _startTime;
        private PrecisionDateTime _triggerTime;
        private int _firstSampleIndex;
        private int _validPointCount;

        /// <summary>
        /// Sets the record's start in the shared buffer and its point count. The element count is
        /// twice that number.
        /// </summary>
        internal void SetValidDataRange(long firstValidIndex, long validPointCount)
        {
            this._firstSampleIndex = (int)firstValidIndex;
            this._validPointCount = (int)validPointCount;

        }
        #endregion
    }
}
