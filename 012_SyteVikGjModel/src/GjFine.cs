/*
 * Defines record types that each add a few fields on top of a base data-packet class and carry
 * them through the same set of overrides: reset, XML encode and decode, copy from another packet,
 * and binary save and load. Every override calls the base version first and then handles its own
 * fields in a fixed order. XML values are stored under string keys, while the binary stream passes
 * no names, so a field is found only by its position. The three list classes extend NorDataList
 * and do nothing but set ItemType to the record class each list is meant to contain.
 */
using System.Collections.Generic;
using System.Xml;
using System.IO;
using SyteVik.Data;
namespace SyteVik.GjModel
{
    /// <summary>
    /// Adds three string values to the state of GoujianPara and carries them through every reset,
    /// copy and serialization override below.
    /// </summary>
    public class pillar_zszcjNode : GoujianPara
    {
        #region 内部定义
        /// <summary>
        /// Stored in XML under the key "Lae1", not under the property name; the properties at 16 to
        /// 29 only read and write these fields and check nothing.
        /// </summary>
        private string _Label;
        private string _Outline;
        private string _Section;
        #endregion
        #region 属性
        public string Label
        {
            get { return _Label; }
            set { _Label = value; }
        }
        public string Outline
        {
            get { return _Outline; }
            set { _Outline = value; }
        }
        public string Section
        {
            get { return _Section; }
            set { _Section = value; }
        }
        #endregion
        #region DataPacket成员
        /// <summary>
        /// Resets the base state first, then returns all three strings to null rather than to empty
        /// strings.
        /// </summary>
        public override void Clear()
        { base.Clear(); _Label = null; _Outline = null; _Section = null; }
        /// <summary>
        /// The XML keys "Lae1", "M1" and "M2" are what tie each value to its field, so renaming a
        /// property leaves the XML unchanged, but changing a key here would stop XMLDecode from
        /// finding values written under the old key.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "Lae1", _Label);
            DataPacket.WriteXMLValue(node, "M1", _Outline);
            DataPacket.WriteXMLValue(node, "M2", _Section);
        }
        /// <summary>
        /// Reads back with the same three keys that XMLEncode writes; the two methods must be kept
        /// in step whenever a key changes.
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "Lae1", ref _Label);
            DataPacket.ReadXMLValue(node, "M1", ref _Outline);
            DataPacket.ReadXMLValue(node, "M2", ref _Section);
        }

        /// <summary>
        /// Copies the base part first; if sou is some other DataPacket type, the as cast yields
        /// null and only the base part is copied, leaving this record's own strings as they were.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            pillar_zszcjNode v = sou as pillar_zszcjNode;
            if (v != null)
            {
                _Label = v._Label;
                _Outline = v._Outline;
                _Section = v._Section;
            }
        }
        /// <summary>
        /// The binary form passes no names, so the base data must come first and then Label,
        /// Outline and Section, in exactly the order LoadFromStream reads them.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Label);
            BinSerial.WriteToStream(stream, _Outline);
            BinSerial.WriteToStream(stream, _Section);
        }
        /// <summary>
        /// Reads in the same order as SaveToStream writes; swapping two reads would silently put
        /// one string into the other's field, because all three have the same type.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _Label);
            BinSerial.ReadFromStream(stream, ref _Outline);
            BinSerial.ReadFromStream(stream, ref _Section);
        }
        #endregion
    }
    /// <summary>
    /// Adds a single string, Profile, to GoujianPara and handles it in each of the same overrides.
    /// </summary>
    public class pillar_zdbwjdgzNode : GoujianPara
    {
        #region 内部定义
        private string _Profile;
        #endregion
        #region 属性
        public string Profile
        {
            get { return _Profile; }
            set { _Profile = value; }
        }
        #endregion
        #region DataPacket成员
        public override void Clear()
        { base.Clear(); _Profile = null; }
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            // Profile goes under the key "M2", the same key the class above uses for Section; what
            // links the XML value to this field is the key, not the property name.
            DataPacket.WriteXMLValue(node, "M2", _Profile);
        }
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "M2", ref _Profile);
        }

        /// <summary>
        /// Only a source of the same type (or a subclass) supplies Profile; any other packet copies
        /// just the base state.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            pillar_zdbwjdgzNode v = sou as pillar_zdbwjdgzNode;
            if (v != null)
            {
                _Profile = v._Profile;
            }
        }
        /// <summary>
        /// Writes the base state and then Profile; LoadFromStream must read them back in this
        /// order.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Profile);
        }
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _Profile);
        }
        #endregion
    }
    /// <summary>
    /// Holds four parallel groups of values, L1 to L4, K1 to K4 and GJ1 to GJ4, plus Zjsd, all
    /// handled alike by every override.
    /// </summary>
    public class ArcReinforcementPart : GoujianPara
    {
        #region 内部定义
        private string _L1;
        private string _L2;
        private string _L3;
        private string _L4;
        /// <summary>
        /// The K values are doubles, so they start at 0 and are never null, unlike the string
        /// fields around them.
        /// </summary>
        private double  _K1;
        private double  _K2;
        private double  _K3;
        private double  _K4;
        private string _GJ1;
        private string _GJ2;
        private string _GJ3;
        private string _GJ4;
        private string _Zjsd;
        #endregion
        #region
        public string L1
        {
            get { return _L1 ; }
            set { _L1  = value; }
        }
        public string L2
        {
            get { return _L2 ; }
            set { _L2  = value; }
        }
        public string L3
        {
            get { return _L3 ; }
            set { _L3  = value; }
        }
        public string L4
        {
            get { return _L4 ; }
            set { _L4  = value; }
        }
        public double K1
        {
            get { return _K1 ; }
            set { _K1  = value; }
        }
        public double K2
        {
            get { return _K2 ; }
            set { _K2  = value; }
        }
        public double K3
        {
            get { return _K3 ; }
            set { _K3  = value; }
        }
        public double K4
        {
            get { return _K4 ; }
            set { _K4  = value; }
        }
        public string GJ1
        {
            get { return _GJ1 ; }
            set { _GJ1  = value; }
        }
        public string GJ2
        {
            get { return _GJ2 ; }
            set { _GJ2  = value; }
        }
        public string GJ3
        {
            get { return _GJ3 ; }
            set { _GJ3  = value; }
        }
        public string GJ4
        {
            get { return _GJ4 ; }
            set { _GJ4  = value; }
        }
        public string Zjsd
        {
            get { return _Zjsd ; }
            set { _Zjsd  = value; }
        }
        #endregion
        #region DataPacket成员
        /// <summary>
        /// The K fields are set to the float literal 0f, which is widened to the double 0.0; the
        /// strings go back to null.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _L1   = null;
            _L2   = null;
            _L3   = null;
            _L4   = null;
            _K1   = 0f;
            _K2   = 0f;
            _K3   = 0f;
            _K4   = 0f;
            _GJ1  = null;
            _GJ2  = null;
            _GJ3  = null;
            _GJ4  = null;
            _Zjsd = null;
        }
        /// <summary>
        /// Here the XML keys equal the field names without the underscore, so each value can be
        /// found in the XML by its property name.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "L1", _L1);
            DataPacket.WriteXMLValue(node, "L2", _L2);
            DataPacket.WriteXMLValue(node, "L3", _L3);
            DataPacket.WriteXMLValue(node, "L4", _L4);
            DataPacket.WriteXMLValue(node, "K1", _K1);
            DataPacket.WriteXMLValue(node, "K2", _K2);
            DataPacket.WriteXMLValue(node, "K3", _K3);
            DataPacket.WriteXMLValue(node, "K4", _K4);
            DataPacket.WriteXMLValue(node, "GJ1", _GJ1);
            DataPacket.WriteXMLValue(node, "GJ2", _GJ2);
            DataPacket.WriteXMLValue(node, "GJ3", _GJ3);
            DataPacket.WriteXMLValue(node, "GJ4", _GJ4);
            DataPacket.WriteXMLValue(node, "Zjsd", _Zjsd);
        }
        /// <summary>
        /// The number, key and type of every read must match XMLEncode; the K keys are read as
        /// doubles by reference.
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "L1", ref _L1);
            DataPacket.ReadXMLValue(node, "L2", ref _L2);
            DataPacket.ReadXMLValue(node, "L3", ref _L3);
            DataPacket.ReadXMLValue(node, "L4", ref _L4);
            DataPacket.ReadXMLValue(node, "K1", ref _K1);
            DataPacket.ReadXMLValue(node, "K2", ref _K2);
            DataPacket.ReadXMLValue(node, "K3", ref _K3);
            DataPacket.ReadXMLValue(node, "K4", ref _K4);
            DataPacket.ReadXMLValue(node, "GJ1", ref _GJ1);
            DataPacket.ReadXMLValue(node, "GJ2", ref _GJ2);
            DataPacket.ReadXMLValue(node, "GJ3", ref _GJ3);
            DataPacket.ReadXMLValue(node, "GJ4", ref _GJ4);
            DataPacket.ReadXMLValue(node, "Zjsd", ref _Zjsd);
        }
        /// <summary>
        /// Every field is a double or a string, and strings cannot be changed in place, so plain
        /// assignment gives a copy that shares nothing that can change.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            ArcReinforcementPart v = sou as ArcReinforcementPart;
            if (v != null)
            {
                _L1   = v._L1;
                _L2   = v._L2;
                _L3   = v._L3;
                _L4   = v._L4;
                _K1   = v._K1;
                _K2   = v._K2;
                _K3   = v._K3;
                _K4   = v._K4;
                _GJ1  = v._GJ1;
                _GJ2  = v._GJ2;
                _GJ3  = v._GJ3;
                _GJ4  = v._GJ4;
                _Zjsd = v._Zjsd;
            }
        }
        /// <summary>
        /// Writes thirteen values of mixed type in a fixed sequence: four strings, four doubles,
        /// four strings, then Zjsd.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _L1);
            BinSerial.WriteToStream(stream, _L2);
            BinSerial.WriteToStream(stream, _L3);
            BinSerial.WriteToStream(stream, _L4);
            BinSerial.WriteToStream(stream, _K1);
            BinSerial.WriteToStream(stream, _K2);
            BinSerial.WriteToStream(stream, _K3);
            BinSerial.WriteToStream(stream, _K4);
            BinSerial.WriteToStream(stream, _GJ1);
            BinSerial.WriteToStream(stream, _GJ2);
            BinSerial.WriteToStream(stream, _GJ3);
            BinSerial.WriteToStream(stream, _GJ4);
            BinSerial.WriteToStream(stream, _Zjsd);
        }
        /// <summary>
        /// Each read must use the same type and position as the write; reading a string where a
        /// double was written would misalign everything that follows.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _L1);
            BinSerial.ReadFromStream(stream, ref _L2);
            BinSerial.ReadFromStream(stream, ref _L3);
            BinSerial.ReadFromStream(stream, ref _L4);
            BinSerial.ReadFromStream(stream, ref _K1);
            BinSerial.ReadFromStream(stream, ref _K2);
            BinSerial.ReadFromStream(stream, ref _K3);
            BinSerial.ReadFromStream(stream, ref _K4);
            BinSerial.ReadFromStream(stream, ref _GJ1);
            BinSerial.ReadFromStream(stream, ref _GJ2);
            BinSerial.ReadFromStream(stream, ref _GJ3);
            BinSerial.ReadFromStream(stream, ref _GJ4);
            BinSerial.ReadFromStream(stream, ref _Zjsd);
        }
        #endregion
    }
    /// <summary>
    /// A record holding text fields, a flag, an integer type, a double and a nested DeMethodManage
    /// list that belongs to this record.
    /// </summary>
    public class QdMethodRec : AdvStrRec
    {
        private string _Code;
        private string _Name;
        private string _Charact;
        private string _Sm;
        private string _BasicUnit;
        private string _Expr;
        private string _Instruction;
        private bool _IsCSXM;
        private int _GzkType;
        private double  _Gcl;
        private string _GclJss;
        /// <summary>
        /// Created in the constructor; Clear, AssignFrom, XMLDecode and LoadFromStream all work on
        /// this instance in place rather than replacing it.
        /// </summary>
        private DeMethodManage _DeMethods;

        /// <summary>
        /// Allocating the nested list here is what lets the overrides below call methods on it
        /// without first checking for null.
        /// </summary>
        public QdMethodRec()
        {
            _DeMethods = new DeMethodManage();
        }
        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        public string Charact
        {
            get { return _Charact; }
            set { _Charact = value; }
        }
        public string Sm
        {
            get { return _Sm; }
            set { _Sm = value; }
        }
        public string BasicUnit
        {
            get { return _BasicUnit; }
            set { _BasicUnit = value; }
        }
        public string Expr
        {
            get { return _Expr; }
            set { _Expr = value; }
        }
        public string Instruction
        {
            get { return _Instruction; }
            set { _Instruction = value; }
        }
        public bool IsCSXM
        {
            get { return _IsCSXM; }
            set { _IsCSXM = value; }
        }
        public int GzkType
        {
            get { return _GzkType; }
            set { _GzkType = value; }
        }
        public double Gcl
        {
            get { return _Gcl; }
            set { _Gcl = value; }
        }
        public string GclJss
        {
            get { return _GclJss; }
            set { _GclJss = value; }
        }
        /// <summary>
        /// The setter replaces the nested list object; later calls to Clear, AssignFrom and the
        /// decoders then act on the new object.
        /// </summary>
        public DeMethodManage DeMethods
        {
            get { return _DeMethods; }
            set { _DeMethods = value; }
        }
        /// <summary>
        /// Empties the nested list instead of making a new one, so any caller still holding the
        /// object from DeMethods sees it emptied too.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _Code = null;
            _Name = null;
            _Charact = null;
            _Sm = null;
            _BasicUnit = null;
            _Expr = null;
            _Instruction = null;
            _IsCSXM = false;
            _GzkType = 0;
            _Gcl = 0;
            _GclJss = null;
            _DeMethods.Clear();
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "Code", _Code);
            DataPacket.WriteXMLValue(node, "Name", _Name);
            DataPacket.WriteXMLValue(node, "Charact", _Charact);
            DataPacket.WriteXMLValue(node, "Sm", _Sm);
            DataPacket.WriteXMLValue(node, "BasicUnit", _BasicUnit);
            DataPacket.WriteXMLValue(node, "Expr", _Expr);
            DataPacket.WriteXMLValue(node, "Instruction", _Instruction);
            DataPacket.WriteXMLValue(node, "IsCSXM", _IsCSXM);
            DataPacket.WriteXMLValue(node, "GzkType", _GzkType);
            DataPacket.WriteXMLValue(node, "Gcl", _Gcl);
            DataPacket.WriteXMLValue(node, "GclJss", _GclJss);
            // The whole nested list is passed as one value under the single key "DeMethods".
            DataPacket.WriteXMLValue(node, "DeMethods", _DeMethods);
            
        }
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "Code", ref _Code);
            DataPacket.ReadXMLValue(node, "Name", ref _Name);
            DataPacket.ReadXMLValue(node, "Charact", ref _Charact);
            DataPacket.ReadXMLValue(node, "Sm", ref _Sm);
            DataPacket.ReadXMLValue(node, "BasicUnit", ref _BasicUnit);
            DataPacket.ReadXMLValue(node, "Expr", ref _Expr);
            DataPacket.ReadXMLValue(node, "Instruction", ref _Instruction);
            DataPacket.ReadXMLValue(node, "IsCSXM", ref _IsCSXM);
            DataPacket.ReadXMLValue(node, "GzkType", ref _GzkType);
            DataPacket.ReadXMLValue(node, "Gcl", ref _Gcl);
            DataPacket.ReadXMLValue(node, "GclJss", ref _GclJss);
            // The list is passed without ref, so its content is decoded into the existing object
            // made by the constructor.
            DataPacket.ReadXMLValue(node, "DeMethods", _DeMethods);
        }

        /// <summary>
        /// Scalar fields are assigned directly; the nested list is handled differently so that the
        /// two records do not end up sharing one list.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            QdMethodRec v = sou as QdMethodRec;
            if (v != null)
            {
                _Code = v._Code;
                _Name = v._Name;
                _Charact = v._Charact;
                _Sm = v._Sm;
                _BasicUnit = v._BasicUnit;
                _Expr = v._Expr;
                _Instruction = v._Instruction;
                _IsCSXM = v._IsCSXM;
                _GzkType = v._GzkType;
                _Gcl = v._Gcl;
                _GclJss = v._GclJss;
                // Copies the source list's content into this record's own list, so later changes
                // to one record's methods do not appear in the other.
                _DeMethods.AssignFrom(v._DeMethods);
            }
        }
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Code);
            BinSerial.WriteToStream(stream, _Name);
            BinSerial.WriteToStream(stream, _Charact);
            BinSerial.WriteToStream(stream, _Sm);
            BinSerial.WriteToStream(stream, _BasicUnit);
            BinSerial.WriteToStream(stream, _Expr);
            BinSerial.WriteToStream(stream, _Instruction);
            BinSerial.WriteToStream(stream, _IsCSXM);
            BinSerial.WriteToStream(stream, _GzkType);
            BinSerial.WriteToStream(stream, _Gcl);
            BinSerial.WriteToStream(stream, _GclJss);
            // The nested list is written last, after all scalar fields; LoadFromStream relies on
            // that position.
            BinSerial.WriteToStream(stream, _DeMethods);
        }
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _Code);
            BinSerial.ReadFromStream(stream, ref _Name);
            BinSerial.ReadFromStream(stream, ref _Charact);
            BinSerial.ReadFromStream(stream, ref _Sm);
            BinSerial.ReadFromStream(stream, ref _BasicUnit);
            BinSerial.ReadFromStream(stream, ref _Expr);
            BinSerial.ReadFromStream(stream, ref _Instruction);
            BinSerial.ReadFromStream(stream, ref _IsCSXM);
            BinSerial.ReadFromStream(stream, ref _GzkType);
            BinSerial.ReadFromStream(stream, ref _Gcl);
            BinSerial.ReadFromStream(stream, ref _GclJss);
           // Like the XML decode, this passes the existing list without ref and fills it in place.
           BinSerial.ReadFromStream(stream, _DeMethods);
        }
    }
    /// <summary>
    /// Both constructors set ItemType to QdMethodRec; the second one first hands the collection c
    /// to the base constructor.
    /// </summary>
    public class QdMethodManage : NorDataList
    {
        public QdMethodManage()
        {
            ItemType = typeof(QdMethodRec);
        }
        public QdMethodManage(System.Collections.ICollection c)
            : base(c)
        {
            ItemType = typeof(QdMethodRec);
        }
    }
    /// <summary>
    /// A record with four strings and an array of string parameters, each handled in every
    /// override.
    /// </summary>
    public class QtGujinRec : AdvStrRec
    {
        private string _Jh;
        private string _Name;
        private string _Jbd;
        private string _TypeID;
        /// <summary>
        /// Starts as an empty array rather than null, so a new record has Paras.Length equal to 0.
        /// </summary>
        private string[] _Paras = new string[0];
        public string Jh
        {
            get { return _Jh; }
            set { _Jh = value; }
        }
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        public string Jbd
        {
            get { return _Jbd; }
            set { _Jbd = value; }
        }
        public string TypeID
        {
            get { return _TypeID; }
            set { _TypeID = value; }
        }
        public string[] Paras
        {
            get { return _Paras; }
            set { _Paras = value; }
        }

        public override void Clear()
        {
            base.Clear();
            _Jh = null;
            _Name = null;
            _Jbd = null;
            _TypeID = null;
            // Clear assigns a new empty array, so a reset record again has zero parameters instead
            // of a null array.
            _Paras = new string[0];
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "Jh", _Jh);
            DataPacket.WriteXMLValue(node, "Name", _Name);
            DataPacket.WriteXMLValue(node, "Jbd", _Jbd);
            DataPacket.WriteXMLValue(node, "TypeID", _TypeID);
            // The whole array goes under the single key "Paras" instead of one key for each
            // element.
            DataPacket.WriteXMLValue(node, "Paras", _Paras);
        }
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "Jh", ref _Jh);
            DataPacket.ReadXMLValue(node, "Name", ref _Name);
            DataPacket.ReadXMLValue(node, "Jbd", ref _Jbd);
            DataPacket.ReadXMLValue(node, "TypeID", ref _TypeID);
            DataPacket.ReadXMLValue(node, "Paras", ref _Paras);
        }

        /// <summary>
        /// The four strings are assigned directly; only the array needs extra handling.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            QtGujinRec v = sou as QtGujinRec; ;
            if (v != null)
            {
                _Jh = v._Jh;
                _Name = v._Name;
                _Jbd = v._Jbd;
                _TypeID = v._TypeID;
                // Paras is cloned so the copy does not share its array with the source; a later
                // element write on one record would otherwise show up in the other. This line
                // copies a null Paras as null.
                _Paras = v._Paras == null ? null : (string[])v._Paras.Clone();
            }
        }
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Jh);
            BinSerial.WriteToStream(stream, _Name);
            BinSerial.WriteToStream(stream, _Jbd);
            BinSerial.WriteToStream(stream, _TypeID);
            // The array is written last; LoadFromStream reads it last and assigns it to _Paras by
            // reference.
            BinSerial.WriteToStream(stream, _Paras);
        }
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _Jh);
            BinSerial.ReadFromStream(stream, ref _Name);
            BinSerial.ReadFromStream(stream, ref _Jbd);
            BinSerial.ReadFromStream(stream, ref _TypeID);
            BinSerial.ReadFromStream(stream, ref _Paras);
        }
    }
    /// <summary>
    /// The same pattern as QdMethodManage, with ItemType set to QtGujinRec in both constructors.
    /// </summary>
    public class QtGujinList : NorDataList
    {
        public QtGujinList()
        {
            ItemType = typeof(QtGujinRec);
        }
        public QtGujinList(System.Collections.ICollection c)
            : base(c)
        {
            ItemType = typeof(QtGujinRec);
        }
    }
    /// <summary>
    /// Sets ItemType to ShapeDataItem in both constructors, so a ShapeData has the same ItemType
    /// whether it is built empty or from a collection.
    /// </summary>
    public class ShapeData : NorDataList
    {
        public ShapeData()
        {
            ItemType = typeof(ShapeDataItem);
        }
        public ShapeData(System.Collections.ICollection c)
            : base(c)
        {
            ItemType = typeof(ShapeDataItem);
        }

    }
}
