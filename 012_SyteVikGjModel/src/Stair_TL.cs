/*
 * Holds four height and length pairs, two strings and a nested TxGouJian object, and copies them
 * between instances, XML nodes and binary streams. Each override runs the DataPacket base version
 * first and then handles the fields declared here. XML values are matched by key, so their order
 * matters little. SaveToStream and LoadFromStream share a positional layout in which the nested
 * object sits between ComponentInfo and TLHeight3. The nested object is made in the constructor
 * and is afterwards cleared, copied into and read into in place.
 */
using System.Xml;
using SyteVik.Data;
using System.IO;


namespace SyteVik.GjModel
{
    public class Stair_TL : DataPacket
    {
        private double _TLHeight;
        private double _TLLenth;
        private double _TLHeight1;
        private double _TLLenth1;
        private double _TLHeight2;
        private double _TLLenth2;
        private string _ComponentInfo;
        /// <summary>
        /// Clear and AssignFrom call into this instance directly, so it must not be set to null
        /// through the Component property. Setting the property swaps the instance, while
        /// AssignFrom and the load methods refill the existing one, so outside references to it see
        /// those changes.
        /// </summary>
        private TxGouJian _Component;
        private double _TLHeight3;
        private double _TLLenth3;
        private string _Position;

        public Stair_TL()
        {
            _Component = new TxGouJian();
        }

        public double TLHeight
        {
            get { return _TLHeight; }
            set { _TLHeight = value; }
        }

        public double TLLenth
        {
            get { return _TLLenth; }
            set { _TLLenth = value; }
        }

        public double TLHeight1
        {
            get { return _TLHeight1; }
            set { _TLHeight1 = value; }
        }

        public double TLLenth1
        {
            get { return _TLLenth1; }
            set { _TLLenth1 = value; }
        }

        public double TLHeight2
        {
            get { return _TLHeight2; }
            set { _TLHeight2 = value; }
        }

        public double TLLenth2
        {
            get { return _TLLenth2; }
            set { _TLLenth2 = value; }
        }

        public string ComponentInfo
        {
            get { return _ComponentInfo; }
            set { _ComponentInfo = value; }
        }

        public TxGouJian Component
        {
            get { return _Component; }
            set { _Component = value; }
        }

        public double TLHeight3
        {
            get { return _TLHeight3; }
            set { _TLHeight3 = value; }
        }

        public double TLLenth3
        {
            get { return _TLLenth3; }
            set { _TLLenth3 = value; }
        }

        public string Position
        {
            get { return _Position; }
            set { _Position = value; }
        }

        /// <summary>
        /// Numbers go to zero and both strings to null; the nested object is emptied by its own
        /// Clear instead of being replaced, so a reference obtained earlier from Component sees the
        /// cleared contents.
        /// </summary>
        public override void Clear()
        {
            base.Clear();

            _TLHeight = 0;
            _TLLenth = 0;
            _TLHeight1 = 0;
            _TLLenth1 = 0;
            _TLHeight2 = 0;
            _TLLenth2 = 0;
            _ComponentInfo = null;
            _Component.Clear();
            _TLHeight3 = 0;
            _TLLenth3 = 0;
            _Position = null;
                  }

        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);

            // ComponentInfo, Component and Position are stored under the keys TLGjinfo, LtCs and
            // TLWZ, not under their field names; XMLDecode uses the same keys, so a key changed in
            // only one method leaves that field unmatched.
            WriteXMLValue(node, "TLHeight", _TLHeight);
            WriteXMLValue(node, "TLLenth", _TLLenth);
            WriteXMLValue(node, "TLHeight1", _TLHeight1);
            WriteXMLValue(node, "TLLenth1", _TLLenth1);
            WriteXMLValue(node, "TLHeight2", _TLHeight2);
            WriteXMLValue(node, "TLLenth2", _TLLenth2);
            WriteXMLValue(node, "TLGjinfo", _ComponentInfo);
            WriteXMLValue(node, "LtCs", _Component);
            WriteXMLValue(node, "TLHeight3", _TLHeight3);
            WriteXMLValue(node, "TLLenth3", _TLLenth3);
            WriteXMLValue(node, "TLWZ", _Position);
                      }

        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);

            ReadXMLValue(node, "TLHeight", ref _TLHeight);
            ReadXMLValue(node, "TLLenth", ref _TLLenth);
            ReadXMLValue(node, "TLHeight1", ref _TLHeight1);
            ReadXMLValue(node, "TLLenth1", ref _TLLenth1);
            ReadXMLValue(node, "TLHeight2", ref _TLHeight2);
            ReadXMLValue(node, "TLLenth2", ref _TLLenth2);
            ReadXMLValue(node, "TLGjinfo", ref _ComponentInfo);
            // The nested object is passed without ref, so the existing Component instance is
            // filled from the LtCs element and cannot be replaced by this call.
            ReadXMLValue(node, "LtCs", _Component);
            ReadXMLValue(node, "TLHeight3", ref _TLHeight3);
            ReadXMLValue(node, "TLLenth3", ref _TLLenth3);
            ReadXMLValue(node, "TLWZ", ref _Position);
                 }


        public override void AssignFrom(DataPacket sou)
        {
            // If sou is not a Stair_TL, the as cast yields null and only the base data is copied,
            // so the fields below keep their values. Strings are shared by reference, which is
            // harmless because strings are immutable. The nested object is copied through its
            // AssignFrom, so this instance keeps its own Component.
            base.AssignFrom(sou);

            Stair_TL sourc = sou as Stair_TL;
            if (sourc != null)
            {
                _TLHeight = sourc._TLHeight;
                _TLLenth = sourc._TLLenth;
                _TLHeight1 = sourc._TLHeight1;
                _TLLenth1 = sourc._TLLenth1;
                _TLHeight2 = sourc._TLHeight2;
                _TLLenth2 = sourc._TLLenth2;
                _ComponentInfo = sourc._ComponentInfo;
                _Component.AssignFrom(sourc._Component);
                _TLHeight3 = sourc._TLHeight3;
                _TLLenth3 = sourc._TLLenth3;
                _Position = sourc._Position;
            }
        }

        public override void SaveToStream(Stream stream)
        {
            // The write order is the binary format: after the base data come the first three
            // height and length pairs, ComponentInfo, the nested object, the last pair and
            // Position. LoadFromStream must read the same types in the same order, or every later
            // value is read from the wrong position.
            base.SaveToStream(stream);

            BinSerial.WriteToStream(stream, _TLHeight);
            BinSerial.WriteToStream(stream, _TLLenth);
            BinSerial.WriteToStream(stream, _TLHeight1);
            BinSerial.WriteToStream(stream, _TLLenth1);
            BinSerial.WriteToStream(stream, _TLHeight2);
            BinSerial.WriteToStream(stream, _TLLenth2);
            BinSerial.WriteToStream(stream, _ComponentInfo);
            // The IBinSerial cast selects the overload that handles the nested object at this
            // point of the stream.
            BinSerial.WriteToStream(stream, (IBinSerial)_Component);
            BinSerial.WriteToStream(stream, _TLHeight3);
            BinSerial.WriteToStream(stream, _TLLenth3);
            BinSerial.WriteToStream(stream, _Position);
           
        }

        public override void LoadFromStream(Stream stream)
        {
            // Fields are overwritten by ref in the order SaveToStream wrote them, without a prior
            // Clear; if a read throws partway, the later fields keep their old values.
            base.LoadFromStream(stream);

            BinSerial.ReadFromStream(stream, ref _TLHeight);
            BinSerial.ReadFromStream(stream, ref _TLLenth);
            BinSerial.ReadFromStream(stream, ref _TLHeight1);
            BinSerial.ReadFromStream(stream, ref _TLLenth1);
            BinSerial.ReadFromStream(stream, ref _TLHeight2);
            BinSerial.ReadFromStream(stream, ref _TLLenth2);
            BinSerial.ReadFromStream(stream, ref _ComponentInfo);
            BinSerial.ReadFromStream(stream, (IBinSerial)_Component);
            BinSerial.ReadFromStream(stream, ref _TLHeight3);
            BinSerial.ReadFromStream(stream, ref _TLLenth3);
            BinSerial.ReadFromStream(stream, ref _Position);
         }
    }

}
