/*
 * An EntityCollection subclass with only an empty constructor, so it behaves exactly as its base.
 */
using SyteVik.Data;

namespace SyteVik.Graph
{
    /// <summary>
    /// 中间数据体ClipList，存储到图像局部边界与概念边界内，优化计算结果
    /// TypeID不同于PolyHatch
    /// </summary>
    public class MiddleClipList : EntityCollection
    {
        public MiddleClipList() { }
    }
}
