/*
 * Wraps a single component name string in a data packet, with clearing, copying, XML encoding
 * under its own key and binary stream save and load, each handing off to the base class first.
 */
using System.IO;
using System.Xml;

using SyteVik.Data;

namespace SyteVik.GjModel
{
    public class GLCalcSet:DataPacket
    {
        private string _ComponentName;
        public string ComponentName
        {
            get { return _ComponentName; }
            set { _ComponentName = value; }
        }
        public override void Clear()
        {
            base.Clear();
            _ComponentName = null;
        }
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "gjqbjl", _ComponentName);
        }
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "gjqbjl", ref _ComponentName);
        }
        /// <summary>
        /// If the source is not a GLCalcSet, only the base fields are copied and the name is kept.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            GLCalcSet s = sou as GLCalcSet;
            if (s != null)
            {
                _ComponentName = s._ComponentName;
            }
        }
        /// <summary>
        /// Save and load must stay mirrored: the name is written right after the base data and is
        /// read back at that same position.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _ComponentName);
        }
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _ComponentName);
        }
    }
}
