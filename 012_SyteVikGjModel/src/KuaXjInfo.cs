/*
 * Records one point, two string values and a width. They are persisted after the base data, in the
 * same order for XML, binary stream and copying: point, DJValue, FJGJValue, then clWidth.
 */
using System.IO;

using SyteVik.Data;
using SyteVik.Graph;
using System.Xml;

namespace SyteVik.GjModel {
	public class KuaXjInfo:DataPacket {
		public KuaXjInfo():base() {
		}
		
		Point2D _xjPoint;
		string _DJValue;
		string _FJGJValue;
		double _clWidth;
		
		public Point2D xjPoint {
			get { return _xjPoint; }
			set { _xjPoint=value; }
		}
		
		public string DJValue {
			get { return _DJValue; }
			set { _DJValue=value; }
		}
		
		public string StructureValue {
			get { return _FJGJValue; }
			set { _FJGJValue=value; }
		}
		
		public double clWidth {
			get { return _clWidth; }
			set { _clWidth=value; }
		}
		#region -- 重载方法 --
		
		public override void Clear() {
			base.Clear();
			// The point is reset through its own Clear rather than replaced; the width goes back
			// to 0 and both strings to null.
			_xjPoint.Clear();
			_DJValue=null;
			_FJGJValue=null;
			_clWidth=0;
		}
		
		/*重载：将数据写入XML节点*/
		public override void XMLEncode(XmlNode node) {
			base.XMLEncode(node);
			// The point is written and read with the Graph.Primary XML helpers, while the scalar
			// fields use the DataPacket ones.
			Graph.Primary.WriteXMLValue(node,"xjPoint",_xjPoint);
			DataPacket.WriteXMLValue(node,"DJValue",_DJValue);
			DataPacket.WriteXMLValue(node,"FJGJValue",_FJGJValue);
			DataPacket.WriteXMLValue(node,"clWidth",_clWidth);
		}
		
		/*重载：从XML节点读取数据*/
		public override void XMLDecode(XmlNode node) {
			base.XMLDecode(node);
			Graph.Primary.ReadXMLValue(node,"xjPoint",ref _xjPoint);
			DataPacket.ReadXMLValue(node,"DJValue",ref _DJValue);
			DataPacket.ReadXMLValue(node,"FJGJValue",ref _FJGJValue);
			DataPacket.ReadXMLValue(node,"clWidth",ref _clWidth);
		}
		
		public override void AssignFrom(DataPacket sou) {
			base.AssignFrom(sou);
			KuaXjInfo sou2=sou as KuaXjInfo;
			if(sou2!=null) {
				// The point is a Point2D struct, so assignment copies its value.
				this._xjPoint=sou2._xjPoint;
				this._DJValue=sou2._DJValue;
				this._FJGJValue=sou2._FJGJValue;
				this._clWidth=sou2._clWidth;
			}
		}
		
		/*重载：将数据保存到流*/
		public override void SaveToStream(Stream stream) {
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream,(IBinSerial)_xjPoint);
			BinSerial.WriteToStream(stream,_DJValue);
			BinSerial.WriteToStream(stream,_FJGJValue);
			BinSerial.WriteToStream(stream,_clWidth);
		}
		
		/*重载：从流读取数据*/
		public override void LoadFromStream(Stream stream) {
			base.LoadFromStream(stream);
			// This calls LoadFromStream on the field itself instead of going through an IBinSerial
			// cast as SaveToStream does, so the data lands in this field directly. With a
			// value-type point, a cast would fill only a boxed copy.
			_xjPoint.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream,ref _DJValue);
			BinSerial.ReadFromStream(stream,ref _FJGJValue);
			BinSerial.ReadFromStream(stream,ref _clWidth);
		}
		#endregion
	}
}
