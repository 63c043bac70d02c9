// Stand-in for the native essentials layer (views, lighting, strings, allocators) that 002_part
// calls through Module1: its native types (an element id is an int at offset 0, a handle one 8-byte
// slot, sizes from the deletes), the char and byte allocators, the ATL block release, the
// destructors, memcpy_s, and the string buffer (a string keeps its characters NUL-terminated at
// its start).
using System.Runtime.InteropServices;

internal struct AString { }
internal struct AdvancedLossFactor { }
internal struct AllocatorTag { }
internal struct AngularDim { }
internal struct AtlBlockHeader { }
internal struct BasePoint { }
internal struct BasicLossFactor { }
internal struct BlendElem { }
internal struct BoundedSpace { }
internal struct BrowserOrganization { }
internal struct ByteAllocator { }
internal struct BytePointerAllocator { }
internal struct CharAllocator { }
internal struct CharPointerAllocator { }
internal struct CircleLightShape { }
internal struct ConnectorElem { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct CurveByPointsUtils { }
internal struct CurveElem { }
internal struct CurveElementFilter { }
internal struct CustomInitialColor { }
internal struct DBView3d { }
internal struct DBViewAnonDrafting { }
internal struct DBViewDrafting { }
internal struct DBViewPlan { }
internal struct DBViewRendering { }
internal struct DBViewSchedule { }
internal struct DBViewSection { }
internal struct DimensionStyle { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ElementId { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct FolderItemInfo { }
internal struct GArc { }
internal struct GEdge { }
internal struct GRenderSettings { }
internal struct PlanViewRange { }
internal struct ReferencePoint { }
internal struct ScheduleSchema { }
internal struct ViewOrientation3D { }
internal struct ViewScheduleExportOptions { }
internal struct Viewport { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct bgt { }

internal partial class Module1
{
    // Allocators: count chars (two bytes each) or bytes; deallocation takes the same count.
    internal static unsafe char* jjf(ulong count, int alignment, bool check) { return (char*)NativeCore.New(count * sizeof(char)); }
    internal static unsafe sbyte* jjg(ulong count, int alignment, bool check) { return (sbyte*)NativeCore.New(count); }
    internal static unsafe void jje(char* p, ulong count) { NativeCore.Free(p); }
    internal static unsafe void jfr(AtlBlockHeader* block) { NativeCore.Free(block); }

    // memcpy_s: refuses to copy more than the destination holds.
    internal static unsafe void lql(void* dst, ulong dstSize, void* src, ulong count) { System.Buffer.MemoryCopy(src, dst, dstSize, count); }

    internal static unsafe char* lvi(AString* s) { return (char*)s; }

    // Destructors.
    internal static unsafe void mae(FolderItemInfo* p) { NativeCore.Destruct(p); }
    internal static unsafe void mai(CurveByPointsUtils* p) { NativeCore.Destruct(p); }
}
