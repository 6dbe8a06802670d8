/*
 * Wraps native operations for several instrument parts, each converting managed arguments into
 * pointers for one NativeMethods entry point. Arrays and out variables are pinned with fixed only
 * for the native call, and text arguments are turned into bytes by Utf8 and pinned the same way.
 * The DDC fetches first size the caller's array with a grow helper, then pin it together with
 * per-record arrays from AllocateRecordArrays; the complex fetches then halve their first-valid
 * indexes. The Configure methods queue attribute writes into a stack transaction and commit it
 * last. Most native statuses go to Check, but every LogicDevice call through GetFdkApi is followed
 * by CheckLastError instead.
 */
namespace Calvaza.AqMD3.Bridge
{
    using System;
    using System.Text;
    using global::AqMD3CommonTypes;

    /// <summary>
    /// DDC fetches. Complex and raw data share one layout, I and Q interleaved, so both go
    /// through the same entry point; the native side counts array elements, two per complex
    /// sample.
    /// </summary>
    internal partial class DDCCore
    {
        /// <summary>
        /// The grow helper takes the array by ref and may replace it, so the array is pinned only
        /// after that call, once the reference is final. Then the shared Int16 record reader fills
        /// it, and the first-valid indexes are converted last.
        /// </summary>
        private unsafe void FetchWaveformComplexInt16(long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, ref AqMD3ComplexSampleInt16[] waveformArray, out long actualRecords, out long[] actualPoints, out long[] firstValidPoint, out double[] initialXOffset, out double[] initialXTimeSeconds, out double[] initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset, out int[] flags)
        {
            long size;
            GrowWaveformArrayComplexInt16(ref waveformArray, numRecords, offsetWithinRecord, numPointsPerRecord, out size);
            fixed (AqMD3ComplexSampleInt16* data = waveformArray)
            {
                // The pointer is reinterpreted as short* and size is doubled so the count matches
                // that view. For example, a size of 1000 complex samples goes down as 2000 shorts.
                FetchShortRecords(firstRecord, numRecords, offsetWithinRecord, numPointsPerRecord, size * 2, (short*)data, out actualRecords, out actualPoints, out firstValidPoint, out initialXOffset, out initialXTimeSeconds, out initialXTimeFraction, out xIncrement, out scaleFactor, out scaleOffset, out flags);
            }
            // This runs after the fixed block because the native call must first fill
            // firstValidPoint in element units. Element index 6 becomes sample index 3.
            ToSampleIndexes(firstValidPoint);
        }

        /// <summary>
        /// Follows the same sequence as the Int16 complex fetch: grow, pin, read through the int
        /// record reader with a doubled size, then halve.
        /// </summary>
        private unsafe void FetchWaveformComplexInt32(long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, ref AqMD3ComplexSampleInt32[] waveformArray, out long actualRecords, out long[] actualPoints, out long[] firstValidPoint, out double[] initialXOffset, out double[] initialXTimeSeconds, out double[] initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset, out int[] flags)
        {
            long size;
            GrowWaveformArrayComplexInt32(ref waveformArray, numRecords, offsetWithinRecord, numPointsPerRecord, out size);
            fixed (AqMD3ComplexSampleInt32* data = waveformArray)
            {
                FetchIntRecords(firstRecord, numRecords, offsetWithinRecord, numPointsPerRecord, size * 2, (int*)data, out actualRecords, out actualPoints, out firstValidPoint, out initialXOffset, out initialXTimeSeconds, out initialXTimeFraction, out xIncrement, out scaleFactor, out scaleOffset, out flags);
            }
            ToSampleIndexes(firstValidPoint);
        }

        /// <summary>
        /// Raw fetch into a flat short array. The size goes down unchanged, and firstValidElement
        /// stays in element units because no halving follows.
        /// </summary>
        private unsafe void FetchRawWaveformInt16(long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, ref short[] waveformArray, out long actualRecords, out long[] actualPoints, out long[] firstValidElement, out double[] initialXOffset, out double[] initialXTimeSeconds, out double[] initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset, out int[] flags)
        {
            long size;
            GrowWaveformArraySimpleInt16(ref waveformArray, numRecords, offsetWithinRecord, numPointsPerRecord, out size);
            fixed (short* data = waveformArray)
            {
                FetchShortRecords(firstRecord, numRecords, offsetWithinRecord, numPointsPerRecord, size, data, out actualRecords, out actualPoints, out firstValidElement, out initialXOffset, out initialXTimeSeconds, out initialXTimeFraction, out xIncrement, out scaleFactor, out scaleOffset, out flags);
            }
        }

        /// <summary>
        /// Int32 counterpart of the raw Int16 fetch, with the same undoubled size and unconverted
        /// element indexes.
        /// </summary>
        private unsafe void FetchRawWaveformInt32(long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, ref int[] waveformArray, out long actualRecords, out long[] actualPoints, out long[] firstValidElement, out double[] initialXOffset, out double[] initialXTimeSeconds, out double[] initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset, out int[] flags)
        {
            long size;
            GrowWaveformArraySimpleInt32(ref waveformArray, numRecords, offsetWithinRecord, numPointsPerRecord, out size);
            fixed (int* data = waveformArray)
            {
                FetchIntRecords(firstRecord, numRecords, offsetWithinRecord, numPointsPerRecord, size, data, out actualRecords, out actualPoints, out firstValidElement, out initialXOffset, out initialXTimeSeconds, out initialXTimeFraction, out xIncrement, out scaleFactor, out scaleOffset, out flags);
            }
        }

        /// <summary>A complex sample spans two elements, so element indexes are halved.</summary>
        private static void ToSampleIndexes(long[] firstValidElement)
        {
            // Integer division truncates, so an odd element index such as 7 maps to sample 3. An
            // empty array leaves nothing to change.
            for (int index = 0; index < firstValidElement.Length; index++)
            {
                firstValidElement[index] /= 2;
            }
        }

        /// <summary>
        /// Shared by the complex and raw Int16 fetches. arraySize is the element count the caller
        /// already computed, and data is already pinned by that caller.
        /// </summary>
        private unsafe void FetchShortRecords(long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, long arraySize, short* data, out long actualRecords, out long[] actualPoints, out long[] firstValidElement, out double[] initialXOffset, out double[] initialXTimeSeconds, out double[] initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset, out int[] flags)
        {
            // The per-record arrays must exist before the fixed statements. A fixed statement on a
            // null array yields a null pointer rather than a buffer the native side could fill.
            AllocateRecordArrays(numRecords, out actualPoints, out firstValidElement, out initialXOffset, out initialXTimeSeconds, out initialXTimeFraction, out flags);
            // In C#, taking the address of an out parameter counts as assigning it. That lets the
            // compiler accept actualRecords and the scale outputs as set, while their values come
            // from the native call.
            fixed (long* records = &actualRecords, points = actualPoints, first = firstValidElement)
            fixed (double* offset = initialXOffset, seconds = initialXTimeSeconds, fraction = initialXTimeFraction, increment = &xIncrement, factor = &scaleFactor, scaleOff = &scaleOffset)
            fixed (int* flag = flags)
            {
                // The record window, the capacity and every output pointer go to the native reader
                // in one call, and its returned status goes to Check.
                Check(NativeMethods.ReadDigitizerShortRecord(GetDigitizerApi(), InstanceName, firstRecord, numRecords, offsetWithinRecord, numPointsPerRecord, arraySize, data, records, points, first, offset, seconds, fraction, increment, factor, scaleOff, flag));
            }
        }

        /// <summary>
        /// Int32 twin of FetchShortRecords, with the same allocation, pinning and Check, calling
        /// the int record reader instead.
        /// </summary>
        private unsafe void FetchIntRecords(long firstRecord, long numRecords, long offsetWithinRecord, long numPointsPerRecord, long arraySize, int* data, out long actualRecords, out long[] actualPoints, out long[] firstValidElement, out double[] initialXOffset, out double[] initialXTimeSeconds, out double[] initialXTimeFraction, out double xIncrement, out double scaleFactor, out double scaleOffset, out int[] flags)
        {
            AllocateRecordArrays(numRecords, out actualPoints, out firstValidElement, out initialXOffset, out initialXTimeSeconds, out initialXTimeFraction, out flags);
            fixed (long* records = &actualRecords, points = actualPoints, first = firstValidElement)
            fixed (double* offset = initialXOffset, seconds = initialXTimeSeconds, fraction = initialXTimeFraction, increment = &xIncrement, factor = &scaleFactor, scaleOff = &scaleOffset)
            fixed (int* flag = flags)
            {
                Check(NativeMethods.ReadDigitizerIntRecord(GetDigitizerApi(), InstanceName, firstRecord, numRecords, offsetWithinRecord, numPointsPerRecord, arraySize, data, records, points, first, offset, seconds, fraction, increment, factor, scaleOff, flag));
            }
        }
    }

    /// <summary>Register, memory and stream access of a logic device goes through the FDK table.</summary>
    internal partial class LogicDevice
    {
        /// <summary>
        /// The native range setter returns no status, so the error state is checked with
        /// CheckLastError right after the call.
        /// </summary>
        public unsafe void ConfigureBufferAddresses(int bufferId, long baseAddress, long limit)
        {
            NativeMethods.SetFdkRange(GetFdkApi(), InstanceName, bufferId, baseAddress, limit);
            CheckLastError();
        }

        public unsafe void GetBufferAddresses(int bufferId, out long baseAddress, out long limit)
        {
            // Both outputs are pinned by address and written by the native call. Errors are
            // checked only after the pins are released.
            fixed (long* first = &baseAddress, last = &limit)
            {
                NativeMethods.FetchFdkTimestamps(GetFdkApi(), InstanceName, bufferId, first, last);
            }
            CheckLastError();
        }

        public unsafe void GetCoreVersion(LogicDeviceCore coreId, out int version, out string versionString)
        {
            // The buffer lives on the stack, and its size of 256 bytes is passed with it so the
            // native side knows how far it may write.
            const int size = 256;
            sbyte* text = stackalloc sbyte[size];
            // A zero first byte turns the buffer into an empty string if the native call writes no
            // text.
            text[0] = 0;
            fixed (int* number = &version)
            {
                NativeMethods.FetchFdkCounts(GetFdkApi(), InstanceName, (int)coreId, number, size, text);
            }
            CheckLastError();
            // The string is built after CheckLastError, reading the buffer up to its first zero
            // byte.
            versionString = new string(text);
        }

        public unsafe void LoadFromFile(string path)
        {
            // This is the one LogicDevice method that goes through the inherent table and passes
            // the native status to Check. The path is pinned as the bytes returned by Utf8.
            fixed (byte* file = Utf8(path))
            {
                Check(NativeMethods.LockChannel(GetInherentApi(), InstanceName, (sbyte*)file));
            }
        }

        public unsafe void PlaybackStreamWaveforms()
        {
            // The native call takes only the instance name, so the stream waveforms are played
            // back as already written.
            NativeMethods.ClearFdkChannel(GetFdkApi(), InstanceName);
            CheckLastError();
        }

        public unsafe void ReadIndirectInt32(int id, long startAddress, long numElements, ref int[] data, out long actualElements, out long firstValidElement)
        {
            // The caller's array is reused when it holds at least numElements; otherwise it is
            // replaced by one of exactly numElements. For example, a 1024-item array with
            // numElements 100 is kept, while a 50-item array is swapped for a new int[100].
            if (data == null || data.Length < numElements)
            {
                data = new int[numElements];
            }
            fixed (int* values = data)
            fixed (long* actual = &actualElements, first = &firstValidElement)
            {
                // data.Length, not numElements, goes down as the capacity, so a larger reused
                // array offers its full length to the native side.
                NativeMethods.FetchFdkTimes(GetFdkApi(), InstanceName, id, startAddress, numElements, data.Length, values, actual, first);
            }
            CheckLastError();
        }

        public unsafe int ReadRegisterInt32(long offset)
        {
            // The register value comes back as the return value, so the error state is checked
            // separately before the value is handed back.
            int value = NativeMethods.CheckFdkValue(GetFdkApi(), InstanceName, offset);
            CheckLastError();
            return value;
        }

        public unsafe void WriteIndirectInt32(int id, long startAddress, long numElements, int[] data)
        {
            // This check runs before pinning, so the native side is not asked to read past the
            // array. An array of 10 items with numElements 12 throws here.
            if (numElements > data.Length)
            {
                throw new ArgumentOutOfRangeException("numElements", numElements, "More elements than the data holds.");
            }
            fixed (int* values = data)
            {
                NativeMethods.FetchFdkRecord(GetFdkApi(), InstanceName, id, startAddress, numElements, values);
            }
            CheckLastError();
        }

        public unsafe void WriteRegisterInt32(long offset, int value)
        {
            NativeMethods.SetFdkLong(GetFdkApi(), InstanceName, offset, value);
            CheckLastError();
        }

        /// <summary>
        /// The bytes are reinterpreted as signed through a pointer cast, without copying, and
        /// samples.Length is the count passed. An empty array pins as a null pointer with a length
        /// of zero.
        /// </summary>
        public unsafe void WriteStreamWaveformInt8(int stream, byte[] samples)
        {
            fixed (byte* values = samples)
            {
                NativeMethods.FetchFdkBytes(GetFdkApi(), InstanceName, stream, samples.Length, (sbyte*)values);
            }
            CheckLastError();
        }

        public unsafe void WriteStreamWaveformInt16(int stream, short[] samples)
        {
            fixed (short* values = samples)
            {
                // Same pattern as the Int8 write, with the short count taken from the array
                // length.
                NativeMethods.FetchFdkShorts(GetFdkApi(), InstanceName, stream, samples.Length, values);
            }
            CheckLastError();
        }
    }

    internal partial class Stream
    {
        /// <summary>Takes up to nbrElementsToFetch elements out of the stream into the array.</summary>
        public unsafe void FetchDataInt32(long nbrElementsToFetch, ref int[] array, out long availableElements, out long actualElements, out long firstValidElement)
        {
            // Reuses the caller's array if it holds at least nbrElementsToFetch items; otherwise
            // it replaces it through ref with an array of exactly that size.
            if (array == null || array.Length < nbrElementsToFetch)
            {
                array = new int[nbrElementsToFetch];
            }
            fixed (int* values = array)
            fixed (long* available = &availableElements, actual = &actualElements, first = &firstValidElement)
            {
                // array.Length is passed as the capacity. availableElements, actualElements and
                // firstValidElement come back through their pinned addresses.
                Check(NativeMethods.ReadDigitizerRange(GetDigitizerApi(), InstanceName, nbrElementsToFetch, array.Length, values, available, actual, first));
            }
        }
    }

    internal partial class TriggerSource
    {
        /// <summary>
        /// Queues the level and the slope into one transaction. Each queue status goes through
        /// Check, and CommitTransaction is reached only after both writes are queued.
        /// </summary>
        public unsafe void Configure(double level, TriggerSlope slope)
        {
            // The transaction is taken by address without fixed, which C# allows only for a local
            // of an unmanaged value type, so it lives on the stack.
            AttributeTransaction transaction = BeginTransaction();
            Check(NativeMethods.QueueRealAttribute(&transaction, InstanceName, 1250019u, level));
            Check(NativeMethods.QueueIntAttribute(&transaction, InstanceName, 1250021u, (int)slope));
            CommitTransaction(&transaction);
        }

        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an
        /// ITriggerSourceMagnitude reference. It adds hysteresis between the level and the slope in
        /// the same transaction.
        /// </summary>
        unsafe void ITriggerSourceMagnitude.Configure(double level, double hysteresis, TriggerSlope slope)
        {
            AttributeTransaction transaction = BeginTransaction();
            Check(NativeMethods.QueueRealAttribute(&transaction, InstanceName, 1250019u, level));
            Check(NativeMethods.QueueRealAttribute(&transaction, InstanceName, 1250018u, hysteresis));
            Check(NativeMethods.QueueIntAttribute(&transaction, InstanceName, 1150028u, (int)slope));
            CommitTransaction(&transaction);
        }

        /// <summary>
        /// Frequency, duty cycle and slope are queued as two reals and an int and committed
        /// together, reachable only through ITriggerSourceSelfTriggerSquareWave.
        /// </summary>
        unsafe void ITriggerSourceSelfTriggerSquareWave.Configure(double frequency, double dutyCycle, TriggerSlope slope)
        {
            AttributeTransaction transaction = BeginTransaction();
            Check(NativeMethods.QueueRealAttribute(&transaction, InstanceName, 1150082u, frequency));
            Check(NativeMethods.QueueRealAttribute(&transaction, InstanceName, 1150081u, dutyCycle));
            Check(NativeMethods.QueueIntAttribute(&transaction, InstanceName, 1150083u, (int)slope));
            CommitTransaction(&transaction);
        }

        public unsafe void InitiateGeneration()
        {
            Check(NativeMethods.EnableDigitizerChannel(GetDigitizerApi(), InstanceName));
        }

        /// <summary>
        /// Paired with InitiateGeneration. Both take only the instance name and pass the native
        /// status to Check.
        /// </summary>
        public unsafe void AbortGeneration()
        {
            Check(NativeMethods.DisableDigitizerChannel(GetDigitizerApi(), InstanceName));
        }

        public unsafe void LoadConfigurationFile(string path)
        {
            // The configuration path is pinned as bytes from Utf8 for the duration of the
            // digitizer call.
            fixed (byte* file = Utf8(path))
            {
                Check(NativeMethods.ConfigureDigitizerChannel(GetDigitizerApi(), InstanceName, (sbyte*)file));
            }
        }
    }

    /// <summary>
    /// A store holds an image of its attributes: the image is filled from the attributes or a
    /// file, and is read back into the attributes or written to a file.
    /// </summary>
    internal partial class PrivateStore
    {
        public unsafe void LoadPrivateStoreFromAttributes()
        {
            // Fills the store image from the attributes. The native call takes only the instance
            // name.
            Check(NativeMethods.EnableChannel(GetInherentApi(), InstanceName));
        }

        public unsafe void ReadAttributesFromPrivateStore()
        {
            // Runs the opposite direction from LoadPrivateStoreFromAttributes: the image is copied
            // back into the attributes.
            Check(NativeMethods.DisableChannel(GetInherentApi(), InstanceName));
        }

        public unsafe void LoadPrivateStoreFromFile(string path)
        {
            fixed (byte* file = Utf8(path))
            {
                // Imports the image from the file whose path is pinned as bytes from Utf8.
                Check(NativeMethods.ImportChannel(GetInherentApi(), InstanceName, (sbyte*)file));
            }
        }

        public unsafe void SavePrivateStoreToFile(string path)
        {
            fixed (byte* file = Utf8(path))
            {
                // Exports the image to the file. PrivateStoreCollection.SaveToFile makes the same
                // native call under its own instance name.
                Check(NativeMethods.ExportChannel(GetInherentApi(), InstanceName, (sbyte*)file));
            }
        }
    }

    internal partial class PrivateStoreCollection
    {
        /// <summary>Exported without a store name, the file is the EEPROM module image.</summary>
        public unsafe void SaveToFile(string path)
        {
            fixed (byte* file = Utf8(path))
            {
                // Same export call as a single store uses. Only the InstanceName passed differs.
                Check(NativeMethods.ExportChannel(GetInherentApi(), InstanceName, (sbyte*)file));
            }
        }
    }

    /// <summary>Step parameters are named values kept per step.</summary>
    internal partial class PrivateCalibrationStep
    {
        public unsafe void Characterize(string dataFilePath)
        {
            fixed (byte* file = Utf8(dataFilePath))
            {
                // The data file path goes to the native call as pinned Utf8 bytes, and the status
                // goes to Check.
                Check(NativeMethods.CheckChannelName(GetInherentApi(), InstanceName, (sbyte*)file));
            }
        }

        public unsafe void Execute()
        {
            // Runs the step with a single native call that takes only the instance name.
            Check(NativeMethods.ClearChannel(GetInherentApi(), InstanceName));
        }

        public unsafe bool GetParamBoolean(string name)
        {
            ushort value;
            fixed (byte* text = Utf8(name))
            {
                // The native side writes a ushort through &value, and any nonzero value reads as
                // true.
                Check(NativeMethods.GetUShortNamed(GetInherentApi(), InstanceName, (sbyte*)text, &value));
            }
            return value != 0;
        }

        public unsafe int GetParamInt32(string name)
        {
            int value;
            fixed (byte* text = Utf8(name))
            {
                // The parameter name is pinned as bytes, and the value is written through its
                // address by the native call.
                Check(NativeMethods.GetIntNamed(GetInherentApi(), InstanceName, (sbyte*)text, &value));
            }
            return value;
        }

        public unsafe double GetParamReal64(string name)
        {
            double value;
            fixed (byte* text = Utf8(name))
            {
                Check(NativeMethods.GetRealNamed(GetInherentApi(), InstanceName, (sbyte*)text, &value));
            }
            return value;
        }

        /// <summary>The first call asks for the size the text needs, the second reads it.</summary>
        public unsafe string GetParamString(string name)
        {
            fixed (byte* text = Utf8(name))
            {
                // Called with a size of zero and a null buffer, the native call returns the text
                // length, which Check also examines as a status.
                int size = NativeMethods.SetStringNamed(GetInherentApi(), InstanceName, (sbyte*)text, 0, null);
                Check(size);
                // One extra byte is allocated for the terminator. A length of 5 gives a 6-byte
                // stack buffer, and the string below takes only the first 5 bytes, decoded as
                // UTF-8.
                sbyte* buffer = stackalloc sbyte[size + 1];
                Check(NativeMethods.SetStringNamed(GetInherentApi(), InstanceName, (sbyte*)text, size + 1, buffer));
                return new string(buffer, 0, size, Encoding.UTF8);
            }
        }

        public unsafe void SetParamBoolean(string name, bool value)
        {
            fixed (byte* text = Utf8(name))
            {
                // True is stored as 1 and false as 0, matching GetParamBoolean, which reads any
                // nonzero value as true.
                Check(NativeMethods.SetUShortNamed(GetInherentApi(), InstanceName, (sbyte*)text, (ushort)(value ? 1 : 0)));
            }
        }

        public unsafe void SetParamInt32(string name, int value)
        {
            fixed (byte* text = Utf8(name))
            {
                Check(NativeMethods.SetIntNamed(GetInherentApi(), InstanceName, (sbyte*)text, value));
            }
        }

        public unsafe void SetParamReal64(string name, double value)
        {
            fixed (byte* text = Utf8(name))
            {
                Check(NativeMethods.SetRealNamed(GetInherentApi(), InstanceName, (sbyte*)text, value));
            }
        }

        public unsafe void SetParamString(string name, string value)
        {
            // Stacked fixed statements pin the name and the value together, so both pointers stay
            // valid for the one native call.
            fixed (byte* text = Utf8(name))
            fixed (byte* data = Utf8(value))
            {
                Check(NativeMethods.ConfigureNamedChannel(GetInherentApi(), InstanceName, (sbyte*)text, (sbyte*)data));
            }
        }
    }

    /// <summary>
    /// Loads firmware for one repeated capability. The path goes as pinned Utf8 bytes to the
    /// inherent table.
    /// </summary>
    internal class PrivateFirmware : RepCap, IPrivateFirmware
    {
        public unsafe void LoadFirmwareFromFile(string path)
        {
            fixed (byte* file = Utf8(path))
            {
                Check(NativeMethods.UnlockChannel(GetInherentApi(), InstanceName, (sbyte*)file));
            }
        }
    }

    /// <summary>
    /// A link of a logic device. A self-test is started by writing which side runs it, and the
    /// receiver's result is then checked.
    /// </summary>
    internal class LogicDeviceIFDL : RepCap, ILogicDeviceIFDL
    {
        public unsafe bool CheckSelfTestReceiver()
        {
            // The one return value serves as both status and result. It goes through Check first,
            // and only a nonzero value reads as passed.
            int passed = NativeMethods.CheckChannelState(GetInherentApi(), InstanceName);
            Check(passed);
            return passed != 0;
        }

        public void StartSelfTestReceiver()
        {
            // The receiver and transmitter starts share one attribute and differ only in the value
            // written: 1 here and 2 in StartSelfTestTransmitter.
            SetAttributeViInt32(1150542u, 1);
        }

        public void StartSelfTestTransmitter()
        {
            SetAttributeViInt32(1150542u, 2);
        }

        public bool Enabled
        {
            // Read and written as a boolean attribute of this link.
            get { return GetAttributeViBoolean(1150540u); }
            set { SetAttributeViBoolean(1150540u, value); }
        }

        public bool IsActive
        {
            // Read-only. It has no setter, so the value is only ever read from the attribute.
            get { return GetAttributeViBoolean(1150541u); }
        }
    }

    /// <summary>
    /// DefaultMember names Item as the default member, which is what reflection and COM use for
    /// indexer-style access.
    /// </summary>
    [System.Reflection.DefaultMember ("Item")]
    internal class LogicDeviceIFDLCollection : RepCapCollection<LogicDeviceIFDL, ILogicDeviceIFDL>, ILogicDeviceIFDLCollection
    {
        /// <summary>
        /// Passes the fixed collection name "IFDL" and the parent's full name to the base
        /// collection.
        /// </summary>
        public LogicDeviceIFDLCollection(Instrument root, string parentFullName) :
                base(root, "IFDL", parentFullName)
        {
        }
    }

    internal class LogicDeviceMemoryBank : RepCap, ILogicDeviceMemoryBank
    {
        public LogicDeviceMemoryBankAccessControl AccessControl
        {
            // Casting an int to an enum does no validation, so a device value the enum does not
            // define still comes back as that number.
            get { return (LogicDeviceMemoryBankAccessControl)GetAttributeViInt32(1150543u); }
            set { SetAttributeViInt32(1150543u, (int)value); }
        }

        public LogicDeviceMemoryBankAccessMode AccessMode
        {
            // The value round-trips as an int in both directions, with the same unvalidated cast
            // as AccessControl.
            get { return (LogicDeviceMemoryBankAccessMode)GetAttributeViInt32(1150544u); }
            set { SetAttributeViInt32(1150544u, (int)value); }
        }

        public bool FIFOModeEnabled
        {
            // FIFO mode is a plain boolean attribute of this bank.
            get { return GetAttributeViBoolean(1150545u); }
            set { SetAttributeViBoolean(1150545u, value); }
        }
    }

    [System.Reflection.DefaultMember ("Item")]
    internal class LogicDeviceMemoryBankCollection : RepCapCollection<LogicDeviceMemoryBank, ILogicDeviceMemoryBank>, ILogicDeviceMemoryBankCollection
    {
        /// <summary>
        /// Same shape as the IFDL collection, with the collection name "MemoryBank".
        /// </summary>
        public LogicDeviceMemoryBankCollection(Instrument root, string parentFullName) :
                base(root, "MemoryBank", parentFullName)
        {
        }
    }
}
