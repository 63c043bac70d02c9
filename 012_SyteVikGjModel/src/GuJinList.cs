/*
 * A NorDataList whose ItemType both constructors set to Stirrup, the second after the base takes a
 * collection.
 */
using System.Collections.Generic;
using SyteVik.Data;

namespace SyteVik.GjModel
{
    public class GuJinList : NorDataList
    {
        public GuJinList()
        {
            ItemType = typeof(Stirrup);
        }
        public GuJinList(System.Collections.ICollection c)
            : base(c)
        {
            ItemType = typeof(Stirrup);
        }
    }
}
