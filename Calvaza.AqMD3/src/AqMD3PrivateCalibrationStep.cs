namespace Calvaza.AqMD3
{
using System;
using System.Diagnostics;
using System.Reflection;
using System.Resources;

using Ivi.Driver;

using ZennoVex.Nimbus;

[PhysicalNames("", UseQualifiedNames=false)]
sealed class AqMD3PrivateCalibrationStep : RepCap, IAqMD3PrivateCalibrationStep, IIviRepeatedCapabilityIdentification
    {
        public AqMD3PrivateCalibrationStep() : base() { }

        private AqMD3 Root { get { return (AqMD3)base.Root; } }

        private Calvaza.AqMD3.Bridge.Instrument Instrument { get { return Root.Instrument; } }

        private Calvaza.AqMD3.Bridge.IPrivateCalibrationStep Instance { get { return this.Root.Instrument.Private.PrivateCalibration.CalibrationSteps[this.PhysicalName]; } }
        
[System.CodeDom.Compiler.GeneratedCodeAttribute("Nimbus", "@NIMBUS_VERSION@")]
[DriverProperty(SuppressPollInstrumentErrors = true)]
string IIviRepeatedCapabilityIdentification.Name  {
    [System.Diagnostics.DebuggerHidden]
    [System.Diagnostics.DebuggerStepThrough]
    [NimbusCompilerModified]
    get {
        string retVal;
        using (base.AcquireLock())
        {
            this.CheckDisposed();
            retVal = this.Name;
        }
        return retVal;
    }
}
        
[System.CodeDom.Compiler.GeneratedCodeAttribute("Nimbus", "@NIMBUS_VERSION@")]
[DriverProperty]
[NotSupported("SummitFamily")]
bool IAqMD3PrivateCalibrationStep.Enabled  {
    [System.Diagnostics.DebuggerHidden]
    [System.Diagnostics.DebuggerStepThrough]
    [NimbusCompilerModified]
    get {
        bool retVal;
using (base.AcquireLock())
{
this.CheckDisposed();
    if (this.InstrumentInFamily ("SummitFamily"))
        throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel);
    
    retVal = this.Instance.Enabled;
this.PollInstrumentErrors();
}
        return retVal;
    }
    [System.Diagnostics.DebuggerHidden]
    [System.Diagnostics.DebuggerStepThrough]
    [NimbusCompilerModified]
    set {
using (base.AcquireLock())
{
this.CheckDisposed();
    if (this.InstrumentInFamily ("SummitFamily"))
        throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel);
    
    this.Instance.Enabled = value;
    this.PollInstrumentErrors();
}
    }
}
        
[System.CodeDom.Compiler.GeneratedCodeAttribute("Nimbus", "@NIMBUS_VERSION@")]
[DriverProperty]
[NotSupported("SummitFamily")]
bool IAqMD3PrivateCalibrationStep.UseInputSignal  {
    [System.Diagnostics.DebuggerHidden]
    [System.Diagnostics.DebuggerStepThrough]
    [NimbusCompilerModified]
    get {
        bool retVal;
using (base.AcquireLock())
{
this.CheckDisposed();
    if (this.InstrumentInFamily ("SummitFamily"))
        throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel);
    
    retVal = this.Instance.UseInputSignal;
this.PollInstrumentErrors();
}
        return retVal;
    }
    [System.Diagnostics.DebuggerHidden]
    [System.Diagnostics.DebuggerStepThrough]
    [NimbusCompilerModified]
    set {
using (base.AcquireLock())
{
this.CheckDisposed();
    if (this.InstrumentInFamily ("SummitFamily"))
        throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel);
    
    this.Instance.UseInputSignal = value;
    this.PollInstrumentErrors();
}
    }
}
        
[System.CodeDom.Compiler.GeneratedCodeAttribute("Nimbus", "@NIMBUS_VERSION@")]
[DriverProperty]
[NotSupported("SummitFamily")]
bool IAqMD3PrivateCalibrationStep.DumpWaveforms  {
    [System.Diagnostics.DebuggerHidden]
    [System.Diagnostics.DebuggerStepThrough]
    [NimbusCompilerModified]
    get {
        bool retVal;
using (base.AcquireLock())
{
this.CheckDisposed();
    if (this.InstrumentInFamily ("SummitFamily"))
        throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel);
    
    retVal = this.Instance.DumpWaveforms;
this.PollInstrumentErrors();
}
        return retVal;
    }
    [System.Diagnostics.DebuggerHidden]
    [System.Diagnostics.DebuggerStepThrough]
    [NimbusCompilerModified]
    set {
using (base.AcquireLock())
{
this.CheckDisposed();
    if (this.InstrumentInFamily ("SummitFamily"))
        throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel);
    
    this.Instance.DumpWaveforms = value;
    this.PollInstrumentErrors();
}
    }
}
        
[System.CodeDom.Compiler.GeneratedCodeAttribute("Nimbus", "@NIMBUS_VERSION@")]
[DriverMethod]
[NotSupported("SummitFamily")]
[NimbusCompilerModified]
    void IAqMD3PrivateCalibrationStep.Characterize([NullAllowed]  string dataFilePath)
{
    using (base.AcquireLock())
{
this.CheckDisposed();
    if (this.InstrumentInFamily ("SummitFamily"))
        throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel);
    
    this.Instance.Characterize(dataFilePath);
    this.PollInstrumentErrors();
}
}
        
[System.CodeDom.Compiler.GeneratedCodeAttribute("Nimbus", "@NIMBUS_VERSION@")]
[DriverProperty]
[NotSupported("SummitFamily")]
bool IAqMD3PrivateCalibrationStep.IgnoreErrors  {
    [System.Diagnostics.DebuggerHidden]
    [System.Diagnostics.DebuggerStepThrough]
    [NimbusCompilerModified]
    get {
        bool retVal;
using (base.AcquireLock())
{
this.CheckDisposed();
    if (this.InstrumentInFamily ("SummitFamily"))
        throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel);
    
    retVal = this.Instance.IgnoreErrors;
this.PollInstrumentErrors();
}
        return retVal;
    }
    [System.Diagnostics.DebuggerHidden]
    [System.Diagnostics.DebuggerStepThrough]
    [NimbusCompilerModified]
    set {
using (base.AcquireLock())
{
this.CheckDisposed();
    if (this.InstrumentInFamily ("SummitFamily"))
        throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel);
    
    this.Instance.IgnoreErrors = value;
    this.PollInstrumentErrors();
}
    }
}
        
[System.CodeDom.Compiler.GeneratedCodeAttribute("Nimbus", "@NIMBUS_VERSION@")]
[DriverMethod]
[NotSupported("SummitFamily")]
[NimbusCompilerModified]
    void IAqMD3PrivateCalibrationStep.Execute()
{
    using (base.AcquireLock())
{
this.CheckDisposed();
    if (this.InstrumentInFamily ("SummitFamily"))
        throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel);
    
    this.Instance.Execute();
    this.PollInstrumentErrors();
}
}
        
[System.CodeDom.Compiler.GeneratedCodeAttribute("Nimbus", "@NIMBUS_VERSION@")]
[DriverMethod]
[NotSupported("SummitFamily")]
[NimbusCompilerModified]
    bool IAqMD3PrivateCalibrationStep.GetParamBoolean(string name)
{
    bool retVal;
    using (base.AcquireLock())
{
this.CheckDisposed();
    if (this.InstrumentInFamily ("SummitFamily"))
        throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel);
    
    if ( null == name)
        throw new System.ArgumentNullException("name");
    
    retVal = this.Instance.GetParamBoolean(name);
    this.PollInstrumentErrors();
}
        return retVal;
}
        
[System.CodeDom.Compiler.GeneratedCodeAttribute("Nimbus", "@NIMBUS_VERSION@")]
[DriverMethod]
[NotSupported("SummitFamily")]
[NimbusCompilerModified]
    int IAqMD3PrivateCalibrationStep.GetParamInt32(string name)
{
    int retVal;
    using (base.AcquireLock())
{
this.CheckDisposed();
    if (this.InstrumentInFamily ("SummitFamily"))
        throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel);
    
    if ( null == name)
        throw new System.ArgumentNullException("name");
    
    retVal = this.Instance.GetParamInt32(name);
    this.PollInstrumentErrors();
}
        return retVal;
}
        
[System.CodeDom.Compiler.GeneratedCodeAttribute("Nimbus", "@NIMBUS_VERSION@")]
[DriverMethod]
[NotSupported("SummitFamily")]
[NimbusCompilerModified]
    double IAqMD3PrivateCalibrationStep.GetParamReal64(string name)
{
    double retVal;
    using (base.AcquireLock())
{
this.CheckDisposed();
    if (this.InstrumentInFamily ("SummitFamily"))
        throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel);
    
    if ( null == name)
        throw new System.ArgumentNullException("name");
    
    retVal = this.Instance.GetParamReal64(name);
    this.PollInstrumentErrors();
}
        return retVal;
}
        
[System.CodeDom.Compiler.GeneratedCodeAttribute("Nimbus", "@NIMBUS_VERSION@")]
[DriverMethod]
[NotSupported("SummitFamily")]
[NimbusCompilerModified]
    string IAqMD3PrivateCalibrationStep.GetParamString(string name)
{
    string retVal;
    using (base.AcquireLock())
{
this.CheckDisposed();
    if (this.InstrumentInFamily ("SummitFamily"))
        throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel);
    
    if ( null == name)
        throw new System.ArgumentNullException("name");
    
    retVal = this.Instance.GetParamString(name);
    this.PollInstrumentErrors();
}
        return retVal;
}
        
[System.CodeDom.Compiler.GeneratedCodeAttribute("Nimbus", "@NIMBUS_VERSION@")]
[DriverMethod]
[NotSupported("SummitFamily")]
[NimbusCompilerModified]
    void IAqMD3PrivateCalibrationStep.SetParamBoolean(string name,  bool value)
{
    using (base.AcquireLock())
{
this.CheckDisposed();
    if (this.InstrumentInFamily ("SummitFamily"))
        throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel);
    
    if ( null == name)
        throw new System.ArgumentNullException("name");
    
    this.Instance.SetParamBoolean(name,value);
    this.PollInstrumentErrors();
}
}
        
[System.CodeDom.Compiler.GeneratedCodeAttribute("Nimbus", "@NIMBUS_VERSION@")]
[DriverMethod]
[NotSupported("SummitFamily")]
[NimbusCompilerModified]
    void IAqMD3PrivateCalibrationStep.SetParamInt32(string name,  int value)
{
    using (base.AcquireLock())
{
this.CheckDisposed();
    if (this.InstrumentInFamily ("SummitFamily"))
        throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel);
    
    if ( null == name)
        throw new System.ArgumentNullException("name");
    
    this.Instance.SetParamInt32(name,value);
    this.PollInstrumentErrors();
}
}
        
[System.CodeDom.Compiler.GeneratedCodeAttribute("Nimbus", "@NIMBUS_VERSION@")]
[DriverMethod]
[NotSupported("SummitFamily")]
[NimbusCompilerModified]
    void IAqMD3PrivateCalibrationStep.SetParamReal64(string name,  double value)
{
    using (base.AcquireLock())
{
this.CheckDisposed();
    if (this.InstrumentInFamily ("SummitFamily"))
        throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel);
    
    if ( null == name)
        throw new System.ArgumentNullException("name");
    
    this.Instance.SetParamReal64(name,value);
    this.PollInstrumentErrors();
}
}
        
[System.CodeDom.Compiler.GeneratedCodeAttribute("Nimbus", "@NIMBUS_VERSION@")]
[DriverMethod]
[NotSupported("SummitFamily")]
[NimbusCompilerModified]
    void IAqMD3PrivateCalibrationStep.SetParamString(string name,  string value)
{
    using (base.AcquireLock())
{
this.CheckDisposed();
    if (this.InstrumentInFamily ("SummitFamily"))
        throw ErrorService.OperationNotSupportedForModel(GetType().Name, MethodBase.GetCurrentMethod().Name, this.Session.InstrumentModel);
    
    if ( null == value)
        throw new System.ArgumentNullException("value");
    
    if ( null == name)
        throw new System.ArgumentNullException("name");
    
    this.Instance.SetParamString(name,value);
    this.PollInstrumentErrors();
}
}
    }
}
