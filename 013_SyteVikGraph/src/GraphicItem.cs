/*
 * Plain data holders for the pieces a line type is drawn from: an empty base class and three
 * subclasses with public fields and no behaviour. Each subclass holds Point2D fields, and the text
 * piece also holds a string and a TextStyle.
 */
using System;

namespace SyteVik.Graph
{
	#region Line Item
	/// <summary>
	/// 线型的组成元件
	/// </summary>
	public class LineItem
	{
		#region 构造/析构
		public LineItem()
		{
		}
		#endregion
	}
	/// <summary>
	/// 线型的打点
	/// </summary>
	public class LineDot : LineItem
	{
		#region 构造/析构
		public LineDot()
		{
		}
		#endregion
		#region 数据成员
		public Point2D P;
		#endregion
	}
	/// <summary>
	/// 线型中的划线
	/// </summary>
	public class LineLine : LineItem
	{
		#region 构造/析构
		public LineLine()
		{
		}
		#endregion
		#region 属性成员
		public Point2D SP;
		public Point2D EP;
		#endregion
	}
	/// <summary>
	/// 线型中的文本
	/// </summary>
	public class LineText : LineItem
	{
		#region 构造/析构
		public LineText()
		{
		}
		#endregion
		#region 属性成员
		public Point2D CP;
		public Point2D Dir;
		public String Text;
		public TextStyle Style;
		#endregion
	}
	#endregion
}
