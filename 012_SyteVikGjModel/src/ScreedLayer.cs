/*
 * Describes a screed layer element with a thickness, two further heights, top and bottom
 * elevations kept as text, and a 2D insert point. The point is handled apart from the scalar
 * fields: its XML and binary forms go through GrpElement's helpers, and loading it takes an extra
 * step. All overrides call the base class first and then handle the six fields in one order, which
 * the binary load follows position by position.
 */
using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
	public class ScreedLayer:GrpElement
	{
		double _Thickness;
		double _TjHeight;
		double _QqHeight;
		string _TopHeight;
		string _BottomHeight;
		Point2D _InsertPoint;

		public ScreedLayer()
		{
			_InsertPoint=default(Point2D);
		}

		/// <summary>
		/// 板厚
		/// </summary>
		public double Thickness
		{
			get{return _Thickness;}
			set{_Thickness=value;}
		}
		public double TjHeight
		{
			get{return _TjHeight;}
			set{_TjHeight=value;}
		}
		public double QqHeight
		{
			get{return _QqHeight;}
			set{_QqHeight=value;}
		}
		/// <summary>
		/// 顶标高
		/// </summary>
		public string TopHeight
		{
			get{return _TopHeight;}
			set{_TopHeight=value;}
		}
		/// <summary>
		/// 底标高
		/// </summary>
		public string BottomHeight
		{
			get{return _BottomHeight;}
			set{_BottomHeight=value;}
		}
		/// <summary>
		/// 构件插入点
		/// </summary>
		public Point2D InsertPoint
		{
			get{return _InsertPoint;}
			set{_InsertPoint=value;}
		}

		#region disposable members

		public override void Clear()
		{
			base.Clear();
			_Thickness=0;
			_TjHeight=0;
			_QqHeight=0;
			_TopHeight=null;
			_BottomHeight=null;
			_InsertPoint.Clear();
		}

		#endregion

		#region IXMLEncode members

		public override void XMLEncode(System.Xml.XmlNode node)
		{
			base.XMLEncode(node);
			DataPacket.WriteXMLValue(node,"Thickness",_Thickness);
			DataPacket.WriteXMLValue(node,"TjHeight",_TjHeight);
			DataPacket.WriteXMLValue(node,"QqHeight",_QqHeight);
			DataPacket.WriteXMLValue(node,"TopHeight",_TopHeight);
			DataPacket.WriteXMLValue(node,"BottomHeight",_BottomHeight);
			// The point is written with the GrpElement helper under the key InsertPoint. XMLDecode
			// reads it back with the matching GrpElement helper, so the two calls must stay
			// paired.
			GrpElement.WriteXMLValue(node,"InsertPoint",_InsertPoint);
		}
		public override void XMLDecode(System.Xml.XmlNode node)
		{
			base.XMLDecode(node);
			DataPacket.ReadXMLValue(node,"Thickness",ref _Thickness);
			DataPacket.ReadXMLValue(node,"TjHeight",ref _TjHeight);
			DataPacket.ReadXMLValue(node,"QqHeight",ref _QqHeight);
			DataPacket.ReadXMLValue(node,"TopHeight",ref _TopHeight);
			DataPacket.ReadXMLValue(node,"BottomHeight",ref _BottomHeight);
			GrpElement.ReadXMLValue(node,"InsertPoint",ref _InsertPoint);
		}
		#endregion

		#region IDataPacket members
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			// Scalar fields and the point are copied only from another ScreedLayer; any other
			// source contributes its base part alone.
			ScreedLayer ssou=sou as ScreedLayer;
			if(ssou!=null)
			{
				_Thickness=ssou._Thickness;
				_TjHeight=ssou._TjHeight;
				_QqHeight=ssou._QqHeight;
				_TopHeight=ssou._TopHeight;
				_BottomHeight=ssou._BottomHeight;
				_InsertPoint=ssou._InsertPoint;
			}	
		}
		#endregion

		#region IBinSerial members
		public override void SaveToStream(System.IO.Stream stream)
		{
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream,_Thickness);
			BinSerial.WriteToStream(stream,_TjHeight);
			BinSerial.WriteToStream(stream,_QqHeight);
			BinSerial.WriteToStream(stream,_TopHeight);
			BinSerial.WriteToStream(stream,_BottomHeight);
			// The point is written last, after the two text heights, and the load reads it in that
			// same final position.
			GrpElement.WriteToStream(stream,_InsertPoint);
		}
		public override void LoadFromStream(System.IO.Stream stream)
		{
			base.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream,ref _Thickness);
			BinSerial.ReadFromStream(stream,ref _TjHeight);
			BinSerial.ReadFromStream(stream,ref _QqHeight);
			BinSerial.ReadFromStream(stream,ref _TopHeight);
			BinSerial.ReadFromStream(stream,ref _BottomHeight);
			// The read goes through an IBinSerial local and is then cast back into the field, so
			// whatever the read stored is what _InsertPoint ends up holding. If Point2D is a value
			// type, the interface reference is a boxed copy, and without the cast the loaded
			// values would never reach the field.
			IBinSerial insertPoint=_InsertPoint;
			BinSerial.ReadFromStream(stream,insertPoint);
			_InsertPoint=(Point2D)insertPoint;
		}
		#endregion
	}
}
