/*
 * An EntityCollection subclass that adds only an empty constructor, inheriting all data,
 * serialization and its TypeId.
 */
using SyteVik.Data;

namespace SyteVik.Graph
{
    /// <summary>
    /// 中间数据体PolyHatch，存储到概念地块ConView层的概念边线外。是PolyHatch再次计算的结果。
    /// TypeID不同于PolyHatch
    /// 输出数据参考与PolyHatch。没有控制点数据
    /// </summary>
    public class MiddleHatch : EntityCollection
    {
        public MiddleHatch() { }
    }
}
