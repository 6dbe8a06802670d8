/*
 * Forwards one logic device's properties and methods to the bridge instrument's device that has
 * the same physical name. The device is looked up in the bridge's LogicDevices on every access,
 * not cached. Most members take the driver lock, check disposal, reject the listed models or
 * family, check arguments, call the bridge, and then poll instrument errors while the lock is
 * still held. If the bridge throws, the poll is skipped. Public enums are cast to and from the
 * bridge enums, and composite results such as buffer addresses and core versions are built from
 * the bridge's out parameters.
 */
namespace Calvaza.AqMD3
{
	using System;
	using System.Reflection;

	using Ivi.Driver;

	using Calvaza.AqMD3.Bridge;

	[ZennoVex.Nimbus.PhysicalNames( "", UseQualifiedNames = false )]

	internal sealed class AqMD3LogicDevice : ZennoVex.Nimbus.RepCap, IAqMD3LogicDevice
	{
		public AqMD3LogicDevice()
		{
		}
		private AqMD3 Root
		{
			get
			{
				return (AqMD3)base.Root;
			}
		}

		private Instrument Instrument
		{
			get
			{
				return this.Root.Instrument;
			}
		}

		/// <summary>
		/// Returns the name assigned by the base repeated capability, without calling the bridge,
		/// so no errors are polled.
		/// </summary>
		[ZennoVex.Nimbus.DriverProperty( SuppressPollInstrumentErrors = true )]
		String IIviRepeatedCapabilityIdentification.Name
		{
			get
			{
				using ( this.AcquireLock() )
				{
					this.CheckDisposed();
					return this.Name;
				}
			}
		}

		[ZennoVex.Nimbus.DriverProperty]
		[ZennoVex.Nimbus.Simulation( ZennoVex.Nimbus.SimulationMode.Manual )]
		[ZennoVex.Nimbus.NotSupported( "U5310A", "U5309A", "U5303A", "ResortFamily" )]
		Int32 IAqMD3LogicDevice.FirmwareStoreCount
		{
			get
			{
				using ( this.AcquireLock() )
				{
					this.CheckDisposed();
					// The model checks run in order before the bridge is touched. Any of the three
					// listed models, or an instrument in the named family, fails with a
					// not-supported-for-model error that names this type, the current member and
					// the session's model.
					if ( this.InstrumentIsModel( "U5310A" ) )
					{
						throw ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel( this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel );
					}
					if ( this.InstrumentIsModel( "U5309A" ) )
					{
						throw ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel( this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel );
					}
					if ( this.InstrumentIsModel( "U5303A" ) )
					{
						throw ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel( this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel );
					}
					if ( this.InstrumentInFamily( "ResortFamily" ) )
					{
						throw ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel( this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel );
					}
					Int32 value = this.Instrument.LogicDevices[this.PhysicalName].FirmwareStoreCount;
					this.PollInstrumentErrors();
					return value;
				}
			}
		}
		/// <summary>
		/// Returns the child collection registered for the memory bank type. The cast requires that
		/// collection to implement the public interface. No bridge call is made.
		/// </summary>
		[ZennoVex.Nimbus.DriverProperty( SuppressPollInstrumentErrors = true )]
		IAqMD3LogicDeviceMemoryBankCollection IAqMD3LogicDevice.MemoryBanks
		{
			get
			{
				using ( this.AcquireLock() )
				{
					this.CheckDisposed();
					IAqMD3LogicDeviceMemoryBankCollection memoryBanks = (IAqMD3LogicDeviceMemoryBankCollection)this.CollectionStyleRepCaps[typeof( AqMD3LogicDeviceMemoryBank )];
					return memoryBanks;
				}
			}
		}
		[ZennoVex.Nimbus.DriverProperty]
		[ZennoVex.Nimbus.Simulation( ZennoVex.Nimbus.SimulationMode.Manual )]
		Boolean IAqMD3LogicDevice.SamplesUnsigned
		{
			get
			{
				using ( this.AcquireLock() )
				{
					this.CheckDisposed();
					Boolean value = this.Instrument.LogicDevices[this.PhysicalName].SamplesUnsigned;
					this.PollInstrumentErrors();
					return value;
				}
			}
			set
			{
				using ( this.AcquireLock() )
				{
					this.CheckDisposed();
					// The value is passed straight through to the bridge, so any check of whether
					// it is allowed happens there.
					this.Instrument.LogicDevices[this.PhysicalName].SamplesUnsigned = value;
					this.PollInstrumentErrors();
				}
			}
		}
		[ZennoVex.Nimbus.DriverProperty]
		[ZennoVex.Nimbus.Simulation( ZennoVex.Nimbus.SimulationMode.Manual )]
		LogicDeviceStreamMode IAqMD3LogicDevice.StreamMode
		{
			get
			{
				using ( this.AcquireLock() )
				{
					this.CheckDisposed();
					// The cast goes by underlying numeric value and does not validate it. The
					// public and bridge enums must therefore keep matching member values, and an
					// undefined value is forwarded as is.
					LogicDeviceStreamMode value = (LogicDeviceStreamMode)this.Instrument.LogicDevices[this.PhysicalName].StreamMode;
					this.PollInstrumentErrors();
					return value;
				}
			}
			set
			{
				using ( this.AcquireLock() )
				{
					this.CheckDisposed();
					this.Instrument.LogicDevices[this.PhysicalName].StreamMode = (Bridge.LogicDeviceStreamMode)value;
					this.PollInstrumentErrors();
				}
			}
		}
		[ZennoVex.Nimbus.DriverProperty]
		[ZennoVex.Nimbus.Simulation( ZennoVex.Nimbus.SimulationMode.Manual )]
		Int32 IAqMD3LogicDevice.StreamsCount
		{
			get
			{
				using ( this.AcquireLock() )
				{
					this.CheckDisposed();
					Int32 value = this.Instrument.LogicDevices[this.PhysicalName].StreamsCount;
					this.PollInstrumentErrors();
					return value;
				}
			}
		}

		[ZennoVex.Nimbus.DriverMethod]
		[ZennoVex.Nimbus.NotSupported( "U5303A", "U5310A" )]
		void IAqMD3LogicDevice.WriteStreamWaveformInt8( Int32 stream, Byte[] samples )
		{
			using ( this.AcquireLock() )
			{
				this.CheckDisposed();
				// The model checks come before the null check, so on U5303A or U5310A a null
				// samples array gets the model error, not ArgumentNullException. The stream index
				// is not checked here.
				if ( this.InstrumentIsModel( "U5303A" ) )
				{
					throw ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel( this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel );
				}
				if ( this.InstrumentIsModel( "U5310A" ) )
				{
					throw ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel( this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel );
				}
				if ( samples == null )
				{
					throw new ArgumentNullException( "samples" );
				}
				this.Instrument.LogicDevices[this.PhysicalName].WriteStreamWaveformInt8( stream, samples );
				this.PollInstrumentErrors();
			}
		}

		[ZennoVex.Nimbus.DriverMethod]
		void IAqMD3LogicDevice.PlaybackStreamWaveforms()
		{
			using ( this.AcquireLock() )
			{
				this.CheckDisposed();
				this.Instrument.LogicDevices[this.PhysicalName].PlaybackStreamWaveforms();
				this.PollInstrumentErrors();
			}
		}

		[ZennoVex.Nimbus.DriverMethod]
		void IAqMD3LogicDevice.LoadFromFile( String path )
		{
			using ( this.AcquireLock() )
			{
				this.CheckDisposed();
				// Only null is rejected. An empty path is passed to the bridge unchanged.
				if ( path == null )
				{
					throw new ArgumentNullException( "path" );
				}
				this.Instrument.LogicDevices[this.PhysicalName].LoadFromFile( path );
				this.PollInstrumentErrors();
			}
		}

		[ZennoVex.Nimbus.DriverMethod]
		IAqMD3DataElements<Int32> IAqMD3LogicDevice.ReadIndirectInt32( Int32 id, Int64 startAddress, Int64 numElements, [ZennoVex.Nimbus.NullAllowed] IAqMD3DataElements<Int32> elements )
		{
			using ( this.AcquireLock() )
			{
				this.CheckDisposed();
				// When the caller passes no buffer, one is allocated with a capacity of exactly
				// numElements, so the capacity check below always passes for it.
				if (elements == null)
				{
					elements = new AqMD3DataElements<Int32>(numElements);
				}
				// Validate input objects
				else if (!(elements is IAqMD3WaveformCollectionIdentity))
				{
					throw ZennoVex.Nimbus.ErrorService.OperationNotSupported("DataElements not supported (not made through AqMD3).", "ReadIndirectInt32");
				}
				if (elements.Capacity < numElements)
				{
					throw new InvalidOperationException(String.Format(
						"DataElements is too small to fit requested data. DataElements capacity = {0}, requested elements = {1}.",
						elements.Capacity, numElements));
				}
				AqMD3DataElements<Int32> dataElements = elements as AqMD3DataElements<Int32>;
				// Because the buffer array is passed by ref, the bridge may replace it. The bridge
				// also sets how many elements were actually read and the index of the first valid
				// one.
				this.Instrument.LogicDevices[this.PhysicalName].ReadIndirectInt32( id, startAddress, numElements, ref dataElements.DataBuffer, out dataElements.ActualElements, out dataElements.FirstValidElement );
				this.PollInstrumentErrors();
				// The same object is returned, so a reused caller buffer comes back filled in
				// place.
				return elements;
			}
		}

		[ZennoVex.Nimbus.DriverMethod]
		Int32 IAqMD3LogicDevice.ReadRegisterInt32( Int64 offset )
		{
			using ( this.AcquireLock() )
			{
				this.CheckDisposed();
				Int32 value = this.Instrument.LogicDevices[this.PhysicalName].ReadRegisterInt32( offset );
				this.PollInstrumentErrors();
				return value;
			}
		}

		[ZennoVex.Nimbus.DriverMethod]
		void IAqMD3LogicDevice.WriteIndirectInt32( Int32 id, Int64 startAddress, Int64 numElements, Int32[] data )
		{
			using ( this.AcquireLock() )
			{
				this.CheckDisposed();
				if ( data == null )
				{
					throw new ArgumentNullException( "data" );
				}
				// An array longer than numElements is accepted, and the whole array is passed on.
				// With 512 elements and numElements 600 this throws. A negative numElements passes
				// this check and is forwarded unchanged.
				if ( data.Length < numElements )
				{
					throw new InvalidOperationException( String.Format( "Data array length is smaller than the number of elements to write. Data array elements = {0}, requested elements = {1}.", data.Length, numElements ) );
				}
				this.Instrument.LogicDevices[this.PhysicalName].WriteIndirectInt32( id, startAddress, numElements, data );
				this.PollInstrumentErrors();
			}
		}

		[ZennoVex.Nimbus.DriverMethod]
		void IAqMD3LogicDevice.WriteRegisterInt32( Int64 offset, Int32 value )
		{
			using ( this.AcquireLock() )
			{
				this.CheckDisposed();
				this.Instrument.LogicDevices[this.PhysicalName].WriteRegisterInt32( offset, value );
				this.PollInstrumentErrors();
			}
		}

		[ZennoVex.Nimbus.DriverMethod]
		void IAqMD3LogicDevice.ConfigureBufferAddresses( Int32 bufferId, BufferAddresses addresses )
		{
			using ( this.AcquireLock() )
			{
				this.CheckDisposed();
				// Unpacks the m_base and m_limit fields into two separate bridge arguments.
				// GetBufferAddresses packs them back the same way.
				this.Instrument.LogicDevices[this.PhysicalName].ConfigureBufferAddresses( bufferId, addresses.m_base, addresses.m_limit );
				this.PollInstrumentErrors();
			}
		}

		[ZennoVex.Nimbus.DriverMethod]
		BufferAddresses IAqMD3LogicDevice.GetBufferAddresses( Int32 bufferId )
		{
			using ( this.AcquireLock() )
			{
				this.CheckDisposed();
				Int64 base_value;
				Int64 limit_value;
				this.Instrument.LogicDevices[this.PhysicalName].GetBufferAddresses( bufferId, out base_value, out limit_value );
				// The instance is built before errors are polled. If the poll throws, nothing is
				// returned.
				BufferAddresses value = new BufferAddresses( base_value, limit_value );
				this.PollInstrumentErrors();
				return value;
			}
		}

		[ZennoVex.Nimbus.DriverMethod]
		CoreVersion IAqMD3LogicDevice.GetCoreVersion( LogicDeviceCore coreId )
		{
			using ( this.AcquireLock() )
			{
				this.CheckDisposed();
				Int32 major;
				String minor;
				// The core id is cast to the bridge enum by numeric value. The result carries the
				// caller's public coreId together with the bridge's major number and minor string.
				this.Instrument.LogicDevices[this.PhysicalName].GetCoreVersion( (Bridge.LogicDeviceCore)coreId, out major, out minor );
				CoreVersion value = new CoreVersion( coreId, major, minor );
				this.PollInstrumentErrors();
				return value;
			}
		}

		[ZennoVex.Nimbus.DriverMethod]
		[ZennoVex.Nimbus.NotSupported( "U5303A", "U5309A", "U5310A", "ResortFamily" )]
		void IAqMD3LogicDevice.WriteFirmwareStoreFromFile( Int32 firmwareStore, String path )
		{
			using ( this.AcquireLock() )
			{
				this.CheckDisposed();
				// Rejects the same set of models and family as FirmwareStoreCount, and does so
				// before the null check on path. The firmwareStore index is not checked here.
				if ( this.InstrumentIsModel( "U5303A" ) )
				{
					throw ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel( this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel );
				}
				if ( this.InstrumentIsModel( "U5309A" ) )
				{
					throw ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel( this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel );
				}
				if ( this.InstrumentIsModel( "U5310A" ) )
				{
					throw ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel( this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel );
				}
				if ( this.InstrumentInFamily( "ResortFamily" ) )
				{
					throw ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel( this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel );
				}
				if ( path == null )
				{
					throw new ArgumentNullException( "path" );
				}
				this.Instrument.LogicDevices[this.PhysicalName].WriteFirmwareStoreFromFile( firmwareStore, path );
				this.PollInstrumentErrors();
			}
		}

		[ZennoVex.Nimbus.DriverMethod]
		[ZennoVex.Nimbus.NotSupported( "U5309A" )]
		void IAqMD3LogicDevice.WriteStreamWaveformInt16( Int32 stream, Int16[] samples )
		{
			using ( this.AcquireLock() )
			{
				this.CheckDisposed();
				// Only U5309A is rejected, a different list from the Int8 variant, which rejects
				// U5303A and U5310A.
				if ( this.InstrumentIsModel( "U5309A" ) )
				{
					throw ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel( this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel );
				}
				if ( samples == null )
				{
					throw new ArgumentNullException( "samples" );
				}
				this.Instrument.LogicDevices[this.PhysicalName].WriteStreamWaveformInt16( stream, samples );
				this.PollInstrumentErrors();
			}
		}

		[ZennoVex.Nimbus.DriverProperty]
		[ZennoVex.Nimbus.NotSupported( "U5303A", "U5309A", "U5310A", "ResortFamily" )]
		Boolean IAqMD3LogicDevice.LoadFromStoreEccWarningOccurred
		{
			get
			{
				using ( this.AcquireLock() )
				{
					this.CheckDisposed();
					// Rejects the same models and family as the other firmware-store members
					// before reading the flag from the bridge.
					if ( this.InstrumentIsModel( "U5303A" ) )
					{
						throw ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel( this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel );
					}
					if ( this.InstrumentIsModel( "U5309A" ) )
					{
						throw ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel( this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel );
					}
					if ( this.InstrumentIsModel( "U5310A" ) )
					{
						throw ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel( this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel );
					}
					if ( this.InstrumentInFamily( "ResortFamily" ) )
					{
						throw ZennoVex.Nimbus.ErrorService.OperationNotSupportedForModel( this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel );
					}
					Boolean value = this.Instrument.LogicDevices[this.PhysicalName].LoadFromStoreEccWarningOccurred;
					this.PollInstrumentErrors();
					return value;
				}
			}
		}
	}
}
