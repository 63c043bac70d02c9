/*
 * Describes a layer element with a thickness, start and end heights kept as text, and four flags
 * choosing which areas get calculated. Each override calls the GrpElement base first and then
 * handles the seven fields in one fixed order: thickness, start height, end height, then the top,
 * bottom, cover and edge flags. The XML, copy and binary paths all share that order. The binary
 * path depends on it, because LoadFromStream reads values back by position.
 */
using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
	public class FloorLayer:GrpElement
	{
		double _Thickness;
		string _StartHeight;
		string _EndHeight;
		bool _IsCalcTopArea;
		bool _IsCalcBottomArea;
		bool _IsCalcCoverArea;
		bool _IsCalcEdgeArea;

		public double Thickness
		{
			get{return _Thickness;}
			set{_Thickness=value;}
		}
		public string StartHeight
		{
			get{return _StartHeight;}
			set{_StartHeight=value;}
		}
		public string EndHeight
		{
			get{return _EndHeight;}
			set{_EndHeight=value;}
		}
		public bool IsCalcTopArea
		{
			get{return _IsCalcTopArea;}
			set{_IsCalcTopArea=value;}
		}
		public bool IsCalcBottomArea
		{
			get{return _IsCalcBottomArea;}
			set{_IsCalcBottomArea=value;}
		}
		public bool IsCalcCoverArea
		{
			get{return _IsCalcCoverArea;}
			set{_IsCalcCoverArea=value;}
		}
		public bool IsCalcEdgeArea
		{
			get{return _IsCalcEdgeArea;}
			set{_IsCalcEdgeArea=value;}
		}

		#region disposable members

		/// <summary>
		/// Resets the fields to their default values: zero thickness, null heights and all four
		/// flags false.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			_Thickness=0;
			_StartHeight=null;
			_EndHeight=null;
			_IsCalcTopArea=false;
			_IsCalcBottomArea=false;
			_IsCalcCoverArea=false;
			_IsCalcEdgeArea=false;
		}

		#endregion

		#region IXMLEncode members

		public override void XMLEncode(System.Xml.XmlNode node)
		{
			base.XMLEncode(node);
			DataPacket.WriteXMLValue(node,"Thickness",_Thickness);
			DataPacket.WriteXMLValue(node,"StartHeight",_StartHeight);
			DataPacket.WriteXMLValue(node,"EndHeight",_EndHeight);
			// The flags are stored under XML keys that differ from the property names. XMLDecode
			// looks them up by these exact strings, so renaming a property must leave the keys
			// unchanged or saved files stop decoding.
			DataPacket.WriteXMLValue(node,"IsJsTopMj",_IsCalcTopArea);
			DataPacket.WriteXMLValue(node,"IsJsBtmMj",_IsCalcBottomArea);
			DataPacket.WriteXMLValue(node,"IsJsCmMj",_IsCalcCoverArea);
			DataPacket.WriteXMLValue(node,"IsJsJmMj",_IsCalcEdgeArea);
		}
		public override void XMLDecode(System.Xml.XmlNode node)
		{
			base.XMLDecode(node);
			DataPacket.ReadXMLValue(node,"Thickness",ref _Thickness);
			DataPacket.ReadXMLValue(node,"StartHeight",ref _StartHeight);
			DataPacket.ReadXMLValue(node,"EndHeight",ref _EndHeight);
			DataPacket.ReadXMLValue(node,"IsJsTopMj",ref _IsCalcTopArea);
			DataPacket.ReadXMLValue(node,"IsJsBtmMj",ref _IsCalcBottomArea);
			DataPacket.ReadXMLValue(node,"IsJsCmMj",ref _IsCalcCoverArea);
			DataPacket.ReadXMLValue(node,"IsJsJmMj",ref _IsCalcEdgeArea);
		}
		#endregion

		#region IDataPacket members
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			// Fields are copied only when the source is a FloorLayer or derives from one. For any
			// other source, only the base part is taken.
			FloorLayer ssou=sou as FloorLayer;
			if(ssou!=null)
			{
				_Thickness=ssou._Thickness;
				_StartHeight=ssou._StartHeight;
				_EndHeight=ssou._EndHeight;
				_IsCalcTopArea=ssou._IsCalcTopArea;
				_IsCalcBottomArea=ssou._IsCalcBottomArea;
				_IsCalcCoverArea=ssou._IsCalcCoverArea;
				_IsCalcEdgeArea=ssou._IsCalcEdgeArea;
			}	
		}
		#endregion

		#region IBinSerial members
		public override void SaveToStream(System.IO.Stream stream)
		{
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream,_Thickness);
			BinSerial.WriteToStream(stream,_StartHeight);
			BinSerial.WriteToStream(stream,_EndHeight);
			// The flags follow the strings in the stream. A field added anywhere must go into the
			// same spot in LoadFromStream, or every later value is read into the wrong field.
			BinSerial.WriteToStream(stream,_IsCalcTopArea);
			BinSerial.WriteToStream(stream,_IsCalcBottomArea);
			BinSerial.WriteToStream(stream,_IsCalcCoverArea);
			BinSerial.WriteToStream(stream,_IsCalcEdgeArea);
		}
		public override void LoadFromStream(System.IO.Stream stream)
		{
			base.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream,ref _Thickness);
			BinSerial.ReadFromStream(stream,ref _StartHeight);
			BinSerial.ReadFromStream(stream,ref _EndHeight);
			// Same order as SaveToStream; reading the flags before the heights would misinterpret
			// the bytes.
			BinSerial.ReadFromStream(stream,ref _IsCalcTopArea);
			BinSerial.ReadFromStream(stream,ref _IsCalcBottomArea);
			BinSerial.ReadFromStream(stream,ref _IsCalcCoverArea);
			BinSerial.ReadFromStream(stream,ref _IsCalcEdgeArea);	
		}
		#endregion
	}
}
