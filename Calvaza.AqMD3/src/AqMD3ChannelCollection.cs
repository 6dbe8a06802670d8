using System;
using System.Collections.Generic;

using ZennoVex.Nimbus;
using Ivi.Driver;
using Ivi.Digitizer;

namespace Calvaza.AqMD3
{
    //
    // <summary>
    // This class is the simplest possible repeated capability that supports indexing and enumeration
    // over a set of input channels.
    // Note that this class is not intended to be subclassed by user driver code.
    // </summary>
    //
    internal sealed class AqMD3ChannelCollection :
        RepCapCollection<AqMD3Channel>,
        IIviDigitizerChannelCollection,
        IAqMD3ChannelCollection
    {
        public AqMD3ChannelCollection(DriverNode parent, String repCapName)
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
            // The cast relies on this collection being attached under an AqMD3 root; any other
            // root type fails here with InvalidCastException.
            get { return (AqMD3)base.Root; }
        }
        private Bridge.Instrument Instrument
        {
            get { return Root.Instrument; }
        }
        //
        // <summary>
        // This method allows you to inspect the driver's physical configuration and determine
        // what instances of a particular repeated capability do currently exist. This is
        // primarily of interest to users of inherent IVI drivers, who may want to query the
        // names of the channels that exist.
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
            // Only this collection's own repeated capability name is answered. The names come live
            // from the instrument's channel list each time, in the order the instrument reports
            // them.
            if (repCapName == this.RepCapName) {
                foreach (var channel in this.Instrument.Channels) {
                    physicalNames.Add(channel.Name);
                }
            }
            else {
                // A different name means the collection was registered or queried under the wrong
                // capability, so fail loudly instead of returning an empty list.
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
        IEnumerator<IIviDigitizerChannel> IEnumerable<IIviDigitizerChannel>.GetEnumerator()
        {
            // The lock and disposal check cover only the creation of the enumerator. Because
            // EnumerateDigitizerChannels is an iterator, its body runs on the caller's first
            // MoveNext, after the lock has been released.
            using (AcquireLock())
            {
                CheckDisposed();
                IEnumerator<IIviDigitizerChannel> enumerator = EnumerateDigitizerChannels();
                // Polling happens before the caller iterates, so errors raised while enumerating
                // are not reported here.
                PollInstrumentErrors();
                return enumerator;
            }
        }
        //
        // <summary>
        // This method supports the C# foreach statement.
        // </summary>
        //
        [DriverMethodAttribute()]
        IEnumerator<IAqMD3Channel> IEnumerable<IAqMD3Channel>.GetEnumerator()
        {
            // The lock covers only the creation of the enumerator, as in the IIviDigitizerChannel
            // version; the iteration itself runs outside the lock.
            using (AcquireLock())
            {
                CheckDisposed();
                IEnumerator<IAqMD3Channel> enumerator = EnumerateChannels();
                PollInstrumentErrors();
                return enumerator;
            }
        }
        /// <summary>
        /// The explicit interface enumerators above cannot be reached through this. The foreach
        /// therefore binds to the base collection's enumerator and does not recurse, and each
        /// AqMD3Channel is cast to the interface as it is yielded.
        /// </summary>
        private IEnumerator<IIviDigitizerChannel> EnumerateDigitizerChannels()
        {
            foreach (IIviDigitizerChannel obj in this)
            {
                yield return obj;
            }
        }
        /// <summary>
        /// This is the same pattern as EnumerateDigitizerChannels, yielding the same channel
        /// objects typed as IAqMD3Channel.
        /// </summary>
        private IEnumerator<IAqMD3Channel> EnumerateChannels()
        {
            foreach (IAqMD3Channel obj in this)
            {
                yield return obj;
            }
        }
        //
        // <summary>
        // This indexer returns the channel with the given name.
        // </summary>
        //
        [DriverPropertyAttribute(SuppressPollInstrumentErrors = true)]
        IIviDigitizerChannel IIviRepeatedCapabilityCollection<IIviDigitizerChannel>.this[[NullAllowedAttribute] String name]
        {
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    // The lookup is delegated to the base indexer, which decides how a null or
                    // unknown name is handled. No instrument access happens, which is why error
                    // polling is suppressed.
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
        int IIviRepeatedCapabilityCollection<IIviDigitizerChannel>.Count
        {
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    // Count reads the collection's own state, not the instrument, so no error poll
                    // is needed.
                    return this.Count;
                }
            }
        }
        //
        // <summary>
        // This indexer returns the channel with the given name.
        // </summary>
        //
        [DriverPropertyAttribute(SuppressPollInstrumentErrors = true)]
        IAqMD3Channel IIviRepeatedCapabilityCollection<IAqMD3Channel>.this[[NullAllowedAttribute] String name]
        {
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    // This returns the same channel object as the IIviDigitizerChannel indexer
                    // does for the same name.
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
        int IIviRepeatedCapabilityCollection<IAqMD3Channel>.Count
        {
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    return this.Count;
                }
            }
        }
    }
}
