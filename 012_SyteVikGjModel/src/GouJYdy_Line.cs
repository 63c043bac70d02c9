/*
 * Describes a line element of the model, built on GrpElement, with a width, a height, start and
 * end elevations stored as text, and a list of attached components. The list is created once in
 * the constructor. Clear, XMLDecode, AssignFrom and LoadFromStream then empty or fill it in place,
 * while the scalar fields are simply overwritten. XML stores each value under a named key. The
 * binary form relies on SaveToStream and LoadFromStream using the same field order, with the base
 * class's data first.
 */
using System.Xml;
using SyteVik.Data;
using System.IO;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
    // 工程建模中的线
    public class GouJYdy_Line : GrpElement
    {
        // 线宽
        private double _Width;
        public double Width
        {
            get { return _Width; }
            set { _Width = value; }
        }

        // 线高
        private double _Height;
        public double Height
        {
            get { return _Height; }
            set { _Height = value; }
        }

        // 起标高
        private string _StartHeight;
        /// <summary>
        /// Kept as a string, as is EndHeight. Both are null after Clear, so readers must accept
        /// null as well as a text value.
        /// </summary>
        public string StartHeight
        {
            get { return _StartHeight; }
            set { _StartHeight = value; }
        }

        // 终标高
        private string _EndHeight;
        public string EndHeight
        {
            get { return _EndHeight; }
            set { _EndHeight = value; }
        }

        // 构件集合
        private QtGujinList _OtherComponents;
        /// <summary>
        /// The setter can replace the list created in the constructor. Clear, XMLDecode, AssignFrom
        /// and LoadFromStream all call into whatever list is held, so it must not be null when they
        /// run.
        /// </summary>
        public QtGujinList OtherComponents
        {
            get { return _OtherComponents; }
            set { _OtherComponents = value; }
        }

        // 构造函数
        public GouJYdy_Line()
        {
            // The only place the list is created. Width and Height start at 0 and the two
            // elevations at null, the same values Clear sets.
            _OtherComponents = new QtGujinList();
        }

        // 清除
        public override void Clear()
        {
            base.Clear();

            _Width = 0;
            _Height = 0;
            _StartHeight = null;
            _EndHeight = null;

            // Empties the existing list rather than assigning a new one, so any outside reference
            // to this list sees it emptied too.
            _OtherComponents.Clear();
        }

        // 将对象数据编码到XML节点中
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "Width", _Width);
            DataPacket.WriteXMLValue(node, "Height", _Height);
            DataPacket.WriteXMLValue(node, "StartHeight", _StartHeight);
            DataPacket.WriteXMLValue(node, "EndHeight", _EndHeight);
            // The list is written under the key QtGj. XMLDecode reads the same key into the
            // existing list, so the two must be changed together.
            DataPacket.WriteXMLValue(node, "QtGj", _OtherComponents);
        }

        // 从XML节点中读取对象数据
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);

            DataPacket.ReadXMLValue(node, "Width", ref _Width);
            DataPacket.ReadXMLValue(node, "Height", ref _Height);
            DataPacket.ReadXMLValue(node, "StartHeight", ref _StartHeight);
            DataPacket.ReadXMLValue(node, "EndHeight", ref _EndHeight);
            // Without ref, the decoded items go into the list already held, not into a newly
            // assigned one.
            DataPacket.ReadXMLValue(node, "QtGj", _OtherComponents);
        }

        #region 拷贝和存储序列化
        // 从数据包赋值过来
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            // A source that is not a GouJYdy_Line gives null here. Only the base part is then
            // copied, and the scalars and the list stay as they were.
            GouJYdy_Line SouType = sou as GouJYdy_Line;
            if (SouType != null)
            {
                _Width = SouType._Width;
                _Height = SouType._Height;
                _StartHeight = SouType._StartHeight;
                _EndHeight = SouType._EndHeight;

                // The list copies the source's contents into its own instance, so later edits to
                // the source list are not seen through this line.
                _OtherComponents.AssignFrom(SouType._OtherComponents);
            }
        }

        // 将对象序列化到流
        public override void SaveToStream(Stream stream)
        {
            // The base class's data comes first in the stream, ahead of Width.
            base.SaveToStream(stream);

            BinSerial.WriteToStream(stream, _Width);
            BinSerial.WriteToStream(stream, _Height);
            BinSerial.WriteToStream(stream, _StartHeight);
            BinSerial.WriteToStream(stream, _EndHeight);

            // The list is written last, after the four scalars. LoadFromStream reads it last too;
            // moving it in only one method would misread every value after the change.
            BinSerial.WriteToStream(stream, _OtherComponents);
        }

        // 从流反序列化,返回一个对象
        public override void LoadFromStream(Stream stream)
        {
            // Must come before the reads below, to match the base-first order of SaveToStream.
            base.LoadFromStream(stream);

            BinSerial.ReadFromStream(stream, ref _Width);
            BinSerial.ReadFromStream(stream, ref _Height);
            BinSerial.ReadFromStream(stream, ref _StartHeight);
            BinSerial.ReadFromStream(stream, ref _EndHeight);

            BinSerial.ReadFromStream(stream, _OtherComponents);
        }
        #endregion
    }
}
