/*
 * Adds two strings, stored under the keys Lae1 and M2, to the GoujianPara base. Every override
 * calls the base version first and then deals with Lae1 and then M2, whether resetting, writing or
 * reading XML, copying, or streaming.
 */
using System.IO;

using SyteVik.Data;
using System.Xml;

namespace SyteVik.GjModel {
	public class Lb_HorzGjInNode:GoujianPara {
		#region -- 本地字段和属性 --
		string _Lae1;
		string _M2;
		
		public string LaeValue {
			get { return _Lae1; }
			set { _Lae1=value; }
		}
		
		public string Value2 {
			get { return _M2; }
			set { _M2=value; }
		}
		
		#endregion
		#region -- 重载方法 --
		
		public override void Clear() {
			base.Clear();
			_Lae1=null;
			_M2=null;
		}
		
		/*重载：将数据写入XML节点*/
		public override void XMLEncode(XmlNode node) {
			base.XMLEncode(node);
			DataPacket.WriteXMLValue(node,"Lae1",_Lae1);
			DataPacket.WriteXMLValue(node,"M2",_M2);
		}
		
		/*重载：从XML节点读取数据*/
		public override void XMLDecode(XmlNode node) {
			base.XMLDecode(node);
			DataPacket.ReadXMLValue(node,"Lae1",ref _Lae1);
			DataPacket.ReadXMLValue(node,"M2",ref _M2);
		}
		
		public override void AssignFrom(DataPacket sou) {
			base.AssignFrom(sou);
			// The cast succeeds only for Lb_HorzGjInNode. Lb_HorzGjDNode has identical fields but
			// is a different type, so it copies only the base part.
			Lb_HorzGjInNode sou2=sou as Lb_HorzGjInNode;
			if(sou2!=null) {
				this._Lae1=sou2._Lae1;
				this._M2=sou2._M2;
			}
		}
		
		/*重载：将数据保存到流*/
		public override void SaveToStream(Stream stream) {
			base.SaveToStream(stream);
			// Lae1 is written before M2 with no names in the stream, so LoadFromStream must read
			// them back in that order.
			BinSerial.WriteToStream(stream,_Lae1);
			BinSerial.WriteToStream(stream,_M2);
		}
		
		/*重载：从流读取数据*/
		public override void LoadFromStream(Stream stream) {
			base.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream,ref _Lae1);
			BinSerial.ReadFromStream(stream,ref _M2);
		}
		#endregion
	}
}
