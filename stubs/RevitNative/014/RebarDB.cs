// Stand-in for the native rebar database layer that 014_AutodeskRevit calls through Module1: its
// native types (handle blocks and weak-pointer targets are one 8-byte slot), the destructors, the
// memory release, the shape constraints' factories (a fresh block each; the parameters stay with
// the host), the weak pointers' deallocation and the application's proxy data cache.
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Structure;

internal struct FabricSheetType { }
internal struct FabricWireItem { }
internal struct FabricWireType { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeBlockTango { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeBlockUniform { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeBlockVictor { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeHandleCell { }
/// <summary>8 bytes: a weak pointer, the address of its target.</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeTargetA { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeTargetB { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeTargetC { }
internal struct PathReinSpanSymbol { }
internal struct PathReinforcement { }
internal struct PathReinforcementType { }
internal struct Rebar { }
internal struct RebarBarType { }
internal struct RebarConstrainedHandle { }
internal struct RebarConstraint { }
internal struct RebarConstraintsManager { }
internal struct RebarContainer { }
internal struct RebarContainerItem { }
internal struct RebarContainerParameterManager { }
internal struct RebarContainerType { }
internal struct RebarCoupler { }
internal struct RebarHookType { }
internal struct RebarHostData { }
internal struct RebarInSystem { }
internal struct RebarReinforcementData { }
internal struct RebarRoundingManager { }
internal struct RebarShape { }
internal struct RebarShapeConstraint { }
internal struct RebarShapeConstraint180DegreeBendArcLength { }
internal struct RebarShapeConstraint180DegreeBendRadius { }
internal struct RebarShapeConstraint180DegreeDefaultBend { }
internal struct RebarShapeConstraintAngleFromFixedDir { }
internal struct RebarShapeConstraintArcLength { }
internal struct RebarShapeConstraintChordLength { }
internal struct RebarShapeConstraintCircumference { }
internal struct RebarShapeConstraintDiameter { }
internal struct RebarShapeConstraintEdgeLength { }
internal struct RebarShapeConstraintFixedEdgeDir { }
internal struct RebarShapeConstraintProjectedEdgeLength { }
internal struct RebarShapeConstraintRadius { }
internal struct RebarShapeConstraintSagittaLength { }
internal struct RebarShapeDefinitionByArc { }
internal struct RebarShapeDefinitionBySegments { }
internal struct RebarShapeEdge { }
internal struct RebarShapeVertex { }
internal struct ReinforcementData { }

internal partial class Module1
{
    // Destructors and the memory release that follows them.
    internal static unsafe void delete_RebarHostData(RebarHostData* p) { NativeCore.Destruct(p); }
    internal static unsafe void delete_RebarContainerParameterManager(RebarContainerParameterManager* p) { NativeCore.Destruct(p); }
    internal static unsafe void delete_RebarShapeConstraint(RebarShapeConstraint* p) { NativeCore.Destruct(p); }
    internal static unsafe void deallocate_memory(void* p) { NativeCore.Free(p); }

    // The running application, its proxy data cache, and whether an object no application takes is deleted.
    internal static unsafe RevitApplication* getRevitInstance() { return NativeCore.Application; }
    internal static unsafe DiscardedObjectsHospice* get_ProxyDataCache(RevitApplication* application) { return NativeCore.Hospice(application); }
    /// <summary>
    /// The pointer is only appended to NativeCore.Discarded, and nothing here ever deletes it, so
    /// the list keeps growing. The native hospice deletes its discarded objects later.
    /// </summary>
    internal static unsafe void clearCSharpDataWithoutManagedDeleteByRAO(DiscardedObjectsHospice* cache, void* p) { NativeCore.Discard(cache, p); }
    internal static bool existGlobalInternalData() { return NativeCore.DataLoaded; }

    // Weak pointers: a count of 1 frees one.
    internal static unsafe void deallocate_NativeTargetA(NativeTargetA* p, uint count) { NativeCore.Free(p); }
    internal static unsafe void deallocate_NativeTargetB(NativeTargetB* p, uint count) { NativeCore.Free(p); }
    internal static unsafe void deallocate_NativeTargetC(NativeTargetC* p, uint count) { NativeCore.Free(p); }

    // Shape constraint factories.
    private static unsafe void* NewConstraint() { return NativeCore.New((ulong)sizeof(RebarShapeConstraint)); }
    /// <summary>
    /// Each factory ignores its arguments and returns a block of sizeof(RebarShapeConstraint),
    /// which is 1 byte for this empty struct, straight from Marshal.AllocHGlobal, so it is not
    /// zeroed. A native constructor instead builds a whole constraint from the parameter id,
    /// reference types and direction, so the returned block holds no constraint state to read back.
    /// </summary>
    internal static unsafe void* new_RebarShapeConstraint180DegreeBendArcLength(ElementIdProxy paramId) { return NewConstraint(); }
    internal static unsafe void* new_RebarShapeConstraint180DegreeBendRadius(ElementIdProxy paramId, RebarShapeArcReferenceTypeProxy refType) { return NewConstraint(); }
    internal static unsafe void* new_RebarShapeConstraint180DegreeDefaultBend() { return NewConstraint(); }
    internal static unsafe void* new_RebarShapeConstraintAngleFromFixedDir(ElementIdProxy paramId, int sign, UVProxy direction) { return NewConstraint(); }
    internal static unsafe void* new_RebarShapeConstraintArcLength(ElementIdProxy paramId) { return NewConstraint(); }
    internal static unsafe void* new_RebarShapeConstraintChordLength(ElementIdProxy paramId) { return NewConstraint(); }
    internal static unsafe void* new_RebarShapeConstraintCircumference(ElementIdProxy paramId, RebarShapeArcReferenceTypeProxy refType) { return NewConstraint(); }
    internal static unsafe void* new_RebarShapeConstraintDiameter(ElementIdProxy paramId, RebarShapeArcReferenceTypeProxy refType) { return NewConstraint(); }
    internal static unsafe void* new_RebarShapeConstraintFixedEdgeDir(UVProxy dir) { return NewConstraint(); }
    internal static unsafe void* new_RebarShapeConstraintSegmentLength(ElementIdProxy paramId, RebarShapeSegmentEndReferenceTypeProxy refType0, RebarShapeSegmentEndReferenceTypeProxy refType1) { return NewConstraint(); }
}
