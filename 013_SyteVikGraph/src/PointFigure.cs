/*
 * Holds a single 2D point as an entity with the point type ID. Clear resets the point in place.
 * The XML, binary and AssignFrom paths handle the base Entity data first and then the one Point
 * field, under the tag Point.
 */
using SyteVik.Data;
using System.IO;
using System.Xml;

namespace SyteVik.Graph
{
    /// <summary>
    /// 点图元
    /// </summary>
    public class PointFigure : Entity
    {
        private Point2D _Point; //参数
        /// <summary>
        /// 点位
        /// </summary>
        public PointFigure() 
        { 
            _Point=new Point2D();            
        } //构造函数
        public override int TypeId
        {
            // Returns EntityType.PointTypeID (16006) instead of the inherited type ID.
            get { return (int)EntityType.PointTypeID; }
        }
        /// <summary>
        /// 点坐标
        /// </summary>
        public Point2D Point
        {
            get { return _Point;}
            set { _Point=value;}
        }

        public override void Clear()
        {
            base.Clear();
            _Point.Clear();
        }

        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "Point", _Point);
        }

        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "Point", ref _Point);
        }

        public override void AssignFrom(SyteVik.Data.DataPacket sou)
        {
            base.AssignFrom(sou);
            PointFigure s = sou as PointFigure;
            if (s != null)
            {
                // The point is copied only when the source is also a PointFigure. Otherwise only
                // the base fields change.
                _Point = s._Point;
            }
        }

        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            WriteToStream(stream, _Point);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            // Reads the point after the base data, matching the order SaveToStream wrote it in.
            ReadFromStream(stream, out _Point);
        }
    }
}
