using Ivi.Driver;
using ZennoVex.Nimbus;
using System;
using Calvaza.AqMD3;
using Calvaza.AqMD3.Bridge;

namespace Calvaza.AqMD3
{
    /// <summary>
    /// Internal repeated capability manager used to help manage the Stream interface.
    /// </summary>
    [ZennoVex.Nimbus.PhysicalNames(@"", UseQualifiedNames=false)]
    internal sealed class AqMD3Stream : RepCap, IAqMD3Stream, IIviRepeatedCapabilityIdentification, IAqMD3StreamMarkers, IAqMD3StreamMinMax, IAqMD3StreamSamples
    {

        /// <summary>
        /// Repeated capability constructor
    ///             
        /// </summary>
        public AqMD3Stream()
        {
        }

        /// <summary>
        /// Gets a reference to the driver.
        /// </summary>
        AqMD3 Root => (AqMD3)base.Root;
        /// <summary>
        /// Each member looks the stream up again in Instrument.Streams by PhysicalName instead of
        /// caching it, so every access reaches whatever entry is currently stored under that name.
        /// </summary>
        private Calvaza.AqMD3.Bridge.Instrument Instrument => Root.Instrument;

        /// <summary>
        /// Gets the Name of the repeated capability.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        string IIviRepeatedCapabilityIdentification.Name
        {
            // The name is read without polling instrument errors, so identifying the capability
            // never fails because of a pending instrument error.
            [NimbusCompilerModified]
            get
            {
                string value;
                using (AcquireLock())
                {
                    CheckDisposed();

                    // Name comes from the repeated-capability base and involves no instrument
                    // access.
                    value = Name;
                }

                return value;
            }
        }

        /// <summary>
        /// H-Interface
    ///             
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IAqMD3StreamMarkers IAqMD3Stream.Markers
        {
            [NimbusCompilerModified]
            get
            {
                IAqMD3StreamMarkers value;
                using (AcquireLock())
                {
                    CheckDisposed();

                    // Markers, MinMax and Samples all return this object, so they share its lock,
                    // its disposal state and its PhysicalName rather than being separate objects.
                    value = this;
                }

                return value;
            }
        }

        /// <summary>
        /// MinMax group capabilities
    ///             
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IAqMD3StreamMinMax IAqMD3Stream.MinMax
        {
            [NimbusCompilerModified]
            get
            {
                IAqMD3StreamMinMax value;
                using (AcquireLock())
                {
                    CheckDisposed();

                    // Like Markers, this returns the stream object itself under the MinMax
                    // interface.
                    value = this;
                }

                return value;
            }
        }

        /// <summary>
        /// Sample group capabilities
    ///             
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IAqMD3StreamSamples IAqMD3Stream.Samples
        {
            [NimbusCompilerModified]
            get
            {
                IAqMD3StreamSamples value;
                using (AcquireLock())
                {
                    CheckDisposed();

                    // Like Markers, this returns the stream object itself under the Samples
                    // interface.
                    value = this;
                }

                return value;
            }
        }

        /// <summary>
        /// Selects the stream type.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.Manual, new string[] { })]
        StreamType IAqMD3Stream.Type
        {
            [NimbusCompilerModified]
            get
            {
                StreamType value;
                using (AcquireLock())
                {
                    // CheckDisposed runs inside the lock, so disposal cannot slip in between the
                    // check and the instrument access.
                    CheckDisposed();

                    // Type has only a getter; the stream type is reported by the instrument and
                    // cannot be set through this interface.
                    value = Instrument.Streams[PhysicalName].Type;
                    // The error poll stays inside the lock, so an error raised by another thread's
                    // access cannot be attributed to this call.
                    PollInstrumentErrors();
                }
                // The value is captured under the lock and returned after the lock is released.
                return value;
            }
        }

        /// <summary>
        /// Enables or disables transport of this stream.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.Manual, new string[] { })]
        bool IAqMD3Stream.Enabled
        {
            [NimbusCompilerModified]
            get
            {
                bool value;
                using (AcquireLock())
                {
                    CheckDisposed();

                    value = Instrument.Streams[PhysicalName].Enabled;
                    PollInstrumentErrors();
                }
                return value;
            }

            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    // The value is passed to the instrument as given, then errors are polled, so a
                    // rejected change surfaces as an exception from this setter.
                    Instrument.Streams[PhysicalName].Enabled = value;
                    PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Indicates the minimum transportable block size. The read-out number of samples should be aligned to a multiple of this value. This means the number of samples times the bit per sample should be a multiple of this value (including padding bits to complete a byte). 
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.Manual, new string[] { })]
        long IAqMD3Stream.GranularityInBytes
        {
            [NimbusCompilerModified]
            get
            {
                long value;
                using (AcquireLock())
                {
                    CheckDisposed();

                    // The fetch size must respect this granularity. With 16-bit samples and a
                    // granularity of 32 bytes, for example, fetch counts should be multiples of 16
                    // samples (16 × 2 bytes = 32).
                    value = Instrument.Streams[PhysicalName].GranularityInBytes;
                    PollInstrumentErrors();
                }
                return value;
            }
        }

        /// <summary>
        /// Indicates the maximum transportable block size. 
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.Manual, new string[] { })]
        long IAqMD3Stream.MaxSizeInBytes
        {
            [NimbusCompilerModified]
            get
            {
                long value;
                using (AcquireLock())
                {
                    CheckDisposed();

                    // Together with GranularityInBytes, this bounds a single transfer: it is a
                    // multiple of the granularity and no larger than this value.
                    value = Instrument.Streams[PhysicalName].MaxSizeInBytes;
                    PollInstrumentErrors();
                }
                return value;
            }
        }

        /// <summary>
        /// Reads out waveforms. One waveform collection is returned containing one waveform per channel in this stream. Optionally the buffer can be preallocated and can be reused over and over to improve performance.
        /// To determine the expected size of the returned memory buffer you must examine the value of Acquisition.Data.Layout.ValidMemoryBytePerSegment which represents the size of a waveform in bytes.
        /// The actual waveform size is equal to or less than the memory size; at this time you can check the actual waveform size using WaveformCollectionActualSizeInBytes. The Data.Layout.ValidMemoryBytePerSegment property takes into account the fact that MD3 align buffers on 16 bytes boundaries, the redundant bytes are not returned by FetchData.
        /// The special case is FrameSubsample, the memory size is not padded to 16 bytes; which means that memory size equal to actual size.
        /// Optionally you could query the actual returned sample size in bits using Acquisition.Data.Layout.ValidBitsPerReadoutSample.
        /// 
        /// </summary>
        /// <param name="nbrElementsToFetch">
        /// The size of elements you will read from be read from the stream.
        /// </param>
        /// <param name="elements">
        /// Stream elements must be allocated with the call acqMD3.Stream["n"].Samples.AllocateStreamElements() before the stream is enable. Checks to be sure this StreamElements instance is large enough to fit the requested StripTime.
        /// </param>
        /// <returns>
        /// The StreamElements instance containing the data, itself or a new instance if null was passed to the elements parameter.
        /// </returns>
        [DriverMethod]
        [NimbusCompilerModified]
        IAqMD3StreamElements<int> IAqMD3Stream.FetchDataInt32(long nbrElementsToFetch, [NullAllowed]IAqMD3StreamElements<int> elements)
        {
            // Null elements get a fresh buffer sized exactly to the request. A caller-supplied
            // buffer is reused as is and must have come from this driver, so repeated fetches can
            // share one allocation.
            IAqMD3StreamElements<int> returnValue;
            using (AcquireLock())
            {
                CheckDisposed();

                // A new buffer's capacity equals nbrElementsToFetch, so the capacity check below
                // always passes for it.
                if (elements == null)
                {
                    elements = new AqMD3StreamElements<int>(nbrElementsToFetch);
                }
                else if(!(elements is IAqMD3WaveformCollectionIdentity))
                {
                    // Only buffers carrying the driver's identity interface are accepted. The
                    // instrument writes straight into the fields of the driver's own element type,
                    // and a foreign implementation has no such fields.
                    throw ErrorService.OperationNotSupported(
                        "StreamElements not supported (not made through AqMD3).",
                        nameof(IAqMD3Stream.FetchDataInt32));
                }

                // The capacity check runs before anything reaches the instrument, so an undersized
                // buffer leaves the stream untouched. For example, capacity 1000 with a request of
                // 1024 throws here instead of overrunning the buffer.
                if(elements.Capacity < nbrElementsToFetch)
                {
                    throw new InvalidOperationException(
                        String.Format("StreamElements is too small to fit requested data. StreamElements capacity = {0}, requested elements = {1}.",
                            elements.Capacity,
                            nbrElementsToFetch)
                        );
                }

                AqMD3StreamElements<int> streamElements = elements as AqMD3StreamElements<int>;
                // The buffer is passed by ref and the three counters by out, so the instrument
                // fills them in place. The caller reads the data, the available and actual counts and
                // the first valid index from the same object it passed in.
                Instrument.Streams[PhysicalName].FetchDataInt32(nbrElementsToFetch, ref streamElements.DataBuffer, out streamElements.AvailableElements, out streamElements.ActualElements, out streamElements.FirstValidElement);
                // The same instance is returned, never a copy, so a caller reusing one buffer sees
                // each fetch overwrite the previous contents.
                returnValue = elements;
                // Errors are polled only after the fetch, so an instrument error raised here
                // surfaces after the buffer fields may already have been written.
                PollInstrumentErrors();
            }
            return returnValue;
        }

        /// <summary>
        /// Defines the maximum bit per marker value.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.Manual, new string[] { })]
        int IAqMD3StreamMarkers.BitsPerMarker
        {
            [NimbusCompilerModified]
            get
            {
                int value;
                using (AcquireLock())
                {
                    CheckDisposed();

                    // Read-only; the marker width is reported by the instrument.
                    value = Instrument.Streams[PhysicalName].Markers.BitsPerMarker;
                    PollInstrumentErrors();
                }

                return value;
            }

        }

        /// <summary>
        /// Gets the number of bits representing the fractional part in the format [8_3.2] or [16_2.8]. 
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.Manual, new string[] { })]
        int IAqMD3StreamMarkers.FractionalBits
        {
            [NimbusCompilerModified]
            get
            {
                int value;
                using (AcquireLock())
                {
                    CheckDisposed();

                    // Read-only; the count of fractional bits is reported by the instrument along
                    // with the marker format.
                    value = Instrument.Streams[PhysicalName].Markers.FractionalBits;
                    PollInstrumentErrors();
                }

                return value;
            }

        }

        /// <summary>
        /// Sets or gets the minimum data including  waveform samples and the associated markers description, this defines a record that is aligned to the instrument capabilities.
        /// Examples of records are a trigger event in trigger mode or an analog acquisition window in the Scope I-Module. The VIs returning the data allow the use of arrays of indexes.
        /// This interface is only used for performance optimization or trigger in spectrum analyzer mode. 
        /// </summary>
        /// <remarks>
        /// <para>SA220P: This property is not supported.</para><para>SA220E: This property is not supported.</para><para>SA230P: This property is not supported.</para><para>SA240P: This property is not supported.</para><para>U5303A: This property is not supported.</para><para>U5309A: This property is not supported.</para><para>U5310A: This property is not supported.</para></remarks>
        [DriverProperty]
        [Simulation(SimulationMode.Manual, new string[] { })]
        [NotSupported("U5309A", "SA220P", "U5303A", "U5310A", "SA220E", "SA240P", "SA230P")]
        long IAqMD3StreamMinMax.FrameSize
        {
            [NimbusCompilerModified]
            get
            {
                long value;
                using (AcquireLock())
                {
                    CheckDisposed();

                    // The model checks run before any access to Instrument, so an unsupported
                    // model neither reads from nor changes the stream. These checks must list the
                    // same models as the NotSupported attribute on this property; update both
                    // together.
                    if(InstrumentIsModel("U5309A"))
                    {
                        // GetCurrentMethod names the accessor itself, such as get_FrameSize or
                        // set_FrameSize, so the error tells a read apart from a write.
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA220P"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("U5303A"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("U5310A"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA220E"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA240P"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA230P"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    value = Instrument.Streams[PhysicalName].MinMax.FrameSize;
                    PollInstrumentErrors();
                }
                return value;
            }

            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    // The setter repeats the getter's model list. A model added to one accessor
                    // but not the other would let a write through where a read fails, or the
                    // reverse.
                    if(InstrumentIsModel("U5309A"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA220P"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("U5303A"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("U5310A"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA220E"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA240P"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA230P"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    Instrument.Streams[PhysicalName].MinMax.FrameSize = value;
                    PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// When enabled, the stream will work in Data Emulation Mode. Data Emulation makes it possible to receive data in playback mode instead of data from the A/D converter.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.Manual, new string[] { })]
        bool IAqMD3StreamSamples.DataEmulationEnabled
        {
            [NimbusCompilerModified]
            get
            {
                bool value;
                using (AcquireLock())
                {
                    CheckDisposed();

                    value = Instrument.Streams[PhysicalName].Samples.DataEmulationEnabled;
                    PollInstrumentErrors();
                }
                return value;
            }

            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    // This switches the stream between emulated playback data and data from the
                    // A/D converter. BitsPerSample may change as a result, so read it again after
                    // toggling.
                    Instrument.Streams[PhysicalName].Samples.DataEmulationEnabled = value;
                    PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// The emulated data rate in bytes per second is set per Stream. 
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.Manual, new string[] { })]
        double IAqMD3StreamSamples.DataEmulationRate
        {
            [NimbusCompilerModified]
            get
            {
                double value;
                using (AcquireLock())
                {
                    CheckDisposed();

                    value = Instrument.Streams[PhysicalName].Samples.DataEmulationRate;
                    PollInstrumentErrors();
                }
                return value;
            }

            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    // The rate is in bytes per second and applies to this stream only. No range
                    // check is done here; the instrument reports any invalid value through
                    // PollInstrumentErrors.
                    Instrument.Streams[PhysicalName].Samples.DataEmulationRate = value;
                    PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// If Truncation is Enabled, enables data truncation. The actual truncation mechanism is controlled by the DataTruncationBitCount and the DataTruncationKeepMsb configuration. With Truncation enabled, there is no positive impact on the data transfer rate.
        /// </summary>
        /// <remarks>
        /// SA220E: This property is not supported.<br />SA220P: This property is not supported.<br />SA230P: This property is not supported.<br />SA240P: This property is not supported.<br />U5309A: This property is not supported.<br />U5310A: This property is not supported.
        /// </remarks>
        [DriverProperty]
        [NotSupported("U5309A", "SA220P", "U5310A", "SA220E", "SA240P", "SA230P")]
        [Simulation(SimulationMode.Manual, new string[] { })]
        bool IAqMD3StreamSamples.DataTruncationEnabled
        {
            [NimbusCompilerModified]
            get
            {
                bool value;
                using (AcquireLock())
                {
                    CheckDisposed();

                    // This model list differs from FrameSize's: U5303A is allowed here, so
                    // truncation is available on that model even though FrameSize is not.
                    if(InstrumentIsModel("U5309A"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA220P"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("U5310A"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA220E"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA240P"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA230P"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    value = Instrument.Streams[PhysicalName].Samples.DataTruncationEnabled;
                    PollInstrumentErrors();
                }
                return value;
            }

            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    // The setter rejects the same models as the getter, so an unsupported model
                    // can neither set truncation nor read it back.
                    if(InstrumentIsModel("U5309A"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA220P"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("U5310A"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA220E"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA240P"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA230P"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    Instrument.Streams[PhysicalName].Samples.DataTruncationEnabled = value;
                    PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Sets or gets the number of truncated bits. This property is only used if Data Truncation Enabled was set to true. 
        /// </summary>
        /// <remarks><para>SA220E: This property is not supported.</para><para>SA220P: This property is not supported.</para><para>SA230P: This property is not supported.</para><para>SA240P: This property is not supported.</para><para>U5309A: This property is not supported.</para><para>U5310A: This property is not supported.</para></remarks>
        [DriverProperty]
        [NotSupported("U5309A", "SA220P", "U5310A", "SA220E", "SA240P", "SA230P")]
        [Simulation(SimulationMode.Manual, new string[] { })]
        int IAqMD3StreamSamples.DataTruncationBitCount
        {
            [NimbusCompilerModified]
            get
            {
                int value;
                using (AcquireLock())
                {
                    CheckDisposed();

                    // The bit count only takes effect while DataTruncationEnabled is true. The
                    // list of rejected models matches that property, so the two settings stay
                    // available together.
                    if(InstrumentIsModel("U5309A"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA220P"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("U5310A"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA220E"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA240P"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA230P"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    value = Instrument.Streams[PhysicalName].Samples.DataTruncationBitCount;
                    PollInstrumentErrors();
                }
                return value;
            }

            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    // The value goes to the instrument without a range check here, so any
                    // out-of-range count is left to the instrument and reported by
                    // PollInstrumentErrors.
                    if(InstrumentIsModel("U5309A"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA220P"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("U5310A"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA220E"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA240P"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA230P"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    Instrument.Streams[PhysicalName].Samples.DataTruncationBitCount = value;
                    PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Sets or gets whether MSB will be kept. This property is only used if Data Truncation Enabled was set to true. 
        /// </summary>
        /// <remarks>
        /// <para>SA220E: This property is not supported.</para><para>SA220P: This property is not supported.</para><para>SA230P: This property is not supported.</para><para>SA240P: This property is not supported.</para><para>U5309A: This property is not supported.</para><para>U5310A: This property is not supported.</para></remarks>
        [DriverProperty]
        [NotSupported("U5309A", "SA220P", "U5310A", "SA220E", "SA240P", "SA230P")]
        [Simulation(SimulationMode.Manual, new string[] { })]
        bool IAqMD3StreamSamples.DataTruncationKeepMsb
        {
            [NimbusCompilerModified]
            get
            {
                bool value;
                using (AcquireLock())
                {
                    CheckDisposed();

                    // Keep-MSB belongs to the same truncation group and rejects the same six
                    // models as DataTruncationEnabled and DataTruncationBitCount.
                    if(InstrumentIsModel("U5309A"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA220P"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("U5310A"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA220E"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA240P"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA230P"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    value = Instrument.Streams[PhysicalName].Samples.DataTruncationKeepMsb;
                    PollInstrumentErrors();
                }
                return value;
            }

            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    // The setter repeats the same model list as the getter so that reads and
                    // writes stay consistent for each model.
                    if(InstrumentIsModel("U5309A"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA220P"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("U5310A"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA220E"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA240P"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    if(InstrumentIsModel("SA230P"))
                    {
                        throw ErrorService.OperationNotSupportedForModel(this.GetType().Name,
                                                                               System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                               Session.InstrumentModel);
                    }

                    Instrument.Streams[PhysicalName].Samples.DataTruncationKeepMsb = value;
                    PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Defines the maximum bit per sample value. It will be 8 unless truncation or data emulation is used. If data emulation is using 8 bit samples, this value is 8.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.Manual, new string[] { })]
        int IAqMD3StreamSamples.BitsPerSample
        {
            [NimbusCompilerModified]
            get
            {
                int value;
                using (AcquireLock())
                {
                    CheckDisposed();

                    // The value depends on the truncation and data-emulation settings, so read it
                    // after configuring them and before sizing fetches.
                    value = Instrument.Streams[PhysicalName].Samples.BitsPerSample;
                    PollInstrumentErrors();
                }

                return value;
            }

        }
    }
}
