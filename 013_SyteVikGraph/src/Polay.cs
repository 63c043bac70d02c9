/*
 * A GrpCell that owns a list of child cells. The constructor makes an ObjList and sets its
 * ItemType to GrpCell. Clear, AssignFrom and both serializers then work on that same list after
 * handling the base data.
 */
using SyteVik.Data;
using System.IO;
using System.Xml;

namespace SyteVik.Graph
{
    public class Polay : GrpCell
    {
        private ObjList _Segs;
        public Polay() { _Segs = new ObjList(); _Segs.ItemType = typeof(GrpCell);}
        public ObjList Segs
        {
            get { return _Segs; }
            // A list assigned here keeps its own ItemType; the GrpCell setting applies only to the
            // list the constructor made.
            set { _Segs = value; }
        }

        public override void Clear()
        {
            base.Clear();
            _Segs.Clear();
        }

        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "Segs", _Segs);
        }

        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "Segs", _Segs);
        }

        public override void AssignFrom(SyteVik.Data.DataPacket sou)
        {
            base.AssignFrom(sou);
            Polay s = sou as Polay;
            if (s != null)
            {
                // Fills this instance's own list from the source's instead of sharing the source's
                // list.
                _Segs.AssignFrom(s._Segs);
            }
        }

        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Segs);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            // The list is passed without ref or out, so items are read into the existing instance.
            BinSerial.ReadFromStream(stream, _Segs);
        }
    }
}
