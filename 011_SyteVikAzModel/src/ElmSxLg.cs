/*
 * Describes an up-and-down riser: its type text, upper and lower heights and pipe sizes, a valve
 * and service-pipe code, an offset and the heights at which the upper and lower pipes start to be
 * drawn. Clear, XMLEncode/XMLDecode, AssignFrom and SaveToStream/LoadFromStream each call the base
 * version first. They then handle all nine values in one order, so base data always comes first
 * and saving and loading must stay in step. The stream reader has no version check, so the stream
 * must hold all nine values.
 */
using SyteVik.Graph;
using SyteVik.Data;
using System.Xml;
using System.IO;

namespace SyteVik.AzModel
{
    /// <summary>
    /// 上下立管
    /// </summary>
    public class ElmSxLg:ModelElement
    {
        /// <summary>
        /// Free text with no checks; it is null after Clear.
        /// </summary>
        private string _LgType;
        /// <summary>
        /// 立管类型
        /// </summary>
        public string LgType
        {
            get { return _LgType; }
            set { _LgType = value; }
        }
        private double _SLgGd;
        /// <summary>
        /// 上立管高度
        /// </summary>
        public double SLgGd
        {
            get { return _SLgGd; }
            set { _SLgGd = value; }
        }
        private double _XLgGd;
        /// <summary>
        /// 下立管高度
        /// </summary>
        public double XLgGd
        {
            get { return _XLgGd; }
            set { _XLgGd = value; }
        }
        /// <summary>
        /// The upper and lower pipe sizes are stored as text rather than numbers, and Clear sets
        /// both to null.
        /// </summary>
        private string _SLgGj;
        /// <summary>
        /// 上立管管径
        /// </summary>
        public string SLgGj
        {
            get { return _SLgGj; }
            set { _SLgGj = value; }
        }
        private string _XLgGj;
        /// <summary>
        /// 下立管管径
        /// </summary>
        public string XLgGj
        {
            get { return _XLgGj; }
            set { _XLgGj = value; }
        }
        /// <summary>
        /// The setter accepts any int without checking it against the listed codes.
        /// </summary>
        private int _ZyType;
        /// <summary>
        /// 阀门检修管种类
        /// 0=无阀门检修管，1=下无阀门检修管，2=下有阀门检修管，4=无检修管只有阀门
        /// </summary>
        public int ZyType
        {
            get { return _ZyType; }
            set { _ZyType = value; }
        }
        /// <summary>
        /// Plain double with no logic in this class; it is 0 after Clear and is copied, encoded and
        /// streamed with the other values.
        /// </summary>
        private double _OftSize;
        /// <summary>
        /// 偏移量
        /// </summary>
        public double OftSize
        {
            get { return _OftSize; }
            set { _OftSize = value; }
        }
        private double _UpStartDrawZ;
        /// <summary>
        /// 上管道绘制高度
        /// </summary>
        public double UpStartDrawZ
        {
            get { return _UpStartDrawZ; }
            set { _UpStartDrawZ = value; }
        }
        private double _DownStartDrawZ;
        /// <summary>
        /// 下管道绘制高度
        /// </summary>
        public double DownStartDrawZ
        {
            get { return _DownStartDrawZ; }
            set { _DownStartDrawZ = value; }
        }
        /// <summary>
        /// 清除
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            // Strings go back to null and numbers to 0, which also sets ZyType to code 0.
            _LgType = null;
            _SLgGd = 0;
            _XLgGd = 0;
            _SLgGj = null;
            _XLgGj = null;
            _ZyType = 0;
            _OftSize = 0;
            _UpStartDrawZ = 0;
            _DownStartDrawZ = 0;
        }
        /// <summary>
        /// Xml编码
        /// </summary>
        /// <param name="node"></param>
        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            // Each tag name here must match the one read in XMLDecode, or that value is not
            // restored.
            DataPacket.WriteXMLValue(node, "LgType", _LgType);
            DataPacket.WriteXMLValue(node, "SLgGd", _SLgGd);
            DataPacket.WriteXMLValue(node, "XLgGd", _XLgGd);
            DataPacket.WriteXMLValue(node, "SLgGj", _SLgGj);
            DataPacket.WriteXMLValue(node, "XLgGj", _XLgGj);
            // ZyType goes through a ByteColor cast and Primary.WriteXMLValue, while XMLDecode
            // reads the tag back into an int with DataPacket.ReadXMLValue.
            Primary.WriteXMLValue(node, "ZyType", (ByteColor)_ZyType);
            DataPacket.WriteXMLValue(node, "OftSize", _OftSize);
            DataPacket.WriteXMLValue(node, "UpStartDrawZ", _UpStartDrawZ);
            DataPacket.WriteXMLValue(node, "DownStartDrawZ", _DownStartDrawZ);

        }
        /// <summary>
        /// Xml解码
        /// </summary>
        /// <param name="node"></param>
        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "LgType", ref _LgType);
            DataPacket.ReadXMLValue(node, "SLgGd", ref _SLgGd);
            DataPacket.ReadXMLValue(node, "XLgGd", ref _XLgGd);
            DataPacket.ReadXMLValue(node, "SLgGj", ref _SLgGj);
            DataPacket.ReadXMLValue(node, "XLgGj", ref _XLgGj);
            DataPacket.ReadXMLValue(node, "ZyType", ref _ZyType);
            DataPacket.ReadXMLValue(node, "OftSize", ref _OftSize);
            DataPacket.ReadXMLValue(node, "UpStartDrawZ", ref _UpStartDrawZ);
            DataPacket.ReadXMLValue(node, "DownStartDrawZ", ref _DownStartDrawZ);
        }
        /// <summary>
        /// 内容分配
        /// </summary>
        /// <param name="sou"></param>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            // Any other DataPacket type copies only base data and leaves all nine values
            // unchanged.
            ElmSxLg cop = sou as ElmSxLg;
            if (cop != null)
            {
                _LgType = cop._LgType;
                _SLgGd = cop._SLgGd;
                _XLgGd = cop._XLgGd;
                _SLgGj = cop._SLgGj;
                _XLgGj = cop._XLgGj;
                _ZyType = cop._ZyType;
                _OftSize = cop._OftSize;
                _UpStartDrawZ = cop._UpStartDrawZ;
                _DownStartDrawZ = cop._DownStartDrawZ;
            }
        }
        /// <summary>
        /// 存入流中
        /// </summary>
        /// <param name="stream"></param>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            // The order after the base data is LgType, SLgGd, XLgGd, SLgGj, XLgGj, ZyType,
            // OftSize, UpStartDrawZ, DownStartDrawZ, and LoadFromStream reads them in exactly this
            // order.
            BinSerial.WriteToStream(stream, _LgType);
            BinSerial.WriteToStream(stream, _SLgGd);
            BinSerial.WriteToStream(stream, _XLgGd);
            BinSerial.WriteToStream(stream, _SLgGj);
            BinSerial.WriteToStream(stream, _XLgGj);
            // In the stream ZyType is written as an int, not through the ByteColor cast used for
            // XML.
            BinSerial.WriteToStream(stream, _ZyType);
            BinSerial.WriteToStream(stream, _OftSize);
            BinSerial.WriteToStream(stream, _UpStartDrawZ);
            BinSerial.WriteToStream(stream, _DownStartDrawZ);
        }
        /// <summary>
        /// 从流读取
        /// </summary>
        /// <param name="stream"></param>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            // Unlike the sprinkler reader, this one has no LoadVersion check, so adding a field
            // means changing this method and SaveToStream together.
            BinSerial.ReadFromStream(stream, ref _LgType);
            BinSerial.ReadFromStream(stream, ref _SLgGd);
            BinSerial.ReadFromStream(stream, ref _XLgGd);
            BinSerial.ReadFromStream(stream, ref _SLgGj);
            BinSerial.ReadFromStream(stream, ref _XLgGj);
            BinSerial.ReadFromStream(stream, ref _ZyType);
            BinSerial.ReadFromStream(stream, ref _OftSize);
            BinSerial.ReadFromStream(stream, ref _UpStartDrawZ);
            BinSerial.ReadFromStream(stream, ref _DownStartDrawZ);
        }
    }
}
