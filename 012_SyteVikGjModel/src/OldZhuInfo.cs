/*
 * Holds eight stored values: three doubles for length, width and corner radius, and five strings
 * that are kept as text rather than numbers. Every method handles the base DataPacket part first
 * and then these fields. Clear resets the doubles to 0 and the strings to null, the XML methods
 * store each value under its property name, and the binary stream holds the eight fields in one
 * fixed order. AssignFrom copies them from another OldZhuInfo.
 */
using System.IO;
using System.Xml;
using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
    /// <summary>
    /// This class derives directly from DataPacket rather than from the member base class used by
    /// the door and window classes.
    /// </summary>
    public class OldZhuInfo : DataPacket
    {
        #region 变量
        double _OldLength;

        /// <summary>
        /// 长度
        /// </summary>
        public double OldLength
        {
            get { return _OldLength; }
            set { _OldLength = value; }
        }
        double _OldWidth;

        /// <summary>
        /// 宽度
        /// </summary>
        public double OldWidth
        {
            get { return _OldWidth; }
            set { _OldWidth = value; }
        }

        /// <summary>
        /// The five string fields are stored exactly as set. No parsing or range check happens in
        /// this class, and the text that was set is the text that gets saved.
        /// </summary>
        string _OldHGj;
        /// <summary>
        /// 横杠
        /// </summary>
        public string OldHGj
        {
            get { return _OldHGj; }
            set { _OldHGj = value; }
        }
        string _OldBGj;
        /// <summary>
        /// 补杠
        /// </summary>
        public string OldBGj
        {
            get { return _OldBGj; }
            set { _OldBGj = value; }
        }

        string _OldJJ;
        /// <summary>
        /// 加筋
        /// </summary>
        public string OldJJ
        {
            get { return _OldJJ; }
            set { _OldJJ = value; }
        }
        string _Oldgj;
        /// <summary>
        /// 杠间距
        /// </summary>
        public string Oldgj
        {
            get { return _Oldgj; }
            set { _Oldgj = value; }
        } 

        string _OldGjzsstr;
        /// <summary>
        /// 杠个数
        /// </summary>
        public string OldGjzsstr
        {
            get { return _OldGjzsstr; }
            set { _OldGjzsstr = value; }
        }
        double _OldRadius;
        /// <summary>
        /// 转角半径
        /// </summary>
        public double OldRadius
        {
            get { return _OldRadius; }
            set { _OldRadius = value; }
        }
        #endregion

        /// <summary>
        /// The strings are reset to null, not to an empty string, so code that reads these
        /// properties after Clear must handle null.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _OldLength = 0;
            _OldWidth = 0;
            _OldHGj = null;
            _OldBGj = null;
            _OldJJ = null;
            _Oldgj = null;
            _OldGjzsstr = null;
            _OldRadius = 0;
        }

        /// <summary>
        /// The five strings are passed as they are, including null after Clear. How a null is
        /// written is decided by DataPacket.WriteXMLValue.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "OldLength", _OldLength);
            DataPacket.WriteXMLValue(node, "OldWidth", _OldWidth);
            DataPacket.WriteXMLValue(node, "OldHGj", _OldHGj);
            DataPacket.WriteXMLValue(node, "OldBGj", _OldBGj);
            DataPacket.WriteXMLValue(node, "OldJJ", _OldJJ);
            DataPacket.WriteXMLValue(node, "Oldgj", _Oldgj);
            DataPacket.WriteXMLValue(node, "OldGjzsstr", _OldGjzsstr);
            DataPacket.WriteXMLValue(node, "OldRadius", _OldRadius);
        }

        /// <summary>
        /// The key names here must match those written in XMLEncode so that each value returns to
        /// the same field.
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "OldLength", ref _OldLength);
            DataPacket.ReadXMLValue(node, "OldWidth", ref _OldWidth);
            DataPacket.ReadXMLValue(node, "OldHGj", ref _OldHGj);
            DataPacket.ReadXMLValue(node, "OldBGj", ref _OldBGj);
            DataPacket.ReadXMLValue(node, "OldJJ", ref _OldJJ);
            DataPacket.ReadXMLValue(node, "Oldgj", ref _Oldgj);
            DataPacket.ReadXMLValue(node, "OldGjzsstr", ref _OldGjzsstr);
            DataPacket.ReadXMLValue(node, "OldRadius", ref _OldRadius);
        }

        /// <summary>
        /// Strings are immutable, so copying their references has the same effect as copying the
        /// text. A source of any other DataPacket type copies only the base data and leaves these
        /// eight fields unchanged.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            OldZhuInfo tmp = sou as OldZhuInfo;
            if (tmp != null)
            {
                _OldLength = tmp._OldLength;
                _OldWidth = tmp._OldWidth;
                _OldHGj = tmp._OldHGj;
                _OldBGj = tmp._OldBGj;
                _OldJJ = tmp._OldJJ;
                _Oldgj = tmp._Oldgj;
                _OldGjzsstr = tmp._OldGjzsstr;
                _OldRadius = tmp._OldRadius;
            }
        }

        /// <summary>
        /// The layout after the base block is two doubles, five strings, then one double, in
        /// exactly this order with no keys.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _OldLength);
            BinSerial.WriteToStream(stream, _OldWidth);
            BinSerial.WriteToStream(stream, _OldHGj);
            BinSerial.WriteToStream(stream, _OldBGj);
            BinSerial.WriteToStream(stream, _OldJJ);
            BinSerial.WriteToStream(stream, _Oldgj);
            BinSerial.WriteToStream(stream, _OldGjzsstr);
            BinSerial.WriteToStream(stream, _OldRadius);
        }

        /// <summary>
        /// The reads mirror SaveToStream field for field. OldRadius comes last, after the strings,
        /// so it is read correctly only if every value before it was read in the same order as
        /// written; a reordering here would read a double where a string was written.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _OldLength);
            BinSerial.ReadFromStream(stream, ref _OldWidth);
            BinSerial.ReadFromStream(stream, ref _OldHGj);
            BinSerial.ReadFromStream(stream, ref _OldBGj);
            BinSerial.ReadFromStream(stream, ref _OldJJ);
            BinSerial.ReadFromStream(stream, ref _Oldgj);
            BinSerial.ReadFromStream(stream, ref _OldGjzsstr);
            BinSerial.ReadFromStream(stream, ref _OldRadius);
        }
    }
}
