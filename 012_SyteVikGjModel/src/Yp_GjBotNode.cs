/*
 * Holds twenty string values on top of the GoujianPara state: eight component entries GJ1 to GJ8,
 * level, height and extra entries, and a remark. Clear, AssignFrom, the XML pair and the binary
 * pair each call the base method first and then walk the same twenty fields in one fixed order.
 * The binary stream carries values without names, so saving and loading agree only while
 * SaveToStream and LoadFromStream keep an identical order. A new field has to be added at the same
 * place in both, and also in Clear and AssignFrom, or it is lost on copy or misread on load.
 */
using SyteVik.Data;
using System.Xml;
using System.IO;



namespace SyteVik.GjModel
{
	/// <summary>
	/// 屋脊构件节点
	/// </summary>
	public class Yp_GjBotNode: GoujianPara
	{

		/// <summary>
		/// 底座1
		/// </summary>
		private string _GJ1;

		/// <summary>
		/// 瓦檐1
		/// </summary>
		private string _GJ2;
		/// <summary>
		/// 瓦檐2
		/// </summary>
		private string _GJ3;
		/// <summary>
		/// 瓦脚
		/// </summary>
		private string _GJ4;
		/// <summary>
		/// 瓦楞1
		/// </summary>
		private string _GJ5;
		/// <summary>
		/// 瓦楞2
		/// </summary>
		private string _GJ6;
		/// <summary>
		/// 瓦楞3
		/// </summary>
		private string _GJ7;
		/// <summary>
		/// 屋脊
		/// </summary>
		private string _GJ8;
		/// <summary>
		/// The level fields keep their own names as XML keys: L1, L2 and L4.
		/// </summary>
		private string _L1;
		private string _L2;
		private string _L4;
		/// <summary>
		/// The height fields are written under the XML keys H, H1, H2 and H3.
		/// </summary>
		private string _H;
		private string _H1;
		private string _H2;
		private string _H3;
		/// <summary>
		/// These four fields and _Remark are stored in XML under the short keys a, a1, a2, a3 and
		/// b, not under their own names. Renaming the fields or properties leaves the file format
		/// unchanged, but changing those keys does change it.
		/// </summary>
		private string _Extra;
		private string _Extra1;
		private string _Extra2;
		private string _Extra3;
		private string _Remark;

		#region --------属性

		/// <summary>
		/// 底座1
		/// </summary>
		public string Component1
		{
			get { return _GJ1; }
			set { _GJ1 = value; }
		}

		/// <summary>
		/// 瓦檐1
		/// </summary>
		public string Component2
		{
			get { return _GJ2; }
			set { _GJ2 = value; }
		}
		/// <summary>
		/// 瓦檐2
		/// </summary>
		public string Component3
		{
			get { return _GJ3; }
			set { _GJ3 = value; }
		}
		/// <summary>
		/// 瓦脚
		/// </summary>
		public string Component4
		{
			get { return _GJ4; }
			set { _GJ4 = value; }
		}
		/// <summary>
		/// 瓦楞1
		/// </summary>
		public string Component5
		{
			get { return _GJ5; }
			set { _GJ5 = value; }
		}
		/// <summary>
		/// 瓦楞2
		/// </summary>
		public string Component6
		{
			get { return _GJ6; }
			set { _GJ6 = value; }
		}
		/// <summary>
		/// 瓦楞3
		/// </summary>
		public string Component7
		{
			get { return _GJ7; }
			set { _GJ7 = value; }
		}
		/// <summary>
		/// 屋脊
		/// </summary>
		public string Component8
		{
			get { return _GJ8; }
			set { _GJ8 = value; }
		}
		public string Level1
		{
			get { return _L1; }
			set { _L1 = value; }
		}
		public string Level2
		{
			get { return _L2; }
			set { _L2 = value; }
		}
		public string Level4
		{
			get { return _L4; }
			set { _L4 = value; }
		}
		public string Height
		{
			get { return _H; }
			set { _H = value; }
		}
		public string Height1
		{
			get { return _H1; }
			set { _H1 = value; }
		}
		public string Height2
		{
			get { return _H2; }
			set { _H2 = value; }
		}
		public string Height3
		{
			get { return _H3; }
			set { _H3 = value; }
		}
		public string Extra
		{
			get { return _Extra; }
			set { _Extra = value; }
		}
		public string Extra1
		{
			get { return _Extra1; }
			set { _Extra1 = value; }
		}
		public string Extra2
		{
			get { return _Extra2; }
			set { _Extra2 = value; }
		}
		public string Extra3
		{
			get { return _Extra3; }
			set { _Extra3 = value; }
		}
		public string Remark
		{
			get { return _Remark; }
			set { _Remark = value; }
		}
		#endregion

		#region -------函数

		/// <summary>
		/// 清除
		/// </summary>
		public override void Clear()
		{
			// The base state is cleared first; each of the twenty strings is then set to null.
			base.Clear();
			_GJ1 = null;
			_GJ2 = null;
			_GJ3 = null;
			_GJ4 = null;
			_GJ5 = null;
			_GJ6 = null;
			_GJ7 = null;
			_GJ8 = null;
			_L1 = null;
			_L2 = null;
			_L4 = null;
			_H = null;
			_H1 = null;
			_H2 = null;
			_H3 = null;
			_Extra = null;
			_Extra1 = null;
			_Extra2 = null;
			_Extra3 = null;
			_Remark = null;
		}

		/// <summary>
		/// XML编码
		/// </summary>
		/// <param name="node"></param>
		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);
			// Each key here must match the one used in XMLDecode for the same field.
			DataPacket.WriteXMLValue(node, "GJ1", _GJ1);
			DataPacket.WriteXMLValue(node, "GJ2", _GJ2);
			DataPacket.WriteXMLValue(node, "GJ3", _GJ3);
			DataPacket.WriteXMLValue(node, "GJ4", _GJ4);
			DataPacket.WriteXMLValue(node, "GJ5", _GJ5);
			DataPacket.WriteXMLValue(node, "GJ6", _GJ6);
			DataPacket.WriteXMLValue(node, "GJ7", _GJ7);
			DataPacket.WriteXMLValue(node, "GJ8", _GJ8);
			DataPacket.WriteXMLValue(node, "L1", _L1);
			DataPacket.WriteXMLValue(node, "L2", _L2);
			DataPacket.WriteXMLValue(node, "L4", _L4);
			DataPacket.WriteXMLValue(node, "H", _H);
			DataPacket.WriteXMLValue(node, "H1", _H1);
			DataPacket.WriteXMLValue(node, "H2", _H2);
			DataPacket.WriteXMLValue(node, "H3", _H3);
			// The key "a" belongs to _Extra, and a1 to a3 belong to _Extra1 to _Extra3 in turn.
			DataPacket.WriteXMLValue(node, "a", _Extra);
			DataPacket.WriteXMLValue(node, "a1", _Extra1);
			DataPacket.WriteXMLValue(node, "a2", _Extra2);
			DataPacket.WriteXMLValue(node, "a3", _Extra3);
			// _Remark is written under "b", not under its own name.
			DataPacket.WriteXMLValue(node, "b", _Remark);
		}

		/// <summary>
		/// XML解码
		/// </summary>
		/// <param name="node"></param>
		public override void XMLDecode(XmlNode node)
		{
			// The base part is read first, then each field is read by the same key that XMLEncode
			// wrote it under.
			base.XMLDecode(node);
			DataPacket.ReadXMLValue(node, "GJ1", ref _GJ1);
			DataPacket.ReadXMLValue(node, "GJ2", ref _GJ2);
			DataPacket.ReadXMLValue(node, "GJ3", ref _GJ3);
			DataPacket.ReadXMLValue(node, "GJ4", ref _GJ4);
			DataPacket.ReadXMLValue(node, "GJ5", ref _GJ5);
			DataPacket.ReadXMLValue(node, "GJ6", ref _GJ6);
			DataPacket.ReadXMLValue(node, "GJ7", ref _GJ7);
			DataPacket.ReadXMLValue(node, "GJ8", ref _GJ8);
			DataPacket.ReadXMLValue(node, "L1", ref _L1);
			DataPacket.ReadXMLValue(node, "L2", ref _L2);
			DataPacket.ReadXMLValue(node, "L4", ref _L4);
			DataPacket.ReadXMLValue(node, "H", ref _H);
			DataPacket.ReadXMLValue(node, "H1", ref _H1);
			DataPacket.ReadXMLValue(node, "H2", ref _H2);
			DataPacket.ReadXMLValue(node, "H3", ref _H3);
			DataPacket.ReadXMLValue(node, "a", ref _Extra);
			DataPacket.ReadXMLValue(node, "a1", ref _Extra1);
			DataPacket.ReadXMLValue(node, "a2", ref _Extra2);
			DataPacket.ReadXMLValue(node, "a3", ref _Extra3);
			DataPacket.ReadXMLValue(node, "b", ref _Remark);
		}

		/// <summary>
		/// 3D数据包复制函数
		/// </summary>
		/// <param name="sou"></param>
		public override void AssignFrom(DataPacket sou)
		{
			// The fields are copied only when sou is a Yp_GjBotNode; for any other type only the
			// base part is copied and the twenty fields keep their values. Strings are copied by
			// reference, which is enough because .NET strings cannot be changed in place.
			base.AssignFrom(sou);
			Yp_GjBotNode sou_one = sou as Yp_GjBotNode;
			if (sou_one != null)
			{
				_GJ1 = sou_one._GJ1;
				_GJ2 = sou_one._GJ2;
				_GJ3 = sou_one._GJ3;
				_GJ4 = sou_one._GJ4;
				_GJ5 = sou_one._GJ5;
				_GJ6 = sou_one._GJ6;
				_GJ7 = sou_one._GJ7;
				_GJ8 = sou_one._GJ8;
				_L1 = sou_one._L1;
				_L2 = sou_one._L2;
				_L4 = sou_one._L4;
				_H = sou_one._H;
				_H1 = sou_one._H1;
				_H2 = sou_one._H2;
				_H3 = sou_one._H3;
				_Extra = sou_one._Extra;
				_Extra1 = sou_one._Extra1;
				_Extra2 = sou_one._Extra2;
				_Extra3 = sou_one._Extra3;
				_Remark = sou_one._Remark;
			}
		}

		/// <summary>
		/// 2进制保存函数
		/// </summary>
		/// <param name="stream"></param>
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			// Twenty values are written back to back after the base data, with no names or count.
			// For example, swapping _H and _H1 here would make LoadFromStream put each stored
			// height into the other field.
			BinSerial.WriteToStream(stream, _GJ1);
			BinSerial.WriteToStream(stream, _GJ2);
			BinSerial.WriteToStream(stream, _GJ3);
			BinSerial.WriteToStream(stream, _GJ4);
			BinSerial.WriteToStream(stream, _GJ5);
			BinSerial.WriteToStream(stream, _GJ6);
			BinSerial.WriteToStream(stream, _GJ7);
			BinSerial.WriteToStream(stream, _GJ8);
			BinSerial.WriteToStream(stream, _L1);
			BinSerial.WriteToStream(stream, _L2);
			BinSerial.WriteToStream(stream, _L4);
			BinSerial.WriteToStream(stream, _H);
			BinSerial.WriteToStream(stream, _H1);
			BinSerial.WriteToStream(stream, _H2);
			BinSerial.WriteToStream(stream, _H3);
			BinSerial.WriteToStream(stream, _Extra);
			BinSerial.WriteToStream(stream, _Extra1);
			BinSerial.WriteToStream(stream, _Extra2);
			BinSerial.WriteToStream(stream, _Extra3);
			BinSerial.WriteToStream(stream, _Remark);
		}


		/// <summary>
		/// 2进制载入函数
		/// </summary>
		/// <param name="stream"></param>
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			// Reads the values in the order SaveToStream wrote them: GJ1 to GJ8, L1, L2, L4, H to
			// H3, Extra to Extra3, then Remark.
			BinSerial.ReadFromStream(stream, ref _GJ1);
			BinSerial.ReadFromStream(stream, ref _GJ2);
			BinSerial.ReadFromStream(stream, ref _GJ3);
			BinSerial.ReadFromStream(stream, ref _GJ4);
			BinSerial.ReadFromStream(stream, ref _GJ5);
			BinSerial.ReadFromStream(stream, ref _GJ6);
			BinSerial.ReadFromStream(stream, ref _GJ7);
			BinSerial.ReadFromStream(stream, ref _GJ8);
			BinSerial.ReadFromStream(stream, ref _L1);
			BinSerial.ReadFromStream(stream, ref _L2);
			BinSerial.ReadFromStream(stream, ref _L4);
			BinSerial.ReadFromStream(stream, ref _H);
			BinSerial.ReadFromStream(stream, ref _H1);
			BinSerial.ReadFromStream(stream, ref _H2);
			BinSerial.ReadFromStream(stream, ref _H3);
			BinSerial.ReadFromStream(stream, ref _Extra);
			BinSerial.ReadFromStream(stream, ref _Extra1);
			BinSerial.ReadFromStream(stream, ref _Extra2);
			BinSerial.ReadFromStream(stream, ref _Extra3);
			BinSerial.ReadFromStream(stream, ref _Remark);
		}


		#endregion

	}

}
