/*
 * NonStructural is 0, making it this enum's default value.
 */
namespace Autodesk.Revit.Proxy.DB.Structure
{
    enum StructuralTypeProxy
    {
        NonStructural = 0,
    }
}
