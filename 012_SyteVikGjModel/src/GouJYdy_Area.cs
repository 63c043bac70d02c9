/*
 * Holds an area element of the model, adding two text fields to MjBase: the area's edge data and a
 * bottom elevation. Each method handles the base class first and then these two fields. XML stores
 * them under the keys AreaXs and BottomHeight. The binary stream writes and reads them in that
 * same fixed order.
 */
using System.Xml;
using SyteVik.Data;
using System.IO;

namespace SyteVik.GjModel
{
    // 工程建模，区块
    public class GouJYdy_Area : MjBase
    {

        // 区块边线
        private string _AreaXs;
        public string AreaXs
        {
            get { return _AreaXs; }
            set { _AreaXs = value; }
        }

        // 底部标高
        private string _BottomHeight;
        public string BottomHeight
        {
            get { return this._BottomHeight; }
            set { this._BottomHeight = value; }
        }

        // 清除
        public override void Clear()
        {
            base.Clear();

            // Both fields return to null rather than an empty string, so code reading them after
            // Clear must accept null.
            _AreaXs = null;
            _BottomHeight = null;
        }

        // 将对象数据编码到XML节点中
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "AreaXs", _AreaXs);
            DataPacket.WriteXMLValue(node, "BottomHeight", _BottomHeight);
        }

        // 从XML节点中读取对象数据
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);

            DataPacket.ReadXMLValue(node, "AreaXs", ref _AreaXs);
            DataPacket.ReadXMLValue(node, "BottomHeight", ref _BottomHeight);
        }

       #region 拷贝和存储序列化
        // 从数据包赋值过来
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            // A source of another type gives null here. Only the base part is then copied, and
            // both strings keep their old values.
            GouJYdy_Area SouType = sou as GouJYdy_Area;
            if (SouType != null)
            {
                _AreaXs = SouType._AreaXs;
                _BottomHeight = SouType._BottomHeight;
            }
        }

        // 将对象序列化到流
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);

            BinSerial.WriteToStream(stream, _AreaXs);
            BinSerial.WriteToStream(stream, _BottomHeight);
        }

        // 从流反序列化,返回一个对象
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);

            // Read in the same order SaveToStream wrote them, after the base class's data;
            // swapping the two lines would swap the values when loading.
            BinSerial.ReadFromStream(stream, ref _AreaXs);
            BinSerial.ReadFromStream(stream, ref _BottomHeight);
        }
        #endregion

    }
}
