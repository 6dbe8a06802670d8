namespace Calvaza.AqMD3.Bridge
{
    /// <summary>
    /// This is the common base for the instrument and its child nodes, and it gives access to the
    /// native API tables and to the name used for native calls.
    /// </summary>
    public abstract partial class Node
    {
        /// <summary>Gets the parent instrument.</summary>
        internal abstract Instrument Root { get; }

        /// <summary>Gets the instance name.</summary>
        internal abstract unsafe sbyte* InstanceName { get; }

        /// <summary>Gets the inherent capabilities API wrapper.</summary>
        internal abstract unsafe API.InherentApi* GetInherentApi();

        /// <summary>Gets the digitizer capabilities API wrapper.</summary>
        internal abstract unsafe API.DigitizerApi* GetDigitizerApi();

        /// <summary>Gets the FDK API wrapper.</summary>
        internal abstract unsafe API.FdkApi* GetFdkApi();
    }
}
