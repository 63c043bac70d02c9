/*
 * Carries two string values, stored under the XML keys "Lae1" and "M2", on top of the GoujianPara
 * base. It implements the clear, copy, XML and binary stream overrides for them, and pillarNodeSet
 * holds one as EdgeNodes.
 */
using System;
using System.Xml;
using System.IO;
using System.Runtime .InteropServices ;
using SyteVik.Data;

namespace SyteVik.GjModel
{
	public class pillar_dcbjznczjNode:GoujianPara
	{
		private string _Lae1;
		public string Span
		{
			get { return _Lae1; }
			set { _Lae1 = value; }
		}

		private string _M2;
		public string SecondMetric
		{
			get { return _M2; }
			set { _M2 = value; }
		}
	
		public override void Clear()
		{
			base.Clear();
			_Lae1 = null;
			_M2 = null;

		}
		
		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);
			
			WriteXMLValue(node,"Lae1",_Lae1);
			WriteXMLValue(node,"M2",_M2);
			
		}

		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);
			
			ReadXMLValue(node,"Lae1",ref _Lae1);
			ReadXMLValue(node,"M2",ref _M2);
			
		}

		/// <summary>
		/// Copies the two strings only when sou is a pillar_dcbjznczjNode; otherwise only the base
		/// part is taken.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			pillar_dcbjznczjNode d = sou as pillar_dcbjznczjNode;
			if (d != null )
			{
				_Lae1 = d._Lae1;
				_M2 = d._M2;
				
			}
		}

		/// <summary>
		/// The two strings follow the base data, Lae1 before M2, matching the read order in
		/// LoadFromStream.
		/// </summary>
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			
			BinSerial.WriteToStream(stream,_Lae1);
			BinSerial.WriteToStream(stream,_M2);
		}

		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			
			BinSerial.ReadFromStream(stream,ref _Lae1);
			BinSerial.ReadFromStream(stream,ref _M2);
		}

	}
}
