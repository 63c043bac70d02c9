using System.Collections.Generic;

namespace SyteVik.GjModel
{
	/// <summary>
	/// List whose items are typed as BWQInfo through ItemType.
	/// </summary>
	public class BWQInfoData : SyteVik.Data.NorDataList
	{
		public BWQInfoData() 
		{
			this.ItemType = typeof(BWQInfo);
		} //end constructor

		/// <summary>
		/// ItemType is set after the base constructor has taken in c.
		/// </summary>
		public BWQInfoData(System.Collections.ICollection c) : base (c)
		{
			this.ItemType = typeof(BWQInfo);
		} //end constructor
		
	} //end class

} //end namespace
