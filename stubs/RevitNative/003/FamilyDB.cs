// Stand-in for the native family database layer that 003_AutodeskRevit calls through Module1:
// its native types (sizes from the deletes the proxies make), destructors, weak links,
// discarded-objects hospice and the C runtime's _finite. A placement reference keeps its name as
// a NUL-terminated UTF-16 string at its start.
using System.Runtime.InteropServices;

internal struct ColumnAttachment { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ColumnAttachmentLink { }
internal struct ControlledDocAccess { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FamilyPointLink { }
[StructLayout(LayoutKind.Sequential, Size = 120)] internal struct FamilyPointLocation { }
[StructLayout(LayoutKind.Sequential, Size = 144)] internal struct FamilyPointPlacementReference { }
internal struct FamilySymbol { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct GenericWeakLink { }
internal struct NativeString { }

internal partial class Module1
{
    internal static unsafe void DestroyColumnAttachmentLink(ColumnAttachmentLink* link, uint flags) { NativeCore.DeleteLink(link, flags); }
    internal static unsafe void DestroyFamilyPointLink(FamilyPointLink* link, uint flags) { NativeCore.DeleteLink(link, flags); }
    internal static unsafe void DestroyGenericWeakLink(GenericWeakLink* link, uint flags) { NativeCore.DeleteLink(link, flags); }
    internal static unsafe void* GetProxyLinkTarget(ProxyLink* link) { return NativeCore.LinkTarget(link); }

    internal static int _finite(double x) { return double.IsNaN(x) || double.IsInfinity(x) ? 0 : 1; }

    internal static unsafe void ReleaseColumnAttachment(ColumnAttachment* p) { NativeCore.Destruct(p); }
    internal static unsafe void ReleaseFamilyPointLocation(FamilyPointLocation* p) { NativeCore.Destruct(p); }
    internal static unsafe void ReleasePointPlacementReference(FamilyPointPlacementReference* p) { NativeCore.Destruct(p); }
    internal static unsafe void ReleaseFilterHandle(void* p) { NativeCore.Free(p); }

    internal static unsafe RevitApplication* GetRevitApplication() { return NativeCore.Application; }
    internal static unsafe DiscardedObjectsHospice* GetDiscardedObjectsHospice(RevitApplication* application) { return NativeCore.Hospice(application); }
    internal static unsafe void DiscardColumnAttachment(DiscardedObjectsHospice* hospice, ColumnAttachment* p) { NativeCore.Discard(hospice, p); }
    internal static unsafe void DiscardFamilyPointLocation(DiscardedObjectsHospice* hospice, FamilyPointLocation* p) { NativeCore.Discard(hospice, p); }
    /// <summary>Whether the core's data is loaded: only then is an object that no application takes deleted.</summary>
    internal static bool GetDefaultLoadFlag() { return NativeCore.DataLoaded; }

    internal static unsafe NativeString* GetPointPlacementName(FamilyPointPlacementReference* reference) { return (NativeString*)reference; }
    internal static unsafe char* GetStringBuffer(NativeString* s) { return (char*)s; }
}
