/*
 * Holds three pairs of a string and a double, then one more string and a bool, on top of the
 * fields of MjBase. These values move between memory, XML nodes, another instance and a binary
 * stream. Each override calls the MjBase version first, then handles this class's eight fields in
 * one fixed order: the First, Second and Third pairs, then BottomHeight, then IsCalcHT. The binary
 * save and load rely on that order alone, while the XML encode and decode match fields by key.
 */
using System.IO;
using System.Xml;

namespace SyteVik.GjModel
{
	/// <summary>
	/// 土方回填
	/// </summary>
	public class EarthHT_DKW:MjBase
	{
		#region 属性
		/// <summary>
		/// The three type and double pairs are separate fields. Nothing in this class ties a pair
		/// together or checks a type string against the values listed in its comment.
		/// </summary>
		private string _FirstType;
		/// <summary>
		/// 第一种干类型
        /// "L63x5"或"L75x6"
		/// </summary>
		public string FirstType
		{
			get{return _FirstType;}
			set{_FirstType=value;}
		}
		private double _FirstHD;
		/// <summary>
		/// 第一种干打拔 
		/// </summary>
		public double FirstHD
		{
			get{return _FirstHD;}
			set{_FirstHD=value;}
		}
		private string _SecondType;
		/// <summary>
		/// 第二种干类型
        /// "L63x5"或"L75x6"
		/// </summary>
		public string SecondType
		{
			get{return _SecondType;}
			set{_SecondType=value;}
		}
		private double _SecondHD;
		/// <summary>
		/// 第二种干打拔 
		/// </summary>
		public double SecondHD
		{
			get{return _SecondHD;}
			set{_SecondHD=value;}
		}
		private string _ThirdType;
		/// <summary>
		/// 第三种干类型
        /// "L63x5"或"L75x6"
		/// </summary>
		public string ThirdType
		{
			get{return _ThirdType;}
			set{_ThirdType=value;}
		}
		private double _ThirdHD;
		/// <summary>
		/// 第三种干打拔 
		/// </summary>
		public double ThirdHD
		{
			get{return _ThirdHD;}
			set{_ThirdHD=value;}
		}
		/// <summary>
		/// This is kept as a string while the numbers beside it are doubles, so it goes through the
		/// string overloads of every serializer call below.
		/// </summary>
		private string _BottomHeight;
		/// <summary>
		/// 基础深度
		/// </summary>
		public string BottomHeight
		{
			get{return _BottomHeight;}
			set{_BottomHeight=value;}
		}
		private bool _IsCalcHT;
		/// <summary>
		/// 是否计算回填
		/// </summary>
		public bool IsCalcHT
		{
			get{return _IsCalcHT;}
			set{_IsCalcHT=value;}
		}
		#endregion

		#region 记录集方法
		/// <summary>
		/// 清空记录
		/// </summary>
		public override void Clear(){
			// The MjBase fields are reset first. The eight own fields then return to null, 0 or
			// false, matching a freshly constructed instance.
			base.Clear ();
			
			_FirstType=null;
			_FirstHD=0;
			_SecondType=null;
			_SecondHD=0;
			_ThirdType=null;
			_ThirdHD=0;
			_BottomHeight=null;
			_IsCalcHT=false;
		}

		/// <summary>
		/// XML节点编码
		/// </summary>
		/// <param name="node">目标节点</param>
		public override void XMLEncode(XmlNode node){
			// After the MjBase values are written, the key strings below must be spelled
			// identically to those in XMLDecode for a value to round-trip.
			base.XMLEncode(node);

            SyteVik.Data.DataPacket.WriteXMLValue(node, "FirstType", _FirstType);
            SyteVik.Data.DataPacket.WriteXMLValue(node,"FirstHD", _FirstHD);
            SyteVik.Data.DataPacket.WriteXMLValue(node, "SecondType", _SecondType);
            SyteVik.Data.DataPacket.WriteXMLValue(node,"SecondHD", _SecondHD);
            SyteVik.Data.DataPacket.WriteXMLValue(node, "ThirdType", _ThirdType);
            SyteVik.Data.DataPacket.WriteXMLValue(node,"ThirdHD", _ThirdHD);
            SyteVik.Data.DataPacket.WriteXMLValue(node, "BottomHeight", _BottomHeight);
            SyteVik.Data.DataPacket.WriteXMLValue(node, "IsCalcHT", _IsCalcHT);
		}

		/// <summary>
		/// XML节点解码
		/// </summary>
		/// <param name="node">来源节点</param>
		public override void XMLDecode(XmlNode node){
			// The keys mirror XMLEncode one for one. The fields are not cleared first, so a field
			// whose read does not assign it keeps its prior value.
			base.XMLDecode(node);

            SyteVik.Data.DataPacket.ReadXMLValue(node, "FirstType", ref _FirstType);
            SyteVik.Data.DataPacket.ReadXMLValue(node,"FirstHD",ref _FirstHD);
            SyteVik.Data.DataPacket.ReadXMLValue(node, "SecondType", ref _SecondType);
            SyteVik.Data.DataPacket.ReadXMLValue(node,"SecondHD",ref _SecondHD);
            SyteVik.Data.DataPacket.ReadXMLValue(node, "ThirdType", ref _ThirdType);
            SyteVik.Data.DataPacket.ReadXMLValue(node,"ThirdHD",ref _ThirdHD);
            SyteVik.Data.DataPacket.ReadXMLValue(node, "BottomHeight", ref _BottomHeight);
            SyteVik.Data.DataPacket.ReadXMLValue(node, "IsCalcHT", ref _IsCalcHT);
		}

		/// <summary>
		/// 从来源数据包拷贝本数据包
		/// </summary>
		/// <param name="sou">来源数据包</param>
		public override void AssignFrom(SyteVik.Data.DataPacket sou){
			base.AssignFrom(sou);
			
			// If sou is not an EarthHT_DKW or a subclass of it, the cast gives null. Only the
			// MjBase part is then copied, and the eight fields below are left as they were.
			EarthHT_DKW source=sou as EarthHT_DKW;
			if (source!=null) 
			{
				_FirstType=source._FirstType;
				_FirstHD=source._FirstHD;
				_SecondType=source._SecondType;
				_SecondHD=source._SecondHD;
				_ThirdType=source._ThirdType;
				_ThirdHD=source._ThirdHD;
				_BottomHeight=source._BottomHeight;
				_IsCalcHT=source._IsCalcHT;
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
			// Layout: the MjBase data, then the eight fields in this order, with no names or
			// count. LoadFromStream must read them back in the same order and with the same types,
			// so any change here must be made there too.
			base.SaveToStream(stream);

            SyteVik.Data.BinSerial.WriteToStream(stream, _FirstType);
            SyteVik.Data.BinSerial.WriteToStream(stream, _FirstHD);
            SyteVik.Data.BinSerial.WriteToStream(stream, _SecondType);
            SyteVik.Data.BinSerial.WriteToStream(stream, _SecondHD);
            SyteVik.Data.BinSerial.WriteToStream(stream, _ThirdType);
            SyteVik.Data.BinSerial.WriteToStream(stream, _ThirdHD);
            SyteVik.Data.BinSerial.WriteToStream(stream, _BottomHeight);
            SyteVik.Data.BinSerial.WriteToStream(stream, _IsCalcHT);
		}

		/// <summary>
		/// 从二进制流中装入
		/// </summary>
		/// <remarks>
		/// 当数据包的字段发生变化时，应重载以适应该数据包
		/// </remarks>
		/// <param name="stream">来源二进制流</param>
		public override void LoadFromStream(Stream stream){
			// This must run before the reads below. It leaves the stream positioned past the
			// MjBase data, so that _FirstType is read from the right place.
			base.LoadFromStream (stream);

            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _FirstType);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _FirstHD);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _SecondType);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _SecondHD);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _ThirdType);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _ThirdHD);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _BottomHeight);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _IsCalcHT);
		}
		#endregion
	}
}
