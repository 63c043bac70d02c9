/*
 * Holds a radius and a height as numbers and two bottom heights as strings, on top of the data
 * GrpElement keeps. Each override calls its base version first and then handles these four fields.
 * That way reset, copying, XML and binary streams treat the base part and this class's fields as
 * one unit. XMLEncode and XMLDecode match values by element name, while SaveToStream and
 * LoadFromStream depend on position alone.
 */
using SyteVik.Data;
using System.Xml;
using System.IO;

namespace SyteVik.GjModel
{
    public class GoujLG:GrpElement
    {
         private double _Radius;
         public double Radius
         {
             get { return _Radius; }
             set { _Radius = value; }
         }
         private double _Height;
         public double Height
         {
             get { return _Height; }
             set { _Height = value; }
         }

         private string _StartBottomHeight;
         public string StartBottomHeight
         {
             get { return _StartBottomHeight; }
             set { _StartBottomHeight = value; }
         }
         private string _EndBottomHeight;
         public string EndBottomHeight
         {
             get { return _EndBottomHeight; }
             set { _EndBottomHeight = value; }
         }
        /// <summary>
        /// The two strings go back to null rather than to an empty string, so any code that reads
        /// StartBottomHeight or EndBottomHeight after Clear has to allow for null.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _Radius = 0;
            _Height = 0;
            _StartBottomHeight = null;
            _EndBottomHeight = null;
        }
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "Radius", _Radius);
            DataPacket.WriteXMLValue(node, "Height", _Height);
            DataPacket.WriteXMLValue(node, "StartBottomHeight", _StartBottomHeight);
            DataPacket.WriteXMLValue(node, "EndBottomHeight", _EndBottomHeight);
        }
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "Radius", ref _Radius);
            DataPacket.ReadXMLValue(node, "Height", ref _Height);
            DataPacket.ReadXMLValue(node, "StartBottomHeight", ref _StartBottomHeight);
            DataPacket.ReadXMLValue(node, "EndBottomHeight", ref _EndBottomHeight);
        }
        /// <summary>
        /// If sou is some other DataPacket type, only the base part is copied and these four fields
        /// keep whatever values they already had.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            GoujLG gou = sou as GoujLG;
            if (gou == null) return;
            this._Radius = gou._Radius;
            this._Height = gou._Height;
            this._StartBottomHeight = gou._StartBottomHeight;
            this._EndBottomHeight = gou._EndBottomHeight;
        }
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Radius);
            BinSerial.WriteToStream(stream, _Height);
            BinSerial.WriteToStream(stream, _StartBottomHeight);
            BinSerial.WriteToStream(stream, _EndBottomHeight);
        }
        /// <summary>
        /// Reads in exactly the order SaveToStream writes: radius, height, start string, end
        /// string. Swapping or adding a field on only one side shifts every later value in the
        /// stream.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _Radius);
            BinSerial.ReadFromStream(stream, ref _Height);
            BinSerial.ReadFromStream(stream, ref _StartBottomHeight);
            BinSerial.ReadFromStream(stream, ref _EndBottomHeight);
        }
    }
}
