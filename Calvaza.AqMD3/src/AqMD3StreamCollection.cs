using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Ivi.Driver;
using ZennoVex.Nimbus;
using Calvaza.AqMD3.Bridge;

namespace Calvaza.AqMD3
{
    internal sealed class AqMD3StreamCollection : RepCapCollection<AqMD3Stream>, IAqMD3StreamCollection
    {
        /// <summary>
        /// Typed access to the driver root.
        /// </summary>
        private AqMD3 Root
        {
            // Throws InvalidCastException if the base root is not an AqMD3.
            get { return (AqMD3)(base.Root); }
        }

        /// <summary>
        /// Constructor.  This constructor initializes the collection according to
        /// the repeated capability identifier.
        /// </summary>
        public AqMD3StreamCollection(DriverNode parent, string repCapName)
            : base(parent, repCapName)
        {
        }

        /// <summary>
        /// The Instrument property simplifies access to the Instrument node
        /// for any child physical repCaps to which this collection delegates
        /// operations.
        /// </summary>
        private Bridge.Instrument Instrument
        {
            get
            {
                return Root.Instrument;
            }
        }

        /// <summary>
        /// Fills physicalNames with the stream names reported by the connected instrument, in the
        /// order the instrument lists them. Names are appended as given, with no duplicate
        /// filtering, and no streams means nothing is added.
        /// </summary>
        protected override void GetDynamicRepCapNames(string repCapName, IList<string> physicalNames)
        {
            if (repCapName == this.RepCapName)
            {
                // Each stream is read through its IRepCap interface to get the physical name.
                var streams = from s in (IEnumerable<Bridge.IStream>)this.Instrument.Streams
                              select ((Bridge.IRepCap)s).Name;

                foreach (var name in streams)
                    physicalNames.Add(name);
            }
            else
                throw new InvalidOperationException(string.Format("Unexpected repeated capability passed to GetDynamicRepCapNames: {0}", repCapName));
        }

      #region IEnumerable<> Members
		/// <summary>
		/// The internal implementation of the GetEnumerator method of the IEnumerable interface.  
		/// Returns a .NET IEnumerator for this collection.
		/// </summary>
		/// 
		/// <returns>
		/// Returns an IEnumerable object for this collection.
		/// </returns>
		[DriverMethod]
		IEnumerator<IAqMD3Stream> IEnumerable<IAqMD3Stream>.GetEnumerator()
        {	// Method call delegated to this object's base class, which implements all of the internals of this mechanism.
            using (AcquireLock())
            {
                CheckDisposed();
                // EnumerateStreams is an iterator, so this call only creates it and walks nothing.
                // The lock, the disposal check and the error poll all finish before the caller's
                // first MoveNext, and the walk itself runs without this lock.
                var result = EnumerateStreams();
                PollInstrumentErrors();
                return result;
            }
        }

        /// <summary>
        /// Lazily walks the base collection, yielding each stream through its interface.
        /// </summary>
        private IEnumerator<IAqMD3Stream> EnumerateStreams()
        {
            foreach (IAqMD3Stream stream in this)
                yield return stream;
        }
		#endregion
		
		#region Interface IIviRepeatedCapabilityCollection
	
		/// <summary>
		/// The internal implmentation of the index ([]) property of the
		/// collection interface.  Returns an object for the specified
		/// physical repCap.
		/// </summary>
		
		[DriverProperty(SuppressPollInstrumentErrors = true)]
        IAqMD3Stream IIviRepeatedCapabilityCollection<IAqMD3Stream>.this[[NullAllowed] string name]
        {
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    return this[name];
                }
            }
        }
        
        /// <summary>
        /// The internal implmentation of the Count property of the
        /// collection interface.  Returns the number of physical repCaps
        /// in this collection.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        int IIviRepeatedCapabilityCollection<IAqMD3Stream>.Count
        {
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    // This is the base collection's count, read under the same lock as the
                    // disposal check.
                    return Count;
                }
            }
        }
        #endregion
    }
}
