using SyteVik.Data;

namespace SyteVik.Graph
{
    /// <summary>
    /// 带分界线的封闭海域填充
    /// 子实体为分界元素，主体为父实体
    /// 分界元素可支持自相交
    /// </summary>
    public class PolyHatch : EntityCollection
    {
        /// <summary>
        ///  实体类型ID
        /// </summary>
        public override int TypeId
        {
            // The boundary elements are the child entities. This ID is what marks the collection
            // as a hatch.
            get { return (int)EntityType.PolyHatchTypeID; }
        }
    }
}
