namespace SyteVik.GjModel
{
	/// <summary>
	/// Adds no fields of its own. It stores only what DataPacket holds.
	/// </summary>
	public class DataAttr : SyteVik.Data.DataPacket
	{
		// 构造函数
		public DataAttr()
		{
			
		} //end constructor
		
	} //end class

	
} //end namespace
