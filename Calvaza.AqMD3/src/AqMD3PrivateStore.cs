/*
 * Exposes one private store of the instrument as a repeated-capability item, forwarding each
 * property and method to the bridge store at Instrument.Private.PrivateStores[PhysicalName]. Every
 * instrument-facing member follows the same order: take the driver lock, call CheckDisposed,
 * reject a null argument, make the one bridge call, then PollInstrumentErrors before the lock is
 * released. The store is looked up again by PhysicalName on every access rather than held in a
 * field, so each call goes through the bridge indexer. The Name member is the only one that stays
 * local and skips the error poll.
 */
namespace Calvaza.AqMD3
{
    using ZennoVex.Nimbus;

    [ PhysicalNamesAttribute( "", UseQualifiedNames = false ) ]
    internal sealed class AqMD3PrivateStore : RepCap, IAqMD3PrivateStore
    {
        #region private
        /// <summary>
        /// Narrows the base node's Root to the AqMD3 driver type; the cast throws
        /// InvalidCastException if this item is ever attached under a root of another type.
        /// </summary>
        private AqMD3 Root
        {
            get
            {
                return ( AqMD3 )base.Root;
            }
        }

        /// <summary>
        /// Single route to the bridge instrument used by every member below; it is resolved through
        /// Root on each access and never cached.
        /// </summary>
        private Calvaza.AqMD3.Bridge.Instrument Instrument
        {
            get
            {
                return this.Root.Instrument;
            }
        }
        #endregion

        #region IIviRepeatedCapabilityIdentification
        /// <summary>
        /// Error polling is suppressed because the getter reads only driver-side state and makes no
        /// instrument call whose errors could need reporting.
        /// </summary>
        [ DriverProperty( SuppressPollInstrumentErrors = true ) ]
        string Ivi.Driver.IIviRepeatedCapabilityIdentification.Name
        {
            get
            {
                string retVal;
                using ( AcquireLock() )
                {
                    this.CheckDisposed();
                    // Inside an explicit interface implementation this.Name binds to the inherited
                    // RepCap Name, not back to this property, so there is no recursion.
                    retVal = this.Name;
                }

                return retVal;
            }
        }
        #endregion

        #region IAqMD3PrivateStore
        /// <summary>
        /// Reads the bar code string straight from the bridge store; nothing is cached or converted
        /// on the driver side.
        /// </summary>
        [ DriverProperty ]
        [ Simulation( SimulationMode.Manual ) ]
        string IAqMD3PrivateStore.BarCode
        {
            get
            {
                string retVal;
                using ( AcquireLock() )
                {
                    // Runs before the bridge is touched, so a disposed item fails here rather than
                    // inside the instrument layer.
                    this.CheckDisposed();
                    retVal = this.Instrument.Private.PrivateStores[ this.PhysicalName ].BarCode;
                    // Polled inside the lock so that the errors reported are the ones left by the
                    // read above, before another thread's call can reach the instrument.
                    this.PollInstrumentErrors();
                }

                return retVal;
            }

            // Writes are handled the same way as reads, with an added null check; an empty string
            // is not rejected here and goes on to the bridge.
            set
            {
                using ( AcquireLock() )
                {
                    this.CheckDisposed();
                    if ( value == null )
                    {
                        // Thrown while the lock is held; the using block still releases it as the
                        // exception propagates.
                        throw new System.ArgumentNullException( "value" );
                    }
                    
                    this.Instrument.Private.PrivateStores[ this.PhysicalName ].BarCode = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Same lock, disposed check, bridge access and error poll as BarCode, applied to the part
        /// number field.
        /// </summary>
        [ DriverProperty ]
        [ Simulation( SimulationMode.Manual ) ]
        string IAqMD3PrivateStore.PartNumber
        {
            get
            {
                string retVal;
                using ( AcquireLock() )
                {
                    this.CheckDisposed();
                    retVal = this.Instrument.Private.PrivateStores[ this.PhysicalName ].PartNumber;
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

                    this.Instrument.Private.PrivateStores[ this.PhysicalName ].PartNumber = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Same pattern as PartNumber, for the revision field; the two values are read and written
        /// separately, never together.
        /// </summary>
        [ DriverProperty ]
        [ Simulation( SimulationMode.Manual ) ]
        string IAqMD3PrivateStore.PartNumberRevision
        {
            get
            {
                string retVal;
                using ( AcquireLock() )
                {
                    this.CheckDisposed();
                    retVal = this.Instrument.Private.PrivateStores[ this.PhysicalName ].PartNumberRevision;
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

                    this.Instrument.Private.PrivateStores[ this.PhysicalName ].PartNumberRevision = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Per-store serial number; it is distinct from the collection-wide
        /// EepromModuleGeneration.SerialNumber.
        /// </summary>
        [ DriverProperty ]
        [ Simulation( SimulationMode.Manual ) ]
        string IAqMD3PrivateStore.SerialNumber
        {
            get
            {
                string retVal;
                using ( AcquireLock() )
                {
                    this.CheckDisposed();
                    retVal = this.Instrument.Private.PrivateStores[ this.PhysicalName ].SerialNumber;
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

                    this.Instrument.Private.PrivateStores[ this.PhysicalName ].SerialNumber = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Held and passed on as a plain string; no date parsing or format check takes place in the
        /// driver layer.
        /// </summary>
        [ DriverProperty ]
        [ Simulation( SimulationMode.Manual ) ]
        string IAqMD3PrivateStore.ProductionDate
        {
            get
            {
                string retVal;
                using ( AcquireLock() )
                {
                    this.CheckDisposed();
                    retVal = this.Instrument.Private.PrivateStores[ this.PhysicalName ].ProductionDate;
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

                    this.Instrument.Private.PrivateStores[ this.PhysicalName ].ProductionDate = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Handled as a plain string like ProductionDate; any format rule is left to the bridge.
        /// </summary>
        [ DriverProperty ]
        [ Simulation( SimulationMode.Manual ) ]
        string IAqMD3PrivateStore.TestDate
        {
            get
            {
                string retVal;
                using ( AcquireLock() )
                {
                    this.CheckDisposed();
                    retVal = this.Instrument.Private.PrivateStores[ this.PhysicalName ].TestDate;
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

                    this.Instrument.Private.PrivateStores[ this.PhysicalName ].TestDate = value;
                    this.PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Only a null path is refused here; checks on file existence, access and format are left
        /// to the bridge call, and any instrument error it leaves is raised by the poll that
        /// follows.
        /// </summary>
        [ DriverMethod ]
        void IAqMD3PrivateStore.LoadFromFile( string path )
        {
            using ( AcquireLock() )
            {
                this.CheckDisposed();
                if ( path == null )
                {
                    throw new System.ArgumentNullException( "path" );
                }

                this.Instrument.Private.PrivateStores[ this.PhysicalName ].LoadPrivateStoreFromFile( path );
                this.PollInstrumentErrors();
            }
        }

        /// <summary>
        /// Mirror of LoadFromFile: the null check is done here, and all file writing happens in the
        /// bridge.
        /// </summary>
        [ DriverMethod ]
        void IAqMD3PrivateStore.SaveToFile( string path )
        {
            using ( AcquireLock() )
            {
                this.CheckDisposed();
                if ( path == null )
                {
                    throw new System.ArgumentNullException( "path" );
                }

                this.Instrument.Private.PrivateStores[ this.PhysicalName ].SavePrivateStoreToFile( path );
                this.PollInstrumentErrors();
            }
        }

        /// <summary>
        /// Takes no argument, so the only guard is the disposed check before the single bridge
        /// call.
        /// </summary>
        [ DriverMethod ]
        void IAqMD3PrivateStore.LoadFromAttributes()
        {
            using ( AcquireLock() )
            {
                this.CheckDisposed();
                this.Instrument.Private.PrivateStores[ this.PhysicalName ].LoadPrivateStoreFromAttributes();
                this.PollInstrumentErrors();
            }
        }

        /// <summary>
        /// Same shape as LoadFromAttributes; which way data moves between store and attributes is
        /// set by the bridge method called.
        /// </summary>
        [ DriverMethod ]
        void IAqMD3PrivateStore.ReadAttributes()
        {
            using ( AcquireLock() )
            {
                this.CheckDisposed();
                this.Instrument.Private.PrivateStores[ this.PhysicalName ].ReadAttributesFromPrivateStore();
                this.PollInstrumentErrors();
            }
        }
        #endregion
    }
}
