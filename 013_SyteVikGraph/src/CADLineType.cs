/*
 * Line type definitions, each an ordered list of drawing items: pen-up moves, pen-down moves, dots
 * and text. Each item class serializes only its own data. CADLineType.DoSaveToStream writes a
 * one-byte LineTypeEnum tag before the item, and DoLoadFromStream uses that tag to pick which
 * class to create before reading the rest. CADLineType stores the list as a 32-bit count followed
 * by the tagged items, copies items through NewCopy on assign, and can build a scaled copy of
 * another line type. SaveLineType and LoadLineType add a presence flag so that a null line type
 * round-trips.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using SyteVik.Data;

namespace SyteVik.Graph
{
	#region Item Classes
	//LineTypeItems里记录线型定义中的图形项目
	//项目分为4类：
	//	1.抬笔运动（LineTypeUp）：抬笔移动指定的距离
	//	2.落笔运动（LineTypeDown）：落笔移动指定的距离
	//	3.打一个点（LineTypeDot）
	//	4.写文本（LineTypeText）：从当前绘制点写文本

	//LineTypeEnum用于在序列化LineItem时标记此项目属于哪一类
	public enum LineTypeEnum { ltNil = 0, ltUP = 1, ltDown = 2, ltPoint = 3, ltText = 4 };

	/// <summary>
	/// Contract for one item: binary save and load of its own fields only, a copy via NewCopy, the
	/// tag used for serialization, in-place scaling, and a length from GetLen.
	/// </summary>
	public abstract class LineTypeItem : IBinSerial
	{
		#region IBinSerial Members
		public abstract void SaveToStream(System.IO.Stream stream);

		public abstract void LoadFromStream(System.IO.Stream stream);

		#endregion
		public abstract LineTypeItem NewCopy();
		public abstract LineTypeEnum TypeId();
		public abstract void ScaleBy(Double Scale);
		public abstract Double GetLen();
		#region 构造与析构
		protected LineTypeItem()
		{
		}
		#endregion
	}

	public class LineTypeUp : LineTypeItem
	{
		private Double FLen;
		public LineTypeUp()
		{
			this.FLen = 0;
		}
		public LineTypeUp(Double Len)
		{
			this.FLen = Len;
		}
		public LineTypeUp(LineTypeUp ALineTypeUp)
		{
			this.AssignFrom(ALineTypeUp);
		}
		#region 覆盖的属性与方法
		public override Double GetLen()
		{
			return this.FLen;
		}
		/// <summary>
		/// Copies only the length; the copy constructor that NewCopy calls relies on this.
		/// </summary>
		public void AssignFrom(LineTypeUp ALineTypeUp)
		{
			this.FLen = ALineTypeUp.FLen;
		}
		public override void SaveToStream(System.IO.Stream stream)
		{
			BinSerial.WriteToStream(stream, this.FLen);
		}
		public override void LoadFromStream(System.IO.Stream stream)
		{
			BinSerial.ReadFromStream(stream, out this.FLen);
		}
		public override LineTypeItem NewCopy()
		{
			return new LineTypeUp(this);
		}
		public override LineTypeEnum TypeId()
		{
			return LineTypeEnum.ltUP;
		}
		/// <summary>
		/// Multiplies the length in place; for example, 2.0 scaled by 0.5 becomes 1.0.
		/// </summary>
		public override void ScaleBy(double Scale)
		{
			this.FLen *= Scale;
		}
		#endregion
	}
	public class LineTypeDown : LineTypeItem
	{
		private Double FLen;
		public LineTypeDown()
		{
			this.FLen = 0;
		}
		public LineTypeDown(Double Len)
		{
			this.FLen = Len;
		}
		public LineTypeDown(LineTypeDown ALineTypeDown)
		{
			this.AssignFrom(ALineTypeDown);
		}
		#region 覆盖的属性与方法
		public override double GetLen()
		{
			return this.FLen;
		}
		#region 与原类的关系
		public void AssignFrom(LineTypeDown ALineTypeDown)
		{
			this.FLen = ALineTypeDown.FLen;
		}
		#endregion
		#region 序列化方法
		public override void SaveToStream(System.IO.Stream stream)
		{
			BinSerial.WriteToStream(stream, this.FLen);
		}
		public override void LoadFromStream(System.IO.Stream stream)
		{
			BinSerial.ReadFromStream(stream, out this.FLen);
		}
		#endregion
		public override LineTypeItem NewCopy()
		{
			return new LineTypeDown(this);
		}
		public override LineTypeEnum TypeId()
		{
			return LineTypeEnum.ltDown;
		}
		#region ICADLineTypeItem Members

		public override void ScaleBy(double Scale)
		{
			this.FLen *= Scale;
		}
		#endregion
		#endregion
	}
	/// <summary>
	/// Carries no data: nothing is written or read after the tag, its length is 0, and scaling
	/// leaves it unchanged.
	/// </summary>
	public class LineTypeDot : LineTypeItem
	{
		#region 覆盖的属性与方法
		public override double GetLen()
		{
			return 0;
		}
		#region 序列化方法
		public override void SaveToStream(System.IO.Stream stream)
		{
		}
		public override void LoadFromStream(System.IO.Stream stream)
		{
		}
		#endregion
		public override LineTypeItem NewCopy()
		{
			return new LineTypeDot();
		}
		public override LineTypeEnum TypeId()
		{
			return LineTypeEnum.ltPoint;
		}

		public override void ScaleBy(double Scale)
		{
		}
		#endregion
	}
	public class LineTypeText : LineTypeItem
	{
		#region 构造与析构
		/// <summary>
		/// Text is left null here, and GetLen dereferences it, so Text must be set before GetLen is
		/// called.
		/// </summary>
		public LineTypeText()
		{
			this.FStyle = new TextStyle();
		}
		public LineTypeText(LineTypeText ALineTypeText)
		{
			this.FStyle = new TextStyle();
			this.AssignFrom(ALineTypeText);
		}
		/// <summary>
		/// The given style is copied with AssignFrom into a TextStyle owned by this item rather
		/// than kept by reference.
		/// </summary>
		public LineTypeText(String Text, TextStyle Style, Double Height, double RotationAngle, Double XOffset, Double YOffset)
		{
			this.FText = Text;
			this.FStyle = new TextStyle();
			this.FStyle.AssignFrom(Style);
			this.FHeight = Height;
			this.FRotationAngle = RotationAngle;
			this.FOffset.X = XOffset;
			this.FOffset.Y = YOffset;
		}
		#endregion
		#region 覆盖的属性与方法
		/// <summary>
		/// Estimates the length as the X offset plus 0.6 of the height per character. For example,
		/// offset 1, height 2.5 and text "AB" give 1 + 2.5 * 0.6 * 2 = 4.
		/// </summary>
		public override double GetLen()
		{
			return this.FOffset.X + this.FHeight * 0.6 * this.FText.Length;
		}
		#region 成员与属性
		public String Text
		{
			get { return this.FText; }
			set { this.FText = value; }
		}
		#endregion
		#region 与原类的关系
		/// <summary>
		/// Requires FStyle to exist already, which each constructor ensures before this is reached.
		/// </summary>
		public void AssignFrom(LineTypeText ALineTypeText)
		{
			this.FText = ALineTypeText.FText;
			this.FStyle.AssignFrom(ALineTypeText.FStyle);
			this.FHeight = ALineTypeText.FHeight;
			this.FRotationAngle = ALineTypeText.FRotationAngle;
			this.FOffset = ALineTypeText.FOffset;
		}
		#endregion
		#region 序列化方法
		/// <summary>
		/// The order is text, rotation, height, offset X, offset Y, then the style; LoadFromStream
		/// reads in the same order and rebuilds the offset from the two doubles.
		/// </summary>
		public override void SaveToStream(System.IO.Stream stream)
		{
			BinSerial.WriteToStream(stream, this.FText);
			BinSerial.WriteToStream(stream, this.FRotationAngle);
			BinSerial.WriteToStream(stream, this.FHeight);
			BinSerial.WriteToStream(stream, this.FOffset.X);
			BinSerial.WriteToStream(stream, this.FOffset.Y);
			this.FStyle.SaveToStream(stream);
		}
		public override void LoadFromStream(System.IO.Stream stream)
		{
			#region MyRegion
			BinSerial.ReadFromStream(stream, out this.FText);
			BinSerial.ReadFromStream(stream, out this.FRotationAngle);
			BinSerial.ReadFromStream(stream, out this.FHeight);
			Double XOffset;
			Double YOffset;
			BinSerial.ReadFromStream(stream, out XOffset);
			BinSerial.ReadFromStream(stream, out YOffset);
			this.FOffset = new Point2D(XOffset, YOffset);
			this.FStyle.LoadFromStream(stream);
			#endregion
		}
		#endregion
		public override LineTypeItem NewCopy()
		{
			return new LineTypeText(this);
		}
		public override LineTypeEnum TypeId()
		{
			return LineTypeEnum.ltText;
		}
		#region ICADLineTypeItem Members

		/// <summary>
		/// Scales the offset and the height but not the rotation, so the text keeps its angle.
		/// </summary>
		public override void ScaleBy(double Scale)
		{
			this.FOffset.X = this.FOffset.X * Scale;
			this.FOffset.Y = this.FOffset.Y * Scale;
			this.FHeight *= Scale;
		}

		#endregion
		#endregion
		#region 私有成员
		private String FText;
		private TextStyle FStyle;
		private Double FHeight;
		private double FRotationAngle;
		private Point2D FOffset;
		#endregion
	}
	#endregion
	/// <summary>
	/// 线型定义
	/// </summary>
	public class CADLineType : DataPacket
	{
		#region 构造与析构
		public CADLineType()
		{
			_List = new global::System.Collections.Generic.List<LineTypeItem>();
		}
		/// <summary>
		/// Builds a copy of another line type in which every item comes from NewCopy and is then
		/// scaled. For example, down 5 and up 2 at scale 0.5 become down 2.5 and up 1; dots are
		/// unaffected.
		/// </summary>
		public CADLineType(CADLineType LineType, Double Scale)
		{
			_List = new global::System.Collections.Generic.List<LineTypeItem>();
			foreach (LineTypeItem o in LineType.List)
			{
				LineTypeItem item = o.NewCopy();
				item.ScaleBy(Scale);
				_List.Add(item);
			}
		}
		#endregion

		#region 列表
		/// <summary>
		/// 定义这个线型中包括的项目
		/// </summary>
		public global::System.Collections.Generic.List<LineTypeItem> List
		{
			get { return _List; }
		}
		#endregion

		#region 类级(静态)
		#region 保存/读取
		/// <summary>
		/// Writes a boolean presence flag, then the line type only when it is not null;
		/// LoadLineType reads the flag first and returns null when the flag is false.
		/// </summary>
		public static void SaveLineType(CADLineType lineType, Stream stream)
		{
			Boolean IsValid = (lineType != null);
			BinSerial.WriteToStream(stream, IsValid);
			if (IsValid)
			{
				lineType.SaveToStream(stream);
			}
		}
		public static void LoadLineType(out CADLineType lineType, Stream stream)
		{
			lineType = null;
			Boolean IsValid;
			BinSerial.ReadFromStream(stream, out IsValid);
			if (IsValid)
			{
				lineType = new CADLineType();
				lineType.LoadFromStream(stream);
			}
		}
		#endregion
		#region 覆盖的属性与方法

		/// <summary>
		/// A null item writes only the ltNil tag byte, with no body.
		/// </summary>
		public static void DoSaveToStream(LineTypeItem item, Stream stream)
		{
			LineTypeEnum LTE;
			if (item == null)
				LTE = LineTypeEnum.ltNil;
			else
				LTE = item.TypeId();
			//先写类型
			BinSerial.WriteToStream(stream, (Byte)LTE);
			if (item != null)
			{
				//在写其它数据
				item.SaveToStream(stream);
			}
		}
		/// <summary>
		/// Any tag other than the four item kinds, including ltNil, yields null and reads nothing
		/// more, so the stream advances only by the tag byte.
		/// </summary>
		public static void DoLoadFromStream(out LineTypeItem item, Stream stream)
		{
			#region MyRegion
			Byte bID;
			BinSerial.ReadFromStream(stream, out bID);
			LineTypeEnum LTE = (LineTypeEnum)bID;
			//根据类型创建项目
			item = null;
			switch (LTE)
			{
				case LineTypeEnum.ltUP:
					item = new LineTypeUp();
					break;
				case LineTypeEnum.ltDown:
					item = new LineTypeDown();
					break;
				case LineTypeEnum.ltPoint:
					item = new LineTypeDot();
					break;
				case LineTypeEnum.ltText:
					item = new LineTypeText();
					break;
			}
			if (item != null)
			{
				//然后再读入其余数据
				item.LoadFromStream(stream);
			}
			#endregion
		}
		#endregion
		#endregion
		#region Data Packet
		public override void Clear()
		{
			base.Clear();
			this._List.Clear();
		}

		public override void XMLEncode(System.Xml.XmlNode node)
		{
			base.XMLEncode(node);
		}

		public override void XMLDecode(System.Xml.XmlNode node)
		{
			base.XMLDecode(node);
		}
		/// <summary>
		/// The list is replaced only when the source is a CADLineType; items are copied with
		/// NewCopy, so the two line types do not share item objects.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			CADLineType src = sou as CADLineType;
			if (src != null)
			{
				this._List.Clear();
				foreach (LineTypeItem item in src._List)
				{
					this._List.Add(item.NewCopy());
				}
			}
		}

		/// <summary>
		/// Writes the item count, then each item through DoSaveToStream; the base DataPacket fields
		/// are not part of this stream.
		/// </summary>
		public override void SaveToStream(System.IO.Stream stream)
		{
			Int32 Num = this._List.Count;
			BinSerial.WriteToStream(stream, Num);
			for (int i = 0; i < Num; i++)
			{
				LineTypeItem t = this._List[i];
				CADLineType.DoSaveToStream(t, stream);
			}
		}

		/// <summary>
		/// Null items from DoLoadFromStream are dropped, so a list saved with null entries loads
		/// back shorter than the count that was read.
		/// </summary>
		public override void LoadFromStream(System.IO.Stream stream)
		{
			this._List.Clear();
			Int32 Num;
			BinSerial.ReadFromStream(stream, out Num);
			for (int i = 0; i < Num; i++)
			{
				LineTypeItem LTI;
				CADLineType.DoLoadFromStream(out LTI, stream);
				if (LTI != null)
					this._List.Add(LTI);
			}
		}
		#endregion

		public void Add(LineTypeItem lineTypeItem)
		{
			this._List.Add(lineTypeItem);
		}


		#region 私有成员
		global::System.Collections.Generic.List<LineTypeItem> _List;
		#endregion


	}
}
