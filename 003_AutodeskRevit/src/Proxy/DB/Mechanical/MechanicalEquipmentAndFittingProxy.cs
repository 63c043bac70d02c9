/*
 * Two MEP model wrappers, one for equipment and one for fittings, each built from a family
 * instance and adding no behaviour beyond the base.
 */
using System.Diagnostics.CodeAnalysis;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.DB.Electrical;
namespace Autodesk.Revit.Proxy.DB.Mechanical
{
    class MechanicalEquipmentProxy : MEPModelProxy
    {
        internal MechanicalEquipmentProxy(Autodesk.Revit.Proxy.DB.FamilyInstanceProxy familyInstance) : base(familyInstance)
        {
        }

    }


    class MechanicalFittingProxy : MEPModelProxy
    {
        internal MechanicalFittingProxy(Autodesk.Revit.Proxy.DB.FamilyInstanceProxy familyInstance) : base(familyInstance)
        {
        }

    }

}
