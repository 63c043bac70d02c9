/*
 * Declares a group type that adds nothing to the GrpCell it extends.
 */
using SyteVik.Data;
using SyteVik.Graph;


namespace SyteVik.GjModel
{
    public class GraphGroup : GrpCell
    {
        public GraphGroup()
        {
        }
    }
}
