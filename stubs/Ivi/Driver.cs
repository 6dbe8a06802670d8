// Stand-in for the IVI Foundation's shared component Ivi.Driver, which no registry here serves.
// It holds only the types and members that Calvaza.AqMD3 and its Bridge use.
using System;
using System.Collections.Generic;

namespace Ivi.Driver
{
    /// <summary>A span of time in decimal seconds, precise well below a picosecond.</summary>
    public struct PrecisionTimeSpan
    {
        private readonly decimal m_seconds;

        public PrecisionTimeSpan(decimal seconds)
        {
            m_seconds = seconds;
        }

        public static PrecisionTimeSpan FromSeconds(double seconds)
        {
            return new PrecisionTimeSpan((decimal)seconds);
        }

        public double TotalSeconds
        {
            get { return (double)m_seconds; }
        }

        public double TotalMilliseconds
        {
            get { return (double)(m_seconds * 1000m); }
        }

        public static PrecisionTimeSpan operator +(PrecisionTimeSpan left, PrecisionTimeSpan right)
        {
            return new PrecisionTimeSpan(left.m_seconds + right.m_seconds);
        }

        public static PrecisionTimeSpan operator -(PrecisionTimeSpan left, PrecisionTimeSpan right)
        {
            return new PrecisionTimeSpan(left.m_seconds - right.m_seconds);
        }

        public static PrecisionTimeSpan operator *(PrecisionTimeSpan span, long factor)
        {
            return new PrecisionTimeSpan(span.m_seconds * factor);
        }
    }

    /// <summary>
    /// An instant held as decimal seconds since 1970-01-01 UTC. The default value is NotATime.
    /// </summary>
    public struct PrecisionDateTime
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        private readonly decimal m_seconds;
        private readonly bool m_valid;

        public static readonly PrecisionDateTime NotATime = new PrecisionDateTime();

        private PrecisionDateTime(decimal seconds)
        {
            m_seconds = seconds;
            m_valid = true;
        }

        public static PrecisionDateTime Now
        {
            get { return new PrecisionDateTime((DateTime.UtcNow - Epoch).Ticks / (decimal)TimeSpan.TicksPerSecond); }
        }

        /// <summary>NotATime stays NotATime whatever is added.</summary>
        public PrecisionDateTime AddSeconds(double seconds)
        {
            return m_valid ? new PrecisionDateTime(m_seconds + (decimal)seconds) : this;
        }

        public double SecondsSinceEpoch
        {
            get { return (double)decimal.Floor(m_seconds); }
        }

        public double SecondsFractional
        {
            get { return (double)(m_seconds - decimal.Floor(m_seconds)); }
        }
    }

    public enum LockType
    {
        None = 0,
        AppDomain = 1,
        Machine = 2,
    }

    public struct ErrorQueryResult
    {
        public ErrorQueryResult(int code, string message)
        {
            Code = code;
            Message = message;
        }

        public int Code { get; }
        public string Message { get; }
    }

    public struct SelfTestResult
    {
        public SelfTestResult(int code, string message)
        {
            Code = code;
            Message = message;
        }

        public int Code { get; }
        public string Message { get; }
    }

    public class WarningEventArgs : EventArgs
    {
    }

    public class CoercionEventArgs : EventArgs
    {
    }

    public class InterchangeCheckWarningEventArgs : EventArgs
    {
    }

    public class OperationNotSupportedException : Exception
    {
        public OperationNotSupportedException() : base("The operation is not supported.")
        {
        }

        public OperationNotSupportedException(string message) : base(message)
        {
        }
    }

    public class OutOfRangeException : Exception
    {
        public OutOfRangeException() : base("The value is out of range.")
        {
        }

        public OutOfRangeException(string message) : base(message)
        {
        }

        public OutOfRangeException(string name, string value, string range)
            : base(string.Format("The value '{1}' of '{0}' is out of range: {2}", name, value, range))
        {
        }
    }

    public class ValidPointCountExceedsCapacityException : Exception
    {
        public ValidPointCountExceedsCapacityException(string validPointCount, string capacity)
            : base(string.Format("The valid point count ({0}) exceeds the waveform capacity ({1}).", validPointCount, capacity))
        {
        }
    }

    public class SelectorNameException : Exception
    {
        public SelectorNameException(string repCapName, string selector)
            : base(string.Format("'{1}' is not a name of the repeated capability '{0}'.", repCapName, selector))
        {
        }
    }

    public class InvalidOptionValueException : Exception
    {
        public InvalidOptionValueException(string name, string value)
            : base(string.Format("The value '{1}' is not valid for '{0}'.", name, value))
        {
        }
    }

    public class ValueNotSupportedException : Exception
    {
        public ValueNotSupportedException(string message) : base(message)
        {
        }
    }

    public class UnexpectedResponseException : Exception
    {
        public UnexpectedResponseException(string message) : base(message)
        {
        }
    }

    public class MaxTimeExceededException : Exception
    {
        public MaxTimeExceededException(string message) : base(message)
        {
        }
    }

    public interface IIviComponentIdentity
    {
        string Description { get; }
        string Revision { get; }
        string Vendor { get; }
    }

    public interface IIviDriverIdentity : IIviComponentIdentity
    {
        string InstrumentManufacturer { get; }
        string InstrumentModel { get; }
        string InstrumentFirmwareRevision { get; }
        string Identifier { get; }
        int SpecificationMajorVersion { get; }
        int SpecificationMinorVersion { get; }
        string[] GetSupportedInstrumentModels();
        string[] GetGroupCapabilities();
    }

    public interface IIviDriverOperation
    {
        event EventHandler<WarningEventArgs> Warning;
        event EventHandler<CoercionEventArgs> Coercion;
        event EventHandler<InterchangeCheckWarningEventArgs> InterchangeCheckWarning;
        string LogicalName { get; }
        string IOResourceDescriptor { get; }
        bool Cache { get; set; }
        bool QueryInstrumentStatus { get; set; }
        bool RangeCheck { get; set; }
        bool Simulate { get; set; }
        string DriverSetup { get; }
        void ResetInterchangeCheck();
        void InvalidateAllAttributes();
    }

    public interface IIviDriverLock : IDisposable
    {
        void Unlock();
    }

    public interface IIviDriverUtility
    {
        ErrorQueryResult ErrorQuery();
        SelfTestResult SelfTest();
        void Disable();
        void ResetWithDefaults();
        void Reset();
        IIviDriverLock Lock();
        IIviDriverLock Lock(PrecisionTimeSpan maxTime);
    }

    public interface IIviDriver : IDisposable
    {
        IIviDriverOperation DriverOperation { get; }
        IIviDriverIdentity Identity { get; }
        IIviDriverUtility Utility { get; }
        void Close();
    }

    public interface IIviRepeatedCapabilityIdentification
    {
        string Name { get; }
    }

    public interface IIviRepeatedCapabilityCollection<T> : IEnumerable<T>
    {
        T this[string name] { get; }
        int Count { get; }
    }

    public interface IWaveform<T>
    {
        double Offset { get; set; }
        double Scale { get; set; }
        T this[long index] { get; set; }
        T[] GetAllElements();
        T[] GetElements(long index, long count);
        double GetScaled(long index);
        double[] GetScaled(long index, long count);
        void PutElements(T[] data);
        void PutElements(long index, T[] data);
        void PutElements(long index, ArraySegment<T> segment);
        long FirstValidPoint { get; set; }
        long ValidPointCount { get; set; }
        long Capacity { get; set; }
        bool ContainsInvalidElement { get; set; }
        bool ContainsOutOfRangeElement { get; set; }
        PrecisionDateTime TriggerTime { get; set; }
        PrecisionTimeSpan StartTime { get; }
        PrecisionTimeSpan EndTime { get; }
        PrecisionTimeSpan TotalTime { get; }
        PrecisionTimeSpan IntervalPerPoint { get; }
        void Configure(PrecisionTimeSpan intervalPerPoint);
        void Configure(PrecisionTimeSpan intervalPerPoint, long validPointCount);
        void Configure(PrecisionTimeSpan startTime, PrecisionTimeSpan intervalPerPoint);
        void Configure(PrecisionTimeSpan startTime, PrecisionTimeSpan intervalPerPoint, long validPointCount);
        void Configure(PrecisionTimeSpan startTime, PrecisionTimeSpan intervalPerPoint, PrecisionDateTime triggerTime);
        void Configure(PrecisionTimeSpan startTime, PrecisionTimeSpan intervalPerPoint, long validPointCount, PrecisionDateTime triggerTime);
    }
}
