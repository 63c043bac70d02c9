using System;
using Autodesk.Revit.Proxy.DB.Structure;

internal partial class Module1
{
    // The Refs and proxies call the sized delete under this name.
    internal static unsafe void delete(void* p, ulong nSize) { delete(p); }

    //
    // void __cdecl T_APIStructuralConnectionMatchTypeProxyTypeConverter_NativeToManaged(
    //      StructuralConnectionMatchType*,
    //      Autodesk::Revit::Proxy::DB::Structure::StructuralConnectionMatchTypeProxy^* )
    //
    internal static unsafe void CopyStructuralConnectionMatchTypeToManaged(StructuralConnectionMatchType* nativeObj, ref StructuralConnectionMatchTypeProxy managedObj)
    {
        if (nativeObj == null)
        {
            managedObj = null;
        }
        else
        {
            // The proxy deletes what it holds, so it gets a copy of the caller's value.
            void* copy = @new(24UL);
            Buffer.MemoryCopy(nativeObj, copy, 24, 24);
            managedObj = new StructuralConnectionMatchTypeProxy((StructuralConnectionMatchType*) copy);
        }
    }
}
