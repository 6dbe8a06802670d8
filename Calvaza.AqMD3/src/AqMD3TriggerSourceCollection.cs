/*
 * Exposes the digitizer's trigger sources as one repeated-capability collection under two
 * interfaces: the generic IVI digitizer interface and the driver-specific one. Both views read the
 * same base collection. GetDynamicRepCapNames supplies the physical names, which it reads from the
 * instrument bridge reached through the root driver node. Every explicit interface member takes
 * the lock and checks disposal before touching the collection. The two enumerators also poll
 * instrument errors before the lock is released.
 */
using System;
using System.Collections.Generic;
using Ivi.Driver;
using Ivi.Digitizer;
using ZennoVex.Nimbus;

namespace Calvaza.AqMD3
{
    internal sealed class AqMD3TriggerSourceCollection
        : RepCapCollection<AqMD3TriggerSource>, IIviDigitizerTriggerSourceCollection,
          IAqMD3TriggerSourceCollection
    {
        public AqMD3TriggerSourceCollection(DriverNode parent, string repCapName)
            : base(parent, repCapName)
        {
        }

        /// <summary>
        /// Casts the base root node to the driver class, so it throws InvalidCastException if the
        /// root is of another type.
        /// </summary>
        private AqMD3 Root
        {
            get { return (AqMD3)base.Root; }
        }

        private Calvaza.AqMD3.Bridge.Instrument Instrument
        {
            get { return Root.Instrument; }
        }

        /// <summary>
        /// Appends the names in the order the instrument lists its trigger sources. Only this
        /// collection's own repeated-capability name is accepted; any other name throws instead of
        /// leaving the list empty.
        /// </summary>
        protected override void GetDynamicRepCapNames(string repCapName, IList<string> physicalNames)
        {
            if (repCapName == RepCapName)
            {
                foreach (var trigSource in Instrument.Trigger.Sources)
                {
                    physicalNames.Add(trigSource.Name);
                }
            }
            else
            {
                throw new InvalidOperationException(string.Format("Unexpected repeated capability passed to GetDynamicRepCapNames: {0}", repCapName));
            }
        }

        [DriverMethod]
        IEnumerator<IIviDigitizerTriggerSource> IEnumerable<IIviDigitizerTriggerSource>.GetEnumerator()
        {
            using (AcquireLock())
            {
                CheckDisposed();

                // The iterator returned here is lazy. Its body, which walks the collection, runs
                // only when the caller advances it, which happens after this method has returned
                // and the lock has been released.
                IEnumerator<IIviDigitizerTriggerSource> enumerator = EnumerateDigitizerTriggerSources();

                PollInstrumentErrors();

                return enumerator;
            }
        }

        [DriverMethod]
        IEnumerator<IAqMD3TriggerSource> IEnumerable<IAqMD3TriggerSource>.GetEnumerator()
        {
            using (AcquireLock())
            {
                CheckDisposed();

                IEnumerator<IAqMD3TriggerSource> enumerator = EnumerateTriggerSources();

                PollInstrumentErrors();

                return enumerator;
            }
        }

        /// <summary>
        /// Each item of the base enumeration is cast to the interface. An item that doesn't
        /// implement it throws InvalidCastException during iteration, not when the enumerator is
        /// created.
        /// </summary>
        private IEnumerator<IIviDigitizerTriggerSource> EnumerateDigitizerTriggerSources()
        {
            foreach (IIviDigitizerTriggerSource item in this)
            {
                yield return item;
            }
        }

        private IEnumerator<IAqMD3TriggerSource> EnumerateTriggerSources()
        {
            foreach (IAqMD3TriggerSource item in this)
            {
                yield return item;
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IIviDigitizerTriggerSource IIviRepeatedCapabilityCollection<IIviDigitizerTriggerSource>.this[[NullAllowed] string name]
        {
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    // Inside an explicit interface member, this[name] binds to the class's own
                    // indexer rather than back to this member, so there is no recursion; the same
                    // holds for Count.
                    return this[name];
                }
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        int IIviRepeatedCapabilityCollection<IIviDigitizerTriggerSource>.Count
        {
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    return Count;
                }
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IAqMD3TriggerSource IIviRepeatedCapabilityCollection<IAqMD3TriggerSource>.this[[NullAllowed] string name]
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

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        int IIviRepeatedCapabilityCollection<IAqMD3TriggerSource>.Count
        {
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    return Count;
                }
            }
        }
    }
}
