/*
 * Tag-type wrapper over a native family symbol; both constructors forward to the base, one of them
 * passing the caller's ownership flag.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;
namespace Autodesk.Revit.Proxy.DB.Architecture
{
    class RoomTagTypeProxy : FamilySymbolProxy
    {
        internal unsafe RoomTagTypeProxy(global::FamilySymbol * @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }

        internal unsafe RoomTagTypeProxy(global::FamilySymbol * @object) : base(@object)
        {
        }
    }


}
