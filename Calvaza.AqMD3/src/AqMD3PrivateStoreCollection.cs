/*
 * Holds the private stores as a repeated-capability collection whose physical names come from the
 * bridge's store list when the base class asks for them. Enumeration, indexing and Count all go
 * through the base collection under the driver lock. The same object also implements the EEPROM
 * module generation interface, and EepromModuleGeneration returns the collection itself. The
 * members of that interface work on the bridge's collection-level EepromModuleGeneration object
 * and not on any single store.
 */
namespace Calvaza.AqMD3
{
    using System.Collections.Generic;
    using ZennoVex.Nimbus;

    internal sealed class AqMD3PrivateStoreCollection : RepCapCollection<AqMD3PrivateStore>, IAqMD3PrivateStoreCollection, IAqMD3PrivateStoresEepromModuleGeneration
    {
        /// <summary>
        /// All setup is left to the base constructor; repCapName is the name later compared in
        /// GetDynamicRepCapNames.
        /// </summary>
        public AqMD3PrivateStoreCollection( DriverNode parent, string repCapName ) : base( parent, repCapName )
        {
        }

        #region private
        private AqMD3 Root
        {
            get
            {
                return ( AqMD3 )base.Root;
            }
        }

        private Calvaza.AqMD3.Bridge.Instrument Instrument
        {
            get
            {
                return this.Root.Instrument;
            }
        }

        /// <summary>
        /// Appends the Name of each bridge store, in the bridge's enumeration order, to
        /// physicalNames; a request for any repeated capability other than this collection's own
        /// throws InvalidOperationException.
        /// </summary>
        protected override void GetDynamicRepCapNames( string repCapName, IList<string> physicalNames )
        {
            if ( repCapName == this.RepCapName )
            {
                foreach ( Calvaza.AqMD3.Bridge.IPrivateStore privateStore in this.Instrument.Private.PrivateStores )
                {
                    physicalNames.Add( privateStore.Name );
                }
            }
            else
            {
                throw new System.InvalidOperationException( string.Format( "Unexpected repeated capability passed to GetDynamicRepCapNames: {0}", repCapName ) );
            }
        }

        /// <summary>
        /// As an iterator this body is deferred: it runs only when the caller calls MoveNext, which
        /// happens after GetEnumerator has returned and released its lock.
        /// </summary>
        private IEnumerator<IAqMD3PrivateStore> EnumeratePrivateStores()
        {
            foreach ( IAqMD3PrivateStore privateStore in this )
            {
                yield return privateStore;
            }
        }
        #endregion

        #region IEnumerable<T>
        [ DriverMethod ]
        IEnumerator<IAqMD3PrivateStore> IEnumerable<IAqMD3PrivateStore>.GetEnumerator()
        {
            IEnumerator<IAqMD3PrivateStore> retVal;
            using ( AcquireLock() )
            {
                this.CheckDisposed();
                // Creates the iterator object here without enumerating anything, so the disposed
                // check and error poll cover only its creation.
                retVal = this.EnumeratePrivateStores();
                this.PollInstrumentErrors();
            }

            return retVal;
        }
        #endregion

        #region IIviRepeatedCapabilityCollection<IAqMD3PrivateStore>
        [ DriverProperty( SuppressPollInstrumentErrors = true ) ]
        IAqMD3PrivateStore Ivi.Driver.IIviRepeatedCapabilityCollection<IAqMD3PrivateStore>.this[ [ NullAllowed ]string name ]
        {
            get
            {
                IAqMD3PrivateStore retVal;
                using ( AcquireLock() )
                {
                    this.CheckDisposed();
                    retVal = this[ name ];
                }

                return retVal;
            }
        }

        [ DriverProperty( SuppressPollInstrumentErrors = true ) ]
        int Ivi.Driver.IIviRepeatedCapabilityCollection<IAqMD3PrivateStore>.Count
        {
            get
            {
                int retVal;
                using ( AcquireLock() )
                {
                    this.CheckDisposed();
                    retVal = this.Count;
                }

                return retVal;
            }
        }
        #endregion

        #region IAqMD3PrivateStoreCollection
        [ DriverProperty( SuppressPollInstrumentErrors = true ) ]
        IAqMD3PrivateStoresEepromModuleGeneration IAqMD3PrivateStoreCollection.EepromModuleGeneration
        {
            get
            {
                IAqMD3PrivateStoresEepromModuleGeneration retVal;
                using ( AcquireLock() )
                {
                    this.CheckDisposed();
                    retVal = this;
                }

                return retVal;
            }
        }
        #endregion

        #region IAqMD3PrivateStoresEepromModuleGeneration
        /// <summary>
        /// Collection-wide serial number, read and written on the bridge's EepromModuleGeneration
        /// object rather than on an indexed store.
        /// </summary>
        [ DriverProperty ]
        [ Simulation( SimulationMode.Manual ) ]
        string IAqMD3PrivateStoresEepromModuleGeneration.SerialNumber
        {
            get
            {
                string retVal;
                using ( AcquireLock() )
                {
                    this.CheckDisposed();
                    retVal = this.Instrument.Private.PrivateStores.EepromModuleGeneration.SerialNumber;
                    this.PollInstrumentErrors();
                }

                return retVal;
            }

            set
            {
                using ( AcquireLock() )
                {
                    this.CheckDisposed();
                    if ( value == null )
                    {
                        throw new System.ArgumentNullException( "value" );
                    }

                    this.Instrument.Private.PrivateStores.EepromModuleGeneration.SerialNumber = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Same lock, null check and error-poll sequence as SerialNumber, for the options string.
        /// </summary>
        [ DriverProperty ]
        [ Simulation( SimulationMode.Manual ) ]
        string IAqMD3PrivateStoresEepromModuleGeneration.Options
        {
            get
            {
                string retVal;
                using ( AcquireLock() )
                {
                    this.CheckDisposed();
                    retVal = this.Instrument.Private.PrivateStores.EepromModuleGeneration.Options;
                    this.PollInstrumentErrors();
                }

                return retVal;
            }

            set
            {
                using ( AcquireLock() )
                {
                    this.CheckDisposed();
                    if ( value == null )
                    {
                        throw new System.ArgumentNullException( "value" );
                    }

                    this.Instrument.Private.PrivateStores.EepromModuleGeneration.Options = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Only a null path is refused here; the bridge's EepromModuleGeneration object performs
        /// the save itself.
        /// </summary>
        [ DriverMethod ]
        void IAqMD3PrivateStoresEepromModuleGeneration.SaveToFile( string path )
        {
            using ( AcquireLock() )
            {
                this.CheckDisposed();
                if ( path == null )
                {
                    throw new System.ArgumentNullException( "path" );
                }

                this.Instrument.Private.PrivateStores.EepromModuleGeneration.SaveToFile( path );
                this.PollInstrumentErrors();
            }
        }
        #endregion
    }
}
