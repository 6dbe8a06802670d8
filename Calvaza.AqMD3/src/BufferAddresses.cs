using System;
using System.Collections.Generic;
namespace Calvaza.AqMD3
{
    /// <summary>Represents the available BufferAddresses.</summary>
    /// <seealso cref="IAqMD3AcquisitionCollection"/>
    /// <seealso cref="IAqMD3FetchOperation"/>
    public struct BufferAddresses
    {
        internal long m_base;
        internal long m_limit;
        /// <summary>Represents BufferAddresses</summary>
        /// <param name="baseaddr">Represents the parameter named Base.</param>
        /// <param name="limitaddr">Represents the parameter named Limit.</param>
        public BufferAddresses(long baseaddr, long limitaddr)
        {
            // No ordering between base and limit is enforced, so a limit below the base is stored
            // as given.
            m_base = baseaddr;
            m_limit = limitaddr;
        }
        public override bool Equals(Object obj)
        {
            if ( !(obj is BufferAddresses) )
            {
                return false;
            }
            BufferAddresses m = (BufferAddresses)obj;
            // Two instances are equal only when both the base and the limit match. Boxing through
            // Equals(Object) lets the == and != operators share this one rule.
            return (m_base == m.m_base) && (m_limit == m.m_limit);
        }
        public override int GetHashCode()
        {
            // Equal instances always hash alike, because the same two fields drive Equals. The XOR
            // is symmetric, so swapped pairs collide, and any range with base equal to limit
            // hashes to zero. For example, base 16 and limit 48 give 16 ^ 48 = 32, and so do base
            // 48 and limit 16.
            return m_base.GetHashCode() ^ m_limit.GetHashCode();
        }
        public static bool operator == (BufferAddresses obj1, BufferAddresses obj2)
        {
            // The struct is boxed by the call to Equals(Object). The operators therefore never
            // disagree with Equals.
            return obj1.Equals(obj2);
        }
        public static bool operator != (BufferAddresses obj1, BufferAddresses obj2)
        {
            // This is defined as the negation of ==, so the two operators stay consistent.
            return !(obj1 == obj2); 
        }
        /// <summary>The Base address of each Buffer.
        /// <para>Supported Devices: U5309A/C, U5310A/C, U5303A, U5304A, U5342A/C, U5392A, U6XXX, U7XXX</para>
        /// </summary>
        /// <remarks>
        /// <para>You can use the <see cref="IAqMD3FetchOperation.Base"/> for fetching a buffer or <see cref="IScenarios.AcquisitionArm"/> for setting a user Buffer.</para>
        /// <note type="note">The addresses of a same given acquisition should be contigous. There is three ways to access the Buffer addresses :
        /// <para>1. List fo Buffer address: When accessing to the Property <see cref="IAqMD3AcquisitionCollection.BufferAddresses"/>, you can have the addresses of each possible buffer.</para>
        /// <para>2. Range of Buffer address: To specify a range of buffer address, use IAqMD3FetchOperation.FetchBase and IAqMD3FetchOperation.FetchLimit with Digitizer.FetchPlan.UserSpecified. Each read address is then inside the address range.</para>
        /// <para>3. Number of expected acquisition: To specify the maxuimum number of expected acquisition, use IAqMD3acquisitionCollection.SetMaxExpectedAcquisitions. Each read address will then be within the expected address range of size (baseAddress + (nbr of Acquisition * maxRecordSize + maxWaveformSize)).</para>
        /// </note>
        /// </remarks>
        /// <AllowConfigServerSet>VI_TRUE</AllowConfigServerSet>
        public long Base { get { return m_base; } set { m_base = value; } }
        /// <summary>The Limit address of each Buffer.
        /// <para>Supported Devices: U5309A/C, U5310A/C, U5303A, U5304A, U5342A/C, U5392A, U6XXX, U7XXX</para>
        /// </summary>
        /// <remarks>
        /// <para>You can use the <see cref="IAqMD3FetchOperation.Base"/> for fetching a buffer or <see cref="IScenarios.AcquisitionArm"/> for setting a user Buffer.</para>
        /// <note type="note">The addresses of a same given acquisition should be contigous. There is three ways to access the Buffer addresses :
        /// <para>1. List fo Buffer address: When accessing to the Property <see cref="IAqMD3AcquisitionCollection.BufferAddresses"/>, you can have the addresses of each possible buffer.</para>
        /// <para>2. Range of Buffer address: To specify a range of buffer addess, use IAqMD3FetchOperation.FetchBase and IAqMD3FetchOperation.FetchLimit with Digitizer.FetchPlan.UserSpecified. Each read address is then inside the address range.</para>
        /// <para>3. Number of expected acquisition: To specify the maxuimum number of expected acquisition, use IAqMD3acquisitionCollection.SetMaxExpectedAcquisitions. Each read address will then be within the expected address range of size (baseAddress + (nbr of Acquisition * maxRecordSize + maxWaveformSize)).</para>   
        /// </note>
        /// </remarks>
        /// <AllowConfigServerSet>VI_TRUE</AllowConfigServerSet>
        public long Limit { get { return m_limit; } set { m_limit = value; } }
    }
}
