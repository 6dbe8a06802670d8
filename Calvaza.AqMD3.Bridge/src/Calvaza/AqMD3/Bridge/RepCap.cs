/*
 * Base for every repeated-capability node. It keeps its parent collection, its plain and full
 * names, and native copies of both names. Root and RepCapName come from the parent collection, and
 * InstanceName hands out the native full name. Disposal frees the native names, and the finalizer
 * goes through the same path.
 */
using System;

namespace Calvaza.AqMD3.Bridge
{
    internal abstract partial class RepCap : ChildNode, IRepCap, IDisposable
    {
        /// <summary>
        /// Source of both Root and RepCapName, so those two members read through to the owning
        /// collection.
        /// </summary>
        private RepCapCollectionBase m_parentCollection;
        private string m_name;
        private string m_fullName;
        private unsafe sbyte* m_pszName;
        private unsafe sbyte* m_pszFullName;

        /// <summary>
        /// The finalizer calls the public Dispose, so it takes the disposing branch, the same as
        /// explicit disposal.
        /// </summary>
        ~RepCap()
        {
            Dispose();
        }

        /// <summary>Gets the parent instrument.</summary>
        internal override Instrument Root
        {
            get { return m_parentCollection.Root; }
        }

        /// <summary>Gets the instance name.</summary>
        internal override unsafe sbyte* InstanceName
        {
            // Returns null once the native names have been released.
            get { return m_pszFullName; }
        }

        /// <summary>Gets the RepCap name of this node.</summary>
        internal override string RepCapName
        {
            get { return m_parentCollection.RepCapName; }
        }

        /// <summary>Creates child RepCaps.</summary>
        internal virtual void CreateChildRepCaps()
        {
        }

        /// <summary>Gets the Name.</summary>
        public string Name
        {
            get { return m_name; }
        }

        /// <summary>Gets the Full Name.</summary>
        public string FullName
        {
            get { return m_fullName; }
        }

        protected unsafe sbyte* NativeName
        {
            get { return m_pszName; }
        }

        protected unsafe sbyte* NativeFullName
        {
            get { return m_pszFullName; }
        }

        private void DisposeCore()
        {
            ReleaseNativeNames();
        }

        /// <summary>
        /// Each pointer is set to null after it is deleted, so a repeated call skips names that are
        /// already freed.
        /// </summary>
        private unsafe void ReleaseNativeNames()
        {
            if (m_pszName != null)
            {
                NativeMethods.delete(m_pszName, 1ul);
                m_pszName = null;
            }
            if (m_pszFullName != null)
            {
                NativeMethods.delete(m_pszFullName, 1ul);
                m_pszFullName = null;
            }
        }

        /// <summary>
        /// Both branches end in ReleaseNativeNames, so disposal frees the same two native names
        /// whatever the flag is.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeCore();
            }
            else
            {
                ReleaseNativeNames();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
