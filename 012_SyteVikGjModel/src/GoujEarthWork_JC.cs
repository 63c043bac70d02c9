/*
 * Stores a flat set of values for one element, eight doubles and four strings, on top of
 * GrpElement's data, with no nested objects and no behaviour beyond storage. Each of the six
 * overrides calls its base version first and then handles all twelve fields. Because nothing is
 * nested, AssignFrom yields an independent copy: doubles are values and .NET strings are
 * immutable. The XML pair depends on matching key strings, the binary pair on matching order.
 */
using SyteVik.Graph;
using System.Xml;
using SyteVik.Data;

namespace SyteVik.GjModel
{
    public class GoujEarthWork_JC : GrpElement
    {
        /// <summary>
        /// Left and right values are held separately (LWorkWidth and RWorkWidth, LFPXS and RFPXS);
        /// nothing here derives one side from the other or checks their sign.
        /// </summary>
        double _CaoHeight,
            _CaoBottomWidth,
            _LWorkWidth,
            _RWorkWidth,
            _FPHeight,
            _LFPXS,
            _RFPXS;
        /// <summary>
        /// BottomHeight is text although named as a height; nothing in this class converts it to a
        /// number. _Dtb is exposed as BaseBeam.
        /// </summary>
        string _BottomHeight,
            _WorkStyle,
            _EarthType,
            _Dtb;
        /// <summary>
        /// Declared apart from the first block but a double like them; it is written and read last
        /// in both formats, after the four strings.
        /// </summary>
        double _DtbHD;

        public double CaoHeight
        {
            get { return _CaoHeight; }
            set { _CaoHeight = value; }
        }

        public double CaoBottomWidth
        {
            get { return _CaoBottomWidth; }
            set { _CaoBottomWidth = value; }
        }

        public double LWorkWidth
        {
            get { return _LWorkWidth; }
            set { _LWorkWidth = value; }
        }

        public double RWorkWidth
        {
            get { return _RWorkWidth; }
            set { _RWorkWidth = value; }
        }

        public double FPHeight
        {
            get { return _FPHeight; }
            set { _FPHeight = value; }
        }

        /// <summary>
        /// Backed by _LFPXS and stored under the XML key "LFPXS", so the public name and the stored
        /// key can change independently; RightFpCoefficient works the same way with "RFPXS".
        /// </summary>
        public double LeftFpCoefficient
        {
            get { return _LFPXS; }
            set { _LFPXS = value; }
        }

        public double RightFpCoefficient
        {
            get { return _RFPXS; }
            set { _RFPXS = value; }
        }

        public string BottomHeight
        {
            get { return _BottomHeight; }
            set { _BottomHeight = value; }
        }

        public string WorkStyle
        {
            get { return _WorkStyle; }
            set { _WorkStyle = value; }
        }

        public string EarthType
        {
            get { return _EarthType; }
            set { _EarthType = value; }
        }

        /// <summary>
        /// BaseBeam and BaseBeamHeight are stored in unrelated fields; setting one does not change
        /// or check the other.
        /// </summary>
        public string BaseBeam
        {
            get { return _Dtb; }
            set { _Dtb = value; }
        }

        public double BaseBeamHeight
        {
            get { return _DtbHD; }
            set { _DtbHD = value; }
        }

        /// <summary>
        /// Resets numbers to 0.0 and text to null, which match the defaults of a new object, since
        /// no constructor sets these fields.
        /// </summary>
        override public void Clear()
        {
            base.Clear();
            
            _CaoHeight =
            _CaoBottomWidth =
            _LWorkWidth =
            _RWorkWidth =
            _FPHeight =
            _LFPXS =
            _RFPXS = 0.0;

            _BottomHeight =
            _WorkStyle =
            _EarthType =
            _Dtb = null;

            _DtbHD = 0.0;                
        }

        /// <summary>
        /// Keys follow the field names without the underscore, such as "LFPXS" or "Dtb", not the
        /// public property names; XMLDecode must use the same strings.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);

            DataPacket.WriteXMLValue(node,"CaoHeight",_CaoHeight);
            DataPacket.WriteXMLValue(node,"CaoBottomWidth",_CaoBottomWidth);
            DataPacket.WriteXMLValue(node,"LWorkWidth",_LWorkWidth);
            DataPacket.WriteXMLValue(node,"RWorkWidth",_RWorkWidth);
            DataPacket.WriteXMLValue(node,"FPHeight",_FPHeight);
            DataPacket.WriteXMLValue(node,"LFPXS",_LFPXS);
            DataPacket.WriteXMLValue(node,"RFPXS",_RFPXS);
            DataPacket.WriteXMLValue(node,"BottomHeight",_BottomHeight);
            DataPacket.WriteXMLValue(node,"WorkStyle",_WorkStyle);
            DataPacket.WriteXMLValue(node,"EarthType",_EarthType);
            DataPacket.WriteXMLValue(node,"Dtb",_Dtb);
            DataPacket.WriteXMLValue(node,"DtbHD",_DtbHD);
        }

        /// <summary>
        /// Call order here is free because each value is found by its key; only the key strings
        /// have to agree with XMLEncode.
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);

            DataPacket.ReadXMLValue(node,"CaoHeight",ref _CaoHeight);
            DataPacket.ReadXMLValue(node,"CaoBottomWidth",ref _CaoBottomWidth);
            DataPacket.ReadXMLValue(node,"LWorkWidth",ref _LWorkWidth);
            DataPacket.ReadXMLValue(node,"RWorkWidth",ref _RWorkWidth);
            DataPacket.ReadXMLValue(node,"FPHeight",ref _FPHeight);
            DataPacket.ReadXMLValue(node,"LFPXS",ref _LFPXS);
            DataPacket.ReadXMLValue(node,"RFPXS",ref _RFPXS);
            DataPacket.ReadXMLValue(node,"BottomHeight",ref _BottomHeight);
            DataPacket.ReadXMLValue(node,"WorkStyle",ref _WorkStyle);
            DataPacket.ReadXMLValue(node,"EarthType",ref _EarthType);
            DataPacket.ReadXMLValue(node,"Dtb",ref _Dtb);
            DataPacket.ReadXMLValue(node,"DtbHD",ref _DtbHD);
        }

        /// <summary>
        /// Copies all twelve fields only when sou is a GoujEarthWork_JC; from any other packet type
        /// only the base data is copied and these fields keep their old values.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);

            GoujEarthWork_JC sources = sou as GoujEarthWork_JC;
            if (sources != null)
            {
                _CaoHeight = sources._CaoHeight;
                _CaoBottomWidth = sources._CaoBottomWidth;
                _LWorkWidth = sources._LWorkWidth;
                _RWorkWidth = sources._RWorkWidth;
                _FPHeight = sources._FPHeight;
                _LFPXS = sources._LFPXS;
                _RFPXS = sources._RFPXS;
                _BottomHeight = sources._BottomHeight;
                _WorkStyle = sources._WorkStyle;
                _EarthType = sources._EarthType;
                _Dtb = sources._Dtb;
                _DtbHD = sources._DtbHD;
            }
        }

        /// <summary>
        /// After the base data the stream holds seven doubles, four strings and one final double; a
        /// field added here must be added at the same position in LoadFromStream.
        /// </summary>
        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);

            BinSerial.WriteToStream(stream,_CaoHeight);
            BinSerial.WriteToStream(stream,_CaoBottomWidth);
            BinSerial.WriteToStream(stream,_LWorkWidth);
            BinSerial.WriteToStream(stream,_RWorkWidth);
            BinSerial.WriteToStream(stream,_FPHeight);
            BinSerial.WriteToStream(stream,_LFPXS);
            BinSerial.WriteToStream(stream,_RFPXS);
            BinSerial.WriteToStream(stream,_BottomHeight);
            BinSerial.WriteToStream(stream,_WorkStyle);
            BinSerial.WriteToStream(stream,_EarthType);
            BinSerial.WriteToStream(stream,_Dtb);
            BinSerial.WriteToStream(stream,_DtbHD);
        }

        /// <summary>
        /// Reads back the exact sequence SaveToStream wrote; reading one value out of order would
        /// hand every later field the bytes meant for another.
        /// </summary>
        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            
            BinSerial.ReadFromStream(stream,ref _CaoHeight);
            BinSerial.ReadFromStream(stream,ref _CaoBottomWidth);
            BinSerial.ReadFromStream(stream,ref _LWorkWidth);
            BinSerial.ReadFromStream(stream,ref _RWorkWidth);
            BinSerial.ReadFromStream(stream,ref _FPHeight);
            BinSerial.ReadFromStream(stream,ref _LFPXS);
            BinSerial.ReadFromStream(stream,ref _RFPXS);
            BinSerial.ReadFromStream(stream,ref _BottomHeight);
            BinSerial.ReadFromStream(stream,ref _WorkStyle);
            BinSerial.ReadFromStream(stream,ref _EarthType);
            BinSerial.ReadFromStream(stream,ref _Dtb);
            BinSerial.ReadFromStream(stream,ref _DtbHD);
        }
    }
}
