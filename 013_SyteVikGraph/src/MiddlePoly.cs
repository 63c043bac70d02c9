using SyteVik.Data;

namespace SyteVik.Graph
{
    /// <summary>
    /// 中间线，存储到CADPoly层。格式是切片算法需要的格式。
    /// TypeID不同于Poly
    /// 输出数据参考于Poly. 没有控制点数据
    /// </summary>
    public class MiddlePoly : EntityCollection
    {
        /// <summary>
        /// Adds no data to EntityCollection. Its identity is the type itself.
        /// </summary>
        public MiddlePoly() { }
    }

    /// <summary>
    /// 中间线，存储到CADFill层。格式是切片算法需要的格式。不参与概念边线的生成计算
    /// TypeID不同于Poly
    /// 输出数据参考于Poly. 没有控制点数据
    /// </summary>
    public class MiddleFill : MiddlePoly
    {
        /// <summary>
        /// Same data as MiddlePoly. It is a subclass so fill lines can be kept apart from poly
        /// lines.
        /// </summary>
        public MiddleFill() { }
    }
}
