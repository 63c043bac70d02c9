using System;
using Autodesk.Revit.Proxy.DB;

internal partial class Module1
{
    /// <summary>
    /// Wraps a folder item info, a 16-byte value, as its proxy. The proxy deletes what it holds, so
    /// it gets its own copy of the caller's value.
    /// </summary>
    internal unsafe static void CopyFolderItemInfoToManaged(FolderItemInfo* nativeObj, ref FolderItemInfoProxy managedObj)
    {
        if (nativeObj == null)
        {
            managedObj = null;
            return;
        }
        void* copy = NativeCore.New(16UL);
        Buffer.MemoryCopy(nativeObj, copy, 16, 16);
        managedObj = new FolderItemInfoProxy((FolderItemInfo*)copy, true);
    }
}
