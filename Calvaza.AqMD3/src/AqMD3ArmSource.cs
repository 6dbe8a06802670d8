/*
 * Exposes the arm-source repeated capability of an IVI digitizer driver. AqMD3ArmSource stands
 * behind the arm-source interface and its edge, glitch, runt, TV, width and window sub-interfaces.
 * AqMD3ArmSourceCollection hands those objects out by name, by count and by enumeration. Every
 * configuration property and Configure method follows one path: take the driver lock, check
 * disposal, then throw a not-supported error, so no setting is ever stored or read back. The six
 * sub-interface accessors all return the same object, and the collection's indexer, Count and Name
 * defer to the base classes.
 */
using System;
using Ivi.Driver;
using Ivi.Digitizer;
using ZennoVex.Nimbus;

#pragma warning disable 1591

namespace Calvaza.AqMD3
{
    #region RepCapClasses
	/// <summary>
	/// This RepCap class implements the Ivi.Driver.IIviRepeatedCapabilityIdentification interface
	/// </summary>


    [
        PhysicalNames("", UseQualifiedNames = false)
    ]
    internal sealed class AqMD3ArmSource : ZennoVex.Nimbus.RepCap, Ivi.Digitizer.IIviDigitizerArmSource, Ivi.Driver.IIviRepeatedCapabilityIdentification, Ivi.Digitizer.IIviDigitizerArmEdge, Ivi.Digitizer.IIviDigitizerArmGlitch, Ivi.Digitizer.IIviDigitizerArmRunt, Ivi.Digitizer.IIviDigitizerArmTV, Ivi.Digitizer.IIviDigitizerArmWidth, Ivi.Digitizer.IIviDigitizerArmWindow
    {
        // Nimbus.RepCap constructor
        public AqMD3ArmSource()
        {
        }
		#region IIviDigitizerArmEdge members

		#region Public properties

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmEdge
        /// </summary>
        [DriverProperty()]

		[Simulation(SimulationMode.Manual)]
		Ivi.Digitizer.Slope Ivi.Digitizer.IIviDigitizerArmEdge.Slope
		{
            // The getter never reads the instrument or a cached field. It only takes the lock,
            // checks disposal and throws, so any read of Slope ends in an exception rather than a
            // default slope value.
            [NimbusCompilerModified]

			get
			{
				// The disposal check and the throw both run while the lock is held. Because the
				// throw sits inside the using block, the lock object is disposed as the exception
				// propagates, so a failed call does not leave it held.
				using (AcquireLock())
				{
		            // This runs before the throw, so if CheckDisposed throws for a disposed
		            // object, the caller sees that error instead of the not-supported one.
		            CheckDisposed();
				// IviDigitizerArmEdgeBase.Slope property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmEdge", "Slope");
				}
            }
			
            // The assigned value is never examined. Any slope, valid or not, ends in the same
            // not-supported exception, and nothing is kept for a later get to return.
            [NimbusCompilerModified]

			set
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmEdgeBase.Slope property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmEdge", "Slope");
				}
			}
            
		}

        #endregion Public properties

        #region Public functions

		/// <summary>
		/// SHAREDFUNC-DigitizerArmEdge.IviDigitizerArmEdgeConfigure
		/// </summary>
		[DriverMethod()]

		// Return interface method
        [NimbusCompilerModified]
		void Ivi.Digitizer.IIviDigitizerArmEdge.Configure(double level, Ivi.Digitizer.Slope slope)
		{
            // Configure neither validates nor applies level or slope. For example, Configure(0.5,
            // slope) takes the lock, checks disposal and throws just as the Slope property does,
            // so no partial configuration is left behind.
            using (AcquireLock())
			{
                CheckDisposed();
            // IviDigitizerArmEdgeBase.Configure method is not Nimbus compatible
            throw ErrorService.OperationNotSupported("IIviDigitizerArmEdge", "Configure");
			}
		}
		#endregion Public functions
		#endregion IIviDigitizerArmEdge members

		#region IIviDigitizerArmGlitch members

		#region Public properties

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmGlitch
        /// </summary>
        [DriverProperty()]

		[Simulation(SimulationMode.Manual)]
		Ivi.Digitizer.GlitchCondition Ivi.Digitizer.IIviDigitizerArmGlitch.Condition
		{
            // Glitch Condition, Width and Polarity below share this shape. Each is an explicit
            // interface member, so it is reachable only through an IIviDigitizerArmGlitch
            // reference and never through the class type.
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmGlitchBase.Condition property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmGlitch", "Condition");
				}
            }
			
            // The setter has the same order as the getter, lock first and then the disposal check.
            // Whatever condition value is passed is dropped without being compared or stored.
            [NimbusCompilerModified]

			set
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmGlitchBase.Condition property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmGlitch", "Condition");
				}
			}
            
		}

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmGlitch
        /// </summary>
        [DriverProperty()]

		[Simulation(SimulationMode.Manual)]
		Ivi.Driver.PrecisionTimeSpan Ivi.Digitizer.IIviDigitizerArmGlitch.Width
		{
            // This Width is a PrecisionTimeSpan on the glitch interface. It is unrelated to the
            // IIviDigitizerArmSource.Width accessor further down, which returns this object as the
            // width sub-interface.
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmGlitchBase.Width property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmGlitch", "Width");
				}
            }
			
            // Setting a glitch width of, say, one microsecond reaches the throw without the span
            // being inspected. Zero, negative and very large spans all fail the same way.
            [NimbusCompilerModified]

			set
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmGlitchBase.Width property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmGlitch", "Width");
				}
			}
            
		}

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmGlitch
        /// </summary>
        [DriverProperty()]

		[Simulation(SimulationMode.Manual)]
		Ivi.Digitizer.GlitchPolarity Ivi.Digitizer.IIviDigitizerArmGlitch.Polarity
		{
            // The getter cannot report a polarity; it always throws after the disposal check.
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmGlitchBase.Polarity property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmGlitch", "Polarity");
				}
            }
			
            [NimbusCompilerModified]

			set
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmGlitchBase.Polarity property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmGlitch", "Polarity");
				}
			}
            
		}

        #endregion Public properties

        #region Public functions

		/// <summary>
		/// SHAREDFUNC-DigitizerArmGlitch.IviDigitizerArmGlitchConfigure
		/// </summary>
		[DriverMethod()]

		// Return interface method
        [NimbusCompilerModified]
		void Ivi.Digitizer.IIviDigitizerArmGlitch.Configure(double level, Ivi.Driver.PrecisionTimeSpan width, Ivi.Digitizer.GlitchPolarity polarity, Ivi.Digitizer.GlitchCondition condition)
		{
            // All four arguments are ignored. Configure(0.1, width, polarity, condition) fails
            // with the same error as setting any single glitch property, so a glitch arm cannot be
            // configured through this object.
            using (AcquireLock())
			{
                CheckDisposed();
            // IviDigitizerArmGlitchBase.Configure method is not Nimbus compatible
            throw ErrorService.OperationNotSupported("IIviDigitizerArmGlitch", "Configure");
			}
		}
		#endregion Public functions
		#endregion IIviDigitizerArmGlitch members

		#region IIviDigitizerArmRunt members

		#region Public properties

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmRunt
        /// </summary>
        [DriverProperty()]

		[Simulation(SimulationMode.Manual)]
		Ivi.Digitizer.RuntPolarity Ivi.Digitizer.IIviDigitizerArmRunt.Polarity
		{
            // The glitch, runt, TV and width interfaces each declare a Polarity with its own enum
            // type. Explicit implementation is what lets these four properties coexist on one
            // class without clashing.
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmRuntBase.Polarity property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmRunt", "Polarity");
				}
            }
			
            // The runt polarity passed in is discarded at the throw, and the class holds no field
            // for it.
            [NimbusCompilerModified]

			set
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmRuntBase.Polarity property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmRunt", "Polarity");
				}
			}
            
		}

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmRunt
        /// </summary>
        [DriverProperty()]

		[Simulation(SimulationMode.Manual)]
		double Ivi.Digitizer.IIviDigitizerArmRunt.ThresholdHigh
		{
            // ThresholdHigh and ThresholdLow are separate members with no cross-check. Since both
            // throw, nothing here keeps low below high.
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmRuntBase.ThresholdHigh property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmRunt", "ThresholdHigh");
				}
            }
			
            // Assigning a high threshold such as 1.5 fails before any comparison with the low
            // threshold could happen.
            [NimbusCompilerModified]

			set
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmRuntBase.ThresholdHigh property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmRunt", "ThresholdHigh");
				}
			}
            
		}

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmRunt
        /// </summary>
        [DriverProperty()]

		[Simulation(SimulationMode.Manual)]
		double Ivi.Digitizer.IIviDigitizerArmRunt.ThresholdLow
		{
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmRuntBase.ThresholdLow property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmRunt", "ThresholdLow");
				}
            }
			
            // Like its partner, the low-threshold setter accepts any double, including NaN or
            // infinity, only to throw the same not-supported error.
            [NimbusCompilerModified]

			set
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmRuntBase.ThresholdLow property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmRunt", "ThresholdLow");
				}
			}
            
		}

        #endregion Public properties

        #region Public functions

		/// <summary>
		/// SHAREDFUNC-DigitizerArmRunt.IviDigitizerArmRuntConfigure
		/// </summary>
		[DriverMethod()]

		// Return interface method
        [NimbusCompilerModified]
		void Ivi.Digitizer.IIviDigitizerArmRunt.Configure(double thresholdLow, double thresholdHigh, Ivi.Digitizer.RuntPolarity polarity)
		{
            // No ordering is checked between the thresholds. Configure(0.3, 0.1, polarity), with
            // low above high, fails with the same not-supported error as well-ordered values, not
            // with a range error.
            using (AcquireLock())
			{
                CheckDisposed();
            // IviDigitizerArmRuntBase.Configure method is not Nimbus compatible
            throw ErrorService.OperationNotSupported("IIviDigitizerArmRunt", "Configure");
			}
		}
		#endregion Public functions
		#endregion IIviDigitizerArmRunt members

		#region IIviDigitizerArmSource members

		#region Public properties

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmSource
        /// </summary>
        [DriverProperty()]

		[Simulation(SimulationMode.Manual)]
		Ivi.Digitizer.TriggerCoupling Ivi.Digitizer.IIviDigitizerArmSource.Coupling
		{
            // Coupling, Hysteresis, Level and Type on the arm-source interface itself behave like
            // the sub-interface settings: lock, disposal check, then a not-supported exception.
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmSourceBase.Coupling property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmSource", "Coupling");
				}
            }
			
            [NimbusCompilerModified]

			set
			{
				// A coupling assigned here is never remembered, so a following get throws rather
				// than echoing it back.
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmSourceBase.Coupling property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmSource", "Coupling");
				}
			}
            
		}

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmSource
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]

		Ivi.Digitizer.IIviDigitizerArmEdge Ivi.Digitizer.IIviDigitizerArmSource.Edge
		{
            // Unlike the settings, the six sub-interface accessors succeed. They carry no
            // Simulation attribute and set SuppressPollInstrumentErrors to true, as do Name and
            // the collection's indexer and Count.
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            // The disposal check guards the hand-out of the sub-interface reference as
		            // well as the settings.
		            CheckDisposed();
				// Returns this same instance as the edge interface, so arm.Edge.Slope lands in the
				// explicit Slope getter above. No separate edge object is created.
				return this;
				}
            }
			
		}

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmSource
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]

		Ivi.Digitizer.IIviDigitizerArmGlitch Ivi.Digitizer.IIviDigitizerArmSource.Glitch
		{
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// The glitch view is also this instance. A reference taken before disposal and
				// used later still runs CheckDisposed at each call, so holding the reference does
				// not skip the check.
				return this;
				}
            }
			
		}

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmSource
        /// </summary>
        [DriverProperty()]

		[Simulation(SimulationMode.Manual)]
		double Ivi.Digitizer.IIviDigitizerArmSource.Hysteresis
		{
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            // Hysteresis cannot be read; the getter throws after the disposal check.
		            CheckDisposed();
				// IviDigitizerArmSourceBase.Hysteresis property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmSource", "Hysteresis");
				}
            }
			
            // Any hysteresis value, including zero or a negative one, reaches the same throw
            // unexamined.
            [NimbusCompilerModified]

			set
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmSourceBase.Hysteresis property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmSource", "Hysteresis");
				}
			}
            
		}

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmSource
        /// </summary>
        [DriverProperty()]

		[Simulation(SimulationMode.Manual)]
		double Ivi.Digitizer.IIviDigitizerArmSource.Level
		{
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmSourceBase.Level property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmSource", "Level");
				}
            }
			
            // Level = 0.5 takes the lock, runs the disposal check and throws. The 0.5 is never
            // stored, so a later read of Level throws too instead of returning it.
            [NimbusCompilerModified]

			set
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmSourceBase.Level property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmSource", "Level");
				}
			}
            
		}

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmSource
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]

		Ivi.Digitizer.IIviDigitizerArmRunt Ivi.Digitizer.IIviDigitizerArmSource.Runt
		{
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// The runt view is this instance as well, so its Polarity and thresholds resolve
				// to the explicit runt members above.
				return this;
				}
            }
			
		}

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmSource
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]

		Ivi.Digitizer.IIviDigitizerArmTV Ivi.Digitizer.IIviDigitizerArmSource.TV
		{
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// The TV view shares this instance, so TV.Configure ends in the explicit TV
				// Configure further down.
				return this;
				}
            }
			
		}

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmSource
        /// </summary>
        [DriverProperty()]

		[Simulation(SimulationMode.Manual)]
		Ivi.Digitizer.ArmType Ivi.Digitizer.IIviDigitizerArmSource.Type
		{
            // Because Type throws, callers cannot learn which arm type is selected, yet every
            // sub-interface accessor still succeeds whatever the type would be.
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmSourceBase.Type property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmSource", "Type");
				}
            }
			
            // Selecting an arm type fails here, so switching between edge, glitch or window arming
            // is not possible through this object.
            [NimbusCompilerModified]

			set
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmSourceBase.Type property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmSource", "Type");
				}
			}
            
		}

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmSource
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]

		Ivi.Digitizer.IIviDigitizerArmWidth Ivi.Digitizer.IIviDigitizerArmSource.Width
		{
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// Returns this instance as the width sub-interface. This differs from the glitch
				// Width property, which is a time span and throws.
				return this;
				}
            }
			
		}

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmSource
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]

		Ivi.Digitizer.IIviDigitizerArmWindow Ivi.Digitizer.IIviDigitizerArmSource.Window
		{
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// The window view is the last of the six accessors that return this same instance.
				return this;
				}
            }
			
		}

        #endregion Public properties

        #region Public functions

		#endregion Public functions
		#endregion IIviDigitizerArmSource members

		#region IIviDigitizerArmTV members

		#region Public properties

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmTV
        /// </summary>
        [DriverProperty()]

		[Simulation(SimulationMode.Manual)]
		int Ivi.Digitizer.IIviDigitizerArmTV.LineNumber
		{
            // LineNumber is an int, and any value, such as 0, a negative number or int.MaxValue,
            // meets the same exception. No range is enforced because nothing is stored.
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmTVBase.LineNumber property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmTV", "LineNumber");
				}
            }
			
            // The line number assigned is dropped at the throw.
            [NimbusCompilerModified]

			set
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmTVBase.LineNumber property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmTV", "LineNumber");
				}
			}
            
		}

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmTV
        /// </summary>
        [DriverProperty()]

		[Simulation(SimulationMode.Manual)]
		Ivi.Digitizer.TVTriggerPolarity Ivi.Digitizer.IIviDigitizerArmTV.Polarity
		{
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmTVBase.Polarity property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmTV", "Polarity");
				}
            }
			
            [NimbusCompilerModified]

			set
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmTVBase.Polarity property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmTV", "Polarity");
				}
			}
            
		}

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmTV
        /// </summary>
        [DriverProperty()]

		[Simulation(SimulationMode.Manual)]
		Ivi.Digitizer.TVSignalFormat Ivi.Digitizer.IIviDigitizerArmTV.SignalFormat
		{
            // A TV signal format cannot be read back; the getter throws after the disposal check.
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmTVBase.SignalFormat property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmTV", "SignalFormat");
				}
            }
			
            [NimbusCompilerModified]

			set
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmTVBase.SignalFormat property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmTV", "SignalFormat");
				}
			}
            
		}

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmTV
        /// </summary>
        [DriverProperty()]

		[Simulation(SimulationMode.Manual)]
		Ivi.Digitizer.TVTriggerEvent Ivi.Digitizer.IIviDigitizerArmTV.TriggerEvent
		{
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmTVBase.TriggerEvent property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmTV", "TriggerEvent");
				}
            }
			
            // Any trigger event value ends in the same exception, and no event is recorded.
            [NimbusCompilerModified]

			set
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmTVBase.TriggerEvent property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmTV", "TriggerEvent");
				}
			}
            
		}

        #endregion Public properties

        #region Public functions

		/// <summary>
		/// SHAREDFUNC-DigitizerArmTV.IviDigitizerArmTVConfigure
		/// </summary>
		[DriverMethod()]

		// Return interface method
        [NimbusCompilerModified]
		void Ivi.Digitizer.IIviDigitizerArmTV.Configure(Ivi.Digitizer.TVSignalFormat signalFormat, Ivi.Digitizer.TVTriggerEvent triggerEvent, Ivi.Digitizer.TVTriggerPolarity polarity)
		{
            // signalFormat, triggerEvent and polarity are all ignored. The call behaves exactly
            // like assigning any one TV property, and the object is left unchanged.
            using (AcquireLock())
			{
                CheckDisposed();
            // IviDigitizerArmTVBase.Configure method is not Nimbus compatible
            throw ErrorService.OperationNotSupported("IIviDigitizerArmTV", "Configure");
			}
		}
		#endregion Public functions
		#endregion IIviDigitizerArmTV members

		#region IIviDigitizerArmWidth members

		#region Public properties

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmWidth
        /// </summary>
        [DriverProperty()]

		[Simulation(SimulationMode.Manual)]
		Ivi.Digitizer.WidthCondition Ivi.Digitizer.IIviDigitizerArmWidth.Condition
		{
            // The width Condition, Polarity and thresholds below follow the same lock, check and
            // throw sequence.
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmWidthBase.Condition property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmWidth", "Condition");
				}
            }
			
            [NimbusCompilerModified]

			set
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmWidthBase.Condition property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmWidth", "Condition");
				}
			}
            
		}

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmWidth
        /// </summary>
        [DriverProperty()]

		[Simulation(SimulationMode.Manual)]
		Ivi.Digitizer.WidthPolarity Ivi.Digitizer.IIviDigitizerArmWidth.Polarity
		{
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmWidthBase.Polarity property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmWidth", "Polarity");
				}
            }
			
            [NimbusCompilerModified]

			set
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmWidthBase.Polarity property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmWidth", "Polarity");
				}
			}
            
		}

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmWidth
        /// </summary>
        [DriverProperty()]

		[Simulation(SimulationMode.Manual)]
		Ivi.Driver.PrecisionTimeSpan Ivi.Digitizer.IIviDigitizerArmWidth.ThresholdHigh
		{
            // On the width interface the thresholds are PrecisionTimeSpan values, whereas the runt
            // and window thresholds are doubles. Each is its own explicit member, so the same
            // property names do not collide.
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmWidthBase.ThresholdHigh property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmWidth", "ThresholdHigh");
				}
            }
			
            [NimbusCompilerModified]

			set
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmWidthBase.ThresholdHigh property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmWidth", "ThresholdHigh");
				}
			}
            
		}

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmWidth
        /// </summary>
        [DriverProperty()]

		[Simulation(SimulationMode.Manual)]
		Ivi.Driver.PrecisionTimeSpan Ivi.Digitizer.IIviDigitizerArmWidth.ThresholdLow
		{
            // The low width threshold, like the high one, is never compared with its partner, so
            // an inverted pair is not detected here.
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmWidthBase.ThresholdLow property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmWidth", "ThresholdLow");
				}
            }
			
            [NimbusCompilerModified]

			set
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmWidthBase.ThresholdLow property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmWidth", "ThresholdLow");
				}
			}
            
		}

        #endregion Public properties

        #region Public functions

		/// <summary>
		/// SHAREDFUNC-DigitizerArmWidth.IviDigitizerArmWidthConfigure
		/// </summary>
		[DriverMethod()]

		// Return interface method
        [NimbusCompilerModified]
		void Ivi.Digitizer.IIviDigitizerArmWidth.Configure(double level, Ivi.Driver.PrecisionTimeSpan thresholdLow, Ivi.Driver.PrecisionTimeSpan thresholdHigh, Ivi.Digitizer.WidthPolarity polarity, Ivi.Digitizer.WidthCondition condition)
		{
            // All five arguments are ignored. For example, Configure(0.2, low, high, polarity,
            // condition) with low longer than high throws the same not-supported error as a
            // well-formed call.
            using (AcquireLock())
			{
                CheckDisposed();
            // IviDigitizerArmWidthBase.Configure method is not Nimbus compatible
            throw ErrorService.OperationNotSupported("IIviDigitizerArmWidth", "Configure");
			}
		}
		#endregion Public functions
		#endregion IIviDigitizerArmWidth members

		#region IIviDigitizerArmWindow members

		#region Public properties

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmWindow
        /// </summary>
        [DriverProperty()]

		[Simulation(SimulationMode.Manual)]
		Ivi.Digitizer.WindowCondition Ivi.Digitizer.IIviDigitizerArmWindow.Condition
		{
            // Window Condition and both window thresholds throw in the same way as the runt
            // thresholds above.
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmWindowBase.Condition property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmWindow", "Condition");
				}
            }
			
            [NimbusCompilerModified]

			set
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmWindowBase.Condition property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmWindow", "Condition");
				}
			}
            
		}

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmWindow
        /// </summary>
        [DriverProperty()]

		[Simulation(SimulationMode.Manual)]
		double Ivi.Digitizer.IIviDigitizerArmWindow.ThresholdHigh
		{
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmWindowBase.ThresholdHigh property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmWindow", "ThresholdHigh");
				}
            }
			
            // A high window threshold is discarded unchecked, whatever the low threshold might be.
            [NimbusCompilerModified]

			set
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmWindowBase.ThresholdHigh property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmWindow", "ThresholdHigh");
				}
			}
            
		}

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmWindow
        /// </summary>
        [DriverProperty()]

		[Simulation(SimulationMode.Manual)]
		double Ivi.Digitizer.IIviDigitizerArmWindow.ThresholdLow
		{
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmWindowBase.ThresholdLow property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmWindow", "ThresholdLow");
				}
            }
			
            [NimbusCompilerModified]

			set
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// IviDigitizerArmWindowBase.ThresholdLow property is not Nimbus compatible
				throw ErrorService.OperationNotSupported("IIviDigitizerArmWindow", "ThresholdLow");
				}
			}
            
		}

        #endregion Public properties

        #region Public functions

		/// <summary>
		/// SHAREDFUNC-DigitizerArmWindow.IviDigitizerArmWindowConfigure
		/// </summary>
		[DriverMethod()]

		// Return interface method
        [NimbusCompilerModified]
		void Ivi.Digitizer.IIviDigitizerArmWindow.Configure(double thresholdLow, double thresholdHigh, Ivi.Digitizer.WindowCondition condition)
		{
            // thresholdLow, thresholdHigh and condition are ignored. Configure(0.1, 0.9,
            // condition) fails exactly like any single window setting.
            using (AcquireLock())
			{
                CheckDisposed();
            // IviDigitizerArmWindowBase.Configure method is not Nimbus compatible
            throw ErrorService.OperationNotSupported("IIviDigitizerArmWindow", "Configure");
			}
		}
		#endregion Public functions
		#endregion IIviDigitizerArmWindow members

		#region IIviRepeatedCapabilityIdentification members

		#region Public properties

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmSourceGroupCapabilities
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]

		String Ivi.Driver.IIviRepeatedCapabilityIdentification.Name
		{
            // Unlike the settings, the Name getter succeeds once the disposal check passes.
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// Inside an explicit implementation, plain Name cannot refer back to this explicit
				// member. It resolves to the Name the base repeated-capability class exposes, so
				// there is no recursion.
				return Name;
				}
            }
			
		}
		#endregion Public properties
		#endregion IIviRepeatedCapabilityIdentification members
        #region Inherited members
        #endregion Inherited members
    }
    #endregion RepCapClasses

	#region RepCapCollectionClasses
    /// <summary>
    /// This RepCapCollection class implements the Ivi.Driver.IIviRepeatedCapabilityCollection interface
    /// </summary>
    internal sealed class AqMD3ArmSourceCollection : ZennoVex.Nimbus.RepCapCollection<AqMD3ArmSource>, Ivi.Digitizer.IIviDigitizerArmSourceCollection, Ivi.Driver.IIviRepeatedCapabilityCollection<Ivi.Digitizer.IIviDigitizerArmSource>, System.Collections.Generic.IEnumerable<Ivi.Digitizer.IIviDigitizerArmSource>, System.Collections.IEnumerable
    {
        /// <summary>
        /// Passes parent and repCapName straight to the base collection. The class declares no
        /// fields of its own.
        /// </summary>
        public AqMD3ArmSourceCollection(ZennoVex.Nimbus.DriverNode parent, string repCapName)
            : base(parent, repCapName)
        {
        }
        /// <summary>
        /// Leaves physicalNames unchanged, so this override adds no names at run time.
        /// </summary>
        protected override void GetDynamicRepCapNames(string repCapName, System.Collections.Generic.IList<string> physicalNames)
        {
        }

		#region IEnumerable members

		/// <summary>
		/// This function allow iteration through all objects in the RepCap collection.
		/// </summary>
		[DriverMethod()]

        [NimbusCompilerModified()]
		System.Collections.Generic.IEnumerator<Ivi.Digitizer.IIviDigitizerArmSource> System.Collections.Generic.IEnumerable<Ivi.Digitizer.IIviDigitizerArmSource>.GetEnumerator()
		{
            // Declared outside the using block so that the enumerator can be returned after the
            // lock has been released.
            System.Collections.Generic.IEnumerator<Ivi.Digitizer.IIviDigitizerArmSource> enumerator;
            using (AcquireLock())
			{
                CheckDisposed();
				// EnumerateRepCaps is an iterator, so this call only builds the enumerator object.
				// The loop over the collection runs later, on each MoveNext, after this method has
				// returned and the lock has been released.
				enumerator = EnumerateRepCaps();
				// PollInstrumentErrors runs once per GetEnumerator call, while the lock is still
				// held, after the enumerator is built and before it is handed back.
				PollInstrumentErrors();
			}
			// The enumerator comes back unstarted and the caller drives it. An empty collection
			// yields nothing, so the first MoveNext returns false.
			return enumerator;
		}

		/// <summary>
		/// Wraps the collection's own enumeration so that each entry is handed back typed as the
		/// arm-source interface the generic IEnumerable contract expects.
		/// </summary>
		private System.Collections.Generic.IEnumerator<Ivi.Digitizer.IIviDigitizerArmSource> EnumerateRepCaps()
		{
			foreach (Ivi.Digitizer.IIviDigitizerArmSource repCap in this)
			{
				// Entries are yielded one at a time as MoveNext is called, so nothing is copied
				// into a list up front.
				yield return repCap;
			}
		}

		#endregion IEnumerable members
		#region Public properties

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmSourceGroupCapabilities
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]

		Ivi.Digitizer.IIviDigitizerArmSource Ivi.Driver.IIviRepeatedCapabilityCollection<Ivi.Digitizer.IIviDigitizerArmSource>.this[[NullAllowed()] String name]
		{
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// Inside the explicit indexer, this[name] resolves to the base collection's
				// indexer rather than to this member. The lookup by name, including a null name,
				// is decided there.
				return this[name];
				}
            }
			
		}

        /// <summary>
        /// SHAREDPROP-digitizer.IviDigitizerArmSourceGroupCapabilities
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]

		int Ivi.Driver.IIviRepeatedCapabilityCollection<Ivi.Digitizer.IIviDigitizerArmSource>.Count
		{
            [NimbusCompilerModified]

			get
			{
				using (AcquireLock())
				{
		            CheckDisposed();
				// Count here likewise resolves to the base collection's Count, not to this
				// explicit member, so it does not call itself.
				return Count;
				}
            }
			
		}
		#endregion Public properties
    }
    #endregion RepCapCollectionClasses
}
#pragma warning restore 1591
