/*
 * Layer describes one drawing layer by name, description, colour, line weight and line type name,
 * and Layers is a NorDataList whose item type is set to Layer. Each Layer override calls the base
 * first, then handles its five fields in the same order in Clear, AssignFrom, XML and binary code.
 * The colour is a ByteColor object created in the constructor and reset in place by Clear. The
 * line weight is an int that passes through a ByteColor conversion when written to XML.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using SyteVik.Data;
using System.IO;

namespace SyteVik.Graph
{
    /// <summary>
    /// 图层信息
    /// </summary>
    public class Layer : Primary 
    {
        private string _Name;
        /// <summary>
        /// 图层名称
        /// </summary>
        public string Name
        {
            get{return _Name;}
            set{_Name=value;}
        }
 
        private string _Description;
        /// <summary>
        /// 图层描述
        /// </summary>
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        private ByteColor _Color;
        /// <summary>
        /// CAD图层颜色
        /// </summary>
        public ByteColor Color
        {
            get { return _Color; }
            set { _Color = value; }
        }

        private int _LineWeight;
        /// <summary>
        /// 图层线宽
        /// </summary>
        public int LineWeight
        {
            get { return _LineWeight; }
            set { _LineWeight = value; }
        }
        
        private string _LinetypeObjectName;
        /// <summary>
        /// 线型名称
        /// </summary>
        public string LinetypeObjectName
        {
            get { return _LinetypeObjectName; }
            set { _LinetypeObjectName = value; }
        }

        public Layer()
        {
            // Clear calls _Color.Clear(), so the colour object must exist from construction on.
            _Color = new ByteColor();
        }

        public override void Clear()
        {
            base.Clear();
            _Name = null;
            _Description =null;
            _Color.Clear();
            _LineWeight = 0;
            _LinetypeObjectName = null;
        }

        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node,"Name",_Name);
            WriteXMLValue(node, "Description", _Description);
            WriteXMLValue(node, "Color", _Color);
            // The int line weight is converted to ByteColor for writing, while XMLDecode reads the
            // same name straight back into an int.
            WriteXMLValue(node, "LineWeight", (ByteColor)_LineWeight);
            WriteXMLValue(node, "LinetypeObjectName", _LinetypeObjectName);
        }
        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "Name", ref _Name);
            ReadXMLValue(node, "Description", ref _Description);
            ReadXMLValue(node, "Color", ref _Color);
            ReadXMLValue(node, "LineWeight", ref _LineWeight);
            ReadXMLValue(node, "LinetypeObjectName", ref _LinetypeObjectName);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            Layer sou1 = sou as Layer;
            if (sou1 != null)
            {
                _Name = sou1._Name;
                _Description = sou1._Description;
                // Here the colour field is assigned from the source directly, whereas Clear resets
                // the existing colour object.
                _Color = sou1._Color;
                _LineWeight = sou1._LineWeight;
                _LinetypeObjectName = sou1._LinetypeObjectName;
            }
        }

        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Name);
            BinSerial.WriteToStream(stream, _Description);
            // The colour is written as an int converted from ByteColor. LoadFromStream reads it
            // with the ReadFromStream overload that takes a ByteColor out parameter, not through
            // BinSerial.
            BinSerial.WriteToStream(stream, (int)_Color);
            BinSerial.WriteToStream(stream, _LineWeight);
            BinSerial.WriteToStream(stream, _LinetypeObjectName);
        }
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, out _Name);
            BinSerial.ReadFromStream(stream, out _Description);
            ReadFromStream(stream, out _Color);
            BinSerial.ReadFromStream(stream, out _LineWeight);
            BinSerial.ReadFromStream(stream, out _LinetypeObjectName);
        }
    }
    /// <summary>
    /// Both constructors set ItemType to Layer. In the ICollection form, base(c) runs before
    /// ItemType is assigned.
    /// </summary>
    public class Layers : NorDataList
    {
        public Layers()
        {
            ItemType = typeof(Layer);
        }
        public Layers(ICollection c)
            : base(c)
        {
            ItemType = typeof(Layer);
        }
    }
}
