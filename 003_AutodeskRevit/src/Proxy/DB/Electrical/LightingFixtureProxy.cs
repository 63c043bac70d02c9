/*
 * Lighting fixture wrapper built from a family instance, inheriting all of its behaviour from the
 * base.
 */
using Autodesk.Revit.Proxy.Exceptions;
namespace Autodesk.Revit.Proxy.DB.Electrical
{
    class LightingFixtureProxy : MEPModelProxy
    {
        internal LightingFixtureProxy(Autodesk.Revit.Proxy.DB.FamilyInstanceProxy familyInstance) : base(familyInstance)
        {
        }

    }

}
