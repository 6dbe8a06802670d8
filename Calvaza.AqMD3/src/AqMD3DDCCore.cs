/*
 * Gives callers access to one DDC core of the instrument through explicit IAqMD3DDCCore members:
 * four numeric settings, a text data source, and four multi-record fetches (complex 16-bit,
 * complex 32-bit, raw short and raw int). Every interface member takes the session lock and checks
 * for disposal. All of them except Name then reject six listed models. Settings are read from or
 * written to Instrument.DDCCores[PhysicalName], or kept in a per-property cache when simulation is
 * on. Fetches work in three steps: they validate a collection or create one, have the bridge fill
 * its buffer, and then copy the per-record metadata onto each waveform.
 */
using System;
using System.Reflection;
using Ivi.Driver;
using Calvaza.AqMD3;
using Calvaza.AqMD3.Bridge;

using ZennoVex.Nimbus;

namespace Calvaza.AqMD3
{
	/// <summary>
	/// Sealed and internal, with every driver member written as an explicit interface
	/// implementation, so callers reach them only through IAqMD3DDCCore or
	/// IIviRepeatedCapabilityIdentification. PhysicalName is not declared here. It comes from the
	/// base class and is the key every member uses to pick its core out of Instrument.DDCCores.
	/// </summary>
	[PhysicalNames("", UseQualifiedNames = false)]
	internal sealed class AqMD3DDCCore : RepCap, IAqMD3DDCCore, IIviRepeatedCapabilityIdentification
	{
		#region Construction
		/// <summary>
		/// Takes no arguments and sets no state. Everything the members read, such as Root, Session
		/// and PhysicalName, comes from the base class.
		/// </summary>
		[NimbusCompilerCreation(GetPropertyFrom = "Interface")]
        public AqMD3DDCCore()
		{
		}
		#endregion

		#region Internal Properties
		/// <summary>
		/// Casts the base root to the concrete AqMD3 type so its Instrument, Acquisition and
		/// CreateAbsoluteTriggerTime members can be reached. If the base root held another type,
		/// the cast would throw InvalidCastException on first use.
		/// </summary>
		private	AqMD3	Root
	    {
		    get { return (AqMD3) base.Root; }
	    }

	    /// <summary>
	    /// Not cached in a field. Each hardware access re-reads it through Root and then indexes
	    /// DDCCores by PhysicalName.
	    /// </summary>
	    private Bridge.Instrument Instrument
	    {
		    get { return Root.Instrument; }
	    }
	    #endregion

		#region IReadOnlyRepeatedCapabilityIdentifier Members
		/// <summary>
		/// Only the lock and the disposal check apply here. There is no model check and no
		/// PollInstrumentErrors call, which matches SuppressPollInstrumentErrors on this attribute.
		/// So this name can still be read on the six models that reject every other member.
		/// </summary>
		[DriverProperty(SuppressPollInstrumentErrors=true)]
		string IIviRepeatedCapabilityIdentification.Name
		{
		    [NimbusCompilerCreation(GetPropertyFrom="Interface", ModifyMethod="NotSupportedSub")]
			get
			{
                using (AcquireLock())
                {
				    CheckDisposed();
				    // Returns the inherited Name. Nothing is read from the instrument and nothing
				    // is cached.
				    return Name;
                }
			}
		}
		#endregion

		#region IAqMD3DDCCore Members
        /// <summary>
        /// The six models in this attribute are the same six that the getter and setter reject
        /// inline. Changing one list without the other leaves them disagreeing. The Simulation
        /// Default of "0" matches the 0.0 the getter returns when nothing is cached.
        /// </summary>
        [DriverProperty]
		[NotSupported(new string[] { "U5309A", "U5310A", "SA220P", "SA220E", "SA240P", "SA230P" })]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
		double IAqMD3DDCCore.CenterFrequency
		{
		    [NimbusCompilerCreation(GetPropertyFrom="Interface", ModifyMethod="NotSupportedFunc")]
			get
			{
                // The using block holds the lock for the whole body, from the disposal check
                // through the error poll. It releases the lock even when a model check throws.
                using (AcquireLock())
                {
				    CheckDisposed();

                    // Model checks run before the simulation branch, so an unsupported model fails
                    // the same way whether simulation is on or off. GetCurrentMethod().Name puts
                    // this accessor's reflected method name into the message.
                    if (InstrumentIsModel("U5309A")) { throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
                    if (InstrumentIsModel("U5310A")) { throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA220P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA220E")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA240P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA230P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}

				    // With simulation on, the property never touches Instrument. GetCacheValue
				    // reports whether a value was stored. Before any set the getter returns 0.0;
				    // after a set of 1.5e6 it returns 1.5e6.
				    if (Session.InitOptions.SimulationEnabled)
				    {
					    object cacheValue = null;
					    // The stored object is unboxed straight to double, which requires it to be
					    // a boxed double. The setter below passes its double value, so a set
					    // followed by a get in this property round-trips.
					    double ret = (GetCacheValue(out cacheValue))?(double)cacheValue:0.0;

                        // The poll also runs on the simulated path, so both branches end with the
                        // same call before returning.
                        PollInstrumentErrors();
                        return ret;
				    }

                    // The live value is held in a local so the error poll can run before it is
                    // returned.
                    double value = Instrument.DDCCores[PhysicalName].CenterFrequency;
                    PollInstrumentErrors();
                    return value;
                }
			}
		    [NimbusCompilerCreation(GetPropertyFrom="Interface", ModifyMethod="NotSupportedSub")]
			set
			{
                using (AcquireLock())
                {
				    CheckDisposed();

                    if (InstrumentIsModel("U5309A")) { throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
                    if (InstrumentIsModel("U5310A")) { throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA220P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA220E")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA240P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA230P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}

				    // In simulation the value is only remembered for later gets and nothing is
				    // sent to the hardware. The next simulated get returns exactly this value.
				    if (Session.InitOptions.SimulationEnabled)
				    {
					    UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return;
				    }

                    // PollInstrumentErrors runs only after this write returns. If the write
                    // throws, the poll is skipped.
                    Instrument.DDCCores[PhysicalName].CenterFrequency = value;
                    PollInstrumentErrors();
                }
			}
		}

        /// <summary>
        /// Here the Simulation Default is the empty string, matching the "" that the getter falls
        /// back to when nothing is cached.
        /// </summary>
        [DriverProperty]
		[NotSupported(new string[] { "U5309A", "U5310A", "SA220P", "SA220E", "SA240P", "SA230P" })]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "")]
		string IAqMD3DDCCore.DataSource
		{
		    [NimbusCompilerCreation(GetPropertyFrom="Interface", ModifyMethod="NotSupportedFunc")]
			get
			{
                using (AcquireLock())
                {
				    CheckDisposed();

                    if (InstrumentIsModel("U5309A")) { throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
                    if (InstrumentIsModel("U5310A")) { throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA220P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA220E")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA240P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA230P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}

				    if (Session.InitOptions.SimulationEnabled)
				    {
					    object cacheValue = null;
					    // A stored value goes through a reference cast rather than an unboxing.
					    // Because the setter rejects null, a value cached through this property is
					    // never null. Without a cached value the getter yields "".
					    string ret = (GetCacheValue(out cacheValue))?(string)cacheValue:"";

                        PollInstrumentErrors();
                        return ret;
				    }

                    // Reads the current source string from the selected core. It is held in a
                    // local so the poll can run before returning.
                    string value = Instrument.DDCCores[PhysicalName].DataSource;
                    PollInstrumentErrors();
                    return value;
                }
			}
		    [NimbusCompilerCreation(GetPropertyFrom="Interface", ModifyMethod="NotSupportedSub")]
			set
			{
                using (AcquireLock())
                {
				    CheckDisposed();

                    if (InstrumentIsModel("U5309A")) { throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
                    if (InstrumentIsModel("U5310A")) { throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA220P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA220E")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA240P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA230P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}

				    // This null check sits after the model checks and before the simulation
				    // branch. On a supported model, null is rejected in both modes and never
				    // reaches the cache or the hardware. An empty string passes the check.
				    if (null == value) throw new ArgumentNullException("value");

				    if (Session.InitOptions.SimulationEnabled)
				    {
					    UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return;
				    }

                    // The string goes to the core unchanged. No validation of its content happens
                    // in this class.
                    Instrument.DDCCores[PhysicalName].DataSource = value;
                    PollInstrumentErrors();
                }
			}
		}

        /// <summary>
        /// Both decimation properties are plain long values passed through as given. This code does
        /// not relate numerator to denominator and does not reject zero or negative values.
        /// </summary>
        [DriverProperty]
		[NotSupported(new string[] { "U5309A", "U5310A", "SA220P", "SA220E", "SA240P", "SA230P" })]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
		long IAqMD3DDCCore.DecimationDenominator
		{
		    [NimbusCompilerCreation(GetPropertyFrom="Interface", ModifyMethod="NotSupportedFunc")]
			get
			{
                using (AcquireLock())
                {
				    CheckDisposed();

                    if (InstrumentIsModel("U5309A")) { throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
                    if (InstrumentIsModel("U5310A")) { throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA220P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA220E")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA240P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA230P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}

				    if (Session.InitOptions.SimulationEnabled)
				    {
					    object cacheValue = null;
					    // Unboxing to long requires the cached object to be a boxed long, because
					    // a boxed int would throw InvalidCastException. With nothing cached the
					    // getter returns 0L, so a simulated denominator reads 0 until it is set.
					    long ret = (GetCacheValue(out cacheValue))?(long)cacheValue:0L;

                        PollInstrumentErrors();
                        return ret;
				    }

                    // The live denominator from the core named by PhysicalName, returned after the
                    // error poll.
                    long value = Instrument.DDCCores[PhysicalName].DecimationDenominator;
                    PollInstrumentErrors();
                    return value;
                }
			}
		    [NimbusCompilerCreation(GetPropertyFrom="Interface", ModifyMethod="NotSupportedSub")]
			set
			{
                using (AcquireLock())
                {
				    CheckDisposed();

                    if (InstrumentIsModel("U5309A")) { throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
                    if (InstrumentIsModel("U5310A")) { throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA220P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA220E")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA240P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA230P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}

				    // The simulated set only replaces the cached long. A later get returns it
				    // exactly, e.g. 4 in gives 4 out.
				    if (Session.InitOptions.SimulationEnabled)
				    {
					    UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return;
				    }

                    // The hardware write comes last, after the model checks and outside the
                    // simulated path.
                    Instrument.DDCCores[PhysicalName].DecimationDenominator = value;
                    PollInstrumentErrors();
                }
			}
		}

        /// <summary>
        /// Same model list and simulation default as the denominator. The two decimation properties
        /// are read and written independently.
        /// </summary>
        [DriverProperty]
		[NotSupported(new string[] { "U5309A", "U5310A", "SA220P", "SA220E", "SA240P", "SA230P" })]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
		long IAqMD3DDCCore.DecimationNumerator
		{
		    [NimbusCompilerCreation(GetPropertyFrom="Interface", ModifyMethod="NotSupportedFunc")]
			get
			{
                using (AcquireLock())
                {
				    CheckDisposed();

                    if (InstrumentIsModel("U5309A")) { throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
                    if (InstrumentIsModel("U5310A")) { throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA220P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA220E")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA240P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA230P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}

				    if (Session.InitOptions.SimulationEnabled)
				    {
					    object cacheValue = null;
					    // Same unboxing rule as the denominator: the cache must hold a boxed long,
					    // and 0L is the value before any set.
					    long ret = (GetCacheValue(out cacheValue))?(long)cacheValue:0L;

                        PollInstrumentErrors();
                        return ret;
				    }

                    // Reads the numerator from the same core as the other members, keyed by
                    // PhysicalName.
                    long value = Instrument.DDCCores[PhysicalName].DecimationNumerator;
                    PollInstrumentErrors();
                    return value;
                }
			}
		    [NimbusCompilerCreation(GetPropertyFrom="Interface", ModifyMethod="NotSupportedSub")]
			set
			{
                using (AcquireLock())
                {
				    CheckDisposed();

                    if (InstrumentIsModel("U5309A")) { throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
                    if (InstrumentIsModel("U5310A")) { throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA220P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA220E")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA240P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA230P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}

				    if (Session.InitOptions.SimulationEnabled)
				    {
					    // Simulated write: the cache keeps this value and the instrument is not
					    // touched.
					    UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return;
				    }

                    // The poll after this write is skipped if the write itself throws.
                    Instrument.DDCCores[PhysicalName].DecimationNumerator = value;
                    PollInstrumentErrors();
                }
			}
		}

        /// <summary>
        /// The initial phase follows the same pattern as CenterFrequency: a double, a default of
        /// "0", and the same six rejected models.
        /// </summary>
        [DriverProperty]
		[NotSupported(new string[] { "U5309A", "U5310A", "SA220P", "SA220E", "SA240P", "SA230P" })]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
		double IAqMD3DDCCore.LOInitialPhase
		{
		    [NimbusCompilerCreation(GetPropertyFrom="Interface", ModifyMethod="NotSupportedFunc")]
			get
			{
                using (AcquireLock())
                {
				    CheckDisposed();

                    if (InstrumentIsModel("U5309A")) { throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
                    if (InstrumentIsModel("U5310A")) { throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA220P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA220E")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA240P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA230P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}

				    if (Session.InitOptions.SimulationEnabled)
				    {
					    object cacheValue = null;
					    // Returns 0.0 until a simulated set has stored a value. The stored object
					    // must be a boxed double.
					    double ret = (GetCacheValue(out cacheValue))?(double)cacheValue:0.0;

                        PollInstrumentErrors();
                        return ret;
				    }

                    // The live phase value, read from the core and returned after the error poll.
                    double value = Instrument.DDCCores[PhysicalName].LOInitialPhase;
                    PollInstrumentErrors();
                    return value;
                }
			}
		    [NimbusCompilerCreation(GetPropertyFrom="Interface", ModifyMethod="NotSupportedSub")]
			set
			{
                using (AcquireLock())
                {
				    CheckDisposed();

                    if (InstrumentIsModel("U5309A")) { throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
                    if (InstrumentIsModel("U5310A")) { throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA220P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA220E")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA240P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		            if ( InstrumentIsModel("SA230P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}

				    if (Session.InitOptions.SimulationEnabled)
				    {
					    // Caches the double for later simulated gets. No range or unit check is
					    // applied here.
					    UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return;
				    }

                    // Passes the value to the core unchanged. This code does not wrap or clamp it.
                    Instrument.DDCCores[PhysicalName].LOInitialPhase = value;
                    PollInstrumentErrors();
                }
			}
		}

        /// <summary>
        /// Fills a complex 16-bit collection from this core and returns that same collection,
        /// either the caller's or one created here. The steps run in a fixed order: model checks,
        /// then collection creation or type check, then size checks, then the bridge fetch, then
        /// per-record metadata. A failure before the fetch leaves the collection untouched.
        /// </summary>
        [DriverMethod]
		[NotSupported(new string[] { "U5309A", "U5310A", "SA220P", "SA220E", "SA230P", "SA240P" })]
		[NimbusCompilerCreation(GetPropertyFrom = "Interface", ModifyMethod = "FetchMultiRecordWaveform", IfArgumentChanged = "waveforms", OutputWaveformFetchMethod = WaveformFetchMethod.SpecificWaveformsX)]
		IAqMD3DDCWaveformCollection<AqMD3ComplexSampleInt16> IAqMD3DDCCore.FetchMultiRecordWaveform(long firstRecord, long numberOfRecords, long offsetWithinRecord, long numberOfPointsPerRecord, [NullAllowed] IAqMD3DDCWaveformCollection<AqMD3ComplexSampleInt16> waveforms)
		{
            using (AcquireLock())
            {
				CheckDisposed();

                if (InstrumentIsModel("U5309A")) { throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
                if (InstrumentIsModel("U5310A")) { throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		        if ( InstrumentIsModel("SA220P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		        if ( InstrumentIsModel("SA220E")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		        if ( InstrumentIsModel("SA230P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		        if ( InstrumentIsModel("SA240P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}

				// Setup
		        AqMD3ComplexSampleInt16[]	dataBuffer  = null;
				
				// These locals receive the bridge's outputs. The loop reads each per-record array
				// at indices 0 through actualRecords - 1, so an array shorter than actualRecords
				// makes the loop throw IndexOutOfRangeException partway through.
				long							actualRecords =0;
				
				long[]						actualPointsPerRecord = null;

				long[]						firstValidPointPerRecord = null;

				double[]						initialXOffset = null;

				double[]						initialXTimeSeconds =null;

				
				 double[]							initialXTimeFraction=null;

				
				// xIncrement, scale and offset are single values for the whole fetch, not per
				// record. Scale and offset end up on the collection, and xIncrement goes to every
				// waveform.
				double 						xIncrement = 0.0;

				 double							scale = 0.0;

				 double							offset = 0.0;
				
				// One flags entry per record, copied onto that record's waveform in the loop.
				int[]						flags = null;
				
				if (waveforms == null)
				{
                    // A null argument is allowed. The collection is then sized to the full
                    // request, so the checks below pass.
                    waveforms = Root.Acquisition.CreateDDCWaveformCollectionComplexSampleInt16(numberOfRecords, numberOfPointsPerRecord);
				}
                // The concrete type is needed for DataBuffer and GetWaveformAt. A collection that
                // only implements the interface fails here even if its sizes would fit.
                AqMD3DDCWaveformCollection<AqMD3ComplexSampleInt16> typedWaveforms = waveforms as AqMD3DDCWaveformCollection<AqMD3ComplexSampleInt16>;
                // Both conditions must hold: the identity interface and the concrete generic type
                // for this sample kind. A 32-bit collection passed to this 16-bit overload would
                // fail the cast.
                if (!(waveforms is IAqMD3WaveformCollectionIdentity) || typedWaveforms == null)
				{
					throw ErrorService.OperationNotSupported(
																	"Waveform collection not supported (not made through AqMD3).",
																	"FetchMultiRecordWaveform"
																  );
				}
				// recordsSize is the count asked for, e.g. firstRecord 2 and numberOfRecords 10
				// give 10. The collection must hold at least that many waveforms or the fetch
				// stops here, before any instrument call.
				long recordsSize = numberOfRecords;
				// pointsSize works the same way for points, e.g. 1000 points with an offset of 100
				// gives 1000. It is compared against the capacity of each waveform, not against the
				// total buffer.
				long pointsSize = numberOfPointsPerRecord;
				// A collection made in this method always passes this check.
				if (waveforms.WaveformCount < recordsSize)
				{
					// The message carries both numbers, e.g. a collection of 8 waveforms asked for
					// 10 records reports records = 8 and requested records = 10.
					throw new InvalidOperationException(
						string.Format(
							"DDC waveform collection is too small to fit requested data. Waveform records = {0}, requested records = {1}.",
							waveforms.WaveformCount,
							recordsSize
						)
					);
				}
				// With a capacity of 1000, a 1000-point request passes and a 1001-point request
				// throws. offsetWithinRecord and firstRecord play no part in either check.
				if (waveforms.WaveformCapacity < pointsSize)
				{
					throw new InvalidOperationException(
						string.Format(
							"DDC waveform capacity is too small to fit requested data. Waveform capacity = {0}, requested samples = {1}.",
							waveforms.WaveformCapacity,
							pointsSize
						)
					);
				}

				// Pass existing buffer to pull samples into
				dataBuffer = typedWaveforms.DataBuffer;
				// firstRecord and offsetWithinRecord reach the bridge without any check here. Only
				// the two counts were compared with the collection. The buffer goes in by ref, and
				// everything after it comes back as outputs describing what was read.
				Instrument.DDCCores[ PhysicalName].FetchMultiRecordWaveformInt16(	
							firstRecord, 			// firstRecord
							numberOfRecords, 			// numberOfRecords
							offsetWithinRecord, 			// offsetWithinRecord
							numberOfPointsPerRecord, 			// numberOfPointsPerRecord
							ref	dataBuffer, 			// dataBuffer
							out	actualRecords, 			// actualRecords
							out	actualPointsPerRecord, 			// actualPointsPerRecord
							out	firstValidPointPerRecord, 			// firstValidPointPerRecord
							out	initialXOffset, 			// initialXOffset
							out	initialXTimeSeconds, 			// initialXTimeSeconds
							out	initialXTimeFraction, 			// initialXTimeFraction
							out	xIncrement, 			// xIncrement
							out	scale, 			// scale
							out	offset, 			// offset
							out	flags 			// flags
						);

				// The reset happens only after the fetch returns. If the bridge call throws, the
				// collection keeps the valid count, scale and offset from its previous fetch.
				typedWaveforms.ValidWaveformCount = 0;
				// Loops over actualRecords, not numberOfRecords. Asking for 10 and getting 7
				// leaves ValidWaveformCount at 7, while WaveformCount still reports the
				// collection's full size.
				for (int i = 0; i < actualRecords; i++)
				{
					AqMD3DDCWaveform<AqMD3ComplexSampleInt16> curWaveform = typedWaveforms.GetWaveformAt(i);
					// Uses the first valid point and the point count the bridge reported for this
					// record, so each waveform can expose a different valid span of its buffer.
					curWaveform.SetValidDataRange(firstValidPointPerRecord[i], actualPointsPerRecord[i]);
					// The record's initial X offset becomes its start offset, and the shared
					// xIncrement is read as seconds. The root builds the absolute trigger time
					// from that record's seconds, fraction and offset.
					curWaveform.Configure(new PrecisionTimeSpan((decimal)initialXOffset[i]), PrecisionTimeSpan.FromSeconds(xIncrement), Root.CreateAbsoluteTriggerTime(initialXTimeSeconds[i], initialXTimeFraction[i], initialXOffset[i]));
					curWaveform.Flags = flags[i];
					// Counted one record at a time. If setup throws for a later record, the count
					// still reflects the records completed before it.
					typedWaveforms.ValidWaveformCount++;
				}
				// Set once on the collection, so every record in it shares the same scale and
				// offset.
				typedWaveforms.Scale = scale;
				typedWaveforms.Offset = offset;
				
				// The poll runs after all metadata is stored, so an error it raises arrives with
				// the collection already updated.
				PollInstrumentErrors();
								
				// The same object that was passed in or created, so a caller reusing a collection
				// sees it updated in place.
				return typedWaveforms;

            }
		}

        /// <summary>
        /// The 32-bit complex counterpart of the fetch above. The flow, checks and metadata
        /// handling are the same; only the sample type and the bridge call differ.
        /// </summary>
        [DriverMethod]
		[NotSupported(new string[] { "U5309A", "U5310A", "SA220P", "SA220E", "SA230P", "SA240P" })]
		[NimbusCompilerCreation(GetPropertyFrom = "Interface", ModifyMethod = "FetchMultiRecordWaveform", IfArgumentChanged = "waveforms", OutputWaveformFetchMethod = WaveformFetchMethod.SpecificWaveformsX)]
		IAqMD3DDCWaveformCollection<AqMD3ComplexSampleInt32> IAqMD3DDCCore.FetchMultiRecordWaveform(long firstRecord, long numberOfRecords, long offsetWithinRecord, long numberOfPointsPerRecord, [NullAllowed] IAqMD3DDCWaveformCollection<AqMD3ComplexSampleInt32> waveforms)
		{
            using (AcquireLock())
            {
				CheckDisposed();

                if (InstrumentIsModel("U5309A")) { throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
                if (InstrumentIsModel("U5310A")) { throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		        if ( InstrumentIsModel("SA220P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		        if ( InstrumentIsModel("SA220E")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		        if ( InstrumentIsModel("SA230P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		        if ( InstrumentIsModel("SA240P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}

				// Setup
		        AqMD3ComplexSampleInt32[]	dataBuffer  = null;
				
				long							actualRecords =0;
				
				long[]						actualPointsPerRecord = null;

				long[]						firstValidPointPerRecord = null;

				double[]						initialXOffset = null;

				double[]						initialXTimeSeconds =null;

				
				 double[]							initialXTimeFraction=null;

				
				double 						xIncrement = 0.0;

				 double							scale = 0.0;

				 double							offset = 0.0;
				
				int[]						flags = null;
				
				if (waveforms == null)
				{
                    // The created collection is sized from the request itself, so the count and
                    // capacity checks below compare against the same numbers it was made with.
                    waveforms = Root.Acquisition.CreateDDCWaveformCollectionComplexSampleInt32(numberOfRecords, numberOfPointsPerRecord);
				}
                AqMD3DDCWaveformCollection<AqMD3ComplexSampleInt32> typedWaveforms = waveforms as AqMD3DDCWaveformCollection<AqMD3ComplexSampleInt32>;
                if (!(waveforms is IAqMD3WaveformCollectionIdentity) || typedWaveforms == null)
				{
					throw ErrorService.OperationNotSupported(
																	"Waveform collection not supported (not made through AqMD3).",
																	"FetchMultiRecordWaveform"
																  );
				}
				// recordsSize is numberOfRecords, e.g. 0 and 4 give 4. It is
				// checked against WaveformCount before any instrument access.
				long recordsSize = numberOfRecords;
				// pointsSize is compared with the per-waveform capacity. The offset within the
				// record is not added, so 1000 points at offset 100 still needs only capacity
				// 1000.
				long pointsSize = numberOfPointsPerRecord;
				if (waveforms.WaveformCount < recordsSize)
				{
					throw new InvalidOperationException(
						string.Format(
							"DDC waveform collection is too small to fit requested data. Waveform records = {0}, requested records = {1}.",
							waveforms.WaveformCount,
							recordsSize
						)
					);
				}
				if (waveforms.WaveformCapacity < pointsSize)
				{
					throw new InvalidOperationException(
						string.Format(
							"DDC waveform capacity is too small to fit requested data. Waveform capacity = {0}, requested samples = {1}.",
							waveforms.WaveformCapacity,
							pointsSize
						)
					);
				}

				// Pass existing buffer to pull samples into
				dataBuffer = typedWaveforms.DataBuffer;
				// Calls the bridge's Int32 fetch with the collection's existing 32-bit buffer and
				// the unchanged request arguments.
				Instrument.DDCCores[ PhysicalName].FetchMultiRecordWaveformInt32(	
							firstRecord, 			// firstRecord
							numberOfRecords, 			// numberOfRecords
							offsetWithinRecord, 			// offsetWithinRecord
							numberOfPointsPerRecord, 			// numberOfPointsPerRecord
							ref	dataBuffer, 			// dataBuffer
							out	actualRecords, 			// actualRecords
							out	actualPointsPerRecord, 			// actualPointsPerRecord
							out	firstValidPointPerRecord, 			// firstValidPointPerRecord
							out	initialXOffset, 			// initialXOffset
							out	initialXTimeSeconds, 			// initialXTimeSeconds
							out	initialXTimeFraction, 			// initialXTimeFraction
							out	xIncrement, 			// xIncrement
							out	scale, 			// scale
							out	offset, 			// offset
							out	flags 			// flags
						);

				// This is the same object as typedWaveforms, reached through the interface. The
				// reset has the same effect as in the other fetch methods.
				waveforms.ValidWaveformCount = 0;
				// Iterates over the records the bridge reports, e.g. 4 requested and 4 returned
				// gives ValidWaveformCount 4.
				for (int i = 0; i < actualRecords; i++)
				{
					AqMD3DDCWaveform<AqMD3ComplexSampleInt32> curWaveform = typedWaveforms.GetWaveformAt(i);
					curWaveform.SetValidDataRange(firstValidPointPerRecord[i], actualPointsPerRecord[i]);
					curWaveform.Configure(new PrecisionTimeSpan((decimal)initialXOffset[i]), PrecisionTimeSpan.FromSeconds(xIncrement), Root.CreateAbsoluteTriggerTime(initialXTimeSeconds[i], initialXTimeFraction[i], initialXOffset[i]));
					curWaveform.Flags = flags[i];
					typedWaveforms.ValidWaveformCount++;
				}
				// Scale and offset from this fetch overwrite whatever the collection held before.
				typedWaveforms.Scale = scale;
				typedWaveforms.Offset = offset;
				
				PollInstrumentErrors();
								
				return typedWaveforms;

            }
		}
        /// <summary>
        /// Raw 16-bit fetch over a short collection. It follows the same steps as the complex
        /// fetches but uses the raw collection types and the bridge's raw Int16 fetch.
        /// </summary>
        [DriverMethod]
		[NotSupported(new string[] { "U5309A", "U5310A", "SA220P", "SA220E", "SA230P", "SA240P" })]
		[NimbusCompilerCreation(GetPropertyFrom = "Interface", ModifyMethod = "FetchMultiRecordRawWaveform", IfArgumentChanged = "waveforms", OutputWaveformFetchMethod = WaveformFetchMethod.SpecificWaveformsX)]
		IAqMD3DDCRawWaveformCollection<short> IAqMD3DDCCore.FetchMultiRecordRawWaveform(long firstRecord, long numberOfRecords, long offsetWithinRecord, long numberOfPointsPerRecord, [NullAllowed] IAqMD3DDCRawWaveformCollection<short> waveforms)
		{
            using (AcquireLock())
            {
				CheckDisposed();

                if (InstrumentIsModel("U5309A")) { throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
                if (InstrumentIsModel("U5310A")) { throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		        if ( InstrumentIsModel("SA220P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		        if ( InstrumentIsModel("SA220E")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		        if ( InstrumentIsModel("SA230P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		        if ( InstrumentIsModel("SA240P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}

				// Setup
		        short[]	dataBuffer  = null;
				
				long							actualRecords =0;
				
				long[]						actualPointsPerRecord = null;

				long[]						firstValidPointPerRecord = null;

				double[]						initialXOffset = null;

				double[]						initialXTimeSeconds =null;

				
				 double[]							initialXTimeFraction=null;

				
				double 						xIncrement = 0.0;

				 double							scale = 0.0;

				 double							offset = 0.0;
				
				int[]						flags = null;
				
				if (waveforms == null)
				{
                    // A created raw collection gets twice numberOfPointsPerRecord as its size
                    // argument, e.g. a 500-point request gives 1000. The complex overloads pass
                    // the point count unchanged.
                    waveforms = Root.Acquisition.CreateDDCRawWaveformCollectionInt16(numberOfRecords, numberOfPointsPerRecord*2);
				}
                AqMD3DDCRawWaveformCollection<short> typedWaveforms = waveforms as AqMD3DDCRawWaveformCollection<short>;
                if (!(waveforms is IAqMD3WaveformCollectionIdentity) || typedWaveforms == null)
				{
					throw ErrorService.OperationNotSupported(
																	"Waveform collection not supported (not made through AqMD3).",
																	"FetchMultiRecordRawWaveform"
																  );
				}
				// Both checks use the numbers as requested, not doubled. A caller-supplied raw
				// collection therefore passes with a capacity of numberOfPointsPerRecord, e.g. 500
				// for a 500-point request.
				long recordsSize = numberOfRecords;
				long pointsSize = numberOfPointsPerRecord;
				if (waveforms.WaveformCount < recordsSize)
				{
					throw new InvalidOperationException(
						string.Format(
							"DDC waveform collection is too small to fit requested data. Waveform records = {0}, requested records = {1}.",
							waveforms.WaveformCount,
							recordsSize
						)
					);
				}
				if (waveforms.WaveformCapacity < pointsSize)
				{
					throw new InvalidOperationException(
						string.Format(
							"DDC waveform capacity is too small to fit requested data. Waveform capacity = {0}, requested samples = {1}.",
							waveforms.WaveformCapacity,
							pointsSize
						)
					);
				}

				// Pass existing buffer to pull samples into
				dataBuffer = typedWaveforms.DataBuffer;
				// The raw buffer of shorts goes in by ref. The per-record outputs are the same set
				// as in the complex fetches.
				Instrument.DDCCores[ PhysicalName].FetchMultiRecordRawWaveformInt16(	
							firstRecord, 			// firstRecord
							numberOfRecords, 			// numberOfRecords
							offsetWithinRecord, 			// offsetWithinRecord
							numberOfPointsPerRecord, 			// numberOfPointsPerRecord
							ref	dataBuffer, 			// dataBuffer
							out	actualRecords, 			// actualRecords
							out	actualPointsPerRecord, 			// actualPointsPerRecord
							out	firstValidPointPerRecord, 			// firstValidPointPerRecord
							out	initialXOffset, 			// initialXOffset
							out	initialXTimeSeconds, 			// initialXTimeSeconds
							out	initialXTimeFraction, 			// initialXTimeFraction
							out	xIncrement, 			// xIncrement
							out	scale, 			// scale
							out	offset, 			// offset
							out	flags 			// flags
						);

				// Reset after the bridge call, as in the other fetches. A failed fetch leaves the
				// previous valid count in place.
				typedWaveforms.ValidWaveformCount = 0;
				for (int i = 0; i < actualRecords; i++)
				{
					AqMD3DDCRawWaveform<short> curWaveform = typedWaveforms.GetWaveformAt(i);
					curWaveform.SetValidDataRange(firstValidPointPerRecord[i], actualPointsPerRecord[i]);
					curWaveform.Configure(new PrecisionTimeSpan((decimal)initialXOffset[i]), PrecisionTimeSpan.FromSeconds(xIncrement), Root.CreateAbsoluteTriggerTime(initialXTimeSeconds[i], initialXTimeFraction[i], initialXOffset[i]));
					curWaveform.Flags = flags[i];
					typedWaveforms.ValidWaveformCount++;
				}
				// Scale and offset are stored on the collection and are not applied to the raw
				// samples here.
				typedWaveforms.Scale = scale;
				typedWaveforms.Offset = offset;
				
				PollInstrumentErrors();
								
				return typedWaveforms;

            }
		}

        /// <summary>
        /// Raw 32-bit fetch into an int collection. It mirrors the short overload step for step.
        /// </summary>
        [DriverMethod]
		[NotSupported(new string[] { "U5309A", "U5310A", "SA220P", "SA220E", "SA230P", "SA240P" })]
		[NimbusCompilerCreation(GetPropertyFrom = "Interface", ModifyMethod = "FetchMultiRecordRawWaveform", IfArgumentChanged = "waveforms", OutputWaveformFetchMethod = WaveformFetchMethod.SpecificWaveformsX)]
		IAqMD3DDCRawWaveformCollection<int> IAqMD3DDCCore.FetchMultiRecordRawWaveform(long firstRecord, long numberOfRecords, long offsetWithinRecord, long numberOfPointsPerRecord, [NullAllowed] IAqMD3DDCRawWaveformCollection<int> waveforms)
		{
            using (AcquireLock())
            {
				CheckDisposed();

                if (InstrumentIsModel("U5309A")) { throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
                if (InstrumentIsModel("U5310A")) { throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		        if ( InstrumentIsModel("SA220P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		        if ( InstrumentIsModel("SA220E")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		        if ( InstrumentIsModel("SA230P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}
		        if ( InstrumentIsModel("SA240P")) {throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodInfo.GetCurrentMethod().Name, Session.InstrumentModel);}

				// Setup
		        int[]	dataBuffer  = null;
				
				long							actualRecords =0;
				
				long[]						actualPointsPerRecord = null;

				long[]						firstValidPointPerRecord = null;

				double[]						initialXOffset = null;

				double[]						initialXTimeSeconds =null;

				
				 double[]							initialXTimeFraction=null;

				
				double 						xIncrement = 0.0;

				 double							scale = 0.0;

				 double							offset = 0.0;
				
				int[]						flags = null;
				
				if (waveforms == null)
				{
                    // As in the short overload, the size argument is numberOfPointsPerRecord * 2,
                    // e.g. 250 points gives 500.
                    waveforms = Root.Acquisition.CreateDDCRawWaveformCollectionInt32(numberOfRecords, numberOfPointsPerRecord*2);
				}
                AqMD3DDCRawWaveformCollection<int> typedWaveforms = waveforms as AqMD3DDCRawWaveformCollection<int>;
                if (!(waveforms is IAqMD3WaveformCollectionIdentity) || typedWaveforms == null)
				{
					throw ErrorService.OperationNotSupported(
																	"Waveform collection not supported (not made through AqMD3).",
																	"FetchMultiRecordRawWaveform"
																  );
				}
				// Checked against the request as given, so WaveformCapacity must be at least
				// numberOfPointsPerRecord and WaveformCount at least numberOfRecords.
				long recordsSize = numberOfRecords;
				long pointsSize = numberOfPointsPerRecord;
				if (waveforms.WaveformCount < recordsSize)
				{
					throw new InvalidOperationException(
						string.Format(
							"DDC waveform collection is too small to fit requested data. Waveform records = {0}, requested records = {1}.",
							waveforms.WaveformCount,
							recordsSize
						)
					);
				}
				if (waveforms.WaveformCapacity < pointsSize)
				{
					throw new InvalidOperationException(
						string.Format(
							"DDC waveform capacity is too small to fit requested data. Waveform capacity = {0}, requested samples = {1}.",
							waveforms.WaveformCapacity,
							pointsSize
						)
					);
				}

				// Pass existing buffer to pull samples into
				dataBuffer = typedWaveforms.DataBuffer;
				// Calls the bridge's raw Int32 fetch with the collection's int buffer. The other
				// arguments pass through unchanged.
				Instrument.DDCCores[ PhysicalName].FetchMultiRecordRawWaveformInt32(	
							firstRecord, 			// firstRecord
							numberOfRecords, 			// numberOfRecords
							offsetWithinRecord, 			// offsetWithinRecord
							numberOfPointsPerRecord, 			// numberOfPointsPerRecord
							ref	dataBuffer, 			// dataBuffer
							out	actualRecords, 			// actualRecords
							out	actualPointsPerRecord, 			// actualPointsPerRecord
							out	firstValidPointPerRecord, 			// firstValidPointPerRecord
							out	initialXOffset, 			// initialXOffset
							out	initialXTimeSeconds, 			// initialXTimeSeconds
							out	initialXTimeFraction, 			// initialXTimeFraction
							out	xIncrement, 			// xIncrement
							out	scale, 			// scale
							out	offset, 			// offset
							out	flags 			// flags
						);

				// Cleared before the loop, so the final count equals the number of records set up
				// in this fetch.
				typedWaveforms.ValidWaveformCount = 0;
				for (int i = 0; i < actualRecords; i++)
				{
					AqMD3DDCRawWaveform<int> curWaveform = typedWaveforms.GetWaveformAt(i);
					curWaveform.SetValidDataRange(firstValidPointPerRecord[i], actualPointsPerRecord[i]);
					curWaveform.Configure(new PrecisionTimeSpan((decimal)initialXOffset[i]), PrecisionTimeSpan.FromSeconds(xIncrement), Root.CreateAbsoluteTriggerTime(initialXTimeSeconds[i], initialXTimeFraction[i], initialXOffset[i]));
					curWaveform.Flags = flags[i];
					typedWaveforms.ValidWaveformCount++;
				}
				// One scale and one offset cover every record of this raw collection.
				typedWaveforms.Scale = scale;
				typedWaveforms.Offset = offset;
				
				PollInstrumentErrors();
								
				// Returns the typed collection, which is the same object the caller passed in or
				// the one created above.
				return typedWaveforms;

            }
		}
        #endregion

	}
}
