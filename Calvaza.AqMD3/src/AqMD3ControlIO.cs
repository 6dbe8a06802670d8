using System;
using System.Reflection;

using ZennoVex.Nimbus;
using Ivi.Driver;
using Calvaza.AqMD3.Bridge;

namespace Calvaza.AqMD3
{
    //
    // <summary>
    // This class represents a single instance of the ControlIO repeated capability.
    // </summary>
    //
    [PhysicalNamesAttribute("", UseQualifiedNames = false)]
    internal sealed class AqMD3ControlIO :
        RepCap,
        IIviRepeatedCapabilityIdentification,
        IAqMD3ControlIO,
        IAqMD3ControlIOAnalogOut
    {
        public AqMD3ControlIO()
            : base()
        {
        }
        private new AqMD3 Root
        {
            // The cast assumes this line belongs to an AqMD3 driver tree.
            get { return (AqMD3)base.Root; }
        }
        private Calvaza.AqMD3.Bridge.Instrument Instrument
        {
            get { return Root.Instrument; }
        }
        //
        // <summary>
        // This is the name of this repeated capability instance.
        // </summary>
        //
        [DriverPropertyAttribute(SuppressPollInstrumentErrors = true)]
        string IIviRepeatedCapabilityIdentification.Name
        {
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    // The name is the repeated capability name held by the driver node; the
                    // instrument is not queried.
                    return Name;
                }
            }
        }
        //
        // <summary>
        // This property selects the signal routed to this control I/O line.
        // </summary>
        // <see cref="IAqMD3ControlIO.AvailableSignals"/>
        //
        [DriverPropertyAttribute()]
        [SimulationAttribute(SimulationMode.Manual)]
        string IAqMD3ControlIO.Signal
        {
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    // The instrument line is looked up by PhysicalName on every access, so nothing
                    // is cached between calls.
                    String returnValue = this.Instrument.ControlIOs[this.PhysicalName].Signal;
                    PollInstrumentErrors();
                    return returnValue;
                }
            }
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (value == null)
                    {
                        // Null is rejected before any instrument access. Whether an unknown signal
                        // string is accepted is left to the instrument, and its errors surface
                        // through the following poll.
                        throw new ArgumentNullException("value");
                    }
                    this.Instrument.ControlIOs[this.PhysicalName].Signal = value;
                    PollInstrumentErrors();
                }
            }
        }
        //
        // <summary>
        // This property lists the signals that can be routed to this control I/O line.
        // </summary>
        // <see cref="IAqMD3ControlIO.Signal"/>
        //
        [DriverPropertyAttribute()]
        [SimulationAttribute(SimulationMode.Manual)]
        string IAqMD3ControlIO.AvailableSignals
        {
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    // The value is returned exactly as the instrument reports it; this code does
                    // not split or check it.
                    String returnValue = this.Instrument.ControlIOs[this.PhysicalName].AvailableSignals;
                    PollInstrumentErrors();
                    return returnValue;
                }
            }
        }
        //
        // <summary>
        // This property returns the AqMD3ControlIOAnalogOut object, which implements capabilities beneath the AqMD3ControlIO object in the driver's hierarchy.
        // </summary>
        //
        [DriverPropertyAttribute(SuppressPollInstrumentErrors = true)]
        IAqMD3ControlIOAnalogOut IAqMD3ControlIO.AnalogOut
        {
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    // The line object itself implements IAqMD3ControlIOAnalogOut, so AnalogOut
                    // shares this instance's PhysicalName and lock. No separate object is created.
                    return this;
                }
            }
        }
        //
        // <summary>
        // Gets and sets the level of the analog output.
        // Not applicable to Summit family instruments.
        // </summary>
        //
        [DriverPropertyAttribute()]
        [NotSupported("SummitFamily")]
        int IAqMD3ControlIOAnalogOut.Level
        {
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    // The model family check runs before the instrument is touched, so on Summit
                    // family instruments reading Level never reaches the hardware. It throws an
                    // operation-not-supported error naming the model.
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, MethodBase.GetCurrentMethod().Name, Session.InstrumentModel));
                    }
                    int returnValue = this.Instrument.ControlIOs[this.PhysicalName].AnalogOut.Level;
                    PollInstrumentErrors();
                    return returnValue;
                }
            }
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    // Setting Level is guarded the same way as reading it. The value is passed
                    // through unchecked, so range enforcement is left to the instrument and
                    // reported by the poll.
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, MethodBase.GetCurrentMethod().Name, Session.InstrumentModel));
                    }
                    this.Instrument.ControlIOs[this.PhysicalName].AnalogOut.Level = value;
                    PollInstrumentErrors();
                }
            }
        }
    }
}
