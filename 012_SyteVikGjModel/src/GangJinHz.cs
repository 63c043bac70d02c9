/*
 * Defines one row of a rebar summary and two lists that hold such rows, each able to reset itself,
 * copy from another packet, and persist to XML or to a binary stream. Every override calls its
 * base method first, then handles its own fields, so base data always comes before the subclass
 * data. RebarSummaryItem stores flat scalar and string fields. GangjinList is typed to hold
 * GangJinRec items and also carries a group collection, a total weight and a nested
 * RebarSummaryItemList, which it handles by calling into those objects' own methods. The XML key
 * names and the order of binary fields must stay in step across the paired read and write methods.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.IO;

using SyteVik;
using SyteVik.Data;



namespace SyteVik.GjModel
{
    /// <summary>
    /// One summary row whose state is twenty-four private fields, each exposed by a pass-through
    /// property with no validation.
    /// </summary>
    public class RebarSummaryItem : AdvStrRec
    {
        /// <summary>
        /// The private field names, minus the underscore, are the keys used in XMLEncode and
        /// XMLDecode (for example _Lch is stored as "Lch"). Renaming a property is harmless, but
        /// renaming a key in one method and not the other stops the value from being read back.
        /// </summary>
        string _Lch; public string ComponentCode { get { return _Lch; } set { _Lch = value; } }
        int _lc; public int FloorLevel { get { return _lc; } set { _lc = value; } }
        string _Gjbz; public string RebarRemark { get { return _Gjbz; } set { _Gjbz = value; } }
        string _Gjmc; public string RebarName { get { return _Gjmc; } set { _Gjmc = value; } }
        string _Flmc; public string CategoryName { get { return _Flmc; } set { _Flmc = value; } }
        string _Gjlx; public string RebarType { get { return _Gjlx; } set { _Gjlx = value; } }
        string _Gjlb; public string RebarClass { get { return _Gjlb; } set { _Gjlb = value; } }
        string _Gjzlx; public string RebarSubtype { get { return _Gjzlx; } set { _Gjzlx = value; } }
        string _Wz; public string Position { get { return _Wz; } set { _Wz = value; } }
        string _Cz; public string Material { get { return _Cz; } set { _Cz = value; } }
        string _Clgg; public string MaterialSpec { get { return _Clgg; } set { _Clgg = value; } }
        string _Jb; public string Grade { get { return _Jb; } set { _Jb = value; } }
        /// <summary>
        /// Stored as double. FloorLevel and BarCount are int and Coefficient is a string, so their
        /// XML and binary forms differ from the numeric doubles around them.
        /// </summary>
        double _Zj; public double Diameter { get { return _Zj; } set { _Zj = value; } }
        double _Count; public double Count { get { return _Count; } set { _Count = value; } }
        string _Djlx; public string UnitType { get { return _Djlx; } set { _Djlx = value; } }
        double _Djsl; public double UnitQuantity { get { return _Djsl; } set { _Djsl = value; } }
        double _Djcd; public double UnitLength { get { return _Djcd; } set { _Djcd = value; } }
        string _Mgxs; public string Coefficient { get { return _Mgxs; } set { _Mgxs = value; } }
        int _Mgsl; public int BarCount { get { return _Mgsl; } set { _Mgsl = value; } }
        double _Djzl; public double UnitWeight { get { return _Djzl; } set { _Djzl = value; } }
        double _Kjzl; public double DeductedWeight { get { return _Kjzl; } set { _Kjzl = value; } }
        double _Yszl; public double PlannedWeight { get { return _Yszl; } set { _Yszl = value; } }
        double _Xlzl; public double CuttingWeight { get { return _Xlzl; } set { _Xlzl = value; } }
        double _Yscd; public double PlannedLength { get { return _Yscd; } set { _Yscd = value; } }
	
        /// <summary>
        /// Returns every field to its default: null for strings and zero for numbers. Base state is
        /// cleared first.
        /// </summary>
        public override void Clear ()
        {
            base.Clear ();
            _Lch = null;
            _lc = 0;
            _Gjbz = null;
            _Gjmc = null;
            _Flmc = null;
            _Gjlx = null;
            _Gjlb = null;
            _Gjzlx = null;
            _Wz = null;
            _Cz = null;
            _Clgg = null;
            _Jb = null;
            _Zj = 0.0;
            _Count = 0.0;
            _Djlx = null;
            _Djsl = 0.0;
            _Djcd = 0.0;
            _Mgxs = null;
            _Mgsl = 0;
            _Djzl = 0.0;
            _Kjzl = 0.0;
            _Yszl = 0.0;
            _Xlzl = 0.0;
            _Yscd = 0.0;
        }
	
        /// <summary>
        /// Writes one named value per field under the given node, after the base class has written
        /// its own values. Null strings are passed through as they are.
        /// </summary>
        public override void XMLEncode (XmlNode node)
        {
            base.XMLEncode (node);
            DataPacket.WriteXMLValue (node, "Lch", _Lch);
            DataPacket.WriteXMLValue (node, "lc", _lc);
            DataPacket.WriteXMLValue (node, "Gjbz", _Gjbz);
            DataPacket.WriteXMLValue (node, "Gjmc", _Gjmc);
            DataPacket.WriteXMLValue (node, "Flmc", _Flmc);
            DataPacket.WriteXMLValue (node, "Gjlx", _Gjlx);
            DataPacket.WriteXMLValue (node, "Gjlb", _Gjlb);
            DataPacket.WriteXMLValue (node, "Gjzlx", _Gjzlx);
            DataPacket.WriteXMLValue (node, "Wz", _Wz);
            DataPacket.WriteXMLValue (node, "Cz", _Cz);
            DataPacket.WriteXMLValue (node, "Clgg", _Clgg);
            DataPacket.WriteXMLValue (node, "Jb", _Jb);
            DataPacket.WriteXMLValue (node, "Zj", _Zj);
            DataPacket.WriteXMLValue (node, "Count", _Count);
            DataPacket.WriteXMLValue (node, "Djlx", _Djlx);
            DataPacket.WriteXMLValue (node, "Djsl", _Djsl);
            DataPacket.WriteXMLValue (node, "Djcd", _Djcd);
            DataPacket.WriteXMLValue (node, "Mgxs", _Mgxs);
            DataPacket.WriteXMLValue (node, "Mgsl", _Mgsl);
            DataPacket.WriteXMLValue (node, "Djzl", _Djzl);
            DataPacket.WriteXMLValue (node, "Kjzl", _Kjzl);
            DataPacket.WriteXMLValue (node, "Yszl", _Yszl);
            DataPacket.WriteXMLValue (node, "Xlzl", _Xlzl);
            DataPacket.WriteXMLValue (node, "Yscd", _Yscd);
        }
	
        /// <summary>
        /// Reads each field back by the same key that XMLEncode uses. Fields are passed by ref so
        /// the reader can assign them directly.
        /// </summary>
        public override void XMLDecode (XmlNode node)
        {
            base.XMLDecode (node);
            DataPacket.ReadXMLValue (node, "Lch", ref _Lch);
            DataPacket.ReadXMLValue (node, "lc", ref _lc);
            DataPacket.ReadXMLValue (node, "Gjbz", ref _Gjbz);
            DataPacket.ReadXMLValue (node, "Gjmc", ref _Gjmc);
            DataPacket.ReadXMLValue (node, "Flmc", ref _Flmc);
            DataPacket.ReadXMLValue (node, "Gjlx", ref _Gjlx);
            DataPacket.ReadXMLValue (node, "Gjlb", ref _Gjlb);
            DataPacket.ReadXMLValue (node, "Gjzlx", ref _Gjzlx);
            DataPacket.ReadXMLValue (node, "Wz", ref _Wz);
            DataPacket.ReadXMLValue (node, "Cz", ref _Cz);
            DataPacket.ReadXMLValue (node, "Clgg", ref _Clgg);
            DataPacket.ReadXMLValue (node, "Jb", ref _Jb);
            DataPacket.ReadXMLValue (node, "Zj", ref _Zj);
            DataPacket.ReadXMLValue (node, "Count", ref _Count);
            DataPacket.ReadXMLValue (node, "Djlx", ref _Djlx);
            DataPacket.ReadXMLValue (node, "Djsl", ref _Djsl);
            DataPacket.ReadXMLValue (node, "Djcd", ref _Djcd);
            DataPacket.ReadXMLValue (node, "Mgxs", ref _Mgxs);
            DataPacket.ReadXMLValue (node, "Mgsl", ref _Mgsl);
            DataPacket.ReadXMLValue (node, "Djzl", ref _Djzl);
            DataPacket.ReadXMLValue (node, "Kjzl", ref _Kjzl);
            DataPacket.ReadXMLValue (node, "Yszl", ref _Yszl);
            DataPacket.ReadXMLValue (node, "Xlzl", ref _Xlzl);
            DataPacket.ReadXMLValue (node, "Yscd", ref _Yscd);
        }
	
        /// <summary>
        /// Copies every field when the source is a RebarSummaryItem. For any other DataPacket, only
        /// the base copy runs and these fields keep their current values. String fields share the
        /// source's references, which is harmless because strings are immutable.
        /// </summary>
        public override void AssignFrom (DataPacket sou)
        {
            base.AssignFrom (sou);
            RebarSummaryItem ss = sou as RebarSummaryItem;
            // The 'as' cast yields null for a source of a different type, so this guard is what
            // limits the field copy to matching types.
            if (ss != null) {
                _Lch = ss._Lch;
                _lc = ss._lc;
                _Gjbz = ss._Gjbz;
                _Gjmc = ss._Gjmc;
                _Flmc = ss._Flmc;
                _Gjlx = ss._Gjlx;
                _Gjlb = ss._Gjlb;
                _Gjzlx = ss._Gjzlx;
                _Wz = ss._Wz;
                _Cz = ss._Cz;
                _Clgg = ss._Clgg;
                _Jb = ss._Jb;
                _Zj = ss._Zj;
                _Count = ss._Count;
                _Djlx = ss._Djlx;
                _Djsl = ss._Djsl;
                _Djcd = ss._Djcd;
                _Mgxs = ss._Mgxs;
                _Mgsl = ss._Mgsl;
                _Djzl = ss._Djzl;
                _Kjzl = ss._Kjzl;
                _Yszl = ss._Yszl;
                _Xlzl = ss._Xlzl;
                _Yscd = ss._Yscd;
            }
        }
	
        /// <summary>
        /// Writes the fields in a fixed sequence after the base data. The stream holds values in
        /// order with no keys, so this sequence must match LoadFromStream field for field and type
        /// for type.
        /// </summary>
        public override void SaveToStream (Stream stream)
        {
            base.SaveToStream (stream);
            BinSerial.WriteToStream (stream, _Lch);
            BinSerial.WriteToStream (stream, _lc);
            BinSerial.WriteToStream (stream, _Gjbz);
            BinSerial.WriteToStream (stream, _Gjmc);
            BinSerial.WriteToStream (stream, _Flmc);
            BinSerial.WriteToStream (stream, _Gjlx);
            BinSerial.WriteToStream (stream, _Gjlb);
            BinSerial.WriteToStream (stream, _Gjzlx);
            BinSerial.WriteToStream (stream, _Wz);
            BinSerial.WriteToStream (stream, _Cz);
            BinSerial.WriteToStream (stream, _Clgg);
            BinSerial.WriteToStream (stream, _Jb);
            BinSerial.WriteToStream (stream, _Zj);
            BinSerial.WriteToStream (stream, _Count);
            BinSerial.WriteToStream (stream, _Djlx);
            BinSerial.WriteToStream (stream, _Djsl);
            BinSerial.WriteToStream (stream, _Djcd);
            BinSerial.WriteToStream (stream, _Mgxs);
            BinSerial.WriteToStream (stream, _Mgsl);
            BinSerial.WriteToStream (stream, _Djzl);
            BinSerial.WriteToStream (stream, _Kjzl);
            BinSerial.WriteToStream (stream, _Yszl);
            BinSerial.WriteToStream (stream, _Xlzl);
            BinSerial.WriteToStream (stream, _Yscd);
        }
	
        /// <summary>
        /// Reads the fields in exactly the order SaveToStream wrote them. Inserting, removing or
        /// reordering a field on only one side shifts every later read onto the wrong bytes.
        /// </summary>
        public override void LoadFromStream (Stream stream)
        {
            base.LoadFromStream (stream);
            BinSerial.ReadFromStream (stream, ref _Lch);
            BinSerial.ReadFromStream (stream, ref _lc);
            BinSerial.ReadFromStream (stream, ref _Gjbz);
            BinSerial.ReadFromStream (stream, ref _Gjmc);
            BinSerial.ReadFromStream (stream, ref _Flmc);
            BinSerial.ReadFromStream (stream, ref _Gjlx);
            BinSerial.ReadFromStream (stream, ref _Gjlb);
            BinSerial.ReadFromStream (stream, ref _Gjzlx);
            BinSerial.ReadFromStream (stream, ref _Wz);
            BinSerial.ReadFromStream (stream, ref _Cz);
            BinSerial.ReadFromStream (stream, ref _Clgg);
            BinSerial.ReadFromStream (stream, ref _Jb);
            BinSerial.ReadFromStream (stream, ref _Zj);
            BinSerial.ReadFromStream (stream, ref _Count);
            BinSerial.ReadFromStream (stream, ref _Djlx);
            BinSerial.ReadFromStream (stream, ref _Djsl);
            BinSerial.ReadFromStream (stream, ref _Djcd);
            BinSerial.ReadFromStream (stream, ref _Mgxs);
            BinSerial.ReadFromStream (stream, ref _Mgsl);
            BinSerial.ReadFromStream (stream, ref _Djzl);
            BinSerial.ReadFromStream (stream, ref _Kjzl);
            BinSerial.ReadFromStream (stream, ref _Yszl);
            BinSerial.ReadFromStream (stream, ref _Xlzl);
            BinSerial.ReadFromStream (stream, ref _Yscd);
        }
    }
	
    /// <summary>
    /// A list whose ItemType is set to RebarSummaryItem in both constructors. GangjinList uses it
    /// to carry its summary rows.
    /// </summary>
    public class RebarSummaryItemList: NorDataList
    {
        public RebarSummaryItemList()
        {
            ItemType = typeof (RebarSummaryItem);
        }
        /// <summary>
        /// The base constructor receives c before ItemType is assigned, as the language runs base
        /// constructors first.
        /// </summary>
        public RebarSummaryItemList (ICollection c): 
                base (c)
        {
            ItemType = typeof (RebarSummaryItem);
        }
    }

    /// <summary>
    /// A list typed to GangJinRec that also owns a group collection, a total weight and a list of
    /// summary rows. All three are serialized after the base list data.
    /// </summary>
    public class GangjinList : NorDataList
    {
        /// <summary>
        /// Both constructors create the group collection and the summary list, so Clear, AssignFrom
        /// and the read methods can call into them without a null check.
        /// </summary>
        public GangjinList()
        {
            ItemType = typeof(GangJinRec);
            _Grps = new SyteVik.Graph.EntityCollection();
            _GjHzMxList = new RebarSummaryItemList();
        }
        public GangjinList(ICollection c) :
            base(c){
            ItemType = typeof(GangJinRec);
            _Grps = new SyteVik.Graph.EntityCollection();
            _GjHzMxList = new RebarSummaryItemList();
        }
        /// <summary>
        /// The setter replaces the instance outright. A null assigned here would reach the
        /// unchecked calls in Clear, AssignFrom and the read methods.
        /// </summary>
        SyteVik.Graph.EntityCollection _Grps; public SyteVik.Graph.EntityCollection Groups { get { return _Grps; } set { _Grps = value; } }
        /// <summary>
        /// Only stored, copied and serialized in this class. Nothing here sums it from the items or
        /// the summary rows.
        /// </summary>
        double _Zzl; public double TotalWeight { get { return _Zzl; } set { _Zzl = value; } }
        RebarSummaryItemList _GjHzMxList; public RebarSummaryItemList SummaryItems { get { return _GjHzMxList; } set { _GjHzMxList = value; } }


        /// <summary>
        /// Clears the base list, then empties the existing group and summary collections in place
        /// rather than replacing them, so outside references to them stay valid.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _Grps.Clear();
            _Zzl = 0.0;
            _GjHzMxList.Clear();
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            // The collections are passed as objects under keys "Grps" and "GjHzMxList", while the
            // weight is written as a scalar under "Zzl".
            DataPacket.WriteXMLValue(node, "Grps", _Grps);
            DataPacket.WriteXMLValue(node, "Zzl", _Zzl);
            DataPacket.WriteXMLValue(node, "GjHzMxList", _GjHzMxList);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            // The collections are passed without ref, so their contents are read into the
            // instances this list already owns. The double is passed by ref because it must be
            // reassigned.
            DataPacket.ReadXMLValue(node, "Grps", _Grps);
            DataPacket.ReadXMLValue(node, "Zzl", ref _Zzl);
            DataPacket.ReadXMLValue(node, "GjHzMxList", _GjHzMxList);
        }

        /// <summary>
        /// When the source is a GangjinList, this copies the weight and calls AssignFrom on its own
        /// group collection and summary list. It does not take the source's references, so the two
        /// lists keep separate collection objects.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            GangjinList ss = sou as GangjinList;
            if (ss != null) {
                _Grps.AssignFrom(ss._Grps);
                _Zzl = ss._Zzl;
                _GjHzMxList.AssignFrom(ss._GjHzMxList);
            }
        }

        /// <summary>
        /// Binary order is base data, then groups, then weight, then summary rows. LoadFromStream
        /// must follow the same sequence.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Grps);
            BinSerial.WriteToStream(stream, _Zzl);
            BinSerial.WriteToStream(stream, _GjHzMxList);
        }

        /// <summary>
        /// Reads into the existing group and summary instances in the order SaveToStream wrote
        /// them. Only the weight is assigned by ref.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, _Grps);
            BinSerial.ReadFromStream(stream, ref _Zzl);
            BinSerial.ReadFromStream(stream, _GjHzMxList);
        }
    }
}
