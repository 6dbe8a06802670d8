namespace Calvaza.AqMD3.Bridge
{
    /// <summary>
    /// A child node has no API tables of its own and always forwards these requests to the root
    /// instrument.
    /// </summary>
    public abstract class ChildNode : Node
    {
        /// <summary>Gets the RepCap name of this node.</summary>
        internal abstract string RepCapName { get; }

        /// <summary>Gets the inherent capabilities API wrapper.</summary>
        internal override unsafe API.InherentApi* GetInherentApi()
        {
            return Root.GetInherentApi();
        }

        /// <summary>Gets the digitizer capabilities API wrapper.</summary>
        internal override unsafe API.DigitizerApi* GetDigitizerApi()
        {
            return Root.GetDigitizerApi();
        }

        /// <summary>Gets the FDK API wrapper.</summary>
        internal override unsafe API.FdkApi* GetFdkApi()
        {
            return Root.GetFdkApi();
        }
    }
}
