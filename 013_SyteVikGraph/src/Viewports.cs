using SyteVik.Data;

namespace SyteVik.Graph
{
    /// <summary>
    /// The floating viewports of a Layout. Items carry their ObjManager ids in the stream.
    /// </summary>
    public class Viewports : NorDataList
    {
    }
}
