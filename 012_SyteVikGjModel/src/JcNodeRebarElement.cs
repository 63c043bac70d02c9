/*
 * Joins a GJGZ_JcNodeSettings object and a Point2D insert point as one group element. The settings
 * object is created once and always cleared, copied and loaded in place, while the point is
 * replaced whole by XML decoding and by assignment.
 */
using SyteVik.Graph;
using System.Xml;
using SyteVik.Data;

namespace SyteVik.GjModel
{
		public class JcNodeRebarElement : GrpElement
		{
			GJGZ_JcNodeSettings _Gangjin;
			Point2D _BzInsertPoint;

			public JcNodeRebarElement()
			{
				_Gangjin = new GJGZ_JcNodeSettings();
				_BzInsertPoint = new Point2D();
			}

            /// <summary>
            /// The setter keeps the given object itself, so sharing one settings instance between
            /// elements makes Clear and AssignFrom on either affect both.
            /// </summary>
            public GJGZ_JcNodeSettings Gangjin
			{
				get { return _Gangjin;}
				set { _Gangjin = value;}
			}

			public Point2D BzInsertPoint
			{
				get { return _BzInsertPoint; }
				set { _BzInsertPoint = value; }
			}

			public override void Clear()
			{
				base.Clear ();

				_Gangjin.Clear();
				_BzInsertPoint.Clear();
			}

			public override void XMLEncode(XmlNode node)
			{
				base.XMLEncode(node);

				DataPacket.WriteXMLValue(node,"Gangjin",_Gangjin);
				// The key strings "Gangjin" and "BzInsertPoint" are looked up again by XMLDecode;
				// renaming one side loses that value on reading.
				WriteXMLValue(node, "BzInsertPoint", _BzInsertPoint);
			}

			public override void XMLDecode(XmlNode node)
			{
				base.XMLDecode(node);

				DataPacket.ReadXMLValue(node,"Gangjin",_Gangjin);
				ReadXMLValue(node, "BzInsertPoint", ref _BzInsertPoint);
			}

            public override void AssignFrom(DataPacket sou)
            {
                base.AssignFrom(sou);

                JcNodeRebarElement sources = sou as JcNodeRebarElement;
                if (sources != null)
                {
                    _Gangjin.AssignFrom(sources._Gangjin);
                    // The point is a Point2D struct, so assignment copies its value; the rebar
                    // settings are copied into this element's own object.
                    _BzInsertPoint = sources._BzInsertPoint;
                }
            }

            public override void SaveToStream(System.IO.Stream stream)
            {
                base.SaveToStream(stream);

                BinSerial.WriteToStream(stream, _Gangjin);
                // The point is written last, after the base data and the settings; LoadFromStream
                // reads in the same order, settings first.
                WriteToStream(stream, _BzInsertPoint);
            }

            public override void LoadFromStream(System.IO.Stream stream)
            {
                base.LoadFromStream(stream);

                BinSerial.ReadFromStream(stream, _Gangjin);
                _BzInsertPoint.LoadFromStream(stream);
            }		
		}
}
