/*
 * Holds one record as a set of private fields, each exposed through a pass-through property, and
 * adds five operations on top of the base record type: reset, XML write and read, copy from
 * another packet, and binary write and read. Each operation calls the base version first and then
 * handles this class's fields in one fixed sequence, so the base state and the added state always
 * travel together. The XML pair matches each field by a key name. The binary pair matches fields
 * only by position, so SaveToStream and LoadFromStream must keep the same field order and the same
 * field types.
 */
using SyteVik.Data;

namespace SyteVik.GjModel
{
    /// <summary>
    /// 钢筋记录
    /// </summary>
    public class GangJinRec : AdvStrRec
    {
        /// <summary>
        /// 筋号
        /// </summary>
        private string _Jh;
        public string Jh
        {
            get { return _Jh; }
            set { _Jh = value; }
        }
        /// <summary>
        /// 输入序号
        /// </summary>
        private string _Name;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        /// <summary>
        /// 主题名称_类型
        /// </summary>
        private string _TypeName;
        public string TypeName
        {
            get { return _TypeName; }
            set { _TypeName = value; }
        }
        /// <summary>
        /// 类型ID
        /// </summary>
        private string _TypeID;
        public string TypeID
        {
            get { return _TypeID; }
            set { _TypeID = value; }
        }
        /// <summary>
        /// 级别
        /// </summary>
        private string _Jb;
        public string Jb
        {
            get { return _Jb; }
            set { _Jb = value; }
        }
        /// <summary>
        /// 数量
        /// </summary>
        private double _Sl;
        public double Sl
        {
            get { return _Sl; }
            set { _Sl = value; }
        }
        /// <summary>
        /// 直径
        /// </summary>
        private double _Zj;
        public double Zj
        {
            get { return _Zj; }
            set { _Zj = value; }
        }
        /// <summary>
        /// 圆筋J0或S0
        /// </summary>
        private string _YsJss;
        public string YsJss
        {
            get { return _YsJss; }
            set { _YsJss = value; }
        }
        /// <summary>
        /// 圆钢长度
        /// </summary>
        private double _YsCd;
        public double YsCd
        {
            get { return _YsCd; }
            set { _YsCd = value; }
        }
        /// <summary>
        /// 圆筋重量
        /// </summary>
        private double _YsZl;
        public double YsZl
        {
            get { return _YsZl; }
            set { _YsZl = value; }
        }
        /// <summary>
        /// 螺钢J0或S0
        /// </summary>
        private string _XlJss;
        public string XlJss
        {
            get { return _XlJss; }
            set { _XlJss = value; }
        }
        /// <summary>
        /// 螺钢长度
        /// </summary>
        private double _XlCd;
        public double XlCd
        {
            get { return _XlCd; }
            set { _XlCd = value; }
        }
        /// <summary>
        /// 螺钢重量
        /// </summary>
        private double _XlZl;
        public double XlZl
        {
            get { return _XlZl; }
            set { _XlZl = value; }
        }
        /// <summary>
        /// 斜荷载
        /// </summary>
        private double _Xhl;
        public double Xhl
        {
            get { return _Xhl; }
            set { _Xhl = value; }
        }
        /// <summary>
        /// 单件长度
        /// </summary>
        private string _DjCd;
        public string DjCd
        {
            get { return _DjCd; }
            set { _DjCd = value; }
        }
        /// <summary>
        /// 单件数量
        /// </summary>
        private double _DjSl;
        public double DjSl
        {
            get { return _DjSl; }
            set { _DjSl = value; }
        }
        /// <summary>
        /// 单件连接方式
        /// </summary>
        private string _DjLx;
        public string DjLx
        {
            get { return _DjLx; }
            set { _DjLx = value; }
        }
        /// <summary>
        /// 单件重量
        /// </summary>
        private double _Djzl;
        public double Djzl
        {
            get { return _Djzl; }
            set { _Djzl = value; }
        }
        /// <summary>
        /// 所属父筋
        /// </summary>
        private string _ParID;
        public string ParID
        {
            get { return _ParID; }
            set { _ParID = value; }
        }
        /// <summary>
        /// Starts as an empty array, so a new record never returns null here. It becomes null only
        /// if the setter is given null or AssignFrom copies from a source whose Pars is null.
        /// </summary>
        private string[] _Pars = new string[] { };
        /// <summary>
        /// The getter returns the stored array itself and the setter stores the caller's array, so
        /// changing an element through either reference changes this record's state.
        /// </summary>
        public string[] Pars
        {
            get { return _Pars; }
            set { _Pars = value; }
        }
        /// <summary>
        /// 0-钢筋,1-预应力
        /// </summary>
        private int _Mglx;
        /// <summary>
        /// The setter checks nothing, so any int is stored and serialized, not only the two values
        /// listed above.
        /// </summary>
        public int Mglx
        {
            get { return _Mglx; }
            set { _Mglx = value; }
        }
        /// <summary>
        /// 隔膜参数
        /// </summary>
        private string _Mgcs;
        public string Mgcs
        {
            get { return _Mgcs; }
            set { _Mgcs = value; }
        }
        string _FLMC;
        public string FLMC
        {
            get { return _FLMC; }
            set { _FLMC = value; }
        }
  
        /// <summary>
        /// The constructor does nothing, so fields start at their type defaults (null or 0). The
        /// exception is Pars, which starts as an empty array. This matches the state that Clear
        /// produces.
        /// </summary>
        public GangJinRec()
        {
        }
        /// <summary>
        /// 钢筋状态，如果圆钢和螺钢只输入了1组时，表示为独立钢筋，否则对于圆钢或螺钢将出现2条钢筋记录，这时由于圆钢和螺钢存在关系
        /// 所以定义其为连体钢筋
        /// 0-独立钢筋，1-连体钢筋
        /// </summary>
        int _Status;
        /// <summary>
        /// Like Mglx, the setter accepts any int; nothing here enforces the two documented values.
        /// </summary>
        public int Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        /// <summary>
        /// GjFLName is the last field in every sequence below. A field added to SaveToStream after
        /// it needs its matching read after GjFLName in LoadFromStream.
        /// </summary>
        string _GjFLName;
        public string GjFLName
        {
            get { return _GjFLName; }
            set { _GjFLName = value; }
        }
        /// <summary>
        /// Runs the base reset and then returns every field of this class to its fresh-instance
        /// state: strings and ParID become null, numbers become 0, and Pars becomes an empty array.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _Jh = null;
            _Name = null;
            _TypeName = null;
            _TypeID = null;
            _Jb = null;
            _Sl = 0;
            _Zj = 0;
            _YsJss = null;
            _YsCd = 0;
            _YsZl = 0;
            _XlJss = null;
            _XlCd = 0;
            _XlZl = 0;
            _Xhl = 0;
            _DjCd = null;
            _DjSl = 0;
            _DjLx = null;
            _Djzl = 0;
            _ParID = null;
            // An empty array here gives a cleared record a zero-length Pars for AssignFrom to
            // clone.
            _Pars = new string[] { };
            _Mglx = 0;
            _Mgcs = null;
            _FLMC = null;
            _Status = 0;
            _GjFLName = null;
        }
        /// <summary>
        /// Writes each field under a key spelled like its property name. XMLDecode reads back with
        /// the same literal keys, so renaming a key on only one side loses that field in a round
        /// trip.
        /// </summary>
        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "Jh", _Jh);
            WriteXMLValue(node, "Name", _Name);
            WriteXMLValue(node, "TypeName", _TypeName);
            WriteXMLValue(node, "TypeID", _TypeID);
            WriteXMLValue(node, "Jb", _Jb);
            WriteXMLValue(node, "Sl", _Sl);
            WriteXMLValue(node, "Zj", _Zj);
            WriteXMLValue(node, "YsJss", _YsJss);
            WriteXMLValue(node, "YsCd", _YsCd);
            WriteXMLValue(node, "YsZl", _YsZl);
            WriteXMLValue(node, "XlJss", _XlJss);
            WriteXMLValue(node, "XlCd", _XlCd);
            WriteXMLValue(node, "XlZl", _XlZl);
            WriteXMLValue(node, "Xhl", _Xhl);
            WriteXMLValue(node, "DjCd", _DjCd);
            WriteXMLValue(node, "DjSl", _DjSl);
            WriteXMLValue(node, "DjLx", _DjLx);
            WriteXMLValue(node, "Djzl", _Djzl);
            WriteXMLValue(node, "ParID", _ParID);
            // The whole Pars array goes out under the single key "Pars" rather than one key per
            // element.
            WriteXMLValue(node, "Pars", _Pars);
            WriteXMLValue(node, "Mglx", _Mglx);
            WriteXMLValue(node, "Mgcs", _Mgcs);
            WriteXMLValue(node, "FLMC", _FLMC);
            WriteXMLValue(node, "Status", _Status);
            WriteXMLValue(node, "GjFLName", _GjFLName);
        }
        /// <summary>
        /// Reads into the backing fields by reference, so decoded values skip the property setters.
        /// The base part is read first, matching the order used in XMLEncode.
        /// </summary>
        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "Jh", ref _Jh);
            ReadXMLValue(node, "Name", ref _Name);
            ReadXMLValue(node, "TypeName", ref _TypeName);
            ReadXMLValue(node, "TypeID", ref _TypeID);
            ReadXMLValue(node, "Jb", ref _Jb);
            ReadXMLValue(node, "Sl", ref _Sl);
            ReadXMLValue(node, "Zj", ref _Zj);
            ReadXMLValue(node, "YsJss", ref _YsJss);
            ReadXMLValue(node, "YsCd", ref _YsCd);
            ReadXMLValue(node, "YsZl", ref _YsZl);
            ReadXMLValue(node, "XlJss", ref _XlJss);
            ReadXMLValue(node, "XlCd", ref _XlCd);
            ReadXMLValue(node, "XlZl", ref _XlZl);
            ReadXMLValue(node, "Xhl", ref _Xhl);
            ReadXMLValue(node, "DjCd", ref _DjCd);
            ReadXMLValue(node, "DjSl", ref _DjSl);
            ReadXMLValue(node, "DjLx", ref _DjLx);
            ReadXMLValue(node, "Djzl", ref _Djzl);
            ReadXMLValue(node, "ParID", ref _ParID);
            // Reading Pars by reference lets the reader replace the array reference instead of
            // filling the existing array.
            ReadXMLValue(node, "Pars", ref _Pars);
            ReadXMLValue(node, "Mglx", ref _Mglx);
            ReadXMLValue(node, "Mgcs", ref _Mgcs);
            ReadXMLValue(node, "FLMC", ref _FLMC);
            ReadXMLValue(node, "Status", ref _Status);
            ReadXMLValue(node, "GjFLName", ref _GjFLName);
        }
        /// <summary>
        /// The base copy always runs. This class's fields are copied only when sou is a GangJinRec
        /// or a subclass of it; for any other packet type they keep their previous values rather
        /// than being cleared.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            GangJinRec gjRec = sou as GangJinRec;
            // Strings are immutable, so sharing them with the source is harmless. Only the mutable
            // array below needs its own copy.
            if (gjRec != null)
            {
                _Jh = gjRec._Jh;
                _Name = gjRec._Name;
                _TypeName = gjRec._TypeName;
                _TypeID = gjRec._TypeID;
                _Jb = gjRec._Jb;
                _Sl = gjRec._Sl;
                _Zj = gjRec._Zj;
                _YsJss = gjRec._YsJss;
                _YsCd = gjRec._YsCd;
                _YsZl = gjRec._YsZl;
                _XlJss = gjRec._XlJss;
                _XlCd = gjRec._XlCd;
                _XlZl = gjRec._XlZl;
                _Xhl = gjRec._Xhl;
                _DjCd = gjRec._DjCd;
                _DjSl = gjRec._DjSl;
                _DjLx = gjRec._DjLx;
                _Djzl = gjRec._Djzl;
                _ParID = gjRec._ParID;
                // Cloning gives this record its own array. For example, if the source has
                // {"A","B"} and its Pars[0] is later set to "C", this record still holds "A". A
                // null source array stays null here instead of becoming empty.
                _Pars = gjRec._Pars == null ? null : (string[])gjRec._Pars.Clone();
                _Mglx = gjRec._Mglx;
                _Mgcs = gjRec._Mgcs;
                _FLMC = gjRec._FLMC;
                _Status = gjRec._Status;
                _GjFLName = gjRec._GjFLName;
            }
        }

        /// <summary>
        /// Writes the base data first, then each field in a fixed order with no names. If Sl and Zj
        /// were swapped in only one of the two methods, both doubles would load silently exchanged.
        /// Swapping a string with a double would shift every later read.
        /// </summary>
        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Jh);
            BinSerial.WriteToStream(stream, _Name);
            BinSerial.WriteToStream(stream, _TypeName);
            BinSerial.WriteToStream(stream, _TypeID);
            BinSerial.WriteToStream(stream, _Jb);
            BinSerial.WriteToStream(stream, _Sl);
            BinSerial.WriteToStream(stream, _Zj);
            BinSerial.WriteToStream(stream, _YsJss);
            BinSerial.WriteToStream(stream, _YsCd);
            BinSerial.WriteToStream(stream, _YsZl);
            BinSerial.WriteToStream(stream, _XlJss);
            BinSerial.WriteToStream(stream, _XlCd);
            BinSerial.WriteToStream(stream, _XlZl);
            BinSerial.WriteToStream(stream, _Xhl);
            BinSerial.WriteToStream(stream, _DjCd);
            BinSerial.WriteToStream(stream, _DjSl);
            BinSerial.WriteToStream(stream, _DjLx);
            BinSerial.WriteToStream(stream, _Djzl);
            BinSerial.WriteToStream(stream, _ParID);
            BinSerial.WriteToStream(stream, _Pars);
            BinSerial.WriteToStream(stream, _Mglx);
            BinSerial.WriteToStream(stream, _Mgcs);
            BinSerial.WriteToStream(stream, _FLMC);
            BinSerial.WriteToStream(stream, _Status);
            BinSerial.WriteToStream(stream, _GjFLName);
        }

        /// <summary>
        /// Must start at the stream position where SaveToStream began for this record. It consumes
        /// the base part first and then the fields in exactly the order SaveToStream wrote them.
        /// </summary>
        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _Jh);
            BinSerial.ReadFromStream(stream, ref _Name);
            BinSerial.ReadFromStream(stream, ref _TypeName);
            BinSerial.ReadFromStream(stream, ref _TypeID);
            BinSerial.ReadFromStream(stream, ref _Jb);
            BinSerial.ReadFromStream(stream, ref _Sl);
            BinSerial.ReadFromStream(stream, ref _Zj);
            BinSerial.ReadFromStream(stream, ref _YsJss);
            BinSerial.ReadFromStream(stream, ref _YsCd);
            BinSerial.ReadFromStream(stream, ref _YsZl);
            BinSerial.ReadFromStream(stream, ref _XlJss);
            BinSerial.ReadFromStream(stream, ref _XlCd);
            BinSerial.ReadFromStream(stream, ref _XlZl);
            BinSerial.ReadFromStream(stream, ref _Xhl);
            BinSerial.ReadFromStream(stream, ref _DjCd);
            BinSerial.ReadFromStream(stream, ref _DjSl);
            BinSerial.ReadFromStream(stream, ref _DjLx);
            BinSerial.ReadFromStream(stream, ref _Djzl);
            BinSerial.ReadFromStream(stream, ref _ParID);
            // As in XMLDecode, the array reference itself is replaced by whatever the reader
            // produces.
            BinSerial.ReadFromStream(stream, ref _Pars);
            BinSerial.ReadFromStream(stream, ref _Mglx);
            BinSerial.ReadFromStream(stream, ref _Mgcs);
            BinSerial.ReadFromStream(stream, ref _FLMC);
            BinSerial.ReadFromStream(stream, ref _Status);
            BinSerial.ReadFromStream(stream, ref _GjFLName);
        }
    }
}
