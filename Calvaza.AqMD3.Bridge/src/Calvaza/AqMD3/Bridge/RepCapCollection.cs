/*
 * Generic keyed store of RepCap instances of one kind, owned by an instrument. AddInstance builds
 * each instance through RepCap.Create, passing this collection and the parent full name, and
 * stores it by name. A lookup by a name not present throws SelectorNameException. Enumeration
 * yields the stored instances. Explicit disposal disposes every instance and then frees the native
 * parent name, while the finalizer frees only the native name.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Ivi.Driver;

namespace Calvaza.AqMD3.Bridge
{
    [DefaultMember("Item")]
    internal abstract partial class RepCapCollection<TRepCapClass, TRepCapInterface> : RepCapCollectionBase, IRepCapCollection<TRepCapInterface>, IDisposable where TRepCapClass : RepCap, TRepCapInterface, new() where TRepCapInterface : IRepCap
    {
        private Instrument m_root;
        private string m_repCapName;
        private string m_parentFullName;
        private unsafe sbyte* m_pszParentFullName;

        private Dictionary<string, TRepCapInterface> m_instances;

        /// <summary>Gets the parent instrument.</summary>
        internal override Instrument Root
        {
            get { return m_root; }
        }

        /// <summary>Gets the instance name.</summary>
        internal override unsafe sbyte* InstanceName
        {
            get { return m_pszParentFullName; }
        }

        /// <summary>Gets the RepCap name of this collection.</summary>
        internal override string RepCapName
        {
            get { return m_repCapName; }
        }

        TRepCapInterface IRepCapCollection<TRepCapInterface>.this[string name]
        {
            get
            {
                TRepCapInterface instance;
                if (!m_instances.TryGetValue(name, out instance))
                {
                    // For example, looking up a name that was never added to a collection built
                    // with "Channel" throws with "Channel" and that name.
                    throw new SelectorNameException(m_repCapName, name);
                }
                return instance;
            }
        }

        int IRepCapCollection<TRepCapInterface>.Count
        {
            get { return m_instances.Count; }
        }

        /// <summary>
        /// Chains to the three-argument constructor with null as the parent full name.
        /// </summary>
        protected RepCapCollection(Instrument root, string repCapName)
            : this(root, repCapName, null)
        {
        }

        /// <summary>
        /// The finalizer passes false, so it frees only the native parent name and leaves the
        /// instances to their own finalizers.
        /// </summary>
        ~RepCapCollection()
        {
            Dispose(false);
        }

        protected virtual void AddInstance(string name)
        {
            TRepCapClass repCapInstance = RepCap.Create<TRepCapClass>(this, name, m_parentFullName);
            // Dictionary.Add throws ArgumentException if the name is already present.
            m_instances.Add(name, repCapInstance);
        }

        protected virtual void RemoveInstance(string name)
        {
            // This drops the entry without disposing the instance. A name that is not present is
            // ignored.
            m_instances.Remove(name);
        }

        IEnumerator<TRepCapInterface> IEnumerable<TRepCapInterface>.GetEnumerator()
        {
            return m_instances.Values.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // The non-generic enumerator routes to the generic one, so both walk the same values.
            return ((IEnumerable<TRepCapInterface>)this).GetEnumerator();
        }

        private void DisposeCore()
        {
            // The cast holds because every TRepCapClass derives from RepCap, which implements
            // IDisposable.
            foreach (TRepCapInterface instance in m_instances.Values)
            {
                ((IDisposable)instance).Dispose();
            }
            ReleaseParentFullName();
        }

        private unsafe void ReleaseParentFullName()
        {
            // The null check and the reset make a repeated call a no-op.
            if (m_pszParentFullName != null)
            {
                NativeMethods.delete(m_pszParentFullName, 1ul);
                m_pszParentFullName = null;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeCore();
            }
            else
            {
                ReleaseParentFullName();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
