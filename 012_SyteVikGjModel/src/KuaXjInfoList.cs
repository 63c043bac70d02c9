/*
 * A typed list whose two constructors both set KuaXjInfo as the element type for the NorDataList
 * base.
 */
using SyteVik.Data;

namespace SyteVik.GjModel {
	public class KuaXjInfoList:NorDataList {
		public KuaXjInfoList():base() {
			this.ItemType=typeof(KuaXjInfo);
		}
		public KuaXjInfoList(System.Collections.ICollection c):base(c) {
			this.ItemType=typeof(KuaXjInfo);
		}
	}
}
