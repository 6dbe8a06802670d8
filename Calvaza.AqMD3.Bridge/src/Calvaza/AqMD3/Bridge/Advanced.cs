/*
 * Exposes settings of several repeated-capability groups (down-conversion cores, delay controls,
 * logic devices, monitoring values, calibration steps, stores, streams and trigger sources) as
 * .NET properties. Most getters and setters pass a fixed numeric attribute ID to typed Get/Set
 * helpers inherited from RepCap. Each item class is paired with a RepCapCollection subclass whose
 * constructor passes the root Instrument and a group name string to the base class. Several
 * classes implement extra sub-interfaces and return themselves from properties such as Edge,
 * Markers or SquareWave, so every view shares one object and one set of attribute calls. Some
 * members throw OperationNotSupportedException instead of reaching the instrument.
 */
namespace Calvaza.AqMD3.Bridge
{
    using System;
    using System.Runtime.InteropServices;
    using global::Ivi.Driver;
    using IDigitizer=global::Ivi.Digitizer;
    using global::AqMD3CommonTypes;

    internal partial class DDCCore : RepCap, IDDCCore
    {
        /// <summary>
        /// Read and written as a double through the RepCap real-number helpers, so the value and
        /// any range check come from the attribute layer, not from this class.
        /// </summary>
        public double CenterFrequency
        {
            get
            {
                return GetAttributeViReal64(1150111);
            }
            set
            {
                SetAttributeViReal64(1150111, value);
            }
        }

        /// <summary>
        /// String-valued attribute; the setter passes the caller's string on without checking it
        /// here.
        /// </summary>
        public string DataSource
        {
            get
            {
                return GetAttributeString(1150110);
            }
            set
            {
                SetAttributeString(1150110, value);
            }
        }

        /// <summary>
        /// Decimation is split into two 64-bit attributes, this one and DecimationNumerator below;
        /// each setter writes only its own half, so a change to the ratio takes two separate calls.
        /// </summary>
        public long DecimationDenominator
        {
            get
            {
                return GetAttributeViInt64(1150109);
            }
            set
            {
                SetAttributeViInt64(1150109, value);
            }
        }

        public long DecimationNumerator
        {
            get
            {
                return GetAttributeViInt64(1150108);
            }
            set
            {
                SetAttributeViInt64(1150108, value);
            }
        }

        /// <summary>
        /// Shares the real-number attribute path with CenterFrequency but uses its own ID, so
        /// writing one never changes the other.
        /// </summary>
        public double LOInitialPhase
        {
            get
            {
                return GetAttributeViReal64(1150112);
            }
            set
            {
                SetAttributeViReal64(1150112, value);
            }
        }

        /// <summary>
        /// Pure pass-through: every argument, including the ref buffer and all out values, goes
        /// unchanged to FetchWaveformComplexInt16, so sizing, validation and any exception come
        /// from that call.
        /// </summary>
        public void FetchMultiRecordWaveformInt16( long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, ref AqMD3ComplexSampleInt16[] waveformArray, out long actualRecords, out long[] actualPoints, out long[] firstValidPoint, out double[] initialXOffset, out double[] initialXTimeSeconds, out double[] initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset, out int[] flags )
        {
            // The ref waveformArray is passed on as ref, so if the callee swaps in a new array the
            // caller sees that new array after the call returns.
            FetchWaveformComplexInt16 ( firstRecord, numRecords, offsetWithinRecord, numPointsPerRecord, ref waveformArray, out actualRecords, out actualPoints, out firstValidPoint, out initialXOffset, out initialXTimeSeconds, out initialXTimeFraction, out xIncrement, out scaleFactor, out scaleOffset, out flags);
        }

        /// <summary>
        /// Same forwarding as the Int16 version, but for 32-bit complex samples, through
        /// FetchWaveformComplexInt32.
        /// </summary>
        public void FetchMultiRecordWaveformInt32( long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, ref AqMD3ComplexSampleInt32[] waveformArray, out long actualRecords, out long[] actualPoints, out long[] firstValidPoint, out double[] initialXOffset, out double[] initialXTimeSeconds, out double[] initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset, out int[] flags )
        {
            FetchWaveformComplexInt32 ( firstRecord, numRecords, offsetWithinRecord, numPointsPerRecord, ref waveformArray, out actualRecords, out actualPoints, out firstValidPoint, out initialXOffset, out initialXTimeSeconds, out initialXTimeFraction, out xIncrement, out scaleFactor, out scaleOffset, out flags);
        }

        /// <summary>
        /// Raw variant with plain short elements; the index array is named firstValidElement here
        /// rather than firstValidPoint, and it is forwarded as is to FetchRawWaveformInt16.
        /// </summary>
        public void FetchMultiRecordRawWaveformInt16( long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, ref short[] waveformArray, out long actualRecords, out long[] actualPoints, out long[] firstValidElement, out double[] initialXOffset, out double[] initialXTimeSeconds, out double[] initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset, out int[] flags )
        {
            FetchRawWaveformInt16 ( firstRecord, numRecords, offsetWithinRecord, numPointsPerRecord, ref waveformArray, out actualRecords, out actualPoints, out firstValidElement, out initialXOffset, out initialXTimeSeconds, out initialXTimeFraction, out xIncrement, out scaleFactor, out scaleOffset, out flags);
        }

        /// <summary>
        /// 32-bit raw variant; forwards to FetchRawWaveformInt32 with the same argument order as
        /// the other three fetch methods.
        /// </summary>
        public void FetchMultiRecordRawWaveformInt32( long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, ref int[] waveformArray, out long actualRecords, out long[] actualPoints, out long[] firstValidElement, out double[] initialXOffset, out double[] initialXTimeSeconds, out double[] initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset, out int[] flags )
        {
            FetchRawWaveformInt32 ( firstRecord, numRecords, offsetWithinRecord, numPointsPerRecord, ref waveformArray, out actualRecords, out actualPoints, out firstValidElement, out initialXOffset, out initialXTimeSeconds, out initialXTimeFraction, out xIncrement, out scaleFactor, out scaleOffset, out flags);
        }

        /// <summary>
        /// Makes sure a complex Int16 buffer exists before a fetch, and reports its element count
        /// through waveformArraySize. A null or empty array is replaced by a new one sized by the
        /// acquisition API. Any non-empty array is kept as it is, whatever its length, and that
        /// length is reported. The method is unsafe because sizeof on the struct type needs an
        /// unsafe context.
        /// </summary>
        private unsafe void GrowWaveformArrayComplexInt16( ref AqMD3ComplexSampleInt16[] waveformArray, long numRecords, long offsetWithinRecord, long numPointsPerRecord, out long waveformArraySize)
		{
            // Null and zero length are treated alike, so a caller that passes an empty array gets
            // a freshly allocated one back through the ref parameter.
            if( waveformArray == null || waveformArray.Length == 0)
			{
                // Query the acquisition sub API for the minimum size for the waveform buffer
                waveformArraySize = Root.Acquisition.QueryMinWaveformMemory(sizeof(AqMD3ComplexSampleInt16) * 8, numRecords, offsetWithinRecord, (numPointsPerRecord * 2));
			    // We need to grow the buffer given by the caller
			    waveformArray = new AqMD3ComplexSampleInt16[waveformArraySize];
			}
		  	else
			{
				// A caller-supplied array is neither resized nor checked against the needed size
				// here; its length simply becomes the reported size.
				waveformArraySize = waveformArray.Length;
			}
		}

        /// <summary>
        /// Same sizing logic as GrowWaveformArrayComplexInt16, but for complex Int32 samples.
        /// </summary>
        private unsafe void GrowWaveformArrayComplexInt32( ref AqMD3ComplexSampleInt32[] waveformArray, long numRecords, long offsetWithinRecord, long numPointsPerRecord, out long waveformArraySize)
		{
			// The size query passes the struct size in bits (sizeof times 8) and twice
			// numPointsPerRecord; for 500 points per record the query receives 1000.
			if( waveformArray == null || waveformArray.Length == 0)
			{
                // Query the acquisition sub API for the minimum size for the waveform buffer
                waveformArraySize = Root.Acquisition.QueryMinWaveformMemory(sizeof(AqMD3ComplexSampleInt32) * 8, numRecords, offsetWithinRecord, (numPointsPerRecord * 2));
			    // We need to grow the buffer given by the caller
			    waveformArray = new AqMD3ComplexSampleInt32[waveformArraySize];
			}
		  	else
			{
				// As in the other Grow helpers, an existing non-empty array wins over the queried
				// minimum.
				waveformArraySize = waveformArray.Length;
			}
		}

        /// <summary>
        /// Plain short variant; it passes a fixed 16 bits per element to the size query instead of
        /// using sizeof.
        /// </summary>
        private void GrowWaveformArraySimpleInt16( ref short[] waveformArray, long numRecords, long offsetWithinRecord, long numPointsPerRecord, out long waveformArraySize)
		{
			// With numRecords 4, offset 0 and numPointsPerRecord 1000, the query is called with
			// 16, 4, 0 and 2000, and a short array of the returned length is allocated.
			if( waveformArray == null || waveformArray.Length == 0)
			{
                // Query the acquisition sub API for the minimum size for the waveform buffer
                waveformArraySize = Root.Acquisition.QueryMinWaveformMemory(16, numRecords, offsetWithinRecord, (numPointsPerRecord * 2));
			    // We need to grow the buffer given by the caller
			    waveformArray = new short[waveformArraySize];
			}
		  	else
			{
				// Reported size equals the caller's array length, so later code working from
				// waveformArraySize stays within that array.
				waveformArraySize = waveformArray.Length;
			}
		}
    
        /// <summary>
        /// Plain int variant; it passes a fixed 32 bits per element and otherwise follows the same
        /// null-or-empty rule as the other three helpers.
        /// </summary>
        private void GrowWaveformArraySimpleInt32( ref int[] waveformArray, long numRecords, long offsetWithinRecord, long numPointsPerRecord, out long waveformArraySize)
		{
			if( waveformArray == null || waveformArray.Length == 0)
			{
                // Query the acquisition sub API for the minimum size for the waveform buffer
                waveformArraySize = Root.Acquisition.QueryMinWaveformMemory(32, numRecords, offsetWithinRecord, (numPointsPerRecord * 2));
			    // We need to grow the buffer given by the caller
			    waveformArray = new int[waveformArraySize];
			}
		  	else
			{
				// A non-empty int array is returned unchanged together with its length.
				waveformArraySize = waveformArray.Length;
			}
		}
    }

    /// <summary>
    /// DefaultMember names Item as the default member, so late-bound callers can index the
    /// collection without naming Item.
    /// </summary>
    [System.Reflection.DefaultMember ("Item")]
    internal class DDCCoreCollection : RepCapCollection<DDCCore, IDDCCore>, IDDCCoreCollection
    {
        /// <summary>
        /// Passes the group name "DDCCore" to the base collection; this is the only state the
        /// subclass adds.
        /// </summary>
        public DDCCoreCollection(Instrument root) :
                base(root, "DDCCore")
        {
        }
    }
    /// <summary>
    /// Every member throws OperationNotSupportedException, so reading or writing any delay setting
    /// fails at once without touching the instrument.
    /// </summary>
    internal class DelayControl : RepCap, IDelayControl
    {
        /// <summary>
        /// Read-only like Min; both throw rather than return a placeholder bound.
        /// </summary>
        public int Max
        {
            get
            {
                throw new Ivi.Driver.OperationNotSupportedException();
            }
        }

        public int Min
        {
            get
            {
                throw new Ivi.Driver.OperationNotSupportedException();
            }
        }

        /// <summary>
        /// Both accessors throw, so a read-modify-write sequence on Value fails at its first step.
        /// </summary>
        public int Value
        {
            get
            {
                throw new Ivi.Driver.OperationNotSupportedException();
            }
            set
            {
                throw new Ivi.Driver.OperationNotSupportedException();
            }
        }

        /// <summary>
        /// Range throws on get and set alike, matching the other members of this class.
        /// </summary>
        public DelayControlRange Range
        {
            get
            {
                throw new Ivi.Driver.OperationNotSupportedException();
            }
            set
            {
                throw new Ivi.Driver.OperationNotSupportedException();
            }
        }
    }

    [System.Reflection.DefaultMember ("Item")]
    internal class DelayControlCollection : RepCapCollection<DelayControl, IDelayControl>, IDelayControlCollection
    {
        /// <summary>
        /// Registers the group under the name "DelayControl".
        /// </summary>
        public DelayControlCollection(Instrument root) :
                base(root, "DelayControl")
        {
        }

        /// <summary>
        /// The collection-level Enabled throws too, and passes "Enabled" to the exception so the
        /// message names the member.
        /// </summary>
        public bool Enabled
        {
            // Marshals the bool as a single byte for interop callers.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                throw new Ivi.Driver.OperationNotSupportedException("Enabled");
            }
            // The setter's bool parameter is marshalled as a single byte, like the getter's return
            // value.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                throw new Ivi.Driver.OperationNotSupportedException("Enabled");
            }
        }
    }
    internal partial class LogicDevice : RepCap, ILogicDevice
    {
        /// <summary>
        /// Stays null until CreateChildRepCaps runs, so IFDLs returns null before then.
        /// </summary>
        private LogicDeviceIFDLCollection m_IFDLs;
        /// <summary>
        /// Like m_IFDLs, filled only by CreateChildRepCaps.
        /// </summary>
        private LogicDeviceMemoryBankCollection m_memoryBanks;

        /// <summary>
        /// Builds the two nested collections, using this device's FullName as their parent, and
        /// then asks each one for its dynamic names. Each collection must exist before
        /// GetDynamicRepCapNames is called on it; swapping the steps would call a method on a null
        /// field.
        /// </summary>
        internal override void CreateChildRepCaps()
        {
            // Root and FullName tie the nested collection to the same instrument and to this
            // device's place in the name hierarchy.
            this.m_IFDLs = new LogicDeviceIFDLCollection( this.Root, this.FullName );
            // Names are filled in right after construction, so the collection is populated before
            // the property hands it out.
            this.m_IFDLs.GetDynamicRepCapNames();
            this.m_memoryBanks = new LogicDeviceMemoryBankCollection( this.Root, this.FullName );
            this.m_memoryBanks.GetDynamicRepCapNames();
        }


        /// <summary>
        /// Writing a firmware store from a file is not supported and throws whatever arguments are
        /// given.
        /// </summary>
        public void WriteFirmwareStoreFromFile( int firmwareStore, string path )
        {
            throw new Ivi.Driver.OperationNotSupportedException();
        }

        /// <summary>
        /// Read-only count, taken from the instrument on each access rather than cached.
        /// </summary>
        public int FirmwareStoreCount
        {
            get
            {
                return GetAttributeViInt32(1150029);
            }
        }

        /// <summary>
        /// Hands out the field as it is, so callers share this device's collection instance rather
        /// than receiving a copy.
        /// </summary>
        public ILogicDeviceIFDLCollection IFDLs
        {
            get
            {
                return this.m_IFDLs;
            }
        }

        /// <summary>
        /// Same pattern as IFDLs: returns the shared field, which is null until CreateChildRepCaps
        /// has run.
        /// </summary>
        public ILogicDeviceMemoryBankCollection MemoryBanks
        {
            get
            {
                return this.m_memoryBanks;
            }
        }

        /// <summary>
        /// Boolean attribute whose accessors are marshalled as single bytes, like every bool
        /// property in this group.
        /// </summary>
        public bool SamplesUnsigned
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return GetAttributeViBoolean(1150030);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                SetAttributeViBoolean(1150030, value);
            }
        }

        /// <summary>
        /// Getter only; the flag can be read but not cleared through this property.
        /// </summary>
        public bool LoadFromStoreEccWarningOccurred
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return GetAttributeViBoolean(1150117);
            }
        }

        /// <summary>
        /// Uses a typed enum helper rather than a raw integer call, so the value crosses the API as
        /// LogicDeviceStreamMode.
        /// </summary>
        public LogicDeviceStreamMode StreamMode
        {
            get
            {
                return GetStreamModeAttribute(1150031);
            }
            set
            {
                SetStreamModeAttribute(1150031, value);
            }
        }

        /// <summary>
        /// Read-only, and fetched from the instrument on each access.
        /// </summary>
        public int StreamsCount
        {
            get
            {
                return GetAttributeViInt32(1150032);
            }
        }
    }

    [System.Reflection.DefaultMember ("Item")]
    internal class LogicDeviceCollection : RepCapCollection<LogicDevice, ILogicDevice>, ILogicDeviceCollection
    {
        /// <summary>
        /// Registers the group under the name "LogicDevice".
        /// </summary>
        public LogicDeviceCollection(Instrument root) :
                base(root, "LogicDevice")
        {
        }
    }

    /// <summary>
    /// Each member is a read-only query of one attribute; nothing here writes to the instrument.
    /// </summary>
    internal class MonitoringValue : RepCap, IMonitoringValue
    {
        /// <summary>
        /// Fetched fresh on every read, so two reads in a row can return different values.
        /// </summary>
        public double CurrentValue
        {
            get
            {
                return GetAttributeViReal64(1150044);
            }
        }

        /// <summary>
        /// LimitHigh and LimitLow use separate attribute IDs and are not compared with CurrentValue
        /// here.
        /// </summary>
        public double LimitHigh
        {
            get
            {
                return GetAttributeViReal64(1150046);
            }
        }

        public double LimitLow
        {
            get
            {
                return GetAttributeViReal64(1150047);
            }
        }

        /// <summary>
        /// The unit is a string attribute and is returned exactly as the instrument layer gives it.
        /// </summary>
        public string Unit
        {
            get
            {
                return GetAttributeString(1150045);
            }
        }
    }

    [System.Reflection.DefaultMember ("Item")]
    internal class MonitoringValueCollection : RepCapCollection<MonitoringValue, IMonitoringValue>, IMonitoringValueCollection
    {
        /// <summary>
        /// Registers the group under the name "MonitoringValue".
        /// </summary>
        public MonitoringValueCollection(Instrument root) :
                base(root, "MonitoringValue")
        {
        }
    }
	
	internal partial class PrivateCalibrationStep : RepCap, IPrivateCalibrationStep
    {
        /// <summary>
        /// Each of the four flags in this class maps to its own boolean attribute, so toggling one
        /// leaves the others as they were.
        /// </summary>
        public bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return GetAttributeViBoolean(1150137);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                SetAttributeViBoolean(1150137, value);
            }
        }

        /// <summary>
        /// Setting this writes only its own attribute; any coupling with Enabled would come from
        /// the instrument layer, not from this class.
        /// </summary>
        public bool UseInputSignal
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return GetAttributeViBoolean(1150138);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                SetAttributeViBoolean(1150138, value);
            }
        }

        /// <summary>
        /// Another independent boolean flag, marshalled as a single byte.
        /// </summary>
        public bool DumpWaveforms
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return GetAttributeViBoolean(1150139);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                SetAttributeViBoolean(1150139, value);
            }
        }
        
        /// <summary>
        /// Reads and writes one boolean attribute; whether an error is ignored is decided beyond
        /// this class.
        /// </summary>
        public bool IgnoreErrors
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return GetAttributeViBoolean(1150140);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                SetAttributeViBoolean(1150140, value);
            }
        }
    }

    [System.Reflection.DefaultMember ("Item")]
    internal class PrivateCalibrationStepCollection : RepCapCollection<PrivateCalibrationStep, IPrivateCalibrationStep>, IPrivateCalibrationStepCollection
    {
        /// <summary>
        /// Registers the group under the name "PrivateCalibrationStep".
        /// </summary>
        public PrivateCalibrationStepCollection(Instrument root) :
                base(root, "PrivateCalibrationStep")
        {
        }
    }

    [System.Reflection.DefaultMember ("Item")]
    internal class PrivateFirmwareCollection : RepCapCollection<PrivateFirmware, IPrivateFirmware>, IPrivateFirmwareCollection
    {
        /// <summary>
        /// The collection is declared here with the name "PrivateFirmware", although its item type
        /// PrivateFirmware has no members in this file.
        /// </summary>
        public PrivateFirmwareCollection(Instrument root) :
                base(root, "PrivateFirmware")
        {
        }
    }
    
    internal partial class PrivateStore : RepCap, IPrivateStore
    {
        /// <summary>
        /// Every property of this class is a readable and writable string attribute with its own
        /// ID; the setters do no format checks.
        /// </summary>
        public string BarCode
        {
            get
            {
                return GetAttributeString(1150060);
            }
            set
            {
                SetAttributeString(1150060, value);
            }
        }

        public string PartNumber
        {
            get
            {
                return GetAttributeString(1150061);
            }
            set
            {
                SetAttributeString(1150061, value);
            }
        }

        public string PartNumberRevision
        {
            get
            {
                return GetAttributeString(1150062);
            }
            set
            {
                SetAttributeString(1150062, value);
            }
        }

        /// <summary>
        /// Stored and returned as a plain string, not as a DateTime, so any date format is left to
        /// the caller and the instrument layer.
        /// </summary>
        public string ProductionDate
        {
            get
            {
                return GetAttributeString(1150064);
            }
            set
            {
                SetAttributeString(1150064, value);
            }
        }

        /// <summary>
        /// Per-store serial number; its ID differs from the one behind
        /// PrivateStoreCollection.SerialNumber.
        /// </summary>
        public string SerialNumber
        {
            get
            {
                return GetAttributeString(1150063);
            }
            set
            {
                SetAttributeString(1150063, value);
            }
        }

        /// <summary>
        /// Like ProductionDate, a free-form string with no parsing here.
        /// </summary>
        public string TestDate
        {
            get
            {
                return GetAttributeString(1150065);
            }
            set
            {
                SetAttributeString(1150065, value);
            }
        }
    }

    [System.Reflection.DefaultMember ("Item")]
    internal partial class PrivateStoreCollection : RepCapCollection<PrivateStore, IPrivateStore>, IPrivateStoreCollection, IPrivateStoresEepromModuleGeneration
    {
        /// <summary>
        /// Registers the group under the name "PrivateStore".
        /// </summary>
        public PrivateStoreCollection(Instrument root) :
                base(root, "PrivateStore")
        {
        }

        /// <summary>
        /// Returns the collection itself typed as the generation interface, so the
        /// EEPROM-generation view and the collection are one object.
        /// </summary>
        public IPrivateStoresEepromModuleGeneration EepromModuleGeneration
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Options and SerialNumber below sit on the collection rather than on each store, and go
        /// through the collection's own attribute helpers.
        /// </summary>
        public string Options
        {
            get
            {
                return GetAttributeString(1150059);
            }
            set
            {
                SetAttributeString(1150059, value);
            }
        }

        /// <summary>
        /// Collection-level serial number, a separate attribute from each PrivateStore's
        /// SerialNumber.
        /// </summary>
        public string SerialNumber
        {
            get
            {
                return GetAttributeString(1150058);
            }
            set
            {
                SetAttributeString(1150058, value);
            }
        }
    }
    internal partial class Stream : RepCap, IStream, IStreamMarkers, IStreamMinMax, IStreamSamples
    {
        /// <summary>
        /// Stream also implements the Markers, MinMax and Samples interfaces; those views share
        /// this object, so attributes set through one are seen through the others.
        /// </summary>
        public bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return GetAttributeViBoolean(1150093);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                SetAttributeViBoolean(1150093, value);
            }
        }

        /// <summary>
        /// Read-only size values, fetched from the instrument on each access.
        /// </summary>
        public long GranularityInBytes
        {
            get
            {
                return GetAttributeViInt64(1150094);
            }
        }

        /// <summary>
        /// Returns this as IStreamMarkers, so no separate marker object exists.
        /// </summary>
        public IStreamMarkers Markers
        {
            get
            {
                return this;
            }
        }

        public long MaxSizeInBytes
        {
            get
            {
                return GetAttributeViInt64(1150095);
            }
        }

        /// <summary>
        /// Returns this as IStreamMinMax; the same object serves every sub-view.
        /// </summary>
        public IStreamMinMax MinMax
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Returns this as IStreamSamples, completing the three self-returning views.
        /// </summary>
        public IStreamSamples Samples
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Read-only; uses a typed enum helper so the value arrives as StreamType.
        /// </summary>
        public StreamType Type
        {
            get
            {
                return GetStreamTypeAttribute(1150092);
            }
        }

        public int BitsPerMarker
        {
            get
            {
                return GetAttributeViInt32(1150097);
            }
        }

        public int FractionalBits
        {
            get
            {
                return GetAttributeViInt32(1150098);
            }
        }

        /// <summary>
        /// Unsupported in both directions, unlike the other size members of this class.
        /// </summary>
        public long FrameSize
        {
            get
            {
                throw new Ivi.Driver.OperationNotSupportedException();
            }
            set
            {
                throw new Ivi.Driver.OperationNotSupportedException();
            }
        }

        public int BitsPerSample
        {
            get
            {
                return GetAttributeViInt32(1150105);
            }
        }

        /// <summary>
        /// Emulation is governed by this flag and DataEmulationRate, two separate attributes
        /// written independently.
        /// </summary>
        public bool DataEmulationEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return GetAttributeViBoolean(1150099);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                SetAttributeViBoolean(1150099, value);
            }
        }

        public double DataEmulationRate
        {
            get
            {
                return GetAttributeViReal64(1150100);
            }
            set
            {
                SetAttributeViReal64(1150100, value);
            }
        }

        /// <summary>
        /// Truncation is controlled by three attributes (this flag, the bit count and the keep-MSB
        /// flag), each written on its own with no checks across them here.
        /// </summary>
        public bool DataTruncationEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return GetAttributeViBoolean(1150101);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                SetAttributeViBoolean(1150101, value);
            }
        }

        /// <summary>
        /// The bit count is passed on as a 32-bit integer without a range check here.
        /// </summary>
        public int DataTruncationBitCount
        {
            get
            {
                return GetAttributeViInt32(1150102);
            }
            set
            {
                SetAttributeViInt32(1150102, value);
            }
        }

        /// <summary>
        /// Boolean choice, marshalled as a single byte, that goes with the truncation settings
        /// above.
        /// </summary>
        public bool DataTruncationKeepMsb
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return GetAttributeViBoolean(1150103);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                SetAttributeViBoolean(1150103, value);
            }
        }
    }

    [System.Reflection.DefaultMember ("Item")]
    internal class StreamCollection : RepCapCollection<Stream, IStream>, IStreamCollection
    {
        /// <summary>
        /// Registers the group under the name "Stream".
        /// </summary>
        public StreamCollection(Instrument root) :
                base(root, "Stream")
        {
        }
    }

    internal partial class TriggerSource : RepCap, ITriggerSource, ITriggerEdge, ITriggerSourceMagnitude, ITriggerSourceSelfTrigger, ITriggerSourceSelfTriggerCustomWave, ITriggerSourceSelfTriggerSquareWave
    {
        /// <summary>
        /// TriggerSource implements the edge, magnitude, self-trigger, custom-wave and square-wave
        /// interfaces itself; the view properties return this, so all settings live on one object.
        /// </summary>
        public TriggerCoupling Coupling
        {
            get
            {
                return GetTriggerCouplingAttribute(1250016);
            }
            set
            {
                SetTriggerCouplingAttribute(1250016, value);
            }
        }

        /// <summary>
        /// Returns this as ITriggerEdge, so the explicitly implemented ITriggerEdge.Slope below is
        /// reached only through this view.
        /// </summary>
        public ITriggerEdge Edge
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Hysteresis and Level are separate real attributes, each written on its own.
        /// </summary>
        public double Hysteresis
        {
            get
            {
                return GetAttributeViReal64(1250018);
            }
            set
            {
                SetAttributeViReal64(1250018, value);
            }
        }

        public double Level
        {
            get
            {
                return GetAttributeViReal64(1250019);
            }
            set
            {
                SetAttributeViReal64(1250019, value);
            }
        }

        /// <summary>
        /// Returns this as ITriggerSourceMagnitude; that interface's Slope maps to an attribute ID
        /// different from the edge slope's.
        /// </summary>
        public ITriggerSourceMagnitude Magnitude
        {
            get
            {
                return this;
            }
        }

        public ITriggerSourceSelfTrigger SelfTrigger
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Uses a typed enum helper, so the trigger type crosses the API as TriggerType.
        /// </summary>
        public TriggerType Type
        {
            get
            {
                return GetTriggerTypeAttribute(1250023);
            }
            set
            {
                SetTriggerTypeAttribute(1250023, value);
            }
        }

        /// <summary>
        /// Explicit implementation: the edge slope is reachable only through an ITriggerEdge
        /// reference, which keeps it apart from the other two Slope members of this class.
        /// </summary>
        TriggerSlope ITriggerEdge.Slope
        {
            get
            {
                return GetTriggerSlopeAttribute(1250021);
            }
            set
            {
                SetTriggerSlopeAttribute(1250021, value);
            }
        }

        /// <summary>
        /// Dwell time is an integer number of samples, written as a 32-bit attribute without a
        /// range check here.
        /// </summary>
        public int DwellTimeSamples
        {
            get
            {
                return GetAttributeViInt32(1150027);
            }
            set
            {
                SetAttributeViInt32(1150027, value);
            }
        }

        /// <summary>
        /// <para>
        /// Specifies the slope of the signal where the threshold crossing generates a valid
        /// magnitude trigger.
        /// </para>
        /// </summary>
        TriggerSlope ITriggerSourceMagnitude.Slope
        {
            // Reached only through an ITriggerSourceMagnitude reference, so a caller holding the
            // class type gets the public Slope instead.
            get
            {
                return GetTriggerSlopeAttribute(1150028);
            }
            set
            {
                SetTriggerSlopeAttribute(1150028, value);
            }
        }

        /// <summary>
        /// Returns this as the custom-wave view; it exposes no separate object or state.
        /// </summary>
        public ITriggerSourceSelfTriggerCustomWave CustomWave
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Uses a typed enum helper for SelfTriggerMode.
        /// </summary>
        public SelfTriggerMode Mode
        {
            get
            {
                return GetSelfTriggerModeAttribute(1150084);
            }
            set
            {
                SetSelfTriggerModeAttribute(1150084, value);
            }
        }

        /// <summary>
        /// Returns this as the square-wave view, whose settings include DutyCycle, Frequency and
        /// the public Slope below.
        /// </summary>
        public ITriggerSourceSelfTriggerSquareWave SquareWave
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Its own real attribute, independent of the square-wave settings that follow.
        /// </summary>
        public double PulseDuration
        {
            get
            {
                return GetAttributeViReal64(1150123);
            }
            set
            {
                SetAttributeViReal64(1150123, value);
            }
        }

        /// <summary>
        /// DutyCycle and Frequency are written as separate real attributes; no check between them
        /// is made here.
        /// </summary>
        public double DutyCycle
        {
            get
            {
                return GetAttributeViReal64(1150081);
            }
            set
            {
                SetAttributeViReal64(1150081, value);
            }
        }

        public double Frequency
        {
            get
            {
                return GetAttributeViReal64(1150082);
            }
            set
            {
                SetAttributeViReal64(1150082, value);
            }
        }

        /// <summary>
        /// Public Slope, with a third attribute ID; it serves direct calls on the class and any
        /// interface whose Slope is not implemented explicitly, while the edge and magnitude slopes
        /// stay reachable only through their own interfaces.
        /// </summary>
        public TriggerSlope Slope
        {
            get
            {
                return GetTriggerSlopeAttribute(1150083);
            }
            set
            {
                SetTriggerSlopeAttribute(1150083, value);
            }
        }
    }

    [System.Reflection.DefaultMember ("Item")]
    internal class TriggerSourceCollection : RepCapCollection<TriggerSource, ITriggerSource>, ITriggerSourceCollection
    {
        /// <summary>
        /// Registers the group under the name "TriggerSource".
        /// </summary>
        public TriggerSourceCollection(Instrument root) :
                base(root, "TriggerSource")
        {
        }
    }
}
