/*
 * Holds two values for a ceiling element on top of what GrpElement keeps: a numeric height to the
 * floor slab and a top elevation kept as text. Every override calls the base version first and
 * then handles these two fields, so the reset, XML, copy and binary paths stay in step with the
 * base class and with each other.
 */
using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
	public class CeilingComponent:GrpElement
	{
		double _DDToFloorHeight;
		string _TopHeight;

		/// <summary>
		/// 吊顶至楼面板底高度 
		/// </summary>
		public double DDToFloorHeight
		{
			get{return _DDToFloorHeight;}
			set{_DDToFloorHeight=value;}
		}
		/// <summary>
		/// 顶标高 
		/// </summary>
		public string TopHeight
		{
			get{return _TopHeight;}
			set{_TopHeight=value;}
		}


		#region disposable members

		public override void Clear()
		{
			base.Clear();
			_DDToFloorHeight=0;
			_TopHeight=null;
		}

		#endregion

		#region IXMLEncode members

		public override void XMLEncode(System.Xml.XmlNode node)
		{
			base.XMLEncode(node);
			DataPacket.WriteXMLValue(node,"DDToFloorHeight",_DDToFloorHeight);
			DataPacket.WriteXMLValue(node,"TopHeight",_TopHeight);
		}
		public override void XMLDecode(System.Xml.XmlNode node)
		{
			base.XMLDecode(node);
			DataPacket.ReadXMLValue(node,"DDToFloorHeight",ref _DDToFloorHeight);
			DataPacket.ReadXMLValue(node,"TopHeight",ref _TopHeight);
		}
		#endregion

		#region IDataPacket members
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			// A source of another DataPacket type still has its base part copied, but the two
			// ceiling fields keep their current values.
			CeilingComponent ssou=sou as CeilingComponent;
			if(ssou!=null)
			{
				_DDToFloorHeight=ssou._DDToFloorHeight;
				_TopHeight=ssou._TopHeight;
			}	
		}
		#endregion

		#region IBinSerial members
		public override void SaveToStream(System.IO.Stream stream)
		{
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream,_DDToFloorHeight);
			BinSerial.WriteToStream(stream,_TopHeight);
		}
		public override void LoadFromStream(System.IO.Stream stream)
		{
			base.LoadFromStream(stream);
			// Fields are read back by position, so this order must match SaveToStream exactly.
			BinSerial.ReadFromStream(stream,ref _DDToFloorHeight);
			BinSerial.ReadFromStream(stream,ref _TopHeight);	
		}
		#endregion
	}
}
