/*
 * Exposes one memory bank of a logic device as a driver repeated capability, forwarding its access
 * control, access mode and FIFO-mode flag to the bridge Instrument object. Each accessor follows
 * the same sequence: take the node lock, check disposal, reach the bridge entry by the parent's
 * physical name and then this bank's physical name, and poll instrument errors before returning.
 * Root and Instrument are looked up through the driver tree on each use rather than stored in this
 * object.
 */
using System.Diagnostics.CodeAnalysis;
using Calvaza.AqMD3.Bridge;
using ZennoVex.Nimbus;
using Ivi.Driver;

namespace Calvaza.AqMD3
{
	[PhysicalNames("", UseQualifiedNames = false)]
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "The class uses all of the core driver extension capabilities and must therefore reference a lot of other classes.")]
	[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "ZennoVex.Nimbus.PhysicalNameAttribute.#ctor(System.String)", Justification = "We always pass in an empty array to PhysicalNameAttribute, but FxCop does not recognize this.")]
	internal sealed class AqMD3LogicDeviceMemoryBank : RepCap, IAqMD3LogicDeviceMemoryBank
	{
		public AqMD3LogicDeviceMemoryBank()
		{
		}

		/// <summary>
		/// Casts the base root node to the AqMD3 driver type; if the tree's root is of another
		/// type, the cast throws InvalidCastException.
		/// </summary>
		private AqMD3 Root
		{
			get { return (AqMD3)base.Root; }
		}

		private Instrument Instrument
		{
			get { return Root.Instrument; }
		}

		#region IIviRepeatedCapabilityIdentification Interface

		/// <summary>
		/// Name is served from the repeated-capability base and no instrument call is made here, so
		/// error polling is turned off for it.
		/// </summary>
		[DriverProperty(SuppressPollInstrumentErrors = true)]
		string IIviRepeatedCapabilityIdentification.Name
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					return Name;
				}
			}
		}

		#endregion

		#region IAqMD3LogicDeviceMemoryBank Interface

		[DriverProperty]
		[Simulation(SimulationMode.Manual)]
		LogicDeviceMemoryBankAccessControl IAqMD3LogicDeviceMemoryBank.AccessControl
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					// Parent.PhysicalName selects the logic device and PhysicalName the bank
					// within it; the enum cast converts by underlying numeric value, so the driver
					// and bridge enums must keep matching values.
					LogicDeviceMemoryBankAccessControl value = (LogicDeviceMemoryBankAccessControl)Instrument.LogicDevices[Parent.PhysicalName].MemoryBanks[PhysicalName].AccessControl;
					// Polling after the read but before the return lets an instrument error from
					// this access throw, and the value is then not returned.
					PollInstrumentErrors();
					return value;
				}
			}

			[NimbusCompilerModified]
			set
			{
				using (AcquireLock())
				{
					CheckDisposed();
					// Converts to the bridge enum by numeric value, the reverse of the getter's
					// cast.
					Instrument.LogicDevices[Parent.PhysicalName].MemoryBanks[PhysicalName].AccessControl = (Bridge.LogicDeviceMemoryBankAccessControl)value;
					PollInstrumentErrors();
				}
			}
		}

		[DriverProperty]
		[Simulation(SimulationMode.Manual)]
		LogicDeviceMemoryBankAccessMode IAqMD3LogicDeviceMemoryBank.AccessMode
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					LogicDeviceMemoryBankAccessMode value = (LogicDeviceMemoryBankAccessMode)Instrument.LogicDevices[Parent.PhysicalName].MemoryBanks[PhysicalName].AccessMode;
					PollInstrumentErrors();
					return value;
				}
			}

			[NimbusCompilerModified]
			set
			{
				using (AcquireLock())
				{
					CheckDisposed();
					Instrument.LogicDevices[Parent.PhysicalName].MemoryBanks[PhysicalName].AccessMode = (Bridge.LogicDeviceMemoryBankAccessMode)value;
					PollInstrumentErrors();
				}
			}
		}

		[DriverProperty]
		[Simulation(SimulationMode.Manual)]
		bool IAqMD3LogicDeviceMemoryBank.FIFOModeEnabled
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					bool value = Instrument.LogicDevices[Parent.PhysicalName].MemoryBanks[PhysicalName].FIFOModeEnabled;
					PollInstrumentErrors();
					return value;
				}
			}

			[NimbusCompilerModified]
			set
			{
				using (AcquireLock())
				{
					CheckDisposed();
					// The write is followed by an error poll, so an instrument error from the
					// write surfaces as an exception from this setter.
					Instrument.LogicDevices[Parent.PhysicalName].MemoryBanks[PhysicalName].FIFOModeEnabled = value;
					PollInstrumentErrors();
				}
			}
		}

		#endregion
	}
}
