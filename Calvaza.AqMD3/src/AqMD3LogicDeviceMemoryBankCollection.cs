/*
 * Lists the memory banks of one logic device as a driver repeated-capability collection.
 * GetDynamicRepCapNames reads the bank names from the bridge Instrument at run time. The explicit
 * IVI interface members wrap the base collection's indexer, count and enumeration in the node lock
 * with a disposal check.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Calvaza.AqMD3.Bridge;
using ZennoVex.Nimbus;
using Ivi.Driver;

namespace Calvaza.AqMD3
{
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "The class uses all of the core driver extension capabilities and must therefore reference a lot of other classes.")]
	[SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix", Justification = "In this case, the collection refers to the online documentation for the driver life map and so should be consistent.")]
	internal sealed class AqMD3LogicDeviceMemoryBankCollection : RepCapCollection<AqMD3LogicDeviceMemoryBank>, IAqMD3LogicDeviceMemoryBankCollection
	{
		public AqMD3LogicDeviceMemoryBankCollection(DriverNode parent, string repCapName) : base(parent, repCapName)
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

		/// <summary>
		/// Adds each bank's Name from the logic device keyed by this collection's PhysicalName, in
		/// the bridge's enumeration order. Any repCapName other than this collection's own is
		/// rejected with InvalidOperationException.
		/// </summary>
		protected override void GetDynamicRepCapNames(string repCapName, IList<string> physicalNames)
		{
			if (repCapName == RepCapName)
			{
				foreach (ILogicDeviceMemoryBank obj in Instrument.LogicDevices[PhysicalName].MemoryBanks)
				{
					physicalNames.Add((obj).Name);
				}
			}
			else
			{
				throw new System.InvalidOperationException(string.Format("Unexpected repeated capability passed to GetDynamicRepCapNames: {0}", repCapName));
			}
		}

		/// <summary>
		/// This is an iterator method, so its body runs only when the caller calls MoveNext. The
		/// items are therefore yielded from the base collection outside the lock taken in
		/// GetEnumerator.
		/// </summary>
		private IEnumerator<IAqMD3LogicDeviceMemoryBank> EnumerateRepCaps()
		{
			foreach (IAqMD3LogicDeviceMemoryBank item in this)
			{
				yield return item;
			}
		}

		#region IIviRepeatedCapabilityCollection Interface

		[DriverMethod]
		[NimbusCompilerModified]
		IEnumerator<IAqMD3LogicDeviceMemoryBank> IEnumerable<IAqMD3LogicDeviceMemoryBank>.GetEnumerator()
		{
			using (AcquireLock())
			{
				CheckDisposed();
				// Only the enumerator object is created here, so PollInstrumentErrors runs before
				// any bank is visited.
				IEnumerator<IAqMD3LogicDeviceMemoryBank> el = EnumerateRepCaps();
				PollInstrumentErrors();
				return el;
			}
		}

		[DriverProperty(SuppressPollInstrumentErrors = true)]
		IAqMD3LogicDeviceMemoryBank IIviRepeatedCapabilityCollection<IAqMD3LogicDeviceMemoryBank>.this[[NullAllowed] string name]
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					// Delegates to the base indexer; this explicit implementation adds only the
					// lock and the disposal check.
					return this[name];
				}
			}
		}

		[DriverProperty(SuppressPollInstrumentErrors = true)]
		int IIviRepeatedCapabilityCollection<IAqMD3LogicDeviceMemoryBank>.Count
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					// Returns the base collection's count with no instrument call, which is why
					// error polling is suppressed.
					return Count;
				}
			}
		}

		#endregion
	}
}
