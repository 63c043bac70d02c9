/*
 * Holds four string settings on top of the GoujianPara base data and carries them through each
 * persistence path the base defines: XML encode and decode, binary save and load, copying, and
 * reset. Each override runs the base version first and then handles the four local fields in one
 * fixed order, so base data always comes before local data.
 */
using System.IO;

using SyteVik.Data;
using System.Xml;

namespace SyteVik.GjModel {
	public class JSK_MgNodeSet:GoujianPara {
		#region -- 本地字段和属性 --
		string _FBMJ_Lae;
		string _FBDJ_Lae;
		string _JskMJ_Lae;
		string _JskDJ_Lae;
		
		public string FloorAreaRef {
			get { return _FBMJ_Lae; }
			set { _FBMJ_Lae=value; }
		}
		
		public string FloorUnitRef {
			get { return _FBDJ_Lae; }
			set { _FBDJ_Lae=value; }
		}
		
		public string SteelAreaRef {
			get { return _JskMJ_Lae; }
			set { _JskMJ_Lae=value; }
		}
		
		public string SteelUnitRef {
			get { return _JskDJ_Lae; }
			set { _JskDJ_Lae=value; }
		}
		
		#endregion
		#region -- 重载方法 --
		
		public override void Clear() {
			base.Clear();
			_FBMJ_Lae=null;
			_FBDJ_Lae=null;
			_JskMJ_Lae=null;
			_JskDJ_Lae=null;
		}
		
		/*重载：将数据写入XML节点*/
		public override void XMLEncode(XmlNode node) {
			base.XMLEncode(node);
			// The XML keys are the field names, not the property names, so renaming a property
			// leaves the stored key unchanged. Each key here must match its XMLDecode read
			// exactly.
			DataPacket.WriteXMLValue(node,"FBMJ_Lae",_FBMJ_Lae);
			DataPacket.WriteXMLValue(node,"FBDJ_Lae",_FBDJ_Lae);
			DataPacket.WriteXMLValue(node,"JskMJ_Lae",_JskMJ_Lae);
			DataPacket.WriteXMLValue(node,"JskDJ_Lae",_JskDJ_Lae);
		}
		
		/*重载：从XML节点读取数据*/
		public override void XMLDecode(XmlNode node) {
			base.XMLDecode(node);
			DataPacket.ReadXMLValue(node,"FBMJ_Lae",ref _FBMJ_Lae);
			DataPacket.ReadXMLValue(node,"FBDJ_Lae",ref _FBDJ_Lae);
			DataPacket.ReadXMLValue(node,"JskMJ_Lae",ref _JskMJ_Lae);
			DataPacket.ReadXMLValue(node,"JskDJ_Lae",ref _JskDJ_Lae);
		}
		
		public override void AssignFrom(DataPacket sou) {
			base.AssignFrom(sou);
			// If sou is another DataPacket type, the as-cast yields null, so only the base part is
			// copied and these four fields keep their current values.
			JSK_MgNodeSet sou2=sou as JSK_MgNodeSet;
			if(sou2!=null) {
				this._FBMJ_Lae=sou2._FBMJ_Lae;
				this._FBDJ_Lae=sou2._FBDJ_Lae;
				this._JskMJ_Lae=sou2._JskMJ_Lae;
				this._JskDJ_Lae=sou2._JskDJ_Lae;
			}
		}
		
		/*重载：将数据保存到流*/
		public override void SaveToStream(Stream stream) {
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream,_FBMJ_Lae);
			BinSerial.WriteToStream(stream,_FBDJ_Lae);
			BinSerial.WriteToStream(stream,_JskMJ_Lae);
			BinSerial.WriteToStream(stream,_JskDJ_Lae);
		}
		
		/*重载：从流读取数据*/
		public override void LoadFromStream(Stream stream) {
			base.LoadFromStream(stream);
			// The stream carries no field names, so these reads must mirror the SaveToStream write
			// order. Swapping two lines puts each value into the wrong field.
			BinSerial.ReadFromStream(stream,ref _FBMJ_Lae);
			BinSerial.ReadFromStream(stream,ref _FBDJ_Lae);
			BinSerial.ReadFromStream(stream,ref _JskMJ_Lae);
			BinSerial.ReadFromStream(stream,ref _JskDJ_Lae);
		}
		#endregion
	}
}
