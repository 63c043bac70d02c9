/*
 * Stores one reinforcement record on top of the AdvStrRec base: a selection flag, numbering, start
 * and end station text, a long run of rebar values kept as strings, three geometric doubles, two
 * id lists and a list of curved-rebar info. Clear, AssignFrom, XML encode and decode, and binary
 * save and load each call the base version first and then walk the same fields in one fixed order.
 * The three lists are created once in the constructor. After that, Clear empties them, AssignFrom
 * copies into them, and LoadFromStream fills them, all without replacing the list objects.
 */
using System.Xml;
using System.IO;
using SyteVik.Data;

namespace SyteVik.GjModel
{
    /// <summary>
    /// 纲筋日程
    /// </summary>
   
    public class GjcsLiangRec:AdvStrRec
    {
        #region 成员变量
        private bool _Select;
        /// <summary>
        /// The identifying and quantity values from here down to _Jj are kept as text; the shown
        /// code never parses them, so any numeric meaning is left to callers.
        /// </summary>
        private string _Xh ;
        /// <summary>
        /// This is the only integer among these fields; Clear resets it to 0 and both serializers
        /// write it as an int.
        /// </summary>
        private int _Kh;
        private string _HStart;
        private string _HEnd  ;
        private string _Jm;
        private string _Kc;
        private string _Tcj;
        private string _Zzzj;
        private string _Kzgj;
        private string _Yzzj;
        private string _Xzj;
        private string _Cmj;
        private string _Lj;
        private string _Kj;
        private string _Clk;
        private string _Fjkj;
        private string _Dj;
        private string _Jygj;
        private string _Qtgj;
        private string _Jj;
        /// <summary>
        /// The three doubles reset to 0, so a cleared record cannot be told apart from one with a
        /// real zero arc height or offset.
        /// </summary>
        private double _ArcHeight;
        private double _StartOffset;
        private double _EndOffset;
        /// <summary>
        /// The three list fields are created in the constructor, and Clear, AssignFrom and
        /// LoadFromStream call methods on these objects directly, so they must not be null.
        /// </summary>
        private StringList _CLids_DJ;
        private StringList _CLids_FJKJ;
        private KuaXjInfoList _KuaGJInfo;
        private bool _IsXk;

        #endregion
        /// <summary>
        /// Creates the three lists up front, so a new record can be cleared, copied into or loaded
        /// from a stream without further setup; the scalar fields start at null, 0 or false, the
        /// same values Clear gives them.
        /// </summary>
        public GjcsLiangRec()
        {
            this._CLids_DJ = new StringList();
            this._CLids_FJKJ  = new StringList();
            _KuaGJInfo = new KuaXjInfoList();
        }
        #region 属性
        /// <summary>
        /// 是否选择
        /// </summary>
        public bool Select
        {
            // Select is saved with the rest of the record, so the selection state survives a save
            // and reload in both XML and binary form.
            get { return _Select; }
            set { _Select = value; }
        }

        /// <summary>
        /// 编号
        /// </summary>
        public string Xh
        {
            get { return _Xh; }
            set { _Xh = value; }
        }

        /// <summary>
        /// 块号
        /// </summary>
        public int Kh
        {
            get { return _Kh; }
            set { _Kh = value; }
        }

        /// <summary>
        /// 起始桩号
        /// </summary>
        public string HStart
        {
            get { return _HStart; }
            set { _HStart = value; }
        }

        /// <summary>
        /// 终止桩号
        /// </summary>
        public string HEnd
        {
            get { return _HEnd; }
            set { _HEnd = value; }
        }

        /// <summary>
        /// 上弯钩长（均）
        /// </summary>
        public string Jm
        {
            get { return _Jm; }
            set { _Jm = value; }
        }

        /// <summary>
        /// 主筋长
        /// </summary>
        public string Kc
        {
            get { return _Kc; }
            set { _Kc = value; }
        }

        /// <summary>
        /// 体力用钢筋数量
        /// </summary>
        public string Tcj
        {
            get { return _Tcj; }
            set { _Tcj = value; }
        }

        /// <summary>
        /// 主钢筋根（下缘）
        /// </summary>
        public string Zzzj
        {
            get { return _Zzzj; }
            set { _Zzzj = value; }
        }

        /// <summary>
        /// 主钢筋根（上缘）
        /// </summary>
        public string Kzgj
        {
            get { return _Kzgj; }
            set { _Kzgj = value; }
        }

        /// <summary>
        /// 斜筋根（下缘）
        /// </summary>
        public string Yzzj
        {
            get { return _Yzzj; }
            set { _Yzzj = value; }
        }

        /// <summary>
        /// 斜钢筋根（上缘）
        /// </summary>
        public string Xzj
        {
            get { return _Xzj; }
            set { _Xzj = value; }
        }

        /// <summary>
        /// 弯钩直径(均)
        /// </summary>
        public string Cmj
        {
            get { return _Cmj; }
            set { _Cmj = value; }
        }

        public string Lj
        {
            get { return _Lj; }
            set { _Lj = value; }
        }

        public string Kj
        {
            get { return _Kj; }
            set { _Kj = value; }
        }

        public string Clk
        {
            get { return _Clk; }
            set { _Clk = value; }
        }

        public string Fjkj
        {
            get { return _Fjkj; }
            set { _Fjkj = value; }
        }

        public string Dj
        {
            get { return _Dj; }
            set { _Dj = value; }
        }

        public string Jygj
        {
            get { return _Jygj; }
            set { _Jygj = value; }
        }

        public string Qtgj
        {
            get { return _Qtgj; }
            set { _Qtgj = value; }
        }

        public string Jj
        {
            get { return _Jj; }
            set { _Jj = value; }
        }

        /// <summary>
        /// ArcHeight, StartOffset and EndOffset are plain doubles with no range check; any value,
        /// negatives included, is stored and serialized unchanged.
        /// </summary>
        public double ArcHeight
        {
            get { return _ArcHeight; }
            set { _ArcHeight = value; }
        }

        public double StartOffset
        {
            get { return _StartOffset; }
            set { _StartOffset = value; }
        }

        public double EndOffset
        {
            get { return _EndOffset; }
            set { _EndOffset = value; }
        }

        /// <summary>
        /// 对角钢筋id集合
        /// </summary>
        public StringList CLids_DJ
        {
            // The setter swaps in another list object; from then on Clear and the copy and load
            // methods act on that object and no longer touch the one the constructor made.
            get { return _CLids_DJ; }
            set { _CLids_DJ = value; }
        }

        /// <summary>
        /// 分肋块钢筋Id集合
        /// </summary>
        public StringList CLids_FJKJ
        {
            get { return _CLids_FJKJ; }
            set { _CLids_FJKJ = value; }
        }

        /// <summary>
        /// 曲线钢筋信息
        /// </summary>
        public KuaXjInfoList KuaGJInfo
        {
            // Returns the live list, so edits made through this property change the record
            // directly.
            get { return _KuaGJInfo; }
            set { _KuaGJInfo = value; }
        }

        /// <summary>
        /// 实体是否穿越斜面
        /// </summary>
        public bool IsXk
        {
            get { return _IsXk; }
            set { _IsXk = value; }
        }
        #endregion

  
        #region 方法

        /// <summary>
        /// The lists are emptied rather than replaced, so anyone holding a reference obtained from
        /// CLids_DJ, CLids_FJKJ or KuaGJInfo sees that list become empty too.
        /// </summary>
        public override void Clear()
        {
            base.Clear(); 
            _Select = false;
            _Xh = null;
            _Kh = 0;
            _HStart = null;
            _HEnd  = null;
            _Jm = null;
            _Kc = null;
            _Tcj = null;
            _Zzzj = null;
            _Kzgj =null;
            _Yzzj = null;
            _Xzj  = null;
            _Cmj = null;
            _Lj = null;
            _Kj =null;
            _Clk = null;
            _Fjkj =  null;
            _Dj = null;
            _Jygj =null;
            _Qtgj = null;
            _Jj = null;
            _ArcHeight = 0;
            _StartOffset = 0;
            _EndOffset = 0;
            _CLids_DJ.Clear();
            _CLids_FJKJ.Clear();
            _KuaGJInfo.Clear();
            _IsXk = false;

        }

        /// <summary>
        /// Every field is written under a key equal to its property name; XMLDecode uses the same
        /// keys, so renaming a key on one side only would stop that value from being read back.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "Select", _Select);  
            WriteXMLValue(node, "Xh", _Xh);
            WriteXMLValue(node, "Kh", _Kh);
            // HStart and HEnd are stored as text, so no ordering or range check between the start
            // and end stations is made here.
            WriteXMLValue(node, "HStart", _HStart);
            WriteXMLValue(node, "HEnd", _HEnd);
            WriteXMLValue(node, "Jm", _Jm);
            WriteXMLValue(node, "Kc", _Kc);
            WriteXMLValue(node, "Tcj", _Tcj);
            WriteXMLValue(node, "Zzzj", _Zzzj);
            WriteXMLValue(node, "Kzgj", _Kzgj);
            WriteXMLValue(node, "Yzzj", _Yzzj);
            WriteXMLValue(node, "Xzj", _Xzj);
            WriteXMLValue(node, "Cmj", _Cmj);
            WriteXMLValue(node, "Lj", _Lj);
            WriteXMLValue(node, "Kj", _Kj);
            WriteXMLValue(node, "Clk", _Clk);
            WriteXMLValue(node, "Fjkj", _Fjkj);
            WriteXMLValue(node, "Dj", _Dj);
            WriteXMLValue(node, "Jygj", _Jygj);
            WriteXMLValue(node, "Qtgj", _Qtgj);
            WriteXMLValue(node, "Jj", _Jj);
            WriteXMLValue(node, "ArcHeight", _ArcHeight);
            WriteXMLValue(node, "StartOffset", _StartOffset);
            WriteXMLValue(node, "EndOffset", _EndOffset);
            WriteXMLValue(node, "CLids_DJ", _CLids_DJ);
            WriteXMLValue(node, "CLids_FJKJ", _CLids_FJKJ);
            WriteXMLValue(node, "KuaGJInfo", _KuaGJInfo);
            WriteXMLValue(node, "IsXk", _IsXk);  
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "Select", ref _Select); 
            ReadXMLValue(node, "Xh", ref _Xh);
            ReadXMLValue(node, "Kh", ref _Kh);
            ReadXMLValue(node, "HStart", ref _HStart);
            ReadXMLValue(node, "HEnd", ref _HEnd);
            ReadXMLValue(node, "Jm", ref _Jm);
            ReadXMLValue(node, "Kc", ref _Kc);
            ReadXMLValue(node, "Tcj", ref _Tcj);
            ReadXMLValue(node, "Zzzj", ref _Zzzj);
            ReadXMLValue(node, "Kzgj", ref _Kzgj);
            ReadXMLValue(node, "Yzzj", ref _Yzzj);
            ReadXMLValue(node, "Xzj", ref _Xzj);
            ReadXMLValue(node, "Cmj", ref _Cmj);
            ReadXMLValue(node, "Lj", ref _Lj);
            ReadXMLValue(node, "Kj", ref _Kj);
            ReadXMLValue(node, "Clk", ref _Clk);
            ReadXMLValue(node, "Fjkj", ref _Fjkj);
            ReadXMLValue(node, "Dj", ref _Dj);
            ReadXMLValue(node, "Jygj", ref _Jygj);
            ReadXMLValue(node, "Qtgj", ref _Qtgj);
            ReadXMLValue(node, "Jj", ref _Jj);
            ReadXMLValue(node, "ArcHeight", ref _ArcHeight);
            ReadXMLValue(node, "StartOffset", ref _StartOffset);
            ReadXMLValue(node, "EndOffset", ref _EndOffset);
            // The two id lists are passed by ref. KuaGJInfo below is passed without ref, so it can
            // only be filled through its existing instance and never replaced.
            ReadXMLValue(node, "CLids_DJ", ref _CLids_DJ);
            ReadXMLValue(node, "CLids_FJKJ", ref _CLids_FJKJ);
            ReadXMLValue(node, "KuaGJInfo", _KuaGJInfo);
            ReadXMLValue(node, "IsXk", ref _IsXk);  
        }

        /// <summary>
        /// Scalar fields are copied directly. The lists are copied into this record's own objects
        /// through Assign and AssignFrom, so the two records do not end up sharing list references.
        /// If the source is not a GjcsLiangRec, only the base part is copied.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            GjcsLiangRec source = sou as GjcsLiangRec;
            if (source != null)
            {
                _Select = source._Select;
                _Xh = source._Xh;
                _Kh = source._Kh;
                _HStart = source._HStart;
                _HEnd = source._HEnd;
                _Jm = source._Jm;
                _Kc = source._Kc;
                _Tcj = source._Tcj;
                _Zzzj = source._Zzzj;
                _Kzgj = source._Kzgj;
                _Yzzj = source._Yzzj;
                _Xzj = source. _Xzj;
                _Cmj = source._Cmj;
                _Lj = source._Lj;
                _Kj = source._Kj;
                _Clk = source._Clk;
                _Fjkj = source._Fjkj;
                _Dj = source._Dj;
                _Jygj = source._Jygj;
                _Qtgj = source._Qtgj;
                _Jj = source._Jj;
                _ArcHeight = source._ArcHeight;
                _StartOffset = source._StartOffset;
                _EndOffset = source._EndOffset;
                _CLids_DJ.Assign(source._CLids_DJ);
                _CLids_FJKJ.Assign(source._CLids_FJKJ);
                _KuaGJInfo.AssignFrom(source._KuaGJInfo);
                _IsXk = source._IsXk;
               
            }
        }

        /// <summary>
        /// The binary layout is by position only, with no field names: first the base data, then
        /// the 28 fields in this order. LoadFromStream must read them back in exactly the same
        /// order and with the same types.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream,_Select);
            BinSerial.WriteToStream(stream,_Xh);
            // _Kh goes out as an int and is read back into an int; changing its type on one side
            // only would misalign every field after it.
            BinSerial.WriteToStream(stream,_Kh);
            BinSerial.WriteToStream(stream,_HStart);
            BinSerial.WriteToStream(stream,_HEnd);
            BinSerial.WriteToStream(stream,_Jm);
            BinSerial.WriteToStream(stream,_Kc);
            BinSerial.WriteToStream(stream,_Tcj);
            BinSerial.WriteToStream(stream,_Zzzj);
            BinSerial.WriteToStream(stream,_Kzgj);
            BinSerial.WriteToStream(stream,_Yzzj);
            BinSerial.WriteToStream(stream,_Xzj);
            BinSerial.WriteToStream(stream,_Cmj);
            BinSerial.WriteToStream(stream,_Lj);
            BinSerial.WriteToStream(stream,_Kj);
            BinSerial.WriteToStream(stream,_Clk);
            BinSerial.WriteToStream(stream,_Fjkj);
            BinSerial.WriteToStream(stream,_Dj);
            BinSerial.WriteToStream(stream,_Jygj);
            BinSerial.WriteToStream(stream,_Qtgj);
            BinSerial.WriteToStream(stream,_Jj);
            BinSerial.WriteToStream(stream, _ArcHeight);
            BinSerial.WriteToStream(stream, _StartOffset);
            BinSerial.WriteToStream(stream, _EndOffset);
            // The lists are written after all the scalar fields; how each list is encoded,
            // including any element count, is up to BinSerial.
            BinSerial.WriteToStream(stream, _CLids_DJ);
            BinSerial.WriteToStream(stream, _CLids_FJKJ);
            BinSerial.WriteToStream(stream, _KuaGJInfo);
            BinSerial.WriteToStream(stream, _IsXk);  
        }

        public override void LoadFromStream(Stream stream)
        {
            // The base part must be read first because SaveToStream writes it first; the two
            // methods must stay in step.
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _Select);
            BinSerial.ReadFromStream(stream, ref _Xh);
            BinSerial.ReadFromStream(stream, ref _Kh);
            BinSerial.ReadFromStream(stream, ref _HStart);
            BinSerial.ReadFromStream(stream, ref _HEnd);
            BinSerial.ReadFromStream(stream, ref _Jm);
            BinSerial.ReadFromStream(stream, ref _Kc);
            BinSerial.ReadFromStream(stream, ref _Tcj);
            BinSerial.ReadFromStream(stream, ref _Zzzj);
            BinSerial.ReadFromStream(stream, ref _Kzgj);
            BinSerial.ReadFromStream(stream, ref _Yzzj);
            BinSerial.ReadFromStream(stream, ref _Xzj);
            BinSerial.ReadFromStream(stream, ref _Cmj);
            BinSerial.ReadFromStream(stream, ref _Lj);
            BinSerial.ReadFromStream(stream, ref _Kj);
            BinSerial.ReadFromStream(stream, ref _Clk);
            BinSerial.ReadFromStream(stream, ref _Fjkj);
            BinSerial.ReadFromStream(stream, ref _Dj);
            BinSerial.ReadFromStream(stream, ref _Jygj);
            BinSerial.ReadFromStream(stream, ref _Qtgj);
            BinSerial.ReadFromStream(stream, ref _Jj);
            BinSerial.ReadFromStream(stream, ref _ArcHeight);
            BinSerial.ReadFromStream(stream, ref _StartOffset);
            BinSerial.ReadFromStream(stream, ref _EndOffset);
            // The lists are read without ref, so BinSerial fills the existing instances from the
            // constructor, which must therefore still be non-null here.
            BinSerial.ReadFromStream(stream, _CLids_DJ);
            BinSerial.ReadFromStream(stream, _CLids_FJKJ);
            BinSerial.ReadFromStream(stream, _KuaGJInfo);
            // IsXk is the last value in the stream; a new field added to the end of SaveToStream
            // must also be read here, in the same position.
            BinSerial.ReadFromStream(stream, ref _IsXk);  
        }

        #endregion
    }
}
