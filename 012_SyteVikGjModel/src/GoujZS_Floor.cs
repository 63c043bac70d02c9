/*
 * Adds five values to MjBase: two thicknesses, a height, a top elevation kept as text and a
 * material name. Each override calls the base class first and then handles the five fields in
 * declaration order, so the XML, copy and binary paths line up with one another. For binary data
 * that order is a format rule. LoadFromStream reads back by position, so a field added to
 * SaveToStream must be added at the same spot in LoadFromStream.
 */
using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
	public class GoujZS_Floor:MjBase
	{
		double _KLThickness;
		public double KLThickness
		{
			get{return _KLThickness;}
			set{_KLThickness=value;}
		}

		string _TopHeight;
		/// <summary>
		/// 顶标高
		/// </summary>
		public string TopHeight
		{
			get{return _TopHeight;}
			set{_TopHeight=value;}
		}		
		
		double _fsHeight;
		public double fsHeight
		{
			get{return _fsHeight;}
			set{_fsHeight=value;}
		}

		double _DCThickness;
		public double DCThickness
		{
			get{return _DCThickness;}
			set{_DCThickness=value;}
		}

		string _DCMaterial;
		public string DCMaterial
		{
			get{return _DCMaterial;}
			set{_DCMaterial=value;}
		}



		#region disposable members

		public override void Clear()
		{
			base.Clear();
			_KLThickness=0;
			// Numbers go back to 0 and strings to null, the fields' default values.
			_TopHeight=null;	
			_fsHeight=0;
			_DCThickness=0;
			_DCMaterial=null;
		}

		#endregion

		#region IXMLEncode members

		public override void XMLEncode(System.Xml.XmlNode node)
		{
			base.XMLEncode(node);
			// The XML keys repeat the field names. If a field is renamed, its key string must stay
			// the same for existing XML to keep decoding that value.
			DataPacket.WriteXMLValue(node,"KLThickness",_KLThickness);
			DataPacket.WriteXMLValue(node,"TopHeight",_TopHeight);
			DataPacket.WriteXMLValue(node,"fsHeight",_fsHeight);
			DataPacket.WriteXMLValue(node,"DCThickness",_DCThickness);
			DataPacket.WriteXMLValue(node,"DCMaterial",_DCMaterial);
		}
		public override void XMLDecode(System.Xml.XmlNode node)
		{
			base.XMLDecode(node);
			DataPacket.ReadXMLValue(node,"KLThickness",ref _KLThickness);
			DataPacket.ReadXMLValue(node,"TopHeight",ref _TopHeight);
			DataPacket.ReadXMLValue(node,"fsHeight",ref _fsHeight);
			DataPacket.ReadXMLValue(node,"DCThickness",ref _DCThickness);
			DataPacket.ReadXMLValue(node,"DCMaterial",ref _DCMaterial);
		}
		#endregion

		#region IDataPacket members
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			// A source that is not a GoujZS_Floor only gives its base part; the five fields here
			// stay unchanged.
			GoujZS_Floor ssou=sou as GoujZS_Floor;
			if(ssou!=null)
			{
				_KLThickness=ssou._KLThickness;
				_TopHeight=ssou._TopHeight;
				_fsHeight=ssou._fsHeight;
				_DCThickness=ssou._DCThickness;
				_DCMaterial=ssou._DCMaterial;
			}	
		}
		#endregion

		#region IBinSerial members
		public override void SaveToStream(System.IO.Stream stream)
		{
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream,_KLThickness);
			BinSerial.WriteToStream(stream,_TopHeight);
			BinSerial.WriteToStream(stream,_fsHeight);
			BinSerial.WriteToStream(stream,_DCThickness);
			BinSerial.WriteToStream(stream,_DCMaterial);
		}
		public override void LoadFromStream(System.IO.Stream stream)
		{
			base.LoadFromStream(stream);
			// This must read the same types in the same order as SaveToStream: double, string,
			// double, double, string.
			BinSerial.ReadFromStream(stream,ref _KLThickness);
			BinSerial.ReadFromStream(stream,ref _TopHeight);
			BinSerial.ReadFromStream(stream,ref _fsHeight);
			BinSerial.ReadFromStream(stream,ref _DCThickness);
			BinSerial.ReadFromStream(stream,ref _DCMaterial);
		}
		#endregion

	}

}
