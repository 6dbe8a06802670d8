/*
 * Declares the P/Invoke entry points that managed code uses to call a native digitizer driver
 * library, plus thin managed helpers built on them. Most entry points take a raw pointer to one of
 * three native session views: InherentApi, DigitizerApi or FdkApi. They name channels, attributes
 * and repeated capabilities as C char pointers and hand results back through typed pointers. Most
 * return an int, which every helper here passes back unchanged. The ReadAttribute and
 * WriteAttribute overloads use C# overload resolution to pick the typed getter or setter. The
 * Queue methods add attribute writes to an AttributeTransaction, and CommitAttributeTransaction
 * hands that transaction to native code in a single call.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Ivi.Digitizer;
using Ivi.Driver;

internal partial class NativeMethods
{
	// ==========================================================================
	// attribute access by id
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetRealAttribute(API.InherentApi* session, sbyte* repCapIdentifier, UtilityApi.IviAttrId attributeId, double value);

	/// <summary>
	/// The by-id setters share one shape: session pointer, then repeated-capability identifier,
	/// then an IviAttrId passed by value, then the value. Only the value type differs between them,
	/// and the WriteAttribute overloads below use that type to choose a setter.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetInt64Attribute(API.InherentApi* session, sbyte* repCapIdentifier, UtilityApi.IviAttrId attributeId, long value);

	/// <summary>
	/// The setters take their value by value, so a direct call could pass an int into
	/// SetInt64Attribute through silent widening. The getters take typed pointers, and C# has no
	/// implicit conversion between int* and long*, so a width mismatch on a getter fails at compile
	/// time.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetInt32Attribute(API.InherentApi* session, sbyte* repCapIdentifier, UtilityApi.IviAttrId attributeId, int value);

	/// <summary>
	/// A ushort spans 0 to 65535, and an int argument needs an explicit cast to reach this setter.
	/// In an unchecked context, (ushort)70000 wraps to 4464 before the call is made.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetUInt16Attribute(API.InherentApi* session, sbyte* repCapIdentifier, UtilityApi.IviAttrId attributeId, ushort value);

	/// <summary>
	/// The string setter takes a pointer to a native BasicString, not a C char pointer. The caller
	/// has to supply that native object, and its address must stay valid for the whole call.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetStringAttribute(API.InherentApi* session, sbyte* repCapIdentifier, UtilityApi.IviAttrId attributeId, StdLib.BasicString* value);

	/// <summary>
	/// The string getter uses the same BasicString pointer type as the setter. The result therefore
	/// lands in native string storage supplied by the caller, not in a managed string.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetStringAttribute(API.InherentApi* session, sbyte* repCapIdentifier, UtilityApi.IviAttrId attributeId, StdLib.BasicString* value);

	/// <summary>
	/// Each getter returns only its int, and the value itself comes back through the pointer. A
	/// caller typically passes the address of a local: double v; GetRealAttribute(s, rc, id,
	/// &amp;v).
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetRealAttribute(API.InherentApi* session, sbyte* repCapIdentifier, UtilityApi.IviAttrId attributeId, double* value);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetInt64Attribute(API.InherentApi* session, sbyte* repCapIdentifier, UtilityApi.IviAttrId attributeId, long* value);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetInt32Attribute(API.InherentApi* session, sbyte* repCapIdentifier, UtilityApi.IviAttrId attributeId, int* value);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetUInt16Attribute(API.InherentApi* session, sbyte* repCapIdentifier, UtilityApi.IviAttrId attributeId, ushort* value);

	// ==========================================================================
	// waveform acquisition
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ReadDigitizerWaveformLong(API.DigitizerApi* digitizer, sbyte* channel, long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, long arraySize, double* waveformArray, long* actualRecords, long* actualPoints, long* firstValidPoint, double* initialXOffset, double* initialXTimeSeconds, double* initialXTimeFraction, double* xIncrement);

	/// <summary>
	/// The int, short and byte waveform reads add scaleFactor and scaleOffset pointers at the end.
	/// The double read above has neither of them.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ReadDigitizerWaveformInt(API.DigitizerApi* digitizer, sbyte* channel, long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, long arraySize, int* waveformArray, long* actualRecords, long* actualPoints, long* firstValidPoint, double* initialXOffset, double* initialXTimeSeconds, double* initialXTimeFraction, double* xIncrement, double* scaleFactor, double* scaleOffset);

	/// <summary>
	/// Every pointer argument must stay at a fixed address for the whole call, including
	/// waveformArray and each out counter. A managed array has to be pinned with fixed, because the
	/// garbage collector could otherwise move it while native code holds its address.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ReadDigitizerWaveformShort(API.DigitizerApi* digitizer, sbyte* channel, long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, long arraySize, short* waveformArray, long* actualRecords, long* actualPoints, long* firstValidPoint, double* initialXOffset, double* initialXTimeSeconds, double* initialXTimeFraction, double* xIncrement, double* scaleFactor, double* scaleOffset);

	/// <summary>
	/// The byte variant uses sbyte*, a signed 8-bit buffer, so a sample spans -128 to 127. Reading
	/// the same memory as byte would turn -1 into 255.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ReadDigitizerWaveformByte(API.DigitizerApi* digitizer, sbyte* channel, long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, long arraySize, sbyte* waveformArray, long* actualRecords, long* actualPoints, long* firstValidPoint, double* initialXOffset, double* initialXTimeSeconds, double* initialXTimeFraction, double* xIncrement, double* scaleFactor, double* scaleOffset);

	/// <summary>
	/// The Fetch record calls add two pointers to the Read record signature: a flagArray after
	/// waveformArray and a trailing flags pointer. All counters are long and all timing values
	/// double, so swapping two of them still compiles.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FetchDigitizerRecordDouble(API.DigitizerApi* digitizer, sbyte* channel, long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, long arraySize, double* waveformArray, int* flagArray, long* actualRecords, long* actualPoints, long* firstValidPoint, double* initialXOffset, double* initialXTimeSeconds, double* initialXTimeFraction, double* xIncrement, int* flags);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FetchDigitizerRecordInt(API.DigitizerApi* digitizer, sbyte* channel, long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, long arraySize, int* waveformArray, int* flagArray, long* actualRecords, long* actualPoints, long* firstValidPoint, double* initialXOffset, double* initialXTimeSeconds, double* initialXTimeFraction, double* xIncrement, double* scaleFactor, double* scaleOffset, int* flags);

	/// <summary>
	/// Segment calls drop four record arguments: firstRecord, numRecords, offsetWithinRecord and
	/// numPointsPerRecord. They also drop the actualRecords out value, and instead take an int
	/// maxTimeMilliseconds ahead of arraySize.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FetchDigitizerSegment(API.DigitizerApi* digitizer, sbyte* channel, int maxTimeMilliseconds, long arraySize, double* waveformArray, long* actualPoints, long* firstValidPoint, double* initialXOffset, double* initialXTimeSeconds, double* initialXTimeFraction, double* xIncrement);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FetchDigitizerSegmentInt(API.DigitizerApi* digitizer, sbyte* channel, int maxTimeMilliseconds, long arraySize, int* waveformArray, long* actualPoints, long* firstValidPoint, double* initialXOffset, double* initialXTimeSeconds, double* initialXTimeFraction, double* xIncrement, double* scaleFactor, double* scaleOffset);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FetchDigitizerSegmentShort(API.DigitizerApi* digitizer, sbyte* channel, int maxTimeMilliseconds, long arraySize, short* waveformArray, long* actualPoints, long* firstValidPoint, double* initialXOffset, double* initialXTimeSeconds, double* initialXTimeFraction, double* xIncrement, double* scaleFactor, double* scaleOffset);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FetchDigitizerSegmentByte(API.DigitizerApi* digitizer, sbyte* channel, int maxTimeMilliseconds, long arraySize, sbyte* waveformArray, long* actualPoints, long* firstValidPoint, double* initialXOffset, double* initialXTimeSeconds, double* initialXTimeFraction, double* xIncrement, double* scaleFactor, double* scaleOffset);

	/// <summary>
	/// This family takes neither a record range nor a timeout, only arraySize and the buffer. It
	/// returns the same list of out values as the segment calls above.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ReadDigitizerTimes(API.DigitizerApi* digitizer, sbyte* channel, long arraySize, double* waveformArray, long* actualPoints, long* firstValidPoint, double* initialXOffset, double* initialXTimeSeconds, double* initialXTimeFraction, double* xIncrement);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ReadDigitizerCounts(API.DigitizerApi* digitizer, sbyte* channel, long arraySize, int* waveformArray, long* actualPoints, long* firstValidPoint, double* initialXOffset, double* initialXTimeSeconds, double* initialXTimeFraction, double* xIncrement, double* scaleFactor, double* scaleOffset);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ReadDigitizerShorts(API.DigitizerApi* digitizer, sbyte* channel, long arraySize, short* waveformArray, long* actualPoints, long* firstValidPoint, double* initialXOffset, double* initialXTimeSeconds, double* initialXTimeFraction, double* xIncrement, double* scaleFactor, double* scaleOffset);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ReadDigitizerBytes(API.DigitizerApi* digitizer, sbyte* channel, long arraySize, sbyte* waveformArray, long* actualPoints, long* firstValidPoint, double* initialXOffset, double* initialXTimeSeconds, double* initialXTimeFraction, double* xIncrement, double* scaleFactor, double* scaleOffset);

	/// <summary>
	/// This has the same argument list as ReadDigitizerWaveformInt plus a trailing flags pointer.
	/// It has no flagArray, which sets it apart from FetchDigitizerRecordInt.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ReadDigitizerIntRecord(API.DigitizerApi* digitizer, sbyte* channel, long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, long arraySize, int* waveformArray, long* actualRecords, long* actualPoints, long* firstValidPoint, double* initialXOffset, double* initialXTimeSeconds, double* initialXTimeFraction, double* xIncrement, double* scaleFactor, double* scaleOffset, int* flags);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ReadDigitizerShortRecord(API.DigitizerApi* digitizer, sbyte* channel, long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, long arraySize, short* waveformArray, long* actualRecords, long* actualPoints, long* firstValidPoint, double* initialXOffset, double* initialXTimeSeconds, double* initialXTimeFraction, double* xIncrement, double* scaleFactor, double* scaleOffset, int* flags);

	// ==========================================================================
	// error handling
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ThrowIfFailed(StdLib.BasicString* message, StdLib.exception* error, sbyte* fileName, int line, sbyte* functionName);

	/// <summary>
	/// This call takes caller-provided error storage and a BasicString message. It returns a
	/// pointer of that same error type.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe UtilityApi.IviErrorFunctionNotSupported* GetFunctionNotSupportedError(UtilityApi.IviErrorFunctionNotSupported* error, StdLib.BasicString* message);

	// ==========================================================================
	// session and instrument control
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int InitializeSession(API.InherentApi* session, int mode, sbyte* options);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CloseSession(API.InherentApi* session);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ResetSession(API.InherentApi* session);

	/// <summary>
	/// Arm, start and stop take the DigitizerApi view, not the InherentApi view used by the session
	/// calls above. The two pointer types are distinct, so passing the wrong view fails to compile.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ArmDigitizer(API.DigitizerApi* digitizer);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int StartDigitizer(API.DigitizerApi* digitizer);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int StopDigitizer(API.DigitizerApi* digitizer);

	/// <summary>
	/// These calls identify their target by a C string name instead of an IviAttrId, and they take
	/// no repeated-capability identifier. The forms with an extra channel argument are the named
	/// variants further down.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ConfigureChannel(API.InherentApi* session, sbyte* name, sbyte* value);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetRealValue(API.InherentApi* session, sbyte* name, double value);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetIntValue(API.InherentApi* session, sbyte* name, int value);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetUShortValue(API.InherentApi* session, sbyte* name, ushort value);

	/// <summary>
	/// The indexed getters take an int index ahead of the out pointer. GetRealByName,
	/// GetUShortByName and GetIntByName drop that index.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetRealValue(API.InherentApi* session, sbyte* name, int index, double* value);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetIntValue(API.InherentApi* session, sbyte* name, int index, int* value);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetShortValue(API.InherentApi* session, sbyte* name, int index, short* value);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetRealByName(API.InherentApi* session, sbyte* name, double* value);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetUShortByName(API.InherentApi* session, sbyte* name, ushort* value);

	/// <summary>
	/// The value arrives as a char pointer with a separate int size, not as a BasicString. Keep the
	/// size consistent with the bytes that the pointer covers.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetStringValue(API.InherentApi* session, sbyte* name, int size, sbyte* value);

	/// <summary>
	/// The WithStatus getters add a status out pointer after the value. That status is separate
	/// from the int the call returns.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetRealWithStatus(API.InherentApi* session, sbyte* name, int index, double* value, int* status);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetIntByName(API.InherentApi* session, sbyte* name, int* value);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetShortWithStatus(API.InherentApi* session, sbyte* name, int index, short* value, int* status);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetIntWithStatus(API.InherentApi* session, sbyte* name, int index, int* value, int* status);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetIntCount(API.InherentApi* session, sbyte* name, int* count);

	/// <summary>
	/// These calls address their target by an int kind and a ulong address rather than by name.
	/// Passing a long address needs an explicit cast, and an unchecked cast turns -1 into
	/// 18446744073709551615.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int QueryMeasurement(API.InherentApi* session, int kind, ulong address, long size, int* result);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetUIntValue(API.InherentApi* session, int kind, ulong address, uint value);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetUIntValue(API.InherentApi* session, int kind, ulong address, uint* value);

	/// <summary>
	/// This follows the waveform pattern: a requested count and a buffer size go in, and the actual
	/// count and first valid index come back through pointers.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ReadMeasurementBuffer(API.InherentApi* session, int kind, ulong address, long count, long bufferSize, int* buffer, long* actualCount, long* firstValid);

	/// <summary>
	/// Status comes back as a ushort through the pointer, while the int return is kept for the call
	/// result.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetDigitizerStatus(API.DigitizerApi* digitizer, ushort* status);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int InitDigitizer(API.DigitizerApi* digitizer);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetDigitizerName(API.DigitizerApi* digitizer, sbyte* name);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetDigitizerMode(API.DigitizerApi* digitizer, sbyte* mode);

	/// <summary>
	/// The FdkApi setters here return void, so they report no status through a return value.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetFdkLevel(API.FdkApi* fdk, int level, int value);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ResetFdk(API.FdkApi* fdk);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetFdkMode(API.FdkApi* fdk, int mode);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CommitFdk(API.FdkApi* fdk);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetFdkChannel(API.FdkApi* fdk, int channel);

	/// <summary>
	/// Unlike the void FdkApi calls around it, this one returns an int and takes the channel by
	/// value.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetFdkChannel(API.FdkApi* fdk, int channel);

	/// <summary>
	/// The state and count queries take only the handle and use no out pointer, so the returned int
	/// is their only result.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetDigitizerState(API.DigitizerApi* digitizer);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetDigitizerCount(API.DigitizerApi* digitizer);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SelectDigitizer(API.DigitizerApi* digitizer, int index);

	/// <summary>
	/// The trigger read writes its result through a long pointer, while source, first, count and
	/// size go in by value.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ReadDigitizerTrigger(API.DigitizerApi* digitizer, int source, long first, long count, long size, long* result);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ClearDigitizer(API.DigitizerApi* digitizer);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ReadDigitizerErrors(API.DigitizerApi* digitizer);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ReadDigitizerInfo(API.DigitizerApi* digitizer);

	/// <summary>
	/// MarshalAs U1 sends the bool as a single byte, 1 for true and 0 for false. Without it, bool
	/// parameters are marshalled by default as a 4-byte Win32 BOOL.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetSimulationMode(API.InherentApi* session, [MarshalAs(UnmanagedType.U1)] bool enabled);

	/// <summary>
	/// This takes a FundamentalDriverPtr rather than a session view. It returns nothing, and the
	/// name comes back through the BasicString pointer.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ReadSessionName(StdLib.FundamentalDriverPtr* driver, StdLib.BasicString* name);

	// ==========================================================================
	// fundamental driver helpers
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FetchFdkShorts(API.FdkApi* fdk, sbyte* repCap, int count, int size, short* values);

	/// <summary>
	/// The bytes and shorts fetches take both an int count and an int size before the buffer. They
	/// return void, so there is no status to check.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FetchFdkBytes(API.FdkApi* fdk, sbyte* repCap, int count, int size, sbyte* values);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetFdkLong(API.FdkApi* fdk, sbyte* name, long value, int type);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FetchFdkRecord(API.FdkApi* fdk, sbyte* repCap, int type, long first, long count, int* result);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CheckFdkValue(API.FdkApi* fdk, sbyte* name, long value);

	/// <summary>
	/// Two sizes, waveformSize and timestampSize, come back through long pointers.
	/// FetchFdkTimestamps below reports the same pair without taking a value buffer.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FetchFdkTimes(API.FdkApi* fdk, sbyte* repCap, int type, long first, long count, long size, int* values, long* waveformSize, long* timestampSize);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ClearFdkChannel(API.FdkApi* fdk, sbyte* repCap);

	/// <summary>
	/// This check takes the InherentApi view, not FdkApi, and compares two C strings: a
	/// repeated-capability name and a cached name.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CheckChannelName(API.InherentApi* session, sbyte* repCapName, sbyte* cachedName);

	/// <summary>
	/// The int size follows the counts pointer rather than preceding it, and a delimiter string
	/// comes last.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FetchFdkCounts(API.FdkApi* fdk, sbyte* repCap, int type, int* counts, int size, sbyte* delimiter);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FetchFdkTimestamps(API.FdkApi* fdk, sbyte* repCap, int type, long* waveformSize, long* timestampSize);

	/// <summary>
	/// The bounds go in as two longs after an int type, minimum first. Swapping them still
	/// compiles, because both have the same type.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetFdkRange(API.FdkApi* fdk, sbyte* name, int type, long minimum, long maximum);

	/// <summary>
	/// This returns a BasicString pointer and also takes an output BasicString. The mixedMode flag
	/// is an int, not a bool.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe StdLib.BasicString* BuildSessionString(API.InherentApi* session, StdLib.BasicString* master, StdLib.BasicString* queried, StdLib.BasicString* output, int mixedMode);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CompareSessionStrings(API.InherentApi* session, StdLib.BasicString* left, StdLib.BasicString* right);

	/// <summary>
	/// Unlike the by-id accessors, which take IviAttrId by value, this takes a pointer to one and
	/// returns a char pointer. It composes with WriteAttributeId, for example
	/// GetAttributeName(WriteAttributeId(&amp;id, 5)).
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* GetAttributeName(UtilityApi.IviAttrId* attributeId);

	/// <summary>
	/// ReadAttribute and WriteAttribute have no uint overload, so unsigned 32-bit values go through
	/// this pair. Passing a uint to WriteAttribute selects the long overload, because uint converts
	/// implicitly to long but not to int, and long is preferred over double.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetUIntAttribute(API.InherentApi* session, sbyte* repCapIdentifier, UtilityApi.IviAttrId attributeId, uint value);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetUIntAttribute(API.InherentApi* session, sbyte* repCapIdentifier, UtilityApi.IviAttrId attributeId, uint* value);

	// ==========================================================================
	// attribute access by name
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ConfigureNamedChannel(API.InherentApi* session, sbyte* channel, sbyte* name, sbyte* value);

	/// <summary>
	/// The named family puts the channel before the attribute name. Both are sbyte*, so the
	/// compiler cannot catch them swapped.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetRealNamed(API.InherentApi* session, sbyte* channel, sbyte* name, double value);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetIntNamed(API.InherentApi* session, sbyte* channel, sbyte* name, int value);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetUShortNamed(API.InherentApi* session, sbyte* channel, sbyte* name, ushort value);

	/// <summary>
	/// As with SetStringValue, the string travels as a char pointer plus an explicit int size, here
	/// following the channel and name.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetStringNamed(API.InherentApi* session, sbyte* channel, sbyte* name, int size, sbyte* value);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetRealNamed(API.InherentApi* session, sbyte* channel, sbyte* name, double* value);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetIntNamed(API.InherentApi* session, sbyte* channel, sbyte* name, int* value);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetUShortNamed(API.InherentApi* session, sbyte* channel, sbyte* name, ushort* value);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ClearChannel(API.InherentApi* session, sbyte* channel);

	/// <summary>
	/// Lock and unlock take the same channel and name pair, but nothing in this class pairs them.
	/// Any matching of a lock with its unlock is left to callers.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int LockChannel(API.InherentApi* session, sbyte* channel, sbyte* name);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int UnlockChannel(API.InherentApi* session, sbyte* channel, sbyte* name);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CheckChannelState(API.InherentApi* session, sbyte* channel);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ExportChannel(API.InherentApi* session, sbyte* channel, sbyte* name);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ImportChannel(API.InherentApi* session, sbyte* channel, sbyte* name);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int EnableChannel(API.InherentApi* session, sbyte* channel);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int DisableChannel(API.InherentApi* session, sbyte* channel);

	/// <summary>
	/// This range read takes no arraySize, unlike the waveform reads. It returns actualRecords,
	/// actualPoints and firstValidPoint through pointers.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ReadDigitizerRange(API.DigitizerApi* digitizer, sbyte* channel, long first, long count, int* values, long* actualRecords, long* actualPoints, long* firstValidPoint);

	/// <summary>
	/// These are the DigitizerApi counterparts of the channel configure, enable and disable calls
	/// that take the InherentApi view.
	/// </summary>
	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ConfigureDigitizerChannel(API.DigitizerApi* digitizer, sbyte* channel, sbyte* name);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int EnableDigitizerChannel(API.DigitizerApi* digitizer, sbyte* channel);

	[DllImport(NativeLibrary)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int DisableDigitizerChannel(API.DigitizerApi* digitizer, sbyte* channel);

	// ==========================================================================
	internal static unsafe UtilityApi.IviAttrId* WriteAttributeId(UtilityApi.IviAttrId* s, uint id)
	{
		*(int*)s = (int)id;
		// Reinterpreting the pointer as int* writes id into the first four bytes of the IviAttrId
		// and leaves any later bytes untouched. The cast keeps the bit pattern, so uint 4294967295
		// is stored as int -1. Returning the same pointer lets the call nest inside another
		// argument list.
		return s;
	}

	/// <summary>
	/// The pointer type of attributeValue picks the getter: &amp;someUshort routes to
	/// GetUInt16Attribute and &amp;someLong to GetInt64Attribute. C# has no implicit conversion
	/// between pointer types, so only an exact match compiles.
	/// </summary>
	internal static unsafe int ReadAttribute(API.InherentApi* s, sbyte* repCapIdentifier, UtilityApi.IviAttrId attributeID, ushort* attributeValue)
	{
		return GetUInt16Attribute(s, repCapIdentifier, attributeID, attributeValue);
	}

	/// <summary>
	/// An int* goes to the 32-bit getter. An unsigned 32-bit read has no overload here and must
	/// call GetUIntAttribute directly.
	/// </summary>
	internal static unsafe int ReadAttribute(API.InherentApi* s, sbyte* repCapIdentifier, UtilityApi.IviAttrId attributeID, int* attributeValue)
	{
		return GetInt32Attribute(s, repCapIdentifier, attributeID, attributeValue);
	}

	internal static unsafe int ReadAttribute(API.InherentApi* s, sbyte* repCapIdentifier, UtilityApi.IviAttrId attributeID, long* attributeValue)
	{
		return GetInt64Attribute(s, repCapIdentifier, attributeID, attributeValue);
	}

	internal static unsafe int ReadAttribute(API.InherentApi* s, sbyte* repCapIdentifier, UtilityApi.IviAttrId attributeID, double* attributeValue)
	{
		return GetRealAttribute(s, repCapIdentifier, attributeID, attributeValue);
	}

	/// <summary>
	/// The string overload passes the caller's BasicString pointer straight through, with no
	/// conversion from a managed string.
	/// </summary>
	internal static unsafe int ReadAttribute(API.InherentApi* s, sbyte* repCapIdentifier, UtilityApi.IviAttrId attributeID, StdLib.BasicString* attributeValue)
	{
		return GetStringAttribute(s, repCapIdentifier, attributeID, attributeValue);
	}

	/// <summary>
	/// The value overloads resolve by conversion rules, not by exact type. A literal 5 is an int
	/// and selects the int overload, so reaching SetUInt16Attribute needs a ushort-typed argument
	/// or a cast such as (ushort)5. A byte argument also lands here, because byte converts to
	/// ushort and ushort beats int.
	/// </summary>
	internal static unsafe int WriteAttribute(API.InherentApi* s, sbyte* repCapIdentifier, UtilityApi.IviAttrId attributeID, ushort attributeValue)
	{
		return SetUInt16Attribute(s, repCapIdentifier, attributeID, attributeValue);
	}

	/// <summary>
	/// Short and sbyte arguments land here, because both convert implicitly to int and int is
	/// preferred over long and double.
	/// </summary>
	internal static unsafe int WriteAttribute(API.InherentApi* s, sbyte* repCapIdentifier, UtilityApi.IviAttrId attributeID, int attributeValue)
	{
		return SetInt32Attribute(s, repCapIdentifier, attributeID, attributeValue);
	}

	/// <summary>
	/// Long arguments land here, and so do uint arguments, since uint converts implicitly to long
	/// and long beats double.
	/// </summary>
	internal static unsafe int WriteAttribute(API.InherentApi* s, sbyte* repCapIdentifier, UtilityApi.IviAttrId attributeID, long attributeValue)
	{
		return SetInt64Attribute(s, repCapIdentifier, attributeID, attributeValue);
	}

	/// <summary>
	/// Float arguments widen to double and land here. A decimal converts implicitly to none of
	/// these overloads, so it does not compile.
	/// </summary>
	internal static unsafe int WriteAttribute(API.InherentApi* s, sbyte* repCapIdentifier, UtilityApi.IviAttrId attributeID, double attributeValue)
	{
		return SetRealAttribute(s, repCapIdentifier, attributeID, attributeValue);
	}

	/// <summary>
	/// A managed string has no conversion to BasicString*, so passing one to WriteAttribute does
	/// not compile.
	/// </summary>
	internal static unsafe int WriteAttribute(API.InherentApi* s, sbyte* repCapIdentifier, UtilityApi.IviAttrId attributeID, StdLib.BasicString* attributeValue)
	{
		return SetStringAttribute(s, repCapIdentifier, attributeID, attributeValue);
	}

	/// <summary>
	/// The cast reinterprets the pointer and moves no data. The call therefore relies on the
	/// AttributeTransaction, at that same address, being readable as a TransactionVector by
	/// CommitTransactionItems.
	/// </summary>
	internal static unsafe void CommitAttributeTransaction(AttributeTransaction* s)
	{
		CommitTransactionItems((StdLib.TransactionVector*)s);
	}

	/// <summary>
	/// Each Queue method forwards to the matching Add transaction-item call on the same
	/// AttributeTransaction and returns its int unchanged. Here the attribute id is a raw uint,
	/// where the direct setters take an IviAttrId.
	/// </summary>
	internal static unsafe int QueueIntAttribute(AttributeTransaction* s, sbyte* pszPhysicalName, uint attrId, int value)
	{
		return AddIntTransactionItem(s, pszPhysicalName, attrId, value);
	}

	internal static unsafe int QueueInt64Attribute(AttributeTransaction* s, sbyte* pszPhysicalName, uint attrId, long value)
	{
		return AddInt64TransactionItem(s, pszPhysicalName, attrId, value);
	}

	internal static unsafe int QueueRealAttribute(AttributeTransaction* s, sbyte* pszPhysicalName, uint attrId, double value)
	{
		return AddRealTransactionItem(s, pszPhysicalName, attrId, value);
	}

	/// <summary>
	/// The bool is turned into a ushort before forwarding, 1 for true and 0 for false.
	/// AddBoolTransactionItem therefore receives a 16-bit value, not a bool.
	/// </summary>
	internal static unsafe int QueueBoolAttribute(AttributeTransaction* s, sbyte* pszPhysicalName, uint attrId, [MarshalAs(UnmanagedType.U1)] bool value)
	{
		return AddBoolTransactionItem(s, pszPhysicalName, attrId, (ushort)(value ? 1 : 0));
	}
}
