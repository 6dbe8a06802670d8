/*
 * Presents one digitizer as a single object that serves both the generic IVI digitizer interfaces
 * and the richer driver-specific interfaces. Nearly every property and method is forwarded to a
 * bridge Instrument object built during initialization. Each accessor takes the driver lock and
 * checks disposal, then does one of three things: returns this object typed as a sub-interface,
 * fetches a collection from CollectionStyleRepCaps, or calls the bridge. The IVI-class members
 * convert enums and time units and delegate to the matching driver-specific members, which make
 * the actual bridge calls. A stored timestamp base is re-anchored on resets and when the time is
 * set, and it anchors absolute trigger times.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ZennoVex.Nimbus;                        // Nimbus driver framework
using Ivi.Driver;
using Ivi.Digitizer;                           // Ivi Digitizer shared component
using Calvaza.AqMD3.Bridge;                    // Bridge DLL

namespace Calvaza.AqMD3
{
    /// <summary>
    /// One instance implements every listed interface, and the sub-interface getters hand back this
    /// same instance. All of them therefore share Instrument, the timestamp base and the framework
    /// state. A caller using an IVI interface usually passes through two layers: the IVI member,
    /// then the driver-specific member it casts to. Each layer takes the lock and checks disposal,
    /// so the inner AcquireLock runs while the outer one is still held.
    /// </summary>
    public sealed class AqMD3 : Driver, IAqMD3, IIviDriver, IIviDriverOperation, IIviDriverIdentity, IIviComponentIdentity, IIviDriverUtility,
        IIviDigitizer, IIviDigitizerAcquisition, IIviDigitizerAcquisitionStatus, IIviDigitizerArm, IIviDigitizerMultiArm, IIviDigitizerCalibration,
        IIviDigitizerReferenceOscillator, IIviDigitizerSampleClock, IIviDigitizerTemperature, IIviDigitizerTrigger, IIviDigitizerMultiTrigger,
        IAqMD3Acquisition, IAqMD3AcquisitionUserControl, IAqMD3AcquisitionTSR, IAqMD3AcquisitionStatus, IAqMD3AcquisitionStreaming,
        IAqMD3Private, IAqMD3PrivatePrivateCalibration, IAqMD3Trigger, IAqMD3TriggerOutput, IAqMD3Calibration, IAqMD3Temperature,
        IAqMD3TimeReference, IAqMD3ReferenceOscillator, IAqMD3SampleClock, IAqMD3InstrumentInfo
    {
        #region AqMD3 constructors

        #region Constructor
        /// <summary>
        /// Holds the caller's reset flag until InitializeInstrument passes it to the bridge
        /// Instrument constructor. The constructors pass false as the reset argument to Initialize,
        /// so this field is the route by which a requested reset reaches the instrument.
        /// </summary>
        internal bool ResetIsRequested = false;

        /// <summary>
        /// Shorthand that delegates to the four-argument overload with an empty options string, so
        /// the session opens with no lock, no access key and no driver setup pairs.
        /// </summary>
        public AqMD3(string resourceName, bool idQuery, bool reset) 
            : this(resourceName, idQuery, reset, String.Empty)
        {
        }

        /// <summary>
        /// Opens a session with LockType.None and an empty access key. The options string goes to
        /// Initialize, and any driver setup pairs found in it later become part of the setup string
        /// that InitializeInstrument builds for the bridge.
        /// </summary>
        public AqMD3(string resourceName, bool idQuery, bool reset, 
            string options)
        {
            // Assigned before Initialize so that the value is already in place whenever
            // InitializeInstrument reads it, during or after initialization.
            ResetIsRequested = reset;
            // Reset is passed as false here; the caller's reset request travels through
            // ResetIsRequested instead. The numeric arguments are forwarded unchanged.
            Initialize(resourceName, idQuery, false, options, 
                LockType.None, String.Empty, 2000, 
                2000, 5000);
        }

        /// <summary>
        /// Same as the options-only constructor, but the lock type and access key supplied by the
        /// caller are passed through to Initialize instead of LockType.None and an empty key.
        /// </summary>
        public AqMD3(string resourceName, bool idQuery, bool reset, 
            LockType lockType, string accessKey, string options)
        {
            // The same ordering rule applies as in the other constructor: the reset flag is stored
            // before initialization starts.
            ResetIsRequested = reset;
            Initialize(resourceName, idQuery, false, options, 
                lockType, accessKey, 2000, 
                2000, 5000);
        }

        #endregion

        #endregion

        #region AqMD3 member variables and properties

        /// <summary>
        /// Bridge object that carries out every hardware operation in this class. It stays null
        /// until InitializeInstrument assigns it, and CleanupUnmanagedResources disposes it. Any
        /// member that dereferences it before that assignment would throw a NullReferenceException.
        /// </summary>
        internal Instrument Instrument { get; set; }

        /// <summary>
        /// Base instant for absolute trigger times. Only NotifyTimestampsWereReset (current time)
        /// and ConfigureTimestampReference (a caller-supplied time) write it, and only
        /// CreateAbsoluteTriggerTime reads it.
        /// </summary>
        private PrecisionDateTime TimeStampReference { get; set; }

        /// <summary>
        /// Re-anchors the timestamp base at the current time. It runs when the bridge is created
        /// and after each successful Reset or ResetWithDefaults, so absolute times computed later
        /// are built on an instant taken at that moment.
        /// </summary>
        internal void NotifyTimestampsWereReset()
        {
            TimeStampReference = PrecisionDateTime.Now;
        }

        /// <summary>
        /// Sets the base to an explicit instant. The TimeReference.Time setter calls it after the
        /// bridge clock has been set to the same value, so both refer to one starting point.
        /// </summary>
        internal void ConfigureTimestampReference(PrecisionDateTime Reference)
        {
            TimeStampReference = Reference;
        }

        /// <summary>
        /// Builds an absolute trigger time: it adds whole seconds and then fractional seconds to
        /// the base, and subtracts the initial X offset. Example: base B with seconds 12, fraction
        /// 0.5 and offset 0.002 gives B + 12 s + 0.5 s - 0.002 s = B + 12.498 s. The stored base is
        /// only read here.
        /// </summary>
        internal PrecisionDateTime CreateAbsoluteTriggerTime(double initialXTimeSeconds, double initialXTimeFraction,
                double initialXOffset)
        {
            // Each AddSeconds result is assigned back to this local, so the local carries the
            // running sum through the three steps.
            PrecisionDateTime AbsoluteTriggerTime = TimeStampReference;
            AbsoluteTriggerTime = AbsoluteTriggerTime.AddSeconds(initialXTimeSeconds);
            AbsoluteTriggerTime = AbsoluteTriggerTime.AddSeconds(initialXTimeFraction);
            // The offset is negated before it is added, so a positive initial X offset moves the
            // result earlier. An offset of 0 leaves the sum of base, seconds and fraction as it
            // is.
            AbsoluteTriggerTime = AbsoluteTriggerTime.AddSeconds(-initialXOffset);

            return AbsoluteTriggerTime;
        }

        #endregion

        #region AqMD3 miscellaneous helper methods

        /// <summary>
        /// Builds the setup string, constructs the bridge Instrument from the session resource
        /// descriptor, the stored reset flag, that string and the driver revision, and then
        /// re-anchors the timestamp base. It runs from InitializeIO and, when simulating, from
        /// InitializeIdentification.
        /// </summary>
        private void InitializeInstrument()
        {
            // Construct Simulation driver setup string
            string driverSetupString = String.Format("Simulate={0}, DriverSetup= ", (Session.InitOptions.SimulationEnabled ? "1" : "0"));
            // Appends each DriverSetup pair as "key=value, ". Example: with simulation on and one
            // pair A=1, the string becomes "Simulate=1, DriverSetup= A=1, ". Pairs appear in the
            // dictionary's enumeration order.
            foreach (KeyValuePair<string, string> kvp in Session.DriverSetup)
            {
                driverSetupString += String.Format("{0}={1}, ", kvp.Key, kvp.Value);
            }

            // Trim runs before TrimEnd(',') so that the trailing space goes first and the last
            // comma becomes the final character; the example above becomes "Simulate=1,
            // DriverSetup= A=1". With no pairs, "Simulate=0, DriverSetup= " only loses its
            // trailing space. Identity.Revision is read through the locked Identity getter.
            this.Instrument = new Calvaza.AqMD3.Bridge.Instrument(this.Session.ResourceDescriptor, ResetIsRequested,
                driverSetupString.Trim().TrimEnd(','), this.Identity.Revision);

            // Save current time as timestamp reference
            this.NotifyTimestampsWereReset();
        }

        #endregion

        #region Driver implementation

        /// <summary>
        /// Disposes the bridge only if it was created. When initialization failed or never reached
        /// InitializeInstrument, Instrument is null and the check skips the call.
        /// </summary>
        protected override void CleanupUnmanagedResources()
        {
            if (Instrument != null)
            {
                Instrument.Dispose();
            }
        }

        /// <summary>
        /// Framework hook for opening I/O. This driver has no separate I/O session, so opening I/O
        /// means creating the bridge Instrument and setting the timestamp base.
        /// </summary>
        protected override void InitializeIO()
        {
            InitializeInstrument();
        }

        internal override void CloseIO()
        {
            // Nothing to do here:  AqMD3 driver has no IO channel to close
        }

        protected override void ClearIO()
        {
            // Nothing to do here:  AqMD3 driver has no IO channel to clear
        }

        /// <summary>
        /// Copies identity values from the bridge into the session. Under simulation this method
        /// first creates the bridge itself, because the InstrumentInfo reads below need an object.
        /// Outside simulation, Instrument must already exist when this method runs.
        /// </summary>
        protected override void InitializeIdentification()
        {
            if (this.Session.InitOptions.SimulationEnabled)
            {
                InitializeInstrument();
            }

            // Retrieve driver identification from AqMD3 instrument
            Session.InstrumentManufacturer = "Calvaza";
            // Model, serial number and firmware revision all come from the bridge's
            // InstrumentInfo. The model stored here is the one named in the
            // OperationNotSupportedForModel errors thrown throughout this class.
            Session.InstrumentModel = Instrument.InstrumentInfo.Model;
            Session.InstrumentSerialNumber = Instrument.InstrumentInfo.SerialNumber;
            Session.InstrumentFirmwareRevision =
                Instrument.InstrumentInfo.FirmwareRevision;
        }

        /// <summary>
        /// Because this override is empty, every PollInstrumentErrors call in this class returns
        /// without doing anything. A failure only reaches the caller if the bridge call itself
        /// throws.
        /// </summary>
        protected override void PollInstrumentErrors()
        {
            // Nothing to do here:  accessor methods/properties check the 
            // status of the instrument upon return
        }

        /// <summary>
        /// Any name and value are accepted without effect, so driver setup pairs are never rejected
        /// here. They still reach the bridge through the setup string built in
        /// InitializeInstrument.
        /// </summary>
        internal override void ProcessCustomDriverSetupOption(string name, string value)
        {
            // Nothing to do here:  custom driver setup options are handled in the accessors
        }

        #endregion

        #region IIviDriver implementation

        /// <summary>
        /// These three getters return objects held by DefaultImplementation.Inherent, the
        /// framework's own implementation, rather than this instance. They take the lock but skip
        /// error polling.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        public IIviDriverOperation DriverOperation
        {
            [NimbusCompilerModified]
            get
            {
                // The value is taken inside the using block and returned after it, so the lock is
                // released before the caller receives the object.
                IIviDriverOperation retval; using (AcquireLock()) { CheckDisposed(); retval = this.DefaultImplementation.Inherent.DriverOperation; }; return (retval);
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        public IIviDriverIdentity Identity
        {
            [NimbusCompilerModified]
            get
            {
                IIviDriverIdentity retval; using (AcquireLock()) { CheckDisposed(); retval = this.DefaultImplementation.Inherent.Identity; }; return (retval);
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        public IIviDriverUtility Utility
        {
            [NimbusCompilerModified]
            get
            {
                IIviDriverUtility retval; using (AcquireLock()) { CheckDisposed(); retval = this.DefaultImplementation.Inherent.Utility; }; return (retval);
            }
        }

        /// <summary>
        /// Forwards to the framework's Close under the lock after the disposal check. A call on a
        /// driver that is already disposed therefore reaches CheckDisposed before anything else
        /// runs.
        /// </summary>
        [DriverMethod(SuppressPollInstrumentErrors = true)]
        [NimbusCompilerModified]
        public void Close()
        {
            using (AcquireLock()) { CheckDisposed(); this.DefaultImplementation.Inherent.Close(); }
        }

        /// <summary>
        /// Identity strings are read with Lock = false and without AcquireLock, so they can be
        /// queried while another thread holds the driver lock. Most come from the framework's
        /// inherent values.
        /// </summary>
        [DriverProperty(Lock = false, SuppressPollInstrumentErrors = true)]
        string IIviDriverIdentity.InstrumentManufacturer
        {
            [NimbusCompilerModified]
            get
            {
                CheckDisposed(); return (this.DefaultImplementation.Inherent.InstrumentManufacturer);
            }
        }

        [DriverProperty(Lock = false, SuppressPollInstrumentErrors = true)]
        string IIviDriverIdentity.InstrumentModel
        {
            [NimbusCompilerModified]
            get
            {
                CheckDisposed(); return (this.DefaultImplementation.Inherent.InstrumentModel);
            }
        }

        /// <summary>
        /// Unlike the other identity strings, the firmware revision is read live from the bridge on
        /// each call instead of from the session value captured during identification. It still
        /// runs without the lock, and it needs Instrument to exist.
        /// </summary>
        [DriverProperty(Lock = false, SuppressPollInstrumentErrors = true)]
        string IIviDriverIdentity.InstrumentFirmwareRevision
        {
            [NimbusCompilerModified]
            get
            {
                CheckDisposed(); return (this.Instrument.InstrumentInfo.FirmwareRevision);
            }
        }

        [DriverProperty(Lock = false, SuppressPollInstrumentErrors = true)]
        string IIviDriverIdentity.Identifier
        {
            [NimbusCompilerModified]
            get
            {
                CheckDisposed(); return (this.DefaultImplementation.Inherent.Identifier);
            }
        }

        /// <summary>
        /// The specification version numbers come unchanged from the framework implementation.
        /// </summary>
        [DriverProperty(Lock = false, SuppressPollInstrumentErrors = true)]
        int IIviDriverIdentity.SpecificationMajorVersion
        {
            [NimbusCompilerModified]
            get
            {
                CheckDisposed(); return (this.DefaultImplementation.Inherent.SpecificationMajorVersion);
            }
        }

        [DriverProperty(Lock = false, SuppressPollInstrumentErrors = true)]
        int IIviDriverIdentity.SpecificationMinorVersion
        {
            [NimbusCompilerModified]
            get
            {
                CheckDisposed(); return (this.DefaultImplementation.Inherent.SpecificationMinorVersion);
            }
        }

        /// <summary>
        /// Supported model and group capability lists are taken from the framework implementation
        /// under the lock. Whatever array the framework returns is handed back as is.
        /// </summary>
        [DriverMethod(SuppressPollInstrumentErrors = true)]
        [NimbusCompilerModified]
        string[] IIviDriverIdentity.GetSupportedInstrumentModels()
        {
            string[] retval; using (AcquireLock()) { CheckDisposed(); retval = this.DefaultImplementation.Inherent.GetSupportedInstrumentModels(); }; return (retval);
        }

        [DriverMethod(SuppressPollInstrumentErrors = true)]
        [NimbusCompilerModified]
        string[] IIviDriverIdentity.GetGroupCapabilities()
        {
            string[] retval; using (AcquireLock()) { CheckDisposed(); retval = this.DefaultImplementation.Inherent.GetGroupCapabilities(); }; return (retval);
        }

        /// <summary>
        /// The three event wrappers add and remove handlers on the base class's events while
        /// holding the lock, so subscriptions are serialized with other driver calls.
        /// </summary>
        [DriverEvent(SuppressPollInstrumentErrors = true)]
        event EventHandler<WarningEventArgs> IIviDriverOperation.Warning { [NimbusCompilerModified]
            add { using (AcquireLock()) { CheckDisposed(); this.Warning += value; } } [NimbusCompilerModified]
            remove { using (AcquireLock()) { CheckDisposed(); this.Warning -= value; } }  }

        [DriverEvent(SuppressPollInstrumentErrors = true)]
        event EventHandler<CoercionEventArgs> IIviDriverOperation.Coercion { [NimbusCompilerModified]
            add { using (AcquireLock()) { CheckDisposed(); this.Coercion += value; } } [NimbusCompilerModified]
            remove { using (AcquireLock()) { CheckDisposed(); this.Coercion -= value; } }  }

        [DriverEvent(SuppressPollInstrumentErrors = true)]
        event EventHandler<InterchangeCheckWarningEventArgs> IIviDriverOperation.InterchangeCheckWarning { [NimbusCompilerModified]
            add { using (AcquireLock()) { CheckDisposed(); this.InterchangeCheckWarning += value; } } [NimbusCompilerModified]
            remove { using (AcquireLock()) { CheckDisposed(); this.InterchangeCheckWarning -= value; } }  }

        /// <summary>
        /// Operation settings in this group live in the framework implementation. Only RangeCheck
        /// is also pushed down to the bridge.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        string IIviDriverOperation.LogicalName
        {
            [NimbusCompilerModified]
            get
            {
                string retval; using (AcquireLock()) { CheckDisposed(); retval = this.DefaultImplementation.Inherent.LogicalName; }; return (retval);
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        string IIviDriverOperation.IOResourceDescriptor
        {
            [NimbusCompilerModified]
            get
            {
                string retval; using (AcquireLock()) { CheckDisposed(); retval = this.DefaultImplementation.Inherent.IOResourceDescriptor; }; return (retval);
            }
        }

        /// <summary>
        /// Cache and QueryInstrumentStatus change only the framework value; nothing in this class
        /// forwards them to the bridge.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        bool IIviDriverOperation.Cache
        {
            [NimbusCompilerModified]
            get
            {
                bool retval; using (AcquireLock()) { CheckDisposed(); retval = this.DefaultImplementation.Inherent.Cache; }; return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); this.DefaultImplementation.Inherent.Cache = value; }
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        bool IIviDriverOperation.QueryInstrumentStatus
        {
            [NimbusCompilerModified]
            get
            {
                bool retval; using (AcquireLock()) { CheckDisposed(); retval = this.DefaultImplementation.Inherent.QueryInstrumentStatus; }; return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); this.DefaultImplementation.Inherent.QueryInstrumentStatus = value; }
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        bool IIviDriverOperation.RangeCheck
        {
            [NimbusCompilerModified]
            get
            {
                bool retval; using (AcquireLock()) { CheckDisposed(); retval = this.DefaultImplementation.Inherent.RangeCheck; }; return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                // The bridge is updated first, then the framework value. If the bridge throws, the
                // framework value is left unchanged, so the two copies do not drift apart.
                using (AcquireLock())
                {
                    CheckDisposed(); this.Instrument.DriverOperation.RangeCheck = value;
                    this.DefaultImplementation.Inherent.RangeCheck = value;
                }
            }
        }

        /// <summary>
        /// Setting Simulate changes only the framework value. The bridge was created with the
        /// simulation flag taken from the init options when the setup string was built, and it is
        /// not rebuilt here.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        bool IIviDriverOperation.Simulate
        {
            [NimbusCompilerModified]
            get
            {
                bool retval; using (AcquireLock()) { CheckDisposed(); retval = this.DefaultImplementation.Inherent.Simulate; }; return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); this.DefaultImplementation.Inherent.Simulate = value; }
            }
        }

        /// <summary>
        /// Returns the framework's driver setup text. The string actually sent to the bridge is
        /// rebuilt from Session.DriverSetup in InitializeInstrument and is not stored here.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        string IIviDriverOperation.DriverSetup
        {
            [NimbusCompilerModified]
            get
            {
                string retval; using (AcquireLock()) { CheckDisposed(); retval = this.DefaultImplementation.Inherent.DriverSetup; }; return (retval);
            }
        }

        /// <summary>
        /// Interchange checking and attribute invalidation are handled entirely by the framework
        /// implementation.
        /// </summary>
        [DriverMethod(SuppressPollInstrumentErrors = true)]
        [NimbusCompilerModified]
        void IIviDriverOperation.ResetInterchangeCheck()
        {
            using (AcquireLock()) { CheckDisposed(); this.DefaultImplementation.Inherent.ResetInterchangeCheck(); }
        }

        [DriverMethod(SuppressPollInstrumentErrors = true)]
        [NimbusCompilerModified]
        void IIviDriverOperation.InvalidateAllAttributes()
        {
            using (AcquireLock()) { CheckDisposed(); this.DefaultImplementation.Inherent.InvalidateAllAttributes(); }
        }

        #endregion

        #region IIviDriverUtility implementation

        /// <summary>
        /// Always throws not supported after the disposal check. This driver has no error queue to
        /// read; errors are reported as exceptions from the bridge calls.
        /// </summary>
        [DriverMethod(SuppressPollInstrumentErrors = true)]
        [NimbusCompilerModified]
        ErrorQueryResult IIviDriverUtility.ErrorQuery()
        {
            using (AcquireLock())
            {
                CheckDisposed(); throw (ErrorService.OperationNotSupported("IIviDriverUtility", "ErrorQuery"));
            }
        }

        /// <summary>
        /// Runs the bridge self-test and wraps the outcome in a SelfTestResult. Success gives
        /// status 0 with the bridge's message. Any exception gives status 1 with the exception
        /// message, and the exception is not rethrown, so a failing self-test comes back as a
        /// result.
        /// </summary>
        [DriverMethod(SuppressPollInstrumentErrors = true)]
        [NimbusCompilerModified]
        SelfTestResult IIviDriverUtility.SelfTest()
        {
            string msg; int status; SelfTestResult retval; using (AcquireLock())
            {
                CheckDisposed(); status = 0; try { msg = this.Instrument.Utility.SelfTest(); }
                catch (Exception e) { status = 1; msg = e.Message; } retval = new SelfTestResult(status, msg);
            }; return (retval);
        }

        /// <summary>
        /// Does nothing beyond the disposal check under the lock.
        /// </summary>
        [DriverMethod(SuppressPollInstrumentErrors = true)]
        [NimbusCompilerModified]
        void IIviDriverUtility.Disable()
        {
            using (AcquireLock()) { CheckDisposed(); }
        }

        /// <summary>
        /// After the bridge reset the timestamp base is re-anchored to the current time. If the
        /// reset throws, the re-anchor line is never reached and the old base remains.
        /// </summary>
        [DriverMethod(SuppressPollInstrumentErrors = true)]
        [NimbusCompilerModified]
        void IIviDriverUtility.ResetWithDefaults()
        {
            using (AcquireLock()) { CheckDisposed(); this.Instrument.Utility.ResetWithDefaults(); this.NotifyTimestampsWereReset(); }
        }

        /// <summary>
        /// Plain reset follows the same order as ResetWithDefaults: bridge first, then the
        /// timestamp base.
        /// </summary>
        [DriverMethod(SuppressPollInstrumentErrors = true)]
        [NimbusCompilerModified]
        void IIviDriverUtility.Reset()
        {
            using (AcquireLock()) { CheckDisposed(); this.Instrument.Utility.Reset(); this.NotifyTimestampsWereReset(); }
        }

        /// <summary>
        /// The lock-returning methods skip AcquireLock (Lock = false) and hand straight to the
        /// framework. The caller receives a lock object that it holds and releases itself.
        /// </summary>
        [DriverMethod(Lock = false, SuppressPollInstrumentErrors = true)]
        [NimbusCompilerModified]
        IIviDriverLock IIviDriverUtility.Lock()
        {
            CheckDisposed(); return (DefaultImplementation.Inherent.Lock());
        }

        /// <summary>
        /// Same as Lock() but with a maximum wait time, which is passed through to the framework.
        /// </summary>
        [DriverMethod(Lock = false, SuppressPollInstrumentErrors = true)]
        [NimbusCompilerModified]
        IIviDriverLock IIviDriverUtility.Lock(PrecisionTimeSpan maxTime)
        {
            CheckDisposed(); return (DefaultImplementation.Inherent.Lock(maxTime));
        }

        #endregion

        #region IIviComponentIdentity implementation

        /// <summary>
        /// Description, revision and vendor come from the framework's values and are read without
        /// the driver lock.
        /// </summary>
        [DriverProperty(Lock = false, SuppressPollInstrumentErrors = true)]
        string IIviComponentIdentity.Description
        {
            [NimbusCompilerModified]
            get
            {
                CheckDisposed(); return (this.DefaultImplementation.Inherent.Description);
            }
        }

        [DriverProperty(Lock = false, SuppressPollInstrumentErrors = true)]
        string IIviComponentIdentity.Revision
        {
            [NimbusCompilerModified]
            get
            {
                CheckDisposed(); return (this.DefaultImplementation.Inherent.Revision);
            }
        }

        [DriverProperty(Lock = false, SuppressPollInstrumentErrors = true)]
        string IIviComponentIdentity.Vendor
        {
            [NimbusCompilerModified]
            get
            {
                CheckDisposed(); return (this.DefaultImplementation.Inherent.Vendor);
            }
        }

        #endregion

        #region IIviDigitizer implementation

        /// <summary>
        /// Each IVI sub-interface getter returns this same object cast to that interface, so
        /// Acquisition, Arm and Trigger all refer to one instance. The lock is held only for the
        /// disposal check.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IIviDigitizerAcquisition IIviDigitizer.Acquisition
        {
            [NimbusCompilerModified]
            get
            {
                IIviDigitizerAcquisition retval; using (AcquireLock()) { CheckDisposed(); retval = this; }; return (retval);
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IIviDigitizerArm IIviDigitizer.Arm
        {
            [NimbusCompilerModified]
            get
            {
                IIviDigitizerArm retval; using (AcquireLock()) { CheckDisposed(); retval = this; }; return (retval);
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IIviDigitizerCalibration IIviDigitizer.Calibration
        {
            [NimbusCompilerModified]
            get
            {
                IIviDigitizerCalibration retval; using (AcquireLock()) { CheckDisposed(); retval = this; }; return (retval);
            }
        }

        /// <summary>
        /// Channels are looked up in CollectionStyleRepCaps by the AqMD3Channel type. The
        /// driver-specific Channels property reads the same entry, so both views share one
        /// collection cast to different interfaces.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IIviDigitizerChannelCollection IIviDigitizer.Channels
        {
            [NimbusCompilerModified]
            get
            {
                IIviDigitizerChannelCollection retval; using (AcquireLock()) { CheckDisposed(); retval = (IIviDigitizerChannelCollection)this.CollectionStyleRepCaps[typeof(AqMD3Channel)]; }; return (retval);
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IIviDigitizerReferenceOscillator IIviDigitizer.ReferenceOscillator
        {
            [NimbusCompilerModified]
            get
            {
                IIviDigitizerReferenceOscillator retval; using (AcquireLock()) { CheckDisposed(); retval = this; }; return (retval);
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IIviDigitizerSampleClock IIviDigitizer.SampleClock
        {
            [NimbusCompilerModified]
            get
            {
                IIviDigitizerSampleClock retval; using (AcquireLock()) { CheckDisposed(); retval = this; }; return (retval);
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IIviDigitizerTemperature IIviDigitizer.Temperature
        {
            [NimbusCompilerModified]
            get
            {
                IIviDigitizerTemperature retval; using (AcquireLock()) { CheckDisposed(); retval = this; }; return (retval);
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IIviDigitizerTrigger IIviDigitizer.Trigger
        {
            [NimbusCompilerModified]
            get
            {
                IIviDigitizerTrigger retval; using (AcquireLock()) { CheckDisposed(); retval = this; }; return (retval);
            }
        }

        #endregion

        #region IIviDigitizerAcquisition implementation

        /// <summary>
        /// IVI acquisition members cast this object to IAqMD3Acquisition and call the
        /// driver-specific member. That member takes AcquireLock again, inside the one already held
        /// here, and then calls the bridge.
        /// </summary>
        [DriverProperty]
        [Simulation]
        long IIviDigitizerAcquisition.MaxFirstValidPointValue
        {
            [NimbusCompilerModified]
            get
            {
                long retval; using (AcquireLock()) { CheckDisposed(); retval = ((IAqMD3Acquisition)this).MaxFirstValidPointValue; PollInstrumentErrors(); }; return (retval);
            }
        }

        /// <summary>
        /// Read-only limits are taken from the bridge through the driver-specific property, without
        /// conversion.
        /// </summary>
        [DriverProperty]
        [Simulation]
        long IIviDigitizerAcquisition.MaxSamplesPerChannel
        {
            [NimbusCompilerModified]
            get
            {
                long retval; using (AcquireLock()) { CheckDisposed(); retval = ((IAqMD3Acquisition)this).MaxSamplesPerChannel; PollInstrumentErrors(); }; return (retval);
            }
        }

        [DriverProperty]
        [Simulation]
        long IIviDigitizerAcquisition.MinRecordSize
        {
            [NimbusCompilerModified]
            get
            {
                long retval; using (AcquireLock()) { CheckDisposed(); retval = ((IAqMD3Acquisition)this).MinRecordSize; PollInstrumentErrors(); }; return (retval);
            }
        }

        /// <summary>
        /// Returns the bridge's count of acquired records through the driver-specific member. There
        /// is no setter.
        /// </summary>
        [DriverProperty]
        [Simulation]
        long IIviDigitizerAcquisition.NumberOfAcquiredRecords
        {
            [NimbusCompilerModified]
            get
            {
                long retval; using (AcquireLock()) { CheckDisposed(); retval = ((IAqMD3Acquisition)this).NumberOfAcquiredRecords; PollInstrumentErrors(); }; return (retval);
            }
        }

        /// <summary>
        /// Setting the count goes through the driver-specific setter to the bridge's
        /// NumRecordsToAcquire, without a value check of its own.
        /// </summary>
        [DriverProperty]
        [Simulation]
        long IIviDigitizerAcquisition.NumberOfRecordsToAcquire
        {
            [NimbusCompilerModified]
            get
            {
                long retval; using (AcquireLock()) { CheckDisposed(); retval = ((IAqMD3Acquisition)this).NumberOfRecordsToAcquire; PollInstrumentErrors(); }; return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); ((IAqMD3Acquisition)this).NumberOfRecordsToAcquire = value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// Record size passes through unchanged in both directions. The waveform creators below
        /// read this value when they are asked for size 0.
        /// </summary>
        [DriverProperty]
        [Simulation]
        long IIviDigitizerAcquisition.RecordSize
        {
            [NimbusCompilerModified]
            get
            {
                long retval; using (AcquireLock()) { CheckDisposed(); retval = ((IAqMD3Acquisition)this).RecordSize; PollInstrumentErrors(); }; return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); ((IAqMD3Acquisition)this).RecordSize = value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// Sample mode is not supported: both accessors throw after the disposal check, so no value
        /// is ever returned or stored.
        /// </summary>
        [DriverProperty]
        [Simulation]
        SampleMode IIviDigitizerAcquisition.SampleMode
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock()) { CheckDisposed(); throw (ErrorService.OperationNotSupported("IIviDigitizerAcquisition", "SampleMode")); }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); throw (ErrorService.OperationNotSupported("IIviDigitizerAcquisition", "SampleMode")); }
            }
        }

        /// <summary>
        /// The sample rate passes through unchanged. The waveform creators below use it to compute
        /// the X increment as 1 / rate.
        /// </summary>
        [DriverProperty]
        [Simulation]
        double IIviDigitizerAcquisition.SampleRate
        {
            [NimbusCompilerModified]
            get
            {
                double retval; using (AcquireLock()) { CheckDisposed(); retval = ((IAqMD3Acquisition)this).SampleRate; PollInstrumentErrors(); }; return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); ((IAqMD3Acquisition)this).SampleRate = value; PollInstrumentErrors(); }
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IIviDigitizerAcquisitionStatus IIviDigitizerAcquisition.Status
        {
            [NimbusCompilerModified]
            get
            {
                IIviDigitizerAcquisitionStatus retval; using (AcquireLock()) { CheckDisposed(); retval = this; }; return (retval);
            }
        }

        /// <summary>
        /// The time-interleaved auto flag passes straight through in both directions.
        /// </summary>
        [DriverProperty]
        [Simulation]
        bool IIviDigitizerAcquisition.TimeInterleavedChannelListAuto
        {
            [NimbusCompilerModified]
            get
            {
                bool retval; using (AcquireLock()) { CheckDisposed(); retval = ((IAqMD3Acquisition)this).TimeInterleavedChannelListAuto; PollInstrumentErrors(); }; return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); ((IAqMD3Acquisition)this).TimeInterleavedChannelListAuto = value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// Abort is forwarded to the driver-specific Abort, which calls the bridge.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IIviDigitizerAcquisition.Abort()
        {
            using (AcquireLock()) { CheckDisposed(); ((IAqMD3Acquisition)this).Abort(); PollInstrumentErrors(); }
        }

        /// <summary>
        /// Records, record size and sample rate are sent together through the driver-specific
        /// method in a single bridge call.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IIviDigitizerAcquisition.ConfigureAcquisition(long numberOfRecordsToAcquire, long recordSize, double sampleRate)
        {
            using (AcquireLock())
            {
                CheckDisposed(); ((IAqMD3Acquisition)this).ConfigureAcquisition(numberOfRecordsToAcquire, recordSize, sampleRate);
                PollInstrumentErrors();
            }
        }

        /// <summary>
        /// A size of 0 is replaced by the current RecordSize inside the driver-specific creator.
        /// This wrapper only forwards the call.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        IWaveform<double> IIviDigitizerAcquisition.CreateWaveformDouble(long size)
        {
            IWaveform<double> retval; using (AcquireLock()) { CheckDisposed(); retval = ((IAqMD3Acquisition)this).CreateWaveformDouble(size); PollInstrumentErrors(); }; return (retval);
        }

        [DriverMethod]
        [NimbusCompilerModified]
        IWaveform<int> IIviDigitizerAcquisition.CreateWaveformInt32(long size)
        {
            IWaveform<int> retval; using (AcquireLock()) { CheckDisposed(); retval = ((IAqMD3Acquisition)this).CreateWaveformInt32(size); PollInstrumentErrors(); }; return (retval);
        }

        [DriverMethod]
        [NimbusCompilerModified]
        IWaveform<short> IIviDigitizerAcquisition.CreateWaveformInt16(long size)
        {
            IWaveform<short> retval; using (AcquireLock()) { CheckDisposed(); retval = ((IAqMD3Acquisition)this).CreateWaveformInt16(size); PollInstrumentErrors(); }; return (retval);
        }

        [DriverMethod]
        [NimbusCompilerModified]
        IWaveform<sbyte> IIviDigitizerAcquisition.CreateWaveformSByte(long size)
        {
            IWaveform<sbyte> retval; using (AcquireLock()) { CheckDisposed(); retval = ((IAqMD3Acquisition)this).CreateWaveformSByte(size); PollInstrumentErrors(); }; return (retval);
        }

        /// <summary>
        /// The collection creators go through the public Acquisition property instead of a cast.
        /// That property returns this same object, so they end in the same driver-specific
        /// creators, including the 0-means-default rule.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        IWaveformCollection<double> IIviDigitizerAcquisition.CreateWaveformCollectionDouble(long numberOfWaveforms, long sizePerWaveform)
        {
            IWaveformCollection<double> retval; using (AcquireLock()) { CheckDisposed(); retval = Acquisition.CreateWaveformCollectionDouble(numberOfWaveforms, sizePerWaveform); PollInstrumentErrors(); }; return (retval);
        }

        [DriverMethod]
        [NimbusCompilerModified]
        IWaveformCollection<int> IIviDigitizerAcquisition.CreateWaveformCollectionInt32(long numberOfWaveforms, long sizePerWaveform)
        {
            IWaveformCollection<int> retval; using (AcquireLock()) { CheckDisposed(); retval = Acquisition.CreateWaveformCollectionInt32(numberOfWaveforms, sizePerWaveform); PollInstrumentErrors(); }; return (retval);
        }

        [DriverMethod]
        [NimbusCompilerModified]
        IWaveformCollection<short> IIviDigitizerAcquisition.CreateWaveformCollectionInt16(long numberOfWaveforms, long sizePerWaveform)
        {
            IWaveformCollection<short> retval; using (AcquireLock()) { CheckDisposed(); retval = Acquisition.CreateWaveformCollectionInt16(numberOfWaveforms, sizePerWaveform); PollInstrumentErrors(); }; return (retval);
        }

        [DriverMethod]
        [NimbusCompilerModified]
        IWaveformCollection<sbyte> IIviDigitizerAcquisition.CreateWaveformCollectionSByte(long numberOfWaveforms, long sizePerWaveform)
        {
            IWaveformCollection<sbyte> retval; using (AcquireLock()) { CheckDisposed(); retval = Acquisition.CreateWaveformCollectionSByte(numberOfWaveforms, sizePerWaveform); PollInstrumentErrors(); }; return (retval);
        }

        /// <summary>
        /// Initiate is forwarded to the driver-specific Initiate and then to the bridge.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IIviDigitizerAcquisition.Initiate()
        {
            using (AcquireLock()) { CheckDisposed(); ((IAqMD3Acquisition)this).Initiate(); PollInstrumentErrors(); }
        }

        /// <summary>
        /// dataWidth is a bit count: the creators below pass 8, 16, 32 or 64 to match sbyte, short,
        /// int and double elements.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        long IIviDigitizerAcquisition.QueryMinWaveformMemory(int dataWidth, long numberOfRecords, long offsetWithinRecord, long numberOfPointsPerRecord)
        {
            long retval; using (AcquireLock()) { CheckDisposed(); retval = ((IAqMD3Acquisition)this).QueryMinWaveformMemory(dataWidth, numberOfRecords, offsetWithinRecord, numberOfPointsPerRecord); PollInstrumentErrors(); }; return (retval);
        }

        /// <summary>
        /// The time span is converted to whole milliseconds by truncation before it is passed on;
        /// for example, 1500.9 ms becomes 1500.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IIviDigitizerAcquisition.WaitForAcquisitionComplete(PrecisionTimeSpan maxTime)
        {
            using (AcquireLock()) { CheckDisposed(); ((IAqMD3Acquisition)this).WaitForAcquisitionComplete((int)maxTime.TotalMilliseconds); PollInstrumentErrors(); }
        }

        #endregion

        #region IIviDigitizerAcquisitionStatus implementation

        /// <summary>
        /// Translates the driver's status enum to the IVI enum case by case. Any value other than
        /// True, False or Unknown raises UnexpectedResponse naming that value. Polling happens
        /// inside each case before the break.
        /// </summary>
        [DriverProperty]
        [Simulation]
        Ivi.Digitizer.AcquisitionStatusResult IIviDigitizerAcquisitionStatus.IsIdle
        {
            [NimbusCompilerModified]
            get
            {
                Ivi.Digitizer.AcquisitionStatusResult retval; using (AcquireLock()) { CheckDisposed(); AcquisitionStatusResult status = ((IAqMD3AcquisitionStatus)this).IsIdle; switch (status)
                    { case AcquisitionStatusResult.True: retval = Ivi.Digitizer.AcquisitionStatusResult.True; PollInstrumentErrors();
                         break; case AcquisitionStatusResult.False: retval = Ivi.Digitizer.AcquisitionStatusResult.False; PollInstrumentErrors(); break;
                         case AcquisitionStatusResult.Unknown: retval = Ivi.Digitizer.AcquisitionStatusResult.Unknown; PollInstrumentErrors();
                         break; default: throw (ErrorService.UnexpectedResponse(String.Format("Value '{0}' not supported by IviDigitizer class.", status.ToString()))); } }; return (retval);
            }
        }

        /// <summary>
        /// Measuring status uses the same three-way mapping and the same UnexpectedResponse rule as
        /// IsIdle.
        /// </summary>
        [DriverProperty]
        [Simulation]
        Ivi.Digitizer.AcquisitionStatusResult IIviDigitizerAcquisitionStatus.IsMeasuring
        {
            [NimbusCompilerModified]
            get
            {
                Ivi.Digitizer.AcquisitionStatusResult retval; using (AcquireLock()) { CheckDisposed(); AcquisitionStatusResult status = ((IAqMD3AcquisitionStatus)this).IsMeasuring; switch (status)
                    { case AcquisitionStatusResult.True: retval = Ivi.Digitizer.AcquisitionStatusResult.True; PollInstrumentErrors();
                         break; case AcquisitionStatusResult.False: retval = Ivi.Digitizer.AcquisitionStatusResult.False; PollInstrumentErrors(); break;
                         case AcquisitionStatusResult.Unknown: retval = Ivi.Digitizer.AcquisitionStatusResult.Unknown; PollInstrumentErrors();
                         break; default: throw (ErrorService.UnexpectedResponse(String.Format("Value '{0}' not supported by IviDigitizer class.", status.ToString()))); } }; return (retval);
            }
        }

        /// <summary>
        /// Always throws not supported after the disposal check.
        /// </summary>
        [DriverProperty]
        [Simulation]
        Ivi.Digitizer.AcquisitionStatusResult IIviDigitizerAcquisitionStatus.IsWaitingForArm
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed(); throw (ErrorService.OperationNotSupported("IIviDigitizerAcquisitionStatus", "IsWaitingForArm"));
                }
            }
        }

        /// <summary>
        /// Same mapping as IsIdle, applied to the driver's IsWaitingForTrigger value.
        /// </summary>
        [DriverProperty]
        [Simulation]
        Ivi.Digitizer.AcquisitionStatusResult IIviDigitizerAcquisitionStatus.IsWaitingForTrigger
        {
            [NimbusCompilerModified]
            get
            {
                Ivi.Digitizer.AcquisitionStatusResult retval; using (AcquireLock()) { CheckDisposed(); AcquisitionStatusResult status = ((IAqMD3AcquisitionStatus)this).IsWaitingForTrigger; switch (status)
                    { case AcquisitionStatusResult.True: retval = Ivi.Digitizer.AcquisitionStatusResult.True; PollInstrumentErrors(); break;
                         case AcquisitionStatusResult.False: retval = Ivi.Digitizer.AcquisitionStatusResult.False;
                         PollInstrumentErrors(); break; case AcquisitionStatusResult.Unknown: retval = Ivi.Digitizer.AcquisitionStatusResult.Unknown;
                         PollInstrumentErrors(); break; default: throw (ErrorService.UnexpectedResponse(String.Format("Value '{0}' not supported by IviDigitizer class.", status.ToString()))); } }; return (retval);
            }
        }

        #endregion
    
        #region IIviDigitizerArm implementation

        /// <summary>
        /// Active arm source is unsupported in both directions. The setter checks for null before
        /// it throws, so a null value produces ArgumentNullException instead of the not-supported
        /// error.
        /// </summary>
        [DriverProperty]
        [Simulation]
        string IIviDigitizerArm.ActiveSource
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock()) { CheckDisposed(); throw (ErrorService.OperationNotSupported("IIviDigitizerArm", "ActiveSource")); }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed(); if (value == null) { throw (new ArgumentNullException("value")); }
                    throw (ErrorService.OperationNotSupported("IIviDigitizerArm", "ActiveSource"));
                }
            }
        }

        /// <summary>
        /// Arm count is unsupported: both accessors throw after the disposal check.
        /// </summary>
        [DriverProperty]
        [Simulation]
        int IIviDigitizerArm.Count
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock()) { CheckDisposed(); throw (ErrorService.OperationNotSupported("IIviDigitizerArm", "Count")); }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); throw (ErrorService.OperationNotSupported("IIviDigitizerArm", "Count")); }
            }
        }

        /// <summary>
        /// Arm delay is unsupported in both directions, so no value is ever returned or stored.
        /// </summary>
        [DriverProperty]
        [Simulation]
        PrecisionTimeSpan IIviDigitizerArm.Delay
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed(); throw (ErrorService.OperationNotSupported("IIviDigitizerArm", "Delay"));
                }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); throw (ErrorService.OperationNotSupported("IIviDigitizerArm", "Delay")); }
            }
        }

        /// <summary>
        /// Returns this object as the multi-arm interface, even though every member of that
        /// interface implemented below throws.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IIviDigitizerMultiArm IIviDigitizerArm.MultiArm
        {
            [NimbusCompilerModified]
            get
            {
                IIviDigitizerMultiArm retval; using (AcquireLock()) { CheckDisposed(); retval = this; }; return (retval);
            }
        }

        /// <summary>
        /// Arm output enabling is unsupported; both accessors throw.
        /// </summary>
        [DriverProperty]
        [Simulation]
        bool IIviDigitizerArm.OutputEnabled
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock()) { CheckDisposed(); throw (ErrorService.OperationNotSupported("IIviDigitizerArm", "OutputEnabled")); }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); throw (ErrorService.OperationNotSupported("IIviDigitizerArm", "OutputEnabled")); }
            }
        }

        /// <summary>
        /// Arm sources still come from CollectionStyleRepCaps under the AqMD3ArmSource key,
        /// although the arm settings in this region are unsupported.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IIviDigitizerArmSourceCollection IIviDigitizerArm.Sources
        {
            [NimbusCompilerModified]
            get
            {
                IIviDigitizerArmSourceCollection retval;
                using (AcquireLock()) { CheckDisposed(); retval = (IIviDigitizerArmSourceCollection)this.CollectionStyleRepCaps[typeof(AqMD3ArmSource)]; }; return (retval);
            }
        }

        /// <summary>
        /// Software arm is unsupported and always throws after the disposal check.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IIviDigitizerArm.SendSoftwareArm()
        {
            using (AcquireLock())
            {
                CheckDisposed(); throw (ErrorService.OperationNotSupported("IIviDigitizerArm", "SendSoftwareArm"));
            }
        }

        #endregion

        #region IIviDigitizerCalibration implementation

        /// <summary>
        /// Self-calibration goes through the driver-specific Calibration implementation, which
        /// calls the bridge.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IIviDigitizerCalibration.SelfCalibrate()
        {
            using (AcquireLock()) { CheckDisposed(); ((IAqMD3Calibration)this).SelfCalibrate(); PollInstrumentErrors(); }
        }

        #endregion

        #region IIviDigitizerMultiArm implementation

        /// <summary>
        /// The multi-arm source list is unsupported. The getter throws, and the setter throws
        /// ArgumentNullException for null before it raises the not-supported error.
        /// </summary>
        [DriverProperty]
        [Simulation]
        string IIviDigitizerMultiArm.SourceList
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed(); throw (ErrorService.OperationNotSupported("IIviDigitizerMultiArm", "SourceList"));
                }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); if (value == null) { throw (new ArgumentNullException("value")); } throw (ErrorService.OperationNotSupported("IIviDigitizerMultiArm", "SourceList")); }
            }
        }

        /// <summary>
        /// The arm source operator is unsupported in both directions.
        /// </summary>
        [DriverProperty]
        [Simulation]
        ArmSourceOperator IIviDigitizerMultiArm.SourceOperator
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed(); throw (ErrorService.OperationNotSupported("IIviDigitizerMultiArm", "SourceOperator"));
                }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); throw (ErrorService.OperationNotSupported("IIviDigitizerMultiArm", "SourceOperator")); }
            }
        }

        /// <summary>
        /// A null source list is rejected first. Any other input reaches the not-supported error,
        /// and the operator argument is never examined.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IIviDigitizerMultiArm.Configure(string sourceList, ArmSourceOperator sourceOperator)
        {
            using (AcquireLock())
            {
                CheckDisposed(); if (sourceList == null)
                { throw (new ArgumentNullException("sourceList")); }
                throw (ErrorService.OperationNotSupported("IIviDigitizerMultiArm", "Configure"));
            }
        }

        #endregion

        #region IIviDigitizerMultiTrigger Implementation

        /// <summary>
        /// No path returns a value. On an instrument in the family named in the attribute, the
        /// getter raises a model-specific error that names this class, the accessor and the session
        /// model; on any other instrument it raises the generic not-supported error.
        /// </summary>
        [DriverProperty]
        [Simulation]
        [NotSupported("SummitFamily")]
        string IIviDigitizerMultiTrigger.SourceList
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    // The reflected method name is the accessor's compiled name, such as
                    // get_SourceList, and GetType().Name gives the class name, so the error names
                    // both precisely.
                    CheckDisposed(); if (InstrumentInFamily("SummitFamily"))
                        throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name,
									  System.Reflection.MethodBase.GetCurrentMethod().Name,
									  Session.InstrumentModel));
                    throw (ErrorService.OperationNotSupported("IIviDigitizerMultiTrigger",
							      "SourceList"));
                }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    // The family check comes before the null check. On that family a null value
                    // still yields the model error; elsewhere a null value yields
                    // ArgumentNullException before the generic error.
                    CheckDisposed(); if (InstrumentInFamily("SummitFamily"))
                        throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name,
									  System.Reflection.MethodBase.GetCurrentMethod().Name,
									  Session.InstrumentModel));
                    if (value == null)
                        throw (new ArgumentNullException("value"));
                    throw (ErrorService.OperationNotSupported("IIviDigitizerMultiTrigger", "SourceList"));
                }
            }
        }

        /// <summary>
        /// The trigger source operator follows the same two-error pattern as SourceList, with no
        /// null check because the value is an enum.
        /// </summary>
        [DriverProperty]
        [Simulation]
        [NotSupported("SummitFamily")]
        TriggerSourceOperator IIviDigitizerMultiTrigger.SourceOperator
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed(); if (InstrumentInFamily("SummitFamily"))
                        throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name,
									  System.Reflection.MethodBase.GetCurrentMethod().Name,
									  Session.InstrumentModel));
                    throw (ErrorService.OperationNotSupported("IIviDigitizerMultiTrigger", "SourceOperator"));
                }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed(); if (InstrumentInFamily("SummitFamily"))
                        throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name,
									  System.Reflection.MethodBase.GetCurrentMethod().Name,
									  Session.InstrumentModel));
                    throw (ErrorService.OperationNotSupported("IIviDigitizerMultiTrigger", "SourceOperator"));
                }
            }
        }

        /// <summary>
        /// Three possible outcomes in order: the model error for the named family,
        /// ArgumentNullException for a null list, and otherwise the generic not-supported error.
        /// </summary>
        [DriverMethod]
        [NotSupported("SummitFamily")]
        [NimbusCompilerModified]
        void IIviDigitizerMultiTrigger.Configure(string sourceList, TriggerSourceOperator sourceOperator)
        {
            using (AcquireLock())
            {
                CheckDisposed();
                if (InstrumentInFamily("SummitFamily"))
                    throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name,
								  System.Reflection.MethodBase.GetCurrentMethod().Name,
								  Session.InstrumentModel));
                if (sourceList == null)
                    throw (new ArgumentNullException("sourceList"));
                throw (ErrorService.OperationNotSupported("IIviDigitizerMultiTrigger", "Configure"));
            }
        }

        #endregion

        #region IIviDigitizerReferenceOscillator implementation

        /// <summary>
        /// The external reference frequency passes straight through to the driver-specific property
        /// and then to the bridge.
        /// </summary>
        [DriverProperty]
        [Simulation]
        double IIviDigitizerReferenceOscillator.ExternalFrequency
        {
            [NimbusCompilerModified]
            get
            {
                double retval; using (AcquireLock()) { CheckDisposed(); retval = ((IAqMD3ReferenceOscillator)this).ExternalFrequency; PollInstrumentErrors(); }; return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); ((IAqMD3ReferenceOscillator)this).ExternalFrequency = value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// Reference oscillator output enabling is a direct pass-through.
        /// </summary>
        [DriverProperty]
        [Simulation]
        bool IIviDigitizerReferenceOscillator.OutputEnabled
        {
            [NimbusCompilerModified]
            get
            {
                bool retval; using (AcquireLock()) { CheckDisposed(); retval = ((IAqMD3ReferenceOscillator)this).OutputEnabled; PollInstrumentErrors(); }; return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); ((IAqMD3ReferenceOscillator)this).OutputEnabled = value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// The getter maps Internal and External to the IVI values; any other driver value raises
        /// UnexpectedResponse. The setter maps in the other direction and raises ValueNotSupported
        /// naming Source for IVI values outside those two.
        /// </summary>
        [DriverProperty]
        [Simulation]
        Ivi.Digitizer.ReferenceOscillatorSource IIviDigitizerReferenceOscillator.Source
        {
            [NimbusCompilerModified]
            get
            {
                Ivi.Digitizer.ReferenceOscillatorSource retval; using (AcquireLock()) { CheckDisposed(); ReferenceOscillatorSource source = ((IAqMD3ReferenceOscillator)this).Source; switch (source)
                    { case ReferenceOscillatorSource.Internal: retval = Ivi.Digitizer.ReferenceOscillatorSource.Internal; PollInstrumentErrors();
                         break; case ReferenceOscillatorSource.External: retval = Ivi.Digitizer.ReferenceOscillatorSource.External; PollInstrumentErrors(); break;
                         default: throw (ErrorService.UnexpectedResponse(String.Format("Value '{0}' not supported by IviDigitizer class.", source.ToString()))); } }; return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    // Polling runs only after a successful assignment, because each default branch
                    // throws before reaching it.
                    CheckDisposed(); switch (value)
                    { case Ivi.Digitizer.ReferenceOscillatorSource.Internal: ((IAqMD3ReferenceOscillator)this).Source = ReferenceOscillatorSource.Internal; break; case Ivi.Digitizer.ReferenceOscillatorSource.External: ((IAqMD3ReferenceOscillator)this).Source = ReferenceOscillatorSource.External; break; default: throw (ErrorService.ValueNotSupported("Source", value.ToString())); } PollInstrumentErrors();
                }
            }
        }

        [DriverMethod]
        [NimbusCompilerModified]
        void IIviDigitizerReferenceOscillator.Configure(Ivi.Digitizer.ReferenceOscillatorSource source, double frequency)
        {
            // Applies the source and then the frequency through the IVI setters above, so each
            // value is converted and sent in its own bridge call rather than through the bridge's
            // combined Configure. If setting the source throws, the frequency is never set.
            using (AcquireLock()) { CheckDisposed(); ((IIviDigitizerReferenceOscillator)this).Source = source; ((IIviDigitizerReferenceOscillator)this).ExternalFrequency = frequency; PollInstrumentErrors(); }
        }

        #endregion

        #region IIviDigitizerSampleClock implementation

        /// <summary>
        /// The external divider passes through unchanged in both directions.
        /// </summary>
        [DriverProperty]
        [Simulation]
        double IIviDigitizerSampleClock.ExternalDivider
        {
            [NimbusCompilerModified]
            get
            {
                double retval; using (AcquireLock()) { CheckDisposed(); retval = ((IAqMD3SampleClock)this).ExternalDivider; PollInstrumentErrors(); }; return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); ((IAqMD3SampleClock)this).ExternalDivider = value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// The external sample clock frequency passes through unchanged.
        /// </summary>
        [DriverProperty]
        [Simulation]
        double IIviDigitizerSampleClock.ExternalFrequency
        {
            [NimbusCompilerModified]
            get
            {
                double retval; using (AcquireLock()) { CheckDisposed(); retval = ((IAqMD3SampleClock)this).ExternalFrequency; PollInstrumentErrors(); }; return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); ((IAqMD3SampleClock)this).ExternalFrequency = value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// Sample clock output enabling is a direct pass-through.
        /// </summary>
        [DriverProperty]
        [Simulation]
        bool IIviDigitizerSampleClock.OutputEnabled
        {
            [NimbusCompilerModified]
            get
            {
                bool retval; using (AcquireLock()) { CheckDisposed(); retval = ((IAqMD3SampleClock)this).OutputEnabled; PollInstrumentErrors(); }; return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); ((IAqMD3SampleClock)this).OutputEnabled = value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// Uses the same two-value mapping as the reference oscillator source: Internal and
        /// External only. Any other value raises UnexpectedResponse when read or ValueNotSupported
        /// when written.
        /// </summary>
        [DriverProperty]
        [Simulation]
        Ivi.Digitizer.SampleClockSource IIviDigitizerSampleClock.Source
        {
            [NimbusCompilerModified]
            get
            {
                Ivi.Digitizer.SampleClockSource retval; using (AcquireLock()) { CheckDisposed(); SampleClockSource source = ((IAqMD3SampleClock)this).Source; switch (source)
                    { case SampleClockSource.Internal: retval = Ivi.Digitizer.SampleClockSource.Internal; PollInstrumentErrors(); break;
                         case SampleClockSource.External: retval = Ivi.Digitizer.SampleClockSource.External; PollInstrumentErrors(); break;
                         default: throw (ErrorService.UnexpectedResponse(String.Format("Value '{0}' not supported by IviDigitizer class.", source.ToString()))); } }; return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed(); switch (value)
                    { case Ivi.Digitizer.SampleClockSource.Internal: ((IAqMD3SampleClock)this).Source = SampleClockSource.Internal; break; case Ivi.Digitizer.SampleClockSource.External: ((IAqMD3SampleClock)this).Source = SampleClockSource.External; break; default: throw (ErrorService.ValueNotSupported("Source", value.ToString())); } PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Unlike the reference oscillator Configure, this method converts the source once and
        /// calls the driver-specific Configure, which sends source, frequency and divider to the
        /// bridge in one call. An IVI source other than External or Internal raises
        /// ValueNotSupported naming source before anything is sent.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IIviDigitizerSampleClock.Configure(Ivi.Digitizer.SampleClockSource source, double frequency, double divider)
        {
            SampleClockSource armSource; using (AcquireLock())
            {
                CheckDisposed(); switch (source)
                {
                    case Ivi.Digitizer.SampleClockSource.External: armSource = SampleClockSource.External; break; case Ivi.Digitizer.SampleClockSource.Internal: armSource = SampleClockSource.Internal; break; default: throw (ErrorService.ValueNotSupported("source", source.ToString()));
                } ((IAqMD3SampleClock)this).Configure(armSource, frequency, divider); PollInstrumentErrors();
            }
        }
        
        #endregion

        #region IIviDigitizerTemperature implementation

        /// <summary>
        /// The board temperature is read from the bridge through the driver-specific property,
        /// without conversion.
        /// </summary>
        [DriverProperty]
        [Simulation]
        double IIviDigitizerTemperature.BoardTemperature
        {
            [NimbusCompilerModified]
            get
            {
                double retval; using (AcquireLock()) { CheckDisposed(); retval = ((IAqMD3Temperature)this).BoardTemperature; PollInstrumentErrors(); }; return (retval);
            }
        }

        /// <summary>
        /// Celsius, Fahrenheit and Kelvin map one-to-one in both directions. A driver value outside
        /// them raises UnexpectedResponse, and an IVI value outside them raises ValueNotSupported
        /// naming Units.
        /// </summary>
        [DriverProperty]
        [Simulation]
        Ivi.Digitizer.TemperatureUnits IIviDigitizerTemperature.Units
        {
            [NimbusCompilerModified]
            get
            {
                Ivi.Digitizer.TemperatureUnits retval; using (AcquireLock()) { CheckDisposed(); TemperatureUnits units = ((IAqMD3Temperature)this).Units; switch (units)
                    { case TemperatureUnits.Celsius: retval = Ivi.Digitizer.TemperatureUnits.Celsius; PollInstrumentErrors(); break;
                         case TemperatureUnits.Fahrenheit: retval = Ivi.Digitizer.TemperatureUnits.Fahrenheit; PollInstrumentErrors(); break;
                         case TemperatureUnits.Kelvin: retval = Ivi.Digitizer.TemperatureUnits.Kelvin; PollInstrumentErrors(); break;
                         default: throw (ErrorService.UnexpectedResponse(String.Format("Value '{0}' not supported by IviDigitizer class.", units.ToString()))); } }; return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed(); switch (value)
                    { case Ivi.Digitizer.TemperatureUnits.Celsius: ((IAqMD3Temperature)this).Units = TemperatureUnits.Celsius; break;
                         case Ivi.Digitizer.TemperatureUnits.Fahrenheit: ((IAqMD3Temperature)this).Units = TemperatureUnits.Fahrenheit; break;
                         case Ivi.Digitizer.TemperatureUnits.Kelvin: ((IAqMD3Temperature)this).Units = TemperatureUnits.Kelvin; break; default: throw (ErrorService.ValueNotSupported("Units", value.ToString())); } PollInstrumentErrors();
                }
            }
        }

        #endregion

        #region IIviDigitizerTrigger implementation

        /// <summary>
        /// The IVI setter rejects null and the driver-specific setter checks again. The getter
        /// returns the bridge's string unchanged.
        /// </summary>
        [DriverProperty]
        [Simulation]
        string IIviDigitizerTrigger.ActiveSource
        {
            [NimbusCompilerModified]
            get
            {
                string retval; using (AcquireLock()) { CheckDisposed(); retval = ((IAqMD3Trigger)this).ActiveSource; PollInstrumentErrors(); }; return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed(); if (value == null) { throw (new ArgumentNullException("value")); }
                    ((IAqMD3Trigger)this).ActiveSource = value; PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Converts between the IVI time span and the driver's value in seconds. A 2.5 microsecond
        /// span is written as 2.5e-6, and 2.5e-6 read back becomes a 2.5 microsecond span.
        /// </summary>
        [DriverProperty]
        [Simulation]
        PrecisionTimeSpan IIviDigitizerTrigger.Delay
        {
            [NimbusCompilerModified]
            get
            {
                Ivi.Driver.PrecisionTimeSpan retval; using (AcquireLock())
                { CheckDisposed(); retval = PrecisionTimeSpan.FromSeconds(((IAqMD3Trigger)this).Delay); PollInstrumentErrors(); } return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); ((IAqMD3Trigger)this).Delay = value.TotalSeconds; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// Holdoff uses the same seconds conversion as Delay, in both directions.
        /// </summary>
        [DriverProperty]
        [Simulation]
        PrecisionTimeSpan IIviDigitizerTrigger.Holdoff
        {
            [NimbusCompilerModified]
            get
            {
                Ivi.Driver.PrecisionTimeSpan retval; using (AcquireLock())
                { CheckDisposed(); retval = PrecisionTimeSpan.FromSeconds(((IAqMD3Trigger)this).Holdoff); PollInstrumentErrors(); } return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); ((IAqMD3Trigger)this).Holdoff = value.TotalSeconds; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// Trigger modifier is unsupported; both accessors throw after the disposal check.
        /// </summary>
        [DriverProperty]
        [Simulation]
        TriggerModifier IIviDigitizerTrigger.Modifier
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed(); throw (ErrorService.OperationNotSupported("IIviDigitizerTrigger", "Modifier"));
                }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); throw (ErrorService.OperationNotSupported("IIviDigitizerTrigger", "Modifier")); }
            }
        }

        /// <summary>
        /// Returns this object as the multi-trigger interface. Its members above throw either the
        /// model error or the generic not-supported error.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IIviDigitizerMultiTrigger IIviDigitizerTrigger.MultiTrigger
        {
            [NimbusCompilerModified]
            get
            {
                IIviDigitizerMultiTrigger retval; using (AcquireLock()) { CheckDisposed(); retval = this; }; return (retval);
            }
        }

        /// <summary>
        /// Trigger output enabling passes through to the driver-specific property.
        /// </summary>
        [DriverProperty]
        [Simulation]
        bool IIviDigitizerTrigger.OutputEnabled
        {
            [NimbusCompilerModified]
            get
            {
                bool retval; using (AcquireLock()) { CheckDisposed(); retval = ((IAqMD3Trigger)this).OutputEnabled; PollInstrumentErrors(); }; return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); ((IAqMD3Trigger)this).OutputEnabled = value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// Pretrigger samples are unsupported in both directions.
        /// </summary>
        [DriverProperty]
        [Simulation]
        long IIviDigitizerTrigger.PretriggerSamples
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed(); throw (ErrorService.OperationNotSupported("IIviDigitizerTrigger", "PretriggerSamples"));
                }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); throw (ErrorService.OperationNotSupported("IIviDigitizerTrigger", "PretriggerSamples")); }
            }
        }

        /// <summary>
        /// Trigger sources come from CollectionStyleRepCaps under the AqMD3TriggerSource key. The
        /// driver-specific Trigger.Sources uses the same key, so both return one collection.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IIviDigitizerTriggerSourceCollection IIviDigitizerTrigger.Sources
        {
            [NimbusCompilerModified]
            get
            {
                IIviDigitizerTriggerSourceCollection retval;
                using (AcquireLock()) { CheckDisposed(); retval = (IIviDigitizerTriggerSourceCollection)this.CollectionStyleRepCaps[typeof(AqMD3TriggerSource)]; }; return (retval);
            }
        }
        
        /// <summary>
        /// The software trigger is forwarded to the driver-specific member and then to the bridge.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IIviDigitizerTrigger.SendSoftwareTrigger()
        {
            using (AcquireLock()) { CheckDisposed(); ((IAqMD3Trigger)this).SendSoftwareTrigger(); PollInstrumentErrors(); }
        }

        #endregion

        #region IAqMD3 implementation

        /// <summary>
        /// Driver-specific root properties. The interface getters return this object, and the
        /// collection getters return framework-held collections keyed by element type. None of them
        /// touch the bridge, so they skip error polling.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        public IAqMD3Acquisition Acquisition
        {
            [NimbusCompilerModified]
            get
            {
                IAqMD3Acquisition retval; using (AcquireLock()) { CheckDisposed(); retval = this; }; return (retval);
            }
        }

        /// <summary>
        /// Streams are looked up under the AqMD3Stream key. The cast assumes the stored collection
        /// implements IAqMD3StreamCollection.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        public IAqMD3StreamCollection Streams
        {
            [NimbusCompilerModified]
            get
            {
                Calvaza.AqMD3.IAqMD3StreamCollection retval; using (AcquireLock())
                { CheckDisposed(); retval = (IAqMD3StreamCollection)this.CollectionStyleRepCaps[typeof(AqMD3Stream)]; } return (retval);
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        public IAqMD3Private Private
        {
            [NimbusCompilerModified]
            get
            {
                IAqMD3Private retval; using (AcquireLock()) { CheckDisposed(); retval = this; }; return (retval);
            }
        }

        /// <summary>
        /// Shares the AqMD3Channel entry with the IVI Channels property, cast to the
        /// driver-specific collection interface instead.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        public IAqMD3ChannelCollection Channels
        {
            [NimbusCompilerModified]
            get
            {
                IAqMD3ChannelCollection retval; using (AcquireLock()) { CheckDisposed(); retval = (IAqMD3ChannelCollection)this.CollectionStyleRepCaps[typeof(AqMD3Channel)]; }; return (retval);
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        public IAqMD3Trigger Trigger
        {
            [NimbusCompilerModified]
            get
            {
                IAqMD3Trigger retval; using (AcquireLock()) { CheckDisposed(); retval = this; }; return (retval);
            }
        }

        /// <summary>
        /// Logic devices come from the AqMD3LogicDevice entry of CollectionStyleRepCaps.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        public IAqMD3LogicDeviceCollection LogicDevices
        {
            [NimbusCompilerModified]
            get
            {
                Calvaza.AqMD3.IAqMD3LogicDeviceCollection retval; using (AcquireLock())
                { CheckDisposed(); retval = (IAqMD3LogicDeviceCollection)this.CollectionStyleRepCaps[typeof(AqMD3LogicDevice)]; } return (retval);
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        public IAqMD3Calibration Calibration
        {
            [NimbusCompilerModified]
            get
            {
                IAqMD3Calibration retval; using (AcquireLock()) { CheckDisposed(); retval = this; }; return (retval);
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        public IAqMD3Temperature Temperature
        {
            [NimbusCompilerModified]
            get
            {
                IAqMD3Temperature retval; using (AcquireLock()) { CheckDisposed(); retval = this; }; return (retval);
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        public IAqMD3ReferenceOscillator ReferenceOscillator
        {
            [NimbusCompilerModified]
            get
            {
                IAqMD3ReferenceOscillator retval; using (AcquireLock()) { CheckDisposed(); retval = this; }; return (retval);
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        public IAqMD3SampleClock SampleClock
        {
            [NimbusCompilerModified]
            get
            {
                IAqMD3SampleClock retval; using (AcquireLock()) { CheckDisposed(); retval = this; }; return (retval);
            }
        }

        /// <summary>
        /// Control IOs come from the AqMD3ControlIO entry.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        public IAqMD3ControlIOCollection ControlIOs
        {
            [NimbusCompilerModified]
            get
            {
                Calvaza.AqMD3.IAqMD3ControlIOCollection retval; using (AcquireLock())
                { CheckDisposed(); retval = (IAqMD3ControlIOCollection)this.CollectionStyleRepCaps[typeof(AqMD3ControlIO)]; } return (retval);
            }
        }

        /// <summary>
        /// Returns this object; the DDC waveform creators use it to reach the Options string.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        public IAqMD3InstrumentInfo InstrumentInfo
        {
            [NimbusCompilerModified]
            get
            {
                IAqMD3InstrumentInfo retval; using (AcquireLock()) { CheckDisposed(); retval = this; }; return (retval);
            }
        }

        /// <summary>
        /// DDC cores come from the AqMD3DDCCore entry.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        public IAqMD3DDCCoreCollection DDCCores
        {
            [NimbusCompilerModified]
            get
            {
                Calvaza.AqMD3.IAqMD3DDCCoreCollection retval; using (AcquireLock())
                { CheckDisposed(); retval = (IAqMD3DDCCoreCollection)this.CollectionStyleRepCaps[typeof(AqMD3DDCCore)]; } return (retval);
            }
        }

        /// <summary>
        /// Returns this object as the time reference, whose setter also moves the timestamp base.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        public IAqMD3TimeReference TimeReference
        {
            [NimbusCompilerModified]
            get
            {
                IAqMD3TimeReference retval; using (AcquireLock()) { CheckDisposed(); retval = this; }; return (retval);
            }
        }

        #region IAqMD3Acquisition implementation

        /// <summary>
        /// Returns this object for user control access; the members in that region forward to the
        /// bridge's Acquisition.UserControl.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IAqMD3AcquisitionUserControl IAqMD3Acquisition.UserControl
        {
            [NimbusCompilerModified]
            get
            {
                IAqMD3AcquisitionUserControl retval; using (AcquireLock()) { CheckDisposed(); retval = this; }; return (retval);
            }
        }

        /// <summary>
        /// Reads and writes go straight to the bridge. No value check is done here, so the bridge
        /// alone decides whether a value is accepted.
        /// </summary>
        [DriverProperty]
        [Simulation]
        int IAqMD3Acquisition.NumberOfAverages
        {
            [NimbusCompilerModified]
            get
            {
                int retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.Acquisition.NumberOfAverages; PollInstrumentErrors(); }; return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.Acquisition.NumberOfAverages = value; PollInstrumentErrors(); }
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IAqMD3AcquisitionTSR IAqMD3Acquisition.TSR
        {
            [NimbusCompilerModified]
            get
            {
                IAqMD3AcquisitionTSR retval; using (AcquireLock()) { CheckDisposed(); retval = this; }; return (retval);
            }
        }

        /// <summary>
        /// The driver-specific acquisition members call the bridge directly; the IVI wrappers above
        /// end here.
        /// </summary>
        [DriverProperty]
        [Simulation]
        long IAqMD3Acquisition.MaxSamplesPerChannel
        {
            [NimbusCompilerModified]
            get
            {
                long retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.Acquisition.MaxSamplesPerChannel; PollInstrumentErrors(); }; return (retval);
            }
        }


        /// <summary>
        /// Reads the bridge's NumAcquiredRecords; the driver name differs from the bridge name, but
        /// the value is passed on unchanged.
        /// </summary>
        [DriverProperty]
        [Simulation]
        long IAqMD3Acquisition.NumberOfAcquiredRecords
        {
            [NimbusCompilerModified]
            get
            {
                long retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.Acquisition.NumAcquiredRecords; PollInstrumentErrors(); }; return (retval);
            }
        }

        /// <summary>
        /// The sample rate is stored and read by the bridge without conversion. The waveform
        /// creators divide 1 by it.
        /// </summary>
        [DriverProperty]
        [Simulation]
        double IAqMD3Acquisition.SampleRate
        {
            [NimbusCompilerModified]
            get
            {
                double retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.Acquisition.SampleRate; PollInstrumentErrors(); }; return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.Acquisition.SampleRate = value; PollInstrumentErrors(); }
            }
        }

        [DriverProperty]
        [Simulation]
        bool IAqMD3Acquisition.TimeInterleavedChannelListAuto
        {
            [NimbusCompilerModified]
            get
            {
                bool retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.Acquisition.TimeInterleavedChannelListAuto; PollInstrumentErrors(); }; return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.Acquisition.TimeInterleavedChannelListAuto = value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// The minimum record size is read-only and comes from the bridge.
        /// </summary>
        [DriverProperty]
        [Simulation]
        long IAqMD3Acquisition.MinRecordSize
        {
            [NimbusCompilerModified]
            get
            {
                long retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.Acquisition.MinRecordSize; PollInstrumentErrors(); }; return (retval);
            }
        }

        /// <summary>
        /// Record size is what the waveform creators substitute when they are asked for size 0.
        /// </summary>
        [DriverProperty]
        [Simulation]
        long IAqMD3Acquisition.RecordSize
        {
            [NimbusCompilerModified]
            get
            {
                long retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.Acquisition.RecordSize; PollInstrumentErrors(); }; return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.Acquisition.RecordSize = value; PollInstrumentErrors(); }
            }
        }
        /// <summary>
        /// Maps to the bridge's NumRecordsToAcquire. The collection creators substitute this value
        /// when they are given a waveform count of 0.
        /// </summary>
        [DriverProperty]
        [Simulation]
        long IAqMD3Acquisition.NumberOfRecordsToAcquire
        {
            [NimbusCompilerModified]
            get
            {
                long retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.Acquisition.NumRecordsToAcquire; PollInstrumentErrors(); }; return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.Acquisition.NumRecordsToAcquire = value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// Returns this object as the driver-specific status interface, whose getters cast bridge
        /// values.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IAqMD3AcquisitionStatus IAqMD3Acquisition.Status
        {
            [NimbusCompilerModified]
            get
            {
                IAqMD3AcquisitionStatus retval; using (AcquireLock()) { CheckDisposed(); retval = this; }; return (retval);
            }
        }

        [DriverProperty]
        [Simulation]
        long IAqMD3Acquisition.MaxFirstValidPointValue
        {
            [NimbusCompilerModified]
            get
            {
                long retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.Acquisition.MaxFirstValidPointValue; PollInstrumentErrors(); }; return (retval);
            }
        }

        /// <summary>
        /// Converts between the driver and bridge enums by numeric value in both directions, so the
        /// two enums must keep matching numbering. A number with no named member passes through as
        /// an unnamed value instead of failing.
        /// </summary>
        [DriverProperty]
        [Simulation]
        AcquisitionMode IAqMD3Acquisition.Mode
        {
            [NimbusCompilerModified]
            get
            {
                AcquisitionMode retval; using (AcquireLock()) { CheckDisposed(); retval = (AcquisitionMode)Instrument.Acquisition.Mode; PollInstrumentErrors(); }; return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.Acquisition.Mode = (Bridge.AcquisitionMode)value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// Starts an acquisition on the bridge; this is the end point of the IVI Initiate wrapper.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IAqMD3Acquisition.Initiate()
        {
            using (AcquireLock()) { CheckDisposed(); Instrument.Acquisition.Initiate(); PollInstrumentErrors(); }
        }

        [DriverMethod]
        [NimbusCompilerModified]
        void IAqMD3Acquisition.Abort()
        {
            using (AcquireLock()) { CheckDisposed(); Instrument.Acquisition.Abort(); PollInstrumentErrors(); }
        }

        /// <summary>
        /// The timeout is already in milliseconds here. The IVI wrapper truncates its time span
        /// before calling this method.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IAqMD3Acquisition.WaitForAcquisitionComplete(int maxTimeMilliseconds)
        {
            using (AcquireLock()) { CheckDisposed(); Instrument.Acquisition.WaitForAcquisitionComplete(maxTimeMilliseconds); PollInstrumentErrors(); }
        }
        
        /// <summary>
        /// All three acquisition settings are sent to the bridge in one call, without checks of
        /// their own here.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IAqMD3Acquisition.ConfigureAcquisition(long numRecordsToAcquire, long recordSize, double sampleRate)
        {
            using (AcquireLock()) { CheckDisposed(); Instrument.Acquisition.ConfigureAcquisition(numRecordsToAcquire, recordSize, sampleRate); PollInstrumentErrors(); }
        }

        /// <summary>
        /// Returns the bridge's minimum memory, in points, for the given bit width, record count,
        /// offset and points per record. The creators below size their buffers from it.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        long IAqMD3Acquisition.QueryMinWaveformMemory(int dataWidth, long numRecords, long offsetWithinRecord, long numPointsPerRecord)
        {
            long retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.Acquisition.QueryMinWaveformMemory(dataWidth, numRecords, offsetWithinRecord, numPointsPerRecord); PollInstrumentErrors(); }; return (retval);
        }

        /// <summary>
        /// Sends pending acquisition settings to the hardware through the bridge.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IAqMD3Acquisition.ApplySetup()
        {
            using (AcquireLock()) { CheckDisposed(); Instrument.Acquisition.ApplySetup(); PollInstrumentErrors(); }
        }

        /// <summary>
        /// The models listed in the attribute are rejected one at a time before the bridge is
        /// touched, and the getter and setter repeat the same six checks. Changing the list means
        /// editing the attribute and both bodies together.
        /// </summary>
        [DriverProperty]
        [Simulation]
        [NotSupported("U5309A", "U5310A", "SA220P", "SA220E", "SA240P", "SA230P")]
        bool IAqMD3Acquisition.DownconversionDataScalingEnabled
        {
            [NimbusCompilerModified]
            get
            {
                bool retval; using (AcquireLock())
                {
                    CheckDisposed(); if (InstrumentIsModel("U5309A")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("U5310A")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("SA220P")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("SA220E")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("SA240P")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("SA230P")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    retval = Instrument.Acquisition.DownconversionDataScalingEnabled; PollInstrumentErrors();
                }
                return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed(); if (InstrumentIsModel("U5309A")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("U5310A")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("SA220P")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("SA220E")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("SA240P")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("SA230P")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    Instrument.Acquisition.DownconversionDataScalingEnabled = value; PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Two listed models are refused in both accessors before the bridge is reached. Other
        /// instruments pass the flag straight through.
        /// </summary>
        [DriverProperty]
        [Simulation]
        [NotSupported("U5309A", "U5303A")]
        bool IAqMD3Acquisition.ErrorOnOverrangeEnabled
        {
            [NimbusCompilerModified]
            get
            {
                bool retval; using (AcquireLock())
                {
                    CheckDisposed(); if (InstrumentIsModel("U5309A")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("U5303A")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    retval = Instrument.Acquisition.ErrorOnOverrangeEnabled; PollInstrumentErrors();
                }
                return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed(); if (InstrumentIsModel("U5309A")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("U5303A")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    Instrument.Acquisition.ErrorOnOverrangeEnabled = value; PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Fills in defaults, sizes memory and builds the collection. A count of 0 means
        /// NumberOfRecordsToAcquire and a size of 0 means RecordSize; any other value, negative
        /// ones included, is passed on unchanged. Example: 10 records of 1000 points at 1e9 samples
        /// per second give 10 waveforms, QueryMinWaveformMemory(64, 10, 0, 1000) and an X increment
        /// of 1e-9 s.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        IWaveformCollection<double> IAqMD3Acquisition.CreateWaveformCollectionDouble(long numberOfWaveforms, long sizePerWaveform)
        {
            IWaveformCollection<double> retval; using (AcquireLock())
            {
                CheckDisposed(); if (numberOfWaveforms == 0)
                { numberOfWaveforms = Acquisition.NumberOfRecordsToAcquire; }
                if (sizePerWaveform == 0)
                { sizePerWaveform = Acquisition.RecordSize; }
                // The width of 64 matches double elements, and an offset of 0 sizes the memory
                // from the first point of each record.
                long minSizeInPoints = Acquisition.QueryMinWaveformMemory(64, numberOfWaveforms, 0, sizePerWaveform);
                // A sample rate of 0 gives an infinite increment rather than an exception, because
                // this is floating-point division.
                double xIncrement = 1.0 / Acquisition.SampleRate;
                // The minimum memory and the requested points per waveform are passed as separate
                // arguments, so the collection receives both the buffer size and the logical
                // record length.
                retval = new WaveformCollection<double>(numberOfWaveforms, minSizeInPoints, sizePerWaveform, xIncrement); PollInstrumentErrors();
            } return (retval);
        }

        /// <summary>
        /// Same steps as the double version, with a width of 16 to match short elements.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        IWaveformCollection<short> IAqMD3Acquisition.CreateWaveformCollectionInt16(long numberOfWaveforms, long sizePerWaveform)
        {
            IWaveformCollection<short> retval; using (AcquireLock())
            {
                CheckDisposed(); if (numberOfWaveforms == 0)
                { numberOfWaveforms = Acquisition.NumberOfRecordsToAcquire; }
                if (sizePerWaveform == 0)
                { sizePerWaveform = Acquisition.RecordSize; }
                long minSizeInPoints = Acquisition.QueryMinWaveformMemory(16, numberOfWaveforms, 0, sizePerWaveform);
                double xIncrement = 1.0 / Acquisition.SampleRate;
                retval = new WaveformCollection<short>(numberOfWaveforms, minSizeInPoints, sizePerWaveform, xIncrement); PollInstrumentErrors();
            } return (retval);
        }

        /// <summary>
        /// Same steps with a width of 32 for int elements.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        IWaveformCollection<int> IAqMD3Acquisition.CreateWaveformCollectionInt32(long numberOfWaveforms, long sizePerWaveform)
        {
            IWaveformCollection<int> retval; using (AcquireLock())
            {
                CheckDisposed(); if (numberOfWaveforms == 0)
                { numberOfWaveforms = Acquisition.NumberOfRecordsToAcquire; }
                if (sizePerWaveform == 0)
                { sizePerWaveform = Acquisition.RecordSize; }
                long minSizeInPoints = Acquisition.QueryMinWaveformMemory(32, numberOfWaveforms, 0, sizePerWaveform);
                double xIncrement = 1.0 / Acquisition.SampleRate;
                retval = new WaveformCollection<int>(numberOfWaveforms, minSizeInPoints, sizePerWaveform, xIncrement); PollInstrumentErrors();
            } return (retval);
        }

        /// <summary>
        /// Same steps with a width of 8 for sbyte elements.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        IWaveformCollection<sbyte> IAqMD3Acquisition.CreateWaveformCollectionSByte(long numberOfWaveforms, long sizePerWaveform)
        {
            IWaveformCollection<sbyte> retval; using (AcquireLock())
            {
                CheckDisposed(); if (numberOfWaveforms == 0)
                { numberOfWaveforms = Acquisition.NumberOfRecordsToAcquire; }
                if (sizePerWaveform == 0)
                { sizePerWaveform = Acquisition.RecordSize; }
                long minSizeInPoints = Acquisition.QueryMinWaveformMemory(8, numberOfWaveforms, 0, sizePerWaveform);
                double xIncrement = 1.0 / Acquisition.SampleRate;
                retval = new WaveformCollection<sbyte>(numberOfWaveforms, minSizeInPoints, sizePerWaveform, xIncrement); PollInstrumentErrors();
            } return (retval);
        }

        /// <summary>
        /// Accumulated collection for double data: the same defaults and width 64, but the sample
        /// rate is read before the memory query and the result is the accumulated collection type.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        IAqMD3AccumulatedWaveformCollection<double> IAqMD3Acquisition.CreateAccumulatedWaveformCollectionDouble(long numberOfWaveforms, long sizePerWaveform)
        {
            IAqMD3AccumulatedWaveformCollection<double> retval; using (AcquireLock())
            {
                CheckDisposed(); if (numberOfWaveforms == 0)
                { numberOfWaveforms = Acquisition.NumberOfRecordsToAcquire; }
                if (sizePerWaveform == 0)
                { sizePerWaveform = Acquisition.RecordSize; }
                double xIncrement = 1.0 / Acquisition.SampleRate;
                long minSizeInPoints = Acquisition.QueryMinWaveformMemory(64, numberOfWaveforms, 0, sizePerWaveform);
                retval = new AqMD3AccumulatedWaveformCollection<double>(numberOfWaveforms, minSizeInPoints, sizePerWaveform, xIncrement); PollInstrumentErrors();
            } return (retval);
        }

        /// <summary>
        /// Accumulated collection for int data, sized with a width of 32.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        IAqMD3AccumulatedWaveformCollection<int> IAqMD3Acquisition.CreateAccumulatedWaveformCollectionInt32(long numberOfWaveforms, long sizePerWaveform)
        {
            IAqMD3AccumulatedWaveformCollection<int> retval; using (AcquireLock())
            {
                CheckDisposed(); if (numberOfWaveforms == 0)
                { numberOfWaveforms = Acquisition.NumberOfRecordsToAcquire; }
                if (sizePerWaveform == 0)
                { sizePerWaveform = Acquisition.RecordSize; }
                double xIncrement = 1.0 / Acquisition.SampleRate;
                long minSizeInPoints = Acquisition.QueryMinWaveformMemory(32, numberOfWaveforms, 0, sizePerWaveform);
                retval = new AqMD3AccumulatedWaveformCollection<int>(numberOfWaveforms, minSizeInPoints, sizePerWaveform, xIncrement); PollInstrumentErrors();
            } return (retval);
        }

        /// <summary>
        /// Returns this object as the streaming interface, whose Mode property forwards to the
        /// bridge.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IAqMD3AcquisitionStreaming IAqMD3Acquisition.Streaming
        {
            [NimbusCompilerModified]
            get
            {
                IAqMD3AcquisitionStreaming retval; using (AcquireLock())
                { CheckDisposed(); retval = this; }
                return (retval);
            }
        }

        /// <summary>
        /// Builds a single waveform. Only the size has a default (0 means RecordSize), and the
        /// memory query asks for exactly one record. The waveform is built from minSizeInPoints and
        /// the increment; the requested size is not passed to the constructor.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        IWaveform<double> IAqMD3Acquisition.CreateWaveformDouble(long size)
        {
            IWaveform<double> retval; using (AcquireLock())
            {
                CheckDisposed(); if (size == 0)
                    size = Acquisition.RecordSize;
                double xIncrement = 1.0 / Acquisition.SampleRate;
                long minSizeInPoints = Acquisition.QueryMinWaveformMemory(64, 1, 0, size);
                retval = new AqMD3Waveform<double>(minSizeInPoints, xIncrement); PollInstrumentErrors();
            } return (retval);
        }

        /// <summary>
        /// Single short waveform, sized with a width of 16.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        IWaveform<short> IAqMD3Acquisition.CreateWaveformInt16(long size)
        {
            IWaveform<short> retval; using (AcquireLock())
            {
                CheckDisposed(); if (size == 0)
                    size = Acquisition.RecordSize;
                double xIncrement = 1.0 / Acquisition.SampleRate;
                long minSizeInPoints = Acquisition.QueryMinWaveformMemory(16, 1, 0, size);
                retval = new AqMD3Waveform<short>(minSizeInPoints, xIncrement); PollInstrumentErrors();
            } return (retval);
        }

        /// <summary>
        /// Single int waveform, sized with a width of 32.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        IWaveform<int> IAqMD3Acquisition.CreateWaveformInt32(long size)
        {
            IWaveform<int> retval; using (AcquireLock())
            {
                CheckDisposed(); if (size == 0)
                    size = Acquisition.RecordSize;
                double xIncrement = 1.0 / Acquisition.SampleRate;
                long minSizeInPoints = Acquisition.QueryMinWaveformMemory(32, 1, 0, size);
                retval = new AqMD3Waveform<int>(minSizeInPoints, xIncrement); PollInstrumentErrors();
            } return (retval);
        }

        /// <summary>
        /// Single sbyte waveform, sized with a width of 8.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        IWaveform<sbyte> IAqMD3Acquisition.CreateWaveformSByte(long size)
        {
            IWaveform<sbyte> retval; using (AcquireLock())
            {
                CheckDisposed(); if (size == 0)
                    size = Acquisition.RecordSize;
                double xIncrement = 1.0 / Acquisition.SampleRate;
                long minSizeInPoints = Acquisition.QueryMinWaveformMemory(8, 1, 0, size);
                retval = new AqMD3Waveform<sbyte>(minSizeInPoints, xIncrement); PollInstrumentErrors();
            } return (retval);
        }

        /// <summary>
        /// Checks run in order: disposal, two listed models, then the DDC option. Defaults are
        /// filled in only after all checks pass. The option check passes when the Options string
        /// contains "DDC" anywhere in it.
        /// </summary>
        [DriverMethod]
        [NotSupported("U5309A", "U5310A")]
        [NimbusCompilerModified]
        IAqMD3DDCWaveformCollection<AqMD3ComplexSampleInt16> IAqMD3Acquisition.CreateDDCWaveformCollectionComplexSampleInt16(long numberOfWaveforms, long sizePerWaveform)
        {
            IAqMD3DDCWaveformCollection<AqMD3ComplexSampleInt16> retval; using (AcquireLock())
            {
                CheckDisposed(); if (InstrumentIsModel("U5309A"))
                {
                    throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name,
							  System.Reflection.MethodBase.GetCurrentMethod().Name,
							  Session.InstrumentModel));
                }

		if (InstrumentIsModel("U5310A"))
		{
		    throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name,
								      System.Reflection.MethodBase.GetCurrentMethod().Name,
								      Session.InstrumentModel));
		}

		// InstrumentInfo here is the property that returns this object, so Options is read through
		// its locked getter and the bridge while the outer lock is still held.
		if (!InstrumentInfo.Options.Contains("DDC"))
		{
		    // The exception carries the method name and the option name, so a missing option is
		    // reported differently from an unsupported model.
		    throw (new ModuleOptionRequiredException("CreateDDCWaveformCollectionComplexSampleInt16", "DDC"));
		}

                if (numberOfWaveforms == 0) { numberOfWaveforms = Acquisition.NumberOfRecordsToAcquire; }
                if (sizePerWaveform == 0) { sizePerWaveform = Acquisition.RecordSize; }
                double xIncrement = 1.0 / Acquisition.SampleRate;
                // The width of 16 matches the Int16 complex sample type. Defaults and increment
                // follow the same rules as the plain collections.
                long minSizeInPoints = Acquisition.QueryMinWaveformMemory(16, numberOfWaveforms, 0, sizePerWaveform);
                retval = new AqMD3DDCWaveformCollection<AqMD3ComplexSampleInt16>(numberOfWaveforms, minSizeInPoints, sizePerWaveform, xIncrement);
                PollInstrumentErrors();
            } return (retval);
        }

        /// <summary>
        /// Same gate and steps as the Int16 complex version, with a width of 32 for the Int32
        /// complex sample type.
        /// </summary>
        [DriverMethod]
        [NotSupported("U5309A", "U5310A")]
        [NimbusCompilerModified]
        IAqMD3DDCWaveformCollection<AqMD3ComplexSampleInt32> IAqMD3Acquisition.CreateDDCWaveformCollectionComplexSampleInt32(long numberOfWaveforms, long sizePerWaveform)
        {
            IAqMD3DDCWaveformCollection<AqMD3ComplexSampleInt32> retval; using (AcquireLock())
            {
                CheckDisposed(); if (InstrumentIsModel("U5309A"))
                {
                    throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name,
							  System.Reflection.MethodBase.GetCurrentMethod().Name,
							  Session.InstrumentModel));
                }

		if (InstrumentIsModel("U5310A"))
		{
		    throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name,
								      System.Reflection.MethodBase.GetCurrentMethod().Name,
								      Session.InstrumentModel));
		}

		if (!InstrumentInfo.Options.Contains("DDC"))
		{
		    throw (new ModuleOptionRequiredException("CreateDDCWaveformCollectionComplexSampleInt32", "DDC"));
		}

                if (numberOfWaveforms == 0) { numberOfWaveforms = Acquisition.NumberOfRecordsToAcquire; }
                if (sizePerWaveform == 0) { sizePerWaveform = Acquisition.RecordSize; }
                double xIncrement = 1.0 / Acquisition.SampleRate;
                long minSizeInPoints = Acquisition.QueryMinWaveformMemory(32, numberOfWaveforms, 0, sizePerWaveform);
                retval = new AqMD3DDCWaveformCollection<AqMD3ComplexSampleInt32>(numberOfWaveforms, minSizeInPoints, sizePerWaveform, xIncrement);
                PollInstrumentErrors();
            } return (retval);
        }

        /// <summary>
        /// Raw DDC collections default the size to twice RecordSize; for example, 1000 points
        /// becomes 2000. The constructor takes only the count, the minimum memory and the
        /// increment, not the per-waveform size.
        /// </summary>
        [DriverMethod]
        [NotSupported("U5309A", "U5310A")]
        [NimbusCompilerModified]
        IAqMD3DDCRawWaveformCollection<short> IAqMD3Acquisition.CreateDDCRawWaveformCollectionInt16(long numberOfWaveforms, long sizePerWaveform)
        {
            IAqMD3DDCRawWaveformCollection<short> retval; using (AcquireLock())
            {
                CheckDisposed(); if (InstrumentIsModel("U5309A"))
                {
                    throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name,
							  System.Reflection.MethodBase.GetCurrentMethod().Name,
							  Session.InstrumentModel));
                }

		if (InstrumentIsModel("U5310A"))
		{
		    throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name,
								      System.Reflection.MethodBase.GetCurrentMethod().Name,
								      Session.InstrumentModel));
		}

		if (!InstrumentInfo.Options.Contains("DDC"))
		{
		    throw (new ModuleOptionRequiredException("CreateDDCRawWaveformCollectionInt16", "DDC"));
		}

                if (numberOfWaveforms == 0) { numberOfWaveforms = Acquisition.NumberOfRecordsToAcquire; }
                // Doubling applies only when the caller passes 0. A nonzero size is used exactly
                // as given.
                if (sizePerWaveform == 0) { sizePerWaveform = (Acquisition.RecordSize * 2); }
                double xIncrement = 1.0 / Acquisition.SampleRate;
                long minSizeInPoints = Acquisition.QueryMinWaveformMemory(16, numberOfWaveforms, 0, sizePerWaveform);
                retval = new AqMD3DDCRawWaveformCollection<short>(numberOfWaveforms, minSizeInPoints, xIncrement); PollInstrumentErrors();
            } return (retval);
        }

        /// <summary>
        /// Same as the raw Int16 version, but with a width of 32 for int data.
        /// </summary>
        [DriverMethod]
        [NotSupported("U5309A", "U5310A")]
        [NimbusCompilerModified]
        IAqMD3DDCRawWaveformCollection<int> IAqMD3Acquisition.CreateDDCRawWaveformCollectionInt32(long numberOfWaveforms, long sizePerWaveform)
        {
            IAqMD3DDCRawWaveformCollection<int> retval; using (AcquireLock())
            {
                CheckDisposed(); if (InstrumentIsModel("U5309A"))
                {
                    throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name,
							  System.Reflection.MethodBase.GetCurrentMethod().Name,
							  Session.InstrumentModel));
                }

		if (InstrumentIsModel("U5310A"))
		{
		    throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name,
								      System.Reflection.MethodBase.GetCurrentMethod().Name,
								      Session.InstrumentModel));
		}

		if (!InstrumentInfo.Options.Contains("DDC"))
		{
		    throw (new ModuleOptionRequiredException("CreateDDCRawWaveformCollectionInt32", "DDC"));
		}

                if (numberOfWaveforms == 0) { numberOfWaveforms = Acquisition.NumberOfRecordsToAcquire; }
                if (sizePerWaveform == 0) { sizePerWaveform = (Acquisition.RecordSize * 2); }
                double xIncrement = 1.0 / Acquisition.SampleRate;
                long minSizeInPoints = Acquisition.QueryMinWaveformMemory(32, numberOfWaveforms, 0, sizePerWaveform);
                retval = new AqMD3DDCRawWaveformCollection<int>(numberOfWaveforms, minSizeInPoints, xIncrement); PollInstrumentErrors();
            } return (retval);
        }

        /// <summary>
        /// A count of zero or less raises InvalidOptionValueException with the count as text, so 0
        /// is reported as "0". The buffer is created locally, with no bridge call.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        IAqMD3DataElements<int> IAqMD3Acquisition.CreateDataElementsInt32(long numberOfElements)
        {
            IAqMD3DataElements<int> retval; using (AcquireLock())
            {
                CheckDisposed(); if (numberOfElements <= 0) { throw (new InvalidOptionValueException("numberOfElements", numberOfElements.ToString())); }
                retval = new AqMD3DataElements<int>(numberOfElements); PollInstrumentErrors();
            } return (retval);
        }

        /// <summary>
        /// Stream elements follow the same positive-count rule and are also created without
        /// touching the bridge.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        IAqMD3StreamElements<int> IAqMD3Acquisition.CreateStreamElementsInt32(long numberOfElements)
        {
            IAqMD3StreamElements<int> retval; using (AcquireLock())
            {
                CheckDisposed(); if (numberOfElements <= 0) { throw (new InvalidOptionValueException("numberOfElements", numberOfElements.ToString())); }
                retval = new AqMD3StreamElements<int>(numberOfElements); PollInstrumentErrors();
            } return (retval);
        }

        /// <summary>
        /// Refused for the family named in the attribute. Otherwise the value is cast by number to
        /// the bridge's DataReductionModeT and back.
        /// </summary>
        [DriverProperty]
        [NotSupported("SummitFamily")]
        DataReductionMode IAqMD3Acquisition.DataReductionMode
        {
            [NimbusCompilerModified]
            get
            {
                DataReductionMode retval; using (AcquireLock())
                {
                    CheckDisposed(); if (InstrumentInFamily("SummitFamily"))
                        throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name,
									  System.Reflection.MethodBase.GetCurrentMethod().Name,
									  Session.InstrumentModel));
                    retval = (DataReductionMode)Instrument.Acquisition.DataReductionMode; PollInstrumentErrors();
                } return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed(); if (InstrumentInFamily("SummitFamily"))
                        throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name,
									  System.Reflection.MethodBase.GetCurrentMethod().Name,
									  Session.InstrumentModel));
                    Instrument.Acquisition.DataReductionMode = (Bridge.DataReductionModeT)value; PollInstrumentErrors();
                }
            }
        }

        #endregion

        #region IAqMD3AcquisitionTSR

        /// <summary>
        /// The five listed models are refused before any bridge access. The checks run in attribute
        /// order, and the error carries the session model.
        /// </summary>
        [DriverProperty]
        [Simulation]
        [NotSupported("U5310A", "SA220P", "SA220E", "SA240P", "SA230P")]
        bool IAqMD3AcquisitionTSR.Enabled
        {
            [NimbusCompilerModified]
            get
            {
                bool retval; using (AcquireLock())
                {
                    CheckDisposed(); if (InstrumentIsModel("U5310A")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("SA220P")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("SA220E")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("SA240P")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("SA230P")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    retval = Instrument.Acquisition.TSR.Enabled; PollInstrumentErrors();
                }
                return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed(); if (InstrumentIsModel("U5310A")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("SA220P")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("SA220E")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("SA240P")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("SA230P")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    Instrument.Acquisition.TSR.Enabled = value; PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Read-only completion flag, with the same five-model gate as Enabled.
        /// </summary>
        [DriverProperty]
        [Simulation]
        [NotSupported("U5310A", "SA220P", "SA220E", "SA240P", "SA230P")]
        bool IAqMD3AcquisitionTSR.IsAcquisitionComplete
        {
            [NimbusCompilerModified]
            get
            {
                bool retval; using (AcquireLock())
                {
                    CheckDisposed(); if (InstrumentIsModel("U5310A")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("SA220P")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("SA220E")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("SA240P")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("SA230P")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    retval = Instrument.Acquisition.TSR.IsAcquisitionComplete; PollInstrumentErrors();
                }
                return (retval);
            }
        }

        /// <summary>
        /// Read-only overflow flag, gated like the other members of this group.
        /// </summary>
        [DriverProperty]
        [Simulation]
        [NotSupported("U5310A", "SA220P", "SA220E", "SA240P", "SA230P")]
        bool IAqMD3AcquisitionTSR.MemoryOverflowOccurred
        {
            [NimbusCompilerModified]
            get
            {
                bool retval; using (AcquireLock())
                {
                    CheckDisposed(); if (InstrumentIsModel("U5310A")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("SA220P")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("SA220E")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("SA240P")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("SA230P")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    retval = Instrument.Acquisition.TSR.MemoryOverflowOccurred; PollInstrumentErrors();
                }
                return (retval);
            }
        }

        /// <summary>
        /// Continue uses the same five-model gate, then asks the bridge to continue.
        /// </summary>
        [DriverMethod]
        [NotSupported("U5310A", "SA220P", "SA220E", "SA240P", "SA230P")]
        [NimbusCompilerModified]
        void IAqMD3AcquisitionTSR.Continue()
        {
            using (AcquireLock())
            {
                CheckDisposed(); if (InstrumentIsModel("U5310A")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                if (InstrumentIsModel("SA220P")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                if (InstrumentIsModel("SA220E")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                if (InstrumentIsModel("SA240P")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                if (InstrumentIsModel("SA230P")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                Instrument.Acquisition.TSR.Continue(); PollInstrumentErrors();
            }
        }

        #endregion

        #region IAqMD3AcquisitionStatus

        /// <summary>
        /// The bridge status value is cast to the driver enum by number. The IVI wrappers above
        /// then translate it and reject values outside True, False and Unknown.
        /// </summary>
        [DriverProperty]
        [Simulation]
        AcquisitionStatusResult IAqMD3AcquisitionStatus.IsIdle
        {
            [NimbusCompilerModified]
            get
            {
                AcquisitionStatusResult retval; using (AcquireLock())
                { CheckDisposed(); retval = (AcquisitionStatusResult)Instrument.Acquisition.Status.IsIdle; PollInstrumentErrors(); } return (retval);
            }
        }

        /// <summary>
        /// Same numeric cast as IsIdle, applied to the measuring state.
        /// </summary>
        [DriverProperty]
        [Simulation]
        AcquisitionStatusResult IAqMD3AcquisitionStatus.IsMeasuring
        {
            [NimbusCompilerModified]
            get
            {
                AcquisitionStatusResult retval; using (AcquireLock())
                { CheckDisposed(); retval = (AcquisitionStatusResult)Instrument.Acquisition.Status.IsMeasuring; PollInstrumentErrors(); } return (retval);
            }
        }

        /// <summary>
        /// Same numeric cast, applied to the waiting-for-trigger state.
        /// </summary>
        [DriverProperty]
        [Simulation]
        AcquisitionStatusResult IAqMD3AcquisitionStatus.IsWaitingForTrigger
        {
            [NimbusCompilerModified]
            get
            {
                AcquisitionStatusResult retval; using (AcquireLock())
                { CheckDisposed(); retval = (AcquisitionStatusResult)Instrument.Acquisition.Status.IsWaitingForTrigger; PollInstrumentErrors(); } return (retval);
            }
        }

        #endregion

        #region IAqMD3AcquisitionUserControl implementation

        /// <summary>
        /// Read-only latency value taken directly from the bridge.
        /// </summary>
        [DriverProperty]
        [Simulation]
        double IAqMD3AcquisitionUserControl.ConnectorToUserCoreLatency
        {
            [NimbusCompilerModified]
            get
            {
                double retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.Acquisition.UserControl.ConnectorToUserCoreLatency; PollInstrumentErrors(); }
                return (retval);
            }
        }

        /// <summary>
        /// User control settings pass straight through. The enum-typed ones below are cast by
        /// number to and from the bridge's enums of the same names.
        /// </summary>
        [DriverProperty]
        [Simulation]
        bool IAqMD3AcquisitionUserControl.IOFixedLatencyEnabled
        {
            [NimbusCompilerModified]
            get
            {
                bool retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.Acquisition.UserControl.IOFixedLatencyEnabled; PollInstrumentErrors(); }
                return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.Acquisition.UserControl.IOFixedLatencyEnabled = value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// The counters mode is cast by number in both directions, so the driver and bridge enums
        /// must share numbering.
        /// </summary>
        [DriverProperty]
        [Simulation]
        UserControlCountersMode IAqMD3AcquisitionUserControl.CountersMode
        {
            [NimbusCompilerModified]
            get
            {
                UserControlCountersMode retval; using (AcquireLock())
                { CheckDisposed(); retval = (UserControlCountersMode)Instrument.Acquisition.UserControl.CountersMode; PollInstrumentErrors(); } return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.Acquisition.UserControl.CountersMode = (Bridge.UserControlCountersMode)value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// The inter-segment delay mode uses the same numeric cast rule.
        /// </summary>
        [DriverProperty]
        [Simulation]
        UserControlInterSegmentDelayMode IAqMD3AcquisitionUserControl.InterSegmentDelayMode
        {
            [NimbusCompilerModified]
            get
            {
                UserControlInterSegmentDelayMode retval; using (AcquireLock())
                { CheckDisposed(); retval = (UserControlInterSegmentDelayMode)Instrument.Acquisition.UserControl.InterSegmentDelayMode; PollInstrumentErrors(); } return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.Acquisition.UserControl.InterSegmentDelayMode = (Bridge.UserControlInterSegmentDelayMode)value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// The delay value is an int passed through without a range check here.
        /// </summary>
        [DriverProperty]
        [Simulation]
        int IAqMD3AcquisitionUserControl.InterSegmentDelayValue
        {
            [NimbusCompilerModified]
            get
            {
                int retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.Acquisition.UserControl.InterSegmentDelayValue; PollInstrumentErrors(); }
                return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.Acquisition.UserControl.InterSegmentDelayValue = value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// Post-trigger and pre-trigger counts are plain ints that go to the bridge unchanged.
        /// </summary>
        [DriverProperty]
        [Simulation]
        int IAqMD3AcquisitionUserControl.PostTrigger
        {
            [NimbusCompilerModified]
            get
            {
                int retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.Acquisition.UserControl.PostTrigger; PollInstrumentErrors(); }
                return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.Acquisition.UserControl.PostTrigger = value; PollInstrumentErrors(); }
            }
        }

        [DriverProperty]
        [Simulation]
        int IAqMD3AcquisitionUserControl.PreTrigger
        {
            [NimbusCompilerModified]
            get
            {
                int retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.Acquisition.UserControl.PreTrigger; PollInstrumentErrors(); }
                return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.Acquisition.UserControl.PreTrigger = value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// The trigger enable source is cast by number in both directions.
        /// </summary>
        [DriverProperty]
        [Simulation]
        UserControlTriggerEnableSource IAqMD3AcquisitionUserControl.TriggerEnableSource
        {
            [NimbusCompilerModified]
            get
            {
                UserControlTriggerEnableSource retval; using (AcquireLock())
                { CheckDisposed(); retval = (UserControlTriggerEnableSource)Instrument.Acquisition.UserControl.TriggerEnableSource; PollInstrumentErrors(); } return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.Acquisition.UserControl.TriggerEnableSource = (Bridge.UserControlTriggerEnableSource)value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// The trigger factor passes through unchanged.
        /// </summary>
        [DriverProperty]
        [Simulation]
        int IAqMD3AcquisitionUserControl.TriggerFactor
        {
            [NimbusCompilerModified]
            get
            {
                int retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.Acquisition.UserControl.TriggerFactor; PollInstrumentErrors(); }
                return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.Acquisition.UserControl.TriggerFactor = value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// The trigger selection is cast by number in both directions.
        /// </summary>
        [DriverProperty]
        [Simulation]
        UserControlTriggerSelection IAqMD3AcquisitionUserControl.TriggerSelection
        {
            [NimbusCompilerModified]
            get
            {
                UserControlTriggerSelection retval; using (AcquireLock())
                { CheckDisposed(); retval = (UserControlTriggerSelection)Instrument.Acquisition.UserControl.TriggerSelection; PollInstrumentErrors(); } return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.Acquisition.UserControl.TriggerSelection = (Bridge.UserControlTriggerSelection)value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// The start-on-trigger flag passes through unchanged.
        /// </summary>
        [DriverProperty]
        [Simulation]
        bool IAqMD3AcquisitionUserControl.StartOnTriggerEnabled
        {
            [NimbusCompilerModified]
            get
            {
                bool retval; using (AcquireLock())
                { CheckDisposed(); retval = Instrument.Acquisition.UserControl.StartOnTriggerEnabled; PollInstrumentErrors(); } return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.Acquisition.UserControl.StartOnTriggerEnabled = value; PollInstrumentErrors(); }
            }
        }


        /// <summary>
        /// The register offset is passed to the bridge as given, and the bridge's value is returned
        /// unchanged.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        int IAqMD3AcquisitionUserControl.ReadControlRegisterInt32(int offset)
        {
            int retval; using (AcquireLock())
            { CheckDisposed(); retval = Instrument.Acquisition.UserControl.ReadControlRegisterInt32(offset); PollInstrumentErrors(); } return (retval);
        }

        /// <summary>
        /// The processing type is cast by number to the bridge enum before starting.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IAqMD3AcquisitionUserControl.StartProcessing(UserControlProcessingType processingType)
        {
            using (AcquireLock()) { CheckDisposed(); Instrument.Acquisition.UserControl.StartProcessing((Bridge.UserControlProcessingType)processingType); PollInstrumentErrors(); }
        }

        /// <summary>
        /// Starting and stopping segmentation take no arguments and go straight to the bridge.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IAqMD3AcquisitionUserControl.StartSegmentation()
        {
            using (AcquireLock()) { CheckDisposed(); Instrument.Acquisition.UserControl.StartSegmentation(); PollInstrumentErrors(); }
        }

        /// <summary>
        /// Stopping uses the same numeric cast of the processing type as StartProcessing.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IAqMD3AcquisitionUserControl.StopProcessing(UserControlProcessingType processingType)
        {
            using (AcquireLock()) { CheckDisposed(); Instrument.Acquisition.UserControl.StopProcessing((Bridge.UserControlProcessingType)processingType); PollInstrumentErrors(); }
        }

        [DriverMethod]
        [NimbusCompilerModified]
        void IAqMD3AcquisitionUserControl.StopSegmentation()
        {
            using (AcquireLock()) { CheckDisposed(); Instrument.Acquisition.UserControl.StopSegmentation(); PollInstrumentErrors(); }
        }

        /// <summary>
        /// Two listed models are refused first; then a null logic device name raises
        /// ArgumentNullException. Unlike StartProcessing and StopProcessing, processingType is a
        /// plain int here and is passed on without conversion.
        /// </summary>
        [DriverMethod]
        [NotSupported("U5303A", "U5309A")]
        [NimbusCompilerModified]
        void IAqMD3AcquisitionUserControl.WaitForProcessingComplete(string logicDevice, int processingType, int maxTimeMilliseconds)
        {
            using (AcquireLock())
            {
                CheckDisposed(); if (InstrumentIsModel("U5303A")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                if (InstrumentIsModel("U5309A")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                if (logicDevice == null) { throw (new ArgumentNullException("logicDevice")); }
                Instrument.Acquisition.UserControl.WaitForProcessingComplete(logicDevice, processingType, maxTimeMilliseconds); PollInstrumentErrors();
            }
        }

        /// <summary>
        /// Offset and value go to the bridge unchanged.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IAqMD3AcquisitionUserControl.WriteControlRegisterInt32(int offset, int value)
        {
            using (AcquireLock()) { CheckDisposed(); Instrument.Acquisition.UserControl.WriteControlRegisterInt32(offset, value); PollInstrumentErrors(); }
        }

        #endregion

        #region IAqMD3Calibration

        /// <summary>
        /// Read-only flag taken from the bridge.
        /// </summary>
        [DriverProperty]
        [Simulation]
        bool IAqMD3Calibration.IsRequired
        {
            [NimbusCompilerModified]
            get
            {
                bool retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.Calibration.IsRequired; PollInstrumentErrors(); }
                return (retval);
            }
        }

        [DriverMethod]
        [NimbusCompilerModified]
        void IAqMD3Calibration.SelfCalibrate()
        {
            using (AcquireLock()) { CheckDisposed(); Instrument.Calibration.SelfCalibrate(); PollInstrumentErrors(); }
        }

        /// <summary>
        /// A null path is rejected here. An empty or missing file is left to the bridge to handle.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IAqMD3Calibration.LoadFromFile(string path)
        {
            using (AcquireLock()) { CheckDisposed(); if (path == null) { throw (new ArgumentNullException("path")); } Instrument.Calibration.LoadFromFile(path); PollInstrumentErrors(); }
        }

        /// <summary>
        /// Saving uses the same null-path rule as loading.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IAqMD3Calibration.SaveToFile(string path)
        {
            using (AcquireLock()) { CheckDisposed(); if (path == null) { throw (new ArgumentNullException("path")); } Instrument.Calibration.SaveToFile(path); PollInstrumentErrors(); }
        }

        /// <summary>
        /// The attribute names a family and two models. The body checks the two models first and
        /// then the family, so either check alone blocks the bridge call.
        /// </summary>
        [DriverMethod]
        [NotSupported("SummitFamily", "SA220P", "SA220E")]
        [NimbusCompilerModified]
        void IAqMD3Calibration.Cancel()
        {
            using (AcquireLock())
            {
                CheckDisposed(); if (InstrumentIsModel("SA220P")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                if (InstrumentIsModel("SA220E")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                if (InstrumentInFamily("SummitFamily")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                Instrument.Calibration.Cancel(); PollInstrumentErrors();
            }
        }

        /// <summary>
        /// Four listed models are refused in both accessors. Otherwise the value is cast by number
        /// between the driver and bridge enums.
        /// </summary>
        [DriverProperty]
        [NotSupported("U5303A", "U5309A", "SA220P", "SA220E")]
        CalibrationEqualization IAqMD3Calibration.Equalization
        {
            [NimbusCompilerModified]
            get
            {
                CalibrationEqualization retval; using (AcquireLock())
                {
                    CheckDisposed(); if (InstrumentIsModel("U5303A")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("U5309A")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("SA220P")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("SA220E")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    retval = (CalibrationEqualization)Instrument.Calibration.Equalization; PollInstrumentErrors();
                } return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed(); if (InstrumentIsModel("U5303A")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("U5309A")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("SA220P")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("SA220E")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    Instrument.Calibration.Equalization = (Bridge.CalibrationEqualization)value; PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// No model gate applies here; the flag goes straight to the bridge.
        /// </summary>
        [DriverProperty]
        bool IAqMD3Calibration.TargetVoltageEnabled
        {
            [NimbusCompilerModified]
            get
            {
                bool retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.Calibration.TargetVoltageEnabled; PollInstrumentErrors(); }
                return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.Calibration.TargetVoltageEnabled = value; PollInstrumentErrors(); }
            }
        }

        #endregion

        #region IAqMD3InstrumentInfo

        /// <summary>
        /// Read live from the bridge on each call, not from the session serial number captured
        /// during identification.
        /// </summary>
        [DriverProperty]
        [Simulation]
        string IAqMD3InstrumentInfo.SerialNumberString
        {
            [NimbusCompilerModified]
            get
            {
                string retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.InstrumentInfo.SerialNumber; PollInstrumentErrors(); }
                return (retval);
            }
        }

        /// <summary>
        /// The I/O version string is taken directly from the bridge.
        /// </summary>
        [DriverProperty]
        [Simulation]
        string IAqMD3InstrumentInfo.IOVersion
        {
            [NimbusCompilerModified]
            get
            {
                string retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.InstrumentInfo.IOVersion; PollInstrumentErrors(); }
                return (retval);
            }
        }

        /// <summary>
        /// Three listed models and one family are refused before the bridge is read. The family
        /// check comes last.
        /// </summary>
        [DriverProperty]
        [Simulation]
        [NotSupported("U5303A", "U5309A", "U5310A", "ResortFamily")]
        int IAqMD3InstrumentInfo.ChassisNumber
        {
            [NimbusCompilerModified]
            get
            {
                int retval; using (AcquireLock())
                {
                    CheckDisposed(); if (InstrumentIsModel("U5303A")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("U5309A")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentIsModel("U5310A")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    if (InstrumentInFamily("ResortFamily")) { throw (ErrorService.OperationNotSupportedForModel(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel)); }
                    retval = Instrument.InstrumentInfo.ChassisNumber; PollInstrumentErrors();
                } return (retval);
            }
        }

        /// <summary>
        /// The ADC bit count is read directly from the bridge.
        /// </summary>
        [DriverProperty]
        [Simulation]
        int IAqMD3InstrumentInfo.NbrADCBits
        {
            [NimbusCompilerModified]
            get
            {
                int retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.InstrumentInfo.NbrADCBits; PollInstrumentErrors(); }
                return (retval);
            }
        }

        /// <summary>
        /// Raw options string from the bridge. The DDC waveform creators search it for "DDC".
        /// </summary>
        [DriverProperty]
        [Simulation]
        string IAqMD3InstrumentInfo.Options
        {
            [NimbusCompilerModified]
            get
            {
                string retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.InstrumentInfo.Options; PollInstrumentErrors(); }
                return (retval);
            }
        }

        /// <summary>
        /// Monitoring values come from the AqMD3MonitoringValue entry of CollectionStyleRepCaps.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IAqMD3MonitoringValueCollection IAqMD3InstrumentInfo.MonitoringValues
        {
            [NimbusCompilerModified]
            get
            {
                IAqMD3MonitoringValueCollection retval; using (AcquireLock())
                { CheckDisposed(); retval = (IAqMD3MonitoringValueCollection)this.CollectionStyleRepCaps[typeof(AqMD3MonitoringValue)]; } return (retval);
            }
        }

        #endregion

        #region IAqMD3Private implementation

        /// <summary>
        /// Returns this object as the private calibration interface.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IAqMD3PrivatePrivateCalibration IAqMD3Private.PrivateCalibration
        {
            [NimbusCompilerModified]
            get
            {
                IAqMD3PrivatePrivateCalibration retval; using (AcquireLock()) { CheckDisposed(); retval = this; }
                return (retval);
            }
        }

        /// <summary>
        /// Private firmware entries come from the AqMD3PrivateFirmware key.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IAqMD3PrivateFirmwareCollection IAqMD3Private.PrivateFirmwares
        {
            [NimbusCompilerModified]
            get
            {
                Calvaza.AqMD3.IAqMD3PrivateFirmwareCollection retval; using (AcquireLock())
                { CheckDisposed(); retval = (IAqMD3PrivateFirmwareCollection)this.CollectionStyleRepCaps[typeof(AqMD3PrivateFirmware)]; } return (retval);
            }
        }

        /// <summary>
        /// Private stores come from the AqMD3PrivateStore key.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IAqMD3PrivateStoreCollection IAqMD3Private.PrivateStores
        {
            [NimbusCompilerModified]
            get
            {
                Calvaza.AqMD3.IAqMD3PrivateStoreCollection retval; using (AcquireLock())
                { CheckDisposed(); retval = (IAqMD3PrivateStoreCollection)this.CollectionStyleRepCaps[typeof(AqMD3PrivateStore)]; } return (retval);
            }
        }

        /// <summary>
        /// Write-only. A null value is rejected, and any other string goes to the bridge unchanged.
        /// </summary>
        [DriverProperty]
        [Simulation]
        string IAqMD3Private.PrivateAccessPassword
        {
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); if (value == null) { throw (new System.ArgumentNullException("value")); } Instrument.Private.PrivateAccessPassword = value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// Register writes go to the bridge unchanged, with no address check here.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IAqMD3Private.WriteReg32(int spaceAddress, long registerAddress, int value)
        {
            using (AcquireLock())
            { CheckDisposed(); Instrument.Private.WriteReg32(spaceAddress, registerAddress, value); PollInstrumentErrors(); }
        }

        /// <summary>
        /// Register reads return the bridge's value unchanged.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        int IAqMD3Private.ReadReg32(int spaceAddress, long registerAddress)
        {
            int retval; using (AcquireLock())
            { CheckDisposed(); retval = Instrument.Private.ReadReg32(spaceAddress, registerAddress); PollInstrumentErrors(); } return (retval);
        }

        /// <summary>
        /// Reads a burst into a data elements buffer. When elements is null, a new buffer of
        /// numberOfElements is made; otherwise the object must also implement
        /// IAqMD3WaveformCollectionIdentity. Capacity must cover the request: capacity 100 with 200
        /// requested throws InvalidOperationException naming both numbers.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        IAqMD3DataElements<int> IAqMD3Private.ReadBurstInt32(int spaceAddress, long registerAddress, long numberOfElements, [NullAllowed] IAqMD3DataElements<int> elements)
        {
            Calvaza.AqMD3.IAqMD3DataElements<int> retval; using (AcquireLock())
            {
                CheckDisposed(); if (elements == null)
                    elements = new Calvaza.AqMD3.AqMD3DataElements<int>(numberOfElements);
                else
                {
                    if (!(elements is IAqMD3WaveformCollectionIdentity))
                        throw (ErrorService.OperationNotSupported("DataElements not supported (not made through AqMD3).",
								  "ReadBurstInt32"));
                }
                if (elements.Capacity < numberOfElements)
                    throw (new InvalidOperationException(String.Format("DataElements is too small to fit requested data. DataElements capacity = {0}, requested elements = {1}.",
									   elements.Capacity, numberOfElements)));
                // The object must be the concrete AqMD3DataElements<int>, because its DataBuffer
                // is passed by ref and its ActualElements and FirstValidElement fields are passed
                // as out parameters for the bridge to fill.
                AqMD3DataElements<int> pointsData = (AqMD3DataElements<int>)elements; Instrument.Private.ReadBurstInt32(
                    spaceAddress, registerAddress, numberOfElements, ref pointsData.DataBuffer, out pointsData.ActualElements, out pointsData.FirstValidElement);
                // The same object that was passed in, or the one created above, is returned after
                // filling.
                retval = elements; PollInstrumentErrors();
            } return (retval);
        }

        [DriverMethod]
        [NimbusCompilerModified]
        void IAqMD3Private.WriteBurstInt32(int spaceAddress, long registerAddress, int[] dataArray)
        {
            // A null array is rejected. The ref applies to this method's own parameter, so if the
            // bridge replaces the reference, the caller does not see the change.
            using (AcquireLock()) { CheckDisposed(); if (dataArray == null) { throw (new System.ArgumentNullException("dataArray")); } Instrument.Private.WriteBurstInt32(spaceAddress, registerAddress, ref dataArray); PollInstrumentErrors(); }
        }

        #endregion

        #region IAqMD3PrivatePrivateCalibration implementation

        /// <summary>
        /// A null user signal is rejected in the setter; the getter returns the bridge's string
        /// unchanged.
        /// </summary>
        [DriverProperty]
        [Simulation]
        string IAqMD3PrivatePrivateCalibration.UserSignal
        {
            [NimbusCompilerModified]
            get
            {
                string retval; using (AcquireLock())
                { CheckDisposed(); retval = Instrument.Private.PrivateCalibration.UserSignal; PollInstrumentErrors(); }
                return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                { CheckDisposed(); if (value == null) { throw (new System.ArgumentNullException("value")); } Instrument.Private.PrivateCalibration.UserSignal = value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// values is passed by ref through to the bridge, so the caller's variable can receive a
        /// new array. Only the name is checked for null.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IAqMD3PrivatePrivateCalibration.GetCalibrationArrayInt16(string name, ref short[] values)
        {
            using (AcquireLock())
            {
                CheckDisposed(); if (name == null)
                    throw (new System.ArgumentNullException("name"));
                Instrument.Private.PrivateCalibration.GetCalibrationArrayInt16(name, ref values); PollInstrumentErrors();
            }
        }

        /// <summary>
        /// Int32 arrays follow the same rule: the name must be non-null and the array is passed by
        /// ref.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IAqMD3PrivatePrivateCalibration.GetCalibrationArrayInt32(string name, ref int[] values)
        {
            using (AcquireLock())
            {
                CheckDisposed(); if (name == null)
                    throw (new System.ArgumentNullException("name"));
                Instrument.Private.PrivateCalibration.GetCalibrationArrayInt32(name, ref values); PollInstrumentErrors();
            }
        }

        /// <summary>
        /// Real64 arrays follow the same rule as the other array getters.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IAqMD3PrivatePrivateCalibration.GetCalibrationArrayReal64(string name, ref double[] values)
        {
            using (AcquireLock())
            {
                CheckDisposed(); if (name == null)
                    throw (new System.ArgumentNullException("name"));
                Instrument.Private.PrivateCalibration.GetCalibrationArrayReal64(name, ref values); PollInstrumentErrors();
            }
        }

        /// <summary>
        /// Returns the bridge's size for the named array, after the name is checked for null.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        int IAqMD3PrivatePrivateCalibration.GetCalibrationArraySize(string name)
        {
            int retval; using (AcquireLock())
            {
                CheckDisposed(); if (name == null)
                    throw (new System.ArgumentNullException("name"));
                retval = Instrument.Private.PrivateCalibration.GetCalibrationArraySize(name); PollInstrumentErrors();
            } return (retval);
        }

        /// <summary>
        /// values is checked before name, so when both are null the exception names values.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IAqMD3PrivatePrivateCalibration.SetCalibrationArrayInt16(string name, short[] values)
        {
            using (AcquireLock())
            {
                CheckDisposed(); if (values == null)
                    throw (new System.ArgumentNullException("values"));
                if (name == null)
                    throw (new System.ArgumentNullException("name"));
                Instrument.Private.PrivateCalibration.SetCalibrationArrayInt16(name, values); PollInstrumentErrors();
            }
        }

        /// <summary>
        /// Same check order as the Int16 setter: values first, then name.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IAqMD3PrivatePrivateCalibration.SetCalibrationArrayInt32(string name, int[] values)
        {
            using (AcquireLock())
            {
                CheckDisposed(); if (values == null)
                    throw (new System.ArgumentNullException("values"));
                if (name == null)
                    throw (new System.ArgumentNullException("name"));
                Instrument.Private.PrivateCalibration.SetCalibrationArrayInt32(name, values); PollInstrumentErrors();
            }
        }

        /// <summary>
        /// Same check order for Real64 arrays.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IAqMD3PrivatePrivateCalibration.SetCalibrationArrayReal64(string name, double[] values)
        {
            using (AcquireLock())
            {
                CheckDisposed(); if (values == null)
                    throw (new System.ArgumentNullException("values"));
                if (name == null)
                    throw (new System.ArgumentNullException("name"));
                Instrument.Private.PrivateCalibration.SetCalibrationArrayReal64(name, values); PollInstrumentErrors();
            }
        }

        /// <summary>
        /// Scalar calibration getters check only the name and return the bridge's value.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        int IAqMD3PrivatePrivateCalibration.GetCalibrationValueInt32(string name)
        {
            int retval; using (AcquireLock())
            {
                CheckDisposed(); if (name == null)
                    throw (new System.ArgumentNullException("name"));
                retval = Instrument.Private.PrivateCalibration.GetCalibrationValueInt32(name); PollInstrumentErrors();
            } return (retval);
        }

        /// <summary>
        /// The name must be non-null; the int value is passed on unchanged.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IAqMD3PrivatePrivateCalibration.SetCalibrationValueInt32(string name, int value)
        {
            using (AcquireLock()) { CheckDisposed(); if (name == null) { throw (new System.ArgumentNullException("name")); } Instrument.Private.PrivateCalibration.SetCalibrationValueInt32(name, value); PollInstrumentErrors(); }
        }

        /// <summary>
        /// value is checked before name, so when both are null the exception names value.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IAqMD3PrivatePrivateCalibration.SetCalibrationValueString(string name, string value)
        {
            using (AcquireLock())
            {
                CheckDisposed(); if (value == null)
                    throw (new System.ArgumentNullException("value"));
                if (name == null)
                    throw (new System.ArgumentNullException("name"));
                Instrument.Private.PrivateCalibration.SetCalibrationValueString(name, value); PollInstrumentErrors();
            }
        }

        /// <summary>
        /// The name is checked and the bridge's string is returned unchanged.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        string IAqMD3PrivatePrivateCalibration.GetCalibrationValueString(string name)
        {
            string retval; using (AcquireLock())
            {
                CheckDisposed(); if (name == null)
                    throw (new System.ArgumentNullException("name"));
                retval = Instrument.Private.PrivateCalibration.GetCalibrationValueString(name); PollInstrumentErrors();
            } return (retval);
        }

        /// <summary>
        /// The boolean setter checks only the name.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IAqMD3PrivatePrivateCalibration.SetCalibrationValueBoolean(string name, bool value)
        {
            using (AcquireLock()) { CheckDisposed(); if (name == null) { throw (new System.ArgumentNullException("name")); } Instrument.Private.PrivateCalibration.SetCalibrationValueBoolean(name, value); PollInstrumentErrors(); }
        }

        [DriverMethod]
        [NimbusCompilerModified]
        bool IAqMD3PrivatePrivateCalibration.GetCalibrationValueBoolean(string name)
        {
            bool retval; using (AcquireLock())
            {
                CheckDisposed(); if (name == null)
                    throw (new System.ArgumentNullException("name"));
                retval = Instrument.Private.PrivateCalibration.GetCalibrationValueBoolean(name); PollInstrumentErrors();
            } return (retval);
        }

        /// <summary>
        /// The Real64 getter checks the name and returns the bridge's double unchanged.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        double IAqMD3PrivatePrivateCalibration.GetCalibrationValueReal64(string name)
        {
            double retval; using (AcquireLock())
            {
                CheckDisposed(); if (name == null)
                    throw (new System.ArgumentNullException("name"));
                retval = Instrument.Private.PrivateCalibration.GetCalibrationValueReal64(name); PollInstrumentErrors();
            } return (retval);
        }

        /// <summary>
        /// The Real64 setter checks only the name before forwarding.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IAqMD3PrivatePrivateCalibration.SetCalibrationValueReal64(string name, double value)
        {
            using (AcquireLock()) { CheckDisposed(); if (name == null) { throw (new System.ArgumentNullException("name")); } Instrument.Private.PrivateCalibration.SetCalibrationValueReal64(name, value); PollInstrumentErrors(); }
        }

        /// <summary>
        /// Calibration steps come from the AqMD3PrivateCalibrationStep entry of
        /// CollectionStyleRepCaps.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IAqMD3PrivateCalibrationStepCollection IAqMD3PrivatePrivateCalibration.PrivateCalibrationSteps
        {
            [NimbusCompilerModified]
            get
            {
                Calvaza.AqMD3.IAqMD3PrivateCalibrationStepCollection retval; using (AcquireLock())
                { CheckDisposed(); retval = (IAqMD3PrivateCalibrationStepCollection)this.CollectionStyleRepCaps[typeof(AqMD3PrivateCalibrationStep)]; } return (retval);
            }
        }

        #endregion

        #region IAqMD3ReferenceOscillator

        /// <summary>
        /// Cast by number to and from the bridge enum. The IVI wrapper above accepts only Internal
        /// and External.
        /// </summary>
        [DriverProperty]
        [Simulation]
        ReferenceOscillatorSource IAqMD3ReferenceOscillator.Source
        {
            [NimbusCompilerModified]
            get
            {
                ReferenceOscillatorSource retval; using (AcquireLock())
                { CheckDisposed(); retval = (ReferenceOscillatorSource)Instrument.ReferenceOscillator.Source; PollInstrumentErrors(); } return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.ReferenceOscillator.Source = (Bridge.ReferenceOscillatorSource)value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// The external reference frequency is stored by the bridge without conversion.
        /// </summary>
        [DriverProperty]
        [Simulation]
        double IAqMD3ReferenceOscillator.ExternalFrequency
        {
            [NimbusCompilerModified]
            get
            {
                double retval; using (AcquireLock())
                { CheckDisposed(); retval = Instrument.ReferenceOscillator.ExternalFrequency; PollInstrumentErrors(); } return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.ReferenceOscillator.ExternalFrequency = value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// Reference output enabling passes straight through.
        /// </summary>
        [DriverProperty]
        [Simulation]
        bool IAqMD3ReferenceOscillator.OutputEnabled
        {
            [NimbusCompilerModified]
            get
            {
                bool retval; using (AcquireLock())
                { CheckDisposed(); retval = Instrument.ReferenceOscillator.OutputEnabled; PollInstrumentErrors(); } return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.ReferenceOscillator.OutputEnabled = value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// Source and frequency go to the bridge in one call, with the source cast by number.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IAqMD3ReferenceOscillator.Configure(ReferenceOscillatorSource source, double frequency)
        {
            using (AcquireLock()) { CheckDisposed(); Instrument.ReferenceOscillator.Configure((Bridge.ReferenceOscillatorSource)source, frequency); PollInstrumentErrors(); }
        }
        
        #endregion

        #region IAqMD3SampleClock

        /// <summary>
        /// Cast by number between the driver and bridge sample clock enums.
        /// </summary>
        [DriverProperty]
        [Simulation]
        SampleClockSource IAqMD3SampleClock.Source
        {
            [NimbusCompilerModified]
            get
            {
                SampleClockSource retval; using (AcquireLock())
                { CheckDisposed(); retval = (SampleClockSource)Instrument.SampleClock.Source; PollInstrumentErrors(); } return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.SampleClock.Source = (Bridge.SampleClockSource)value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// The external sample clock frequency passes straight through.
        /// </summary>
        [DriverProperty]
        [Simulation]
        double IAqMD3SampleClock.ExternalFrequency
        {
            [NimbusCompilerModified]
            get
            {
                double retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.SampleClock.ExternalFrequency; PollInstrumentErrors(); }
                return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.SampleClock.ExternalFrequency = value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// Sample clock output enabling passes straight through.
        /// </summary>
        [DriverProperty]
        [Simulation]
        bool IAqMD3SampleClock.OutputEnabled
        {
            [NimbusCompilerModified]
            get
            {
                bool retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.SampleClock.OutputEnabled; PollInstrumentErrors(); }
                return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.SampleClock.OutputEnabled = value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// The divider is a double passed to the bridge unchanged.
        /// </summary>
        [DriverProperty]
        [Simulation]
        double IAqMD3SampleClock.ExternalDivider
        {
            [NimbusCompilerModified]
            get
            {
                double retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.SampleClock.ExternalDivider; PollInstrumentErrors(); }
                return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.SampleClock.ExternalDivider = value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// Source, frequency and divider go to the bridge in a single call.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IAqMD3SampleClock.Configure(SampleClockSource source, double frequency, double divider)
        {
            using (AcquireLock()) { CheckDisposed(); Instrument.SampleClock.Configure((Bridge.SampleClockSource)source, frequency, divider); PollInstrumentErrors(); }
        }

        #endregion

        #region IAqMD3Temperature

        /// <summary>
        /// The units are cast by number between the driver and bridge enums.
        /// </summary>
        [DriverProperty]
        [Simulation]
        TemperatureUnits IAqMD3Temperature.Units
        {
            [NimbusCompilerModified]
            get
            {
                TemperatureUnits retval; using (AcquireLock())
                { CheckDisposed(); retval = (TemperatureUnits)Instrument.Temperature.Units; PollInstrumentErrors(); } return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.Temperature.Units = (Bridge.TemperatureUnits)value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// Read-only temperature taken from the bridge.
        /// </summary>
        [DriverProperty]
        [Simulation]
        double IAqMD3Temperature.BoardTemperature
        {
            [NimbusCompilerModified]
            get
            {
                double retval; using (AcquireLock())
                { CheckDisposed(); retval = Instrument.Temperature.BoardTemperature; PollInstrumentErrors(); } return (retval);
            }
        }

        #endregion

        #region IAqMD3Trigger

        /// <summary>
        /// Uses the same AqMD3TriggerSource entry as the IVI Sources property.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IAqMD3TriggerSourceCollection IAqMD3Trigger.Sources
        {
            [NimbusCompilerModified]
            get
            {
                IAqMD3TriggerSourceCollection retval; using (AcquireLock())
                { CheckDisposed(); retval = (IAqMD3TriggerSourceCollection)this.CollectionStyleRepCaps[typeof(AqMD3TriggerSource)]; } return (retval);
            }
        }

        /// <summary>
        /// The holdoff is in seconds as a double; the IVI wrapper converts to and from a time span.
        /// </summary>
        [DriverProperty]
        [Simulation]
        double IAqMD3Trigger.Holdoff
        {
            [NimbusCompilerModified]
            get
            {
                double retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.Trigger.Holdoff; PollInstrumentErrors(); }
                return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.Trigger.Holdoff = value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// The bridge returns the active source name as a string. The setter rejects null before
        /// forwarding.
        /// </summary>
        [DriverProperty]
        [Simulation]
        string IAqMD3Trigger.ActiveSource
        {
            [NimbusCompilerModified]
            get
            {
                string retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.Trigger.ActiveSource; PollInstrumentErrors(); }
                return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); if (value == null) { throw (new System.ArgumentNullException("value")); }
                    Instrument.Trigger.ActiveSource = value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// The delay is in seconds; the IVI Delay property converts a time span to and from this
        /// value.
        /// </summary>
        [DriverProperty]
        [Simulation]
        double IAqMD3Trigger.Delay
        {
            [NimbusCompilerModified]
            get
            {
                double retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.Trigger.Delay; PollInstrumentErrors(); }
                return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.Trigger.Delay = value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// Trigger output enabling passes straight through.
        /// </summary>
        [DriverProperty]
        [Simulation]
        bool IAqMD3Trigger.OutputEnabled
        {
            [NimbusCompilerModified]
            get
            {
                bool retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.Trigger.OutputEnabled; PollInstrumentErrors(); }
                return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.Trigger.OutputEnabled = value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// Returns this object as the trigger output interface.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IAqMD3TriggerOutput IAqMD3Trigger.Output
        {
            [NimbusCompilerModified]
            get
            {
                IAqMD3TriggerOutput retval; using (AcquireLock()) { CheckDisposed(); retval = this; }
                return (retval);
            }
        }

        /// <summary>
        /// The software trigger goes straight to the bridge.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IAqMD3Trigger.SendSoftwareTrigger()
        {
            using (AcquireLock()) { CheckDisposed(); Instrument.Trigger.SendSoftwareTrigger(); PollInstrumentErrors(); }
        }

        #endregion

        #region IAqMD3TriggerOutput 

        /// <summary>
        /// The output offset is a double passed through unchanged.
        /// </summary>
        [DriverProperty]
        [Simulation]
        double IAqMD3TriggerOutput.Offset
        {
            [NimbusCompilerModified]
            get
            {
                double retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.Trigger.Output.Offset; PollInstrumentErrors(); } return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.Trigger.Output.Offset = value; PollInstrumentErrors(); }
            }
        }

        /// <summary>
        /// Output enabling on the trigger output passes straight through.
        /// </summary>
        [DriverProperty]
        [Simulation]
        bool IAqMD3TriggerOutput.Enabled
        {
            [NimbusCompilerModified]
            get
            {
                bool retval; using (AcquireLock()) { CheckDisposed(); retval = Instrument.Trigger.Output.Enabled; PollInstrumentErrors(); } return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.Trigger.Output.Enabled = value; PollInstrumentErrors(); }
            }
        }

	/// <summary>
	/// The output source is a string. The getter returns the bridge's value and the setter rejects
	/// null.
	/// </summary>
	[DriverProperty]
	[Simulation]
	string IAqMD3TriggerOutput.Source
	{
	    [NimbusCompilerModified]
	    get
	    {
		string retval;
		using (AcquireLock())
		{
		    CheckDisposed();
		    retval = Instrument.Trigger.Output.Source;
		    PollInstrumentErrors();
		}
		return (retval);
	    }
	    
	    [NimbusCompilerModified]
	    set 
	    {
		using(AcquireLock())
		{
		    CheckDisposed();
		    // The null check runs before the bridge is touched, so a null value changes nothing.
		    if (value == null) { throw (new System.ArgumentNullException("value")); }
		    Instrument.Trigger.Output.Source = value;
		    PollInstrumentErrors();
		}
	    }
	}


        #endregion

        #region IAqMD3AcquisitionStreaming
        
        /// <summary>
        /// Gets and sets the value for the streaming mode
        /// </summary>
        [DriverProperty]
        StreamingMode IAqMD3AcquisitionStreaming.Mode
        {
            // The streaming mode is cast by number between the driver and bridge enums.
            [NimbusCompilerModified]
            get
            {
                StreamingMode retval; using (AcquireLock()) { CheckDisposed(); retval = (StreamingMode)Instrument.Acquisition.Streaming.Mode; PollInstrumentErrors(); } return (retval);
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock()) { CheckDisposed(); Instrument.Acquisition.Streaming.Mode = (Bridge.StreamingMode)value; PollInstrumentErrors(); }
            }
        }

        #endregion

        #region IAqMD3TimeReference

        /// <summary>
        /// The getter always throws OperationNotSupportedException after the disposal check. The
        /// setter sets the bridge clock from the value's whole seconds since the epoch and its
        /// fractional seconds, then makes the same value the timestamp base.
        /// </summary>
        [DriverProperty]
	PrecisionDateTime IAqMD3TimeReference.Time
        {
            [NimbusCompilerModified]
            get
	    {
		using(AcquireLock())
		{
		    CheckDisposed();
		    throw (new OperationNotSupportedException());
            	}
	    }

            [NimbusCompilerModified]
	    set
	    {
		using(AcquireLock())
		{
		    CheckDisposed();
		    Instrument.TimeReference.SetTime(value.SecondsSinceEpoch, value.SecondsFractional);
		    // Runs after the bridge call, so a failed hardware set leaves the old base in place.
		    // After both succeed, CreateAbsoluteTriggerTime adds trigger offsets to the time just
		    // written.
		    ConfigureTimestampReference(value);
		    PollInstrumentErrors();
	    	}
	    }
  	}

	/// <summary>
	/// The reset mode is passed between the driver interface and the bridge without a cast, because
	/// both use the same TimeResetMode type.
	/// </summary>
	[DriverProperty]
	TimeResetMode IAqMD3TimeReference.ResetMode
        {
            [NimbusCompilerModified]
            get
	    {
		TimeResetMode retVal;
		using(AcquireLock())
		{
		    CheckDisposed();
		    retVal = Instrument.TimeReference.ResetMode;
		    PollInstrumentErrors();
		}
		return (retVal);
	    }

	    [NimbusCompilerModified]
    	    set
	    {
		using(AcquireLock())
		{
		    CheckDisposed();
		    // Setting the mode only forwards to the bridge; it does not touch the timestamp base.
		    Instrument.TimeReference.ResetMode = value;
		    PollInstrumentErrors();
		}
	    }
        }

    #endregion

    #endregion
    }
}
