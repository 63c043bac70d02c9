/*
 * Holds one named calculation result: a code, the expression text and its numeric value. In XML
 * the three values go through the attribute helpers, matching the XmlAttrib marks on the
 * properties. The binary stream stores them in the order code, expression, value, and
 * LoadFromStream must read them back in that same order.
 */
using System.Xml;
using System.IO;

namespace SyteVik.GjModel
{
	public class CalcValue : SyteVik.Data.DataPacket
	{
		private string _Code;
		
		private string _Expr;
		
		private double _Value;
		
		[SyteVik.Data.XmlAttrib()]
		public string Code {
    			get { return _Code; }
    			set { _Code = value; }
    		}
		
		[SyteVik.Data.XmlAttrib()]
		public string Expr {
    			get { return _Expr; }
    			set { _Expr = value; }
    		}
		
		[SyteVik.Data.XmlAttrib()]
		public double Value {
    			get { return _Value; }
    			set { _Value = value; }
    		}

		/// <summary>
		/// Leaves the record empty: both strings null and the value 0.0.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			_Code = null;
			_Expr = null;
			_Value = 0.0;
		} //end Clear

		public override void XMLEncode(System.Xml.XmlNode node)
		{
			base.XMLEncode(node);
			// Code is the key CalcValues matches on when it looks a value up.
			SyteVik.Data.DataPacket.WriteXmlAttrValue(node, "Code", _Code);
			SyteVik.Data.DataPacket.WriteXmlAttrValue(node, "Expr", _Expr);
			SyteVik.Data.DataPacket.WriteXmlAttrValue(node, "Value", _Value);
		} //end XMLEncode

		public override void XMLDecode(System.Xml.XmlNode node)
		{
			base.XMLDecode(node);
			SyteVik.Data.DataPacket.ReadXmlAttrValue(node, "Code", ref _Code);
			SyteVik.Data.DataPacket.ReadXmlAttrValue(node, "Expr", ref _Expr);
			SyteVik.Data.DataPacket.ReadXmlAttrValue(node, "Value", ref _Value);
		} //end XMLDecode

		public override void AssignFrom(SyteVik.Data.DataPacket sou)
		{
			base.AssignFrom(sou);
			// For a source of another type only the base part is copied, and the code, expression
			// and value stay as they were.
			CalcValue pSou = sou as CalcValue;

			if (pSou != null)
			{
				_Code = pSou._Code;
				_Expr = pSou._Expr;
				_Value = pSou._Value;
			} //end if 
		} //end AssignFrom

		public override void SaveToStream(System.IO.Stream stream)
		{
			base.SaveToStream(stream);
			SyteVik.Data.BinSerial.WriteToStream(stream, _Code);
			SyteVik.Data.BinSerial.WriteToStream(stream, _Expr);
			SyteVik.Data.BinSerial.WriteToStream(stream, _Value);
		} //end SaveToStream

		public override void LoadFromStream(System.IO.Stream stream)
		{
			base.LoadFromStream(stream);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Code);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Expr);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Value);
		} //end LoadFromStream
		
	} //end class

	
} //end namespace
