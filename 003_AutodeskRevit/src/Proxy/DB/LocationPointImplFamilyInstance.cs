/*
 * Location-point implementation for family instances that adds nothing and passes the location
 * straight to its base.
 */
using System.Diagnostics.CodeAnalysis;
using Autodesk.Revit.Proxy.Exceptions;
namespace Autodesk.Revit.Proxy.DB
{
    class LocationPointImplFamilyInstance : LocationPointImpl
    {
        public LocationPointImplFamilyInstance(Autodesk.Revit.Proxy.DB.LocationProxy pLocation) : base(pLocation)
        {
        }

    }

}
