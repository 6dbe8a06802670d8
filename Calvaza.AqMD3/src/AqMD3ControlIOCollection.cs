using System;
using System.Collections.Generic;

using ZennoVex.Nimbus;
using Ivi.Driver;

namespace Calvaza.AqMD3
{
    //
    // <summary>
    // This class is the simplest possible repeated capability that supports indexing and enumeration
    // over a set of control I/O lines.
    // Note that this class is not intended to be subclassed by user driver code.
    // </summary>
    //
    internal sealed class AqMD3ControlIOCollection :
        RepCapCollection<AqMD3ControlIO>,
        IAqMD3ControlIOCollection
    {
        public AqMD3ControlIOCollection(DriverNode parent, String repCapName)
            : base(parent, repCapName)
        {
        }
        //
        // <summary>
        // This property returns the root driver object.
        // </summary>
        //
        private new AqMD3 Root
        {
            // The cast assumes this collection is attached under an AqMD3 root.
            get { return (AqMD3)base.Root; }
        }
        private Calvaza.AqMD3.Bridge.Instrument Instrument
        {
            get { return Root.Instrument; }
        }
        //
        // <summary>
        // This method allows you to inspect the driver's physical configuration and determine
        // what instances of a particular repeated capability do currently exist. This is
        // primarily of interest to users of inherent IVI drivers, who may want to query the
        // names of the control I/O lines that exist.
        // </summary>
        // <param name="repCapName">
        // Specifies the name of the repeated capability of interest.
        // </param>
        // <param name="physicalNames">
        // The names of all currently-defined instances of the specified repeated capability.
        // </param>
        //
        protected sealed override void GetDynamicRepCapNames(String repCapName, IList<String> physicalNames)
        {
            // Names are read live from the instrument's control I/O list each time. They are not
            // fixed by a PhysicalNames attribute, whose name list on AqMD3ControlIO is empty.
            if (repCapName == this.RepCapName) {
                foreach (var controlIO in this.Instrument.ControlIOs) {
                    physicalNames.Add(controlIO.Name);
                }
            }
            else {
                // Any other capability name indicates a registration mismatch and is refused.
                throw new InvalidOperationException(
                    String.Format("Unexpected repeated capability passed to GetDynamicRepCapNames: {0}", repCapName)
                );
            }
        }
        //
        // <summary>
        // This method supports the C# foreach statement.
        // </summary>
        //
        [DriverMethodAttribute()]
        IEnumerator<IAqMD3ControlIO> IEnumerable<IAqMD3ControlIO>.GetEnumerator()
        {
            // Only the creation of the enumerator happens under the lock. The iterator body runs
            // later, on the caller's first MoveNext, after the lock has been released.
            using (AcquireLock())
            {
                CheckDisposed();
                IEnumerator<IAqMD3ControlIO> enumerator = EnumerateControlIOs();
                // This poll runs before any element has been produced, so it cannot report errors
                // from the iteration itself.
                PollInstrumentErrors();
                return enumerator;
            }
        }
        /// <summary>
        /// The foreach binds to the base collection's public enumerator, not to the explicit
        /// IEnumerable implementation above, so it does not recurse.
        /// </summary>
        private IEnumerator<IAqMD3ControlIO> EnumerateControlIOs()
        {
            foreach (IAqMD3ControlIO obj in this)
            {
                yield return obj;
            }
        }
        //
        // <summary>
        // This indexer returns the control I/O line with the given name.
        // </summary>
        //
        [DriverPropertyAttribute(SuppressPollInstrumentErrors = true)]
        IAqMD3ControlIO IIviRepeatedCapabilityCollection<IAqMD3ControlIO>.this[[NullAllowedAttribute] String name]
        {
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    // The base indexer decides how null or unknown names are handled. No
                    // instrument call is made here, hence no error poll.
                    return this[name];
                }
            }
        }
        //
        // <summary>
        // This property is a synonym for the Count property.
        // </summary>
        // <seealso cref="ZennoVex.Nimbus.RepCapCollection{T}.Count"/>
        //
        [DriverPropertyAttribute(SuppressPollInstrumentErrors = true)]
        int IIviRepeatedCapabilityCollection<IAqMD3ControlIO>.Count
        {
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    // Count comes from the collection's own state, so error polling is suppressed.
                    return this.Count;
                }
            }
        }
    }
}
