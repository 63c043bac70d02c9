///
///@file basis_JSKbase.cs
///@brief 定义 basis_JSKbase 数据体类
///

using System;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using SyteVik.Graph;
using SyteVik.GjModel;
namespace SyteVik.GjModel
{
    /// <summary>
    /// Each lifecycle method walks the same field sequence: Clear, XMLEncode/XMLDecode, AssignFrom
    /// and SaveToStream/LoadFromStream. A field added to the class has to be added to all six, and
    /// in the same place in the two binary methods.
    /// </summary>
    public class basis_JSKbase : GoujDotBase
    {
        /// <summary>
        /// Every member that is an object is allocated here because the methods below call into
        /// them in place rather than creating them. Strings start as null and the doubles and flag
        /// as zero/false, which matches what Clear produces. The one exception is _RecordFP, a
        /// Point2D, which is only zeroed.
        /// </summary>
        public basis_JSKbase()
        {
            _Jm=new JointPart();
            _FpXss=new Point2DList();
            _Line=new Entity();
            _NodeSetting=new JSK_NodeSet();
            _calcSetting=new BasisjskCalcSet();
            _QtGj=new QtGujinList();
            _RecordFP=new Point2D();
        }
        /// <summary>
        /// Each XML key is the field name without the leading underscore, not the property name.
        /// For example, _Hd is stored as "Hd" while its property is HeadDistance, and _X_xmgj is
        /// stored as "X_xmgj" under XMainRebar.
        /// </summary>
        private JointPart _Jm; 
        private Double _SizeX; 
        private Double _SizeY; 
        private Double _BottomExL; 
        private Double _Hd; 
        /// <summary>
        /// From here most settings are strings; this class only stores, copies and serializes them
        /// and never parses them.
        /// </summary>
        private String _TopHeight; 
        private String _fpxs; 
        private String _xGj; 
        private String _yGj; 
        private String _XxGj; 
        private String _XyGj; 
        private String _kbSpj; 
        private String _xmgj; 
        /// <summary>
        /// This flag is the only bool member; Clear sets it to false and the binary form writes it
        /// right after _xmgj.
        /// </summary>
        private Boolean _qbdtxgj; 
        private Point2DList _FpXss; 
        private String _fpfs; 
        private String _fpWid; 
        private Entity _Line; 
        private JSK_NodeSet _NodeSetting; 
        private BasisjskCalcSet _calcSetting; 
        private String _X_xmgj; 
        private String _Y_xmgj; 
        private QtGujinList _QtGj; 
        private Point2D _RecordFP; 
        /// <summary>
        /// Setters replace the held object rather than copying into it. Clear and AssignFrom call
        /// methods on these members directly, so a null assigned through any object-typed setter
        /// makes them throw.
        /// </summary>
        public  JointPart Joints { get { return _Jm; } set{ _Jm=value;} }
        /// <summary>@brief X向净长</summary>
        public  Double SizeX { get { return _SizeX; } set{ _SizeX=value;} }
        /// <summary>@brief Y向净长</summary>
        public  Double SizeY { get { return _SizeY; } set{ _SizeY=value;} }
        /// <summary>@brief 底部延出长</summary>
        public  Double BottomExL { get { return _BottomExL; } set{ _BottomExL=value;} }
        public  Double HeadDistance { get { return _Hd; } set{ _Hd=value;} }
        public  String TopHeight { get { return _TopHeight; } set{ _TopHeight=value;} }
        public  String FpStyle { get { return _fpxs; } set{ _fpxs=value;} }
        public  String XRebar { get { return _xGj; } set{ _xGj=value;} }
        public  String YRebar { get { return _yGj; } set{ _yGj=value;} }
        public  String XxRebar { get { return _XxGj; } set{ _XxGj=value;} }
        public  String XyRebar { get { return _XyGj; } set{ _XyGj=value;} }
        public  String KbSpacing { get { return _kbSpj; } set{ _kbSpj=value;} }
        public  String MainRebar { get { return _xmgj; } set{ _xmgj=value;} }
        public  Boolean TopRebarEnabled { get { return _qbdtxgj; } set{ _qbdtxgj=value;} }
        public Point2DList FpPoints { get { return _FpXss; } set{_FpXss=value;} }
        public  String FpFormat { get { return _fpfs; } set{ _fpfs=value;} }
        public  String FpWidth { get { return _fpWid; } set{ _fpWid=value;} }
        /// <summary>
        /// After LoadFromStream, _Line refers to whatever object Primary.ReadFromStreamExNull
        /// produced, not to the instance set here or created in the constructor. A reference taken
        /// before loading therefore no longer tracks the field.
        /// </summary>
        public  Entity Line { get { return _Line; } set{ _Line=value;} }
        public  JSK_NodeSet NodeSetting { get { return _NodeSetting; } set{ _NodeSetting=value;} }
        public  BasisjskCalcSet calcSetting { get { return _calcSetting; } set{ _calcSetting=value;} }
        public  String XMainRebar { get { return _X_xmgj; } set{ _X_xmgj=value;} }
        public  String YMainRebar { get { return _Y_xmgj; } set{ _Y_xmgj=value;} }
        public  QtGujinList OtherRebars { get { return _QtGj; } set{ _QtGj=value;} }
        /// <summary>
        /// Point2D is a struct, so the getter returns a copy. Changing a member of the returned
        /// value leaves _RecordFP unchanged, so a new point has to be assigned through the setter.
        /// </summary>
        public  Point2D RecordFP { get { return _RecordFP; } set{ _RecordFP=value;} }
        /// <summary>
        /// 清空
        /// </summary>
        public override void Clear()
        {
            // The base part is reset first, then each member in declaration order. Nested objects
            // are cleared in place rather than reallocated, so outside references to them stay
            // attached.
            base.Clear();
            _Jm.Clear();
            // The doubles go to 0 and the strings to null, the same state a freshly constructed
            // instance has.
            _SizeX=0;
            _SizeY=0;
            _BottomExL=0;
            _Hd=0;
            _TopHeight=null;
            _fpxs=null;
            _xGj=null;
            _yGj=null;
            _XxGj=null;
            _XyGj=null;
            _kbSpj=null;
            _xmgj=null;
            // The list and the packet-typed members below are emptied through base-type casts,
            // which bind each call to the List<Point2D> or DataPacket Clear.
            _qbdtxgj=false;
            ((List<Point2D>)_FpXss).Clear();
            _fpfs=null;
            _fpWid=null;
            ((SyteVik.Data.DataPacket)_Line).Clear();
            _NodeSetting.Clear();
            _calcSetting.Clear();
            _X_xmgj=null;
            _Y_xmgj=null;
            ((SyteVik.Data.DataPacket)_QtGj).Clear();
            // The point is a Point2D struct: Clear zeroes it in place and AssignFrom copies the
            // source's value.
            _RecordFP.Clear();
        }
        /// <summary>
        /// Obj -> XML
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            // The base part is written first, then each member under its key in declaration order.
            // Object members go through the inherited WriteXMLValue overloads, just like strings
            // and numbers.
            base.XMLEncode(node);
            WriteXMLValue(node,"Jm",_Jm);
            WriteXMLValue(node,"SizeX",_SizeX);
            WriteXMLValue(node,"SizeY",_SizeY);
            WriteXMLValue(node,"BottomExL",_BottomExL);
            WriteXMLValue(node,"Hd",_Hd);
            WriteXMLValue(node,"TopHeight",_TopHeight);
            WriteXMLValue(node,"fpxs",_fpxs);
            WriteXMLValue(node,"xGj",_xGj);
            WriteXMLValue(node,"yGj",_yGj);
            WriteXMLValue(node,"XxGj",_XxGj);
            WriteXMLValue(node,"XyGj",_XyGj);
            WriteXMLValue(node,"kbSpj",_kbSpj);
            WriteXMLValue(node,"xmgj",_xmgj);
            WriteXMLValue(node,"qbdtxgj",_qbdtxgj);
            WriteXMLValue(node,"FpXss",_FpXss);
            WriteXMLValue(node,"fpfs",_fpfs);
            WriteXMLValue(node,"fpWid",_fpWid);
            WriteXMLValue(node,"Line",_Line);
            WriteXMLValue(node,"NodeSetting",_NodeSetting);
            WriteXMLValue(node,"calcSetting",_calcSetting);
            WriteXMLValue(node,"X_xmgj",_X_xmgj);
            WriteXMLValue(node,"Y_xmgj",_Y_xmgj);
            WriteXMLValue(node,"QtGj",_QtGj);
            // RecordFP goes through GrpElement's static writer instead of the inherited overloads;
            // XMLDecode reads it back with the matching GrpElement.ReadXMLValue.
            GrpElement.WriteXMLValue(node,"RecordFP",_RecordFP);
        }
        /// <summary>
        /// XML -> OBJ
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
            // Strings, doubles and the flag are passed by ref so the reader can overwrite them.
            // Object members are passed by value, so they are filled in place and the field
            // references stay the same.
            base.XMLDecode(node);
            ReadXMLValue(node,"Jm",_Jm);
            ReadXMLValue(node,"SizeX",ref _SizeX);
            ReadXMLValue(node,"SizeY",ref _SizeY);
            ReadXMLValue(node,"BottomExL",ref _BottomExL);
            ReadXMLValue(node,"Hd",ref _Hd);
            ReadXMLValue(node,"TopHeight",ref _TopHeight);
            ReadXMLValue(node,"fpxs",ref _fpxs);
            ReadXMLValue(node,"xGj",ref _xGj);
            ReadXMLValue(node,"yGj",ref _yGj);
            ReadXMLValue(node,"XxGj",ref _XxGj);
            ReadXMLValue(node,"XyGj",ref _XyGj);
            ReadXMLValue(node,"kbSpj",ref _kbSpj);
            ReadXMLValue(node,"xmgj",ref _xmgj);
            ReadXMLValue(node,"qbdtxgj",ref _qbdtxgj);
            ReadXMLValue(node,"FpXss",_FpXss);
            ReadXMLValue(node,"fpfs",ref _fpfs);
            ReadXMLValue(node,"fpWid",ref _fpWid);
            ReadXMLValue(node,"Line",_Line);
            ReadXMLValue(node,"NodeSetting",_NodeSetting);
            ReadXMLValue(node,"calcSetting",_calcSetting);
            ReadXMLValue(node,"X_xmgj",ref _X_xmgj);
            ReadXMLValue(node,"Y_xmgj",ref _Y_xmgj);
            ReadXMLValue(node,"QtGj",_QtGj);
            // The point is passed by ref because it is a struct; passing it by value would fill
            // only a copy.
            GrpElement.ReadXMLValue(node,"RecordFP",ref _RecordFP);
        }
        /// <summary>
        /// 复制对象
        /// </summary>
        public override void AssignFrom(SyteVik.Data.DataPacket sou)
        {
            base.AssignFrom(sou);
            // If sou is some other DataPacket type, the as-cast yields null and only the base part
            // is copied; all fields here keep their old values.
            basis_JSKbase node=sou as basis_JSKbase;
            if(node!=null)
            {
                // Nested members copy through their own AssignFrom, so this instance keeps its own
                // objects. Strings and numbers are assigned directly, since strings are immutable.
                _Jm.AssignFrom(node._Jm);
                _SizeX=node._SizeX;
                _SizeY=node._SizeY;
                _BottomExL=node._BottomExL;
                _Hd=node._Hd;
                _TopHeight=node._TopHeight;
                _fpxs=node._fpxs;
                _xGj=node._xGj;
                _yGj=node._yGj;
                _XxGj=node._XxGj;
                _XyGj=node._XyGj;
                _kbSpj=node._kbSpj;
                _xmgj=node._xmgj;
                _qbdtxgj=node._qbdtxgj;
                _FpXss.AssignFrom(node._FpXss);
                _fpfs=node._fpfs;
                _fpWid=node._fpWid;
                ((SyteVik.Data.DataPacket)_Line).AssignFrom(node._Line);
                _NodeSetting.AssignFrom(node._NodeSetting);
                _calcSetting.AssignFrom(node._calcSetting);
                _X_xmgj=node._X_xmgj;
                _Y_xmgj=node._Y_xmgj;
                ((SyteVik.Data.DataPacket)_QtGj).AssignFrom(node._QtGj);
                // Plain assignment copies the Point2D value.
                _RecordFP=node._RecordFP;
            }
        }
        /// <summary>
        /// 串行化到二进制流
        /// </summary>
        public override void SaveToStream(System.IO.Stream stream)
        {
            // The binary layout has no keys, only position: base data, then the members in exactly
            // this order. LoadFromStream mirrors it, so inserting, removing or moving a write
            // shifts every later read, including reads of streams saved earlier.
            base.SaveToStream(stream);
            SyteVik.Data.BinSerial.WriteToStream(stream,_Jm);
            SyteVik.Data.BinSerial.WriteToStream(stream, _SizeX);
            SyteVik.Data.BinSerial.WriteToStream(stream, _SizeY);
            SyteVik.Data.BinSerial.WriteToStream(stream, _BottomExL);
            SyteVik.Data.BinSerial.WriteToStream(stream, _Hd);
            SyteVik.Data.BinSerial.WriteToStream(stream,_TopHeight);
            SyteVik.Data.BinSerial.WriteToStream(stream,_fpxs);
            SyteVik.Data.BinSerial.WriteToStream(stream,_xGj);
            SyteVik.Data.BinSerial.WriteToStream(stream,_yGj);
            SyteVik.Data.BinSerial.WriteToStream(stream,_XxGj);
            SyteVik.Data.BinSerial.WriteToStream(stream,_XyGj);
            SyteVik.Data.BinSerial.WriteToStream(stream,_kbSpj);
            SyteVik.Data.BinSerial.WriteToStream(stream,_xmgj);
            SyteVik.Data.BinSerial.WriteToStream(stream, _qbdtxgj);
            SyteVik.Data.BinSerial.WriteToStream(stream,_FpXss);
            SyteVik.Data.BinSerial.WriteToStream(stream,_fpfs);
            SyteVik.Data.BinSerial.WriteToStream(stream,_fpWid);
            // _Line is the only member written through Primary.WriteToStreamExNull; LoadFromStream
            // reads it with the paired Primary.ReadFromStreamExNull.
            Primary.WriteToStreamExNull(stream,_Line);
            SyteVik.Data.BinSerial.WriteToStream(stream,_NodeSetting);
            SyteVik.Data.BinSerial.WriteToStream(stream,_calcSetting);
            SyteVik.Data.BinSerial.WriteToStream(stream,_X_xmgj);
            SyteVik.Data.BinSerial.WriteToStream(stream,_Y_xmgj);
            SyteVik.Data.BinSerial.WriteToStream(stream,_QtGj);
            // The point is the last item in the stream, written by GrpElement rather than
            // BinSerial.
            GrpElement.WriteToStream(stream,_RecordFP);
        }
        /// <summary>
        /// 从二进制流反串行化
        /// </summary>
        public override void LoadFromStream(System.IO.Stream stream)
        {
            // The read order mirrors SaveToStream one-to-one, starting with the base data and
            // ending with the point.
            base.LoadFromStream(stream);
            SyteVik.Data.BinSerial.ReadFromStream(stream,_Jm);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _SizeX);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _SizeY);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _BottomExL);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Hd);
            SyteVik.Data.BinSerial.ReadFromStream(stream,ref _TopHeight);
            SyteVik.Data.BinSerial.ReadFromStream(stream,ref _fpxs);
            SyteVik.Data.BinSerial.ReadFromStream(stream,ref _xGj);
            SyteVik.Data.BinSerial.ReadFromStream(stream,ref _yGj);
            SyteVik.Data.BinSerial.ReadFromStream(stream,ref _XxGj);
            SyteVik.Data.BinSerial.ReadFromStream(stream,ref _XyGj);
            SyteVik.Data.BinSerial.ReadFromStream(stream,ref _kbSpj);
            SyteVik.Data.BinSerial.ReadFromStream(stream,ref _xmgj);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _qbdtxgj);
            SyteVik.Data.BinSerial.ReadFromStream(stream,_FpXss);
            SyteVik.Data.BinSerial.ReadFromStream(stream,ref _fpfs);
            SyteVik.Data.BinSerial.ReadFromStream(stream,ref _fpWid);
            // A ref argument must match the parameter type exactly, so _Line, typed Entity, cannot
            // be passed directly. The DataPacket temporary receives the result instead.
            SyteVik.Data.DataPacket tem=null;
            Primary.ReadFromStreamExNull(stream,ref tem);
            // If the produced packet is not an Entity, the cast throws InvalidCastException. If
            // tem is still null, the cast yields null and _Line becomes null.
            _Line=(Entity)tem;
            // Only _Line is replaced during loading; _NodeSetting and the members after it are
            // still read into the existing objects.
            SyteVik.Data.BinSerial.ReadFromStream(stream,_NodeSetting);
            SyteVik.Data.BinSerial.ReadFromStream(stream,_calcSetting);
            SyteVik.Data.BinSerial.ReadFromStream(stream,ref _X_xmgj);
            SyteVik.Data.BinSerial.ReadFromStream(stream,ref _Y_xmgj);
            SyteVik.Data.BinSerial.ReadFromStream(stream,_QtGj);
            // The point is a struct: it reads itself in place (X, Y, as GrpElement wrote it).
            _RecordFP.LoadFromStream(stream);
        }
    }
}
