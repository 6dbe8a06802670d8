/*
 * Lists the instrument's logic devices as a collection addressed by name, each item being a logic
 * device repeated capability. The names come from the bridge's LogicDevices when the base
 * collection asks for them. The interface enumeration, indexer and count take the driver lock and
 * check disposal before calling the base collection.
 */
namespace Calvaza.AqMD3
{
	using System;
	using System.Collections.Generic;

	using Ivi.Driver;

	using Calvaza.AqMD3.Bridge;

	internal sealed class AqMD3LogicDeviceCollection : ZennoVex.Nimbus.RepCapCollection<AqMD3LogicDevice>, IAqMD3LogicDeviceCollection
	{
		public AqMD3LogicDeviceCollection( ZennoVex.Nimbus.DriverNode parent, String repCapName ) :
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
		/// Handles only this collection's own repeated-capability name, and any other name throws.
		/// Device names are added in the bridge's order, and duplicates are not checked.
		/// </summary>
		protected override void GetDynamicRepCapNames( String repCapName, IList<String> physicalNames )
		{
			if ( repCapName == this.RepCapName )
			{
				foreach ( ILogicDevice device in this.Instrument.LogicDevices )
				{
					physicalNames.Add( device.Name );
				}
			}
			else
			{
				throw new InvalidOperationException( String.Format( "Unexpected repeated capability passed to GetDynamicRepCapNames: {0}", repCapName ) );
			}
		}

		[ZennoVex.Nimbus.DriverMethod]
		IEnumerator<IAqMD3LogicDevice> IEnumerable<IAqMD3LogicDevice>.GetEnumerator()
		{
			using ( this.AcquireLock() )
			{
				this.CheckDisposed();
				// The iterator is lazy. Devices are yielded only when the caller moves through the
				// enumerator, after this lock is released and after errors have been polled.
				IEnumerator<IAqMD3LogicDevice> enumerator = this.EnumerateDevices();
				this.PollInstrumentErrors();
				return enumerator;
			}
		}

		private IEnumerator<IAqMD3LogicDevice> EnumerateDevices()
		{
			foreach ( IAqMD3LogicDevice device in this )
			{
				yield return device;
			}
		}

		[ZennoVex.Nimbus.DriverProperty( SuppressPollInstrumentErrors = true )]
		IAqMD3LogicDevice IIviRepeatedCapabilityCollection<IAqMD3LogicDevice>.this[ [ZennoVex.Nimbus.NullAllowed] String name ]
		{
			// Resolves name through the base indexer, and a null name is let through. No
			// instrument errors are polled here.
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
		Int32 IIviRepeatedCapabilityCollection<IAqMD3LogicDevice>.Count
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
