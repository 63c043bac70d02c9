/*
 * Entity containers for drawings. EntityCollection wraps an ObjList of Entity and exposes it as an
 * indexed ICollection. It extends the Entity persistence overrides so the child list is saved and
 * loaded in binary form and deep-copied on assign, and it consults that list for bounding range,
 * validity and change state. Block adds a name and an origin, BlockReference adds placement
 * (position, rotation, two scales) plus a list of AttributeReference items, and Blocks is a list
 * typed to Block. Subclasses always call the base override first, so on a stream the child list
 * comes before their own fields.
 */
using SyteVik.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.IO;
using System.Xml;

namespace SyteVik.Graph
{
	#region Classes
	public class EntityCollection : Entity, ICollection, IEnumerable
	{
		#region members
		private ObjList _EntityList;
		#endregion

		#region Constructors

		public EntityCollection()
			: base()
		{
			// ItemType is set to Entity, matching the casts in the indexer and the foreach loops
			// below.
			_EntityList = new ObjList();
			_EntityList.ItemType = typeof(Entity);
		}
		#endregion

		#region Properties
		public override int TypeId
		{
			get { return 16020; }
		}
		/// <summary>
		/// The setter replaces the list object itself; the ItemType set in the constructor does not
		/// carry over to a list assigned here.
		/// </summary>
		public SyteVik.Data.ObjList EntityList
		{
			get { return _EntityList; }
			set { _EntityList = value; }
		}

		public Entity this[int index]
		{
			get
			{
				return (Entity)_EntityList[index];
			}
		}
		#endregion

		#region Method for Data Packet
		public override void Clear()
		{
			base.Clear();
			_EntityList.Clear();
		}
		/// <summary>
		/// Only the base fields go to XML; the child entities are carried by the binary stream
		/// methods and by AssignFrom.
		/// </summary>
		public override void XMLEncode(System.Xml.XmlNode node)
		{
			base.XMLEncode(node);
		}

		public override void XMLDecode(System.Xml.XmlNode node)
		{
			base.XMLDecode(node);
		}

		/// <summary>
		/// This list is cleared before the type check, so assigning from a packet that is not an
		/// EntityCollection leaves it empty. Each child is copied in three steps: its runtime type
		/// is mapped to a type id, ObjManager builds a packet for that id, and the new packet
		/// copies the child. The new packet is added, not the source child.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			_EntityList.Clear();
			EntityCollection src = sou as EntityCollection;
			if (src != null)
			{
				for (int i = 0; i < src._EntityList.Count; i++)
				{
					DataPacket dp = src._EntityList[i];
					UInt16 id = (UInt16)ObjManager.GetTypeId(dp.GetType());
					DataPacket newdp = ObjManager.CreateDataPacket(id);
					newdp.AssignFrom(dp);
					_EntityList.Add(newdp);
				}
			}
		}
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			Primary.WriteToStreamEx(stream, _EntityList);
		}
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			Primary.ReadFromStreamEx(stream, _EntityList);
		}
		#endregion

		/// <summary>
		/// Goes through the EntityList property, so it adds to whatever list object is currently
		/// assigned.
		/// </summary>
		public void AddEntity(Entity entity)
		{
			EntityList.Add(entity);
		}

		#region ICollection Members

		public IEnumerator GetEnumerator()
		{
			return _EntityList.GetEnumerator();
		}


		public void CopyTo(Array array, int index)
		{
			((ICollection)_EntityList).CopyTo(array, index);
		}

		public int Count
		{
			get { return _EntityList.Count; }
		}

		public bool IsSynchronized
		{
			get { return ((ICollection)_EntityList).IsSynchronized; }
		}

		public object SyncRoot
		{
			get { return ((ICollection)_EntityList).SyncRoot; }
		}
		#endregion



		/// <summary>
		/// Grows the passed range by the range of each child, skipping children that are LightOff
		/// or whose range is empty. Only the two corners of each child's range are fed to ExpandTo;
		/// for example, a child spanning (0,0) to (4,3) pushes the range to include both of those
		/// points.
		/// </summary>
		protected override void CheckRange(ref ARect range)
		{
			ARect r;
			foreach(Entity e in this)
			{
				if(e.LightOff)
					continue;
				r = e.Range;
				if(r.IsEmpty)
					continue;
				range.ExpandTo(r.BottomLeft());
				range.ExpandTo(r.TopRight());
			}
		}

		/// <summary>
		/// An empty collection is invalid.
		/// </summary>
		public override bool CheckValid()
		{
			return Count > 0;
		}

		/// <summary>
		/// Reports a change if the base flag is set, otherwise if any child reports Changed; the
		/// loop stops at the first changed child.
		/// </summary>
		protected override bool GetChanged()
		{
			bool Changed = base.GetChanged();
			if (!Changed)
			{
				foreach (Entity o in this)
				{
					Changed = o.Changed;
					if (Changed)
						break;
				}
			}
			return Changed;
		}
	}
	/// <summary>
	/// 区块
	/// </summary>
	public class Block : EntityCollection
	{
		#region Public Properties
		public override int TypeId
		{
			get
			{
				return 16011;
			}
		}
		#endregion

		#region Public properties
		public String Name
		{
			get { return _Name; }
			set { _Name = value; }
		}
		public Point2D Origin
		{
			get { return _Origin; }
			set { _Origin = value; }
		}
		#endregion

		#region Public methods
		/// <summary>
		/// The base empties the child list; then the name and the origin are reset.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			_Name = null;
			_Origin.Clear();
		}
		public override void XMLEncode(System.Xml.XmlNode node)
		{
			base.XMLEncode(node);
			DataPacket.WriteXMLValue(node, "Name", _Name);
			Primary.WriteXMLValue(node, "Origin", _Origin);
		}

		public override void XMLDecode(System.Xml.XmlNode node)
		{
			base.XMLDecode(node);
			DataPacket.ReadXMLValue(node, "Name", ref _Name);
			Primary.ReadXMLValue(node, "Origin", ref _Origin);
		}

		/// <summary>
		/// Name and origin are copied only from another Block; the base has already rebuilt the
		/// child list.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			Block src = sou as Block;
			if (src != null)
			{
				this._Name = src._Name;
				this._Origin = src._Origin;
			}
		}
		/// <summary>
		/// Stream layout is the base Entity data, the child list, Name, then Origin; LoadFromStream
		/// reads in the same order.
		/// </summary>
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream, _Name);
			Primary.WriteToStream(stream, _Origin);
		}
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream, out _Name);
			Primary.ReadFromStream(stream, out _Origin);
		}
		#endregion

		#region Private Members
		String _Name;
		Point2D _Origin;
		#endregion
	}
	/// <summary>
	/// Collection of blocks
	/// </summary>
	public class Blocks : NorDataList
	{
		/// <summary>
		/// ItemType is set in both constructors, so a list built empty and one built from a
		/// collection are both typed to Block.
		/// </summary>
		public Blocks()
			: base()
		{
			this.ItemType = typeof(Block);
		}
		public Blocks(ICollection c)
			: base(c)
		{
			this.ItemType = typeof(Block);
		}
	}
	/// <summary>
	/// 图块参照
	/// </summary>
	public class BlockReference : EntityCollection
	{
		#region Private Memebers
		Point2D _Position;
		String _Name;
		double _Rotation;
		double _XScale;
		double _YScale;
		NorDataList _Attributes;
		#endregion

		#region Constructors
		/// <summary>
		/// The attribute list is created here and typed to AttributeReference; the base constructor
		/// has already made the child list.
		/// </summary>
		public BlockReference()
			: base()
		{
			_Attributes = new NorDataList();
			_Attributes.ItemType = typeof(AttributeReference);
		}
		#endregion

		#region Properties
		public override int TypeId
		{
			get { return 16012; }
		}
		public Point2D Position
		{
			get { return _Position; }
			set { _Position = value; }
		}
		public String Name
		{
			get { return _Name; }
			set { _Name = value; }
		}
		public double Rotation
		{
			get { return _Rotation; }
			set { _Rotation = value; }
		}
		public double XScale
		{
			get { return _XScale; }
			set { _XScale = value; }
		}
		public double YScale
		{
			get { return _YScale; }
			set { _YScale = value; }
		}
		public NorDataList Attributes
		{
			get { return _Attributes; }
			set { _Attributes = value; }
		}
		#endregion

		#region Method for Data Packet
		/// <summary>
		/// Rotation and both scales return to 0, and the attribute list is emptied in place,
		/// keeping the same list object.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			_Position.Clear();
			_Name = null;
			_Rotation = 0;
			_XScale = 0;
			_YScale = 0;
			_Attributes.Clear();
		}
		public override void XMLEncode(System.Xml.XmlNode node)
		{
			base.XMLEncode(node);
			Primary.WriteXMLValue(node, "Position", _Position);
			DataPacket.WriteXMLValue(node, "Name", _Name);
			DataPacket.WriteXMLValue(node, "Rotation", _Rotation);
			DataPacket.WriteXMLValue(node, "XScale", _XScale);
			DataPacket.WriteXMLValue(node, "YScale", _YScale);
			DataPacket.WriteXMLValue(node, "Attributes", _Attributes);
		}
		public override void XMLDecode(System.Xml.XmlNode node)
		{
			base.XMLDecode(node);
			Primary.ReadXMLValue(node, "Position", ref _Position);
			DataPacket.ReadXMLValue(node, "Name", ref _Name);
			DataPacket.ReadXMLValue(node, "Rotation", ref _Rotation);
			DataPacket.ReadXMLValue(node, "XScale", ref _XScale);
			DataPacket.ReadXMLValue(node, "YScale", ref _YScale);
			DataPacket.ReadXMLValue(node, "Attributes", _Attributes);
		}
		/// <summary>
		/// Attributes are copied into the existing list through the list's own AssignFrom; the
		/// placement fields are assigned directly.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			BlockReference src = sou as BlockReference;
			if (src != null)
			{
				this._Position = src._Position;
				this._Name = src._Name;
				this._Rotation = src._Rotation;
				this._XScale = src._XScale;
				this._YScale = src._YScale;
				this._Attributes.AssignFrom(src._Attributes);
			}
		}
		/// <summary>
		/// After the base data and the child list come Position, Name, Rotation, XScale, YScale and
		/// the attribute list; LoadFromStream must keep this order.
		/// </summary>
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			Primary.WriteToStream(stream, _Position);
			BinSerial.WriteToStream(stream, _Name);
			BinSerial.WriteToStream(stream, _Rotation);
			BinSerial.WriteToStream(stream, _XScale);
			BinSerial.WriteToStream(stream, _YScale);
			BinSerial.WriteToStream(stream, _Attributes);
		}
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			Primary.ReadFromStream(stream, out _Position);
			BinSerial.ReadFromStream(stream, out _Name);
			BinSerial.ReadFromStream(stream, out _Rotation);
			BinSerial.ReadFromStream(stream, out _XScale);
			BinSerial.ReadFromStream(stream, out _YScale);
			BinSerial.ReadFromStream(stream, _Attributes);
		}
		#endregion
	}
	#endregion
}
