/*
 * Groups ten nested node objects, one per property, and forwards every DataPacket operation to
 * each of them in a fixed order after the base class has handled its own part. It holds no scalar
 * fields, so all of its state lives in the nested objects. The constructor creates them, and
 * Clear, XMLDecode, AssignFrom and LoadFromStream then reset or fill them in place. One of them is
 * a pillar_dcbjznczjNode, exposed as EdgeNodes. The XML keys and the stream order are listed
 * separately in each method and must stay consistent between writer and reader.
 */
using System.Xml;
using System.IO;
using System.Runtime .InteropServices ;
using SyteVik.Data;

namespace SyteVik.GjModel
{
	public class pillarNodeSet : DataPacket
	{
		/// <summary>
		/// Every property setter accepts a replacement object. The forwarding methods below call
		/// into each field without a null check, so a null assigned through a setter fails on the
		/// next Clear, copy or serialize.
		/// </summary>
		private pillar_jccjNode _jccj;
		public pillar_jccjNode ProfileNodes
		{
			get { return _jccj; }
			set { _jccj = value; }
		}

		private pillar_lbszdbgzNode _lbdbgz;
		public pillar_lbszdbgzNode LabelNodes
		{
			get { return _lbdbgz; }
			set { _lbdbgz = value; }
		}

		private pillar_zszcjNode _zszcj;
		public pillar_zszcjNode SupportNodes
		{
			get { return _zszcj; }
			set { _zszcj = value; }
		}

		private PillarSpanNode _jlqszmg;
		public PillarSpanNode LoadNodes
		{
			get { return _jlqszmg; }
			set { _jlqszmg = value; }
		}

		private pillar_dczzNode _dczz;
		public pillar_dczzNode ZoneNodes
		{
			get { return _dczz; }
			set { _dczz = value; }
		}
		
		private pillar_dcbjznczjNode _dcbjznc;
		public pillar_dcbjznczjNode EdgeNodes
		{
			get { return _dcbjznc; }
			set { _dcbjznc = value; }
		}
		
		private pillar_dcbjzwczjNode _dcbjzwc;
		public pillar_dcbjzwczjNode JointNodes
		{
			get { return _dcbjzwc; }
			set { _dcbjzwc = value; }
		}

		private pillar_zdbwjdgzNode _zdbwjd;
		public pillar_zdbwjdgzNode BoundaryNodes
		{
			get { return _zdbwjd; }
			set { _zdbwjd = value; }
		}
		
		private pillar_ntzjyNode _ntzjy;
		public pillar_ntzjyNode DirectionNodes
		{
			get { return _ntzjy; }
			set { _ntzjy = value; }
		}

		private pillar_dxycmgNode _dxycmg;
		public pillar_dxycmgNode CoordinateNodes
		{
			get { return _dxycmg; }
			set { _dxycmg = value; }
		}

		/// <summary>
		/// Creates all ten nested objects so the later methods have instances to work on.
		/// </summary>
		public pillarNodeSet()
		{
			_jccj = new pillar_jccjNode();
			_lbdbgz = new pillar_lbszdbgzNode() ;
			_zszcj = new pillar_zszcjNode() ;
			_jlqszmg = new PillarSpanNode() ;
			_dczz = new pillar_dczzNode() ;
			_dcbjznc = new pillar_dcbjznczjNode() ;
			_dcbjzwc = new pillar_dcbjzwczjNode() ;
			_zdbwjd = new pillar_zdbwjdgzNode() ;
			_ntzjy = new pillar_ntzjyNode() ;
			_dxycmg = new pillar_dxycmgNode() ;
		}
		
		/// <summary>
		/// Empties each nested object rather than discarding it, so objects obtained earlier
		/// through the getters remain the ones this set holds.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			
			_jccj.Clear();
			_lbdbgz.Clear();
			_zszcj.Clear();
			_jlqszmg.Clear();
			_dczz.Clear();
			_dcbjznc.Clear();
			_dcbjzwc.Clear();
			_zdbwjd.Clear();
			_ntzjy.Clear();
			_dxycmg.Clear();

		}
		
		/// <summary>
		/// The keys are the private field names, such as "jccj" and "dcbjznc", not the property
		/// names. XMLDecode reads the same ten keys.
		/// </summary>
		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);
			
			WriteXMLValue(node,"jccj",_jccj);
			WriteXMLValue(node,"lbdbgz",_lbdbgz);
			WriteXMLValue(node,"zszcj",_zszcj);
			WriteXMLValue(node,"jlqszmg",_jlqszmg);
			WriteXMLValue(node,"dczz",_dczz);
			WriteXMLValue(node,"dcbjznc",_dcbjznc);
			WriteXMLValue(node,"dcbjzwc",_dcbjzwc);
			WriteXMLValue(node,"zdbwjd",_zdbwjd);
			WriteXMLValue(node,"ntzjy",_ntzjy);
			WriteXMLValue(node,"dxycmg",_dxycmg);
			
		}

		/// <summary>
		/// Each nested object is passed without ref, so decoding fills the instance from the
		/// constructor and cannot swap it for a new one.
		/// </summary>
		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);
			
			ReadXMLValue(node,"jccj",_jccj);
			ReadXMLValue(node,"lbdbgz",_lbdbgz);
			ReadXMLValue(node,"zszcj",_zszcj);
			ReadXMLValue(node,"jlqszmg",_jlqszmg);
			ReadXMLValue(node,"dczz",_dczz);
			ReadXMLValue(node,"dcbjznc",_dcbjznc);
			ReadXMLValue(node,"dcbjzwc",_dcbjzwc);
			ReadXMLValue(node,"zdbwjd",_zdbwjd);
			ReadXMLValue(node,"ntzjy",_ntzjy);
			ReadXMLValue(node,"dxycmg",_dxycmg);
			
		}

		/// <summary>
		/// Only a pillarNodeSet source has its nested objects copied, each into this set's own
		/// instance. Any other DataPacket contributes just the base part.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			pillarNodeSet d = sou as pillarNodeSet;
			if (d != null )
			{
				_jccj.AssignFrom(d._jccj);
				_lbdbgz.AssignFrom(d._lbdbgz);
				_zszcj.AssignFrom(d._zszcj);
				_jlqszmg.AssignFrom(d._jlqszmg);
				_dczz.AssignFrom(d._dczz);
				_dcbjznc.AssignFrom(d._dcbjznc);
				_dcbjzwc.AssignFrom(d._dcbjzwc);
				_zdbwjd.AssignFrom(d._zdbwjd);
				_ntzjy.AssignFrom(d._ntzjy);
				_dxycmg.AssignFrom(d._dxycmg);
				
			}
		}

		/// <summary>
		/// The stream holds the base data followed by the ten objects in this order, with no keys,
		/// so LoadFromStream must keep the identical sequence.
		/// </summary>
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			
			BinSerial.WriteToStream(stream,_jccj);
			BinSerial.WriteToStream(stream,_lbdbgz);
			BinSerial.WriteToStream(stream,_zszcj);
			BinSerial.WriteToStream(stream,_jlqszmg);
			BinSerial.WriteToStream(stream,_dczz);
			BinSerial.WriteToStream(stream,_dcbjznc);
			BinSerial.WriteToStream(stream,_dcbjzwc);
			BinSerial.WriteToStream(stream,_zdbwjd);
			BinSerial.WriteToStream(stream,_ntzjy);
			BinSerial.WriteToStream(stream,_dxycmg);
		}

		/// <summary>
		/// Reads the objects back in the order SaveToStream wrote them, so a change in one list
		/// must be mirrored in the other.
		/// </summary>
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			
			BinSerial.ReadFromStream(stream,_jccj);
			BinSerial.ReadFromStream(stream,_lbdbgz);
			BinSerial.ReadFromStream(stream,_zszcj);
			BinSerial.ReadFromStream(stream,_jlqszmg);
			BinSerial.ReadFromStream(stream,_dczz);
			BinSerial.ReadFromStream(stream,_dcbjznc);
			BinSerial.ReadFromStream(stream,_dcbjzwc);
			BinSerial.ReadFromStream(stream,_zdbwjd);
			BinSerial.ReadFromStream(stream,_ntzjy);
			BinSerial.ReadFromStream(stream,_dxycmg);
		}

	}
}
