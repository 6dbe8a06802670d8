/*
 * Opens, runs and closes one instrument session for a driver built on DriverNode. Initialize
 * parses the resource and option string into a DriverSession and makes a SessionLock. It then
 * calls the subclass hooks in a fixed order: setup options, I/O open and clear unless simulating,
 * identification, model check, operation flags, reset. Any throw there closes the session and
 * rethrows. CloseSession runs CloseIO and, even if that throws, marks the driver disposed and
 * frees unmanaged resources; Dispose runs it under the lock at most once. InherentCapabilities
 * serves the IVI inherent values from the session, the assembly's attributes and the family table.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Ivi.Driver;

namespace ZennoVex.Nimbus
{
    /// <summary>
    /// The base of a driver: it opens the session from the option string, runs the driver's
    /// hooks in order, and closes the session once.
    /// </summary>
    public abstract class Driver : DriverNode, IDisposable
    {
        /// <summary>
        /// Null until Initialize parses the options, so Session on every node and the inherent
        /// properties that read it need Initialize to have run.
        /// </summary>
        private DriverSession m_session;
        /// <summary>
        /// Also null until Initialize; Dispose takes a null lock to mean no session was ever
        /// opened.
        /// </summary>
        private SessionLock m_lock;
        private DefaultImplementations m_defaultImplementation;
        /// <summary>
        /// Set by CloseSession even when CloseIO throws; CheckDisposed on any node of this driver
        /// reads it through Root.
        /// </summary>
        private bool m_disposed;

        protected Driver()
        {
            // The driver is its own root with an empty physical name, which is how
            // DriverNode.PollInstrumentErrors tells the driver from its repeated capabilities and
            // avoids calling itself.
            Attach(this, String.Empty);
        }

        internal DriverSession DriverSession
        {
            get { return m_session; }
        }

        internal SessionLock SessionLock
        {
            get { return m_lock; }
        }

        internal bool IsDisposed
        {
            get { return m_disposed; }
        }

        internal DefaultImplementations DefaultImplementation
        {
            get { return m_defaultImplementation; }
        }

        protected event EventHandler<WarningEventArgs> Warning;
        protected event EventHandler<CoercionEventArgs> Coercion;
        protected event EventHandler<InterchangeCheckWarningEventArgs> InterchangeCheckWarning;

        /// <summary>
        /// Parses the options, creates the lock and the default implementation, then runs the
        /// hooks: I/O only when not simulating, identification always, the reset when asked. A
        /// failure closes what was opened. The last time is the longest wait for the session
        /// lock, in milliseconds.
        /// </summary>
        protected void Initialize(string resourceName, bool idQuery, bool reset, string options, LockType lockType, string accessKey,
            int ioTimeoutMilliseconds, int resetTimeoutMilliseconds, int lockTimeoutMilliseconds)
        {
            // Parsing, lock creation and the default implementation come before the try, so a bad
            // option string throws InvalidOptionValueException without CloseSession running.
            m_session = DriverSession.Parse(resourceName, options);
            m_lock = SessionLock.For(lockType, accessKey, lockTimeoutMilliseconds);
            m_defaultImplementation = new DefaultImplementations(this);
            try
            {
                // Driver setup pairs reach the subclass in the order they were written, before any
                // I/O hook runs.
                foreach (KeyValuePair<string, string> option in m_session.DriverSetup)
                {
                    ProcessCustomDriverSetupOption(option.Key, option.Value);
                }
                // When simulating, neither InitializeIO nor ClearIO runs, but
                // InitializeIdentification still does.
                if (!m_session.InitOptions.SimulationEnabled)
                {
                    InitializeIO();
                    ClearIO();
                }
                InitializeIdentification();
                // The model check runs only for idQuery on real hardware and looks the identified
                // model up in the flattened family table by exact match: with families {F: [M1,
                // M2]}, a model M3 throws and M1 passes.
                if (idQuery && !m_session.InitOptions.SimulationEnabled
                    && !m_defaultImplementation.Inherent.GetSupportedInstrumentModels().Contains(m_session.InstrumentModel))
                {
                    throw new InvalidOperationException(String.Format("The instrument at '{0}' is a {1}, which this driver does not support.", resourceName, m_session.InstrumentModel));
                }
                // The flags go through the driver cast to IIviDriverOperation, so the driver's own
                // setters run.
                IIviDriverOperation operation = m_defaultImplementation.Inherent.DriverOperation;
                operation.RangeCheck = m_session.InitOptions.RangeCheck;
                operation.Cache = m_session.InitOptions.Cache;
                operation.QueryInstrumentStatus = m_session.InitOptions.QueryInstrumentStatus;
                // Reset runs last, after the operation flags from the options are in place.
                if (reset)
                {
                    m_defaultImplementation.Inherent.Utility.Reset();
                }
            }
            catch
            {
                // CloseSession calls CloseIO even when simulating, where InitializeIO never ran;
                // the exception from the try is then rethrown.
                CloseSession();
                throw;
            }
        }

        private void CloseSession()
        {
            try
            {
                CloseIO();
            }
            finally
            {
                // The finally marks the driver disposed and frees unmanaged resources even if
                // CloseIO throws.
                m_disposed = true;
                CleanupUnmanagedResources();
            }
        }

        /// <summary>
        /// Hooks of the concrete driver: Initialize calls ProcessCustomDriverSetupOption for each
        /// pair, then InitializeIO and ClearIO, then InitializeIdentification; CloseSession calls
        /// CloseIO, then CleanupUnmanagedResources.
        /// </summary>
        protected abstract void CleanupUnmanagedResources();
        protected abstract void InitializeIO();
        internal abstract void CloseIO();
        protected abstract void ClearIO();
        protected abstract void InitializeIdentification();
        internal abstract void ProcessCustomDriverSetupOption(string name, string value);

        /// <summary>Closes the session if it is still open; a second call does nothing.</summary>
        public void Dispose()
        {
            // m_lock is null when Initialize never ran or DriverSession.Parse threw, so there is
            // nothing to lock or close.
            if (m_lock == null)
            {
                return;
            }
            // AcquireLock waits up to the session's lock timeout and throws
            // MaxTimeExceededException past it; checking m_disposed under the lock makes repeated
            // or concurrent calls close only once.
            using (AcquireLock())
            {
                if (!m_disposed)
                {
                    CloseSession();
                }
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>The framework's implementations of the inherent IVI capabilities.</summary>
        internal sealed class DefaultImplementations
        {
            internal DefaultImplementations(Driver driver)
            {
                Inherent = new InherentCapabilities(driver);
            }

            internal InherentCapabilities Inherent { get; private set; }
        }

        /// <summary>
        /// Identity, operation flags, locking and closing. DriverOperation, Identity and Utility
        /// are the driver itself, so its own implementations of them are reached.
        /// </summary>
        internal sealed class InherentCapabilities
        {
            private readonly Driver m_driver;
            private readonly Assembly m_assembly;

            internal InherentCapabilities(Driver driver)
            {
                m_driver = driver;
                // The concrete driver's assembly, the source of the family table and of the
                // description, version and company attributes.
                m_assembly = driver.GetType().Assembly;
            }

            /// <summary>
            /// Each cast throws InvalidCastException if the concrete driver does not implement that
            /// interface.
            /// </summary>
            internal IIviDriverOperation DriverOperation { get { return (IIviDriverOperation)m_driver; } }
            internal IIviDriverIdentity Identity { get { return (IIviDriverIdentity)m_driver; } }
            internal IIviDriverUtility Utility { get { return (IIviDriverUtility)m_driver; } }

            internal void Close()
            {
                // Calls CloseSession directly, without the lock or the disposed check that Dispose
                // adds.
                m_driver.CloseSession();
            }

            internal string InstrumentManufacturer { get { return m_driver.m_session.InstrumentManufacturer; } }
            internal string InstrumentModel { get { return m_driver.m_session.InstrumentModel; } }
            /// <summary>
            /// The runtime class name of the concrete driver.
            /// </summary>
            internal string Identifier { get { return m_driver.GetType().Name; } }

            /// <summary>The version of the IVI shared components the driver was built against.</summary>
            internal int SpecificationMajorVersion { get { return typeof(IIviDriver).Assembly.GetName().Version.Major; } }
            /// <summary>
            /// Read from the version of the assembly that declares IIviDriver: version 1.2 gives
            /// major 1 and minor 2.
            /// </summary>
            internal int SpecificationMinorVersion { get { return typeof(IIviDriver).Assembly.GetName().Version.Minor; } }

            internal string[] GetSupportedInstrumentModels()
            {
                // Concatenates the member arrays of every family; a model listed in two families
                // appears twice.
                return FamilyTable.For(m_assembly).Values.SelectMany(members => members).ToArray();
            }

            /// <summary>The IVI class capability groups: the IVI class interfaces the driver implements.</summary>
            internal string[] GetGroupCapabilities()
            {
                return m_driver.GetType().GetInterfaces()
                    .Where(type => type.Namespace != null && type.Namespace.StartsWith("Ivi.", StringComparison.Ordinal) && type.Namespace != "Ivi.Driver")
                    .Select(type => type.Name.Substring(1)).OrderBy(name => name, StringComparer.Ordinal).ToArray();
            }

            /// <summary>A resource name that is not an I/O address ("...::...") is a logical name.</summary>
            internal string LogicalName
            {
                get
                {
                    string resource = m_driver.m_session.ResourceDescriptor;
                    // With "PXI1::0::INSTR" this returns an empty string; with "MyScope" it
                    // returns "MyScope".
                    return resource.Contains("::") ? String.Empty : resource;
                }
            }
            internal string IOResourceDescriptor { get { return m_driver.m_session.ResourceDescriptor; } }
            internal string DriverSetup { get { return m_driver.m_session.DriverSetupText; } }

            /// <summary>
            /// Plain stores, false until something sets them; they do not read the session's
            /// InitOptions, whose RangeCheck and Cache default to true.
            /// DriverNode.PollInstrumentErrors reads QueryInstrumentStatus from here.
            /// </summary>
            internal bool Cache { get; set; }
            internal bool QueryInstrumentStatus { get; set; }
            internal bool RangeCheck { get; set; }

            /// <summary>Simulation is chosen when the session opens and cannot change afterwards.</summary>
            internal bool Simulate
            {
                get { return m_driver.m_session.InitOptions.SimulationEnabled; }
                set
                {
                    // Writing the value the session already has is accepted; only a change throws.
                    if (value != m_driver.m_session.InitOptions.SimulationEnabled)
                    {
                        throw ErrorService.OperationNotSupported("IIviDriverOperation", "Simulate");
                    }
                }
            }

            /// <summary>This driver keeps no interchangeability state, so there is nothing to reset and the call returns.</summary>
            internal void ResetInterchangeCheck()
            {
            }

            /// <summary>Forgets every value kept for simulation by the repeated capabilities.</summary>
            internal void InvalidateAllAttributes()
            {
                // Walks the tree depth-first with an explicit stack, visiting only collections
                // already built, so no collection is created here. Each RepCap's cache is cleared
                // and the item is pushed so its own collections are walked; the driver itself
                // keeps no cache.
                Stack<DriverNode> nodes = new Stack<DriverNode>();
                nodes.Push(m_driver);
                while (nodes.Count > 0)
                {
                    foreach (RepCapCollectionBase collection in nodes.Pop().CollectionStyleRepCaps.Built)
                    {
                        foreach (RepCap item in collection.Items)
                        {
                            item.InvalidateCache();
                            nodes.Push(item);
                        }
                    }
                }
            }

            /// <summary>Holds the session lock until the returned lock is unlocked or disposed.</summary>
            internal IIviDriverLock Lock()
            {
                // Timeout.Infinite waits without limit, unlike AcquireLock, which uses the timeout
                // given to Initialize.
                return m_driver.m_lock.Acquire(Timeout.Infinite);
            }

            internal IIviDriverLock Lock(PrecisionTimeSpan maxTime)
            {
                // The cast drops the fraction: 2.9 ms waits 2 ms, and anything under 1 ms makes a
                // single try without waiting.
                return m_driver.m_lock.Acquire((int)maxTime.TotalMilliseconds);
            }

            internal string Description { get { return Metadata<AssemblyDescriptionAttribute>(attribute => attribute.Description); } }
            internal string Revision { get { return Metadata<AssemblyInformationalVersionAttribute>(attribute => attribute.InformationalVersion); } }
            internal string Vendor { get { return Metadata<AssemblyCompanyAttribute>(attribute => attribute.Company); } }

            private string Metadata<T>(Func<T, string> read) where T : Attribute
            {
                T attribute = m_assembly.GetCustomAttribute<T>();
                // A missing attribute gives an empty string.
                return attribute == null ? String.Empty : read(attribute);
            }
        }
    }

    /// <summary>The options a session was opened with, and what identification found.</summary>
    internal sealed class DriverSession
    {
        private DriverSession()
        {
            // A session with no options keeps these defaults: not simulated, with range checking
            // and caching on.
            InitOptions = new InitOptionValues();
            DriverSetup = new List<KeyValuePair<string, string>>();
            DriverSetupText = String.Empty;
        }

        internal string ResourceDescriptor { get; private set; }
        internal InitOptionValues InitOptions { get; private set; }
        internal List<KeyValuePair<string, string>> DriverSetup { get; private set; }
        internal string DriverSetupText { get; private set; }
        /// <summary>
        /// Null until the identification hook assigns them; the idQuery check and InstrumentIsModel
        /// compare against InstrumentModel.
        /// </summary>
        internal string InstrumentManufacturer { get; set; }
        internal string InstrumentModel { get; set; }
        internal string InstrumentSerialNumber { get; set; }
        internal string InstrumentFirmwareRevision { get; set; }

        internal sealed class InitOptionValues
        {
            internal bool SimulationEnabled;
            internal bool RangeCheck = true;
            internal bool Cache = true;
            internal bool QueryInstrumentStatus;
            internal bool RecordCoercions;
            internal bool InterchangeCheck;
        }

        /// <summary>
        /// Reads "Name=Value, ..., DriverSetup= key=value, ...": names without regard to case,
        /// values true/false/1/0, and everything after DriverSetup= kept as key/value pairs in
        /// their order.
        /// </summary>
        internal static DriverSession Parse(string resourceName, string options)
        {
            DriverSession session = new DriverSession();
            session.ResourceDescriptor = resourceName ?? String.Empty;
            string text = options ?? String.Empty;
            // The first "DriverSetup", in any case, ends the option list, since everything after
            // its '=' is driver setup. Example: "Simulate=1, DriverSetup= Model=M1, Trace" gives
            // setup pairs (Model, M1) and (Trace, "") and leaves "Simulate=1, " for the flags.
            int setup = text.IndexOf("DriverSetup", StringComparison.OrdinalIgnoreCase);
            if (setup >= 0)
            {
                // The '=' is searched for from the keyword on, so "DriverSetup" with no '=' after
                // it throws.
                int equals = text.IndexOf('=', setup);
                if (equals < 0)
                {
                    throw new InvalidOptionValueException("DriverSetup", text.Substring(setup));
                }
                session.DriverSetupText = text.Substring(equals + 1).Trim();
                foreach (string pair in Split(session.DriverSetupText))
                {
                    int at = pair.IndexOf('=');
                    session.DriverSetup.Add(at < 0 ? new KeyValuePair<string, string>(pair, String.Empty)
                        : new KeyValuePair<string, string>(pair.Substring(0, at).Trim(), pair.Substring(at + 1).Trim()));
                }
                text = text.Substring(0, setup);
            }
            foreach (string pair in Split(text))
            {
                // A name without '=' gets an empty value, which ParseBoolean rejects, so a bare
                // "Simulate" throws.
                int at = pair.IndexOf('=');
                string name = at < 0 ? pair : pair.Substring(0, at).Trim();
                string value = at < 0 ? String.Empty : pair.Substring(at + 1).Trim();
                // The value is checked before the name, so every option must carry a boolean; a
                // repeated name keeps its last value.
                bool flag = ParseBoolean(name, value);
                // Matching ignores case: "RangeCheck" and "rangecheck" both set RangeCheck.
                switch (name.ToLowerInvariant())
                {
                    case "simulate": session.InitOptions.SimulationEnabled = flag; break;
                    case "rangecheck": session.InitOptions.RangeCheck = flag; break;
                    case "cache": session.InitOptions.Cache = flag; break;
                    case "queryinstrstatus": session.InitOptions.QueryInstrumentStatus = flag; break;
                    case "recordcoercions": session.InitOptions.RecordCoercions = flag; break;
                    case "interchangecheck": session.InitOptions.InterchangeCheck = flag; break;
                    default: throw new InvalidOptionValueException(name, value);
                }
            }
            return session;
        }

        private static IEnumerable<string> Split(string text)
        {
            // Empty parts are dropped, so ", ," and a trailing comma are allowed.
            return text.Split(',').Select(part => part.Trim()).Where(part => part.Length > 0);
        }

        private static bool ParseBoolean(string name, string value)
        {
            // Accepts true, false, 1 and 0 in any case; "yes" or an empty value throws.
            switch (value.ToLowerInvariant())
            {
                case "true": case "1": return true;
                case "false": case "0": return false;
                default: throw new InvalidOptionValueException(name, value);
            }
        }
    }

    /// <summary>
    /// The re-entrant lock of a driver session. LockType.None gives each session its own lock;
    /// AppDomain and Machine share one lock among the sessions of this process opened with the
    /// same access key.
    /// </summary>
    internal sealed class SessionLock
    {
        /// <summary>
        /// Process-wide table of shared monitors, keyed by lock type and access key, for example
        /// "AppDomain:k1"; entries stay for the life of the process.
        /// </summary>
        private static readonly ConcurrentDictionary<string, object> s_shared = new ConcurrentDictionary<string, object>();
        private readonly object m_monitor;
        private readonly int m_timeoutMilliseconds;

        private SessionLock(object monitor, int timeoutMilliseconds)
        {
            m_monitor = monitor;
            m_timeoutMilliseconds = timeoutMilliseconds;
        }

        internal static SessionLock For(LockType lockType, string accessKey, int timeoutMilliseconds)
        {
            // A null access key counts as empty, and the lock type is part of the key, so
            // AppDomain and Machine sessions with the same key get different monitors.
            object monitor = lockType == LockType.None ? new object() : s_shared.GetOrAdd(lockType + ":" + (accessKey ?? String.Empty), key => new object());
            return new SessionLock(monitor, timeoutMilliseconds);
        }

        internal Holder Acquire()
        {
            return Acquire(m_timeoutMilliseconds);
        }

        internal Holder Acquire(int timeoutMilliseconds)
        {
            // Monitor is re-entrant: a thread that holds the lock enters again at once, and each
            // enter needs its own Holder released. A timeout of -1 waits forever.
            if (!Monitor.TryEnter(m_monitor, timeoutMilliseconds))
            {
                throw new MaxTimeExceededException(String.Format("The driver session stayed locked for more than {0} ms.", timeoutMilliseconds));
            }
            return new Holder(m_monitor);
        }

        /// <summary>One hold of the lock, released once by Unlock or Dispose.</summary>
        internal sealed class Holder : IIviDriverLock
        {
            private object m_monitor;

            internal Holder(object monitor)
            {
                m_monitor = monitor;
            }

            public void Unlock()
            {
                // The exchange lets only the first Unlock or Dispose exit the monitor; later calls
                // find null. Monitor.Exit must run on the thread that entered, or it throws
                // SynchronizationLockException.
                object monitor = Interlocked.Exchange(ref m_monitor, null);
                if (monitor != null)
                {
                    Monitor.Exit(monitor);
                }
            }

            public void Dispose()
            {
                Unlock();
            }
        }
    }
}
