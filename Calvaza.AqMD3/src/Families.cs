/*
 * Pairs two instrument family names with the model strings in each, on a class tagged with the
 * InstrumentFamilies attribute. The arrays are readonly references, but their elements can still
 * be changed.
 */
using ZennoVex.Nimbus;
using Ivi.Digitizer;

namespace Calvaza.AqMD3
{
    [InstrumentFamilies]
    internal static class Families
    {
        internal const string SummitFamily = "SummitFamily";
        internal const string ResortFamily = "ResortFamily";

        internal static readonly string[] SummitFamilyMembers = new string[]
        {
            "U5303A",
            "U5309A",
            "U5310A",
        };

        internal static readonly string[] ResortFamilyMembers = new string[]
        {
            "SA220P",
            "SA240P",
            "SA220E",
            "SA230P",
        };
    }
}
