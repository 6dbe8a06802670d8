using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Ivi.Driver;

namespace ZennoVex.Nimbus
{
    /// <summary>
    /// The common base of a driver and of its repeated capabilities and their collections. Every
    /// node of a driver shares the driver's session, lock and disposed state.
    /// </summary>
    public abstract class DriverNode
    {
        private Driver m_root;
        private CollectionRegistry m_collections;

        internal Driver Root
        {
            get { return m_root; }
        }

        internal string PhysicalName { get; private set; }

        internal DriverSession Session
        {
            get { return m_root.DriverSession; }
        }

        /// <summary>Joins this node to its driver under a physical name.</summary>
        internal void Attach(Driver root, string physicalName)
        {
            m_root = root;
            PhysicalName = physicalName;
        }

        /// <summary>Takes the driver session's lock; it is re-entrant for the holding thread.</summary>
        internal IDisposable AcquireLock()
        {
            return m_root.SessionLock.Acquire();
        }

        internal void CheckDisposed()
        {
            if (m_root.IsDisposed)
            {
                throw new ObjectDisposedException(m_root.GetType().Name, "The driver session is closed.");
            }
        }

        /// <summary>A repeated capability or collection hands the poll on to its driver.</summary>
        protected virtual void PollInstrumentErrors()
        {
            if (!ReferenceEquals(m_root, this) && m_root.DefaultImplementation.Inherent.QueryInstrumentStatus)
            {
                m_root.PollInstrumentErrors();
            }
        }

        internal bool InstrumentIsModel(string model)
        {
            return String.Equals(Session.InstrumentModel, model, StringComparison.Ordinal);
        }

        internal bool InstrumentInFamily(string family)
        {
            string[] members;
            return FamilyTable.For(m_root.GetType().Assembly).TryGetValue(family, out members) && members.Contains(Session.InstrumentModel);
        }

        /// <summary>The repeated capability collections of this node, keyed by their repeated capability class.</summary>
        internal CollectionRegistry CollectionStyleRepCaps
        {
            get { return m_collections ?? (m_collections = new CollectionRegistry(this)); }
        }

        /// <summary>
        /// Builds each collection of a node when it is first asked for: the one subclass of
        /// RepCapCollection&lt;T&gt; in the driver's assembly, named after T without the driver's
        /// prefix, filled with the names of [PhysicalNames] and of GetDynamicRepCapNames.
        /// </summary>
        internal sealed class CollectionRegistry
        {
            private readonly DriverNode m_owner;
            private readonly Dictionary<Type, RepCapCollectionBase> m_built = new Dictionary<Type, RepCapCollectionBase>();

            internal CollectionRegistry(DriverNode owner)
            {
                m_owner = owner;
            }

            internal IEnumerable<RepCapCollectionBase> Built
            {
                get { return m_built.Values; }
            }

            public object this[Type repCapType]
            {
                get
                {
                    RepCapCollectionBase collection;
                    if (!m_built.TryGetValue(repCapType, out collection))
                    {
                        Type collectionType = m_owner.Root.GetType().Assembly.GetTypes().FirstOrDefault(type => !type.IsAbstract
                            && type.BaseType != null && type.BaseType.IsGenericType
                            && type.BaseType.GetGenericTypeDefinition() == typeof(RepCapCollection<>)
                            && type.BaseType.GetGenericArguments()[0] == repCapType);
                        if (collectionType == null)
                        {
                            throw new InvalidOperationException(String.Format(NclResources.CouldNotFindRepCapCollectionClass, repCapType.Name));
                        }
                        string prefix = m_owner.Root.GetType().Name;
                        string repCapName = repCapType.Name.StartsWith(prefix, StringComparison.Ordinal) ? repCapType.Name.Substring(prefix.Length) : repCapType.Name;
                        collection = (RepCapCollectionBase)Activator.CreateInstance(collectionType, m_owner, repCapName);
                        collection.Fill(m_owner);
                        m_built.Add(repCapType, collection);
                    }
                    return collection;
                }
            }
        }
    }

    /// <summary>One instance of a repeated capability.</summary>
    internal abstract class RepCap : DriverNode
    {
        private readonly Dictionary<string, object> m_cache = new Dictionary<string, object>();

        protected RepCap()
        {
        }

        internal string Name { get; private set; }

        /// <summary>The node that owns this instance's collection.</summary>
        internal DriverNode Parent { get; private set; }

        internal void Attach(DriverNode parent, string name)
        {
            base.Attach(parent.Root, name);
            Parent = parent;
            Name = name;
        }

        /// <summary>The simulated value last written through the calling member, if any.</summary>
        internal bool GetCacheValue(out object value, [CallerMemberName] string member = null)
        {
            return m_cache.TryGetValue(member, out value);
        }

        internal void UpdateCacheValue(object value, [CallerMemberName] string member = null)
        {
            m_cache[member] = value;
        }

        internal void InvalidateCache()
        {
            m_cache.Clear();
        }
    }

    /// <summary>The non-generic part of a collection, through which the framework fills it.</summary>
    internal abstract class RepCapCollectionBase : DriverNode
    {
        internal abstract void Fill(DriverNode parent);

        internal abstract IEnumerable<RepCap> Items { get; }
    }

    /// <summary>
    /// The instances of one repeated capability under a node, in the order their names were
    /// gathered; a lookup returns the same instance each time.
    /// </summary>
    internal abstract class RepCapCollection<T> : RepCapCollectionBase, IEnumerable<T> where T : RepCap, new()
    {
        private readonly List<T> m_items = new List<T>();
        private readonly Dictionary<string, T> m_byName = new Dictionary<string, T>();

        protected RepCapCollection(DriverNode parent, string repCapName)
        {
            RepCapName = repCapName;
            Attach(parent.Root, parent.PhysicalName);
        }

        internal string RepCapName { get; private set; }

        internal int Count
        {
            get { return m_items.Count; }
        }

        internal T this[string name]
        {
            get
            {
                if (String.IsNullOrEmpty(name))
                {
                    throw new ArgumentException(NclResources.SelectorNameRequired, "name");
                }
                T item;
                if (!m_byName.TryGetValue(name, out item))
                {
                    throw new SelectorNameException(RepCapName, name);
                }
                return item;
            }
        }

        internal override IEnumerable<RepCap> Items
        {
            get { return m_items; }
        }

        protected virtual void GetDynamicRepCapNames(string repCapName, IList<string> physicalNames)
        {
        }

        internal override void Fill(DriverNode parent)
        {
            List<string> names = new List<string>();
            PhysicalNamesAttribute declared = typeof(T).GetCustomAttribute<PhysicalNamesAttribute>();
            if (declared != null)
            {
                names.AddRange(declared.PhysicalNames.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(name => name.Trim()));
            }
            GetDynamicRepCapNames(RepCapName, names);
            foreach (string name in names)
            {
                if (m_byName.ContainsKey(name))
                {
                    throw new InvalidOperationException(String.Format("The repeated capability {0} reports '{1}' twice.", RepCapName, name));
                }
                T item = new T();
                item.Attach(parent, name);
                m_items.Add(item);
                m_byName.Add(name, item);
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return m_items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>The instrument families of a driver assembly, read from its [InstrumentFamilies] class.</summary>
    internal static class FamilyTable
    {
        private static readonly Dictionary<Assembly, Dictionary<string, string[]>> s_families = new Dictionary<Assembly, Dictionary<string, string[]>>();

        /// <summary>Each family constant goes with the string array named after it plus "Members".</summary>
        internal static Dictionary<string, string[]> For(Assembly assembly)
        {
            lock (s_families)
            {
                Dictionary<string, string[]> families;
                if (!s_families.TryGetValue(assembly, out families))
                {
                    families = new Dictionary<string, string[]>();
                    foreach (Type type in assembly.GetTypes().Where(type => type.IsDefined(typeof(InstrumentFamiliesAttribute), false)))
                    {
                        const BindingFlags statics = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
                        foreach (FieldInfo constant in type.GetFields(statics).Where(field => field.IsLiteral && field.FieldType == typeof(string)))
                        {
                            FieldInfo members = type.GetField(constant.Name + "Members", statics);
                            families.Add((string)constant.GetRawConstantValue(), (string[])members.GetValue(null));
                        }
                    }
                    s_families.Add(assembly, families);
                }
                return families;
            }
        }
    }
}
