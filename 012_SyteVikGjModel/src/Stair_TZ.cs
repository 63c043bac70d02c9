/*
 * Holds a nested TxGouJian object, a height, a length, several strings and a string array, and
 * moves them between instances, XML nodes and binary streams. Each override lets the DataPacket
 * base act first. XML values are matched by key, while SaveToStream and LoadFromStream rely on the
 * same field order, starting with the nested object. AssignFrom clones the array, so the copy and
 * the source do not share it.
 */
using System.Xml;
using SyteVik.Data;
using System.IO;


namespace SyteVik.GjModel
{
    public class Stair_TZ : DataPacket
    {
        private TxGouJian _Component;
        private string _ComponentInfo;
        private double _TZHeight;
        private double _TZLenth;
        private string _TopBackground;
        private string _BottomBackground;
        private string _TZPos;
        /// <summary>
        /// The constructor does not set this field, so it is null in a new instance. Clear makes it
        /// an empty array, while AssignFrom keeps a null source as null, so readers must handle
        /// both null and zero length.
        /// </summary>
        private string[] _TzPosArray;
        public Stair_TZ()
        {
            _Component = new TxGouJian();
        }

        public TxGouJian Component
        {
            get { return _Component; }
            set { _Component = value; }
        }

        public string ComponentInfo
        {
            get { return _ComponentInfo; }
            set { _ComponentInfo = value; }
        }

        public double TZHeight
        {
            get { return _TZHeight; }
            set { _TZHeight = value; }
        }

        public double TZLenth
        {
            get { return _TZLenth; }
            set { _TZLenth = value; }
        }

        public string TopBackground
        {
            get { return _TopBackground; }
            set { _TopBackground = value; }
        }

        public string BottomBackground
        {
            get { return _BottomBackground; }
            set { _BottomBackground = value; }
        }

        public string TZPos
        {
            get { return _TZPos; }
            set { _TZPos = value; }
        }

        public string [] TzPosArray
        {
            get { return _TzPosArray; }
            set { _TzPosArray = value; }
        }
        /// <summary>
        /// Strings go to null and the array to a new empty array, and the nested object is emptied
        /// in place, so references taken earlier from Component see the cleared contents.
        /// </summary>
        public override void Clear()
        {
            base.Clear();

            _Component.Clear();
            _ComponentInfo = null;
            _TZHeight = 0;
            _TZLenth = 0;
            _TopBackground = null;
            _BottomBackground = null;
            _TZPos = null;
            _TzPosArray = new string[0];
                     }

        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);

            // The nested object is written first, under TzCs, and XMLDecode reads it under the
            // same key into the existing instance; the array goes through the string-array
            // overload under TzPosArray.
            WriteXMLValue(node, "TzCs", _Component);
            WriteXMLValue(node, "TZGjinfo", _ComponentInfo);
            WriteXMLValue(node, "TZHeight", _TZHeight);
            WriteXMLValue(node, "TZLenth", _TZLenth);
            WriteXMLValue(node, "TZTopBg", _TopBackground);
            WriteXMLValue(node, "TZBotBg", _BottomBackground );
            WriteXMLValue(node, "TZPos", _TZPos);
            WriteXMLValue(node, "TzPosArray", _TzPosArray);


        }

        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);

            ReadXMLValue(node, "TzCs", _Component);
            ReadXMLValue(node, "TZGjinfo", ref _ComponentInfo);
            ReadXMLValue(node, "TZHeight", ref _TZHeight);
            ReadXMLValue(node, "TZLenth", ref _TZLenth);
            ReadXMLValue(node, "TZTopBg", ref _TopBackground);
            ReadXMLValue(node, "TZBotBg", ref _BottomBackground);
            ReadXMLValue(node, "TZPos", ref _TZPos);
            ReadXMLValue(node, "TzPosArray", ref _TzPosArray);
        }


        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);

            // When sou is not a Stair_TZ, only the base data is copied and the fields below stay
            // as they were.
            Stair_TZ sourc = sou as Stair_TZ;
            if (sourc != null)
                {
                _Component.AssignFrom(sourc._Component);
                _ComponentInfo = sourc._ComponentInfo;
                _TZHeight = sourc._TZHeight;
                _TZLenth = sourc._TZLenth;
                _TopBackground = sourc._TopBackground;
                _BottomBackground = sourc._BottomBackground;
                _TZPos = sourc._TZPos;
                // Clone gives this object its own array holding the same strings, so replacing an
                // element through TzPosArray on one object does not show on the other; a null
                // source array stays null.
                _TzPosArray = sourc._TzPosArray == null ? null : (string [])sourc._TzPosArray.Clone();
              }
                  }

        public override void SaveToStream(Stream stream)
        {
            // The nested object is the first value after the base data and the array is the last;
            // LoadFromStream must keep this order and these types, or every value after a change
            // is read from the wrong position.
            base.SaveToStream(stream);

            BinSerial.WriteToStream(stream, (IBinSerial)_Component);
            BinSerial.WriteToStream(stream, _ComponentInfo);
            BinSerial.WriteToStream(stream, _TZHeight);
            BinSerial.WriteToStream(stream, _TZLenth);
            BinSerial.WriteToStream(stream, _TopBackground);
            BinSerial.WriteToStream(stream, _BottomBackground);
            BinSerial.WriteToStream(stream, _TZPos);
            BinSerial.WriteToStream(stream, _TzPosArray);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);

            // Values are read into the existing Component instance and into the fields by ref, in
            // the order SaveToStream wrote them; nothing is cleared first.
            BinSerial.ReadFromStream(stream, (IBinSerial)_Component);
            BinSerial.ReadFromStream(stream, ref _ComponentInfo);
            BinSerial.ReadFromStream(stream, ref _TZHeight);
            BinSerial.ReadFromStream(stream, ref _TZLenth);
            BinSerial.ReadFromStream(stream, ref _TopBackground);
            BinSerial.ReadFromStream(stream, ref _BottomBackground);
            BinSerial.ReadFromStream(stream, ref _TZPos);
            BinSerial.ReadFromStream(stream, ref _TzPosArray);
        }
    }

}
