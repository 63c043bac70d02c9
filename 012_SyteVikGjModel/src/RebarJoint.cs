/*
 * Extends JointPart with two bar lists, three definition strings, a hook count, the isChangeAll
 * flag, a rectangle, a region id and an OldZhuInfo object, and carries them through clearing, XML,
 * copying and binary streams. The lists and the OldZhuInfo object are created in the constructor
 * and afterwards cleared, copied into or filled in place, while the strings, numbers, flag and
 * rectangle are overwritten. Each override runs the JointPart version first, so the joint data
 * always comes before these fields.
 */
namespace SyteVik.GjModel
{
    using System.IO;
    using System.Xml ;
    using SyteVik.Data;
    using SyteVik.Graph;

	public class RebarJoint : JointPart
	{
       private ZongJinList _Zongjin;
       private GuJinList _Gujin;
       private string _JiajinDef;
       private string _BianjinDef;
       private string _GujinDef;
       private double _OldBarHookCount;
       private bool _isChangeAll;
       private ARect _ARect;
       private int _RegionID;
       private OldZhuInfo _OldZhuJmInfo;

        /// <summary>
        /// The two lists and OldZhuInfo must exist before use, because Clear, XMLDecode, AssignFrom
        /// and LoadFromStream call into them directly. Setting any of them to null through its
        /// property makes those methods throw.
        /// </summary>
        public RebarJoint()
        {
            _Zongjin = new ZongJinList() ;
            _Gujin = new GuJinList() ;
            _ARect = new ARect() ;
            _OldZhuJmInfo = new OldZhuInfo();

        }

        public ZongJinList Zongjin
        { 
            get{return _Zongjin ;}
            set{_Zongjin = value ;}
         }

        public GuJinList Gujin
        { 
            get{return _Gujin ;}
            set{_Gujin = value ;}
        }

        public string JiajinDef
        { 
            get{return _JiajinDef ;}
            set{_JiajinDef = value ;}
        }

        public string BianjinDef
        { 
            get{return _BianjinDef ;}
            set{_BianjinDef = value ;}
        }

        public string GujinDef
        { 
            get{return _GujinDef ;}
            set{_GujinDef = value ;}
        }
     
         public double OldBarHookCount
        {
            get{return _OldBarHookCount ;}
            set{_OldBarHookCount = value ;}
         }

        public bool isChangeAll 
        {
            get{return _isChangeAll ;}
            set{_isChangeAll = value ;}
        }

        public ARect ARect 
        { 
            get{return _ARect ;}
            set{_ARect = value ;}
        }

        public int RegionID
        { 
            get{return _RegionID ;}
            set{_RegionID = value ;}
        }

        public OldZhuInfo OldZhuJmInfo 
        {
            get{return _OldZhuJmInfo ;}
            set{_OldZhuJmInfo = value ;}
        }

		/// <summary>
		/// Empties the bar lists and the old column info in place. It resets the definition strings
		/// to null, the hook count, flag, region id and rectangle to zero or false.
		/// </summary>
		public override void Clear()
		{
			base.Clear() ;
			
            _Zongjin.Clear() ;
            _Gujin.Clear() ;
            _JiajinDef = null ;
            _BianjinDef = null ;
            _GujinDef = null ;
            _OldBarHookCount = 0 ;
            _isChangeAll = false ;
            _RegionID = 0 ;
            _ARect = new ARect() ;
            _OldZhuJmInfo.Clear() ;
		}

		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node) ;

            WriteXMLValue(node,"Zongjin" ,_Zongjin) ;
            WriteXMLValue(node,"Gujin" ,_Gujin) ;
            WriteXMLValue(node,"JiajinDef" ,_JiajinDef) ;
            WriteXMLValue(node,"BianjinDef" ,_BianjinDef) ;
            WriteXMLValue(node,"GujinDef" ,_GujinDef) ;
            // OldBarHookCount is stored under the shorter key "OldBHC", and XMLDecode must use the
            // same string.
            WriteXMLValue(node,"OldBHC" ,_OldBarHookCount) ;
            WriteXMLValue(node,"isChangeAll" ,_isChangeAll) ;
            // The rectangle goes through Primary's helper instead of the inherited WriteXMLValue.
            // XMLDecode reads it with Primary's matching helper and passes the field by ref, so
            // the read value is stored back into it.
            Primary.WriteXMLValue(node,"ARect" ,_ARect) ;
            WriteXMLValue(node,"RegionID" ,_RegionID) ;
            WriteXMLValue(node,"OldZhuJmInfo" ,_OldZhuJmInfo) ;
        }

		public override void XMLDecode(XmlNode node)
        {
			base.XMLDecode(node);

            ReadXMLValue(node,"Zongjin" ,_Zongjin) ;
            ReadXMLValue(node,"Gujin" ,_Gujin) ;
            ReadXMLValue(node,"JiajinDef" ,ref  _JiajinDef) ;
            ReadXMLValue(node,"BianjinDef" ,ref  _BianjinDef) ;
            ReadXMLValue(node,"GujinDef" ,ref  _GujinDef) ;
            ReadXMLValue(node,"OldBHC" ,ref  _OldBarHookCount) ;
            ReadXMLValue(node,"isChangeAll" ,ref  _isChangeAll) ;
            Primary.ReadXMLValue(node,"ARect" ,ref  _ARect) ;
            ReadXMLValue(node,"RegionID" ,ref  _RegionID) ;
            ReadXMLValue(node,"OldZhuJmInfo" ,_OldZhuJmInfo) ;
        }

         /// <summary>
         /// Nothing here is copied unless sou is a RebarJoint; given a plain JointPart, only the
         /// JointPart part changes. The lists and OldZhuInfo are filled in place, so references
         /// held elsewhere to this object's lists see the new contents.
         /// </summary>
         public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			RebarJoint src = sou as RebarJoint ;
			if ( src != null )
            {
                _Zongjin.AssignFrom(src._Zongjin) ;
                _Gujin.AssignFrom(src._Gujin) ;
                _JiajinDef = src._JiajinDef ;
                _BianjinDef = src._BianjinDef ;
                _GujinDef = src._GujinDef ;
                _OldBarHookCount = src._OldBarHookCount ;
                _isChangeAll = src._isChangeAll ;
                // ARect is a struct, so assignment copies the rectangle; the lists are copied item
                // by item.
                _ARect = src._ARect ;
                _RegionID = src._RegionID ;
                _OldZhuJmInfo.AssignFrom(src._OldZhuJmInfo) ;

			}
		}
        public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);

            BinSerial.WriteToStream(stream, _Zongjin);
            BinSerial.WriteToStream(stream, _Gujin);
            BinSerial.WriteToStream(stream, _JiajinDef);
            BinSerial.WriteToStream(stream, _BianjinDef);
            BinSerial.WriteToStream(stream, _GujinDef);
            BinSerial.WriteToStream(stream, _OldBarHookCount);
            BinSerial.WriteToStream(stream, _isChangeAll);
            // The order of these writes is the binary layout that LoadFromStream replays after the
            // JointPart data. Changing one side alone shifts every later field.
            BinSerial.WriteToStream(stream, _ARect);
            BinSerial.WriteToStream(stream, _RegionID);
            BinSerial.WriteToStream(stream, _OldZhuJmInfo);
        }
		
        public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream) ;

            BinSerial.ReadFromStream(stream, _Zongjin);
            BinSerial.ReadFromStream(stream, _Gujin);
            BinSerial.ReadFromStream(stream, ref _JiajinDef);
            BinSerial.ReadFromStream(stream, ref _BianjinDef);
            BinSerial.ReadFromStream(stream, ref _GujinDef);
            BinSerial.ReadFromStream(stream, ref _OldBarHookCount);
            BinSerial.ReadFromStream(stream, ref _isChangeAll);
            // The rectangle is read by its own LoadFromStream, called on the field so the values
            // land in _ARect. It must consume exactly the bytes BinSerial.WriteToStream wrote for
            // it, or RegionID and OldZhuJmInfo are read from the wrong place.
            _ARect.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _RegionID);
            BinSerial.ReadFromStream(stream, _OldZhuJmInfo);
		}
}
}
