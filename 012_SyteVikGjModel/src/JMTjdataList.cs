/*
 * List of JMTjdata items that also carries a SubType string. Every override first calls the
 * NorDataList version and then deals with SubType, so in both XML and the binary stream SubType
 * follows whatever the base writes.
 */
namespace SyteVik.GjModel
{
    using System.IO ;
    using System.Collections ;
    using System.Xml ;
    using SyteVik.Data ;

	public class JMTjdataList : NorDataList
	{
        private string _SubType ;

        public JMTjdataList() 
		{
            this.ItemType = typeof(JMTjdata) ;
		}

        public JMTjdataList(System.Collections.ICollection c) : base(c)
        {
            this.ItemType = typeof(JMTjdata) ;
        }

        public string SubType 
        {
            get{return _SubType ;}
            set{_SubType = value ;}
        }

		public override void Clear()
		{
			base.Clear() ;
			
            _SubType = null;
		}

		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);

            WriteXMLValue(node,"SubType" ,_SubType) ;
        }

		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);

            ReadXMLValue(node,"SubType" ,ref _SubType) ;
        }

		/// <summary>
		/// SubType is copied only when sou is a JMTjdataList; copying from any other list leaves it
		/// unchanged.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			JMTjdataList src = sou as JMTjdataList ;
			if ( src != null )
			{
                _SubType = src._SubType ;
            }
		}

        public override void SaveToStream(System.IO.Stream stream)
		{
			base.SaveToStream(stream);

            BinSerial.WriteToStream(stream, _SubType);
        }
		
        /// <summary>
        /// Reads SubType after the base data, matching the position SaveToStream gives it.
        /// </summary>
        public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream) ;

            BinSerial.ReadFromStream(stream, ref _SubType);
        }

}
}
