/*
 * Holds a shape type and six size and offset values on top of DataAttr, with clear, XML, copy and
 * binary stream overrides. It has no nested objects, so each method handles only plain numbers and
 * one string, always after its base version has run.
 */
namespace SyteVik.GjModel
{
    using System;
    using System.Xml;
    using System.IO;
    using SyteVik.Data;

   public class JMTjdata : DataAttr
   {
    private string _ShapeType;		
    private Double _Width;		
    private Double _Height;		
    private Double _BottomWidth;		
    private Double _Offset;
    private Double _YOffset ;
    private Double _TopOffset ;

    /// <summary>
    /// No field needs creating: all are numbers or a string, which start at zero and null.
    /// </summary>
    public JMTjdata()
    {}

    public String ShapeType 
    {
      get{return _ShapeType ;}
      set{_ShapeType = value ;}
    }
    public Double Width 
    {
      get{return _Width ;}
      set{_Width = value ;}
    }
    public Double Height 
    {
      get{return _Height ;}
      set{_Height = value ;}
    }
    public Double BottomWidth 
    {
      get{return _BottomWidth ;}
      set{_BottomWidth = value ;}
    }
    public Double Offset 
    {
      get{return _Offset ;}
      set{_Offset = value ;}
    }
    public Double YOffset 
    {
      get{return _YOffset ;}
      set{_YOffset = value ;}
    }
    public Double TopOffset 
    {
      get{return _TopOffset ;}
      set{_TopOffset = value ;}
    }
	

    
    /// <summary>
    /// Puts the fields declared here back to the values a new instance starts with: ShapeType null
    /// and every number zero.
    /// </summary>
    public override void Clear()
    {
	    base.Clear() ;

        	_ShapeType = null ;
        	_Width = 0 ;
        	_Height = 0 ;
        	_BottomWidth = 0 ;
        	_Offset = 0 ;
        	_YOffset = 0 ;
        	_TopOffset = 0 ;
    }
   
    public override void XMLEncode(XmlNode node) 
    {
		base.XMLEncode(node);

        WriteXMLValue(node,"ShapeType" ,_ShapeType) ;
        WriteXMLValue(node,"Width" ,_Width) ;
        WriteXMLValue(node,"Height" ,_Height) ;
        WriteXMLValue(node,"BottomWidth" ,_BottomWidth) ;
        WriteXMLValue(node,"Offset" ,_Offset) ;
        WriteXMLValue(node,"YOffset" ,_YOffset) ;
        WriteXMLValue(node,"TopOffset" ,_TopOffset) ;
   }


    public override void XMLDecode(XmlNode node)
    {
		base.XMLDecode(node);

        ReadXMLValue(node,"ShapeType" ,ref _ShapeType) ;
        ReadXMLValue(node,"Width" ,ref _Width) ;
        ReadXMLValue(node,"Height" ,ref _Height) ;
        ReadXMLValue(node,"BottomWidth" ,ref _BottomWidth) ;
        ReadXMLValue(node,"Offset" ,ref _Offset) ;
        ReadXMLValue(node,"YOffset" ,ref _YOffset) ;
        ReadXMLValue(node,"TopOffset" ,ref _TopOffset) ;
    }

    /// <summary>
    /// Copies the fields only when sou is a JMTjdata; for any other packet type only the base part
    /// changes. ShapeType copies the reference, and because strings cannot change in place, a later
    /// edit to either object does not reach the other.
    /// </summary>
    public override void AssignFrom(DataPacket sou)
	{
		base.AssignFrom(sou);
		JMTjdata src = sou as JMTjdata;
		if ( src != null )
		{
            _ShapeType = src._ShapeType ;
            _Width = src._Width ;
            _Height = src._Height ;
            _BottomWidth = src._BottomWidth ;
            _Offset = src._Offset ;
            _YOffset = src._YOffset ;
            _TopOffset = src._TopOffset ;
		}
    }

    /// <summary>
    /// Field order here is the binary format. LoadFromStream must read the same seven values in the
    /// same order after the base data.
    /// </summary>
    public override void SaveToStream(System.IO.Stream stream)
	{
		base.SaveToStream(stream);

        BinSerial.WriteToStream(stream, _ShapeType );
        BinSerial.WriteToStream(stream, _Width );
        BinSerial.WriteToStream(stream, _Height );
        BinSerial.WriteToStream(stream, _BottomWidth );
        BinSerial.WriteToStream(stream, _Offset );
        BinSerial.WriteToStream(stream, _YOffset );
        BinSerial.WriteToStream(stream, _TopOffset );
    }
	
    public override void LoadFromStream(Stream stream)
	{
		base.LoadFromStream(stream) ;

        BinSerial.ReadFromStream(stream, ref _ShapeType );
        BinSerial.ReadFromStream(stream, ref _Width );
        BinSerial.ReadFromStream(stream, ref _Height );
        BinSerial.ReadFromStream(stream, ref _BottomWidth );
        BinSerial.ReadFromStream(stream, ref _Offset );
        BinSerial.ReadFromStream(stream, ref _YOffset );
        BinSerial.ReadFromStream(stream, ref _TopOffset );
    }
  }
}
