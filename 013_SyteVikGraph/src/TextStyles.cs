/*
 * A NorDataList whose ItemType is set to TextStyle by both constructors, including the one that
 * copies an existing collection.
 */
using System.Collections;
using SyteVik.Data;

namespace SyteVik.Graph
{
    /// <summary>
    /// 字体定义的容器
    /// </summary>
    public class TextStyles : NorDataList
    {
        public TextStyles()
        {
            base.ItemType = typeof(TextStyle);
        }
        public TextStyles(ICollection c)
            : base(c)
        {
            base.ItemType = typeof(TextStyle);
        }
    }
}
