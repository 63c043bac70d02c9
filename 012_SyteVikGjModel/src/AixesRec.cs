/*
 * Groups a set of AixeRec line units with one insertion point and the marker settings for them: a
 * vertex, two flags, a name and two initial values. In binary form the point comes first, then a
 * count followed by each unit's own saved data, then the remaining fields. LoadFromStream reads in
 * that same order and builds a new AixeRec for each counted entry. The XML form writes the list
 * last instead of second.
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
    /// 对象的集合
    /// </summary>
    public class AixesRec : GraphGroup
    {
        private Point2D _InsPoint; //插入点
        private ObjList _Aixes; //轴线
        private bool _CoorType;//坐标标记类型
        private Point2D _aDot; //标记顶点
        private bool _RoateType;	//标记旋转方式
        private string _CoorName;//监测点名称
        private string _InitValue1; // 初值1
        private string _InitValue2;//初值2

        public AixesRec()
            : base()
        {
            _InsPoint = new Point2D();
            _aDot = new Point2D();

            // The list's items are declared as AixeRec here. SaveToStream casts every item to
            // AixeRec, so an item of any other type makes it throw InvalidCastException.
            _Aixes = new ObjList();
            _Aixes.ItemType = typeof(AixeRec);
        }
        /// <summary>
        /// 插入点
        /// </summary>
        public Point2D InsPoint
        {
            get { return _InsPoint; }
            set { _InsPoint = value; }
        }
        /// <summary>
        /// 坐标标记
        /// </summary>
        public bool CoorType
        {
            get { return _CoorType; }
            set { _CoorType = value; }
        }
        /// <summary>
        /// 标记顶点
        /// </summary>
        public Point2D aDot
        {
            get { return _aDot; }
            set { _aDot = value; }
        }
        /// <summary>
        /// 标记旋转方式
        /// </summary>
        public bool RoateType
        {
            get { return _RoateType; }
            set { _RoateType = value; }
        }
        /// <summary>
        /// 监测点名称
        /// </summary>
        public string CoorName
        {
            get { return _CoorName; }
            set { _CoorName = value; }
        }
        /// <summary>
        /// 初值1
        /// </summary>
        public string InitValue1
        {
            get { return _InitValue1; }
            set { _InitValue1 = value; }
        }
        /// <summary>
        /// 初值2
        /// </summary>
        public string InitValue2
        {
            get { return _InitValue2; }
            set { _InitValue2 = value; }
        }
        /// <summary>
        /// 轴线
        /// </summary>
        public ObjList Aixes
        {
            get { return _Aixes; }
            set { _Aixes = value; }
        }
        public override void Clear()
        {
            // The base group is cleared first, then the points, flags and list. The strings become
            // null.
            base.Clear();
            _InsPoint.Clear();
            _CoorType = false;
            _aDot.Clear();
            _RoateType = false;
            _CoorName = null;
            _InitValue1 = null;
            _InitValue2 = null;
            _Aixes.Clear();
        }

        #region vIrtualFunction

        /// <summary>
        /// The point, flag and text fields and the line list are written under XML tags.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            Primary.WriteXMLValue(node, "InsPoint", _InsPoint);
            DataPacket.WriteXMLValue(node, "CoorType", _CoorType);
            Primary.WriteXMLValue(node, "aDot", _aDot);
            DataPacket.WriteXMLValue(node, "RoateType", _RoateType);
            DataPacket.WriteXMLValue(node, "CoorName", _CoorName);
            DataPacket.WriteXMLValue(node, "InitValue1", _InitValue1);
            DataPacket.WriteXMLValue(node, "InitValue2", _InitValue2);
            DataPacket.WriteXMLValue(node, "Aixes", _Aixes);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            Primary.ReadXMLValue(node, "InsPoint", ref _InsPoint);
            DataPacket.ReadXMLValue(node, "CoorType", ref _CoorType);
            Primary.ReadXMLValue(node, "aDot", ref _aDot);
            DataPacket.ReadXMLValue(node, "RoateType", ref _RoateType);
            DataPacket.ReadXMLValue(node, "CoorName", ref _CoorName);
            DataPacket.ReadXMLValue(node, "InitValue1", ref _InitValue1);
            DataPacket.ReadXMLValue(node, "InitValue2", ref _InitValue2);
            DataPacket.ReadXMLValue(node, "Aixes", _Aixes);
        }

        #region Doc

        /// <summary>
        /// The points are Point2D structs, copied by assignment; the lines are copied too.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            AixesRec DocSrc = sou as AixesRec;

            if (DocSrc != null)
            {
                _InsPoint = DocSrc._InsPoint;
                // The list is copied into the existing list through its own AssignFrom, and the
                // other fields take the source's values directly.
                _Aixes.AssignFrom(DocSrc._Aixes);
                _CoorType = DocSrc._CoorType;
                _aDot = DocSrc._aDot;
                _RoateType = DocSrc._RoateType;
                _CoorName = DocSrc._CoorName;
                _InitValue1 = DocSrc._InitValue1;
                _InitValue2 = DocSrc._InitValue2;
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _InsPoint);
            // The count is written before the units so the reader knows how many AixeRec records
            // follow. An empty list writes only 0 here.
            int pos = _Aixes.Count;
            BinSerial.WriteToStream(stream, pos);
            for (int i = 0; i < pos; i++)
            {
                AixeRec tmp = (AixeRec)_Aixes[i];
                // Each unit writes its base data and fields inline with no length prefix. The
                // reader must therefore parse every unit in full to reach the fields after the
                // list.
                tmp.SaveToStream(stream);
            }
            BinSerial.WriteToStream(stream, _CoorType);
            BinSerial.WriteToStream(stream, _aDot);
            BinSerial.WriteToStream(stream, _RoateType);
            BinSerial.WriteToStream(stream, _CoorName);
            BinSerial.WriteToStream(stream, _InitValue1);
            BinSerial.WriteToStream(stream, _InitValue2);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="stream"></param>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            Primary.ReadFromStream(stream, out _InsPoint);
            int pos = 0;
            // For example, a stored count of 3 reads three AixeRec records in turn before the
            // flag, the vertex and the strings.
            BinSerial.ReadFromStream(stream, ref pos);
            // The stored lines replace those the object held.
            _Aixes.Clear();
            for (int i = 0; i < pos; i++)
            {
                // A new AixeRec is made for each entry. It is added through the Aixes property,
                // which returns the list held in the field.
                AixeRec tmp = new AixeRec();
                tmp.LoadFromStream(stream);
                this.Aixes.Add(tmp);
            }
            BinSerial.ReadFromStream(stream, ref _CoorType);
            Primary.ReadFromStream(stream, out _aDot);
            BinSerial.ReadFromStream(stream, ref _RoateType);
            BinSerial.ReadFromStream(stream, ref _CoorName);
            BinSerial.ReadFromStream(stream, ref _InitValue1);
            BinSerial.ReadFromStream(stream, ref _InitValue2);
        }

        #endregion

        #endregion
    }
    

}
