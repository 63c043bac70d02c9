/*
 * Holds three text settings, CalcMethod, AnchorBarLength and TensionBarLength, as a DataPacket.
 * Clear sets them to null, XMLEncode and XMLDecode map them to named keys, AssignFrom copies them
 * only from another GjCalcSet_LL, and SaveToStream and LoadFromStream handle them after the base
 * data in one fixed order.
 */
using System.Xml;
using System.IO;
using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
    public class GjCalcSet_LL : DataPacket
    {
        /// <summary>
        /// All three fields are strings with no validation, so a method name or a length is neither
        /// parsed nor range-checked here, and each is null after Clear.
        /// </summary>
        private string _CalcMethod;
        public string CalcMethod
        {
            get { return _CalcMethod; }
            set { _CalcMethod = value; }
        }
        private string _AnchorBarLength;
        public string AnchorBarLength
        {
            get { return _AnchorBarLength; }
            set { _AnchorBarLength = value; }
        }
        private string _TensionBarLength;
        public string TensionBarLength
        {
            get { return _TensionBarLength; }
            set { _TensionBarLength = value; }
        }

        public override void Clear()
        {
            base.Clear();
            _CalcMethod = null;
            _AnchorBarLength = null;
            _TensionBarLength = null;
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            // The keys differ from the property names (CalcMethod is stored as "CmjJsfs", for
            // example), so XMLDecode must repeat each string exactly.
            WriteXMLValue(node, "CmjJsfs", _CalcMethod);
            WriteXMLValue(node, "KnQbjl", _AnchorBarLength);
            WriteXMLValue(node, "ZznQbjl", _TensionBarLength);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "CmjJsfs", ref _CalcMethod);
            ReadXMLValue(node, "KnQbjl", ref _AnchorBarLength);
            ReadXMLValue(node, "ZznQbjl", ref _TensionBarLength);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            GjCalcSet_LL data = sou as GjCalcSet_LL;
            if (data != null)
            {
                _CalcMethod = data._CalcMethod;
                _AnchorBarLength = data._AnchorBarLength;
                _TensionBarLength = data._TensionBarLength;
            }
        }

        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            // The order is CalcMethod, AnchorBarLength, TensionBarLength, and LoadFromStream reads
            // in that same order. Because all three are strings, swapping two lines in only one of
            // the methods would load each value into the other's field.
            BinSerial.WriteToStream(stream, _CalcMethod);
            BinSerial.WriteToStream(stream, _AnchorBarLength);
            BinSerial.WriteToStream(stream, _TensionBarLength);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _CalcMethod);
            BinSerial.ReadFromStream(stream, ref _AnchorBarLength);
            BinSerial.ReadFromStream(stream, ref _TensionBarLength);
        }
    }
}
