/*
 * Registers a collection of control I/O RepCaps under the name "ControlIO" for an instrument, with
 * behaviour inherited from RepCapCollection.
 */
using System.Reflection;

namespace Calvaza.AqMD3.Bridge
{
    [DefaultMember("Item")]
    internal class ControlIOCollection : RepCapCollection<ControlIO, IControlIO>, IControlIOCollection
    {
        public ControlIOCollection(Instrument root) : base (root, "ControlIO")
        {
        }
    }
}
