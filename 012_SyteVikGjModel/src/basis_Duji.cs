/*
 * Stores the settings of one footing as a graphic element. It has text fields for heights, rebar
 * and grades, one double thickness and one flag, plus nested DataPacket objects for footing data,
 * calculation, node, area and dimension settings and further stirrups. Clear, AssignFrom,
 * XMLEncode/XMLDecode and SaveToStream/LoadFromStream each run the GoujDotBase version first, then
 * handle every field of this class in one fixed order. The constructor creates the nested objects,
 * and these methods then clear, copy into or read into those same instances rather than replacing
 * them.
 */
using SyteVik.Data;
using System.IO;
using System.Xml;

namespace SyteVik.GjModel
{
    public class basis_Duji : GoujDotBase
    {
        /// <summary>
        /// Height, rebar and grade values are kept as text and passed through unchanged; nothing in
        /// this class parses or checks them.
        /// </summary>
        private string _BottomHeight;
        private string _BottomGj;
        private string _TopGj;
        /// <summary>
        /// This object and the other five nested objects are created in the constructor. Clear and
        /// AssignFrom call into them directly, so setting one of them to null through its property
        /// would make those calls throw.
        /// </summary>
        private JMDjdataList _FootingData;
        private string _BottomGjY;
        private string _TopStirrupY;
        private string _ConcreteGrade;
        /// <summary>
        /// Stored under the XML key IsJs_09. It starts as false, and Clear sets it back to false.
        /// </summary>
        private bool _IsCalc09;
        private basis_DLJcCalcSet _clacSettings;
        private basis_DLJCNodeSet _nodeSettings;
        private FootingAreaSettings _AreaSettings;
        private FootingDimensionSettings _DimensionSettings;
        private string _SupportStirrup;
        private string _RebarNotes;
        /// <summary>
        /// The only double field in this class. It starts at 0.0 and is written under its own name,
        /// while the string CushionHeight next to it is stored under ZTMHeight.
        /// </summary>
        private double _ZTMThickness;
        private string _CushionHeight;
        private QtGujinList _OtherStirrups;

        /// <summary>
        /// Only the nested objects are built here. The strings start as null, IsCalc09 as false and
        /// ZTMThickness as 0.0, which is the same state Clear restores.
        /// </summary>
        public basis_Duji()
        {
            this._FootingData = new JMDjdataList();
            this._clacSettings = new basis_DLJcCalcSet();
            this._nodeSettings = new basis_DLJCNodeSet();
            this._AreaSettings = new FootingAreaSettings();
            this._DimensionSettings = new FootingDimensionSettings();
            this._OtherStirrups = new QtGujinList();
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

        public JMDjdataList FootingData
        {
            get
            {
                return this._FootingData;
            }
            set
            {
                this._FootingData = value;
            }
        }

        public string BottomGjY
        {
            get
            {
                return this._BottomGjY;
            }
            set
            {
                this._BottomGjY = value;
            }
        }

        public string TopStirrupY
        {
            get
            {
                return this._TopStirrupY;
            }
            set
            {
                this._TopStirrupY = value;
            }
        }

        public string ConcreteGrade
        {
            get
            {
                return this._ConcreteGrade;
            }
            set
            {
                this._ConcreteGrade = value;
            }
        }

        public bool IsCalc09
        {
            get
            {
                return this._IsCalc09;
            }
            set
            {
                this._IsCalc09 = value;
            }
        }

        /// <summary>
        /// This setter swaps in a whole new instance. AssignFrom instead copies into the existing
        /// one, so a caller holding the old reference will not see later changes to this element.
        /// </summary>
        public basis_DLJcCalcSet clacSettings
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

        public basis_DLJCNodeSet nodeSettings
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

        public FootingAreaSettings AreaSettings
        {
            get
            {
                return this._AreaSettings;
            }
            set
            {
                this._AreaSettings = value;
            }
        }

        public FootingDimensionSettings DimensionSettings
        {
            get
            {
                return this._DimensionSettings;
            }
            set
            {
                this._DimensionSettings = value;
            }
        }

        public string SupportStirrup
        {
            get
            {
                return this._SupportStirrup;
            }
            set
            {
                this._SupportStirrup = value;
            }
        }

        public string RebarNotes
        {
            get
            {
                return this._RebarNotes;
            }
            set
            {
                this._RebarNotes = value;
            }
        }

        public double ZTMThickness
        {
            get
            {
                return this._ZTMThickness;
            }
            set
            {
                this._ZTMThickness = value;
            }
        }

        public string CushionHeight
        {
            get
            {
                return this._CushionHeight;
            }
            set
            {
                this._CushionHeight = value;
            }
        }

        public QtGujinList OtherStirrups
        {
            get
            {
                return this._OtherStirrups;
            }
            set
            {
                this._OtherStirrups = value;
            }
        }

        /// <summary>
        /// Resets to the constructor state: strings to null, the flag to false and the double to
        /// 0.0. The nested objects are emptied through their own Clear, so the same instances are
        /// kept.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            this._BottomHeight = (string)null;
            this._BottomGj = (string)null;
            this._TopGj = (string)null;
            ((DataPacket)this._FootingData).Clear();
            this._BottomGjY = (string)null;
            this._TopStirrupY = (string)null;
            this._ConcreteGrade = (string)null;
            this._IsCalc09 = false;
            this._clacSettings.Clear();
            this._nodeSettings.Clear();
            this._AreaSettings.Clear();
            this._DimensionSettings.Clear();
            this._SupportStirrup = (string)null;
            this._RebarNotes = (string)null;
            this._ZTMThickness = 0.0;
            this._CushionHeight = (string)null;
            ((DataPacket)this._OtherStirrups).Clear();
        }

        /// <summary>
        /// The key strings are the names stored in the XML, and several differ from the field
        /// names. FootingData is JM, TopStirrupY is TopGjY, ConcreteGrade is Mdj, AreaSettings is
        /// MJ, DimensionSettings is Dj, CushionHeight is ZTMHeight and OtherStirrups is QtGj.
        /// Renaming a key, or changing it in only one of the two methods, stops existing XML from
        /// loading into that field.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "BottomHeight", this._BottomHeight);
            DataPacket.WriteXMLValue(node, "BottomGj", this._BottomGj);
            DataPacket.WriteXMLValue(node, "TopGj", this._TopGj);
            DataPacket.WriteXMLValue(node, "JM", (DataPacket)this._FootingData);
            DataPacket.WriteXMLValue(node, "BottomGjY", this._BottomGjY);
            DataPacket.WriteXMLValue(node, "TopGjY", this._TopStirrupY);
            DataPacket.WriteXMLValue(node, "Mdj", this._ConcreteGrade);
            DataPacket.WriteXMLValue(node, "IsJs_09", this._IsCalc09);
            DataPacket.WriteXMLValue(node, "clacSettings", (DataPacket)this._clacSettings);
            DataPacket.WriteXMLValue(node, "nodeSettings", (DataPacket)this._nodeSettings);
            DataPacket.WriteXMLValue(node, "MJ", (DataPacket)this._AreaSettings);
            DataPacket.WriteXMLValue(node, "Dj", (DataPacket)this._DimensionSettings);
            DataPacket.WriteXMLValue(node, "ZCGJWP", this._SupportStirrup);
            DataPacket.WriteXMLValue(node, "SPYJ", this._RebarNotes);
            DataPacket.WriteXMLValue(node, "ZTMThickness", this._ZTMThickness);
            DataPacket.WriteXMLValue(node, "ZTMHeight", this._CushionHeight);
            DataPacket.WriteXMLValue(node, "QtGj", (DataPacket)this._OtherStirrups);
        }

        /// <summary>
        /// Uses the same keys as XMLEncode. Strings, the flag and the double are read through ref,
        /// while the nested objects are passed as they are and filled in place.
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "BottomHeight", ref this._BottomHeight);
            DataPacket.ReadXMLValue(node, "BottomGj", ref this._BottomGj);
            DataPacket.ReadXMLValue(node, "TopGj", ref this._TopGj);
            DataPacket.ReadXMLValue(node, "JM", (DataPacket)this._FootingData);
            DataPacket.ReadXMLValue(node, "BottomGjY", ref this._BottomGjY);
            DataPacket.ReadXMLValue(node, "TopGjY", ref this._TopStirrupY);
            DataPacket.ReadXMLValue(node, "Mdj", ref this._ConcreteGrade);
            DataPacket.ReadXMLValue(node, "IsJs_09", ref this._IsCalc09);
            DataPacket.ReadXMLValue(node, "clacSettings", (DataPacket)this._clacSettings);
            DataPacket.ReadXMLValue(node, "nodeSettings", (DataPacket)this._nodeSettings);
            DataPacket.ReadXMLValue(node, "MJ", (DataPacket)this._AreaSettings);
            DataPacket.ReadXMLValue(node, "Dj", (DataPacket)this._DimensionSettings);
            DataPacket.ReadXMLValue(node, "ZCGJWP", ref this._SupportStirrup);
            DataPacket.ReadXMLValue(node, "SPYJ", ref this._RebarNotes);
            DataPacket.ReadXMLValue(node, "ZTMThickness", ref this._ZTMThickness);
            DataPacket.ReadXMLValue(node, "ZTMHeight", ref this._CushionHeight);
            DataPacket.ReadXMLValue(node, "QtGj", (DataPacket)this._OtherStirrups);
        }

        /// <summary>
        /// If sou is some other kind of DataPacket, only the GoujDotBase part is copied and this
        /// class's fields keep their values. Strings, the flag and the double are copied directly.
        /// Nested objects are not shared; each one receives the source's contents through its own
        /// AssignFrom.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            basis_Duji basisDuji = sou as basis_Duji;
            if (basisDuji == null)
                return;
            this._BottomHeight = basisDuji._BottomHeight;
            this._BottomGj = basisDuji._BottomGj;
            this._TopGj = basisDuji._TopGj;
            ((DataPacket)this._FootingData).AssignFrom((DataPacket)basisDuji._FootingData);
            this._BottomGjY = basisDuji._BottomGjY;
            this._TopStirrupY = basisDuji._TopStirrupY;
            this._ConcreteGrade = basisDuji._ConcreteGrade;
            this._IsCalc09 = basisDuji._IsCalc09;
            this._clacSettings.AssignFrom((DataPacket)basisDuji._clacSettings);
            this._nodeSettings.AssignFrom((DataPacket)basisDuji._nodeSettings);
            this._AreaSettings.AssignFrom((DataPacket)basisDuji._AreaSettings);
            this._DimensionSettings.AssignFrom((DataPacket)basisDuji._DimensionSettings);
            this._SupportStirrup = basisDuji._SupportStirrup;
            this._RebarNotes = basisDuji._RebarNotes;
            this._ZTMThickness = basisDuji._ZTMThickness;
            this._CushionHeight = basisDuji._CushionHeight;
            ((DataPacket)this._OtherStirrups).AssignFrom((DataPacket)basisDuji._OtherStirrups);
        }

        /// <summary>
        /// The binary layout is positional and has no keys: base data first, then the fields in
        /// exactly this order. LoadFromStream must read the same sequence, so adding, removing or
        /// moving a field means changing both methods together. A stream written in one order
        /// cannot be read back in another.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, this._BottomHeight);
            BinSerial.WriteToStream(stream, this._BottomGj);
            BinSerial.WriteToStream(stream, this._TopGj);
            BinSerial.WriteToStream(stream, (IBinSerial)this._FootingData);
            BinSerial.WriteToStream(stream, this._BottomGjY);
            BinSerial.WriteToStream(stream, this._TopStirrupY);
            BinSerial.WriteToStream(stream, this._ConcreteGrade);
            BinSerial.WriteToStream(stream, this._IsCalc09);
            BinSerial.WriteToStream(stream, (IBinSerial)this._clacSettings);
            BinSerial.WriteToStream(stream, (IBinSerial)this._nodeSettings);
            BinSerial.WriteToStream(stream, (IBinSerial)this._AreaSettings);
            BinSerial.WriteToStream(stream, (IBinSerial)this._DimensionSettings);
            BinSerial.WriteToStream(stream, this._SupportStirrup);
            BinSerial.WriteToStream(stream, this._RebarNotes);
            BinSerial.WriteToStream(stream, this._ZTMThickness);
            BinSerial.WriteToStream(stream, this._CushionHeight);
            BinSerial.WriteToStream(stream, (IBinSerial)this._OtherStirrups);
        }

        /// <summary>
        /// Mirrors SaveToStream step for step. A mismatch in order or in type would shift every
        /// later read and fill fields from the wrong bytes.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref this._BottomHeight);
            BinSerial.ReadFromStream(stream, ref this._BottomGj);
            BinSerial.ReadFromStream(stream, ref this._TopGj);
            BinSerial.ReadFromStream(stream, (IBinSerial)this._FootingData);
            BinSerial.ReadFromStream(stream, ref this._BottomGjY);
            BinSerial.ReadFromStream(stream, ref this._TopStirrupY);
            BinSerial.ReadFromStream(stream, ref this._ConcreteGrade);
            BinSerial.ReadFromStream(stream, ref this._IsCalc09);
            BinSerial.ReadFromStream(stream, (IBinSerial)this._clacSettings);
            BinSerial.ReadFromStream(stream, (IBinSerial)this._nodeSettings);
            BinSerial.ReadFromStream(stream, (IBinSerial)this._AreaSettings);
            BinSerial.ReadFromStream(stream, (IBinSerial)this._DimensionSettings);
            BinSerial.ReadFromStream(stream, ref this._SupportStirrup);
            BinSerial.ReadFromStream(stream, ref this._RebarNotes);
            // Read as a double, matching the double written at the same position in SaveToStream;
            // the string CushionHeight follows.
            BinSerial.ReadFromStream(stream, ref this._ZTMThickness);
            BinSerial.ReadFromStream(stream, ref this._CushionHeight);
            BinSerial.ReadFromStream(stream, (IBinSerial)this._OtherStirrups);
        }
    }
}
