/*
 * Lists the private calibration steps as a repeated-capability collection whose physical names are
 * read from the instrument when asked for. GetDynamicRepCapNames supplies those names from the
 * bridge instrument reached through Root. The explicit interface members each take the driver lock
 * and check disposal before delegating to the base collection's enumeration, indexer or Count.
 */
using System;
using System.Collections.Generic;
using Ivi.Driver;
using ZennoVex.Nimbus;
namespace Calvaza.AqMD3
{
    internal sealed class AqMD3PrivateCalibrationStepCollection : RepCapCollection<AqMD3PrivateCalibrationStep>, IAqMD3PrivateCalibrationStepCollection, IIviRepeatedCapabilityCollection<IAqMD3PrivateCalibrationStep>, IEnumerable<IAqMD3PrivateCalibrationStep>, System.Collections.IEnumerable
    {
        public AqMD3PrivateCalibrationStepCollection(DriverNode parent, string repCapName) : base(parent, repCapName) { }

        AqMD3 Root
        {
            get { return (AqMD3)base.Root; }
        }

        Calvaza.AqMD3.Bridge.Instrument Instrument
        {
            get { return Root.Instrument; }
        }

        protected override void GetDynamicRepCapNames(string repCapName, IList<string> physicalNames)
        {
            if (repCapName == RepCapName)
            {
                // Names are added in the order the instrument's CalibrationSteps yields them.
                foreach (Calvaza.AqMD3.Bridge.IPrivateCalibrationStep repCap in Instrument.Private.PrivateCalibration.CalibrationSteps) physicalNames.Add(repCap.Name);
            }
            else
            {
                // Only this collection's own repeated-capability name is served; any other name is
                // rejected.
                throw new InvalidOperationException(String.Format("Unexpected repeated capability passed to GetDynamicRepCapNames: {0}", repCapName));
            }
        }

        #region IEnumerable<AqMD3PrivateCalibrationStep> implementation

        [DriverMethod]
        IEnumerator<IAqMD3PrivateCalibrationStep> IEnumerable<IAqMD3PrivateCalibrationStep>.GetEnumerator()
        {
            IEnumerator<IAqMD3PrivateCalibrationStep> enumerator;
            using (AcquireLock())
            {
                CheckDisposed();
                // EnumerateItems is an iterator, so this call only creates the enumerator; the
                // items are walked later, when the caller iterates, outside this lock.
                enumerator = EnumerateItems();
                // Unlike the indexer and Count below, whose attributes suppress polling,
                // enumeration polls instrument errors before returning.
                PollInstrumentErrors();
            }
            return enumerator;
        }

        private IEnumerator<IAqMD3PrivateCalibrationStep> EnumerateItems()
        {
            foreach (IAqMD3PrivateCalibrationStep item in this) yield return item;
        }

        #endregion

        #region IIviRepeatedCapabilityCollection implementation

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IAqMD3PrivateCalibrationStep IIviRepeatedCapabilityCollection<IAqMD3PrivateCalibrationStep>.this[[NullAllowed] string name]
        {
            get { using (AcquireLock()) { CheckDisposed(); return this[name]; } }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        int IIviRepeatedCapabilityCollection<IAqMD3PrivateCalibrationStep>.Count
        {
            get { using (AcquireLock()) { CheckDisposed(); return Count; } }
        }
        #endregion
    }
}
