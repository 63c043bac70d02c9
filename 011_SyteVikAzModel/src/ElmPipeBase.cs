/*
 * Holds pipe data: the start and end bottom heights and the start and end offset vectors. These
 * are written after the ModelElement data in both XML and binary form. Gj and Size are two numeric
 * views of the inherited ElmSize string.
 */
using System;

using System.IO;
using System.Xml;

using SyteVik.Graph;
using SyteVik.Data;

namespace SyteVik.AzModel
{
    public class ElmPipeBase : ModelElement
    {
        private double _StartHi = 0;    //管线起点管底高程
        private double _EndHi = 0;      //管线终点管底高程
        private Point3D _OftSpVect;     //起点偏移（X-水平位移，Y-垂直位移，Z-未使用）
        private Point3D _OftEpVect;     //终点偏移（X-水平位移，Y-垂直位移，Z-未使用）

        public double StartHi
        {
            get { return _StartHi; }
            set { _StartHi = value; }
        }

        public double EndHi
        {
            get { return _EndHi; }
            set { _EndHi = value; }
        }
        public Point3D OftSpVect
        {
            get { return _OftSpVect; }
            set { _OftSpVect = value; }
        }
        public Point3D OftEpVect
        {
            get { return _OftEpVect; }
            set { _OftEpVect = value; }
        }

        public override void Clear()
        {
            base.Clear();

            _StartHi = 0;
            _EndHi = 0;
            _OftSpVect.Clear();
            _OftEpVect.Clear();
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);

            WriteXMLValue(node, "StartHi", _StartHi);
            WriteXMLValue(node, "EndHi", _EndHi);
            Primary.WriteXMLValue(node, "OftSpVect", _OftSpVect);
            Primary.WriteXMLValue(node, "OftEpVect", _OftEpVect);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);

            ReadXMLValue(node, "StartHi", ref _StartHi);
            ReadXMLValue(node, "EndHi", ref _EndHi);
            Primary.ReadXMLValue(node, "OftSpVect", ref _OftSpVect);
            Primary.ReadXMLValue(node, "OftEpVect", ref _OftEpVect);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);

            ElmPipeBase Temp = sou as ElmPipeBase;
            if (Temp != null)
            {
                _StartHi = Temp._StartHi;
                _EndHi = Temp._EndHi;
                _OftSpVect = Temp._OftSpVect;
                _OftEpVect = Temp._OftEpVect;
            }
        }

        /// <summary>
        /// After the base data, the binary layout is StartHi, EndHi, OftSpVect and then OftEpVect,
        /// and it must stay in step with LoadFromStream's read order.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);

            BinSerial.WriteToStream(stream, _StartHi);
            BinSerial.WriteToStream(stream, _EndHi);
            Primary.WriteToStream(stream, _OftSpVect);
            Primary.WriteToStream(stream, _OftEpVect);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);

            BinSerial.ReadFromStream(stream, ref _StartHi);
            BinSerial.ReadFromStream(stream, ref _EndHi);
            // The offset vectors are read only when LoadVersion is 1036 or higher. Older streams
            // end after the two heights, and the offsets keep their current values.
            if (LoadVersion >= 1036)
            {
                Primary.ReadFromStream(stream, out _OftSpVect);
                Primary.ReadFromStream(stream, out _OftEpVect);
            }
        }

        public double Gj
        {
            get { return Convert.ToDouble(ElmSize); }
            // Stores the number as text with ToString. For example, setting 2.5 stores "2.5", and
            // both Gj and Size then read 2.5, since they share the same string.
            set { ElmSize = value.ToString(); }
        }
        /// <summary>
        /// Uses the same conversion on the same ElmSize string as Gj, so a write through either
        /// property shows up in both.
        /// </summary>
        public double Size
        {
            get { return Convert.ToDouble(ElmSize); }
            set { ElmSize = value.ToString(); }
        }
    }
}
