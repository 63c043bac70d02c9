/*
 * Holds two string settings used as the calculation parameters of a JointDetail, with the same
 * reset, copy, XML and binary round-trip pattern as the other packets.
 */
using System.IO;
using SyteVik.Data;
using System.Xml;

namespace SyteVik.GjModel
{
   public class HjdCalcSet:SyteVik.Data.DataPacket
    {
        private string _FbJqjBzfs;
        /// <summary>
        /// 防震缝构造方式
        /// </summary>
        public string FbJqjBzfs
        {
            get { return _FbJqjBzfs; }
            set { _FbJqjBzfs = value; }
        }

       private string _XjbJqjBzfs;

       /// <summary>
       /// 防震缝构造方式
       /// </summary>
       public string XjbJqjBzfs
       {
           get { return _XjbJqjBzfs; }
           set { _XjbJqjBzfs = value; }
       }

       public override void Clear()
       {
           base.Clear();
           // Reset to null, the same value a freshly constructed instance holds, since no
           // constructor sets these fields.
           _FbJqjBzfs = null;
           _XjbJqjBzfs = null;
       }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);

            DataPacket.WriteXMLValue(node, "FbJqjBzfs", this._FbJqjBzfs);
            DataPacket.WriteXMLValue(node, "XjbJqjBzfs", this._XjbJqjBzfs);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            
            // Passed by ref because the call must replace the string field itself; XMLEncode
            // writes under the same key names.
            DataPacket.ReadXMLValue(node, "FbJqjBzfs", ref this._FbJqjBzfs);
            DataPacket.ReadXMLValue(node, "XjbJqjBzfs", ref this._XjbJqjBzfs);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);

            HjdCalcSet src = sou as HjdCalcSet;
            if (src != null)
            {
                // Strings are immutable, so copying the reference gives a value that later edits
                // to the source cannot change.
                this._FbJqjBzfs = src._FbJqjBzfs;
                this._XjbJqjBzfs = src._XjbJqjBzfs;
            }
        }

        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);

            BinSerial.WriteToStream(stream, this._FbJqjBzfs);
            BinSerial.WriteToStream(stream, this._XjbJqjBzfs);
        }

        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);

            // The order matches SaveToStream: the base part, then FbJqjBzfs, then XjbJqjBzfs.
            BinSerial.ReadFromStream(stream, ref this._FbJqjBzfs);
            BinSerial.ReadFromStream(stream, ref this._XjbJqjBzfs);
        }
    }
}
