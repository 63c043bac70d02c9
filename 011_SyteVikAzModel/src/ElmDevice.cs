/*
 * Keeps the eight text properties of a device element on top of ElmCountDot's node type, height
 * and position. Every override calls the base first and then handles the eight strings in one
 * fixed order: Bh, Name, Type, Gg, Dw, LgCnt, Azgd, Deduct. XML stores one named value per string,
 * and the binary stream writes them back to back. AssignFrom copies them only from another
 * ElmDevice. ElmEltPdx reuses this class unchanged.
 */
using System.IO;
using System.Xml;

using SyteVik.Graph;
using SyteVik.Data;

namespace SyteVik.AzModel
{
    public class ElmDevice : ElmCountDot
    {
        /// <summary>
        /// All eight strings stay null until they are set or decoded, and Clear returns them to
        /// null.
        /// </summary>
        private string _DeviceBh;
        private string _DeviceName;
        private string _DeviceType;
        private string _DeviceGg;
        private string _DeviceDw;
        private string _DeviceLgCnt;
        private string _DeviceAzgd;
        private string _DeviceDeduct;

        public string DeviceBh
        {
            get { return _DeviceBh; }
            set { _DeviceBh = value; }
        }

        public string DeviceName
        {
            get { return _DeviceName; }
            set { _DeviceName = value; }
        }

        public string DeviceType
        {
            get { return _DeviceType; }
            set { _DeviceType = value; }
        }

        public string DeviceGg
        {
            get { return _DeviceGg; }
            set { _DeviceGg = value; }
        }

        public string DeviceDw
        {
            get { return _DeviceDw; }
            set { _DeviceDw = value; }
        }

        public string DeviceLgCnt
        {
            get { return _DeviceLgCnt; }
            set { _DeviceLgCnt = value; }
        }

        public string DeviceAzgd
        {
            get { return _DeviceAzgd; }
            set { _DeviceAzgd = value; }
        }

        public string DeviceDeduct
        {
            get { return _DeviceDeduct; }
            set { _DeviceDeduct = value; }
        }

        public override void Clear()
        {
            base.Clear();

            _DeviceBh = null;
            _DeviceName = null;
            _DeviceType = null;
            _DeviceGg = null;
            _DeviceDw = null;
            _DeviceLgCnt = null;
            _DeviceAzgd = null;
            _DeviceDeduct = null;
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);

            WriteXMLValue(node, "DeviceBh", _DeviceBh);
            WriteXMLValue(node, "DeviceName", _DeviceName);
            WriteXMLValue(node, "DeviceType", _DeviceType);
            WriteXMLValue(node, "DeviceGg", _DeviceGg);
            WriteXMLValue(node, "DeviceDw", _DeviceDw);
            WriteXMLValue(node, "DeviceLgCnt", _DeviceLgCnt);
            WriteXMLValue(node, "DeviceAzgd", _DeviceAzgd);
            WriteXMLValue(node, "DeviceDeduct", _DeviceDeduct);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);

            ReadXMLValue(node, "DeviceBh", ref  _DeviceBh);
            ReadXMLValue(node, "DeviceName", ref _DeviceName);
            ReadXMLValue(node, "DeviceType", ref _DeviceType);
            ReadXMLValue(node, "DeviceGg", ref _DeviceGg);
            ReadXMLValue(node, "DeviceDw", ref _DeviceDw);
            ReadXMLValue(node, "DeviceLgCnt", ref _DeviceLgCnt);
            ReadXMLValue(node, "DeviceAzgd", ref _DeviceAzgd);
            ReadXMLValue(node, "DeviceDeduct", ref _DeviceDeduct);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);

            // A source that is not an ElmDevice, such as a plain ElmCountDot, gets only the base
            // fields copied. These strings then keep their values.
            ElmDevice Temp = sou as ElmDevice;
            if (Temp != null)
            {
                _DeviceBh = Temp._DeviceBh;
                _DeviceName = Temp._DeviceName;
                _DeviceType = Temp._DeviceType;
                _DeviceGg = Temp._DeviceGg;
                _DeviceDw = Temp._DeviceDw;
                _DeviceLgCnt = Temp._DeviceLgCnt;
                _DeviceAzgd = Temp._DeviceAzgd;
                _DeviceDeduct = Temp._DeviceDeduct;
            }
        }

        /// <summary>
        /// In the stream, the ModelElement fields come first, then ElmCountDot's node type and
        /// height, then the eight strings below.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);

            // The order of these eight writes is the binary layout. LoadFromStream must read them
            // in the same order, or each later string lands in the wrong field.
            BinSerial.WriteToStream(stream, _DeviceBh);
            BinSerial.WriteToStream(stream, _DeviceName);
            BinSerial.WriteToStream(stream, _DeviceType);
            BinSerial.WriteToStream(stream, _DeviceGg);
            BinSerial.WriteToStream(stream, _DeviceDw);
            BinSerial.WriteToStream(stream, _DeviceLgCnt);
            BinSerial.WriteToStream(stream, _DeviceAzgd);
            BinSerial.WriteToStream(stream, _DeviceDeduct);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);

            BinSerial.ReadFromStream(stream, ref _DeviceBh);
            BinSerial.ReadFromStream(stream, ref _DeviceName);
            BinSerial.ReadFromStream(stream, ref _DeviceType);
            BinSerial.ReadFromStream(stream, ref _DeviceGg);
            BinSerial.ReadFromStream(stream, ref _DeviceDw);
            BinSerial.ReadFromStream(stream, ref _DeviceLgCnt);
            BinSerial.ReadFromStream(stream, ref _DeviceAzgd);
            // DeviceDeduct is read only from streams with a LoadVersion of 1039 or higher. Older
            // streams skip it, so it keeps its value, which is null on a new or cleared device.
            // SaveToStream writes it with no check, and 1039 is the Version that ModelElement's
            // constructor sets.
            if (LoadVersion >= 1039)
                BinSerial.ReadFromStream(stream, ref _DeviceDeduct);
        }
    }
}
