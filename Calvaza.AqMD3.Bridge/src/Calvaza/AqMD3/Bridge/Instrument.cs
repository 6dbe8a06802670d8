/*
 * Wraps a single native digitizer session, reached through three API tables, in one object that
 * also serves as every instrument-level interface view. The constructor gets the tables,
 * initializes the session with the combined resource and option string, and then builds the
 * repeated-capability collections, each of which queries its names from the instrument. Most
 * properties map to one numeric attribute ID, read or written through the attribute helpers with
 * no instance name. Methods call one native entry point on the matching table. Calls that set
 * several attributes at once queue them into a transaction and commit them together. Every native
 * access goes through GetInherentApi, so once Dispose has cleared the session, each later call
 * throws ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Calvaza.AqMD3.Bridge
{
    /// <summary>
    /// The root node: one native session with its API tables and every repeated capability
    /// collection. Instrument-level attributes are addressed with a null instance name, and the
    /// sub-interfaces (Acquisition, Calibration, Trigger, ...) are views onto this object.
    /// </summary>
    public sealed class Instrument : Node, IDisposable, IAcquisition, IAcquisitionStatus, IAcquisitionStreaming, IAcquisitionTSR, IAcquisitionUserControl,
        ICalibration, IDriverOperation, IInstrumentInfo, IPrivate, IPrivatePrivateCalibration, IPrivatePrivateDataLock, IReferenceOscillator,
        ISampleClock, ITemperature, ITimeReference, ITrigger, ITriggerOutput, IUtility
    {
        /// <summary>
        /// Owns the native session handle. A null value means the instance is disposed, and every
        /// accessor below checks that.
        /// </summary>
        private unsafe API.InherentApi* m_session;
        /// <summary>
        /// Valid only while m_session is non-null. Dispose clears it together with the session, and
        /// GetDigitizerApi checks the session before returning it.
        /// </summary>
        private unsafe API.DigitizerApi* m_digitizer;
        private unsafe API.FdkApi* m_fdk;
        /// <summary>
        /// Kept so that ResetWithDefaults can send the exact string the session was first
        /// initialized with.
        /// </summary>
        private readonly string m_options;
        /// <summary>
        /// Holds every collection registered through Add, in creation order, so Dispose can release
        /// them, including after a constructor that failed partway.
        /// </summary>
        private readonly List<RepCapCollectionBase> m_collections = new List<RepCapCollectionBase>();
        private readonly ChannelCollection m_channels;
        private readonly ControlIOCollection m_controlIOs;
        private readonly DDCCoreCollection m_ddcCores;
        private readonly DelayControlCollection m_delayControls;
        private readonly LogicDeviceCollection m_logicDevices;
        private readonly MonitoringValueCollection m_monitoringValues;
        private readonly PrivateCalibrationStepCollection m_calibrationSteps;
        private readonly PrivateFirmwareCollection m_privateFirmwares;
        private readonly PrivateStoreCollection m_privateStores;
        private readonly StreamCollection m_streams;
        private readonly TriggerSourceCollection m_triggerSources;

        /// <summary>
        /// Opens a native session from the resource and the option string
        /// ("Simulate=0|1, DriverSetup= key=value, ..."), resets it when asked, and fills every
        /// collection with the names the instrument reports. A failure closes the session.
        /// </summary>
        public unsafe Instrument(string resourceDescriptor, bool reset, string driverSetupString, string revision)
        {
            // Locals receive the native outputs because taking the address of a field of a movable
            // object would require pinning it.
            API.InherentApi* session;
            API.DigitizerApi* digitizer;
            API.FdkApi* fdk;
            // A failure here throws before the try block is entered, so there is no session to
            // close and every field stays null.
            Check(NativeMethods.CreateSessionApis(&session, &digitizer, &fdk));
            m_session = session;
            m_digitizer = digitizer;
            m_fdk = fdk;
            // For a resource "R" and setup string "Simulate=1", this produces "Resource=R,
            // Simulate=1".
            m_options = String.Format("Resource={0}, {1}", resourceDescriptor, driverSetupString);
            try
            {
                // The encoded bytes are pinned, so the native call sees a fixed address. The
                // pointer is valid only inside this block.
                fixed (byte* options = Utf8(m_options))
                {
                    Check(NativeMethods.InitializeSession(session, reset ? 1 : 0, (sbyte*)options));
                }
                // Each Add queries the instrument for names. If any of these calls throws, the
                // collections created before it are already in m_collections and are disposed by
                // the catch block.
                m_channels = Add(new ChannelCollection(this));
                m_controlIOs = Add(new ControlIOCollection(this));
                m_ddcCores = Add(new DDCCoreCollection(this));
                m_delayControls = Add(new DelayControlCollection(this));
                m_logicDevices = Add(new LogicDeviceCollection(this));
                m_monitoringValues = Add(new MonitoringValueCollection(this));
                m_calibrationSteps = Add(new PrivateCalibrationStepCollection(this));
                m_privateFirmwares = Add(new PrivateFirmwareCollection(this));
                m_privateStores = Add(new PrivateStoreCollection(this));
                m_streams = Add(new StreamCollection(this));
                m_triggerSources = Add(new TriggerSourceCollection(this));
            }
            catch
            {
                // Closes the session and disposes the collections added so far. The bare throw
                // then rethrows the original exception with its stack intact.
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Registers the collection before asking it for its dynamic names, so a failing name query
        /// still leaves it tracked for disposal. Returns the same instance so the caller can assign
        /// it to its typed field.
        /// </summary>
        private T Add<T>(T collection) where T : RepCapCollectionBase
        {
            m_collections.Add(collection);
            collection.GetDynamicRepCapNames();
            return collection;
        }

        /// <summary>Closes the native session; the instrument refuses any later native call.</summary>
        public unsafe void Dispose()
        {
            // A second Dispose skips the close, and because m_collections was cleared the first
            // time, the loop below does nothing. Repeated calls are therefore harmless.
            if (m_session != null)
            {
                NativeMethods.CloseSession(m_session);
                // Nulling all three pointers makes GetInherentApi, and through it the digitizer
                // and FDK accessors, throw instead of handing out a closed session.
                m_session = null;
                m_digitizer = null;
                m_fdk = null;
            }
            // Collections are disposed even when the session was never opened or was already
            // closed. This is what cleans up after a constructor failure.
            foreach (RepCapCollectionBase collection in m_collections)
            {
                ((IDisposable)collection).Dispose();
            }
            m_collections.Clear();
        }

        internal override Instrument Root
        {
            get { return this; }
        }

        internal override unsafe sbyte* InstanceName
        {
            get { return null; }
        }

        /// <summary>
        /// The single disposed check in the class. The other API accessors and every native call
        /// route through it.
        /// </summary>
        internal override unsafe API.InherentApi* GetInherentApi()
        {
            if (m_session == null)
            {
                throw new ObjectDisposedException("Instrument");
            }
            return m_session;
        }

        internal override unsafe API.DigitizerApi* GetDigitizerApi()
        {
            // Called only for its disposed check. The returned pointer is discarded, and
            // m_digitizer is returned instead.
            GetInherentApi();
            return m_digitizer;
        }

        internal override unsafe API.FdkApi* GetFdkApi()
        {
            GetInherentApi();
            return m_fdk;
        }

        /// <summary>
        /// Properties that return this share the session and its disposed state. Properties that
        /// return collections hand out the instances built in the constructor.
        /// </summary>
        public IAcquisition Acquisition { get { return this; } }
        public ICalibration Calibration { get { return this; } }
        public IChannelCollection Channels { get { return m_channels; } }
        public IControlIOCollection ControlIOs { get { return m_controlIOs; } }
        public IDDCCoreCollection DDCCores { get { return m_ddcCores; } }
        public IDriverOperation DriverOperation { get { return this; } }
        public IInstrumentInfo InstrumentInfo { get { return this; } }
        public ILogicDeviceCollection LogicDevices { get { return m_logicDevices; } }
        public IPrivate Private { get { return this; } }
        public IReferenceOscillator ReferenceOscillator { get { return this; } }
        public ISampleClock SampleClock { get { return this; } }
        public IStreamCollection Streams { get { return m_streams; } }
        public ITemperature Temperature { get { return this; } }
        public ITimeReference TimeReference { get { return this; } }
        public ITrigger Trigger { get { return this; } }
        public IUtility Utility { get { return this; } }

        #region IAcquisition

        /// <summary>
        /// Each acquisition-control method passes the digitizer table to one native entry point and
        /// hands the returned status to Check. After Dispose, the table lookup throws before any
        /// native call.
        /// </summary>
        unsafe void IAcquisition.Abort()
        {
            Check(NativeMethods.StopDigitizer(GetDigitizerApi()));
        }

        unsafe void IAcquisition.ApplySetup()
        {
            Check(NativeMethods.InitDigitizer(GetDigitizerApi()));
        }

        unsafe void IAcquisition.ConfigureAcquisition(long NumRecordsToAcquire, long RecordSize, double SampleRate)
        {
            // Writes the three acquisition values in one transaction. The null instance name
            // targets the instrument level.
            AttributeTransaction transaction = BeginTransaction();
            // These IDs are the same as those behind the NumRecordsToAcquire, RecordSize and
            // SampleRate properties, so this method sets the same attributes as those setters.
            Check(NativeMethods.QueueInt64Attribute(&transaction, null, 1250502u, NumRecordsToAcquire));
            Check(NativeMethods.QueueInt64Attribute(&transaction, null, 1250501u, RecordSize));
            Check(NativeMethods.QueueRealAttribute(&transaction, null, 1250503u, SampleRate));
            // Reached only if all three queue calls succeeded. A failing queue throws before the
            // commit.
            CommitTransaction(&transaction);
        }

        unsafe void IAcquisition.Initiate()
        {
            Check(NativeMethods.ArmDigitizer(GetDigitizerApi()));
        }

        /// <summary>The buffer size, in elements, that a fetch of this record window needs.</summary>
        unsafe long IAcquisition.QueryMinWaveformMemory(int dataWidth, long numRecords, long offsetWithinRecord, long numPointsPerRecord)
        {
            long size;
            // The native call writes the required element count into the local, which is returned
            // only after Check accepts the status.
            Check(NativeMethods.ReadDigitizerTrigger(GetDigitizerApi(), dataWidth, numRecords, offsetWithinRecord, numPointsPerRecord, &size));
            return size;
        }

        unsafe void IAcquisition.WaitForAcquisitionComplete(int maxTimeMilliseconds)
        {
            Check(NativeMethods.SelectDigitizer(GetDigitizerApi(), maxTimeMilliseconds));
        }

        IAcquisitionStreaming IAcquisition.Streaming { get { return this; } }
        IAcquisitionStatus IAcquisition.Status { get { return this; } }
        IAcquisitionTSR IAcquisition.TSR { get { return this; } }
        IAcquisitionUserControl IAcquisition.UserControl { get { return this; } }

        /// <summary>
        /// Each attribute property performs a native read or write on every access. No value is
        /// cached in this class.
        /// </summary>
        bool IAcquisition.DownconversionDataScalingEnabled
        {
            get { return GetAttributeViBoolean(1150504u); }
            set { SetAttributeViBoolean(1150504u, value); }
        }

        bool IAcquisition.ErrorOnOverrangeEnabled
        {
            get { return GetAttributeViBoolean(1150505u); }
            set { SetAttributeViBoolean(1150505u, value); }
        }

        long IAcquisition.MaxFirstValidPointValue
        {
            get { return GetAttributeViInt64(1250504u); }
        }

        long IAcquisition.MaxSamplesPerChannel
        {
            get { return GetAttributeViInt64(1250505u); }
        }

        long IAcquisition.MinRecordSize
        {
            get { return GetAttributeViInt64(1250506u); }
        }

        AcquisitionMode IAcquisition.Mode
        {
            // The integer is cast without validation, so a value the enum does not define passes
            // through as an unnamed enum value.
            get { return (AcquisitionMode)GetAttributeViInt32(1150501u); }
            set { SetAttributeViInt32(1150501u, (int)value); }
        }

        DataReductionModeT IAcquisition.DataReductionMode
        {
            get { return (DataReductionModeT)GetAttributeViInt32(1150502u); }
            set { SetAttributeViInt32(1150502u, (int)value); }
        }

        long IAcquisition.NumAcquiredRecords
        {
            get { return GetAttributeViInt64(1250507u); }
        }

        int IAcquisition.NumberOfAverages
        {
            get { return GetAttributeViInt32(1150503u); }
            set { SetAttributeViInt32(1150503u, value); }
        }

        long IAcquisition.NumRecordsToAcquire
        {
            get { return GetAttributeViInt64(1250502u); }
            set { SetAttributeViInt64(1250502u, value); }
        }

        long IAcquisition.RecordSize
        {
            get { return GetAttributeViInt64(1250501u); }
            set { SetAttributeViInt64(1250501u, value); }
        }

        double IAcquisition.SampleRate
        {
            get { return GetAttributeViReal64(1250503u); }
            set { SetAttributeViReal64(1250503u, value); }
        }

        bool IAcquisition.TimeInterleavedChannelListAuto
        {
            get { return GetAttributeViBoolean(1250508u); }
            set { SetAttributeViBoolean(1250508u, value); }
        }

        /// <summary>
        /// The four status properties are read-only and each reads its own attribute, so their
        /// values may come from different moments.
        /// </summary>
        AcquisitionStatusResult IAcquisitionStatus.IsIdle
        {
            get { return (AcquisitionStatusResult)GetAttributeViInt32(1250509u); }
        }

        AcquisitionStatusResult IAcquisitionStatus.IsMeasuring
        {
            get { return (AcquisitionStatusResult)GetAttributeViInt32(1250510u); }
        }

        AcquisitionStatusResult IAcquisitionStatus.IsWaitingForTrigger
        {
            get { return (AcquisitionStatusResult)GetAttributeViInt32(1250511u); }
        }

        AcquisitionStatusResult IAcquisitionStatus.IsWaitingForArm
        {
            get { return (AcquisitionStatusResult)GetAttributeViInt32(1250512u); }
        }

        StreamingMode IAcquisitionStreaming.Mode
        {
            get { return (StreamingMode)GetAttributeViInt32(1150506u); }
            set { SetAttributeViInt32(1150506u, (int)value); }
        }

        /// <summary>Starts the next acquisition of a triggered sequence (TSR).</summary>
        unsafe void IAcquisitionTSR.Continue()
        {
            // Passes only the digitizer table to the native call. Check turns a failing status
            // into an exception.
            Check(NativeMethods.GetDigitizerState(GetDigitizerApi()));
        }

        bool IAcquisitionTSR.Enabled
        {
            get { return GetAttributeViBoolean(1150507u); }
            set { SetAttributeViBoolean(1150507u, value); }
        }

        bool IAcquisitionTSR.IsAcquisitionComplete
        {
            get { return GetAttributeViBoolean(1150508u); }
        }

        bool IAcquisitionTSR.MemoryOverflowOccurred
        {
            get { return GetAttributeViBoolean(1150509u); }
        }

        #endregion

        #region IAcquisitionUserControl

        unsafe int IAcquisitionUserControl.ReadControlRegisterInt32(int offset)
        {
            // The FDK calls return their result directly instead of a status. CheckLastError runs
            // immediately afterwards so that an error from this call is reported before the value
            // is returned.
            int value = NativeMethods.GetFdkChannel(GetFdkApi(), offset);
            CheckLastError();
            return value;
        }

        unsafe void IAcquisitionUserControl.StartProcessing(UserControlProcessingType processingType)
        {
            // The enum is passed as its underlying integer, and the same integer selects the
            // processing type in both StartProcessing and StopProcessing.
            NativeMethods.SetFdkMode(GetFdkApi(), (int)processingType);
            CheckLastError();
        }

        unsafe void IAcquisitionUserControl.StartSegmentation()
        {
            NativeMethods.ResetFdk(GetFdkApi());
            CheckLastError();
        }

        unsafe void IAcquisitionUserControl.StopProcessing(UserControlProcessingType processingType)
        {
            NativeMethods.SetFdkChannel(GetFdkApi(), (int)processingType);
            CheckLastError();
        }

        unsafe void IAcquisitionUserControl.StopSegmentation()
        {
            NativeMethods.CommitFdk(GetFdkApi());
            CheckLastError();
        }

        /// <summary>
        /// Waits until the named logic device no longer reports the processing type as running,
        /// or fails once the time is spent.
        /// </summary>
        void IAcquisitionUserControl.WaitForProcessingComplete(string logicDevice, int processingType, int maxTimeMilliseconds)
        {
            // Looks up the logic device by name through the collection indexer, so the name must
            // be one the instrument reported when the collection was filled.
            LogicDevice device = (LogicDevice)((ILogicDeviceCollection)m_logicDevices)[logicDevice];
            Stopwatch watch = Stopwatch.StartNew();
            // Polls the device's running mask until the bit for processingType is clear. For
            // processingType 2 the mask is 4: a reading of 5 keeps waiting, and a reading of 1
            // returns.
            while ((device.GetAttributeViInt32(1150546u) & (1 << processingType)) != 0)
            {
                // The time limit is checked only after a reading that still shows the bit set.
                // With a limit of 0, a clear bit returns at once and a set bit throws on the first
                // pass.
                if (watch.ElapsedMilliseconds >= maxTimeMilliseconds)
                {
                    throw new Ivi.Driver.MaxTimeExceededException(String.Format("Processing {0} on {1} did not complete within {2} ms.", processingType, logicDevice, maxTimeMilliseconds));
                }
                // Sleeps 1 ms between polls so the loop yields the thread rather than spinning on
                // native reads.
                System.Threading.Thread.Sleep(1);
            }
        }

        unsafe void IAcquisitionUserControl.WriteControlRegisterInt32(int offset, int value)
        {
            NativeMethods.SetFdkLevel(GetFdkApi(), offset, value);
            CheckLastError();
        }

        UserControlCountersMode IAcquisitionUserControl.CountersMode
        {
            get { return (UserControlCountersMode)GetAttributeViInt32(1150510u); }
            set { SetAttributeViInt32(1150510u, (int)value); }
        }

        bool IAcquisitionUserControl.IOFixedLatencyEnabled
        {
            get { return GetAttributeViBoolean(1150511u); }
            set { SetAttributeViBoolean(1150511u, value); }
        }

        UserControlInterSegmentDelayMode IAcquisitionUserControl.InterSegmentDelayMode
        {
            get { return (UserControlInterSegmentDelayMode)GetAttributeViInt32(1150512u); }
            set { SetAttributeViInt32(1150512u, (int)value); }
        }

        int IAcquisitionUserControl.InterSegmentDelayValue
        {
            get { return GetAttributeViInt32(1150513u); }
            set { SetAttributeViInt32(1150513u, value); }
        }

        int IAcquisitionUserControl.PostTrigger
        {
            get { return GetAttributeViInt32(1150514u); }
            set { SetAttributeViInt32(1150514u, value); }
        }

        int IAcquisitionUserControl.PreTrigger
        {
            get { return GetAttributeViInt32(1150515u); }
            set { SetAttributeViInt32(1150515u, value); }
        }

        bool IAcquisitionUserControl.StartOnTriggerEnabled
        {
            get { return GetAttributeViBoolean(1150516u); }
            set { SetAttributeViBoolean(1150516u, value); }
        }

        UserControlTriggerEnableSource IAcquisitionUserControl.TriggerEnableSource
        {
            get { return (UserControlTriggerEnableSource)GetAttributeViInt32(1150517u); }
            set { SetAttributeViInt32(1150517u, (int)value); }
        }

        int IAcquisitionUserControl.TriggerFactor
        {
            get { return GetAttributeViInt32(1150518u); }
            set { SetAttributeViInt32(1150518u, value); }
        }

        /// <summary>The delay, in seconds, from the input connector to the user firmware core.</summary>
        double IAcquisitionUserControl.ConnectorToUserCoreLatency
        {
            get { return GetAttributeViReal64(1150547u); }
        }

        UserControlTriggerSelection IAcquisitionUserControl.TriggerSelection
        {
            get { return (UserControlTriggerSelection)GetAttributeViInt32(1150519u); }
            set { SetAttributeViInt32(1150519u, (int)value); }
        }

        #endregion

        #region ICalibration

        /// <summary>
        /// The calibration methods each make one native call on the digitizer table, with Check
        /// converting the status into an exception.
        /// </summary>
        unsafe void ICalibration.Cancel()
        {
            Check(NativeMethods.ClearDigitizer(GetDigitizerApi()));
        }

        unsafe void ICalibration.LoadFromFile(string path)
        {
            // The path is encoded and pinned only for the duration of the native call that
            // receives it.
            fixed (byte* file = Utf8(path))
            {
                Check(NativeMethods.SetDigitizerName(GetDigitizerApi(), (sbyte*)file));
            }
        }

        unsafe void ICalibration.SaveToFile(string path)
        {
            fixed (byte* file = Utf8(path))
            {
                Check(NativeMethods.SetDigitizerMode(GetDigitizerApi(), (sbyte*)file));
            }
        }

        unsafe void ICalibration.SelfCalibrate()
        {
            Check(NativeMethods.ReadDigitizerInfo(GetDigitizerApi()));
        }

        IDelayControlCollection ICalibration.DelayControls { get { return m_delayControls; } }

        unsafe bool ICalibration.IsRequired
        {
            get
            {
                ushort required;
                // The native call writes a 16-bit flag, and any non-zero value counts as
                // calibration being required.
                Check(NativeMethods.GetDigitizerStatus(GetDigitizerApi(), &required));
                return required != 0;
            }
        }

        CalibrationEqualization ICalibration.Equalization
        {
            get { return (CalibrationEqualization)GetAttributeViInt32(1150520u); }
            set { SetAttributeViInt32(1150520u, (int)value); }
        }

        bool ICalibration.TargetVoltageEnabled
        {
            get { return GetAttributeViBoolean(1150521u); }
            set { SetAttributeViBoolean(1150521u, value); }
        }

        #endregion

        bool IDriverOperation.RangeCheck
        {
            get { return GetAttributeViBoolean(1150522u); }
            set { SetAttributeViBoolean(1150522u, value); }
        }

        #region IInstrumentInfo

        /// <summary>
        /// The instrument information properties are read-only, and each one performs a native
        /// attribute read on every access.
        /// </summary>
        int IInstrumentInfo.ChassisNumber { get { return GetAttributeViInt32(1150523u); } }
        string IInstrumentInfo.FirmwareRevision { get { return GetAttributeString(1150524u); } }
        string IInstrumentInfo.IOVersion { get { return GetAttributeString(1150525u); } }
        IMonitoringValueCollection IInstrumentInfo.MonitoringValues { get { return m_monitoringValues; } }
        string IInstrumentInfo.Model { get { return GetAttributeString(1150526u); } }
        int IInstrumentInfo.NbrADCBits { get { return GetAttributeViInt32(1150527u); } }
        string IInstrumentInfo.Options { get { return GetAttributeString(1150528u); } }
        string IInstrumentInfo.SerialNumber { get { return GetAttributeString(1150529u); } }

        #endregion

        #region IPrivate

        unsafe void IPrivate.ReadBurstInt32(int spaceAddress, long registerAddress, long numberOfElements, ref int[] dataArray, out long actualElements, out long firstValidElement)
        {
            // A null or too-short array is replaced, and the caller sees the new array through
            // ref. For example, asking for 256 elements with a 100-element array returns a fresh
            // 256-element array. A longer array is kept.
            if (dataArray == null || dataArray.Length < numberOfElements)
            {
                dataArray = new int[numberOfElements];
            }
            long actual, firstValid;
            fixed (int* data = dataArray)
            {
                // Passes both the requested count and the full array length, so the native side
                // knows how much space it may fill. The element count actually read and the first
                // valid index come back through the locals.
                Check(NativeMethods.ReadMeasurementBuffer(GetInherentApi(), spaceAddress, (ulong)registerAddress, numberOfElements, dataArray.Length, data, &actual, &firstValid));
            }
            actualElements = actual;
            firstValidElement = firstValid;
        }

        unsafe int IPrivate.ReadReg32(int spaceAddress, long registerAddress)
        {
            uint value;
            // The native unsigned value is reinterpreted as int. In the default unchecked context,
            // 4294967295 becomes -1.
            Check(NativeMethods.GetUIntValue(GetInherentApi(), spaceAddress, (ulong)registerAddress, &value));
            return (int)value;
        }

        unsafe void IPrivate.WriteReg32(int spaceAddress, long registerAddress, int value)
        {
            // The cast keeps the same 32 bits, so -1 is written as 4294967295.
            Check(NativeMethods.SetUIntValue(GetInherentApi(), spaceAddress, (ulong)registerAddress, (uint)value));
        }

        unsafe void IPrivate.WriteBurstInt32(int spaceAddress, long registerAddress, ref int[] dataArray)
        {
            fixed (int* data = dataArray)
            {
                // Writes the whole array. The length comes from the array itself, not from a
                // separate count.
                Check(NativeMethods.QueryMeasurement(GetInherentApi(), spaceAddress, (ulong)registerAddress, dataArray.Length, data));
            }
        }

        IPrivatePrivateDataLock IPrivate.PrivateDataLock { get { return this; } }
        IPrivatePrivateCalibration IPrivate.PrivateCalibration { get { return this; } }
        IPrivateFirmwareCollection IPrivate.PrivateFirmwares { get { return m_privateFirmwares; } }
        IPrivateStoreCollection IPrivate.PrivateStores { get { return m_privateStores; } }

        /// <summary>
        /// Set-only: the value is written to the instrument and can't be read back through this
        /// interface.
        /// </summary>
        string IPrivate.PrivateAccessPassword
        {
            set { SetAttributeString(1150530u, value); }
        }

        #endregion

        #region IPrivatePrivateCalibration

        unsafe void IPrivatePrivateCalibration.GetCalibrationArrayInt16(string name, ref short[] values)
        {
            // Makes a separate native size query first, then allocates exactly that many elements.
            // Any array the caller passed in is discarded.
            values = new short[((IPrivatePrivateCalibration)this).GetCalibrationArraySize(name)];
            int actual;
            fixed (byte* text = Utf8(name))
            fixed (short* data = values)
            {
                Check(NativeMethods.GetShortWithStatus(GetInherentApi(), (sbyte*)text, values.Length, data, &actual));
            }
            // Trims the array to the count the native call reported. For example, a size of 10
            // with 8 values actually read leaves an 8-element array.
            Array.Resize(ref values, actual);
        }

        unsafe void IPrivatePrivateCalibration.GetCalibrationArrayInt32(string name, ref int[] values)
        {
            // Follows the same size, read and trim steps as the Int16 version, with 32-bit
            // elements.
            values = new int[((IPrivatePrivateCalibration)this).GetCalibrationArraySize(name)];
            int actual;
            fixed (byte* text = Utf8(name))
            fixed (int* data = values)
            {
                Check(NativeMethods.GetIntWithStatus(GetInherentApi(), (sbyte*)text, values.Length, data, &actual));
            }
            Array.Resize(ref values, actual);
        }

        unsafe void IPrivatePrivateCalibration.GetCalibrationArrayReal64(string name, ref double[] values)
        {
            // Follows the same size, read and trim steps as the Int16 version, with double
            // elements.
            values = new double[((IPrivatePrivateCalibration)this).GetCalibrationArraySize(name)];
            int actual;
            fixed (byte* text = Utf8(name))
            fixed (double* data = values)
            {
                Check(NativeMethods.GetRealWithStatus(GetInherentApi(), (sbyte*)text, values.Length, data, &actual));
            }
            Array.Resize(ref values, actual);
        }

        unsafe int IPrivatePrivateCalibration.GetCalibrationArraySize(string name)
        {
            int count;
            fixed (byte* text = Utf8(name))
            {
                Check(NativeMethods.GetIntCount(GetInherentApi(), (sbyte*)text, &count));
            }
            return count;
        }

        unsafe int IPrivatePrivateCalibration.GetCalibrationValueInt32(string name)
        {
            int value;
            fixed (byte* text = Utf8(name))
            {
                Check(NativeMethods.GetIntByName(GetInherentApi(), (sbyte*)text, &value));
            }
            return value;
        }

        /// <summary>The first call asks for the size the text needs, the second reads it.</summary>
        unsafe string IPrivatePrivateCalibration.GetCalibrationValueString(string name)
        {
            fixed (byte* text = Utf8(name))
            {
                // With a zero length and a null buffer, the call's return value is treated as both
                // the status and the text length. The name stays pinned for both calls.
                int size = NativeMethods.SetStringValue(GetInherentApi(), (sbyte*)text, 0, null);
                Check(size);
                // Allocates one extra byte for the terminator. A length of 5 gives a 6-byte stack
                // buffer. The buffer lives only until the method returns.
                sbyte* buffer = stackalloc sbyte[size + 1];
                Check(NativeMethods.SetStringValue(GetInherentApi(), (sbyte*)text, size + 1, buffer));
                // Decodes only the first size bytes as UTF-8, leaving the terminator out of the
                // string.
                return new string(buffer, 0, size, System.Text.Encoding.UTF8);
            }
        }

        unsafe bool IPrivatePrivateCalibration.GetCalibrationValueBoolean(string name)
        {
            ushort value;
            fixed (byte* text = Utf8(name))
            {
                Check(NativeMethods.GetUShortByName(GetInherentApi(), (sbyte*)text, &value));
            }
            // Any non-zero 16-bit value reads as true, matching the 1 or 0 that
            // SetCalibrationValueBoolean writes.
            return value != 0;
        }

        unsafe double IPrivatePrivateCalibration.GetCalibrationValueReal64(string name)
        {
            double value;
            fixed (byte* text = Utf8(name))
            {
                Check(NativeMethods.GetRealByName(GetInherentApi(), (sbyte*)text, &value));
            }
            return value;
        }

        unsafe void IPrivatePrivateCalibration.SetCalibrationArrayInt16(string name, short[] values)
        {
            fixed (byte* text = Utf8(name))
            fixed (short* data = values)
            {
                // The array's full length is sent as the element count. The set methods take no
                // separate count.
                Check(NativeMethods.GetShortValue(GetInherentApi(), (sbyte*)text, values.Length, data));
            }
        }

        unsafe void IPrivatePrivateCalibration.SetCalibrationArrayInt32(string name, int[] values)
        {
            fixed (byte* text = Utf8(name))
            fixed (int* data = values)
            {
                Check(NativeMethods.GetIntValue(GetInherentApi(), (sbyte*)text, values.Length, data));
            }
        }

        unsafe void IPrivatePrivateCalibration.SetCalibrationArrayReal64(string name, double[] values)
        {
            fixed (byte* text = Utf8(name))
            fixed (double* data = values)
            {
                Check(NativeMethods.GetRealValue(GetInherentApi(), (sbyte*)text, values.Length, data));
            }
        }

        unsafe void IPrivatePrivateCalibration.SetCalibrationValueBoolean(string name, bool value)
        {
            fixed (byte* text = Utf8(name))
            {
                // A bool is stored as a 16-bit 1 or 0.
                Check(NativeMethods.SetUShortValue(GetInherentApi(), (sbyte*)text, (ushort)(value ? 1 : 0)));
            }
        }

        unsafe void IPrivatePrivateCalibration.SetCalibrationValueInt32(string name, int value)
        {
            fixed (byte* text = Utf8(name))
            {
                Check(NativeMethods.SetIntValue(GetInherentApi(), (sbyte*)text, value));
            }
        }

        unsafe void IPrivatePrivateCalibration.SetCalibrationValueReal64(string name, double value)
        {
            fixed (byte* text = Utf8(name))
            {
                Check(NativeMethods.SetRealValue(GetInherentApi(), (sbyte*)text, value));
            }
        }

        unsafe void IPrivatePrivateCalibration.SetCalibrationValueString(string name, string value)
        {
            // Both strings are encoded and pinned together, so both pointers stay valid for the
            // single native call.
            fixed (byte* text = Utf8(name))
            fixed (byte* data = Utf8(value))
            {
                Check(NativeMethods.ConfigureChannel(GetInherentApi(), (sbyte*)text, (sbyte*)data));
            }
        }

        IPrivateCalibrationStepCollection IPrivatePrivateCalibration.CalibrationSteps { get { return m_calibrationSteps; } }

        string IPrivatePrivateCalibration.UserSignal
        {
            get { return GetAttributeString(1150531u); }
            set { SetAttributeString(1150531u, value); }
        }

        #endregion

        #region IPrivatePrivateDataLock

        /// <summary>
        /// The data-lock methods pass only the digitizer table to the native call, and Check turns
        /// a failing status into an exception.
        /// </summary>
        unsafe void IPrivatePrivateDataLock.ArmDataLock()
        {
            Check(NativeMethods.GetDigitizerCount(GetDigitizerApi()));
        }

        unsafe void IPrivatePrivateDataLock.UnlockData()
        {
            Check(NativeMethods.ReadDigitizerErrors(GetDigitizerApi()));
        }

        DataLock IPrivatePrivateDataLock.PrivateDataLock
        {
            get { return (DataLock)GetAttributeViInt32(1150539u); }
            set { SetAttributeViInt32(1150539u, (int)value); }
        }

        #endregion

        #region IReferenceOscillator, ISampleClock

        /// <summary>
        /// This public overload and the sample clock overload below are told apart by the enum type
        /// of the first argument. Both write their values in one transaction.
        /// </summary>
        public unsafe void Configure(ReferenceOscillatorSource source, double frequency)
        {
            AttributeTransaction transaction = BeginTransaction();
            // Uses the same IDs as the Source and ExternalFrequency properties that follow, so the
            // transaction updates exactly those attributes.
            Check(NativeMethods.QueueIntAttribute(&transaction, null, 1250517u, (int)source));
            Check(NativeMethods.QueueRealAttribute(&transaction, null, 1250518u, frequency));
            CommitTransaction(&transaction);
        }

        ReferenceOscillatorSource IReferenceOscillator.Source
        {
            get { return (ReferenceOscillatorSource)GetAttributeViInt32(1250517u); }
            set { SetAttributeViInt32(1250517u, (int)value); }
        }

        double IReferenceOscillator.ExternalFrequency
        {
            get { return GetAttributeViReal64(1250518u); }
            set { SetAttributeViReal64(1250518u, value); }
        }

        bool IReferenceOscillator.OutputEnabled
        {
            get { return GetAttributeViBoolean(1250519u); }
            set { SetAttributeViBoolean(1250519u, value); }
        }

        public unsafe void Configure(SampleClockSource source, double frequency, double divider)
        {
            AttributeTransaction transaction = BeginTransaction();
            // Covers source, frequency and divider. The OutputEnabled attribute, 1250522, is not
            // part of the transaction.
            Check(NativeMethods.QueueIntAttribute(&transaction, null, 1250520u, (int)source));
            Check(NativeMethods.QueueRealAttribute(&transaction, null, 1250521u, frequency));
            Check(NativeMethods.QueueRealAttribute(&transaction, null, 1250523u, divider));
            CommitTransaction(&transaction);
        }

        SampleClockSource ISampleClock.Source
        {
            get { return (SampleClockSource)GetAttributeViInt32(1250520u); }
            set { SetAttributeViInt32(1250520u, (int)value); }
        }

        double ISampleClock.ExternalFrequency
        {
            get { return GetAttributeViReal64(1250521u); }
            set { SetAttributeViReal64(1250521u, value); }
        }

        bool ISampleClock.OutputEnabled
        {
            get { return GetAttributeViBoolean(1250522u); }
            set { SetAttributeViBoolean(1250522u, value); }
        }

        double ISampleClock.ExternalDivider
        {
            get { return GetAttributeViReal64(1250523u); }
            set { SetAttributeViReal64(1250523u, value); }
        }

        #endregion

        #region ITemperature, ITimeReference

        /// <summary>The instrument reports Celsius; the value is converted to the selected unit.</summary>
        double ITemperature.BoardTemperature
        {
            // The raw reading is in Celsius and is converted by ToUnits.
            get { return ToUnits(GetAttributeViReal64(1250524u)); }
        }

        internal double ToUnits(double celsius)
        {
            // Reads the unit setting from the instrument on each conversion, so a change to Units
            // affects the next reading.
            TemperatureUnits units = ((ITemperature)this).Units;
            if (units == TemperatureUnits.Fahrenheit)
            {
                // For example, 25 °C becomes 25 × 1.8 + 32 = 77 °F. The Kelvin branch gives 298.15
                // for the same input.
                return celsius * 1.8 + 32.0;
            }
            if (units == TemperatureUnits.Kelvin)
            {
                return celsius + 273.15;
            }
            // Celsius, and any unit value other than Fahrenheit or Kelvin, returns the input
            // unchanged.
            return celsius;
        }

        TemperatureUnits ITemperature.Units
        {
            get { return (TemperatureUnits)GetAttributeViInt32(1250525u); }
            set { SetAttributeViInt32(1250525u, (int)value); }
        }

        /// <summary>Both parts of the time are written in one transaction, so they apply together.</summary>
        unsafe void ITimeReference.SetTime(double TimeSeconds, double TimeFractional)
        {
            AttributeTransaction transaction = BeginTransaction();
            // The seconds and fractional parts go into separate attributes within the same
            // transaction.
            Check(NativeMethods.QueueRealAttribute(&transaction, null, 1150536u, TimeSeconds));
            Check(NativeMethods.QueueRealAttribute(&transaction, null, 1150537u, TimeFractional));
            CommitTransaction(&transaction);
        }

        TimeResetMode ITimeReference.ResetMode
        {
            get { return (TimeResetMode)GetAttributeViInt32(1150535u); }
            set { SetAttributeViInt32(1150535u, (int)value); }
        }

        #endregion

        #region ITrigger, ITriggerOutput

        unsafe void ITrigger.SendSoftwareTrigger()
        {
            // A failing native status from the software trigger becomes an exception through
            // Check.
            Check(NativeMethods.StartDigitizer(GetDigitizerApi()));
        }

        string ITrigger.ActiveSource
        {
            get { return GetAttributeString(1250513u); }
            set { SetAttributeString(1250513u, value); }
        }

        double ITrigger.Delay
        {
            get { return GetAttributeViReal64(1250514u); }
            set { SetAttributeViReal64(1250514u, value); }
        }

        double ITrigger.Holdoff
        {
            get { return GetAttributeViReal64(1250515u); }
            set { SetAttributeViReal64(1250515u, value); }
        }

        ITriggerOutput ITrigger.Output { get { return this; } }

        /// <summary>
        /// This is a different attribute from ITriggerOutput.Enabled (1150532), so the two flags
        /// are read and written independently.
        /// </summary>
        bool ITrigger.OutputEnabled
        {
            get { return GetAttributeViBoolean(1250516u); }
            set { SetAttributeViBoolean(1250516u, value); }
        }

        ITriggerSourceCollection ITrigger.Sources { get { return m_triggerSources; } }

        bool ITriggerOutput.Enabled
        {
            get { return GetAttributeViBoolean(1150532u); }
            set { SetAttributeViBoolean(1150532u, value); }
        }

        double ITriggerOutput.Offset
        {
            get { return GetAttributeViReal64(1150533u); }
            set { SetAttributeViReal64(1150533u, value); }
        }

        string ITriggerOutput.Source
        {
            get { return GetAttributeString(1150534u); }
            set { SetAttributeString(1150534u, value); }
        }

        #endregion

        #region IUtility

        unsafe void IUtility.Reset()
        {
            // Uses GetInherentApi, so a reset after Dispose throws ObjectDisposedException rather
            // than reaching native code.
            Check(NativeMethods.ResetSession(GetInherentApi()));
        }

        /// <summary>Resets, then applies again the options the session was opened with.</summary>
        unsafe void IUtility.ResetWithDefaults()
        {
            fixed (byte* options = Utf8(m_options))
            {
                // Passes 1 as the reset flag together with the stored options. This is the same
                // call the constructor makes when reset is true, but it throws if the instance has
                // been disposed.
                Check(NativeMethods.InitializeSession(GetInherentApi(), 1, (sbyte*)options));
            }
        }

        /// <summary>The instrument runs its self-test when the result is read; a failure throws.</summary>
        string IUtility.SelfTest()
        {
            // Returns the self-test result string read from the attribute. A failing read surfaces
            // as an exception from the attribute helper.
            return GetAttributeString(1150538u);
        }

        #endregion
    }
}
