/*
 * InsertPointPoly is a Poly that also stores one insertion point. That point is handled after all
 * Poly data in every copy, clear and serialization step.
 */
namespace SyteVik.Graph
{
    /// <summary>
    /// 带有插入点的多义线
    /// </summary>
    public class InsertPointPoly:Poly 
    {
        private Point2D _InsertPoint;

        public InsertPointPoly()
        {
            _InsertPoint = new Point2D();
        }
        /// <summary>
        /// Fixed type number for this class, overriding the one from the base type.
        /// </summary>
        public override int TypeId
        {
            get
            {
                return 16005;
            }
        }

        public Point2D InsertPoint
        {
            get { return _InsertPoint; }
            set { _InsertPoint = value; }
        }

        public override void Clear()
        {
            base.Clear();
            _InsertPoint.Clear();
        }

        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "InsertPoint", _InsertPoint); 
        }
        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "InsertPoint", ref _InsertPoint); 
        }

        public override void AssignFrom(SyteVik.Data.DataPacket sou)
        {
            base.AssignFrom(sou);
            InsertPointPoly sou1 = sou as InsertPointPoly;
            if (sou1 != null)
            {
                // The field takes the source's InsertPoint value directly, unlike Clear, which
                // resets the existing point in place.
                _InsertPoint = sou1._InsertPoint ;
            }
        }
        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            // The insertion point follows the Poly data in the stream, so LoadFromStream reads it
            // after base.LoadFromStream.
            WriteToStream(stream, _InsertPoint);   
        }
        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            ReadFromStream(stream, out _InsertPoint);     
        }
    }
}
