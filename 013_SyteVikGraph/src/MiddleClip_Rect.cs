using SyteVik.Data;

namespace SyteVik.Graph
{
    /// <summary>
    /// 中间线，存储到CADPoly层。格式是切片算法需要的格式。
    /// TypeID不同于Poly
    /// 输出数据参考于Poly. 没有控制点数据
    /// </summary>
    public class MiddleClip_Rect : Segment
    {
        /// <summary>
        /// Holds only the start and end points it inherits from Segment.
        /// </summary>
        public MiddleClip_Rect() { }
    }
}
