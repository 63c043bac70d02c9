/*
 * A NorDataList whose two constructors both set ItemType to GjcsLiangRec; the second does so after
 * passing an existing collection to the base constructor.
 */
using System.Collections.Generic;

using SyteVik.Data;

namespace SyteVik.GjModel {
    /// <summary>
    /// 梁构件对象列表
    /// </summary>
    public class LiangGjcsList : NorDataList
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public LiangGjcsList()
        {
            this.ItemType = typeof(GjcsLiangRec);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public LiangGjcsList(System.Collections.ICollection c)
            : base(c)
        {
            this.ItemType = typeof(GjcsLiangRec);
        }
    }
}
