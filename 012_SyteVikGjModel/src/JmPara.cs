/*
 * Holds a type id, an insert point given as X and Y, and a Polay object, and carries them through
 * clearing, XML, copying and binary streams on top of DataPacket. The Polay instance is created in
 * the constructor, and every method here works on that same object in place, so its reference
 * never changes inside this class.
 */
namespace SyteVik.GjModel
{
	using System.IO;
	using System.Xml;
    using SyteVik.Data;
    using SyteVik.Graph;

	public class JmPara : DataPacket
	{
		private string _TypeId;
		private double _InsertX;
		private double _InsertY;
		private Polay _Polay;

		public JmPara()
		{
			_Polay = new Polay() ;
		}

		public string TypeId
		{
			get{return _TypeId ;}
			set{_TypeId = value ;}
		}

		public double InsertX
		{
			get{return _InsertX ;}
			set{_InsertX = value ;}
		}

		public double InsertY
		{
			get{return _InsertY ;}
			set{_InsertY = value ;}
		}

		public Polay Polay
		{
		  get{return _Polay ;}
		  set{_Polay = value ;}
		}

		public override void Clear()
		{
			base.Clear() ;
			
			_TypeId = null ;
			_InsertX = 0 ;
			_InsertY = 0 ;
			_Polay.Clear() ;
		}


		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node) ;

			WriteXMLValue(node,"TypeId" ,_TypeId) ;
			WriteXMLValue(node,"InsertX" ,_InsertX) ;
			WriteXMLValue(node,"InsertY" ,_InsertY) ;
			WriteXMLValue(node,"Polay" ,_Polay) ;
		}

		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);

			ReadXMLValue(node,"TypeId" ,ref  _TypeId) ;
			ReadXMLValue(node,"InsertX" ,ref  _InsertX) ;
			ReadXMLValue(node,"InsertY" ,ref  _InsertY) ;
			ReadXMLValue(node,"Polay" ,_Polay) ;
		}

		/// <summary>
		/// The fields are copied only when sou is a JmPara. Polay is copied into this packet's own
		/// instance, so this packet does not start pointing at the source's Polay.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			JmPara src = sou as JmPara ;
			if ( src != null )
			{
                _TypeId = src._TypeId ;
                _InsertX = src._InsertX ;
                _InsertY = src._InsertY ;
                _Polay.AssignFrom(src._Polay) ;
			}
		}
        public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);

			BinSerial.WriteToStream(stream, _TypeId);
			BinSerial.WriteToStream(stream, _InsertX);
			BinSerial.WriteToStream(stream, _InsertY);
			BinSerial.WriteToStream(stream, _Polay);
        }
		
        /// <summary>
        /// Reads TypeId, the two coordinates and Polay in the order SaveToStream writes them. Polay
        /// is passed as the object to fill.
        /// </summary>
        public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream) ;

			BinSerial.ReadFromStream(stream, ref _TypeId);
			BinSerial.ReadFromStream(stream, ref _InsertX);
			BinSerial.ReadFromStream(stream, ref _InsertY);
			BinSerial.ReadFromStream(stream, _Polay);
		}

    }
}
