using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace SyteVik.Data
{
    /// <summary>
    /// A DataPacket that is also a list of DataPackets. Loading creates each item from ItemType;
    /// an item of another type (or any item while ItemType is null) carries its ObjManager id.
    /// Binary, after the base header: int32 count, then per item a ushort tag (0 for ItemType,
    /// else the ObjManager id) and the item's own data.
    /// XML, after the base attributes: one Item element per item, with a TypeId attribute where
    /// the binary tag is not 0. Subclasses may write their own data after the items.
    /// </summary>
    public abstract class DataList : DataPacket, IList
    {
        private const string ItemName = "Item";
        private readonly List<DataPacket> _Items = new List<DataPacket>();

        protected DataList()
        {
        }

        protected DataList(ICollection c)
        {
            foreach (DataPacket item in c)
                _Items.Add(item);
        }

        /// <summary>The type of item created when the list loads.</summary>
        public Type ItemType { get; set; }

        public int Count
        {
            get { return _Items.Count; }
        }

        public DataPacket this[int index]
        {
            get { return _Items[index]; }
            set { _Items[index] = value; }
        }

        public int Add(DataPacket item)
        {
            _Items.Add(item);
            return _Items.Count - 1;
        }

        public IEnumerator GetEnumerator()
        {
            return _Items.GetEnumerator();
        }

        /// <summary>Clears the base state and removes every item.</summary>
        public override void Clear()
        {
            base.Clear();
            _Items.Clear();
        }

        /// <summary>A list source is copied item by item into new objects of the same types.</summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            DataList source = sou as DataList;
            if (source == null)
                return;
            DataPacket[] items = source._Items.ToArray();
            _Items.Clear();
            foreach (DataPacket item in items)
            {
                DataPacket copy = null;
                if (item != null)
                {
                    copy = (DataPacket)Activator.CreateInstance(item.GetType());
                    copy.AssignFrom(item);
                }
                _Items.Add(copy);
            }
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            foreach (DataPacket item in _Items)
            {
                XmlElement element = (XmlElement)node.AppendChild(node.OwnerDocument.CreateElement(ItemName));
                int tag = Tag(item);
                if (tag != 0)
                    element.SetAttribute("TypeId", tag.ToString());
                item.XMLEncode(element);
            }
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            _Items.Clear();
            foreach (XmlNode child in node.ChildNodes)
            {
                if (!(child is XmlElement) || child.Name != ItemName)
                    continue;
                XmlAttribute tag = child.Attributes["TypeId"];
                DataPacket item = Create(tag == null ? 0 : int.Parse(tag.Value));
                item.XMLDecode(child);
                _Items.Add(item);
            }
        }

        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Items.Count);
            foreach (DataPacket item in _Items)
            {
                BinSerial.WriteToStream(stream, (ushort)Tag(item));
                item.SaveToStream(stream);
            }
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            _Items.Clear();
            int count;
            BinSerial.ReadFromStream(stream, out count);
            for (int i = 0; i < count; i++)
            {
                ushort tag;
                BinSerial.ReadFromStream(stream, out tag);
                DataPacket item = Create(tag);
                item.LoadFromStream(stream);
                _Items.Add(item);
            }
        }

        private int Tag(DataPacket item)
        {
            return item.GetType() == ItemType ? 0 : ObjManager.GetTypeId(item.GetType());
        }

        private DataPacket Create(int tag)
        {
            if (tag != 0)
                return ObjManager.CreateDataPacket(tag);
            if (ItemType == null)
                throw new InvalidOperationException(GetType().Name + " has no ItemType to create an item from");
            return (DataPacket)Activator.CreateInstance(ItemType);
        }

        #region IList

        object IList.this[int index]
        {
            get { return _Items[index]; }
            set { _Items[index] = (DataPacket)value; }
        }

        int IList.Add(object value)
        {
            return Add((DataPacket)value);
        }

        bool IList.Contains(object value)
        {
            return _Items.Contains(value as DataPacket);
        }

        int IList.IndexOf(object value)
        {
            return _Items.IndexOf(value as DataPacket);
        }

        void IList.Insert(int index, object value)
        {
            _Items.Insert(index, (DataPacket)value);
        }

        void IList.Remove(object value)
        {
            _Items.Remove(value as DataPacket);
        }

        void IList.RemoveAt(int index)
        {
            _Items.RemoveAt(index);
        }

        bool IList.IsFixedSize
        {
            get { return false; }
        }

        bool IList.IsReadOnly
        {
            get { return false; }
        }

        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)_Items).CopyTo(array, index);
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            get { return this; }
        }

        #endregion
    }

    /// <summary>A list whose items are of one type, ItemType, set by each subclass's constructors.</summary>
    public class NorDataList : DataList
    {
        public NorDataList()
        {
        }

        /// <summary>Takes the items of c; ItemType is not known yet and is not checked.</summary>
        public NorDataList(ICollection c)
            : base(c)
        {
        }
    }

    /// <summary>A list of DataPackets that may be of different types.</summary>
    public class ObjList : DataList
    {
    }
}
