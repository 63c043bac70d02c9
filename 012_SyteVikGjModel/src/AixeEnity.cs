/*
 * Holds the marks a user attaches to a positioning line of a bar: a collection of mark entities
 * plus an insertion point, a vertex, two flags, a name and two initial-value strings. Clear,
 * AssignFrom, the XML pair and the binary pair each call the base collection first and then handle
 * these fields, so the base data always comes before them. The binary writer and reader must keep
 * the same field order, because the stream carries no tags to find a field by.
 */
#region 引用

using System.IO;
using System.Xml;
using SyteVik.Data;
using SyteVik.Graph;

#endregion

namespace SyteVik.GjModel
{
    /// <summary>
    /// 钢筋的定位线扩展数据
    /// 用于表示用户在编辑线上设置的额外数据对象集合（标注）
    /// </summary>
    public class AixeEnity : EntityCollection
    {
        private EntityCollection _Marks; //标注信息
        private Point2D _InsertPoint; //标注插入点
        private bool _CoorType; //坐标标记类型
        private bool _RoateType; //标记旋转方式
        private Point2D _ADot; //标记顶点
        private string _CoorName; //监测点名称
        private string _InitValue1; //初值1
        private string _InitValue2; //初值2

        //构造函数
        public AixeEnity()
        {
            // Clear and AssignFrom call methods on the mark collection and both points, so these
            // objects are created here rather than left null.
            _Marks = new EntityCollection();
            _InsertPoint = new Point2D();
            _ADot = new Point2D();
        }

        /// <summary>
        /// 标注信息
        /// </summary>
        public EntityCollection Marks
        {
            get { return _Marks; }
            // Clear, AssignFrom and the readers use the collection directly, so setting it to null
            // makes them throw.
            set { _Marks = value; }
        }

        /// <summary>
        /// 标注插入点
        /// </summary>
        public Point2D InsertPoint
        {
            get { return _InsertPoint; }
            set { _InsertPoint = value; }
        }

        /// <summary>
        /// 坐标标记类型
        /// </summary>
        public bool CoorType
        {
            get { return _CoorType; }
            set { _CoorType = value; }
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
        /// 标记顶点
        /// </summary>
        public Point2D ADot
        {
            get { return _ADot; }
            set { _ADot = value; }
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
        /// 清除
        /// </summary>
        public override void Clear()
        {
            // The base entities are cleared first. The name and both initial values go back to
            // null, not to an empty string.
            base.Clear();
            _Marks.Clear();
            _InsertPoint.Clear();
            _CoorType = false;
            _RoateType = false;
            _ADot.Clear();
            _CoorName = null;
            _InitValue1 = null;
            _InitValue2 = null;
        }

        #region XML

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            // Each value is written under its own tag name, which is the name XMLDecode passes
            // when it reads that value back.
            DataPacket.WriteXMLValue(node, "Marks", _Marks);
            Primary.WriteXMLValue(node, "InsertPoint", _InsertPoint);
            DataPacket.WriteXMLValue(node, "CoorType", _CoorType);
            DataPacket.WriteXMLValue(node, "RoateType", _RoateType);
            Primary.WriteXMLValue(node, "ADot", _ADot);
            DataPacket.WriteXMLValue(node, "CoorName", _CoorName);
            DataPacket.WriteXMLValue(node, "InitValue1", _InitValue1);
            DataPacket.WriteXMLValue(node, "InitValue2", _InitValue2);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            // The mark collection is filled in place, while the points and the scalar fields are
            // read into the fields by reference.
            DataPacket.ReadXMLValue(node, "Marks", _Marks);
            Primary.ReadXMLValue(node, "InsertPoint", ref _InsertPoint);
            DataPacket.ReadXMLValue(node, "CoorType", ref _CoorType);
            DataPacket.ReadXMLValue(node, "RoateType", ref _RoateType);
            Primary.ReadXMLValue(node, "ADot", ref _ADot);
            DataPacket.ReadXMLValue(node, "CoorName", ref _CoorName);
            DataPacket.ReadXMLValue(node, "InitValue1", ref _InitValue1);
            DataPacket.ReadXMLValue(node, "InitValue2", ref _InitValue2);
        }

        #endregion

        #region Binary

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            AixeEnity DocSrc = sou as AixeEnity;
            if (DocSrc != null)
            {
                // Marks are copied into the existing collection through its own AssignFrom, and
                // every other field takes the source's value directly. A source that is not an
                // AixeEnity still has its base part copied, and these fields stay unchanged.
                _Marks.AssignFrom(DocSrc._Marks);
                _InsertPoint = DocSrc._InsertPoint;
                _CoorType = DocSrc._CoorType;
                _RoateType = DocSrc._RoateType;
                _ADot = DocSrc._ADot;
                _CoorName = DocSrc._CoorName;
                _InitValue1 = DocSrc._InitValue1;
                _InitValue2 = DocSrc._InitValue2;
            }
        }

        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            // After the base data, the fields are written in a fixed order that LoadFromStream
            // reads back step for step. Adding or moving a field here needs the same change there.
            BinSerial.WriteToStream(stream, _Marks);
            Primary.WriteToStream(stream, _InsertPoint);
            BinSerial.WriteToStream(stream, _CoorType);
            BinSerial.WriteToStream(stream, _RoateType);
            Primary.WriteToStream(stream, _ADot);
            BinSerial.WriteToStream(stream, _CoorName);
            BinSerial.WriteToStream(stream, _InitValue1);
            BinSerial.WriteToStream(stream, _InitValue2);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            // Reads mirror SaveToStream one for one. A stream written in any other field order
            // would put values into the wrong fields.
            BinSerial.ReadFromStream(stream, _Marks);
            Primary.ReadFromStream(stream, out _InsertPoint);
            BinSerial.ReadFromStream(stream, ref _CoorType);
            BinSerial.ReadFromStream(stream, ref _RoateType);
            Primary.ReadFromStream(stream, out _ADot);
            BinSerial.ReadFromStream(stream, ref _CoorName);
            BinSerial.ReadFromStream(stream, ref _InitValue1);
            BinSerial.ReadFromStream(stream, ref _InitValue2);
        }
        #endregion
    }
    
}
