/*
 * Further drawing entities. PolyLine is an EntityCollection whose length sums its Segment and Arc
 * children, and CADPolyLine differs from it only in TypeId. Circle is a single Entity with a
 * centre, a radius and a fill flag, and it supplies its own validity check and bounding range.
 * Dimension is an EntityCollection that carries a dimension text, a block name and a text position
 * on top of its child list. Each persistence override calls the base first and then reads or
 * writes its own fields in a fixed order.
 */
namespace SyteVik.Graph
{
	using System;
	using System.Xml;
	using System.IO;
	using SyteVik.Data;
	#region Classes
	public class PolyLine : EntityCollection
	{
		public override int TypeId
		{
			get
			{
				return 16013;
			}
		}
		
		/// <summary>
		/// Children of any other type add nothing; for example, two segments of lengths 3 and 4
		/// plus one circle give 7.
		/// </summary>
		public override double Len()
		{
			double len = 0;
			foreach (Entity e in this.EntityList)
			{
				if (e is Segment || e is Arc)
				{
					len += e.Len();
				}
			}
			return len;
		}

	}
	public class CADPolyLine : PolyLine
	{
		public override int TypeId
		{
			get
			{
				return 16021;
			}
		}
	}
	public class Circle : Entity
	{
		#region Private Members
		Point2D _Center;
		Double _Radius;
		Boolean _Filled;
		#endregion
		#region Constructors
		public Circle()
			: base()
		{
		}
		#endregion
		#region Properties
		public override int TypeId
		{
			get { return 16002; }
		}
		public Point2D Center
		{
			get { return _Center; }
			set { _Center = value; }
		}
		public Double Radius
		{
			get { return _Radius; }
			set { _Radius = value; }
		}
		public Boolean Filled
		{
			get { return _Filled; }
			set { _Filled = value; }
		}
		#endregion
		#region Method for Data Packet
		public override void Clear()
		{
			base.Clear();
			_Center.Clear();
			_Radius = 0;
			_Filled = false;
		}
		public override void XMLEncode(System.Xml.XmlNode node)
		{
			base.XMLEncode(node);
			Primary.WriteXMLValue(node, "Center", _Center);
			DataPacket.WriteXMLValue(node, "Radius", _Radius);
			DataPacket.WriteXMLValue(node, "Filled", _Filled);
		}
		public override void XMLDecode(System.Xml.XmlNode node)
		{
			base.XMLDecode(node);
			Primary.ReadXMLValue(node, "Center", ref _Center);
			DataPacket.ReadXMLValue(node, "Radius", ref _Radius);
			DataPacket.ReadXMLValue(node, "Filled", ref _Filled);
		}
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			Circle src = sou as Circle;
			if (src != null)
			{
				this._Center = src._Center;
				this._Radius = src._Radius;
				this._Filled = src._Filled;
			}
		}
		/// <summary>
		/// After the base Entity data the stream holds Center, Radius and Filled; LoadFromStream
		/// reads them back in that order.
		/// </summary>
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			Primary.WriteToStream(stream, _Center);
			BinSerial.WriteToStream(stream, _Radius);
			BinSerial.WriteToStream(stream, _Filled);
		}
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			Primary.ReadFromStream(stream, out _Center);
			BinSerial.ReadFromStream(stream, out _Radius);
			BinSerial.ReadFromStream(stream, out _Filled);
		}
		/// <summary>
		/// Valid only for a positive radius that MathEx.IsZero also does not report as zero.
		/// </summary>
		public override bool CheckValid()
		{
			return ((Radius > 0) && (!MathEx.IsZero(Radius)));
		}

		/// <summary>
		/// Expands the range by a square centred on Center whose half-width is the radius plus half
		/// the line weight, times sqrt(2). For example, radius 10 and line weight 2 give (10 + 1) *
		/// 1.414 ≈ 15.56, so the corners are Center ± (15.56, 15.56).
		/// </summary>
		protected override void CheckRange(ref ARect range)
		{
			double dd = (Radius + LineWeight / 2) * Math.Sqrt(2);
			Point2D p = new Point2D(dd, dd);
			range.ExpandTo(Center - p);
			range.ExpandTo(Center + p);
		}

		#endregion
	}
	public class Dimension : EntityCollection
	{
		public override int TypeId
		{
			get
			{
				return 16016;
			}
		}
		#region Constructors
		public Dimension()
			: base()
		{
		}
		#endregion

		#region Properties
		public String DimText
		{
			get { return _DimText; }
			set { _DimText = value; }
		}
		public String DimBlockName
		{
			get { return _DimBlockName; }
			set { _DimBlockName = value; }
		}
		public Point2D TextPosition
		{
			get { return _TextPosition; }
			set { _TextPosition = value; }
		}
		#endregion

		#region Public methods
		#region Method for Data Packet
		/// <summary>
		/// The base empties the child list, and then the three dimension fields are reset.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			_DimText = null;
			_DimBlockName = null;
			_TextPosition.Clear();
		}
		public override void XMLEncode(System.Xml.XmlNode node)
		{
			base.XMLEncode(node);
			DataPacket.WriteXMLValue(node, "DimText", _DimText);
			DataPacket.WriteXMLValue(node, "DimBlockName", _DimBlockName);
			Primary.WriteXMLValue(node, "TextPosition", _TextPosition);
		}
		public override void XMLDecode(System.Xml.XmlNode node)
		{
			base.XMLDecode(node);
			DataPacket.ReadXMLValue(node, "DimText", ref _DimText);
			DataPacket.ReadXMLValue(node, "DimBlockName", ref _DimBlockName);
			Primary.ReadXMLValue(node, "TextPosition", ref _TextPosition);
		}
		/// <summary>
		/// Only a Dimension source copies the three extra fields; the base has already rebuilt the
		/// child list.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			Dimension src = sou as Dimension;
			if (src != null)
			{
				this._DimText = src._DimText;
				this._DimBlockName = src._DimBlockName;
				this._TextPosition = src._TextPosition;
			}
		}
		/// <summary>
		/// After the base data and the child list come DimText, DimBlockName and TextPosition, in
		/// the order LoadFromStream reads them.
		/// </summary>
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream, _DimText);
			BinSerial.WriteToStream(stream, _DimBlockName);
			Primary.WriteToStream(stream, _TextPosition);
		}
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream, out _DimText);
			BinSerial.ReadFromStream(stream, out _DimBlockName);
			Primary.ReadFromStream(stream, out _TextPosition);
		}
		#endregion

		#endregion

		#region Member
		String _DimText;
		String _DimBlockName;
		Point2D _TextPosition;
		#endregion
	}
	#endregion
}
