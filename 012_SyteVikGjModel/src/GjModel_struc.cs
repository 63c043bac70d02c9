/*
 * Defines four parameter packets of string fields for wall body settings, all following the same
 * serialization lifecycle. Each class overrides Clear, XMLEncode, XMLDecode, AssignFrom,
 * SaveToStream and LoadFromStream. Each override calls the base version first and then handles its
 * own fields in declaration order. XML keys are the field names without the leading underscore.
 * The binary layout is the base data followed by the fields in that same order. Adding a field
 * therefore means touching all six methods and giving it the same position in the stream write and
 * the stream read.
 */
using System.IO;
using System.Xml;
using SyteVik.Data;
using SyteVik.Graph;
namespace SyteVik.GjModel
{
	/// <summary>
	/// Seven string parameters with no defaults and no validation. M2 and M2_1 are distinct fields
	/// with distinct keys.
	/// </summary>
	public class wall_Body_SxjsrjcNode : GoujianPara
	{
		string _M2;
		public string M2 { get { return _M2; } set { _M2 = value; } }
		string _Szcd;
		public string Szcd { get { return _Szcd; } set { _Szcd = value; } }
		string _Wzcd1;
		public string Wzcd1 { get { return _Wzcd1; } set { _Wzcd1 = value; } }
		string _Wzcd2;
		public string Wzcd2 { get { return _Wzcd2; } set { _Wzcd2 = value; } }
		string _Wzcd3;
		public string Wzcd3 { get { return _Wzcd3; } set { _Wzcd3 = value; } }
		string _Wzcd4;
		public string Wzcd4 { get { return _Wzcd4; } set { _Wzcd4 = value; } }
		string _M2_1;
		public string M2_1 { get { return _M2_1; } set { _M2_1 = value; } }


		/// <summary>
		/// Calls the base Clear before nulling the seven fields, so both parts of the packet are
		/// reset together.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			_M2 = null;
			_Szcd = null;
			_Wzcd1 = null;
			_Wzcd2 = null;
			_Wzcd3 = null;
			_Wzcd4 = null;
			_M2_1 = null;

		}

		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);
			// Writes one named value per field. Each key string must match the one read in
			// XMLDecode.
			DataPacket.WriteXMLValue(node, "M2", _M2);
			DataPacket.WriteXMLValue(node, "Szcd", _Szcd);
			DataPacket.WriteXMLValue(node, "Wzcd1", _Wzcd1);
			DataPacket.WriteXMLValue(node, "Wzcd2", _Wzcd2);
			DataPacket.WriteXMLValue(node, "Wzcd3", _Wzcd3);
			DataPacket.WriteXMLValue(node, "Wzcd4", _Wzcd4);
			DataPacket.WriteXMLValue(node, "M2_1", _M2_1);

		}

		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);
			DataPacket.ReadXMLValue(node, "M2", ref _M2);
			DataPacket.ReadXMLValue(node, "Szcd", ref _Szcd);
			DataPacket.ReadXMLValue(node, "Wzcd1", ref _Wzcd1);
			DataPacket.ReadXMLValue(node, "Wzcd2", ref _Wzcd2);
			DataPacket.ReadXMLValue(node, "Wzcd3", ref _Wzcd3);
			DataPacket.ReadXMLValue(node, "Wzcd4", ref _Wzcd4);
			DataPacket.ReadXMLValue(node, "M2_1", ref _M2_1);

		}
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			// For a source of any other type the cast yields null; only the base data is then
			// copied, and these fields are left as they were.
			wall_Body_SxjsrjcNode nd = sou as wall_Body_SxjsrjcNode;
			if (nd != null)
			{
				_M2 = nd._M2;
				_Szcd = nd._Szcd;
				_Wzcd1 = nd._Wzcd1;
				_Wzcd2 = nd._Wzcd2;
				_Wzcd3 = nd._Wzcd3;
				_Wzcd4 = nd._Wzcd4;
				_M2_1 = nd._M2_1;

			}
		}
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			// Stream order is M2, Szcd, Wzcd1 through Wzcd4, then M2_1. LoadFromStream must read
			// in that same sequence.
			BinSerial.WriteToStream(stream, _M2);
			BinSerial.WriteToStream(stream, _Szcd);
			BinSerial.WriteToStream(stream, _Wzcd1);
			BinSerial.WriteToStream(stream, _Wzcd2);
			BinSerial.WriteToStream(stream, _Wzcd3);
			BinSerial.WriteToStream(stream, _Wzcd4);
			BinSerial.WriteToStream(stream, _M2_1);

		}
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			// Reads by position, not by name. A missing or extra read would shift every later
			// field onto the wrong value.
			BinSerial.ReadFromStream(stream, ref _M2);
			BinSerial.ReadFromStream(stream, ref _Szcd);
			BinSerial.ReadFromStream(stream, ref _Wzcd1);
			BinSerial.ReadFromStream(stream, ref _Wzcd2);
			BinSerial.ReadFromStream(stream, ref _Wzcd3);
			BinSerial.ReadFromStream(stream, ref _Wzcd4);
			BinSerial.ReadFromStream(stream, ref _M2_1);

		}
	}
	/// <summary>
	/// Five string parameters kept as text like the other packets. Its M2 is a field of this class
	/// alone, separate from the M2 in wall_Body_SxjsrjcNode.
	/// </summary>
	public class wall_body_sxjsrlcNode : GoujianPara
	{
		string _Lae1;
		public string Lae1 { get { return _Lae1; } set { _Lae1 = value; } }
		string _Lae2;
		public string Lae2 { get { return _Lae2; } set { _Lae2 = value; } }
		string _M2;
		public string M2 { get { return _M2; } set { _M2 = value; } }
		string _MinNum;
		public string MinNum { get { return _MinNum; } set { _MinNum = value; } }
		string _Bjm_Mgxs;
		public string Bjm_Mgxs { get { return _Bjm_Mgxs; } set { _Bjm_Mgxs = value; } }


		/// <summary>
		/// Base reset first, then all five fields back to null.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			_Lae1 = null;
			_Lae2 = null;
			_M2 = null;
			_MinNum = null;
			_Bjm_Mgxs = null;

		}

		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);
			// Keys mirror the field names and must stay identical to those used in XMLDecode
			// below.
			DataPacket.WriteXMLValue(node, "Lae1", _Lae1);
			DataPacket.WriteXMLValue(node, "Lae2", _Lae2);
			DataPacket.WriteXMLValue(node, "M2", _M2);
			DataPacket.WriteXMLValue(node, "MinNum", _MinNum);
			DataPacket.WriteXMLValue(node, "Bjm_Mgxs", _Bjm_Mgxs);

		}

		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);
			DataPacket.ReadXMLValue(node, "Lae1", ref _Lae1);
			DataPacket.ReadXMLValue(node, "Lae2", ref _Lae2);
			DataPacket.ReadXMLValue(node, "M2", ref _M2);
			DataPacket.ReadXMLValue(node, "MinNum", ref _MinNum);
			DataPacket.ReadXMLValue(node, "Bjm_Mgxs", ref _Bjm_Mgxs);

		}
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			// Copies the five strings only when the source is this exact type or derives from it;
			// otherwise only base data moves.
			wall_body_sxjsrlcNode nd = sou as wall_body_sxjsrlcNode;
			if (nd != null)
			{
				_Lae1 = nd._Lae1;
				_Lae2 = nd._Lae2;
				_M2 = nd._M2;
				_MinNum = nd._MinNum;
				_Bjm_Mgxs = nd._Bjm_Mgxs;

			}
		}
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			// The third value after the base data is M2. Writing or reading it at any other
			// position would shift the fields that follow.
			BinSerial.WriteToStream(stream, _Lae1);
			BinSerial.WriteToStream(stream, _Lae2);
			BinSerial.WriteToStream(stream, _M2);
			BinSerial.WriteToStream(stream, _MinNum);
			BinSerial.WriteToStream(stream, _Bjm_Mgxs);

		}
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			// Reads back in the write order Lae1, Lae2, M2, MinNum, Bjm_Mgxs.
			BinSerial.ReadFromStream(stream, ref _Lae1);
			BinSerial.ReadFromStream(stream, ref _Lae2);
			BinSerial.ReadFromStream(stream, ref _M2);
			BinSerial.ReadFromStream(stream, ref _MinNum);
			BinSerial.ReadFromStream(stream, ref _Bjm_Mgxs);

		}
	}
	/// <summary>
	/// Three string parameters following the same packet pattern.
	/// </summary>
	public class wall_body_zjqNode : GoujianPara
	{
		string _NcWzcd;
		public string NcWzcd { get { return _NcWzcd; } set { _NcWzcd = value; } }
		string _WcWzcd;
		public string WcWzcd { get { return _WcWzcd; } set { _WcWzcd = value; } }
		string _WcLle;
		public string WcLle { get { return _WcLle; } set { _WcLle = value; } }


		public override void Clear()
		{
			base.Clear();
			// Nulls the three fields after the base reset.
			_NcWzcd = null;
			_WcWzcd = null;
			_WcLle = null;

		}

		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);
			// One named XML value per field, in the same order as XMLDecode, though only the key
			// names have to match.
			DataPacket.WriteXMLValue(node, "NcWzcd", _NcWzcd);
			DataPacket.WriteXMLValue(node, "WcWzcd", _WcWzcd);
			DataPacket.WriteXMLValue(node, "WcLle", _WcLle);

		}

		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);
			DataPacket.ReadXMLValue(node, "NcWzcd", ref _NcWzcd);
			DataPacket.ReadXMLValue(node, "WcWzcd", ref _WcWzcd);
			DataPacket.ReadXMLValue(node, "WcLle", ref _WcLle);

		}
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			// A source of another type leaves NcWzcd, WcWzcd and WcLle unchanged; only the base
			// part is copied.
			wall_body_zjqNode nd = sou as wall_body_zjqNode;
			if (nd != null)
			{
				_NcWzcd = nd._NcWzcd;
				_WcWzcd = nd._WcWzcd;
				_WcLle = nd._WcLle;

			}
		}
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			// Binary order is NcWzcd, WcWzcd, WcLle, with nothing marking where one ends and the
			// next begins beyond what BinSerial writes.
			BinSerial.WriteToStream(stream, _NcWzcd);
			BinSerial.WriteToStream(stream, _WcWzcd);
			BinSerial.WriteToStream(stream, _WcLle);

		}
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			// Must read in the exact order of SaveToStream above.
			BinSerial.ReadFromStream(stream, ref _NcWzcd);
			BinSerial.ReadFromStream(stream, ref _WcWzcd);
			BinSerial.ReadFromStream(stream, ref _WcLle);

		}
	}
	/// <summary>
	/// Eight string parameters in three prefix groups, Bz_ then LJ_ then HJ_. Every method below
	/// handles the groups in that order.
	/// </summary>
	public class wall_bod_sxjljNode : GoujianPara
	{
		string _Bz_startL;
		public string Bz_startL { get { return _Bz_startL; } set { _Bz_startL = value; } }
		string _Bz_Djcd1;
		public string Bz_Djcd1 { get { return _Bz_Djcd1; } set { _Bz_Djcd1 = value; } }
		string _Bz_Djcd2;
		public string Bz_Djcd2 { get { return _Bz_Djcd2; } set { _Bz_Djcd2 = value; } }
		string _Bz_ckcd;
		public string Bz_ckcd { get { return _Bz_ckcd; } set { _Bz_ckcd = value; } }
		string _LJ_Djcd;
		public string LJ_Djcd { get { return _LJ_Djcd; } set { _LJ_Djcd = value; } }
		string _LJ_ckcd;
		public string LJ_ckcd { get { return _LJ_ckcd; } set { _LJ_ckcd = value; } }
		string _HJ_Djcd;
		public string HJ_Djcd { get { return _HJ_Djcd; } set { _HJ_Djcd = value; } }
		string _HJ_ckcd;
		public string HJ_ckcd { get { return _HJ_ckcd; } set { _HJ_ckcd = value; } }


		public override void Clear()
		{
			// Base reset first, then all eight fields, including the four Bz_ ones, return to
			// null.
			base.Clear();
			_Bz_startL = null;
			_Bz_Djcd1 = null;
			_Bz_Djcd2 = null;
			_Bz_ckcd = null;
			_LJ_Djcd = null;
			_LJ_ckcd = null;
			_HJ_Djcd = null;
			_HJ_ckcd = null;

		}

		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);
			// Writes the Bz_ group first, then LJ_ and HJ_. Each key must match its read in
			// XMLDecode.
			DataPacket.WriteXMLValue(node, "Bz_startL", _Bz_startL);
			DataPacket.WriteXMLValue(node, "Bz_Djcd1", _Bz_Djcd1);
			DataPacket.WriteXMLValue(node, "Bz_Djcd2", _Bz_Djcd2);
			DataPacket.WriteXMLValue(node, "Bz_ckcd", _Bz_ckcd);
			DataPacket.WriteXMLValue(node, "LJ_Djcd", _LJ_Djcd);
			DataPacket.WriteXMLValue(node, "LJ_ckcd", _LJ_ckcd);
			DataPacket.WriteXMLValue(node, "HJ_Djcd", _HJ_Djcd);
			DataPacket.WriteXMLValue(node, "HJ_ckcd", _HJ_ckcd);

		}

		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);
			// Reads each of the eight values by its key into the matching field.
			DataPacket.ReadXMLValue(node, "Bz_startL", ref _Bz_startL);
			DataPacket.ReadXMLValue(node, "Bz_Djcd1", ref _Bz_Djcd1);
			DataPacket.ReadXMLValue(node, "Bz_Djcd2", ref _Bz_Djcd2);
			DataPacket.ReadXMLValue(node, "Bz_ckcd", ref _Bz_ckcd);
			DataPacket.ReadXMLValue(node, "LJ_Djcd", ref _LJ_Djcd);
			DataPacket.ReadXMLValue(node, "LJ_ckcd", ref _LJ_ckcd);
			DataPacket.ReadXMLValue(node, "HJ_Djcd", ref _HJ_Djcd);
			DataPacket.ReadXMLValue(node, "HJ_ckcd", ref _HJ_ckcd);

		}
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			// Copies all eight strings from a source of this type; a source of any other type
			// updates only the base data.
			wall_bod_sxjljNode nd = sou as wall_bod_sxjljNode;
			if (nd != null)
			{
				_Bz_startL = nd._Bz_startL;
				_Bz_Djcd1 = nd._Bz_Djcd1;
				_Bz_Djcd2 = nd._Bz_Djcd2;
				_Bz_ckcd = nd._Bz_ckcd;
				_LJ_Djcd = nd._LJ_Djcd;
				_LJ_ckcd = nd._LJ_ckcd;
				_HJ_Djcd = nd._HJ_Djcd;
				_HJ_ckcd = nd._HJ_ckcd;

			}
		}
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			// Stream layout after the base data is the four Bz_ values, then the LJ_ pair, then
			// the HJ_ pair.
			BinSerial.WriteToStream(stream, _Bz_startL);
			BinSerial.WriteToStream(stream, _Bz_Djcd1);
			BinSerial.WriteToStream(stream, _Bz_Djcd2);
			BinSerial.WriteToStream(stream, _Bz_ckcd);
			BinSerial.WriteToStream(stream, _LJ_Djcd);
			BinSerial.WriteToStream(stream, _LJ_ckcd);
			BinSerial.WriteToStream(stream, _HJ_Djcd);
			BinSerial.WriteToStream(stream, _HJ_ckcd);

		}
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			// Mirrors SaveToStream; reading HJ_ckcd last closes this packet's data in the stream.
			BinSerial.ReadFromStream(stream, ref _Bz_startL);
			BinSerial.ReadFromStream(stream, ref _Bz_Djcd1);
			BinSerial.ReadFromStream(stream, ref _Bz_Djcd2);
			BinSerial.ReadFromStream(stream, ref _Bz_ckcd);
			BinSerial.ReadFromStream(stream, ref _LJ_Djcd);
			BinSerial.ReadFromStream(stream, ref _LJ_ckcd);
			BinSerial.ReadFromStream(stream, ref _HJ_Djcd);
			BinSerial.ReadFromStream(stream, ref _HJ_ckcd);

		}
	}
}
