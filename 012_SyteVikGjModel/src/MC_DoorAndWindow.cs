/*
 * Holds the dimensions of a combined door-and-window member on top of the base member data. There
 * are twelve doubles: door and window thickness and width, inward and outward opening values,
 * total lengths and KK lengths. Every persistence method first lets the base class handle its own
 * part and then handles these twelve fields, so in both XML and the binary stream they follow the
 * base data. Clear zeroes them, the XML methods store each under its property name, the stream
 * methods write and read them in one fixed order, and AssignFrom copies them from another instance
 * of this class.
 */
using SyteVik.Data;
using System.Xml;
using System.IO;

namespace SyteVik.GjModel
{
    /// <summary>
    /// 门窗和限位器合一的构件
    /// </summary>
    public class MC_DoorAndWindow : GoujMC_Base
    {
        #region 变量
        /// <summary>
        /// This and every field below is a plain backing field rather than an auto-property because
        /// XMLDecode and LoadFromStream pass it by ref, which C# allows for fields but not for
        /// properties.
        /// </summary>
        double _DoorThickness;

        /// <summary>
        /// 门厚
        /// </summary>
        public double DoorThickness
        {
            get { return _DoorThickness; }
            set { _DoorThickness = value; }
        }

        double _DoorWidth;

        /// <summary>
        /// 门宽
        /// </summary>
        public double DoorWidth
        {
            get { return _DoorWidth; }
            set { _DoorWidth = value; }
        }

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

        double _DoorInWidth;

        /// <summary>
        /// 门扇内开厚
        /// </summary>
        public double DoorInWidth
        {
            get { return _DoorInWidth; }
            set { _DoorInWidth = value; }
        }

        double _DoorOutWidth;

        /// <summary>
        /// 门扇外开厚
        /// </summary>
        public double DoorOutWidth
        {
            get { return _DoorOutWidth; }
            set { _DoorOutWidth = value; }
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

        /// <summary>
        /// The class stores the total and KK lengths as given and derives none from another, so any
        /// relation between a total length and its KK length is up to callers.
        /// </summary>
        double _DoorTotalLength;

        /// <summary>
        /// 门(开槽样式门段)总长
        /// </summary>
        public double DoorTotalLength
        {
            get { return _DoorTotalLength; }
            set { _DoorTotalLength = value; }
        }

        double _WindowTotalLength;

        /// <summary>
        /// 窗(开槽样式门段)总长
        /// </summary>
        public double WindowTotalLength
        {
            get { return _WindowTotalLength; }
            set { _WindowTotalLength = value; }
        }

        double _DoorKKLength;

        /// <summary>
        /// 门(开槽样式门段)开槽(铁)长度
        /// </summary>
        public double DoorKKLength
        {
            get { return _DoorKKLength; }
            set { _DoorKKLength = value; }
        }

        double _WindowKKLength;

        /// <summary>
        /// 窗(开槽样式门段)开槽(铁)长度
        /// </summary>
        public double WindowKKLength
        {
            get { return _WindowKKLength; }
            set { _WindowKKLength = value; }
        } 
        #endregion

        #region 函数

        /// <summary>
        /// The base reset runs first so inherited state is cleared too, then all twelve dimensions
        /// go back to 0, the same value a freshly created instance holds by default.
        /// </summary>
        public override void Clear()
        {
 	        base.Clear();
            _DoorThickness = 0;
            _DoorWidth = 0;
            _WindowThickness = 0;
            _WindowWidth = 0;
            _DoorInWidth = 0;
            _DoorOutWidth = 0;
            _WindowInWidth = 0;
            _WindowOutWidth = 0;
            _DoorTotalLength = 0;
            _WindowTotalLength = 0;
            _DoorKKLength = 0;
            _WindowKKLength = 0;
        }

        /// <summary>
        /// The key strings here must stay identical to those used in XMLDecode, so that each value
        /// written is the one read back into the same field.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
 	        base.XMLEncode(node);
            DataPacket.WriteXMLValue(node,"DoorThickness",_DoorThickness);
            DataPacket.WriteXMLValue(node,"DoorWidth",_DoorWidth);
            DataPacket.WriteXMLValue(node,"WindowThickness",_WindowThickness);
            DataPacket.WriteXMLValue(node,"WindowWidth",_WindowWidth);
            DataPacket.WriteXMLValue(node,"DoorInWidth",_DoorInWidth);
            DataPacket.WriteXMLValue(node,"DoorOutWidth",_DoorOutWidth);
            DataPacket.WriteXMLValue(node,"WindowInWidth",_WindowInWidth);
            DataPacket.WriteXMLValue(node,"WindowOutWidth",_WindowOutWidth);
            DataPacket.WriteXMLValue(node, "DoorTotalLength", _DoorTotalLength);
            DataPacket.WriteXMLValue(node, "WindowTotalLength", _WindowTotalLength);
            DataPacket.WriteXMLValue(node, "DoorKKLength", _DoorKKLength);
            DataPacket.WriteXMLValue(node, "WindowKKLength", _WindowKKLength);
        }

        /// <summary>
        /// The base class decodes its part before these twelve keys are read back by ref into the
        /// fields.
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
 	        base.XMLDecode(node);
            DataPacket.ReadXMLValue(node,"DoorThickness",ref _DoorThickness);
            DataPacket.ReadXMLValue(node,"DoorWidth",ref _DoorWidth);
            DataPacket.ReadXMLValue(node,"WindowThickness",ref _WindowThickness);
            DataPacket.ReadXMLValue(node,"WindowWidth",ref _WindowWidth);
            DataPacket.ReadXMLValue(node,"DoorInWidth",ref _DoorInWidth);
            DataPacket.ReadXMLValue(node,"DoorOutWidth",ref _DoorOutWidth);
            DataPacket.ReadXMLValue(node,"WindowInWidth",ref _WindowInWidth);
            DataPacket.ReadXMLValue(node,"WindowOutWidth",ref _WindowOutWidth);
            DataPacket.ReadXMLValue(node, "DoorTotalLength", ref _DoorTotalLength);
            DataPacket.ReadXMLValue(node, "WindowTotalLength", ref _WindowTotalLength);
            DataPacket.ReadXMLValue(node, "DoorKKLength", ref _DoorKKLength);
            DataPacket.ReadXMLValue(node, "WindowKKLength", ref _WindowKKLength);
        }

        /// <summary>
        /// Base data is always copied, but the twelve dimensions are copied only when sou is an
        /// MC_DoorAndWindow or a subclass of it. For any other DataPacket the as-cast yields null
        /// and these fields keep their current values. For example, assigning from an MC_Window
        /// copies only what the base class copies, and WindowWidth here is left unchanged even
        /// though the source has a field of that name.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
 	        base.AssignFrom(sou);
            MC_DoorAndWindow tmp = sou as MC_DoorAndWindow;
            if(tmp != null)
            {
                _DoorThickness = tmp._DoorThickness;
                _DoorWidth = tmp._DoorWidth;
                _WindowThickness = tmp._WindowThickness;
                _WindowWidth = tmp._WindowWidth;
                _DoorInWidth = tmp._DoorInWidth;
                _DoorOutWidth = tmp._DoorOutWidth;
                _WindowInWidth = tmp._WindowInWidth;
                _WindowOutWidth = tmp._WindowOutWidth;
                _DoorTotalLength = tmp._DoorTotalLength;
                _WindowTotalLength = tmp._WindowTotalLength;
                _DoorKKLength = tmp._DoorKKLength;
                _WindowKKLength = tmp._WindowKKLength;
            }
        }

        /// <summary>
        /// No keys go into the stream, so the layout is positional: the base block, then
        /// DoorThickness through WindowKKLength as twelve doubles in exactly this order.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _DoorThickness);
            BinSerial.WriteToStream(stream, _DoorWidth);
            BinSerial.WriteToStream(stream, _WindowThickness);
            BinSerial.WriteToStream(stream, _WindowWidth);
            BinSerial.WriteToStream(stream, _DoorInWidth);
            BinSerial.WriteToStream(stream, _DoorOutWidth);
            BinSerial.WriteToStream(stream, _WindowInWidth);
            BinSerial.WriteToStream(stream, _WindowOutWidth);
            BinSerial.WriteToStream(stream, _DoorTotalLength);
            BinSerial.WriteToStream(stream, _WindowTotalLength);
            BinSerial.WriteToStream(stream, _DoorKKLength);
            BinSerial.WriteToStream(stream, _WindowKKLength);
        }

        /// <summary>
        /// The reads must follow the order SaveToStream writes, starting with the base block.
        /// Adding, removing or swapping a field on only one side shifts every later value; for
        /// example, swapping the first two reads would put the stored door thickness into
        /// _DoorWidth.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _DoorThickness);
            BinSerial.ReadFromStream(stream, ref _DoorWidth);
            BinSerial.ReadFromStream(stream, ref _WindowThickness);
            BinSerial.ReadFromStream(stream, ref _WindowWidth);
            BinSerial.ReadFromStream(stream, ref _DoorInWidth);
            BinSerial.ReadFromStream(stream, ref _DoorOutWidth);
            BinSerial.ReadFromStream(stream, ref _WindowInWidth);
            BinSerial.ReadFromStream(stream, ref _WindowOutWidth);
            BinSerial.ReadFromStream(stream, ref _DoorTotalLength);
            BinSerial.ReadFromStream(stream, ref _WindowTotalLength);
            BinSerial.ReadFromStream(stream, ref _DoorKKLength);
            BinSerial.ReadFromStream(stream, ref _WindowKKLength);
        } 
        #endregion
    }
}
