/*
 * Adds two string marks to GoujianPara and carries them through clearing, XML, copying and binary
 * streaming, each time after the base class has done its own part.
 */
using SyteVik.Data;

namespace SyteVik.GjModel
{
    /// <summary>
    /// 竖向构件顶部节点
    /// </summary>
    public class Lb_VertGjTopNode : GoujianPara
    {
        private string _PrimaryMark;
        private string _SecondaryMark;

        /// <summary>
        /// M1
        /// </summary>
        public string PrimaryMark
        {
            get { return _PrimaryMark; }
            set { _PrimaryMark = value; }
        }

        /// <summary>
        /// M2
        /// </summary>
        public string SecondaryMark
        {
            get { return _SecondaryMark; }
            set { _SecondaryMark = value; }
        }

        public override void Clear()
        {
            base.Clear();
            // Both marks go back to null rather than to an empty string, so code reading them
            // after Clear must allow null.
            this._PrimaryMark = null;
            this._SecondaryMark = null;
        }

        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            // The tags "M1" and "M2" are shared with XMLDecode; changing the tag on one side alone
            // would leave that mark unread.
            DataPacket.WriteXMLValue(node, "M1", this._PrimaryMark);
            DataPacket.WriteXMLValue(node, "M2", this._SecondaryMark);
        }

        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "M1", ref _PrimaryMark);
            DataPacket.ReadXMLValue(node, "M2", ref _SecondaryMark);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            // If sou is some other DataPacket, the cast yields null and only the base fields are
            // copied, leaving both marks as they were.
            Lb_VertGjTopNode s = sou as Lb_VertGjTopNode;
            if (s != null)
            {
                this._PrimaryMark = s._PrimaryMark;
                this._SecondaryMark = s._SecondaryMark;
            }
        }

        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            // PrimaryMark is written before SecondaryMark, and LoadFromStream reads them in this
            // order, so any new field must be added at the same place in both methods.
            BinSerial.WriteToStream(stream, this._PrimaryMark);
            BinSerial.WriteToStream(stream, this._SecondaryMark);
        }

        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _PrimaryMark);
            BinSerial.ReadFromStream(stream, ref _SecondaryMark);
        }
    }
}
