/*
 * Holds the size data for one part of a stair: horizontal run, step length, step counts, panel
 * thicknesses, a height correction, a text value and a nested TxGouJian component, all as a
 * DataPacket. The state moves through four paths: Clear resets it, AssignFrom copies it from
 * another instance, XMLEncode and XMLDecode map each field to a named XML value, and SaveToStream
 * and LoadFromStream write and read it as a fixed binary sequence. Each path calls the base-class
 * version first, so inherited state is handled before these fields. The nested component is
 * created in the constructor and is afterwards cleared, copied into and decoded into in place
 * rather than replaced.
 */
using System.Xml;
using SyteVik.Data;

namespace SyteVik.GjModel
{
    /// <summary>
    /// 直梯梁数据
    /// </summary>
    public class Stair_XTD : DataPacket
    {
        #region - 字段设计 -

        double _HLength1;
        double _StepLength1;
        int _StepCount1;
        double _Thickness1;
        double _SDTBWidth1;
        double _XDTBWidth1;
        /// <summary>
        /// The only string field. Clear sets it to null, not to an empty string, and AssignFrom
        /// takes the source's reference, which is harmless because strings are immutable.
        /// </summary>
        string _ZXTDXGjInfo;
        double _ZDTBWidth1;
        int _OneStepCount1;
        int _TWoStepCount1;
        /// <summary>
        /// Serialized last in both the XML and the binary form, after the nested component.
        /// </summary>
        double _XStepTotalH;   //与楼梯的总高度差的修正值

        /// <summary>
        /// Must stay non-null. Clear, AssignFrom, XMLDecode and LoadFromStream all use it directly
        /// and never check or allocate it.
        /// </summary>
        TxGouJian _XTDGjCs;

        #endregion

        /// <summary>
        /// 创建一个楼梯梁数据包
        /// </summary>
        public Stair_XTD()
        {
            // Allocated up front because no other method creates this component. They all work on
            // the existing instance.
            _XTDGjCs = new TxGouJian();
        }

        #region - 属性 设计 -

        /// <summary>
        /// 表示上下踏步梯梁水平向的距离值(不包含平板梯梁)
        /// </summary>
        public double HLength1 
        {
            get { return _HLength1; }
            set { _HLength1 = value; }
        }

        /// <summary>
        /// 表示上下踏步梯的踩步长(包含踢面厚度值)
        /// </summary>
        public double StepLength1
        {
            get { return _StepLength1; }
            set { _StepLength1 = value; }
        }

        /// <summary>
        /// 上下踏步台阶数
        /// </summary>
        public int StepCount1
        {
            get { return _StepCount1; }
            set { _StepCount1 = value; }
        }

        /// <summary>
        /// 楼梯梁的厚度值
        /// </summary>
        public double Thickness1
        {
            get { return _Thickness1; }
            set { _Thickness1 = value; }
        }

        /// <summary>
        /// 上下踏步梯踏面面板厚度
        /// </summary>
        public double SDTBWidth1
        {
            get { return _SDTBWidth1; }
            set { _SDTBWidth1 = value; }
        }

        /// <summary>
        /// 是上下踏步处梯踢面面板厚度
        /// </summary>
        public double XDTBWidth1
        {
            get { return _XDTBWidth1; }
            set { _XDTBWidth1 = value; }
        }

        /// <summary>
        /// 上下踏步梯梯梁底部的构件信息
        /// </summary>
        public string ZXTDXGjInfo
        {
            get { return _ZXTDXGjInfo; }
            set { _ZXTDXGjInfo = value; }
        }

        /// <summary>
        /// 是上下踏步处梯踢面面板厚度
        /// </summary>
        public double ZDTBWidth1
        {
            get { return _ZDTBWidth1; }
            set { _ZDTBWidth1 = value; }
        }

        /// <summary>
        /// 上下踏步梯的一台阶数
        /// </summary>
        public int OneStepCount1
        {
            get { return _OneStepCount1; }
            set { _OneStepCount1 = value; }
        }

        /// <summary>
        /// 上下踏步梯的两台阶数
        /// </summary>
        public int TWoStepCount1
        {
            get { return _TWoStepCount1; }
            set { _TWoStepCount1 = value; }
        }

        /// <summary>
        /// 梯下梁结构构件构成
        /// </summary>
        public TxGouJian XTDGjCs
        {
            get { return _XTDGjCs; }
            set { _XTDGjCs = value; }
        }

        /// <summary>
        /// 与楼梯的总高度差的修正值。调整此值，可以使楼梯冲齐梯梁面
        /// </summary>
        public double XStepTotalH
        {
            get { return _XStepTotalH; }
            set { _XStepTotalH = value; }
        }

        #endregion

        #region - 函数用库 -

        /// <summary>
        /// 恢复缺省值
        /// </summary>
        public override void Clear()
        {
            // Base state is reset first. Then each number goes to 0 and the string to null. The
            // component is cleared in place, so the object returned by XTDGjCs stays the same
            // instance after a reset.
            base.Clear();
            _HLength1 = 0;
            _StepLength1 = 0;
            _StepCount1 = 0;
            _Thickness1 = 0;
            _SDTBWidth1 = 0;
            _XDTBWidth1 = 0;
            _ZXTDXGjInfo = null;
            _ZDTBWidth1 = 0;
            _OneStepCount1 = 0;
            _TWoStepCount1 = 0;
            _XTDGjCs.Clear();
            _XStepTotalH = 0;
        }

        #region - IXmlCode 成员 -

        /// <summary>
        /// XML编码
        /// </summary>
        public override void XMLEncode(System.Xml.XmlNode node)
        {
            // Each value is written under a key equal to its property name. XMLDecode reads the
            // same twelve keys, so a key renamed here has to be renamed there as well.
            base.XMLEncode(node);
            WriteXMLValue(node, "HLength1", _HLength1);
            WriteXMLValue(node, "StepLength1", _StepLength1);
            WriteXMLValue(node, "StepCount1", _StepCount1);
            WriteXMLValue(node, "Thickness1", _Thickness1);
            WriteXMLValue(node, "SDTBWidth1", _SDTBWidth1);
            WriteXMLValue(node, "XDTBWidth1", _XDTBWidth1);
            WriteXMLValue(node, "ZXTDXGjInfo", _ZXTDXGjInfo);
            WriteXMLValue(node, "ZDTBWidth1", _ZDTBWidth1);
            WriteXMLValue(node, "OneStepCount1", _OneStepCount1);
            WriteXMLValue(node, "TWoStepCount1", _TWoStepCount1);
            WriteXMLValue(node, "XTDGjCs", _XTDGjCs);
            WriteXMLValue(node, "XStepTotalH", _XStepTotalH);
        }

        /// <summary>
        /// XML解码
        /// </summary>
        public override void XMLDecode(System.Xml.XmlNode node)
        {
            // Scalars come back through ref, so the fields themselves are assigned. _XTDGjCs is
            // passed without ref, so its contents are decoded into the instance created in the
            // constructor.
            base.XMLDecode(node);
            ReadXMLValue(node, "HLength1", ref _HLength1);
            ReadXMLValue(node, "StepLength1", ref _StepLength1);
            ReadXMLValue(node, "StepCount1", ref _StepCount1);
            ReadXMLValue(node, "Thickness1", ref _Thickness1);
            ReadXMLValue(node, "SDTBWidth1", ref _SDTBWidth1);
            ReadXMLValue(node, "XDTBWidth1", ref _XDTBWidth1);
            ReadXMLValue(node, "ZXTDXGjInfo", ref _ZXTDXGjInfo);
            ReadXMLValue(node, "ZDTBWidth1", ref _ZDTBWidth1);
            ReadXMLValue(node, "OneStepCount1", ref _OneStepCount1);
            ReadXMLValue(node, "TWoStepCount1", ref _TWoStepCount1);
            ReadXMLValue(node, "XTDGjCs", _XTDGjCs);
            ReadXMLValue(node, "XStepTotalH", ref _XStepTotalH);
        }

        #endregion

        #region - IAssignment 成员 -

        /// <summary>
        /// 赋值
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            // The base copy runs for any DataPacket. The field copy below runs only when sou is a
            // Stair_XTD or a derived type. For any other packet type, only the base state is
            // copied and these fields keep their current values.
            base.AssignFrom(sou);
            Stair_XTD o = sou as Stair_XTD;
            if (o != null)
            {
                _HLength1 = o._HLength1;
                _StepLength1 = o._StepLength1;
                _StepCount1 = o._StepCount1;
                _Thickness1 = o._Thickness1;
                _SDTBWidth1 = o._SDTBWidth1;
                _XDTBWidth1 = o._XDTBWidth1;
                _ZXTDXGjInfo = o._ZXTDXGjInfo;
                _ZDTBWidth1 = o._ZDTBWidth1;
                _OneStepCount1 = o._OneStepCount1;
                _TWoStepCount1 = o._TWoStepCount1;
                // Copied through AssignFrom into this object's own component instead of taking the
                // source's reference, so the two stair parts do not end up holding the same
                // component object.
                _XTDGjCs.AssignFrom(o._XTDGjCs);
                _XStepTotalH = o._XStepTotalH;
            }
        }
        #endregion

        #region - IBinSerial 成员 -

        /// <summary>
        /// 保存到二进制数据流
        /// </summary>
        public override void SaveToStream(System.IO.Stream stream)
        {
            // Values are written one after another in a fixed order with no names or markers.
            // LoadFromStream reads them back in exactly this order. Adding, removing or reordering
            // a value here must be mirrored there, otherwise every later value is taken from the
            // wrong bytes.
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _HLength1);
            BinSerial.WriteToStream(stream, _StepLength1);
            BinSerial.WriteToStream(stream, _StepCount1);
            BinSerial.WriteToStream(stream, _Thickness1);
            BinSerial.WriteToStream(stream, _SDTBWidth1);
            BinSerial.WriteToStream(stream, _XDTBWidth1);
            BinSerial.WriteToStream(stream, _ZXTDXGjInfo);
            BinSerial.WriteToStream(stream, _ZDTBWidth1);
            BinSerial.WriteToStream(stream, _OneStepCount1);
            BinSerial.WriteToStream(stream, _TWoStepCount1);
            BinSerial.WriteToStream(stream, _XTDGjCs);
			// Last value in the sequence, matching its last place in LoadFromStream.
			BinSerial.WriteToStream(stream, _XStepTotalH);
        }

        /// <summary>
        /// 从二进制数据流读出
        /// </summary>
        public override void LoadFromStream(System.IO.Stream stream)
        {
            // Mirror of SaveToStream: base data first, then the same twelve values in the same
            // order and with the same types.
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _HLength1);
            BinSerial.ReadFromStream(stream, ref _StepLength1);
            BinSerial.ReadFromStream(stream, ref _StepCount1);
            BinSerial.ReadFromStream(stream, ref _Thickness1);
            BinSerial.ReadFromStream(stream, ref _SDTBWidth1);
            BinSerial.ReadFromStream(stream, ref _XDTBWidth1);
            BinSerial.ReadFromStream(stream, ref _ZXTDXGjInfo);
            BinSerial.ReadFromStream(stream, ref _ZDTBWidth1);
            BinSerial.ReadFromStream(stream, ref _OneStepCount1);
            BinSerial.ReadFromStream(stream, ref _TWoStepCount1);
            // The component is read into the existing instance, with no ref, so the field keeps
            // pointing at the same object.
            BinSerial.ReadFromStream(stream, _XTDGjCs);
			BinSerial.ReadFromStream(stream, ref _XStepTotalH);
        }

        #endregion

        #endregion

    }
}
