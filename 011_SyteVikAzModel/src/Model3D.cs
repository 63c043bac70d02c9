/*
 * Holds one 3D model, the item type that Model3DList collects for the DOC3D table. Its contents
 * are identifying strings, a Bg value, a 2D Offset and the collection of graphic entities that
 * make up the model. Clear, the XML pair, AssignFrom and the binary stream pair all walk these
 * same fields. GetModelTypeCNName turns the Lb code into a display name.
 */
using System.IO;
using System.Xml;

using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.AzModel
{
    public class Model3D : StrRec
    {
        string _ModelId, _Title, _Lb, _Area, _Floor;
        double _Bg;
        Point2D _Offset;
        EntityCollection _Model;
        /// <summary>
        /// Model is created here and afterwards only filled in place by Clear, XMLDecode,
        /// AssignFrom and LoadFromStream, never replaced by them. The strings start null and Bg at
        /// 0, the same values Clear sets.
        /// </summary>
        public Model3D()
        {
            _Offset = new Point2D();
            _Model = new EntityCollection();
        }
        public string ModelId
        {
            get { return _ModelId; }
            set { _ModelId = value; }
        }
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
        public string Lb
        {
            get { return _Lb; }
            set { _Lb = value; }
        }
        public string Area
        {
            get { return _Area; }
            set { _Area = value; }
        }
        public string Floor
        {
            get { return _Floor; }
            set { _Floor = value; }
        }
        public double Bg
        {
            get { return _Bg; }
            set { _Bg = value; }
        }
        public Point2D Offset
        {
            get { return _Offset; }
            set { _Offset = value; }
        }
        public EntityCollection Model
        {
            get { return _Model; }
            set { _Model = value; }
        }
        /// <summary>
        /// 清除(清除后保留对象并恢复初始状态)
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _ModelId = null;
            _Title = null;
            _Lb = null;
            _Area = null;
            _Floor = null;
            _Bg = 0;
            _Offset.Clear();
            _Model.Clear();
        }
        /// <summary>
        /// 编码到XML节点
        /// </summary>
        /// <param name="node">经过数据编码的XML节点</param>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "ModelId", _ModelId);
            WriteXMLValue(node, "Title", _Title);
            WriteXMLValue(node, "Lb", _Lb);
            WriteXMLValue(node, "Area", _Area);
            WriteXMLValue(node, "Floor", _Floor);
            WriteXMLValue(node, "Bg", _Bg);
            Primary.WriteXMLValue(node, "Offset", _Offset);
            WriteXMLValue(node, "Model", _Model);
        }
        /// <summary>
        /// 从XML节点解码
        /// </summary>
        /// <param name="node">包含序列化数据的XML节点</param>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "ModelId", ref _ModelId);
            ReadXMLValue(node, "Title", ref _Title);
            ReadXMLValue(node, "Lb", ref _Lb);
            ReadXMLValue(node, "Area", ref _Area);
            ReadXMLValue(node, "Floor", ref _Floor);
            ReadXMLValue(node, "Bg", ref _Bg);
            Primary.ReadXMLValue(node, "Offset", ref _Offset);
            ReadXMLValue(node, "Model", _Model);
        }
        /// <summary>
        /// 从sou给本对象传送数据
        /// </summary>
        /// <param name="sou">源对象</param>
        public override void AssignFrom(DataPacket sou)
        {
            // A source that is not a Model3D only passes through base.AssignFrom. Model is
            // refilled through its own AssignFrom, so this object keeps its own collection
            // instance instead of taking the source's reference; Offset is assigned directly.
            base.AssignFrom(sou);
            Model3D m = sou as Model3D;
            if (m != null)
            {
                _ModelId = m._ModelId;
                _Title = m._Title;
                _Lb = m._Lb;
                _Area = m._Area;
                _Floor = m._Floor;
                _Bg = m._Bg;
                _Offset = m._Offset;
                _Model.AssignFrom(m._Model);
            }
        }
        /// <summary>
        /// 保存到流
        /// </summary>
        /// <param name="stream">输出流</param>
        public override void SaveToStream(Stream stream)
        {
            // LoadFromStream reads these eight values back in exactly this order with no version
            // checks, so inserting, removing or reordering a write breaks streams saved earlier.
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _ModelId);
            BinSerial.WriteToStream(stream, _Title);
            BinSerial.WriteToStream(stream, _Lb);
            BinSerial.WriteToStream(stream, _Area);
            BinSerial.WriteToStream(stream, _Floor);
            BinSerial.WriteToStream(stream, _Bg);
            Primary.WriteToStream(stream, _Offset);
            BinSerial.WriteToStream(stream, _Model);
        }
        /// <summary>
        ///    从流加载
        /// </summary>
        /// <param name="stream">数据流</param>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _ModelId);
            BinSerial.ReadFromStream(stream, ref _Title);
            BinSerial.ReadFromStream(stream, ref _Lb);
            BinSerial.ReadFromStream(stream, ref _Area);
            BinSerial.ReadFromStream(stream, ref _Floor);
            BinSerial.ReadFromStream(stream, ref _Bg);
            // Offset is read with out and so replaced, while Model is filled in its existing
            // instance.
            Primary.ReadFromStream(stream, out _Offset);
            BinSerial.ReadFromStream(stream, _Model);
        }
        /// <summary>
        /// Maps the Lb code to a Chinese display name; e.g. "TQjPipesModel" gives the cable-tray
        /// system name. A null or unlisted Lb matches no case and returns the initial empty string.
        /// </summary>
        public string GetModelTypeCNName()
        {
            string R = "";
            switch (this._Lb)
            {
                case "TSpkSystem":
                    R = "喷淋系统";
                    break;
                case "TWaterModel":
                    R = "给排水系统";
                    break;
                case "TFgPipesModel":
                    R = "通风系统";
                    break;
                case "TQjPipesModel":
                    R = "桥架系统";
                    break;
                case "THydrantModel":
                    R = "消火栓系统";
                    break;
                case "TEltModel":
                    R = "电气系统";
                    break;
            }
            return R;
        }
    }
}
