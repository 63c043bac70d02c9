/*
 * Defines a record holding three points, a height and two text values, and a list type that holds
 * such records. AccRec follows the DataPacket pattern. Clear resets it, XMLEncode and XMLDecode
 * write and read named XML values, and AssignFrom copies from another record. SaveToStream and
 * LoadFromStream write and read a binary stream. Every override calls the base class first and
 * then handles the six fields of this class. ElmAcc keeps its AccRec records in an AccDataList.
 */
using System.Collections.Generic;

using System.Collections;
using System.IO;
using System.Xml;

using SyteVik.Graph;
using SyteVik.Data;

namespace SyteVik.AzModel
{
    /// <summary>
    /// Both constructors set ItemType to AccRec, so the NorDataList base knows its item type. The
    /// second constructor first passes the given collection to the base.
    /// </summary>
    public class AccDataList : NorDataList
    {
        public AccDataList()
        {
            ItemType = typeof(AccRec);
        }

        public AccDataList(ICollection c)
            : base(c)
        {
            ItemType = typeof(AccRec);
        }
    }

    public class AccRec : DataPacket
    {
        private Point2D _Point;
        private string _Gg;
        private Point2D _Vect;
        private Point2D _ZVect;
        private double _Hi;
        private string _Gg2;

        /// <summary>
        /// The three points are created up front, and Clear then calls Clear on each of them
        /// instead of replacing them.
        /// </summary>
        public AccRec()
        {
            _Point = new Point2D();
            _Vect = new Point2D();
            _ZVect = new Point2D();
        }

        public Point2D Point
        {
            get { return _Point; }
            set { _Point = value; }
        }
        public string Gg
        {
            get { return _Gg; }
            set { _Gg = value; }
        }
        public Point2D Vect
        {
            get { return _Vect; }
            set { _Vect = value; }
        }
        public Point2D ZVect
        {
            get { return _ZVect; }
            set { _ZVect = value; }
        }
        public double Hi
        {
            get { return _Hi; }
            set { _Hi = value; }
        }
        public string Gg2
        {
            get { return _Gg2; }
            set { _Gg2 = value; }
        }

        public override void Clear()
        {
            base.Clear();

            _Point.Clear();
            _Gg = null;
            _Vect.Clear();
            _ZVect.Clear();
            _Hi = 0;
            _Gg2 = null;
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);

            Primary.WriteXMLValue(node, "Point", _Point);
        

            WriteXMLValue(node, "Gg", _Gg);
            Primary.WriteXMLValue(node, "Vect", _Vect);
            Primary.WriteXMLValue(node, "ZVect", _ZVect);
            // The keys for Hi and Gg2 are written as "_Hi" and "_Gg2", with a leading underscore
            // unlike the other keys. XMLDecode reads these same names, so both sides must change
            // together.
            WriteXMLValue(node, "_Hi", _Hi);
            WriteXMLValue(node, "_Gg2", _Gg2);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);

            Primary.ReadXMLValue(node, "Point", ref _Point);
            ReadXMLValue(node, "Gg", ref _Gg);
            Primary.ReadXMLValue(node, "Vect", ref _Vect);
            Primary.ReadXMLValue(node, "ZVect", ref _ZVect);
            ReadXMLValue(node, "_Hi", ref _Hi);
            ReadXMLValue(node, "_Gg2", ref _Gg2);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);

            // Fields are copied only when the source is an AccRec. Any other DataPacket gets just
            // the base copy, and these fields keep their values.
            AccRec Temp = sou as AccRec;
            if (Temp != null)
            {
                _Point = Temp._Point;
                _Gg = Temp._Gg;
                _Vect = Temp._Vect;
                _ZVect = Temp._ZVect;
                _Hi = Temp._Hi;
                _Gg2 = Temp._Gg2;
            }
        }

        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);

            // After the base data, the binary layout is Point, Gg, Vect, Hi, Gg2 and then ZVect
            // last, which differs from the field order. LoadFromStream reads in exactly this
            // order, and the two must stay in step or later values are read into the wrong fields.
            Primary.WriteToStream(stream, _Point);
            
            BinSerial.WriteToStream(stream, _Gg);
            Primary.WriteToStream(stream, _Vect);
         
            BinSerial.WriteToStream(stream, _Hi);
            BinSerial.WriteToStream(stream, _Gg2);
            Primary.WriteToStream(stream, _ZVect);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);

            Primary.ReadFromStream(stream, out _Point);
            
            BinSerial.ReadFromStream(stream, ref _Gg);
            Primary.ReadFromStream(stream, out _Vect);
           
            BinSerial.ReadFromStream(stream, ref _Hi);
            BinSerial.ReadFromStream(stream, ref _Gg2);
            Primary.ReadFromStream(stream, out _ZVect);
        }
    }
}
