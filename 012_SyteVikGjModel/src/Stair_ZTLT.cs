/*
 * Aggregates one straight stair: its placement and railing values (angle in numeric and text form,
 * four points, elevations kept as text, armrest sizes, height corrections, a change flag, an
 * assembly count) plus child packets for its parts, a calculation-settings packet and a
 * QtGujinList. The constructor creates every child, and Clear, AssignFrom, XMLDecode and
 * LoadFromStream then work on those instances in place. Each of these paths first delegates to
 * GrpElement for inherited state. Point fields are handled apart from the rest: GrpElement point
 * helpers write them to XML and binary, and ReadPoint reads them back from binary. The binary save
 * and load sequences must list the same 23 values in the same order.
 */
using System.Xml;
using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
    /// <summary>
    /// 直梯梁踏楼梯的主体结构
    /// </summary>
    public class Stair_ZTLT : GrpElement
    {
        #region - 字段结构设计 -

        double _TijingWidth;
        double _ArmrestHigh;  //扶栏栏杆高度
        double _ArmrestMargin;  //这里的位置是从地梁面的位置开始计算。
        /// <summary>
        /// Stored as text beside the numeric _Angle. Nothing in this class converts one into the
        /// other, so code that sets one has to keep the other consistent.
        /// </summary>
        string _AngleNsz;   // 与 _Angle 对应

        double _ArmrestLength;  //扶栏长度
        /// <summary>
        /// Both elevations are kept as text, not numbers. Clear sets them to null.
        /// </summary>
        string _BottomHeight;   //底部标高
        string _TopHeight;   //顶部标高
        double _Angle;      //楼梯主方向与X轴之间的夹角值 CCW
        Point2D _InsertPoint;  //直梯的插入点
        /// <summary>
        /// Second insert point. It is serialized right after _InsertPoint, before _InsertPoint3D.
        /// </summary>
        Point2D _InsertPoint2D;       
            
        Point2D _InsertPoint3D;  //三维插入点
        Point2D _LineDir;  //表示直梯坐标系的X轴的方向

        double _TjxHeight;  //表示梯井段的修正高度值。它是踏步步数较多时相应造成的楼梯总高度的误差。用于修正与标高增量匹配的误差。

        Stair_STD _STD;
        Stair_XTD _XTD;
        Stair_TL _TL;
        Stair_LTPT _PT;

        bool _isChangeTD;  //标识如果没有进行踏步调整，则改变该值，如果进行了踏步的调整，则要需要还原化该值，使得第二次计算时，进行正常的取值。
        /// <summary>
        /// Distinct from _XTD.XStepTotalH. Each is stored and serialized separately, and this class
        /// never copies one into the other.
        /// </summary>
        double _StepTotalH; //实际值

        int _JHcs;  //装配次数

        /// <summary>
        /// Created in the constructor and afterwards only cleared, copied into, decoded into or
        /// read into, never reallocated here.
        /// </summary>
        ZTLTCalcSet _CalcSettings;

        Stair_TZ _TZ;
        /// <summary>
        /// Unlike the other children, this list is cleared and copied through a cast to DataPacket.
        /// </summary>
        QtGujinList _Qtgj;

        #endregion

        /// <summary>
        /// 创建一个直梯踏楼梯的主体结构
        /// </summary>
        public Stair_ZTLT()
        {
            // Every child packet is allocated here because none of the other methods create them;
            // they dereference these fields directly. The Point2D fields are not set here and keep
            // their default values until assigned or read.
            _STD = new Stair_STD();
            _XTD = new Stair_XTD();
            _TL = new Stair_TL();
            _PT = new Stair_LTPT();
            _CalcSettings = new ZTLTCalcSet();
            _TZ = new Stair_TZ();
            _Qtgj = new QtGujinList();
        }

        #region - 属性 设计 -

        /// <summary>
        /// 表示踢踏处的距离宽度。=0时，是完全踢面相连；否则不相连
        /// </summary>
		public double TijingWidth
        {
            get { return _TijingWidth; }
            set { _TijingWidth = value; }
        }

        /// <summary>
        /// 表示栏杆高度
        /// </summary>
        public double ArmrestHigh
        {
            get { return _ArmrestHigh; }
            set { _ArmrestHigh = value; }
        }

        /// <summary>
        /// 表示搂梯主体的外表面与栏杆的径向间隙值
        /// </summary>
        public double ArmrestMargin
        {
            get { return _ArmrestMargin; }
            set { _ArmrestMargin = value; }
        }

        /// <summary>
        /// 表示楼梯与已有墙或梁的夹角值，逆时平行方向 [_Angle][Nsz]
        /// </summary>
        public string AngleNsz
        {
            get { return _AngleNsz; }
            set { _AngleNsz = value; }
        }

        /// <summary>
        /// 表示扶手的长度
        /// </summary>
        public double ArmrestLength
        {
            get { return _ArmrestLength; }
            set { _ArmrestLength = value; }
        }

        /// <summary>
        /// 表示楼梯的底部梯梁底附加的标高。它的统一标准参考标高是地梁面与地面的距离
        /// </summary>
        public string BottomHeight
        {
            get { return _BottomHeight; }
            set { _BottomHeight = value; }
        }

        /// <summary>
        /// 表示楼梯的顶部梯梁顶部附加的标高。它的统一标准参考标高是地梁面与地面的距离
        /// </summary>
        public string TopHeight
        {
            get { return _TopHeight; }
            set { _TopHeight = value; }
        }

        /// <summary>
        /// 表示楼梯主方向相对于X坐标的方向角
        /// </summary>
        public double Angle
        {
            get { return _Angle; }
            set { _Angle = value; }
        }

        /// <summary>
        /// 表示直梯梁和地面搂梯包络的相交点
        /// </summary>
        public Point2D InsertPoint
        {
            get { return _InsertPoint; }
            set { _InsertPoint = value; }
        }

        /// <summary>
        /// 表示直梯梁和地面搂梯包络的相交点
        /// </summary>
        public Point2D InsertPoint2D
        {
            get { return _InsertPoint2D; }
            set { _InsertPoint2D = value; }
        }
        
        /// <summary>
        /// 表示直梯梁的插入点
        /// </summary>
        public Point2D InsertPoint3D
        {
            get { return _InsertPoint3D; }
            set { _InsertPoint3D = value; }
        }

        /// <summary>
        /// 表示直梯坐标系的X轴的方向
        /// </summary>
        public Point2D LineDir
        {
            get { return _LineDir; }
            set { _LineDir = value; }
        }

        /// <summary>
        /// 表示直梯井段的修正值
        /// </summary>
        public double TjxHeight
        {
            get { return _TjxHeight; }
            set { _TjxHeight = value; }
        }

        /// <summary>
        /// 上下踏步梯跳置结构信息
        /// </summary>
        public Stair_STD STD
        {
            get { return _STD; }
            set { _STD = value; }
        }

        /// <summary>
        /// 直梯梁结构信息
        /// </summary>
        public Stair_XTD XTD
        {
            get { return _XTD; }
            set { _XTD = value; }
        }

        /// <summary>
        /// 踢踏结构信息
        /// </summary>
        public Stair_TL TL
        {
            get { return _TL; }
            set { _TL = value; }
        }

        /// <summary>
        /// 下平台结构信息
        /// </summary>
        public Stair_LTPT PT 
        {
            get { return _PT; }
            set { _PT = value; }
        }

        /// <summary>
        /// 表示踏步有否改变。如果计算改变踏步数据，则此值为false
        /// </summary>
        public bool isChangeTD 
        {
            get
            {
                return _isChangeTD;
            }
            set
            {
                _isChangeTD = value;
            }
        }

        /// <summary>
        /// 踏步的总高度
        /// </summary>
        public double StepTotalH
        {
            get
            {
                return _StepTotalH;
            }
            set
            {
                _StepTotalH = value;
            }
        }

        /// <summary>
        /// 楼梯主体装配次数 = 1 正面装配 = 2 背面装配
        /// </summary>
        public int JHcs 
        {
            get
            {
                return _JHcs;
            }
            set
            {
                _JHcs = value;
            }
        }

        /// <summary>
        ///  楼梯参数集合
        /// </summary>
        public ZTLTCalcSet CalcSettings 
        {
            get
            {
                return _CalcSettings;
            }
            set
            {
                _CalcSettings = value;
            }
        }

        /// <summary>
        /// 内部的整体成型结构
        /// </summary>
        public Stair_TZ TZ
        {
            get { return _TZ; }
            set { _TZ = value; }
        }

        /// <summary>
        /// Exposes the list instance that Clear, AssignFrom and both serializers work on. Replacing
        /// it through the setter makes those methods act on the new list.
        /// </summary>
        public QtGujinList Qtgj
        {
            get { return _Qtgj; }
            set { _Qtgj = value; }
        }

        #endregion

        #region - 函数用库 -

        /// <summary>
        /// 恢复缺省值
        /// </summary>
        public override void Clear()
        {
            // Resets inherited state first. Then numbers go to 0, strings to null and the flag to
            // false. Each point and child packet is cleared in place, so objects handed out
            // earlier by the properties stay attached to this stair.
            base.Clear();
            _TijingWidth = 0;
            _ArmrestHigh = 0;
            _ArmrestMargin = 0;
            _AngleNsz = null;
            _ArmrestLength = 0;
            _BottomHeight = null;
            _TopHeight = null;
            _Angle = 0;
            // Points are reset through their own Clear rather than being assigned a new value.
            _InsertPoint.Clear();
            _InsertPoint2D.Clear();
            _InsertPoint3D.Clear();
            _LineDir.Clear();
            _TjxHeight = 0;
            _STD.Clear();
            _XTD.Clear();
            _TL.Clear();
            _PT.Clear();
            _isChangeTD = false;
            _StepTotalH = 0;
            // After a reset the assembly count is 0, which is neither of the values 1 or 2 that
            // the JHcs property describes.
            _JHcs = 0;
            _CalcSettings.Clear();
            _TZ.Clear();
            ((DataPacket)_Qtgj).Clear();
        }

        #region - IXmlCode 成员 -

        /// <summary>
        /// XML编码
        /// </summary>
        public override void XMLEncode(System.Xml.XmlNode node)
        {
            // Scalars go through WriteXMLValue, points through the GrpElement point overloads, and
            // children are passed as objects. Each key is the field name without its underscore,
            // and XMLDecode reads the same keys.
            base.XMLEncode(node);

            WriteXMLValue(node, "TijingWidth", _TijingWidth);
            WriteXMLValue(node, "ArmrestHigh", _ArmrestHigh);
            WriteXMLValue(node, "ArmrestMargin", _ArmrestMargin);
            WriteXMLValue(node, "AngleNsz", _AngleNsz);
            WriteXMLValue(node, "ArmrestLength", _ArmrestLength);
            WriteXMLValue(node, "BottomHeight", _BottomHeight);
            WriteXMLValue(node, "TopHeight", _TopHeight);
            WriteXMLValue(node, "Angle", _Angle);
            GrpElement.WriteXMLValue(node, "InsertPoint", _InsertPoint);
            GrpElement.WriteXMLValue(node, "InsertPoint2D", _InsertPoint2D);
            GrpElement.WriteXMLValue(node, "InsertPoint3D", _InsertPoint3D);
            GrpElement.WriteXMLValue(node, "LineDir", _LineDir);
            WriteXMLValue(node, "TjxHeight", _TjxHeight);
            WriteXMLValue(node, "STD", _STD);
            WriteXMLValue(node, "XTD", _XTD);
            WriteXMLValue(node, "TL", _TL);
            WriteXMLValue(node, "PT", _PT);
            WriteXMLValue(node, "isChangeTD", _isChangeTD);
            WriteXMLValue(node, "StepTotalH", _StepTotalH);
            WriteXMLValue(node, "JHcs", _JHcs);
            WriteXMLValue(node, "CalcSettings", _CalcSettings);  
            WriteXMLValue(node, "TZ", _TZ);
            WriteXMLValue(node, "Qtgj", _Qtgj);

        }

        /// <summary>
        /// XML解码
        /// </summary>
        public override void XMLDecode(System.Xml.XmlNode node)
        {
            // Scalars and points come back through ref and replace the fields. Children are passed
            // without ref, so their contents are decoded into the instances created in the
            // constructor.
            base.XMLDecode(node);

            ReadXMLValue(node, "TijingWidth", ref _TijingWidth);
            ReadXMLValue(node, "ArmrestHigh", ref _ArmrestHigh);
            ReadXMLValue(node, "ArmrestMargin", ref _ArmrestMargin);
            ReadXMLValue(node, "AngleNsz", ref _AngleNsz);
            ReadXMLValue(node, "ArmrestLength", ref _ArmrestLength);
            ReadXMLValue(node, "BottomHeight", ref _BottomHeight);
            ReadXMLValue(node, "TopHeight", ref _TopHeight);
            ReadXMLValue(node, "Angle", ref _Angle);
            GrpElement.ReadXMLValue(node, "InsertPoint", ref _InsertPoint);
            GrpElement.ReadXMLValue(node, "InsertPoint2D", ref _InsertPoint2D);
            GrpElement.ReadXMLValue(node, "InsertPoint3D", ref _InsertPoint3D);
            GrpElement.ReadXMLValue(node, "LineDir", ref _LineDir);
            ReadXMLValue(node, "TjxHeight", ref _TjxHeight);
            ReadXMLValue(node, "STD", _STD);
            ReadXMLValue(node, "XTD", _XTD);
            ReadXMLValue(node, "TL", _TL);
            ReadXMLValue(node, "PT", _PT);
            ReadXMLValue(node, "isChangeTD", ref _isChangeTD);
            ReadXMLValue(node, "StepTotalH", ref _StepTotalH);
            ReadXMLValue(node, "JHcs", ref _JHcs);
            ReadXMLValue(node, "CalcSettings", _CalcSettings);
            ReadXMLValue(node, "TZ", _TZ);
            ReadXMLValue(node, "Qtgj", _Qtgj);

        }

        #endregion

        #region - IAssignment 成员 -

        /// <summary>
        /// 赋值
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            // The base copy runs for any DataPacket. Fields are copied only when sou is a
            // Stair_ZTLT or a derived type; for any other type these fields keep their current
            // values.
            base.AssignFrom(sou);
            Stair_ZTLT o = sou as Stair_ZTLT;
            if (o != null)
            {
                _TijingWidth = o._TijingWidth;
                _ArmrestHigh = o._ArmrestHigh;
                _ArmrestMargin = o._ArmrestMargin;
                _AngleNsz = o._AngleNsz;
                _ArmrestLength = o._ArmrestLength;
                _BottomHeight = o._BottomHeight;
                _TopHeight = o._TopHeight;
                _Angle = o._Angle;
                // Points are taken by plain assignment. The child packets below go through
                // AssignFrom instead, so this stair keeps its own child instances rather than
                // sharing the source's.
                _InsertPoint = o._InsertPoint;
                _InsertPoint2D = o._InsertPoint2D;
                _InsertPoint3D = o._InsertPoint3D;
                _LineDir = o._LineDir;
                _TjxHeight = o._TjxHeight;
                _STD.AssignFrom(o._STD);
                _XTD.AssignFrom(o._XTD);
                _TL.AssignFrom(o._TL);
                _PT.AssignFrom(o._PT);
                _isChangeTD = o._isChangeTD;
                _StepTotalH = o._StepTotalH;
                _JHcs = o._JHcs;
                // The settings are copied into the existing packet, not shared, like the part
                // packets above.
                _CalcSettings.AssignFrom(o._CalcSettings);
                _TZ.AssignFrom(o._TZ);
                ((DataPacket)_Qtgj).AssignFrom(o._Qtgj);
            }
        }
        #endregion

        #region - IBinSerial 成员 -

        /// <summary>
        /// 保存到二进制数据流
        /// </summary>
        public override void SaveToStream(System.IO.Stream stream)
        {
            // Writes 23 values in a fixed order with no names. LoadFromStream reads them back in
            // exactly this order, so any change to this list must be made there in the same
            // position, or every value after it is read from the wrong bytes.
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _TijingWidth);
            BinSerial.WriteToStream(stream, _ArmrestHigh);
            BinSerial.WriteToStream(stream, _ArmrestMargin);
            BinSerial.WriteToStream(stream, _AngleNsz);
            BinSerial.WriteToStream(stream, _ArmrestLength);
            BinSerial.WriteToStream(stream, _BottomHeight);
            BinSerial.WriteToStream(stream, _TopHeight);
            BinSerial.WriteToStream(stream, _Angle);
            // Points use the GrpElement stream helper here. On load they come back through
            // ReadPoint at the same four positions.
            GrpElement.WriteToStream(stream, _InsertPoint);
            GrpElement.WriteToStream(stream, _InsertPoint2D);
            GrpElement.WriteToStream(stream, _InsertPoint3D);
            GrpElement.WriteToStream(stream, _LineDir);
            BinSerial.WriteToStream(stream, _TjxHeight);
            BinSerial.WriteToStream(stream, _STD);
            BinSerial.WriteToStream(stream, _XTD);
            BinSerial.WriteToStream(stream, _TL);
            BinSerial.WriteToStream(stream, _PT);
            BinSerial.WriteToStream(stream, _isChangeTD);
            BinSerial.WriteToStream(stream, _StepTotalH);
            BinSerial.WriteToStream(stream, _JHcs);
            BinSerial.WriteToStream(stream, _CalcSettings);
            BinSerial.WriteToStream(stream, _TZ);
            // The list is the last value in the sequence, matching its last place in
            // LoadFromStream.
            BinSerial.WriteToStream(stream, _Qtgj);
        }

        /// <summary>
        /// 从二进制数据流读出
        /// </summary>
        public override void LoadFromStream(System.IO.Stream stream)
        {
            // Mirror of SaveToStream: base data first, then the same 23 values in the same order
            // and with matching types.
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _TijingWidth);
            BinSerial.ReadFromStream(stream, ref _ArmrestHigh);
            BinSerial.ReadFromStream(stream, ref _ArmrestMargin);
            BinSerial.ReadFromStream(stream, ref _AngleNsz);
            BinSerial.ReadFromStream(stream, ref _ArmrestLength);
            BinSerial.ReadFromStream(stream, ref _BottomHeight);
            BinSerial.ReadFromStream(stream, ref _TopHeight);
            BinSerial.ReadFromStream(stream, ref _Angle);
            // Points are read through ReadPoint instead of a ref overload of
            // BinSerial.ReadFromStream; ReadPoint writes the result back into the field.
            ReadPoint(stream, ref _InsertPoint);
            ReadPoint(stream, ref _InsertPoint2D);
            ReadPoint(stream, ref _InsertPoint3D);
            ReadPoint(stream, ref _LineDir);
            BinSerial.ReadFromStream(stream, ref _TjxHeight);
            // Child packets are read into the instances created in the constructor, without ref,
            // so the fields keep pointing at the same objects.
            BinSerial.ReadFromStream(stream, _STD);
            BinSerial.ReadFromStream(stream, _XTD);
            BinSerial.ReadFromStream(stream, _TL);
            BinSerial.ReadFromStream(stream, _PT);
            BinSerial.ReadFromStream(stream, ref _isChangeTD);
            BinSerial.ReadFromStream(stream, ref _StepTotalH);
            BinSerial.ReadFromStream(stream, ref _JHcs);
            BinSerial.ReadFromStream(stream, _CalcSettings);
            BinSerial.ReadFromStream(stream, _TZ);
            BinSerial.ReadFromStream(stream, _Qtgj);
        }

        /// <summary>
        /// 从二进制数据流读出一个点
        /// </summary>
        private static void ReadPoint(System.IO.Stream stream, ref Point2D pt)
        {
            // The point is converted to IBinSerial so the general ReadFromStream overload can fill
            // it. The cast back and the assignment through ref then store the result in the
            // caller's field. This still works when the conversion makes a boxed copy, because the
            // value read into that copy is what gets stored back.
            IBinSerial box = pt;
            BinSerial.ReadFromStream(stream, box);
            pt = (Point2D)box;
        }

        #endregion

        #endregion

    }

}
