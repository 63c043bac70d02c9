/*
 * Defines eleven data classes that each add a few named values to a base class and pass them
 * through that base's reset, copy, XML and binary stream hooks. Ten classes derive from
 * GoujianPara and hold only strings; MC_Door derives from GoujMC_Base and holds four doubles.
 * Every override calls the base version first and then handles its own fields, so each saved
 * record is the base data followed by the subclass values. The XML path stores each field under a
 * fixed key. The binary path passes no key, so only the order of writes and reads ties a value to
 * its field.
 */
using System.Xml;
using System.IO;
using SyteVik.Data;

namespace SyteVik.GjModel
{
	/// <summary>
	/// Adds two string values, Mgcd and Djcd, to the GoujianPara data. Both are null until set,
	/// because string fields default to null and the constructor assigns nothing.
	/// </summary>
	public class liang_QL_ylNode : GoujianPara
	{
		public liang_QL_ylNode()
			: base()
		{
		} // liang_QL_ylNode构造

		// Mgcd
		private string _Mgcd;

		public string Mgcd
		{
			get
			{
				return _Mgcd;
			}
			set
			{
				_Mgcd = value;
			}
		}

		// Djcd
		private string _Djcd;

		public string Djcd
		{
			get
			{
				return _Djcd;
			}
			set
			{
				_Djcd = value;
			}
		}


		/// <summary>
		/// The base is reset first, then both strings return to null. That matches the state of a
		/// newly built instance for these two fields.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			_Mgcd = null;
			_Djcd = null;
		} // Clear()

		/// <summary>
		/// The base writes its values into the same node before these two keys are added, so one
		/// node carries both levels. The key texts must stay identical to the ones XMLDecode reads,
		/// or saved values will not be found again.
		/// </summary>
		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);

			DataPacket.WriteXMLValue(node, "Mgcd", _Mgcd);
			DataPacket.WriteXMLValue(node, "Djcd", _Djcd);
		} // XMLEncode

		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);

			// ReadXMLValue fills the field through ref.
			DataPacket.ReadXMLValue(node, "Mgcd", ref _Mgcd);
			DataPacket.ReadXMLValue(node, "Djcd", ref _Djcd);
		} // XMLDecode

		/// <summary>
		/// The base part is copied from any DataPacket. The two strings are copied only when sou is
		/// a liang_QL_ylNode or derives from it. For any other packet type, and for a null sou, the
		/// `as` cast gives null and both strings keep their current values.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);

			liang_QL_ylNode gjtemp = sou as liang_QL_ylNode;
			if (gjtemp != null)
			{
				// Strings are immutable in C#, so sharing the reference with the source is enough
				// for an independent copy.
				_Mgcd = gjtemp._Mgcd;
				_Djcd = gjtemp._Djcd;
			} // AssignFrom

		}

		/// <summary>
		/// The stream receives the base data, then Mgcd, then Djcd. Because no key is written,
		/// LoadFromStream has to consume them in exactly this order.
		/// </summary>
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);

			BinSerial.WriteToStream(stream, _Mgcd);
			BinSerial.WriteToStream(stream, _Djcd);
		} // SaveToStream

		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);

			// Swapping these two reads would put the saved Djcd into _Mgcd and the reverse, and
			// nothing would raise an error.
			BinSerial.ReadFromStream(stream, ref _Mgcd);
			BinSerial.ReadFromStream(stream, ref _Djcd);
		} // LoadFromStream
	} // liang_QL_ylNode

	/// <summary>
	/// Same pattern as the class above, but with a single string, Wzcd.
	/// </summary>
	public class liang_QL_ymNode : GoujianPara
	{
		public liang_QL_ymNode()
			: base()
		{
		} // liang_QL_ymNode构造

		// Wzcd
		private string _Wzcd;

		public string Wzcd
		{
			get
			{
				return _Wzcd;
			}
			set
			{
				_Wzcd = value;
			}
		}


		public override void Clear()
		{
			base.Clear();
			_Wzcd = null;
		} // Clear()

		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);

			DataPacket.WriteXMLValue(node, "Wzcd", _Wzcd);
		} // XMLEncode

		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);

			DataPacket.ReadXMLValue(node, "Wzcd", ref _Wzcd);
		} // XMLDecode

		/// <summary>
		/// Only a liang_QL_ymNode or a subclass supplies Wzcd. Other packet types contribute only
		/// what the base copies.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);

			liang_QL_ymNode gjtemp = sou as liang_QL_ymNode;
			if (gjtemp != null)
			{
				_Wzcd = gjtemp._Wzcd;
			} // AssignFrom

		}

		/// <summary>
		/// After the base data, this class writes exactly one value. Adding a second field here
		/// without the matching read in LoadFromStream would shift every value read after it.
		/// </summary>
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);

			BinSerial.WriteToStream(stream, _Wzcd);
		} // SaveToStream

		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);

			BinSerial.ReadFromStream(stream, ref _Wzcd);
		} // LoadFromStream
	} // liang_QL_ymNode

	/// <summary>
	/// Holds two strings, Lae and Wzcd. Every path handles them in the order Lae then Wzcd.
	/// </summary>
	public class Liang_QL_yxNode : GoujianPara
	{
		public Liang_QL_yxNode()
			: base()
		{
		} // Liang_QL_yxNode构造

		// Lae
		private string _Lae;

		public string Lae
		{
			get
			{
				return _Lae;
			}
			set
			{
				_Lae = value;
			}
		}

		// Wzcd
		private string _Wzcd;

		public string Wzcd
		{
			get
			{
				return _Wzcd;
			}
			set
			{
				_Wzcd = value;
			}
		}


		public override void Clear()
		{
			base.Clear();
			_Lae = null;
			_Wzcd = null;
		} // Clear()

		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);

			DataPacket.WriteXMLValue(node, "Lae", _Lae);
			DataPacket.WriteXMLValue(node, "Wzcd", _Wzcd);
		} // XMLEncode

		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);

			DataPacket.ReadXMLValue(node, "Lae", ref _Lae);
			DataPacket.ReadXMLValue(node, "Wzcd", ref _Wzcd);
		} // XMLDecode

		/// <summary>
		/// Assigning from a Liang_QL_yxNode whose Lae is "a" and Wzcd is null leaves this object
		/// with Lae "a" and Wzcd null. A null in the source overwrites any value held here.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);

			Liang_QL_yxNode gjtemp = sou as Liang_QL_yxNode;
			if (gjtemp != null)
			{
				_Lae = gjtemp._Lae;
				_Wzcd = gjtemp._Wzcd;
			} // AssignFrom

		}

		/// <summary>
		/// Layout after the base data: Lae, then Wzcd.
		/// </summary>
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);

			BinSerial.WriteToStream(stream, _Lae);
			BinSerial.WriteToStream(stream, _Wzcd);
		} // SaveToStream

		/// <summary>
		/// Must mirror SaveToStream: Lae first, Wzcd second.
		/// </summary>
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);

			BinSerial.ReadFromStream(stream, ref _Lae);
			BinSerial.ReadFromStream(stream, ref _Wzcd);
		} // LoadFromStream
	} // Liang_QL_yxNode

	/// <summary>
	/// Holds a single string, Wzcd, with the same members as liang_QL_ymNode. The two types are
	/// unrelated apart from the shared base.
	/// </summary>
	public class Liang_QL_yzNode : GoujianPara
	{
		public Liang_QL_yzNode()
			: base()
		{
		} // Liang_QL_yzNode构造

		// Wzcd
		private string _Wzcd;

		public string Wzcd
		{
			get
			{
				return _Wzcd;
			}
			set
			{
				_Wzcd = value;
			}
		}


		public override void Clear()
		{
			base.Clear();
			_Wzcd = null;
		} // Clear()

		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);

			DataPacket.WriteXMLValue(node, "Wzcd", _Wzcd);
		} // XMLEncode

		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);

			DataPacket.ReadXMLValue(node, "Wzcd", ref _Wzcd);
		} // XMLDecode

		/// <summary>
		/// The cast targets Liang_QL_yzNode only. So assigning from a liang_QL_ymNode whose Wzcd is
		/// "x" copies the base part but leaves this Wzcd as it was, even though both classes have a
		/// field of that name.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);

			Liang_QL_yzNode gjtemp = sou as Liang_QL_yzNode;
			if (gjtemp != null)
			{
				_Wzcd = gjtemp._Wzcd;
			} // AssignFrom

		}

		/// <summary>
		/// One value follows the base data in the stream.
		/// </summary>
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);

			BinSerial.WriteToStream(stream, _Wzcd);
		} // SaveToStream

		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);

			BinSerial.ReadFromStream(stream, ref _Wzcd);
		} // LoadFromStream
	} // Liang_QL_yzNode

	/// <summary>
	/// Holds Mgcd and Djcd, the same two strings as liang_QL_ylNode and in the same order. The
	/// types are still separate, so AssignFrom between them copies only the base part.
	/// </summary>
	public class liang_QL_zjNode : GoujianPara
	{
		public liang_QL_zjNode()
			: base()
		{
		} // liang_QL_zjNode构造

		// Mgcd
		private string _Mgcd;

		public string Mgcd
		{
			get
			{
				return _Mgcd;
			}
			set
			{
				_Mgcd = value;
			}
		}

		// Djcd
		private string _Djcd;

		public string Djcd
		{
			get
			{
				return _Djcd;
			}
			set
			{
				_Djcd = value;
			}
		}


		public override void Clear()
		{
			base.Clear();
			_Mgcd = null;
			_Djcd = null;
		} // Clear()

		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);

			DataPacket.WriteXMLValue(node, "Mgcd", _Mgcd);
			DataPacket.WriteXMLValue(node, "Djcd", _Djcd);
		} // XMLEncode

		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);

			DataPacket.ReadXMLValue(node, "Mgcd", ref _Mgcd);
			DataPacket.ReadXMLValue(node, "Djcd", ref _Djcd);
		} // XMLDecode

		/// <summary>
		/// The string copy happens only for a liang_QL_zjNode or a subclass. A liang_QL_ylNode
		/// source leaves Mgcd and Djcd unchanged.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);

			liang_QL_zjNode gjtemp = sou as liang_QL_zjNode;
			if (gjtemp != null)
			{
				_Mgcd = gjtemp._Mgcd;
				_Djcd = gjtemp._Djcd;
			} // AssignFrom

		}

		/// <summary>
		/// Layout after the base data: Mgcd, then Djcd.
		/// </summary>
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);

			BinSerial.WriteToStream(stream, _Mgcd);
			BinSerial.WriteToStream(stream, _Djcd);
		} // SaveToStream

		/// <summary>
		/// Reads in the order SaveToStream wrote.
		/// </summary>
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);

			BinSerial.ReadFromStream(stream, ref _Mgcd);
			BinSerial.ReadFromStream(stream, ref _Djcd);
		} // LoadFromStream
	} // liang_QL_zjNode

	/// <summary>
	/// Holds four strings, Lae1, M2, ZLGujin and JD. All six overrides list them in this order.
	/// </summary>
	public class Liang_spzlNode : GoujianPara
	{
		public Liang_spzlNode()
			: base()
		{
		} // Liang_spzlNode构造

		// Lae1
		private string _Lae1;

		public string Lae1
		{
			get
			{
				return _Lae1;
			}
			set
			{
				_Lae1 = value;
			}
		}

		// M2
		private string _M2;

		public string M2
		{
			get
			{
				return _M2;
			}
			set
			{
				_M2 = value;
			}
		}

		// ZLGujin
		private string _ZLGujin;

		public string ZLGujin
		{
			get
			{
				return _ZLGujin;
			}
			set
			{
				_ZLGujin = value;
			}
		}

		// JD
		private string _JD;

		public string JD
		{
			get
			{
				return _JD;
			}
			set
			{
				_JD = value;
			}
		}


		/// <summary>
		/// All four strings go back to null after the base reset.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			_Lae1 = null;
			_M2 = null;
			_ZLGujin = null;
			_JD = null;
		} // Clear()

		/// <summary>
		/// Four keys are added after the base values. Each key text must match the one read in
		/// XMLDecode.
		/// </summary>
		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);

			DataPacket.WriteXMLValue(node, "Lae1", _Lae1);
			DataPacket.WriteXMLValue(node, "M2", _M2);
			DataPacket.WriteXMLValue(node, "ZLGujin", _ZLGujin);
			DataPacket.WriteXMLValue(node, "JD", _JD);
		} // XMLEncode

		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);

			DataPacket.ReadXMLValue(node, "Lae1", ref _Lae1);
			DataPacket.ReadXMLValue(node, "M2", ref _M2);
			DataPacket.ReadXMLValue(node, "ZLGujin", ref _ZLGujin);
			DataPacket.ReadXMLValue(node, "JD", ref _JD);
		} // XMLDecode

		/// <summary>
		/// When sou is not a Liang_spzlNode, none of the four strings change. A partial copy of
		/// these fields cannot happen.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);

			Liang_spzlNode gjtemp = sou as Liang_spzlNode;
			if (gjtemp != null)
			{
				_Lae1 = gjtemp._Lae1;
				_M2 = gjtemp._M2;
				_ZLGujin = gjtemp._ZLGujin;
				_JD = gjtemp._JD;
			} // AssignFrom

		}

		/// <summary>
		/// Layout after the base data: Lae1, M2, ZLGujin, JD. Saving an object whose only set field
		/// is JD still writes the three null fields ahead of it, so JD stays fourth.
		/// </summary>
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);

			BinSerial.WriteToStream(stream, _Lae1);
			BinSerial.WriteToStream(stream, _M2);
			BinSerial.WriteToStream(stream, _ZLGujin);
			BinSerial.WriteToStream(stream, _JD);
		} // SaveToStream

		/// <summary>
		/// The four reads mirror the four writes above. Inserting or dropping one would misplace
		/// every value after it.
		/// </summary>
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);

			BinSerial.ReadFromStream(stream, ref _Lae1);
			BinSerial.ReadFromStream(stream, ref _M2);
			BinSerial.ReadFromStream(stream, ref _ZLGujin);
			BinSerial.ReadFromStream(stream, ref _JD);
		} // LoadFromStream
	} // Liang_spzlNode

	/// <summary>
	/// Holds seven strings: Lae1, M2, ZLGujin1, ZLGujin2, FJGJ, FJGJ_Lae and JD, in the order every
	/// override uses. Lae1, M2 and JD share names with Liang_spzlNode, but the two classes are
	/// unrelated below the base.
	/// </summary>
	public class Liang_sxzlNode : GoujianPara
	{
		public Liang_sxzlNode()
			: base()
		{
		} // Liang_sxzlNode构造

		// Lae1
		private string _Lae1;

		public string Lae1
		{
			get
			{
				return _Lae1;
			}
			set
			{
				_Lae1 = value;
			}
		}

		// M2
		private string _M2;

		public string M2
		{
			get
			{
				return _M2;
			}
			set
			{
				_M2 = value;
			}
		}

		// ZLGujin1
		private string _ZLGujin1;

		public string ZLGujin1
		{
			get
			{
				return _ZLGujin1;
			}
			set
			{
				_ZLGujin1 = value;
			}
		}

		// ZLGujin2
		private string _ZLGujin2;

		public string ZLGujin2
		{
			get
			{
				return _ZLGujin2;
			}
			set
			{
				_ZLGujin2 = value;
			}
		}

		// FJGJ
		private string _FJGJ;

		public string FJGJ
		{
			get
			{
				return _FJGJ;
			}
			set
			{
				_FJGJ = value;
			}
		}

		// FJGJ_Lae
		private string _FJGJ_Lae;

		public string FJGJ_Lae
		{
			get
			{
				return _FJGJ_Lae;
			}
			set
			{
				_FJGJ_Lae = value;
			}
		}

		// JD
		private string _JD;

		public string JD
		{
			get
			{
				return _JD;
			}
			set
			{
				_JD = value;
			}
		}


		/// <summary>
		/// All seven strings return to null after the base reset.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			_Lae1 = null;
			_M2 = null;
			_ZLGujin1 = null;
			_ZLGujin2 = null;
			_FJGJ = null;
			_FJGJ_Lae = null;
			_JD = null;
		} // Clear()

		/// <summary>
		/// The seven keys are written after the base values. Renaming one here without renaming it
		/// in XMLDecode would lose that value on the next read.
		/// </summary>
		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);

			DataPacket.WriteXMLValue(node, "Lae1", _Lae1);
			DataPacket.WriteXMLValue(node, "M2", _M2);
			DataPacket.WriteXMLValue(node, "ZLGujin1", _ZLGujin1);
			DataPacket.WriteXMLValue(node, "ZLGujin2", _ZLGujin2);
			DataPacket.WriteXMLValue(node, "FJGJ", _FJGJ);
			DataPacket.WriteXMLValue(node, "FJGJ_Lae", _FJGJ_Lae);
			DataPacket.WriteXMLValue(node, "JD", _JD);
		} // XMLEncode

		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);

			DataPacket.ReadXMLValue(node, "Lae1", ref _Lae1);
			DataPacket.ReadXMLValue(node, "M2", ref _M2);
			DataPacket.ReadXMLValue(node, "ZLGujin1", ref _ZLGujin1);
			DataPacket.ReadXMLValue(node, "ZLGujin2", ref _ZLGujin2);
			DataPacket.ReadXMLValue(node, "FJGJ", ref _FJGJ);
			DataPacket.ReadXMLValue(node, "FJGJ_Lae", ref _FJGJ_Lae);
			DataPacket.ReadXMLValue(node, "JD", ref _JD);
		} // XMLDecode

		/// <summary>
		/// All seven fields are copied together, but only from a Liang_sxzlNode or a subclass. A
		/// Liang_spzlNode source copies only the base part, so Lae1, M2 and JD here stay as they
		/// were.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);

			Liang_sxzlNode gjtemp = sou as Liang_sxzlNode;
			if (gjtemp != null)
			{
				_Lae1 = gjtemp._Lae1;
				_M2 = gjtemp._M2;
				_ZLGujin1 = gjtemp._ZLGujin1;
				_ZLGujin2 = gjtemp._ZLGujin2;
				_FJGJ = gjtemp._FJGJ;
				_FJGJ_Lae = gjtemp._FJGJ_Lae;
				_JD = gjtemp._JD;
			} // AssignFrom

		}

		/// <summary>
		/// Layout after the base data: Lae1, M2, ZLGujin1, ZLGujin2, FJGJ, FJGJ_Lae, JD, which is
		/// seven string writes in all.
		/// </summary>
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);

			BinSerial.WriteToStream(stream, _Lae1);
			BinSerial.WriteToStream(stream, _M2);
			BinSerial.WriteToStream(stream, _ZLGujin1);
			BinSerial.WriteToStream(stream, _ZLGujin2);
			BinSerial.WriteToStream(stream, _FJGJ);
			BinSerial.WriteToStream(stream, _FJGJ_Lae);
			BinSerial.WriteToStream(stream, _JD);
		} // SaveToStream

		/// <summary>
		/// Reads the seven values back in the write order. FJGJ_Lae is sixth and JD is last.
		/// </summary>
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);

			BinSerial.ReadFromStream(stream, ref _Lae1);
			BinSerial.ReadFromStream(stream, ref _M2);
			BinSerial.ReadFromStream(stream, ref _ZLGujin1);
			BinSerial.ReadFromStream(stream, ref _ZLGujin2);
			BinSerial.ReadFromStream(stream, ref _FJGJ);
			BinSerial.ReadFromStream(stream, ref _FJGJ_Lae);
			BinSerial.ReadFromStream(stream, ref _JD);
		} // LoadFromStream
	} // Liang_sxzlNode

	/// <summary>
	/// Holds four strings, L1_Wzcd, L1_Xwcd1, L1_Xwcd2 and L2_Srkn, handled in that order
	/// everywhere.
	/// </summary>
	public class Liang_TLgjbzfsNode : GoujianPara
	{
		public Liang_TLgjbzfsNode()
			: base()
		{
		} // Liang_TLgjbzfsNode构造

		// L1_Wzcd
		private string _L1_Wzcd;

		public string L1_Wzcd
		{
			get
			{
				return _L1_Wzcd;
			}
			set
			{
				_L1_Wzcd = value;
			}
		}

		// L1_Xwcd1
		private string _L1_Xwcd1;

		public string L1_Xwcd1
		{
			get
			{
				return _L1_Xwcd1;
			}
			set
			{
				_L1_Xwcd1 = value;
			}
		}

		// L1_Xwcd2
		private string _L1_Xwcd2;

		public string L1_Xwcd2
		{
			get
			{
				return _L1_Xwcd2;
			}
			set
			{
				_L1_Xwcd2 = value;
			}
		}

		// L2_Srkn
		private string _L2_Srkn;

		public string L2_Srkn
		{
			get
			{
				return _L2_Srkn;
			}
			set
			{
				_L2_Srkn = value;
			}
		}


		public override void Clear()
		{
			base.Clear();
			_L1_Wzcd = null;
			_L1_Xwcd1 = null;
			_L1_Xwcd2 = null;
			_L2_Srkn = null;
		} // Clear()

		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);

			DataPacket.WriteXMLValue(node, "L1_Wzcd", _L1_Wzcd);
			DataPacket.WriteXMLValue(node, "L1_Xwcd1", _L1_Xwcd1);
			DataPacket.WriteXMLValue(node, "L1_Xwcd2", _L1_Xwcd2);
			DataPacket.WriteXMLValue(node, "L2_Srkn", _L2_Srkn);
		} // XMLEncode

		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);

			DataPacket.ReadXMLValue(node, "L1_Wzcd", ref _L1_Wzcd);
			DataPacket.ReadXMLValue(node, "L1_Xwcd1", ref _L1_Xwcd1);
			DataPacket.ReadXMLValue(node, "L1_Xwcd2", ref _L1_Xwcd2);
			DataPacket.ReadXMLValue(node, "L2_Srkn", ref _L2_Srkn);
		} // XMLDecode

		/// <summary>
		/// Copies the four strings only from a Liang_TLgjbzfsNode or a subclass. Otherwise they
		/// keep their values.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);

			Liang_TLgjbzfsNode gjtemp = sou as Liang_TLgjbzfsNode;
			if (gjtemp != null)
			{
				_L1_Wzcd = gjtemp._L1_Wzcd;
				_L1_Xwcd1 = gjtemp._L1_Xwcd1;
				_L1_Xwcd2 = gjtemp._L1_Xwcd2;
				_L2_Srkn = gjtemp._L2_Srkn;
			} // AssignFrom

		}

		/// <summary>
		/// Layout after the base data: L1_Wzcd, L1_Xwcd1, L1_Xwcd2, L2_Srkn.
		/// </summary>
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);

			BinSerial.WriteToStream(stream, _L1_Wzcd);
			BinSerial.WriteToStream(stream, _L1_Xwcd1);
			BinSerial.WriteToStream(stream, _L1_Xwcd2);
			BinSerial.WriteToStream(stream, _L2_Srkn);
		} // SaveToStream

		/// <summary>
		/// Must mirror SaveToStream one value at a time.
		/// </summary>
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);

			BinSerial.ReadFromStream(stream, ref _L1_Wzcd);
			BinSerial.ReadFromStream(stream, ref _L1_Xwcd1);
			BinSerial.ReadFromStream(stream, ref _L1_Xwcd2);
			BinSerial.ReadFromStream(stream, ref _L2_Srkn);
		} // LoadFromStream
	} // Liang_TLgjbzfsNode

	/// <summary>
	/// Holds Lae1 and M2 and has the same members as Liang_xlyinjwzzNode. The types are still
	/// distinct, so AssignFrom between them copies only the base part.
	/// </summary>
	public class Liang_xlyangjwzzNode : GoujianPara
	{
		public Liang_xlyangjwzzNode()
			: base()
		{
		} // Liang_xlyangjwzzNode构造

		// Lae1
		private string _Lae1;

		public string Lae1
		{
			get
			{
				return _Lae1;
			}
			set
			{
				_Lae1 = value;
			}
		}

		// M2
		private string _M2;

		public string M2
		{
			get
			{
				return _M2;
			}
			set
			{
				_M2 = value;
			}
		}


		public override void Clear()
		{
			base.Clear();
			_Lae1 = null;
			_M2 = null;
		} // Clear()

		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);

			DataPacket.WriteXMLValue(node, "Lae1", _Lae1);
			DataPacket.WriteXMLValue(node, "M2", _M2);
		} // XMLEncode

		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);

			DataPacket.ReadXMLValue(node, "Lae1", ref _Lae1);
			DataPacket.ReadXMLValue(node, "M2", ref _M2);
		} // XMLDecode

		/// <summary>
		/// The string copy applies only to a Liang_xlyangjwzzNode source or a subclass.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);

			Liang_xlyangjwzzNode gjtemp = sou as Liang_xlyangjwzzNode;
			if (gjtemp != null)
			{
				_Lae1 = gjtemp._Lae1;
				_M2 = gjtemp._M2;
			} // AssignFrom

		}

		/// <summary>
		/// Layout after the base data: Lae1, then M2.
		/// </summary>
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);

			BinSerial.WriteToStream(stream, _Lae1);
			BinSerial.WriteToStream(stream, _M2);
		} // SaveToStream

		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);

			BinSerial.ReadFromStream(stream, ref _Lae1);
			BinSerial.ReadFromStream(stream, ref _M2);
		} // LoadFromStream
	} // Liang_xlyangjwzzNode

	/// <summary>
	/// Holds Lae1 and M2, in the same order as Liang_xlyangjwzzNode, with a separate AssignFrom
	/// check.
	/// </summary>
	public class Liang_xlyinjwzzNode : GoujianPara
	{
		public Liang_xlyinjwzzNode()
			: base()
		{
		} // Liang_xlyinjwzzNode构造

		// Lae1
		private string _Lae1;

		public string Lae1
		{
			get
			{
				return _Lae1;
			}
			set
			{
				_Lae1 = value;
			}
		}

		// M2
		private string _M2;

		public string M2
		{
			get
			{
				return _M2;
			}
			set
			{
				_M2 = value;
			}
		}


		public override void Clear()
		{
			base.Clear();
			_Lae1 = null;
			_M2 = null;
		} // Clear()

		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);

			DataPacket.WriteXMLValue(node, "Lae1", _Lae1);
			DataPacket.WriteXMLValue(node, "M2", _M2);
		} // XMLEncode

		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);

			DataPacket.ReadXMLValue(node, "Lae1", ref _Lae1);
			DataPacket.ReadXMLValue(node, "M2", ref _M2);
		} // XMLDecode

		/// <summary>
		/// A Liang_xlyangjwzzNode source fails this cast, so only its base part is taken.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);

			Liang_xlyinjwzzNode gjtemp = sou as Liang_xlyinjwzzNode;
			if (gjtemp != null)
			{
				_Lae1 = gjtemp._Lae1;
				_M2 = gjtemp._M2;
			} // AssignFrom

		}

		/// <summary>
		/// Layout after the base data: Lae1, then M2.
		/// </summary>
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);

			BinSerial.WriteToStream(stream, _Lae1);
			BinSerial.WriteToStream(stream, _M2);
		} // SaveToStream

		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);

			BinSerial.ReadFromStream(stream, ref _Lae1);
			BinSerial.ReadFromStream(stream, ref _M2);
		} // LoadFromStream
	} // Liang_xlyinjwzzNode

	/// <summary>
	/// Derives from GoujMC_Base rather than GoujianPara and is the only class here holding numbers.
	/// It has four double values named after door dimensions.
	/// </summary>
	public class MC_Door : GoujMC_Base
	{
		public MC_Door()
			: base()
		{
		} // MC_Door构造

		// DoorThickness
		private double _DoorThickness;

		public double DoorThickness
		{
			get
			{
				return _DoorThickness;
			}
			set
			{
				_DoorThickness = value;
			}
		}

		// DoorWidth
		private double _DoorWidth;

		public double DoorWidth
		{
			get
			{
				return _DoorWidth;
			}
			set
			{
				_DoorWidth = value;
			}
		}

		// DoorInWidth
		private double _DoorInWidth;

		public double DoorInWidth
		{
			get
			{
				return _DoorInWidth;
			}
			set
			{
				_DoorInWidth = value;
			}
		}

		// DoorOutWidth
		private double _DoorOutWidth;

		public double DoorOutWidth
		{
			get
			{
				return _DoorOutWidth;
			}
			set
			{
				_DoorOutWidth = value;
			}
		}


		/// <summary>
		/// Doubles cannot be null, so the reset value is 0.0. That is also the value a new instance
		/// has for these fields.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			_DoorThickness = 0.0;
			_DoorWidth = 0.0;
			_DoorInWidth = 0.0;
			_DoorOutWidth = 0.0;
		} // Clear()

		/// <summary>
		/// The double overload of WriteXMLValue is chosen because the fields are typed double. The
		/// keys must match those read in XMLDecode.
		/// </summary>
		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);

			DataPacket.WriteXMLValue(node, "DoorThickness", _DoorThickness);
			DataPacket.WriteXMLValue(node, "DoorWidth", _DoorWidth);
			DataPacket.WriteXMLValue(node, "DoorInWidth", _DoorInWidth);
			DataPacket.WriteXMLValue(node, "DoorOutWidth", _DoorOutWidth);
		} // XMLEncode

		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);

			DataPacket.ReadXMLValue(node, "DoorThickness", ref _DoorThickness);
			DataPacket.ReadXMLValue(node, "DoorWidth", ref _DoorWidth);
			DataPacket.ReadXMLValue(node, "DoorInWidth", ref _DoorInWidth);
			DataPacket.ReadXMLValue(node, "DoorOutWidth", ref _DoorOutWidth);
		} // XMLDecode

		/// <summary>
		/// Doubles are copied by value. The four fields change only when sou is an MC_Door or a
		/// subclass.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);

			MC_Door gjtemp = sou as MC_Door;
			if (gjtemp != null)
			{
				_DoorThickness = gjtemp._DoorThickness;
				_DoorWidth = gjtemp._DoorWidth;
				_DoorInWidth = gjtemp._DoorInWidth;
				_DoorOutWidth = gjtemp._DoorOutWidth;
			} // AssignFrom

		}

		/// <summary>
		/// Layout after the base data: DoorThickness, DoorWidth, DoorInWidth, DoorOutWidth. A door
		/// with thickness 40 and width 900 writes 40 first and 900 second.
		/// </summary>
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);

			BinSerial.WriteToStream(stream, _DoorThickness);
			BinSerial.WriteToStream(stream, _DoorWidth);
			BinSerial.WriteToStream(stream, _DoorInWidth);
			BinSerial.WriteToStream(stream, _DoorOutWidth);
		} // SaveToStream

		/// <summary>
		/// The reads follow the write order. Swapping DoorInWidth and DoorOutWidth here would
		/// exchange their values silently, since both are doubles.
		/// </summary>
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);

			BinSerial.ReadFromStream(stream, ref _DoorThickness);
			BinSerial.ReadFromStream(stream, ref _DoorWidth);
			BinSerial.ReadFromStream(stream, ref _DoorInWidth);
			BinSerial.ReadFromStream(stream, ref _DoorOutWidth);
		} // LoadFromStream
	} // MC_Door
} // SyteVik.GjModel
