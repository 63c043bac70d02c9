/*
 * Holds the data for one cap component on top of UDefGoujBase: a JointPart, a calculation settings
 * object, a list of other bars, two doubles and a group of strings. Every override runs the base
 * version first and then handles these fields in one fixed sequence, so reset, XML, copy and
 * binary stream handling all cover the same set. The binary methods depend on SaveToStream and
 * LoadFromStream using the identical sequence, and the XML methods depend on matching key names.
 * None of these methods replaces a nested object; each one is cleared, filled or copied in place.
 */
using SyteVik.Data;
using System.Xml;

namespace SyteVik.GjModel
{
    /// <summary>
    /// 承台
    /// </summary>
    public class GoujCushionCap : UDefGoujBase
    {
        /// <summary>
        /// Clear, AssignFrom and the serializers call straight into this object, as they do for
        /// _CalcSettings and _OtherStirrups, so they rely on it being non-null; the setter accepts
        /// any value.
        /// </summary>
        private JointPart _Finish = new JointPart();
        public JointPart Finish
        {
            get { return _Finish; }
            set { _Finish = value; }
        }

        private double _Thickness = 0;
        /// <summary>
        /// 板厚
        /// </summary>
        public double Thickness
        {
            get { return _Thickness; }
            set { _Thickness = value; }
        }

        /// <summary>
        /// The rebar strings here and below are stored as given. Nothing in this class parses or
        /// checks them, and null is their cleared state.
        /// </summary>
        private string _BottomGj = null;
        /// <summary>
        /// 底钢筋
        /// </summary>
        public string BottomGj
        {
            get { return _BottomGj; }
            set { _BottomGj = value; }
        }

        private string _TopGj = null;
        /// <summary>
        /// 顶钢筋
        /// </summary>
        public string TopGj
        {
            get { return _TopGj; }
            set { _TopGj = value; }
        }


        private string _ColumnBand = null;
        public string ColumnBand
        {
            get { return _ColumnBand; }
            set { _ColumnBand = value; }
        }

        private string _CTGjInfo = null;
        /// <summary>
        /// 承台钢筋(要解析,混凝土中使用)
        /// </summary>
        public string CTGjInfo
        {
            get { return _CTGjInfo; }
            set { _CTGjInfo = value; }
        }

        private string _AverageMethod = null;
        public string AverageMethod
        {
            get { return _AverageMethod; }
            set { _AverageMethod = value; }
        }

        private string _ComponentBottomCover = null;
        public string ComponentBottomCover
        {
            get { return _ComponentBottomCover; }
            set { _ComponentBottomCover = value; }
        }


        /// <summary>
        /// X向钢筋
        /// </summary>
        private string _XDirectionPart = null;
        /// <summary>
        /// X向钢筋
        /// </summary>
        public string XDirectionPart
        {
            get { return _XDirectionPart; }
            set { _XDirectionPart = value; }
        }


        /// <summary>
        /// Y向钢筋
        /// </summary>
        private string _YDirectionPart = null;
        /// <summary>
        /// Y向钢筋
        /// </summary>
        public string YDirectionPart
        {
            get { return _YDirectionPart; }
            set { _YDirectionPart = value; }
        }


        /// <summary>
        /// 增添面厚度
        /// </summary>
        private double _ZTMThickness = 0;
        /// <summary>
        /// 增添面厚度
        /// </summary>
        public double ZTMThickness
        {
            get { return _ZTMThickness; }
            set { _ZTMThickness = value; }
        }

        /// <summary>
        /// 增添面高
        /// </summary>
        private string _ZTMHeight = null;
        /// <summary>
        /// 增添面高
        /// </summary>
        public string ZTMHeight
        {
            get { return _ZTMHeight; }
            set { _ZTMHeight = value; }
        }


        private basis_CTCalcSet _CalcSettings = new basis_CTCalcSet();
        /// <summary>
        /// 承台计算设置
        /// </summary>
        public basis_CTCalcSet CalcSettings
        {
            get { return _CalcSettings; }
            set { _CalcSettings = value; }
        }

        private QtGujinList _OtherStirrups = new QtGujinList();
        /// <summary>
        /// 其他钢筋
        /// </summary>
        public QtGujinList OtherStirrups
        {
            get { return _OtherStirrups; }
            set { _OtherStirrups = value; }
        }

        /// <summary>
        /// Returns every field to its initializer value: strings to null, doubles to 0, and the
        /// three nested objects cleared in place. The cast on the list's Clear binds that call to
        /// the Clear seen through DataPacket, not to any same-named member QtGujinList itself
        /// declares.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _Finish.Clear();
            _Thickness = 0;
            _BottomGj = null;
            _TopGj = null;
            _ColumnBand = null;
            _CTGjInfo = null;
            _AverageMethod = null;
            _ComponentBottomCover = null;
            _XDirectionPart = null;
            _YDirectionPart = null;
            _ZTMThickness = 0;
            _ZTMHeight = null;
            _CalcSettings.Clear();
            ((DataPacket)_OtherStirrups).Clear();
        }

        /// <summary>
        /// Writes the base data, then one XML value per field. Several keys differ from the
        /// property names: Finish is stored under "Jm", ColumnBand under "Gzj", AverageMethod under
        /// "Pjfs", ComponentBottomCover under "GjWpDy", XDirectionPart and YDirectionPart under
        /// "XGj" and "YGj", and OtherStirrups under "QtGj". Changing a key here without the same
        /// change in XMLDecode loses that field on reading.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "Jm", _Finish);
            DataPacket.WriteXMLValue(node, "Thickness", _Thickness);
            DataPacket.WriteXMLValue(node, "BottomGj", _BottomGj);
            DataPacket.WriteXMLValue(node, "TopGj", _TopGj);
            DataPacket.WriteXMLValue(node, "Gzj", _ColumnBand);
            DataPacket.WriteXMLValue(node, "CTGjInfo", _CTGjInfo);
            DataPacket.WriteXMLValue(node, "Pjfs", _AverageMethod);
            DataPacket.WriteXMLValue(node, "GjWpDy", _ComponentBottomCover);
            DataPacket.WriteXMLValue(node, "XGj", _XDirectionPart);
            DataPacket.WriteXMLValue(node, "YGj", _YDirectionPart);
            DataPacket.WriteXMLValue(node, "ZTMThickness", _ZTMThickness);
            DataPacket.WriteXMLValue(node, "ZTMHeight", _ZTMHeight);
            DataPacket.WriteXMLValue(node, "CalcSettings", _CalcSettings);
            DataPacket.WriteXMLValue(node, "QtGj", _OtherStirrups);
        }

        /// <summary>
        /// Scalar fields are passed by ref so the call can replace them. Nested objects are passed
        /// as they are and filled in place, so their references stay the same. Every key must match
        /// XMLEncode one for one.
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "Jm", _Finish);
            DataPacket.ReadXMLValue(node, "Thickness", ref _Thickness);
            DataPacket.ReadXMLValue(node, "BottomGj", ref _BottomGj);
            DataPacket.ReadXMLValue(node, "TopGj", ref _TopGj);
            DataPacket.ReadXMLValue(node, "Gzj", ref _ColumnBand);
            DataPacket.ReadXMLValue(node, "CTGjInfo", ref _CTGjInfo);
            DataPacket.ReadXMLValue(node, "Pjfs", ref _AverageMethod);
            DataPacket.ReadXMLValue(node, "GjWpDy", ref _ComponentBottomCover);
            DataPacket.ReadXMLValue(node, "XGj", ref _XDirectionPart);
            DataPacket.ReadXMLValue(node, "YGj", ref _YDirectionPart);
            DataPacket.ReadXMLValue(node, "ZTMThickness", ref _ZTMThickness);
            DataPacket.ReadXMLValue(node, "ZTMHeight", ref _ZTMHeight);
            DataPacket.ReadXMLValue(node, "CalcSettings", _CalcSettings);
            DataPacket.ReadXMLValue(node, "QtGj", _OtherStirrups);
        }

        /// <summary>
        /// Copies the base data first, then this type's fields only when the source is a
        /// GoujCushionCap or derives from it. For any other DataPacket the cast gives null, and
        /// these fields keep their current values; for example, a Thickness of 800 stays 800.
        /// Strings and doubles are assigned, while the nested objects copy through their own
        /// AssignFrom, so this instance keeps its own objects instead of sharing the source's.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            GoujCushionCap s = sou as GoujCushionCap;
            if (s != null)
            {
                _Finish.AssignFrom(s._Finish);
                _Thickness = s._Thickness;
                _BottomGj = s._BottomGj;
                _TopGj = s._TopGj;
                _ColumnBand = s._ColumnBand;
                _CTGjInfo = s._CTGjInfo;
                _AverageMethod = s._AverageMethod;
                _ComponentBottomCover = s._ComponentBottomCover;
                _XDirectionPart = s._XDirectionPart;
                _YDirectionPart = s._YDirectionPart;
                _ZTMThickness = s._ZTMThickness;
                _ZTMHeight = s._ZTMHeight;
                _CalcSettings.AssignFrom(s._CalcSettings);
                ((DataPacket)_OtherStirrups).AssignFrom(s._OtherStirrups);
            }
        }

        /// <summary>
        /// Appends the fields after the base data in a fixed order, with no names or keys, so a
        /// reader can locate each value only by its position.
        /// </summary>
        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Finish);
            BinSerial.WriteToStream(stream, _Thickness);
            BinSerial.WriteToStream(stream, _BottomGj);
            BinSerial.WriteToStream(stream, _TopGj);
            BinSerial.WriteToStream(stream, _ColumnBand);
            BinSerial.WriteToStream(stream, _CTGjInfo);
            BinSerial.WriteToStream(stream, _AverageMethod);
            BinSerial.WriteToStream(stream, _ComponentBottomCover);
            BinSerial.WriteToStream(stream, _XDirectionPart);
            BinSerial.WriteToStream(stream, _YDirectionPart);
            BinSerial.WriteToStream(stream, _ZTMThickness);
            BinSerial.WriteToStream(stream, _ZTMHeight);
            BinSerial.WriteToStream(stream, _CalcSettings);
            BinSerial.WriteToStream(stream, _OtherStirrups);
        }

        /// <summary>
        /// Must read in exactly SaveToStream's order: base data first, then Finish, Thickness and
        /// onward to OtherStirrups. If Thickness were read before Finish, it would take bytes
        /// written for Finish, and every later field would be misaligned.
        /// </summary>
        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, _Finish);
            BinSerial.ReadFromStream(stream, ref _Thickness);
            BinSerial.ReadFromStream(stream, ref _BottomGj);
            BinSerial.ReadFromStream(stream, ref _TopGj);
            BinSerial.ReadFromStream(stream, ref _ColumnBand);
            BinSerial.ReadFromStream(stream, ref _CTGjInfo);
            BinSerial.ReadFromStream(stream, ref _AverageMethod);
            BinSerial.ReadFromStream(stream, ref _ComponentBottomCover);
            BinSerial.ReadFromStream(stream, ref _XDirectionPart);
            BinSerial.ReadFromStream(stream, ref _YDirectionPart);
            BinSerial.ReadFromStream(stream, ref _ZTMThickness);
            BinSerial.ReadFromStream(stream, ref _ZTMHeight);
            BinSerial.ReadFromStream(stream, _CalcSettings);
            BinSerial.ReadFromStream(stream, _OtherStirrups);
        }
    }
}
