/*
 * Adds two strings, stored under the keys M1 and M2, to the GoujianPara base. Every override runs
 * the base version first and then handles M1 before M2, for reset to null, XML encode and decode,
 * copying from the same type, and binary save and load.
 */
using System.IO;

using SyteVik.Data;
using System.Xml;

namespace SyteVik.GjModel {
	public class Lb_VertGjBotNode:GoujianPara {
		#region -- 本地字段和属性 --
		string _M1;
		string _M2;
		
		public string Value1 {
			get { return _M1; }
			set { _M1=value; }
		}
		
		public string Value2 {
			get { return _M2; }
			set { _M2=value; }
		}
		
		#endregion
		#region -- 重载方法 --
		
		public override void Clear() {
			base.Clear();
			_M1=null;
			_M2=null;
		}
		
		/*重载：将数据写入XML节点*/
		public override void XMLEncode(XmlNode node) {
			base.XMLEncode(node);
			DataPacket.WriteXMLValue(node,"M1",_M1);
			DataPacket.WriteXMLValue(node,"M2",_M2);
		}
		
		/*重载：从XML节点读取数据*/
		public override void XMLDecode(XmlNode node) {
			base.XMLDecode(node);
			DataPacket.ReadXMLValue(node,"M1",ref _M1);
			DataPacket.ReadXMLValue(node,"M2",ref _M2);
		}
		
		public override void AssignFrom(DataPacket sou) {
			base.AssignFrom(sou);
			// Any other source type leaves M1 and M2 untouched, because the as-cast gives null.
			Lb_VertGjBotNode sou2=sou as Lb_VertGjBotNode;
			if(sou2!=null) {
				this._M1=sou2._M1;
				this._M2=sou2._M2;
			}
		}
		
		/*重载：将数据保存到流*/
		public override void SaveToStream(Stream stream) {
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream,_M1);
			BinSerial.WriteToStream(stream,_M2);
		}
		
		/*重载：从流读取数据*/
		public override void LoadFromStream(Stream stream) {
			base.LoadFromStream(stream);
			// The stream holds no names, so the reads must follow the SaveToStream order: M1, then
			// M2.
			BinSerial.ReadFromStream(stream,ref _M1);
			BinSerial.ReadFromStream(stream,ref _M2);
		}
		#endregion
	}
}
