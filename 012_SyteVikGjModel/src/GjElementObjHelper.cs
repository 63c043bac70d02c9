/*
 * Registers the model, annotation, document and editor types of this module with ObjManager under
 * integer ids, and defines three data holders used with that machinery. GrpElementList wraps an
 * ObjList of GrpElement and sends its stream I/O through Primary. GJGZ_JcNodeSettings is a
 * GoujianPara subclass with eighteen string settings. It carries each of them through Clear, XML
 * encode/decode, AssignFrom and binary save/load, always after the base class has handled its own
 * part. GjHzZLList is a NorDataList whose items are CategoryWeightRecord.
 */
using System.Collections.Generic;
using SyteVik.Graph;
using SyteVik.Data;
using SyteVik.EntEx;
using System.Xml;

namespace SyteVik.GjModel
{
	/// <summary>
	/// Static holder for the one registration routine; it has no state of its own, and every
	/// mapping it makes lives inside ObjManager.
	/// </summary>
	public class GjElementObjHelper
	{
		/// <summary>
		/// Pairs each type with a fixed integer id through ObjManager.RegisteEx, one call per type.
		/// No id appears twice in this method, and no type is listed twice. The calls are not in id
		/// order: for example, 16039 comes before 16036, and 16054 sits between 16043 and 16046. To
		/// choose a new id, check the whole method rather than the neighbouring lines, since a
		/// clash with an existing number would tie one id to two types.
		/// </summary>
		public static void RegisterGraphObj()
		{
			// Ids 16030 to 16093 cover the axis types and the annotation and BiaoZhu types. Gaps
			// such as 16033, 16037 and 16038 are simply not used in this method.
			ObjManager.RegisteEx(16030, typeof(AixeLine));
			ObjManager.RegisteEx(16031, typeof(AixeEnity));
			ObjManager.RegisteEx(16032, typeof(Annotation));
			ObjManager.RegisteEx(16034, typeof(JzAnnotation));
			ObjManager.RegisteEx(16035, typeof(YwAnnotation));
			ObjManager.RegisteEx(16039, typeof(GjAnnotation));
			ObjManager.RegisteEx(16036, typeof(ZhuAnnotation));
			ObjManager.RegisteEx(16040, typeof(JlWallAnnotation));
			ObjManager.RegisteEx(16041, typeof(QtWallAnnotation));
			ObjManager.RegisteEx(16042, typeof(BwWallAnnotation));
			ObjManager.RegisteEx(16043, typeof(TiaojiAnnotation));
			ObjManager.RegisteEx(16054, typeof(ZtjAnnotation));
			ObjManager.RegisteEx(16046, typeof(DujiAnnotation));
			ObjManager.RegisteEx(16047, typeof(LiangBiaoZhu));
			ObjManager.RegisteEx(16044, typeof(ZdAnnotation));
			ObjManager.RegisteEx(16045, typeof(ZmAnnotation));
			ObjManager.RegisteEx(16048, typeof(CuShionCupBiaoZhu));
			ObjManager.RegisteEx(16049, typeof(ZjcAnnotation));
			ObjManager.RegisteEx(16050, typeof(LxAnnotation));
			ObjManager.RegisteEx(16051, typeof(McAnnotation));
			ObjManager.RegisteEx(16052, typeof(HoleBiaoZhu));
			ObjManager.RegisteEx(16053, typeof(GlAnnotation));
			ObjManager.RegisteEx(16055, typeof(FlgjAnnotation));
			ObjManager.RegisteEx(16056, typeof(JskAnnotation));
			ObjManager.RegisteEx(16057, typeof(JkAnnotation));
			ObjManager.RegisteEx(16058, typeof(MqAnnotation));
			ObjManager.RegisteEx(16059, typeof(JcAnnotation));
			ObjManager.RegisteEx(16060, typeof(BwcAnnotation));
			ObjManager.RegisteEx(16061, typeof(Stair_FSBiaoZhu));
			ObjManager.RegisteEx(16062, typeof(HxtdAnnotation));
			ObjManager.RegisteEx(16063, typeof(ZxtdAnnotation));
			ObjManager.RegisteEx(16064, typeof(YdAnnotation));
			ObjManager.RegisteEx(16065, typeof(LgAnnotation));
			ObjManager.RegisteEx(16066, typeof(LbAnnotation));
			ObjManager.RegisteEx(16067, typeof(HjdAnnotation));
			ObjManager.RegisteEx(16068, typeof(FaXAnnotation));
			ObjManager.RegisteEx(16069, typeof(DcAnnotation));
			ObjManager.RegisteEx(16070, typeof(WmAnnotation));
			ObjManager.RegisteEx(16071, typeof(TpAnnotation));
			ObjManager.RegisteEx(16072, typeof(DdAnnotation));
			ObjManager.RegisteEx(16073, typeof(QMBaisiBiaoZhu));
			ObjManager.RegisteEx(16074, typeof(FloorBiaoZhu));
			ObjManager.RegisteEx(16075, typeof(DllmAnnotation));
			ObjManager.RegisteEx(16076, typeof(DlzmAnnotation));
			ObjManager.RegisteEx(16077, typeof(BoardXjAnnotation));
			ObjManager.RegisteEx(16078, typeof(DkwAnnotation));
			ObjManager.RegisteEx(16079, typeof(HtAnnotation));
			ObjManager.RegisteEx(16080, typeof(TyAnnotation));
			ObjManager.RegisteEx(16081, typeof(PzcdAnnotation));
			ObjManager.RegisteEx(16082, typeof(AreaBiaoZhu));
			ObjManager.RegisteEx(16083, typeof(SsAnnotation));
			ObjManager.RegisteEx(16084, typeof(YpAnnotation));
			ObjManager.RegisteEx(16085, typeof(YtAnnotation));
			ObjManager.RegisteEx(16086, typeof(TaiJieAnnotation));
			ObjManager.RegisteEx(16087, typeof(Stair_PTBiaoZhu));
			ObjManager.RegisteEx(16088, typeof(StairBiaoZhu));
			ObjManager.RegisteEx(16089, typeof(JcNodeAnnotation));
			ObjManager.RegisteEx(16090, typeof(FbbpAnnotation));
			ObjManager.RegisteEx(16091, typeof(FbbjmAnnotation));
			ObjManager.RegisteEx(16092, typeof(McTcAnnotation));
			ObjManager.RegisteEx(16093, typeof(YdyPcAnnotation));
			// From 16101 the ids pair with component, part, fitting and record types, up to 16181.
			// The order is again mixed, e.g. 16178 and 16179 sit among much lower ids.
			ObjManager.RegisteEx(16101, typeof(GouAixe));
			ObjManager.RegisteEx(16102, typeof(FoundationComponent));
			ObjManager.RegisteEx(16116, typeof(PostComponent));
			ObjManager.RegisteEx(16120, typeof(GoujLiang));
			ObjManager.RegisteEx(16121, typeof(Liang_GL));
			ObjManager.RegisteEx(16117, typeof(GzPillar));
			ObjManager.RegisteEx(16127, typeof(GoujWall_Qt));
			ObjManager.RegisteEx(16125, typeof(GoujWall_Al));
			ObjManager.RegisteEx(16128, typeof(GoujWall_hole));
			ObjManager.RegisteEx(16132, typeof(board_Xj));
			ObjManager.RegisteEx(16133, typeof(board_Lx));
			ObjManager.RegisteEx(16135, typeof(JointDetail));
			ObjManager.RegisteEx(16136, typeof(MC_Door));
			ObjManager.RegisteEx(16137, typeof(MC_DoorAndWindow));
			ObjManager.RegisteEx(16138, typeof(MC_Window));
			ObjManager.RegisteEx(16140, typeof(Hole));
			ObjManager.RegisteEx(16141, typeof(BeamElement));
			ObjManager.RegisteEx(16142, typeof(CurvedWall));
			ObjManager.RegisteEx(16165, typeof(GouJYdy_Line));
			ObjManager.RegisteEx(16166, typeof(GouJYdy_Surface));
			ObjManager.RegisteEx(16167, typeof(GouJYdy_Independ));
			ObjManager.RegisteEx(16107, typeof(GoujCushionCap));
			ObjManager.RegisteEx(16131, typeof(Wall_Mq));
			ObjManager.RegisteEx(16109, typeof(basis_FaXing));
			ObjManager.RegisteEx(16110, typeof(basis_JSK));
			ObjManager.RegisteEx(16178, typeof(GoujBasis_BXZD));
			ObjManager.RegisteEx(16118, typeof(GoujAZ));
			ObjManager.RegisteEx(16112, typeof(GoujBasisLiang));
			ObjManager.RegisteEx(16119, typeof(ConstructionColumnPart));
			ObjManager.RegisteEx(16113, typeof(GoujEarthWork_JC));
			ObjManager.RegisteEx(16114, typeof(GouJEarthWork_JK));
			ObjManager.RegisteEx(16144, typeof(GoujLG));
			ObjManager.RegisteEx(16122, typeof(Liang_LL));
			ObjManager.RegisteEx(16139, typeof(GoujMc_TC));
			ObjManager.RegisteEx(16123, typeof(GoujQL));
			ObjManager.RegisteEx(16155, typeof(GouJStair_FS));
			ObjManager.RegisteEx(16156, typeof(GoujTaiJie));
			ObjManager.RegisteEx(16145, typeof(GouJYdy_Area));
			ObjManager.RegisteEx(16146, typeof(CornerStyleItem));
			ObjManager.RegisteEx(16147, typeof(TopPanelFitting));
			ObjManager.RegisteEx(16148, typeof(JmPanelFitting));
			ObjManager.RegisteEx(16149, typeof(BYPanelFitting));
			ObjManager.RegisteEx(16150, typeof(SupportFitting));
			ObjManager.RegisteEx(16151, typeof(SurfaceComponent));
			ObjManager.RegisteEx(16152, typeof(Stair_HXTD));
			ObjManager.RegisteEx(16179, typeof(Stair_ZTLT));
			ObjManager.RegisteEx(16153, typeof(Stair_PT));
			ObjManager.RegisteEx(16154, typeof(Stair_ZXTD));
			ObjManager.RegisteEx(16126, typeof(GoujWall_Body));
			ObjManager.RegisteEx(16115, typeof(EarthWork_DKW));
			ObjManager.RegisteEx(16129, typeof(GoujWall_BWQ));
			ObjManager.RegisteEx(16163, typeof(ComponentVariant));
			ObjManager.RegisteEx(16164, typeof(WallCornerPiece));
			ObjManager.RegisteEx(16157, typeof(GoujZS_Floor));
			ObjManager.RegisteEx(16158, typeof(MaterialLayerData));
			ObjManager.RegisteEx(16159, typeof(PlateData));
			ObjManager.RegisteEx(16160, typeof(GouJSS));
			ObjManager.RegisteEx(16161, typeof(ScreedLayer));
			ObjManager.RegisteEx(16134, typeof(JointRecord));
			ObjManager.RegisteEx(16111, typeof(Goujbasis_DC));
			ObjManager.RegisteEx(16162, typeof(CeilingComponent));
			ObjManager.RegisteEx(16169, typeof(SubJointRecord));
			ObjManager.RegisteEx(16170, typeof(ThickPlateFitting));
			ObjManager.RegisteEx(16171, typeof(basis_Fj));
			ObjManager.RegisteEx(16172, typeof(basis_Duji));
			ObjManager.RegisteEx(16173, typeof(basis_Tiaoji));
			ObjManager.RegisteEx(16174, typeof(EarthHT_DKW));
			ObjManager.RegisteEx(16176, typeof(GoujWall_QTJJ));
			ObjManager.RegisteEx(16177, typeof(HzStructure));
            ObjManager.RegisteEx(16180, typeof(FloorLayer));
            // The ids 16205, 16206, 16207 and 16209 sit after a gap following 16181. They are
            // interleaved with 16180 and 16181 rather than grouped by value. 16208 is not used in
            // this method.
            ObjManager.RegisteEx(16205, typeof(IsolatedFootingPart));
            ObjManager.RegisteEx(16209, typeof(GoujBasisDJandFjGj));
            ObjManager.RegisteEx(16181, typeof(JcNodeRebarElement));
            ObjManager.RegisteEx(16206, typeof(JcNodeBianpoElement));
            ObjManager.RegisteEx(16207, typeof(JcNodeJointMeshElement));
			// GrpElementList is not a DataPacket and saves itself without a type id, so it is not
			// registered; 16507 is SyteVik.Graph's NetPictureEntity.
			// These ids for document, page and editor types sit outside the 16000 range used for
			// model objects above. They follow the same rule: once saved, an id is fixed.
			ObjManager.RegisteEx(7999, typeof(DataPageBase));
			ObjManager.RegisteEx(8000, typeof(Doc));
			ObjManager.RegisteEx(10000, typeof(AllDoc));
			ObjManager.RegisteEx(10001, typeof(SjDoc));
			// 4001 is the only id below 7999 given to a non-editor type here; like the others it
			// is just a fixed key paired with GenStrtbl.
			ObjManager.RegisteEx(4001, typeof(GenStrtbl));
			ObjManager.RegisteEx(8002, typeof(FloorDocBase));
			ObjManager.RegisteEx(901, typeof(EntityEditor));
			ObjManager.RegisteEx(608, typeof(FloorInfo));
		}
	}

	/// <summary>
	/// Thin wrapper that keeps an ObjList of GrpElement items and exposes only clearing and stream
	/// save/load. Callers get no direct access to the items through this class.
	/// </summary>
	public class GrpElementList
	{
		/// <summary>
		/// Created once in the constructor and never replaced, so Clear, SaveToStream and
		/// LoadFromStream all act on the same list instance.
		/// </summary>
		ObjList GrpList;

		public GrpElementList()
		{
			GrpList = new ObjList();
			// Setting ItemType straight after construction fixes the element type before any
			// Clear, load or save can run on the list.
			GrpList.ItemType = typeof(GrpElement);
		}

		public void Clear ()
		{
			GrpList.Clear();
		}

		/// <summary>
		/// Hands the whole list to Primary.WriteToStreamEx; this class writes nothing of its own
		/// before or after it.
		/// </summary>
		public void SaveToStream(System.IO.Stream stream)
		{
			Primary.WriteToStreamEx(stream, GrpList);
		}

		/// <summary>
		/// Reads into the existing GrpList instance through Primary.ReadFromStreamEx; it must
		/// mirror SaveToStream for the data to round-trip. Whether the old items are kept or
		/// replaced depends on that call, not on this method.
		/// </summary>
		public void LoadFromStream(System.IO.Stream stream)
		{
			Primary.ReadFromStreamEx(stream, GrpList);
		}
	}

	/// <summary>
	/// GoujianPara subclass holding eighteen string settings, each reachable through a plain
	/// get/set property. Clear, XMLEncode, XMLDecode, AssignFrom, SaveToStream and LoadFromStream
	/// each handle all eighteen fields in the same order, after the base call. A new field must be
	/// added to all six methods and to both stream methods at the same position.
	/// </summary>
	public class GJGZ_JcNodeSettings : GoujianPara
	{
		/// <summary>
		/// All eighteen fields are strings, and no conversion or validation happens in this class.
		/// Null is a normal value: Clear sets every field to null, and any field can be null when
		/// it is written.
		/// </summary>
		string _Fbxs;
		string _Xjgz;
		string _FBMJ_Lae;
		string _FBDJ_Lae;
		string _JD;
		string _Wycd;
		string _JcTopWzcd;
		string _JcBotWzcd;
		string _A_Mgcd;
		string _B_Wzcd;
		string _FJZJ;
		string _FJ_L1;
		string _FJ_L2;
		string _DJCD;
		string _TopWzcd;
		string _BotWzcd;
		string _FBTopGJDD;
		string _FBBotGJDD;

		public string Fbxs
		{
			get
			{
				return _Fbxs;
			}
			set
			{
				_Fbxs = value;
			}
		}

		public string Xjgz
		{
			get
			{
				return _Xjgz;
			}
			set
			{
				_Xjgz = value;
			}
		}

		/// <summary>
		/// Property names and field names differ in three cases. FoundationArea reads and writes
		/// _FBMJ_Lae, FoundationLevel uses _FBDJ_Lae and JointDepth uses _JD. The XML keys follow
		/// the field names, so renaming these properties leaves stored XML unchanged.
		/// </summary>
		public string FoundationArea
		{
			get
			{
				return _FBMJ_Lae;
			}
			set
			{
				_FBMJ_Lae = value;
			}
		}

		public string FoundationLevel
		{
			get
			{
				return _FBDJ_Lae;
			}
			set
			{
				_FBDJ_Lae = value;
			}
		}

		/// <summary>
		/// Backed by _JD, which is saved under the XML key "JD", not under the property name.
		/// </summary>
		public string JointDepth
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

		public string Wycd
		{
			get
			{
				return _Wycd;
			}
			set
			{
				_Wycd = value;
			}
		}

		public string JcTopWzcd
		{
			get
			{
				return _JcTopWzcd;
			}
			set
			{
				_JcTopWzcd = value;
			}
		}

		public string JcBotWzcd
		{
			get
			{
				return _JcBotWzcd;
			}
			set
			{
				_JcBotWzcd = value;
			}
		}

		public string A_Mgcd
		{
			get
			{
				return _A_Mgcd;
			}
			set
			{
				_A_Mgcd = value;
			}
		}

		public string B_Wzcd
		{
			get
			{
				return _B_Wzcd;
			}
			set
			{
				_B_Wzcd = value;
			}
		}

		public string FJZJ
		{
			get
			{
				return _FJZJ;
			}
			set
			{
				_FJZJ = value;
			}
		}

		public string FJ_L1
		{
			get
			{
				return _FJ_L1;
			}
			set
			{
				_FJ_L1 = value;
			}
		}

		public string FJ_L2
		{
			get
			{
				return _FJ_L2;
			}
			set
			{
				_FJ_L2 = value;
			}
		}

		public string DJCD
		{
			get
			{
				return _DJCD;
			}
			set
			{
				_DJCD = value;
			}
		}

		public string TopWzcd
		{
			get
			{
				return _TopWzcd;
			}
			set
			{
				_TopWzcd = value;
			}
		}

		public string BotWzcd
		{
			get
			{
				return _BotWzcd;
			}
			set
			{
				_BotWzcd = value;
			}
		}

		public string FBTopGJDD
		{
			get
			{
				return _FBTopGJDD;
			}
			set
			{
				_FBTopGJDD = value;
			}
		}

		public string FBBotGJDD
		{
			get
			{
				return _FBBotGJDD;
			}
			set
			{
				_FBBotGJDD = value;
			}
		}


		/// <summary>
		/// Resets the base data first, then nulls all eighteen fields, so a cleared object holds no
		/// setting from before.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			_Fbxs = null;
			_Xjgz = null;
			_FBMJ_Lae = null;
			_FBDJ_Lae = null;
			_JD = null;
			_Wycd = null;
			_JcTopWzcd = null;
			_JcBotWzcd = null;
			_A_Mgcd = null;
			_B_Wzcd = null;
			_FJZJ = null;
			_FJ_L1 = null;
			_FJ_L2 = null;
			_DJCD = null;
			_TopWzcd = null;
			_BotWzcd = null;
			_FBTopGJDD = null;
			_FBBotGJDD = null;
		}

		/// <summary>
		/// The base class writes first, then each field goes in under its field name without the
		/// leading underscore, e.g. _FBMJ_Lae under "FBMJ_Lae". These key strings must match the
		/// ones XMLDecode reads, letter for letter.
		/// </summary>
		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);
			DataPacket.WriteXMLValue(node, "Fbxs", _Fbxs);
			DataPacket.WriteXMLValue(node, "Xjgz", _Xjgz);
			DataPacket.WriteXMLValue(node, "FBMJ_Lae", _FBMJ_Lae);
			DataPacket.WriteXMLValue(node, "FBDJ_Lae", _FBDJ_Lae);
			DataPacket.WriteXMLValue(node, "JD", _JD);
			DataPacket.WriteXMLValue(node, "Wycd", _Wycd);
			DataPacket.WriteXMLValue(node, "JcTopWzcd", _JcTopWzcd);
			DataPacket.WriteXMLValue(node, "JcBotWzcd", _JcBotWzcd);
			DataPacket.WriteXMLValue(node, "A_Mgcd", _A_Mgcd);
			DataPacket.WriteXMLValue(node, "B_Wzcd", _B_Wzcd);
			DataPacket.WriteXMLValue(node, "FJZJ", _FJZJ);
			DataPacket.WriteXMLValue(node, "FJ_L1", _FJ_L1);
			DataPacket.WriteXMLValue(node, "FJ_L2", _FJ_L2);
			DataPacket.WriteXMLValue(node, "DJCD", _DJCD);
			DataPacket.WriteXMLValue(node, "TopWzcd", _TopWzcd);
			DataPacket.WriteXMLValue(node, "BotWzcd", _BotWzcd);
			DataPacket.WriteXMLValue(node, "FBTopGJDD", _FBTopGJDD);
			DataPacket.WriteXMLValue(node, "FBBotGJDD", _FBBotGJDD);
		}

		/// <summary>
		/// Reads the base data and then each field by the same key strings XMLEncode uses, passing
		/// the field by ref. What happens to a field whose key is absent depends on
		/// DataPacket.ReadXMLValue.
		/// </summary>
		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);
			DataPacket.ReadXMLValue(node, "Fbxs", ref _Fbxs);
			DataPacket.ReadXMLValue(node, "Xjgz", ref _Xjgz);
			DataPacket.ReadXMLValue(node, "FBMJ_Lae", ref _FBMJ_Lae);
			DataPacket.ReadXMLValue(node, "FBDJ_Lae", ref _FBDJ_Lae);
			DataPacket.ReadXMLValue(node, "JD", ref _JD);
			DataPacket.ReadXMLValue(node, "Wycd", ref _Wycd);
			DataPacket.ReadXMLValue(node, "JcTopWzcd", ref _JcTopWzcd);
			DataPacket.ReadXMLValue(node, "JcBotWzcd", ref _JcBotWzcd);
			DataPacket.ReadXMLValue(node, "A_Mgcd", ref _A_Mgcd);
			DataPacket.ReadXMLValue(node, "B_Wzcd", ref _B_Wzcd);
			DataPacket.ReadXMLValue(node, "FJZJ", ref _FJZJ);
			DataPacket.ReadXMLValue(node, "FJ_L1", ref _FJ_L1);
			DataPacket.ReadXMLValue(node, "FJ_L2", ref _FJ_L2);
			DataPacket.ReadXMLValue(node, "DJCD", ref _DJCD);
			DataPacket.ReadXMLValue(node, "TopWzcd", ref _TopWzcd);
			DataPacket.ReadXMLValue(node, "BotWzcd", ref _BotWzcd);
			DataPacket.ReadXMLValue(node, "FBTopGJDD", ref _FBTopGJDD);
			DataPacket.ReadXMLValue(node, "FBBotGJDD", ref _FBBotGJDD);
		}

		/// <summary>
		/// Copies base data unconditionally, then copies the eighteen strings only when the source
		/// is a GJGZ_JcNodeSettings or derived from it. With any other DataPacket, or null passed
		/// to the cast, only base.AssignFrom acts, and this object's own fields keep their values.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			// An "as" cast yields null instead of throwing when the source is of another type, so
			// the null check below decides whether the fields are copied.
			GJGZ_JcNodeSettings agj = sou as GJGZ_JcNodeSettings;
			if(agj != null)
			{
				_Fbxs = agj._Fbxs;
				_Xjgz = agj._Xjgz;
				_FBMJ_Lae = agj._FBMJ_Lae;
				_FBDJ_Lae = agj._FBDJ_Lae;
				_JD = agj._JD;
				_Wycd = agj._Wycd;
				_JcTopWzcd = agj._JcTopWzcd;
				_JcBotWzcd = agj._JcBotWzcd;
				_A_Mgcd = agj._A_Mgcd;
				_B_Wzcd = agj._B_Wzcd;
				_FJZJ = agj._FJZJ;
				_FJ_L1 = agj._FJ_L1;
				_FJ_L2 = agj._FJ_L2;
				_DJCD = agj._DJCD;
				_TopWzcd = agj._TopWzcd;
				_BotWzcd = agj._BotWzcd;
				_FBTopGJDD = agj._FBTopGJDD;
				_FBBotGJDD = agj._FBBotGJDD;
			}
		}

		/// <summary>
		/// Writes the base record first and then the eighteen strings in a fixed order with no
		/// names or count in between. The stream layout is therefore defined purely by position,
		/// and LoadFromStream must read in exactly this order.
		/// </summary>
		public override void SaveToStream(System.IO.Stream stream)
		{
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream, _Fbxs);
			BinSerial.WriteToStream(stream, _Xjgz);
			BinSerial.WriteToStream(stream, _FBMJ_Lae);
			BinSerial.WriteToStream(stream, _FBDJ_Lae);
			BinSerial.WriteToStream(stream, _JD);
			BinSerial.WriteToStream(stream, _Wycd);
			BinSerial.WriteToStream(stream, _JcTopWzcd);
			BinSerial.WriteToStream(stream, _JcBotWzcd);
			BinSerial.WriteToStream(stream, _A_Mgcd);
			BinSerial.WriteToStream(stream, _B_Wzcd);
			BinSerial.WriteToStream(stream, _FJZJ);
			BinSerial.WriteToStream(stream, _FJ_L1);
			BinSerial.WriteToStream(stream, _FJ_L2);
			BinSerial.WriteToStream(stream, _DJCD);
			BinSerial.WriteToStream(stream, _TopWzcd);
			BinSerial.WriteToStream(stream, _BotWzcd);
			BinSerial.WriteToStream(stream, _FBTopGJDD);
			BinSerial.WriteToStream(stream, _FBBotGJDD);
		}
		/// <summary>
		/// Reads back in the same order SaveToStream writes: base first, then _Fbxs through
		/// _FBBotGJDD. If one read is moved, added or dropped, every later field receives another
		/// field's value, or the reads run past this record into the next data.
		/// </summary>
		public override void LoadFromStream(System.IO.Stream stream)
		{
			base.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream, ref _Fbxs);
			BinSerial.ReadFromStream(stream, ref _Xjgz);
			BinSerial.ReadFromStream(stream, ref _FBMJ_Lae);
			BinSerial.ReadFromStream(stream, ref _FBDJ_Lae);
			BinSerial.ReadFromStream(stream, ref _JD);
			BinSerial.ReadFromStream(stream, ref _Wycd);
			BinSerial.ReadFromStream(stream, ref _JcTopWzcd);
			BinSerial.ReadFromStream(stream, ref _JcBotWzcd);
			BinSerial.ReadFromStream(stream, ref _A_Mgcd);
			BinSerial.ReadFromStream(stream, ref _B_Wzcd);
			BinSerial.ReadFromStream(stream, ref _FJZJ);
			BinSerial.ReadFromStream(stream, ref _FJ_L1);
			BinSerial.ReadFromStream(stream, ref _FJ_L2);
			BinSerial.ReadFromStream(stream, ref _DJCD);
			BinSerial.ReadFromStream(stream, ref _TopWzcd);
			BinSerial.ReadFromStream(stream, ref _BotWzcd);
			BinSerial.ReadFromStream(stream, ref _FBTopGJDD);
			BinSerial.ReadFromStream(stream, ref _FBBotGJDD);
		}
	}
	
	/// <summary>
	/// NorDataList whose item type is CategoryWeightRecord; both constructors set ItemType, so the
	/// type holds however the list is built.
	/// </summary>
	public class GjHzZLList : NorDataList
	{
		public GjHzZLList()
		{
			ItemType = typeof(CategoryWeightRecord);
		}

		/// <summary>
		/// Passes the collection to the NorDataList constructor, which runs before the body.
		/// ItemType is assigned only after the base constructor has taken the collection.
		/// </summary>
		public GjHzZLList(System.Collections.ICollection c)
			: base(c)
		{
			// Same item type as the parameterless constructor, so both ways of creating the list
			// end up with CategoryWeightRecord as ItemType.
			ItemType = typeof(CategoryWeightRecord);
		}
	}
}
