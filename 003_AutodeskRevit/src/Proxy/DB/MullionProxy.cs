/*
 * Family-instance wrapper with no behaviour of its own; both constructors forward the native
 * pointer to the base, one with an explicit ownership flag.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.DB;
namespace Autodesk.Revit.Proxy.DB
{
    class MullionProxy : FamilyInstanceProxy
    {
        internal unsafe MullionProxy(global::FamilyInstance * @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }

        internal unsafe MullionProxy(global::FamilyInstance * @object) : base(@object)
        {
        }
    }

}
