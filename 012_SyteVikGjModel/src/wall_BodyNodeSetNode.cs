/*
 * Groups eleven wall body parameter objects into one DataPacket and gives the set, and each
 * string-holding parameter class defined here, the same lifecycle: clear, XML encode and decode,
 * copy through AssignFrom, and binary save and load. Each operation on the set runs the base class
 * version first and then forwards the same call to every child in one fixed sequence, so callers
 * can treat the whole set as a single packet. The children are created once in the constructor and
 * are afterwards filled in place by decode, load and copy rather than replaced. The leaf classes
 * below hold only strings, each stored under a literal XML key and at a fixed position in the
 * binary stream.
 */
using SyteVik.Data;
using System.Xml;
using System.IO;
namespace SyteVik.GjModel
{
    /// <summary>
    /// Composite packet whose own state is the eleven child references below. Its overrides add
    /// nothing of their own beyond fanning each call out to those children after the base call.
    /// </summary>
    public class wall_BodyNodeSet: DataPacket
    {
        /// <summary>
        /// Each child field is allocated by the constructor and then used by Clear, encode, decode,
        /// copy, save and load without a null check.
        /// </summary>
        private wall_Body_SxjsrjcNode _sxjExL0Node;
        
        private wall_body_sxjsrlcNode _sxjExtL1Node;
        
        private wall_body_sxjsrdcNode _sxjExtL2Node;
        
        private wall_body_hxjdbwanNode _hxjwazNode;
        
        private wall_bod_sxjljNode _sxjljNode;
        
        private wall_body_dcliangNode _dcliangNode;
        
        private wall_body_llNode _llNode;
        
        private wall_body_zjqNode _zjqNode;
        
        private wall_body_hxjdbyazNODE _hxjyazNODE;
        
        private wall_body_lsqNode _lsqNode;
        
        private wall_body_dcALNode _dcALNode;
        
        /// <summary>
        /// Allocates every child up front so that XMLDecode and LoadFromStream always have an
        /// existing object to fill. A freshly built set can be decoded or loaded straight away,
        /// with no separate setup call.
        /// </summary>
        public wall_BodyNodeSet()
        {
            _sxjExL0Node = new wall_Body_SxjsrjcNode();
            _sxjExtL1Node = new wall_body_sxjsrlcNode();
            _sxjExtL2Node = new wall_body_sxjsrdcNode();
            _hxjwazNode = new wall_body_hxjdbwanNode();
            _sxjljNode = new wall_bod_sxjljNode();
            _dcliangNode = new wall_body_dcliangNode();
            _llNode = new wall_body_llNode();
            _zjqNode = new wall_body_zjqNode();
            _hxjyazNODE = new wall_body_hxjdbyazNODE();
            _lsqNode = new wall_body_lsqNode();
            _dcALNode = new wall_body_dcALNode();
        }
        
        /// <summary>
        /// The setter swaps the whole child object, and every later Clear, encode or save works on
        /// the new object. Assigning null makes the next Clear throw a NullReferenceException,
        /// because Clear calls a method on each child directly.
        /// </summary>
        public wall_Body_SxjsrjcNode sxjExL0Node
        {
            get
            {
                return _sxjExL0Node;
            }
            set
            {
                _sxjExL0Node = value;
            }
        }
        
        public wall_body_sxjsrlcNode sxjExtL1Node
        {
            get
            {
                return _sxjExtL1Node;
            }
            set
            {
                _sxjExtL1Node = value;
            }
        }
        
        public wall_body_sxjsrdcNode sxjExtL2Node
        {
            get
            {
                return _sxjExtL2Node;
            }
            set
            {
                _sxjExtL2Node = value;
            }
        }
        
        /// <summary>
        /// The property name differs from the XML key "hxjwazNode" used for the same field. Keys
        /// are string literals in XMLEncode and XMLDecode, so renaming a property leaves the stored
        /// format unchanged.
        /// </summary>
        public wall_body_hxjdbwanNode WazNode
        {
            get
            {
                return _hxjwazNode;
            }
            set
            {
                _hxjwazNode = value;
            }
        }
        
        public wall_bod_sxjljNode LjNode
        {
            get
            {
                return _sxjljNode;
            }
            set
            {
                _sxjljNode = value;
            }
        }
        
        public wall_body_dcliangNode dcliangNode
        {
            get
            {
                return _dcliangNode;
            }
            set
            {
                _dcliangNode = value;
            }
        }
        
        public wall_body_llNode llNode
        {
            get
            {
                return _llNode;
            }
            set
            {
                _llNode = value;
            }
        }
        
        public wall_body_zjqNode ZjqNode
        {
            get
            {
                return _zjqNode;
            }
            set
            {
                _zjqNode = value;
            }
        }
        
        /// <summary>
        /// Exposes _hxjyazNODE, whose XML key is "hxjyazNODE", even though the property is named
        /// WzcdNode.
        /// </summary>
        public wall_body_hxjdbyazNODE WzcdNode
        {
            get
            {
                return _hxjyazNODE;
            }
            set
            {
                _hxjyazNODE = value;
            }
        }
        
        public wall_body_lsqNode lsqNode
        {
            get
            {
                return _lsqNode;
            }
            set
            {
                _lsqNode = value;
            }
        }
        
        public wall_body_dcALNode dcALNode
        {
            get
            {
                return _dcALNode;
            }
            set
            {
                _dcALNode = value;
            }
        }
        
        /// <summary>
        /// Clears the base part first, then empties each child in place. The child objects stay the
        /// same instances, so references a caller took through the properties still point at the
        /// now-empty children.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _sxjExL0Node.Clear();
            _sxjExtL1Node.Clear();
            _sxjExtL2Node.Clear();
            _hxjwazNode.Clear();
            _sxjljNode.Clear();
            _dcliangNode.Clear();
            _llNode.Clear();
            _zjqNode.Clear();
            _hxjyazNODE.Clear();
            _lsqNode.Clear();
            _dcALNode.Clear();
        }
        
        /// <summary>
        /// Writes each child under its own literal key after the base content. The key names here
        /// must match those in XMLDecode character for character, or a round trip will not find the
        /// data.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "sxjExL0Node", _sxjExL0Node);
            WriteXMLValue(node, "sxjExtL1Node", _sxjExtL1Node);
            WriteXMLValue(node, "sxjExtL2Node", _sxjExtL2Node);
            WriteXMLValue(node, "hxjwazNode", _hxjwazNode);
            WriteXMLValue(node, "sxjljNode", _sxjljNode);
            WriteXMLValue(node, "dcliangNode", _dcliangNode);
            WriteXMLValue(node, "llNode", _llNode);
            WriteXMLValue(node, "zjqNode", _zjqNode);
            WriteXMLValue(node, "hxjyazNODE", _hxjyazNODE);
            WriteXMLValue(node, "lsqNode", _lsqNode);
            WriteXMLValue(node, "dcALNode", _dcALNode);
        }
        
        /// <summary>
        /// Passes each existing child without ref, so the child object is filled in place instead
        /// of being replaced. This only works because the constructor allocated every child. The
        /// keys must mirror those in XMLEncode.
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "sxjExL0Node", _sxjExL0Node);
            ReadXMLValue(node, "sxjExtL1Node", _sxjExtL1Node);
            ReadXMLValue(node, "sxjExtL2Node", _sxjExtL2Node);
            ReadXMLValue(node, "hxjwazNode", _hxjwazNode);
            ReadXMLValue(node, "sxjljNode", _sxjljNode);
            ReadXMLValue(node, "dcliangNode", _dcliangNode);
            ReadXMLValue(node, "llNode", _llNode);
            ReadXMLValue(node, "zjqNode", _zjqNode);
            ReadXMLValue(node, "hxjyazNODE", _hxjyazNODE);
            ReadXMLValue(node, "lsqNode", _lsqNode);
            ReadXMLValue(node, "dcALNode", _dcALNode);
        }
        
        /// <summary>
        /// Copies the base part for any source, then copies the children only when the source is
        /// also a wall_BodyNodeSet. For example, passing a wall_body_llNode makes the as-cast yield
        /// null, so only base.AssignFrom has any effect. Passing null skips the child copy as well,
        /// provided the base call accepts null.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            wall_BodyNodeSet src = sou as wall_BodyNodeSet;
            if (src != null)
            {
                // Each child copies from its counterpart in src rather than this set taking src's
                // child references. The two sets therefore keep separate child objects after the
                // copy.
                _sxjExL0Node.AssignFrom(src._sxjExL0Node);
                _sxjExtL1Node.AssignFrom(src._sxjExtL1Node);
                _sxjExtL2Node.AssignFrom(src._sxjExtL2Node);
                _hxjwazNode.AssignFrom(src._hxjwazNode);
                _sxjljNode.AssignFrom(src._sxjljNode);
                _dcliangNode.AssignFrom(src._dcliangNode);
                _llNode.AssignFrom(src._llNode);
                _zjqNode.AssignFrom(src._zjqNode);
                _hxjyazNODE.AssignFrom(src._hxjyazNODE);
                _lsqNode.AssignFrom(src._lsqNode);
                _dcALNode.AssignFrom(src._dcALNode);
            }
        }
        
        /// <summary>
        /// Writes the base part, then the children in a fixed sequence. No name is passed with any
        /// value, so LoadFromStream must read them back in exactly this sequence. Adding, removing
        /// or reordering a child has to be done in both methods together, and it changes the layout
        /// that earlier saved streams were written with.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _sxjExL0Node);
            BinSerial.WriteToStream(stream, _sxjExtL1Node);
            BinSerial.WriteToStream(stream, _sxjExtL2Node);
            BinSerial.WriteToStream(stream, _hxjwazNode);
            BinSerial.WriteToStream(stream, _sxjljNode);
            BinSerial.WriteToStream(stream, _dcliangNode);
            BinSerial.WriteToStream(stream, _llNode);
            BinSerial.WriteToStream(stream, _zjqNode);
            BinSerial.WriteToStream(stream, _hxjyazNODE);
            BinSerial.WriteToStream(stream, _lsqNode);
            BinSerial.WriteToStream(stream, _dcALNode);
        }
        
        /// <summary>
        /// Reads in the same sequence SaveToStream wrote, filling each existing child in place. If
        /// the two sequences drift apart, each child would read bytes meant for its neighbour.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, _sxjExL0Node);
            BinSerial.ReadFromStream(stream, _sxjExtL1Node);
            BinSerial.ReadFromStream(stream, _sxjExtL2Node);
            BinSerial.ReadFromStream(stream, _hxjwazNode);
            BinSerial.ReadFromStream(stream, _sxjljNode);
            BinSerial.ReadFromStream(stream, _dcliangNode);
            BinSerial.ReadFromStream(stream, _llNode);
            BinSerial.ReadFromStream(stream, _zjqNode);
            BinSerial.ReadFromStream(stream, _hxjyazNODE);
            BinSerial.ReadFromStream(stream, _lsqNode);
            BinSerial.ReadFromStream(stream, _dcALNode);
        }
    }

    /// <summary>
    /// Leaf parameter holding two strings. The public names DcAlPrimary and DcAlSecondary differ
    /// from both the field names and the XML keys, which stay "DcAL_Lae" and "DcAL_Wzcd".
    /// </summary>
    public class wall_body_dcALNode: GoujianPara
    {
        private string _DcAL_Lae;
        
        private string _DcAL_Wzcd;
        
        public string DcAlPrimary
        {
            get
            {
                return _DcAL_Lae;
            }
            set
            {
                _DcAL_Lae = value;
            }
        }
        
        public string DcAlSecondary
        {
            get
            {
                return _DcAL_Wzcd;
            }
            set
            {
                _DcAL_Wzcd = value;
            }
        }
        
        /// <summary>
        /// Resets both strings to null rather than to an empty string, so after Clear a caller sees
        /// null through the properties.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _DcAL_Lae = null;
            _DcAL_Wzcd = null;
        }
        
        /// <summary>
        /// Writes the two strings under their literal keys after the base content. These keys must
        /// stay identical to the ones XMLDecode reads.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "DcAL_Lae", _DcAL_Lae);
            WriteXMLValue(node, "DcAL_Wzcd", _DcAL_Wzcd);
        }
        
        /// <summary>
        /// Strings are immutable, so the read has to assign a new value to the field itself. That
        /// is why ref is used here, unlike the child objects in the set, which are filled in place.
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "DcAL_Lae", ref _DcAL_Lae);
            ReadXMLValue(node, "DcAL_Wzcd", ref _DcAL_Wzcd);
        }
        
        /// <summary>
        /// Copies both strings only when the source is of this exact class or derives from it;
        /// otherwise only the base part is copied. Sharing the string references is harmless
        /// because .NET strings cannot be modified.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            wall_body_dcALNode src = sou as wall_body_dcALNode;
            if (src != null)
            {
                _DcAL_Lae = src._DcAL_Lae;
                _DcAL_Wzcd = src._DcAL_Wzcd;
            }
        }
        
        /// <summary>
        /// Writes the two strings in the sequence Lae then Wzcd, which LoadFromStream must repeat
        /// exactly.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _DcAL_Lae);
            BinSerial.WriteToStream(stream, _DcAL_Wzcd);
        }
        
        /// <summary>
        /// Reads in the same sequence SaveToStream wrote. Swapping these two lines would silently
        /// exchange the values on load.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _DcAL_Lae);
            BinSerial.ReadFromStream(stream, ref _DcAL_Wzcd);
        }
    }

    /// <summary>
    /// Leaf parameter with the same two-string shape as wall_body_dcALNode. Here the property names
    /// match the field names and the XML keys.
    /// </summary>
    public class wall_body_dcliangNode: GoujianPara
    {
        private string _DcLiang_Lae;
        
        private string _DcLiang_Wzcd;
        
        public string DcLiang_Lae
        {
            get
            {
                return _DcLiang_Lae;
            }
            set
            {
                _DcLiang_Lae = value;
            }
        }
        
        public string DcLiang_Wzcd
        {
            get
            {
                return _DcLiang_Wzcd;
            }
            set
            {
                _DcLiang_Wzcd = value;
            }
        }
        
        /// <summary>
        /// Nulls both strings after the base reset, leaving the object as it was right after
        /// construction.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _DcLiang_Lae = null;
            _DcLiang_Wzcd = null;
        }
        
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "DcLiang_Lae", _DcLiang_Lae);
            WriteXMLValue(node, "DcLiang_Wzcd", _DcLiang_Wzcd);
        }
        
        /// <summary>
        /// Uses ref so each field receives the decoded string. The keys match those written in
        /// XMLEncode above.
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "DcLiang_Lae", ref _DcLiang_Lae);
            ReadXMLValue(node, "DcLiang_Wzcd", ref _DcLiang_Wzcd);
        }
        
        /// <summary>
        /// A source of any other type copies only the base part and leaves both strings unchanged.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            wall_body_dcliangNode src = sou as wall_body_dcliangNode;
            if (src != null)
            {
                _DcLiang_Lae = src._DcLiang_Lae;
                _DcLiang_Wzcd = src._DcLiang_Wzcd;
            }
        }
        
        /// <summary>
        /// The stream sequence, DcLiang_Lae then DcLiang_Wzcd, must be kept identical in
        /// LoadFromStream.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _DcLiang_Lae);
            BinSerial.WriteToStream(stream, _DcLiang_Wzcd);
        }
        
        /// <summary>
        /// Reads back in the written sequence, assigning through ref.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _DcLiang_Lae);
            BinSerial.ReadFromStream(stream, ref _DcLiang_Wzcd);
        }
    }

    /// <summary>
    /// Leaf parameter holding three strings. KjLen keeps its field name as its property name, while
    /// _Waz_Lle and _Wzcd are exposed as WazPrimary and WzcdCode.
    /// </summary>
    public class wall_body_hxjdbwanNode: GoujianPara
    {
        private string _KjLen;
        
        private string _Waz_Lle;
        
        private string _Wzcd;
        
        public string KjLen
        {
            get
            {
                return _KjLen;
            }
            set
            {
                _KjLen = value;
            }
        }
        
        public string WazPrimary
        {
            get
            {
                return _Waz_Lle;
            }
            set
            {
                _Waz_Lle = value;
            }
        }
        
        /// <summary>
        /// Exposes _Wzcd, which is stored under the XML key "Wzcd", not under the property name.
        /// </summary>
        public string WzcdCode
        {
            get
            {
                return _Wzcd;
            }
            set
            {
                _Wzcd = value;
            }
        }
        
        /// <summary>
        /// Nulls all three strings after the base reset.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _KjLen = null;
            _Waz_Lle = null;
            _Wzcd = null;
        }
        
        /// <summary>
        /// Writes the keys "KjLen", "Waz_Lle" and "Wzcd". The same literals appear in XMLDecode and
        /// must stay in step with them.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "KjLen", _KjLen);
            WriteXMLValue(node, "Waz_Lle", _Waz_Lle);
            WriteXMLValue(node, "Wzcd", _Wzcd);
        }
        
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "KjLen", ref _KjLen);
            ReadXMLValue(node, "Waz_Lle", ref _Waz_Lle);
            ReadXMLValue(node, "Wzcd", ref _Wzcd);
        }
        
        /// <summary>
        /// For example, copying from a wall_body_hxjdbyazNODE, which also has a Wzcd field, copies
        /// nothing into _Wzcd here. The as-cast fails, so only the base part is copied.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            wall_body_hxjdbwanNode src = sou as wall_body_hxjdbwanNode;
            if (src != null)
            {
                _KjLen = src._KjLen;
                _Waz_Lle = src._Waz_Lle;
                _Wzcd = src._Wzcd;
            }
        }
        
        /// <summary>
        /// Writes three values in a fixed sequence: KjLen, Waz_Lle, Wzcd. A stream saved by this
        /// class is three strings longer than its base part.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _KjLen);
            BinSerial.WriteToStream(stream, _Waz_Lle);
            BinSerial.WriteToStream(stream, _Wzcd);
        }
        
        /// <summary>
        /// Reads the three strings in the same sequence they were written.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _KjLen);
            BinSerial.ReadFromStream(stream, ref _Waz_Lle);
            BinSerial.ReadFromStream(stream, ref _Wzcd);
        }
    }

    /// <summary>
    /// Leaf parameter holding a single string, exposed as WzcdCode and keyed "Wzcd" in XML.
    /// </summary>
    public class wall_body_hxjdbyazNODE: GoujianPara
    {
        private string _Wzcd;
        
        public string WzcdCode
        {
            get
            {
                return _Wzcd;
            }
            set
            {
                _Wzcd = value;
            }
        }
        
        /// <summary>
        /// Nulls the one string after the base reset.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _Wzcd = null;
        }
        
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "Wzcd", _Wzcd);
        }
        
        /// <summary>
        /// Reads the "Wzcd" key into the field through ref, matching the key written by XMLEncode.
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "Wzcd", ref _Wzcd);
        }
        
        /// <summary>
        /// Only a source of this class or a subclass supplies _Wzcd. Any other DataPacket updates
        /// just the base part.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            wall_body_hxjdbyazNODE src = sou as wall_body_hxjdbyazNODE;
            if (src != null)
            {
                _Wzcd = src._Wzcd;
            }
        }
        
        /// <summary>
        /// Adds one string after the base content. LoadFromStream reads it back at the same
        /// position.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Wzcd);
        }
        
        /// <summary>
        /// Reads the single string right after the base part, mirroring SaveToStream.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _Wzcd);
        }
    }

    /// <summary>
    /// Leaf parameter holding one string, exposed as LlPrimary and stored under the key "LL_Lae".
    /// </summary>
    public class wall_body_llNode: GoujianPara
    {
        private string _LL_Lae;
        
        public string LlPrimary
        {
            get
            {
                return _LL_Lae;
            }
            set
            {
                _LL_Lae = value;
            }
        }
        
        /// <summary>
        /// Nulls the string after the base reset.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _LL_Lae = null;
        }
        
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "LL_Lae", _LL_Lae);
        }
        
        /// <summary>
        /// Assigns the decoded "LL_Lae" value through ref. The key must match the one in XMLEncode.
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "LL_Lae", ref _LL_Lae);
        }
        
        /// <summary>
        /// Copies the string only from another wall_body_llNode or a subclass. A null or foreign
        /// source leaves it unchanged after the base copy.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            wall_body_llNode src = sou as wall_body_llNode;
            if (src != null)
            {
                _LL_Lae = src._LL_Lae;
            }
        }
        
        /// <summary>
        /// Writes the single string after the base part, at the position LoadFromStream expects.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _LL_Lae);
        }
        
        /// <summary>
        /// Reads the string back from the position SaveToStream wrote it.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _LL_Lae);
        }
    }

    /// <summary>
    /// Leaf parameter holding two strings, exposed as LsqPrimary and LsqSecondary and keyed
    /// "LSQ_Lae" and "LSQ_Wzcd".
    /// </summary>
    public class wall_body_lsqNode: GoujianPara
    {
        private string _LSQ_Lae;
        
        private string _LSQ_Wzcd;
        
        public string LsqPrimary
        {
            get
            {
                return _LSQ_Lae;
            }
            set
            {
                _LSQ_Lae = value;
            }
        }
        
        public string LsqSecondary
        {
            get
            {
                return _LSQ_Wzcd;
            }
            set
            {
                _LSQ_Wzcd = value;
            }
        }
        
        /// <summary>
        /// Nulls both strings after the base reset.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _LSQ_Lae = null;
            _LSQ_Wzcd = null;
        }
        
        /// <summary>
        /// Writes both keys after the base content. Their spelling, including case, must match
        /// XMLDecode.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "LSQ_Lae", _LSQ_Lae);
            WriteXMLValue(node, "LSQ_Wzcd", _LSQ_Wzcd);
        }
        
        /// <summary>
        /// Uses ref for each string so that the field itself is updated.
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "LSQ_Lae", ref _LSQ_Lae);
            ReadXMLValue(node, "LSQ_Wzcd", ref _LSQ_Wzcd);
        }
        
        /// <summary>
        /// Copies both strings only when the cast to wall_body_lsqNode succeeds.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            wall_body_lsqNode src = sou as wall_body_lsqNode;
            if (src != null)
            {
                _LSQ_Lae = src._LSQ_Lae;
                _LSQ_Wzcd = src._LSQ_Wzcd;
            }
        }
        
        /// <summary>
        /// The stream sequence is LSQ_Lae then LSQ_Wzcd. LoadFromStream must read in that sequence.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _LSQ_Lae);
            BinSerial.WriteToStream(stream, _LSQ_Wzcd);
        }
        
        /// <summary>
        /// Reads both strings in the written sequence. Changing one method without the other shifts
        /// every later value in the stream.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _LSQ_Lae);
            BinSerial.ReadFromStream(stream, ref _LSQ_Wzcd);
        }
    }

    /// <summary>
    /// Leaf parameter holding five strings: Lae1, Lae2, M2_1, M2_2 and M2. Each is stored, copied
    /// and serialized on its own; no code here derives M2 from M2_1 and M2_2.
    /// </summary>
    public class wall_body_sxjsrdcNode: GoujianPara
    {
        private string _Lae1;
        
        private string _Lae2;
        
        private string _M2_1;
        
        private string _M2_2;
        
        private string _M2;
        
        public string LaeFirst
        {
            get
            {
                return _Lae1;
            }
            set
            {
                _Lae1 = value;
            }
        }
        
        public string LaeSecond
        {
            get
            {
                return _Lae2;
            }
            set
            {
                _Lae2 = value;
            }
        }
        
        public string M2First
        {
            get
            {
                return _M2_1;
            }
            set
            {
                _M2_1 = value;
            }
        }
        
        public string M2Second
        {
            get
            {
                return _M2_2;
            }
            set
            {
                _M2_2 = value;
            }
        }
        
        /// <summary>
        /// Returns _M2 as stored. Setting M2First or M2Second does not update it.
        /// </summary>
        public string M2Value
        {
            get
            {
                return _M2;
            }
            set
            {
                _M2 = value;
            }
        }
        
        /// <summary>
        /// Nulls all five strings after the base reset.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _Lae1 = null;
            _Lae2 = null;
            _M2_1 = null;
            _M2_2 = null;
            _M2 = null;
        }
        
        /// <summary>
        /// Writes the five keys in the sequence Lae1, Lae2, M2_1, M2_2, M2. XMLDecode looks each
        /// one up by the same literal.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "Lae1", _Lae1);
            WriteXMLValue(node, "Lae2", _Lae2);
            WriteXMLValue(node, "M2_1", _M2_1);
            WriteXMLValue(node, "M2_2", _M2_2);
            WriteXMLValue(node, "M2", _M2);
        }
        
        /// <summary>
        /// Reads each key into its field through ref. The keys must mirror XMLEncode exactly.
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "Lae1", ref _Lae1);
            ReadXMLValue(node, "Lae2", ref _Lae2);
            ReadXMLValue(node, "M2_1", ref _M2_1);
            ReadXMLValue(node, "M2_2", ref _M2_2);
            ReadXMLValue(node, "M2", ref _M2);
        }
        
        /// <summary>
        /// Copies all five strings when the source is a wall_body_sxjsrdcNode; otherwise only the
        /// base part changes.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            wall_body_sxjsrdcNode src = sou as wall_body_sxjsrdcNode;
            if (src != null)
            {
                _Lae1 = src._Lae1;
                _Lae2 = src._Lae2;
                _M2_1 = src._M2_1;
                _M2_2 = src._M2_2;
                _M2 = src._M2;
            }
        }
        
        /// <summary>
        /// Writes five strings in a fixed sequence after the base part. Their position in the
        /// stream is the only thing that tells them apart on load.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Lae1);
            BinSerial.WriteToStream(stream, _Lae2);
            BinSerial.WriteToStream(stream, _M2_1);
            BinSerial.WriteToStream(stream, _M2_2);
            BinSerial.WriteToStream(stream, _M2);
        }
        
        /// <summary>
        /// Reads the five strings in exactly the sequence SaveToStream wrote them. Inserting a new
        /// field means adding it at the same place in both methods.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _Lae1);
            BinSerial.ReadFromStream(stream, ref _Lae2);
            BinSerial.ReadFromStream(stream, ref _M2_1);
            BinSerial.ReadFromStream(stream, ref _M2_2);
            BinSerial.ReadFromStream(stream, ref _M2);
        }
    }
}
