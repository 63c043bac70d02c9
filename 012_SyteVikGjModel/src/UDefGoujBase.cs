/*
 * Extends GoujDotBase with bottom and top height strings and a nested TxGouJian object. Each
 * reset, XML, copy and binary stream operation calls the base version first and then handles these
 * three fields. The nested object is created in the constructor and afterwards only cleared,
 * filled or copied in place, while the two strings are assigned directly. GoujCushionCap builds on
 * this class, so in streams its data follows these three fields.
 */
using SyteVik.Data;
using System.Xml;

namespace SyteVik.GjModel
{
    /// <summary>
    /// 用户自定义组合
    /// </summary>
    public class UDefGoujBase : GoujDotBase
    {
        private string _BottomHeight=null;
        /// <summary>
        /// 底高
        /// </summary>
        public string BottomHeight
        {
            get { return _BottomHeight; }
            set { _BottomHeight = value; }
        }

        private TxGouJian _Gangjin;
        /// <summary>
        /// 钢筋
        /// </summary>
        public TxGouJian Gangjin
        {
            get { return _Gangjin; }
            set { _Gangjin = value; }
        }

        /// <summary>
        /// Creates the TxGouJian that Clear, AssignFrom and the serializers call into. Any subclass
        /// constructor runs after this one, so the object already exists by then.
        /// </summary>
        public UDefGoujBase()
        {
            _Gangjin = new TxGouJian();
        }

        private string _TopHeight = null;
        /// <summary>
        /// 顶高
        /// </summary>
        public string TopHeight
        {
            get { return _TopHeight; }
            set { _TopHeight = value; }
        }

        public override void Clear()
        {
            base.Clear();
            _BottomHeight = null;
            _Gangjin.Clear();
            _TopHeight = null;
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);   
            DataPacket.WriteXMLValue(node, "BottomHeight", _BottomHeight);
            DataPacket.WriteXMLValue(node, "Gangjin", _Gangjin);
            DataPacket.WriteXMLValue(node, "TopHeight", _TopHeight);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);  
            DataPacket.ReadXMLValue(node, "BottomHeight", ref _BottomHeight);
            DataPacket.ReadXMLValue(node, "Gangjin", _Gangjin);
            DataPacket.ReadXMLValue(node, "TopHeight", ref _TopHeight);
        }

        /// <summary>
        /// When the source is not a UDefGoujBase, only the base data is copied, and the two heights
        /// and Gangjin keep their current values.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            UDefGoujBase s = sou as UDefGoujBase;
            if (s != null)
            {
                _BottomHeight = s._BottomHeight;
                _Gangjin.AssignFrom(s._Gangjin);
                _TopHeight = s._TopHeight;
            }
        }

        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);            
            BinSerial.WriteToStream(stream, _BottomHeight);
            BinSerial.WriteToStream(stream, _Gangjin);
            BinSerial.WriteToStream(stream, _TopHeight);
        }

        /// <summary>
        /// Reads BottomHeight, Gangjin and TopHeight in the order SaveToStream wrote them, after
        /// the base data and before any subclass data.
        /// </summary>
        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);            
            BinSerial.ReadFromStream(stream, ref _BottomHeight);
            BinSerial.ReadFromStream(stream, _Gangjin);
            BinSerial.ReadFromStream(stream, ref _TopHeight);
        }
    }
}
