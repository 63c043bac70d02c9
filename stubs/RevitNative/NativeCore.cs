// Stand-in for Revit's native core under the proxy assemblies (linked into each of them): the
// native types several proxy folders share, the core's heap, the destructors of its objects, the
// running application with its discarded-objects hospice, whether the core's data is loaded, and
// the weak links to native objects. Blocks come from Marshal.AllocHGlobal; the live ones are
// tracked, so a double free or a leak shows, and freeing a block clears the links to it.
// Destructors only count. No host application runs unless a caller starts one; the data is loaded
// unless a caller says otherwise.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal struct RevitApplication { }
internal partial struct DiscardedObjectsHospice { }
/// <summary>8 bytes: the address of the linked object.</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ProxyLink { }
internal struct ControlledConstDocAccess { }
internal struct FamilyInstance { }
internal struct GCurve { }
internal struct GNode { }
internal struct Level { }
internal struct SketchPlane { }
internal struct Pick { }
internal struct ADocument { }
internal struct DBView { }
internal struct Element { }
/// <summary>8 bytes: the value.</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Int64Wrapper { }
/// <summary>The point's coordinates, as doubles from its start.</summary>
internal struct ProjPt { }

internal static unsafe class NativeCore
{
    private static readonly HashSet<IntPtr> s_live = new HashSet<IntPtr>();
    private static readonly HashSet<IntPtr> s_links = new HashSet<IntPtr>();

    /// <summary>Objects handed to the hospice, which the host deletes later.</summary>
    internal static readonly List<IntPtr> Discarded = new List<IntPtr>();

    /// <summary>Destructor calls so far.</summary>
    internal static int Destructed;

    /// <summary>The running host application; null while none runs.</summary>
    internal static RevitApplication* Application;

    /// <summary>Whether the core's data is loaded; with no application, finalizers delete owned objects only then.</summary>
    internal static bool DataLoaded = true;

    internal static void* New(ulong size)
    {
        IntPtr p = Marshal.AllocHGlobal((IntPtr)(long)size);
        lock (s_live) s_live.Add(p);
        return (void*)p;
    }

    internal static void Free(void* p)
    {
        if (p == null)
            return;
        lock (s_live)
        {
            if (!s_live.Remove((IntPtr)p))
                throw new InvalidOperationException("Freeing a block that is not live: 0x" + ((long)p).ToString("x"));
            // The address may be handed out again: links to the block must not resolve to the next one.
            s_links.Remove((IntPtr)p);
            foreach (IntPtr link in s_links)
            {
                if (*(void**)link == p)
                    *(void**)link = null;
            }
        }
        Marshal.FreeHGlobal((IntPtr)p);
    }

    internal static bool IsLive(void* p)
    {
        lock (s_live) return s_live.Contains((IntPtr)p);
    }

    internal static int LiveBlocks
    {
        get { lock (s_live) return s_live.Count; }
    }

    internal static void Destruct(void* p)
    {
        Destructed++;
    }

    /// <summary>Deletes an object through its virtual destructor.</summary>
    internal static void Delete(void* p)
    {
        Destruct(p);
        Free(p);
    }

    /// <summary>A scalar deleting destructor of a link: frees it when bit 0 of the flags is set.</summary>
    internal static void* DeleteLink(void* link, uint flags)
    {
        Destruct(link);
        if ((flags & 1) != 0)
            Free(link);
        return link;
    }

    /// <summary>The application keeps its hospice at its own address.</summary>
    internal static DiscardedObjectsHospice* Hospice(RevitApplication* application)
    {
        return (DiscardedObjectsHospice*)application;
    }

    internal static void Discard(DiscardedObjectsHospice* hospice, void* p)
    {
        Discarded.Add((IntPtr)p);
    }

    internal static void Link(ProxyLink* link, void* target)
    {
        *(void**)link = target;
        lock (s_live) s_links.Add((IntPtr)link);
    }

    /// <summary>The linked object, or null once it has been freed.</summary>
    internal static void* LinkTarget(ProxyLink* link)
    {
        void* target = *(void**)link;
        return IsLive(target) ? target : null;
    }
}

internal partial class Module1
{
    internal static unsafe void validateManagedInstance(void* link)
    {
        if (link == null)
            throw new InvalidOperationException("The proxy holds no link to a native object.");
    }

    internal static unsafe void validateNativeInstance(void* nativeObject)
    {
        if (nativeObject == null)
            throw new InvalidOperationException("The native object the proxy refers to no longer exists.");
    }
}
