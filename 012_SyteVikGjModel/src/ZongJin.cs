using SyteVik.Data;
using System.Xml;
using System.IO;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
	/// <summary>
	/// 总进模型
	/// </summary>
	public class ZongJin : DataPacket
	{
		/// <summary>
		/// 是柱子还是木架
		/// </summary>
		private int _Typ;

		/// <summary>
		/// 位置
		/// </summary>
		private Point2D _Pos;

		/// <summary>
		/// 定义的数据模型
		/// </summary>
		private string _Def;

		/// <summary>
		/// 总进模型
		/// </summary>
		public ZongJin()
		{
			// The position object exists from construction so Clear and LoadFromStream can use it
			// in place.
			_Pos = new Point2D();
		}

		/// <summary>
		/// 是柱子还是木架
		/// </summary>
		public int Kind
		{
			get { return _Typ; }
			set { _Typ = value; }
		}

		/// <summary>
		/// 位置
		/// </summary>
		public Point2D Pos
		{
			get { return _Pos; }
			set { _Pos = value; }
		}

		/// <summary>
		/// 定义的数据模型
		/// </summary>
		public string Definition
		{
			get { return _Def; }
			set { _Def = value; }
		}

		#region 函数


		/// <summary>
		/// 清除
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			// Zero is the cleared Kind value; the position is reset through its own Clear instead
			// of being replaced.
			_Typ = 0;
			_Pos.Clear();
			_Def = null;

		}



		/// <summary>
		/// XML编码
		/// </summary>
		/// <param name="node"></param>
		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);
		     WriteXMLValue(node,"Typ",_Typ);
			Primary.WriteXMLValue(node, "Pos", _Pos);
			DataPacket.WriteXMLValue(node, "Def", _Def);

		}



		/// <summary>
		/// XML解码
		/// </summary>
		/// <param name="node"></param>
		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);
			// Typ is read first, then Pos through the Primary reader, then Def, matching the write
			// order.
			DataPacket.ReadXMLValue(node, "Typ", ref _Typ);
			Primary.ReadXMLValue(node, "Pos", ref _Pos);
			DataPacket.ReadXMLValue(node, "Def", ref _Def);

		}


		/// <summary>
		/// 3D数据包复制函数
		/// </summary>
		/// <param name="sou"></param>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			ZongJin  sou_one = sou as ZongJin;
			if (sou_one != null)
			{
				_Typ = sou_one._Typ;
				// The position is a Point2D struct, so assignment copies it; the nested class values
				// in these classes are copied through AssignFrom.
				_Pos = sou_one._Pos;
				_Def = sou_one._Def;

			}
		}

		/// <summary>
		/// 2进制保存函数
		/// </summary>
		/// <param name="stream"></param>
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			// The integer kind comes first, then the position, then the definition string.
			BinSerial.WriteToStream(stream, _Typ);
			BinSerial.WriteToStream(stream,_Pos);
			BinSerial.WriteToStream(stream, _Def);

		}


		/// <summary>
		/// 2进制载入函数
		/// </summary>
		/// <param name="stream"></param>
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream, ref _Typ);
			// The position is read through its IBinSerial interface and then cast back to Point2D.
			IBinSerial pos = _Pos;
			BinSerial.ReadFromStream(stream, pos);
			_Pos = (Point2D)pos;
			BinSerial.ReadFromStream(stream, ref _Def);

		}
		#endregion

	}
}
