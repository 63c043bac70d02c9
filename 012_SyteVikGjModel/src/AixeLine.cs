/*
 * Adds a name and an integer type to the entity collection it extends for an axis line. Every
 * method handles the base data first and then these two fields. The binary reader reads them in
 * the order the writer puts them: name, then type.
 */
#region
using System.IO;
using System.Xml;
using SyteVik.Data;
using SyteVik.Graph;
#endregion
namespace SyteVik.GjModel
{
    /// <summary>
    /// 轴线
    /// </summary>
    public class AixeLine : EntityCollection
    {
        private string _AixeName; //定位线名称
        private int _Atype; //定位线类型
        /// <summary>
        /// 轴线名称
        /// </summary>
        public string AixeName
        {
            get { return _AixeName; }
            set { _AixeName = value; }
        }
        /// <summary>
        /// 轴线类型
        /// </summary>
        public int Atype
        {
            get { return _Atype; }
            set { _Atype = value; }
        }
        /// <summary>
        /// 清空
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _AixeName = null;
            _Atype = 0;
        }

        #region XML相关

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "AixeName", _AixeName);
            // The type goes through a ByteColor cast and is written by Primary, while XMLDecode
            // reads the same tag straight into the int field.
            Primary.WriteXMLValue(node, "Atype", (ByteColor)_Atype);
        }
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "AixeName", ref _AixeName);
            DataPacket.ReadXMLValue(node, "Atype", ref _Atype);
        }

        #endregion

        #region Binary相关

        public override void AssignFrom(DataPacket sou)
        {
            // If the source is not an AixeLine, only the base part is copied, and the name and
            // type keep their current values.
            base.AssignFrom(sou);
            AixeLine DocSrc = sou as AixeLine;

            if (DocSrc != null)
            {
                _AixeName = DocSrc._AixeName;
                _Atype = DocSrc._Atype;
            }
        }

        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _AixeName);
            // The type is written at full int width after the name, and LoadFromStream reads it
            // back the same way.
            BinSerial.WriteToStream(stream, _Atype);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _AixeName);
            BinSerial.ReadFromStream(stream, ref _Atype);
        }

        #endregion
    }
}
