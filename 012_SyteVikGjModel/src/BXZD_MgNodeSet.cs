/*
 * Extends GoujianPara with a single string that is cleared, written, read and copied after the
 * base fields in every operation.
 */
using System.Xml;
using System.IO;

namespace SyteVik.GjModel
{
	public class BXZD_MgNodeSet : GoujianPara
	{
		/// <summary>
		/// Exposed as MgRating but stored under the XML name "Mg", so renaming the property does
		/// not change the persisted key.
		/// </summary>
		private string _Mg;
		
		public string MgRating {
    			get { return _Mg; }
    			set { _Mg = value; }
    		}

		public override void Clear()
		{
			base.Clear();
			_Mg = null;
		} //end Clear

		public override void XMLEncode(System.Xml.XmlNode node)
		{
			base.XMLEncode(node);
			SyteVik.Data.DataPacket.WriteXMLValue(node, "Mg", _Mg);
		} //end XMLEncode

		public override void XMLDecode(System.Xml.XmlNode node)
		{
			base.XMLDecode(node);
			SyteVik.Data.DataPacket.ReadXMLValue(node, "Mg", ref _Mg);
		} //end XMLDecode

		public override void AssignFrom(SyteVik.Data.DataPacket sou)
		{
			base.AssignFrom(sou);
			// A source of another type leaves _Mg untouched; only base data is copied.
			BXZD_MgNodeSet pSou = sou as BXZD_MgNodeSet;

			if (pSou != null)
			{
				_Mg = pSou._Mg;
				
			} //end if 
		} //end AssignFrom

		public override void SaveToStream(System.IO.Stream stream)
		{
			base.SaveToStream(stream);
			SyteVik.Data.BinSerial.WriteToStream(stream, _Mg);
		} //end SaveToStream

		public override void LoadFromStream(System.IO.Stream stream)
		{
			base.LoadFromStream(stream);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Mg);
		} //end LoadFromStream
		
	} //end class

	
} //end namespace
