/*
 * Wraps one control I/O RepCap. It exposes a string signal setting, a read-only list of available
 * signals, and an AnalogOut facet that is this same object, which exposes an integer level.
 */
namespace Calvaza.AqMD3.Bridge
{
    internal class ControlIO : RepCap, IControlIO, IControlIOAnalogOut
    {
        public string Signal
        {
            get { return GetAttributeString(1150006u); }
            set { SetAttributeString(1150006u, value); }
        }

        public string AvailableSignals
        {
            get { return GetAttributeString(1150068u); }
        }

        public IControlIOAnalogOut AnalogOut
        {
            get { return this; }
        }

        public int Level
        {
            get { return GetAttributeViInt32(1150124u); }
            set { SetAttributeViInt32(1150124u, value); }
        }
    }
}
