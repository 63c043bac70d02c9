/*
 * A NorDataList whose ItemType both constructors set to LineType, so it holds line type
 * definitions.
 */
using System.Collections.Generic;
using SyteVik.Data;

namespace SyteVik.Graph
{
    /// <summary>
    /// 线型集
    /// </summary>
    public class LineTypes : NorDataList
    {
        public LineTypes() { ItemType = typeof(LineType); }
        public LineTypes(System.Collections.ICollection c) : base(c) { ItemType = typeof(LineType); }
    }
}
