/*
 * Stores one element's values, five doubles and four strings, on top of whatever GoujDotBase
 * holds. Each override runs the base version first and then handles these nine fields, so the base
 * data always precedes them. Unlike the numeric left and right coefficients of GoujEarthWork_JC,
 * the single coefficient here, FpCoefficient, is text. XML reading and writing pair up by key,
 * binary saving and loading by position.
 */
using SyteVik.Graph;
using System.Xml;
using SyteVik.Data;

namespace SyteVik.GjModel
{
    public class GouJEarthWork_JK : GoujDotBase
    {
        /// <summary>
        /// Plain dimensions; no method here checks their sign or relates Length, Width and WPWidth
        /// to each other.
        /// </summary>
        double _Height,
            _Length,
            _Width,
            _WPWidth;
        /// <summary>
        /// _Fpxs is exposed as FpCoefficient and stored under the XML key "Fpxs"; like the other
        /// three it is kept as unparsed text and cleared to null.
        /// </summary>
        string _BottomHeight,
            _Fpxs,
            _WorkStyle,
            _EarthType;
        /// <summary>
        /// Backing field of BaseBeamHeight; this class has no matching BaseBeam text field, and the
        /// value is written last in both formats.
        /// </summary>
        double _DtbHD;

        public double Height
        {
            get { return _Height; }
            set { _Height = value; }
        }


        public double Length
        {
            get { return _Length; }
            set { _Length = value; }
        }

        public double Width
        {
            get { return _Width; }
            set { _Width = value; }
        }

        public double WPWidth
        {
            get { return _WPWidth; }
            set { _WPWidth = value; }
        }

        public string BottomHeight
        {
            get { return _BottomHeight; }
            set { _BottomHeight = value; }
        }

        public string FpCoefficient
        {
            get { return _Fpxs; }
            set { _Fpxs = value; }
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

        public double BaseBeamHeight
        {
            get { return _DtbHD; }
            set { _DtbHD = value; }
        }

        /// <summary>
        /// Numbers go to 0.0 and text to null, the same defaults a new object has, since no
        /// constructor is declared.
        /// </summary>
        override public void Clear()
        {
            base.Clear();

            _Height =
            _Length =
            _Width =
            _WPWidth = 0.0;

            _BottomHeight =
            _Fpxs =
            _WorkStyle =
            _EarthType = null;

            _DtbHD = 0.0;                
        }

        /// <summary>
        /// Keys are the field names without the underscore; XMLDecode looks up the same strings, so
        /// renaming a key on one side loses that value on reading.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);

            DataPacket.WriteXMLValue(node,"Height",_Height);
            DataPacket.WriteXMLValue(node,"Length",_Length);
            DataPacket.WriteXMLValue(node,"Width",_Width);
            DataPacket.WriteXMLValue(node,"WPWidth",_WPWidth);
            DataPacket.WriteXMLValue(node,"BottomHeight",_BottomHeight);
            DataPacket.WriteXMLValue(node,"Fpxs",_Fpxs);
            DataPacket.WriteXMLValue(node,"WorkStyle",_WorkStyle);
            DataPacket.WriteXMLValue(node,"EarthType",_EarthType);
            DataPacket.WriteXMLValue(node,"DtbHD",_DtbHD);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);

            DataPacket.ReadXMLValue(node,"Height",ref _Height);
            DataPacket.ReadXMLValue(node,"Length",ref _Length);
            DataPacket.ReadXMLValue(node,"Width",ref _Width);
            DataPacket.ReadXMLValue(node,"WPWidth",ref _WPWidth);
            DataPacket.ReadXMLValue(node,"BottomHeight",ref _BottomHeight);
            DataPacket.ReadXMLValue(node,"Fpxs",ref _Fpxs);
            DataPacket.ReadXMLValue(node,"WorkStyle",ref _WorkStyle);
            DataPacket.ReadXMLValue(node,"EarthType",ref _EarthType);
            DataPacket.ReadXMLValue(node,"DtbHD",ref _DtbHD);
        }

        /// <summary>
        /// The fields are copied only when sou is a GouJEarthWork_JK; from any other packet type
        /// only the base part is copied.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);

            GouJEarthWork_JK sources = sou as GouJEarthWork_JK;
            if (sources != null)
            {
                _Height = sources._Height;
                _Length = sources._Length;
                _Width = sources._Width;
                _WPWidth = sources._WPWidth;
                _BottomHeight = sources._BottomHeight;
                _Fpxs = sources._Fpxs;
                _WorkStyle = sources._WorkStyle;
                _EarthType = sources._EarthType;
                _DtbHD = sources._DtbHD;
            }
        }

        /// <summary>
        /// Writes four doubles, four strings and one final double after the base data;
        /// LoadFromStream reads them back in this exact order.
        /// </summary>
        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);

            BinSerial.WriteToStream(stream,_Height);
            BinSerial.WriteToStream(stream,_Length);
            BinSerial.WriteToStream(stream,_Width);
            BinSerial.WriteToStream(stream,_WPWidth);
            BinSerial.WriteToStream(stream,_BottomHeight);
            BinSerial.WriteToStream(stream,_Fpxs);
            BinSerial.WriteToStream(stream,_WorkStyle);
            BinSerial.WriteToStream(stream,_EarthType);
            BinSerial.WriteToStream(stream,_DtbHD);
        }

        /// <summary>
        /// Each read must match the type and position of the corresponding write in SaveToStream,
        /// or every later field is misread.
        /// </summary>
        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            
            BinSerial.ReadFromStream(stream,ref _Height);
            BinSerial.ReadFromStream(stream,ref _Length);
            BinSerial.ReadFromStream(stream,ref _Width);
            BinSerial.ReadFromStream(stream,ref _WPWidth);
            BinSerial.ReadFromStream(stream,ref _BottomHeight);
            BinSerial.ReadFromStream(stream,ref _Fpxs);
            BinSerial.ReadFromStream(stream,ref _WorkStyle);
            BinSerial.ReadFromStream(stream,ref _EarthType);
            BinSerial.ReadFromStream(stream,ref _DtbHD);
        }
    }
}
