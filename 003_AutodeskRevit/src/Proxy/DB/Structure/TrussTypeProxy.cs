/*
 * Truss-type wrapper over a native family symbol; both constructors forward to the base, one of
 * them passing the caller's ownership flag.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;
namespace Autodesk.Revit.Proxy.DB.Structure
{
    class TrussTypeProxy : Autodesk.Revit.Proxy.DB.FamilySymbolProxy
    {
        internal unsafe TrussTypeProxy(global::FamilySymbol * @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }

        internal unsafe TrussTypeProxy(global::FamilySymbol * @object) : base(@object)
        {
        }
    }

}
