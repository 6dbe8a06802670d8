/*
 * Exposes one monitored instrument reading as a repeated capability, with a read-only current
 * value, unit, and high and low limits. Each property takes the node lock, checks disposal, reads
 * the MonitoringValues entry under InstrumentInfo keyed by this capability's PhysicalName, polls
 * instrument errors, and then returns the saved value. Nothing is cached in this object, so each
 * property read calls the bridge again.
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
	internal sealed class AqMD3MonitoringValue : RepCap, IAqMD3MonitoringValue
	{
		public AqMD3MonitoringValue()
		{
		}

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
		/// Name comes from the base node without an instrument call, so the error poll is turned
		/// off for it.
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

		#region IAqMD3MonitoringValue Interface

		[DriverProperty]
		[Simulation(SimulationMode.Manual)]
		double IAqMD3MonitoringValue.CurrentValue
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					// Looked up by PhysicalName on each access rather than held in a field of this
					// object.
					double value = Instrument.InstrumentInfo.MonitoringValues[PhysicalName].CurrentValue;
					// The value is held in a local so errors can be polled before returning; if
					// the poll throws, the reading is discarded.
					PollInstrumentErrors();
					return value;
				}
			}
		}

		[DriverProperty]
		[Simulation(SimulationMode.Manual)]
		string IAqMD3MonitoringValue.Unit
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					// The unit is fetched separately from the value, each under its own lock, so
					// the two can come from different moments.
					string value = Instrument.InstrumentInfo.MonitoringValues[PhysicalName].Unit;
					PollInstrumentErrors();
					return value;
				}
			}
		}

		[DriverProperty]
		[Simulation(SimulationMode.Manual)]
		double IAqMD3MonitoringValue.LimitHigh
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					// The high and low limits are separate properties, so reading both means two
					// bridge accesses and two error polls.
					double value = Instrument.InstrumentInfo.MonitoringValues[PhysicalName].LimitHigh;
					PollInstrumentErrors();
					return value;
				}
			}
		}

		[DriverProperty]
		[Simulation(SimulationMode.Manual)]
		double IAqMD3MonitoringValue.LimitLow
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					double value = Instrument.InstrumentInfo.MonitoringValues[PhysicalName].LimitLow;
					PollInstrumentErrors();
					return value;
				}
			}
		}

		#endregion
	}
}
