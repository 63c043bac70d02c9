/*
 * Defines two persistable records on the SyteVik.Data packet framework, plus a list type for the
 * second one. Each record keeps plain fields behind properties and overrides the same steps. Clear
 * resets the fields, XMLEncode and XMLDecode map them to named XML values, AssignFrom copies them
 * from another packet, and SaveToStream and LoadFromStream write and read a positional binary
 * form. Every override calls its base version first, so the base data comes before this class's
 * fields in both the XML node and the stream. The write and read method of each pair must use the
 * same tags and the same field order, or a saved record will not load back into the right fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections;
using SyteVik.Data;

namespace SyteVik.GjModel
{
   /// <summary>
   /// The constructor fixes the FileID, TableType, TableName and Version that identify this page.
   /// It also preallocates status with 32 bytes and RatioSeries with 20 doubles, so both are
   /// non-null on a new object.
   /// </summary>
   public class FloorInfo : SyteVik.Data.DataPageBase
   {
      private  double _WallDepthRatio;

        public  double WallDepthRatio
        {
            get { return _WallDepthRatio; }
            set { _WallDepthRatio = value; }
        }
        private  int _CellCount;

        public  int CellCount
        {
            get { return _CellCount; }
            set { _CellCount = value; }
        }
        private  double _CenterGap;

        public  double CenterGap
        {
            get { return _CenterGap; }
            set { _CenterGap = value; }
        }
        private  int _Id;

        public  int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private  string _SectionCode;

        public  string SectionCode
        {
            get { return _SectionCode; }
            set { _SectionCode = value; }
        }
        private  double _CentroidY;

        public  double CentroidY
        {
            get { return _CentroidY; }
            set { _CentroidY = value; }
        }
        /// <summary>
        /// The getter returns the stored array itself and the setter keeps the caller's array, so
        /// outside edits to that array change this record. The setter does not check the length, so
        /// the array may differ from the 32 bytes the constructor allocates.
        /// </summary>
        private  byte[] _status;

        public  byte[] status
        {
            get { return _status; }
            set { _status = value; }
        }
        private  string _gctype;

        public  string gctype
        {
            get { return _gctype; }
            set { _gctype = value; }
        }
        private  string _rems2;

        public  string rems2
        {
            get { return _rems2; }
            set { _rems2 = value; }
        }
        private  string _rems3;

        public  string rems3
        {
            get { return _rems3; }
            set { _rems3 = value; }
        }
        private  string _rems4;

        public  string rems4
        {
            get { return _rems4; }
            set { _rems4 = value; }
        }
        private  double _BaseGap;

        public  double BaseGap
        {
            get { return _BaseGap; }
            set { _BaseGap = value; }
        }
        /// <summary>
        /// This array has the same sharing rule as status: the property hands out and stores the
        /// live array, with no length check against the default of 20.
        /// </summary>
        private  double[] _RatioSeries;

        public  double[] RatioSeries
        {
            get { return _RatioSeries; }
            set { _RatioSeries = value; }
        }
        private  bool _IsExcluded;

        public  bool IsExcluded
        {
            get { return _IsExcluded; }
            set { _IsExcluded = value; }
        }

        public FloorInfo():base()
        {
         // These assignments run after base() has returned, so they overwrite whatever the base
         // constructor put in these members.
         this.FileID = "DEFPS";
         this.TableType = 608;
         this.TableName = "FLINFO";
         _status = new byte[32];
         _RatioSeries = new double[20];
         this.Version = 300;
        }

        #region 变量清理和赋值部分
        /// <summary>
        /// 将数据对象的变量恢复到初始状态。
        /// </summary>
        public override void Clear()
        {
            // The base state is reset first. The fields below then go back to the constructor's
            // starting values: zero, null, false and freshly sized arrays.
            base.Clear();
            _WallDepthRatio = 0;
            _CellCount = 0;
            _CenterGap = 0;
            _Id = 0;
            _SectionCode = null;
            _CentroidY = 0;
            // Clear allocates new arrays instead of zeroing the old ones. An array a caller
            // fetched earlier keeps its contents and is no longer tied to this record.
            _status = new byte[32];
            _gctype = null;
            _rems2 = null;
            _rems3 = null;
            _rems4 = null;
            _BaseGap = 0;
            _RatioSeries = new double[20];
            _IsExcluded=false;
        }
        #endregion

        #region XML序列化部分
        /// <summary>
        /// 将数据对象的变量编码到XML节点。
        /// </summary>
        public override void XMLEncode(System.Xml.XmlNode node)
        {
            // The XML tag strings are short and differ from the property names; for example,
            // CentroidY is stored under "myc". XMLDecode must use the identical strings, so
            // renaming a tag here alone stops the value from being read back.
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "wdpg", _WallDepthRatio);
            DataPacket.WriteXMLValue(node, "cs", _CellCount);
            DataPacket.WriteXMLValue(node, "cg", _CenterGap);
            DataPacket.WriteXMLValue(node, "Id", _Id);
            DataPacket.WriteXMLValue(node, "ch", _SectionCode);
            DataPacket.WriteXMLValue(node, "myc", _CentroidY);
            DataPacket.WriteXMLValue(node, "status", _status);
            DataPacket.WriteXMLValue(node, "gctype", _gctype);
            DataPacket.WriteXMLValue(node, "rems2", _rems2);
            DataPacket.WriteXMLValue(node, "rems3", _rems3);
            DataPacket.WriteXMLValue(node, "rems4", _rems4);
            DataPacket.WriteXMLValue(node, "bg", _BaseGap);
            DataPacket.WriteXMLValue(node, "remr", _RatioSeries);
            DataPacket.WriteXMLValue(node, "Kgwz", _IsExcluded);
        }

        /// <summary>
        /// 将指定的XML节点解码到数据对象的变量中。
        /// </summary>
        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            // Each value is read by ref straight into its backing field, so the property setters
            // are bypassed.
            DataPacket.ReadXMLValue(node, "wdpg", ref _WallDepthRatio);
            DataPacket.ReadXMLValue(node, "cs", ref _CellCount);
            DataPacket.ReadXMLValue(node, "cg", ref _CenterGap);
            DataPacket.ReadXMLValue(node, "Id", ref _Id);
            DataPacket.ReadXMLValue(node, "ch", ref _SectionCode);
            DataPacket.ReadXMLValue(node, "myc", ref _CentroidY);
            DataPacket.ReadXMLValue(node, "status", ref _status);
            DataPacket.ReadXMLValue(node, "gctype", ref _gctype);
            DataPacket.ReadXMLValue(node, "rems2", ref _rems2);
            DataPacket.ReadXMLValue(node, "rems3", ref _rems3);
            DataPacket.ReadXMLValue(node, "rems4", ref _rems4);
            DataPacket.ReadXMLValue(node, "bg", ref _BaseGap);
            DataPacket.ReadXMLValue(node, "remr", ref _RatioSeries);
            DataPacket.ReadXMLValue(node, "Kgwz", ref _IsExcluded);
        }
        #endregion

        #region 赋值拷贝函数
        /// <summary>
        /// 将源对象数据拷贝到本对象中。
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            // The base part is copied before the cast. When sou is not a FloorInfo, the as-cast
            // gives null and only the base part changes, and this class's fields keep their old
            // values.
            base.AssignFrom(sou);
            FloorInfo src = sou as FloorInfo;
            if (src != null)
            {
                _WallDepthRatio = src._WallDepthRatio;
                _CellCount = src._CellCount;
                _CenterGap = src._CenterGap;
                _Id = src._Id;
                // Strings are copied by reference. This needs no clone because .NET strings are
                // immutable.
                _SectionCode = src._SectionCode;
                _CentroidY = src._CentroidY;
                // Both arrays are cloned so the copy does not share buffers with the source, which
                // keeps later edits to one object from showing up in the other. A null source
                // array is copied as null.
                _status = src._status == null ? null : (byte[])src._status.Clone();
                _gctype = src._gctype;
                _rems2 = src._rems2;
                _rems3 = src._rems3;
                _rems4 = src._rems4;
                _BaseGap = src._BaseGap;
                // This clone has the same rule as status: the copy owns a separate array, and a
                // null source array stays null.
                _RatioSeries = src._RatioSeries == null ? null : (double[])src._RatioSeries.Clone();
                _IsExcluded = src._IsExcluded;
            }
        }
        #endregion

        #region 二进制数据序列化函数
		/// <summary>
		/// 将对象数据保存到指定的数据流中。
		/// </summary>
		public override void SaveToStream(Stream stream)
		{
			// The binary form is positional, with fields written one after another after the base
			// data. LoadFromStream must read the same sequence. A new field must be added at the
			// same place in both methods, because inserting one in the middle shifts every later
			// field in existing data.
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream, _WallDepthRatio);
			BinSerial.WriteToStream(stream, _CellCount);
			BinSerial.WriteToStream(stream, _CenterGap);
			BinSerial.WriteToStream(stream, _Id);
			BinSerial.WriteToStream(stream, _SectionCode);
			BinSerial.WriteToStream(stream, _CentroidY);
			BinSerial.WriteToStream(stream, _status);
			BinSerial.WriteToStream(stream, _gctype);
			BinSerial.WriteToStream(stream, _rems2);
			BinSerial.WriteToStream(stream, _rems3);
			BinSerial.WriteToStream(stream, _rems4);
			BinSerial.WriteToStream(stream, _BaseGap);
			BinSerial.WriteToStream(stream, _RatioSeries);
			BinSerial.WriteToStream(stream, _IsExcluded);
		}

		/// <summary>
		/// 从指定的数据流读取数据到当前的用于数据包的对象中。
		/// </summary>
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			// Each read picks its BinSerial overload from the type of the ref field. Changing a
			// field's type therefore changes what is read, and it must match the overload
			// SaveToStream uses for that field.
			BinSerial.ReadFromStream(stream, ref _WallDepthRatio);
			BinSerial.ReadFromStream(stream, ref _CellCount);
			BinSerial.ReadFromStream(stream, ref _CenterGap);
			BinSerial.ReadFromStream(stream, ref _Id);
			BinSerial.ReadFromStream(stream, ref _SectionCode);
			BinSerial.ReadFromStream(stream, ref _CentroidY);
			// The arrays are read whole, with the count SaveToStream wrote before them.
			BinSerial.ReadFromStream(stream, ref _status);
			BinSerial.ReadFromStream(stream, ref _gctype);
			BinSerial.ReadFromStream(stream, ref _rems2);
			BinSerial.ReadFromStream(stream, ref _rems3);
			BinSerial.ReadFromStream(stream, ref _rems4);
			BinSerial.ReadFromStream(stream, ref _BaseGap);
			BinSerial.ReadFromStream(stream, ref _RatioSeries);
			BinSerial.ReadFromStream(stream, ref _IsExcluded);
		}
		#endregion
   }

/// <summary>
/// 边坡数据
/// </summary>
public class FxjcBianpo : GoujianPara 
{

    #region 基本属性

    /// <summary>
    /// FxjcBianpo has no constructor of its own, so a new object starts with these fields at C#
    /// defaults (0 and null). Clear restores those same values.
    /// </summary>
    private int _BpType;

    public int BpType
    {
        get { return _BpType; }
        set { _BpType = value; }
    }
    private int _SegNum;

    public int SegNum
    {
        get { return _SegNum; }
        set { _SegNum = value; }
    }
    private double _BaseWidth1;

    public double BaseWidth1
    {
        get { return _BaseWidth1; }
        set { _BaseWidth1 = value; }
    }
    private double _BaseWidth2;

    public double BaseWidth2
    {
        get { return _BaseWidth2; }
        set { _BaseWidth2 = value; }
    }
    private double _Height1;

    public double Height1
    {
        get { return _Height1; }
        set { _Height1 = value; }
    }
    private double _ReferenceDepth;

    public double ReferenceDepth
    {
        get { return _ReferenceDepth; }
        set { _ReferenceDepth = value; }
    }
    private string _FlangeSpec;

    public string FlangeSpec
    {
        get { return _FlangeSpec; }
        set { _FlangeSpec = value; }
    }
    #endregion 基本属性

   /// <summary>
   /// 清除所有属性
   /// </summary>
   public override void Clear()
   {
      // The base reset runs first, then the seven fields of this class are zeroed or nulled.
      base.Clear();
      _BpType = 0;
      _SegNum = 0;
      _BaseWidth1 = 0;
      _BaseWidth2 = 0;
      _Height1 = 0;
      _ReferenceDepth = 0;
      _FlangeSpec = null;
   }

   #region IO操作及赋值操作
   /// <summary>
   /// XML形式保存文件
   /// </summary>
   /// <param name="node">xml节点对象</param>
   public override void XMLEncode(System.Xml.XmlNode node)
   {
      base.XMLEncode(node);

      // The stored tags do not all match the property names ("B1", "Jd", "Fbj" and so on).
      // Renaming a property must leave these strings alone, or the XML already written will no
      // longer match XMLDecode.
      DataPacket.WriteXMLValue(node, "BpType", _BpType);
      DataPacket.WriteXMLValue(node, "SegNum", _SegNum);
      DataPacket.WriteXMLValue(node, "B1", _BaseWidth1);
      DataPacket.WriteXMLValue(node, "B2", _BaseWidth2);
      DataPacket.WriteXMLValue(node, "H1", _Height1);
      DataPacket.WriteXMLValue(node, "Jd", _ReferenceDepth);
      DataPacket.WriteXMLValue(node, "Fbj", _FlangeSpec);

   }

   /// <summary>
   /// XML读文件
   /// </summary>
   /// <param name="node">xml节点对象</param>
   public override void XMLDecode(System.Xml.XmlNode node)
   {
      base.XMLDecode(node);

      // The tags here must stay identical to those in XMLEncode.
      DataPacket.ReadXMLValue(node, "BpType", ref _BpType);
      DataPacket.ReadXMLValue(node, "SegNum", ref _SegNum);
      DataPacket.ReadXMLValue(node, "B1", ref _BaseWidth1);
      DataPacket.ReadXMLValue(node, "B2", ref _BaseWidth2);
      DataPacket.ReadXMLValue(node, "H1", ref _Height1);
      DataPacket.ReadXMLValue(node, "Jd", ref _ReferenceDepth);
      DataPacket.ReadXMLValue(node, "Fbj", ref _FlangeSpec);
   }

   /// <summary>
   /// 将源对象数据拷贝到本对象中。
   /// </summary>
   /// <param name="sou">源数据对象</param>
   public override void AssignFrom(DataPacket sou)
   {
      base.AssignFrom(sou);

      // When sou is some other packet type, the cast gives null. Only base.AssignFrom has an
      // effect then, and the seven fields below stay unchanged.
      FxjcBianpo src = sou as FxjcBianpo;
      if (src != null)
      {
         _BpType = src._BpType;
         _SegNum = src._SegNum;
         _BaseWidth1 = src._BaseWidth1;
         _BaseWidth2 = src._BaseWidth2;
         _Height1 = src._Height1;
         _ReferenceDepth = src._ReferenceDepth;
         _FlangeSpec = src._FlangeSpec;
      }
   }

   /// <summary>
   /// 数据保存到流
   /// </summary>
   /// <param name="stream">流对象</param>
   public override void SaveToStream(Stream stream)
   {
      // The order after the base data is BpType, SegNum, BaseWidth1, BaseWidth2, Height1,
      // ReferenceDepth, FlangeSpec. LoadFromStream reads exactly this sequence, so any change must
      // be made in both methods.
      base .SaveToStream (stream);
      BinSerial.WriteToStream(stream, _BpType);
      BinSerial.WriteToStream(stream, _SegNum);
      BinSerial.WriteToStream(stream, _BaseWidth1);
      BinSerial.WriteToStream(stream, _BaseWidth2);
      BinSerial.WriteToStream(stream, _Height1);
      BinSerial.WriteToStream(stream, _ReferenceDepth);
      BinSerial.WriteToStream(stream, _FlangeSpec);
   }

   /// <summary>
   /// 从流读取数据
   /// </summary>
   /// <param name="stream">流对象</param>
   public override void LoadFromStream(Stream stream)
   {
      base.LoadFromStream(stream);
      // This mirrors SaveToStream field for field. A mismatch in order or type would put bytes
      // into the wrong fields for every field after it.
      BinSerial.ReadFromStream(stream, ref _BpType);
      BinSerial.ReadFromStream(stream, ref _SegNum);
      BinSerial.ReadFromStream(stream, ref _BaseWidth1);
      BinSerial.ReadFromStream(stream, ref _BaseWidth2);
      BinSerial.ReadFromStream(stream, ref _Height1);
      BinSerial.ReadFromStream(stream, ref _ReferenceDepth);
      BinSerial.ReadFromStream(stream, ref _FlangeSpec);
   }
   #endregion
}

		/// <summary>
		/// This typed list records FxjcBianpo as its item type through the ItemType property of
		/// NorDataList.
		/// </summary>
		public class FxjcBianpoList : SyteVik.Data.NorDataList
		{
			public FxjcBianpoList()
			{
				// Both constructors set ItemType. Without this assignment the list would keep
				// whatever item type the base class chooses.
				this.ItemType = typeof(FxjcBianpo);
			}
			/// <summary>
			/// The collection c goes to the base constructor first. ItemType is assigned only after
			/// that constructor returns.
			/// </summary>
			public FxjcBianpoList(System.Collections.ICollection c)
				: base(c)
			{
				this.ItemType = typeof(FxjcBianpo);
			}
		}
}
