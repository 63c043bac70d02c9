/*
 * Holds six string values, three component entries and three distance entries, on top of the
 * GoujianPara state, and carries them through clearing, copying, XML and binary round trips. Every
 * method calls the base version first, then handles the six fields in the same fixed order. The
 * binary stream holds no names, so the reader and writer must keep that order, and the XML pair
 * must use the same keys.
 */
using SyteVik.Data;
using System.Xml;
using System.IO;

namespace SyteVik.GjModel
{
	/// <summary>
	/// 雨蓬构件节点
	/// </summary>
	public class Yd_GjBotNode: GoujianPara
	{
		/// <summary>
		/// 构件1
		/// </summary>
		private string _GJ1;

		/// <summary>
		/// 构件2
		/// </summary>
		private string _GJ2;

		/// <summary>
		/// 构件3
		/// </summary>
		private string _GJ3;

		/// <summary>
		/// 距离1
		/// </summary>
		private string _L1;

		/// <summary>
		/// 距离2
		/// </summary>
		private string _L2;

		/// <summary>
		/// 距离3
		/// </summary>
		private string _L3;

		#region --------属性

		/// <summary>
		/// 构件1
		/// </summary>
		public string Component1
		{
			get { return _GJ1; }
			set { _GJ1 = value; }
		}

		/// <summary>
		/// 构件2
		/// </summary>
		public string Component2
		{
			get { return _GJ2; }
			set { _GJ2 = value; }
		}

		/// <summary>
		/// 构件3
		/// </summary>
		public string Component3
		{
			get { return _GJ3; }
			set { _GJ3 = value; }
		}

		/// <summary>
		/// 距离1
		/// </summary>
		public string Level1
		{
			get { return _L1; }
			set { _L1 = value; }
		}

		/// <summary>
		/// 距离2
		/// </summary>
		public string Level2
		{
			get { return _L2; }
			set { _L2 = value; }
		}

		/// <summary>
		/// 距离3
		/// </summary>
		public string Level3
		{
			get { return _L3; }
			set { _L3 = value; }
		}
		#endregion

		#region -------函数
		
		/// <summary>
		/// 清除
		/// </summary>
		public override void Clear()
		{
			// The base state is reset first; the six strings then go to null, not to empty
			// strings, so a cleared node holds no values.
			base.Clear();
			_GJ1 = null;
			_GJ2 = null;
			_GJ3 = null;
			_L1 = null;
			_L2 = null;
			_L3 = null;
		}

		/// <summary>
		/// XML编码
		/// </summary>
		/// <param name="node"></param>
		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);
			// The keys GJ1 to GJ3 and L1 to L3 follow the field names, not the property names, and
			// must match those read in XMLDecode.
			DataPacket.WriteXMLValue(node,"GJ1",_GJ1);
			DataPacket.WriteXMLValue(node,"GJ2",_GJ2);
			DataPacket.WriteXMLValue(node,"GJ3",_GJ3);
			DataPacket.WriteXMLValue(node,"L1",_L1);
			DataPacket.WriteXMLValue(node,"L2",_L2);
			DataPacket.WriteXMLValue(node,"L3",_L3);
		}

		/// <summary>
		/// XML解码
		/// </summary>
		/// <param name="node"></param>
		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);
			DataPacket.ReadXMLValue(node,"GJ1",ref _GJ1);
			DataPacket.ReadXMLValue(node, "GJ2", ref _GJ2);
			DataPacket.ReadXMLValue(node, "GJ3", ref _GJ3);
			DataPacket.ReadXMLValue(node, "L1", ref _L1);
			DataPacket.ReadXMLValue(node, "L2", ref _L2);
			DataPacket.ReadXMLValue(node, "L3", ref _L3);
		}

		/// <summary>
		/// 3D数据包复制函数
		/// </summary>
		/// <param name="sou"></param>
		public override void AssignFrom(DataPacket sou)
		{
			// When sou is not a Yd_GjBotNode the cast gives null, so only the base part is copied
			// and the six fields keep their old values.
			base.AssignFrom(sou);
			Yd_GjBotNode sou_one = sou as Yd_GjBotNode;
			if (sou_one != null)
			{
				_GJ1 = sou_one._GJ1;
				_GJ2 = sou_one._GJ2;
				_GJ3 = sou_one._GJ3;
				_L1 = sou_one._L1;
				_L2 = sou_one._L2;
				_L3 = sou_one._L3;
			}
		}

		/// <summary>
		/// 2进制保存函数
		/// </summary>
		/// <param name="stream"></param>
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			// Fields are written one after another with no names or count, so LoadFromStream has
			// to read them in exactly this order.
			BinSerial.WriteToStream(stream,_GJ1);
			BinSerial.WriteToStream(stream,_GJ2);
			BinSerial.WriteToStream(stream,_GJ3);
			BinSerial.WriteToStream(stream,_L1);
			BinSerial.WriteToStream(stream,_L2);
			BinSerial.WriteToStream(stream,_L3);
		}


		/// <summary>
		/// 2进制载入函数
		/// </summary>
		/// <param name="stream"></param>
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			// The order mirrors SaveToStream: GJ1, GJ2, GJ3, then L1, L2, L3.
			BinSerial.ReadFromStream(stream,ref _GJ1);
			BinSerial.ReadFromStream(stream,ref _GJ2);
			BinSerial.ReadFromStream(stream, ref _GJ3);
			BinSerial.ReadFromStream(stream, ref _L1);
			BinSerial.ReadFromStream(stream, ref _L2);
			BinSerial.ReadFromStream(stream, ref _L3);
		}


		#endregion

	}
}
