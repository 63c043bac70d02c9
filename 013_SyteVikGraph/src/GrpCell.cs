/*
 * GrpCell holds one drawing primitive of a group: a type byte, two coordinate pairs, three numeric
 * values, pen and font settings, two annotation strings, a status and a point list. It extends
 * DataPacket and overrides Clear, AssignFrom and the XML and binary encode/decode pairs. Each
 * override calls the base version first and then handles this class's fields in one fixed
 * sequence. In XML the scalars become attributes, while Text, DefaultText and Points go through
 * WriteXMLValue. SaveToStream and LoadFromStream must keep the same field order, and they pack
 * both strings into a single value.
 */
using System;
using System.Xml;
using System.IO;
using System.Drawing;
using SyteVik.Data;

namespace SyteVik.Graph{  
public class GrpCell:DataPacket
{
    private int _GrpId;
       [XmlAttrib]
            public int GrpId
            {
                get { return _GrpId; }
                set { _GrpId = value; }
            }
	
       private int _BlockNum;
       [XmlAttrib]
            public int BlockNum
            {
                get { return _BlockNum ; }
                set { _BlockNum  = value; }
            }
            			

            private string _Name ;  //符号名
       [XmlAttrib]
            public string Name
            {
                get { return _Name ; }
                set { _Name  = value; }
            }
            /// <summary>
            /// Kept as a byte. XMLEncode widens it to short and XMLDecode reads it through an int,
            /// so in XML it appears as a plain number.
            /// </summary>
            private byte _atype;
       [XmlAttrib]
            public byte atype  //绘制类型    2：单位插入值，1：坐标插入值，0：相对偏移值，3：输出注记
            {
                get { return _atype ; }
                set { _atype  = value; }
            }
            private double _ax ;//坐标1       
       [XmlAttrib]
            public double ax
            {
                get { return _ax ; }
                set { _ax  = value; }
            }
            private double _ay;//坐标2      
       [XmlAttrib]
            public double ay
            {
                get { return _ay; }
                set { _ay = value; }
            }
            private double _ax1;//坐标3      
       [XmlAttrib]
            public double ax1
            {
                get { return _ax1; }
                set { _ax1 = value; }
            }
            private double _ay1;//坐标4      
       [XmlAttrib]
            public double ay1
            {
                get { return _ay1; }
                set { _ay1 = value; }
            }
            private double _aval ;// 值一
       [XmlAttrib]
            public double aval
            {
                get { return _aval ; }
                set { _aval  = value; }
            }
            private double _rval ;// 值二
       [XmlAttrib]
            public double rval
            {
                get { return _rval; }
                set { _rval = value; }
            }
               private int _ival ;// 值三
       [XmlAttrib]
            public int ival
            {
                get { return _ival ; }
                set { _ival  = value; }
            }
            private double _Width;//线宽
       [XmlAttrib]
            public double Width
            {
                get { return _Width; }
                set { _Width = value; }
            }
            private int _Color;//颜色
       [XmlAttrib]
            public int Color
            {
                get { return _Color; }
                set { _Color = value; }
            }
            private int _Style;//线型
       [XmlAttrib]
            public int Style
            {
                get { return _Style; }
                set { _Style = value; }
            }
            private string _FontName;//字体
       [XmlAttrib]
            public string FontName
            {
                get { return _FontName ; }
                set { _FontName  = value; }
            }
            private double _FontSize;//字号
       [XmlAttrib]
            public double FontSize
            {
                get { return _FontSize; }
                set { _FontSize = value; }
            }
            /// <summary>
            /// Text and DefaultText have no XmlAttrib marker. In XML they are written with
            /// WriteXMLValue rather than as attributes, and in the binary form they share one
            /// string.
            /// </summary>
            private string _Text;//注记文
            public string Text
            {
                get { return _Text; }
                set { _Text = value; }
            }
            private string _DefaultText;//注记缺省找值文
            public string DefaultText
            {
                get { return _DefaultText; }
                set { _DefaultText = value; }
            }

            private int _Status;
       [XmlAttrib]
            public int Status
            {
                get { return _Status; }
                set { _Status = value; }
            }
            /// <summary>
            /// Created once in the constructor. Clear, AssignFrom, XMLDecode and LoadFromStream
            /// then fill or empty it in place, so Points must be non-null when they run.
            /// </summary>
            private Point2DList _Points;

            public  Point2DList Points
            {
                get { return _Points; }
                set { _Points = value; }
            }

            /// <summary>
            /// Only the point list needs creating here; every other field starts at its type
            /// default, which is the same value Clear gives it.
            /// </summary>
            public GrpCell()
            {
                _Points = new Point2DList();
            }

            /// <summary>
            /// Resets the base packet first, then every field of this class to zero or null. Points
            /// is emptied rather than replaced, so any holder of that list sees it empty.
            /// </summary>
            public override void  Clear()
            {
                 base.Clear();
               _GrpId=0;
               _BlockNum = 0; 
               _Name = null;
               _atype = 0;
               _ax = 0; 
               _ay = 0; ;
               _ax1 = 0;
               _ay1 = 0;
               _aval = 0;
               _rval = 0;
               _ival = 0;
               _Width = 0;
               _Color = 0;
               _Style = 0;
               _FontName = null;
               _FontSize = 0;
               _Text = null;
               _DefaultText = null; 
               _Status = 0;
               _Points.Clear();
            }

            public override  void XMLEncode(XmlNode node)
            {
                // Base data is written before this class's fields, and XMLDecode follows the same
                // split by calling its base first.
                base.XMLEncode(node);
                DataPacket.WriteXmlAttrValue(node, "GrpId", _GrpId );
                DataPacket.WriteXmlAttrValue(node, "BlockNum", _BlockNum);
                DataPacket.WriteXmlAttrValue(node, "Name", _Name);
                DataPacket.WriteXmlAttrValue(node, "atype", (short)_atype);
                DataPacket.WriteXmlAttrValue(node, "ax", _ax);
                DataPacket.WriteXmlAttrValue(node, "ay", _ay);
                DataPacket.WriteXmlAttrValue(node, "ax1", _ax1);
                DataPacket.WriteXmlAttrValue(node, "ay1", _ay1);
                DataPacket.WriteXmlAttrValue(node, "aval", _aval);
                DataPacket.WriteXmlAttrValue(node, "rval", _rval);
                DataPacket.WriteXmlAttrValue(node, "ival", _ival);
                DataPacket.WriteXmlAttrValue(node, "Width", _Width);
                DataPacket.WriteXmlAttrValue(node, "Color", _Color);
                DataPacket.WriteXmlAttrValue(node, "Style", _Style);
                DataPacket.WriteXmlAttrValue(node, "FontName", _FontName);
                DataPacket.WriteXmlAttrValue(node, "FontSize", _FontSize);
                // Text, DefaultText and Points use WriteXMLValue while the rest use
                // WriteXmlAttrValue. XMLDecode pairs each name with the matching Read method.
                DataPacket.WriteXMLValue(node, "Text", _Text);
                DataPacket.WriteXMLValue(node, "DefaultText", _DefaultText);
                DataPacket.WriteXmlAttrValue(node, "Status", _Status);
                DataPacket.WriteXMLValue(node, "Points", _Points);

            }
            public override void  XMLDecode(XmlNode node)
            {
                base.XMLDecode(node);
                DataPacket.ReadXmlAttrValue(node, "GrpId", ref  _GrpId);
                DataPacket.ReadXmlAttrValue(node, "BlockNum", ref  _BlockNum);
                DataPacket.ReadXmlAttrValue(node, "Name", ref  _Name);
                // atype is read into an int and then narrowed. The cast keeps the low eight bits,
                // so 3 stays 3, while 300 would become 44 unless the build enables overflow
                // checking.
                int ai = 0;
                DataPacket.ReadXmlAttrValue(node, "atype", ref  ai );
                _atype =(byte) ai;
                DataPacket.ReadXmlAttrValue(node, "ax", ref  _ax);
                DataPacket.ReadXmlAttrValue(node, "ay", ref  _ay);
                DataPacket.ReadXmlAttrValue(node, "ax1", ref  _ax1);
                DataPacket.ReadXmlAttrValue(node, "ay1", ref  _ay1);
                DataPacket.ReadXmlAttrValue(node, "aval", ref  _aval);
                DataPacket.ReadXmlAttrValue(node, "rval", ref  _rval);
                DataPacket.ReadXmlAttrValue(node, "ival", ref  _ival);
                DataPacket.ReadXmlAttrValue(node, "Width", ref  _Width);
                DataPacket.ReadXmlAttrValue(node, "Color", ref  _Color);
                DataPacket.ReadXmlAttrValue(node, "Style", ref  _Style);
                DataPacket.ReadXmlAttrValue(node, "FontName", ref  _FontName);
                DataPacket.ReadXmlAttrValue(node, "FontSize", ref  _FontSize);
                DataPacket.ReadXMLValue(node, "Text", ref   _Text);
                DataPacket.ReadXMLValue(node, "DefaultText", ref  _DefaultText);
                DataPacket.ReadXmlAttrValue(node, "Status", ref  _Status);
                // Points is passed without ref, so the decoded points land in the list this cell
                // already holds.
                DataPacket.ReadXMLValue(node, "Points", _Points);
            }

            /// <summary>
            /// Copies field by field only when the source is a GrpCell. For any other DataPacket
            /// the as cast gives null and only the base part is updated, so this cell's own fields
            /// keep their values.
            /// </summary>
            public override void AssignFrom(DataPacket sou)
            {
                base.AssignFrom(sou);
                GrpCell la = sou as GrpCell ;
                if (la != null)
                {
                   _GrpId = la._GrpId;
                   _BlockNum = la._BlockNum;
                   _Name = la._Name;
                   _atype = la._atype;
                   _ax = la._ax;
                   _ay = la._ay;
                   _ax1 = la._ax1;
                   _ay1 = la._ay1;
                   _aval = la._aval;
                   _rval = la._rval;
                   _ival = la._ival;
                   _Width = la._Width;
                   _Color = la._Color;
                   _Style = la._Style;
                   _FontName = la._FontName;
                   _FontSize = la._FontSize;
                   _Text = la._Text;
                   _DefaultText = la._DefaultText;
                   _Status = la._Status;
                    // The points are copied into this cell's own list through AssignFrom instead
                    // of taking over the source's list object, so the two cells keep separate list
                    // objects.
                    _Points.AssignFrom(la._Points); 
                }
            }

            /// <summary>
            /// Writes the base data and then each field in a fixed order with BinSerial.
            /// LoadFromStream reads them back in exactly this order, so adding, removing or
            /// reordering a field here must be mirrored there, and it changes the layout of saved
            /// streams.
            /// </summary>
            public override void SaveToStream(Stream stream)
            {
                 base.SaveToStream(stream);
                 BinSerial.WriteToStream(stream, _GrpId);
                 BinSerial.WriteToStream(stream, _BlockNum);
                 BinSerial.WriteToStream(stream, _Name);
                 BinSerial.WriteToStream(stream, _atype);
                BinSerial.WriteToStream(stream, _ax);
                BinSerial.WriteToStream(stream, _ay);
                BinSerial.WriteToStream(stream, _ax1);
                BinSerial.WriteToStream(stream, _ay1);
                BinSerial.WriteToStream(stream, _aval);
                BinSerial.WriteToStream(stream, _rval);
                BinSerial.WriteToStream(stream, _ival);
                 BinSerial.WriteToStream(stream, _Width);
                 BinSerial.WriteToStream(stream, _Color);
                 BinSerial.WriteToStream(stream, _Style);
                 BinSerial.WriteToStream(stream, _FontName);
                 BinSerial.WriteToStream(stream, _FontSize);
                 // Text and DefaultText are stored as one string joined by a carriage return, e.g.
                 // "A" and "B" become "A\rB". LoadFromStream splits at the last '\r', so Text may
                 // hold line breaks but DefaultText may not.
                 BinSerial.WriteToStream(stream, _Text + "\r" + _DefaultText);
                 BinSerial.WriteToStream(stream, _Status);
                 BinSerial.WriteToStream(stream, _Points);

            }
            /// <summary>
            /// Reverses SaveToStream step by step. Each out read overwrites its field, so the
            /// stream position must line up with what SaveToStream produced.
            /// </summary>
            public override void LoadFromStream(Stream stream)
            {
                base.LoadFromStream(stream);

                 BinSerial.ReadFromStream(stream,out _GrpId );
                 BinSerial.ReadFromStream(stream, out _BlockNum);
                 BinSerial.ReadFromStream(stream, out _Name);
                 BinSerial.ReadFromStream(stream, out _atype);
                 BinSerial.ReadFromStream(stream, out _ax);
                 BinSerial.ReadFromStream(stream, out _ay);
                 BinSerial.ReadFromStream(stream, out _ax1);
                 BinSerial.ReadFromStream(stream, out _ay1);
                 BinSerial.ReadFromStream(stream, out _aval);
                 BinSerial.ReadFromStream(stream, out _rval);
                 BinSerial.ReadFromStream(stream, out _ival);
                 BinSerial.ReadFromStream(stream, out _Width);
                 BinSerial.ReadFromStream(stream, out _Color);
                 BinSerial.ReadFromStream(stream, out _Style);
                 BinSerial.ReadFromStream(stream, out _FontName);
                 BinSerial.ReadFromStream(stream, out _FontSize);
                 string ss;
                 BinSerial.ReadFromStream(stream,out ss);
                 // Everything before the last '\r' is Text and the rest is DefaultText. Null
                 // values come back as empty strings, because null + "\r" + null is just "\r".
                 int ii = ss.LastIndexOf('\r');
                 _Text = ss.Substring(0,ii);
                 // The length ss.Length - ii - 1 takes everything after the separator. For "A\r"
                 // it is 2 - 1 - 1 = 0, so DefaultText becomes empty.
                 _DefaultText = ss.Substring(ii + 1, ss.Length - ii - 1);
                
                 BinSerial.ReadFromStream(stream, out _Status);
                 // As in the XML path, the points are read into the existing list rather than a
                 // new one.
                 BinSerial.ReadFromStream(stream,  _Points);
                 
            }

  
    }
}
