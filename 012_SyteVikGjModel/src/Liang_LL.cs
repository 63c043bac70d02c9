/*
 * Extends LiangBase with two doubles and a GjCalcSet_LL and carries them through clearing, XML,
 * copying and binary streaming, each time after the base class. The settings object is created
 * once in the constructor and filled in place by the other methods, while the two doubles are
 * plain values reset to 0 by Clear.
 */
using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
    /// <summary>
    /// 梁 连梁构件
    /// </summary>
    public class Liang_LL : LiangBase
    {
        private double _SideReduction;
        private double _VerticalReduction;
        private GjCalcSet_LL _CalcSettings;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Liang_LL()
        {
            // Created here because Clear, XMLDecode, AssignFrom and LoadFromStream call into or
            // fill this instance; a null from the setter would make them throw.
            _CalcSettings = new GjCalcSet_LL();
        }

        /// <summary>
        /// 左侧暗柱宽度
        /// </summary>
        public double SideReduction
        {
            get { return _SideReduction; }
            set { _SideReduction = value; }
        }

        /// <summary>
        /// 右侧暗柱宽度
        /// </summary>
        public double VerticalReduction
        {
            get { return _VerticalReduction; }
            set { _VerticalReduction = value; }
        }

        /// <summary>
        /// 计算选项
        /// </summary>
        public GjCalcSet_LL CalcSettings
        {
            get { return _CalcSettings; }
            set { _CalcSettings = value; }
        }

        public override void Clear()
        {
            base.Clear();
            _SideReduction = 0;
            _VerticalReduction = 0;
            _CalcSettings.Clear();
        }

        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);

            // The tags "Zzzk" and "Yzzk" must match those in XMLDecode; the property names
            // themselves do not appear in the XML.
            DataPacket.WriteXMLValue(node, "Zzzk", this._SideReduction);
            DataPacket.WriteXMLValue(node, "Yzzk", this._VerticalReduction);
            DataPacket.WriteXMLValue(node, "CalcSettings", this._CalcSettings);
        }

        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);

            DataPacket.ReadXMLValue(node, "Zzzk", ref _SideReduction);
            DataPacket.ReadXMLValue(node, "Yzzk", ref _VerticalReduction);
            // CalcSettings is passed without ref, so the existing instance is filled rather than
            // replaced.
            DataPacket.ReadXMLValue(node, "CalcSettings", _CalcSettings);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            // Another DataPacket type yields null here, so only LiangBase data is copied and the
            // three fields keep their current values.
            Liang_LL s = sou as Liang_LL;

            if (s != null)
            {
                this._SideReduction = s._SideReduction;
                this._VerticalReduction = s._VerticalReduction;
                this._CalcSettings.AssignFrom(s._CalcSettings);
            }
        }

        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);

            // Written after all LiangBase data, in the order SideReduction, VerticalReduction,
            // CalcSettings, which LoadFromStream repeats exactly.
            BinSerial.WriteToStream(stream, this._SideReduction);
            BinSerial.WriteToStream(stream, this._VerticalReduction);
            BinSerial.WriteToStream(stream, this._CalcSettings);
        }

        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);

            BinSerial.ReadFromStream(stream, ref _SideReduction);
            BinSerial.ReadFromStream(stream, ref _VerticalReduction);
            BinSerial.ReadFromStream(stream, _CalcSettings);
        }
    }
}
