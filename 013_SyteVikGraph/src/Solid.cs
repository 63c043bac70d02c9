/*
 * A drawing entity holding a vertex count and a vertex array. They are stored after the base
 * Entity data in XML and binary form, and AssignFrom copies them deeply. The count and the array
 * are separate values, and nothing here keeps them in step.
 */
using SyteVik.Data;
using System.IO;

namespace SyteVik.Graph
{
    /// <summary>
    /// 二维填充物。一个三角形或一个四边形
    /// </summary>
    public class Solid : Entity
    {
        /// <summary>
        /// 顶点数
        /// </summary>
        /// 
        private int _NumOfPoint;
        /// <summary>
        /// 三个或四个顶点
        /// </summary>
        ///
        private Point2D[] _Points;

        public Solid()
        {
            // This starts with an empty array, so Points is not null after construction.
            _Points = new Point2D[0];   
        }

        public override int TypeId
        {
            get
            {
                return 16014;
            }
        }
        public int NumOfPoint { 
            get{
                return _NumOfPoint;
            }
            set{
                _NumOfPoint = value;
            }
        }
        public Point2D[] Points
        {
            get
            {
                return _Points;
            }
            set
            {
                _Points = value;
            }
        }
        public override void Clear()
        {
            base.Clear();
            _NumOfPoint = 0;
            _Points = new Point2D[0];
        }
        #region 文件读写
        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            // The count is written through a ByteColor cast and read back as a plain int by
            // XMLDecode.
            Primary.WriteXMLValue(node, "NumOfPoint", (ByteColor)_NumOfPoint);
            Primary.WriteXMLValue(node, "Points", _Points);
        }

        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "NumOfPoint", ref _NumOfPoint);
            Primary.ReadXMLValue(node, "Points", ref _Points);
        }
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            Solid m = sou as Solid;
            if (m != null)
            {
                _NumOfPoint = m._NumOfPoint;
                // Clone copies the array of structs, so later edits to either solid's vertices
                // leave the other unchanged.
                _Points =(Point2D[]) m._Points.Clone();
            }
        }

        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            // After the base fields come the count and then the points, and LoadFromStream reads
            // them in the same order.
            BinSerial.WriteToStream(stream, _NumOfPoint);
            Primary.WriteToStream(stream, _Points);
        }
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, out _NumOfPoint);
            Primary.ReadFromStream(stream, out _Points);
        }
        #endregion
    }
}
