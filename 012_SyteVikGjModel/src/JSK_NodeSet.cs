/*
 * Wraps a single JSK_MgNodeSet child and passes each reset, XML, copy and binary stream operation
 * on to it after the DataPacket base has handled its own part.
 */
using System.IO;

using SyteVik.Data;
using System.Xml;

namespace SyteVik.GjModel {
	public class JSK_NodeSet:DataPacket {
		#region -- 本地字段和属性 --
		JSK_MgNodeSet _FJSK_NodeSet;
		
		public JSK_MgNodeSet FJSK_NodeSet {
			get { return _FJSK_NodeSet; }
			set { _FJSK_NodeSet=value; }
		}
		
		#region -- 构造/析构 --
		public JSK_NodeSet():base() {
			// Every override below calls into this child without a null check, so it must exist
			// from construction onward.
			_FJSK_NodeSet=new JSK_MgNodeSet();
		}
		
		#endregion
		
		#endregion
		#region -- 重载方法 --
		
		public override void Clear() {
			base.Clear();
			_FJSK_NodeSet.Clear();
		}
		
		/*重载：将数据写入XML节点*/
		public override void XMLEncode(XmlNode node) {
			base.XMLEncode(node);
			DataPacket.WriteXMLValue(node,"FJSK_NodeSet",_FJSK_NodeSet);
		}
		
		/*重载：从XML节点读取数据*/
		public override void XMLDecode(XmlNode node) {
			base.XMLDecode(node);
			DataPacket.ReadXMLValue(node,"FJSK_NodeSet",_FJSK_NodeSet);
		}
		
		public override void AssignFrom(DataPacket sou) {
			base.AssignFrom(sou);
			JSK_NodeSet sou2=sou as JSK_NodeSet;
			if(sou2!=null) {
				// Copies values into the existing child rather than taking over sou2's child, so
				// later edits to one packet do not show in the other.
				_FJSK_NodeSet.AssignFrom(sou2._FJSK_NodeSet);
			}
		}
		
		/*重载：将数据保存到流*/
		public override void SaveToStream(Stream stream) {
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream,(IBinSerial)_FJSK_NodeSet);
		}
		
		/*重载：从流读取数据*/
		public override void LoadFromStream(Stream stream) {
			base.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream,(IBinSerial)_FJSK_NodeSet);
		}
		#endregion
	}
}
