/*
 * Holds a category string and a weight value as a data packet, and carries both through clearing,
 * copying, XML encoding and binary stream save and load. Each override runs the base class step
 * first and then handles the two fields, so the base data always comes before them.
 */
using System.IO;
using System.Xml;

using SyteVik.Data;

namespace SyteVik.GjModel
{
   public class CategoryWeightRecord:DataPacket
    {
        private string _Category;
        private double _Weight;
        public string Category
        {
            get { return _Category; }
            set { _Category = value; }
        }
        public double Weight
        {
            get { return _Weight; }
            set { _Weight = value; }
        }
        public override void Clear()
        {
            base.Clear();
            _Category = null;
            _Weight = 0;
        }
        /// <summary>
        /// The key strings written here must match the ones XMLDecode reads, or the values will not
        /// be found again.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "Jb", _Category);
            WriteXMLValue(node, "ZL", _Weight);
        }
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "Jb", ref _Category);
            ReadXMLValue(node, "ZL", ref _Weight);
        }
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            CategoryWeightRecord s = sou as CategoryWeightRecord;
            // A source of another DataPacket type gets only its base fields copied, and both
            // fields here stay unchanged.
            if (s != null)
            {
                _Category = s._Category;
                _Weight = s._Weight;
            }
        }
        /// <summary>
        /// The binary form has no keys, so LoadFromStream must read the category and then the
        /// weight in exactly this order, or every later value in the stream is misread.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Category);
            BinSerial.WriteToStream(stream, _Weight);
        }
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _Category);
            BinSerial.ReadFromStream(stream, ref _Weight);
        }
    }
}
