/*
 * Holds four bridge reinforcement calculation settings as text on top of the DataPacket base, and
 * carries them through reset, copy, XML and binary serialization. Each override calls its base
 * version first and then handles the four fields in one fixed order, so the subclass data always
 * comes after the base data.
 */
using SyteVik.Data;
using System.Xml;
using System.IO;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
    /// <summary>
    /// 桥梁配筋需要的钢筋计算设置
    /// </summary>
    public class GjCalcSet_QL : DataPacket
    {
        #region 成员变量
        /// <summary>
        /// All four settings are kept as strings; nothing here parses or checks them, so callers
        /// must convert values such as the lap factor themselves.
        /// </summary>
        private string _GJJsFs;
        private string _GzjMgcd;
        private string _DJXS;
        private string _gjqbjl;
        #endregion

        #region 属性
        /// <summary>
        /// 钢筋计算方式
        /// </summary>
        public string GJJsFs
        {
            get { return _GJJsFs; }
            set { _GJJsFs = value; }
        }

        /// <summary>
        /// 构造件默认纲筋的弯钩长度
        /// </summary>
        public string GzjMgcd
        {
            get { return _GzjMgcd; }
            set { _GzjMgcd = value; }
        }

        /// <summary>
        /// 根据直径确定的搭接系数
        /// </summary>
        public string DJXS
        {
            get { return _DJXS; }
            set { _DJXS = value; }
        }

        public string gjqbjl
        {
            get { return _gjqbjl; }
            set { _gjqbjl = value; }
        }
        #endregion


        #region 方法
        /// <summary>
        /// After the base fields are cleared, each setting is reset to null, not to an empty
        /// string.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _GJJsFs = null;
            _GzjMgcd = null;
            _DJXS = null;
            _gjqbjl = null;

        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "GJJsFs", _GJJsFs);
            WriteXMLValue(node, "GzjMgcd", _GzjMgcd);
            WriteXMLValue(node, "DJXS", _DJXS);
            WriteXMLValue(node, "gjqbjl", _gjqbjl);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "GJJsFs", ref _GJJsFs);
            ReadXMLValue(node, "GzjMgcd", ref _GzjMgcd);
            ReadXMLValue(node, "DJXS", ref _DJXS);
            ReadXMLValue(node, "gjqbjl", ref _gjqbjl);

        }

        /// <summary>
        /// When the source is not a GjCalcSet_QL, only the base fields are copied and the four
        /// settings keep their current values.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            GjCalcSet_QL souX = sou as GjCalcSet_QL;
            if (souX != null)
            {
                _GJJsFs = souX._GJJsFs;
                _GzjMgcd = souX._GzjMgcd;
                _DJXS = souX._DJXS;
                _gjqbjl = souX._gjqbjl;

            }
        }

        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _GJJsFs);
            BinSerial.WriteToStream(stream, _GzjMgcd);
            BinSerial.WriteToStream(stream, _DJXS);
            BinSerial.WriteToStream(stream, _gjqbjl);

        }

        /// <summary>
        /// Reads the fields in exactly the order SaveToStream writes them; adding, removing or
        /// reordering a field on one side only would shift every later value in the stream.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _GJJsFs);
            BinSerial.ReadFromStream(stream, ref _GzjMgcd);
            BinSerial.ReadFromStream(stream, ref _DJXS);
            BinSerial.ReadFromStream(stream, ref _gjqbjl);

        }


        #endregion
    }
}
