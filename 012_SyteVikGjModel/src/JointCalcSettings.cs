/*
 * Holds two string settings and gives them the same base-class operations as the other packet
 * types. These are: reset to null, XML write and read by key name, copy from another packet of
 * this type, and binary write and read. The binary pair matches fields only by position, so the
 * save and load order must agree.
 */
using SyteVik.Data;

namespace SyteVik.GjModel
{
    /// <summary>
    /// 钢筋计算参数_分布钢筋计算
    /// </summary>
    public class JointCalcSettings:DataPacket
    {
        private string _IsKJQTJC;
        /// <summary>
        /// 考虑桥梁弯曲方向数组
        /// </summary>
        public string IsKJQTJC
        {
            get { return _IsKJQTJC; }
            set { _IsKJQTJC = value; }
        }
        /// <summary>
        /// 当布置长度允许两种弯曲方向皆可时，选取的主筋起始端长度
        /// </summary>
        private string _GJStartLen;
        public string GJStartLen
        {
            get { return _GJStartLen; }
            set { _GJStartLen = value; }
        }
        public JointCalcSettings()
        {
        }
        public override void Clear()
        {
            base.Clear();
            _IsKJQTJC = null;
            _GJStartLen = null;
        }
        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "IsKJQTJC", _IsKJQTJC);
            WriteXMLValue(node, "GJStartLen", _GJStartLen);
        }
        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "IsKJQTJC", ref _IsKJQTJC);
            ReadXMLValue(node, "GJStartLen", ref _GJStartLen);
        }
        /// <summary>
        /// The two strings are copied only when sou is a JointCalcSettings; otherwise they keep
        /// their previous values after the base copy.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            JointCalcSettings gj = sou as JointCalcSettings;
            if (gj != null)
            {
                _IsKJQTJC = gj._IsKJQTJC;
                _GJStartLen = gj._GJStartLen;
            }
        }

        /// <summary>
        /// IsKJQTJC is written before GJStartLen with no names, so LoadFromStream must read them
        /// back in that same order.
        /// </summary>
        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _IsKJQTJC);
            BinSerial.WriteToStream(stream, _GJStartLen);
        }

        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _IsKJQTJC);
            BinSerial.ReadFromStream(stream, ref _GJStartLen);
        }
    }
}
