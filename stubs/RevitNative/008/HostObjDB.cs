// Stand-in for the native host-object layer (walls, floors, roofs) that 008_part calls through
// Module1, and for the C++ runtime pieces under it: its native types (sizes from the deletes the
// destroyers make), destructors and free routines, the character and byte allocators, the string
// reset and the ATL block release. A std string is laid out as the runtime lays it out: a 16-byte
// small buffer or the heap pointer at 0, the length at 16, the capacity at 24.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 48)] internal struct AnalyticalPropertiesCell { }
internal struct Ceiling { }
internal struct CeilingAndFloor { }
internal struct CompoundCeilingType { }
[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct CompoundStructure { }
internal struct CompoundStructureLayer { }
internal struct CurtaSystem { }
internal struct CurtaSystemAttr { }
internal struct CurtaSystemBase { }
internal struct CurtainGridLine { }
internal struct DefaultDivideSettings { }
internal struct DividedSurface { }
internal struct EdgeSlabAttr { }
/// <summary>4 bytes: the id's integer.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ElementId { }
internal struct FaceWall { }
internal struct FasciaAttr { }
internal struct FieldLocation { }
internal struct Floor { }
internal struct FloorAttributes { }
internal struct GutterAttr { }
internal struct HostObj { }
internal struct HostObjAttr { }
internal struct InteriorElev { }
internal struct OpeningBase { }
internal struct ProfileRoof { }
internal struct Roof { }
internal struct RoofAttributesBase { }
internal struct RoofBase { }
internal struct StructuralWallUsageFilter { }
internal struct SweepHostAttr { }
internal struct ThreadSafeReferenceCount { }
internal struct UVInitGarbage { }
internal struct VWall { }
internal struct WallFoundation { }
internal struct WallFoundationType { }
[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct WallSweepInfo { }
internal struct aaq { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct bco { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct bcp { }
/// <summary>8 bytes: the address of the object it holds.</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct bou { }

namespace ATL
{
    internal struct bef { }
}

namespace std
{
    /// <summary>A string of char.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct pf { }
    /// <summary>A string of wchar_t.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct pg { }
    internal struct xr { }
    internal struct xs { }
    internal struct xt { }
    internal struct xu { }
    internal struct xy { }
    internal struct xz { }
    internal struct ya { }
    internal struct yb { }
    internal struct zm { internal struct _Bxty { } }
    internal struct zo { internal struct _Bxty { } }
    internal struct _Nil { }
    internal struct av { }
}

internal partial class Module1
{
    // Destructors, and the free routines of the other allocation path.
    internal static unsafe void kgt(AnalyticalPropertiesCell* p) { NativeCore.Destruct(p); }
    internal static unsafe void jxn(CompoundStructure* p) { NativeCore.Destruct(p); }
    internal static unsafe void jxt(WallSweepInfo* p) { NativeCore.Destruct(p); }
    internal static unsafe void jwb(void* p) { NativeCore.Free(p); }
    internal static unsafe void jxm(void* p) { NativeCore.Free(p); }
    internal static unsafe void jwj(void* p) { NativeCore.Free(p); }

    // The allocators of char (two bytes) and of bytes, and their deallocators (which the Fill…
    // functions call: they give the buffer back).
    internal static unsafe char* ipn(ulong count, long hint, bool tryHarder) { return (char*)NativeCore.New(count * 2); }
    internal static unsafe sbyte* ipo(ulong count, long hint, bool tryHarder) { return (sbyte*)NativeCore.New(count); }
    internal static unsafe void ipm(char* p, ulong count) { NativeCore.Free(p); }
    internal static unsafe void ipl(sbyte* p, ulong count) { NativeCore.Free(p); }

    internal static unsafe void ily(ATL.bef* p) { NativeCore.Free(p); }

    // A string's reset: a built string gives back its heap buffer; then it is empty in its small buffer.
    internal static unsafe void ims(std.pf* s, bool built, ulong newSize) { Tidy(s, built, newSize, 1); }
    internal static unsafe void inm(std.pg* s, bool built, ulong newSize) { Tidy(s, built, newSize, 2); }

    private static unsafe void Tidy(void* s, bool built, ulong newSize, int charSize)
    {
        ulong* words = (ulong*)s;
        ulong small = (ulong)(16 / charSize);
        if (built && words[3] >= small)
            NativeCore.Free(*(void**)s);
        words[3] = small - 1;
        words[2] = newSize;
        for (int i = 0; i < charSize; i++)
            ((byte*)s)[(int)newSize * charSize + i] = 0;
    }
}
