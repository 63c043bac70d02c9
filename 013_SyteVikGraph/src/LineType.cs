/*
 * Describes a named dash pattern as a dash count plus an array of dash lengths, on top of
 * Primary's data. Each serializer (XML and binary stream) and AssignFrom handles the base first
 * and then Name, NumDashes and Dashes in that same order. The binary write and read sequences must
 * therefore stay in step. NumDashes is stored as its own value and is not taken from the array
 * length.
 */
using SyteVik.Data;
using System.Xml;
using System.IO;
using Newtonsoft.Json;

namespace SyteVik.Graph
{
    /// <summary>
    /// 线型定义
    /// </summary>
    public class LineType : Primary
    {
        private string _Name; //实体名称
        
        /// <summary>
        /// 实体名称
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private int _NumDashes;             //线型段数
        /// <summary>
        /// 线型段数
        /// </summary>
        public int NumDashes
        {
            get { return _NumDashes; }
            set { _NumDashes = value; }
        }

        private double[] _Dashes;           //线段长度
        /// <summary>
        /// 线段长度
        /// </summary>
        public double[] Dashes
        {
            get { return _Dashes; }
            set { _Dashes = value; }
        }

        /// <summary>
        /// 实体清空
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _Name = null; //实体名称
            _NumDashes = 0;
            // Clear leaves an empty array rather than null, so anything reading Dashes after Clear
            // sees zero dashes.
            _Dashes = new double[0];
        }

        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "Name", _Name);
            WriteXMLValue(node, "NumDashes", _NumDashes);
            DataPacket.WriteXMLValue(node, "Dashes", _Dashes);
        }

        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "Name", ref _Name);
            DataPacket.ReadXMLValue(node, "NumDashes", ref _NumDashes);
            DataPacket.ReadXMLValue(node, "Dashes", ref _Dashes);
        }

        public override void AssignFrom(SyteVik.Data.DataPacket sou)
        {
            base.AssignFrom(sou);
            LineType s = sou as LineType;
            if (s != null)
            {
                _Name = s._Name;
                _NumDashes = s._NumDashes;
                // The dash array is cloned so the copy and the source can change their dashes
                // independently. A null source array stays null.
                _Dashes = s._Dashes == null ? null : (double[])s._Dashes.Clone();
            }
        }

        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            // The stream carries no field names, so this order must match LoadFromStream exactly.
            BinSerial.WriteToStream(stream, _Name);
            BinSerial.WriteToStream(stream, _NumDashes);
            BinSerial.WriteToStream(stream, _Dashes);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, out _Name);
            BinSerial.ReadFromStream(stream, out _NumDashes);
            // Unlike the out reads above, Dashes is passed by ref, so the helper receives the
            // array currently held.
            BinSerial.ReadFromStream(stream, ref _Dashes);
        }
    }
}
