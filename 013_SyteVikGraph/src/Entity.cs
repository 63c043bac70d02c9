/*
 * Defines drawable entities that add block, layer, colour, line weight, dash and line-type
 * attributes to Primary, plus two concrete kinds: an arc given by centre, radius and start and
 * sweep angles in degrees, and a text item with position, direction, size and style name. Every
 * Clear, XMLEncode/XMLDecode, AssignFrom and SaveToStream/LoadFromStream override calls the base
 * version first and then handles its own fields. A subclass's data therefore always follows its
 * parent's in a stream, and each Load must read fields in exactly the order its Save wrote them.
 * The bounding rectangle is built lazily: Range rebuilds it through the virtual CheckRange only
 * while Changed reports true, and Arc overrides CheckRange to cover its end points and the axis
 * extremes it passes.
 */
using System;
using SyteVik.Data;
using System.IO;
using System.Xml;
using Teigha.Geometry;



namespace SyteVik.Graph
{
    /// <summary>
    /// Base for graph entities; the constructor starts every instance, subclasses included, with a
    /// fresh ByteColor, no line type, ColorMathodType.None and base Version 1011.
    /// </summary>
    public class Entity : Primary
    {
        private string _BlockName;
        private string _LayerName;
        private ByteColor _Color;
        private double _LineWeight;
        private bool _IsDash;
        private CADLineType _LineType;
        private ColorMathodType _ColorMathod;

        /// <summary>
        /// Cached bounding rectangle; Range overwrites it only while Changed is true, otherwise the
        /// last stored value is returned as it stands.
        /// </summary>
        private ARect _range;
        /// <summary>
        /// Starts false, so until Changed is set Range returns _range without calling CheckRange.
        /// </summary>
        private bool _changed;
 
        public Entity()
        {
            _Color = new ByteColor();
            // A null line type is a valid state; SaveToStream writes a presence flag so
            // LoadFromStream knows whether a CADLineType follows.
            _LineType = null;
            _ColorMathod = ColorMathodType.None;
            base.Version = 1011;
        }

        public string BlockName
        {
            get { return _BlockName; }
            set { _BlockName = value; }
        }

        public string LayerName
        {
            get
            {
                return _LayerName;
            }
            set
            {
                _LayerName = value;
            }
        }

        public ByteColor Color
        {
            get
            {
                return _Color;
            }
            set
            {
                _Color = value;
            }
        }

        public double LineWeight
        {
            get { return _LineWeight; }
            set { _LineWeight = value; }
        }

        public bool IsDash
        {
            get { return _IsDash; }
            set { _IsDash = value; }
        }

        public CADLineType LineType
        {
            get { return _LineType; }
            set { _LineType = value; }
        }

        public ColorMathodType ColorMathod
        {
            get { return _ColorMathod; }
            set { _ColorMathod = value; }
        }

        /// <summary>
        /// Both accessors go through virtual methods, so a subclass can redefine what counts as
        /// changed without touching Range.
        /// </summary>
        public bool Changed
        {
            get { return GetChanged(); }
            set { SetChanged(value); }
        }

        /// <summary>
        /// 范围
        /// </summary>
        public ARect Range
        {
            get
            {
                // Each rebuild starts from ARect.Emtpy(), so the result holds only what CheckRange
                // adds; the base CheckRange adds nothing.
                if (this.Changed)
                {
                    _range = ARect.Emtpy();
                    CheckRange(ref _range);
                }
                return _range;
            }
        }

        protected virtual bool GetChanged()
        {
            return _changed;
        }

        //这样写扩展性会好一点
        protected virtual void SetChanged(bool value)
        {
            _changed = value;
        }

        /// <summary>
        /// Empty in the base class, so a rebuilt Range of a plain Entity is the empty rectangle;
        /// overrides grow range by calling ExpandTo on it.
        /// </summary>
        protected virtual void CheckRange(ref ARect range)
        {

        }

        /// <summary>
        /// 检查合法性
        /// 实体存在，可见等，没提供具体的实现
        /// </summary>
        /// <returns></returns>
        public virtual bool CheckValid()
        {
            // The base class reports every entity as invalid; Arc overrides this with its own
            // geometric test.
            return false;
        }

        public override void Clear()
        {
            base.Clear();
            _BlockName = null;
            _LayerName = null;
            // The colour object is cleared in place rather than replaced with a new ByteColor.
            _Color.Clear();
            _LineWeight = 0;
            _IsDash = false;
            this._LineType = null;
            _ColorMathod = ColorMathodType.None;
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            SyteVik.Data.DataPacket.WriteXMLValue(node, "BlockName", _BlockName);
            SyteVik.Data.DataPacket.WriteXMLValue(node, "LayerName", _LayerName);
            // Colour is written through Primary's overload, which stores its int value; XMLDecode
            // reads that int back into _Color.Color.
            Primary.WriteXMLValue(node, "Color", _Color);
            SyteVik.Data.DataPacket.WriteXMLValue(node, "LineWeight", _LineWeight);
            SyteVik.Data.DataPacket.WriteXMLValue(node, "IsDash", _IsDash);
            SyteVik.Data.DataPacket.WriteXMLValue(node, "LineType", _LineType);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            SyteVik.Data.DataPacket.ReadXMLValue(node, "BlockName", ref _BlockName);
            SyteVik.Data.DataPacket.ReadXMLValue(node, "LayerName", ref _LayerName);
            // The colour is read into a temporary int and then stored into the existing ByteColor;
            // if the element is missing, the colour becomes 0.
            Int32 val_color = 0;
            SyteVik.Data.DataPacket.ReadXMLValue(node, "Color", ref val_color);
            _Color.Color = val_color;
            SyteVik.Data.DataPacket.ReadXMLValue(node, "LineWeight", ref this._LineWeight);
            SyteVik.Data.DataPacket.ReadXMLValue(node, "IsDash", ref this._IsDash);
            SyteVik.Data.DataPacket.ReadXMLValue(node, "LineType", _LineType);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            // Entity fields are copied only when the source is an Entity; for any other DataPacket
            // only the base-class fields are copied.
            if (sou is Entity)
            {
                Entity ent = sou as Entity;
                _BlockName = ent._BlockName;
                _LayerName = ent._LayerName;
                _Color = ent._Color;
                _LineWeight = ent._LineWeight;
                _IsDash = ent._IsDash;
                // A null source line type clears this one; otherwise the source's contents go into
                // this entity's own CADLineType, created here if absent, rather than taking the
                // source's reference.
                if (ent._LineType == null)
                {
                    _LineType = null;
                }
                else
                {
                    if (_LineType == null)  _LineType = new CADLineType();
                    _LineType.AssignFrom(ent._LineType);  
                }
                
               _ColorMathod = ent._ColorMathod;
            }
        }

        /// <summary>
        /// Stream layout after the base data: BlockName, LayerName, colour int, LineWeight, IsDash,
        /// a bool for line-type presence, then the line type only when that bool is true.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _BlockName);
            BinSerial.WriteToStream(stream, _LayerName);
            BinSerial.WriteToStream(stream, _Color.Color);
            BinSerial.WriteToStream(stream, this._LineWeight);
            BinSerial.WriteToStream(stream, _IsDash);
           
            // Only the flag tells the reader whether line-type data follows, so it must be written
            // even when there is no line type.
            bool bLineType = this.LineType == null ? false : true;
            BinSerial.WriteToStream(stream, bLineType);
           if (bLineType)
               BinSerial.WriteToStream(stream, this._LineType);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, out _BlockName);
            BinSerial.ReadFromStream(stream, out _LayerName);
            // Primary's instance overload reads the colour int straight into _Color.Color.
            ReadFromStream(stream, out _Color);
            BinSerial.ReadFromStream(stream, out this._LineWeight);
            BinSerial.ReadFromStream(stream, out this._IsDash);
            // When the flag is false, nothing more is read and _LineType keeps whatever value it
            // already had.
            bool bRead;
            BinSerial.ReadFromStream(stream, out bRead);
             if (bRead) {
                 // A new CADLineType is created before reading, so the loaded data goes into a
                 // fresh object.
                 this._LineType = new CADLineType();
                 BinSerial.ReadFromStream(stream, this._LineType);
             }
            

        }

        /// <summary>
        /// 实体的长度
        /// </summary>
        /// <returns></returns>
        public virtual double Len()
        {
            // The base class has no length; calling Len on any type that does not override it,
            // Text included, throws an exception naming the runtime type.
            throw new System.Exception(string.Format("{0} Entity has no Len() Function", this.GetType().Name));

        }
    }

    /// <summary>
    /// Circular arc with angles in degrees: the start point lies at StartAngle from the +X
    /// direction and the end point at StartAngle + SweepAngle, so a negative sweep runs the other
    /// way.
    /// </summary>
    public class Arc : Entity
    {
        private Point2D _Center;
        private double _Radius;
        private double _StartAngle;
        private double _SweepAngle;

        public Arc()
        {
            _Center = new Point2D();
        }


        public override Int32 TypeId
        {
            get
            {
                // Overrides Primary.TypeId, which returns 0 in the base class.
                return 16003;
            }
        }


        public Point2D Center
        {
            get
            {
                return _Center;
            }
            set
            {
                _Center = value;
            }
        }

        public double Radius
        {
            get
            {
                return _Radius;
            }
            set
            {
                _Radius = value;
            }
        }


        public double StartAngle
        {
            get
            {
                return _StartAngle;
            }
            set
            {
                _StartAngle = value;
            }
        }

        public double SweepAngle
        {
            get
            {
                return _SweepAngle;
            }
            set
            {
                _SweepAngle = value;
            }
        }

        public override void Clear()
        {
            base.Clear();
            _Center.Clear();
            _Radius = 0;
            _StartAngle = 0;
            _SweepAngle = 0;
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "Center", _Center);
            SyteVik.Data.DataPacket.WriteXMLValue(node, "Radius", _Radius);
            SyteVik.Data.DataPacket.WriteXMLValue(node, "StartAngle", _StartAngle);
            SyteVik.Data.DataPacket.WriteXMLValue(node, "SweepAngle", _SweepAngle);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "Center", ref _Center);
            SyteVik.Data.DataPacket.ReadXMLValue(node, "Radius", ref _Radius);
            SyteVik.Data.DataPacket.ReadXMLValue(node, "StartAngle", ref _StartAngle);
            SyteVik.Data.DataPacket.ReadXMLValue(node , "SweepAngle", ref _SweepAngle);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            // Arc fields are copied only from another Arc; any other source still gets the Entity
            // and Primary fields copied by the base call.
            if (sou is Arc)
            {
                Arc t_para = sou as Arc;
                this._Center = t_para._Center;
                this._Radius = t_para._Radius;
                this._StartAngle = t_para._StartAngle;
                this._SweepAngle = t_para._SweepAngle;
            }
        }

        /// <summary>
        /// Writes the centre as two doubles through Primary.WriteToStream, then radius, start and
        /// sweep; LoadFromStream reads them in the same order.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            WriteToStream(stream, _Center);
            BinSerial.WriteToStream(stream, this._Radius);
            BinSerial.WriteToStream(stream, this._StartAngle);
            BinSerial.WriteToStream(stream, this._SweepAngle);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            ReadFromStream(stream, out _Center);
            BinSerial.ReadFromStream(stream, out this._Radius);
            BinSerial.ReadFromStream(stream, out this._StartAngle);
            BinSerial.ReadFromStream(stream, out this._SweepAngle);
        }

        public override bool CheckValid()
        {
            // Needs a radius that is positive and not near zero, and a sweep that is neither near
            // zero nor a full turn or more in either direction; sweep -90 passes, while 360 or
            // -400 fails.
            return Radius > 0 && !MathEx.IsZero(Radius) &&
                   !MathEx.IsZero(SweepAngle) && Math.Abs(SweepAngle) < 360;
        }

        /// <summary>
        /// Unit-vector components for 0, 90, 180 and 270 degrees: index i holds cos and sin of
        /// 90*i.
        /// </summary>
        double[] cosValue = new double[] { 1, 0, -1, 0 };
        double[] sinValue = new double[] { 0, 1, 0, -1 };
        protected override void CheckRange(ref ARect range)
        {
            // A line weight of 1 or less, or within tolerance of 1, is bounded by the centre line
            // alone. A thicker line is bounded by both its outer and inner edges: radius 10 with
            // weight 4 expands over radii 12 and 8.
            if (this.LineWeight < 1 || MathEx.IsEqual(this.LineWeight, 1))
            {
                ChangeArcRange(ref range, this.Radius);
            }
            else
            {
                ChangeArcRange(ref range, this.Radius + this.LineWeight / 2);
                ChangeArcRange(ref range, this.Radius - this.LineWeight / 2);
            }
        }

        /// <summary>
        /// Expands range by the start and end points at the given radius, then by each axis extreme
        /// the arc passes through. Example: start 45 with sweep 90 has both ends at y = cy +
        /// 0.707r, so the top point (cx, cy + r) at 90 degrees sets the true maximum Y.
        /// </summary>
        private void ChangeArcRange(ref ARect range, double radius)
        {
            // Degrees are converted to radians for Math.Cos and Math.Sin.
            double radStartAngle = this.StartAngle * Math.PI / 180;
            Point2D startPoint =   this.Center + new  Point2D (radius * Math.Cos(radStartAngle), radius * Math.Sin(radStartAngle));
            range.ExpandTo(startPoint);
            radStartAngle = (this.StartAngle + this.SweepAngle) * Math.PI / 180;
            startPoint = this.Center + new Point2D(radius * Math.Cos(radStartAngle), radius * Math.Sin(radStartAngle));
            range.ExpandTo(startPoint);
            for (int i = 0; i < cosValue.Length; i++)
            {
                // This variable now holds degrees (0, 90, 180, 270), matching the degree-valued
                // StartAngle and SweepAngle passed to IsAngleBetween.
                radStartAngle = 90 * i;
                if (MathEx.IsAngleBetween(radStartAngle, StartAngle, SweepAngle, MathEx.GLOBAL_EPS))
                {
                    startPoint = Center + new Point2D(radius * cosValue[i], radius * sinValue[i]);
                    range.ExpandTo(startPoint);
                }
            }
        }

        /// <summary>
        /// 起点
        /// </summary>
        /// <returns></returns>
        public Point2D GetStartPoint()
        {
            // Uses Radius only and ignores LineWeight, unlike CheckRange.
            double radStartAngle = this.StartAngle * Math.PI / 180;
            return this.Center + new Point2D (Math.Cos(radStartAngle),  Math.Sin(radStartAngle)) * this.Radius;
        }

        /// <summary>
        /// 终点
        /// </summary>
        /// <returns></returns>
        public Point2D GetEndPoint()
        {
            // The end angle is StartAngle + SweepAngle, so for a negative sweep the end lies
            // clockwise of the start.
            double radStartAngle = (this.StartAngle + this.SweepAngle) * Math.PI / 180;
            return this.Center + new Point2D(Math.Cos(radStartAngle), Math.Sin(radStartAngle)) * this.Radius;
        }

        /// <summary>
        /// 圆弧长度
        /// </summary>
        /// <returns></returns>
        public override double Len()
        {
            // Arc length is the sweep in radians times the radius, made positive: sweep -90 with
            // radius 2 gives π.
            return Math.Abs(this._SweepAngle / 180 * Math.PI * this.Radius);
        }
    }
    

    /// <summary>
    /// Text entity; only TextStyleName is written by XMLEncode and SaveToStream, so TextStyleObj is
    /// never restored by a load.
    /// </summary>
    public class Text : Entity
    {
        private string _Text;
        private Point2D _StartPoint;
        //文字的方向
        private Point2D _Vector;
        //垂直高度
        private double _Height;
        //宽度
        private double _Width;
        //文本样式的名称
        private string _TextStyleName;
        //文本样式 为null时用_TextStyleName。
        private TextStyle _TextStyleObj;

        public Text()
        {
            // Both points are created here, so Clear can reset them in place.
            _StartPoint = new Point2D();
            _Vector = new Point2D();
            _TextStyleObj = null;
        }

        public override Int32 TypeId
        {
            get
            {
                return 16007;
            }
        }

        public string TextVal
        {
            get
            {
                return _Text;
            }
            set
            {
                _Text = value;
            }
        }


        public Point2D StartPoint
        {
            get
            {
                return _StartPoint;
            }
            set
            {
                _StartPoint = value;
            }
        }

        public Point2D Vector
        {
            get
            {
                return _Vector;
            }
            set
            {
                _Vector = value;
            }
        }

        public double Height
        {
            get
            {
                return _Height;
            }
            set
            {
                _Height = value;
            }
        }

        public double Width
        {
            get
            {
                return _Width;
            }
            set
            {
                _Width = value;
            }
        }

        public string TextStyleName
        {
            get
            {
                return _TextStyleName;
            }
            set
            {
                _TextStyleName = value;
            }
        }

        public TextStyle TextStyleObj
        {
            get
            {
                return _TextStyleObj;
            }
            set
            {
                _TextStyleObj = value;
            }
        }

        public override void Clear()
        {
            base.Clear();
            _Text = null;
            _StartPoint.Clear();
            _Vector.Clear();
            _Height = 0;
            _Width = 0;
            _TextStyleName = null;
            _TextStyleObj = null;
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            SyteVik.Data.DataPacket.WriteXMLValue(node, "Text", _Text);
            Primary.WriteXMLValue(node, "StartPoint", _StartPoint);
            Primary.WriteXMLValue(node, "Vector", _Vector);
            SyteVik.Data.DataPacket.WriteXMLValue(node, "Height", _Height);
            SyteVik.Data.DataPacket.WriteXMLValue(node, "Width", _Width);
            SyteVik.Data.DataPacket.WriteXMLValue(node, "TextStyleName", _TextStyleName);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            SyteVik.Data.DataPacket.ReadXMLValue(node, "Text", ref  _Text);
            Primary.ReadXMLValue(node, "StartPoint", ref _StartPoint);
            Primary.ReadXMLValue(node, "Vector", ref _Vector);
            SyteVik.Data.DataPacket.ReadXMLValue(node, "Height", ref _Height);
            SyteVik.Data.DataPacket.ReadXMLValue(node, "Width", ref _Width);
            SyteVik.Data.DataPacket.ReadXMLValue(node, "TextStyleName", ref _TextStyleName);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            // Text fields are copied only from another Text; the style object travels along with
            // its name.
            if (sou is Text)
            {
                Text t_para = sou as Text;
                _Text = t_para._Text;
                _StartPoint = t_para._StartPoint;
                _Vector = t_para._Vector;
                _Height = t_para._Height;
                _Width = t_para._Width;
                _TextStyleName = t_para._TextStyleName;
                _TextStyleObj = t_para._TextStyleObj;
            }
        }

        /// <summary>
        /// Layout after the Entity data: text, start point, direction vector, height, width, style
        /// name; LoadFromStream must read them in this same order.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            SyteVik.Data.BinSerial.WriteToStream(stream, _Text);
            Primary.WriteToStream(stream, _StartPoint);
            Primary.WriteToStream(stream, _Vector);
            SyteVik.Data.BinSerial.WriteToStream(stream, _Height);
            SyteVik.Data.BinSerial.WriteToStream(stream, _Width);
            SyteVik.Data.BinSerial.WriteToStream(stream, _TextStyleName);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            SyteVik.Data.BinSerial.ReadFromStream(stream, out _Text);
            Primary.ReadFromStream(stream, out _StartPoint);
            Primary.ReadFromStream(stream, out _Vector);
            SyteVik.Data.BinSerial.ReadFromStream(stream, out _Height);
            SyteVik.Data.BinSerial.ReadFromStream(stream, out _Width);
            SyteVik.Data.BinSerial.ReadFromStream(stream, out _TextStyleName);
        }
    }
}
