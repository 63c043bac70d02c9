/*
 * Holds one set of shape and size values, a nested JointPart, a count and an angle on top of what
 * DataAttr stores, and moves them between memory, XML and a binary stream. Every override calls
 * its base version first and then handles the fields declared here, so the inherited part always
 * comes before these values. The nested JointPart is created once in the constructor and
 * afterwards only cleared, copied into or filled in place, while every other field is a plain
 * value or a string that is simply overwritten.
 */
namespace SyteVik.GjModel
{
    using System;
    using System.Xml;
    using System.IO;
    using SyteVik.Data;

   public class JMDjdata : DataAttr
   { 
   private string _ShapeType;
   /// <summary>
   /// Created in the constructor and never replaced by this class. Clear, XMLDecode, AssignFrom and
   /// LoadFromStream all call into it directly, so setting JointInfo to null makes those methods
   /// throw.
   /// </summary>
   private JointPart _JointInfo;
   private Double _Length;		
   private Double _Width;
   private Double _BottomLength;
   private Double _BottomWidth;
   private Int32 _BCount;
   private Double _Angle;
   private Double _Height;
   private Double _XOffset;
   private Double _YOffset;
   private Double _ZOffset;
   private Double _XTopOffset;		// 头部偏移
   private Double _YTopOffset;		// 头部偏移
   public JMDjdata()
   {
		_JointInfo = new JointPart() ;
   }
		
   public String ShapeType
   {
     get{return _ShapeType ;}
     set{_ShapeType = value ;}
   }
   public JointPart JointInfo 
   {
     get{return _JointInfo ;}
     set{_JointInfo = value ;}
   }
   public Double Length 
   {
     get{return _Length ;}
     set{_Length = value ;}
   }
   public Double Width 
   {
     get{return _Width ;}
     set{_Width = value ;}
   }
   public Double BottomLength 
   {
     get{return _BottomLength ;}
     set{_BottomLength = value ;}
   }
   public Double BottomWidth 
   {
     get{return _BottomWidth ;}
     set{_BottomWidth = value ;}
   }
   public Int32 BCount 
   {
     get{return _BCount ;}
     set{_BCount = value ;}
   }
   public Double Angle 
   {
     get{return _Angle ;}
     set{_Angle = value ;}
   }
   public Double Height 
   {
     get{return _Height ;}
     set{_Height = value ;}
   }
   public Double XOffset 
   {
     get{return _XOffset ;}
     set{_XOffset = value ;}
   }
   public Double YOffset 
   {
     get{return _YOffset ;}
     set{_YOffset = value ;}
   }
   public Double ZOffset 
   {
     get{return _ZOffset ;}
     set{_ZOffset = value ;}
   }
   public Double XTopOffset 
   {
     get{return _XTopOffset ;}
     set{_XTopOffset = value ;}
   }
   public Double YTopOffset 
   {
     get{return _YTopOffset ;}
     set{_YTopOffset = value ;}
   }


		
   /// <summary>
   /// After this call ShapeType is null, not an empty string. The joint part is emptied rather than
   /// swapped for a new instance, so any outside reference to JointInfo sees the cleared values.
   /// </summary>
   public override void Clear()
   {
	  base.Clear() ;

      _ShapeType = null ;
	  _JointInfo.Clear() ;
      _Length = 0 ;
      _Width = 0 ;
      _BottomLength = 0 ;
      _BottomWidth = 0 ;
      _BCount = 0 ;
      _Angle = 0 ;
      _Height = 0 ;
      _XOffset = 0 ;
      _YOffset = 0 ;
      _ZOffset = 0 ;
      _XTopOffset = 0 ;
      _YTopOffset = 0 ;
    }
   
   
   
   public override void XMLEncode(XmlNode node) 
   {
		    base.XMLEncode(node);

            WriteXMLValue(node,"ShapeType" ,_ShapeType) ;
            // The joint part is stored under the key "Jm", not under its property name. XMLDecode
            // reads it back with the same string, so the two keys have to change together.
            WriteXMLValue(node,"Jm" ,_JointInfo) ;
            WriteXMLValue(node,"Length" ,_Length) ;
            WriteXMLValue(node,"Width" ,_Width) ;
            WriteXMLValue(node,"BottomLength" ,_BottomLength) ;
            WriteXMLValue(node,"BottomWidth" ,_BottomWidth) ;
            WriteXMLValue(node,"BCount" ,_BCount) ;
            WriteXMLValue(node,"Angle" ,_Angle) ;
            WriteXMLValue(node,"Height" ,_Height) ;
            WriteXMLValue(node,"XOffset" ,_XOffset) ;
            WriteXMLValue(node,"YOffset" ,_YOffset) ;
            WriteXMLValue(node,"ZOffset" ,_ZOffset) ;
            WriteXMLValue(node,"XTopOffset" ,_XTopOffset) ;
            WriteXMLValue(node,"YTopOffset" ,_YTopOffset) ;
   }


   /// <summary>
   /// Mirrors XMLEncode key for key. The joint part is passed without ref, so the reader can only
   /// fill the existing object and cannot replace the field.
   /// </summary>
   public override void XMLDecode(XmlNode node)
   {
		    base.XMLDecode(node);

            ReadXMLValue(node,"ShapeType" ,ref _ShapeType) ;
            ReadXMLValue(node,"Jm" ,_JointInfo) ;
            ReadXMLValue(node,"Length" ,ref _Length) ;
            ReadXMLValue(node,"Width" ,ref _Width) ;
            ReadXMLValue(node,"BottomLength" ,ref _BottomLength) ;
            ReadXMLValue(node,"BottomWidth" ,ref _BottomWidth) ;
            ReadXMLValue(node,"BCount" ,ref _BCount) ;
            ReadXMLValue(node,"Angle" ,ref _Angle) ;
            ReadXMLValue(node,"Height" ,ref _Height) ;
            ReadXMLValue(node,"XOffset" ,ref _XOffset) ;
            ReadXMLValue(node,"YOffset" ,ref _YOffset) ;
            ReadXMLValue(node,"ZOffset" ,ref _ZOffset) ;
            ReadXMLValue(node,"XTopOffset" ,ref _XTopOffset) ;
            ReadXMLValue(node,"YTopOffset" ,ref _YTopOffset) ;
   }
    
   /// <summary>
   /// If sou is not a JMDjdata, the cast yields null and only base.AssignFrom has acted, so every
   /// field here keeps its value. Otherwise the numbers and ShapeType are copied by value, and the
   /// joint part is copied into this object's own JointPart, so this object does not start pointing
   /// at the source's instance.
   /// </summary>
   public override void AssignFrom(DataPacket sou)
	{
		base.AssignFrom(sou);
		JMDjdata src = sou as JMDjdata;
		if ( src != null )
		{
         _ShapeType = src._ShapeType ;
         _JointInfo.AssignFrom(src._JointInfo) ;
         _Length = src._Length ;
         _Width = src._Width ;
         _BottomLength = src._BottomLength ;
         _BottomWidth = src._BottomWidth ;
         _BCount = src._BCount ;
         _Angle = src._Angle ;
         _Height = src._Height ;
         _XOffset = src._XOffset ;
         _YOffset = src._YOffset ;
         _ZOffset = src._ZOffset ;
         _XTopOffset = src._XTopOffset ;
         _YTopOffset = src._YTopOffset ;
		}
    }
   /// <summary>
   /// The binary layout is the base class data followed by these fields in exactly this order.
   /// LoadFromStream reads them back in the same sequence, so a field added, removed or moved here
   /// must change there at the same position, or every later value is read from the wrong place.
   /// </summary>
   public override void SaveToStream(System.IO.Stream stream)
	{
		base.SaveToStream(stream);

        BinSerial.WriteToStream(stream, _ShapeType );
        BinSerial.WriteToStream(stream, _JointInfo);
        BinSerial.WriteToStream(stream, _Length );
        BinSerial.WriteToStream(stream, _Width );
        BinSerial.WriteToStream(stream, _BottomLength );
        BinSerial.WriteToStream(stream, _BottomWidth );
        BinSerial.WriteToStream(stream, _BCount );
        BinSerial.WriteToStream(stream, _Angle );
        BinSerial.WriteToStream(stream, _Height );
        BinSerial.WriteToStream(stream, _XOffset );
        BinSerial.WriteToStream(stream, _YOffset );
        BinSerial.WriteToStream(stream, _ZOffset );
        BinSerial.WriteToStream(stream, _XTopOffset );
        BinSerial.WriteToStream(stream, _YTopOffset );
	}
	
   /// <summary>
   /// ShapeType and the numbers are passed by ref so the reader can store into the fields, while
   /// the joint part is passed as the existing object to be filled.
   /// </summary>
   public override void LoadFromStream(Stream stream)
	{
		base.LoadFromStream(stream) ;

        BinSerial.ReadFromStream(stream, ref _ShapeType );
        BinSerial.ReadFromStream(stream, _JointInfo);
        BinSerial.ReadFromStream(stream, ref _Length );
        BinSerial.ReadFromStream(stream, ref _Width );
        BinSerial.ReadFromStream(stream, ref _BottomLength );
        BinSerial.ReadFromStream(stream, ref _BottomWidth );
        BinSerial.ReadFromStream(stream, ref _BCount );
        BinSerial.ReadFromStream(stream, ref _Angle );
        BinSerial.ReadFromStream(stream, ref _Height );
        BinSerial.ReadFromStream(stream, ref _XOffset );
        BinSerial.ReadFromStream(stream, ref _YOffset );
        BinSerial.ReadFromStream(stream, ref _ZOffset );
        BinSerial.ReadFromStream(stream, ref _XTopOffset );
        BinSerial.ReadFromStream(stream, ref _YTopOffset );

    }
   }
}
