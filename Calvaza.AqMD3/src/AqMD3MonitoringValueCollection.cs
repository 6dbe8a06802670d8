/*
 * Lists the instrument's monitoring values as a driver repeated-capability collection.
 * GetDynamicRepCapNames reads the names from InstrumentInfo on the bridge Instrument at run time.
 * The explicit IVI members wrap the base collection's indexer, count and enumeration in the node
 * lock with a disposal check.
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
	internal sealed class AqMD3MonitoringValueCollection : RepCapCollection<AqMD3MonitoringValue>, IAqMD3MonitoringValueCollection
	{
		public AqMD3MonitoringValueCollection(DriverNode parent, string repCapName) : base(parent, repCapName)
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
		/// Adds each monitoring value's Name in the bridge's enumeration order. Any repCapName
		/// other than this collection's own throws InvalidOperationException instead of returning
		/// an empty list.
		/// </summary>
		protected override void GetDynamicRepCapNames(string repCapName, IList<string> physicalNames)
		{
			if (repCapName == RepCapName)
			{
				foreach (IMonitoringValue obj in Instrument.InstrumentInfo.MonitoringValues)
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
		/// This is an iterator method, so nothing here runs until MoveNext. Items are then yielded
		/// from the base collection after GetEnumerator has released its lock.
		/// </summary>
		private IEnumerator<IAqMD3MonitoringValue> EnumerateRepCaps()
		{
			foreach (IAqMD3MonitoringValue item in this)
			{
				yield return item;
			}
		}

		#region IIviRepeatedCapabilityCollection Interface

		[DriverMethod]
		[NimbusCompilerModified]
		IEnumerator<IAqMD3MonitoringValue> IEnumerable<IAqMD3MonitoringValue>.GetEnumerator()
		{
			using (AcquireLock())
			{
				CheckDisposed();
				// Only the enumerator is built here, so the following error poll covers creation
				// only, not the iteration that comes later.
				IEnumerator<IAqMD3MonitoringValue> el = EnumerateRepCaps();
				PollInstrumentErrors();
				return el;
			}
		}

		[DriverProperty(SuppressPollInstrumentErrors = true)]
		IAqMD3MonitoringValue IIviRepeatedCapabilityCollection<IAqMD3MonitoringValue>.this[[NullAllowed] string name]
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					// Delegates to the base indexer; the lock and disposal check are the only
					// additions.
					return this[name];
				}
			}
		}

		[DriverProperty(SuppressPollInstrumentErrors = true)]
		int IIviRepeatedCapabilityCollection<IAqMD3MonitoringValue>.Count
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					// Count comes from the base collection with no instrument call, so error
					// polling is suppressed.
					return Count;
				}
			}
		}

		#endregion
	}
}
