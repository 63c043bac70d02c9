/*
 * Holds a height, four numbered values, an integer shape type and a variable-length array of
 * doubles on top of the DataPacket base, and lets them be reset, copied and saved. Each override
 * first runs the base class version and then handles these seven fields in one fixed order, so the
 * XML and binary forms carry the base data ahead of the shape data. The binary stream holds values
 * without names, so the load must read fields in exactly the order the save wrote them.
 */
using System.IO;
using System.Xml;
using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
     public class ShapeDataItem : DataPacket
    {
        private double _High;
        public double High { get { return _High; } set { _High = value; } }
        private double _Value1;
        public double Value1 { get { return _Value1; } set { _Value1 = value; } }
        private double _Value2;
        public double Value2 { get { return _Value2; } set { _Value2 = value; } }
        private double _Value3;
        public double Value3 { get { return _Value3; } set { _Value3 = value; } }
        private double _Value4;
        public double Value4 { get { return _Value4; } set { _Value4 = value; } }
        private int _ShapeType;
        public int ShapeType { get { return _ShapeType; } set { _ShapeType = value; } }
        /// <summary>
        /// Starts as an empty array rather than null, so a new item can be encoded or saved
        /// straight away; Clear restores this same empty state.
        /// </summary>
        private double[] _ValAry = new double[0];
        public double[] ValAry { get { return _ValAry; } set { _ValAry = value; } }

        public override void Clear()
        {
            base.Clear();
            _High = 0.0;
            _Value1 = 0.0;
            _Value2 = 0.0;
            _Value3 = 0.0;
            _Value4 = 0.0;
            _ShapeType = 0;
            _ValAry = new double[0];
        }
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "High", _High);
            WriteXMLValue(node, "Value1", _Value1);
            WriteXMLValue(node, "Value2", _Value2);
            WriteXMLValue(node, "Value3", _Value3);
            WriteXMLValue(node, "Value4", _Value4);
            WriteXMLValue(node, "ShapeType", _ShapeType);
            WriteXMLValue(node, "ValAry", _ValAry);
        }

        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "High", ref _High);
            ReadXMLValue(node, "Value1", ref _Value1);
            ReadXMLValue(node, "Value2", ref _Value2);
            ReadXMLValue(node, "Value3", ref _Value3);
            ReadXMLValue(node, "Value4", ref _Value4);
            ReadXMLValue(node, "ShapeType", ref _ShapeType);
            ReadXMLValue(node, "ValAry", ref _ValAry);
        }
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            // A source of another DataPacket type gets only the base copy, and the shape fields
            // keep their current values.
            ShapeDataItem ddsou = sou as ShapeDataItem;
            if (ddsou != null)
            {
                this._High = ddsou._High;
                this._Value1 = ddsou._Value1;
                this._Value2 = ddsou._Value2;
                this._Value3 = ddsou._Value3;
                this._Value4 = ddsou._Value4;
                this._ShapeType = ddsou._ShapeType;
                // The array is cloned so later element edits on one item do not show in the other:
                // a source holding {1, 2} gives a new array {1, 2}, and setting the copy's first
                // element to 5 leaves the source at {1, 2}. A null source array stays null.
                this._ValAry = ddsou._ValAry == null ? null : (double[])ddsou._ValAry.Clone();
            }
        }

        public override void SaveToStream(Stream stream)
        { 
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _High);
            BinSerial.WriteToStream(stream, _Value1);
            BinSerial.WriteToStream(stream, _Value2);
            BinSerial.WriteToStream(stream, _Value3);
            BinSerial.WriteToStream(stream, _Value4);
            BinSerial.WriteToStream(stream, _ShapeType);
            BinSerial.WriteToStream(stream, _ValAry);
        }

        /// <summary>
        /// Reads back in the order SaveToStream wrote: High, Value1 to Value4, ShapeType, then
        /// ValAry. A new field has to go at the same position in both methods.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _High);
            BinSerial.ReadFromStream(stream, ref _Value1);
            BinSerial.ReadFromStream(stream, ref _Value2);
            BinSerial.ReadFromStream(stream, ref _Value3);
            BinSerial.ReadFromStream(stream, ref _Value4);
            BinSerial.ReadFromStream(stream, ref _ShapeType);
            BinSerial.ReadFromStream(stream, ref _ValAry);
        }

    }
}
