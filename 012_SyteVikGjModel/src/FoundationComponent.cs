/*
 * Extends UDefGoujBase with a category, material, grade, an embedding depth, a text info field and
 * a list of further components. The list is created in the constructor and kept for the object's
 * life. Clear empties it, AssignFrom fills it from the source's list, and both readers fill it in
 * place rather than assigning a new one. Every override runs the base class first and then the six
 * fields in the same order, which the binary load requires.
 */
using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
	public class FoundationComponent:UDefGoujBase
	{
		string _Category;
		string _Material3;
		string _Grade;
		double _Depth;
		string _FoundationInfo;
		QtGujinList _OtherComponents;

		public FoundationComponent()
		{
			// Creating the list here lets Clear, AssignFrom and both decoders call into it
			// directly.
			_OtherComponents=new QtGujinList();
		}
		/// <summary>
		/// 构件类别 
		/// </summary>
		public string Category
		{
			get{return _Category;}
			set{_Category=value;}
		}
		
		/// <summary>
		/// 材质 
		/// </summary>
		public string Material3
		{
			get{return _Material3;}
			set{_Material3=value;}
		}
		
		/// <summary>
		/// 强度等级 
		/// </summary>
		public string Grade
		{
			get{return _Grade;}
			set{_Grade=value;}
		}
		
		/// <summary>
		/// 埋入深度 
		/// </summary>
		public double Depth
		{
			get{return _Depth;}
			set{_Depth=value;}
		}
		
		/// <summary>
		/// 钢筋信息 
		/// </summary>
		public string FoundationInfo
		{
			get{return _FoundationInfo;}
			set{_FoundationInfo=value;}
		}
		
		/// <summary>
		/// 其他钢筋 
		/// </summary>
		public QtGujinList OtherComponents
		{
			get{return _OtherComponents;}
			set{_OtherComponents=value;}
		}


		#region disposable members

		public override void Clear()
		{
			base.Clear();
			_Category=null;
			_Material3=null;
			_Grade=null;
			_Depth=0;
			_FoundationInfo=null;
			_OtherComponents.Clear();
		}

		#endregion

		#region IXMLEncode members

		public override void XMLEncode(System.Xml.XmlNode node)
		{
			base.XMLEncode(node);
			// The XML keys are short codes unlike the property names. XMLDecode looks values up by
			// these exact strings, so keep them as they are.
			DataPacket.WriteXMLValue(node,"Lb",_Category);
			DataPacket.WriteXMLValue(node,"Cz",_Material3);
			DataPacket.WriteXMLValue(node,"Qddj",_Grade);
			DataPacket.WriteXMLValue(node,"Depth",_Depth);
			DataPacket.WriteXMLValue(node,"ZjcGjInfo",_FoundationInfo);
			DataPacket.WriteXMLValue(node,"QtGj",_OtherComponents);
		}
		public override void XMLDecode(System.Xml.XmlNode node)
		{
			base.XMLDecode(node);
			DataPacket.ReadXMLValue(node,"Lb",ref _Category);
			DataPacket.ReadXMLValue(node,"Cz",ref _Material3);
			DataPacket.ReadXMLValue(node,"Qddj",ref _Grade);
			DataPacket.ReadXMLValue(node,"Depth",ref _Depth);
			DataPacket.ReadXMLValue(node,"ZjcGjInfo",ref _FoundationInfo);
			// The list is passed without ref, so the decoder writes into the existing instance.
			DataPacket.ReadXMLValue(node,"QtGj",_OtherComponents);
		}

		#endregion

		#region IDataPacket members
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			FoundationComponent ssou=sou as FoundationComponent;
			if(ssou!=null)
			{
				_Category=ssou._Category;
				_Material3=ssou._Material3;
				_Grade=ssou._Grade;
				_Depth=ssou._Depth;
				_FoundationInfo=ssou._FoundationInfo;
				// The list is filled through its own AssignFrom, so this object keeps the list
				// instance it created instead of taking the source's reference.
				_OtherComponents.AssignFrom(ssou._OtherComponents);
			}
		}
		#endregion

		#region IBinSerial members
		public override void SaveToStream(System.IO.Stream stream)
		{
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream,_Category);
			BinSerial.WriteToStream(stream,_Material3);
			BinSerial.WriteToStream(stream,_Grade);
			BinSerial.WriteToStream(stream,_Depth);
			BinSerial.WriteToStream(stream,_FoundationInfo);
			BinSerial.WriteToStream(stream,_OtherComponents);
		}
		public override void LoadFromStream(System.IO.Stream stream)
		{
			base.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream,ref _Category);
			BinSerial.ReadFromStream(stream,ref _Material3);
			BinSerial.ReadFromStream(stream,ref _Grade);
			BinSerial.ReadFromStream(stream,ref _Depth);
			BinSerial.ReadFromStream(stream,ref _FoundationInfo);
			// The list is read last because SaveToStream writes it last.
			BinSerial.ReadFromStream(stream,_OtherComponents);
		}
		#endregion
	}
}
