/*
 * A NorDataList whose item type is set to ZongJin by both constructors.
 */
using SyteVik.Graph;
using SyteVik.Data;

namespace SyteVik.GjModel
{
	public class ZongJinList : NorDataList
	{



		public ZongJinList()
		{
			ItemType = typeof(ZongJin);
		}

		public ZongJinList(System.Collections.ICollection c)
			: base(c)
		{
			ItemType = typeof(ZongJin);

		}



	}
}
