/*
 * Stores a straight line segment as a start point and an end point, reports the segment type ID
 * and computes its length. Clear resets both points in place. The XML, binary and AssignFrom paths
 * handle the base Entity data first, then StartPoint and then EndPoint.
 */
using System;
using SyteVik.Data;
using System.IO;
using System.Xml;

namespace SyteVik.Graph
{
    /// <summary>
    /// 线段
    /// </summary>
    public class Segment : Entity
    {
        private Point2D _StartPoint;    //起始点
        private Point2D _EndPoint;      //终点

        public Segment() 
        { 
            _StartPoint=new Point2D();
            _EndPoint=new Point2D();
        }

        public override int TypeId
        {
            // Returns EntityType.SegmentTypeID (16001). Subclasses that do not override this
            // report the same ID.
            get { return (int)EntityType.SegmentTypeID; }
        }

        public Point2D StartPoint
        {
            get { return _StartPoint;}
            set { _StartPoint=value;}
        }

        public Point2D EndPoint
        {
            get { return _EndPoint;}
            set{_EndPoint=value;}
        }

        public override void Clear()
        {
            base.Clear();
            _StartPoint.Clear();

            _EndPoint.Clear();
        }

        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "StartPoint", _StartPoint);
            WriteXMLValue(node, "EndPoint", _EndPoint);
        }

        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "StartPoint", ref _StartPoint);
            ReadXMLValue(node, "EndPoint", ref _EndPoint);
        }

        public override void AssignFrom(SyteVik.Data.DataPacket sou)
        {
            base.AssignFrom(sou);
            Segment s = sou as Segment;
            if (s != null)
            {
                // Both endpoints are taken only when the source is a Segment or derives from it.
                _StartPoint = s._StartPoint;
                _EndPoint = s._EndPoint;
            }
        }

        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            // Start is written before end, and LoadFromStream reads them back in the same order.
            WriteToStream(stream, _StartPoint);
            WriteToStream(stream, _EndPoint);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            ReadFromStream(stream, out _StartPoint);
            ReadFromStream(stream, out _EndPoint);
        }

        /// <summary>
        /// 将线段的长度返回
        /// </summary>
        /// <returns></returns>
        public override double Len()
        {
            // Euclidean distance in the XY plane: from (0,0) to (3,4) it gives sqrt(9 + 16) = 5. A
            // zero-length segment returns 0.
            double x = Math.Sqrt((_StartPoint.X - _EndPoint.X) * (_StartPoint.X - _EndPoint.X) + (_StartPoint.Y - _EndPoint.Y) * (_StartPoint.Y - _EndPoint.Y));
            return x;

        }
    }
}
