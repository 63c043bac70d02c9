/*
 * Holds wall calculation settings, and a wrapper around one child node, as serializable data
 * packets; it also declares an empty wall component type that adds nothing to its base. Each
 * packet type keeps one set of members in step. Clear resets the fields, XMLEncode and XMLDecode
 * move them through named XML values, AssignFrom copies them from a packet of the same type, and
 * SaveToStream and LoadFromStream write and read them in a fixed order. Every override calls its
 * base version first. YdNodeSet passes each operation on to the child packet it owns.
 */
using SyteVik.Data;
using System.Xml;
using System.IO;
using SyteVik.Graph;
namespace SyteVik.GjModel
{
	/// <summary>
	/// 墙体门窗构件模型,直接按墙体基础算
	/// </summary>
	public class Wall_Mq:GoujWall_Base
	{

	}
	/// <summary>
	/// 其他计算类型设置
	/// </summary>
	public class wall_QtCalcSet : DataPacket
	{
		/// <summary>
		/// All settings are plain strings, and nothing here parses or checks them. Each one stays
		/// null until it is set, decoded, loaded or copied.
		/// </summary>
		string _bhc;
		public string bhc { get { return _bhc; } set { _bhc = value; } }
		string _Mgcd;
		public string Mgcd { get { return _Mgcd; } set { _Mgcd = value; } }
		string _dbwzL;
		public string dbwzL { get { return _dbwzL; } set { _dbwzL = value; } }
		string _gjqbjl;
		public string gjqbjl { get { return _gjqbjl; } set { _gjqbjl = value; } }
		string _IsWz;
		public string IsWz { get { return _IsWz; } set { _IsWz = value; } }
		string _IsGt;
		public string IsGt { get { return _IsGt; } set { _IsGt = value; } }
		string _JsFs;
		public string JsFs { get { return _JsFs; } set { _JsFs = value; } }
		string _ZjCd_ZR;
		public string ZjCd_ZR { get { return _ZjCd_ZR; } set { _ZjCd_ZR = value; } }
		string _ZjCd_LC;
		public string ZjCd_LC { get { return _ZjCd_LC; } set { _ZjCd_LC = value; } }


		/// <summary>
		/// Resets the base part first, then returns every added field to null.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			_bhc = null;
			_Mgcd = null;
			_dbwzL = null;
			_gjqbjl = null;
			_IsWz = null;
			_IsGt = null;
			_JsFs = null;
			_ZjCd_ZR = null;
			_ZjCd_LC = null;
		}

		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);
			// Each key written here must match the key that XMLDecode reads, or that field will
			// not survive a round trip through XML.
			DataPacket.WriteXMLValue(node, "bhc", _bhc);
			DataPacket.WriteXMLValue(node, "Mgcd", _Mgcd);
			DataPacket.WriteXMLValue(node, "dbwzL", _dbwzL);
			DataPacket.WriteXMLValue(node, "gjqbjl", _gjqbjl);
			DataPacket.WriteXMLValue(node, "IsWz", _IsWz);
			DataPacket.WriteXMLValue(node, "IsGt", _IsGt);
			DataPacket.WriteXMLValue(node, "JsFs", _JsFs);
			DataPacket.WriteXMLValue(node, "ZjCd_ZR", _ZjCd_ZR);
			DataPacket.WriteXMLValue(node, "ZjCd_LC", _ZjCd_LC);
		}

		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);
			DataPacket.ReadXMLValue(node, "bhc", ref _bhc);
			DataPacket.ReadXMLValue(node, "Mgcd", ref _Mgcd);
			DataPacket.ReadXMLValue(node, "dbwzL", ref _dbwzL);
			DataPacket.ReadXMLValue(node, "gjqbjl", ref _gjqbjl);
			DataPacket.ReadXMLValue(node, "IsWz", ref _IsWz);
			DataPacket.ReadXMLValue(node, "IsGt", ref _IsGt);
			DataPacket.ReadXMLValue(node, "JsFs", ref _JsFs);
			DataPacket.ReadXMLValue(node, "ZjCd_ZR", ref _ZjCd_ZR);
			DataPacket.ReadXMLValue(node, "ZjCd_LC", ref _ZjCd_LC);
		}
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			// The as cast gives null for any other packet type. In that case only the base part is
			// copied, and these nine fields keep their current values.
			wall_QtCalcSet nd = sou as wall_QtCalcSet;
			if (nd != null)
			{
				_bhc = nd._bhc;
				_Mgcd = nd._Mgcd;
				_dbwzL = nd._dbwzL;
				_gjqbjl = nd._gjqbjl;
				_IsWz = nd._IsWz;
				_IsGt = nd._IsGt;
				_JsFs = nd._JsFs;
				_ZjCd_ZR = nd._ZjCd_ZR;
				_ZjCd_LC = nd._ZjCd_LC;
			}
		}
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			// The binary form carries no field names; values follow one another after the base
			// data, so LoadFromStream must read them in exactly this order.
			BinSerial.WriteToStream(stream, _bhc);
			BinSerial.WriteToStream(stream, _Mgcd);
			BinSerial.WriteToStream(stream, _dbwzL);
			BinSerial.WriteToStream(stream, _gjqbjl);
			BinSerial.WriteToStream(stream, _IsWz);
			BinSerial.WriteToStream(stream, _IsGt);
			BinSerial.WriteToStream(stream, _JsFs);
			BinSerial.WriteToStream(stream, _ZjCd_ZR);
			BinSerial.WriteToStream(stream, _ZjCd_LC);
		}
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			// Mirrors SaveToStream field by field. Swapping the reads of bhc and Mgcd, for
			// example, would put each one's text into the other field.
			BinSerial.ReadFromStream(stream, ref _bhc);
			BinSerial.ReadFromStream(stream, ref _Mgcd);
			BinSerial.ReadFromStream(stream, ref _dbwzL);
			BinSerial.ReadFromStream(stream, ref _gjqbjl);
			BinSerial.ReadFromStream(stream, ref _IsWz);
			BinSerial.ReadFromStream(stream, ref _IsGt);
			BinSerial.ReadFromStream(stream, ref _JsFs);
			BinSerial.ReadFromStream(stream, ref _ZjCd_ZR);
			BinSerial.ReadFromStream(stream, ref _ZjCd_LC);
		}
	}
	/// <summary>
	/// Same packet pattern as the class above, reduced to a single string setting.
	/// </summary>
	public class YdCalcSet : DataPacket
	{
		string _BHC;
		public string BHC { get { return _BHC; } set { _BHC = value; } }


		public override void Clear()
		{
			base.Clear();
			_BHC = null;

		}

		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);
			DataPacket.WriteXMLValue(node, "BHC", _BHC);

		}

		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);
			DataPacket.ReadXMLValue(node, "BHC", ref _BHC);

		}
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			YdCalcSet nd = sou as YdCalcSet;
			if (nd != null)
			{
				_BHC = nd._BHC;

			}
		}
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream, _BHC);

		}
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream, ref _BHC);

		}
	}
	public class YdNodeSet : DataPacket
	{
		/// <summary>
		/// Owned child packet created in the constructor. The members below call into it without a
		/// null check, so it must not be set to null through the property.
		/// </summary>
		Yd_GjBotNode _YDGjBot;

		public Yd_GjBotNode YDGjBot { get { return _YDGjBot; } set { _YDGjBot = value; } }
		public YdNodeSet() 
		{ 
			_YDGjBot=new Yd_GjBotNode(); 
		}

		public override void Clear()
		{
			base.Clear();
			// Clears the child in place instead of replacing it, so code that got the same object
			// from the YDGjBot getter sees the reset.
			_YDGjBot.Clear();
		}

		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);
			DataPacket.WriteXMLValue(node, "YDGjBot", _YDGjBot);
		}

		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);
			// The child is passed without ref, so decoding cannot replace this field's reference.
			DataPacket.ReadXMLValue(node, "YDGjBot", _YDGjBot);
		}
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			YdNodeSet nd = sou as YdNodeSet;
			if (nd != null)
			{
				// Copies through the child's own AssignFrom rather than taking the source's
				// reference, so the two packets keep separate child objects.
				_YDGjBot.AssignFrom(nd._YDGjBot);
			}
		}
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream, _YDGjBot);
		}
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			// Must stay the exact counterpart of the write in SaveToStream, coming after the base
			// data.
			BinSerial.ReadFromStream(stream, _YDGjBot);
		}
	}
}
