/*
 * Holds the data that every model element shares on top of DynEntity. That data is text for the
 * subtype, group, memo and size, a base Z, a 2D offset with a flag, and two integer tags. Each
 * override calls the base first and then handles these fields. Subclasses such as ElmCountDot and
 * ElmPipeBase append their own fields after it, so this layout always precedes theirs. The binary
 * reader gates the later fields on LoadVersion, which lets older streams load with fewer fields.
 */
using System;

using System.IO;
using System.Xml;

using SyteVik.Graph;
using SyteVik.Data;

namespace SyteVik.AzModel
{
    public class ModelElement : DynEntity
    {
        private string _SubType;    //子类型
        private string _Group;      //分组
        private string _Memo;       //备注
        private string _ElmSize;    //尺寸

        private double _BaseZ = 0;

        private Point2D _Offset;        //偏移
        private bool _NeedOftLen = false;   //是否需要根据偏移调整长度

        private int _PdxTag = 0;        //排序标记
        private int _HLTag = 0;

        public string SubType
        {
            get { return _SubType; }
            set { _SubType = value; }
        }
        public string Group
        {
            get { return _Group; }
            set { _Group = value; }
        }
        public string Memo
        {
            get { return _Memo; }
            set { _Memo = value; }
        }
        public string ElmSize
        {
            get { return _ElmSize; }
            set { _ElmSize = value; }
        }

        public double BaseZ
        {
            get { return _BaseZ; }
            set { _BaseZ = value; }
        }

        public Point2D Offset
        {
            get { return _Offset; }
            set { _Offset = value; }
        }
        public bool NeedOftLen
        {
            get { return _NeedOftLen; }
            set { _NeedOftLen = value; }
        }

        //排序字段
        public int PdxTag
        {
            get { return _PdxTag; }
            set { _PdxTag = value; }
        }
        public int HLTag
        {
            get { return _HLTag; }
            set { _HLTag = value; }
        }

        public ModelElement()
        {
            // 1039 is the highest LoadVersion threshold that the loaders in these files check; the
            // others are 1036 and 1037.
            Version = 1039;
            _Offset = new Point2D();
        }

        public override void Clear()
        {
            base.Clear();

            _SubType = null;
            _Group = null;
            _Memo = null;
            _ElmSize = null;
            _BaseZ = 0;

            _Offset.Clear();
            _NeedOftLen = false;

            _PdxTag = 0;
            _HLTag = 0;
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);

            WriteXMLValue(node, "SubType", _SubType);
            WriteXMLValue(node, "Group", _Group);
            WriteXMLValue(node, "Memo", _Memo);
            WriteXMLValue(node, "ElmSize", _ElmSize);
            WriteXMLValue(node, "BaseZ", _BaseZ);

            Primary.WriteXMLValue(node, "Offset", _Offset);
            WriteXMLValue(node, "NeedOftLen", _NeedOftLen);

            // Both tags go out through ByteColor casts and come back through int reads in
            // XMLDecode.
            Primary.WriteXMLValue(node, "PdxTag", (ByteColor)_PdxTag);
            Primary.WriteXMLValue(node, "HLTag", (ByteColor)_HLTag);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);

            ReadXMLValue(node, "SubType", ref _SubType);
            ReadXMLValue(node, "Group", ref _Group);
            ReadXMLValue(node, "Memo", ref _Memo);
            ReadXMLValue(node, "ElmSize", ref _ElmSize);
            ReadXMLValue(node, "BaseZ", ref _BaseZ);

            Primary.ReadXMLValue(node, "Offset", ref _Offset);
            ReadXMLValue(node, "NeedOftLen", ref _NeedOftLen);

            ReadXMLValue(node, "PdxTag", ref _PdxTag);
            ReadXMLValue(node, "HLTag", ref _HLTag);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);

            ModelElement Temp = sou as ModelElement;
            if (Temp != null)
            {
                _SubType = Temp._SubType;
                _Group = Temp._Group;
                _Memo = Temp._Memo;
                _ElmSize = Temp._ElmSize;
                _BaseZ = Temp._BaseZ;

                // Offset is assigned from the source, not rebuilt. Whether the two elements then
                // share one Point2D depends on whether Point2D is a class or a struct.
                _Offset = Temp._Offset;
                _NeedOftLen = Temp._NeedOftLen;

                _PdxTag = Temp._PdxTag;
                _HLTag = Temp._HLTag;
            }
        }

        /// <summary>
        /// After the base data, the binary layout is SubType, Group, Memo, ElmSize, BaseZ, Offset,
        /// NeedOftLen, PdxTag and HLTag. All of them are written regardless of version.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);

            BinSerial.WriteToStream(stream, _SubType);
            BinSerial.WriteToStream(stream, _Group);
            BinSerial.WriteToStream(stream, _Memo);
            BinSerial.WriteToStream(stream, _ElmSize);
            BinSerial.WriteToStream(stream, _BaseZ);

            Primary.WriteToStream(stream, _Offset);
            BinSerial.WriteToStream(stream, _NeedOftLen);

            BinSerial.WriteToStream(stream, _PdxTag);
            BinSerial.WriteToStream(stream, _HLTag);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);

            BinSerial.ReadFromStream(stream, ref _SubType);
            BinSerial.ReadFromStream(stream, ref _Group);
            BinSerial.ReadFromStream(stream, ref _Memo);
            BinSerial.ReadFromStream(stream, ref _ElmSize);

            // These fields arrived at version 1036. Streams with a lower LoadVersion stop after
            // ElmSize, and BaseZ, Offset and NeedOftLen keep their current values.
            if (LoadVersion >= 1036)
            {
                BinSerial.ReadFromStream(stream, ref _BaseZ);

                Primary.ReadFromStream(stream, out _Offset);
                BinSerial.ReadFromStream(stream, ref _NeedOftLen);
            }

            // These fields arrived at version 1037. For example, a stream with LoadVersion 1036
            // reads the four strings, BaseZ, Offset and NeedOftLen but not the two tags. The tags
            // then stay 0 on a newly constructed element.
            if (LoadVersion >= 1037)
            {
                BinSerial.ReadFromStream(stream, ref _PdxTag);
                BinSerial.ReadFromStream(stream, ref _HLTag);
            }
        }
    }
}
