/*
 * Holds a stair's measurements, step counts, a text field and a nested TxGouJian object, and moves
 * them between instances, XML nodes and binary streams. Every override calls the DataPacket base
 * first, so inherited data is handled before the fields declared here. XMLEncode and XMLDecode
 * pair values by element key. SaveToStream and LoadFromStream pair them only by position, so both
 * must handle the same fields in the same order with the same types. The nested object is created
 * once in the constructor and is then cleared, copied into and read into in place rather than
 * replaced.
 */
using System.Xml;
using System.IO;
using SyteVik.Data;


namespace SyteVik.GjModel
{
    public class Stair_STD : DataPacket
    {
        private double _HLength;
        private double _StepLength;
        /// <summary>
        /// StepCount, OneStepCount and TWoStepCount are int while the measures are double, so they
        /// go through the int overloads of WriteToStream and ReadFromStream; changing a field's
        /// type changes what LoadFromStream expects at that position.
        /// </summary>
        private int _StepCount;
        private double _Thickness;
        private double _StartBeamWidth;
        private double _EndBeamWidth;
        private string _ComponentInfo;
        private double _MidBeamWidth;
        private int _OneStepCount;
        private int _TWoStepCount;
        /// <summary>
        /// Clear and AssignFrom call methods on this instance directly, so it must stay non-null;
        /// the Gangjin setter swaps in another instance, while AssignFrom keeps this one and copies
        /// contents into it.
        /// </summary>
        private TxGouJian _Gangjin;
        private double _SStepTotalH;

        public Stair_STD()
        {
            _Gangjin = new TxGouJian();
        }


        public double HLength
        {
            get { return _HLength; }
            set { _HLength = value; }
        }

        public double StepLength
        {
            get { return _StepLength; }
            set { _StepLength = value; }
        }

        public int StepCount
        {
            get { return _StepCount; }
            set { _StepCount = value; }
        }

        public double Thickness
        {
            get { return _Thickness; }
            set { _Thickness = value; }
        }

        public double StartBeamWidth
        {
            get { return _StartBeamWidth; }
            set { _StartBeamWidth = value; }
        }

        public double EndBeamWidth
        {
            get { return _EndBeamWidth; }
            set { _EndBeamWidth = value; }
        }

        public string ComponentInfo
        {
            get { return _ComponentInfo; }
            set { _ComponentInfo = value; }
        }

        public double MidBeamWidth
        {
            get { return _MidBeamWidth; }
            set { _MidBeamWidth = value; }
        }

        public int OneStepCount
        {
            get { return _OneStepCount; }
            set { _OneStepCount = value; }
        }

        public int TWoStepCount
        {
            get { return _TWoStepCount; }
            set { _TWoStepCount = value; }
        }
        public TxGouJian Gangjin
        {
            get { return _Gangjin; }
            set { _Gangjin = value; }
        }

        public double SStepTotalH
        {
            get { return _SStepTotalH; }
            set { _SStepTotalH = value; }
        }


        /// <summary>
        /// Numbers go to zero and ComponentInfo to null; the nested object is emptied through its
        /// own Clear rather than replaced, so a reference obtained earlier from Gangjin sees the
        /// cleared contents.
        /// </summary>
        public override void Clear()
        {
            base.Clear();

            _HLength = 0;
            _StepLength = 0;
            _StepCount = 0;
            _Thickness = 0;
            _StartBeamWidth = 0;
            _EndBeamWidth = 0;
            _ComponentInfo = null;
            _MidBeamWidth = 0;
            _OneStepCount = 0;
            _TWoStepCount = 0;
            _Gangjin.Clear();
            _SStepTotalH = 0;
            
            }

        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);

            // The element keys are the persisted names and need not match the fields:
            // StartBeamWidth, EndBeamWidth, ComponentInfo and MidBeamWidth are stored under other
            // keys, so a key changed here must be changed identically in XMLDecode.
            WriteXMLValue(node, "HLength", _HLength);
            WriteXMLValue(node, "StepLength", _StepLength);
            WriteXMLValue(node, "StepCount", _StepCount);
            WriteXMLValue(node, "Thickness", _Thickness);
            WriteXMLValue(node, "SDTBWidth", _StartBeamWidth);
            WriteXMLValue(node, "XDTBWidth", _EndBeamWidth);
            WriteXMLValue(node, "ZXTDGjInfo", _ComponentInfo);
            WriteXMLValue(node, "ZDTBWidth", _MidBeamWidth);
            WriteXMLValue(node, "OneStepCount", _OneStepCount);
            WriteXMLValue(node, "TWoStepCount", _TWoStepCount);
            WriteXMLValue(node, "Gangjin", _Gangjin);
            WriteXMLValue(node, "SStepTotalH", _SStepTotalH);
            }

        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);

            ReadXMLValue(node, "HLength", ref _HLength);
            ReadXMLValue(node, "StepLength", ref _StepLength);
            ReadXMLValue(node, "StepCount", ref _StepCount);
            ReadXMLValue(node, "Thickness", ref _Thickness);
            ReadXMLValue(node, "SDTBWidth", ref _StartBeamWidth);
            ReadXMLValue(node, "XDTBWidth", ref _EndBeamWidth);
            ReadXMLValue(node, "ZXTDGjInfo", ref _ComponentInfo);
            ReadXMLValue(node, "ZDTBWidth", ref _MidBeamWidth);
            ReadXMLValue(node, "OneStepCount", ref _OneStepCount);
            ReadXMLValue(node, "TWoStepCount", ref _TWoStepCount);
            // The nested object is passed without ref, so this call can only fill the existing
            // Gangjin instance from its element and cannot replace it.
            ReadXMLValue(node, "Gangjin", _Gangjin);
            ReadXMLValue(node, "SStepTotalH", ref _SStepTotalH);
            
        }


        public override void AssignFrom(DataPacket sou)
        {
            // Base data is copied for any DataPacket; the fields below are copied only when the
            // source is a Stair_STD, otherwise they keep their current values. The nested object
            // receives the source's contents through its own AssignFrom, so this object keeps its
            // own Gangjin instance.
            base.AssignFrom(sou);

            Stair_STD sourc = sou as Stair_STD;
            if (sourc != null)
            {
                _HLength = sourc._HLength;
                _StepLength = sourc._StepLength;
                _StepCount = sourc._StepCount;
                _Thickness = sourc._Thickness;
                _StartBeamWidth = sourc._StartBeamWidth;
                _EndBeamWidth = sourc._EndBeamWidth;
                _ComponentInfo = sourc._ComponentInfo;
                _MidBeamWidth = sourc._MidBeamWidth;
                _OneStepCount = sourc._OneStepCount;
                _TWoStepCount = sourc._TWoStepCount;
                _Gangjin.AssignFrom(sourc._Gangjin);
                _SStepTotalH = sourc._SStepTotalH;
           }
        }

        public override void SaveToStream(Stream stream)
        {
            // The order of these writes is the binary format; LoadFromStream reads the same
            // sequence, so a field added, removed or moved here must be changed identically there,
            // or every later value is read from the wrong position.
            base.SaveToStream(stream);

            BinSerial.WriteToStream(stream, _HLength);
            BinSerial.WriteToStream(stream, _StepLength);
            BinSerial.WriteToStream(stream, _StepCount);
            BinSerial.WriteToStream(stream, _Thickness);
            BinSerial.WriteToStream(stream, _StartBeamWidth);
            BinSerial.WriteToStream(stream, _EndBeamWidth);
            BinSerial.WriteToStream(stream, _ComponentInfo);
            BinSerial.WriteToStream(stream, _MidBeamWidth);
            BinSerial.WriteToStream(stream, _OneStepCount);
            BinSerial.WriteToStream(stream, _TWoStepCount);
            // The cast selects the IBinSerial overload, which handles the nested object at this
            // point of the stream.
            BinSerial.WriteToStream(stream, (IBinSerial)_Gangjin);
            BinSerial.WriteToStream(stream, _SStepTotalH);

            }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);

            // Fields are overwritten by ref in the order SaveToStream wrote them, with no Clear
            // first; if a read throws partway, the fields after it keep their previous values.
            BinSerial.ReadFromStream(stream, ref _HLength);
            BinSerial.ReadFromStream(stream, ref _StepLength);
            BinSerial.ReadFromStream(stream, ref _StepCount);
            BinSerial.ReadFromStream(stream, ref _Thickness);
            BinSerial.ReadFromStream(stream, ref _StartBeamWidth);
            BinSerial.ReadFromStream(stream, ref _EndBeamWidth);
            BinSerial.ReadFromStream(stream, ref _ComponentInfo);
            BinSerial.ReadFromStream(stream, ref _MidBeamWidth);
            BinSerial.ReadFromStream(stream, ref _OneStepCount);
            BinSerial.ReadFromStream(stream, ref _TWoStepCount);
            BinSerial.ReadFromStream(stream, (IBinSerial)_Gangjin);
            BinSerial.ReadFromStream(stream, ref _SStepTotalH);
        }
    }



}
