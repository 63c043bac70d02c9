/*
 * Holds three strings and a double on top of the fields of GoujianPara, and moves them between
 * memory, XML nodes, another instance and a binary stream. Every override calls the GoujianPara
 * version first, then visits Wzcd, Mgcd, Wycd and JD in that order. The binary save and load need
 * that order to match, while the XML encode and decode need matching keys. It shares the names
 * Wzcd and Mgcd with FootingAreaSettings but is a separate class, so AssignFrom between the two
 * copies only the GoujianPara part.
 */
using System.IO;
using System.Xml;

namespace SyteVik.GjModel
{
	/// <summary>
	/// 独立基础尺寸参数
	/// </summary>
	public class FootingDimensionSettings:GoujianPara
	{
		#region 属性
		private string _Wzcd;
		/// <summary>
		/// 外租厚度
		/// </summary>
		public string Wzcd
		{
			get{return _Wzcd;}
			set{_Wzcd=value;}
		}
	
		private string _Mgcd;
		/// <summary>
		/// 母干直径
		/// </summary>
		public string Mgcd
		{
			get{return _Mgcd;}
			set{_Mgcd=value;}
		}
	
		private string _Wycd;
		/// <summary>
		/// 外伸长度
		/// </summary>
		public string Wycd
		{
			get{return _Wycd;}
			set{_Wycd=value;}
		}
		
		/// <summary>
		/// JD is stored as a double, so it is written and read through the double overloads, and
		/// Clear resets it to 0.
		/// </summary>
		private double _JD;
        /// <summary>
        /// 节点数量
        /// </summary>
		public double JD
		{
			get{return _JD;}
			set{_JD=value;}
		}
		#endregion

		#region 记录集方法
		/// <summary>
		/// 清空记录
		/// </summary>
		public override void Clear(){
			// The base fields are cleared first, then the three strings become null and JD becomes
			// 0.
			base.Clear ();
			
			_Wzcd=null;
			_Mgcd=null;
			_Wycd=null;
			_JD=0;
		}

		/// <summary>
		/// XML节点编码
		/// </summary>
		/// <param name="node">目标节点</param>
		public override void XMLEncode(XmlNode node){
			base.XMLEncode(node);

            // Each key below must match the one used in XMLDecode exactly for the value to
            // round-trip.
            SyteVik.Data.DataPacket.WriteXMLValue(node, "Wzcd", _Wzcd);
            SyteVik.Data.DataPacket.WriteXMLValue(node,"Mgcd",_Mgcd);
            SyteVik.Data.DataPacket.WriteXMLValue(node, "Wycd", _Wycd);
            SyteVik.Data.DataPacket.WriteXMLValue(node, "JD", _JD);
        }

		/// <summary>
		/// XML节点解码
		/// </summary>
		/// <param name="node">来源节点</param>
		public override void XMLDecode(XmlNode node){
			base.XMLDecode(node);

            // The keys mirror XMLEncode. Fields are not reset first, so one whose read does not
            // assign it keeps its previous value.
            SyteVik.Data.DataPacket.ReadXMLValue(node, "Wzcd", ref _Wzcd);
            SyteVik.Data.DataPacket.ReadXMLValue(node,"Mgcd",ref _Mgcd);
            SyteVik.Data.DataPacket.ReadXMLValue(node, "Wycd", ref _Wycd);
            SyteVik.Data.DataPacket.ReadXMLValue(node, "JD", ref _JD);
        }

		/// <summary>
		/// 从来源数据包拷贝本数据包
		/// </summary>
		/// <param name="sou">来源数据包</param>
		public override void AssignFrom(SyteVik.Data.DataPacket sou){
			base.AssignFrom(sou);
			
			// The cast yields null for any other packet type, and then only the GoujianPara fields
			// are copied.
			FootingDimensionSettings source=sou as FootingDimensionSettings;
			if (source!=null) 
			{
				_Wzcd=source._Wzcd;
				_Mgcd=source._Mgcd;
				_Wycd=source._Wycd;
				_JD=source._JD;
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
			base.SaveToStream(stream);

            // Layout: the GoujianPara data, three strings, then the double JD. LoadFromStream must
            // read these in the same order and with the same types.
            SyteVik.Data.BinSerial.WriteToStream(stream, _Wzcd);
            SyteVik.Data.BinSerial.WriteToStream(stream, _Mgcd);
            SyteVik.Data.BinSerial.WriteToStream(stream, _Wycd);
            SyteVik.Data.BinSerial.WriteToStream(stream, _JD);
		}

		/// <summary>
		/// 从二进制流中装入
		/// </summary>
		/// <remarks>
		/// 当数据包的字段发生变化时，应重载以适应该数据包
		/// </remarks>
		/// <param name="stream">来源二进制流</param>
		public override void LoadFromStream(Stream stream){
			base.LoadFromStream (stream);

            // This runs after base.LoadFromStream has consumed the GoujianPara data. Reading _Wzcd
            // first matches the write order in SaveToStream.
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Wzcd);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Mgcd);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Wycd);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _JD);
		}
		#endregion
	}
}
