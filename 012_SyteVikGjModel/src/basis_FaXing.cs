/*
 * Describes a footing that also carries a plane, because it derives from MjBase. It has text
 * fields for heights, rebar, grade, lap length and cover, doubles for step height, step depth and
 * FZTMThickness, nested settings, an FxjcBianpoList and side stirrups. Clear, AssignFrom,
 * XMLEncode/XMLDecode and SaveToStream/LoadFromStream each call the MjBase version first, which
 * covers the element base, Normal and BasePoint. They then handle this class's fields in one fixed
 * order. The constructor builds the nested objects, which afterwards are only cleared, copied into
 * or read into in place.
 */
using SyteVik.Data;
using System.IO;
using System.Xml;

namespace SyteVik.GjModel
{
    /// <summary>
    /// Does not override GetTopHeight, so for this class MjBase.GetFirstDot gives a Z of 0 when the
    /// normal is (0,0,1).
    /// </summary>
    public class basis_FaXing : MjBase
    {
        /// <summary>
        /// Stored under the XML key Hd. Like StepDepth (key Dchd), it is a double that starts at
        /// 0.0 and is reset to 0.0 by Clear.
        /// </summary>
        private double _StepHeight;
        private double _StepDepth;
        /// <summary>
        /// The text values below are stored, copied and serialized exactly as given; this class
        /// does no parsing or unit handling on them.
        /// </summary>
        private string _OutToOutDist;
        private string _BottomHeight;
        private string _BottomGj;
        private string _TopGj;
        private string _BottomSplitStirrup;
        private string _BottomSplitMethod;
        private string _MaterialGrade;
        private string _LapLength;
        private string _CoverThickness;
        /// <summary>
        /// This and the other three nested objects are created once in the constructor. Clear and
        /// AssignFrom call into them directly, so none of them may be set to null through its
        /// property.
        /// </summary>
        private basis_FaXingCalcSet _clacSettings;
        private basis_FaXingNodeSet _nodeSettings;
        private FxjcBianpoList _FBianPo;
        private double _FZTMThickness;
        private string _PadHeight;
        private QtGujinList _SideStirrups;

        /// <summary>
        /// The MjBase constructor runs first and creates Normal and BasePoint. This constructor
        /// only adds the nested objects, leaving the strings null and the doubles at 0.0.
        /// </summary>
        public basis_FaXing()
        {
            this._clacSettings = new basis_FaXingCalcSet();
            this._nodeSettings = new basis_FaXingNodeSet();
            this._FBianPo = new FxjcBianpoList();
            this._SideStirrups = new QtGujinList();
        }

        public double StepHeight
        {
            get
            {
                return this._StepHeight;
            }
            set
            {
                this._StepHeight = value;
            }
        }

        public double StepDepth
        {
            get
            {
                return this._StepDepth;
            }
            set
            {
                this._StepDepth = value;
            }
        }

        public string OutToOutDist
        {
            get
            {
                return this._OutToOutDist;
            }
            set
            {
                this._OutToOutDist = value;
            }
        }

        public string BottomHeight
        {
            get
            {
                return this._BottomHeight;
            }
            set
            {
                this._BottomHeight = value;
            }
        }

        public string BottomGj
        {
            get
            {
                return this._BottomGj;
            }
            set
            {
                this._BottomGj = value;
            }
        }

        public string TopGj
        {
            get
            {
                return this._TopGj;
            }
            set
            {
                this._TopGj = value;
            }
        }

        public string BottomSplitStirrup
        {
            get
            {
                return this._BottomSplitStirrup;
            }
            set
            {
                this._BottomSplitStirrup = value;
            }
        }

        public string BottomSplitMethod
        {
            get
            {
                return this._BottomSplitMethod;
            }
            set
            {
                this._BottomSplitMethod = value;
            }
        }

        public string MaterialGrade
        {
            get
            {
                return this._MaterialGrade;
            }
            set
            {
                this._MaterialGrade = value;
            }
        }

        public string LapLength
        {
            get
            {
                return this._LapLength;
            }
            set
            {
                this._LapLength = value;
            }
        }

        public string CoverThickness
        {
            get
            {
                return this._CoverThickness;
            }
            set
            {
                this._CoverThickness = value;
            }
        }

        public basis_FaXingCalcSet clacSettings
        {
            get
            {
                return this._clacSettings;
            }
            set
            {
                this._clacSettings = value;
            }
        }

        public basis_FaXingNodeSet nodeSettings
        {
            get
            {
                return this._nodeSettings;
            }
            set
            {
                this._nodeSettings = value;
            }
        }

        /// <summary>
        /// This setter swaps the reference, while AssignFrom copies into the current list. Code
        /// holding the previous list afterwards holds an object this element no longer uses.
        /// </summary>
        public FxjcBianpoList FBianPo
        {
            get
            {
                return this._FBianPo;
            }
            set
            {
                this._FBianPo = value;
            }
        }

        public double FZTMThickness
        {
            get
            {
                return this._FZTMThickness;
            }
            set
            {
                this._FZTMThickness = value;
            }
        }

        public string PadHeight
        {
            get
            {
                return this._PadHeight;
            }
            set
            {
                this._PadHeight = value;
            }
        }

        public QtGujinList SideStirrups
        {
            get
            {
                return this._SideStirrups;
            }
            set
            {
                this._SideStirrups = value;
            }
        }

        /// <summary>
        /// base.Clear resets the plane through MjBase.Clear first. This class then sets its strings
        /// to null, its doubles to 0.0 and empties its nested objects in place.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            this._StepHeight = 0.0;
            this._StepDepth = 0.0;
            this._OutToOutDist = (string)null;
            this._BottomHeight = (string)null;
            this._BottomGj = (string)null;
            this._TopGj = (string)null;
            this._BottomSplitStirrup = (string)null;
            this._BottomSplitMethod = (string)null;
            this._MaterialGrade = (string)null;
            this._LapLength = (string)null;
            this._CoverThickness = (string)null;
            this._clacSettings.Clear();
            this._nodeSettings.Clear();
            ((DataPacket)this._FBianPo).Clear();
            this._FZTMThickness = 0.0;
            this._PadHeight = (string)null;
            ((DataPacket)this._SideStirrups).Clear();
        }

        /// <summary>
        /// Most keys differ from the field names. StepHeight is Hd, StepDepth is Dchd,
        /// BottomSplitStirrup is BottomFjGj, MaterialGrade is mdj, LapLength is lj, CoverThickness
        /// is cmzj, PadHeight is FZTMHeight and SideStirrups is FQtGj. XML names are
        /// case-sensitive, so mdj here and Mdj in basis_Duji are different keys. Changing a key
        /// breaks loading of XML already written with it.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "Hd", this._StepHeight);
            DataPacket.WriteXMLValue(node, "Dchd", this._StepDepth);
            DataPacket.WriteXMLValue(node, "OutToOutDist", this._OutToOutDist);
            DataPacket.WriteXMLValue(node, "BottomHeight", this._BottomHeight);
            DataPacket.WriteXMLValue(node, "BottomGj", this._BottomGj);
            DataPacket.WriteXMLValue(node, "TopGj", this._TopGj);
            DataPacket.WriteXMLValue(node, "BottomFjGj", this._BottomSplitStirrup);
            DataPacket.WriteXMLValue(node, "BottomFjGjbzfs", this._BottomSplitMethod);
            DataPacket.WriteXMLValue(node, "mdj", this._MaterialGrade);
            DataPacket.WriteXMLValue(node, "lj", this._LapLength);
            DataPacket.WriteXMLValue(node, "cmzj", this._CoverThickness);
            DataPacket.WriteXMLValue(node, "clacSettings", (DataPacket)this._clacSettings);
            DataPacket.WriteXMLValue(node, "nodeSettings", (DataPacket)this._nodeSettings);
            DataPacket.WriteXMLValue(node, "FBianPo", (DataPacket)this._FBianPo);
            DataPacket.WriteXMLValue(node, "FZTMThickness", this._FZTMThickness);
            DataPacket.WriteXMLValue(node, "FZTMHeight", this._PadHeight);
            DataPacket.WriteXMLValue(node, "FQtGj", (DataPacket)this._SideStirrups);
        }

        /// <summary>
        /// Must use exactly the keys XMLEncode writes. Simple values come back through ref, and
        /// nested objects are filled in place.
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "Hd", ref this._StepHeight);
            DataPacket.ReadXMLValue(node, "Dchd", ref this._StepDepth);
            DataPacket.ReadXMLValue(node, "OutToOutDist", ref this._OutToOutDist);
            DataPacket.ReadXMLValue(node, "BottomHeight", ref this._BottomHeight);
            DataPacket.ReadXMLValue(node, "BottomGj", ref this._BottomGj);
            DataPacket.ReadXMLValue(node, "TopGj", ref this._TopGj);
            DataPacket.ReadXMLValue(node, "BottomFjGj", ref this._BottomSplitStirrup);
            DataPacket.ReadXMLValue(node, "BottomFjGjbzfs", ref this._BottomSplitMethod);
            DataPacket.ReadXMLValue(node, "mdj", ref this._MaterialGrade);
            DataPacket.ReadXMLValue(node, "lj", ref this._LapLength);
            DataPacket.ReadXMLValue(node, "cmzj", ref this._CoverThickness);
            DataPacket.ReadXMLValue(node, "clacSettings", (DataPacket)this._clacSettings);
            DataPacket.ReadXMLValue(node, "nodeSettings", (DataPacket)this._nodeSettings);
            DataPacket.ReadXMLValue(node, "FBianPo", (DataPacket)this._FBianPo);
            DataPacket.ReadXMLValue(node, "FZTMThickness", ref this._FZTMThickness);
            DataPacket.ReadXMLValue(node, "FZTMHeight", ref this._PadHeight);
            DataPacket.ReadXMLValue(node, "FQtGj", (DataPacket)this._SideStirrups);
        }

        /// <summary>
        /// A source that is not a basis_FaXing still has its MjBase part, including Normal and
        /// BasePoint, copied by base.AssignFrom. Only this class's own fields stay unchanged in
        /// that case.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            basis_FaXing basisFaXing = sou as basis_FaXing;
            if (basisFaXing == null)
                return;
            this._StepHeight = basisFaXing._StepHeight;
            this._StepDepth = basisFaXing._StepDepth;
            this._OutToOutDist = basisFaXing._OutToOutDist;
            this._BottomHeight = basisFaXing._BottomHeight;
            this._BottomGj = basisFaXing._BottomGj;
            this._TopGj = basisFaXing._TopGj;
            this._BottomSplitStirrup = basisFaXing._BottomSplitStirrup;
            this._BottomSplitMethod = basisFaXing._BottomSplitMethod;
            this._MaterialGrade = basisFaXing._MaterialGrade;
            this._LapLength = basisFaXing._LapLength;
            this._CoverThickness = basisFaXing._CoverThickness;
            this._clacSettings.AssignFrom((DataPacket)basisFaXing._clacSettings);
            this._nodeSettings.AssignFrom((DataPacket)basisFaXing._nodeSettings);
            ((DataPacket)this._FBianPo).AssignFrom((DataPacket)basisFaXing._FBianPo);
            this._FZTMThickness = basisFaXing._FZTMThickness;
            this._PadHeight = basisFaXing._PadHeight;
            ((DataPacket)this._SideStirrups).AssignFrom((DataPacket)basisFaXing._SideStirrups);
        }

        /// <summary>
        /// Writes the MjBase data (element base, Normal, BasePoint) and then each field in a fixed
        /// positional order with no keys. LoadFromStream reads the same sequence.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, this._StepHeight);
            BinSerial.WriteToStream(stream, this._StepDepth);
            BinSerial.WriteToStream(stream, this._OutToOutDist);
            BinSerial.WriteToStream(stream, this._BottomHeight);
            BinSerial.WriteToStream(stream, this._BottomGj);
            BinSerial.WriteToStream(stream, this._TopGj);
            BinSerial.WriteToStream(stream, this._BottomSplitStirrup);
            BinSerial.WriteToStream(stream, this._BottomSplitMethod);
            BinSerial.WriteToStream(stream, this._MaterialGrade);
            BinSerial.WriteToStream(stream, this._LapLength);
            BinSerial.WriteToStream(stream, this._CoverThickness);
            BinSerial.WriteToStream(stream, (IBinSerial)this._clacSettings);
            BinSerial.WriteToStream(stream, (IBinSerial)this._nodeSettings);
            BinSerial.WriteToStream(stream, (IBinSerial)this._FBianPo);
            BinSerial.WriteToStream(stream, this._FZTMThickness);
            BinSerial.WriteToStream(stream, this._PadHeight);
            BinSerial.WriteToStream(stream, (IBinSerial)this._SideStirrups);
        }

        /// <summary>
        /// Any change to the order here, or to a field's type, must be matched in SaveToStream.
        /// Otherwise every read after that point lands on the wrong bytes.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref this._StepHeight);
            BinSerial.ReadFromStream(stream, ref this._StepDepth);
            BinSerial.ReadFromStream(stream, ref this._OutToOutDist);
            BinSerial.ReadFromStream(stream, ref this._BottomHeight);
            BinSerial.ReadFromStream(stream, ref this._BottomGj);
            BinSerial.ReadFromStream(stream, ref this._TopGj);
            BinSerial.ReadFromStream(stream, ref this._BottomSplitStirrup);
            BinSerial.ReadFromStream(stream, ref this._BottomSplitMethod);
            BinSerial.ReadFromStream(stream, ref this._MaterialGrade);
            BinSerial.ReadFromStream(stream, ref this._LapLength);
            BinSerial.ReadFromStream(stream, ref this._CoverThickness);
            BinSerial.ReadFromStream(stream, (IBinSerial)this._clacSettings);
            BinSerial.ReadFromStream(stream, (IBinSerial)this._nodeSettings);
            BinSerial.ReadFromStream(stream, (IBinSerial)this._FBianPo);
            // FZTMThickness is read as a double and PadHeight right after it as a string, matching
            // the two writes at the same position in SaveToStream.
            BinSerial.ReadFromStream(stream, ref this._FZTMThickness);
            BinSerial.ReadFromStream(stream, ref this._PadHeight);
            BinSerial.ReadFromStream(stream, (IBinSerial)this._SideStirrups);
        }
    }
}
