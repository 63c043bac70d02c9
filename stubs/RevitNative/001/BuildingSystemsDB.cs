// Stand-in for the native building-systems layer (MEP, fabrication, extensible storage, panel
// schedules) that 001_part calls through Module1: its native types (sizes from the deletes the
// destroyers make; handles are one 8-byte slot holding an object's address), destructors, free
// routines, the plane's dispose and the release of a proxy link.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct CableTraySizeIterator { }
internal struct CableTraySizesElem { }
internal struct CableTrayType { }
internal struct Conduit { }
internal struct ConduitRun { }
internal struct ConduitSettingsElem { }
[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct ConduitSize { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct ConduitSizeIterator { }
internal struct ConduitSizesElem { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct ConduitSizeSet { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct ConduitSizeSettingIterator { }
internal struct ConduitType { }
[StructLayout(LayoutKind.Sequential, Size = 56)] internal struct ConfigurationReloadInfo { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ConfigurationReloadInfoHandle { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ConnectionValidationInfo { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct ConnectionValidationWarning { }
internal struct Connector { }
[StructLayout(LayoutKind.Sequential, Size = 80)] internal struct DesignToFabricationConverter { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct DuctFittingAccessoryDataHandle { }
[StructLayout(LayoutKind.Sequential, Size = 208)] internal struct DuctFittingAndAccessoryConnectorData { }
[StructLayout(LayoutKind.Sequential, Size = 88)] internal struct DuctFittingAndAccessoryData { }
[StructLayout(LayoutKind.Sequential, Size = 56)] internal struct DuctFittingAndAccessoryPressureDropData { }
[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct DuctFittingAndAccessoryPressureDropItem { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct DuctFittingConnectorDataHandle { }
[StructLayout(LayoutKind.Sequential, Size = 160)] internal struct DuctPressureDropData { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct DuctSizeIterator { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct DuctSizeSettingIterator { }
internal struct ElectricalDemandFactorDefinition { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ElectricalDemandFactorValue { }
internal struct ElectricalLoadClassification { }
internal struct ElectricalSetting { }
internal struct ESEntity { }
internal struct ESSchema { }
internal struct FabricationConfiguration { }
[StructLayout(LayoutKind.Sequential, Size = 128)] internal struct FabricationConfigurationInfo { }
[StructLayout(LayoutKind.Sequential, Size = 104)] internal struct FabricationDim { }
[StructLayout(LayoutKind.Sequential, Size = 88)] internal struct FabricationHostedInfo { }
internal struct FabricationPart { }
[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct FabricationPartRouteEnd { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FabricationPartRouteEndHandle { }
internal struct FabricationPartType { }
[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct FabricationRodInfo { }
internal struct FabricationService { }
internal struct FabricationServiceButton { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FabricationServiceButtonHandle { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FabricationServiceHandle { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct FluidTemperatureSetIterator { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct MEPCalculationServerInfo { }
internal struct PanelScheduleData { }
internal struct PanelScheduleSheetInstance { }
internal struct PanelScheduleTemplate { }
internal struct PanelScheduleView { }
[StructLayout(LayoutKind.Sequential, Size = 208)] internal struct PipeFittingAndAccessoryConnectorData { }
[StructLayout(LayoutKind.Sequential, Size = 104)] internal struct PipeFittingAndAccessoryData { }
[StructLayout(LayoutKind.Sequential, Size = 56)] internal struct PipeFittingAndAccessoryPressureDropData { }
[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct PipeFittingAndAccessoryPressureDropItem { }
[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct PipePlumbingFixtureFlowData { }
[StructLayout(LayoutKind.Sequential, Size = 168)] internal struct PipePressureDropData { }
internal struct PipeSegment { }
internal struct Plane { }
internal struct PrimarySizeCriterion { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ProxyLinkHandle { }
internal struct RbsCurve { }
internal struct RbsDistributionSysType { }
internal struct RbsDuctCurve { }
internal struct RbsDuctInsulation { }
internal struct RbsDuctInsulationType { }
internal struct RbsDuctLining { }
internal struct RbsDuctLiningType { }
internal struct RbsDuctSettingsElem { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct RbsDuctSizes { }
internal struct RbsDuctSizesElem { }
internal struct RbsElectricalSystem { }
internal struct RbsFlexDuctCurve { }
internal struct RbsFlexPipeCurve { }
internal struct RbsFlexPipeType { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct RbsFluidTemperature { }
internal struct RbsFluidType { }
internal struct RbsHvacSystem { }
internal struct RbsHvacSystemType { }
internal struct RbsInsulationLiningBase { }
internal struct RbsPipeCurve { }
internal struct RbsPipeInsulation { }
internal struct RbsPipeInsulationType { }
internal struct RbsPipeScheduleType { }
internal struct RbsPipeSettingsElem { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ReservedBlock042 { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ReservedBlock068 { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ReservedBlock069 { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ReservedBlock094 { }

internal struct HandlePositions
{
    internal struct PlaneWrapper { }
}

namespace c
{
    internal struct IDuctFittingAndAccessoryPressureDropServerBridgeCreatorConstructor { }
    internal struct IDuctPressureDropServerBridgeCreatorConstructor { }
    internal struct IPipeFittingAndAccessoryPressureDropServerBridgeCreatorConstructor { }
    internal struct IPipePlumbingFixtureFlowServerBridgeCreatorConstructor { }
    internal struct IPipePressureDropServerBridgeCreatorConstructor { }
}

internal partial class Module1
{
    // Destructors.
    internal static unsafe void DestructDuctFittingConnectorData(DuctFittingAndAccessoryConnectorData* p) { NativeCore.Destruct(p); }
    internal static unsafe void DestructDuctFittingAccessoryData(DuctFittingAndAccessoryData* p) { NativeCore.Destruct(p); }
    internal static unsafe void DestructDuctFittingPressureDropItem(DuctFittingAndAccessoryPressureDropItem* p) { NativeCore.Destruct(p); }
    internal static unsafe void DestructDuctFittingPressureDropData(DuctFittingAndAccessoryPressureDropData* p) { NativeCore.Destruct(p); }
    internal static unsafe void DestructCableTraySizeIterator(CableTraySizeIterator* p) { NativeCore.Destruct(p); }
    internal static unsafe void DestructConduitSizeSettingIterator(ConduitSizeSettingIterator* p) { NativeCore.Destruct(p); }
    internal static unsafe void DestructConduitSize(ConduitSize* p) { NativeCore.Destruct(p); }
    internal static unsafe void DestructConduitSizeIterator(ConduitSizeIterator* p) { NativeCore.Destruct(p); }
    internal static unsafe void DestructConduitSizeSet(ConduitSizeSet* p) { NativeCore.Destruct(p); }
    internal static unsafe void DestructDesignToFabricationConverter(DesignToFabricationConverter* p) { NativeCore.Destruct(p); }
    internal static unsafe void DestructDuctPressureDropData(DuctPressureDropData* p) { NativeCore.Destruct(p); }
    internal static unsafe void DestructElectricalDemandFactorValue(ElectricalDemandFactorValue* p) { NativeCore.Destruct(p); }
    internal static unsafe void DestructFabricationConfigurationInfo(FabricationConfigurationInfo* p) { NativeCore.Destruct(p); }
    internal static unsafe void DestructConnectionValidationWarning(ConnectionValidationWarning* p) { NativeCore.Destruct(p); }
    internal static unsafe void DestructConnectionValidationInfo(ConnectionValidationInfo* p) { NativeCore.Destruct(p); }
    internal static unsafe void DestructConfigurationReloadInfo(ConfigurationReloadInfo* p) { NativeCore.Destruct(p); }
    internal static unsafe void DestructFabricationDim(FabricationDim* p) { NativeCore.Destruct(p); }
    internal static unsafe void DestructFabricationHostedInfo(FabricationHostedInfo* p) { NativeCore.Destruct(p); }
    internal static unsafe void DestructFabricationPartRouteEnd(FabricationPartRouteEnd* p) { NativeCore.Destruct(p); }
    internal static unsafe void DestructFabricationRodInfo(FabricationRodInfo* p) { NativeCore.Destruct(p); }
    internal static unsafe void MEPCalculationServerInfoDtor(MEPCalculationServerInfo* p) { NativeCore.Destruct(p); }
    internal static unsafe void PipeFittingAndAccessoryConnectorDataDtor(PipeFittingAndAccessoryConnectorData* p) { NativeCore.Destruct(p); }
    internal static unsafe void PipeFittingAndAccessoryDataDtor(PipeFittingAndAccessoryData* p) { NativeCore.Destruct(p); }
    internal static unsafe void PipeFittingAndAccessoryPressureDropItemDtor(PipeFittingAndAccessoryPressureDropItem* p) { NativeCore.Destruct(p); }
    internal static unsafe void PipeFittingAndAccessoryPressureDropDataDtor(PipeFittingAndAccessoryPressureDropData* p) { NativeCore.Destruct(p); }
    internal static unsafe void PipePlumbingFixtureFlowDataDtor(PipePlumbingFixtureFlowData* p) { NativeCore.Destruct(p); }
    internal static unsafe void PipePressureDropDataDtor(PipePressureDropData* p) { NativeCore.Destruct(p); }
    internal static unsafe void DuctSizeIteratorDtor(DuctSizeIterator* p) { NativeCore.Destruct(p); }
    internal static unsafe void RbsDuctSizesDtor(RbsDuctSizes* p) { NativeCore.Destruct(p); }
    internal static unsafe void DuctSizeSettingIteratorDtor(DuctSizeSettingIterator* p) { NativeCore.Destruct(p); }
    internal static unsafe void FluidTemperatureSetIteratorDtor(FluidTemperatureSetIterator* p) { NativeCore.Destruct(p); }
    internal static unsafe void RbsFluidTemperatureDtor(RbsFluidTemperature* p) { NativeCore.Destruct(p); }
    internal static unsafe void Dispose(Plane* p) { NativeCore.Destruct(p); }

    // The free routines of the other allocation path.
    internal static unsafe void FreeConduitSize(ConduitSize* p) { NativeCore.Free(p); }
    internal static unsafe void FreeConduitSizeSet(ConduitSizeSet* p) { NativeCore.Free(p); }
    internal static unsafe void FreeElectricalDemandFactorValue(ElectricalDemandFactorValue* p) { NativeCore.Free(p); }
    internal static unsafe void FreeFabricationConfigurationInfo(FabricationConfigurationInfo* p) { NativeCore.Free(p); }
    internal static unsafe void FreeFabricationDim(FabricationDim* p) { NativeCore.Free(p); }
    internal static unsafe void FreeFabricationHostedInfo(FabricationHostedInfo* p) { NativeCore.Free(p); }
    internal static unsafe void FreeFabricationRodInfo(FabricationRodInfo* p) { NativeCore.Free(p); }
    internal static unsafe void DeallocMEPCalculationServerInfo(void* p) { NativeCore.Free(p); }
    internal static unsafe void DeallocRbsDuctSizes(void* p) { NativeCore.Free(p); }
    internal static unsafe void DeallocRbsFluidTemperature(void* p) { NativeCore.Free(p); }

    /// <summary>Destroys the link and gives its 8 bytes back.</summary>
    internal static unsafe void ReleaseNativeProxyLink(ProxyLink* link) { NativeCore.DeleteLink(link, 1); }
}
