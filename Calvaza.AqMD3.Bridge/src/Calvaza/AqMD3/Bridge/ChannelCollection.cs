/*
 * Registers a collection of channel RepCaps under the name "Channel" for an instrument. Lookup,
 * count, enumeration and disposal all come from RepCapCollection.
 */
using System.Reflection;

namespace Calvaza.AqMD3.Bridge
{
    [DefaultMember("Item")]
    internal class ChannelCollection : RepCapCollection<Channel, IChannel>, IChannelCollection
    {
        public ChannelCollection(Instrument root) : base (root, "Channel")
        {
        }
    }
}
