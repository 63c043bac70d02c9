/*
 * Leader is an Entity with an annotation string, an arrow-head flag, a vertex count and a list of
 * vertices. Its overrides call the base first, then handle the four fields in one order across
 * Clear, AssignFrom, XML and binary code. NumVertex is a field of its own and is not derived from
 * Vertexes in this class. Nothing here keeps the count and the list in step.
 */
using System.Collections.Generic;
using System.Xml;
using System.IO;
using SyteVik.Data;
namespace SyteVik.Graph
{
    /// <summary>
    /// 指引线。
    /// </summary>
    public class Leader:Entity
    {
        private string _AnnotationString ;
        /// <summary>
        /// 指引线上的注释
        /// </summary>
        public string AnnotationString
        {
            get { return _AnnotationString ;}
            set { _AnnotationString  = value; }
        }

        private bool _HasArrowHead ;
        /// <summary>
        /// 有标记箭头
        /// </summary>
        public bool HasArrowHead
        {
            get { return _HasArrowHead ;}
            set { _HasArrowHead  = value; }
        }

        private int _NumVertex ;
        /// <summary>
        /// 定义控制点数
        /// </summary>
        public int NumVertex
        {
            get { return _NumVertex;}
            set { _NumVertex  = value; }
        }
         private Point2DList _Vertexes;
        /// <summary>
        /// 控制点列表
        /// </summary>
        public Point2DList Vertexes
        {
            get { return _Vertexes; }
            set { _Vertexes = value; }
        }

        public Leader()
        {
            // The vertex list is created once here and is then cleared, refilled or read into in
            // place.
            _Vertexes = new Point2DList();
        }
        public override int TypeId
        {
            get
            {
                // Fixed type number for this entity class.
                return 16015;
            }
        }

        public override void Clear()
        {
            base.Clear();
            _AnnotationString = null;
            _HasArrowHead = false;
            _NumVertex = 0;
            _Vertexes.Clear();
        }
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "AnnotationString", _AnnotationString );
            WriteXMLValue(node, "HasArrowHead" , _HasArrowHead );
            // NumVertex is converted to ByteColor for writing and read back as an int by
            // XMLDecode.
            WriteXMLValue(node, "NumVertex", (ByteColor)_NumVertex );
            WriteXMLValue(node, "Vertexes", _Vertexes);

        }
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "AnnotationString", ref  _AnnotationString);
            ReadXMLValue(node, "HasArrowHead", ref  _HasArrowHead);
            ReadXMLValue(node, "NumVertex", ref  _NumVertex);
            ReadXMLValue(node, "Vertexes", _Vertexes);
        }

        public override void  AssignFrom(SyteVik.Data.DataPacket sou)
        {
            base.AssignFrom(sou);
            Leader sou1 = sou as Leader;
            if (sou1 != null)
            {
                _AnnotationString = sou1._AnnotationString;
                _HasArrowHead = sou1._HasArrowHead;
                _NumVertex = sou1._NumVertex;
                // Clearing before AddRange keeps vertices from piling up. Copying a two-vertex
                // leader onto a three-vertex one leaves two vertices, not five.
                _Vertexes.Clear();
                _Vertexes.AddRange(sou1._Vertexes);
            }
        }

        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _AnnotationString );
            BinSerial.WriteToStream(stream, _HasArrowHead);
            // The count is saved separately from the list, so LoadFromStream restores it as saved
            // even if it differs from the number of vertices.
            BinSerial.WriteToStream(stream, _NumVertex);
            BinSerial.WriteToStream(stream, _Vertexes);
        }
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, out  _AnnotationString);
            BinSerial.ReadFromStream(stream,out  _HasArrowHead);
            BinSerial.ReadFromStream(stream,out  _NumVertex);
            // The vertices are read into the existing list rather than assigned, matching how
            // XMLDecode fills Vertexes.
            BinSerial.ReadFromStream(stream,_Vertexes);

        }
    }
}
