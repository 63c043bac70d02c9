/*
 * Stores one line-based unit of a combined bar: a name, a type number, an axis cell, a source
 * index and a flag for marking objects. Clear, AssignFrom and the XML and binary methods each
 * handle the base packet first and then these fields. The cell is created in the constructor and
 * is then filled in place by AssignFrom and both readers, which never replace it.
 */
#region
using System.IO;
using System.Xml;
using SyteVik.Data;
using SyteVik.Graph;
#endregion
namespace SyteVik.GjModel
{
    /// <summary>
    /// 对象
    /// 用于存储组合钢筋中的以线为单位的单元
    /// </summary>
    public class AixeRec : DataPacket
    {
        private string _name; //名称
        private int _atype; //类型
        /// <summary>
        /// Clear, AssignFrom and both readers call into this cell directly, so setting it to null
        /// through the property makes them throw.
        /// </summary>
        private GrpCell _Aixe = null; //轴线
        private int _AixeSou = 0; //来源指针
        private bool _IsSign = false; //是否是标记对象
        public AixeRec()
        {
            _Aixe = new GrpCell();
        }

        #region Public 属性
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// 类型
        /// </summary>
        public int atype
        {
            get { return _atype; }
            set { _atype = value; }
        }
        /// <summary>
        /// 轴线
        /// </summary>
        public GrpCell Aixe
        {
            get { return _Aixe; }
            set { _Aixe = value; }
        }
        /// <summary>
        /// 来源指针
        /// </summary>
        public int AixeSou
        {
            get { return _AixeSou; }
            set { _AixeSou = value; }
        }
        /// <summary>
        /// 是否是标记对象
        /// </summary>
        public bool IsSign
        {
            get { return _IsSign; }
            set { _IsSign = value; }
        }
        #endregion

        #region Public 函数

        /// <summary>
        /// 初始化
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _name = null;
            _atype = 0;
            _Aixe.Clear();
            _AixeSou = 0;
            _IsSign = false;
        }

        #region vIrtualFunction

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "name", _name);
            DataPacket.WriteXMLValue(node, "atype", _atype);
            DataPacket.WriteXMLValue(node, "Aixe", _Aixe);
            DataPacket.WriteXMLValue(node, "AixeSou", _AixeSou);
            DataPacket.WriteXMLValue(node, "IsSign", _IsSign);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "name", ref _name);
            DataPacket.ReadXMLValue(node, "atype", ref _atype);
            DataPacket.ReadXMLValue(node, "Aixe", _Aixe);
            DataPacket.ReadXMLValue(node, "AixeSou", ref _AixeSou);
            DataPacket.ReadXMLValue(node, "IsSign", ref _IsSign);
        }

        #region Doc

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            AixeRec DocSrc = sou as AixeRec;

            if (DocSrc != null)
            {
                _name = DocSrc._name;
                _atype = DocSrc._atype;
                // The source cell is copied into this record's own cell through its AssignFrom,
                // rather than by taking the source's reference.
                _Aixe.AssignFrom(DocSrc._Aixe);
                _AixeSou = DocSrc._AixeSou;
                _IsSign = DocSrc._IsSign;
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            // The field order here must match LoadFromStream exactly, because the stream holds no
            // field names.
            BinSerial.WriteToStream(stream, _name);
            // The cast to byte keeps only the low eight bits. For example, a type of 300 is
            // written as 44 and reads back as 44.
            BinSerial.WriteToStream(stream, (byte)_atype);
            BinSerial.WriteToStream(stream, _Aixe);
            // The source index is narrowed the same way: an index of 256 is written as 0.
            BinSerial.WriteToStream(stream, (byte)_AixeSou);
            BinSerial.WriteToStream(stream, _IsSign);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="stream"></param>
        public override void LoadFromStream(Stream stream)
        {
            // The type and the source index are stored as single bytes and widened to int, so each
            // stored value lies between 0 and 255.
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _name);
            // Byte locals are needed because a ref byte argument cannot bind to the int fields.
            // Each value is widened after it is read.
            byte ty = 0;
            BinSerial.ReadFromStream(stream, ref ty);
            _atype = ty;
            BinSerial.ReadFromStream(stream, _Aixe);
            byte atmp = 0;
            BinSerial.ReadFromStream(stream, ref atmp);
            _AixeSou = atmp;
            BinSerial.ReadFromStream(stream, ref _IsSign);
        }
        #endregion

        #endregion

        #endregion
    }
}
