/*
 * Lists the private firmware entries as a driver repeated-capability collection.
 * GetDynamicRepCapNames reads their names from the bridge Instrument's Private area at run time.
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
	internal sealed class AqMD3PrivateFirmwareCollection : RepCapCollection<AqMD3PrivateFirmware>, IAqMD3PrivateFirmwareCollection
	{
		public AqMD3PrivateFirmwareCollection(DriverNode parent, string repCapName) : base(parent, repCapName)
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
		/// Adds each firmware entry's Name in the bridge's enumeration order. Any repCapName other
		/// than this collection's own is rejected with InvalidOperationException.
		/// </summary>
		protected override void GetDynamicRepCapNames(string repCapName, IList<string> physicalNames)
		{
			if (repCapName == RepCapName)
			{
				foreach (IPrivateFirmware obj in Instrument.Private.PrivateFirmwares)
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
		/// This is an iterator method, so its body runs only when MoveNext is called, after
		/// GetEnumerator has released its lock.
		/// </summary>
		private IEnumerator<IAqMD3PrivateFirmware> EnumerateRepCaps()
		{
			foreach (IAqMD3PrivateFirmware item in this)
			{
				yield return item;
			}
		}

		#region IIviRepeatedCapabilityCollection Interface

		[DriverMethod]
		[NimbusCompilerModified]
		IEnumerator<IAqMD3PrivateFirmware> IEnumerable<IAqMD3PrivateFirmware>.GetEnumerator()
		{
			using (AcquireLock())
			{
				CheckDisposed();
				// Only the enumerator is created here, so the error poll that follows runs before
				// any entry is visited.
				IEnumerator<IAqMD3PrivateFirmware> el = EnumerateRepCaps();
				PollInstrumentErrors();
				return el;
			}
		}

		[DriverProperty(SuppressPollInstrumentErrors = true)]
		IAqMD3PrivateFirmware IIviRepeatedCapabilityCollection<IAqMD3PrivateFirmware>.this[[NullAllowed] string name]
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
		int IIviRepeatedCapabilityCollection<IAqMD3PrivateFirmware>.Count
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
