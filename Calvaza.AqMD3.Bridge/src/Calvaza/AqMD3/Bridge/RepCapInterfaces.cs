namespace Calvaza.AqMD3.Bridge
{
    /// <summary>A repeated capability instance: its short name and the full name native calls use.</summary>
    public interface IRepCap
    {
        string Name { get; }
        string FullName { get; }
    }

    public interface IChannelCollection : IRepCapCollection<IChannel> { }
    public interface IControlIOCollection : IRepCapCollection<IControlIO> { }
    public interface IDDCCoreCollection : IRepCapCollection<IDDCCore> { }
    public interface ILogicDeviceCollection : IRepCapCollection<ILogicDevice> { }
    public interface ILogicDeviceIFDLCollection : IRepCapCollection<ILogicDeviceIFDL> { }
    public interface ILogicDeviceMemoryBankCollection : IRepCapCollection<ILogicDeviceMemoryBank> { }
    public interface IMonitoringValueCollection : IRepCapCollection<IMonitoringValue> { }
    public interface IPrivateCalibrationStepCollection : IRepCapCollection<IPrivateCalibrationStep> { }
    public interface IPrivateFirmwareCollection : IRepCapCollection<IPrivateFirmware> { }
    public interface IStreamCollection : IRepCapCollection<IStream> { }
    public interface ITriggerSourceCollection : IRepCapCollection<ITriggerSource> { }

    /// <summary>The common base of the collections, through which the instrument fills them.</summary>
    internal abstract class RepCapCollectionBase : ChildNode
    {
        /// <summary>Adds an instance for each name the instrument reports for this capability.</summary>
        internal abstract void GetDynamicRepCapNames();
    }
}
