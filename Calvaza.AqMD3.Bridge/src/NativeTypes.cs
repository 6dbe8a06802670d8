using System.Runtime.InteropServices;

// Plain unmanaged structs whose layout the native driver shares (stubs/native/aqmd3native.c).

namespace API
{
    /// <summary>Session-level entry table; every table of a session points back to it.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct InherentApi
    {
        public void* Session;
    }

    /// <summary>Acquisition and waveform entry table of a session.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct DigitizerApi
    {
        public void* Session;
    }

    /// <summary>Firmware development kit (user firmware) entry table of a session.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct FdkApi
    {
        public void* Session;
    }
}

namespace UtilityApi
{
    /// <summary>An attribute id; NativeMethods.WriteAttributeId fills its four bytes.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct IviAttrId
    {
        public int Value;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct IviErrorFunctionNotSupported
    {
        public int Status;
    }
}

namespace StdLib
{
    /// <summary>
    /// A native string: Data points to UTF-8 text of Length bytes, terminated by a zero byte.
    /// Text the native side returns is allocated there and released with NativeMethods.FreeBlock.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct BasicString
    {
        public sbyte* Data;
        public long Length;
    }

    /// <summary>The status code of the last failed native call.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct exception
    {
        public int Status;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct FundamentalDriverPtr
    {
        public System.IntPtr Driver;
    }

    /// <summary>The queued attribute writes of a transaction, grown by the native side.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct TransactionVector
    {
        public void* Items;
        public long Count;
        public long Capacity;
    }
}

/// <summary>
/// Attribute writes queued for one commit; the vector comes first, so the transaction can be
/// handed on as its vector, and the session follows it.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct AttributeTransaction
{
    public StdLib.TransactionVector Items;
    public API.InherentApi* Session;
}

namespace AqMD3CommonTypes
{
    /// <summary>A complex sample of a DDC core: in-phase and quadrature 16-bit parts.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct AqMD3ComplexSampleInt16
    {
        public short I;
        public short Q;
    }

    /// <summary>A complex sample of a DDC core: in-phase and quadrature 32-bit parts.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct AqMD3ComplexSampleInt32
    {
        public int I;
        public int Q;
    }
}
