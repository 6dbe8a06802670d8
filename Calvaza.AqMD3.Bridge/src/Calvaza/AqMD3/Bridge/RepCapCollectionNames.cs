using System;
using System.Collections.Generic;

namespace Calvaza.AqMD3.Bridge
{
    internal abstract partial class RepCapCollection<TRepCapClass, TRepCapInterface>
    {
        /// <summary>
        /// A nested collection keeps a native copy of its parent's full name, which is the
        /// repeated capability identifier of its own attributes.
        /// </summary>
        protected unsafe RepCapCollection(Instrument root, string repCapName, string parentFullName)
        {
            m_root = root;
            m_repCapName = repCapName;
            m_parentFullName = parentFullName;
            m_instances = new Dictionary<string, TRepCapInterface>();
            if (parentFullName != null)
            {
                m_pszParentFullName = CopyNativeName(root.GetInherentApi(), null, parentFullName);
            }
        }

        /// <summary>Adds the instances the instrument reports, in its order.</summary>
        internal override unsafe void GetDynamicRepCapNames()
        {
            StdLib.BasicString names = default(StdLib.BasicString);
            fixed (byte* capability = Utf8(m_repCapName))
            {
                Check(NativeMethods.GetRepCapNames(Root.GetInherentApi(), (sbyte*)capability, m_pszParentFullName, &names));
            }
            foreach (string name in TakeString(&names).Split(',', StringSplitOptions.RemoveEmptyEntries))
            {
                AddInstance(name);
            }
        }
    }
}
