/*
 * Joins a FxjcBianpo object and a Point2D direction as one group element, creating both in the
 * constructor and handling them after the base data in every clear, copy and storage step.
 */
using SyteVik.Graph;
using System.Xml;
using SyteVik.Data;

namespace SyteVik.GjModel
{
		public class JcNodeBianpoElement : GrpElement
		{
			FxjcBianpo _JM;
			Point2D _Dir;

			/// <summary>
			/// Both members must exist before Clear, AssignFrom or either load method runs, since
			/// those call into them directly.
			/// </summary>
			public JcNodeBianpoElement()
			{
				_JM = new FxjcBianpo();
				_Dir = new Point2D();
			}

			public FxjcBianpo Bianpo
			{
				get { return _JM;}
				set { _JM = value;}
			}

			public Point2D Dir
			{
				get { return _Dir; }
				set { _Dir = value; }
			}

			public override void Clear()
			{
				base.Clear ();

				_JM.Clear();
				_Dir.Clear();
			}

			public override void XMLEncode(XmlNode node)
			{
				base.XMLEncode(node);

				DataPacket.WriteXMLValue(node,"JM",_JM);
				WriteXMLValue(node, "Dir", _Dir);
			}

			public override void XMLDecode(XmlNode node)
			{
				base.XMLDecode(node);

				DataPacket.ReadXMLValue(node,"JM",_JM);
				// Dir is passed by ref so the decoded point replaces the field, while JM is filled
				// in place.
				ReadXMLValue(node, "Dir",ref _Dir);
			}

            public override void AssignFrom(DataPacket sou)
            {
                base.AssignFrom(sou);

                JcNodeBianpoElement sources = sou as JcNodeBianpoElement;
                if (sources != null)
                {
                    _JM.AssignFrom(sources._JM);
                    // Dir is a Point2D struct, so assignment copies its value; the slope, a class,
                    // is copied into our own instance.
                    _Dir = sources._Dir;
                }
            }

            public override void SaveToStream(System.IO.Stream stream)
            {
                base.SaveToStream(stream);

                BinSerial.WriteToStream(stream, _JM);
                WriteToStream(stream, _Dir);
            }

            public override void LoadFromStream(System.IO.Stream stream)
            {
                base.LoadFromStream(stream);

                BinSerial.ReadFromStream(stream, _JM);
                // The point reads itself here although SaveToStream writes it through
                // WriteToStream; both must handle the same data at the same position, right after
                // JM.
                _Dir.LoadFromStream(stream);
            }		
		}
}
