/*
 * Tag-type wrapper over a native family symbol; both constructors forward to the base, one of them
 * passing the caller's ownership flag.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;
namespace Autodesk.Revit.Proxy.DB.Mechanical
{
    class SpaceTagTypeProxy : FamilySymbolProxy
    {
        internal unsafe SpaceTagTypeProxy(global::FamilySymbol * @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }

        internal unsafe SpaceTagTypeProxy(global::FamilySymbol * @object) : base(@object)
        {
        }
    }


}
