using System.Collections.Generic;

namespace SyteVik.GjModel
{
	/// <summary>
	/// List whose items are typed as CmpntRec.
	/// </summary>
	public class CmpntManage : SyteVik.Data.NorDataList
	{
		public CmpntManage() 
		{
			this.ItemType = typeof(CmpntRec);
		} //end constructor

		public CmpntManage(System.Collections.ICollection c) : base (c)
		{
			this.ItemType = typeof(CmpntRec);
		} //end constructor
		
	} //end class

	
} //end namespace
