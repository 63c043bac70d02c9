/*
 * Family-instance wrapper adding nothing of its own; each constructor forwards the native pointer
 * to the base, one with an explicit ownership flag.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.DB;
namespace Autodesk.Revit.Proxy.DB
{
    class PanelProxy : FamilyInstanceProxy
    {
        internal unsafe PanelProxy(global::FamilyInstance * @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }

        internal unsafe PanelProxy(global::FamilyInstance * @object) : base(@object)
        {
        }
    }

}
