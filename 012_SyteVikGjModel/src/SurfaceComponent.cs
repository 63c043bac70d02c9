/*
 * Extends UDefGoujBase with a text info field, a calculation-settings object and a list of further
 * components. Both objects are made in the constructor and then kept: Clear, AssignFrom and the
 * XML and binary readers work on the existing instances rather than replacing them. Each override
 * calls the base class first and then handles info, settings and list in that order, which the
 * binary load must repeat.
 */
using SyteVik.Data;

namespace SyteVik.GjModel
{
	public class SurfaceComponent:UDefGoujBase
	{
		string _SurfaceInfo;
		BasisZDCalcSet _calcSettings;
        QtGujinList _OtherComponents;

		public SurfaceComponent()
		{
			_calcSettings=new BasisZDCalcSet();
            _OtherComponents = new QtGujinList();
		}
		/// <summary>
		/// 钢筋信息 
		/// </summary>
		public string SurfaceInfo
		{
			get{return _SurfaceInfo;}
			set{_SurfaceInfo=value;}
		}
		
		/// <summary>
		/// 计算设置
		/// </summary>
		public BasisZDCalcSet calcSettings
		{
			get{return _calcSettings;}
			set{_calcSettings=value;}
		}

        /// <summary>
        /// 其它钢筋
        /// </summary>
        public QtGujinList OtherComponents
        {
            get { return _OtherComponents; }
            set { _OtherComponents = value; }
        }


		#region disposable members

		public override void Clear()
		{
			base.Clear();
			_SurfaceInfo=null;
			// Only the contents are reset; the settings object and list themselves stay in place
			// for later use.
			_calcSettings.Clear();
            _OtherComponents.Clear();
		}

		#endregion

		#region IXMLEncode members

		public override void XMLEncode(System.Xml.XmlNode node)
		{
			base.XMLEncode(node);
			DataPacket.WriteXMLValue(node,"ZMGjInfo",_SurfaceInfo);
			DataPacket.WriteXMLValue(node,"calcSettings",_calcSettings);
			// XMLDecode must use these same key strings, letter case included, to find the values
			// again.
			DataPacket.WriteXMLValue(node,"Qtgj",_OtherComponents);
		}
		public override void XMLDecode(System.Xml.XmlNode node)
		{
			base.XMLDecode(node);
			DataPacket.ReadXMLValue(node,"ZMGjInfo",ref _SurfaceInfo);
			DataPacket.ReadXMLValue(node,"calcSettings",_calcSettings);
			DataPacket.ReadXMLValue(node,"Qtgj",_OtherComponents);
		}
		#endregion

		#region IDataPacket members
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			SurfaceComponent ssou=sou as SurfaceComponent;
			if(ssou!=null)
			{
				_SurfaceInfo=ssou._SurfaceInfo;
				// Settings and list are filled through their own AssignFrom, so this object keeps
				// the instances it created.
				_calcSettings.AssignFrom(ssou._calcSettings);
                _OtherComponents.AssignFrom(ssou._OtherComponents);
			}	
		}
		#endregion

		#region IBinSerial members
		public override void SaveToStream(System.IO.Stream stream)
		{
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream,_SurfaceInfo);
			BinSerial.WriteToStream(stream,_calcSettings);
            BinSerial.WriteToStream(stream,_OtherComponents);
		}
		public override void LoadFromStream(System.IO.Stream stream)
		{
			base.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream,ref _SurfaceInfo);
			// No ref here: the reader fills the existing settings object and list in place, in the
			// order SaveToStream wrote them.
			BinSerial.ReadFromStream(stream,_calcSettings);
            BinSerial.ReadFromStream(stream,_OtherComponents);
		}
		#endregion

	}
}
