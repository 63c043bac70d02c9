/*
 * Holds the four sash dimensions of a window member on top of the base member data: thickness,
 * width, and the inward and outward opening values. Each method lets the base class handle its
 * part first and then deals with these four doubles. Clear zeroes them, the XML methods store each
 * under its property name, the stream methods write and read them in one fixed order, and
 * AssignFrom copies them from another MC_Window.
 */
using SyteVik.Data;
using System.Xml;
using System.IO;

namespace SyteVik.GjModel
{
    /// <summary>
    /// 窗扇构件
    /// </summary>
    public class MC_Window:GoujMC_Base
    {
        #region 变量

        double _WindowThickness;

        /// <summary>
        /// 窗扇厚
        /// </summary>
        public double WindowThickness
        {
            get { return _WindowThickness; }
            set { _WindowThickness = value; }
        }

        double _WindowWidth;

        /// <summary>
        /// 窗扇宽
        /// </summary>
        public double WindowWidth
        {
            get { return _WindowWidth; }
            set { _WindowWidth = value; }
        }

        double _WindowInWidth;

        /// <summary>
        /// 窗扇内开厚
        /// </summary>
        public double WindowInWidth
        {
            get { return _WindowInWidth; }
            set { _WindowInWidth = value; }
        }

        double _WindowOutWidth;

        /// <summary>
        /// 窗扇外开厚
        /// </summary>
        public double WindowOutWidth
        {
            get { return _WindowOutWidth; }
            set { _WindowOutWidth = value; }
        } 
        #endregion

        #region 函数


        /// <summary>
        /// After the base reset, all four sash values return to 0, matching a new instance.
        /// </summary>
        public override void Clear()
        {
 	        base.Clear();
            _WindowThickness = 0;
            _WindowWidth = 0;
            _WindowInWidth = 0;
            _WindowOutWidth = 0;
        }

        /// <summary>
        /// These key names must match the ones read in XMLDecode.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
 	        base.XMLEncode(node);
            DataPacket.WriteXMLValue(node,"WindowThickness",_WindowThickness);
            DataPacket.WriteXMLValue(node,"WindowWidth",_WindowWidth); 
            DataPacket.WriteXMLValue(node,"WindowInWidth",_WindowInWidth);
            DataPacket.WriteXMLValue(node,"WindowOutWidth",_WindowOutWidth);

        }

        public override void XMLDecode(XmlNode node)
        {
 	        base.XMLDecode(node);
            DataPacket.ReadXMLValue(node,"WindowThickness",ref _WindowThickness);
            DataPacket.ReadXMLValue(node,"WindowWidth",ref _WindowWidth); 
            DataPacket.ReadXMLValue(node,"WindowInWidth",ref _WindowInWidth);
            DataPacket.ReadXMLValue(node,"WindowOutWidth",ref _WindowOutWidth);

        }

        /// <summary>
        /// The four values are copied only from an MC_Window or a subclass. An MC_DoorAndWindow
        /// source is not an MC_Window, even though it has fields with the same names, so from it
        /// only base data is copied.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
 	        base.AssignFrom(sou);
            MC_Window tmp = sou as MC_Window;
            if(tmp != null)
            {
                _WindowThickness = tmp._WindowThickness;
                _WindowWidth = tmp._WindowWidth;            
                _WindowInWidth = tmp._WindowInWidth;
                _WindowOutWidth = tmp._WindowOutWidth;
            }
        }

        /// <summary>
        /// The stream layout is the base block followed by these four doubles in this order, with
        /// no keys.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
 	        base.SaveToStream(stream);
            BinSerial.WriteToStream(stream,_WindowThickness);
            BinSerial.WriteToStream(stream,_WindowWidth);
            BinSerial.WriteToStream(stream,_WindowInWidth);
            BinSerial.WriteToStream(stream,_WindowOutWidth);

        }

        /// <summary>
        /// The reads must follow exactly the order SaveToStream writes. A field added or moved on
        /// only one side misplaces every value after it.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
 	        base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream,ref _WindowThickness);
            BinSerial.ReadFromStream(stream,ref _WindowWidth);
            BinSerial.ReadFromStream(stream,ref _WindowInWidth);
            BinSerial.ReadFromStream(stream,ref _WindowOutWidth);

        } 
        #endregion
   }
}
