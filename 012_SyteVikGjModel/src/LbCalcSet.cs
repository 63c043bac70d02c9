/*
 * Keeps one length value and four string settings as a DataPacket, handled by the usual overrides:
 * reset, XML encode and decode, copy from another LbCalcSet, and binary save and load. Each method
 * works after the base call and in one order: StartLen, BHC, LjSetStyle, vergjqbjl, Horgjqbjl.
 */
using System.IO;

using SyteVik.Data;
using System.Xml;

namespace SyteVik.GjModel {
	public class LbCalcSet:DataPacket {
		#region -- 本地字段和属性 --
		double _StartLen;
		string _BHC;
		string _LjSetStyle;
		string _vergjqbjl;
		string _Horgjqbjl;
		
		public double StartLen {
			get { return _StartLen; }
			set { _StartLen=value; }
		}
		
		public string BhcCode {
			get { return _BHC; }
			set { _BHC=value; }
		}
		
		public string LjSetStyle {
			get { return _LjSetStyle; }
			set { _LjSetStyle=value; }
		}
		
		/// <summary>
		/// This property's name differs from its stored key vergjqbjl, so renaming it changes
		/// neither the XML nor the stream layout.
		/// </summary>
		public string VertJointRatio {
			get { return _vergjqbjl; }
			set { _vergjqbjl=value; }
		}
		
		public string HorzJointRatio {
			get { return _Horgjqbjl; }
			set { _Horgjqbjl=value; }
		}
		
		#endregion
		#region -- 重载方法 --
		
		public override void Clear() {
			base.Clear();
			// The length returns to 0, while the four strings go back to null.
			_StartLen=0;
			_BHC=null;
			_LjSetStyle=null;
			_vergjqbjl=null;
			_Horgjqbjl=null;
		}
		
		/*重载：将数据写入XML节点*/
		public override void XMLEncode(XmlNode node) {
			base.XMLEncode(node);
			DataPacket.WriteXMLValue(node,"StartLen",_StartLen);
			DataPacket.WriteXMLValue(node,"BHC",_BHC);
			DataPacket.WriteXMLValue(node,"LjSetStyle",_LjSetStyle);
			// XML element names are case-sensitive, so vergjqbjl and Horgjqbjl must be spelled
			// here exactly as in XMLDecode, including their different first-letter case.
			DataPacket.WriteXMLValue(node,"vergjqbjl",_vergjqbjl);
			DataPacket.WriteXMLValue(node,"Horgjqbjl",_Horgjqbjl);
		}
		
		/*重载：从XML节点读取数据*/
		public override void XMLDecode(XmlNode node) {
			base.XMLDecode(node);
			DataPacket.ReadXMLValue(node,"StartLen",ref _StartLen);
			DataPacket.ReadXMLValue(node,"BHC",ref _BHC);
			DataPacket.ReadXMLValue(node,"LjSetStyle",ref _LjSetStyle);
			DataPacket.ReadXMLValue(node,"vergjqbjl",ref _vergjqbjl);
			DataPacket.ReadXMLValue(node,"Horgjqbjl",ref _Horgjqbjl);
		}
		
		public override void AssignFrom(DataPacket sou) {
			base.AssignFrom(sou);
			LbCalcSet sou2=sou as LbCalcSet;
			if(sou2!=null) {
				this._StartLen=sou2._StartLen;
				this._BHC=sou2._BHC;
				this._LjSetStyle=sou2._LjSetStyle;
				this._vergjqbjl=sou2._vergjqbjl;
				this._Horgjqbjl=sou2._Horgjqbjl;
			}
		}
		
		/*重载：将数据保存到流*/
		public override void SaveToStream(Stream stream) {
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream,_StartLen);
			BinSerial.WriteToStream(stream,_BHC);
			BinSerial.WriteToStream(stream,_LjSetStyle);
			BinSerial.WriteToStream(stream,_vergjqbjl);
			BinSerial.WriteToStream(stream,_Horgjqbjl);
		}
		
		/*重载：从流读取数据*/
		public override void LoadFromStream(Stream stream) {
			base.LoadFromStream(stream);
			// The binary stream holds no names, so this read sequence must mirror SaveToStream:
			// the double comes first, then the four strings.
			BinSerial.ReadFromStream(stream,ref _StartLen);
			BinSerial.ReadFromStream(stream,ref _BHC);
			BinSerial.ReadFromStream(stream,ref _LjSetStyle);
			BinSerial.ReadFromStream(stream,ref _vergjqbjl);
			BinSerial.ReadFromStream(stream,ref _Horgjqbjl);
		}
		#endregion
	}
}
