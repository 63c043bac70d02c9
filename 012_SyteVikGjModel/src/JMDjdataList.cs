/*
 * Typed list for JMDjdata items. Both constructors set ItemType, the second only after the base
 * has taken the collection.
 */
namespace SyteVik.GjModel
{
    using SyteVik.Data;


	public class JMDjdataList : NorDataList
	{
        public JMDjdataList() 
        {
            this.ItemType = typeof(JMDjdata) ;
        }

        public JMDjdataList(System.Collections.ICollection c) : base(c)
        {
            this.ItemType = typeof(JMDjdata) ;
        }
	}
}
