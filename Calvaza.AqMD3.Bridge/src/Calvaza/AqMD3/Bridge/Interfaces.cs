/*
 * Declares contracts, without implementations, for an instrument's subsystems: calibration data,
 * data locking, private stores, reference and sample clocks, data streams, temperature, time
 * reference, triggers and utility operations. Parts that repeat under a name (private stores,
 * streams, trigger sources) extend IRepCap, and IRepCapCollection finds them by string name.
 * Subsystems expose their parts as get-only properties, so a caller walks a path such as
 * ITriggerSource.SelfTrigger.SquareWave before setting values.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Calvaza.AqMD3.Bridge
{
	#region Interfaces

	public interface IPrivatePrivateCalibration
	{
		/// <summary>
		/// The array getters take ref, so the implementation may put a different array into the
		/// caller's variable. Read that variable after the call rather than an earlier alias of the
		/// array.
		/// </summary>
		void GetCalibrationArrayInt16(string name, ref short[] values);
		void GetCalibrationArrayInt32(string name, ref int[] values);
		int GetCalibrationValueInt32(string name);
		void GetCalibrationArrayReal64(string name, ref double[] values);
		int GetCalibrationArraySize(string name);
		string GetCalibrationValueString(string name);
		bool GetCalibrationValueBoolean(string name);
		double GetCalibrationValueReal64(string name);
		/// <summary>
		/// Each calibration getter except GetCalibrationArraySize has a matching setter keyed by
		/// the same name. The setters take arrays by value, without ref.
		/// </summary>
		void SetCalibrationArrayInt16(string name, short[] values);
		void SetCalibrationArrayInt32(string name, int[] values);
		void SetCalibrationArrayReal64(string name, double[] values);
		void SetCalibrationValueBoolean(string name, bool value);
		void SetCalibrationValueInt32(string name, int value);
		void SetCalibrationValueReal64(string name, double value);
		void SetCalibrationValueString(string name, string value);
		IPrivateCalibrationStepCollection CalibrationSteps { get; }
		string UserSignal { get; set; }
	}

	public interface IPrivatePrivateDataLock
	{
		void ArmDataLock();
		void UnlockData();
		DataLock PrivateDataLock { get; set; }
	}

	public interface IPrivateStore : IRepCap
	{
		void LoadPrivateStoreFromAttributes();
		void LoadPrivateStoreFromFile(string path);
		void SavePrivateStoreToFile(string path);
		void ReadAttributesFromPrivateStore();
		string BarCode { get; set; }
		string PartNumber { get; set; }
		string PartNumberRevision { get; set; }
		string SerialNumber { get; set; }
		string ProductionDate { get; set; }
		string TestDate { get; set; }
	}

	/// <summary>
	/// DefaultMember names Item, the name C# gives the inherited string indexer, as the default
	/// member for late-bound callers.
	/// </summary>
	[System.Reflection.DefaultMemberAttribute("Item")]
	public interface IPrivateStoreCollection : IRepCapCollection<IPrivateStore>
	{
		IPrivateStoresEepromModuleGeneration EepromModuleGeneration { get; }
	}

	public interface IPrivateStoresEepromModuleGeneration
	{
		void SaveToFile(string path);
		string SerialNumber { get; set; }
		string Options { get; set; }
	}

	public interface IReferenceOscillator
	{
		void Configure(ReferenceOscillatorSource source, double frequency);
		ReferenceOscillatorSource Source { get; set; }
		double ExternalFrequency { get; set; }
		bool OutputEnabled { get; set; }
	}

	/// <summary>
	/// Lookup is only by string name, with no integer index. IEnumerable lets foreach walk the
	/// items.
	/// </summary>
	public interface IRepCapCollection<TRepCap> : IEnumerable<TRepCap>
		where TRepCap : IRepCap
	{
		int Count { get; }
		TRepCap this[string name] { get; }
	}

	public interface ISampleClock
	{
		void Configure(SampleClockSource source, double frequency, double divider);
		SampleClockSource Source { get; set; }
		double ExternalFrequency { get; set; }
		bool OutputEnabled { get; set; }
		double ExternalDivider { get; set; }
	}

	public interface IStream : IRepCap
	{
		/// <summary>
		/// The array is passed by ref, so the implementation may hand back a different array. The
		/// three out counts are assigned whenever the call returns normally, so callers need not
		/// initialise them.
		/// </summary>
		void FetchDataInt32(long nbrElementsToFetch, ref int[] array, out long availableElements, out long actualElements, out long firstValidElement);
		bool Enabled { get; set; }
		long GranularityInBytes { get; }
		IStreamMarkers Markers { get; }
		long MaxSizeInBytes { get; }
		IStreamMinMax MinMax { get; }
		IStreamSamples Samples { get; }
		StreamType Type { get; }
	}

	public interface IStreamMarkers
	{
		int BitsPerMarker { get; }
		int FractionalBits { get; }
	}

	public interface IStreamMinMax
	{
		long FrameSize { get; set; }
	}

	public interface IStreamSamples
	{
		int BitsPerSample { get; }
		bool DataEmulationEnabled { get; set; }
		double DataEmulationRate { get; set; }
		bool DataTruncationEnabled { get; set; }
		int DataTruncationBitCount { get; set; }
		bool DataTruncationKeepMsb { get; set; }
	}

	public interface ITemperature
	{
		double BoardTemperature { get; }
		TemperatureUnits Units { get; set; }
	}

	public interface ITimeReference
	{
		void SetTime(double TimeSeconds, double TimeFractional);
		TimeResetMode ResetMode { get; set; }
	}

	public interface ITrigger
	{
		void SendSoftwareTrigger();
		string ActiveSource { get; set; }
		double Delay { get; set; }
		double Holdoff { get; set; }
		ITriggerOutput Output { get; }
		bool OutputEnabled { get; set; }
		ITriggerSourceCollection Sources { get; }
	}

	public interface ITriggerEdge
	{
		/// <summary>
		/// Configure takes a level, but this interface has only a Slope property; the Level
		/// property is on ITriggerSource.
		/// </summary>
		void Configure(double level, TriggerSlope slope);
		TriggerSlope Slope { get; set; }
	}

	public interface ITriggerOutput
	{
		bool Enabled { get; set; }
		double Offset { get; set; }
		string Source { get; set; }
	}

	public interface ITriggerSource : IRepCap
	{
		TriggerCoupling Coupling { get; set; }
		ITriggerEdge Edge { get; }
		double Hysteresis { get; set; }
		double Level { get; set; }
		ITriggerSourceMagnitude Magnitude { get; }
		ITriggerSourceSelfTrigger SelfTrigger { get; }
		TriggerType Type { get; set; }
	}

	public interface ITriggerSourceMagnitude
	{
		/// <summary>
		/// Likewise, level and hysteresis have properties only on ITriggerSource, not here.
		/// </summary>
		void Configure(double level, double hysteresis, TriggerSlope slope);
		int DwellTimeSamples { get; set; }
		TriggerSlope Slope { get; set; }
	}

	public interface ITriggerSourceSelfTrigger
	{
		/// <summary>
		/// Mode's enum has CustomWave and SquareWave members, matching the two sub-interfaces
		/// exposed below.
		/// </summary>
		void AbortGeneration();
		void InitiateGeneration();
		ITriggerSourceSelfTriggerCustomWave CustomWave { get; }
		SelfTriggerMode Mode { get; set; }
		ITriggerSourceSelfTriggerSquareWave SquareWave { get; }
		double PulseDuration { get; set; }
	}

	public interface ITriggerSourceSelfTriggerCustomWave
	{
		void LoadConfigurationFile(string path);
	}

	public interface ITriggerSourceSelfTriggerSquareWave
	{
		void Configure(double frequency, double dutyCycle, TriggerSlope slope);
		double DutyCycle { get; set; }
		double Frequency { get; set; }
		TriggerSlope Slope { get; set; }
	}

	public interface IUtility
	{
		void Reset();
		void ResetWithDefaults();
		/// <summary>
		/// Returns its result as a string rather than a numeric status.
		/// </summary>
		string SelfTest();
	}

	#endregion
}
