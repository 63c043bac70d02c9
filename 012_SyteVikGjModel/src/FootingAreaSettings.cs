/*
 * Holds three strings on top of the fields of GoujianPara and moves them between memory, XML
 * nodes, another instance and a binary stream. Each override calls the GoujianPara version first.
 * The binary save and load depend on both visiting Wzcd, Mgcd and DJ_H in that order.
 */
using System.IO;
using System.Xml;

namespace SyteVik.GjModel
{
	/// <summary>
	/// 独立基础面积参数
	/// </summary>
	public class FootingAreaSettings:GoujianPara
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
	
		private string _DJ_H;
		/// <summary>
		/// 端距（含耳板）
		/// </summary>
		public string DJ_H
		{
			get{return _DJ_H;}
			set{_DJ_H=value;}
		}
		#endregion

		#region 记录集方法
		/// <summary>
		/// 清空记录
		/// </summary>
		public override void Clear(){
			// The base fields are cleared first, then all three strings become null.
			base.Clear ();
			
			_Wzcd=null;
			_Mgcd=null;
			_DJ_H=null;
		}

		/// <summary>
		/// XML节点编码
		/// </summary>
		/// <param name="node">目标节点</param>
		public override void XMLEncode(XmlNode node){
			base.XMLEncode(node);

            // After the base values are written, each key string here must be identical, character
            // for character, to the one used in XMLDecode.
            SyteVik.Data.DataPacket.WriteXMLValue(node, "Wzcd ", _Wzcd);
            SyteVik.Data.DataPacket.WriteXMLValue(node, "Mgcd", _Mgcd);
            SyteVik.Data.DataPacket.WriteXMLValue(node, "DJ_H", _DJ_H);
		}

		/// <summary>
		/// XML节点解码
		/// </summary>
		/// <param name="node">来源节点</param>
		public override void XMLDecode(XmlNode node){
			base.XMLDecode(node);

            // The keys mirror XMLEncode. Fields are not reset first, so one whose read does not
            // assign it keeps its previous value.
            SyteVik.Data.DataPacket.ReadXMLValue(node, "Wzcd ", ref _Wzcd);
            SyteVik.Data.DataPacket.ReadXMLValue(node, "Mgcd", ref _Mgcd);
            SyteVik.Data.DataPacket.ReadXMLValue(node, "DJ_H", ref _DJ_H);
		}

		/// <summary>
		/// 从来源数据包拷贝本数据包
		/// </summary>
		/// <param name="sou">来源数据包</param>
		public override void AssignFrom(SyteVik.Data.DataPacket sou){
			base.AssignFrom(sou);

			// When sou is not a FootingAreaSettings or a subclass of it, the cast yields null and
			// only the GoujianPara part is copied.
			FootingAreaSettings  source=sou as FootingAreaSettings; 
			if (source!=null) 
			{
				_Wzcd=source._Wzcd;
				_Mgcd=source._Mgcd;
				_DJ_H=source._DJ_H;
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
			// The three strings follow the GoujianPara data with no names, so the stream is valid
			// only when read back in the same order.
			base.SaveToStream(stream);

            SyteVik.Data.BinSerial.WriteToStream(stream, _Wzcd);
            SyteVik.Data.BinSerial.WriteToStream(stream, _Mgcd);
            SyteVik.Data.BinSerial.WriteToStream(stream, _DJ_H);
		}

		/// <summary>
		/// 从二进制流中装入
		/// </summary>
		/// <remarks>
		/// 当数据包的字段发生变化时，应重载以适应该数据包
		/// </remarks>
		/// <param name="stream">来源二进制流</param>
		public override void LoadFromStream(Stream stream){
			// The base must be read first so that the stream is positioned at _Wzcd.
			base.LoadFromStream (stream);

            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Wzcd);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Mgcd);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _DJ_H);
		}
		#endregion
	}
}
