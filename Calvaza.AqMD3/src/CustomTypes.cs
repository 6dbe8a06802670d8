/*
 * Holds acquired sample data in preallocated containers: waveform collections whose waveforms
 * share one flat data buffer, and element containers that expose a window of a flat buffer. Each
 * waveform collection builds its waveform list once, passing itself to each waveform's
 * constructor, and starts with zero valid waveforms. Until ValidWaveformCount is raised, its
 * indexer and enumerator therefore expose nothing. GetWaveformAt reaches every allocated waveform
 * regardless of that count. Scale and Offset are plain stored values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ivi.Driver;
using Ivi.Digitizer;

namespace Calvaza.AqMD3
{
    /// <summary>
    /// The waveforms share DataBuffer, which is sized by collectionCapacity. The waveformCapacity
    /// argument is only stored and reported through WaveformCapacity.
    /// </summary>
    internal class AqMD3AccumulatedWaveformCollection<T> : IAqMD3WaveformCollectionIdentity, IAqMD3AccumulatedWaveformCollection<T> where T: struct
    {
        private long m_validWaveformCount;
        private long m_waveformCapacity;

        public T[] DataBuffer
        {
            get;
            set;
        }

        internal AqMD3AccumulatedWaveformCollection(long numberOfWaveforms, long collectionCapacity, long waveformCapacity, double interval)
        {
            DataBuffer = new T[collectionCapacity];

            Waveforms = new List<AqMD3AccumulatedWaveform<T>>();
            // Builds one waveform per requested waveform, each constructed with this collection as
            // its owner. No member adds or removes list entries, so numberOfWaveforms fixes
            // WaveformCount for the collection's lifetime.
            for (int index = 0; index < numberOfWaveforms; index++)
            {
                this.Waveforms.Add(new AqMD3AccumulatedWaveform<T>(this));
            }
            this.Capacity = collectionCapacity;
            this.m_validWaveformCount = 0;
            this.m_waveformCapacity = waveformCapacity;
        }

        private List<AqMD3AccumulatedWaveform<T>> Waveforms
        {
            get;
            set;
        }

        /// <summary>
        /// Unlike the indexer, this ignores ValidWaveformCount, so it can reach waveforms that are
        /// allocated but not yet marked valid. An index outside the list throws
        /// ArgumentOutOfRangeException from List.
        /// </summary>
        public AqMD3AccumulatedWaveform<T> GetWaveformAt(int index)
        {
            return Waveforms[index];
        }

        public int ActualAverages
        {
            get;
            set;
        }

        public long Capacity
        {
            get;
            set;
        }

        public double Offset
        {
            get;
            set;
        }

        public double Scale
        {
            get;
            set;
        }

        public long WaveformCount
        {
            get
            {
                return Waveforms.Count;
            }
        }

        public long ValidWaveformCount
        {
            get
            {
                return m_validWaveformCount;
            }

            // Accepts any value up to the number of allocated waveforms: with 4 waveforms, 4 is
            // accepted and 5 throws OutOfRangeException. A lower value only shrinks what the
            // indexer and enumerator expose; the waveform objects remain.
            set
            {
                if (Waveforms.Count < value)
                {
                    throw new OutOfRangeException(string.Format("The value ({0}) exceeds waveform collection capacity ({1}).", value, Waveforms.Count));
                }

                m_validWaveformCount = value;
            }
        }

        public long WaveformCapacity
        {
            get
            {
                return m_waveformCapacity;
            }
        }

        public IAqMD3AccumulatedWaveform<T> this[long index]
        {
            get
            {
                // Only indices below ValidWaveformCount pass, and that count never exceeds the
                // list size, so the cast to int cannot lose digits. With 4 allocated and 2 valid,
                // this[1] returns and this[2] throws IndexOutOfRangeException. A negative index
                // passes this test and the list rejects it with ArgumentOutOfRangeException.
                if (ValidWaveformCount <= index)
                {
                    throw new IndexOutOfRangeException(string.Format("Waveform index ({0}) exceeds valid waveform count ({1}).", index, ValidWaveformCount));
                }

                return Waveforms[(int) index];
            }

            set
            {
                if (ValidWaveformCount <= index)
                {
                    throw new IndexOutOfRangeException(string.Format("Waveform index ({0}) exceeds valid waveform count ({1}).", index, ValidWaveformCount));
                }

                // The replacement must be this concrete class, or the cast throws
                // InvalidCastException. Its owner reference is then pointed at this collection.
                Waveforms[(int) index] = (AqMD3AccumulatedWaveform<T>) value;
                Waveforms[(int) index].CollectionRef = this;
            }
        }

        public IEnumerator<IAqMD3AccumulatedWaveform<T>> GetEnumerator()
        {
            // Yields only the first ValidWaveformCount waveforms, in list order. With a count of 0
            // it yields nothing.
            for (int i = 0; i < ValidWaveformCount; i++)
            {
                yield return Waveforms[i];
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// A flat buffer with a valid window of ActualElements values starting at FirstValidElement.
    /// Both start at 0, so a new instance reads as empty even though its buffer is fully allocated.
    /// </summary>
    internal class AqMD3DataElements<T> : IAqMD3DataElements<T>, IAqMD3WaveformCollectionIdentity where T : struct
    {
        internal T[] DataBuffer;
        internal long Capacity;
        internal long ActualElements;
        internal long FirstValidElement;

        internal AqMD3DataElements(long capacity)
        {
            DataBuffer = new T[capacity];
            Capacity = capacity;
            ActualElements = 0;
            FirstValidElement = 0;
        }

        /// <summary>
        /// Returns the buffer array itself, including slots outside the valid window, so writes
        /// through it change this instance's data.
        /// </summary>
        T[] IAqMD3DataElements<T>.GetAllElements()
        {
            return DataBuffer;
        }

        long IAqMD3DataElements<T>.FirstValidElement
        {
            get
            {
                return FirstValidElement;
            }
        }

        long IAqMD3DataElements<T>.ActualElements
        {
            get
            {
                return ActualElements;
            }
        }

        public T this[long index]
        {
            get
            {
                // Indices are relative to the window. With FirstValidElement 3 and ActualElements
                // 5, this[0] reads DataBuffer[3], this[4] reads DataBuffer[7], and this[5] throws.
                if (index < 0 || index >= this.ActualElements)
                {
                    throw new IndexOutOfRangeException();
                }
                return DataBuffer[this.FirstValidElement + index];
            }
        }

        long IAqMD3DataElements<T>.Capacity
        {
            get
            {
                return Capacity;
            }
            // Setting a capacity allocates a new buffer and resets the window to empty. Any data
            // held before is dropped, even when the value is unchanged.
            set
            {
                DataBuffer = new T[value];
                Capacity = value;
                ActualElements = 0;
                FirstValidElement = 0;
            }
        }

        public System.Collections.Generic.IEnumerator<T> GetEnumerator()
        {
            // Walks the same window as the indexer and yields elements in buffer order.
            for (long i = 0; i < this.ActualElements; i++)
            {
                yield return DataBuffer[this.FirstValidElement + i];
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    /// <summary>
    /// Adds a count of available elements, which starts at 0 and is read-only through the
    /// interface. It is an internal field, so only code inside this assembly can change it.
    /// </summary>
    internal class AqMD3StreamElements<T> : AqMD3DataElements<T>, IAqMD3StreamElements<T>,IAqMD3WaveformCollectionIdentity where T : struct
    {
        internal long AvailableElements;

        internal AqMD3StreamElements(long capacity)
            : base(capacity)
        {
            AvailableElements = 0;
        }

        long IAqMD3StreamElements<T>.AvailableElements
        {
            get
            {
                return AvailableElements;
            }
        }
    }

    /// <summary>
    /// Unlike the other collections, this one keeps no separate per-waveform capacity and derives
    /// WaveformCapacity from its waveforms.
    /// </summary>
    internal class AqMD3DDCRawWaveformCollection<T> : IAqMD3WaveformCollectionIdentity, IAqMD3DDCRawWaveformCollection<T> where T: struct
    {
        private long m_validWaveformCount;

        public T[] DataBuffer
        {
            get;
            set;
        }
  

        internal AqMD3DDCRawWaveformCollection(long numberOfWaveforms, long capacity, double interval)
        {
            DataBuffer = new T[capacity];

            Waveforms = new List<AqMD3DDCRawWaveform<T>>();
            for (int index = 0; index < numberOfWaveforms; index++)
            {
                this.Waveforms.Add(new AqMD3DDCRawWaveform<T>(this));
            }
            // ValidWaveformCount is assigned through its setter here, and 0 never exceeds the list
            // size, so this cannot throw.
            this.Capacity = capacity;
            this.ValidWaveformCount = 0;
        }

        private List<AqMD3DDCRawWaveform<T>> Waveforms
        {
            get;
            set;
        }

        public AqMD3DDCRawWaveform<T> GetWaveformAt(int index)
        {
            return Waveforms[index];
        }

        public long Capacity
        {
            get;
            set;
        }

        public double Offset
        {
            get;
            set;
        }

        public double Scale
        {
            get;
            set;
        }
      
        public long ValidWaveformCount
        {
            get
            {
                return m_validWaveformCount;
            }
            set
            {
                if (Waveforms.Count < value)
                {
                    throw new OutOfRangeException(string.Format("The value ({0}) exceeds waveform collection capacity ({1}).", value, Waveforms.Count));
                }
                m_validWaveformCount = value;
            }
        }

        public long WaveformCount
        {
            get
            {
                return Waveforms.Count;
            }
        }

        public long WaveformCapacity
        {
            get
            {
                // Reads the capacity of the first waveform only. A collection built with no
                // waveforms reports 0.
                return Waveforms.Count > 0 ? Waveforms.First().Capacity : 0;
            }
        }

        public IAqMD3DDCRawWaveform<T> this[long index]
        {
            get
            {
                if (ValidWaveformCount <= index)
                {
                    throw new IndexOutOfRangeException(string.Format("Waveform index ({0}) exceeds valid waveform count ({1}).", index, ValidWaveformCount));
                }

                return Waveforms[(int) index];
            }

            set
            {
                if (ValidWaveformCount <= index)
                {
                    throw new IndexOutOfRangeException(string.Format("Waveform index ({0}) exceeds valid waveform count ({1}).", index, ValidWaveformCount));
                }

                Waveforms[(int) index] = (AqMD3DDCRawWaveform<T>) value;
                Waveforms[(int) index].CollectionRef = this;
            }
        }

        /// <summary>
        /// The class's own iterator yields Waveforms[0] through Waveforms[ValidWaveformCount - 1].
        /// Both the non-generic enumerator and the explicit generic enumerator return it.
        /// </summary>
        public IEnumerator<IAqMD3DDCRawWaveform<T>> GetEnumerator()
        {
            int i = 0;
            while (i < ValidWaveformCount)
            {
                yield return Waveforms[i];
                i++;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// The explicit generic implementation returns the same valid waveforms as the class's own.
        /// </summary>
        IEnumerator<IAqMD3DDCRawWaveform<T>> global::System.Collections.Generic.IEnumerable<IAqMD3DDCRawWaveform<T>>.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    /// <summary>
    /// Like the accumulated collection, this one keeps the waveformCapacity argument as a stored
    /// value instead of reading it from its waveforms.
    /// </summary>
    internal class AqMD3DDCWaveformCollection<T> : IAqMD3WaveformCollectionIdentity, IAqMD3DDCWaveformCollection<T> where T: struct
    {
        private long m_waveformCapacity;
        private long m_validWaveformCount;

        public T[] DataBuffer
        {
            get;
            set;
        }

        internal AqMD3DDCWaveformCollection(long numberOfWaveforms, long collectionCapacity, long waveformCapacity, double interval)
        {
            DataBuffer = new T[collectionCapacity];

            Waveforms = new List<AqMD3DDCWaveform<T>>();
            for (int index = 0; index < numberOfWaveforms; index++)
            {
                this.Waveforms.Add(new AqMD3DDCWaveform<T>(this));
            }
            this.Capacity = collectionCapacity;
            // Goes through the setter, which cannot throw for 0.
            this.ValidWaveformCount = 0;
            m_waveformCapacity = waveformCapacity;
        }

        private List<AqMD3DDCWaveform<T>> Waveforms
        {
            get;
            set;
        }

        public AqMD3DDCWaveform<T> GetWaveformAt(int index)
        {
            return Waveforms[index];
        }

        public long Capacity
        {
            get;
            set;
        }

        public double Offset
        {
            get;
            set;
        }

        public double Scale
        {
            get;
            set;
        }

        public long ValidWaveformCount
        {
            get
            {
                return m_validWaveformCount;
            }

            set
            {
                if (Waveforms.Count < value)
                {
                    throw new OutOfRangeException(string.Format("The value ({0}) exceeds waveform collection capacity ({1}).", value, Waveforms.Count));
                }

                m_validWaveformCount = value;
            }
        }

        public long WaveformCount
        {
            get
            {
                return Waveforms.Count;
            }
        }

        public long WaveformCapacity
        {
            get
            {
                return m_waveformCapacity;
            }
        }

        public IAqMD3DDCWaveform<T> this[long index]
        {
            get
            {
                if (ValidWaveformCount <= index)
                {
                    throw new IndexOutOfRangeException(string.Format("Waveform index ({0}) exceeds valid waveform count ({1}).", index, ValidWaveformCount));
                }

                return Waveforms[(int) index];
            }

            set
            {
                if (ValidWaveformCount <= index)
                {
                    throw new IndexOutOfRangeException(string.Format("Waveform index ({0}) exceeds valid waveform count ({1}).", index, ValidWaveformCount));
                }

                Waveforms[(int) index] = (AqMD3DDCWaveform<T>) value;
                Waveforms[(int) index].CollectionRef = this;
            }
        }

        /// <summary>
        /// Returns the same valid waveforms as the explicit implementation below.
        /// </summary>
        public IEnumerator<IAqMD3DDCWaveform<T>> GetEnumerator()
        {
            // The cast makes the call dispatch to the explicit iterator rather than back into this
            // method, which would recurse without end.
            return ((IEnumerable<IAqMD3DDCWaveform<T>>)this).GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        IEnumerator<IAqMD3DDCWaveform<T>> global::System.Collections.Generic.IEnumerable<IAqMD3DDCWaveform<T>>.GetEnumerator()
        {
            // The iterator body lives here. It stops at ValidWaveformCount, so it yields nothing
            // until that count is raised.
            int i = 0;
            while (i < ValidWaveformCount)
            {
                yield return Waveforms[i];
                i++;
            }
        }
    }
    
    /// <summary>
    /// Multi-record waveform collection whose waveforms share DataBuffer, which is sized by
    /// collectionCapacity.
    /// </summary>
    internal class WaveformCollection<T> : IAqMD3WaveformCollectionIdentity, IWaveformCollection<T> where T : struct
    {
        private long m_validWaveformCount;
        private long m_waveformCapacity;

        public T[] DataBuffer
        {
            get;
            set;
        }

        internal WaveformCollection(long numberOfWaveforms, long collectionCapacity, long waveformCapacity, double interval )
        {
            DataBuffer = new T[collectionCapacity];

            Waveforms = new List<AqMD3MultiRecordWaveform<T>>();
            // These starting values are made once, before the loop, and every waveform gets the
            // same ones: zero relative time, a time since last trigger of interval seconds (0.5
            // gives half a second), zero actual records and a NotATime timestamp.
            PrecisionTimeSpan relativeTime = new PrecisionTimeSpan();
            PrecisionTimeSpan timeSinceLastTrigger = PrecisionTimeSpan.FromSeconds(interval);
            long actualRecords = 0; 
            PrecisionDateTime timestamp = PrecisionDateTime.NotATime;
            for (int wfmid = 0; wfmid < numberOfWaveforms; wfmid++)
            {
                AqMD3MultiRecordWaveform<T> newWaveform = new AqMD3MultiRecordWaveform<T>(this, relativeTime, timeSinceLastTrigger, actualRecords, timestamp);
                Waveforms.Add(newWaveform);
            }
            Capacity = collectionCapacity;
            // Offset 0 and Scale 1 are set explicitly here, whereas the other collections leave
            // both at the double default of 0.
            Offset = 0;
            Scale = 1;
            ValidWaveformCount = 0;
            m_waveformCapacity = waveformCapacity;
        }

        private List<AqMD3MultiRecordWaveform<T>> Waveforms
        {
            get;
            set;
        }

        public AqMD3MultiRecordWaveform<T> GetWaveformAt(int index)
        {
            return Waveforms[index];
        }

        public long Capacity
        {
            get;
            set;
        }

        public double Offset
        {
            get;
            set;
        }

        public double Scale
        {
            get;
            set;
        }
        public long ValidWaveformCount
        {
            get
            {
                return m_validWaveformCount;
            }

            set
            {
                if (Waveforms.Count < value)
                {
                    throw new OutOfRangeException(string.Format("The value ({0}) exceeds waveform collection capacity ({1}).", value, Waveforms.Count));
                }

                m_validWaveformCount = value;
            }
        }

        public long WaveformCount
        {
            get
            {
                return Waveforms.Count;
            }
        }

        public long WaveformCapacity
        {
            get
            {
                return m_waveformCapacity;
            }
        }

        /// <summary>
        /// Applies the same checks as the other collections: only indices below ValidWaveformCount
        /// are read or replaced. A replacement must be an AqMD3MultiRecordWaveform&lt;T&gt;, and
        /// its owner reference is then set to this collection.
        /// </summary>
        public IWaveform<T> this[long index]
        {
            get
            {
                if (ValidWaveformCount <= index)
                {
                    throw new IndexOutOfRangeException(string.Format("Waveform index ({0}) exceeds valid waveform count ({1}).", index, ValidWaveformCount));
                }

                return Waveforms[(int) index];
            }

            set
            {
                if (ValidWaveformCount <= index)
                {
                    throw new IndexOutOfRangeException(string.Format("Waveform index ({0}) exceeds valid waveform count ({1}).", index, ValidWaveformCount));
                }

                Waveforms[(int) index] = (AqMD3MultiRecordWaveform<T>) value;
                Waveforms[(int) index].CollectionRef = this;
            }
        }

        public IEnumerator<IWaveform<T>> GetEnumerator()
        {
            for (int i = 0; i < ValidWaveformCount; i++)
            {
                yield return Waveforms[i];
            }
        }
        
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
