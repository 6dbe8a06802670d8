/*
 * Exposes the instrument's DDC cores as a collection addressed by name. The base collection asks
 * GetDynamicRepCapNames for the names, which are read from the bridge instrument's DDCCores list.
 * The interface members then wrap the base enumeration, indexer and count in the driver lock,
 * after a disposal check.
 */
namespace Calvaza.AqMD3
{
	using System;
	using System.Collections.Generic;

	using Ivi.Driver;

	using Calvaza.AqMD3.Bridge;

	internal sealed class AqMD3DDCCoreCollection : ZennoVex.Nimbus.RepCapCollection<AqMD3DDCCore>, IAqMD3DDCCoreCollection
	{
		public AqMD3DDCCoreCollection( ZennoVex.Nimbus.DriverNode parent, String repCapName ) :
			base( parent, repCapName )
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
		/// Fills the name list for this collection's own repeated capability only; any other name
		/// throws. Names are added in the order the bridge enumerates its cores, and duplicates are
		/// not checked.
		/// </summary>
		protected override void GetDynamicRepCapNames( String repCapName, IList<String> physicalNames )
		{
			if ( repCapName == this.RepCapName )
			{
				foreach ( IDDCCore core in this.Instrument.DDCCores )
				{
					physicalNames.Add( core.Name );
				}
			}
			else
			{
				throw new InvalidOperationException( String.Format( "Unexpected repeated capability passed to GetDynamicRepCapNames: {0}", repCapName ) );
			}
		}

		[ZennoVex.Nimbus.DriverMethod]
		IEnumerator<IAqMD3DDCCore> IEnumerable<IAqMD3DDCCore>.GetEnumerator()
		{
			using ( this.AcquireLock() )
			{
				this.CheckDisposed();
				// EnumerateCores is an iterator, so no core is visited here. The walk runs on the
				// caller's MoveNext calls, which come after the lock is released and after errors
				// have been polled.
				IEnumerator<IAqMD3DDCCore> enumerator = this.EnumerateCores();
				this.PollInstrumentErrors();
				return enumerator;
			}
		}

		private IEnumerator<IAqMD3DDCCore> EnumerateCores()
		{
			foreach ( IAqMD3DDCCore core in this )
			{
				yield return core;
			}
		}

		[ZennoVex.Nimbus.DriverProperty( SuppressPollInstrumentErrors = true )]
		IAqMD3DDCCore IIviRepeatedCapabilityCollection<IAqMD3DDCCore>.this[ [ZennoVex.Nimbus.NullAllowed] String name ]
		{
			// The lookup goes to the base indexer, and name may be null. Unlike the enumerator,
			// this getter does not poll instrument errors.
			get
			{
				using ( this.AcquireLock() )
				{
					this.CheckDisposed();
					return this[ name ];
				}
			}
		}

		[ZennoVex.Nimbus.DriverProperty( SuppressPollInstrumentErrors = true )]
		Int32 IIviRepeatedCapabilityCollection<IAqMD3DDCCore>.Count
		{
			get
			{
				using ( this.AcquireLock() )
				{
					this.CheckDisposed();
					return this.Count;
				}
			}
		}
	}
}
