/*
 * Managed proxies wrap native building-systems objects: connectors, MEP curves, electrical,
 * conduit and cable tray data, extensible storage, fabrication parts, and duct and pipe
 * calculation data. The proxies are grouped into namespaces by discipline. Each constructor takes
 * a native pointer and an ownership flag and passes both to the APIObjectProxy or ElementProxy
 * base. The getNativeObjectAs… accessors read the inherited m_pNativeObject back as a concrete
 * native type, with no runtime check. Three proxies take no flag and always pass true.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
    internal class ConnectorProxy : APIObjectProxy
    {
        /// <summary>
        /// Reinterprets the stored pointer as Connector* without any check. The result is only
        /// meaningful when this proxy really wraps a Connector.
        /// </summary>
        internal unsafe Connector* getNativeObjectAsConnector() { return (Connector*)m_pNativeObject; }
    }

    internal class InsulationLiningBaseProxy : ElementProxy
    {
        /// <summary>
        /// The owned flag goes to ElementProxy unchanged. MarshalAs U1 makes the bool cross to
        /// native code as a single byte: 0 for false, 1 for true.
        /// </summary>
        internal unsafe InsulationLiningBaseProxy(RbsInsulationLiningBase* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    /// <summary>
    /// Always owns the object it wraps, which is deleted with the proxy.
    /// </summary>
    internal class MEPCalculationServerInfoProxy : APIObjectProxy
    {
        /// <summary>
        /// Passes true where most proxies here pass the caller's flag. The object handed in must
        /// therefore have no other owner that also deletes it.
        /// </summary>
        internal unsafe MEPCalculationServerInfoProxy(MEPCalculationServerInfo* @object) : base(@object, true) { }

        /// <summary>
        /// Same unchecked cast as the other accessors. The pointer stays usable only while this
        /// owning proxy is alive.
        /// </summary>
        internal unsafe MEPCalculationServerInfo* getNativeObjectAsMEPCalculationServerInfo() { return (MEPCalculationServerInfo*)m_pNativeObject; }
    }

    internal class MEPCurveProxy : ElementProxy
    {
        /// <summary>
        /// Takes an RbsCurve pointer. The caller chooses ownership, unlike the flagless proxies in
        /// this file.
        /// </summary>
        internal unsafe MEPCurveProxy(RbsCurve* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class PrimarySizeCriterionProxy : APIObjectProxy
    {
        /// <summary>
        /// Derives from APIObjectProxy rather than ElementProxy, so the pointer goes through the
        /// other base constructor.
        /// </summary>
        internal unsafe PrimarySizeCriterionProxy(PrimarySizeCriterion* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }
}

namespace Autodesk.Revit.Proxy.DB.Electrical
{
    internal class CableTraySizesProxy : ElementProxy
    {
        /// <summary>
        /// Wraps CableTraySizesElem on the ElementProxy base, while ConduitSizesProxy below wraps a
        /// ConduitSizeSet on APIObjectProxy. The similar names cover different native kinds.
        /// </summary>
        internal unsafe CableTraySizesProxy(CableTraySizesElem* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class CableTrayTypeProxy : ElementProxy
    {
        internal unsafe CableTrayTypeProxy(CableTrayType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class ConduitProxy : ElementProxy
    {
        /// <summary>
        /// ConduitProxy and ConduitRunProxy take unrelated pointer types. C# does not convert one
        /// to the other, so neither constructor accepts the other's object without an explicit
        /// cast.
        /// </summary>
        internal unsafe ConduitProxy(Conduit* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class ConduitRunProxy : ElementProxy
    {
        internal unsafe ConduitRunProxy(ConduitRun* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class ConduitSettingsProxy : ElementProxy
    {
        internal unsafe ConduitSettingsProxy(ConduitSettingsElem* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class ConduitSizeProxy : APIObjectProxy
    {
        /// <summary>
        /// Unchecked cast to ConduitSize*. This is a single size, unlike the ConduitSizeSet that
        /// ConduitSizesProxy wraps.
        /// </summary>
        internal unsafe ConduitSize* getNativeObjectAsConduitSize() { return (ConduitSize*)m_pNativeObject; }
    }

    internal class ConduitSizeSettingsProxy : ElementProxy
    {
        /// <summary>
        /// Wraps ConduitSizesElem, a different native type from the ConduitSizeSet behind
        /// ConduitSizesProxy, despite the close names.
        /// </summary>
        internal unsafe ConduitSizeSettingsProxy(ConduitSizesElem* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class ConduitSizesProxy : APIObjectProxy
    {
        internal unsafe ConduitSizesProxy(ConduitSizeSet* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class ConduitTypeProxy : ElementProxy
    {
        internal unsafe ConduitTypeProxy(ConduitType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class DistributionSysTypeProxy : ElementProxy
    {
        /// <summary>
        /// The native type is RbsDistributionSysType. The proxy name drops the Rbs prefix, so
        /// search by the native name when tracing it.
        /// </summary>
        internal unsafe DistributionSysTypeProxy(RbsDistributionSysType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class ElectricalDemandFactorDefinitionProxy : ElementProxy
    {
        internal unsafe ElectricalDemandFactorDefinitionProxy(ElectricalDemandFactorDefinition* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class ElectricalDemandFactorValueProxy : APIObjectProxy
    {
        /// <summary>
        /// The flag decides whether this proxy owns the demand factor value. The accessor below
        /// does not change that.
        /// </summary>
        internal unsafe ElectricalDemandFactorValueProxy(ElectricalDemandFactorValue* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

        /// <summary>
        /// Reads the pointer back as ElectricalDemandFactorValue* with no type check.
        /// </summary>
        internal unsafe ElectricalDemandFactorValue* getNativeObjectAsElectricalDemandFactorValue() { return (ElectricalDemandFactorValue*)m_pNativeObject; }
    }

    internal class ElectricalLoadClassificationProxy : ElementProxy
    {
        internal unsafe ElectricalLoadClassificationProxy(ElectricalLoadClassification* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class ElectricalSettingProxy : ElementProxy
    {
        internal unsafe ElectricalSettingProxy(ElectricalSetting* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class ElectricalSystemProxy : ElementProxy
    {
        /// <summary>
        /// Wraps RbsElectricalSystem, keeping the Rbs prefix the proxy name omits.
        /// </summary>
        internal unsafe ElectricalSystemProxy(RbsElectricalSystem* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class PanelScheduleDataProxy : APIObjectProxy
    {
        internal unsafe PanelScheduleDataProxy(PanelScheduleData* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

        /// <summary>
        /// Returns the stored pointer as PanelScheduleData*. It is valid only if the proxy was
        /// built around that type.
        /// </summary>
        internal unsafe PanelScheduleData* getNativeObjectAsPanelScheduleData() { return (PanelScheduleData*)m_pNativeObject; }
    }

    internal class PanelScheduleSheetInstanceProxy : ElementProxy
    {
        internal unsafe PanelScheduleSheetInstanceProxy(PanelScheduleSheetInstance* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class PanelScheduleTemplateProxy : ElementProxy
    {
        internal unsafe PanelScheduleTemplateProxy(PanelScheduleTemplate* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

        /// <summary>
        /// Unchecked cast to PanelScheduleTemplate*, matching the pointer type the constructor
        /// above accepts.
        /// </summary>
        internal unsafe PanelScheduleTemplate* getNativeObjectAsPanelScheduleTemplate() { return (PanelScheduleTemplate*)m_pNativeObject; }
    }

    internal class PanelScheduleViewProxy : ElementProxy
    {
        internal unsafe PanelScheduleViewProxy(PanelScheduleView* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }
}

namespace Autodesk.Revit.Proxy.DB.ExtensibleStorage
{
    internal class EntityProxy : APIObjectProxy
    {
        /// <summary>
        /// Reinterprets the inherited pointer as ESEntity*. Note the ES prefix on the native name,
        /// which the proxy name lacks.
        /// </summary>
        internal unsafe ESEntity* getNativeObjectAsESEntity() { return (ESEntity*)m_pNativeObject; }
    }

    internal class SchemaProxy : APIObjectProxy
    {
        /// <summary>
        /// Reinterprets the inherited pointer as ESSchema* without checking what was stored.
        /// </summary>
        internal unsafe ESSchema* getNativeObjectAsESSchema() { return (ESSchema*)m_pNativeObject; }
    }
}

namespace Autodesk.Revit.Proxy.DB.Fabrication
{
    internal class ConfigurationReloadInfoProxy : APIObjectProxy
    {
        /// <summary>
        /// The caller's flag sets ownership of the reload info.
        /// </summary>
        internal unsafe ConfigurationReloadInfoProxy(ConfigurationReloadInfo* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class ConnectionValidationInfoProxy : APIObjectProxy
    {
        internal unsafe ConnectionValidationInfoProxy(ConnectionValidationInfo* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class ConnectionValidationWarningProxy : APIObjectProxy
    {
        internal unsafe ConnectionValidationWarningProxy(ConnectionValidationWarning* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class FabricationConfigurationInfoProxy : APIObjectProxy
    {
        internal unsafe FabricationConfigurationInfoProxy(FabricationConfigurationInfo* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

        /// <summary>
        /// Unchecked cast back to FabricationConfigurationInfo*, the type the constructor takes.
        /// </summary>
        internal unsafe FabricationConfigurationInfo* getNativeObjectAsFabricationConfigurationInfo() { return (FabricationConfigurationInfo*)m_pNativeObject; }
    }

    internal class FabricationConfigurationProxy : ElementProxy
    {
        internal unsafe FabricationConfigurationProxy(FabricationConfiguration* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class FabricationDimensionDefinitionProxy : APIObjectProxy
    {
        /// <summary>
        /// The native type is FabricationDim, not a type named after the dimension definition.
        /// Callers must pass and expect FabricationDim.
        /// </summary>
        internal unsafe FabricationDimensionDefinitionProxy(FabricationDim* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

        /// <summary>
        /// Returns FabricationDim*, matching the pointer type the constructor stores.
        /// </summary>
        internal unsafe FabricationDim* getNativeObjectAsFabricationDim() { return (FabricationDim*)m_pNativeObject; }
    }

    internal class FabricationHostedInfoProxy : APIObjectProxy
    {
        internal unsafe FabricationHostedInfoProxy(FabricationHostedInfo* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class FabricationPartProxy : ElementProxy
    {
        internal unsafe FabricationPartProxy(FabricationPart* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

        /// <summary>
        /// Unchecked cast to FabricationPart*. This is correct for any proxy made through the
        /// constructor above.
        /// </summary>
        internal unsafe FabricationPart* getNativeObjectAsFabricationPart() { return (FabricationPart*)m_pNativeObject; }
    }

    /// <summary>
    /// Always owns the object it wraps, which is deleted with the proxy.
    /// </summary>
    internal class FabricationPartRouteEndProxy : APIObjectProxy
    {
        /// <summary>
        /// Flagless constructor that always passes true. Callers give up any other claim to the
        /// route end they hand in.
        /// </summary>
        internal unsafe FabricationPartRouteEndProxy(FabricationPartRouteEnd* @object) : base(@object, true) { }

        /// <summary>
        /// The pointer is usable only while this owning proxy lives, since the object is deleted
        /// with it.
        /// </summary>
        internal unsafe FabricationPartRouteEnd* getNativeObjectAsFabricationPartRouteEnd() { return (FabricationPartRouteEnd*)m_pNativeObject; }
    }

    internal class FabricationPartTypeProxy : ElementProxy
    {
        internal unsafe FabricationPartTypeProxy(FabricationPartType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

        /// <summary>
        /// Reinterprets the stored pointer as FabricationPartType* with no check.
        /// </summary>
        internal unsafe FabricationPartType* getNativeObjectAsFabricationPartType() { return (FabricationPartType*)m_pNativeObject; }
    }

    internal class FabricationRodInfoProxy : APIObjectProxy
    {
        internal unsafe FabricationRodInfoProxy(FabricationRodInfo* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class FabricationServiceButtonProxy : APIObjectProxy
    {
        internal unsafe FabricationServiceButtonProxy(FabricationServiceButton* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

        /// <summary>
        /// Unchecked cast to FabricationServiceButton*. FabricationServiceProxy below has no
        /// matching accessor.
        /// </summary>
        internal unsafe FabricationServiceButton* getNativeObjectAsFabricationServiceButton() { return (FabricationServiceButton*)m_pNativeObject; }
    }

    internal class FabricationServiceProxy : APIObjectProxy
    {
        internal unsafe FabricationServiceProxy(FabricationService* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }
}

namespace Autodesk.Revit.Proxy.DB.Mechanical
{
    internal class DuctFittingAndAccessoryConnectorDataProxy : APIObjectProxy
    {
        internal unsafe DuctFittingAndAccessoryConnectorDataProxy(DuctFittingAndAccessoryConnectorData* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class DuctFittingAndAccessoryDataProxy : APIObjectProxy
    {
        internal unsafe DuctFittingAndAccessoryDataProxy(DuctFittingAndAccessoryData* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class DuctFittingAndAccessoryPressureDropDataProxy : APIObjectProxy
    {
        internal unsafe DuctFittingAndAccessoryPressureDropDataProxy(DuctFittingAndAccessoryPressureDropData* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

        /// <summary>
        /// Returns the stored pointer as DuctFittingAndAccessoryPressureDropData* without verifying
        /// its type.
        /// </summary>
        internal unsafe DuctFittingAndAccessoryPressureDropData* getNativeObjectAsDuctFittingAndAccessoryPressureDropData() { return (DuctFittingAndAccessoryPressureDropData*)m_pNativeObject; }
    }

    internal class DuctFittingAndAccessoryPressureDropItemProxy : APIObjectProxy
    {
        internal unsafe DuctFittingAndAccessoryPressureDropItemProxy(DuctFittingAndAccessoryPressureDropItem* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class DuctInsulationProxy : ElementProxy
    {
        /// <summary>
        /// Wraps RbsDuctInsulation. The lining and insulation proxies here each take their own Rbs
        /// native type, so their pointers are not interchangeable.
        /// </summary>
        internal unsafe DuctInsulationProxy(RbsDuctInsulation* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class DuctInsulationTypeProxy : ElementProxy
    {
        internal unsafe DuctInsulationTypeProxy(RbsDuctInsulationType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class DuctLiningProxy : ElementProxy
    {
        internal unsafe DuctLiningProxy(RbsDuctLining* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class DuctLiningTypeProxy : ElementProxy
    {
        internal unsafe DuctLiningTypeProxy(RbsDuctLiningType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class DuctPressureDropDataProxy : APIObjectProxy
    {
        internal unsafe DuctPressureDropDataProxy(DuctPressureDropData* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

        /// <summary>
        /// Unchecked cast to DuctPressureDropData*, the same type the constructor accepts.
        /// </summary>
        internal unsafe DuctPressureDropData* getNativeObjectAsDuctPressureDropData() { return (DuctPressureDropData*)m_pNativeObject; }
    }

    internal class DuctProxy : ElementProxy
    {
        /// <summary>
        /// The duct proxy takes an RbsDuctCurve pointer, distinct from the RbsFlexDuctCurve behind
        /// FlexDuctProxy.
        /// </summary>
        internal unsafe DuctProxy(RbsDuctCurve* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class DuctSettingsProxy : ElementProxy
    {
        internal unsafe DuctSettingsProxy(RbsDuctSettingsElem* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class DuctSizeSettingsProxy : ElementProxy
    {
        internal unsafe DuctSizeSettingsProxy(RbsDuctSizesElem* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class FlexDuctProxy : ElementProxy
    {
        internal unsafe FlexDuctProxy(RbsFlexDuctCurve* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class MechanicalSystemProxy : ElementProxy
    {
        /// <summary>
        /// Wraps RbsHvacSystem. The proxy name says Mechanical, but the native type says Hvac.
        /// </summary>
        internal unsafe MechanicalSystemProxy(RbsHvacSystem* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class MechanicalSystemTypeProxy : ElementProxy
    {
        internal unsafe MechanicalSystemTypeProxy(RbsHvacSystemType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }
}

namespace Autodesk.Revit.Proxy.DB.Plumbing
{
    internal class FlexPipeProxy : ElementProxy
    {
        internal unsafe FlexPipeProxy(RbsFlexPipeCurve* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class FlexPipeTypeProxy : ElementProxy
    {
        internal unsafe FlexPipeTypeProxy(RbsFlexPipeType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    /// <summary>
    /// Always owns the object it wraps, which is deleted with the proxy.
    /// </summary>
    internal class FluidTemperatureProxy : APIObjectProxy
    {
        /// <summary>
        /// Always passes true, so the fluid temperature object handed in must not also be deleted
        /// elsewhere.
        /// </summary>
        internal unsafe FluidTemperatureProxy(RbsFluidTemperature* @object) : base(@object, true) { }

        /// <summary>
        /// Reads the owned pointer back as RbsFluidTemperature*. It is valid only while this proxy
        /// exists.
        /// </summary>
        internal unsafe RbsFluidTemperature* getNativeObjectAsRbsFluidTemperature() { return (RbsFluidTemperature*)m_pNativeObject; }
    }

    internal class FluidTypeProxy : ElementProxy
    {
        internal unsafe FluidTypeProxy(RbsFluidType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

        /// <summary>
        /// Unchecked cast to RbsFluidType*. Ownership here, unlike the temperature proxy, follows
        /// the caller's flag.
        /// </summary>
        internal unsafe RbsFluidType* getNativeObjectAsRbsFluidType() { return (RbsFluidType*)m_pNativeObject; }
    }

    internal class PipeFittingAndAccessoryConnectorDataProxy : APIObjectProxy
    {
        internal unsafe PipeFittingAndAccessoryConnectorDataProxy(PipeFittingAndAccessoryConnectorData* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class PipeFittingAndAccessoryDataProxy : APIObjectProxy
    {
        internal unsafe PipeFittingAndAccessoryDataProxy(PipeFittingAndAccessoryData* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class PipeFittingAndAccessoryPressureDropDataProxy : APIObjectProxy
    {
        internal unsafe PipeFittingAndAccessoryPressureDropDataProxy(PipeFittingAndAccessoryPressureDropData* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

        /// <summary>
        /// Returns the stored pointer as PipeFittingAndAccessoryPressureDropData* with no type
        /// check.
        /// </summary>
        internal unsafe PipeFittingAndAccessoryPressureDropData* getNativeObjectAsPipeFittingAndAccessoryPressureDropData() { return (PipeFittingAndAccessoryPressureDropData*)m_pNativeObject; }
    }

    internal class PipeFittingAndAccessoryPressureDropItemProxy : APIObjectProxy
    {
        internal unsafe PipeFittingAndAccessoryPressureDropItemProxy(PipeFittingAndAccessoryPressureDropItem* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class PipeInsulationProxy : ElementProxy
    {
        internal unsafe PipeInsulationProxy(RbsPipeInsulation* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class PipeInsulationTypeProxy : ElementProxy
    {
        internal unsafe PipeInsulationTypeProxy(RbsPipeInsulationType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class PipePlumbingFixtureFlowDataProxy : APIObjectProxy
    {
        internal unsafe PipePlumbingFixtureFlowDataProxy(PipePlumbingFixtureFlowData* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

        /// <summary>
        /// Unchecked cast back to PipePlumbingFixtureFlowData*.
        /// </summary>
        internal unsafe PipePlumbingFixtureFlowData* getNativeObjectAsPipePlumbingFixtureFlowData() { return (PipePlumbingFixtureFlowData*)m_pNativeObject; }
    }

    internal class PipePressureDropDataProxy : APIObjectProxy
    {
        internal unsafe PipePressureDropDataProxy(PipePressureDropData* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

        /// <summary>
        /// Unchecked cast back to PipePressureDropData*, the type the constructor takes.
        /// </summary>
        internal unsafe PipePressureDropData* getNativeObjectAsPipePressureDropData() { return (PipePressureDropData*)m_pNativeObject; }
    }

    internal class PipeProxy : ElementProxy
    {
        /// <summary>
        /// Takes an RbsPipeCurve, distinct from the RbsFlexPipeCurve behind FlexPipeProxy.
        /// </summary>
        internal unsafe PipeProxy(RbsPipeCurve* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class PipeScheduleTypeProxy : ElementProxy
    {
        internal unsafe PipeScheduleTypeProxy(RbsPipeScheduleType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class PipeSegmentProxy : ElementProxy
    {
        /// <summary>
        /// Unlike most plumbing proxies, the native type is PipeSegment with no Rbs prefix.
        /// </summary>
        internal unsafe PipeSegmentProxy(PipeSegment* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }

    internal class PipeSettingsProxy : ElementProxy
    {
        internal unsafe PipeSettingsProxy(RbsPipeSettingsElem* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
    }
}
