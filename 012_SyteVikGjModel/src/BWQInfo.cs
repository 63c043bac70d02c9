/*
 * Holds one record of five values (three strings, a double and a final string) on top of the base
 * record's fields. It moves them between memory, an XML node, a binary stream and another instance
 * of the same type. Each persistence method first runs the base version and then handles its own
 * fields in one fixed order, so the base data always comes first. The stream methods write no
 * field names, so SaveToStream and LoadFromStream must list the fields in identical order.
 */
using System.Xml;
using System.IO;

namespace SyteVik.GjModel
{
	public class BWQInfo : SyteVik.Data.AdvStrRec
	{
		private string _WallCz;
		
		private string _SJMark;
		
		private string _SJType;
		
		private double _WallThickness;
		
		private string _Remark;
		
		public string WallCz {
    			get { return _WallCz; }
    			set { _WallCz = value; }
    		}
		
		public string SJMark {
    			get { return _SJMark; }
    			set { _SJMark = value; }
    		}
		
		public string SJType {
    			get { return _SJType; }
    			set { _SJType = value; }
    		}
		
		public double WallThickness {
    			get { return _WallThickness; }
    			set { _WallThickness = value; }
    		}
		
		public string Remark {
    			get { return _Remark; }
    			set { _Remark = value; }
    		}

		/// <summary>
		/// Resets every own field after the base fields are cleared: strings to null and the
		/// thickness to 0.0.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			_WallCz = null;
			_SJMark = null;
			_SJType = null;
			_WallThickness = 0.0;
			_Remark = null;
		} //end Clear

		/// <summary>
		/// The element names passed here are the keys XMLDecode looks up. Renaming a property
		/// leaves them unchanged, but changing a name string here alone breaks the match with
		/// XMLDecode.
		/// </summary>
		public override void XMLEncode(System.Xml.XmlNode node)
		{
			base.XMLEncode(node);
			SyteVik.Data.DataPacket.WriteXMLValue(node, "WallCz", _WallCz);
			SyteVik.Data.DataPacket.WriteXMLValue(node, "SJMark", _SJMark);
			SyteVik.Data.DataPacket.WriteXMLValue(node, "SJType", _SJType);
			SyteVik.Data.DataPacket.WriteXMLValue(node, "WallThickness", _WallThickness);
			SyteVik.Data.DataPacket.WriteXMLValue(node, "Remark", _Remark);
		} //end XMLEncode

		public override void XMLDecode(System.Xml.XmlNode node)
		{
			base.XMLDecode(node);
			SyteVik.Data.DataPacket.ReadXMLValue(node, "WallCz", ref _WallCz);
			SyteVik.Data.DataPacket.ReadXMLValue(node, "SJMark", ref _SJMark);
			SyteVik.Data.DataPacket.ReadXMLValue(node, "SJType", ref _SJType);
			SyteVik.Data.DataPacket.ReadXMLValue(node, "WallThickness", ref _WallThickness);
			SyteVik.Data.DataPacket.ReadXMLValue(node, "Remark", ref _Remark);
		} //end XMLDecode

		public override void AssignFrom(SyteVik.Data.DataPacket sou)
		{
			base.AssignFrom(sou);
			// With a source of any other type the cast gives null, so only the base part is copied
			// and these five fields keep their values.
			BWQInfo pSou = sou as BWQInfo;

			if (pSou != null)
			{
				_WallCz = pSou._WallCz;
				_SJMark = pSou._SJMark;
				_SJType = pSou._SJType;
				_WallThickness = pSou._WallThickness;
				_Remark = pSou._Remark;
				
			} //end if 
		} //end AssignFrom

		public override void SaveToStream(System.IO.Stream stream)
		{
			base.SaveToStream(stream);
			SyteVik.Data.BinSerial.WriteToStream(stream, _WallCz);
			SyteVik.Data.BinSerial.WriteToStream(stream, _SJMark);
			SyteVik.Data.BinSerial.WriteToStream(stream, _SJType);
			SyteVik.Data.BinSerial.WriteToStream(stream, _WallThickness);
			SyteVik.Data.BinSerial.WriteToStream(stream, _Remark);
		} //end SaveToStream

		public override void LoadFromStream(System.IO.Stream stream)
		{
			base.LoadFromStream(stream);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _WallCz);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _SJMark);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _SJType);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _WallThickness);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Remark);
		} //end LoadFromStream
		
	} //end class

	
} //end namespace
