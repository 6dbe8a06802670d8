using System;
using System.Runtime.InteropServices;

namespace Calvaza.AqMD3.Bridge
{
    internal abstract partial class RepCap
    {
        /// <summary>
        /// Builds an instance under its collection. The names are set before the child
        /// capabilities are created, because those are scoped under this instance's full name.
        /// </summary>
        internal static unsafe T Create<T>(RepCapCollectionBase parent, string name, string parentFullName) where T : RepCap, new()
        {
            T repCap = new T();
            repCap.m_parentCollection = parent;
            repCap.m_name = name;
            repCap.m_pszName = CopyNativeName(parent.GetInherentApi(), null, name);
            repCap.m_pszFullName = CopyNativeName(parent.GetInherentApi(), parentFullName, name);
            repCap.m_fullName = Marshal.PtrToStringUTF8((IntPtr)repCap.m_pszFullName);
            repCap.CreateChildRepCaps();
            return repCap;
        }
    }
}
