/*
 * Exposes one digitizer channel through two sets of interfaces: the IVI digitizer channel
 * interfaces and the driver's own IAqMD3 channel interfaces. Most IVI members forward to their
 * IAqMD3 counterpart, and most IAqMD3 members forward to the bridge channel found at
 * Instrument.Channels[PhysicalName]. Every interface member takes the driver lock and checks
 * disposal before doing anything else. Many then reject listed models or a family, call the
 * bridge, and poll instrument errors before the lock is released. Sub-interface getters such as
 * Filter, Measurement, Accumulation and ZeroSuppress return this same object, so all views share
 * one PhysicalName and one bridge channel. The waveform methods take a caller's waveform or
 * collection, or create one through Root.Acquisition. They let the bridge fill its backing array,
 * then set the valid ranges, timing, scale and offset from the bridge's out values.
 */
namespace Calvaza.AqMD3
{
    using ZennoVex.Nimbus;
    using System;
    using System.Diagnostics;
    using System.Reflection;

    /// <summary>
    /// This type supports the Ivi.Driver interface.
    /// </summary>
    [PhysicalNames("", UseQualifiedNames = false)]
    sealed class AqMD3Channel : RepCap, Ivi.Digitizer.IIviDigitizerChannel, Ivi.Driver.IIviRepeatedCapabilityIdentification, Ivi.Digitizer.IIviDigitizerChannelDownconversion, Ivi.Digitizer.IIviDigitizerChannelFilter, Ivi.Digitizer.IIviDigitizerChannelMeasurement, Ivi.Digitizer.IIviDigitizerChannelMultiRecordMeasurement, IAqMD3Channel, IAqMD3ChannelAccumulation, IAqMD3ChannelAccumulationNSA, IAqMD3ChannelBaselineCorrection, IAqMD3ChannelAccumulationBaselineCorrection, IAqMD3ChannelPeakDetection, IAqMD3ChannelZeroSuppress, IAqMD3ChannelMeasurement, IAqMD3ChannelFilter, IAqMD3ChannelMultiRecordMeasurement
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AqMD3Channel"/> class.
        /// </summary>
        public AqMD3Channel()
        {
        }

        /// <summary>
        /// Gets the root AqMD3 driver object.
        /// </summary>
        /// <value>An <see cref="AqMD3"/> instance.</value>
        AqMD3 Root
        {
            // Casts the base class's root to AqMD3 on each access. All bridge traffic in this
            // class starts from this cast, so if the root is of any other type the cast throws and
            // every member that reaches the instrument fails the same way. The concrete root type
            // is named only here, so a change of root type touches one line.
            [DebuggerStepThrough] get { return (AqMD3)base.Root; }
        }

        /// <summary>
        /// Gets the instance of bridge driver instrument interface.
        /// </summary>
        /// <value>A <see cref="Calvaza.AqMD3.Bridge.Instrument"/> instance.</value>
        Calvaza.AqMD3.Bridge.Instrument Instrument
        {
            // Fetches the bridge instrument from the root on every access instead of keeping it in
            // a field, so no member holds an instrument reference of its own. Most IAqMD3 members
            // index this result by PhysicalName. The Enabled members go through Root.Instrument
            // directly, which is the same object this property returns.
            [DebuggerStepThrough] get { return this.Root.Instrument; }
        }

        /// <summary>
        /// Gets or sets the Coupling  AqMD3.
        /// </summary>
        /// <value>Select one of the values in VerticalCoupling to configure the type of coupling to use on the channel.<para /> VerticalCoupling.AC : Sets the input coupling to AC. Only valid for IIviDigitizerChannel.<para /> VerticalCoupling.DC : Sets the input coupling to DC. Only valid for IIviDigitizerChannel.<para /> VerticalCoupling.HF1 : Sets the input coupling to HFO. Only valid for IIviDigitizerChannel.<para /> VerticalCoupling.HF2 : Sets the input coupling to HF1. Only valid for IIviDigitizerChannel.<para /> VerticalCoupling.HF3 : Sets the input coupling to HF2. Only valid for IIviDigitizerChannel.<para /> VerticalCoupling.DCFifty : Sets the input coupling to 50 ohm DC. Only valid for IIviDigitizerChannel.<para /> Default Value: None.<para /> BooleanExpression: True.</value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        Ivi.Digitizer.VerticalCoupling Ivi.Digitizer.IIviDigitizerChannel.Coupling
        {
            [DebuggerStepThrough]
            get
            {
                // Declared outside the using block so the value outlives it; the return below runs
                // only after the lock guard has been disposed.
                Ivi.Digitizer.VerticalCoupling value;
                // AcquireLock hands back a disposable guard. The using block disposes it on every
                // exit path: a normal return, or an exception from the disposal check, the
                // forwarded call or the error poll.
                using (this.AcquireLock())
                {
                    // The disposal check runs after the lock is taken and before the forwarded
                    // call, so a disposed channel fails here without reaching the bridge. Every
                    // interface member in this class keeps this order of lock first, disposal
                    // check second.
                    this.CheckDisposed();
                    // Delegates to the IAqMD3Channel.Coupling getter below, which takes the same
                    // lock again from inside this block and polls errors itself. The driver enum
                    // becomes the IVI enum through a plain numeric cast, so the two enums must
                    // keep matching underlying values member by member. Otherwise a coupling would
                    // come back under a different IVI name.
                    value = (Ivi.Digitizer.VerticalCoupling)((IAqMD3Channel)this).Coupling;
                    // Reached only if the forwarded read did not throw. Together with the poll
                    // inside the IAqMD3 getter, a successful read polls instrument errors twice.
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    // After this check the setter casts the IVI value to the driver enum, and the
                    // driver setter then casts it again to the bridge enum. The value keeps its
                    // underlying number through both casts, so all three enums have to agree on
                    // their numbering.
                    this.CheckDisposed();
                    ((IAqMD3Channel)this).Coupling = (VerticalCoupling)value;
                    // Second poll for this write; the forwarded setter has already polled once
                    // before returning.
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets or sets the DataInterleavedChannelList  AqMD3.
        /// </summary>
        /// <value>Specifies a list of channels that participate in data interleave. A multi-channel setting causes the instrument to use the first channel of the list as the active channel.</value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        string Ivi.Digitizer.IIviDigitizerChannel.DataInterleavedChannelList
        {
            [DebuggerStepThrough]
            get
            {
                using (this.AcquireLock())
                {
                    // The lock and the disposal check still run before the throw, so a disposed
                    // channel reports disposal rather than lack of support. There is no bridge
                    // call on this path, so the getter never returns a value.
                    this.CheckDisposed();

                    //// NOTE: DataInterleavedChannelList is unsupported and the getter is disabled.
                    throw ErrorService.OperationNotSupported(
                        "IIviDigitizerChannel",
                            "DataInterleavedChannelList");
                }
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    // The null test comes before the unsupported error. A null list gets
                    // ArgumentNullException and any other string gets the OperationNotSupported
                    // exception, so the setter never stores anything either way.
                    if (null == value)
                    {
                        throw new ArgumentNullException("value");
                    }

                    //// NOTE: DataInterleavedChannelList is unsupported and the setter is disabled.
                    throw ErrorService.OperationNotSupported(
                        "IIviDigitizerChannel",
                            "DataInterleavedChannelList");               
                }
            }
        }

        /// <summary>
        /// Gets the Downconversion  AqMD3.
        /// </summary>
        /// <value>Returns an Ivi.Driver.Digitizer.IIviDigitizerChannelDownconversion interface.
        /// The following are a list of properties : <para /> IIviDigitizerChannelDownconversion.CenterFrequency: Specifies the center frequency being used in the downconversion process. This parameter has units of Hz.<para /> IIviDigitizerChannelDownconversion.Enabled: Specifies if the downconversion process is active on the specified channel.<para /> IIviDigitizerChannelDownconversion.IQInterleaved: Specified if the output data of the downconversion process is in IQ interleaved format.<para /> Default Value: None.<para /> BooleanExpression: True.</value>        
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        Ivi.Digitizer.IIviDigitizerChannelDownconversion Ivi.Digitizer.IIviDigitizerChannel.Downconversion
        {
            [DebuggerStepThrough]
            get
            {
                Ivi.Digitizer.IIviDigitizerChannelDownconversion value;
                // This getter makes no bridge call, and, as its attribute states, it skips
                // instrument error polling; only the lock and the disposal check guard it.
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Hands back this channel object typed as the downconversion interface; no
                    // separate object exists. Every member reached through it throws
                    // OperationNotSupported after its own disposal check, so getting the interface
                    // succeeds while any use of it fails.
                    value = this;
                }

                return value;
            }
        }

        /// <summary>
        /// Gets or sets the Enabled  AqMD3.
        /// </summary>
        /// <value>Specifies whether to enable the channel for data conversion and measurement.</value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        bool Ivi.Digitizer.IIviDigitizerChannel.Enabled
        {
            [DebuggerStepThrough]
            get
            {
                bool value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Forwards to IAqMD3Channel.Enabled, which reaches the bridge through
                    // Root.Instrument. The IVI view and the driver view therefore read and write
                    // the same enabled flag of the same bridge channel.
                    value = ((IAqMD3Channel)this).Enabled;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    ((IAqMD3Channel)this).Enabled = value;
                    // Second poll for the enabled write, after the one inside the forwarded
                    // setter.
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets the Filter  AqMD3.
        /// </summary>
        /// <value>Returns an Ivi.Driver.Digitizer.IIviDigitizerChannelFilter interface.
        /// The following are a list of properties : <para /> IIviDigitizerChannelFilter.Bypass: Specifies whether the Filter block is bypassed.<para /> IIviDigitizerChannelFilter.MaxFrequency: Specifies the maximum frequency of the filtered signal. This property has units of Hz.<para /> IIviDigitizerChannelFilter.MinFrequency: Specifies the minimum frequency of the filtered signal. This property has units of Hz.<para /> Default Value: None.<para /> BooleanExpression: True.</value>        
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        Ivi.Digitizer.IIviDigitizerChannelFilter Ivi.Digitizer.IIviDigitizerChannel.Filter
        {
            [DebuggerStepThrough]
            get
            {
                Ivi.Digitizer.IIviDigitizerChannelFilter value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Returns this object as the IVI filter interface. Bypass, MaxFrequency,
                    // MinFrequency and Configure called on it land in the explicit
                    // IIviDigitizerChannelFilter members below. Those forward again to
                    // IAqMD3ChannelFilter and from there to the bridge channel's Filter block.
                    value = this;
                }

                return value;
            }
        }

        /// <summary>
        /// Gets or sets the InputConnectorSelection  AqMD3.
        /// </summary>
        /// <value>This attribute specifies the input connector used for a vertical channel. This attribute is required for particular instruments that have multiple input connectors for each channel.</value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        int Ivi.Digitizer.IIviDigitizerChannel.InputConnectorSelection
        {
            [DebuggerStepThrough]
            get
            {
                int value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // The connector index passes through as an int with no range test in this
                    // class. Any limit is up to the bridge: its refusal comes back either as an
                    // exception from the call or through the error poll that follows.
                    value = ((IAqMD3Channel)this).InputConnectorSelection;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    ((IAqMD3Channel)this).InputConnectorSelection = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets or sets the InputImpedance  AqMD3.
        /// </summary>
        /// <value>Select the desired impedance for the specified channel. This parameter has units of Ohms.<para /> Possible Values:<para /> 50.0 Ohms <para /> 1M Ohms.<para /> Default Value: None.<para /> BooleanExpression: True.</value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        double Ivi.Digitizer.IIviDigitizerChannel.InputImpedance
        {
            [DebuggerStepThrough]
            get
            {
                double value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // The impedance is a plain double that goes to and from the bridge unchanged.
                    // There is no rounding or snapping to the listed values here, so a value such
                    // as 75.0 is forwarded as is and left for the bridge to accept or refuse.
                    value = ((IAqMD3Channel)this).InputImpedance;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    ((IAqMD3Channel)this).InputImpedance = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets the Measurement  AqMD3.
        /// </summary>
        /// <value>Returns an Ivi.Driver.Digitizer.IIviDigitizerChannelMeasurement interface.<para /> The following are a list of methods : <para /> IIviDigitizerChannelMeasurement.ReadWaveform: Initiates an acquisition and returns the waveform of the acquired data. This method differs from IIviDigitizerAcquisition.ReadWaveform in that it only returns the waveform of the specified channel. In addition, if data-inversion is enabled on the channel, ReadWaveform returns a waveform with inverted data.<para /> IIviDigitizerChannelMeasurement.FetchWaveform: Returns the waveform of the acquired data for the specified channel. This method differs from IIviDigitizerAcquisition.FetchWaveform in that it only returns the waveform of the specified channel. In addition, if data-inversion is enabled on the channel, FetchWaveform returns a waveform with inverted data.<para /> Default Value: None.<para /> BooleanExpression: True.</value>        
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        Ivi.Digitizer.IIviDigitizerChannelMeasurement Ivi.Digitizer.IIviDigitizerChannel.Measurement
        {
            [DebuggerStepThrough]
            get
            {
                Ivi.Digitizer.IIviDigitizerChannelMeasurement value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Same object, typed as the IVI measurement interface. The IVI FetchWaveform
                    // and ReadWaveform overloads further down run on this instance and forward to
                    // the IAqMD3ChannelMeasurement overloads, which do the real work.
                    value = this;
                }

                return value;
            }
        }

        /// <summary>
        /// Gets the MultiRecordMeasurement  AqMD3.
        /// </summary>
        /// <value>Returns an IIviDigitizerChannelMultiRecordMeasurement interface.
        /// The following are a list of methods : <para /> IIviDigitizerChannelMultiRecordMeasurement.FetchMultiRecordWaveform: Returns waveforms for the records of the specified channel. This method differs from IIviDigitizerAcquisition.FetchMultiRecordWaveform in that it only returns the waveforms of the specified channel. For a list of reasons that multi-record waveform acquisitions might fail, refer to the  description of the FetchMultiRecordWaveform for IIviDigitizerAcquistion interface. <para /> Default Value: None.<para /> BooleanExpression: True.</value>        
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        Ivi.Digitizer.IIviDigitizerChannelMultiRecordMeasurement Ivi.Digitizer.IIviDigitizerChannel.MultiRecordMeasurement
        {
            [DebuggerStepThrough]
            get
            {
                Ivi.Digitizer.IIviDigitizerChannelMultiRecordMeasurement value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // This channel again, as the IVI multi-record view; its four
                    // FetchMultiRecordWaveform overloads forward their arguments unchanged.
                    value = this;
                }

                return value;
            }
        }

        /// <summary>
        /// Gets or sets the Offset  AqMD3.
        /// </summary>
        /// <value>Specifies the channel offset of the vertical input in volts.</value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        double Ivi.Digitizer.IIviDigitizerChannel.Offset
        {
            [DebuggerStepThrough]
            get
            {
                double value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Offset and Range are separate bridge properties, so setting one through this
                    // path leaves the other as it was. Configure below writes both together with
                    // coupling and the enabled state.
                    value = ((IAqMD3Channel)this).Offset;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    ((IAqMD3Channel)this).Offset = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets or sets the Range  AqMD3.
        /// </summary>
        /// <value>Specifies the vertical range of the input in volts.</value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        double Ivi.Digitizer.IIviDigitizerChannel.Range
        {
            [DebuggerStepThrough]
            get
            {
                double value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Range is forwarded with no unit conversion, and its relation to Offset is
                    // not checked in this layer.
                    value = ((IAqMD3Channel)this).Range;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    ((IAqMD3Channel)this).Range = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets the Temperature  AqMD3.
        /// </summary>
        /// <value>Returns the instrument temperature in Celsius for the specified channel.</value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        double Ivi.Digitizer.IIviDigitizerChannel.Temperature
        {
            [DebuggerStepThrough]
            get
            {
                double value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Temperature has only a getter. It is fetched from the bridge on every read
                    // and not cached in this object, so two reads in a row can return different
                    // values.
                    value = ((IAqMD3Channel)this).Temperature;
                    this.PollInstrumentErrors();
                }

                return value;
            }
        }

        /// <summary>
        /// Gets or sets the TimeInterleavedChannelList  AqMD3.
        /// </summary>
        /// <value>Specifies the list of channels on which time interleaving is needed. If this attribute is being set on one channel, the other channels to be combined must be disabled. A  multi-channel setting causes the instrument to use the first channel of the list as the active channel. For example, "Channel1, Channel2" causes the instrument to use Channel1 as the active channel. Use the active channel to set the range, offset, and other channel settings and to read back information from the driver. Settings for the other channels in the list are ignored.<para /> Note: Data Interleaving and Time Interleaving are mutually exclusive.</value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        string Ivi.Digitizer.IIviDigitizerChannel.TimeInterleavedChannelList
        {
            [DebuggerStepThrough]
            get
            {
                string value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Returns whatever string the bridge reports for this channel. This class
                    // neither parses nor normalises the list, so the caller sees the bridge's own
                    // formatting.
                    value = ((IAqMD3Channel)this).TimeInterleavedChannelList;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    
                    // A null list is refused before forwarding, and the IAqMD3 setter repeats the
                    // same test, so null is rejected on both the IVI and the driver path. Any
                    // non-null string is passed through for the bridge to interpret.
                    if (null == value)
                    {
                        throw new ArgumentNullException("value");
                    }

                    ((IAqMD3Channel)this).TimeInterleavedChannelList = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Configures the vertical range, offset, coupling, and enables or disables the  AqMD3.
        /// </summary>
        /// <param name="range">Specifies the absolute value of the range that you want to acquire.This parameter has units of volts.</param>
        /// <param name="offset">Specifies the voltage level that is at the center of the range</param>
        /// <param name="coupling">Select one of the VerticalCoupling item.<para /> Default Value: None.<para /> BooleanExpression: True.</param>
        /// <param name="enabled">Enables or disables the channel for use in data conversion and measurement. This parameter allows the following values : <para /> True: Enables the channel to conduct data conversion and measurement.<para /> False: Disables the channel for data conversion and measurement.<para /> Default Value: None.<para /> BooleanExpression: True.</param>        
        [DriverMethod]
        void Ivi.Digitizer.IIviDigitizerChannel.Configure(double range, double offset, Ivi.Digitizer.VerticalCoupling coupling, bool enabled)
        {
            // The lock is taken here and again inside the forwarded IAqMD3 Configure. Before
            // forwarding, the coupling is cast from the IVI enum to the driver enum by number.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                ((IAqMD3Channel)this).Configure(range, offset, (VerticalCoupling)coupling, enabled);
                // Reached only if the bridge took all four values without throwing; this is the
                // second poll for the call, after the one inside the forwarded Configure.
                this.PollInstrumentErrors();
            }
        }

        /// <summary>
        /// Gets or sets the CenterFrequency  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        double Ivi.Digitizer.IIviDigitizerChannelDownconversion.CenterFrequency
        {
            [DebuggerStepThrough]
            get
            {
                using (this.AcquireLock())
                {
                    // Always throws after the disposal check, because CenterFrequency has no
                    // backing value anywhere in this class.
                    this.CheckDisposed();

                    //// NOTE: CenterFrequency is unsupported and the getter is disabled.
                    throw ErrorService.OperationNotSupported(
                        "IIviDigitizerChannelDownconversion",
                            "CenterFrequency");
                }
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    // Mirrors the getter: disposal check, then OperationNotSupported; the incoming
                    // value is never read.
                    this.CheckDisposed();

                    //// NOTE: CenterFrequency is unsupported and the setter is disabled.
                    throw ErrorService.OperationNotSupported(
                        "IIviDigitizerChannelDownconversion",
                            "CenterFrequency");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Enabled  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        bool Ivi.Digitizer.IIviDigitizerChannelDownconversion.Enabled
        {
            [DebuggerStepThrough]
            get
            {
                using (this.AcquireLock())
                {
                    // This Enabled belongs to the downconversion interface and is unrelated to the
                    // channel's own Enabled above. It has no bridge path and always throws after
                    // the disposal check.
                    this.CheckDisposed();

                    //// NOTE: Enabled is unsupported and the getter is disabled.
                    throw ErrorService.OperationNotSupported(
                        "IIviDigitizerChannelDownconversion",
                            "Enabled");
                }
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    // Same as the getter; setting the downconversion Enabled never reaches the
                    // instrument.
                    this.CheckDisposed();

                    //// NOTE: Enabled is unsupported and the setter is disabled.
                    throw ErrorService.OperationNotSupported(
                        "IIviDigitizerChannelDownconversion",
                            "Enabled");
                }
            }
        }

        /// <summary>
        /// Gets or sets the IQInterleaved  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        bool Ivi.Digitizer.IIviDigitizerChannelDownconversion.IQInterleaved
        {
            [DebuggerStepThrough]
            get
            {
                using (this.AcquireLock())
                {
                    // IQInterleaved has no implementation in either direction. The interface name
                    // and property name passed to the error identify which unsupported member was
                    // hit.
                    this.CheckDisposed();

                    //// NOTE: IQInterleaved is unsupported and the getter is disabled.
                    throw ErrorService.OperationNotSupported(
                        "IIviDigitizerChannelDownconversion",
                            "IQInterleaved");
                }
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    // The setter throws the same way; the bool it receives is ignored.
                    this.CheckDisposed();

                    //// NOTE: IQInterleaved is unsupported and the setter is disabled.
                    throw ErrorService.OperationNotSupported(
                        "IIviDigitizerChannelDownconversion",
                            "IQInterleaved");
                }
            }
        }

        /// <summary>
        /// Configures the  AqMD3.
        /// </summary>
        /// <param name="enabled"></param>
        /// <param name="centerFrequency"></param>        
        [DriverMethod]
        void Ivi.Digitizer.IIviDigitizerChannelDownconversion.Configure(bool enabled, double centerFrequency)
        {
            using (this.AcquireLock())
            {
                // Neither argument is examined. The method throws after the disposal check
                // whatever enabled and centerFrequency hold, including on a call that would switch
                // downconversion off.
                this.CheckDisposed();

                //// NOTE: Configure is unsupported and the implementation is disabled.
                throw ErrorService.OperationNotSupported(
                    "IIviDigitizerChannelDownconversion",
                        "Configure");
            }
        }

        /// <summary>
        /// Gets or sets the Bypass  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        bool Ivi.Digitizer.IIviDigitizerChannelFilter.Bypass
        {
            [DebuggerStepThrough]
            get
            {
                bool value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Forwards to IAqMD3ChannelFilter.Bypass, which reads the bridge channel's
                    // Filter.Bypass, so the IVI and driver names refer to one flag.
                    value = ((IAqMD3ChannelFilter)this).Bypass;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    ((IAqMD3ChannelFilter)this).Bypass = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets or sets the MaxFrequency  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        double Ivi.Digitizer.IIviDigitizerChannelFilter.MaxFrequency
        {
            [DebuggerStepThrough]
            get
            {
                double value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // The maximum frequency is a double forwarded unchanged to the bridge filter;
                    // no unit conversion happens in this class.
                    value = ((IAqMD3ChannelFilter)this).MaxFrequency;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    ((IAqMD3ChannelFilter)this).MaxFrequency = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets or sets the MinFrequency  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        double Ivi.Digitizer.IIviDigitizerChannelFilter.MinFrequency
        {
            [DebuggerStepThrough]
            get
            {
                double value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Setting the minimum here leaves the maximum alone. A caller that raises the
                    // minimum above the current maximum relies on the bridge to accept or refuse
                    // the pair.
                    value = ((IAqMD3ChannelFilter)this).MinFrequency;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    ((IAqMD3ChannelFilter)this).MinFrequency = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Configures the  AqMD3.
        /// </summary>
        /// <param name="minFrequency"></param>
        /// <param name="maxFrequency"></param>        
        [DriverMethod]
        void Ivi.Digitizer.IIviDigitizerChannelFilter.Configure(double minFrequency, double maxFrequency)
        {
            // Sets both frequencies in one forwarded call, minimum first and maximum second. This
            // layer does not check how the two values relate.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                ((IAqMD3ChannelFilter)this).Configure(minFrequency, maxFrequency);
                this.PollInstrumentErrors();
            }
        }

        /// <summary>
        /// Returns the waveform of the acquired data for the specified channel. AqMD3.
        /// </summary>
        /// <param name="waveform"></param>
        /// <returns></returns>        
        [DriverMethod]
        Ivi.Driver.IWaveform<sbyte> Ivi.Digitizer.IIviDigitizerChannelMeasurement.FetchWaveform([NullAllowed] Ivi.Driver.IWaveform<sbyte> waveform)
        {
            Ivi.Driver.IWaveform<sbyte> value;
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // The element type of the waveform argument picks this sbyte overload. A null
                // argument goes through as is, and the IAqMD3 overload then creates a waveform
                // sized to the acquisition's record size.
                value = ((IAqMD3ChannelMeasurement)this).FetchWaveform(waveform);
                this.PollInstrumentErrors();
            }

            return value;
        }

        /// <summary>
        /// Returns the waveform of the acquired data for the specified channel. AqMD3.
        /// </summary>
        /// <param name="waveform"></param>
        /// <returns></returns>        
        [DriverMethod]
        Ivi.Driver.IWaveform<short> Ivi.Digitizer.IIviDigitizerChannelMeasurement.FetchWaveform([NullAllowed] Ivi.Driver.IWaveform<short> waveform)
        {
            Ivi.Driver.IWaveform<short> value;
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // Short overload; it forwards to the IAqMD3 overload that uses the bridge's Int16
                // fetch and copies vertical gain and offset onto the waveform.
                value = ((IAqMD3ChannelMeasurement)this).FetchWaveform(waveform);
                this.PollInstrumentErrors();
            }

            return value;
        }

        /// <summary>
        /// Returns the waveform of the acquired data for the specified channel. AqMD3.
        /// </summary>
        /// <param name="waveform"></param>
        /// <returns></returns>        
        [DriverMethod]
        Ivi.Driver.IWaveform<int> Ivi.Digitizer.IIviDigitizerChannelMeasurement.FetchWaveform([NullAllowed] Ivi.Driver.IWaveform<int> waveform)
        {
            Ivi.Driver.IWaveform<int> value;
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // Int overload; it forwards to the IAqMD3 overload built on the bridge's Int32
                // fetch.
                value = ((IAqMD3ChannelMeasurement)this).FetchWaveform(waveform);
                this.PollInstrumentErrors();
            }

            return value;
        }

        /// <summary>
        /// Returns the waveform of the acquired data for the specified channel. AqMD3.
        /// </summary>
        /// <param name="waveform"></param>
        /// <returns></returns>        
        [DriverMethod]
        Ivi.Driver.IWaveform<double> Ivi.Digitizer.IIviDigitizerChannelMeasurement.FetchWaveform([NullAllowed] Ivi.Driver.IWaveform<double> waveform)
        {
            Ivi.Driver.IWaveform<double> value;
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // Double overload. The IAqMD3 overload uses the bridge's Real64 fetch, which
                // reports no vertical gain or offset, so that path does not set Scale and Offset
                // on the waveform.
                value = ((IAqMD3ChannelMeasurement)this).FetchWaveform(waveform);
                this.PollInstrumentErrors();
            }

            return value;
        }

        /// <summary>
        /// Causes the driver to initiate an acquisition and return the waveform of the acquired data. If a tri... AqMD3.
        /// </summary>
        /// <param name="maximumTime">Specifies the time to wait for the operation measurement to complete before returning from the method.</param>
        /// <param name="waveform"></param>
        /// <returns></returns>        
        [DriverMethod]
        Ivi.Driver.IWaveform<sbyte> Ivi.Digitizer.IIviDigitizerChannelMeasurement.ReadWaveform(Ivi.Driver.PrecisionTimeSpan maximumTime, [NullAllowed] Ivi.Driver.IWaveform<sbyte> waveform)
        {
            Ivi.Driver.IWaveform<sbyte> value;
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // maximumTime is forwarded as a PrecisionTimeSpan; it is cut to whole milliseconds
                // only in the IAqMD3 overload.
                value = ((IAqMD3ChannelMeasurement)this).ReadWaveform(maximumTime, waveform);
                this.PollInstrumentErrors();
            }

            return value;
        }

        /// <summary>
        /// Causes the driver to initiate an acquisition and return the waveform of the acquired data. If a tri... AqMD3.
        /// </summary>
        /// <param name="maximumTime">Specifies the time to wait for the operation measurement to complete before returning from the method.</param>
        /// <param name="waveform"></param>
        /// <returns></returns>        
        [DriverMethod]
        Ivi.Driver.IWaveform<short> Ivi.Digitizer.IIviDigitizerChannelMeasurement.ReadWaveform(Ivi.Driver.PrecisionTimeSpan maximumTime, [NullAllowed] Ivi.Driver.IWaveform<short> waveform)
        {
            Ivi.Driver.IWaveform<short> value;
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // Short read. The IAqMD3 overload hands maximumTime to the bridge's Int16 read as
                // whole milliseconds, along with the waveform's backing array.
                value = ((IAqMD3ChannelMeasurement)this).ReadWaveform(maximumTime, waveform);
                this.PollInstrumentErrors();
            }

            return value;
        }

        /// <summary>
        /// Causes the driver to initiate an acquisition and return the waveform of the acquired data. If a tri... AqMD3.
        /// </summary>
        /// <param name="maximumTime">Specifies the time to wait for the operation measurement to complete before returning from the method.</param>
        /// <param name="waveform"></param>
        /// <returns></returns>        
        [DriverMethod]
        Ivi.Driver.IWaveform<int> Ivi.Digitizer.IIviDigitizerChannelMeasurement.ReadWaveform(Ivi.Driver.PrecisionTimeSpan maximumTime, [NullAllowed] Ivi.Driver.IWaveform<int> waveform)
        {
            Ivi.Driver.IWaveform<int> value;
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // Int read; apart from the element type and the bridge's Int32 read, it follows
                // the same path as the sbyte and short reads.
                value = ((IAqMD3ChannelMeasurement)this).ReadWaveform(maximumTime, waveform);
                this.PollInstrumentErrors();
            }

            return value;
        }

        /// <summary>
        /// Causes the driver to initiate an acquisition and return the waveform of the acquired data. If a tri... AqMD3.
        /// </summary>
        /// <param name="maximumTime">Specifies the time to wait for the operation measurement to complete before returning from the method.</param>
        /// <param name="waveform"></param>
        /// <returns></returns>        
        [DriverMethod]
        Ivi.Driver.IWaveform<double> Ivi.Digitizer.IIviDigitizerChannelMeasurement.ReadWaveform(Ivi.Driver.PrecisionTimeSpan maximumTime, [NullAllowed] Ivi.Driver.IWaveform<double> waveform)
        {
            Ivi.Driver.IWaveform<double> value;
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // Double read. The returned waveform gets fresh timing from the bridge but keeps
                // whatever Scale and Offset it had, since the Real64 read reports neither.
                value = ((IAqMD3ChannelMeasurement)this).ReadWaveform(maximumTime, waveform);
                this.PollInstrumentErrors();
            }

            return value;
        }

        /// <summary>
        /// Returns the waveform of the acquired data in a previously created waveform. The driver creates the... AqMD3.
        /// </summary>
        /// <param name="firstRecord">Specifies the number of the first record to return.</param>
        /// <param name="numberOfRecords">Specifies the number of records to return. The minimum valid value for this parameter is 1. The number of the last record is the value of the firstRecord parameter plus the value of the numberOfRecords  parameter less one.</param>
        /// <param name="offsetWithinRecord">Specifies the offset from the start of each record from which to return data.</param>
        /// <param name="numberOfPointsPerRecord">Specifies the number of points to return per record.</param>
        /// <param name="waveforms"></param>
        /// <returns></returns>        
        [DriverMethod]
        Ivi.Digitizer.IWaveformCollection<sbyte> Ivi.Digitizer.IIviDigitizerChannelMultiRecordMeasurement.FetchMultiRecordWaveform(long firstRecord, long numberOfRecords, long offsetWithinRecord, long numberOfPointsPerRecord, [NullAllowed] Ivi.Digitizer.IWaveformCollection<sbyte> waveforms)
        {
            Ivi.Digitizer.IWaveformCollection<sbyte> value;
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // Arguments pass through unchanged. The optional creation of a collection and the
                // size checks happen in the IAqMD3 overload, so a collection that is too small is
                // refused there with InvalidOperationException.
                value = ((IAqMD3ChannelMultiRecordMeasurement)this).FetchMultiRecordWaveform(firstRecord, numberOfRecords, offsetWithinRecord, numberOfPointsPerRecord, waveforms);
                this.PollInstrumentErrors();
            }

            return value;
        }

        /// <summary>
        /// Returns the waveform of the acquired data in a previously created waveform. The driver creates the... AqMD3.
        /// </summary>
        /// <param name="firstRecord">Specifies the number of the first record to return.</param>
        /// <param name="numberOfRecords">Specifies the number of records to return. The minimum valid value for this parameter is 1. The number of the last record is the value of the firstRecord parameter plus the value of the numberOfRecords  parameter less one.</param>
        /// <param name="offsetWithinRecord">Specifies the offset from the start of each record from which to return data.</param>
        /// <param name="numberOfPointsPerRecord">Specifies the number of points to return per record.</param>
        /// <param name="waveforms"></param>
        /// <returns></returns>        
        [DriverMethod]
        Ivi.Digitizer.IWaveformCollection<short> Ivi.Digitizer.IIviDigitizerChannelMultiRecordMeasurement.FetchMultiRecordWaveform(long firstRecord, long numberOfRecords, long offsetWithinRecord, long numberOfPointsPerRecord, [NullAllowed] Ivi.Digitizer.IWaveformCollection<short> waveforms)
        {
            Ivi.Digitizer.IWaveformCollection<short> value;
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // Short collection variant; forwarding only, with validation and the bridge call
                // inside the IAqMD3 overload.
                value = ((IAqMD3ChannelMultiRecordMeasurement)this).FetchMultiRecordWaveform(firstRecord, numberOfRecords, offsetWithinRecord, numberOfPointsPerRecord, waveforms);
                this.PollInstrumentErrors();
            }

            return value;
        }

        /// <summary>
        /// Returns the waveform of the acquired data in a previously created waveform. The driver creates the... AqMD3.
        /// </summary>
        /// <param name="firstRecord">Specifies the number of the first record to return.</param>
        /// <param name="numberOfRecords">Specifies the number of records to return. The minimum valid value for this parameter is 1. The number of the last record is the value of the firstRecord parameter plus the value of the numberOfRecords  parameter less one.</param>
        /// <param name="offsetWithinRecord">Specifies the offset from the start of each record from which to return data.</param>
        /// <param name="numberOfPointsPerRecord">Specifies the number of points to return per record.</param>
        /// <param name="waveforms"></param>
        /// <returns></returns>        
        [DriverMethod]
        Ivi.Digitizer.IWaveformCollection<int> Ivi.Digitizer.IIviDigitizerChannelMultiRecordMeasurement.FetchMultiRecordWaveform(long firstRecord, long numberOfRecords, long offsetWithinRecord, long numberOfPointsPerRecord, [NullAllowed] Ivi.Digitizer.IWaveformCollection<int> waveforms)
        {
            Ivi.Digitizer.IWaveformCollection<int> value;
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // Int collection variant; the IAqMD3 overload copies the bridge's scale and offset
                // onto the collection.
                value = ((IAqMD3ChannelMultiRecordMeasurement)this).FetchMultiRecordWaveform(firstRecord, numberOfRecords, offsetWithinRecord, numberOfPointsPerRecord, waveforms);
                this.PollInstrumentErrors();
            }

            return value;
        }

        /// <summary>
        /// Returns the waveform of the acquired data in a previously created waveform. The driver creates the... AqMD3.
        /// </summary>
        /// <param name="firstRecord">Specifies the number of the first record to return.</param>
        /// <param name="numberOfRecords">Specifies the number of records to return. The minimum valid value for this parameter is 1. The number of the last record is the value of the firstRecord parameter plus the value of the numberOfRecords  parameter less one.</param>
        /// <param name="offsetWithinRecord">Specifies the offset from the start of each record from which to return data.</param>
        /// <param name="numberOfPointsPerRecord">Specifies the number of points to return per record.</param>
        /// <param name="waveforms"></param>
        /// <returns></returns>        
        [DriverMethod]
        Ivi.Digitizer.IWaveformCollection<double> Ivi.Digitizer.IIviDigitizerChannelMultiRecordMeasurement.FetchMultiRecordWaveform(long firstRecord, long numberOfRecords, long offsetWithinRecord, long numberOfPointsPerRecord, [NullAllowed] Ivi.Digitizer.IWaveformCollection<double> waveforms)
        {
            Ivi.Digitizer.IWaveformCollection<double> value;
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // Double collection variant. The IAqMD3 overload sets the collection's Scale to 1
                // and Offset to 0, because the Real64 fetch returns neither.
                value = ((IAqMD3ChannelMultiRecordMeasurement)this).FetchMultiRecordWaveform(firstRecord, numberOfRecords, offsetWithinRecord, numberOfPointsPerRecord, waveforms);
                this.PollInstrumentErrors();
            }

            return value;
        }
        
        /// <summary>
        /// Gets the Name  .
        /// </summary>
        /// <value></value>        
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        string Ivi.Driver.IIviRepeatedCapabilityIdentification.Name
        {
            [DebuggerStepThrough]
            get
            {
                string value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Reads the Name held by the RepCap base rather than anything from the bridge,
                    // so there is no error poll, matching the attribute's suppression.
                    value = this.Name;
                }

                return value;
            }
        }

        /// <summary>
        /// Gets or sets the  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        bool IAqMD3Channel.DataInversionEnabled
        {
            [DebuggerStepThrough]
            get
            {
                bool value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Looks up the bridge channel by PhysicalName on every access. Nothing about
                    // the bridge channel is kept in this object, and every IAqMD3 member below
                    // repeats the same lookup.
                    value = this.Instrument.Channels[this.PhysicalName].DataInversionEnabled;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // The bool goes to the bridge channel unchanged; this class does not invert
                    // any data itself.
                    this.Instrument.Channels[this.PhysicalName].DataInversionEnabled = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets the  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IAqMD3ChannelAccumulation IAqMD3Channel.Accumulation
        {
            [DebuggerStepThrough]
            get
            {
                IAqMD3ChannelAccumulation value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // The accumulation view is this object. Its NSA and BaselineCorrection getters
                    // also return this, so a chain such as Accumulation.NSA.Enabled resolves
                    // entirely on one instance and one PhysicalName.
                    value = this;
                }

                return value;
            }
        }

        /// <summary>
        /// Gets the  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IAqMD3ChannelPeakDetection IAqMD3Channel.PeakDetection
        {
            [DebuggerStepThrough]
            get
            {
                IAqMD3ChannelPeakDetection value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // The peak detection view is this object; each of its members tests the model
                    // before touching the bridge.
                    value = this;
                }

                return value;
            }
        }

        /// <summary>
        /// Gets the  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IAqMD3ChannelMeasurement IAqMD3Channel.Measurement
        {
            [DebuggerStepThrough]
            get
            {
                IAqMD3ChannelMeasurement value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Returns this as the driver's measurement interface, which adds
                    // FetchAccumulatedWaveform to the fetch and read overloads.
                    value = this;
                }

                return value;
            }
        }

        /// <summary>
        /// Gets or sets the  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        VerticalCoupling IAqMD3Channel.Coupling
        {
            [DebuggerStepThrough]
            get
            {
                VerticalCoupling value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // The bridge enum becomes the driver enum by underlying value. A bridge value
                    // with no matching named member still casts and reaches the caller as an
                    // unnamed number.
                    value = (VerticalCoupling)this.Instrument.Channels[this.PhysicalName].Coupling;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Reverse numeric cast into the bridge enum. No range test is made, so an
                    // undefined coupling number reaches the bridge as it is.
                    this.Instrument.Channels[this.PhysicalName].Coupling = (Bridge.VerticalCoupling)value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets or sets the  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        double IAqMD3Channel.InputImpedance
        {
            [DebuggerStepThrough]
            get
            {
                double value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Impedance of this bridge channel, returned unchanged.
                    value = this.Instrument.Channels[this.PhysicalName].InputImpedance;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    this.Instrument.Channels[this.PhysicalName].InputImpedance = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets or sets the  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        double IAqMD3Channel.Range
        {
            [DebuggerStepThrough]
            get
            {
                double value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Range is read from the bridge each time, with no local copy.
                    value = this.Instrument.Channels[this.PhysicalName].Range;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    this.Instrument.Channels[this.PhysicalName].Range = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets or sets the  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        double IAqMD3Channel.Offset
        {
            [DebuggerStepThrough]
            get
            {
                double value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Offset of the bridge channel, read directly.
                    value = this.Instrument.Channels[this.PhysicalName].Offset;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Written directly; Range is left as it was.
                    this.Instrument.Channels[this.PhysicalName].Offset = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets the  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IAqMD3ChannelFilter IAqMD3Channel.Filter
        {
            [DebuggerStepThrough]
            get
            {
                IAqMD3ChannelFilter value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // The driver filter view is this object, so IVI and driver filter calls both
                    // end in the same bridge Filter block.
                    value = this;
                }

                return value;
            }
        }

        /// <summary>
        /// Gets or sets the  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        bool IAqMD3Channel.Enabled
        {
            [DebuggerStepThrough]
            get
            {
                bool value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Uses Root.Instrument where the neighbouring members use the Instrument
                    // property. Since Instrument returns Root.Instrument, both reach the same
                    // bridge object.
                    value = this.Root.Instrument.Channels[this.PhysicalName].Enabled;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    this.Root.Instrument.Channels[this.PhysicalName].Enabled = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets the  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        double IAqMD3Channel.Temperature
        {
            [DebuggerStepThrough]
            get
            {
                double value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Read-only. Neither the IVI nor the driver interface has a setter for
                    // temperature.
                    value = this.Instrument.Channels[this.PhysicalName].Temperature;
                    this.PollInstrumentErrors();
                }

                return value;
            }
        }
        
        /// <summary>
        /// Gets or sets the  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        string IAqMD3Channel.TimeInterleavedChannelList
        {
            [DebuggerStepThrough]
            get
            {
                string value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    value = this.Instrument.Channels[this.PhysicalName].TimeInterleavedChannelList;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    
                    // The null test sits after the disposal check, so on a disposed channel the
                    // disposal failure is reported even when the value is null.
                    if (null == value)
                    {
                        throw new ArgumentNullException("value");
                    }

                    this.Instrument.Channels[this.PhysicalName].TimeInterleavedChannelList = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets or sets the  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        int IAqMD3Channel.InputConnectorSelection
        {
            [DebuggerStepThrough]
            get
            {
                int value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Connector index read as an int from the bridge channel.
                    value = this.Instrument.Channels[this.PhysicalName].InputConnectorSelection;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Written unchanged; connector numbering is not checked in this class.
                    this.Instrument.Channels[this.PhysicalName].InputConnectorSelection = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets the  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IAqMD3ChannelMultiRecordMeasurement IAqMD3Channel.MultiRecordMeasurement
        {
            [DebuggerStepThrough]
            get
            {
                IAqMD3ChannelMultiRecordMeasurement value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Returns this for the multi-record view; its four overloads check the
                    // collection's size before calling the bridge.
                    value = this;
                }

                return value;
            }
        }
       
        /// <summary>
        /// Gets the  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        string IAqMD3Channel.ConnectorName
        {
            [DebuggerStepThrough]
            get
            {
                string value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Read-only connector name, exactly as the bridge channel reports it.
                    value = this.Instrument.Channels[this.PhysicalName].ConnectorName;
                    this.PollInstrumentErrors();
                }

                return value;
            }
        }
       
        /// <summary>
        /// Configures the  AqMD3.
        /// </summary>
        /// <param name="range"></param>
        /// <param name="offset"></param>
        /// <param name="coupling"></param>
        /// <param name="enabled"></param>        
        [DriverMethod]
        void IAqMD3Channel.Configure(double range, double offset, VerticalCoupling coupling, bool enabled)
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // One bridge Configure sets range, offset, coupling and enabled together. The
                // driver coupling is cast to the bridge enum by number, as the Coupling setter
                // does.
                this.Instrument.Channels[this.PhysicalName].Configure(range, offset, (Bridge.VerticalCoupling)coupling, enabled);
                this.PollInstrumentErrors();
            }
        }

        /// <summary>
        /// Gets or sets the  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [NotSupported("U5309A", "SA220P", "SA220E")]
        double IAqMD3Channel.CalibrationTargetVoltage
        {

            [DebuggerStepThrough]
            get
            {
                double value;
                using (this.AcquireLock())
                {
                    // The model tests come after the disposal check, so a disposed channel reports
                    // disposal even on a model that is not supported.
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentIsModel("U5309A"))
                    {
                       // Raised before any bridge access. The error carries this class's name, the
                       // session's model string, and the reflected name of the running accessor,
                       // so the getter and the setter report different method names.
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    // The three model tests mirror the three names in the NotSupported attribute
                    // on this property. Adding or removing a model means changing the attribute
                    // and both accessors.
                    if (this.InstrumentIsModel("SA220P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA220E"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    
					// Reached only when none of the three model tests matched; the value comes
					// from the bridge channel for this PhysicalName.
					value = this.Instrument.Channels[this.PhysicalName].CalibrationTargetVoltage;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    // The setter repeats the getter's model tests in full. The two accessors share
                    // no helper, so both must be edited together to keep their lists the same.
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentIsModel("U5309A"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA220P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA220E"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }

                    // Written only after all three model tests have passed.
                    this.Instrument.Channels[this.PhysicalName].CalibrationTargetVoltage = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets the BaselineCorrection  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IAqMD3ChannelBaselineCorrection IAqMD3Channel.BaselineCorrection
        {
            [DebuggerStepThrough]
            get
            {
                IAqMD3ChannelBaselineCorrection value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Channel-level baseline correction view. It is distinct from
                    // Accumulation.BaselineCorrection, which tests six models and uses a different
                    // bridge path.
                    value = this;
                }

                return value;
            }
        }
        
        /// <summary>
        /// Gets the ZeroSuppress  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IAqMD3ChannelZeroSuppress IAqMD3Channel.ZeroSuppress
        {
            [DebuggerStepThrough]
            get
            {
                IAqMD3ChannelZeroSuppress value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // The ZeroSuppress view is this object. Its members test one model and then
                    // one family before each bridge access.
                    value = this;
                }

                return value;
            }
        }

        /// <summary>
        /// Gets the NSA  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IAqMD3ChannelAccumulationNSA IAqMD3ChannelAccumulation.NSA
        {
            [DebuggerStepThrough]
            get
            {
                IAqMD3ChannelAccumulationNSA value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // The NSA view is reached through Accumulation and is the same object. None of
                    // the NSA members test the model.
                    value = this;
                }

                return value;
            }
        }

        /// <summary>
        /// Gets the BaselineCorrection  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IAqMD3ChannelAccumulationBaselineCorrection IAqMD3ChannelAccumulation.BaselineCorrection
        {
            [DebuggerStepThrough]
            get
            {
                IAqMD3ChannelAccumulationBaselineCorrection value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Accumulation baseline correction view. Its members reject six models before
                    // touching the bridge, unlike the channel-level view, which rejects a family.
                    value = this;
                }

                return value;
            }
        }

        /// <summary>
        /// Gets or sets the Mode  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        [NotSupported("U5309A", "U5310A", "SA220P", "SA220E", "SA240P", "SA230P")]
        BaselineCorrectionMode IAqMD3ChannelAccumulationBaselineCorrection.Mode
        {
            [DebuggerStepThrough]
            get
            {
                BaselineCorrectionMode value;
                using (this.AcquireLock())
                {
                    // Six model tests follow, one per name in the NotSupported attribute and in
                    // the same order. The first match throws, so later tests run only when the
                    // earlier ones did not match.
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentIsModel("U5309A"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("U5310A"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA220P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA220E"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA240P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA230P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    
					// The bridge path here is Accumulation.BaselineCorrection, separate from the
					// channel-level BaselineCorrection used further down. The bridge enum is cast
					// to the driver enum by number.
					value = (BaselineCorrectionMode)this.Instrument.Channels[this.PhysicalName].Accumulation.BaselineCorrection.Mode;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    // The setter checks the same six models as the getter before writing.
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentIsModel("U5309A"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("U5310A"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA220P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA220E"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA240P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA230P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }

                    // The driver enum is cast to the bridge enum by number; an undefined mode
                    // number is not filtered here.
                    this.Instrument.Channels[this.PhysicalName].Accumulation.BaselineCorrection.Mode = (Bridge.BaselineCorrectionMode)value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets or sets the ThresholdHigh  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        [NotSupported("U5309A", "U5310A", "SA220P", "SA220E", "SA240P", "SA230P")]
        int IAqMD3ChannelAccumulationBaselineCorrection.ThresholdHigh
        {
            [DebuggerStepThrough]
            get
            {
                int value;
                using (this.AcquireLock())
                {
                    // ThresholdHigh shares the six-model exclusion of Mode, with the tests
                    // repeated inline rather than shared.
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentIsModel("U5309A"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("U5310A"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA220P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA220E"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA240P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA230P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    
					// Read from the accumulation baseline correction block of this channel's
					// bridge object.
					value = this.Instrument.Channels[this.PhysicalName].Accumulation.BaselineCorrection.ThresholdHigh;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentIsModel("U5309A"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("U5310A"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA220P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA220E"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA240P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA230P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }

                    // Written as given; this layer does not compare it with ThresholdLow.
                    this.Instrument.Channels[this.PhysicalName].Accumulation.BaselineCorrection.ThresholdHigh = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets or sets the ThresholdLow  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        [NotSupported("U5309A", "U5310A", "SA220P", "SA220E", "SA240P", "SA230P")]
        int IAqMD3ChannelAccumulationBaselineCorrection.ThresholdLow
        {
            [DebuggerStepThrough]
            get
            {
                int value;
                using (this.AcquireLock())
                {
                    // ThresholdLow runs the same six model tests before its bridge read.
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentIsModel("U5309A"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("U5310A"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA220P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA220E"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA240P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA230P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    
					// Low threshold as an int from the accumulation block.
					value = this.Instrument.Channels[this.PhysicalName].Accumulation.BaselineCorrection.ThresholdLow;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentIsModel("U5309A"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("U5310A"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA220P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA220E"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA240P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA230P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }

                    // Set on its own, separately from ThresholdHigh; Configure below writes mode,
                    // both thresholds and the offset in one bridge call.
                    this.Instrument.Channels[this.PhysicalName].Accumulation.BaselineCorrection.ThresholdLow = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets or sets the DigitalOffset  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        [NotSupported("U5309A", "U5310A", "SA220P", "SA220E", "SA240P", "SA230P")]
        int IAqMD3ChannelAccumulationBaselineCorrection.DigitalOffset
        {
            [DebuggerStepThrough]
            get
            {
                int value;
                using (this.AcquireLock())
                {
                    // DigitalOffset uses the same six-model exclusion list.
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentIsModel("U5309A"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("U5310A"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA220P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA220E"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA240P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA230P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    
					// Offset from the accumulation block. The channel-level DigitalOffset further
					// down reads a different bridge path, so the two values are independent.
					value = this.Instrument.Channels[this.PhysicalName].Accumulation.BaselineCorrection.DigitalOffset;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentIsModel("U5309A"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("U5310A"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA220P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA220E"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA240P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA230P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }

                    // Written to the accumulation block only; the channel-level baseline offset is
                    // not touched.
                    this.Instrument.Channels[this.PhysicalName].Accumulation.BaselineCorrection.DigitalOffset = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// .
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="thresholdHigh"></param>
        /// <param name="thresholdLow"></param>
        /// <param name="digitalOffset"></param>        
        [DriverMethod]
        [NotSupported("U5309A", "U5310A", "SA220P", "SA220E", "SA240P", "SA230P")]
        void IAqMD3ChannelAccumulationBaselineCorrection.Configure(BaselineCorrectionMode mode, int thresholdHigh, int thresholdLow, int digitalOffset)
        {
            using (this.AcquireLock())
            {
                // Configure repeats the six model tests of the individual properties, so a
                // rejected model fails here before any of the four values is sent.
                this.CheckDisposed();

                // See if it is not supported
                if (this.InstrumentIsModel("U5309A"))
                {
                    throw ErrorService.OperationNotSupportedForModel(
                        GetType().Name,
                        MethodBase.GetCurrentMethod().Name,
                        this.Session.InstrumentModel);
                }
                if (this.InstrumentIsModel("U5310A"))
                {
                    throw ErrorService.OperationNotSupportedForModel(
                        GetType().Name,
                        MethodBase.GetCurrentMethod().Name,
                        this.Session.InstrumentModel);
                }
                if (this.InstrumentIsModel("SA220P"))
                {
                    throw ErrorService.OperationNotSupportedForModel(
                        GetType().Name,
                        MethodBase.GetCurrentMethod().Name,
                        this.Session.InstrumentModel);
                }
                if (this.InstrumentIsModel("SA220E"))
                {
                    throw ErrorService.OperationNotSupportedForModel(
                        GetType().Name,
                        MethodBase.GetCurrentMethod().Name,
                        this.Session.InstrumentModel);
                }
                if (this.InstrumentIsModel("SA240P"))
                {
                    throw ErrorService.OperationNotSupportedForModel(
                        GetType().Name,
                        MethodBase.GetCurrentMethod().Name,
                        this.Session.InstrumentModel);
                }
                if (this.InstrumentIsModel("SA230P"))
                {
                    throw ErrorService.OperationNotSupportedForModel(
                        GetType().Name,
                        MethodBase.GetCurrentMethod().Name,
                        this.Session.InstrumentModel);
                }

                // One bridge call with all four values. The mode is cast by number to the bridge
                // enum and the three ints pass unchanged. A call with thresholdHigh 100,
                // thresholdLow 20 and digitalOffset 0 reaches the bridge with exactly those
                // numbers.
                this.Instrument.Channels[this.PhysicalName].Accumulation.BaselineCorrection.Configure((Bridge.BaselineCorrectionMode)mode, thresholdHigh, thresholdLow, digitalOffset);
                this.PollInstrumentErrors();
            }
        }

        /// <summary>
        /// Gets or sets the Enabled  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        bool IAqMD3ChannelAccumulationNSA.Enabled
        {
            [DebuggerStepThrough]
            get
            {
                bool value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // NSA members have no NotSupported attribute and no model tests, so every
                    // model reaches the bridge, which accepts or refuses the call.
                    value = this.Instrument.Channels[this.PhysicalName].Accumulation.NSA.Enabled;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    this.Instrument.Channels[this.PhysicalName].Accumulation.NSA.Enabled = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets or sets the NoiseBase  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        int IAqMD3ChannelAccumulationNSA.NoiseBase
        {
            [DebuggerStepThrough]
            get
            {
                int value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // NoiseBase is an int read straight from the bridge's accumulation NSA block.
                    value = this.Instrument.Channels[this.PhysicalName].Accumulation.NSA.NoiseBase;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    this.Instrument.Channels[this.PhysicalName].Accumulation.NSA.NoiseBase = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets or sets the Threshold  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        int IAqMD3ChannelAccumulationNSA.Threshold
        {
            [DebuggerStepThrough]
            get
            {
                int value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // This is the NSA block's threshold, separate from ZeroSuppress.Threshold,
                    // which lives on a different bridge object.
                    value = this.Instrument.Channels[this.PhysicalName].Accumulation.NSA.Threshold;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    this.Instrument.Channels[this.PhysicalName].Accumulation.NSA.Threshold = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// .
        /// </summary>
        /// <param name="enabled"></param>
        /// <param name="threshold"></param>
        /// <param name="noiseBase"></param>        
        [DriverMethod]
        void IAqMD3ChannelAccumulationNSA.Configure(bool enabled, int threshold, int noiseBase)
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // Argument order is enabled, threshold, noiseBase, passed unchanged to the
                // bridge's NSA Configure. The property order above differs, so callers must match
                // this signature.
                this.Instrument.Channels[this.PhysicalName].Accumulation.NSA.Configure(enabled, threshold, noiseBase);
                this.PollInstrumentErrors();
            }
        }

        /// <summary>
        /// Gets or sets the RisingDelta  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        [NotSupported("SA220P", "SA220E", "SA240P", "SA230P")]
        int IAqMD3ChannelPeakDetection.RisingDelta
        {
            [DebuggerStepThrough]
            get
            {
                int value;
                using (this.AcquireLock())
                {
                    // Peak detection rejects four models, one test per name in the attribute,
                    // before the bridge is touched.
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentIsModel("SA220P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA220E"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA240P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA230P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    
					// Read from the bridge channel's PeakDetection block once all four tests have
					// passed.
					value = this.Instrument.Channels[this.PhysicalName].PeakDetection.RisingDelta;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentIsModel("SA220P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA220E"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA240P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA230P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }

                    // Written unchanged; its relation to FallingDelta is not checked here.
                    this.Instrument.Channels[this.PhysicalName].PeakDetection.RisingDelta = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets or sets the FallingDelta  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        [NotSupported("SA220P", "SA220E", "SA240P", "SA230P")]
        int IAqMD3ChannelPeakDetection.FallingDelta
        {
            [DebuggerStepThrough]
            get
            {
                int value;
                using (this.AcquireLock())
                {
                    // FallingDelta uses the same four-model exclusion as RisingDelta.
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentIsModel("SA220P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA220E"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA240P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA230P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    
					// Falling delta read as an int from the bridge.
					value = this.Instrument.Channels[this.PhysicalName].PeakDetection.FallingDelta;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentIsModel("SA220P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA220E"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA240P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA230P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }

                    // Written only for models outside the four listed.
                    this.Instrument.Channels[this.PhysicalName].PeakDetection.FallingDelta = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets or sets the AmplitudeAccumulationEnabled  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        [NotSupported("SA220P", "SA220E", "SA240P", "SA230P")]
        bool IAqMD3ChannelPeakDetection.AmplitudeAccumulationEnabled
        {
            [DebuggerStepThrough]
            get
            {
                bool value;
                using (this.AcquireLock())
                {
                    // AmplitudeAccumulationEnabled shares the four-model list of the other peak
                    // detection members.
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentIsModel("SA220P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA220E"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA240P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA230P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    
					// Flag read from the bridge's PeakDetection block.
					value = this.Instrument.Channels[this.PhysicalName].PeakDetection.AmplitudeAccumulationEnabled;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentIsModel("SA220P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA220E"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA240P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentIsModel("SA230P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }

                    // Flag written unchanged once the model tests have passed.
                    this.Instrument.Channels[this.PhysicalName].PeakDetection.AmplitudeAccumulationEnabled = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// .
        /// </summary>
        /// <param name="risingDelta"></param>
        /// <param name="fallingDelta"></param>
        /// <param name="amplitudeAccumulationEnabled"></param>        
        [DriverMethod]
        [NotSupported("SA220P", "SA220E", "SA240P", "SA230P")]
        void IAqMD3ChannelPeakDetection.Configure(int risingDelta, int fallingDelta, bool amplitudeAccumulationEnabled)
        {
            using (this.AcquireLock())
            {
                // Configure checks the four models again before the combined bridge call.
                this.CheckDisposed();

                // See if it is not supported
                if (this.InstrumentIsModel("SA220P"))
                {
                    throw ErrorService.OperationNotSupportedForModel(
                        GetType().Name,
                        MethodBase.GetCurrentMethod().Name,
                        this.Session.InstrumentModel);
                }
                if (this.InstrumentIsModel("SA220E"))
                {
                    throw ErrorService.OperationNotSupportedForModel(
                        GetType().Name,
                        MethodBase.GetCurrentMethod().Name,
                        this.Session.InstrumentModel);
                }
                if (this.InstrumentIsModel("SA240P"))
                {
                    throw ErrorService.OperationNotSupportedForModel(
                        GetType().Name,
                        MethodBase.GetCurrentMethod().Name,
                        this.Session.InstrumentModel);
                }
                if (this.InstrumentIsModel("SA230P"))
                {
                    throw ErrorService.OperationNotSupportedForModel(
                        GetType().Name,
                        MethodBase.GetCurrentMethod().Name,
                        this.Session.InstrumentModel);
                }

                // risingDelta, fallingDelta and the amplitude flag go to the bridge together, in
                // that order.
                this.Instrument.Channels[this.PhysicalName].PeakDetection.Configure(risingDelta, fallingDelta, amplitudeAccumulationEnabled);
                this.PollInstrumentErrors();
            }
        }

        /// <summary>
        /// Gets or sets the MaxFrequency  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        double IAqMD3ChannelFilter.MaxFrequency
        {
            [DebuggerStepThrough]
            get
            {
                double value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
					// Maximum frequency of the bridge filter for this channel; filter members test
					// neither models nor families.
					value = this.Instrument.Channels[this.PhysicalName].Filter.MaxFrequency;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    this.Instrument.Channels[this.PhysicalName].Filter.MaxFrequency = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets or sets the MinFrequency  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        double IAqMD3ChannelFilter.MinFrequency
        {
            [DebuggerStepThrough]
            get
            {
                double value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Minimum frequency from the same bridge filter block.
                    value = this.Instrument.Channels[this.PhysicalName].Filter.MinFrequency;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    this.Instrument.Channels[this.PhysicalName].Filter.MinFrequency = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets or sets the Bypass  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        bool IAqMD3ChannelFilter.Bypass
        {
            [DebuggerStepThrough]
            get
            {
                bool value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Bypass flag of the bridge filter, returned as is.
                    value = this.Instrument.Channels[this.PhysicalName].Filter.Bypass;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    this.Instrument.Channels[this.PhysicalName].Filter.Bypass = value;
                    this.PollInstrumentErrors();
                }
            }
        }
       
        /// <summary>
        /// .
        /// </summary>
        /// <param name="minFrequency"></param>
        /// <param name="maxFrequency"></param>        
        [DriverMethod]
        void IAqMD3ChannelFilter.Configure(double minFrequency, double maxFrequency)
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // One bridge call sets both frequencies, minimum first; the pair is not validated
                // in this class.
                this.Instrument.Channels[this.PhysicalName].Filter.Configure(minFrequency, maxFrequency);
                this.PollInstrumentErrors();
            }

        }

        /// <summary>
        /// Return a waveform from vertical channel signal acquisition.
        /// </summary>
        /// <param name="waveform"></param>
        /// <returns></returns>        
        [DriverMethod]
        Ivi.Driver.IWaveform<double> IAqMD3ChannelMeasurement.FetchWaveform([NullAllowed] Ivi.Driver.IWaveform<double> waveform)
        {
            // Double fetch: take or create a waveform, confirm it is this driver's class, let the
            // bridge fill its backing array, then record the valid span and the timing. All of
            // this runs under one hold of the lock.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // Starts as null and is then pointed at the waveform's backing array before being
                // passed by ref to the bridge call.
                double[] dataArray = null;
                long dataArrayActualSize;
                long firstValidPointInBufferRelativeToRecordBuffer;
                double waveformOffset;
                Ivi.Driver.PrecisionDateTime absoluteInitialX;
                double xIncrement;
                double horizontalInitialXTimePerAcq;
                double horizontalSegPosition;
                double horizontalTimeInterval;
                // A null argument is replaced by a new double waveform created with the
                // acquisition's RecordSize. With a RecordSize of 1024, the creation call receives
                // 1024 as its size.
                if (null == waveform)
                {
                    waveform = this.Root.Acquisition.CreateWaveformDouble(this.Root.Acquisition.RecordSize);
                }

                // The as-cast result is kept for use below, while the is-test decides. Any
                // IWaveform<double> not built by this driver is refused with
                // InvalidWaveformDataType before the bridge is called.
                AqMD3Waveform<double> typedWaveform = waveform as AqMD3Waveform<double>;
                if (!(waveform is AqMD3Waveform<double>))
                {
                    throw ErrorService.InvalidWaveformDataType();
                }

                // Data is an ArraySegment, and only its backing Array goes to the bridge. The
                // bridge therefore gets the whole array, not the segment's window, and reports
                // where the valid points begin through an out value.
                ArraySegment<double> dataArraySegment = typedWaveform.Data;
                dataArray = dataArraySegment.Array;
                // The Real64 fetch returns the size, the first valid index, the waveform offset
                // and three horizontal timing values, but no vertical gain or offset.
                this.Instrument.Channels[this.PhysicalName].Measurement.FetchWaveformReal64(
                    ref dataArray,
                        out dataArrayActualSize,
                        out firstValidPointInBufferRelativeToRecordBuffer,
                        out waveformOffset,
                        out horizontalSegPosition,
                        out horizontalInitialXTimePerAcq,
                        out horizontalTimeInterval);
                // Records the start index and the count the bridge reported, for example start 8
                // and count 1000, on the waveform.
                typedWaveform.SetValidDataRange(firstValidPointInBufferRelativeToRecordBuffer, dataArrayActualSize);
                // The root builds the absolute trigger time from the segment position, the
                // per-acquisition initial time and the waveform offset, in that order.
                absoluteInitialX = this.Root.CreateAbsoluteTriggerTime(horizontalSegPosition, horizontalInitialXTimePerAcq, waveformOffset);
                xIncrement = horizontalTimeInterval;
                // Sets the initial x from waveformOffset, the sample spacing as a span of
                // xIncrement seconds, and the absolute trigger time. The waveform's Scale and
                // Offset are left as they were.
                waveform.Configure(new Ivi.Driver.PrecisionTimeSpan((decimal)waveformOffset), Ivi.Driver.PrecisionTimeSpan.FromSeconds(xIncrement), absoluteInitialX);                               

                PollInstrumentErrors();

                // typedWaveform and waveform are the same object at this point; the typed
                // reference is returned.
                return typedWaveform;
            }
        }       

        /// <summary>
        /// Return a waveform from vertical channel signal acquisition.
        /// </summary>
        /// <param name="waveform"></param>
        /// <returns></returns>        
        [DriverMethod]
        Ivi.Driver.IWaveform<short> IAqMD3ChannelMeasurement.FetchWaveform([NullAllowed] Ivi.Driver.IWaveform<short> waveform)
        {
            // Int16 variant of the fetch. The bridge also reports verticalGain and verticalOffset,
            // and both are copied onto the waveform.
            using (this.AcquireLock())
            {                
                this.CheckDisposed();
                short[] dataArray = null;
                long dataArrayActualSize;
                long firstValidPointInBufferRelativeToRecordBuffer;
                double waveformOffset;
                Ivi.Driver.PrecisionDateTime absoluteInitialX;
                double xIncrement;
                double horizontalInitialXTimePerAcq;
                double horizontalSegPosition;
                double horizontalTimeInterval;
                double verticalGain;
                double verticalOffset;
                if (null == waveform)
                {
                    // Created with RecordSize and short elements when the caller passed null.
                    waveform = this.Root.Acquisition.CreateWaveformInt16(this.Root.Acquisition.RecordSize);
                }

                AqMD3Waveform<short> typedWaveform = waveform as AqMD3Waveform<short>;
                // The parameter type already fixes the element type, so this test only refuses
                // IWaveform<short> implementations that this driver did not create.
                if (!(waveform is AqMD3Waveform<short>))
                {
                    throw ErrorService.InvalidWaveformDataType();
                }

                ArraySegment<short> dataArraySegment = typedWaveform.Data;
                dataArray = dataArraySegment.Array;
                // Int16 fetch: the same outputs as the Real64 fetch plus verticalGain and
                // verticalOffset.
                this.Instrument.Channels[this.PhysicalName].Measurement.FetchWaveformInt16(
                    ref dataArray,
                        out dataArrayActualSize,
                        out firstValidPointInBufferRelativeToRecordBuffer,
                        out waveformOffset,
                        out horizontalSegPosition,
                        out horizontalInitialXTimePerAcq,
                        out horizontalTimeInterval,
                        out verticalGain,
                        out verticalOffset);
                typedWaveform.SetValidDataRange(firstValidPointInBufferRelativeToRecordBuffer, dataArrayActualSize);
                absoluteInitialX = this.Root.CreateAbsoluteTriggerTime(horizontalSegPosition, horizontalInitialXTimePerAcq, waveformOffset);
                xIncrement = horizontalTimeInterval;
                waveform.Configure(new Ivi.Driver.PrecisionTimeSpan((decimal)waveformOffset), Ivi.Driver.PrecisionTimeSpan.FromSeconds(xIncrement), absoluteInitialX);
                // The samples stay raw integers. The gain and offset from this fetch go onto the
                // waveform, so a reused waveform gets fresh values on every fetch instead of
                // keeping those from an earlier one.
                waveform.Scale = verticalGain;
                waveform.Offset = verticalOffset;

                PollInstrumentErrors();

                return typedWaveform;
            }
        }        

        /// <summary>
        /// Return a waveform from vertical channel signal acquisition.
        /// </summary>
        /// <param name="waveform"></param>
        /// <returns></returns>        
        [DriverMethod]
        Ivi.Driver.IWaveform<int> IAqMD3ChannelMeasurement.FetchWaveform([NullAllowed] Ivi.Driver.IWaveform<int> waveform)
        {
            // Int32 fetch path, otherwise identical to the Int16 one.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                int[] dataArray = null;
                long dataArrayActualSize;
                long firstValidPointInBufferRelativeToRecordBuffer;
                double waveformOffset;
                Ivi.Driver.PrecisionDateTime absoluteInitialX;
                double xIncrement;
                double horizontalInitialXTimePerAcq;
                double horizontalSegPosition;
                double horizontalTimeInterval;
                double verticalGain;
                double verticalOffset;
                if (null == waveform)
                {
                    // A null argument becomes an Int32 waveform created with the acquisition's
                    // RecordSize.
                    waveform = this.Root.Acquisition.CreateWaveformInt32(this.Root.Acquisition.RecordSize);
                }

                AqMD3Waveform<int> typedWaveform = waveform as AqMD3Waveform<int>;
                if (!(waveform is AqMD3Waveform<int>))
                {
                    throw ErrorService.InvalidWaveformDataType();
                }

                ArraySegment<int> dataArraySegment = typedWaveform.Data;
                dataArray = dataArraySegment.Array;
                // Int32 fetch with vertical gain and offset among its outputs.
                this.Instrument.Channels[this.PhysicalName].Measurement.FetchWaveformInt32(
                    ref dataArray,
                        out dataArrayActualSize,
                        out firstValidPointInBufferRelativeToRecordBuffer,
                        out waveformOffset,
                        out horizontalSegPosition,
                        out horizontalInitialXTimePerAcq,
                        out horizontalTimeInterval,
                        out verticalGain,
                        out verticalOffset);
                typedWaveform.SetValidDataRange(firstValidPointInBufferRelativeToRecordBuffer, dataArrayActualSize);
                absoluteInitialX = this.Root.CreateAbsoluteTriggerTime(horizontalSegPosition, horizontalInitialXTimePerAcq, waveformOffset);
                xIncrement = horizontalTimeInterval;
                waveform.Configure(new Ivi.Driver.PrecisionTimeSpan((decimal)waveformOffset), Ivi.Driver.PrecisionTimeSpan.FromSeconds(xIncrement), absoluteInitialX);
                // Gain and offset from this fetch replace whatever the waveform carried before.
                waveform.Scale = verticalGain;
                waveform.Offset = verticalOffset;

                PollInstrumentErrors();

                return typedWaveform;
            }
        }        

        /// <summary>
        /// Return a waveform from vertical channel signal acquisition.
        /// </summary>
        /// <param name="waveform"></param>
        /// <returns></returns>        
        [DriverMethod]
        Ivi.Driver.IWaveform<sbyte> IAqMD3ChannelMeasurement.FetchWaveform([NullAllowed] Ivi.Driver.IWaveform<sbyte> waveform)
        {
            // Sbyte fetch, the narrowest element type, following the same steps as the other
            // integer fetches.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                sbyte[] dataArray = null;
                long dataArrayActualSize;
                long firstValidPointInBufferRelativeToRecordBuffer;
                double waveformOffset;
                Ivi.Driver.PrecisionDateTime absoluteInitialX;
                double xIncrement;
                double horizontalInitialXTimePerAcq;
                double horizontalSegPosition;
                double horizontalTimeInterval;
                double verticalGain;
                double verticalOffset;
                if (null == waveform)
                {
                    // Created at RecordSize with sbyte elements when none was supplied.
                    waveform = this.Root.Acquisition.CreateWaveformSByte(this.Root.Acquisition.RecordSize);
                }

                AqMD3Waveform<sbyte> typedWaveform = waveform as AqMD3Waveform<sbyte>;
                if (!(waveform is AqMD3Waveform<sbyte>))
                {
                    throw ErrorService.InvalidWaveformDataType();
                }
                
                ArraySegment<sbyte> dataArraySegment = typedWaveform.Data;
                dataArray = dataArraySegment.Array;
                // Int8 fetch into the waveform's backing array.
                this.Instrument.Channels[this.PhysicalName].Measurement.FetchWaveformInt8(
                    ref dataArray,
                        out dataArrayActualSize,
                        out firstValidPointInBufferRelativeToRecordBuffer,
                        out waveformOffset,
                        out horizontalSegPosition,
                        out horizontalInitialXTimePerAcq,
                        out horizontalTimeInterval,
                        out verticalGain,
                        out verticalOffset);
                typedWaveform.SetValidDataRange(firstValidPointInBufferRelativeToRecordBuffer, dataArrayActualSize);
                absoluteInitialX = this.Root.CreateAbsoluteTriggerTime(horizontalSegPosition, horizontalInitialXTimePerAcq, waveformOffset);
                xIncrement = horizontalTimeInterval;
                waveform.Configure(new Ivi.Driver.PrecisionTimeSpan((decimal)waveformOffset), Ivi.Driver.PrecisionTimeSpan.FromSeconds(xIncrement), absoluteInitialX);
                // Scale and Offset are set from the Int8 fetch, as in the Int16 and Int32 paths.
                waveform.Scale = verticalGain;
                waveform.Offset = verticalOffset;

                PollInstrumentErrors();

                return typedWaveform;
            }
        }

        /// <summary>
        /// Perform a vertical channel signal acquisition and return waveform.
        /// </summary>
        /// <param name="maximumTime">Specifies the time to wait for the operation measurement to complete before returning from the method.</param>
        /// <param name="waveform">Waveform instance to fetch new waveform into</param>
        /// <returns>IWaveform instance containing acquired waveform</returns>        
        [DriverMethod]
        Ivi.Driver.IWaveform<double> IAqMD3ChannelMeasurement.ReadWaveform(Ivi.Driver.PrecisionTimeSpan maximumTime, [NullAllowed] Ivi.Driver.IWaveform<double> waveform)
        {
            // Double read. It differs from the double fetch only in calling the bridge's read with
            // a millisecond timeout and in returning the waveform reference.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                double[] dataArray = null;
                long dataArrayActualSize;
                long firstValidPointInBufferRelativeToRecordBuffer;
                double waveformOffset;
                Ivi.Driver.PrecisionDateTime absoluteInitialX;
                double xIncrement;
                double horizontalInitialXTimePerAcq;
                double horizontalSegPosition;
                double horizontalTimeInterval;
                if (null == waveform)
                {
                    // A null argument is replaced exactly as in the fetch: a double waveform
                    // created with the acquisition's RecordSize.
                    waveform = this.Root.Acquisition.CreateWaveformDouble(this.Root.Acquisition.RecordSize);
                }

                AqMD3Waveform<double> typedWaveform = waveform as AqMD3Waveform<double>;
                if (!(waveform is AqMD3Waveform<double>))
                {
                    throw ErrorService.InvalidWaveformDataType();
                }
                ArraySegment<double> dataArraySegment = typedWaveform.Data;

                dataArray = dataArraySegment.Array;
                // The int cast drops the fractional part toward zero, so a span of 2.7 ms becomes
                // 2 and any span under 1 ms becomes 0.
                this.Instrument.Channels[this.PhysicalName].Measurement.ReadWaveformReal64(
                    (int)maximumTime.TotalMilliseconds,
                        ref dataArray,
                        out dataArrayActualSize,
                        out firstValidPointInBufferRelativeToRecordBuffer,
                        out waveformOffset,
                        out horizontalSegPosition,
                        out horizontalInitialXTimePerAcq,
                        out horizontalTimeInterval);
                // The valid span comes from the read's out values, the same as in the fetch path.
                typedWaveform.SetValidDataRange(firstValidPointInBufferRelativeToRecordBuffer, dataArrayActualSize);
                absoluteInitialX = this.Root.CreateAbsoluteTriggerTime(horizontalSegPosition, horizontalInitialXTimePerAcq, waveformOffset);
                xIncrement = horizontalTimeInterval;
                waveform.Configure(new Ivi.Driver.PrecisionTimeSpan((decimal)waveformOffset), Ivi.Driver.PrecisionTimeSpan.FromSeconds(xIncrement), absoluteInitialX);                

                PollInstrumentErrors();

                // Returns waveform rather than typedWaveform; after the type test both name the
                // same object.
                return waveform;
            }
        }

        /// <summary>
        /// Perform a vertical channel signal acquisition and return waveform.
        /// </summary>
        /// <param name="maximumTime">Specifies the time to wait for the operation measurement to complete before returning from the method.</param>
        /// <param name="waveform">Waveform instance to fetch new waveform into</param>
        /// <returns>IWaveform instance containing acquired waveform</returns>        
        [DriverMethod]
        Ivi.Driver.IWaveform<short> IAqMD3ChannelMeasurement.ReadWaveform(Ivi.Driver.PrecisionTimeSpan maximumTime, [NullAllowed] Ivi.Driver.IWaveform<short> waveform)
        {
            // Int16 read; apart from the timeout it matches the Int16 fetch, including copying
            // gain and offset.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                short[] dataArray = null;
                long dataArrayActualSize;
                long firstValidPointInBufferRelativeToRecordBuffer;
                double waveformOffset;
                Ivi.Driver.PrecisionDateTime absoluteInitialX;
                double xIncrement;
                double horizontalInitialXTimePerAcq;
                double horizontalSegPosition;
                double horizontalTimeInterval;
                double verticalGain;
                double verticalOffset;
                if (null == waveform)
                {
                    waveform = this.Root.Acquisition.CreateWaveformInt16(this.Root.Acquisition.RecordSize);
                }

                AqMD3Waveform<short> typedWaveform = waveform as AqMD3Waveform<short>;
                if (!(waveform is AqMD3Waveform<short>))
                {
                    throw ErrorService.InvalidWaveformDataType();
                }
                ArraySegment<short> dataArraySegment = typedWaveform.Data;

                dataArray = dataArraySegment.Array;
                // As in the double read, maximumTime is truncated to whole milliseconds, so 1500.9
                // ms reaches the bridge as 1500.
                this.Instrument.Channels[this.PhysicalName].Measurement.ReadWaveformInt16(
                    (int)maximumTime.TotalMilliseconds,
                        ref dataArray,
                        out dataArrayActualSize,
                        out firstValidPointInBufferRelativeToRecordBuffer,
                        out waveformOffset,
                        out horizontalSegPosition,
                        out horizontalInitialXTimePerAcq,
                        out horizontalTimeInterval,
                        out verticalGain,
                        out verticalOffset);
                typedWaveform.SetValidDataRange(firstValidPointInBufferRelativeToRecordBuffer, dataArrayActualSize);
                absoluteInitialX = this.Root.CreateAbsoluteTriggerTime(horizontalSegPosition, horizontalInitialXTimePerAcq, waveformOffset);
                xIncrement = horizontalTimeInterval;
                waveform.Configure(new Ivi.Driver.PrecisionTimeSpan((decimal)waveformOffset), Ivi.Driver.PrecisionTimeSpan.FromSeconds(xIncrement), absoluteInitialX);
                // Gain and offset from this read overwrite the waveform's earlier values.
                waveform.Scale = verticalGain;
                waveform.Offset = verticalOffset;

                PollInstrumentErrors();

                return waveform;
            }
        }

        /// <summary>
        /// Perform a vertical channel signal acquisition and return waveform.
        /// </summary>
        /// <param name="maximumTime">Specifies the time to wait for the operation measurement to complete before returning from the method.</param>
        /// <param name="waveform">Waveform instance to fetch new waveform into</param>
        /// <returns>IWaveform instance containing acquired waveform</returns>        
        [DriverMethod]
        Ivi.Driver.IWaveform<int> IAqMD3ChannelMeasurement.ReadWaveform(Ivi.Driver.PrecisionTimeSpan maximumTime, [NullAllowed] Ivi.Driver.IWaveform<int> waveform)
        {
            // Int32 read, taking the same steps as the other integer reads.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                int[] dataArray = null;
                long dataArrayActualSize;
                long firstValidPointInBufferRelativeToRecordBuffer;
                double waveformOffset;
                Ivi.Driver.PrecisionDateTime absoluteInitialX;
                double xIncrement;
                double horizontalInitialXTimePerAcq;
                double horizontalSegPosition;
                double horizontalTimeInterval;
                double verticalGain;
                double verticalOffset;

                if (null == waveform)
                {
                    waveform = this.Root.Acquisition.CreateWaveformInt32(this.Root.Acquisition.RecordSize);
                }

                AqMD3Waveform<int> typedWaveform = waveform as AqMD3Waveform<int>;
                if (!(waveform is AqMD3Waveform<int>))
                {
                    throw ErrorService.InvalidWaveformDataType();
                }
                ArraySegment<int> dataArraySegment = typedWaveform.Data;

                dataArray = dataArraySegment.Array;
                // Int32 read with the truncated millisecond timeout as its first argument.
                this.Instrument.Channels[this.PhysicalName].Measurement.ReadWaveformInt32(
                    (int)maximumTime.TotalMilliseconds,
                        ref dataArray,
                        out dataArrayActualSize,
                        out firstValidPointInBufferRelativeToRecordBuffer,
                        out waveformOffset,
                        out horizontalSegPosition,
                        out horizontalInitialXTimePerAcq,
                        out horizontalTimeInterval,
                        out verticalGain,
                        out verticalOffset);
                typedWaveform.SetValidDataRange(firstValidPointInBufferRelativeToRecordBuffer, dataArrayActualSize);
                absoluteInitialX = this.Root.CreateAbsoluteTriggerTime(horizontalSegPosition, horizontalInitialXTimePerAcq, waveformOffset);
                xIncrement = horizontalTimeInterval;
                waveform.Configure(new Ivi.Driver.PrecisionTimeSpan((decimal)waveformOffset), Ivi.Driver.PrecisionTimeSpan.FromSeconds(xIncrement), absoluteInitialX);
                // Scale and Offset come from this read's verticalGain and verticalOffset.
                waveform.Scale = verticalGain;
                waveform.Offset = verticalOffset;

                PollInstrumentErrors();

                return waveform;
            }
        }
        
        /// <summary>
        /// Perform a vertical channel signal acquisition and return waveform.
        /// </summary>
        /// <param name="maximumTime">Specifies the time to wait for the operation measurement to complete before returning from the method.</param>
        /// <param name="waveform">Waveform instance to fetch new waveform into</param>
        /// <returns>IWaveform instance containing acquired waveform</returns>        
        [DriverMethod]
        Ivi.Driver.IWaveform<sbyte> IAqMD3ChannelMeasurement.ReadWaveform(Ivi.Driver.PrecisionTimeSpan maximumTime, [NullAllowed] Ivi.Driver.IWaveform<sbyte> waveform)
        {
            // Sbyte read, the last of the four read overloads.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                sbyte[] dataArray = null;
                long dataArrayActualSize;
                long firstValidPointInBufferRelativeToRecordBuffer;
                double waveformOffset;
                Ivi.Driver.PrecisionDateTime absoluteInitialX;
                double xIncrement;
                double horizontalInitialXTimePerAcq;
                double horizontalSegPosition;
                double horizontalTimeInterval;
                double verticalGain;
                double verticalOffset;
                if (null == waveform)
                {
                    waveform = this.Root.Acquisition.CreateWaveformSByte(this.Root.Acquisition.RecordSize);
                }

                AqMD3Waveform<sbyte> typedWaveform = waveform as AqMD3Waveform<sbyte>;
                if (!(waveform is AqMD3Waveform<sbyte>))
                {
                    throw ErrorService.InvalidWaveformDataType();
                }
                ArraySegment<sbyte> dataArraySegment = typedWaveform.Data;

                dataArray = dataArraySegment.Array;
                // Int8 read; its timeout is also cut to whole milliseconds.
                this.Instrument.Channels[this.PhysicalName].Measurement.ReadWaveformInt8(
                    (int)maximumTime.TotalMilliseconds,
                        ref dataArray,
                        out dataArrayActualSize,
                        out firstValidPointInBufferRelativeToRecordBuffer,
                        out waveformOffset,
                        out horizontalSegPosition,
                        out horizontalInitialXTimePerAcq,
                        out horizontalTimeInterval,
                        out verticalGain,
                        out verticalOffset);
                typedWaveform.SetValidDataRange(firstValidPointInBufferRelativeToRecordBuffer, dataArrayActualSize);
                absoluteInitialX = this.Root.CreateAbsoluteTriggerTime(horizontalSegPosition, horizontalInitialXTimePerAcq, waveformOffset);
                xIncrement = horizontalTimeInterval;
                waveform.Configure(new Ivi.Driver.PrecisionTimeSpan((decimal)waveformOffset), Ivi.Driver.PrecisionTimeSpan.FromSeconds(xIncrement), absoluteInitialX);
                // Scale and Offset updated from the Int8 read.
                waveform.Scale = verticalGain;
                waveform.Offset = verticalOffset;
                
                PollInstrumentErrors();

                return waveform;
            }
        }

        /// <summary>
        /// Return a waveform from vertical channel signal accumulation.
        /// </summary>
        /// <param name="firstRecord">Specifies the number of the first acquisition record to return</param>
        /// <param name="numberOfRecords">Specifies the number of records to return</param>
        /// <param name="offsetWithinRecord">Specifies the offset from the beginning of the acquisition record from which to return data in data points</param>
        /// <param name="numberOfPointsPerRecord">Specifies the number of data points in the requested waveform segment</param>
        /// <param name="waveforms">Waveform collection to fetch new waveforms into</param>
        /// <returns>IAccumulatedWaveformCollection instance containing accumulation collection</returns>        
        [DriverMethod]
        IAqMD3AccumulatedWaveformCollection<int> IAqMD3ChannelMeasurement.FetchAccumulatedWaveform(long firstRecord, long numberOfRecords, long offsetWithinRecord, long numberOfPointsPerRecord, [NullAllowed] IAqMD3AccumulatedWaveformCollection<int> waveforms)
        {
            // Accumulated fetch into an int collection: validate the collection, let the bridge
            // fill its single buffer, then set up one waveform per returned record plus the
            // collection-wide scale, offset and average count.
            using (this.AcquireLock())
            {
                this.CheckDisposed();

                // The out arrays below start as null; the bridge call supplies the per-record
                // indexes, point counts, times and flags.
                int[] dataArray = null;
                int actualAverages;
                long actualAccumDataSize;
                long[] actualAccumDataIndexes = null;
                long[] actualPoints = null;
                double initialXOffset;
                double[] initialXTimes = null;
                double[] initialXTimeFrac = null;
                double xIncrement;
                double scale;
                double offset;
                int[] accumulatedWaveformFlags = null;

                // A collection made here is requested with the same numberOfRecords and
                // numberOfPointsPerRecord that the checks below ask for.
                if (null == waveforms)
                {
                    // Only reached for a null argument; a caller's collection is used as given and
                    // checked below.
                    waveforms = this.Root.Acquisition.CreateAccumulatedWaveformCollectionInt32(numberOfRecords, numberOfPointsPerRecord);
                }

                // Both tests must pass: the collection must carry the
                // IAqMD3WaveformCollectionIdentity marker and be the concrete
                // AqMD3AccumulatedWaveformCollection<int>. Anything else is refused as not made
                // through this driver.
                AqMD3AccumulatedWaveformCollection<int> typedWaveforms = waveforms as AqMD3AccumulatedWaveformCollection<int>;
                if (!(waveforms is IAqMD3WaveformCollectionIdentity 
                    && null != typedWaveforms))
                {
                    throw ErrorService.OperationNotSupported(
                        "Waveform collection not supported (not made through AqMD3).",
                        "FetchAccumulatedWaveform");
                }
                
                // The fetch returns up to numberOfRecords records from firstRecord on. With
                // firstRecord 2 and numberOfRecords 10, the collection must hold at least 10
                // waveforms.
                long requestedRecords = numberOfRecords;
                // Each record holds numberOfPointsPerRecord points from offsetWithinRecord on. With
                // offsetWithinRecord 100 and numberOfPointsPerRecord 1000, each waveform needs
                // room for 1000 points.
                long requestedPointsPerRecord = numberOfPointsPerRecord;
                // A numberOfRecords of 0 or less passes this test for any collection, and the
                // request then goes to the bridge unchanged.
                if (typedWaveforms.WaveformCount < requestedRecords)
                {
                    throw new InvalidOperationException(string.Format(
                        "Waveform collection is too small to fit requested data. Waveform records = {0}, requested records = {1}.",
                        typedWaveforms.WaveformCount,
                        requestedRecords));
                }

                // WaveformCapacity is compared with the per-record requirement, not with the total
                // buffer. Eight waveforms of capacity 900 pass a request of 8 records of 900 points.
                if (typedWaveforms.WaveformCapacity < requestedPointsPerRecord)
                {
                    throw new InvalidOperationException(string.Format(
                        "Waveform capacity is too small to fit requested data. Waveform capacity = {0}, requested samples = {1}.",
                        typedWaveforms.WaveformCapacity,
                        requestedPointsPerRecord));
                }

                // One array serves the whole collection. The bridge fills it, and the per-record
                // start indexes it returns locate each record inside it.
                dataArray = typedWaveforms.DataBuffer;

                // Returns the average count, the number of records returned, per-record point
                // counts and start indexes, one shared initial x offset, per-record trigger times,
                // one x increment, scale, offset and per-record flags.
                this.Instrument.Channels[this.PhysicalName].Measurement.FetchAccumulatedWaveformInt32(
                    firstRecord,
                        numberOfRecords,
                        offsetWithinRecord,
                        numberOfPointsPerRecord,
                        ref dataArray,
                        out actualAverages,
                        out actualAccumDataSize,
                        out actualPoints,
                        out actualAccumDataIndexes,
                        out initialXOffset,
                        out initialXTimes,
                        out initialXTimeFrac,
                        out xIncrement,
                        out scale,
                        out offset,
                        out accumulatedWaveformFlags);

                // Reset before the loop so that a count left from an earlier fetch into the same
                // collection does not survive.
                typedWaveforms.ValidWaveformCount = 0;
                // Loops over the records the bridge actually returned, which may be fewer than
                // requested. With numberOfRecords 10 and actualAccumDataSize 7, waveforms 0 to 6
                // are set and ValidWaveformCount ends at 7.
                for (int index = 0; index < actualAccumDataSize; ++index)
                {
                    // Waveforms are taken by position from the collection, so record k of the
                    // result always sits in waveform k.
                    AqMD3AccumulatedWaveform<int> accumulatedWaveform = typedWaveforms.GetWaveformAt(index);
                    // Marks where this record starts in the shared buffer and how many points it
                    // holds. A start of 2048 with 1000 points covers elements 2048 to 3047.
                    accumulatedWaveform.SetValidDataRange(
                        actualAccumDataIndexes[index],
                        actualPoints[index]);
                    // Every record gets the same initial x offset and increment, but its own
                    // absolute trigger time built from its own time and fraction.
                    accumulatedWaveform.Configure(
                        new Ivi.Driver.PrecisionTimeSpan((decimal)initialXOffset),
                        Ivi.Driver.PrecisionTimeSpan.FromSeconds(xIncrement),
                        this.Root.CreateAbsoluteTriggerTime(initialXTimes[index], initialXTimeFrac[index], initialXOffset));
                    // Flags are copied per record without being interpreted here.
                    accumulatedWaveform.Flags = accumulatedWaveformFlags[index];
                    // Counted after the record is fully configured, so if the loop throws,
                    // ValidWaveformCount covers only the records finished so far.
                    ++typedWaveforms.ValidWaveformCount;
                }

                // Scale and offset are set once for the whole collection, not per waveform.
                typedWaveforms.Scale = scale;
                typedWaveforms.Offset = offset;                
                // The number of averages actually accumulated, as reported by the bridge.
                typedWaveforms.ActualAverages = actualAverages;

                PollInstrumentErrors();

                // The collection returned is the one that was filled, either the caller's or the
                // one created above.
                return typedWaveforms;
            }
        }

        /// <summary>
        /// Return a waveform from vertical channel signal accumulation.
        /// </summary>
        /// <param name="firstRecord">Specifies the number of the first acquisition record to return</param>
        /// <param name="numberOfRecords">Specifies the number of records to return</param>
        /// <param name="offsetWithinRecord">Specifies the offset from the beginning of the acquisition record from which to return data in data points</param>
        /// <param name="numberOfPointsPerRecord">Specifies the number of data points in the requested waveform segment</param>
        /// <param name="waveforms">Waveform collection to fetch new waveforms into</param>
        /// <returns>IAccumulatedWaveformCollection instance containing accumulation collection</returns>        
        [DriverMethod]
        IAqMD3AccumulatedWaveformCollection<double> IAqMD3ChannelMeasurement.FetchAccumulatedWaveform(long firstRecord, long numberOfRecords, long offsetWithinRecord, long numberOfPointsPerRecord, [NullAllowed] IAqMD3AccumulatedWaveformCollection<double> waveforms)
        {
            // Double variant of the accumulated fetch. The bridge returns no scale or offset, so
            // those collection values are fixed below.
            using (this.AcquireLock())
            {
                this.CheckDisposed();

                double[] dataArray = null;
                int actualAverages;
                long actualAccumDataSize;
                long[] actualAccumDataIndexes = null;
                long[] actualPoints = null;
                double initialXOffset;
                double[] initialXTimes = null;
                double[] initialXTimeFrac = null;
                double xIncrement;
                int[] accumulatedWaveformFlags = null;

                // A collection made here is sized from the requested counts that the checks below
                // use.
                if (null == waveforms)
                {
                    // Created through the acquisition with the requested record and point counts.
                    waveforms = this.Root.Acquisition.CreateAccumulatedWaveformCollectionDouble(numberOfRecords, numberOfPointsPerRecord);
                }

                AqMD3AccumulatedWaveformCollection<double> typedWaveforms = waveforms as AqMD3AccumulatedWaveformCollection<double>;
                // Same two-part test as the int variant: the identity marker and the concrete
                // double collection type.
                if (!(waveforms is IAqMD3WaveformCollectionIdentity
                    && null != typedWaveforms))
                {
                    throw ErrorService.OperationNotSupported(
                        "Waveform collection not supported (not made through AqMD3).",
                        "FetchAccumulatedWaveform");
                }

                long requestedRecords = numberOfRecords;
                long requestedPointsPerRecord = numberOfPointsPerRecord;
                // numberOfRecords of 0 or less passes this test whatever the collection's size.
                if (typedWaveforms.WaveformCount < requestedRecords)
                {
                    throw new InvalidOperationException(string.Format(
                        "Waveform collection is too small to fit requested data. Waveform records = {0}, requested records = {1}.",
                        typedWaveforms.WaveformCount,
                        requestedRecords));
                }

                // The capacity check is per waveform against the points per record.
                if (typedWaveforms.WaveformCapacity < requestedPointsPerRecord)
                {
                    throw new InvalidOperationException(string.Format(
                        "Waveform capacity is too small to fit requested data. Waveform capacity = {0}, requested samples = {1}.",
                        typedWaveforms.WaveformCapacity,
                        requestedPointsPerRecord));
                }

                // The bridge writes every record into this one buffer.
                dataArray = typedWaveforms.DataBuffer;

                // Returns the same outputs as the Int32 accumulated fetch except scale and offset.
                this.Instrument.Channels[this.PhysicalName].Measurement.FetchAccumulatedWaveformReal64(
                    firstRecord,
                        numberOfRecords,
                        offsetWithinRecord,
                        numberOfPointsPerRecord,
                        ref dataArray,
                        out actualAverages,
                        out actualAccumDataSize,
                        out actualPoints,
                        out actualAccumDataIndexes,
                        out initialXOffset,
                        out initialXTimes,
                        out initialXTimeFrac,
                        out xIncrement,
                        out accumulatedWaveformFlags);

                // Cleared so that only records from this fetch are counted.
                typedWaveforms.ValidWaveformCount = 0;
                // Iterates only over the records returned; waveforms past that count keep their
                // old contents but fall outside ValidWaveformCount.
                for (int index = 0; index < actualAccumDataSize; ++index)
                {
                    AqMD3AccumulatedWaveform<double> accumulatedWaveform = typedWaveforms.GetWaveformAt(index);
                    // Start index and point count in the shared buffer for this record.
                    accumulatedWaveform.SetValidDataRange(
                        actualAccumDataIndexes[index],
                        actualPoints[index]);
                    // Shared initial x offset and increment, with a trigger time per record.
                    accumulatedWaveform.Configure(
                        new Ivi.Driver.PrecisionTimeSpan((decimal)initialXOffset),
                        Ivi.Driver.PrecisionTimeSpan.FromSeconds(xIncrement),
                        this.Root.CreateAbsoluteTriggerTime(initialXTimes[index], initialXTimeFrac[index], initialXOffset));
                    accumulatedWaveform.Flags = accumulatedWaveformFlags[index];
                    // Increments through the interface reference, which is the same object as
                    // typedWaveforms.
                    ++waveforms.ValidWaveformCount;
                }

                // Fixed at 1 and 0 because the Real64 accumulated fetch reports no scale or
                // offset.
                typedWaveforms.Scale = 1;
                typedWaveforms.Offset = 0;
                // Average count from the bridge.
                typedWaveforms.ActualAverages = actualAverages;

                PollInstrumentErrors();

                return typedWaveforms;
            }
        }

        /// <summary>
        /// Returns the waveform of the acquired data in a previously created waveform. The driver creates the waveform.
        /// </summary>
        /// <param name="firstRecord"></param>
        /// <param name="numberOfRecords"></param>
        /// <param name="offsetWithinRecord"></param>
        /// <param name="numberOfPointsPerRecord"></param>
        /// <param name="waveforms"></param>
        /// <returns></returns>        
        [DriverMethod]
        Ivi.Digitizer.IWaveformCollection<double> IAqMD3ChannelMultiRecordMeasurement.FetchMultiRecordWaveform(long firstRecord, long numberOfRecords, long offsetWithinRecord, long numberOfPointsPerRecord, [NullAllowed] Ivi.Digitizer.IWaveformCollection<double> waveforms)
        {
            // Multi-record fetch of doubles. Unlike the accumulated fetch, each record has its own
            // initial x offset, and the collection type is WaveformCollection rather than the
            // accumulated collection.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // Stays null until the collection's buffer is assigned below.
                double[] dataArray = null;
                long actualRecords;
                long[] actualRecordIndexes = null;
                long[] actualPointsInRecords = null;
                double[] initialXOffsets = null;
                double[] initialXTimes = null;
                double[] initialXTimeFracs = null;
                double xIncrement;
                if (null == waveforms)
                {
                    // A collection made here is requested with the counts that the checks below
                    // use.
                    waveforms = this.Root.Acquisition.CreateWaveformCollectionDouble(numberOfRecords, numberOfPointsPerRecord);
                }

                WaveformCollection<double> typedWaveforms = waveforms as WaveformCollection<double>;
                // Refuses any collection that lacks the identity marker or is not a
                // WaveformCollection<double>; the error names FetchMultiRecordWaveform as the
                // operation.
                if(!(waveforms is IAqMD3WaveformCollectionIdentity) || null == typedWaveforms)
                {
                    throw ErrorService.OperationNotSupported(
                        "Waveform collection not supported (not made through AqMD3).",
                        "FetchMultiRecordWaveform");
                }

                // With firstRecord 3 and numberOfRecords 5, records 3 to 7 come back, so 5
                // waveforms are required.
                long requestedRecords = numberOfRecords;
                // With offsetWithinRecord 20 and numberOfPointsPerRecord 100, each waveform must
                // hold 100 points.
                long requestedPointsPerRecord = numberOfPointsPerRecord;
                // Zero or negative record counts pass this test for every collection.
                if(typedWaveforms.WaveformCount < requestedRecords)
                {
                    throw new InvalidOperationException(string.Format(
                        "Waveform collection is too small to fit requested data. Waveform records = {0}, requested records = {1}.",
                        typedWaveforms.WaveformCount,
                        requestedRecords));
                }

                // Capacity is per waveform and is compared with the points per record only;
                // offsetWithinRecord does not enter the check.
                if(typedWaveforms.WaveformCapacity < requestedPointsPerRecord)
                {
                    throw new InvalidOperationException(string.Format(
                        "Waveform capacity is too small to fit requested data. Waveform capacity = {0}, requested samples = {1}.",
                        typedWaveforms.WaveformCapacity,
                        requestedPointsPerRecord));
                }
                    
                // Single buffer shared by all waveforms of the collection.
                dataArray = typedWaveforms.DataBuffer;

                // The bridge's multi-record block is used, not the measurement block, and it
                // returns per-record offsets, times and fractions.
                this.Instrument.Channels[this.PhysicalName].MultiRecordMeasurement.FetchMultiRecordWaveformReal64(
                    firstRecord,
                        numberOfRecords,
                        offsetWithinRecord,
                        numberOfPointsPerRecord,
                        ref dataArray,
                        out actualRecords,
                        out actualPointsInRecords,
                        out actualRecordIndexes,
                        out initialXOffsets,
                        out initialXTimes,
                        out initialXTimeFracs,
                        out xIncrement);

                // Reset so the count reflects this fetch alone.
                typedWaveforms.ValidWaveformCount = 0;
                // Runs once per record actually returned by the bridge. If it returns 3 of 5
                // requested records, only waveforms 0 to 2 are configured.
                for(int index = 0; index < actualRecords; ++index)
                {
                    // Waveform at the same position as the returned record.
                    AqMD3MultiRecordWaveform<double> multiRecordWaveform = typedWaveforms.GetWaveformAt(index);
                    // Start index and point count inside the shared buffer.
                    multiRecordWaveform.SetValidDataRange(
                        actualRecordIndexes[index],
                        actualPointsInRecords[index]);

                    // Per-record initial x offset, common increment, and an absolute trigger time
                    // built from this record's own values.
                    multiRecordWaveform.Configure(                        
                        new Ivi.Driver.PrecisionTimeSpan((decimal)initialXOffsets[index]),
                        Ivi.Driver.PrecisionTimeSpan.FromSeconds(xIncrement),
                        this.Root.CreateAbsoluteTriggerTime(initialXTimes[index], initialXTimeFracs[index], initialXOffsets[index]));
                    // Counted only after configuration succeeded.
                    ++typedWaveforms.ValidWaveformCount;
                }

                // Fixed scale of 1 and offset of 0, since the Real64 multi-record fetch reports
                // neither.
                typedWaveforms.Scale = 1;
                typedWaveforms.Offset = 0;               
                
                // Polled once after all records are set up.
                PollInstrumentErrors();
                return typedWaveforms;
            }
        }

        /// <summary>
        /// Returns the waveform of the acquired data in a previously created waveform. The driver creates the waveform.
        /// </summary>
        /// <param name="firstRecord"></param>
        /// <param name="numberOfRecords"></param>
        /// <param name="offsetWithinRecord"></param>
        /// <param name="numberOfPointsPerRecord"></param>
        /// <param name="waveforms"></param>
        /// <returns></returns>        
        [DriverMethod]
        Ivi.Digitizer.IWaveformCollection<short> IAqMD3ChannelMultiRecordMeasurement.FetchMultiRecordWaveform(long firstRecord, long numberOfRecords, long offsetWithinRecord, long numberOfPointsPerRecord, [NullAllowed] Ivi.Digitizer.IWaveformCollection<short> waveforms)
        {
            // Int16 multi-record fetch. The bridge also reports scale and offset, which are copied
            // onto the collection.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                short[] dataArray = null;
                long actualRecords;
                long[] actualRecordIndexes = null;
                long[] actualPointsInRecords = null;
                double[] initialXOffsets = null;
                double[] initialXTimes = null;
                double[] initialXTimeFracs = null;
                double xIncrement;
                double scale;
                double offset;
                if (null == waveforms)
                {
                    // The requested counts size the new collection.
                    waveforms = this.Root.Acquisition.CreateWaveformCollectionInt16(numberOfRecords, numberOfPointsPerRecord);
                }

                WaveformCollection<short> typedWaveforms = waveforms as WaveformCollection<short>;
                // The same identity and concrete-type test as the double variant, here for short
                // elements.
                if (!(waveforms is IAqMD3WaveformCollectionIdentity) || null == typedWaveforms)
                {
                    throw ErrorService.OperationNotSupported(
                        "Waveform collection not supported (not made through AqMD3).",
                        "FetchMultiRecordWaveform");
                }

                // firstRecord 1 and numberOfRecords 6 require 6 waveforms.
                long requestedRecords = numberOfRecords;
                // Per-record point requirement compared with WaveformCapacity below.
                long requestedPointsPerRecord = numberOfPointsPerRecord;
                // Fails before the bridge is called, so the buffer is untouched on this error.
                if (typedWaveforms.WaveformCount < requestedRecords)
                {
                    throw new InvalidOperationException(string.Format(
                        "Waveform collection is too small to fit requested data. Waveform records = {0}, requested records = {1}.",
                        typedWaveforms.WaveformCount,
                        requestedRecords));
                }

                // A capacity smaller than the points per record is refused, even if the total
                // buffer could hold all the data.
                if (typedWaveforms.WaveformCapacity < requestedPointsPerRecord)
                {
                    throw new InvalidOperationException(string.Format(
                        "Waveform capacity is too small to fit requested data. Waveform capacity = {0}, requested samples = {1}.",
                        typedWaveforms.WaveformCapacity,
                        requestedPointsPerRecord));
                }

                // Shared buffer passed by ref to the bridge.
                dataArray = typedWaveforms.DataBuffer;

                // Int16 multi-record fetch; scale and offset are its last two outputs.
                this.Instrument.Channels[this.PhysicalName].MultiRecordMeasurement.FetchMultiRecordWaveformInt16(
                    firstRecord,
                        numberOfRecords,
                        offsetWithinRecord,
                        numberOfPointsPerRecord,
                        ref dataArray,
                        out actualRecords,
                        out actualPointsInRecords,
                        out actualRecordIndexes,
                        out initialXOffsets,
                        out initialXTimes,
                        out initialXTimeFracs,
                        out xIncrement,
                        out scale,
                        out offset);

                // Reset before filling in the returned records.
                typedWaveforms.ValidWaveformCount = 0;
                // Index runs up to the number of records the bridge returned.
                for (int index = 0; index < actualRecords; ++index)
                {
                    // Positional lookup: record index equals waveform index.
                    AqMD3MultiRecordWaveform<short> multiRecordWaveform = typedWaveforms.GetWaveformAt(index);
                    // Valid span of this record within the shared short buffer.
                    multiRecordWaveform.SetValidDataRange(
                        actualRecordIndexes[index],
                        actualPointsInRecords[index]);

                    // Timing per record, as in the double variant.
                    multiRecordWaveform.Configure(
                        new Ivi.Driver.PrecisionTimeSpan((decimal)initialXOffsets[index]),
                        Ivi.Driver.PrecisionTimeSpan.FromSeconds(xIncrement),
                        this.Root.CreateAbsoluteTriggerTime(initialXTimes[index], initialXTimeFracs[index], initialXOffsets[index]));
                    // Incremented once per configured record.
                    ++typedWaveforms.ValidWaveformCount;
                }

                // Scale and offset from the bridge, applying to every waveform in the collection.
                typedWaveforms.Scale = scale;
                typedWaveforms.Offset = offset;

                // Poll follows the collection update, so the collection is already filled when
                // this runs.
                PollInstrumentErrors();
                return typedWaveforms;
            }
        }

        /// <summary>
        /// Returns the waveform of the acquired data in a previously created waveform. The driver creates the waveform.
        /// </summary>
        /// <param name="firstRecord"></param>
        /// <param name="numberOfRecords"></param>
        /// <param name="offsetWithinRecord"></param>
        /// <param name="numberOfPointsPerRecord"></param>
        /// <param name="waveforms"></param>
        /// <returns></returns>        
        [DriverMethod]
        Ivi.Digitizer.IWaveformCollection<int> IAqMD3ChannelMultiRecordMeasurement.FetchMultiRecordWaveform(long firstRecord, long numberOfRecords, long offsetWithinRecord, long numberOfPointsPerRecord, [NullAllowed] Ivi.Digitizer.IWaveformCollection<int> waveforms)
        {
            // Int32 multi-record fetch, matching the Int16 path except for element type.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                int[] dataArray = null;
                long actualRecords;
                long[] actualRecordIndexes = null;
                long[] actualPointsInRecords = null;
                double[] initialXOffsets = null;
                double[] initialXTimes = null;
                double[] initialXTimeFracs = null;
                double xIncrement;
                double scale;
                double offset;

                if (null == waveforms)
                {
                    // Int32 collection created to the requested counts when none was passed.
                    waveforms = this.Root.Acquisition.CreateWaveformCollectionInt32(numberOfRecords, numberOfPointsPerRecord);
                }

                WaveformCollection<int> typedWaveforms = waveforms as WaveformCollection<int>;
                // Collections from elsewhere are refused by the identity test.
                if (!(waveforms is IAqMD3WaveformCollectionIdentity) || null == typedWaveforms)
                {
                    throw ErrorService.OperationNotSupported(
                        "Waveform collection not supported (not made through AqMD3).",
                        "FetchMultiRecordWaveform");
                }

                // Required waveforms equal numberOfRecords.
                long requestedRecords = numberOfRecords;
                // Required points equal numberOfPointsPerRecord.
                long requestedPointsPerRecord = numberOfPointsPerRecord;
                // Count test before any bridge access.
                if (typedWaveforms.WaveformCount < requestedRecords)
                {
                    throw new InvalidOperationException(string.Format(
                        "Waveform collection is too small to fit requested data. Waveform records = {0}, requested records = {1}.",
                        typedWaveforms.WaveformCount,
                        requestedRecords));
                }

                // Capacity test against points per record.
                if (typedWaveforms.WaveformCapacity < requestedPointsPerRecord)
                {
                    throw new InvalidOperationException(string.Format(
                        "Waveform capacity is too small to fit requested data. Waveform capacity = {0}, requested samples = {1}.",
                        typedWaveforms.WaveformCapacity,
                        requestedPointsPerRecord));
                }

                // Shared int buffer for all records.
                dataArray = typedWaveforms.DataBuffer;

                // Int32 fetch with scale and offset among the outputs.
                this.Instrument.Channels[this.PhysicalName].MultiRecordMeasurement.FetchMultiRecordWaveformInt32(
                    firstRecord,
                        numberOfRecords,
                        offsetWithinRecord,
                        numberOfPointsPerRecord,
                        ref dataArray,
                        out actualRecords,
                        out actualPointsInRecords,
                        out actualRecordIndexes,
                        out initialXOffsets,
                        out initialXTimes,
                        out initialXTimeFracs,
                        out xIncrement,
                        out scale,
                        out offset);

                // Count cleared for this fetch.
                typedWaveforms.ValidWaveformCount = 0;
                // One pass per returned record.
                for (int index = 0; index < actualRecords; ++index)
                {
                    // Waveform chosen by position.
                    AqMD3MultiRecordWaveform<int> multiRecordWaveform = typedWaveforms.GetWaveformAt(index);
                    // Start index and length inside the buffer.
                    multiRecordWaveform.SetValidDataRange(
                        actualRecordIndexes[index],
                        actualPointsInRecords[index]);

                    // Record-specific offset and trigger time.
                    multiRecordWaveform.Configure(
                        new Ivi.Driver.PrecisionTimeSpan((decimal)initialXOffsets[index]),
                        Ivi.Driver.PrecisionTimeSpan.FromSeconds(xIncrement),
                        this.Root.CreateAbsoluteTriggerTime(initialXTimes[index], initialXTimeFracs[index], initialXOffsets[index]));
                    // Count grows with each configured record.
                    ++typedWaveforms.ValidWaveformCount;
                }

                // Collection-wide scale and offset from this fetch.
                typedWaveforms.Scale = scale;
                typedWaveforms.Offset = offset;

                // Poll before the collection is returned.
                PollInstrumentErrors();
                return typedWaveforms;
            }
        }

        /// <summary>
        /// Returns the waveform of the acquired data in a previously created waveform. The driver creates the waveform.
        /// </summary>
        /// <param name="firstRecord"></param>
        /// <param name="numberOfRecords"></param>
        /// <param name="offsetWithinRecord"></param>
        /// <param name="numberOfPointsPerRecord"></param>
        /// <param name="waveforms"></param>
        /// <returns></returns>        
        [DriverMethod]
        Ivi.Digitizer.IWaveformCollection<sbyte> IAqMD3ChannelMultiRecordMeasurement.FetchMultiRecordWaveform(long firstRecord, long numberOfRecords, long offsetWithinRecord, long numberOfPointsPerRecord, [NullAllowed] Ivi.Digitizer.IWaveformCollection<sbyte> waveforms)
        {
            // Int8 multi-record fetch, the last of the four element types.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                sbyte[] dataArray = null;
                long actualRecords;
                long[] actualRecordIndexes = null;
                long[] actualPointsInRecords = null;
                double[] initialXOffsets = null;
                double[] initialXTimes = null;
                double[] initialXTimeFracs = null;
                double xIncrement;
                double scale;
                double offset;

                if (null == waveforms)
                {
                    // Sbyte collection created from the requested counts.
                    waveforms = this.Root.Acquisition.CreateWaveformCollectionSByte(numberOfRecords, numberOfPointsPerRecord);
                }

                WaveformCollection<sbyte> typedWaveforms = waveforms as WaveformCollection<sbyte>;
                // Same identity and type test as the other variants.
                if (!(waveforms is IAqMD3WaveformCollectionIdentity) || null == typedWaveforms)
                {
                    throw ErrorService.OperationNotSupported(
                        "Waveform collection not supported (not made through AqMD3).",
                        "FetchMultiRecordWaveform");
                }

                // Required waveforms equal numberOfRecords.
                long requestedRecords = numberOfRecords;
                // Required points equal numberOfPointsPerRecord.
                long requestedPointsPerRecord = numberOfPointsPerRecord;
                // Count test, refusing collections with fewer waveforms than requested records.
                if (typedWaveforms.WaveformCount < requestedRecords)
                {
                    throw new InvalidOperationException(string.Format(
                        "Waveform collection is too small to fit requested data. Waveform records = {0}, requested records = {1}.",
                        typedWaveforms.WaveformCount,
                        requestedRecords));
                }

                // Capacity test per waveform.
                if (typedWaveforms.WaveformCapacity < requestedPointsPerRecord)
                {
                    throw new InvalidOperationException(string.Format(
                        "Waveform capacity is too small to fit requested data. Waveform capacity = {0}, requested samples = {1}.",
                        typedWaveforms.WaveformCapacity,
                        requestedPointsPerRecord));
                }

                // Shared sbyte buffer.
                dataArray = typedWaveforms.DataBuffer;

                // Int8 multi-record fetch with scale and offset outputs.
                this.Instrument.Channels[this.PhysicalName].MultiRecordMeasurement.FetchMultiRecordWaveformInt8(
                    firstRecord,
                        numberOfRecords,
                        offsetWithinRecord,
                        numberOfPointsPerRecord,
                        ref dataArray,
                        out actualRecords,
                        out actualPointsInRecords,
                        out actualRecordIndexes,
                        out initialXOffsets,
                        out initialXTimes,
                        out initialXTimeFracs,
                        out xIncrement,
                        out scale,
                        out offset);

                // Count cleared before filling.
                typedWaveforms.ValidWaveformCount = 0;
                // Bounded by the returned record count.
                for (int index = 0; index < actualRecords; ++index)
                {
                    // Positional waveform lookup.
                    AqMD3MultiRecordWaveform<sbyte> multiRecordWaveform = typedWaveforms.GetWaveformAt(index);
                    // Valid span in the shared buffer.
                    multiRecordWaveform.SetValidDataRange(
                        actualRecordIndexes[index],
                        actualPointsInRecords[index]);

                    // Per-record timing.
                    multiRecordWaveform.Configure(
                        new Ivi.Driver.PrecisionTimeSpan((decimal)initialXOffsets[index]),
                        Ivi.Driver.PrecisionTimeSpan.FromSeconds(xIncrement),
                        this.Root.CreateAbsoluteTriggerTime(initialXTimes[index], initialXTimeFracs[index], initialXOffsets[index]));
                    // Count incremented per record.
                    ++typedWaveforms.ValidWaveformCount;
                }

                // Scale and offset copied from the Int8 fetch.
                typedWaveforms.Scale = scale;
                typedWaveforms.Offset = offset;

                // Error poll as the last step before returning.
                PollInstrumentErrors();
                return typedWaveforms;
            }
        }

        /// <summary>
        /// Gets or sets the Mode  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [NotSupported("SummitFamily")]
        BaselineCorrectionMode IAqMD3ChannelBaselineCorrection.Mode
        {
            // The channel-level baseline correction members carry no Simulation attribute, unlike
            // most properties in this class.
            [DebuggerStepThrough]
            get
            {
                BaselineCorrectionMode value;
                using (this.AcquireLock())
                {
                    // Channel-level baseline correction rejects a whole family through
                    // InstrumentInFamily rather than listing models; any model the session places
                    // in that family is refused.
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentInFamily("SummitFamily"))
                    {
                       // Same error shape as the model tests: class name, accessor name and the
                       // session's model.
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }

                    // Reads the bridge channel's own BaselineCorrection block, not the
                    // accumulation one; the bridge enum is cast to the driver enum by number.
                    value = (BaselineCorrectionMode)this.Instrument.Channels[this.PhysicalName].BaselineCorrection.Mode;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentInFamily("SummitFamily"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }

                    // Driver enum cast to the bridge enum by number, with no filtering of
                    // undefined values.
                    this.Instrument.Channels[this.PhysicalName].BaselineCorrection.Mode = (Bridge.BaselineCorrectionMode)value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets or sets the DigitalOffset  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [NotSupported("SummitFamily")]
        int IAqMD3ChannelBaselineCorrection.DigitalOffset
        {
            [DebuggerStepThrough]
            get
            {
                int value;
                using (this.AcquireLock())
                {
                    // DigitalOffset uses the same family exclusion as Mode.
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentInFamily("SummitFamily"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }

                    // Channel-level digital offset, independent of
                    // Accumulation.BaselineCorrection.DigitalOffset.
                    value = this.Instrument.Channels[this.PhysicalName].BaselineCorrection.DigitalOffset;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentInFamily("SummitFamily"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }

                    // Written to the channel-level block only.
                    this.Instrument.Channels[this.PhysicalName].BaselineCorrection.DigitalOffset = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets or sets the PulsePolarity  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [NotSupported("SummitFamily")]
        BaselineCorrectionPulsePolarity IAqMD3ChannelBaselineCorrection.PulsePolarity
        {
            [DebuggerStepThrough]
            get
            {
                BaselineCorrectionPulsePolarity value;
                using (this.AcquireLock())
                {
                    // PulsePolarity carries the same family exclusion.
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentInFamily("SummitFamily"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }

                    // The polarity is cast from the bridge enum to the driver enum by underlying
                    // value, so the two enums must number their members alike.
                    value = (BaselineCorrectionPulsePolarity)this.Instrument.Channels[this.PhysicalName].BaselineCorrection.PulsePolarity;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentInFamily("SummitFamily"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }

                    // Reverse cast into the bridge polarity enum.
                    this.Instrument.Channels[this.PhysicalName].BaselineCorrection.PulsePolarity = (Bridge.BaselineCorrectionPulsePolarity)value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets or sets the PulseThreshold  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [NotSupported("SummitFamily")]
        int IAqMD3ChannelBaselineCorrection.PulseThreshold
        {
            [DebuggerStepThrough]
            get
            {
                int value;
                using (this.AcquireLock())
                {
                    // PulseThreshold, again rejecting the listed family first.
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentInFamily("SummitFamily"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }

                    // Pulse threshold as an int from the channel-level block.
                    value = this.Instrument.Channels[this.PhysicalName].BaselineCorrection.PulseThreshold;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentInFamily("SummitFamily"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }

                    // Written unchanged to the bridge.
                    this.Instrument.Channels[this.PhysicalName].BaselineCorrection.PulseThreshold = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// .
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="pulseThreshold"></param>
        /// <param name="pulsePolarity"></param>
        /// <param name="offset"></param>        
        [DriverMethod]
        [NotSupported("SummitFamily")]
        void IAqMD3ChannelBaselineCorrection.Configure(BaselineCorrectionMode mode, int pulseThreshold, BaselineCorrectionPulsePolarity pulsePolarity, int offset)
        {
            using (this.AcquireLock())
            {
                // The family test runs before any of the four values is sent.
                this.CheckDisposed();

                // See if it is not supported
                if (this.InstrumentInFamily("SummitFamily"))
                {
                    throw ErrorService.OperationNotSupportedForModel(
                        GetType().Name,
                        MethodBase.GetCurrentMethod().Name,
                        this.Session.InstrumentModel);
                }

                // Argument order is mode, pulseThreshold, pulsePolarity, offset, with both enums
                // cast by number. This order differs from the accumulation Configure, whose
                // thresholds come in high, low, offset order.
                this.Instrument.Channels[this.PhysicalName].BaselineCorrection.Configure((Bridge.BaselineCorrectionMode)mode, pulseThreshold, (Bridge.BaselineCorrectionPulsePolarity)pulsePolarity, offset);
                this.PollInstrumentErrors();
            }
        }

        /// <summary>
        /// Gets or sets the Threshold  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [NotSupported("SummitFamily","SA240P")]
        int IAqMD3ChannelZeroSuppress.Threshold
        {
            [DebuggerStepThrough]
            get
            {
                int value;
                using (this.AcquireLock())
                {
                    // Two kinds of test: a single model first, then the family. Both throw the
                    // same exception, so the order only decides which test trips for a model that
                    // falls in both groups.
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentIsModel("SA240P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentInFamily("SummitFamily"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    
					// Threshold of the bridge's ZeroSuppress block, separate from the NSA
					// threshold.
					value = this.Instrument.Channels[this.PhysicalName].ZeroSuppress.Threshold;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentIsModel("SA240P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentInFamily("SummitFamily"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }

                    // Written only when neither the model test nor the family test matched.
                    this.Instrument.Channels[this.PhysicalName].ZeroSuppress.Threshold = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets or sets the Hysteresis  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [NotSupported("SummitFamily","SA240P")]
        int IAqMD3ChannelZeroSuppress.Hysteresis
        {
            [DebuggerStepThrough]
            get
            {
                int value;
                using (this.AcquireLock())
                {
                    // Hysteresis carries the same model-then-family exclusion.
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentIsModel("SA240P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentInFamily("SummitFamily"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    
					// Hysteresis read as an int from ZeroSuppress.
					value = this.Instrument.Channels[this.PhysicalName].ZeroSuppress.Hysteresis;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentIsModel("SA240P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentInFamily("SummitFamily"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }

                    // Written unchanged; its relation to Threshold is not checked here.
                    this.Instrument.Channels[this.PhysicalName].ZeroSuppress.Hysteresis = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets or sets the ZeroValue  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [NotSupported("SummitFamily","SA240P")]
        int IAqMD3ChannelZeroSuppress.ZeroValue
        {
            [DebuggerStepThrough]
            get
            {
                int value;
                using (this.AcquireLock())
                {
                    // ZeroValue uses the same pair of tests.
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentIsModel("SA240P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentInFamily("SummitFamily"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    
					// ZeroValue read from the ZeroSuppress block.
					value = this.Instrument.Channels[this.PhysicalName].ZeroSuppress.ZeroValue;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentIsModel("SA240P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentInFamily("SummitFamily"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }

                    // Written to the bridge as given.
                    this.Instrument.Channels[this.PhysicalName].ZeroSuppress.ZeroValue = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets or sets the PreGateSamples  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [NotSupported("SummitFamily","SA240P")]
        int IAqMD3ChannelZeroSuppress.PreGateSamples
        {
            [DebuggerStepThrough]
            get
            {
                int value;
                using (this.AcquireLock())
                {
                    // PreGateSamples, with the same model and family tests.
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentIsModel("SA240P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentInFamily("SummitFamily"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    
					// Sample count before the gate, read as an int.
					value = this.Instrument.Channels[this.PhysicalName].ZeroSuppress.PreGateSamples;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentIsModel("SA240P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentInFamily("SummitFamily"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }

                    // Written unchanged; the value's sign and range are left to the bridge.
                    this.Instrument.Channels[this.PhysicalName].ZeroSuppress.PreGateSamples = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets or sets the PostGateSamples  AqMD3.
        /// </summary>
        /// <value></value>        
        [DriverProperty]
        [NotSupported("SummitFamily","SA240P")]
        int IAqMD3ChannelZeroSuppress.PostGateSamples
        {
            [DebuggerStepThrough]
            get
            {
                int value;
                using (this.AcquireLock())
                {
                    // PostGateSamples, the last ZeroSuppress member, with the same tests.
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentIsModel("SA240P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentInFamily("SummitFamily"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    
					// Sample count after the gate, read as an int.
					value = this.Instrument.Channels[this.PhysicalName].ZeroSuppress.PostGateSamples;
                    this.PollInstrumentErrors();
                }

                return value;
            }

            [DebuggerStepThrough]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    // See if it is not supported
                    if (this.InstrumentIsModel("SA240P"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }
                    if (this.InstrumentInFamily("SummitFamily"))
                    {
                       throw ErrorService.OperationNotSupportedForModel(
                           GetType().Name,
                           MethodBase.GetCurrentMethod().Name,
                           this.Session.InstrumentModel);
                    }

                    // Written to the bridge only after both tests passed.
                    this.Instrument.Channels[this.PhysicalName].ZeroSuppress.PostGateSamples = value;
                    // Final error poll for the write, reached only if the bridge call did not
                    // throw.
                    this.PollInstrumentErrors();
                }
            }
        }
    }
}
