using System.Runtime.InteropServices;
using System.Security;

/// <summary>
/// The members of NativeMethods that its other part calls but does not declare, and the few entry
/// points that no declared extern covers. Every extern binds to one native library.
/// </summary>
internal partial class NativeMethods
{
	/// <summary>The native driver library; stubs/native builds its stand-in under this name.</summary>
	internal const string NativeLibrary = "aqmd3native";

	/// <summary>Frees memory that the native side allocated (the sized form of operator delete).</summary>
	[DllImport(NativeLibrary, EntryPoint = "DeleteBlock")]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p, ulong size);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FreeBlock(void* p);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CommitTransactionItems(StdLib.TransactionVector* items);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int AddIntTransactionItem(AttributeTransaction* transaction, sbyte* physicalName, uint attrId, int value);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int AddInt64TransactionItem(AttributeTransaction* transaction, sbyte* physicalName, uint attrId, long value);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int AddRealTransactionItem(AttributeTransaction* transaction, sbyte* physicalName, uint attrId, double value);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int AddBoolTransactionItem(AttributeTransaction* transaction, sbyte* physicalName, uint attrId, ushort value);

	/// <summary>Creates a native session and the three API tables through which it is reached.</summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CreateSessionApis(API.InherentApi** session, API.DigitizerApi** digitizer, API.FdkApi** fdk);

	/// <summary>Lists the instance names of a repeated capability under a parent, comma-separated.</summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetRepCapNames(API.InherentApi* session, sbyte* repCapName, sbyte* parentFullName, StdLib.BasicString* names);
}
