/*
 * Exposes one private firmware entry as a repeated capability whose only operation loads that
 * firmware from a file path. Under the node lock, the path is checked for null and then passed to
 * the bridge entry keyed by this capability's PhysicalName. Instrument errors are polled
 * afterwards.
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
	internal sealed class AqMD3PrivateFirmware : RepCap, IAqMD3PrivateFirmware
	{
		public AqMD3PrivateFirmware()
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

		#region IAqMD3PrivateFirmware Interface

		[DriverMethod]
		[NimbusCompilerModified]
		void IAqMD3PrivateFirmware.LoadFromFile(string path)
		{
			using (AcquireLock())
			{
				CheckDisposed();
				// A null path is rejected with ArgumentNullException before the instrument is
				// touched.
				if (path is null)
				{
					throw new System.ArgumentNullException(nameof(path));
				}

				// Selects the firmware entry by this capability's PhysicalName and hands the path
				// to the bridge unchanged.
				Instrument.Private.PrivateFirmwares[PhysicalName].LoadFirmwareFromFile(path);
				// Polling after the load turns an instrument-side error from it into an exception
				// from this call.
				PollInstrumentErrors();
			}
		}

		#endregion
	}
}
