using Autodesk.Revit.DB;

namespace TranToRevit
{
    /// <summary>The calls whose form differs between Revit versions, in the form of the API in use.</summary>
    public static class DiffFunctionCode
    {
        /// <summary>The element's parameter of that display name, or null.</summary>
        public static Parameter GetElementParameter(Element element, string name)
        {
            return element.LookupParameter(name);
        }

        /// <summary>A new level at the elevation, in feet.</summary>
        public static Level CreateNewLevel(Document doc, double elevation)
        {
            return Level.Create(doc, elevation);
        }
    }
}
