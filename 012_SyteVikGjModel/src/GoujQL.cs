/*
 * Extends LiangBase with two nested objects, one of node settings and one of calculation settings.
 * Both are created in the constructor. After the base class has handled its part, they are
 * cleared, copied, encoded and decoded in place. A saved stream therefore holds the GoujLineBase
 * data, then the LiangBase fields, then NodeSettings and finally CalcSettings.
 */
using SyteVik.Data;
using System.Xml;
using System.IO;

namespace SyteVik.GjModel
{
    public class GoujQL:LiangBase
    {
        private Liang_QLNodeSet _NodeSettings;
        private GjCalcSet_QL _CalcSettings;
        public GoujQL()
        {
            _NodeSettings = new Liang_QLNodeSet();
            _CalcSettings = new GjCalcSet_QL();
        }
        public Liang_QLNodeSet NodeSettings
        {
            get { return _NodeSettings; }
            set { _NodeSettings = value; }
        }
        public GjCalcSet_QL CalcSettings
        {
            get { return _CalcSettings; }
            set { _CalcSettings = value; }
        }
        public override void Clear()
        {
            base.Clear();
            this._NodeSettings.Clear();
            this._CalcSettings.Clear();
        }
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node,"NodeSettings",_NodeSettings);
            DataPacket.WriteXMLValue(node, "CalcSettings", _CalcSettings);
        }
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node,"NodeSettings",_NodeSettings);
            DataPacket.ReadXMLValue(node,"CalcSettings",_CalcSettings);
        }
        /// <summary>
        /// The settings are copied into this element's own objects, so it keeps its own instances
        /// instead of taking the source's. A source that is not a GoujQL copies only the LiangBase
        /// part.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            GoujQL gou = sou as GoujQL;
            if (gou == null) return;
            this._NodeSettings.AssignFrom(gou._NodeSettings);
            this._CalcSettings.AssignFrom(gou._CalcSettings);
        }
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, this._NodeSettings);
            BinSerial.WriteToStream(stream, this._CalcSettings);
        }
        /// <summary>
        /// NodeSettings is read before CalcSettings, matching the write order in SaveToStream.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, this._NodeSettings);
            BinSerial.ReadFromStream(stream, this._CalcSettings);
        }
    }

}
