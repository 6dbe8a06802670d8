using System;
using System.Linq;
using Ivi.Driver;
using ZennoVex.Nimbus;

namespace Calvaza.AqMD3
{
    /// <summary>
    /// An <a href="http://ivi-foundation.org/docs/SimulatedDigitizer_1_0_Foundation_Spec.pdf">IVI memory waveform</a>
    /// representing the DDC waveform from one acquisition.
    /// <para>
    /// See <a href="http://ivi-foundation.org/docs/SimulatedDigitizer_1_0_Foundation_Spec.pdf">IVI Foundation Document "Simulated Digitizer"</a> 
    /// for more information about IVI memory waveforms (unnecessary to implement the digitizer driver).
    /// </para>
    /// </summary>
    /// <typeparam name="T">The data element type (usually double or long).</typeparam>
    sealed class AqMD3DDCWaveform<T> : IAqMD3DDCWaveform<T>
        where T : struct
    {
        /// <summary>
        /// DDCWaveform representation class.
        /// </summary>
        /// <param name="collectionRef">The waveform collection associated with this class.</param>
        internal AqMD3DDCWaveform(AqMD3DDCWaveformCollection<T> collectionRef)
        {
            // Timing and the sample window keep their default values until they are configured.
            this.CollectionRef = collectionRef;
        }

        /// <summary>
        /// DDCWaveform representation class.
        /// </summary>
        /// <param name="collectionRef">The waveform collection associated with this class.</param>
        /// <param name="startTime">The waveform start time.</param>
        /// <param name="intervalPerPoint">The waveform interval point.</param>
        /// <param name="validPointCount">The waveform number of valid points.</param>
        /// <param name="triggerTime">The waveform trigger time stamp.</param>
        internal AqMD3DDCWaveform(AqMD3DDCWaveformCollection<T> collectionRef, PrecisionTimeSpan startTime, PrecisionTimeSpan intervalPerPoint, long validPointCount, PrecisionDateTime triggerTime)
        {
            // The point count passes through the Configure overloads, which store it with no
            // capacity check.
            this.CollectionRef = collectionRef;
            this.Configure(startTime, intervalPerPoint, validPointCount, triggerTime);
        }

        /// <summary>
        /// Gets the waveform collection.
        /// </summary>
        internal AqMD3DDCWaveformCollection<T> CollectionRef { get; set; }

        #region IAqMD3DDCWaveform<T> Members

        /// <summary>
        /// Gets or sets the waveform acquisition flags.
        /// </summary>
        public int Flags { get; set; }

        /// <summary>
        /// Gets or sets the waveform acquisition buffer capacity.
        /// </summary>
        public long Capacity
        {
            // Capacity, Offset and Scale come from the owning collection. Setting any of them
            // throws OperationNotSupported.
            get { return this.CollectionRef.WaveformCapacity; }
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
            get { return this.CollectionRef.Scale; }
            set { throw ErrorService.OperationNotSupported("Scale", "set"); }
        }

        /// <summary>
        /// Get the waveform data array.
        /// </summary>
        public ArraySegment<T> Data
        {
            // Wraps the shared buffer without copying, so edits made through the segment change
            // the acquisition data.
            get { return new ArraySegment<T>(this.CollectionRef.DataBuffer, this._firstSampleIndex, this._validPointCount); }
        }

        /// <summary>
        /// Reads all available elements.
        /// </summary>
        /// <returns>Buffer containing data elements.</returns>
        public T[] GetAllElements()
        {
            // Reads exactly _validPointCount elements, starting at _firstSampleIndex.
            return GetElements(0, this._validPointCount);
        }

        /// <summary>
        /// Reads specific elements.
        /// </summary>
        /// <param name="index">Index of first element to be read.</param>
        /// <param name="count">Number of elements to be read.</param>
        /// <returns>Buffer containing data elements.</returns>
        public T[] GetElements(long index, long count)
        {
            // The index is relative to this waveform. A count larger than the remaining points
            // runs into whatever follows in the shared buffer; only the physical end of the array
            // makes Array.Copy throw.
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
        /// Write data elements from a specific index.
        /// </summary>
        /// <param name="index">The starting index.</param>
        /// <param name="segment">The data buffer as an segment array.</param>
        public void PutElements(long index, ArraySegment<T> segment)
        {
            // The number of elements written is segment.Count, with no limit from ValidPointCount.
            // Samples beyond this record are overwritten if the segment is longer.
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
            // An (int) cast of a long larger than int.MaxValue wraps silently in an unchecked
            // context.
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
            // Each overload builds on the one with one fewer argument and then sets its extra
            // field. The point count is always assigned last.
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
            get
            {
                    if (index < 0 || this._validPointCount <= index)
                    {
                        throw new OutOfRangeException(string.Format(
                            "Data array index has to be between 0 and {0}, got {1}.",
                            this._validPointCount + this.FirstValidPoint - 1, index));
                    }
                    return this.CollectionRef.DataBuffer[this._firstSampleIndex + index];
            }

            // Uses the same bounds check as the getter. The write goes straight into the shared
            // buffer.
            set
            {
                if (index < 0 || this._validPointCount  <= index)
                {
                    throw new OutOfRangeException(string.Format(
                        "Data array index has to be between 0 and {0}, got {1}.",
                        this._validPointCount + this.FirstValidPoint - 1, index));
                }
                this.CollectionRef.DataBuffer[this._firstSampleIndex + index] = value;
            }
        }

        /// <summary>
        /// Gets or sets the index of first valid data element.
        /// </summary>
        public long FirstValidPoint
        {
            // Always 0, because SetValidDataRange already moves the window start. Callers index
            // from 0.
            get { return 0; }
            set { throw ErrorService.OperationNotSupported("Waveform.FirstValidPoint", "set"); }
        }

        /// <summary>
        /// Gets or sets whether the waveform buffer contains invalid data.
        /// </summary>
        public bool ContainsInvalidElement
        {
            // Both validity scans throw for down-converted data, whatever the element type.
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
        /// This function is not supported with DDC waveform class
        /// </remarks>
        public double GetScaled(long index)
        {
            // Raw * Scale + Offset scaling is not offered for down-converted data. Both GetScaled
            // overloads throw.
            throw ErrorService.OperationNotSupported("DDC Waveform", "GetScaled");
        }

        /// <summary>
        /// Gets the scaled values for range of elements.
        /// </summary>
        /// <param name="index">The first element index.</param>
        /// <param name="count">The number of elements.</param>
        /// <returns>Buffer containing the scaled values.</returns>
        /// <remarks>
        /// This function is meant to work only with raw data ADC and averaged ADC waveforms
        /// This function is not supported with DDC waveform class
        /// </remarks>
        public double[] GetScaled(long index, long count)
        {
            throw ErrorService.OperationNotSupported("DDC Waveform", "GetScaled");
        }

        /// <summary>
        /// Gets the time where the last sample of the waveform was aquired. (From trigger.)
        /// </summary>
        public PrecisionTimeSpan EndTime
        {
            // Start + interval * count, which is one interval past the last point. For example,
            // start 2 µs, interval 10 ns and 100 points gives 3 µs.
            get { return this._startTime + this._intervalPerPoint * this._validPointCount; }
        }

        /// <summary>
        /// Gets the time duration between the first point and the last point in the waveform. 
        /// </summary>
        public PrecisionTimeSpan TotalTime
        {
            // Reduces to interval * ValidPointCount.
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
                // No check against Capacity or against a negative value.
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
        /// Must be set before reading, so that index 0 maps to the first sample of this record in
        /// the shared buffer.
        /// </summary>
        internal void SetValidDataRange(long firstValidIndex, long validPointCount)
        {
            this._firstSampleIndex = (int)firstValidIndex;
            this._validPointCount = (int)validPointCount;

        }
        #endregion
    }
}
