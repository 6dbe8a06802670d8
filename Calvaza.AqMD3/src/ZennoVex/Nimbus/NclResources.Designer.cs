namespace ZennoVex.Nimbus {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class NclResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal NclResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZennoVex.Nimbus.NclResources", typeof(NclResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AttributeValidationFailed {
            get {
                return ResourceManager.GetString("AttributeValidationFailed", resourceCulture);
            }
        }
        
        internal static string AttributeValidationFailedWithDetails {
            get {
                return ResourceManager.GetString("AttributeValidationFailedWithDetails", resourceCulture);
            }
        }
        
        internal static string CacheKeySyntaxError {
            get {
                return ResourceManager.GetString("CacheKeySyntaxError", resourceCulture);
            }
        }
        
        internal static string CannotReadMutipleRepCaps {
            get {
                return ResourceManager.GetString("CannotReadMutipleRepCaps", resourceCulture);
            }
        }
        
        internal static string CannotSpecifyParentOnSelectorStyleRepeatedCapabilityAttribute {
            get {
                return ResourceManager.GetString("CannotSpecifyParentOnSelectorStyleRepeatedCapabilityAttribute", resourceCulture);
            }
        }
        
        internal static string CoercionEvent {
            get {
                return ResourceManager.GetString("CoercionEvent", resourceCulture);
            }
        }
        
        internal static string ConfigurableInitialSettingAttributeDuplicateKeyNameMessage {
            get {
                return ResourceManager.GetString("ConfigurableInitialSettingAttributeDuplicateKeyNameMessage", resourceCulture);
            }
        }
        
        internal static string ConfigurableInitialSettingAttributeDuplicateKeyNameResolution {
            get {
                return ResourceManager.GetString("ConfigurableInitialSettingAttributeDuplicateKeyNameResolution", resourceCulture);
            }
        }
        
        internal static string ConfigurableInitialSettingAttributeKeyNameEmptyMessage {
            get {
                return ResourceManager.GetString("ConfigurableInitialSettingAttributeKeyNameEmptyMessage", resourceCulture);
            }
        }
        
        internal static string ConfigurableInitialSettingAttributeKeyNameEmptyResolution {
            get {
                return ResourceManager.GetString("ConfigurableInitialSettingAttributeKeyNameEmptyResolution", resourceCulture);
            }
        }
        
        internal static string ConfigurableInitialSettingAttributeValueOverflowMessage {
            get {
                return ResourceManager.GetString("ConfigurableInitialSettingAttributeValueOverflowMessage", resourceCulture);
            }
        }
        
        internal static string ConfigurableInitialSettingAttributeValueOverflowResolution {
            get {
                return ResourceManager.GetString("ConfigurableInitialSettingAttributeValueOverflowResolution", resourceCulture);
            }
        }
        
        internal static string ConfigurableInitialSettingAttributeValueTypeUnsupportedMessage {
            get {
                return ResourceManager.GetString("ConfigurableInitialSettingAttributeValueTypeUnsupportedMessage", resourceCulture);
            }
        }
        
        internal static string ConfigurableInitialSettingAttributeValueTypeUnsupportedResolution {
            get {
                return ResourceManager.GetString("ConfigurableInitialSettingAttributeValueTypeUnsupportedResolution", resourceCulture);
            }
        }
        
        internal static string CouldNotCreateCacheKeyForMethod {
            get {
                return ResourceManager.GetString("CouldNotCreateCacheKeyForMethod", resourceCulture);
            }
        }
        
        internal static string CouldNotCreateCacheKeyForProperty {
            get {
                return ResourceManager.GetString("CouldNotCreateCacheKeyForProperty", resourceCulture);
            }
        }
        
        internal static string CouldNotCreateRepCap {
            get {
                return ResourceManager.GetString("CouldNotCreateRepCap", resourceCulture);
            }
        }
        
        internal static string CouldNotFindRepCapClass {
            get {
                return ResourceManager.GetString("CouldNotFindRepCapClass", resourceCulture);
            }
        }
        
        internal static string CouldNotFindRepCapCollectionClass {
            get {
                return ResourceManager.GetString("CouldNotFindRepCapCollectionClass", resourceCulture);
            }
        }
        
        internal static string CouldNotPerformErrorQuery {
            get {
                return ResourceManager.GetString("CouldNotPerformErrorQuery", resourceCulture);
            }
        }
        
        internal static string CouldNotPerformSelfTest {
            get {
                return ResourceManager.GetString("CouldNotPerformSelfTest", resourceCulture);
            }
        }
        
        internal static string DefaultModelMustBeInInstrumentModelsList {
            get {
                return ResourceManager.GetString("DefaultModelMustBeInInstrumentModelsList", resourceCulture);
            }
        }
        
        internal static string DriverSessionAndCapabilitiesAttributesRequireConsistentInterchangeChecking {
            get {
                return ResourceManager.GetString("DriverSessionAndCapabilitiesAttributesRequireConsistentInterchangeChecking" +
                        "", resourceCulture);
            }
        }
        
        internal static string DriverSessionAndCapabilitiesAttributesSpecifyInconsistentInterchangeChecking {
            get {
                return ResourceManager.GetString("DriverSessionAndCapabilitiesAttributesSpecifyInconsistentInterchangeChecking" +
                        "", resourceCulture);
            }
        }
        
        internal static string DuplicateFamiliesInInstrumentModelsAttributes {
            get {
                return ResourceManager.GetString("DuplicateFamiliesInInstrumentModelsAttributes", resourceCulture);
            }
        }
        
        internal static string DuplicateInstrumentClassNames {
            get {
                return ResourceManager.GetString("DuplicateInstrumentClassNames", resourceCulture);
            }
        }
        
        internal static string DuplicateModelsInInstrumentModelsAttributes {
            get {
                return ResourceManager.GetString("DuplicateModelsInInstrumentModelsAttributes", resourceCulture);
            }
        }
        
        internal static string DuplicatePhysicalNamesAttribute {
            get {
                return ResourceManager.GetString("DuplicatePhysicalNamesAttribute", resourceCulture);
            }
        }
        
        internal static string EmptyPhysicalNamesListInPhysicalNamesAttribute {
            get {
                return ResourceManager.GetString("EmptyPhysicalNamesListInPhysicalNamesAttribute", resourceCulture);
            }
        }
        
        internal static string EmptyPhysicalNamesListInRepeatedCapabilityAttribute {
            get {
                return ResourceManager.GetString("EmptyPhysicalNamesListInRepeatedCapabilityAttribute", resourceCulture);
            }
        }
        
        internal static string ErrorQueryNoError {
            get {
                return ResourceManager.GetString("ErrorQueryNoError", resourceCulture);
            }
        }
        
        internal static string ErrorQueryParseError {
            get {
                return ResourceManager.GetString("ErrorQueryParseError", resourceCulture);
            }
        }
        
        internal static string FailedToCreateVisaSession {
            get {
                return ResourceManager.GetString("FailedToCreateVisaSession", resourceCulture);
            }
        }
        
        internal static string FamilyCannotBeSetToModel {
            get {
                return ResourceManager.GetString("FamilyCannotBeSetToModel", resourceCulture);
            }
        }
        
        internal static string IdnQueryParseError {
            get {
                return ResourceManager.GetString("IdnQueryParseError", resourceCulture);
            }
        }
        
        internal static string IndexPropertyNotAvailable {
            get {
                return ResourceManager.GetString("IndexPropertyNotAvailable", resourceCulture);
            }
        }
        
        internal static string InstrumentModelsAttributeMustSpecifyDefaultModel {
            get {
                return ResourceManager.GetString("InstrumentModelsAttributeMustSpecifyDefaultModel", resourceCulture);
            }
        }
        
        internal static string InvalidParentPhysicalNameSpecifiedOnNestedRepCap {
            get {
                return ResourceManager.GetString("InvalidParentPhysicalNameSpecifiedOnNestedRepCap", resourceCulture);
            }
        }
        
        internal static string InvalidRangeInPhysicalNamesAttribute {
            get {
                return ResourceManager.GetString("InvalidRangeInPhysicalNamesAttribute", resourceCulture);
            }
        }
        
        internal static string InvalidRangeInRepeatedCapabilityAttribute {
            get {
                return ResourceManager.GetString("InvalidRangeInRepeatedCapabilityAttribute", resourceCulture);
            }
        }
        
        internal static string InvalidUseOfRepCapCollectionWithCache {
            get {
                return ResourceManager.GetString("InvalidUseOfRepCapCollectionWithCache", resourceCulture);
            }
        }
        
        internal static string IOFunctionMustBeManuallyImplemented {
            get {
                return ResourceManager.GetString("IOFunctionMustBeManuallyImplemented", resourceCulture);
            }
        }
        
        internal static string MissingPhysicalNamesAttribute {
            get {
                return ResourceManager.GetString("MissingPhysicalNamesAttribute", resourceCulture);
            }
        }
        
        internal static string MustSpecifyPrimaryInstrumentClass {
            get {
                return ResourceManager.GetString("MustSpecifyPrimaryInstrumentClass", resourceCulture);
            }
        }
        
        internal static string NestedPhysicalNamesMustHaveDepthTwo {
            get {
                return ResourceManager.GetString("NestedPhysicalNamesMustHaveDepthTwo", resourceCulture);
            }
        }
        
        internal static string NestedPhysicalNameSpecifiedOnNonNestedRepCap {
            get {
                return ResourceManager.GetString("NestedPhysicalNameSpecifiedOnNonNestedRepCap", resourceCulture);
            }
        }
        
        internal static string NestedRepeatedCapabilitiesInvalidParentMessage {
            get {
                return ResourceManager.GetString("NestedRepeatedCapabilitiesInvalidParentMessage", resourceCulture);
            }
        }
        
        internal static string NestedRepeatedCapabilitiesInvalidParentResolution {
            get {
                return ResourceManager.GetString("NestedRepeatedCapabilitiesInvalidParentResolution", resourceCulture);
            }
        }
        
        internal static string NestedRepeatedCapabilitiesMustHaveParentMessage {
            get {
                return ResourceManager.GetString("NestedRepeatedCapabilitiesMustHaveParentMessage", resourceCulture);
            }
        }
        
        internal static string NestedRepeatedCapabilitiesMustHaveParentResolution {
            get {
                return ResourceManager.GetString("NestedRepeatedCapabilitiesMustHaveParentResolution", resourceCulture);
            }
        }
        
        internal static string NoInstrumentModelDeclarationsFound {
            get {
                return ResourceManager.GetString("NoInstrumentModelDeclarationsFound", resourceCulture);
            }
        }
        
        internal static string OneInstrumentModelsAttributeMustSpecifyDefaultModel {
            get {
                return ResourceManager.GetString("OneInstrumentModelsAttributeMustSpecifyDefaultModel", resourceCulture);
            }
        }
        
        internal static string OnlyOneInstrumentModelsAttributeCanSpecifyDefaultModel {
            get {
                return ResourceManager.GetString("OnlyOneInstrumentModelsAttributeCanSpecifyDefaultModel", resourceCulture);
            }
        }
        
        internal static string OnlyOneSupportedInstrumentClassAttributeCanSpecifyPrimary {
            get {
                return ResourceManager.GetString("OnlyOneSupportedInstrumentClassAttributeCanSpecifyPrimary", resourceCulture);
            }
        }
        
        internal static string OperationNotAvailableInSimulationMode {
            get {
                return ResourceManager.GetString("OperationNotAvailableInSimulationMode", resourceCulture);
            }
        }
        
        internal static string OperationNotSupported {
            get {
                return ResourceManager.GetString("OperationNotSupported", resourceCulture);
            }
        }
        
        internal static string OperationNotSupportedForModel {
            get {
                return ResourceManager.GetString("OperationNotSupportedForModel", resourceCulture);
            }
        }
        
        internal static string OperationRequiresSingleEntryCacheKey {
            get {
                return ResourceManager.GetString("OperationRequiresSingleEntryCacheKey", resourceCulture);
            }
        }
        
        internal static string ParentRepeatedCapabilityNotFound {
            get {
                return ResourceManager.GetString("ParentRepeatedCapabilityNotFound", resourceCulture);
            }
        }
        
        internal static string PhysicalNamePropertyNotAvailable {
            get {
                return ResourceManager.GetString("PhysicalNamePropertyNotAvailable", resourceCulture);
            }
        }
        
        internal static string PhysicalNamesAttributeAppliedToWrongClass {
            get {
                return ResourceManager.GetString("PhysicalNamesAttributeAppliedToWrongClass", resourceCulture);
            }
        }
        
        internal static string PropertyDoesNotExist {
            get {
                return ResourceManager.GetString("PropertyDoesNotExist", resourceCulture);
            }
        }
        
        internal static string RangeCheckDiscreteNaNMessage {
            get {
                return ResourceManager.GetString("RangeCheckDiscreteNaNMessage", resourceCulture);
            }
        }
        
        internal static string RangeCheckDiscreteNaNResolution {
            get {
                return ResourceManager.GetString("RangeCheckDiscreteNaNResolution", resourceCulture);
            }
        }
        
        internal static string RangeCheckDuplicateAllowedValuesMessage {
            get {
                return ResourceManager.GetString("RangeCheckDuplicateAllowedValuesMessage", resourceCulture);
            }
        }
        
        internal static string RangeCheckDuplicateAllowedValuesResolution {
            get {
                return ResourceManager.GetString("RangeCheckDuplicateAllowedValuesResolution", resourceCulture);
            }
        }
        
        internal static string RangeCheckEmptyAllowedValuesMessage {
            get {
                return ResourceManager.GetString("RangeCheckEmptyAllowedValuesMessage", resourceCulture);
            }
        }
        
        internal static string RangeCheckEmptyAllowedValuesResolution {
            get {
                return ResourceManager.GetString("RangeCheckEmptyAllowedValuesResolution", resourceCulture);
            }
        }
        
        internal static string RangeCheckMinNotLessThanMaxMessage {
            get {
                return ResourceManager.GetString("RangeCheckMinNotLessThanMaxMessage", resourceCulture);
            }
        }
        
        internal static string RangeCheckMinNotLessThanMaxResolution {
            get {
                return ResourceManager.GetString("RangeCheckMinNotLessThanMaxResolution", resourceCulture);
            }
        }
        
        internal static string RepeatedCapabilityAttributeCannotHaveEmptyRepCapName {
            get {
                return ResourceManager.GetString("RepeatedCapabilityAttributeCannotHaveEmptyRepCapName", resourceCulture);
            }
        }
        
        internal static string RepeatedCapabilityNotDefined {
            get {
                return ResourceManager.GetString("RepeatedCapabilityNotDefined", resourceCulture);
            }
        }
        
        internal static string RepeatedCapabilityNotDefinedAsParameterStyle {
            get {
                return ResourceManager.GetString("RepeatedCapabilityNotDefinedAsParameterStyle", resourceCulture);
            }
        }
        
        internal static string RepeatedCapabilityNotDefinedAsSelectorStyle {
            get {
                return ResourceManager.GetString("RepeatedCapabilityNotDefinedAsSelectorStyle", resourceCulture);
            }
        }
        
        internal static string SelectorNameRequired {
            get {
                return ResourceManager.GetString("SelectorNameRequired", resourceCulture);
            }
        }
        
        internal static string SelfTestParseError {
            get {
                return ResourceManager.GetString("SelfTestParseError", resourceCulture);
            }
        }
        
        internal static string SelfTestPassed {
            get {
                return ResourceManager.GetString("SelfTestPassed", resourceCulture);
            }
        }
        
        internal static string SimulationDefaultValueShouldBeSpecified {
            get {
                return ResourceManager.GetString("SimulationDefaultValueShouldBeSpecified", resourceCulture);
            }
        }
        
        internal static string SingleRepeatedCapbilityIdentifierRequired {
            get {
                return ResourceManager.GetString("SingleRepeatedCapbilityIdentifierRequired", resourceCulture);
            }
        }
        
        internal static string SyntaxErrorInCacheKey {
            get {
                return ResourceManager.GetString("SyntaxErrorInCacheKey", resourceCulture);
            }
        }
        
        internal static string SyntaxErrorInPhysicalNamesAttribute {
            get {
                return ResourceManager.GetString("SyntaxErrorInPhysicalNamesAttribute", resourceCulture);
            }
        }
        
        internal static string SyntaxErrorInPhysicalNamesListInRepeatedCapabilityAttribute {
            get {
                return ResourceManager.GetString("SyntaxErrorInPhysicalNamesListInRepeatedCapabilityAttribute", resourceCulture);
            }
        }
        
        internal static string SyntaxErrorInRepCapSelector {
            get {
                return ResourceManager.GetString("SyntaxErrorInRepCapSelector", resourceCulture);
            }
        }
        
        internal static string ValidationExpressionInvalid {
            get {
                return ResourceManager.GetString("ValidationExpressionInvalid", resourceCulture);
            }
        }
        
        internal static string VirtualNamePropertyNotAvailable {
            get {
                return ResourceManager.GetString("VirtualNamePropertyNotAvailable", resourceCulture);
            }
        }
    }
}
