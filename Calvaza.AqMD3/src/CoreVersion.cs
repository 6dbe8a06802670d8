using System;
namespace Calvaza.AqMD3
{
    /// <summary>Read information about a device core.
    /// <para>Supported Devices: U5309A/C, U5310A/C, U5303A, U5304A, U5342A/C, U5392A, U6XXX, U7XXX</para>
    /// </summary>
    /// <remarks>
    /// <note type="note">
    /// For U2001A/B and U2002A/B Calvaza support cannot simulate the hardware core after requesting a new File Id. The version of the core is wrongly obtained by using GetCoreVersion function. Please use the IVI Property DRAM.Core1Rev (Core2Rev) to obtain the core version of the U2001A/B and U2002A/B.
    /// </note>
    /// </remarks>
    /// <seealso cref="AqMD3.GetCoreVersion"/>
    public struct CoreVersion
    {
        internal LogicDeviceCore m_coreId;
        internal int m_version;
        internal string m_versionString;
        /// <summary>Represents CoreVersion</summary>
        /// <param name="coreId">Represents the parameter named CoreId.</param>
        /// <param name="version">Represents the parameter named Version.</param>
        /// <param name="versionString">Represents the parameter named VersionString.</param>
        public CoreVersion(LogicDeviceCore coreId, int version, string versionString)
        {
            m_coreId = coreId;
            m_version = version;
            // The string is kept as given and may be null, as it is in a default instance.
            m_versionString = versionString;
        }
        public override bool Equals(Object obj)
        {
            if ( !(obj is CoreVersion) )
            {
                return false;
            }
            CoreVersion m = (CoreVersion)obj;
            // VersionString takes no part in equality. Two values with the same core and numeric
            // version compare equal even when their strings differ.
            return (m_coreId == m.m_coreId) && (m_version == m.m_version);
        }
        public override int GetHashCode()
        {
            // The hash uses the same two fields as Equals and excludes the string, so equal values
            // always hash alike. Swapping which field holds which number does not change the XOR.
            return m_coreId.GetHashCode() ^ m_version.GetHashCode();
        }
        public static bool operator == (CoreVersion obj1, CoreVersion obj2)
        {
            // Equality is delegated to Equals(Object) through boxing, so == follows the same
            // core-and-version rule.
            return obj1.Equals(obj2);
        }
        public static bool operator != (CoreVersion obj1, CoreVersion obj2)
        {
            // This is defined as the negation of ==, so the two operators stay consistent.
            return !(obj1 == obj2); 
        }
        /// <summary>Specifies the Core ID for which the version will be read.See also <see cref="LogicDeviceCore"/> for possible values of this property.
        /// <para>Supported Devices: U5309A/C, U5310A/C, U5303A, U5304A, U5342A/C, U5392A, U6XXX, U7XXX</para>
        /// </summary>
        public LogicDeviceCore CoreId { get { return m_coreId; } }
        /// <summary>Specifies the version of the core.
        /// <para>Supported Devices: U5309A/C, U5310A/C, U5303A, U5304A, U5342A/C, U5392A, U6XXX, U7XXX</para>
        /// </summary>
        public int Version { get { return m_version; } }
        /// <summary>Specifies the version of the core represented by a string.
        /// <para>Supported Devices: U5309A/C, U5310A/C, U5303A, U5304A, U5342A/C, U5392A, U6XXX, U7XXX</para>
        /// </summary>
        public string VersionString { get { return m_versionString; } }
    }
}
