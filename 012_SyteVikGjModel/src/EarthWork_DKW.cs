/*
 * Holds seven values (four doubles and three strings) on top of the fields of MjBase, and moves
 * them between memory, XML nodes, another instance and a binary stream. Each override runs the
 * MjBase step first, then the own fields in a fixed order from Thickness to RgkwHig. The binary
 * save and load rely solely on that order, while the XML encode and decode rely on matching keys.
 */
using System.IO;
using System.Xml;

namespace SyteVik.GjModel
{
	/// <summary>
	/// 土方开挖
	/// </summary>
	public class EarthWork_DKW:MjBase
	{
		#region 属性
		private double _Thickness;
		/// <summary>
		/// 深度
		/// </summary>
		public double Thickness
		{
			get{return _Thickness;}
			set{_Thickness=value;}
		}
		/// <summary>
		/// Thickness is a double, but BottomHeight and Fpxs are strings and go through the string
		/// overloads of the serializers. Turning either into a number would change the binary
		/// layout.
		/// </summary>
		private string _BottomHeight;
		/// <summary>
		/// 开挖基础深度
		/// </summary>
		public string BottomHeight
		{
			get{return _BottomHeight;}
			set{_BottomHeight=value;}
		}
		private string _Fpxs;
		/// <summary>
		/// 放坡系数
		/// </summary>
		public string Fpxs
		{
			get{return _Fpxs;}
			set{_Fpxs=value;}
		}
		private string _WorkStyle;
		/// <summary>
		/// 挖土方类别
		/// </summary>
		public string WorkStyle
		{
			get{return _WorkStyle;}
			set{_WorkStyle=value;}
		}
		private double _WPWidth;
		/// <summary>
		/// 挖坡宽度
		/// </summary>
		public double WPWidth
		{
			get{return _WPWidth;}
			set{_WPWidth=value;}
		}
		private double _DtbHD;
		/// <summary>
		/// 地梯打拔
		/// </summary>
		public double DtbHD
		{
			get{return _DtbHD;}
			set{_DtbHD=value;}
		}
		private double _RgkwHig;
		/// <summary>
		/// 人工挖孔高度
		/// </summary>
		public double RgkwHig
		{
			get{return _RgkwHig;}
			set{_RgkwHig=value;}
		}
		#endregion

		#region 记录集方法
		/// <summary>
		/// 清空记录
		/// </summary>
		public override void Clear(){
			// The base fields are cleared first, then the four doubles return to 0 and the three
			// strings to null.
			base.Clear ();
			
			_Thickness=0;
			_BottomHeight=null;
			_Fpxs=null;
			_WorkStyle=null;
			_WPWidth=0;
			_DtbHD=0;
			_RgkwHig=0;
		}

		/// <summary>
		/// XML节点编码
		/// </summary>
		/// <param name="node">目标节点</param>
		public override void XMLEncode(XmlNode node){
			// The base writes into the node first. Each key below must match its counterpart in
			// XMLDecode exactly, or the value is not read back.
			base.XMLEncode(node);

            SyteVik.Data.DataPacket.WriteXMLValue(node,"Thickness", _Thickness);
            SyteVik.Data.DataPacket.WriteXMLValue(node, "BottomHeight", _BottomHeight);
            SyteVik.Data.DataPacket.WriteXMLValue(node, "Fpxs", _Fpxs);
            SyteVik.Data.DataPacket.WriteXMLValue(node, "WorkStyle", _WorkStyle);
            SyteVik.Data.DataPacket.WriteXMLValue(node,"WPWidth", _WPWidth);
            SyteVik.Data.DataPacket.WriteXMLValue(node,"DtbHD", _DtbHD);
            SyteVik.Data.DataPacket.WriteXMLValue(node,"RgkwHig", _RgkwHig);
		}

		/// <summary>
		/// XML节点解码
		/// </summary>
		/// <param name="node">来源节点</param>
		public override void XMLDecode(XmlNode node){
			// The keys mirror XMLEncode. No field is reset beforehand, so a field whose read does
			// not assign it keeps its earlier value.
			base.XMLDecode(node);

            SyteVik.Data.DataPacket.ReadXMLValue(node, "Thickness", ref _Thickness);
            SyteVik.Data.DataPacket.ReadXMLValue(node, "BottomHeight", ref _BottomHeight);
            SyteVik.Data.DataPacket.ReadXMLValue(node, "Fpxs", ref _Fpxs);
            SyteVik.Data.DataPacket.ReadXMLValue(node, "WorkStyle", ref _WorkStyle);
            SyteVik.Data.DataPacket.ReadXMLValue(node,"WPWidth",ref _WPWidth);
            SyteVik.Data.DataPacket.ReadXMLValue(node,"DtbHD",ref _DtbHD);
            SyteVik.Data.DataPacket.ReadXMLValue(node,"RgkwHig",ref _RgkwHig);
		}

		/// <summary>
		/// 从来源数据包拷贝本数据包
		/// </summary>
		/// <param name="sou">来源数据包</param>
		public override void AssignFrom(SyteVik.Data.DataPacket sou){
			base.AssignFrom(sou);
			
			// A null cast, when sou is another kind of packet, skips the block. The seven fields
			// are then unchanged, and only the MjBase part was copied.
			EarthWork_DKW source=sou as EarthWork_DKW;
			if (source!=null) 
			{
				_Thickness=source._Thickness;
				_BottomHeight=source._BottomHeight;
				_Fpxs=source._Fpxs;
				_WorkStyle=source._WorkStyle;
				_WPWidth=source._WPWidth;
				_DtbHD=source._DtbHD;
				_RgkwHig=source._RgkwHig;
			}
		}

		/// <summary>
		/// 保存为二进制流
		/// </summary>
		/// <remarks>
		/// 当数据包的字段发生变化时，应重载以适应该数据包
		/// </remarks>
		/// <param name="stream">目标二进制流</param>
		public override void SaveToStream(Stream stream){
			// Thickness is written immediately after the MjBase data, and RgkwHig is written last.
			// No names are stored, so LoadFromStream must read the same types in this exact
			// sequence.
			base.SaveToStream(stream);

            SyteVik.Data.BinSerial.WriteToStream(stream, _Thickness);
            SyteVik.Data.BinSerial.WriteToStream(stream, _BottomHeight);
            SyteVik.Data.BinSerial.WriteToStream(stream, _Fpxs);
            SyteVik.Data.BinSerial.WriteToStream(stream, _WorkStyle);
            SyteVik.Data.BinSerial.WriteToStream(stream, _WPWidth);
            SyteVik.Data.BinSerial.WriteToStream(stream, _DtbHD);
            SyteVik.Data.BinSerial.WriteToStream(stream, _RgkwHig);
		}

		/// <summary>
		/// 从二进制流中装入
		/// </summary>
		/// <remarks>
		/// 当数据包的字段发生变化时，应重载以适应该数据包
		/// </remarks>
		/// <param name="stream">来源二进制流</param>
		public override void LoadFromStream(Stream stream){
			// The base data is read first, which places the stream at _Thickness. Calling it later
			// would make every field below read the wrong bytes.
			base.LoadFromStream (stream);

            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Thickness);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _BottomHeight);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Fpxs);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _WorkStyle);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _WPWidth);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _DtbHD);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _RgkwHig);
		}
		#endregion
	}
}
