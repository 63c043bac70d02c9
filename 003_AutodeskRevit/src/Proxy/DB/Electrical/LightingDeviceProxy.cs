/*
 * Lighting device wrapper built from a family instance, with all behaviour inherited from its
 * base.
 */
using Autodesk.Revit.Proxy.Exceptions;
namespace Autodesk.Revit.Proxy.DB.Electrical
{
    class LightingDeviceProxy : MEPModelProxy
    {
        internal LightingDeviceProxy(Autodesk.Revit.Proxy.DB.FamilyInstanceProxy familyInstance) : base(familyInstance)
        {
        }

    }

}
