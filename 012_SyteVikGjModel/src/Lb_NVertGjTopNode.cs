/*
 * Extends the GoujianPara base with one string stored under the key M2. Each override handles it
 * after the base call, for reset to null, XML encode and decode, copying from the same type, and
 * binary save and load.
 */
using System.IO;

using SyteVik.Data;
using System.Xml;

namespace SyteVik.GjModel {
	public class Lb_NVertGjTopNode:GoujianPara {
		#region -- 本地字段和属性 --
		string _M2;
		
		public string Value2 {
			get { return _M2; }
			set { _M2=value; }
		}
		
		#endregion
		#region -- 重载方法 --
		
		public override void Clear() {
			base.Clear();
			_M2=null;
		}
		
		/*重载：将数据写入XML节点*/
		public override void XMLEncode(XmlNode node) {
			base.XMLEncode(node);
			DataPacket.WriteXMLValue(node,"M2",_M2);
		}
		
		/*重载：从XML节点读取数据*/
		public override void XMLDecode(XmlNode node) {
			base.XMLDecode(node);
			DataPacket.ReadXMLValue(node,"M2",ref _M2);
		}
		
		public override void AssignFrom(DataPacket sou) {
			base.AssignFrom(sou);
			// Lb_HorzGjBotNode has the same single M2 field, but it fails this cast, so a copy
			// from it transfers only the base part.
			Lb_NVertGjTopNode sou2=sou as Lb_NVertGjTopNode;
			if(sou2!=null) {
				this._M2=sou2._M2;
			}
		}
		
		/*重载：将数据保存到流*/
		public override void SaveToStream(Stream stream) {
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream,_M2);
		}
		
		/*重载：从流读取数据*/
		public override void LoadFromStream(Stream stream) {
			base.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream,ref _M2);
		}
		#endregion
	}
}
