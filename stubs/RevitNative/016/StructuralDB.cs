// Stand-in for the native structural database layer that 016_AutodeskRevit calls through Module1:
// its native types (sizes from the deletes the proxies and destructors make; handles and links are
// one 8-byte slot), the allocator under operator new and delete, the destructors, the weak links
// (a link holds its target's address) and the discarded-objects hospice.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ElementIterationOptions { }
/// <summary>
/// The types here without a StructLayout size are empty structs, and sizeof gives 1 for each of
/// them. The native objects are larger, so only pointers to these types carry meaning in this stub.
/// </summary>
internal struct IStructuralConnectionsProvider { }
internal struct JoistSystem { }
internal struct JoistSystemAttr { }
internal struct JoistSystemBase { }
internal struct LineLoadType { }
internal struct LoadBase { }
internal struct LoadCase { }
internal struct LoadCombination { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct LoadComponent { }
internal struct LoadNatureElem { }
internal struct LoadTypeBase { }
internal struct LoadUsageElem { }
[StructLayout(LayoutKind.Sequential, Size = 48)] internal struct ModifyConnectionParametersServiceData { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeCounterHandle { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeHandleHolder { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeLoadComponentHandle { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeRefHandle { }
internal struct PointLoadType { }
internal struct ReferenceableClass { }
[StructLayout(LayoutKind.Sequential, Size = 48)] internal struct SteelConnectionsServiceData { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SteelConnectionsServiceLink { }
internal struct StructuralConnectionApprovalType { }
internal struct StructuralConnectionHandler { }
internal struct StructuralConnectionHandlerType { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct StructuralConnectionMatchType { }
internal struct StructuralConnectionSettings { }
internal struct StructuralConnectionType { }
[StructLayout(LayoutKind.Sequential, Size = 80)] internal struct StructuralConnectionTypeInfoData { }
[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct StructuralConnectionsProviderData { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralConnectionsProviderDataLink { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralConnectionsProviderLink { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct StructuralConnectionsProviderRegistry { }
internal struct StructuralSectionCParallelFlange { }
internal struct StructuralSectionCProfile { }
internal struct StructuralSectionCProfileWithFold { }
internal struct StructuralSectionCProfileWithLips { }
internal struct StructuralSectionCSlopedFlange { }
internal struct StructuralSectionColdFormed { }
internal struct StructuralSectionConcreteCross { }
internal struct StructuralSectionConcreteRectangle { }
internal struct StructuralSectionConcreteRectangleCut { }
internal struct StructuralSectionConcreteRound { }
internal struct StructuralSectionConcreteT { }
internal struct StructuralSectionHotRolled { }
internal struct StructuralSectionIParallelFlange { }
internal struct StructuralSectionISlopedFlange { }
internal struct StructuralSectionISplitParallelFlange { }
internal struct StructuralSectionISplitSlopedFlange { }
internal struct StructuralSectionIWelded { }
internal struct StructuralSectionIWideFlange { }
internal struct StructuralSectionLAngle { }
[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct StructuralSectionsServiceData { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralSectionsServiceDataLink { }
internal struct Trf { }
internal struct WithFill { }

namespace c
{
    internal struct ISteelConnectionsServerBridgeCreatorConstructor { }
    internal struct IStructuralConnectionsProviderBridgeCreatorConstructor { }
    internal struct IStructuralSectionsServerBridgeCreatorConstructor { }
}

internal partial class Module1
{
    // The allocator under operator new (plain and with file and line) and operator delete.
    internal static unsafe void* iqz(uint blockType, ulong nSize, long flags) { return NativeCore.New(nSize); }
    /// <summary>
    /// Only nSize is used: blockType, flags, fileName and line are ignored, and the block is
    /// neither zeroed nor tagged. It is tracked by NativeCore, so it has to be released through iqy
    /// or another NativeCore.Free exactly once.
    /// </summary>
    internal static unsafe void* iqx(uint blockType, ulong nSize, long flags, sbyte* fileName, int line) { return NativeCore.New(nSize); }
    internal static unsafe void iqy(void* p) { NativeCore.Free(p); }

    // Destructors.
    internal static unsafe void inv(LoadComponent* p) { NativeCore.Destruct(p); }
    internal static unsafe void htn(ModifyConnectionParametersServiceData* p) { NativeCore.Destruct(p); }
    internal static unsafe void hto(SteelConnectionsServiceData* p) { NativeCore.Destruct(p); }
    internal static unsafe void htp(StructuralConnectionTypeInfoData* p) { NativeCore.Destruct(p); }
    internal static unsafe void htq(StructuralConnectionMatchType* p) { NativeCore.Destruct(p); }
    internal static unsafe void htr(StructuralConnectionsProviderData* p) { NativeCore.Destruct(p); }
    internal static unsafe void idz(StructuralSectionsServiceData* p) { NativeCore.Destruct(p); }
    internal static unsafe void ilw(StructuralConnectionsProviderRegistry* p) { NativeCore.Destruct(p); }

    // The running application, its hospice, and whether an object no application takes is deleted.
    internal static unsafe RevitApplication* iqp() { return NativeCore.Application; }
    internal static unsafe DiscardedObjectsHospice* hsd(RevitApplication* application) { return NativeCore.Hospice(application); }
    internal static bool iqo() { return NativeCore.DataLoaded; }
    /// <summary>
    /// As with the other discard calls below, the object is only recorded in NativeCore.Discarded
    /// and never deleted, where the native hospice deletes what it receives.
    /// </summary>
    internal static unsafe void grs(DiscardedObjectsHospice* hospice, LoadComponent* p) { NativeCore.Discard(hospice, p); }
    internal static unsafe void gsa(DiscardedObjectsHospice* hospice, ModifyConnectionParametersServiceData* p) { NativeCore.Discard(hospice, p); }
    internal static unsafe void gsc(DiscardedObjectsHospice* hospice, SteelConnectionsServiceData* p) { NativeCore.Discard(hospice, p); }
    internal static unsafe void gsm(DiscardedObjectsHospice* hospice, StructuralConnectionMatchType* p) { NativeCore.Discard(hospice, p); }
    internal static unsafe void gsq(DiscardedObjectsHospice* hospice, StructuralConnectionsProviderData* p) { NativeCore.Discard(hospice, p); }
    internal static unsafe void gtq(DiscardedObjectsHospice* hospice, StructuralSectionsServiceData* p) { NativeCore.Discard(hospice, p); }

    // Weak links: the referenceable part of an object is the object itself.
    internal static unsafe ReferenceableClass* hpj(ReferenceableClass* p) { return p; }
    internal static unsafe void hpk(ProxyLink* link, ReferenceableClass* owner) { NativeCore.Link(link, owner); }
    internal static unsafe void* hpi(ProxyLink* link) { return NativeCore.LinkTarget(link); }
    internal static unsafe void* gnx(StructuralSectionsServiceDataLink* link, uint flags) { return NativeCore.DeleteLink(link, flags); }
    internal static unsafe void* gnz(StructuralConnectionsProviderDataLink* link, uint flags) { return NativeCore.DeleteLink(link, flags); }
    internal static unsafe void* goa(StructuralConnectionsProviderLink* link, uint flags) { return NativeCore.DeleteLink(link, flags); }
    internal static unsafe void* gob(SteelConnectionsServiceLink* link, uint flags) { return NativeCore.DeleteLink(link, flags); }
}
