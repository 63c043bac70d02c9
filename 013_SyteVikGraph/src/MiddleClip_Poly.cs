/*
 * An empty EntityCollection subclass; all behaviour comes from EntityCollection.
 */
using SyteVik.Data;

namespace SyteVik.Graph
{
    /// <summary>
    /// 中间数据体ClipPoly
    /// </summary>
    public class MiddleClip_Poly : EntityCollection
    {
        public MiddleClip_Poly() { }
    }
}
