using System.Collections.Generic;

namespace SyteVik.GjModel
{
	/// <summary>
	/// List whose items are typed as DeMethodRec.
	/// </summary>
	public class DeMethodManage : SyteVik.Data.NorDataList
	{
		public DeMethodManage() 
		{
			this.ItemType = typeof(DeMethodRec);
		} //end constructor

		public DeMethodManage(System.Collections.ICollection c) : base (c)
		{
			this.ItemType = typeof(DeMethodRec);
		} //end constructor
		
	} //end class

	
} //end namespace
