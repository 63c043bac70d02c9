using System;
using Autodesk.Revit.Proxy.DB.Structure;

internal partial class Module1
{
    // The Refs and proxies call operator new and the sized delete under these names.
    internal static unsafe void* @new(ulong nSize) { return gbz(nSize); }

    internal static unsafe void delete(void* p, ulong nSize) { gca(p); }

    //
    // void __cdecl T_APIStructuralConnectionMatchTypeProxyTypeConverter_NativeToManaged(
    //      StructuralConnectionMatchType*,
    //      Autodesk::Revit::Proxy::DB::Structure::StructuralConnectionMatchTypeProxy^* )
    //
    internal static unsafe void gef(StructuralConnectionMatchType* nativeObj, ref StructuralConnectionMatchTypeProxy managedObj)
    {
        if (nativeObj == null)
        {
            managedObj = null;
        }
        else
        {
            // The proxy deletes what it holds, so it gets a copy of the caller's value.
            void* copy = gbz(24UL);
            Buffer.MemoryCopy(nativeObj, copy, 24, 24);
            managedObj = new StructuralConnectionMatchTypeProxy((StructuralConnectionMatchType*) copy);
        }
    }
}
