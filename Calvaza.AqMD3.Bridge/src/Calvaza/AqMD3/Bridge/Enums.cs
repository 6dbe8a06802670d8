/*
 * Named integer option sets for instrument settings such as clock and oscillator sources, trigger
 * coupling, slope and type, stream kinds, temperature units and user-firmware control. Every
 * member has an explicit value, and several of these enums are property or parameter types in the
 * bridge interfaces.
 */
namespace Calvaza.AqMD3.Bridge
{
	#region Enums

	public enum CalibrationEqualization
	{
		Off = 0,
		Custom = 1,
		SmoothRollOff = 2,
		SharpRollOff = 3,
	}

	public enum DataLock
	{
		Unlocked = 0,
		Armed = 1,
		Locked = 2,
	}

	public enum LogicDeviceCore
	{
		PCIe = 0,
		DDR3A = 1,
		DDR3B = 2,
		CalibrationDigitizer = 3,
		IFDLUp = 4,
		IFDLDown = 5,
		IFDLControl = 6,
		QDR2 = 7,
		ADCInterface = 8,
		StreamPrepare = 9,
		TriggerManager = 10,
	}

	public enum LogicDeviceMemoryBankAccessControl 
	{
		Software = 0,
		UserFirmware = 1,
	}

	public enum LogicDeviceMemoryBankAccessMode 
	{
		Write = 0,
		Read = 1,
	}

	public enum LogicDeviceStreamMode 
	{
		Acquisition = 0,
		Emulation = 1,
		Sequential = 2,
	}

	public enum ReferenceOscillatorSource 
	{
		Internal = 0,
		External = 1,
		/// <summary>
		/// AXIeClk100 is 4, so casting 2 or 3 to this type gives a value with no name.
		/// </summary>
		AXIeClk100 = 4,
	}

	public enum SampleClockSource
	{
		Internal = 0,
		External = 1,
	}

	public enum SelfTriggerMode
	{
		CustomWave = 0,
		SquareWave = 1,
	}

	public enum StreamType
	{
		Markers = 0,
		MinMax = 1,
		Samples = 2,
	}

	public enum StreamingMode
	{
		Disabled = 0,
		Continuous = 1,
		Triggered = 2,
	}

	public enum TemperatureUnits
	{
		Celsius = 0,
		Fahrenheit = 1,
		Kelvin = 2,
	}

	public enum TimeResetMode
	{
		Immediate = 0,
		OnFirstTrigger = 1,
		OnTriggerEnable = 2,
	}

	public enum TriggerCoupling
	{
		AC = 0,
		DC = 1,
		/// <summary>
		/// Declaration order differs from numeric order, so Enum.GetValues returns AC, DC,
		/// HFReject, LFReject, NoiseReject.
		/// </summary>
		NoiseReject = 4,
		HFReject = 2,
		LFReject = 3,
	}

	public enum TriggerSlope
	{
		Negative = 0,
		Positive = 1,
	}

	/// <summary>
	/// Numbering starts at 1, so default(TriggerType), for example an unassigned field, is 0 and
	/// matches no member.
	/// </summary>
	public enum TriggerType
	{
		Edge = 1,
		Width = 2,
		Runt = 3,
		Glitch = 4,
		TV = 5,
		Window = 6,
	}

	public enum UserControlCountersMode
	{
		Normal = 0,
		Streaming = 1,
	}

	public enum UserControlInterSegmentDelayMode
	{
		Software = 0,
		UserFirmware = 1,
	}

	/// <summary>
	/// This enum also starts at 1, so its default value 0 has no name.
	/// </summary>
	public enum UserControlProcessingType
	{
		Type1 = 1,
		Type2 = 2,
	}

	public enum UserControlTriggerEnableSource
	{
		Segmentation = 0,
		UserFirmware = 1,
	}

	public enum UserControlTriggerSelection
	{
		Analog = 0,
		Digital = 1,
	}

	public enum VerticalCoupling
	{
		AC = 0,
		DC = 1,
		Gnd = 2,
	}

	#endregion
}
