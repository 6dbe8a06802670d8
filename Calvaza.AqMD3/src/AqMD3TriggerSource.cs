namespace Calvaza.AqMD3
{
    /// <summary>
    /// This is one trigger-source repeated capability that implements both the IVI digitizer
    /// trigger interfaces and the vendor interfaces. The IVI members map enums and forward to the
    /// vendor members, which call the instrument.
    /// </summary>
    [global::ZennoVex.Nimbus.PhysicalNames("", UseQualifiedNames = false)]
    internal sealed class AqMD3TriggerSource : global::ZennoVex.Nimbus.RepCap, global::Ivi.Digitizer.IIviDigitizerTriggerSource, global::Ivi.Driver.IIviRepeatedCapabilityIdentification, global::Ivi.Digitizer.IIviDigitizerTriggerEdge, global::Ivi.Digitizer.IIviDigitizerTriggerGlitch, global::Ivi.Digitizer.IIviDigitizerTriggerRunt, global::Ivi.Digitizer.IIviDigitizerTriggerTV, global::Ivi.Digitizer.IIviDigitizerTriggerWidth, global::Ivi.Digitizer.IIviDigitizerTriggerWindow, global::Calvaza.AqMD3.IAqMD3TriggerSource, global::Calvaza.AqMD3.IAqMD3TriggerSourceSelfTrigger, global::Calvaza.AqMD3.IAqMD3TriggerSourceSelfTriggerSquareWave, global::Calvaza.AqMD3.IAqMD3TriggerSourceSelfTriggerCustomWave, global::Calvaza.AqMD3.IAqMD3TriggerEdge, global::Calvaza.AqMD3.IAqMD3TriggerSourceMagnitude
    {
        /// <summary />
        public AqMD3TriggerSource()
            : base()
        {
        }


        // Root is the root class.  Use it to get objects that are not contained by AqMD3TriggerSource.
        // For example, to get the Logger object, use:
        //
        //     Root.Logger
        //
        private new global::Calvaza.AqMD3.AqMD3 Root { get { return (global::Calvaza.AqMD3.AqMD3)base.Root; } }

        // Instrument is the object that you use to access the Instrument driver.
        // For example, to call the driver's Abort method, use:
        //
        //     Instrument.Abort()
        //
        private global::Calvaza.AqMD3.Bridge.Instrument Instrument { get { return this.Root.Instrument; } }

		/// <summary>
		/// Sets how the trigger source affects the acquisition.
		/// </summary>
		/// <value>
		/// The default value is Positive.
		/// </value>
		/// <remarks>
		/// The description for each value is as follows.
		/// <para />
		/// Positive: Specifies that the acquisition starts when the trigger source crosses the specified threshold with a positive slope.
		/// <para />
		/// Negative: Specifies that the acquisition starts when the trigger source crosses the specified threshold with a negative slope.
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        global::Ivi.Digitizer.Slope global::Ivi.Digitizer.IIviDigitizerTriggerEdge.Slope
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                // Declarations
                global::Calvaza.AqMD3.Bridge.TriggerSlope slope;
                global::Ivi.Digitizer.Slope returnValue;
                // Locals
                // PreDriverCallCodeBlock
                // DriverCall
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // This reads through the vendor Slope property, which takes the lock again
                    // while this one is held. The lock must therefore allow the same thread to
                    // enter again. That vendor property also polls instrument errors itself.
                    slope = ((global::Calvaza.AqMD3.IAqMD3TriggerEdge)this).Slope;
                    // The vendor slope read here is mapped onto the IVI slope. A vendor value with
                    // no IVI counterpart raises UnexpectedResponse instead of being passed on, so
                    // callers of the IVI interface only ever see Positive or Negative.
                    switch (slope)
                    {
                        case Bridge.TriggerSlope.Negative:
                            returnValue = global::Ivi.Digitizer.Slope.Negative;
                            this.PollInstrumentErrors();
                            break;
                        case Bridge.TriggerSlope.Positive:
                            returnValue = global::Ivi.Digitizer.Slope.Positive;
                            this.PollInstrumentErrors();
                            break;
                        default:
                            throw global::ZennoVex.Nimbus.ErrorService.UnexpectedResponse(string.Format("Value '{0}' not supported by IviDigitizer class.", slope.ToString()));
                    }
                }
                // PostDriverCallCodeBlock
                // OutArgAssignments
                return returnValue;
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                // Locals
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Only Positive and Negative are accepted. Any other value throws before
                    // anything reaches the instrument, so the current slope stays as it was.
                    switch (value)
                    {
                        case Ivi.Digitizer.Slope.Positive:
                            ((global::Calvaza.AqMD3.IAqMD3TriggerEdge)this).Slope = Bridge.TriggerSlope.Positive;
                            break;
                        case Ivi.Digitizer.Slope.Negative:
                            ((global::Calvaza.AqMD3.IAqMD3TriggerEdge)this).Slope = Bridge.TriggerSlope.Negative;
                            break;
                        default:
                            throw global::ZennoVex.Nimbus.ErrorService.ValueNotSupported("Slope", value.ToString());
                    }
                    // PreDriverCallCodeBlock
                    // DriverCall
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
            }
        }

		/// <summary>
		/// This method instructs the instrument to prepare to recognize
		/// an edge trigger.  The IviDigitizer.Trigger.Type property is 
		/// automatically changed to Edge and the remainder of the session 
		/// is directed towards configuring the edge trigger. Use the Trigger.Type 
		/// property to change the trigger type.  The Configure triggering 
		/// parameters are the level, slope.
		/// </summary>
		/// <param name="level">The level to trigger off of.</param>
		/// <param name="slope">The direction the trigger should be configured to.   </param>
		/// <remarks>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverMethod]
        [global::ZennoVex.Nimbus.NimbusCompilerModified]
        void global::Ivi.Digitizer.IIviDigitizerTriggerEdge.Configure(double level, global::Ivi.Digitizer.Slope slope)
        {
            // Declarations
            global::Calvaza.AqMD3.Bridge.TriggerSlope localSlope;
            // Locals
            // PreDriverCallCodeBlock
            // DriverCall
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // The slope is mapped before the vendor Configure call. An unsupported slope
                // therefore throws with neither the level nor the slope changed on the instrument.
                switch (slope)
                {
                    case Ivi.Digitizer.Slope.Positive:
                        localSlope = Bridge.TriggerSlope.Positive;
                        break;
                    case Ivi.Digitizer.Slope.Negative:
                        localSlope = Bridge.TriggerSlope.Negative;
                        break;
                    default:
                        throw global::ZennoVex.Nimbus.ErrorService.ValueNotSupported("Slope", slope.ToString());
                }
                ((global::Calvaza.AqMD3.IAqMD3TriggerEdge)this).Configure(level, localSlope);
                // PostDriverCallCodeBlock
                this.PollInstrumentErrors();
            }
            // OutArgAssignments
        }


		/// <summary>
		/// Sets the glitch trigger Condition.  The condition options are as follows.
		/// <para />
		/// GreaterThan: Specifies the acquisition start when the signal crosses the specified threshold before the specified width of time elapses. The following digitizer buffer is centered at the glitch trigger event.
		/// <para />
		/// LessThan: Specifies the acquisition start when the signal crosses the specified threshold before the specified width of time elapses. The following digitizer buffer is centered at the glitch trigger event.
		/// </summary>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        global::Ivi.Digitizer.GlitchCondition global::Ivi.Digitizer.IIviDigitizerTriggerGlitch.Condition
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Glitch triggering is never carried out by this class, and every glitch
                    // member throws. CheckDisposed runs first, so a disposed session reports
                    // disposal rather than lack of support.
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerGlitch", "Condition");
                }
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerGlitch", "Condition");
                }
            }
        }

		/// <summary>
		/// Specifies the polarity of the glitch, with respect to the threshold.  The polar options
		/// are Positive or Negative.
		/// </summary>
        [global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        global::Ivi.Digitizer.GlitchPolarity global::Ivi.Digitizer.IIviDigitizerTriggerGlitch.Polarity
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerGlitch", "Polarity");
                }
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerGlitch", "Polarity");
                }
            }
        }

		/// <summary>Specifies duration, in seconds, for which the Signal must 
		/// cross the threshold.</summary>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        global::Ivi.Driver.PrecisionTimeSpan global::Ivi.Digitizer.IIviDigitizerTriggerGlitch.Width
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerGlitch", "Width");
                }
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerGlitch", "Width");
                }
            }
        }

		/// <summary>
		/// Acquires samples starting when the signal level cross a given 
		/// threshold before or after a given width of time. 
		/// </summary>
		/// <param name="level">The level to trigger off of.</param>
		/// <param name="width">
		/// Specifies the duration, in seconds, for which the signal must cross the 
		/// threshold.
		/// </param>
		/// <param name="polarity">
		/// Specifies the polarity of the glitch, with respect to threshold.
		/// </param>
		/// <param name="condition">
		/// Specifies the glitch condition as a greater than or a less than threshold.
		/// </param>
		/// <remarks>
		/// <para>The condition options are as follows.</para>
		/// <para>GreaterThan: Specifies the acquisition start when the signal crosses the specified threshold before the specified width 
		/// elapses.</para>
		/// <para>LessThan: Specifies the acquisition start after the specified width elapses. </para>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverMethod]
        [global::ZennoVex.Nimbus.NimbusCompilerModified]
        void global::Ivi.Digitizer.IIviDigitizerTriggerGlitch.Configure(double level, global::Ivi.Driver.PrecisionTimeSpan width, global::Ivi.Digitizer.GlitchPolarity polarity, global::Ivi.Digitizer.GlitchCondition condition)
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // Configure on the glitch interface always throws, whatever its arguments.
                throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerGlitch", "Configure");
            }
        }

		/// <summary>
		/// Specifies the polarity of the threshold crossing that resulted in the trigger.  
		/// The polar options are Positive or Negative.
		/// </summary>
		/// <param name="value">The value to establish the runt polarity property at the instrument.  </param>
		/// <value>
		/// The default value is Positive.
		/// </value>
		/// <remarks>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        [global::ZennoVex.Nimbus.NotSupported("SummitFamily")]
        global::Ivi.Digitizer.RuntPolarity global::Ivi.Digitizer.IIviDigitizerTriggerRunt.Polarity
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // SummitFamily instruments get the model-specific error. All other instruments
                    // still fall through to the generic not-supported error, so this getter never
                    // returns.
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerRunt", "Polarity");
                }
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerRunt", "Polarity");
                }
            }
        }

		/// <summary>
		/// Specifies the high threshold voltage that the signal must cross in order 
		/// to acquire.  Signal crossings must occur in either the ascending 
		/// or descending direction in the time specified by the Width property.  
		/// </summary>
		/// <param name="value">The value to establish the runt threshold high property at the instrument.  </param>
		/// <value>
		/// </value>
		/// <remarks>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        [global::ZennoVex.Nimbus.NotSupported("SummitFamily")]
        double global::Ivi.Digitizer.IIviDigitizerTriggerRunt.ThresholdHigh
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerRunt", "ThresholdHigh");
                }
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerRunt", "ThresholdHigh");
                }
            }
        }

		/// <summary>
		/// Specifies the low threshold voltage which the signal must cross in order to acquire.  
		/// Signal crossings must occur in either the ascending or descending direction in 
		/// the time specified by the Width property.  
		/// </summary>
		/// <param name="value">The value to establish the runt threshold low property at the instrument.  </param>
		/// <value>
		/// </value>
		/// <remarks>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        [global::ZennoVex.Nimbus.NotSupported("SummitFamily")]
        double global::Ivi.Digitizer.IIviDigitizerTriggerRunt.ThresholdLow
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerRunt", "ThresholdLow");
                }
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerRunt", "ThresholdLow");
                }
            }
        }

		/// <summary>
		/// Acquisitions starts when the signal level crosses one threshold and 
		/// then crosses another before the specified width of time elapses.   
		/// </summary>
		/// <param name="thresholdLow">
		/// Specifies the low threshold voltage that the signal must cross in order to 
		/// trigger.  Signal crossings must occur in either the ascending or 
		/// descending direction in the time specified by width parameter  
		/// below.
		/// </param>
		/// <param name="thresholdHigh">
		/// Specifies the high threshold voltage that the signal must cross in order 
		/// to trigger.  Signal crossings must occur in either the ascending 
		/// or descending direction in the time specified by width parameter 
		/// below.
		/// </param>
		/// <param name="polarity">Specifies the polarity of the threshold crossing that resulted in the trigger.</param>
		/// <remarks>
		/// The polarity options are as follows:
		/// <para>
		/// Positive: Specifies the acquisition start when the signal crosses the first specified 
		/// threshold with a positive slope and then crosses the second specified 
		/// threshold with a negative slope before the specified width of time 
		/// elapses.
		/// </para>
		/// <para>
		/// Negative: Specifies the acquisition start when the signal crosses the first specified 
		/// threshold with a negative slope and then crosses the second specified 
		/// threshold with a positive slope before the specified width of time 
		/// elapses.
		/// </para>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverMethod]
        [global::ZennoVex.Nimbus.NotSupported("SummitFamily")]
        [global::ZennoVex.Nimbus.NimbusCompilerModified]
        void global::Ivi.Digitizer.IIviDigitizerTriggerRunt.Configure(double thresholdLow, double thresholdHigh, global::Ivi.Digitizer.RuntPolarity polarity)
        {
            // Declarations
            // Locals
            // PreDriverCallCodeBlock
            // DriverCall
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // Runt Configure never reaches the instrument. The family check only decides which
                // of the two errors is raised.
                if (InstrumentInFamily("SummitFamily"))
                {
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                }
                throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerRunt", "Configure");
            }
            // OutArgAssignments
        }

		/// <summary>
		/// Establishes the coupling properties for the trigger source.
		/// </summary>
		/// <value>
		/// The default value is DC.
		/// </value>
		/// <remarks>
		/// The values are described below.
		/// <para />
		/// AC: Specifies that the trigger source is AC coupled.
		/// <para />
		/// DC: Specifies that the trigger source is DC coupled.
		/// <para />
		/// HFReject: Removes all frequencies above 30 kHz.
		/// <para />
		/// LFReject: Blocks DC and frequencies below 15 kHz.
		/// <para />
		/// NoiseReject: Reduces the frequency response.  Because noise generally occurs in the higher frequencies, the frequency response is also reduced in that range.
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        global::Ivi.Digitizer.TriggerCoupling global::Ivi.Digitizer.IIviDigitizerTriggerSource.Coupling
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                // Declarations
                global::Calvaza.AqMD3.Bridge.TriggerCoupling coupling;
                global::Ivi.Digitizer.TriggerCoupling returnValue;
                // Locals
                // PreDriverCallCodeBlock
                // DriverCall
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    coupling = ((global::Calvaza.AqMD3.IAqMD3TriggerSource)this).Coupling;
                    // This covers the five IVI couplings. Any other vendor coupling raises
                    // UnexpectedResponse, and PollInstrumentErrors runs only when the mapping
                    // succeeds.
                    switch (coupling)
                    {
                        case Bridge.TriggerCoupling.AC:
                            returnValue = global::Ivi.Digitizer.TriggerCoupling.AC;
                            this.PollInstrumentErrors();
                            break;
                        case Bridge.TriggerCoupling.DC:
                            returnValue = global::Ivi.Digitizer.TriggerCoupling.DC;
                            this.PollInstrumentErrors();
                            break;
                        case Bridge.TriggerCoupling.NoiseReject:
                            returnValue = global::Ivi.Digitizer.TriggerCoupling.NoiseReject;
                            this.PollInstrumentErrors();
                            break;
                        case Bridge.TriggerCoupling.HFReject:
                            returnValue = global::Ivi.Digitizer.TriggerCoupling.HFReject;
                            this.PollInstrumentErrors();
                            break;
                        case Bridge.TriggerCoupling.LFReject:
                            returnValue = global::Ivi.Digitizer.TriggerCoupling.LFReject;
                            this.PollInstrumentErrors();
                            break;
                        default:
                            throw global::ZennoVex.Nimbus.ErrorService.UnexpectedResponse(string.Format("Value '{0}' not supported by IviDigitizer class.", coupling.ToString()));
                    }
                }
                // PostDriverCallCodeBlock
                // OutArgAssignments
                return returnValue;
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                // Locals
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Each IVI coupling maps to the vendor coupling of the same name. An unknown
                    // value throws before the instrument is touched.
                    switch (value)
                    {
                        case Ivi.Digitizer.TriggerCoupling.AC:
                            ((global::Calvaza.AqMD3.IAqMD3TriggerSource)this).Coupling = Bridge.TriggerCoupling.AC;
                            break;
                        case Ivi.Digitizer.TriggerCoupling.DC:
                            ((global::Calvaza.AqMD3.IAqMD3TriggerSource)this).Coupling = Bridge.TriggerCoupling.DC;
                            break;
                        case Ivi.Digitizer.TriggerCoupling.HFReject:
                            ((global::Calvaza.AqMD3.IAqMD3TriggerSource)this).Coupling = Bridge.TriggerCoupling.HFReject;
                            break;
                        case Ivi.Digitizer.TriggerCoupling.LFReject:
                            ((global::Calvaza.AqMD3.IAqMD3TriggerSource)this).Coupling = Bridge.TriggerCoupling.LFReject;
                            break;
                        case Ivi.Digitizer.TriggerCoupling.NoiseReject:
                            ((global::Calvaza.AqMD3.IAqMD3TriggerSource)this).Coupling = Bridge.TriggerCoupling.NoiseReject;
                            break;
                        default:
                            throw global::ZennoVex.Nimbus.ErrorService.ValueNotSupported("Coupling", value.ToString());
                    }
                    // PreDriverCallCodeBlock
                    // DriverCall
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
            }
        }

		/// <summary>
		/// Provides access to the <i>IviDigitizerTriggerEdge</i> object that controls the edge trigger properties.
		/// </summary>
		/// <value>
		/// Refer to the IviDigitizerTriggerEdge help file for specific property and method information.
		/// </value>
		/// <remarks>
		/// To change the trigger source, configure the Trigger.Source property to the desired source.
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty(SuppressPollInstrumentErrors = true)]
        global::Ivi.Digitizer.IIviDigitizerTriggerEdge global::Ivi.Digitizer.IIviDigitizerTriggerSource.Edge
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                // Declarations
                global::Ivi.Digitizer.IIviDigitizerTriggerEdge returnValue;
                // Locals
                // PreDriverCallCodeBlock
                // DriverCall
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Every sub-interface getter returns this same object, so Edge, Glitch, Runt,
                    // TV, Width, Window and the vendor sub-objects share one state and one lock.
                    // SuppressPollInstrumentErrors fits here because no instrument call is made.
                    returnValue = this;
                    // PostDriverCallCodeBlock
                    // OutArgAssignments
                }
                return returnValue;
            }
        }

		/// <summary>
		/// Provides access to the <i>IviDigitizerTriggerGlitch</i> object that controls the glitch trigger properties.   
		/// </summary>
		/// <value>
		/// Refer to the IviDigitizerTriggerGlitch help file for specific property and method information.
		/// </value>
		/// <remarks>
		/// To change the trigger source, configure the Trigger.Source property to the desired source.
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty(SuppressPollInstrumentErrors = true)]
        global::Ivi.Digitizer.IIviDigitizerTriggerGlitch global::Ivi.Digitizer.IIviDigitizerTriggerSource.Glitch
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                // Declarations
                global::Ivi.Digitizer.IIviDigitizerTriggerGlitch returnValue;
                // Locals
                // PreDriverCallCodeBlock
                // DriverCall
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    returnValue = this;
                    // PostDriverCallCodeBlock
                    // OutArgAssignments
                }
                return returnValue;
            }
        }

		///<summary>
		/// Returns the dead band value.		
		///</summary>
		///<value>
		///The default value is 0.0.
		///</value>		
		///<remarks>
		///The hysteresis option is an optional parameter. Instruments that do not support
		///hysteresis ignore this value.  If 0.0 is passed in for the hysteresis option,
		///the optimum value for the model and trigger level is defined and used by the instrument.  
		///</remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        double global::Ivi.Digitizer.IIviDigitizerTriggerSource.Hysteresis
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                // Declarations
                double returnValue;
                // Locals
                // PreDriverCallCodeBlock
                // DriverCall
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    returnValue = ((global::Calvaza.AqMD3.IAqMD3TriggerSource)this).Hysteresis;
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
                // OutArgAssignments
                return returnValue;
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                // Locals
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // PreDriverCallCodeBlock
                    // DriverCall
                    ((global::Calvaza.AqMD3.IAqMD3TriggerSource)this).Hysteresis = value;
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
            }
        }

		/// <summary>
		/// Sets the trigger level. See help for specific device for constraints on this value.
		/// </summary>
		/// <value>
		/// Default value is 0 volts.
		/// </value>
		/// <remarks>
		/// <para />
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        double global::Ivi.Digitizer.IIviDigitizerTriggerSource.Level
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                // Declarations
                double returnValue;
                // Locals
                // PreDriverCallCodeBlock
                // DriverCall
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    returnValue = ((global::Calvaza.AqMD3.IAqMD3TriggerSource)this).Level;
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
                // OutArgAssignments
                return returnValue;
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                // Locals
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // PreDriverCallCodeBlock
                    // DriverCall
                    ((global::Calvaza.AqMD3.IAqMD3TriggerSource)this).Level = value;
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
            }
        }

		/// <summary>
		/// Provides access to the <i>IviDigitizerTriggerRunt</i> object that controls the runt trigger properties.   
		/// </summary>
		/// <value>
		/// Refer to the IviDigitizerTriggerRunt help file for specific property and method information.
		/// </value>
		/// <remarks>
		/// To change the trigger source, configure the Trigger.Source property to the desired source.
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty(SuppressPollInstrumentErrors = true)]
        global::Ivi.Digitizer.IIviDigitizerTriggerRunt global::Ivi.Digitizer.IIviDigitizerTriggerSource.Runt
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                // Declarations
                global::Ivi.Digitizer.IIviDigitizerTriggerRunt returnValue;
                // Locals
                // PreDriverCallCodeBlock
                // DriverCall
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    returnValue = this;
                    // PostDriverCallCodeBlock
                    // OutArgAssignments
                }
                return returnValue;
            }
        }

		/// <summary>
		/// Provides access to the <i>IviDigitizerTriggerTV</i> object that controls the TV trigger properties.   
		/// </summary>
		/// <value>
		/// Refer to the IviDigitizerTriggerTV help file for specific property and method information.
		/// </value>
		/// <remarks>
		/// To change the trigger source, configure the Trigger.Source property to the desired source.
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty(SuppressPollInstrumentErrors = true)]
        global::Ivi.Digitizer.IIviDigitizerTriggerTV global::Ivi.Digitizer.IIviDigitizerTriggerSource.TV
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                // Declarations
                global::Ivi.Digitizer.IIviDigitizerTriggerTV returnValue;
                // Locals
                // PreDriverCallCodeBlock
                // DriverCall
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    returnValue = this;
                    // PostDriverCallCodeBlock
                    // OutArgAssignments
                }
                return returnValue;
            }
        }

		/// <summary>
		/// Establishes the type of trigger to be employed.
		/// </summary>
		/// <value>
		/// Default value is TriggerType.Edge.
		/// </value>
		/// <remarks>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        global::Ivi.Digitizer.TriggerType global::Ivi.Digitizer.IIviDigitizerTriggerSource.Type
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                // Declarations
                global::Calvaza.AqMD3.Bridge.TriggerType triggerType;
                global::Ivi.Digitizer.TriggerType returnValue;
                // Locals
                // PreDriverCallCodeBlock
                // DriverCall
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    triggerType = ((global::Calvaza.AqMD3.IAqMD3TriggerSource)this).Type;
                    // Six trigger types map one-to-one. A vendor type outside these six raises
                    // UnexpectedResponse instead of returning a guessed IVI type.
                    switch (triggerType)
                    {
                        case Bridge.TriggerType.Edge:
                            returnValue = global::Ivi.Digitizer.TriggerType.Edge;
                            this.PollInstrumentErrors();
                            break;
                        case Bridge.TriggerType.Width:
                            returnValue = global::Ivi.Digitizer.TriggerType.Width;
                            this.PollInstrumentErrors();
                            break;
                        case Bridge.TriggerType.Runt:
                            returnValue = global::Ivi.Digitizer.TriggerType.Runt;
                            this.PollInstrumentErrors();
                            break;
                        case Bridge.TriggerType.Glitch:
                            returnValue = global::Ivi.Digitizer.TriggerType.Glitch;
                            this.PollInstrumentErrors();
                            break;
                        case Bridge.TriggerType.TV:
                            returnValue = global::Ivi.Digitizer.TriggerType.TV;
                            this.PollInstrumentErrors();
                            break;
                        case Bridge.TriggerType.Window:
                            returnValue = global::Ivi.Digitizer.TriggerType.Window;
                            this.PollInstrumentErrors();
                            break;
                        default:
                            throw global::ZennoVex.Nimbus.ErrorService.UnexpectedResponse(string.Format("Value '{0}' not supported by IviDigitizer class.", triggerType.ToString()));
                    }
                }
                // PostDriverCallCodeBlock
                // OutArgAssignments
                return returnValue;
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                // Locals
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // The IVI type is written through the vendor Type property. Selecting Glitch,
                    // Runt, TV, Width or Window is accepted here even though this class throws for
                    // the matching sub-interface members.
                    switch (value)
                    {
                        case Ivi.Digitizer.TriggerType.Edge:
                            ((global::Calvaza.AqMD3.IAqMD3TriggerSource)this).Type = Bridge.TriggerType.Edge;
                            break;
                        case Ivi.Digitizer.TriggerType.Glitch:
                            ((global::Calvaza.AqMD3.IAqMD3TriggerSource)this).Type = Bridge.TriggerType.Glitch;
                            break;
                        case Ivi.Digitizer.TriggerType.Runt:
                            ((global::Calvaza.AqMD3.IAqMD3TriggerSource)this).Type = Bridge.TriggerType.Runt;
                            break;
                        case Ivi.Digitizer.TriggerType.TV:
                            ((global::Calvaza.AqMD3.IAqMD3TriggerSource)this).Type = Bridge.TriggerType.TV;
                            break;
                        case Ivi.Digitizer.TriggerType.Width:
                            ((global::Calvaza.AqMD3.IAqMD3TriggerSource)this).Type = Bridge.TriggerType.Width;
                            break;
                        case Ivi.Digitizer.TriggerType.Window:
                            ((global::Calvaza.AqMD3.IAqMD3TriggerSource)this).Type = Bridge.TriggerType.Window;
                            break;
                        default:
                            throw global::ZennoVex.Nimbus.ErrorService.ValueNotSupported("TriggerType", value.ToString());
                    }
                    // PreDriverCallCodeBlock
                    // DriverCall
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
            }
        }

		/// <summary>
		/// Provides access to the <i>IviDigitizerTriggerWidth</i> object that controls the width trigger properties.   
		/// </summary>
		/// <value>
		/// Refer to the IviDigitizerTriggerWidth help file for specific property and method information.
		/// </value>
		/// <remarks>
		/// To change the trigger source, configure the Trigger.Source property to the desired source.
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty(SuppressPollInstrumentErrors = true)]
        global::Ivi.Digitizer.IIviDigitizerTriggerWidth global::Ivi.Digitizer.IIviDigitizerTriggerSource.Width
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                // Declarations
                global::Ivi.Digitizer.IIviDigitizerTriggerWidth returnValue;
                // Locals
                // PreDriverCallCodeBlock
                // DriverCall
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    returnValue = this;
                    // PostDriverCallCodeBlock
                    // OutArgAssignments
                }
                return returnValue;
            }
        }

		/// <summary>
		/// Provides access to the <i>IviDigitizerTriggerWindow</i> object that controls the Window trigger properties.   
		/// </summary>
		/// <value>
		/// Refer to the IviDigitizerTriggerWindow help file for specific property and method information.
		/// </value>
		/// <remarks>
		/// To change the trigger source, configure the Trigger.Source property to the desired source.
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty(SuppressPollInstrumentErrors = true)]
        global::Ivi.Digitizer.IIviDigitizerTriggerWindow global::Ivi.Digitizer.IIviDigitizerTriggerSource.Window
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                // Declarations
                global::Ivi.Digitizer.IIviDigitizerTriggerWindow returnValue;
                // Locals
                // PreDriverCallCodeBlock
                // DriverCall
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    returnValue = this;
                    // PostDriverCallCodeBlock
                    // OutArgAssignments
                }
                return returnValue;
            }
        }

		/// <summary>
		/// Specifies line number the digitizer waits for when a field is passed.
		/// </summary>
		/// <value>
		/// The default value is 50.
		/// The minimum value is 1.
		/// The maximum value is 625.
		/// </value>
		/// <remarks>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        [global::ZennoVex.Nimbus.NotSupported("SummitFamily")]
        int global::Ivi.Digitizer.IIviDigitizerTriggerTV.LineNumber
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // TV members follow the same pattern: a model-specific error for SummitFamily,
                    // otherwise a generic one. No TV setting is ever sent.
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerTV", "LineNumber");
                }
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerTV", "LineNumber");
                }
            }
        }

		/// <summary>
		/// Specifies the polarity of trigger event.
		/// </summary>
		/// <value>
		/// The default value is Positive.
		/// </value>
		/// <remarks>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        [global::ZennoVex.Nimbus.NotSupported("SummitFamily")]
        global::Ivi.Digitizer.TVTriggerPolarity global::Ivi.Digitizer.IIviDigitizerTriggerTV.Polarity
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerTV", "Polarity");
                }
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerTV", "Polarity");
                }
            }
        }

		/// <summary>
		/// Specifies the TV signal format.
		/// </summary>
		/// <value>
		/// The default value is PALM.
		/// </value>
		/// <remarks>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        [global::ZennoVex.Nimbus.NotSupported("SummitFamily")]
        global::Ivi.Digitizer.TVSignalFormat global::Ivi.Digitizer.IIviDigitizerTriggerTV.SignalFormat
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerTV", "SignalFormat");
                }
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerTV", "SignalFormat");
                }
            }
        }

		/// <summary>
		/// Specifies which part of the TV signal to trigger.
		/// </summary>
		/// <value>
		/// The default value is the FieldEven.
		/// </value>
		/// <remarks>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.NotSupported("SummitFamily")]
        global::Ivi.Digitizer.TVTriggerEvent global::Ivi.Digitizer.IIviDigitizerTriggerTV.TriggerEvent
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerTV", "TriggerEvent");
                }
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerTV", "TriggerEvent");
                }
            }
        }

		/// <summary>
		/// This function configures the TV trigger settings.
		/// </summary>
		/// <param name="signalFormat">PALBGHIDNTSCM - specifies the TV signal format PALBGHID, NTSC ...</param>
		/// <param name="triggerEvent">Specifies which part of the TV signal to trigger.</param>
		/// <param name="polarity">Specifies the polarity of trigger event.</param>
		/// <remarks>
		/// <para>The TVTriggerEvent options are as follows:</para>
		/// <para>
		/// Line: Specifies which input line to trigger.
		/// </para>
		/// <para>
		/// FieldOdd: Specifies that the acquisition starts when the signal sync 
		/// pulse of odd field occurs after the holdoff time elapses after the 
		/// previous trigger.
		/// </para>
		/// <para>
		/// FieldEven: Specifies that the acquisition starts when the signal sync 
		/// pulse of even field occurs after the holdoff time elapses after the 
		/// previous trigger.
		/// </para>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverMethod]
        [global::ZennoVex.Nimbus.NotSupported("SummitFamily")]
        [global::ZennoVex.Nimbus.NimbusCompilerModified]
        void global::Ivi.Digitizer.IIviDigitizerTriggerTV.Configure(global::Ivi.Digitizer.TVSignalFormat signalFormat, global::Ivi.Digitizer.TVTriggerEvent triggerEvent, global::Ivi.Digitizer.TVTriggerPolarity polarity)
        {
            // Declarations
            // Locals
            // PreDriverCallCodeBlock
            // DriverCall
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (InstrumentInFamily("SummitFamily"))
                {
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                }
                throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerTV", "Configure");
            }
            // OutArgAssignments
        }

		/// <summary>
		/// Specifies the trigger condition for the width trigger.
		/// </summary>
		/// <value>
		/// The default value is WithinRange.
		/// </value>
		/// <remarks>
		/// These enums indicates the condition for the width to occur in.
		/// <para />
		/// WithinRange Specifies that the acquisition starts when the first edge crosses the low threshold 
		/// from the idle state and travels in the direction defined by the first edge.
		/// The acquisition starts when the same edge crosses the high threshold before the width 
		/// elapses.
		/// <para />
		/// OutsideRange Specifies that the acquisition starts when the first edge crosses the high threshold 
		/// from the idle state and travels in the direction defined by the first edge.
		/// The acquisition starts when the same edge crosses the low threshold after the width 
		/// elapses.
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        [global::ZennoVex.Nimbus.NotSupported("SummitFamily")]
        global::Ivi.Digitizer.WidthCondition global::Ivi.Digitizer.IIviDigitizerTriggerWidth.Condition
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Width triggering throws on every instrument. The family check only chooses
                    // the error kind.
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerWidth", "Condition");
                }
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerWidth", "Condition");
                }
            }
        }

		/// <summary>
		/// Specifies the polarity of threshold crossing.
		/// </summary>
		/// <value>
		/// The default value is Positive.
		/// </value>
		/// <remarks>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        [global::ZennoVex.Nimbus.NotSupported("SummitFamily")]
        global::Ivi.Digitizer.WidthPolarity global::Ivi.Digitizer.IIviDigitizerTriggerWidth.Polarity
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerWidth", "Polarity");
                }
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerWidth", "Polarity");
                }
            }
        }

		/// <summary>
		/// Specifies the high time threshold for trigger qualification.
		/// <para />
		/// If the Condition is set to WithinRange, then the signal must cross the
		/// trigger threshold within this specified high time threshold in order to be 
		/// an acceptable trigger.
		/// <para />
		/// If the Condition is set to OutsideRange, then the signal must cross the
		/// trigger threshold outside this specified high time threshold in order to be 
		/// an acceptable trigger.
		/// </summary>
		/// <value>
		/// Minimum value is zero.
		/// </value>
		/// <remarks>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        [global::ZennoVex.Nimbus.NotSupported("SummitFamily")]
        global::Ivi.Driver.PrecisionTimeSpan global::Ivi.Digitizer.IIviDigitizerTriggerWidth.ThresholdHigh
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerWidth", "ThresholdHigh");
                }
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerWidth", "ThresholdHigh");
                }
            }
        }

		/// <summary>
		/// Specifies the low time threshold for trigger qualification.
		/// <para />
		/// If the Condition is set to WithinRange, then the signal must cross the
		/// trigger threshold within this specified low time threshold in order to be 
		/// an acceptable trigger.
		/// <para />
		/// If the Condition is set to OutsideRange, then the signal must cross the
		/// trigger threshold outside this specified low time threshold in order to be 
		/// an acceptable trigger.
		/// </summary>
		/// <value>
		/// The default value is 1.0E-9 seconds.  
		/// The minimum value is 0.0 seconds.  
		/// The maximum value is 1.0 seconds.  
		/// Because it is a PrecisionTimeSpan, the range of possible values is 
		/// far greater than the above values, but your device may not support the range.
		/// </value>
		/// <remarks>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        [global::ZennoVex.Nimbus.NotSupported("SummitFamily")]
        global::Ivi.Driver.PrecisionTimeSpan global::Ivi.Digitizer.IIviDigitizerTriggerWidth.ThresholdLow
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerWidth", "ThresholdLow");
                }
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerWidth", "ThresholdLow");
                }
            }
        }

		/// <summary>
		/// Acquires samples starting when the signal level crosses one 
		/// threshold and then crosses another before or after a given width of time. 
		/// </summary>
		/// <param name="level">The level to trigger off of.</param>
		/// <param name="thresholdLow">
		/// Specifies the low threshold voltage which the signal must cross in order 
		/// to trigger.  Signal crossings must occur in either the ascending 
		/// or descending direction in the time specified by width parameter 
		/// below.
		/// </param>
		/// <param name="thresholdHigh">
		/// Specifies the high threshold voltage which the signal must cross in order
		/// to trigger.  Signal crossings must occur in either the ascending
		/// or descending direction in the time specified by the width parameter
		/// below.
		/// </param>
		/// <param name="polarity">Specifies the polarity of the threshold crossing that resulted in the trigger.</param>
		/// <param name="condition">Specifies the trigger condition for the width trigger.</param>
		/// <remarks>
		/// Polarity:
		/// <para />
		/// Positive: Specifies the acquistion to start when the signal crosses the 
		/// second specified threshold with a positive slope and then crosses 
		/// the second specified threshold with a positive slope before or after 
		/// the specified width of time elapses.
		/// <para />
		/// Negative: Specifies the acquistion to start when the signal crosses the 
		/// second specified threshold with a negative slope and then crosses 
		/// the second specified threshold with a negative slope before or after 
		/// the specified width of time elapses.
		/// <para />
		/// Condition:
		/// <para />
		/// WithinRange: Specifies that the acquisition starts when the signal 
		/// crosses the low threshold and then crosses the high threshold before 
		/// the specified width of time elapses.
		/// <para />
		/// OutsideRange: Specifies that the acquisition starts when the signal 
		/// crosses the low threshold and then crosses the high threshold after 
		/// the specified width of time elapses.  
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverMethod]
        [global::ZennoVex.Nimbus.NotSupported("SummitFamily")]
        [global::ZennoVex.Nimbus.NimbusCompilerModified]
        void global::Ivi.Digitizer.IIviDigitizerTriggerWidth.Configure(double level, global::Ivi.Driver.PrecisionTimeSpan thresholdLow, global::Ivi.Driver.PrecisionTimeSpan thresholdHigh, global::Ivi.Digitizer.WidthPolarity polarity, global::Ivi.Digitizer.WidthCondition condition)
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // None of the five Configure arguments are checked, because the call throws before
                // they are used.
                if (InstrumentInFamily("SummitFamily"))
                {
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                }
                throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerWidth", "Configure");
            }
        }

		/// <summary>
		/// Specifies the trigger condition for the window trigger.
		/// </summary>
		/// <value>
		/// The default value is Inside.
		/// </value>
		/// <remarks>
		/// <para>
		/// Inside: Specifies that the acquisition starts when the signal crosses the low threshold and the high threshold has not been crossed. The acquisition continues until the digitizer has filled the record
		/// </para>
		/// <para>
		/// Outside: Specifies that the acquisition starts when the signal crosses the high threshold and the low threshold has not been crossed. The acquistion continues until the digitizer has filled the record.
		/// </para>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        [global::ZennoVex.Nimbus.NotSupported("SummitFamily")]
        global::Ivi.Digitizer.WindowCondition global::Ivi.Digitizer.IIviDigitizerTriggerWindow.Condition
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Window members throw on every instrument. The family test only selects the
                    // error kind.
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerWindow", "Condition");
                }
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerWindow", "Condition");
                }
            }
        }

		/// <summary>
		/// Specifies the high threshold voltage which the signal must attain or cross in order
		/// to trigger.
		/// </summary>
		/// <value>
		/// Minimum value is zero.
		/// </value>
		/// <remarks>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        [global::ZennoVex.Nimbus.NotSupported("SummitFamily")]
        double global::Ivi.Digitizer.IIviDigitizerTriggerWindow.ThresholdHigh
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerWindow", "ThresholdHigh");
                }
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerWindow", "ThresholdHigh");
                }
            }
        }

		/// <summary>
		/// Specifies the low threshold voltage which the signal must attain or cross in order to 
		/// trigger.  
		/// </summary>
		/// <value>
		/// Minimum value is zero.  
		/// </value>
		/// <remarks>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        [global::ZennoVex.Nimbus.NotSupported("SummitFamily")]
        double global::Ivi.Digitizer.IIviDigitizerTriggerWindow.ThresholdLow
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerWindow", "ThresholdLow");
                }
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (InstrumentInFamily("SummitFamily"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerWindow", "ThresholdLow");
                }
            }
        }

		/// <summary>
		/// This method configures parameters used to qualify the window trigger.  
		/// </summary>
		/// <param name="thresholdLow">Specifies the low threshold voltage which the signal must attain or cross in order to trigger.  </param>
		/// <param name="thresholdHigh">Specifies the high threshold voltage which the signal must attain or cross in order to trigger.  </param>
		/// <param name="condition">Specifies the trigger condition for the window trigger.</param>
		/// <remarks>
		/// These enums indicate the condition for the width to occur.
		/// <para />
		/// Inside:Specifies that the acquisition starts when the signal crosses the 
		/// low threshold and the high threshold has not been crossed. The 
		/// acquisition continues until the digitizer has filled the record.
		/// <para />
		/// Outside:Specifies that the acquisition starts when the signal crosses 
		/// the high threshold and the low threshold has not been crossed. The 
		/// acquisition continues until the digitizer has filled the record.
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverMethod]
        [global::ZennoVex.Nimbus.NotSupported("SummitFamily")]
        [global::ZennoVex.Nimbus.NimbusCompilerModified]
        void global::Ivi.Digitizer.IIviDigitizerTriggerWindow.Configure(double thresholdLow, double thresholdHigh, global::Ivi.Digitizer.WindowCondition condition)
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // Window Configure never forwards its thresholds or condition.
                if (InstrumentInFamily("SummitFamily"))
                {
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                }
                throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviDigitizerTriggerWindow", "Configure");
            }
        }


        /// <summary>
        /// Gets the name used to identify this IVI repeated capability.
        /// </summary>
        /// <returns>
        /// Physical name of the repeated capability.
        /// </returns>
        [global::ZennoVex.Nimbus.DriverProperty(SuppressPollInstrumentErrors=true)]
        string global::Ivi.Driver.IIviRepeatedCapabilityIdentification.Name
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                // Declarations
                string returnValue;
                // Locals
                // PreDriverCallCodeBlock
                // DriverCall
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // This returns the repeated-capability name held by the base class, with no
                    // instrument access, so error polling is suppressed.
                    returnValue = this.Name;
                    // PostDriverCallCodeBlock
                    // OutArgAssignments
                }
                return returnValue;
            }
        }

		/// <summary>
		/// Sets how the trigger source affects the acquisition.
		/// </summary>
		/// <value>
		/// The default value is Positive.
		/// </value>
		/// <remarks>
		/// The description for each value is as follows.
		/// <para />
		/// Positive: Specifies that the acquisition starts when the trigger source crosses the specified threshold with a positive slope.
		/// <para />
		/// Negative: Specifies that the acquisition starts when the trigger source crosses the specified threshold with a negative slope.
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        global::Calvaza.AqMD3.Bridge.TriggerSlope global::Calvaza.AqMD3.IAqMD3TriggerEdge.Slope
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                // Declarations
                global::Calvaza.AqMD3.Bridge.TriggerSlope returnValue;
                // Locals
                // PreDriverCallCodeBlock
                // DriverCall
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // PhysicalName selects this repeated-capability instance in the instrument's
                    // trigger source collection. Every vendor member addresses the instrument this
                    // way.
                    returnValue = this.Instrument.Trigger.Sources[this.PhysicalName].Edge.Slope;
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
                // OutArgAssignments
                return returnValue;
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                // Locals
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // PreDriverCallCodeBlock
                    // DriverCall
                    this.Instrument.Trigger.Sources[this.PhysicalName].Edge.Slope = value;
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
            }
        }

		/// <summary>
		/// Sets the level and slope for the edge trigger.  
		/// </summary>
		/// <param name="level">Specifies the level at which the trigger occurs. </param>
		/// <param name="slope">Specifies the direction that the signal must travel to be a trigger event. </param>
		/// <remarks>
		/// The descriptions for the slope feature are as follows.
		/// <para />
		/// Positive: Specifies that the acquisition starts when the trigger source crosses the specified threshold with a positive slope.
		/// <para />
		/// Negative: Specifies that the acquisition starts when the trigger source crosses the specified threshold with a negative slope.
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverMethod]
        [global::ZennoVex.Nimbus.NimbusCompilerModified]
        void global::Calvaza.AqMD3.IAqMD3TriggerEdge.Configure(double level, global::Calvaza.AqMD3.Bridge.TriggerSlope slope)
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // Level and slope are sent in one call, so both are applied together instead of
                // through two separate property writes.
                this.Instrument.Trigger.Sources[this.PhysicalName].Edge.Configure(level, slope);
                // PostDriverCallCodeBlock
                this.PollInstrumentErrors();
            }
        }

		/// <summary>
		/// Provides access to the TriggerSourceSelfTrigger object for this instrument.  This object provides instrument-specific functionality to configure self-triggers.
		/// </summary>/// <remarks>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty(SuppressPollInstrumentErrors = true)]
        global::Calvaza.AqMD3.IAqMD3TriggerSourceSelfTrigger global::Calvaza.AqMD3.IAqMD3TriggerSource.SelfTrigger
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                // Declarations
                global::Calvaza.AqMD3.IAqMD3TriggerSourceSelfTrigger returnValue;
                // Locals
                // PreDriverCallCodeBlock
                // DriverCall
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // This returns this object as the self-trigger interface. SquareWave and
                    // CustomWave below do the same.
                    returnValue = this;
                    // PostDriverCallCodeBlock
                    // OutArgAssignments
                }
                return returnValue;
            }
        }

		/// <summary>
		/// Sets the type of coupling to use for the trigger source.  
		/// </summary>
		/// <value>
		/// The default value is DC. 
		/// </value>
		/// <remarks>
		/// The descriptions for the coupling types are as follows.
		/// <para />
		/// AC: Specifies that the trigger source is AC coupled.
		/// <para />
		/// DC: Specifies that the trigger source is DC coupled.
		/// <para />
		/// HFReject: Specifies that the signal is low-pass filtered to attenuate the 
		/// high frequencies before being received by the trigger circuit.
		/// <para />
		/// LFReject: Specifies that the signal is DC blocked and is low-pass 
		/// filtered to attenuate the low frequencies before being received by 
		/// the trigger circuit.
		/// <para />
		/// NoiseReject: Specifies that the signal is low-pass filtered, attenuating 
		/// the high frequencies before being received by the trigger circuit. 
		/// The amount of noise reject attenuation is instrument dependent; use 
		/// this enumeration when you want to reject noise but are working with 
		/// low frequency DC signals that are attenuated by HFRejection.
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        global::Calvaza.AqMD3.Bridge.TriggerCoupling global::Calvaza.AqMD3.IAqMD3TriggerSource.Coupling
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                // Declarations
                global::Calvaza.AqMD3.Bridge.TriggerCoupling returnValue;
                // Locals
                // PreDriverCallCodeBlock
                // DriverCall
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    returnValue = this.Instrument.Trigger.Sources[this.PhysicalName].Coupling;
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
                // OutArgAssignments
                return returnValue;
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                // Locals
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // PreDriverCallCodeBlock
                    // DriverCall
                    this.Instrument.Trigger.Sources[this.PhysicalName].Coupling = value;
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
            }
        }

		/// <summary>
		/// Selects the dead band value. Expressed in Volts.
		/// </summary>
		/// <value>
		/// The default value is 0.0.
		/// </value>
		/// <remarks>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        double global::Calvaza.AqMD3.IAqMD3TriggerSource.Hysteresis
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                // Declarations
                double returnValue;
                // Locals
                // PreDriverCallCodeBlock
                // DriverCall
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    returnValue = this.Instrument.Trigger.Sources[this.PhysicalName].Hysteresis;
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
                // OutArgAssignments
                return returnValue;
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                // Locals
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // PreDriverCallCodeBlock
                    // DriverCall
                    this.Instrument.Trigger.Sources[this.PhysicalName].Hysteresis = value;
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
            }
        }

		/// <summary>
		/// Designates the trigger level for the trigger source. The allowed range and default value 
		/// depend upon the coupling, range, and option as documented at 
		/// the IviScope top-level help page. Expressed in Volts.
		/// </summary>
		/// <value>
		/// The default value is 0.0 Volts.
		/// </value>
		/// <remarks>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        double global::Calvaza.AqMD3.IAqMD3TriggerSource.Level
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                // Declarations
                double returnValue;
                // Locals
                // PreDriverCallCodeBlock
                // DriverCall
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    returnValue = this.Instrument.Trigger.Sources[this.PhysicalName].Level;
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
                // OutArgAssignments
                return returnValue;
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                // Locals
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // PreDriverCallCodeBlock
                    // DriverCall
                    this.Instrument.Trigger.Sources[this.PhysicalName].Level = value;
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
            }
        }

		/// <summary>
		/// Establishes the type of trigger to be employed.
		/// </summary>
		/// <value>
		/// The default value is Edge.
		/// </value>
		/// <remarks>
		/// <para />
		/// Acquistion starts when a trigger event occurs meeting the trigger condition 
		/// that results from the specified edge.
		/// Width: 
		/// <para />
		/// Acquistions starts when the signal crosses the low threshold 
		/// and travels in the direction defined by the first edge. Acquisition 
		/// starts when the same edge crosses the high threshold before the 
		/// specified width of time elapses.
		/// <para />
		/// Runt:
		/// <para />
		/// Acquistion starts when the signal level crosses one threshold and 
		/// then crosses another before the specified width of time elapses.
		/// <para />
		/// Glitch
		/// <para />
		/// Acquistion starts when the signal crosses the specified threshold 
		/// before or after the specified width of time elapses.
		/// <para />
		/// TV 
		/// <para />
		/// Acquisition starts when a TV trigger event occurs.
		/// <para />
		/// Window:
		/// <para />
		/// Acquistion starts when the signal crosses the specified threshold (low or high). 
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        global::Calvaza.AqMD3.Bridge.TriggerType global::Calvaza.AqMD3.IAqMD3TriggerSource.Type
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                // Declarations
                global::Calvaza.AqMD3.Bridge.TriggerType returnValue;
                // Locals
                // PreDriverCallCodeBlock
                // DriverCall
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    returnValue = this.Instrument.Trigger.Sources[this.PhysicalName].Type;
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
                // OutArgAssignments
                return returnValue;
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                // Locals
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // PreDriverCallCodeBlock
                    // DriverCall
                    this.Instrument.Trigger.Sources[this.PhysicalName].Type = value;
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
            }
        }

		/// <summary>
		/// Provides access to the TriggerSourceEdge object for this instrument.  This object provides instrument-specific functionality to configure edges.
		/// </summary>/// <remarks>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty(SuppressPollInstrumentErrors = true)]
        global::Calvaza.AqMD3.IAqMD3TriggerEdge global::Calvaza.AqMD3.IAqMD3TriggerSource.Edge
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                // Declarations
                global::Calvaza.AqMD3.IAqMD3TriggerEdge returnValue;
                // Locals
                // PreDriverCallCodeBlock
                // DriverCall
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    returnValue = this;
                    // PostDriverCallCodeBlock
                    // OutArgAssignments
                }
                return returnValue;
            }
        }

		/// <summary>
		/// Provides access to the TriggerSourceMagnitude object for this instrument.  
		/// This object provides instrument-specific functionality to configure 
		/// magnitude settings.
		/// </summary>
		[global::ZennoVex.Nimbus.DriverProperty(SuppressPollInstrumentErrors = true)]
        global::Calvaza.AqMD3.IAqMD3TriggerSourceMagnitude global::Calvaza.AqMD3.IAqMD3TriggerSource.Magnitude
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                // Declarations
                global::Calvaza.AqMD3.IAqMD3TriggerSourceMagnitude returnValue;
                // Locals
                // PreDriverCallCodeBlock
                // DriverCall
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    returnValue = this;
                    // PostDriverCallCodeBlock
                    // OutArgAssignments
                }
                return returnValue;
            }
        }

		/// <summary>
		/// Provides access to the TriggerSourceSelfTriggerSquareWave object for 
		/// this instrument.  This object provides instrument-specific functionality 
		/// to configure self_triggers.
		/// </summary>
		/// <remarks>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty(SuppressPollInstrumentErrors = true)]
        global::Calvaza.AqMD3.IAqMD3TriggerSourceSelfTriggerSquareWave global::Calvaza.AqMD3.IAqMD3TriggerSourceSelfTrigger.SquareWave
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                // Declarations
                global::Calvaza.AqMD3.IAqMD3TriggerSourceSelfTriggerSquareWave returnValue;
                // Locals
                // PreDriverCallCodeBlock
                // DriverCall
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // This is the same object, so square-wave settings share this source's
                    // PhysicalName and lock.
                    returnValue = this;
                    // PostDriverCallCodeBlock
                    // OutArgAssignments
                }
                return returnValue;
            }
        }

		/// <summary>
		/// Provides access to the TriggerSourceSelfTriggerCustomWave object for 
		/// this instrument.  This object provides instrument-specific functionality 
		/// to configure self-triggers.
		/// </summary>
		/// <remarks>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty(SuppressPollInstrumentErrors = true)]
        global::Calvaza.AqMD3.IAqMD3TriggerSourceSelfTriggerCustomWave global::Calvaza.AqMD3.IAqMD3TriggerSourceSelfTrigger.CustomWave
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                // Declarations
                global::Calvaza.AqMD3.IAqMD3TriggerSourceSelfTriggerCustomWave returnValue;
                // Locals
                // PreDriverCallCodeBlock
                // DriverCall
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    returnValue = this;
                    // PostDriverCallCodeBlock
                    // OutArgAssignments
                }
                return returnValue;
            }
        }

		/// <summary>
		/// Sets the the mode the function internally if self-trigger a self-trigger. 
		/// See the SelfTriggerMode class for more details.
		/// </summary>
		/// <value>
		/// The default value is No.
		/// </value>
		/// <remarks>
		/// The values are described below.
		/// <para />
		/// No:The input is not self trigger. Typically, this is the case.
		/// <para />
		/// Square: The internally generating square wave eeds to trigger. Currently not supported
		/// on any instrument driver
		/// <para />
		/// CustomWave: The internally generating waveform is registered to a configuration file
		/// and it must be trigger.  Currently not supported on any instrument
		/// driver.
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        global::Calvaza.AqMD3.Bridge.SelfTriggerMode global::Calvaza.AqMD3.IAqMD3TriggerSourceSelfTrigger.Mode
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                // Declarations
                global::Calvaza.AqMD3.Bridge.SelfTriggerMode returnValue;
                // Locals
                // PreDriverCallCodeBlock
                // DriverCall
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    returnValue = this.Instrument.Trigger.Sources[this.PhysicalName].SelfTrigger.Mode;
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
                // OutArgAssignments
                return returnValue;
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                // Locals
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // PreDriverCallCodeBlock
                    // DriverCall
                    this.Instrument.Trigger.Sources[this.PhysicalName].SelfTrigger.Mode = value;
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
            }
        }

		/// <summary>
		/// Stops the generation of the function.
		/// </summary>
		/// <remarks>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverMethod]
        [global::ZennoVex.Nimbus.NimbusCompilerModified]
        void global::Calvaza.AqMD3.IAqMD3TriggerSourceSelfTrigger.AbortGeneration()
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // This stops self-trigger generation on this source only, the one selected by
                // PhysicalName.
                this.Instrument.Trigger.Sources[this.PhysicalName].SelfTrigger.AbortGeneration();
                // PostDriverCallCodeBlock
                this.PollInstrumentErrors();
            }
        }

		/// <summary>
		/// Initiates the generation of the function.
		/// </summary>
		/// <remarks>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverMethod]
        [global::ZennoVex.Nimbus.NimbusCompilerModified]
        void global::Calvaza.AqMD3.IAqMD3TriggerSourceSelfTrigger.InitiateGeneration()
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // This starts self-trigger generation on this source. The waveform settings are
                // whatever was configured before this call.
                this.Instrument.Trigger.Sources[this.PhysicalName].SelfTrigger.InitiateGeneration();
                // PostDriverCallCodeBlock
                this.PollInstrumentErrors();
            }
        }

		/// <summary>
		/// Specifies the duration of the output pulse when using *Fast triggering models only.
		/// </summary>
		/// <value>
		/// Minimum value of 5ns with 2.5ns second increments.
		/// Maximum value of 60ns with 2.5ns second increments.
		/// </value>
		/// <remarks>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        [global::ZennoVex.Nimbus.NotSupported("SA220P", "SA220E", "SA240P", "SA230P")]
        double global::Calvaza.AqMD3.IAqMD3TriggerSourceSelfTrigger.PulseDuration
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                // Declarations
                double returnValue;
                // Locals
                // PreDriverCallCodeBlock
                // DriverCall
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Four models are rejected before any instrument access. Each check throws the
                    // same error, so their order does not change the outcome.
                    if (InstrumentIsModel("SA220P"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    if (InstrumentIsModel("SA220E"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    if (InstrumentIsModel("SA240P"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    if (InstrumentIsModel("SA230P"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    returnValue = this.Instrument.Trigger.Sources[this.PhysicalName].SelfTrigger.PulseDuration;
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
                // OutArgAssignments
                return returnValue;
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                // Locals
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // The same four-model rejection as the getter, so a write to an unsupported
                    // model never reaches the instrument.
                    if (InstrumentIsModel("SA220P"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    if (InstrumentIsModel("SA220E"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    if (InstrumentIsModel("SA240P"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    if (InstrumentIsModel("SA230P"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    // PreDriverCallCodeBlock
                    // DriverCall
                    this.Instrument.Trigger.Sources[this.PhysicalName].SelfTrigger.PulseDuration = value;
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
            }
        }

		/// <summary>
		/// Load a custom wave signal from a configuration file.  
		/// It must be written in the IviScope  format.
		/// </summary>
		/// <remarks>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverMethod]
        [global::ZennoVex.Nimbus.NotSupported("SA220P", "SA220E", "SA230P", "SA240P")]
        [global::ZennoVex.Nimbus.NimbusCompilerModified]
        void global::Calvaza.AqMD3.IAqMD3TriggerSourceSelfTriggerCustomWave.LoadConfigurationFile(string path)
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // The model checks come before the null check. On an unsupported model a null path
                // therefore yields the model error, not ArgumentNullException.
                if (InstrumentIsModel("SA220P"))
                {
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                }
                if (InstrumentIsModel("SA220E"))
                {
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                }
                if (InstrumentIsModel("SA230P"))
                {
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                }
                if (InstrumentIsModel("SA240P"))
                {
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                }
                // A null path is rejected here. An empty or missing file is left to the vendor
                // loader.
                if (path == null)
                {
                    throw new System.ArgumentNullException("path");
                }
                this.Instrument.Trigger.Sources[this.PhysicalName].SelfTrigger.CustomWave.LoadConfigurationFile(path);
                // PostDriverCallCodeBlock
                this.PollInstrumentErrors();
            }
        }

		/// <summary>
		/// Sets the square wave duty cycle.
		/// </summary>
		/// <value>
		/// Minimum value is 0.0.
		/// Maximum value is 1.0.
		/// The default value is .50.
		/// </value>
		/// <remarks>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        double global::Calvaza.AqMD3.IAqMD3TriggerSourceSelfTriggerSquareWave.DutyCycle
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                // Declarations
                double returnValue;
                // Locals
                // PreDriverCallCodeBlock
                // DriverCall
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    returnValue = this.Instrument.Trigger.Sources[this.PhysicalName].SelfTrigger.SquareWave.DutyCycle;
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
                // OutArgAssignments
                return returnValue;
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                // Locals
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // PreDriverCallCodeBlock
                    // DriverCall
                    this.Instrument.Trigger.Sources[this.PhysicalName].SelfTrigger.SquareWave.DutyCycle = value;
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
            }
        }

		/// <summary>
		/// Sets the square wave frequency.  
		/// </summary>
		/// <value>
		/// The default value is 100.0 Hz.
		/// Minimum value is 0.0 Hz.
		/// </value>
		/// <remarks>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        double global::Calvaza.AqMD3.IAqMD3TriggerSourceSelfTriggerSquareWave.Frequency
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                // Declarations
                double returnValue;
                // Locals
                // PreDriverCallCodeBlock
                // DriverCall
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    returnValue = this.Instrument.Trigger.Sources[this.PhysicalName].SelfTrigger.SquareWave.Frequency;
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
                // OutArgAssignments
                return returnValue;
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                // Locals
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // PreDriverCallCodeBlock
                    // DriverCall
                    this.Instrument.Trigger.Sources[this.PhysicalName].SelfTrigger.SquareWave.Frequency = value;
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
            }
        }

		/// <summary>
		/// Selects the polarity of the signal used for triggering the acquisition. 
		/// </summary>
		/// <value>
		/// The default value is TriggerSlope.Positive. 
		/// </value>
		/// <remarks>
		/// The descriptions for each slope are as follows.
		/// <para />
		/// TriggerSlope.Positive: Specifies that the acquisition starts when the trigger signal crosses the specified high threshold with a positive slope. 
		/// <para />
		/// TriggerSlope.Negative: Specifies that the acquisition starts when the trigger signal crosses the specified high threshold with a negative slope. 
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        global::Calvaza.AqMD3.Bridge.TriggerSlope global::Calvaza.AqMD3.IAqMD3TriggerSourceSelfTriggerSquareWave.Slope
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                // Declarations
                global::Calvaza.AqMD3.Bridge.TriggerSlope returnValue;
                // Locals
                // PreDriverCallCodeBlock
                // DriverCall
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    returnValue = this.Instrument.Trigger.Sources[this.PhysicalName].SelfTrigger.SquareWave.Slope;
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
                // OutArgAssignments
                return returnValue;
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                // Locals
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // PreDriverCallCodeBlock
                    // DriverCall
                    this.Instrument.Trigger.Sources[this.PhysicalName].SelfTrigger.SquareWave.Slope = value;
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
            }
        }

		/// <summary>
		/// Configures the Square Wave generated from this instrument.
		/// </summary>
		/// <param name="frequency">Sets the square wave frequency. </param>
		/// <param name="dutyCycle">Sets the square wave duty cycle.</param>
		/// <param name="slope">Selects the polarity of the signal used for triggering the acquisition. </param>
		/// <remarks>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverMethod]
        [global::ZennoVex.Nimbus.NimbusCompilerModified]
        void global::Calvaza.AqMD3.IAqMD3TriggerSourceSelfTriggerSquareWave.Configure(double frequency, double dutyCycle, global::Calvaza.AqMD3.Bridge.TriggerSlope slope)
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // The three square-wave values go down in one call, so they are applied together
                // without being checked here.
                this.Instrument.Trigger.Sources[this.PhysicalName].SelfTrigger.SquareWave.Configure(frequency, dutyCycle, slope);
                // PostDriverCallCodeBlock
                this.PollInstrumentErrors();
            }
        }

		/// <summary>
		/// Specifies the minimum time (in samples) in which the signal must 
		/// attain or cross the level in the specified direction (i.e. the level set by level, 
		/// with positive or negative flow set by Slope)in order to trigger.
		/// </summary>
		/// <value>
		/// Minimum value is 1 sample (For ATS, CalvazaDX1, CalvazaDX2, AP, and SSA
		/// Models) or 160 samples (For AP240-4Gig2Ch models)
		/// Maximum value is 200000 samples (For ATS Models), 2000000 samples
		/// (For CalvazaDX1 and CalvazaDX2 Models), 10000000 (For AP Models, and
		/// 1000000 samples (for the AP240-4Gig2Ch model)
		/// </value>
		/// <remarks>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        [global::ZennoVex.Nimbus.NotSupported("U5309A", "U5310A", "SA220P", "SA220E", "SA240P", "SA230P")]
        int global::Calvaza.AqMD3.IAqMD3TriggerSourceMagnitude.DwellTimeSamples
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                // Declarations
                int returnValue;
                // Locals
                // PreDriverCallCodeBlock
                // DriverCall
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Magnitude members reject six models, U5309A, U5310A and the four SA models,
                    // before touching the instrument.
                    if (InstrumentIsModel("U5309A"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    if (InstrumentIsModel("U5310A"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    if (InstrumentIsModel("SA220P"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    if (InstrumentIsModel("SA220E"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    if (InstrumentIsModel("SA240P"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    if (InstrumentIsModel("SA230P"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    returnValue = this.Instrument.Trigger.Sources[this.PhysicalName].Magnitude.DwellTimeSamples;
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
                // OutArgAssignments
                return returnValue;
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                // Locals
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (InstrumentIsModel("U5309A"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    if (InstrumentIsModel("U5310A"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    if (InstrumentIsModel("SA220P"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    if (InstrumentIsModel("SA220E"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    if (InstrumentIsModel("SA240P"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    if (InstrumentIsModel("SA230P"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    // PreDriverCallCodeBlock
                    // DriverCall
                    this.Instrument.Trigger.Sources[this.PhysicalName].Magnitude.DwellTimeSamples = value;
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
            }
        }

		/// <summary>
		/// Selects the direction the signal must travel to be a trigger event.  
		/// When slope is TriggerSlope.Positive, the ASCENDING edge of the trigger
		/// signal crosses the specified trigger level.  For example ''0''V to ''1''V.
		/// When slope is TriggerSlope.Negative, the DESCENDING edge of the trigger
		/// signal crosses the specified trigger level.  For example ''1''V to ''0''V.
		/// </summary>
		/// <value>
		/// The default value is TriggerSlope.Positive.
		/// </value>
		/// <remarks>
		/// The description for each slope value is as follows.
		/// <para />
		/// Positive: Specifies the acquisition to start when the signal crosses the second 
		/// specified threshold with positive slope before the specified width 
		/// of time elapses.
		/// <para />
		/// Negative: Specifies the acquisition to start when the signal crosses the second 
		/// specified threshold with a negative slope before the specified width 
		/// of time elapses.
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverProperty]
        [global::ZennoVex.Nimbus.Simulation(global::ZennoVex.Nimbus.SimulationMode.Manual)]
        [global::ZennoVex.Nimbus.NotSupported("U5309A", "U5310A", "SA220P", "SA220E", "SA240P", "SA230P")]
        global::Calvaza.AqMD3.Bridge.TriggerSlope global::Calvaza.AqMD3.IAqMD3TriggerSourceMagnitude.Slope
        {
            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                // Declarations
                global::Calvaza.AqMD3.Bridge.TriggerSlope returnValue;
                // Locals
                // PreDriverCallCodeBlock
                // DriverCall
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (InstrumentIsModel("U5309A"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    if (InstrumentIsModel("U5310A"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    if (InstrumentIsModel("SA220P"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    if (InstrumentIsModel("SA220E"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    if (InstrumentIsModel("SA240P"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    if (InstrumentIsModel("SA230P"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    // This is read only after the six-model rejection, so unsupported models never
                    // query the instrument.
                    returnValue = this.Instrument.Trigger.Sources[this.PhysicalName].Magnitude.Slope;
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
                // OutArgAssignments
                return returnValue;
            }

            [global::ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                // Locals
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (InstrumentIsModel("U5309A"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    if (InstrumentIsModel("U5310A"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    if (InstrumentIsModel("SA220P"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    if (InstrumentIsModel("SA220E"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    if (InstrumentIsModel("SA240P"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    if (InstrumentIsModel("SA230P"))
                    {
                        throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                    }
                    // PreDriverCallCodeBlock
                    // DriverCall
                    this.Instrument.Trigger.Sources[this.PhysicalName].Magnitude.Slope = value;
                    // PostDriverCallCodeBlock
                    this.PollInstrumentErrors();
                }
            }
        }

		/// <summary>
		/// Configures the necessary parameters to enable the instrument to trigger and 
		/// acquire an input signal.
		/// </summary>
		/// <param name="level">
		/// Specifies the level at which the trigger occurs.  The acceptable
		/// range of levels cannot be set by the user.
		/// </param>
		/// <param name="hysteresis">
		/// For ATS and AP Models, the hysteresis is a percentage of the
		/// Full Scale Input Range.  When generating an edge trigger, the signal
		/// to noise ratio of the source must be considered.  The instrument
		/// uses the hysteresis parameter to change the deadband of its trigger circuit.  
		/// </param>
		/// <param name="slope">
		/// Selects the direction the signal must travel to be a trigger event.  When
		/// slope is set to Positive, the signal must cross the specified trigger level with
		/// a positive slope.  For example ''0''V to ''1''V.  When slope is set to Negative,
		/// the signal must cross the specified trigger level with a negative slope.
		/// For example ''1''V to ''0''V.
		/// </param>
		/// <remarks>
		/// </remarks>
		[global::ZennoVex.Nimbus.DriverMethod]
        [global::ZennoVex.Nimbus.NotSupported("U5309A", "U5310A", "SA220P", "SA220E", "SA240P", "SA230P")]
        [global::ZennoVex.Nimbus.NimbusCompilerModified]
        void global::Calvaza.AqMD3.IAqMD3TriggerSourceMagnitude.Configure(double level, double hysteresis, global::Calvaza.AqMD3.Bridge.TriggerSlope slope)
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (InstrumentIsModel("U5309A"))
                {
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                }
                if (InstrumentIsModel("U5310A"))
                {
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                }
                if (InstrumentIsModel("SA220P"))
                {
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                }
                if (InstrumentIsModel("SA220E"))
                {
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                }
                if (InstrumentIsModel("SA240P"))
                {
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                }
                if (InstrumentIsModel("SA230P"))
                {
                    throw global::ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Session.InstrumentModel);
                }
                // Level, hysteresis and slope are sent in one vendor call after the same six-model
                // rejection.
                this.Instrument.Trigger.Sources[this.PhysicalName].Magnitude.Configure(level, hysteresis, slope);
                // PostDriverCallCodeBlock
                this.PollInstrumentErrors();
            }
        }

    }
}
