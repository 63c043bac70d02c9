/*
 * Describes a standalone pier as a UDefGoujBase with two parts, a JointPart and a QtGujinList,
 * both created in the constructor. Clear, XMLDecode, AssignFrom and LoadFromStream fill these
 * existing instances in place rather than swapping in new ones. Each part must therefore be
 * non-null whenever those methods run. The base class's data is always handled before the two
 * parts.
 */
using System.Xml;
using SyteVik.Data;
using System.IO;

namespace SyteVik.GjModel
{
    // 工程建模中的独立墩
    public class GouJYdy_Independ : UDefGoujBase
    {
        // 模壳
        private JointPart _MainData;
        public JointPart MainData
        {
            get { return _MainData; }
            set { _MainData = value; }
        }

        // 其他构件
        private QtGujinList _OtherComponents;
        public QtGujinList OtherComponents
        {
            get { return this._OtherComponents; }
            set { this._OtherComponents = value; }
        }

        // 构造函数
        public GouJYdy_Independ()
        {
            // Created here because every later method calls into these instances directly instead
            // of creating them.
            _MainData = new JointPart();
            _OtherComponents = new QtGujinList();
        }

        // 清除
        public override void Clear()
        {
            base.Clear();

            _MainData.Clear();
            _OtherComponents.Clear();
        }

        // 将对象数据编码到XML节点中
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "Jm", _MainData);
            DataPacket.WriteXMLValue(node, "Qtgj", _OtherComponents);
        }

        // 从XML节点中读取对象数据
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);

            // No ref is passed, unlike the scalar reads elsewhere. The decoded data goes into the
            // existing instance rather than replacing the reference.
            DataPacket.ReadXMLValue(node, "Jm", _MainData);
            DataPacket.ReadXMLValue(node, "Qtgj", _OtherComponents);
        }

        #region 拷贝和存储序列化
        // 从数据包赋值过来
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            GouJYdy_Independ SouType = sou as GouJYdy_Independ;
            if (SouType != null)
            {
                // Copies the source's contents into this pier's own part objects instead of taking
                // the source's references.
                _MainData.AssignFrom(SouType._MainData);
                _OtherComponents.AssignFrom(SouType._OtherComponents);
            }
        }

        // 将对象序列化到流
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);

            BinSerial.WriteToStream(stream, _MainData);
            BinSerial.WriteToStream(stream, _OtherComponents);
        }

        // 从流反序列化,返回一个对象
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);

            // Fills the existing parts in the order SaveToStream wrote them: MainData first, then
            // OtherComponents.
            BinSerial.ReadFromStream(stream, _MainData);
            BinSerial.ReadFromStream(stream, _OtherComponents);
        }
        #endregion
    }
}
