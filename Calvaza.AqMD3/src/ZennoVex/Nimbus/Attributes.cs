using System;

namespace ZennoVex.Nimbus
{
    // Metadata that the driver's members carry. Each member does its own locking, disposal check,
    // model check and error poll, so the framework reads none of these at run time except
    // PhysicalNames (the static names of a repeated capability) and InstrumentFamilies.

    public enum SimulationMode
    {
        Manual,
        LastValue,
    }

    public enum WaveformFetchMethod
    {
        SpecificWaveformsX,
    }

    [AttributeUsage(AttributeTargets.Property)]
    internal sealed class DriverPropertyAttribute : Attribute
    {
        public bool SuppressPollInstrumentErrors { get; set; }
        public bool Lock { get; set; } = true;
    }

    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class DriverMethodAttribute : Attribute
    {
        public bool SuppressPollInstrumentErrors { get; set; }
        public bool Lock { get; set; } = true;
    }

    [AttributeUsage(AttributeTargets.Event)]
    internal sealed class DriverEventAttribute : Attribute
    {
        public bool SuppressPollInstrumentErrors { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    internal sealed class SimulationAttribute : Attribute
    {
        public SimulationAttribute()
        {
        }

        public SimulationAttribute(SimulationMode mode)
            : this(mode, new string[0])
        {
        }

        public SimulationAttribute(SimulationMode mode, string[] values)
        {
            Mode = mode;
            Values = values;
        }

        public SimulationMode Mode { get; private set; }
        public string[] Values { get; private set; }
        public string Default { get; set; }
    }

    /// <summary>The models and families (by their Families.cs name) on which a member throws.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
    internal sealed class NotSupportedAttribute : Attribute
    {
        public NotSupportedAttribute(params string[] modelsOrFamilies)
        {
            ModelsOrFamilies = modelsOrFamilies;
        }

        public string[] ModelsOrFamilies { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Parameter)]
    internal sealed class NullAllowedAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event | AttributeTargets.Constructor)]
    internal sealed class NimbusCompilerModifiedAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor)]
    internal sealed class NimbusCompilerCreationAttribute : Attribute
    {
        public string GetPropertyFrom { get; set; }
        public string ModifyMethod { get; set; }
        public string IfArgumentChanged { get; set; }
        public WaveformFetchMethod OutputWaveformFetchMethod { get; set; }
    }

    /// <summary>The static instance names of a repeated capability, comma-separated; "" means none.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    internal sealed class PhysicalNamesAttribute : Attribute
    {
        public PhysicalNamesAttribute(string physicalNames)
        {
            PhysicalNames = physicalNames ?? String.Empty;
        }

        public string PhysicalNames { get; private set; }
        public bool UseQualifiedNames { get; set; }
    }

    /// <summary>Marks the class whose string constants name families and whose arrays list their models.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    internal sealed class InstrumentFamiliesAttribute : Attribute
    {
    }
}
